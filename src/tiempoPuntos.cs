/*
 * Runs a level countdown in this object's GUIText and turns leftover time into points. Start calls
 * eltiempo each second. puntuacion doubles the remaining seconds and starts lospuntos, which adds
 * points while descontarSegundos runs the display down, then fades through Lanzarfundido.
 */
using System;
[System.Serializable]
public class tiempoPuntos : UnityEngine.MonoBehaviour
{
	public float tiempo;
	public int descuento;
	public string escenas;
	public float lanzarFundido;
	public string eltexto;
	public float tamano;
	public UnityEngine.Transform conexion;
	public UnityEngine.Transform fundido;
	public int conversion;
	public string resultadoTexto;
	public virtual  void  Start() {
		InvokeRepeating("eltiempo", 1, 1);
	}
	
	public virtual  void  Update() {
	}
	
	public virtual  void  paraTiempo() {
		if (tiempo == 0 || tiempo == 1) {
			Lanzarfundido();
		} else {
			CancelInvoke();
		}
	}
	
	public virtual  void  eltiempo() {
		eltexto = tiempo.ToString();
		guiText.text = eltexto;
		// The value is shown before decrementing, so from 30 the display reads 30 down to 1 and
		// repeating stops at exactly 0. A fractional start such as 2.5 never equals 0.
		if ((tiempo -= 1) == 0) {
			CancelInvoke();
		}
	}
	
	/// <summary>
	/// The loop runs bb - 1 times, one step per frame: 12 seconds left gives bb 24 and 23 calls.
	/// Afterwards i equals bb whenever bb is at least 1, which starts the fade.
	/// </summary>
	public virtual  System.Collections.IEnumerator  lospuntos(int bb) {
		StartCoroutine(this.descontarSegundos());
		int i = 1;
		while (i < bb) {
			((puntos)conexion.transform.GetComponent(typeof(puntos))).quinientosdies();
			if (!audio.isPlaying) {
				audio.Play();
			}
			yield return new UnityEngine.WaitForSeconds(0);
			i++;
		}
		if (i == bb) {
			transform.guiText.active = false;
			Lanzarfundido();
		}
	}
	
	public virtual  void  contarPuntos() {
	}
	
	public virtual  System.Collections.IEnumerator  descontarSegundos() {
		descuento = System.Convert.ToInt32(tiempo);
		print("el descuento es " + descuento);
		int D = 0;
		while (D < descuento) {
			tiempo -= 1;
			eltexto = tiempo.ToString();
			guiText.text = eltexto;
			yield return new UnityEngine.WaitForSeconds(0.15f);
			if (!(tiempo >= 0)) {
				CancelInvoke();
			}
			D++;
		}
	}
	
	public virtual  void  Lanzarfundido() {
		((tiempoEspera)fundido.transform.GetComponent(typeof(tiempoEspera))).enabled = true;
		((fundidosdePantallas)fundido.transform.GetComponent(typeof(fundidosdePantallas))).enabled = true;
	}
	
	public virtual  void  puntuacion() {
		conversion = System.Convert.ToInt32(tiempo);
		conversion *= 2;
		StartCoroutine(lospuntos(conversion));
	}
	
	public virtual  void  Main() {
		this.tamano = UnityEngine.Screen.width / 4;
		this.guiText.fontSize = (int)(this.tamano / 3.43f);
	}
}
