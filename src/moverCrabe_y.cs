/*
 * Each frame sets y to move back and forth between 0 and 2, replacing the starting height.
 */
using UnityEngine;

[System.Serializable]
public class moverCrabe_y : MonoBehaviour{
	
	public moverCrabe_y(){
	}
	
	public void Start (){
	}
	
	public void Update(){
		transform.position = new Vector3(transform.position.x, Mathf.PingPong(Time.time, 2), transform.position.z);
	}
	

	public void Main () {
	
		
	
	}
}
