using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class camera_hide : MonoBehaviour
{
	public int distance_Min;
	
	public Transform objetivo;
	
	public RaycastHit vision;
	
	// Use this for initialization
	public virtual void Start()
	{
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
		RaycastHit hit;
		// Casts a ray 10 units straight down from this object's position every frame.
		if (Physics.Raycast(this.transform.position, - Vector3.up, out hit, 10f))
		{
			float distancia = hit.distance;
		}
	}
	
	public virtual void Main()
	{
	}
}
