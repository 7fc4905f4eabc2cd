/*
 * finalCanon is called from activarAutoDestruccion's countdown. It spawns the bomba prefab at this
 * object's position and rotation and removes this object 0.2 seconds later.
 */
using System;
using UnityEngine;

[System.Serializable]
public class autoDestruccion : MonoBehaviour{

public GameObject bomba;

public autoDestruccion (){
  
}

public virtual void  Start (){
	
	}

public virtual void  Update (){

	}

public virtual void  finalCanon(){

				Instantiate(bomba,transform.position,transform.rotation);
				Destroy(gameObject,0.2f);
	}


public virtual void Main (){}
}
