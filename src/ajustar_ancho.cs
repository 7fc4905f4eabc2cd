/*
 * Holds width and height fields; detectAncho and detectAlto take the screen size when the
 * component instance is created.
 */
using System;
using UnityEngine;
[Serializable]
	public class ajustar_ancho : MonoBehaviour
	{
		public float ancho;
		public float alto;
		public float detectAncho = Screen.width;
		public float detectAlto = Screen.height;
		public virtual void  Start (){
		}
	
		public virtual void  Update (){}
		public virtual void  Main (){Vector3.Scale (new Vector3(1,2,3), new Vector3 (2,3,4));}
	}
