using System;
using UnityEngine;

[System.Serializable]
public class activarInstancia : MonoBehaviour{

public Transform instanciaActivar;

public activarInstancia (){
  // Defaults to true, so triggering enables the instances unless the inspector says otherwise.
  entrar=true;
}

public bool entrar;//si es false se descativa. si es true se activan  las instancias

public bool existeInstancia;//objeto con instancias que se activan

/// <summary>
/// Any collider entering runs activar; no tag is checked.
/// </summary>
public virtual void  OnTriggerEnter ( Collider other   ){
	activar();
	}


/// <summary>
/// With entrar true, enables the cannon's spawning and, if existeInstancia, calls entrada on this
/// object's instanciasObjeto; with false it only disables spawning.
/// </summary>
public virtual void  activar (){
	if(entrar){
		if( instanciaActivar ) ((disparoCanon)instanciaActivar.transform.GetComponent(typeof(disparoCanon))).activarInstancias=true;
		if(existeInstancia) ((instanciasObjeto)transform.GetComponent(typeof(instanciasObjeto))).entrada();
		}else{
		if( instanciaActivar ) ((disparoCanon)instanciaActivar.transform.GetComponent(typeof(disparoCanon))).activarInstancias=false;
		}
	
}


public virtual void Main (){}
}
