/*
 * Shows two lines of play advice in MenuSkin, laid out from screen sizes that Main computes; Main
 * also reads the saved insertado value into codigo.
 */
using UnityEngine;

public class consejos : MonoBehaviour
{
	private float anchoPantalla;
	private float altoPantalla;
	private float anchoGui;
	private float altoGui;
	private float puntos = 10;
	public int fontSize;
	public Font fuente;
	private float position;
	private float separacion_Y;
	public int codigo;
	public GUISkin MenuSkin;
	public void Start () {
	}

	public void Update () {
	}
	public void OnGUI(){
		GUI.skin = MenuSkin;
		// On 800x600, Main gives anchoGui 200 and altoGui 150, so the lines start at y 150 and 300
		// in boxes 600 wide.
		GUI.Label(new Rect(anchoGui, altoGui , (anchoPantalla*1.5f), altoPantalla), "Empuja los objetos para protegerte de los peligros");
		GUI.Label(new Rect(anchoGui,altoGui*2 , (anchoPantalla*1.5f), altoPantalla), "como los bariles, pirañas y peces Globos");
	}

	public void Main () {
		codigo= PlayerPrefs.GetInt("insertado");
		altoPantalla = (Screen.height/2);
		anchoPantalla =(Screen.width/2);
		anchoGui = (anchoPantalla/2);
		altoGui = (altoPantalla/2);
		separacion_Y =(Screen.height/20);
		fontSize = (int)(anchoGui/20);
		position = (anchoGui/2);
	}
}
