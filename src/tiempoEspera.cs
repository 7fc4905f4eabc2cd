/*
 * Counts tiempo down once a second, starting one second after Start; at lanzarFundido it enables
 * fundidosdePantallas in three named scenes, and at zero it stops counting and loads escenas.
 */
using System;
using UnityEngine;
[Serializable]
	public class tiempoEspera : MonoBehaviour
	{
		public float tiempo;
		public string escenas;
		public float lanzarFundido;
		private string QueNivelEs;
		public virtual void  Start (){
		InvokeRepeating("eltiempo", 1, 1);
	}
		public virtual void  Update (){}
		public virtual void  ejecutar (){
		if (!String.IsNullOrEmpty(escenas))
			Application.LoadLevel(escenas);
	}
		public virtual void  lanzar (){
		
		// QueNivelEs is set only by Main; before that it is null and nothing matches.
		if(QueNivelEs == "perlaConseguida" || QueNivelEs == "IntroNivel2" || QueNivelEs == "introScene2-2"){
			
			(GetComponent(typeof(fundidosdePantallas)) as fundidosdePantallas).enabled = true;
				print("ahora si");
			}
	}
		public virtual void eltiempo (){
			if(tiempo == lanzarFundido)
				lanzar();
			// Example: tiempo 3 ticks to 2, 1 and then 0, loading on the third tick.
			if(--tiempo == 0)
			{
				
				this.CancelInvoke();
			this.ejecutar();
			}
		}
		public virtual void  Main (){QueNivelEs = Application.loadedLevelName;}
	}
