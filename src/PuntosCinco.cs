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
		// Font size follows screen width. At 1024 px wide, tamano is 256 and the size is 256 /
		// 3.43, truncated to 74.
		this.tamano = Screen.width / 4;
		((GUIText) this.guiText).fontSize = ((System.Int32) ((System.Int32) ((this.tamano / 3.43f))));
		((Transform) this.transform).position = new Vector3(((float) ((System.Single) ((((Transform) this.transform).position.x * 1.01f)))), ((float) ((System.Single) ((((Transform) this.transform).position.y * 1.03f)))), ((float) ((System.Single) (((Transform) this.transform).position.z))));
		if (((Transform) this.transform).position.y > 0.9f)
		{
			UnityEngine.Object.Destroy(((GameObject) ((Component) this).gameObject));
		}
	}
	
	public virtual void Main()
	{
	}
}
