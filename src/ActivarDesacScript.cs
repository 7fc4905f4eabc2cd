using UnityEngine;

public class ActivarDesacScript : MonoBehaviour {

    public Transform[] Objetos;

    // Use this for initialization
    void Start () {
	
    }
	
    // Update is called once per frame
    void Update () {
	
    }

    void Main() {
        // Every entry needs an InstanciarObjeto component, or this throws.
        for (int i = 0; i < Objetos.Length; i++)
            Objetos[i].transform.GetComponent<InstanciarObjeto>().enabled = true;
        
    }
}
