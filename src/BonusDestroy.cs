using UnityEngine;

[System.Serializable]
public class BonusDestroy : MonoBehaviour {
//el detector de bonus, detecta y si todos los niños estan desactivados/None
//entones se auto elimina ella misma y carga el siguiente nivel.
	public int childCount;
	
	public virtual void  Start (){//Este metodo se llama cuando creas los recursos
		
	}//fin Start
	
	public virtual void  Update (){//Este metodo se llama en cada frame del juego
		
		//aqui es como te he indicado arriba la finalidad de estos
		//script con un callback
		if (transform.childCount < 2){//comprobamos que todos los hijos esten deshabilitados/None
			// The object is removed 0.2 s later, not at once.
			Destroy (gameObject,0.2f);//Destruimos el objeto padre con delay de 0.2
		}//fin de comprobacion de hijos
	}//fin de udapte
	
	public virtual void  Main (){
		
}//fin de Main

}//fin de la Class
