/*
 * Draws texturaParaFundido over the whole screen with an alpha that Update moves toward 0 when
 * fading in or toward 1 when fading out. Start takes the direction from EntradaFundido, begins
 * fully covered for a fade in, and starts moving only if playOnAwake is set. The plain Fade calls
 * reset alpha to the starting end before fading, while the WithoutReset calls continue from the
 * current alpha; the overloads taking an object also set the duration. StopFading freezes alpha in
 * place, and HideFade also stops drawing until a Fade call sets allowFading again.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
[Serializable]
	public class fundidosdePantallas : MonoBehaviour
	{
		private float anchoPantalla;
		private float altoPantalla;
		private float anchoGui; 
		private float altoGui; 
		private float puntos = 10;
		private int fontTmano;
		public Font fuente;
		private float position;
		private float separacion_Y;
		public Transform quitoTrigger;
		public int codigo;
		private string QueNivelEs;
		public bool volver;
		public GUISkin MenuSkin;
		public GUIStyle labels;
		public GUIStyle boxs;
		public Texture imagenPulpo;
		public float nivel = 0.01f;
		public float volumenEN = 0.7f;
		public float volumenSA = 1;
		public Texture texturaParaFundido;
		public bool playOnAwake;
		public bool EntradaFundido = true;
		public int fadeInDuracion = 3;
		public int fadeOutDuracion = 3;
		public Transform objetivo;
		private bool isFading;
		private bool isFadeIn = true;
		/// <summary>
		/// 0 is clear and 1 fully covered; OnGUI reads it only while allowFading is set.
		/// </summary>
		private float alpha;
		private bool allowFading = true;
		public virtual void  Start (){
		texturaParaFundido.wrapMode= TextureWrapMode.Repeat;
		isFadeIn = EntradaFundido;
		if (isFadeIn== true)
			alpha = 1.0f;
		
		isFading = playOnAwake;
		
	}

		public virtual void FadeIn( object duration )  
{ 
    // The duration arrives boxed as an object and is unboxed as an int, so it is in whole seconds.
    fadeInDuracion = RuntimeServices.UnboxInt32(duration); 
    alpha = 1.0f; 
    FadeInWithoutReset();  
} 
 
public virtual void FadeOut( object duration )  
{ 
    fadeOutDuracion = RuntimeServices.UnboxInt32(duration); 
    alpha = 0; 
    FadeOutWithoutReset();  
} 
 
public virtual void FadeIn()  
{ 
    alpha = 1.0f; 
    FadeInWithoutReset(); 
} 
 
public virtual void FadeOut()  
{ 
    alpha = 0; 
    FadeOutWithoutReset();  
} 
 
public virtual void FadeInWithoutReset()  
{ 
    allowFading = true;  
    isFadeIn = true;  
    isFading = true; 
} 
 
public virtual void FadeOutWithoutReset( object duration )  
{ 
    fadeOutDuracion = RuntimeServices.UnboxInt32(duration); 
    allowFading = true;  
    isFadeIn = false;  
    isFading = true; 
} 
 
public virtual void FadeInWithoutReset( object duration )  
{ 
    fadeInDuracion = RuntimeServices.UnboxInt32(duration); 
    allowFading = true;  
    isFadeIn = true;  
    isFading = true; 
} 
 
public virtual void FadeOutWithoutReset()  
{ 
    allowFading = true;  
    isFadeIn = false;  
    isFading = true; 
} 
 
public virtual void StopFading()  
{ 
    isFading = false; 
} 
 
public virtual void HideFade()  
{ 
    allowFading = false;  
    isFading = false; 
}

		/// <summary>
		/// While fading, alpha moves toward clear (fading in) or covered (fading out) over the
		/// duration in seconds, and stays there.
		/// </summary>
		public virtual void  Update (){
		if (isFading)
			alpha = Mathf.Clamp01(isFadeIn ? alpha - Time.deltaTime / fadeInDuracion : alpha + Time.deltaTime / fadeOutDuracion);
	}

		public virtual void  OnGUI (){
		if (allowFading) {
			// Keeps the current GUI tint and replaces only its alpha.
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texturaParaFundido);
		}
	}

		/// <summary>
		/// Reads the stored "insertado" code and the scene name, then derives layout sizes; a
		/// 1920x1080 screen gives anchoPantalla about 1010.5, anchoGui 505.3, fontTmano 56 and
		/// separacion_Y 54.
		/// </summary>
		public virtual void  Main (){
	
	this.codigo = PlayerPrefs.GetInt("insertado");
	QueNivelEs = Application.loadedLevelName;
	
	altoPantalla = Screen.height/2;
	anchoPantalla = (Screen.width /1.9f);
	anchoGui = anchoPantalla / 2; 
	altoGui = altoPantalla / 2; 
	separacion_Y= (Screen.height/20);
	fontTmano = (int)(anchoGui/9);
	position = (anchoGui/2);
}
	}
