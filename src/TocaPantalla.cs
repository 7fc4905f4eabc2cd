/*
 * Each touch that begins this frame spawns a copy of efecto if its main-camera ray hits a
 * collider.
 */
using System;
using UnityEngine;
[Serializable]
	public class TocaPantalla : MonoBehaviour
	{
		public GameObject efecto;
		public virtual void  Start (){}
		public virtual void  Update ()
{
	Ray rayo;
	for (var i = 0; i < Input.touches.Length; i++)
	{
	if (Input.touches[i].phase==TouchPhase.Began)
		{ 
		rayo = Camera.main.ScreenPointToRay(Input.touches[i].position); 
			// Any hit counts, and the copy appears at this object's pose, not at the hit point.
			if (Physics.Raycast (rayo))		
				Instantiate (efecto, transform.position, transform.rotation);
		}
	}
}
		public virtual void  Main (){}
	}
