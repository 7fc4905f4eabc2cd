/*
 * Destroys its object on entering any trigger, except in introConcha and concha_1, where contacts
 * tagged enemigo are only logged.
 */
using UnityEngine;

public class destruirConcha : MonoBehaviour
{
	private string QueNivelEs;

	public void Start () {
		// The level name is read once here, before any trigger event can arrive.
		QueNivelEs = Application.loadedLevelName;
		print(QueNivelEs);
	}

	public void Update () {
	}

	public void OnTriggerEnter (Collider other) {

		if(QueNivelEs =="introConcha" ||QueNivelEs =="concha_1" ){
			print("es la escena");
			if(other.gameObject.tag == "enemigo"){
				Debug.Log("no hay actividad");
			}
			else{
				if(QueNivelEs =="concha2"){
					transform.renderer.active= false;
					Destroy(gameObject);
				}
				else{
					Destroy(gameObject);
				}
			}
		}
		else{
			Destroy(gameObject);
		}
	}
	public void Main () {
	}
}
