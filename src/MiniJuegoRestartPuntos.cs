/*
 * Plays one of two clips on the required AudioSource when another script sets tema_1_ok or
 * tema_2_ok; Update clears each flag after playing, so each set starts one Play.
 */
using UnityEngine;

[RequireComponent (typeof (AudioSource))]
public class MiniJuegoRestartPuntos : MonoBehaviour {
	
	
	
	public AudioClip tema_1;
	public AudioClip tema_2;
	
	public bool tema_1_ok;
	public bool tema_2_ok; 
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(tema_1_ok){
			tema1();
			tema_1_ok = false;
		}
		if(tema_2_ok){
			tema2();
			tema_2_ok = false;
		}
		
		
	
	}

	
	public virtual void tema1(){
		audio.clip = tema_1;
		audio.Play();
		
	}
	public virtual void tema2(){
		audio.clip = tema_2;
		audio.Play();
		
	}
	
	void Main(){
		
		
	}
}
