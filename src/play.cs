/*
 * Starts the attached AudioSource when enmarcha is called.
 */
using System;
using UnityEngine;

[Serializable]
public class play : MonoBehaviour
{
	public play()
	{
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
	public virtual void enmarcha()
	{
		
		
			
		audio.Play();	
		
	}
	public virtual void Main()
	{
	}
}
