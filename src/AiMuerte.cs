using UnityEngine;

[System.Serializable]
public class AiMuerte : MonoBehaviour{
	  public Transform objetivoM;
	  public float velocidadM;
	  public float distanciaM;
	  public float positionM;
	  public int verdaderoFalso;
	
	
	public AiMuerte (){
		velocidadM = 1.0f;
	    distanciaM = 10;
	}
	
	public virtual void  Start (){
		
	}
	
	public virtual void  Update (){
		Alcance();
		
		if ( verdaderoFalso  ==  1 )
		{
			Quaternion rotation = Quaternion.LookRotation(objetivoM.position - transform.position,Vector3.up);
			// Turns a deltaTime-scaled fraction toward the target each frame.
			transform.rotation = Quaternion.Slerp(transform.rotation,rotation,Time.deltaTime *  velocidadM);
		
		ataca();
		}
		
		
	}
	
	
	public virtual void  ataca (){
		// Moves positionM units per second along the local back axis.
		transform.Translate(Vector3.back * positionM * Time.deltaTime);
		
	}
	
	public virtual void  veamos (){
	}
	/// <summary>
	/// In range, a Linecast hit on the pulpo sets 1 and any other hit 0. Out of range sets 2. In
	/// range with no hit keeps the previous value.
	/// </summary>
	public virtual int Alcance ()
	{
		if ( Vector3.Distance(transform.position, objetivoM.position) <= distanciaM)
		{
		  
          RaycastHit hit;
          if (Physics.Linecast(transform.position, objetivoM.position, out hit))
          {
				if (hit.collider.gameObject.tag == "pulpo")
				{
					verdaderoFalso = 1;
					return verdaderoFalso;
				}
			verdaderoFalso = 0;
			}
			
			
			
		}else{
			verdaderoFalso = 2;
			return verdaderoFalso;
		} 
		return 0;
		
	}
	
	public virtual void Main (){
		
	}
}
