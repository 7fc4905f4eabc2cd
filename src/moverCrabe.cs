/*
 * Each frame sets x to move back and forth between 0 and valor at 2 units per second, whatever the
 * starting x.
 */
using UnityEngine;

[System.Serializable]
public class moverCrabe : MonoBehaviour{
	public float valor;
	public moverCrabe(){
	}
	
	public void Start (){
	}
	
	public void Update(){
		transform.position = new Vector3(Mathf.PingPong(Time.time*2, valor),transform.position.y, transform.position.z);
	}
	

	public void Main () {
	
		
	
	}
}
