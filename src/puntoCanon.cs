/*
 * Awards five pearls through the puntos component on the "pulpo"-tagged object whenever a
 * "barriles" object enters this trigger. If Main found no such object, contacts do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class puntoCanon : MonoBehaviour
{
	public GameObject pulpito;
	public puntoCanon()
	{
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "barriles")
		{
			if (pulpito)
			{
				((puntos)this.pulpito.transform.GetComponent(typeof(puntos))).perla(5);
			}
		}
	}
	public virtual void Main()
	{
		pulpito = GameObject.FindWithTag("pulpo");
	}
}
