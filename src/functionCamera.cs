/*
 * Any touch starts, once, the fade and wait components on fundido with a 4-second wait; sonido
 * begins a per-frame volume fade; Main writes unlock flags to PlayerPrefs by scene name and only
 * logs them on mapa.
 */
using UnityEngine;

public class functionCamera : MonoBehaviour
{
	public float volumen = 1;
	public bool reducirVolumen;
	public Transform fundido;

	public string QueNivelEs;
	public bool presionado;
	public void Start () {
	}

	public void Update () {

		if(Input.touchCount != 0){
			print("estoy tocado la pantalla");
			pasarNivele();
		}

		if(reducirVolumen){
			// Volume drops 0.01 per frame, not per second: from 1 it reaches silence after about
			// 100 frames.
			volumen = volumen -0.01f;
			audio.volume = volumen -0.01f;
		}
	}

	public void pasarNivele(){
		// presionado limits this to the first frame with a touch, though Update calls it on every
		// touching frame.
		if(presionado==false){
			fundido.transform.GetComponent<tiempoEspera>().enabled=true;
			fundido.transform.GetComponent<fundidosdePantallas>().enabled=true;
			fundido.transform.GetComponent<tiempoEspera>().tiempo=4;
			presionado=true;
		}
	}

	public void sonido(){
		reducirVolumen=true;
	}
	public void Main () {
		QueNivelEs = Application.loadedLevelName;
		if(QueNivelEs =="perlaConseguida"){
			PlayerPrefs.SetInt("Snivel2",1);
			PlayerPrefs.SetInt("Snivel2",1);
			PlayerPrefs.SetInt("Snivel3",0);
		}

		if(QueNivelEs =="perlaConseguida2"){
			PlayerPrefs.SetInt("Snivel2",1);
			PlayerPrefs.SetInt("Snivel2",1);
			PlayerPrefs.SetInt("Snivel3",1);
			print("el nivel 3 es de" + PlayerPrefs.GetInt("Snivel3"));
		}

		if(QueNivelEs =="mapa"){
			print("el nivel 1 es de" + PlayerPrefs.GetInt("Snivel1"));
			print("el nivel 2 es de" + PlayerPrefs.GetInt("Snivel2"));
			print("el nivel 3 es de" + PlayerPrefs.GetInt("Snivel3"));
		}
	}
}
