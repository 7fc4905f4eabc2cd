/*
 * Moves its object along world z. It goes forward at incremento units per second until z passes
 * Vmaxim, then backward until it touches a "retorno" trigger, which sends it forward again.
 */
using System;
using UnityEngine;

[Serializable]
public class position_atras : MonoBehaviour
{
	public float Vmaxim, Vminim;
	public float incremento;
	public bool sentido;
	public position_atras()
	{
		incremento = 0.1f;
		sentido = true;
	}
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (sentido)
		{
			adelante();
		}
		else if (!sentido)
		{
			atras();
		}
	}
	public virtual void adelante()
	{
		transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + incremento * Time.deltaTime);
		// The direction flips only after z exceeds Vmaxim, so the object can pass the limit by up
		// to one frame's step.
		if (!(transform.position.z <= Vmaxim))
		{
			sentido = false;
		}
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "retorno")
		{
			sentido = true;
			print("tocado");
		}
	}
	public virtual void atras()
	{
		transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - incremento * Time.deltaTime);
	}
	public virtual void Main()
	{
	}
}
