/*
 * Spawns numberOfObjects copies of prefab spaced evenly on a horizontal circle of the given radius
 * around the world origin.
 */
using UnityEngine;

public class cloneObject : MonoBehaviour
{
	public GameObject prefab;
	public int numberOfObjects = 20;
	public int radius = 5;
	public void Start() {
		for (int i = 0; i < numberOfObjects; i++) {
			// For 20 objects each step is 2π/20, that is 18 degrees.
			float angle = i * Mathf.PI * 2 / numberOfObjects;
			Vector3 pos = new Vector3(Mathf.Cos(angle), 0, Mathf.Sin(angle)) * radius;
			Instantiate(prefab, pos, Quaternion.identity);
		}
	}
	public void Main () {
	}
}
