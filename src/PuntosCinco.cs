/*
 * Each frame, sets the GUIText font size from the screen width, moves the object outward
 * geometrically, and destroys it once y passes 0.9.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class PuntosCinco : MonoBehaviour
{
	private int tamano;
	
	public float velocidadRotacion;
	
	public virtual void Start()
	{
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
		this.tamano = Screen.width / 4;
		this.guiText.fontSize = (int)(this.tamano / 3.43f);
		// The y value grows 3% per frame, so an object starting at y 0.5 passes 0.9 after about 20
		// frames.
		this.transform.position = new Vector3(this.transform.position.x * 1.01f, this.transform.position.y * 1.03f, this.transform.position.z);
		if (this.transform.position.y > 0.9f)
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
	
	public virtual void Main()
	{
	}
}
