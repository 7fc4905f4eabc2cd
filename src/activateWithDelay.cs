using UnityEngine;

public class activateWithDelay : MonoBehaviour {
	public GameObject activateThis;
	public float delay;
	private float delayTime;
	
	public activateWithDelay() // Constructor
	{
		delay = 2;
	}
	
	// Update is called once per frame
	void Update () {
		delayTime += Time.deltaTime;
		// Once past the delay, activation repeats every frame.
		if (delayTime > delay)
		{
			activateThis.SetActiveRecursively(true);
		}
	}	
}
