/*
 * Keeps its AudioSource playing while a pulpo-tagged collider overlaps it, spawns explosion and
 * removes itself on touching a mina, and removes itself below y -20. In level concha2 it also
 * starts the fade and wait components on fundido at y -7; QueNivelEs is set only in Main, so that
 * check cannot match before Main runs.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class arastrar : MonoBehaviour
{
	public bool istrue;
	private string QueNivelEs;
	public Transform fundido;
	public GameObject explosion;

	public void Start () {
	}

	public void Update () {
		if(QueNivelEs== "concha2"){
			if(transform.position.y <= -7){
				// This runs on every frame spent at or below -7, so the components are set again
				// each frame until the object is destroyed.
				fundido.transform.GetComponent<fundidosdePantallas>().enabled=true;
				fundido.transform.GetComponent<tiempoEspera>().enabled=true;
				fundido.transform.GetComponent<fundidosdePantallas>().volver=true;
				fundido.transform.GetComponent<tiempoEspera>().escenas="concha2";
			}
		}
		if(transform.position.y <= -20){
			Destroy(gameObject);
		}

		if(istrue){
			if(!audio.isPlaying){audio.Play();}
		}
		if(!istrue){
			if(audio.isPlaying){audio.Stop();}
		}
	}

	public void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag == "pulpo") {
			istrue= true;
		}

		if(other.gameObject.tag == "mina") {
			Instantiate(explosion,transform.position,transform.rotation);
			Destroy(gameObject,0.2f);
		}
	}

	public void OnTriggerExit (Collider other) {

		if(other.gameObject.tag == "pulpo") {
			istrue= false;
		}
	}

	/// <summary>
	/// Update applies istrue again on the next frame, so a sound started here is stopped unless
	/// istrue is already true.
	/// </summary>
	public void enMarcha(){
		if(!audio.isPlaying){audio.Play();}
	}
	public void enStop(){
		if(audio.isPlaying){audio.Stop();}
	}

	public void Main () {
		QueNivelEs = Application.loadedLevelName;
	}
}
