using UnityEngine;

[System.Serializable]
public class ae : MonoBehaviour {//Creamos nuestra clase ae y heredamos de la clase MonBehavior
	public Transform colliderPuerta;

	// Use this for initialization
	public virtual void  Start (){//Este metodo se llama cuando creas los recursos
		

	}//fin Start
	
	// Update is called once per frame
	public virtual void  Update (){//Este metodo se llama en cada frame del juego
	
	}//fin Update
	
	//aqui decimos que si se pulsa el boton se rote la puerta.
	public virtual void  AbrirPuerta (){
		// The turn is relative, so every call adds another 70 degrees about Y.
		transform.Rotate (0,70,0);//Metodo que rota le objeto
			
		//Comprobamos que si la puerta tiene los colliders tiene 
		//el collider de la puerta asignado en el editor
		if(colliderPuerta != null)
		//Deshabilitamos el collider de la puerta
		colliderPuerta.transform.active = false;
	}//fin de la funcion AbrirPuerta

	public virtual void  Main (){
		
	}//fin de Main

}//fin Class
