/*
 * Drives scene fog through RenderSettings. Start applies WaterLevel as density with the underwater
 * colour, while SetNormal and SetUnderWater switch to fixed densities and colours. Main builds
 * that colour from R, G, B and A.
 */
using UnityEngine;

[System.Serializable]
public class fogMicamera : MonoBehaviour{
	 public float WaterLevel = 0.003f;
	
private bool isUnderWater;
	private Color normalColor;
	private Color underwaterColor;
	public float R, G, B, A;
	
	
	
	 /// <summary>
	 /// Halves the value eight times, dividing by 256, so 255 gives about 0.996.
	 /// </summary>
	 public virtual float convertir ( float numero   ){
		for(int i=0; i<8;i++)
		{
			numero/=2.0f;
		}
		return numero;
		
		}
	public virtual void  Start (){
		RenderSettings.fogDensity = WaterLevel;
		
		RenderSettings.fogColor = underwaterColor;
	}
	
	public virtual void  Update (){
	}
	
	   public virtual void SetNormal (){
    RenderSettings.fogColor = normalColor;
	RenderSettings.fogDensity = 0.002f;
   }
  
   public virtual void SetUnderWater() 
   {
    RenderSettings.fogColor = underwaterColor;
	RenderSettings.fogDensity = 0.03f;
   }
	
	public virtual void Main (){
	underwaterColor = new Color(convertir(R),convertir(G),convertir(B),A);
	}
}
