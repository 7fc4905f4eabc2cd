/*
 * Main spawns 18 copies of prefab at this object's x and y. They are placed along z at -180, -170
 * and so on up to -10, because i runs from -18 to -1.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class instancias : MonoBehaviour
{
	public Transform prefab;
	
	public Vector3 miposition;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
		this.miposition = this.transform.position;
		for(int i = - 18; i < 0; i++)
		{
			UnityEngine.Object.Instantiate(this.prefab, new Vector3(this.miposition.x, this.miposition.y, i * 10), Quaternion.identity);
		}
	}
}
