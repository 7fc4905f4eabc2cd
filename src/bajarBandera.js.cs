/*
 * Each frame moves the object along y at veloBandera units per second until y is -14 or below. The
 * default 0.1 moves it upward, so only a negative speed ever reaches that stop.
 */
using System;
using UnityEngine;

[System.Serializable]
public class bajarBandera : MonoBehaviour{

 public float veloBandera;

public bajarBandera (){
  
  veloBandera=.1f;
}

public virtual void  Start (){
	
}

public virtual void  Update (){
if(!(transform.position.y<=-14))mover();
}

public virtual void  mover (){
	
 transform.position = new Vector3(transform.position.x, transform.position.y + veloBandera * Time.deltaTime, transform.position.z);
	}


public virtual void Main (){}
}
