/*
 * Erases every saved PlayerPrefs key as soon as the object carrying this component starts.
 */
using System;
[System.Serializable]
public class reset : UnityEngine.MonoBehaviour
{
	public virtual  void  Start() {
		UnityEngine.PlayerPrefs.DeleteAll();
	}
	
	public virtual  void  Update() {
	}
	
	public virtual  void  Main() {
	}
}
