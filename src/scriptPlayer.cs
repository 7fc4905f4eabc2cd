using UnityEngine;

[System.Serializable]
public class scriptPlayer : MonoBehaviour{//Creamos nuestra clase scriptPlayer y heredamos de la clase MonBehavior
	//variables
	public Transform disparo;
	public Transform arma;
	public Transform arma2;
	public int vida_del_jugador =10;
	public float speed = 10;
	//Estas variables son las de los limites de
	//la pantalla para que la nave no salga de ella
	public float max_x =8;
	public float min_x =-8;
	public float max_y =4;
	public float min_y =-4;

	public virtual void  Start (){//Este metodo se llama cuando creas los recursos
		
	}//Fin Start

	public virtual void  Update (){//Este metodo se llama en cada frame del juego
		
		//Para el movimiento de la nave
		var fildDirectionTecla1 = (Input.GetAxis ("Vertical")*speed)*Time.deltaTime;//Aqui guardamos la variacion con el mobil de arriba abajo
		var fildDirectionTecla2 = (Input.GetAxis ("Horizontal")*speed)*Time.deltaTime;//Aqui guardamos la variacion con el mobil de derecha izquierda

		
		// Translate works in the ship's local axes, so a rotated ship would move along its own X
		// and Y.
		transform.Translate (fildDirectionTecla2,fildDirectionTecla1,0);//Desplazamiendo usando el translate

		//Condicionales para que no salga la nave de la pantalla
		if(transform.position.x >= max_x ){
			Vector3 posicion = transform.position;
			posicion.x = max_x;
			transform.position = posicion;
		}
		if(transform.position.x <= min_x){
			Vector3 posicion = transform.position;
			posicion.x = min_x;
			transform.position = posicion;
		}
		if(transform.position.y >= max_y ){
			Vector3 posicion = transform.position;
			posicion.y = max_y;
			transform.position = posicion;
		}
		if (transform.position.y <= min_y ){
			Vector3 posicion = transform.position;
			posicion.y = min_y;
			transform.position = posicion;
		}


		//Para disparar
		if(Input.GetKeyDown("space")){//Condficional que cuando tocas el boton
			// GetKeyDown fires once per press, and each press spawns two shots, one at each weapon
			// point, both with the prefab's own rotation.
			Instantiate(disparo, arma.position, disparo.rotation);//Creamos el objeto disparo con dos parametros
			Instantiate(disparo, arma2.position, disparo.rotation);//El primero que tipo de elemento es y donde y con que rotacion
		}//Fin condicional
		
	}//Fin udapte

	public virtual void  Main (){
		
}//fin Main

}//fin de la Class
