/*
 * Moves the object with per-axis speeds that forces accelerate and dampening scales, plus a
 * gravity term that builds up along local y. Start adds a random, zero-centred offset to each
 * force and speed. Update zeroes tiny speeds, then applies force, dampening, translation and
 * gravity in that order.
 */
using UnityEngine;

public class moveThisAdvanced : MonoBehaviour {
	public float translationSpeedX;
	public float translationSpeedY;
	public float translationSpeedZ;
	public float translationSpeedXRnd;
	public float translationSpeedYRnd;
	public float translationSpeedZRnd;
	public float forceX;
	public float forceY;
	public float forceZ;
	public float forceXRnd;
	public float forceYRnd;
	public float forceZRnd;
	public float gravity;
	public float dampening;
	private float dampeningTargetAtNextSecond;
	private float dampeningTime = 0;
	public float speedTreshold;
	private float gravityAdd = 0;
	
	public moveThisAdvanced() // Constructor
	{
		translationSpeedY = 1;
		gravity = -10;
		dampening = 1;
		speedTreshold = 0.001f;
	}
	void Start () {
		// Random.value lies in 0..1, so with forceXRnd 4 the offset ranges from -2 to +2.
		forceX += Random.value * forceXRnd - forceXRnd / 2;
		forceY += Random.value * forceYRnd - forceYRnd / 2;
		forceZ += Random.value * forceZRnd - forceZRnd / 2;
		translationSpeedX += translationSpeedXRnd * Random.value - translationSpeedXRnd / 2;
		translationSpeedY += translationSpeedYRnd * Random.value - translationSpeedYRnd / 2;
		translationSpeedZ += translationSpeedZRnd * Random.value - translationSpeedZRnd / 2;
	}
	
	void Update () {
		if (!(Mathf.Abs(translationSpeedX) >= speedTreshold))
		{
			translationSpeedX = 0;
		}
		if (!(Mathf.Abs(translationSpeedY) >= speedTreshold))
		{
			translationSpeedY = 0;
		}
		if (!(Mathf.Abs(translationSpeedZ) >= speedTreshold))
		{
			translationSpeedZ = 0;
		}
		translationSpeedX += Time.deltaTime * forceX;
		translationSpeedY += Time.deltaTime * forceY;
		translationSpeedZ += Time.deltaTime * forceZ;
		// dampeningTime keeps growing, so once it reaches 1 Lerp lands fully on the target and
		// each frame multiplies the speed by dampening. Earlier, with dampening 0.5 and
		// dampeningTime 0.2, a speed of 10 becomes 9.
		dampeningTime += Time.deltaTime;
		dampeningTargetAtNextSecond = translationSpeedX * dampening;
		translationSpeedX = Mathf.Lerp(translationSpeedX, dampeningTargetAtNextSecond, dampeningTime);
		dampeningTargetAtNextSecond = translationSpeedY * dampening;
		translationSpeedY = Mathf.Lerp(translationSpeedY, dampeningTargetAtNextSecond, dampeningTime);
		dampeningTargetAtNextSecond = translationSpeedZ * dampening;
		translationSpeedZ = Mathf.Lerp(translationSpeedZ, dampeningTargetAtNextSecond, dampeningTime);
		transform.Translate(new Vector3(
							translationSpeedX,
							translationSpeedY,
							translationSpeedZ) * Time.deltaTime);
							// With the default gravity of -10, after one second the object falls
							// about ten units per second, separately from the speed fields.
							gravityAdd += gravity * Time.deltaTime;
		transform.Translate(new Vector3(0, gravityAdd, 0) * Time.deltaTime,Space.Self);
		
	}
}
