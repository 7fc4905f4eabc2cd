using UnityEngine;

[System.Serializable]
public class GuiTextPuntos : MonoBehaviour {//Creamos nuestra clase GuiTextPuntos y heredamos de la clase MonBehavior

	public int tamano;
	public string eltexto;
	
	public virtual void  Start (){//Este metodo se llama cuando creas los recursos
		
	}//fin Start
	
	//callback que hemos hecho desde otra clase para enviar puntos
	public virtual void  damepuntos ( object lospuntos  ){
		//esto es para guardar lo puntos
		eltexto = lospuntos.ToString();//conviertes el valor de puntos en string
		guiText.text = eltexto;//y se lo mandas a la cuenta de los puntos
	}//fin callback
	
	// Update is called once per frame
	public virtual void  Update (){//Este metodo se llama en cada frame del juego
		// Integer division first: a 1024 px wide screen gives 256, then 256 / 3.43 is truncated to
		// 74.
		tamano = Screen.width/4;
		guiText.fontSize = (int)(tamano/3.43f);
	}//fin de Update
	public virtual void  Main (){
		
}//fin de Main

}//fin de la Class
