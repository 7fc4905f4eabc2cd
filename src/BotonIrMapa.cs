/*
 * Draws one image button that loads the scene named "mapa" when clicked. Main sets the layout
 * sizes from the screen dimensions, and OnGUI reads them on each GUI pass to place the button.
 */
using UnityEngine;

public class BotonIrMapa : MonoBehaviour {
	
	private float anchoPantalla;
	private float altoPantalla;
	private float anchoGui;
	private float altoGui;
	private float position;
	private float separacion_Y;
	private int fontSize;
	public GUISkin MenuSkin;
	
	public Texture imagenCentro;
	
	public string QueNivelEs;
	
	// Use this for initialization
	void Start () {


	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI(){
		GUI.skin = MenuSkin;
		GUI.skin.label.fontSize
			= GUI.skin.box.fontSize
			= GUI.skin.button.fontSize
			= fontSize;
		
		// On a 1920x1080 screen this rect starts near x 1718, y 405 and is about 253 by 270
		// pixels.
		if (GUI.Button(new Rect((anchoGui*3.4f), altoGui*1.5f, anchoPantalla/4, altoPantalla/2), imagenCentro)){
			
			Application.LoadLevel("mapa");
		}
	
	}
	
	void Main()
	{
		QueNivelEs = Application.loadedLevelName;
		altoPantalla = Screen.height / 2;
		anchoPantalla = Screen.width / 1.9f;
		anchoGui = anchoPantalla/2;
		altoGui = altoPantalla/2;
		separacion_Y = Screen.height/20;
		position = anchoGui/2;
		
	}
}
