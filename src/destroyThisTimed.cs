/*
 * Destroys its own GameObject destroyTime seconds after Start, five by default.
 */
using UnityEngine;

public class destroyThisTimed : MonoBehaviour {
	public float destroyTime;
	
	public destroyThisTimed() // Constructor
	{
		destroyTime = 5;
	}
	
	void Start () {
		Destroy(gameObject,destroyTime);
	}
	
	void Update () {
	
	}
}
