/*
 * Runs one falling target in a touch minigame. Each frame, Update raycasts the first touch against
 * this object's own collider. A good target adds its points and jumps back up; a bad one spawns
 * effects, jumps back and ends the game through the MiniJuegoPuntos on SeccionPuntos. deVuelta
 * then respawns any target that has dropped below y −9, taking its points away if it was good. All
 * targets share the static score, and the puntos prefab's MiniJuegoPuntos is told the new total
 * after every change.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class minijuego_mover : MonoBehaviour
{
	public GameObject puntos;
	public GameObject explosion;
	public GameObject sonidoAlternativo;
	public Transform SeccionPuntos;
	[NonSerialized]
	public static int puntosMinijuegos;
	public bool eselmalo;
	public bool instancia;
	public int puntosObjeto;
	public float Maxi_Y;
	public float Mini_Y;
	public float Maxi_X;
	public float Mini_X;
	public int opcion;
	public minijuego_mover()
	{
		Maxi_Y = 30f;
		Mini_Y = 15f;
		Maxi_X = 7.95f;
		Mini_X = -7.8f;
	}
	public virtual void Start()
	{
		if (!instancia)
		{
			puntosMinijuegos = 0;
		}
	}
	
	public virtual void Update()
	{
		if (0 < Input.touchCount)
		{
			Ray ray;
			ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit hit;
			// Tests only this object's collider, up to 10000 units away, so each target checks the
			// same touch independently.
			if (collider.Raycast(ray, out hit, 10000f))
			{
				Debug.Log((Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Hit detected on object ", this.name), " at point "), hit.point)));
				if (eselmalo)
				{
					Instantiate(this.explosion, this.transform.position, this.transform.rotation);
					Instantiate(this.puntos, this.transform.position, Quaternion.identity);
					Instantiate (this.sonidoAlternativo, this.transform.position, this.transform.rotation);
					deVueltaDirectMalo();
					juegoterminado();
				}
				else 
				{
					puntosMiniJuegos();
					deVueltaDirect();
				}
			}
		}
		// Runs after the touch check, so a target hit and repositioned this frame is already above
		// the cut-off.
		deVuelta();
	}
	public virtual void juegoterminado()
	{
		((MiniJuegoPuntos)this.SeccionPuntos.transform.GetComponent(typeof(MiniJuegoPuntos))).juegoTerminado = true;
	}
	public virtual void deVuelta()
	{
		float rndY;
		Vector3 position;
		float rndX;
		if (!(this.transform.position.y >= - 9))
		{
			if (eselmalo)
			{
				Debug.Log("es el malo no pasa nada");
			}
			else if (minijuego_mover.puntosMinijuegos >= 0)
			{
				// Missed good targets cost points only while the score is not negative. With 3
				// points and puntosObjeto 5, the score drops to −2, and later misses leave it
				// there.
				minijuego_mover.puntosMinijuegos -= puntosObjeto;
				((MiniJuegoPuntos)this.puntos.GetComponent(typeof(MiniJuegoPuntos))).damepuntos(minijuego_mover.puntosMinijuegos);
			}
			// The respawn height is between Mini_Y and Maxi_Y (15 to 30 by default), well above
			// the −9 cut-off; x falls between the two X limits.
			rndY = UnityEngine.Random.Range(Mini_Y, Maxi_Y);
			position = this.transform.position;
			position.y = rndY;
			this.transform.position = position;
			rndX = UnityEngine.Random.Range(Maxi_X, Mini_X);
			position = this.transform.position;
			position.x = rndX;
			this.transform.position = position;
		}
	}
	/// <summary>
	/// Same respawn as deVuelta, but immediate, with an explosion left at the old spot.
	/// deVueltaDirectMalo is this without the explosion, since Update spawns the bad target's
	/// effects itself.
	/// </summary>
	public virtual void deVueltaDirect()
	{
		Instantiate(this.explosion, this.transform.position, this.transform.rotation);
		float rndY;
		Vector3 position;
		float rndX;
		rndY = UnityEngine.Random.Range(Mini_Y, Maxi_Y);
		position = this.transform.position;
		position.y = rndY;
		this.transform.position = position;
		rndX = UnityEngine.Random.Range(Maxi_X, Mini_X);
		position = this.transform.position;
		position.x = rndX;
		this.transform.position = position;
	}
	public virtual void deVueltaDirectMalo()
	{
		float rndY;
		Vector3 position;
		float rndX;
		rndY = UnityEngine.Random.Range(Mini_Y, Maxi_Y);
		position = this.transform.position;
		position.y = rndY;
		this.transform.position = position;
		rndX = UnityEngine.Random.Range(Maxi_X, Mini_X);
		position = this.transform.position;
		position.x = rndX;
		this.transform.position = position;
	}
	public virtual void puntosMiniJuegos()
	{
		minijuego_mover.puntosMinijuegos += puntosObjeto;
		print(minijuego_mover.puntosMinijuegos);
		((MiniJuegoPuntos)this.puntos.GetComponent(typeof(MiniJuegoPuntos))).damepuntos(minijuego_mover.puntosMinijuegos);
	}
	public virtual void Main()
	{
		
	}
}
