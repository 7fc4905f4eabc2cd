/*
 * Spins the object at rotateSpeed degrees per second, about local Y for the two checked tags and
 * about local Z for any other tag.
 */
using System;
[System.Serializable]
public class RingRotate : UnityEngine.MonoBehaviour
{
	public float rotateSpeed = 10;
	public virtual  void  Update() {
		if (this.gameObject.tag == "llave") {
			transform.Rotate(0, rotateSpeed * UnityEngine.Time.deltaTime, 0);
		} else if (this.gameObject.tag == "cargador") {
			transform.Rotate(0, rotateSpeed * UnityEngine.Time.deltaTime, 0);
		} else {
			transform.Rotate(0, 0, rotateSpeed * UnityEngine.Time.deltaTime);
		}
	}
	
	public virtual  void  Main() {
	}
}
