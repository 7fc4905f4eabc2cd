/*
 * Draws one GUI button whose texture reflects the verdadero98 flag; pressing it switches the
 * Camera on the orientacion object on or off and flips the flag. Main sizes the button from the
 * screen, and the layout fields stay at zero until it runs. oriRotacion separately snaps this
 * object to one of a few fixed yaw angles, chosen from the rotation that would face orientacion.
 */
using System;
using UnityEngine;

[Serializable]
public class ad : MonoBehaviour
{
    
    public float velocidad = 1;
    
    private float anchoPantalla;

    private float altoPantalla;

    private float anchoGui;

    private float altoGui;

    private float puntos;

    private float position;

    private float separacion_Y;

    private float tiempo=5;

    private string resultado;


    public int fontSize;
    
    public Texture imagenOn;

    public Texture imagenOff;


    public GUISkin PauseSkin;

    public bool verdadero98;

    public Quaternion rotacionInicio = Quaternion.identity;

     public Transform orientacion;

    public void Start () {


    }

    public void Update()
    {
      if(verdadero98)
      {
      }
    }

    


    /// <summary>
    /// Because cambiarCamara clears the flag when it enables the camera, imagenOff is what shows
    /// while that camera is on.
    /// </summary>
    public Texture image()
    {
      
      if(verdadero98)
      {
        
        return imagenOn;


      }else{

        return imagenOff;
      }

    }

    /// <summary>
    /// Only the w component of the look rotation is tested; bands are checked top to bottom and the
    /// first match wins.
    /// </summary>
    public void oriRotacion()
    {
      Vector3 direction = orientacion.position - transform.position;   
      Quaternion rotasion = Quaternion.LookRotation(direction);
      print("el valor de rotacion ");
      print(rotasion.w);
      // Every bound is exclusive, so a w exactly on a bound such as 0.52 matches no band and
      // reaches the last branch, which tilts 5 degrees about x with no yaw.
      if(rotasion.w > -0.5f && rotasion.w < -0.4f){ //Este
            
           transform.rotation = Quaternion.Euler(0, 90, 0);

      }else if(rotasion.w > 0.51f && rotasion.w < 0.52f){   //Oeste
        
            transform.rotation = Quaternion.Euler(0, 90, 0);

      }else if(rotasion.w > 0.50f && rotasion.w < 0.51f){   //Norte
        
             transform.rotation = Quaternion.Euler(0, 270, 0);

      }else if(rotasion.w > 0.53f && rotasion.w < 0.539f){   //Sur
        
              transform.rotation = Quaternion.Euler(0, 90, 0);

      }else if(rotasion.w > 0.57f && rotasion.w < 0.68f){   //3era oeste
        
               transform.rotation = Quaternion.Euler(0, 270, 0);

      }else if(rotasion.w > 0.69f && rotasion.w < 0.80f){   //4ta sur
        
                transform.rotation = Quaternion.Euler(0, 180, 0);

      }else if(rotasion.w > 0.52f && rotasion.w < 0.524f){   //girando al norte
        
                transform.rotation = Quaternion.Euler(0, 90, 0);

      }else if(rotasion.w > 0.54f && rotasion.w < 0.548f){   //girando al este
        
                transform.rotation = Quaternion.Euler(0, 270, 0);

      }else if(rotasion.w > 0.55f && rotasion.w < 0.57f){   //girando al este
        
                transform.rotation = Quaternion.Euler(0, 270, 0);

      }else
      {
        transform.rotation = Quaternion.Euler(5, 0, 0);

      }
    
      
    }

    /// <summary>
    /// Requires orientacion to carry a Camera component, since the enabled flag is set on the
    /// result of GetComponent.
    /// </summary>
    public void cambiarCamara()
    {
        if(verdadero98)
        {
              
            orientacion.transform.GetComponent<Camera>().enabled = true;
            verdadero98 = false;
           
        }
        else
        {
            orientacion.transform.GetComponent<Camera>().enabled = false;
           
             verdadero98 = true; 
        }
    }

    public void OnGUI()
    {


        GUI.skin = PauseSkin;

       // Example on an 800 by 600 screen: x is 400 + 400 / 2.5 = 560, y is 300 + 75 * 2 = 450, and
       // the width is about 381 / 2.9, roughly 131.
       if(GUI.Button(new Rect(anchoPantalla+anchoPantalla/2.5f,altoPantalla+altoGui*2,anchoGui/2.9f,altoGui*2.4f), image()) )
        {
             
             cambiarCamara();

        }
           
    }

    

    public void Main()
    {
        // Screen.height and Screen.width are ints, so these halves and altoGui use integer
        // division; a height of 601 gives 300.
        altoPantalla= Screen.height/2;
        anchoPantalla = Screen.width/2;
        anchoGui = Screen.width/2.1f;
        altoGui = Screen.height/8;
        separacion_Y=Screen.height/20;
        fontSize = (int)(anchoGui/20);
        position = anchoGui/1.9f;

    }   
}
