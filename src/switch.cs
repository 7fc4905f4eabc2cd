using UnityEngine;

[System.Serializable]
public class @switch : MonoBehaviour {
	public string formPassword ;
	

	public virtual void  Start (){//Este metodo se llama cuando creas los recursos
		
	}//Fin Start

	public virtual void  Update (){
		
	}
	
	public virtual void  Main (){
		//Primero cogemos la variable que nos quieres comprobar
		//en este caso la variable switch
		switch(formPassword){
			
			//aqui le pregunatmos lo que queremos
			case "x0001":
				
				//aqui ponemos lo que queremos.
				print("hola");
				
				break;//rompemos el caso anterior
				
				
			case "x0002":
				
				print("hola");
				
				break;//rompemos el caso
			case "x0003":
				
				//aqui ponemos lo que queremos.
				print("hola");
				
				break;//rompemos el caso 3
				
			default:
				
				print("hola");
				
				break;//defecto si no se cumple ningun caso
		}//fin switch


	}//fin Main

}//fin Class
