/*
 * Moves this object along z at elTiempoEnMalaga units per second and, once a second, counts sol
 * down to call finalCanon on the three cannons one at a time.
 */
using System;
using UnityEngine;

[System.Serializable]
public class activarAutoDestruccion : MonoBehaviour{
	
public int sol;
 public float elTiempoEnMalaga;
 
 public Transform canon1;
 public Transform canon2;
 public Transform canon3;
 
 public activarAutoDestruccion (){
  
}

public virtual void  Start (){
	
	InvokeRepeating("eltiempo",1f, 1f);
	}

public virtual void  Update (){

	transform.position =  new Vector3(transform.position.x, transform.position.y,transform.position.z + elTiempoEnMalaga* Time.deltaTime);
}
public virtual void  eltiempo (){
	// sol is decremented before any check. Starting from 4, the ticks give 3, 2, 1 and 0, which
	// fire canon3, canon2 and canon1 and then cancel the repeat. A start of 0 or less never equals
	// 0 again, so the repeat keeps running.
	if((sol=sol -1) ==0) CancelInvoke ();
	
	if(sol==1) ((autoDestruccion)canon1.transform.GetComponent(typeof(autoDestruccion))).finalCanon();
	if(sol==2) ((autoDestruccion)canon2.transform.GetComponent(typeof(autoDestruccion))).finalCanon();
	if(sol==3) ((autoDestruccion)canon3.transform.GetComponent(typeof(autoDestruccion))).finalCanon();
	}


public virtual void Main (){}
}
