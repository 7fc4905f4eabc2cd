/*
 * Pushes this object forward along its own facing each physics step, and on trigger contact with
 * tagged objects spawns an effect or calls perla(50) on pulpo's puntos, then destroys itself.
 */
using UnityEngine;

public class trayectoria : MonoBehaviour
{
public float fuerza = 50;
public GameObject explosion;
public GameObject explosionLight;
public GameObject pulpo;
public string QueNivelEs;

void Start () {
pulpo=GameObject.FindWithTag("pulpo");
}

void Update () {
}


 void FixedUpdate() {

      rigidbody.AddForce(transform.TransformDirection( Vector3.forward)*fuerza);

        Destroy (gameObject, 2);
    }

void OnTriggerEnter(Collider other) {
if (other.gameObject.tag == "enemigo2") {
	Instantiate (explosionLight, transform.position, transform.rotation);
            Destroy (gameObject);
}
if (other.gameObject.tag == "pulpo"||other.gameObject.tag == "enemigo") {
	Instantiate (explosion, transform.position, transform.rotation);
            Destroy (gameObject);
}
	// This tag check runs only when QueNivelEs, which Main sets to the loaded level name, matches
	// one of these two.
	if (QueNivelEs=="final-nivel3" || QueNivelEs=="tutorial6")
        if (other.gameObject.tag == "barrilInstancias") {

        	pulpo.GetComponent<puntos>().perla(50);
            Destroy (gameObject);
        }
}
public void Main () {
            QueNivelEs=Application.loadedLevelName;

}
}
