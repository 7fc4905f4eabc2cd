/*
 * Rotates the object about its local axes each frame by the three speeds in degrees per second, 90
 * about x by default.
 */
using UnityEngine;

public class rotateThis : MonoBehaviour {
	public float rotationSpeedX;
	public float rotationSpeedY;
	public float rotationSpeedZ;
	public Vector3 rotationVector;
	
	public rotateThis() // Constructor
	{
		rotationSpeedX = 90;
		rotationVector = new Vector3 (rotationSpeedX,rotationSpeedY,rotationSpeedZ);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (new Vector3 (
									   rotationSpeedX,
									   rotationSpeedY,
									   rotationSpeedZ) * Time.deltaTime);
	}
}
