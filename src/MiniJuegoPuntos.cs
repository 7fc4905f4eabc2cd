/*
 * Tracks a mini-game score, shows it in the attached GUIText and unlocks two extra barrels and
 * music changes at score thresholds. damepuntos stores each new score and sets flags on the
 * MiniJuegoRestartPuntos component, which plays the matching clip on its next Update. While
 * juegoTerminado is set, OnGUI draws an end panel, calls destruirJuego and offers buttons to
 * replay or go to the map. enhoraBuena compares the score with the best stored under
 * "MejorPuntuacions".
 */
using UnityEngine;

public class MiniJuegoPuntos : MonoBehaviour {
	public GameObject  barrilsegundario;
	public GameObject  barriltercero;
	public Transform cambiarMusica;
	public bool soloUnaVez = true;
	public bool soloUnaVezDos = true;
	public bool juegoTerminado;
	public int tamano;
	
	public Texture imagen;
	public Texture botonMapa;
	public Texture FondoJuego;
	public GUISkin cssMapa;
	
	private float anchoPantalla;
	private float altoPantalla;
	private float anchoGui;
	private float altoGui;
	
	public GameObject[] destruirObjetos;
	
	
	public int puntosAnterior;
	
	public int puntos ;
	
	public string eltextop;
	
	public string reTexto;
	
	public  string eltexto ;
	
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		
	}
	
	
	public virtual void damepuntos (int lospuntos) {
		
		
		// The score must be strictly above 3000, and the block runs only once because soloUnaVez
		// is cleared, so scores of 3500 and then 4000 activate the barrel a single time.
		if(lospuntos > 3000 && soloUnaVez){
			barrilsegundario.SetActive(true);
			
			cambiarMusica.GetComponent<MiniJuegoRestartPuntos>().tema_1_ok = true;
		
			soloUnaVez = false;
			
		}
		if(lospuntos > 7000 && soloUnaVezDos){
			barriltercero.SetActive(true);
		
			cambiarMusica.GetComponent<MiniJuegoRestartPuntos>().tema_2_ok = true;
			soloUnaVezDos = false;
			
		}
		
		
		
		
		this.puntos =  lospuntos ;
		
		
		
		
		eltexto = lospuntos.ToString();
		guiText.text = eltexto;
	}
	
	public virtual string enhoraBuena(){
		puntosAnterior = PlayerPrefs.GetInt("MejorPuntuacions");
		// Only a strictly greater score counts as a record; a score equal to the stored best gets
		// the plain label.
		if(puntos > puntosAnterior){
			eltextop = " :Puntos !!Record superado!!";
		}
		else{
			eltextop = " :Puntos";
		}
		
		return eltextop;
		
	}
	
	
	public virtual void destruirJuego(){
		
		// Always destroys exactly the first ten entries, so destruirObjetos must hold at least ten
		// elements.
		for(int i = 0; i < 10; i++){
			Destroy(destruirObjetos[i]);
		}
		
		
		
	}
	
	
	void OnGUI(){
		GUI.skin = cssMapa;
		GUI.skin.label.fontSize
			= GUI.skin.button.fontSize
				= GUI.skin.box.fontSize
					= GUI.skin.textField.fontSize
						= tamano/8;  
		
		  
		if(juegoTerminado){
			
			
			GUI.Box(new Rect(anchoPantalla-anchoPantalla/2.5f, altoPantalla/4 ,anchoPantalla/1.5f,altoPantalla*1.5f),FondoJuego);
			
			
			destruirJuego();
			
			if(GUI.Button(new Rect(anchoPantalla - anchoGui/1.8f, altoPantalla/2.25f, anchoGui, altoGui),imagen)){
				
				Application.LoadLevel("miniJuegos");
			}
			if(GUI.Button(new Rect(anchoPantalla - anchoGui/1.8f, altoPantalla/1.15f, anchoGui, altoGui),botonMapa)){
				Application.LoadLevel("mapa");
				
			}
			
			
		}
	}
	
	
	void Main()
	{
		
		
		
		
		altoPantalla = Screen.height / 2;
		anchoPantalla = Screen.width / 2;
		anchoGui = Screen.width / 2;
		altoGui =Screen.height / 8;
		tamano = Screen.width/4;
		guiText.fontSize = (int)(tamano/3.43f);
		
		if(PlayerPrefs.GetInt("MejorPuntuacions") == 0){
			PlayerPrefs.SetInt("MejorPuntuacions",0);
		}
		
		
		
	}
}
