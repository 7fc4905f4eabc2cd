/*
 * Removes this object half a second after a collider tagged "pulpo" enters its trigger.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class destruirLlave : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "pulpo")
		{
			UnityEngine.Object.Destroy(this.gameObject, 0.5f);
		}
	}
	
	public virtual void Main()
	{
	}
}
