/*
 * Each frame measures the distance to objetoBuscar. While it is within distanceDesactivar, the
 * linked disparoCanon timers are paused, and they restart once the distance grows back past that
 * limit.
 */
using System;
using UnityEngine;

[System.Serializable]
public class desactivarScript : MonoBehaviour{

 
	public float distanceDesactivar;
	public Transform objetoBuscar;
	public Transform script;
	public Transform script2;
	public bool estado;
	public Transform script3;
	  
public desactivarScript (){
  
  distanceDesactivar = 80;
}

public float distanciasAcercar;
public virtual void  Start (){
	
	}

public virtual void  Update (){
   
	Alcance();
	
	}

public virtual void  Alcance (){
	distanciasAcercar=Vector3.Distance(transform.position,objetoBuscar.position);
      
	  // With the default limit, a distance of 80 or less calls parar on every frame spent inside
	  // the range, and estado records that the cannons were paused.
	  if(!(distanciasAcercar>distanceDesactivar)) {
		  			
		if(script ) ((disparoCanon)script.transform.GetComponent(typeof(disparoCanon))).parar();
		if(script2 ) ((disparoCanon)script2.transform.GetComponent(typeof(disparoCanon))).parar();
		
		estado=true;
		}
	  
	 // This branch runs at 80 or more, so exactly 80 pauses and then restarts in the same frame.
	 // Start is called only when estado shows a pause, so leaving the range restarts each timer
	 // once.
	 if(!(distanciasAcercar<distanceDesactivar)) {
		if(estado){
			if( script) ((disparoCanon)script.transform.GetComponent(typeof(disparoCanon))).Start();
			if(script2 ) ((disparoCanon)script2.transform.GetComponent(typeof(disparoCanon))).Start();
			
			}
	    estado=false;
		}
	 
	  RaycastHit hit = new RaycastHit();
      
	  bool isCollide = Physics.Linecast(transform.position, objetoBuscar.position, out hit);
      
	  if (isCollide && hit.collider.gameObject.tag != "pulpo") {
            
        }
	}




public virtual void Main (){
	 estado = false;
}
}
