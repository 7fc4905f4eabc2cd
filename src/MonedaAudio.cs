/*
 * Plays this object's attached audio source, when it has one, each time another collider enters
 * its trigger.
 */
using System;
[System.Serializable]
public class MonedaAudio : UnityEngine.MonoBehaviour
{
	public virtual  void  Start() {
	}
	
	public virtual  void  Update() {
	}
	
	public virtual  void  OnTriggerEnter(UnityEngine.Collider other) {
		if (audio) {
			audio.Play();
		}
	}
	
	public virtual  void  Main() {
	}
}
