/*
 * On a pulpo-tagged contact, destroys tiburonAndroid after 0.2 s, plays any attached sound, and
 * optionally stops the linked modules' timer and text.
 */
using UnityEngine;

public class cojerPerla : MonoBehaviour
{
	public bool conectandoOtroModulo;
	public Transform[] modulo_A_Conectar;
	public int contarModulos;

	public void Start () {
	}

	public void Update () {
	}

	public void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag == "pulpo"){
			Destroy(GameObject.Find("tiburonAndroid"),0.2f);

			if(audio){
				audio.Play();
			}

			if(conectandoOtroModulo==true){
				contarModulos = modulo_A_Conectar.Length;
				// Both indices are read, so the array needs at least two entries when
				// conectandoOtroModulo is true.
				if(modulo_A_Conectar[0]){
					modulo_A_Conectar[0].transform.GetComponent<tiempoPuntos>().paraTiempo();
				}
				if(modulo_A_Conectar[1]){
					modulo_A_Conectar[1].transform.GetComponent<tiempoTexto>().enabled=false;
				}
			}
		}
	}

	public void Main () {
	}
}
