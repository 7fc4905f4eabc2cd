/*
 * Shows an end-of-game credits screen with the immediate-mode GUI. Main derives the
 * screen-relative sizes that OnGUI reads. OnGUI restyles the active skin and stacks fixed text
 * fields inside one group, each placed at a fraction of half the screen height. Update steadily
 * raises subo.
 */
using System;
[System.Serializable]
public class creditos : UnityEngine.MonoBehaviour
{
	private float anchoPantalla;
	private float altoPantalla;
	private float anchoGui;
	private float altoGui;
	private float position;
	private float separacion_Y;
	private float puntos = 10;
	private int fontTmano;
	public UnityEngine.Texture texturaParaFundido;
	public Boolean playOnAwake;
	public Boolean EntradaFundido = true;
	public UnityEngine.GUISkin MenuSkin;
	public UnityEngine.GUIStyle labels;
	public float subo = 0.1f;
	public virtual  void  Start() {
	}
	
	public virtual  void  Update() {
		elsubo();
	}
	
	/// <summary>
	/// subo grows by 0.1 per second whatever the frame rate, so starting from 0.1 it reaches 1.1
	/// after ten seconds.
	/// </summary>
	public virtual  void  elsubo() {
		subo += 0.1f * UnityEngine.Time.deltaTime;
	}
	
	public virtual  void  OnGUI() {
		// These assignments change the skin held by GUI.skin, not a copy, so the replaced
		// textField style and font sizes stay in effect for later GUI calls on that skin.
		UnityEngine.GUI.skin.textField = labels;
		UnityEngine.GUI.skin.textArea.fontSize = UnityEngine.GUI.skin.button.fontSize = UnityEngine.GUI.skin.textField.fontSize = fontTmano;
		UnityEngine.GUI.skin.box.fontSize = fontTmano;
		// Rectangles inside the group are offset by its origin (10, -10). Anything beyond its
		// size, about 1.05 screen widths by 1.25 screen heights, is clipped.
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(10, -10, this.anchoPantalla * 2, this.altoPantalla * 2.5f));
		// The rows share one x and width and differ only in the divisor of altoPantalla. Divisors
		// under 1 place a row below the middle: on a 1080-pixel height, /8 gives 67.5, /0.9 gives
		// 600 and /0.545 about 991. The text TextField returns is discarded, so the strings stay
		// fixed.
		UnityEngine.GUI.TextField(new UnityEngine.Rect(this.anchoPantalla / 2, this.altoPantalla / 8, this.anchoGui * 1.6f, this.altoGui * 2), "<i><b> OTO LA GRAN AVENTURA </b></i>");
		UnityEngine.GUI.TextField(new UnityEngine.Rect(this.anchoPantalla / 2, this.altoPantalla / 4, this.anchoGui * 1.6f, this.altoGui * 2), "Enhorabuena por llegar al final del juego, trabajamos mucho para continuar con la fantástica aventura de Oto.");
		UnityEngine.GUI.TextField(new UnityEngine.Rect(this.anchoPantalla / 2, this.altoPantalla / 1.85f, this.anchoGui * 1.6f, this.altoGui * 2), "Entra en <i><b>www.game.example</b></i>, síguenos en Twitter y comparte el juego a traves de Facebook.");
		UnityEngine.GUI.TextField(new UnityEngine.Rect(this.anchoPantalla / 2, this.altoPantalla / 1.2f, this.anchoGui * 1.6f, this.altoGui * 2), "Necesitamos tu ayuda para continuar con la Aventura de Oto !! GRACIAS !");
		UnityEngine.GUI.TextField(new UnityEngine.Rect(this.anchoPantalla / 2, this.altoPantalla / 0.9f, this.anchoGui * 1.6f, this.altoGui * 2), "<i><b>Dirección:</b></i>   Luis Ortega,               Marta Vidal. ");
		UnityEngine.GUI.TextField(new UnityEngine.Rect(this.anchoPantalla / 2, this.altoPantalla / 0.76f, this.anchoGui * 1.6f, this.altoGui * 2), "<i><b>Concepto y desarrollo del juego:</b></i>    Pablo Serrano, Elena Campos,     Diego Navarro, Sara Molina");
		UnityEngine.GUI.TextField(new UnityEngine.Rect(this.anchoPantalla / 2, this.altoPantalla / 0.62f, this.anchoGui * 1.6f, this.altoGui * 2), "<i><b>Programación y AI: </b></i>Diego Navarro.");
		UnityEngine.GUI.TextField(new UnityEngine.Rect(this.anchoPantalla / 2, this.altoPantalla / 0.58f, this.anchoGui * 1.6f, this.altoGui * 2), "<i><b>Diseño 3D: </b></i>Elena Campos");
		UnityEngine.GUI.TextField(new UnityEngine.Rect(this.anchoPantalla / 2, this.altoPantalla / 0.545f, this.anchoGui * 1.6f, this.altoGui * 2), "<i><b>Animación y Rig :</b></i>Sara Molina, Pablo Serrano.");
		UnityEngine.GUI.EndGroup();
	}
	
	public virtual  void  Main() {
		// Screen.height / 2 is integer division before the float store. On 1920×1080 this gives
		// 540, anchoPantalla 1010.5, anchoGui 505.3, altoGui 270 and fontTmano (int)(505.3 / 11) =
		// 45.
		this.altoPantalla = UnityEngine.Screen.height / 2;
		this.anchoPantalla = UnityEngine.Screen.width / 1.9f;
		this.anchoGui = this.anchoPantalla / 2;
		this.altoGui = this.altoPantalla / 2;
		this.separacion_Y = UnityEngine.Screen.height / 20;
		this.fontTmano = (int)(this.anchoGui / 11);
		this.position = this.anchoGui / 2;
	}
}
