/*
 * Moves its object along world x under two flags and draws a fire button that triggers a second
 * cannon. Update reads derecha and izquierda each frame, while activar, the Activar methods and
 * trigger contacts change them. OnGUI shows the button only on three named levels and rate-limits
 * shots through nextFire. Main fills in the level name and the screen-derived sizes the button
 * rectangle uses.
 */
using System;
using UnityEngine;

[Serializable]
public class mandosCanon : MonoBehaviour
{
	float anchoPantalla;
	float altoPantalla;
	float anchoGui;
	float altoGui;
	float position;
	float separacion_Y;
	int fontSize;
	public GUISkin MenuSkin;
	public string QueNivelEs;
	public Transform canon1;
	public Transform canon2;
	public Transform entradaSonido;
	public bool izquierda;
	public bool derecha;
	bool cambio;
	public Texture imagenDisparo;
	public float velocidad;
	public float fireRate;
	float nextFire;
	public float elX;
	float normalizedSpeed;
	public mandosCanon()
	{
		velocidad = 0.5f;
		fireRate = 0.5f;
		normalizedSpeed = 0.2f;
	}
	public virtual void Start()
	{
	}
	public virtual void canons2()
	{
		((disparoManualCanon)canon2.transform.GetComponent(typeof(disparoManualCanon))).disparar();
	}
	public virtual void ActivarDerecha()
	{
		derecha = true;
		izquierda = false;
	}
	public virtual void ActivarIzquierda()
	{
		derecha = false;
		izquierda = true;
	}
	/// <summary>
	/// Toggle: with derecha set, it turns derecha off and leaves izquierda on, so Update moves +x;
	/// otherwise it turns both on, so Update moves −x.
	/// </summary>
	public virtual void activar()
	{
		if (derecha)
		{
			derecha = false;
			izquierda = true;
		}
		else if (!derecha)
		{
			derecha = true;
			izquierda = true;
		}
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		// Clearing izquierda stops both movement cases in Update, whatever derecha holds.
		if (other.gameObject.tag == "detector2")
		{
			izquierda = false;
			entradaSonido.transform.audio.enabled = false;
		}
		if (other.gameObject.tag == "enemigo2")
		{
			((puntos)this.transform.GetComponent(typeof(puntos))).QuitaVida();
		}
	}
	/// <summary>
	/// Speed is velocidad world units per second, independent of frame rate. With both flags off,
	/// or only derecha on, the object stays still.
	/// </summary>
	public virtual void Update()
	{
		if (!derecha && izquierda)
		{
			transform.position = new Vector3(transform.position.x + velocidad * Time.deltaTime, transform.position.y, transform.position.z);
		}
		if (derecha && izquierda)
		{
			transform.position = new Vector3(transform.position.x - velocidad * Time.deltaTime, transform.position.y, transform.position.z);
		}
	}
	public virtual void OnGUI()
	{
		GUI.skin = MenuSkin;
		GUI.skin.label.fontSize = GUI.skin.box.fontSize = GUI.skin.button.fontSize = fontSize;
		
		
		if(QueNivelEs == "final-nivel3" || QueNivelEs=="tutorial6" || QueNivelEs=="introsceneFinal")
		{
			if(GUI.Button (new Rect(anchoGui*2.9f,altoGui*3,anchoPantalla/4,altoPantalla/2),imagenDisparo))
			{
				// A press fires only after nextFire has passed. Firing at t=10 with fireRate 0.5
				// sets nextFire to 10.5 and ignores presses until then.
				if (!(Time.time <= nextFire))
				{
					nextFire = Time.time + fireRate; 
					canons2();
				} 
			}
		}
	}
	public virtual void Main()
	{
		QueNivelEs = Application.loadedLevelName;
		// Screen.height/2 is integer division. At 1280×720, altoPantalla is 360 and anchoPantalla
		// about 673.7, which places the button at about (976.8, 540) with a size of 168.4 by 180.
		altoPantalla = Screen.height/2;
		anchoPantalla = Screen.width/1.9f;
		anchoGui = anchoPantalla/2;
		altoGui = altoPantalla/2;
		separacion_Y = Screen.height/20;
		position = anchoGui/2;
	}
}
