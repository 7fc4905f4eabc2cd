using UnityEngine;

[System.Serializable]
public class materialesAnimacion : MonoBehaviour {//Creamos nuestra clase materialesAnimacion y heredamos de la clase MonBehavior
		public int uvAnimationTileX = 5;//Variable para el movimiento en X
		public int uvAnimationTileY = 5;//Variable para el movimiento en Y
		
		public float framesPerSecond = 24;//Variable para pasar la velocidad

	public virtual void  Start (){//Este metodo se llama cuando creas los recursos
		
	}//Fin Start

	public virtual void  Update (){//Este metodo se llama en cada frame del juego

			// The index comes from time since start, so every instance shows the same frame; at 24
			// fps, 1.5 s gives 36, which wraps to 11 on a 5x5 sheet.
			int index = (int) (Time.time *framesPerSecond);

			index = index % (uvAnimationTileX * uvAnimationTileY);

			Vector2 uvOffset = new Vector2( 1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);

			// Frame 11 on 5 columns gives u 1, v 2, so the offset is (0.2, 0.4); rows are counted
			// from the top because UV 0 is the bottom edge.
			int u = index % uvAnimationTileX;

			int v = index / uvAnimationTileX;

			Vector2 offset = new Vector2( 
			                             u * uvOffset.x,
			                             (1.0f - uvOffset.y) - (v * uvOffset.y));

			renderer.material.SetTextureOffset("_MainTex", offset);
			renderer.material.SetTextureScale("_MainTex",uvOffset);
	}//Fin udapte

	public virtual void  Main (){
		
}//fin de Main

}//fin de la Class
