using System;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class detectarLLaves : MonoBehaviour{

public GameObject [] llaves;//declaramos la variable llave
public Transform [] ejecutar;//el objeto que ejecutara el script
public string nombreTag;//declaramos el tag de la llave en concreto
public bool soloUnavez;


public detectarLLaves (){
  
  soloUnavez=true;
}

public virtual void  Start (){
	
}

/// <summary>
/// Every frame finds the objects tagged nombreTag; with none left it calls AbrirPuerta on the ae of
/// ejecutar[0] to ejecutar[3], so ejecutar needs at least four entries.
/// </summary>
public virtual void  Update (){

     //busca todos los objetos con el tag
	 llaves = GameObject.FindGameObjectsWithTag(nombreTag);
	//cuantas llaves quedan, si no quedan llaves se abre la puerta y sois olvida de que existio
	if(llaves.Length<1&&soloUnavez){
	    ((ae)ejecutar[0].transform.GetComponent(typeof(ae))).AbrirPuerta();	
	    ((ae)ejecutar[1].transform.GetComponent(typeof(ae))).AbrirPuerta();	
	    ((ae)ejecutar[2].transform.GetComponent(typeof(ae))).AbrirPuerta();	
	    ((ae)ejecutar[3].transform.GetComponent(typeof(ae))).AbrirPuerta();	
		// Cleared so the doors are not called again on later frames.
		soloUnavez=false;
		}
}


public virtual void Main (){}
}
