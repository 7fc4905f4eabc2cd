/*
 * Destroys its own game object as soon as any collider enters its trigger.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class destruicaracol : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()	
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		UnityEngine.Object.Destroy(this.gameObject);
	}
	
	public virtual void Main()
	{
	}
}
