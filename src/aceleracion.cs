/// <summary>
/// Moves this object along x and minus z from the device's sideways tilt, scaled by speed and frame
/// time, and enables the audio on entradaSonido.
/// </summary>
[System.Serializable]
public class aceleracion : UnityEngine.MonoBehaviour {
	public UnityEngine.Transform entradaSonido;
	public float speed = 10f;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		UnityEngine.Vector3 vector = UnityEngine.Vector3.zero;
		vector.x = UnityEngine.Input.acceleration.x;
		vector.z = -UnityEngine.Input.acceleration.x;
		// The vector (a, 0, -a) has squared length 2a², so tilt above about 0.707 is cut to unit
		// length: a = 1 gives (0.707, 0, -0.707).
		if (!(vector.sqrMagnitude <= 1f))
		{
			vector.Normalize();
		}
		entradaSonido.transform.audio.enabled = true;
		vector *= UnityEngine.Time.deltaTime;
		transform.Translate(vector * speed);
	}

	public virtual void Main()
	{
	}
}
