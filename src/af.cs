/*
 * When a collider tagged "pulpo" enters this trigger, looks up the puntoRef component on the OnOff
 * transform and calls its esVerdadero. OnOff must be assigned and must carry puntoRef.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class af : MonoBehaviour
{
	public Transform OnOff;
	
	// Use this for initialization
	public virtual void Start()
	{
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "pulpo")
		{
			this.activarClones();
		}
	}
	
	public virtual void activarClones()
	{
		((puntoRef) this.OnOff.transform.GetComponent(typeof(puntoRef))).esVerdadero();
	}
	
	public virtual void Main()
	{
	}
}
