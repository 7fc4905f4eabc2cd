/*
 * Same fields as connectorPulpo_canon: a speed of 5 by default and a pulpo reference. Update only
 * tests for exactly one touch, and that branch has an empty body.
 */
using System;
using UnityEngine;

[System.Serializable]
public class connector_pulpoDR : MonoBehaviour{
	
	
public float velocidad;

public connector_pulpoDR (){
  velocidad = 5;
}
public Transform pulpo;
private bool derecha;
private bool izquierda;


public virtual void  Start (){
	
}

public virtual void  Update (){

	if(Input.touchCount==1){
	
			
	}

}


public virtual void Main (){}
}
