using UnityEngine;

[System.Serializable]
public class Ai : MonoBehaviour {//Creamos nuestra clase Ai y heredamos de la clase MonBehavior
	
	//Variables
	public Transform objetivo;//Objetivo que voy a atacar
	public float velocidad =1;//Velocidad de la giro del objeto
	public float distancia=10;//Distancia que va a ver el raycasting
	public float position;//Velocidad a la que se mueve el objeto
	public int verdaderoFalso;//variable para comprobar algo
	public bool desactivarActivar;//para varios enemigo desactive la propiedad trigger de
	//su collider.
	private bool esverdadero = false;//Variable de comprobar si hay algun pulpo colisionado
	private bool desactivado =false;//Variable para comprobar si la propiedad trigger del collider esta desactivado
	private bool activado = false;//Variable para comprobar si la propiedad trigger del collider esta activado
	private string QueNivelEs ;//Variable privado para comprobar el nivel en el que te encuentras
	
	public virtual void  Start (){//Este metodo se llama cuando creas los recursos
		// Trigger setup depends on both the scene name and the object name.
		QueNivelEs = Application.loadedLevelName;//comprobamos en que nivel estamos
		if(QueNivelEs == "tiempo60" || QueNivelEs == "nivel2" || QueNivelEs =="nivel2-2" || QueNivelEs == "nivel3"){//comparamos si el nivel
			//esta activado o no
			if(transform.name =="tiburon" ||
			transform.name =="pezglobo" ||
			transform.name =="enemigoZ1" ||
			transform.name =="enemigo"){//comprobamos el nombre del objeto
				print("es el tiburon");
			}//fin if
			//si alguno de ellos se encuentran en la escena el collider no se sondariza y no lo enciende de la
			//manera que habia previsto y son los pjs que no tengo que poner trigger
			else if(desactivarActivar ==false && collider){
				collider.isTrigger = true;//si no hay ninguno de ellos se sonodariza y lo activa.
			}//fin de si hay alguno de esos que no hay que poner a true el trigger

		} 
		else if(desactivarActivar == true && collider){//para todos los demás objetos que si quiero haces lo de abajo
			collider.isTrigger = false;
		}//fin else if

	}//Fin Start
	
	//Para el retroceso del objeto
	public virtual void  retrocede (){
		position=10;//como hemos realizardo un translate hacia adelente
		//para que cuando pulsemos el boton salir hacia atrás tenemos que
		//retocederlo y cambiarle el numero.
	}//fin de retrocede
	
	//Primero el update detcta el jugador y lo persigue entonces tenemos
	//que hacer primero el raycasting para detectarlo y después salir echando
	//leches
	public virtual void  Update (){//Este metodo se llama en cada frame del juego
		
		// The return value is ignored; Update reads the verdaderoFalso field.
		Alcance();//Primero vamos a  leer las variables de Alcance y miramos cuantos pulpos tenemos en 
		//nuestro campo visual de Linecast
		
		if(verdaderoFalso == 1 ){//si ha detectado en nuestro alcance un objeto con el tag pulpo
			
			var QuieroRotar = Quaternion.LookRotation (objetivo.position - transform.position , Vector3.up);
			//Hacemos que la Quaternion lo que hace es la rotacion y con el Vector3.up rotamos hacia arriba
			
			//Lo ultimo de arriba hacemos que el enemigo mire hacia los pulpos

			transform.rotation = Quaternion.Slerp (transform.rotation , QuieroRotar , Time.deltaTime*velocidad);//Con el translate interpolas la rotación del objeto
			//Le pasamos la velocidad
			
			//y le decimos que puede hacer o no en este caso le decimos que retroceda
			//si esverdadero es verdad
			if(!esverdadero)
				ataca();
			else
				retrocede();			
		}//fin if de verdaderoFalso
		
	}//Fin udapte
	
	/// <summary>
	/// Moves along local back at position units per second; with position 0 the enemy turns but
	/// stays put.
	/// </summary>
	public virtual void  ataca (){transform.Translate (Vector3.back*position*Time.deltaTime);}//cuando ataca va hacia delante.

	/// <summary>
	/// Returns 2 beyond distancia, 1 when the line first hits something tagged pulpo, 0 otherwise.
	/// </summary>
	public virtual int Alcance (){//función con retorno que devuelve un int
		// The test is strictly greater, so a target exactly at distancia counts as in range.
		if(Vector3.Distance (transform.position,objetivo.position)>distancia){//si la distancia de lso pulpos respecto del enemigo es mayor que la variable distancia
			verdaderoFalso =2;//verdaderoFalso le damos el valor de dos.
			return verdaderoFalso;//retornamso falso
		}//fin if distancia
		else{//si no...
			RaycastHit tocho;
			//aqui tenes que fijarte bien es que si lo has entendido en el logica ale pasame con la jarras, pues te cuento
			//pues el linecast es como si el objeto emitiese una luz recta de un punto a otro y si pues activado.
			if(Physics.Linecast (transform.position,objetivo.position,out tocho)){//creamos cojemos la variable de fuera
				if((tocho.collider.gameObject.tag) == "pulpo"){//comprobamos el tag sea de un pulpo
					verdaderoFalso =1;//y que es verdadero y falta saber la distancia y se quedo mirando.
					return verdaderoFalso;//retornamos verdaderFalso para que sea valido
				}//fin de tag
				// Any other hit sets the field to 0; with nothing hit the field keeps its last value.
				verdaderoFalso =0;
			}//fin de si hay algun pulpo en el alcance del linecast
			return 0;//retornamos 0
		}//fin de else
	}//fin del raycasting
	
	
	
	public virtual void  Main (){
		
}//fin Main

}//fin de la Class
