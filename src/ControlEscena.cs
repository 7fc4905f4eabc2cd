/*
 * Finds every object tagged "gamba" each frame and, when their count equals CantidadMin, calls
 * esverdadero on elObjeto's verConcha.
 */
using System;
using UnityEngine;
[Serializable]
	public class ControlEscena : MonoBehaviour
	{
		public GameObject[] gambas;
		public float CantidadMin;
		public Transform elObjeto;
		
		public virtual void  Start (){}
		
		public virtual void Update (){
		

		contarGambas();
	
	}
	     
		public virtual void contarGambas(){
		

		gambas = GameObject.FindGameObjectsWithTag ("gamba");

		// Exact equality, so a fractional CantidadMin never matches.
		if (gambas.Length == CantidadMin)
			(elObjeto.transform.GetComponent(typeof(verConcha)) as verConcha).esverdadero();
				
	}

		
		public virtual void  Main (){}
	}
