using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class colchasAnim : MonoBehaviour
{
	public bool activo;
	
	// Use this for initialization
	public colchasAnim()
	{
		this.activo = true;
	}
	
	public virtual void Start()
	{
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
		// Clearing activo freezes the object in place.
		if (this.activo)
		{
			this.transform.position = new Vector3(this.transform.position.x, Mathf.PingPong(Time.time * 2, 9), this.transform.position.z);
		}
	}
	
	public virtual void Main()
	{
	}
}
