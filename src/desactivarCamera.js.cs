/*
 * off deactivates objeto and destroys both objetos and this GameObject. Nothing in this class
 * calls off, so it has to be invoked from outside.
 */
using System;
using UnityEngine;

[System.Serializable]
public class desactivarCamera : MonoBehaviour{

public GameObject objeto;
public GameObject objetos;

public desactivarCamera (){
  
}

public virtual void  Start (){
	}

public virtual void  Update (){

}

public virtual void  off (){
	objeto.SetActive(false);
    Destroy(objetos.gameObject);
	Destroy(gameObject);	

}




public virtual void Main (){}
}
