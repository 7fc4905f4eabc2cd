/*
 * Destroys this object after tiempoDestruccion seconds (0.2 by default) when a trigger contact
 * matches level and tag rules. The level name is read once in Start.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class destruir : MonoBehaviour
{
	private string QueNivelEs;
	
	public float tiempoDestruccion;
	
	public destruir()
	{
		this.tiempoDestruccion = 0.2f;
	}
	
	public virtual void Start()
	{
		this.QueNivelEs = Application.loadedLevelName;
	}

	public virtual void Update()
	{
	}
	
	/// <summary>
	/// The three checks are independent, so one contact can schedule Destroy more than once. In
	/// "introConcha" or "concha_1", any non-"enemigo" collider counts; in every level, "pulpo" and
	/// "barriles" do; in "introScene2-2", any collider does.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		if (this.QueNivelEs == "introConcha" || this.QueNivelEs == "concha_1")
		{
			if (other.gameObject.tag == "enemigo")
			{
			}
			else
			{
				UnityEngine.Object.Destroy(this.gameObject, this.tiempoDestruccion);
			}
		}
		if (other.gameObject.tag == "pulpo" || other.gameObject.tag == "barriles")
		{
			UnityEngine.Object.Destroy(this.gameObject, this.tiempoDestruccion);
		}
		if (this.QueNivelEs == "introScene2-2")
		{
			UnityEngine.Object.Destroy(this.gameObject, this.tiempoDestruccion);
		}
	}
	
	/// <summary>
	/// Moves the object to x 663.6 and leaves y and z unchanged.
	/// </summary>
	public virtual void abrirPuerta()
	{
		this.transform.position = new Vector3(663.6f, this.transform.position.y, this.transform.position.z);
	}
	
	public virtual void Main()
	{
	}
}
