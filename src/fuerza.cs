/*
 * Spawns the explosion prefab at this object's position and rotation on any trigger contact.
 */
using UnityEngine;

[System.Serializable]
public class fuerza : MonoBehaviour {
	
	public float ih = 10;
	public bool esTrue;

	public GameObject explosion;

	public virtual void  Start (){

	}

	public virtual void  accion (){
		esTrue = false;
		print(esTrue);
		
	}
	
	public virtual void  Update (){
	}

	public virtual void  OnTriggerEnter (){

		Instantiate(explosion, transform.position, transform.rotation);
		// Removal waits 0.5 seconds, so this object stays briefly alongside the spawned explosion.
		Destroy(gameObject,0.5f);
	}
	
	public virtual void  Main (){
	}
}
