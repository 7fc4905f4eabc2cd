/*
 * Runs the level-complete screen. Main loads nivel and puntos from PlayerPrefs and sets chequeo to
 * 1; OnGUI shows the score and a message chosen by nivel. The once-per-second countdown in espera,
 * started by Start, then calls transicion, which loads tiempo2 only if chequeo is 1.
 */
using UnityEngine;

public class fuenteNumero : MonoBehaviour
{
	public void Update () {
	}

	/// <summary>
	/// A stored "nivel" of 0 also covers a key that was never saved, so the level is set to 1.
	/// </summary>
	public void Main () {
		chequeo=1;

		if (PlayerPrefs.GetInt("nivel")==0){
			print("no");
			prepararNivel();
			nivel = 1;
		}
		else{
			nivel = PlayerPrefs.GetInt("nivel");
		}

		// A missing key also reads as 0, so both cases leave puntos at 0.
		if (PlayerPrefs.GetInt("puntos") != 0) {
			puntos = PlayerPrefs.GetInt("puntos");
			print("transition puntos:" + puntos);
		} else {
			puntos = 0;
		}
	}

	public void prepararNivel (){
		PlayerPrefs.SetInt("nivel",1);
	}

	public Font fuente;

	public int fontSize = 22;
	public float tiempo = 5;
	public float descanzo = (5);
	public float valor = 250;
	public float valorAncho = 341.1f;
	public Transform sonido;

	public void transicion(){
		if(chequeo==1){
			Application.LoadLevel("tiempo2");
		}
	}
	public int chequeo;
	public int puntos;
	private int nivel;

	public void OnGUI() {

		GUI.skin.font=fuente;

		GUI.skin.label.fontSize = GUI.skin.box.fontSize = GUI.skin.button.fontSize = fontSize;

		// On an 800x600 screen the box sits at x 229.45, y 300, 341.1 wide; the label is placed 35
		// pixels lower.
		GUI.Box(new Rect(Screen.width/2 - (valorAncho/2), Screen.height/2 , valorAncho, 35), "Puntuacion:" + puntos );

		string texto = null;
		// Any nivel outside 1 to 4 shows the unknown-error text.
		switch(nivel){
		case 1 :
			texto = "Enhorabuena Nivel 1 superado!!";
			break;
		case 2:
			texto = "Enhorabuena Nivel 2 superado!!";
			break;
		case 3:
			texto = "Enhorabuena Nivel 3 superado!!";
			break;
		case 4 :
			texto = "Enhorabuena has superado todos los niveles!!";
			break;
		default :
			texto = "error desconocido";
			break;
		}
		GUI.Label (new Rect(Screen.width/2 - (valorAncho/2), Screen.height/2 + 35 , valorAncho, 35), texto );
	}

	public void Start(){
		InvokeRepeating("espera",1,1);
	}
	public void espera(){

		// With descanzo 5 the fifth call, about 5 seconds after Start, reaches zero; a non-whole
		// start value never matches.
		if ((descanzo-=(1)) == 0) {
			CancelInvoke();
			print("ahora si !!");
			transicion();
		}
	}
}
