using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class detectarIdioma : MonoBehaviour
{
	// Use this for initialization
	public virtual void Start()
	{
		// Stops the device screen from sleeping.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// The enum name, such as "Spanish" or "French", is what elpais compares against.
		System.String idioma = ((System.Enum) ((SystemLanguage) Application.systemLanguage)).ToString();
		print(((System.String) idioma));
		this.elpais(((System.String) idioma));
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
	}
	
	public virtual void elpais(System.Object pais)
	{
		if (RuntimeServices.EqualityOperator(((System.Object) pais), "Spanish"))
		{
			return;
		}
		if (RuntimeServices.EqualityOperator(((System.Object) pais), "French"))
		{
		}
	}
	
	public virtual void Main()
	{
	}
}
