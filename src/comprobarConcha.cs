/*
 * Rotates the object about x each frame: forward after a pulpo contact, backward after a cargador
 * contact, and not at all after a cargador2 contact.
 */
using UnityEngine;

public class comprobarConcha : MonoBehaviour
{
	public float velocidad;
	private bool tocado;
	private bool cerrarTocado;
	private bool salidad;

	public void Start () {
	}

	public void Update () {
		if(tocado){
			transform.Rotate( velocidad * Time.deltaTime,0, 0);
		}

		if(cerrarTocado){
			transform.Rotate( -velocidad * Time.deltaTime,0, 0);
		}
	}

	public void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag == "pulpo"){
			tocado = true;
			salidad=true;
			cerrarTocado =false;
			print("tocado");
		}

		if(other.gameObject.tag == "cargador"){
			cerrarTocado =true;
			tocado =false;
			salidad=true;
			print("tocado con el cargador");
		}

		// salidad is set by either earlier contact, so cargador2 only stops the rotation once a
		// pulpo or cargador touch has started it.
		if(other.gameObject.tag == "cargador2" && salidad){
			cerrarTocado =false;
			tocado =false;
			salidad=false;
			print("concha cerrada");
			print("tocado es" + tocado);
			print("cerrar tocado es" + cerrarTocado);
		}
	}

	public void Main () {
	}
}
