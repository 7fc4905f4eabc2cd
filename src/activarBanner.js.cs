/*
 * Main loads the stored bannerActivo flag into hg and logs it. Start deactivates this object when
 * hg is 0, so it relies on hg being set before it runs.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class activarBanner : MonoBehaviour{

public int hg;

public activarBanner (){
  
}

public virtual void  Start (){
	
if(hg==0){
	transform.active=false;

	
	}

	
	
	
	
	}


public virtual void  Update (){
	
	
	}


public virtual void Main (){
	    hg= PlayerPrefs.GetInt("bannerActivo");
	print(RuntimeServices.op_Addition("el banner tiene el valor ", PlayerPrefs.GetInt("bannerActivo")));
}
}
