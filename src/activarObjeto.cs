/*
 * Reacts to any collider entering this object's trigger by enabling one assigned object and
 * destroying a list of others.
 */
using UnityEngine;

[System.Serializable]
public class activarObjeto : MonoBehaviour {
	
	public GameObject objetoAActivar;
	public GameObject[] destruirObjetos;

	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  OnTriggerEnter ( Collider other   ){
		objetoAActivar.gameObject.SetActive(true);
		// Destroy takes effect after the current frame's update, so each listed object is gone
		// from the next frame on.
		for (int a = 0; a < destruirObjetos.Length; a++)
			Destroy(destruirObjetos[a]);
	}
	
	public virtual void  Main (){
	}
}
