/*
 * Rocks the object about its z axis at velocidad degrees per second, swapping direction whenever
 * the once-per-second countdown in tiempo hits exactly zero.
 */
using UnityEngine;

public class BailePulpo : MonoBehaviour
{
	public bool verdadero = true;
	public bool falso;
	public float velocidad = 10;
	public float tiempo;
	public float reset;

	public void Start () {
		InvokeRepeating("eltiempo",1,1);
	}

	public void Update () {
		if(verdadero){
			transform.Rotate(0,0, velocidad * Time.deltaTime);
		}
		if(falso){
			transform.Rotate(0,0, -velocidad * Time.deltaTime);
		}
	}
	public void eltiempo(){
		// The test is for exact zero and the counter refills from reset, so a non-whole count
		// never flips.
		if ((tiempo-=(1)) == 0) {
			tiempo = reset;
			if(verdadero){
				falso=true;
				verdadero=false;
			}
			else{
				falso=false;
				verdadero=true;
			}
		}
	}
	public void Main () {
	}
}
