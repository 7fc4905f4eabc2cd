/*
 * Draws a score box reading Puntuacion plus puntos, with its top-left corner at the screen centre,
 * and logs the stored centre coordinates every frame.
 */
using UnityEngine;

public class centrarGui : MonoBehaviour
{
	public float anchoPantalla;
	public float altoPantalla;
	public float anchoGui;
	public float altoGui;
	public float puntos = 10;
	public int fontSize;
	public Font fuente;

	public void Start () {
	}

	public void Update () {
		print(altoPantalla);
		print(anchoPantalla);
	}
	public void OnGUI(){
		GUI.skin.font=fuente;

		GUI.skin.label.fontSize = GUI.skin.box.fontSize = GUI.skin.button.fontSize = fontSize;
		GUI.Box(new Rect(anchoPantalla, altoPantalla , anchoGui, altoGui), "Puntuacion:" +puntos);
	}

	public void Main () {
		altoPantalla = (Screen.height/2);
		anchoPantalla =(Screen.width/2);
		anchoGui = (Screen.width/4);
		altoGui = (Screen.height/8);

		// On an 800-wide screen anchoGui is 200, giving fontSize 25 for the label, box and button
		// styles.
		fontSize = (int)(anchoGui/8);
	}
}
