/*
 * Destroys this object destroyTime seconds after Start, 1 second by default, but only in the scene
 * named miniJuegos. QueNivelEs is filled by Main, so Main has to run before Start.
 */
using System;
using UnityEngine;

[System.Serializable]
public class destruirMiniJuego : MonoBehaviour{

public float destroyTime;


public destruirMiniJuego (){
  
  destroyTime=1;
}

string QueNivelEs;
public virtual void  Start (){
	if(QueNivelEs=="miniJuegos") Destroy (gameObject,destroyTime);	
}

public virtual void  Update (){

}


public virtual void Main (){
	 QueNivelEs = Application.loadedLevelName;
}
}
