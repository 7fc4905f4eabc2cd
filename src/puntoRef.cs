/*
 * After esVerdadero raises OnOff, the next Update calls On once and clears the flag. On places
 * clones copies of Prefab in a row from the position Main captured, spaced distancia apart along
 * the axis named in orientacion. It also moves this object along that axis. Until Main runs, the
 * captured position is the origin.
 */
using System;
using UnityEngine;

[Serializable]
public class puntoRef : MonoBehaviour
{
   private float queposicion_x;

   private float queposicion_y;

   private float queposicion_z;

   private Vector3 objeto;

   public int clones;

   public string orientacion = "z";

   public Transform Prefab;

   public string nombreGameobject = String.Empty;

   public int distancia = 10;

   public string pinpgon;

   public bool OnOff;

   public void esVerdadero()
   {
     OnOff = true;
     print("ahora es verdadero");
   }

   public void Update()
   {
      // Clearing the flag right after On means each esVerdadero call spawns exactly one row.
      if(OnOff)
      {
        On();
        OnOff=false;
      }
   }

   public void On()
   {
            
           // Example: with clones at 3, distancia at 10, orientacion x and a start of (5, 0, 0),
           // copies land at x 5, 15 and 25, each turned 90 degrees about y.
           for (int x = 0; x < clones; x++) 
           {
            if(orientacion == "y")
            {
                 Instantiate(Prefab,new Vector3(queposicion_x,queposicion_y+(x*distancia),queposicion_z),Quaternion.identity);
            }else if(orientacion == "x")
            {
                Instantiate(Prefab,new Vector3(queposicion_x+(x*distancia),queposicion_y,queposicion_z),Quaternion.Euler(0, 90, 0));

            }else if(orientacion == "z")
            {
                
                // Euler(180, 0, 180) is the same as a half turn about the y axis.
                Instantiate(Prefab,new Vector3(queposicion_x,queposicion_y,queposicion_z+(x*distancia)),Quaternion.Euler(180, 0, 180));

            }else
            {
                // Any orientacion other than x, y or z lays the row along z with no rotation.
                Instantiate(Prefab,new Vector3(queposicion_x,queposicion_y,queposicion_z+(x*distancia)),Quaternion.identity);
            }
           
         

           pinpgon = orientacion;
           // This runs inside the loop, but every pass reads the same Time.time, so the object
           // ends up where a single pass would put it; with clones at 0 it does not move.
           switch(pinpgon)
           {
                case "y":
                   print("desde Y");
                   // PingPong bounces between 0 and 3; at a time of 4 it returns 2.
                   transform.position = new Vector3 (transform.position.x, Mathf.PingPong(Time.time, 3), transform.position.z);
                    break;
                case "x":
                 transform.position = new Vector3 (Mathf.PingPong(Time.time, 3), transform.position.y, transform.position.z);

                    break;
                case "z":
                    transform.position = new Vector3 (transform.position.x, transform.position.y, Mathf.PingPong(Time.time, 3));

                    break;

                default:
                     transform.position = new Vector3 (Mathf.PingPong(Time.time, 3), transform.position.y, transform.position.z);
                     break;
           }
          
       }


   }

    public void Main()
    {
      // Throws unless an object named nombreGameobject exists in the scene.
      queposicion_x = GameObject.Find(nombreGameobject).transform.position.x;
      queposicion_y = GameObject.Find(nombreGameobject).transform.position.y;
      queposicion_z = GameObject.Find(nombreGameobject).transform.position.z;

    }
}
