/*
 * Moves the object back and forth along x at velocidad units per second. Trigger colliders tagged
 * "detector1" and "detector2" flip the direction held in estado.
 */
using UnityEngine;

public class MiniJuegosMecanica : MonoBehaviour {
	
	public float velocidad;
	public bool estado;
	
	// Use this for initialization
	public MiniJuegosMecanica(){
		velocidad = 0.1f;
		estado = true;
		
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// When estado is true, derecha moves toward negative x; when it is false, izquierda moves
		// toward positive x. A detector1 hit switches to increasing x.
		if(estado){
			derecha();
		}
		else{
			izquierda();
			
		}
	}
	
	
	public virtual void OnTriggerEnter(Collider other) {
			if(other.gameObject.tag == "detector1"){
				estado = false;
				print("izquierda");
			}
			if(other.gameObject.tag == "detector2"){
				estado = true;
				print("derecha");
			}
		
	}
	
	public virtual void izquierda(){
		transform.position = new Vector3(transform.position.x + velocidad*Time.deltaTime, transform.position.y , transform.position.z);
		
	}
	public virtual void derecha(){
		transform.position = new Vector3(transform.position.x - velocidad*Time.deltaTime, transform.position.y , transform.position.z);
	}
	
	
	
	void Main(){
		
		
	}
}
