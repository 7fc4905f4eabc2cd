/*
 * At Start, stops the screen from sleeping, logs the system language name, and passes it to elpais
 * for comparison.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class detectarIdioma : MonoBehaviour
{
	// Use this for initialization
	public virtual void Start()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		System.String idioma = Application.systemLanguage.ToString();
		print(idioma);
		this.elpais(idioma);
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
	}
	
	/// <summary>
	/// Compares the name against "Spanish", which returns early, and then against "French". Neither
	/// match changes any state in the body shown.
	/// </summary>
	public virtual void elpais(System.Object pais)
	{
		if (RuntimeServices.EqualityOperator(pais, "Spanish"))
		{
			return;
		}
		if (RuntimeServices.EqualityOperator(pais, "French"))
		{
		}
	}
	
	public virtual void Main()
	{
	}
}
