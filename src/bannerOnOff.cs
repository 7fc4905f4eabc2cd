/*
 * Shows a clickable banner after a delay: Start begins a countdown of tiempo seconds, after which
 * verBanner moves the object to y desplazar if a URL is stored under CUrlbanner and bannerActivo
 * is 1. While it is shown, OnGUI draws a link button that opens direccion; the close button is
 * always drawn and moves the object back to y -2. Both rectangles use sizes set in Main, so they
 * stay zero-sized until Main runs.
 */
using UnityEngine;

public class bannerOnOff : MonoBehaviour
{
	public int desplazar;
	public int tiempo = 10;
	public string direccion;
	private float altoPantalla;
	private float anchoPantalla;
	private float anchoGui;
	private float altoGui;
	private float separacion_Y;
	private float position;

	public GUISkin MenuSkin;
	public Texture imagen1;
	public Texture imagen2;

	public int cont;

	public Color colorOriginal;
	public bool bannerVisible = true;

	public void Start () {
		InvokeRepeating("eltiempo",1,1);
		comprobarbanner();
	}

	public void Update () {
	}
	public void OnGUI(){
		GUI.skin = MenuSkin;

		// bannerVisible is false while the banner is shown; on an 800x600 screen this link button
		// is then at x 171.4, y 525, 320 wide and 75 high.
		if(bannerVisible==false){
			if(GUI.Button(new Rect(anchoPantalla-(anchoPantalla/1.75f),altoPantalla+ (altoGui*3),(anchoPantalla-(anchoPantalla/5)), (altoGui)), "")) {
				url();
			}
		}
		if(GUI.Button(new Rect(anchoPantalla + (anchoPantalla/4.4f),altoPantalla+ (altoGui*3),(anchoPantalla/6), (altoGui)), "")) {
			cerrar();
		}
	}

	public void comprobarbanner(){
		// A stored non-empty URL replaces direccion; otherwise the assigned value is kept.
		if(!string.IsNullOrEmpty(PlayerPrefs.GetString("CUrlbanner"))){
			direccion= PlayerPrefs.GetString("CUrlbanner");
		}
	}

	public void url (){
		Application.OpenURL(direccion);
	}
	public void eltiempo(){
		if ((tiempo-=(1)) == 0) {
			CancelInvoke();
			verBanner();
		}
	}
	public void verBanner(){
		if(!string.IsNullOrEmpty(PlayerPrefs.GetString("CUrlbanner"))){
			if(PlayerPrefs.GetInt("bannerActivo")==1){
				transform.position = new Vector3(0.04f,desplazar,0);
				bannerVisible=false;
			}
		}
	}

	public void cerrar(){
		transform.position = new Vector3(0.04f,-2,0);
		bannerVisible=true;
	}

	public void Main () {
		// Screen sizes are ints, so these halves use integer division: a height of 601 gives 300.
		altoPantalla = (Screen.height/2);
		anchoPantalla =(Screen.width/2);
		anchoGui = (Screen.width/2);
		altoGui = (Screen.height/8);
		separacion_Y = Screen.height/20;

		position = anchoGui/2;
	}
}
