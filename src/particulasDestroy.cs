/*
 * Removes its object half a second after Start, for example a particle burst.
 */
using UnityEngine;

[System.Serializable]
public class particulasDestroy : MonoBehaviour{
	public particulasDestroy(){
	}
	
	public void Start (){
		Destroy(gameObject, 0.5f);
}
	
	public void Update(){
		

	}
	

	public void Main () {
	
		
	
	}
}
