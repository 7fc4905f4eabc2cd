/*
 * Slides its object back and forth along world x between two trigger detectors, at velocidad units
 * per second. Touching a "detector1" object turns it toward −x, and a "detector2" object toward
 * +x. Once animacionfinal is set, it moves only along +z.
 */
using System;
using UnityEngine;

[Serializable]
public class movTargetPirata : MonoBehaviour
{
	public float Iz;
	public float Dr;
	public bool DirDerecha;
	public bool DirIzquierda;
	public float velocidad;
	public bool animacionfinal;
	public movTargetPirata()
	{
		DirDerecha = true;
		velocidad = 0.5f;
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		
		if (DirDerecha && !animacionfinal)
		{
			transform.position = new Vector3(transform.position.x + velocidad * Time.deltaTime, transform.position.y, transform.position.z);
		}
		if (DirIzquierda && !animacionfinal)
		{
			transform.position = new Vector3(transform.position.x - velocidad * Time.deltaTime, transform.position.y, transform.position.z);
		}
		// animacionfinal overrides both x cases, so during the final animation the object moves
		// only forward in z.
		if (animacionfinal)
		{
			
			transform.position = new Vector3(transform.position.x, transform.position.y,transform.position.z + velocidad * Time.deltaTime);
		}
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "detector1")
		{
			print("toco el DR");
			DirDerecha = false;
			DirIzquierda = true;
		}
		if(other.gameObject.tag =="detector2")
		{
			print ("toco el IZ");
			DirDerecha = true;
			DirIzquierda = false;
		}
	}
	public virtual void Main()
	{
	}
	
}
