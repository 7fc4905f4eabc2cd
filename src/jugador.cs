/*
 * Drives the player object: in FixedUpdate a touch pushes it forward and spawns a pulso copy,
 * while the device's sideways tilt turns it about the vertical axis. Main caches screen-based GUI
 * sizes and the level name, which is only assigned there, so the tutorial checks in Start,
 * FixedUpdate and OnGUI see no level name until Main has run. pause toggles game time and audio
 * together, and image or salidad pick a texture from the same time scale.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class jugador : MonoBehaviour {

	
	private float anchoPantalla;
		private float altoPantalla;
		private float anchoGui;
		private float altoGui;
		private float puntos;
		private float position;
		private float separacion_Y;
		private float tiempo = 5;
		private string resultado;

		
	public Transform pulso;
	public int fontSize = 20;
	public Texture imagenOn;
    public Texture imagenOff;
    public Texture Salir;
    public GUISkin PauseSkin;

	public float turnSpeed = 10.0f;
	public float maxTurnLean = 50.0f;
	public float maxTilt = 50.0f;
	public bool lanzo = false;

		public float sensitivity = 10;

	public float forwardForce = 1;

	public Transform guiSpeedElement;

	private string QueNivelEs;

	private float normalizedSpeed = 0.2f;
	public Vector3 euler = Vector3.zero;
	public bool horizontalOrientation = true;
		
	public Transform aviso;//activa el mensaje sobre instrucciones del tutorial
	public GameObject efecto;
	private AudioClip todoslosSonidos;
		
		
	 /// <summary>
	 /// In the level named tutorial the hint is hidden for 9 seconds, after which lanzo lets
	 /// FixedUpdate show it whenever nothing is touched.
	 /// </summary>
	 public IEnumerator Start (){
		if(QueNivelEs=="tutorial"){
			aviso.transform.active=false;
			yield return new WaitForSeconds(9);
			lanzo=true;
		}
	 }
	 
	 public void Update(){
	 }
		 
	 public void FixedUpdate () {
	 
	 	 // Any number of touches counts the same, and a pulso is instantiated on every physics
	 	 // step while touching.
	 	 if (Input.touchCount != 0){
		 	forwardForce = 180;
		 	Instantiate(pulso, transform.position, transform.rotation);
		 	if (QueNivelEs=="tutorial") aviso.transform.active=false;
		 	
		 }
		 else {
		 	forwardForce = 0;
		 	if (QueNivelEs=="tutorial" && lanzo) aviso.transform.active=true;
		 }
	 
		 // The force is along the object's own forward axis: 0.2 times 180 gives 36 per step while
		 // touching, and 0 otherwise.
		 rigidbody.AddRelativeForce(0, 0, normalizedSpeed * forwardForce);
	 
		Vector3 accelRaw = Input.acceleration;
		// The tilt adds up step after step, so holding the device tilted keeps the object turning.
		euler.y += accelRaw.x * turnSpeed;
		Quaternion otro = Quaternion.Euler(euler);
	 
		// Quaternion.Lerp clamps its factor to 1, so a sensitivity of 10 snaps straight to the
		// target rotation.
		transform.rotation = Quaternion.Lerp(transform.rotation, otro, sensitivity);
	}
	
	public void Awake(){
	}
	
	
	public void pararSonido(){
		audio.Stop();
	}
		
	public void verSonido(){
		audio.Play();
		
	}
		
	/// <summary>
	/// Only a time scale of exactly 1 counts as running; any other value is resumed to 1, with
	/// fixedDeltaTime back to 0.02.
	/// </summary>
	public void pause(){
		if (Time.timeScale == 1.0f){
			Time.timeScale=0;
			pararSonido();
		}
		else{
			Time.timeScale=1.0f;
			verSonido();
			Time.fixedDeltaTime = 0.02F * Time.timeScale;
		}
	}
	
	/// <summary>
	/// Returns imagenOn while paused and imagenOff while running.
	/// </summary>
	public Texture image(){
		return ((Time.timeScale != 1.0f) ? imagenOn : imagenOff);
	}
	
    public Texture salidad(){
		return ((Time.timeScale != 1.0f) ? imagenOn : imagenOff);
	}
	
	public void OnGUI() {
        GUI.skin = PauseSkin;
        
        if(QueNivelEs=="tutorial" || QueNivelEs=="tutorial1" || QueNivelEs=="tutorial2" || QueNivelEs=="tutorial3" || QueNivelEs=="tutorial4")
        	if(GUI.Button(new Rect(anchoPantalla+anchoPantalla/3.5f,altoPantalla+altoGui*3,anchoGui/3.9f,altoGui*1.2f),Salir)){
        	}
	}


	public void Main () {
				// Screen sizes are ints, so halving truncates, for example 481 becomes 240.
				altoPantalla=Screen.height/2;
				anchoPantalla=Screen.width/2;
				anchoGui = Screen.width/2.1f;
				altoGui = Screen.height/8;
				separacion_Y = Screen.height /20;
				fontSize = (int)(anchoGui/20);
				position = anchoGui/1.9f;
				QueNivelEs=Application.loadedLevelName;
	}
}
