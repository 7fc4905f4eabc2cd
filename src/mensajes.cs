/*
 * Shows one randomly chosen loading message in the attached GUIText. Main sets the font size,
 * fills ii and picks an index; vermensaje then displays that entry.
 */
using System;
using UnityEngine;

[Serializable]
public class mensajes : MonoBehaviour
{
	public string[] ii;
	
	float tamano;
	int aleatorio;
	int contando;
	public mensajes()
	{
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
	public virtual void vermensaje()
	{
		guiText.text = ii [aleatorio];
	}
	public virtual void Main()
	{
		// Integer division first: a 1280-pixel-wide screen gives tamano 128 and a font size of 37.
		tamano = Screen.width / 10;
		this.guiText.fontSize = (int)(tamano / 3.43f);
		this.guiText.richText = true;
		ii = new string[]{
			@"<i><b>Rellenando barriles...</b></i>",
			@"<i><b>Secando la polvora...</b></i>",
			@"<i><b>limpiando embarcación...</b></i>",
			@"<i><b>Rellenando el Mar de agua...</b></i>",
			@"<i><b>TODOS A CUBIERTA!!</b></i>",
			@"<i><b>Medusas a sus puestos!!</b></i>",
			@"<i><b>Arriad los tentaculos!!!</b></i>"
		};
		contando = ii.Length;
		// The int overload excludes the upper bound, so the index runs from 0 to 6.
		aleatorio = UnityEngine.Random.Range(0, contando);
	}
}
