/*
 * Main schedules this GameObject for destruction one second after it runs.
 */
using UnityEngine;

[System.Serializable]
public class explosionDestruir : MonoBehaviour{
	public virtual void  Start (){
		
	}
	
	public virtual void  Update (){
		
	}
	
	public virtual void Main (){
		Destroy (gameObject, 1);
	}
}
