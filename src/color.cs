/*
 * Sets the camera background from R, G and B scaled down by 256; A is used unchanged.
 */
using UnityEngine;

[System.Serializable]
public class color : MonoBehaviour {
	
	public float R;
	
	public float G;

	public float B;

	public float A;


	
	/// <summary>
	/// Eight halvings: 255 gives about 0.996.
	/// </summary>
	public float convertir (float numero){
	int i;
	
	
		for (i=0; i<8; i++){
		
			numero=numero / 2;
		
		}
	
		return numero;
	}
	
	public void Start () 
	{
       
		
	}
	
	
	
	public void Main () 
	{
		
		camera.backgroundColor = new Color(convertir(R), convertir(G), convertir(B), A);
		
	
	}

	
	
	
}
