using UnityEngine;

public class destruirEnemigo : MonoBehaviour
{
	private string QueNivelEs;
	public Transform muerte;
	public void Start ()
	{
		QueNivelEs = Application.loadedLevelName;
	}
	public void Update ()
	{
	}

	public void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag == "objetosNormales"||other.gameObject.tag == "barriles") {	// if you collide a crish with a normal object
			// The death effect appears at the enemy's position and rotation, and the enemy is
			// removed 0.2 s later.
			Instantiate(muerte,transform.position,transform.rotation); // or with barriles it destroy the crish
			Destroy(gameObject,0.2f);
		}
	}

	public void Main ()
	{
	}
}
