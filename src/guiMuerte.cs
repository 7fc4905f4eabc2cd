/*
 * Draws a centred "Oh no!!!" label with sizes derived from the screen dimensions. Main must fill
 * the layout fields first, because until then they stay zero and the label has no size.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class guiMuerte : MonoBehaviour
{
	private int fontSize;
	
	private float altoPantalla;
	
	private float anchoPantalla;
	
	private float anchoGui;
	
	private float altoGui;
	
	private float separacion_Y;
	
	private float position;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnGUI()
	{
		// Sets one shared size on the label, box and button styles of the current skin, so it
		// affects every GUI drawn with that skin.
		UnityEngine.GUI.skin.label.fontSize = UnityEngine.GUI.skin.box.fontSize = UnityEngine.GUI.skin.button.fontSize = this.fontSize;
		UnityEngine.GUI.Label(new Rect(this.anchoPantalla - this.position / 3, this.altoPantalla, this.anchoGui / 2, this.altoGui), "Oh no!!!");
	}
	
	public virtual void Main()
	{
		// For an 800x600 screen, this gives altoGui 75, fontSize 37 and position 200. The label
		// then sits at x about 333.3 and y 300, with size 200x75.
		this.altoPantalla = Screen.height / 2;
		this.anchoPantalla = Screen.width / 2;
		this.anchoGui = Screen.width / 2;
		this.altoGui = Screen.height / 8;
		this.separacion_Y = Screen.height / 20;
		this.fontSize = (int)(this.altoGui / 2);
		this.position = this.anchoGui / 2;
	}
}
