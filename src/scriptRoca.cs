using UnityEngine;//Importamos las librerias

[System.Serializable]
public class scriptRoca : MonoBehaviour{//Creamos la clase scriptRoca y
//Heredamos de la clase MonoBehavior
	//variable
	public float velRoca = 12;//La velocidad de la roca
	public int destruirRoca = -7;//Para cuando esta cierto tiempo fuera 
	//sea destruida y no tener problemas de rendimiento
	public Transform explosion2 ;//LA animacion de explosion
	public float velRotacion = 60;//Su velocidad de rotacion
	public GameObject restarVida;//Este es el objeto que tiene el script scriptGameState
	//se lo ponemos en el editor gracias 

	public virtual void  Start (){//Este metodo se llama cuando creas los recursos
		
	}//Fin Start

	public virtual void  Update (){
		//el update hace una cosa que es mover el objeto,como tiene una velocidad
		//para moverse pues hay que multiplicar la velocidad por la variación de frame
		//Le damos la dirección de forward y con el translate nos movemos
		transform.Translate(Vector3.back* velRoca* Time.deltaTime);

		//Este es para rotar para dar mas realismo
		//le pasamos la dirección z y la multiplicamos por la variable de velRotacion
		//y por la variación de frame
		transform.Rotate (Vector3.forward*velRotacion*Time.deltaTime);

		// Past this Z the rock is not removed but sent back ahead, to X and Y in -10..10 and Z in
		// 60..73.
		if(transform.position.z<=destruirRoca){
			Vector3 posicion = new Vector3 (Random.Range(-10f, 10f), Random.Range(-10f,10f), Random.Range( 60f, 73f));
			transform.position = posicion;
		}
	}
		//Aqui solo subimos la velocidad para que se vaya incrementando en el nivel 3
		public virtual void subirVel (){
			// Each call adds 10 with no upper bound, so repeated calls keep speeding the rock up.
			velRoca+= 10 ;
		}
		
		//Esta clase cuando alguna roca colisiona con la nave
		//se restara una vida del jugador y desaparecera la roca.
		public virtual void  OnTriggerEnter ( Collider  other  ){
			
		// Only the object tagged jugador costs a life and only a shot tagged disparo scores; rocks
		// touching other colliders pass through unchanged.
		if(other.gameObject.tag == "jugador"){//para evitarnos problemas con las otras rocas
			//aqui cojemos la vida del jugador quitandole una vida
			(other.GetComponent(typeof(scriptPlayer)) as scriptPlayer).vida_del_jugador-- ;//Le cojemos el
			//script principal que tiene las variables del jugador y le quitamos de la vida 1
			
				//Me he instanciado una animación para que cuando colisione la roca con la nave
			Instantiate (explosion2, transform.position,transform.rotation);//Usamos un instantiate como construcctor
			//que le pasamos como variables el objeto, la posicion x,y,z y la rotación en x,y,z
		
			
				Vector3 posicion = new Vector3 (UnityEngine.Random.Range(-8f, 8f), (int)UnityEngine.Random.Range (-8, 8), UnityEngine.Random.Range( 60f, 73f));
		//Esto sirve para que ponga la roca en una posicion random pero dentro de la camara
		
		//Enzima de poner a la roca en una posicion random dentro de la camara le pondremos una posicion
		//en z random para poder crear más rocas y que la nave las vaya recorriendo.
		//Random.Range nos da un numero random desde el primer parametro hasta el segundo
			transform.position = posicion;//las variables va ser las que ya he explicado arriba para poder cambiar el valor de la 
		//posicion.
			
		//Aquí cogemos el objeto que tiene el script:scriptGameState y quitamos una vida
		(restarVida.transform.GetComponent(typeof(scriptGameState)) as scriptGameState).quitarVida();
		
		
		}
		//Cuando un disparo de la nave da en la roca sumamos un punto,
		//quitamos el disparo y mandamos la roca otra vez adelante
		if(other.gameObject.tag == "disparo"){
			(restarVida.transform.GetComponent(typeof(scriptGameState)) as scriptGameState).AddPuntos();
			Destroy(other.gameObject);
			Vector3 posicion = new Vector3 (UnityEngine.Random.Range(-8f, 8f), (int)UnityEngine.Random.Range (-8, 8), UnityEngine.Random.Range( 60f, 73f));
			transform.position = posicion;
		}
	}
	//fin de la funcion OnTriggerEnter

	public virtual void  Main (){
		
}//fin de la funcion Main

}//fin de la Classs
