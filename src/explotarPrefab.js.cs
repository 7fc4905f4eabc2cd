/*
 * When a collider tagged mina enters this trigger, prints a message, spawns the explosion at this
 * object's position and rotation, and destroys this object 0.2 seconds later.
 */
using System;
using UnityEngine;

[System.Serializable]
public class explotarPrefab : MonoBehaviour{

public GameObject explosion;

public string gameobjectTag;

public explotarPrefab (){
  
}

public virtual void  Start (){
	
}

public virtual void  Update (){

}

public virtual void  OnTriggerEnter ( Collider other  ){
	
	if (other.gameObject.tag == "mina"){
		print("tocadito");
		Instantiate(explosion,transform.position,transform.rotation);
		Destroy(gameObject,0.2F);		
	}		
}


public virtual void Main (){}
}
