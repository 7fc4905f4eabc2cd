using UnityEngine;

[System.Serializable]
public class shape_selector_952 : MonoBehaviour {

	/// <summary>
	/// Unity never calls Main by itself; this component has no other behaviour.
	/// </summary>
	public virtual void  Main (){
		
}//fin Main

}//fin Class
