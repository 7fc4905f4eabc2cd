/*
 * While verdadero holds, each frame starts a coroutine that may slide this object along z, then
 * notify veo.
 */
using System.Collections;
using UnityEngine;

public class sliderPirata : MonoBehaviour
{
public float miCaja = 1.5f;
public bool verdadero;
public Transform veo;
void Start () {
}
void Update () {
if (verdadero) StartCoroutine(animarMicaja());
}

 IEnumerator animarMicaja (){

    	if (miCaja==-9){
// Starting from -9, 29 steps of 0.3 end near -0.3.
while (miCaja < -0.55f) {
miCaja+=0.3f;
transform.position = new Vector3(transform.position.x, transform.position.y, miCaja);
yield return null;
}
 yield return new WaitForSeconds (0.2f);
 veo.transform.GetComponent<mensajes>().vermensaje();
 }

  }
}
