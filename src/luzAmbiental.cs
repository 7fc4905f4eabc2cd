/*
 * Makes a light pulse between 0.64 and 1.28 times the intensity read in Main, one way every
 * duration seconds.
 */
using UnityEngine;

[System.Serializable]
public class luzAmbiental : MonoBehaviour{
	public float duration = 5.0f;
	private float originalRange;
	

	
	public void Start (){
	}
	
	public void Update(){
		float lerp = Mathf.PingPong(Time.time, duration); 
  		lerp = lerp / duration * 0.64f  + 0.64f ;
		light.intensity = originalRange * lerp;
	}
	
	public void Main () {
		// Until this runs originalRange is 0, so Update keeps the light dark.
		originalRange = light.intensity;
	}
}
