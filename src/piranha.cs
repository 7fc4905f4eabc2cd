using UnityEngine;

[System.Serializable]
public class piranha : MonoBehaviour{
	public float position;
	public int yo;
	
	public piranha(){
	position=-5;
	}
	
	/// <summary>
	/// Once set, yo makes Update move the object every frame from then on.
	/// </summary>
	public void atacares(){
		yo =1;
	}
	
	public void Start (){
}
	
	public void Update(){
		if(yo==1)
		Atacare();
	}
	
	public void Atacare () {
		// Translate uses local space, and a position of -5 reverses back, so the object moves
		// forward 5 units per second.
		transform.Translate(Vector3.back * position*Time.deltaTime);
	
	}

	public void Main () {
	
	}
}
