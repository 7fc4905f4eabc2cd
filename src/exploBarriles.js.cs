/*
 * When a collider tagged pulpo enters this trigger, calls QuitaVida on the puntos component of
 * vidaPulpo, spawns the explosion and destroys this object 0.2 seconds later.
 */
using System;
using UnityEngine;

[System.Serializable]
public class exploBarriles : MonoBehaviour{
//explode
public GameObject explosion;
public Transform vidaPulpo;


public exploBarriles (){
  
}

public virtual void  Start (){
	
}

public virtual void  Update (){

}

public virtual void  OnTriggerEnter ( Collider other   ){
	
	if (other.gameObject.tag == "pulpo"){
		
		((puntos)vidaPulpo.transform.GetComponent(typeof(puntos))).QuitaVida();
		Instantiate(explosion,transform.position,transform.rotation);
		Destroy(gameObject,0.2F);		
	}		
}


public virtual void Main (){}
}
