/*
 * Turns remaining lives into a score tally: puntuacion multiplies vidas by 12 and starts
 * lospuntos, which calls quinientoscinco on the puntos component that many times, then hides the
 * text and starts the fade; the sharks are destroyed straight away.
 */
using UnityEngine;
using System.Collections;

public class tiempoVidasPuntos : MonoBehaviour
{
	public float tamano;
	public Transform conexion;

	public int conversion = 0;
	public string nombreDelClone;
	public GameObject[] gameObjects;

	public string resultadoTexto;

	public void Start () {
	}

	public void Update () {
	}

	public void eliminarTiburones() {
		// With no "enemigo" left, the "enemigo2" sharks go instead.
		gameObjects = GameObject.FindGameObjectsWithTag("enemigo");
		if (gameObjects.Length == 0) gameObjects = GameObject.FindGameObjectsWithTag("enemigo2");

		for (int i = 0; i < gameObjects.Length ; i++ ) {
			Destroy(gameObjects[i]);
			Debug.Log(gameObjects[i]);
		}
	}

	/// <summary>
	/// Each tick waits at least one frame, so 3 lives give 36 calls spread over at least 36 frames.
	/// </summary>
	public IEnumerator lospuntos(int bb){
		int i;
		for (i = 0 ; i < bb ; i++){
			conexion.transform.GetComponent<puntos>().quinientoscinco();
			if(!audio.isPlaying){audio.Play();}
			yield return new WaitForSeconds(0);
			yield return null;
		}
		// With bb 0 the fade starts at once; a negative bb leaves i at 0, so the fade never
		// starts.
		if(i==bb){
			transform.guiText.active=false;//eliminamos el texto
			Lanzarfundido();
		}
	}

	public Transform fundido;

	public void Lanzarfundido(){
		fundido.transform.GetComponent<tiempoEspera>().enabled=true;
		fundido.transform.GetComponent<fundidosdePantallas>().enabled=true;
	}

	public void puntuacion (int vidas) {
		conversion = vidas;
		conversion = conversion*(12);
		StartCoroutine(lospuntos(conversion));
		eliminarTiburones();
	}

	public void Main () {
		tamano = Screen.width/4;
		// On an 800-wide screen tamano is 200 and the font size is 58.
		guiText.fontSize = (int)(tamano / 3.43f);
	}
}
