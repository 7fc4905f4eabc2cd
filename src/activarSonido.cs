using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class activarSonido : MonoBehaviour
{
	public Transform objetivo;
	
	public float tiempo;
	
	public activarSonido()
	{
		this.tiempo = 3;
	}
	
	// Use this for initialization
	public virtual void Start()
	{
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
	}
	
	/// <summary>
	/// Starts the sound, then counts tiempo down once per second after a one-second delay.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		this.audio.Play();
		CancelInvoke("eltiempo");
		InvokeRepeating("eltiempo", 1f, 1f);
	}
	
	public virtual void eltiempo()
	{
		// At zero or below, every repeating invoke on this component is cancelled and the sound
		// stops. With tiempo 3, that is three seconds in.
		if ((this.tiempo -= 1) <= 0)
		{
			CancelInvoke();
			this.audio.Stop();
		}
	}
	
	public virtual void Main()
	{
	}
}
