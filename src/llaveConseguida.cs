/*
 * Floating text that grows its font to the screen width and rises by 5% of its height each frame
 * until it passes 2 and is destroyed.
 */
using UnityEngine;

[System.Serializable]
public class llaveConseguida : MonoBehaviour{
	private int tamano;
	public float velocidadRotacion;
	
	public llaveConseguida(){
	}
	
	public void Start (){
		
	}
	
	public void Update(){
	
		tamano = Screen.width/4;
		// With a width of 800, tamano is 200 and the font size 36.
		guiText.fontSize = (int)(tamano/5.43f);
		// At a height of 0 it stays still; below 0 it moves further down.
		transform.position = new Vector3(transform.position.x , transform.position.y*1.05f, transform.position.z);
		if(transform.position.y > 2)
			Destroy(gameObject);
	}
	

	public void Main () {

		
	}
}
