/*
 * In concha_1, nivel2-2 and concha2 it slides the object vertically at velocidad once salir is
 * set: upward until above positionY, or, when negativo, downward with sound until below it.
 * QueNivelEs comes from Main, so nothing moves before Main runs.
 */
using UnityEngine;

public class verConcha : MonoBehaviour
{
	public float velocidad = 0.5f;
	public float positionY = 3.64f;
	private bool salir;
	private bool yaEstaSubida;
	private string QueNivelEs;
	public bool negativo;
	public int laGambas;

	public void Start () {
	}

	public void Update () {
		if(QueNivelEs=="concha_1" || QueNivelEs=="nivel2-2" || QueNivelEs=="concha2"){
			if(!negativo){
				// The limit is tested before moving, so the object stops one frame after passing
				// positionY and may overshoot by one step.
				if(transform.position.y > positionY){
					salir = false;
				}
			}

			if(negativo){
				if(transform.position.y < positionY){
					salir = false;
					if(audio.isPlaying){audio.Stop();}
				}
			}

			if(salir == true){

				if(negativo){
					if(!audio.isPlaying){audio.Play();}
					transform.position = new Vector3(transform.position.x,transform.position.y - velocidad * Time.deltaTime,transform.position.z);
					yaEstaSubida = true;
				}
				else{
					transform.position = new Vector3(transform.position.x,transform.position.y + velocidad * Time.deltaTime,transform.position.z);
					yaEstaSubida = true;
				}
			}
		}
	}

	public void ContarGambasDirect(){
		if(yaEstaSubida == false){
			salir=true;
		}
	}
	public void esverdadero(){
		salir =true;
	}
	public void ContarGambas(object lospuntos){
		// A boxed number or a numeric string both convert; a value of 25 or more starts the move.
		laGambas = System.Convert.ToInt32(lospuntos);
		if(laGambas >= 25){
			salir= true;
		}
	}

	public void Main () {
		QueNivelEs = Application.loadedLevelName;
	}
}
