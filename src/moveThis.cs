/*
 * Moves the object along its local axes at the three per-second speeds, by default one unit per
 * second upward on y.
 */
using UnityEngine;

public class moveThis : MonoBehaviour {
	public float translationSpeedX;
	public float translationSpeedY;
	public float translationSpeedZ;
	
	public moveThis() // Constructor
	{
		translationSpeedY = 1;
	}
	void Update () {
		transform.Translate(new Vector3(
							translationSpeedX,
							translationSpeedY,
							translationSpeedZ) * Time.deltaTime);
	}
}
