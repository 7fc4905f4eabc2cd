/*
 * Logs the level name at Start. On trigger contact, destroys the object 0.2 seconds later unless
 * the other collider is tagged "enemigo" or "objetosNormales".
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class destruirEstrella : MonoBehaviour
{
	private string QueNivelEs;
	
	public AudioSource tiempoMusica;
	
	public virtual void Start()
	{
		this.QueNivelEs = Application.loadedLevelName;
		print(this.QueNivelEs);
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		// Both branches apply the same tag rule. The only difference in "introConcha" and
		// "concha_1" is the extra "es la escena" print.
		if (this.QueNivelEs == "introConcha" || this.QueNivelEs == "concha_1")
		{
			print("es la escena");
			if (other.gameObject.tag == "enemigo" || other.gameObject.tag == "objetosNormales")
			{
				Debug.Log("no hay actividad");
			}
			else
			{
				UnityEngine.Object.Destroy(this.gameObject, 0.2f);
			}
		}
		else
		{
			if (other.gameObject.tag == "enemigo" || other.gameObject.tag == "objetosNormales")
			{
				Debug.Log("no hay actividad");
			}
			else
			{
				UnityEngine.Object.Destroy(this.gameObject, 0.2f);
			}
		}
	}
	
	public virtual void abrirPuerta()
	{
		// Sets x to 663.6 and keeps y and z as they are.
		this.transform.position = new Vector3(663.6f, this.transform.position.y, this.transform.position.z);
	}
	
	public virtual void Main()
	{
	}
}
