/*
 * On any trigger entry it only checks for an object named ringring.
 */
using UnityEngine;

public class audioCollider : MonoBehaviour
{
	public void Start () {
	}

	public void Update () {
	}

	public void OnTriggerEnter (Collider other) {

		if(GameObject.Find("ringring")){

		}
	}

	public void Main () {
	}
}
