/*
 * Spawns one copy of projectile for each touch that began this frame, placed 4 world units in
 * front of myCam under the touch point.
 */
using UnityEngine;

public class tocarPantalla : MonoBehaviour
{
public Camera myCam;
public GameObject projectile;

void Start()
{

}

void Update () {
      for(var i = 0; i < Input.touchCount; i++){
       if(Input.GetTouch(i).phase == TouchPhase.Began){
        Vector3 touch = Input.GetTouch(i).position;
        touch.z = 4;
        Vector3 tapPoint = myCam.ScreenToWorldPoint(touch);
           Instantiate (projectile, tapPoint, Quaternion.identity);
       }
      }
}
}
