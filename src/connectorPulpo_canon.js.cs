/*
 * Holds a speed, 5 by default, and a pulpo reference. Start and Update are empty, and the two
 * direction flags are not read here.
 */
using System;
using UnityEngine;

[System.Serializable]
public class connectorPulpo_canon : MonoBehaviour{
	
public float velocidad;

public connectorPulpo_canon (){
  velocidad = 5;
}
public Transform pulpo;
private bool derecha;
private bool izquierda;


public virtual void  Start (){
	
}

public virtual void  Update (){

}


public virtual void Main (){}
}
