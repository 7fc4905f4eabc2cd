/*
 * Shows one "Codigo" button that loads the "politicas" scene, sized and placed from the screen
 * size that Main stores.
 */
using System;
using UnityEngine;
[Serializable]
	public class EntradaCodigo : MonoBehaviour
	{
		private float anchoPantalla;
		private float altoPantalla;
		private float anchoGui; 
		private float altoGui; 
		private float puntos = 10;
		private int fontSize; 
		public Font fuente;
		public virtual void  Start (){}
		public virtual void Update (){
		print(altoPantalla);
		print(anchoPantalla);
		}
		public virtual void OnGUI () {
			GUI.skin.font=fuente;
			GUI.skin.label.fontSize = GUI.skin.box.fontSize = GUI.skin.button.fontSize = fontSize;
			
			
			if (GUI.Button(new Rect(anchoPantalla, altoPantalla, anchoGui, altoGui),"Codigo"))
	    		Application.LoadLevel("politicas");
		}
		public virtual void Main (){
		// Until Main runs these are 0; after it runs, the button's top-left corner sits at screen
		// centre.
		altoPantalla = Screen.height/2;
		anchoPantalla = Screen.width/2;
		anchoGui = Screen.width / 4; 
		altoGui = Screen.height / 8; 
		// Font size is a 32nd of screen width: 1920 / 4 = 480, 480 / 8 = 60.
		fontSize = (int)(anchoGui / 8); 
		
		}
	}
