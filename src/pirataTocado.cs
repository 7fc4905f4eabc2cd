/*
 * Counts hits on the pirate and plays the ending when they reach vidasPirata. Each "enemigo2"
 * contact starts suma, which updates tocado and contador. On the hit that makes tocado equal
 * vidasPirata, it ends the three cannons, shows quin, runs the score animation, and then enables
 * the fade and wait components.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class pirataTocado : MonoBehaviour
{
	public int tocado;
	public int vidasPirata;
	public Transform AnimacionVidas;
	public int contador;
	public Transform canon1;
	public Transform canon2;
	public Transform canon3;
	public Transform fundidos;
	public Transform conexion;
	
	// animación final
	public GameObject quin;
	public pirataTocado()
	{
		vidasPirata = 14;
	}
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		
	}
	public virtual IEnumerator suma(int sumar)
	{
		
		this.tocado = this.tocado + sumar;
		contador = vidasPirata - this.tocado;
		// Equality rather than ≥, so only the hit that reaches exactly 14 (by default) starts the
		// ending; later hits never trigger it again.
		if(this.tocado == vidasPirata)
		{
			((autoDestruccion)this.canon1.transform.GetComponent(typeof(autoDestruccion))).finalCanon();
			((autoDestruccion)this.canon2.transform.GetComponent(typeof(autoDestruccion))).finalCanon();
			((autoDestruccion)this.canon3.transform.GetComponent(typeof(autoDestruccion))).finalCanon();
			// animación de final de tutorial
			quin.gameObject.SetActive(true);
			// Makes 499 calls at 0.01-second steps, lasting about five seconds or longer, since
			// each wait lasts at least one frame.
			for(int i = 1;i < 500;i++)
			{
				((puntos)this.conexion.transform.GetComponent(typeof(puntos))).quinientos();
				yield return new WaitForSeconds(0.01f);
			}
			((fundidosdePantallas)this.fundidos.transform.GetComponent(typeof(fundidosdePantallas))).enabled = true;
			((tiempoEspera)this.fundidos.transform.GetComponent(typeof(tiempoEspera))).enabled = true;
		}
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "enemigo2")
		{
			
			// StartCoroutine runs suma up to its first yield immediately, so contador is already
			// updated here; on the third hit it is 11.
			StartCoroutine_Auto(suma(1));
			((GuiTexture)AnimacionVidas.transform.GetComponent(typeof(GuiTexture))).vidasJugadores(contador);
		}
	}
	public virtual void Main()
	{
	}
}
