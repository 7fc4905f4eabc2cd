/*
 * When any collider enters this object's trigger, this moves EntradaPulpo and EntradaCamera to the
 * fixed world positions given by the six coordinate fields.
 */
using System;
using UnityEngine;
[Serializable]
	public class Empezar : MonoBehaviour
	{
		/// <summary>
		/// World-space target for EntradaPulpo; it is written to position, so a parent's transform
		/// does not offset it.
		/// </summary>
		public float Pulpo_x;
		public float Pulpo_y;
		public float Pulpo_z;
		/// <summary>
		/// World-space target for EntradaCamera, applied the same way right after the EntradaPulpo
		/// move.
		/// </summary>
		public float Camera_x;
		public float Camera_y;
		public float Camera_z;
		public Transform EntradaPulpo;
		public Transform EntradaCamera;
		
		public virtual void  Start (){}
		public virtual void Update (){}
		
		public virtual void OnTriggerEnter(Collider other){
		
		 // Each axis is written separately and the position is re-read in between. The result
		 // matches assigning the full target vector.
		 Vector3 posicion = EntradaPulpo.position;
		 posicion.x = Pulpo_x;
		 EntradaPulpo.position = posicion;
		 posicion = EntradaPulpo.position;
		 posicion.y = Pulpo_y;
		 EntradaPulpo.position = posicion;
		 posicion = EntradaPulpo.position;
		 posicion.z = Pulpo_z;
		 EntradaPulpo.position = posicion;
		 
		 posicion = EntradaCamera.position;
		 posicion.x = Camera_x;
		 EntradaCamera.position = posicion;
		 posicion = EntradaCamera.position;
		 posicion.y = Camera_y;
		 EntradaCamera.position = posicion;
		 posicion = EntradaCamera.position;
		 posicion.z = Camera_z;
		 EntradaCamera.position = posicion;
	}
		
		public virtual void  Main (){}
	}
