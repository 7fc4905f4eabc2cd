/*
 * Works like a floating score label that rises by scaling y 3% per frame while x stays put. The
 * object is destroyed once y exceeds 2.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class PuntosDiez : MonoBehaviour
{
	public int tamano;
	
	public virtual void Start()
	{
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
		this.tamano = Screen.width / 4;
		// With a 800-pixel-wide screen, tamano is 200, so the font size is 200 / 3.43, truncated
		// to 58.
		this.guiText.fontSize = (int)(this.tamano / 3.43f);
		this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y * 1.03f, this.transform.position.z);
		if (this.transform.position.y > 2)
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
	
	public virtual void Main()
	{
	}
}
