using UnityEngine;

public class MiniJuegoFinalPartida : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	
	void Main(){
		
	}
}
