/*
 * While comprobar is true it counts active objects tagged nombreTag every frame; when none remain
 * it either enables the fade and wait components on fundidos or activates activarObjeto and stops
 * checking.
 */
using UnityEngine;

public class contarObjetos : MonoBehaviour
{
	public int cantidad = 50;
	public GameObject[] objetos;
	public GameObject activarObjeto;
	public int gambasRestantes;
	public Transform fundidos;
	public string nombreTag;
	public bool ActivarSiEsGambas;
	public bool comprobar = true;
	public void Start () {
	}

	public void Update () {
		if(comprobar){
			objetos = GameObject.FindGameObjectsWithTag(nombreTag);
			gambasRestantes = objetos.Length;
			if(gambasRestantes <= 0){
				// This branch leaves comprobar true, so the components are enabled again on every
				// later frame.
				if(ActivarSiEsGambas){

					fundidos.transform.GetComponent<fundidosdePantallas>().enabled=true;
					fundidos.transform.GetComponent<tiempoEspera>().enabled=true;

				}
				else{
					activarObjeto.SetActive(true);
					comprobar=false;
				}
			}
		}
	}

	public void Main () {
	}
}
