/*
 * The "botonPause" button toggles time scale between 1 and 0; any other value goes to 1.
 */
using System;
using UnityEngine;
[Serializable]
	public class PauseJuego : MonoBehaviour
	{
		public virtual void  Start (){}
		public virtual void  Update (){
	if (Input.GetButtonDown("botonPause")) 
	{
		// toggle time scale going from 0 to 1 
		if (Time.timeScale == 1) 
			Time.timeScale = 0; 
		else 
			Time.timeScale = 1; 
			
			// The physics step follows time scale: 0.02 seconds running, 0 paused.
			Time.fixedDeltaTime = 0.02f * Time.timeScale;
	}
	    
				}
		public virtual void  Main (){}
	}
