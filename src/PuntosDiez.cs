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
		// Uses the same width-based sizing as PuntosCinco: 1024 px wide gives font size 74.
		this.tamano = Screen.width / 4;
		((GUIText) this.guiText).fontSize = ((System.Int32) ((System.Int32) ((this.tamano / 3.43f))));
		((Transform) this.transform).position = new Vector3(((Transform) this.transform).position.x, ((float) ((System.Single) ((((Transform) this.transform).position.y * 1.03f)))), ((Transform) this.transform).position.z);
		if (((Transform) this.transform).position.y > 2)
		{
			UnityEngine.Object.Destroy(((GameObject) ((Component) this).gameObject));
		}
	}
	
	public virtual void Main()
	{
	}
}
