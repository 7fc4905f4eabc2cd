/*
 * Main spawns cantidad copies of prefab in a row along x, 5 units apart, starting at this object's
 * position. A cantidad of 0 or less spawns none.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class instancias_X : MonoBehaviour
{
	public Transform prefab;
	
	public Vector3 miposition;
	
	public int cantidad;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
		this.miposition = this.transform.position;
		for(int i = 0; i < this.cantidad; i++)
		{
			// With cantidad 3 and x 10, the copies land at x 10, 15 and 20.
			UnityEngine.Object.Instantiate(this.prefab, new Vector3(this.miposition.x + i * 5, this.miposition.y, this.miposition.z), Quaternion.identity);
		}
	}
}
