/*
 * A countdown that loads the gameOver scene when tiempo runs out.
 */
using UnityEngine;

[System.Serializable]
public class muerte : MonoBehaviour{
	public float tiempo=10;
	public float miposition;
	
	public muerte(){
		miposition=-1;
	}
	
	public void Start (){
		// The first tick comes after one second and then one every second.
		InvokeRepeating("temporizador",1,1);
}
	
	public void Update(){

	}
		public void temporizador(){
	 // Starting from 10, the tenth tick reaches zero; a start value that is not whole never equals
	 // zero exactly.
	 if((tiempo-=1)==0){
	 CancelInvoke();
        MonoBehaviour.print ("el tiempo se acabo");
        Application.LoadLevel("gameOver");
	 }
	 
	

		}
		
	public void Main () {
	
		
	
	}
}
