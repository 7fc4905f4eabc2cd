using System;
using UnityEngine;

[System.Serializable]
public class fuenteTexto : MonoBehaviour{

 private  float anchoPantalla;
 private  float altoPantalla;
 private float anchoGui;
 private float altoGui;
 private int fontTmano;
 public GameObject [] objetos;//darle al numero de objetos en el inspector
 public int datos;//cantidad de objetos que tiene que editar
 public float velocidad;

public fuenteTexto (){
}


public virtual void  subirTexto (){
	
 // Rises by velocidad units per second on every frame, with no stop.
 transform.position = new Vector3(transform.position.x, transform.position.y + velocidad * Time.deltaTime, transform.position.z);
}


public virtual void  Start (){
	
}

public virtual void  Update (){
	subirTexto();
}


public GUISkin MenuSkin;
public virtual void Main (){
	datos=objetos.Length;

	 //definimos el tamaño de la fuente de texto.			
			  altoPantalla = Screen.height/2;
	          // For a 1920-wide screen: 1920/1.9 ≈ 1010.5, halved ≈ 505.3, divided by 11 ≈ 45.9,
	          // truncated to font size 45.
	          anchoPantalla = Screen.width/1.9F;		  
			  anchoGui = anchoPantalla/2;
			  altoGui = altoPantalla/2;
			  fontTmano = (int)(anchoGui / 11);	
			
			// Every entry in objetos must carry a guiText.
			for(int i = 0; i<datos ;i++){
			 objetos[i].gameObject.guiText.fontSize = fontTmano;
			 }
}
}
