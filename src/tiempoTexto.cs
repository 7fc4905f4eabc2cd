/*
 * Labels this object's GUIText with fixed rich text sized from screen width: 1920 pixels gives
 * 240, then font size 69.
 */
using System;
[System.Serializable]
public class tiempoTexto : UnityEngine.MonoBehaviour
{
	public float tamano;
	public virtual  void  Start() {
	}
	
	public virtual  void  Update() {
	}
	
	public virtual  void  Main() {
		this.tamano = UnityEngine.Screen.width / 8;
		this.guiText.fontSize = (int)(this.tamano / 3.43f);
		this.guiText.text = "<i><b>Tiempo restante</b></i>";
	}
}
