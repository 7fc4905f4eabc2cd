/*
 * Fires once each time a collider tagged zona1 enters this trigger. It spawns balls and barrels
 * the same way disparoCanon does, but without a timer.
 */
using System;
using UnityEngine;

[System.Serializable]
public class disparoManualCanon : MonoBehaviour{
	
 public GameObject missile;
 public GameObject LanzarBarril;
 public GameObject fuego;
 public float distancia;
 public bool barril;
 public bool bola;
 public bool activarInstancias;//si existen instancias de objeto que lance barriles o bolas
 public float FuerzaDeLaBola;

public disparoManualCanon (){
  distancia = 100;
}


public virtual void  OnTriggerEnter ( Collider other   ){
 
	if(other.gameObject.tag=="zona1")disparar();
	
}


 //recive la funcion            
 public virtual void  disparar (){
    
	if(bola){ 
	 // The zero offset makes TransformPoint return the transform's own position, so the missile
	 // spawns at the cannon's origin.
	 Vector3 offset = new Vector3(0,0,0)*10;
	 offset = transform.TransformPoint(offset);
     // add the transform.rotation
	 GameObject instancia = Instantiate(missile, offset, transform.rotation) as GameObject;
	 ((trayectoria)instancia.transform.GetComponent(typeof(trayectoria))).fuerza = FuerzaDeLaBola;
     Instantiate(fuego,transform.position,transform.rotation);	
	}
	
	// Barrels need both barril and activarInstancias, and activarInstancias starts as false.
	if(barril&&activarInstancias) Instantiate(LanzarBarril,transform.position,transform.rotation);	
 }


 public virtual void  Start (){
 
 }
 
 

 public virtual void  Update (){
    
	 
 }


public virtual void Main (){
	
}
}
