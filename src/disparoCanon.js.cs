/*
 * Fires balls or barrels on a timer. Start repeats eltiempo every second, which counts tiempo down
 * from nuevoValor and calls disparar at zero. desactivarScript pauses this timer through parar and
 * resumes it through Start.
 */
using System;
using UnityEngine;

[System.Serializable]
public class disparoCanon : MonoBehaviour{
 public GameObject missile;
 public GameObject LanzarBarril;
 public GameObject fuego;

 public float distancia;
 public bool barril;
 public bool bola;
 public bool activarInstancias;//si existen instancias de objeto que lance barriles o bolas
 public float nuevoValor;
 public float FuerzaDeLaBola;

public disparoCanon (){
  distancia = 100;
}
 //funcion que para la instancia             
 public virtual void  parar (){
  CancelInvoke();
 }

 //recive la funcion            
 public virtual void  disparar (){
    
	if(bola){ 
	 // In local space this offset is (0,-2,2), and TransformPoint turns it into the world spawn
	 // point below and ahead of the cannon.
	 Vector3 offset = new Vector3(0,-0.2F,0.2F)*10;
	 offset = transform.TransformPoint(offset);
     // add the transform.rotation
	 GameObject instancia = Instantiate(missile, offset, transform.rotation) as GameObject;
	 ((trayectoria)instancia.transform.GetComponent(typeof(trayectoria))).fuerza = FuerzaDeLaBola;
     Instantiate(fuego,transform.position,transform.rotation);	
	}
	
	// Barrels also need activarInstancias, which activarInstancia switches on or off when its
	// trigger is entered.
	if(barril&&activarInstancias) Instantiate(LanzarBarril,transform.position,transform.rotation);	
 }


 //inicia la instancias             
 public virtual void  Start (){
  InvokeRepeating("eltiempo",1F, 1F);
 }
 
 
 private float tiempo;
 public virtual void  eltiempo (){
   

     
     // With nuevoValor 3, tiempo goes 2, 1, 0, so a shot fires every third second before the
     // reset. A non-integer value, or a tiempo still at 0, never lands on exactly 0.
     if((this.tiempo = this.tiempo -1) == 0) {
        
        
        
        // disparars
        disparar();
        
       
       this.tiempo = nuevoValor;
       
       if(Vector3.Distance(transform.position,transform.position)!=0) CancelInvoke();
    }

 }
 
 public virtual void  Update (){
    
  
 }


public virtual void Main (){
	this.tiempo = nuevoValor;
}
}
