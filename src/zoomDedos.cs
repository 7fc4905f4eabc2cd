using UnityEngine;

[System.Serializable]
public class zoomDedos : MonoBehaviour{
	public float cameraPerpective = 0.5f;
	public float cameraOrtografica = 0.5f;
	public float tocandoDeltaMag;
	public float DeltaMagniDiff;
	public float AntesdetocarDeltaMag;

	public virtual void  Update (){//Este metodo se llama en cada frame del juego

		// Runs only with exactly two touches; one or three fingers leave the camera unchanged.
		if (Input.touchCount == 2) {//Condicional que cuando toca la pantalla dos veces hace lo de abajo
			
			//touch para recoger lo que ha hecho el dedo 1
			Touch touchZero = Input.GetTouch (0);
			
			//touch para recoger lo que ha hecho el dedo 2
			Touch touchOne = Input.GetTouch (1);
				
			//dejainicialTouth para calcular la posicion del dedo 1
			Vector2 dejainicialTouth  = touchZero.position - touchZero.deltaPosition ;

			//dejainicialTouth0 para calcular la posicion del dedo 2
			Vector2 dejainicialTouth0 = touchOne.position - touchOne.deltaPosition ;
				
			//dejainicialDistanciaTocho  = para calcular la distancia con el primer dedo
			float dejainicialDistanciaTocho  = (dejainicialTouth -dejainicialTouth0).magnitude;
				
			//despuesdetocarDistanciaTocho para calcular la distancia con el segundo dedo
			float despuesdetocarDistanciaTocho =  (touchZero.position - touchOne.position).magnitude;
				
			//EvolorDev = dejainicialDistanciaTocho - despuesdetocarDistanciaTocho es para protegerse de la 
				//multificación de controles y que no haga zoom positivo y negativo
				//para que haga solo zoom positivo.
			float EvolorDev  = dejainicialDistanciaTocho  - despuesdetocarDistanciaTocho ;

				//aqui en necesario comprobar si la camara esta en el modo en ortografico que sale en la camara
			if (camera.isOrthoGraphic) {
				//si es verdad que la camara esta en ortografico hara lo de abajo
				
				//aqui en orthografic Size lo que hacemos es hacerle zoom
				//primero accedemos a la variable del orthografic size de la camara
				//despues sumamosla con la suma de EvolorDev multiplicada por la variable cameraOrtografica
				camera.orthographicSize = camera.orthographicSize + EvolorDev *cameraOrtografica;//entonces en junto
				//queda que hace un incriemento de zoom multiplicando las variables
				//la variable cameraOrtografica es para poner en modo bolate d  1 en el editor
				
				//aqui le decimos que protega y que la camara no salga del rango y lo hacemos con el 
				//camera.orthographicSize igual a 
				//la camara.orthographicSize en la mate llamada Math
				//y cogemos el mínimo
				camera.orthographicSize = Mathf.Max (camera.orthographicSize,0.1f);
				
				
			}//fin if si es verdad que la camara es ortografico/plano
			else {
				
				//Aquí es lo mismo que arriba pero al contrario.
				
				//aqui accedemos en cameraField = camera.fieldOfView y le sumamos EvolorDev
				//multiplicado por la variable cameraPerpective que es la que va a decidir valor contra valor
				//cuanto hace de zoom
				camera.fieldOfView = camera.fieldOfView + EvolorDev  * cameraPerpective; 
				
				//aqui ponemos un clamp para decirle entre uno que gama de números tiene que estar.
				camera.fieldOfView = Mathf.Clamp (camera.fieldOfView, 0.1f, 179.9f);
			}// fin de else
		}//fin if de que la cantidad de toques en pantalla tiene que ser de 2

	}//Fin udapte

	public virtual void  Main (){
		
}//fin de Main

}//fin de la Class
