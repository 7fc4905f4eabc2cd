/*
 * Scales the GUIText font to the screen width every frame and displays whatever value
 * damelospuntos receives as text.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class contarMoneda : MonoBehaviour
{
	public int tamano;
	
	public string eltext;
	
	public virtual void Start()
	{
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
		this.tamano = Screen.width / 4;
		this.guiText.fontSize = (int)(this.tamano / 3.43f);
	}

	/// <summary>
	/// Calls ToString on the argument, so mismonedas must not be null. The value is kept in eltext
	/// as well as shown.
	/// </summary>
	public virtual void damelospuntos(System.Object mismonedas)
	{
		this.eltext = mismonedas.ToString();
		this.guiText.text = this.eltext;
	}
	
	public virtual void Main()
	{
	}
}
