/*
 * Holds Maxi_y, Maxi_z and incr; every method body is empty.
 */
using UnityEngine;

public class animPulpo : MonoBehaviour
{
	public float Maxi_y;
	public float Maxi_z;
	public float incr = .1f;

	public void Start () {
	}

	public void Update () {
	}

	public void Main () {
	}
}
