/*
 * Runs the game-over screen from scores kept in PlayerPrefs. It offers to send the score, play
 * again, quit or open a ranking page. OnGUI draws whichever panels the flags ocultar, noRegistrado
 * and showWindows select. Main sets the layout and picks the unregistered panel when no privacidad
 * value is stored. Login posts the player's stored details and score to URL and, on success, swaps
 * the main panel for a confirmation panel. Each panel also retextures the scene object named
 * Plane.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class gameOver : MonoBehaviour
{
  private float anchoPantalla;

  private float altoPantalla;

  private float anchoGui;

  private float altoGui;

  /// <summary>
  /// Stays 10 unless Main finds a nonzero stored score or time.
  /// </summary>
  private float puntos = 10;

  private float position;

  private float separacion_Y;

  public int fontSize;

  public Font fuente;

  public Texture imagen;

  public Texture otra;

  public Texture SinRegist;

  public bool showWindows;

  public bool ocultar = true;

  public bool noRegistrado;

  public string estado;

  public GUISkin css;

  public int tamano;

  public float tiempo;

  private string nombreUser;

  private string apellidoUser;

  private string correoUser;

  private string codigoUser;

  private string secretoUser;

  private int puntosUser;

  private int noregistrado;

  private string ElurlListado;

  public string URL = "http://scores.example/game/update.php";

  public bool HayError;

  public void Start() 
  {
      print (PlayerPrefs.GetString ("apellido"));
  }

  public void Update()
  {
    
  }

  public void enlaceUrl()
  {
    // Relies on some earlier code having stored a link under url_listado.
    ElurlListado = PlayerPrefs.GetString("url_listado");
    Application.OpenURL(ElurlListado);
    
  }

  public void borrarPuntos()
  {
    // Deleting and then setting the key leaves it at 0 before mapa reloads.
    PlayerPrefs.DeleteKey("puntos");
    PlayerPrefs.SetInt("puntos",0);
    Application.LoadLevel("mapa");
  }

  public void OnGUI()
  {
    // The three panels are separate if blocks, so more than one can draw in the same frame when
    // several flags are set.
    if(ocultar)
    {
            GUI.skin=css;
            fondoDefecto();
            // One chained assignment gives label, box and button the same size; with a width of
            // 700, tamano is 100 and the size is 100 / 3.43, truncated to 29.
            GUI.skin.label.fontSize=GUI.skin.box.fontSize=GUI.skin.button.fontSize=(int)(tamano/3.43f);

            
            // The x is anchoPantalla minus half of anchoGui, which centres the column; on an
            // 800-wide screen that is 400 - 160 = 240 for a 320-wide box.
            GUI.Box(new Rect(anchoPantalla-position,altoPantalla- altoGui*3,anchoGui,altoGui), "Total: "+puntos+" Puntos:");
            if(GUI.Button(new Rect(anchoPantalla-position,altoPantalla- altoGui*1.7f,anchoGui,altoGui), "Enviar Puntos") )
            {
              StartCoroutine(Login());

            }
            if(GUI.Button(new Rect(anchoPantalla-position,altoPantalla- altoGui/2.5f,anchoGui,altoGui), "Jugar de nuevo") )
            {
              borrarPuntos();

            }
            if(GUI.Button(new Rect(anchoPantalla-position,altoPantalla+ altoGui*1.2f,anchoGui,altoGui), "Salir") )
            {
              Application.Quit();
            }
            if(GUI.Button(new Rect(anchoPantalla-position,altoPantalla+ altoGui*2.4f,anchoGui,altoGui), "Ver Clasificacion") )
            {
              enlaceUrl();
            }


    }
    // Main enables this panel when privacidad is empty; it offers only replay and quit.
    if(noRegistrado)
    {
            GUI.skin=css;
            Sinregistro();
            GUI.skin.label.fontSize=GUI.skin.box.fontSize=GUI.skin.button.fontSize=(int)(tamano/3.43f);


            
            GUI.Box(new Rect(anchoPantalla-position,altoPantalla- altoGui*3,anchoGui,altoGui), "Total: "+puntos+" Puntos:");


            if(GUI.Button(new Rect(anchoPantalla-position,altoPantalla- altoGui/2.5f,anchoGui,altoGui), "Jugar de nuevo") )
            {
              PlayerPrefs.SetInt("puntos",0);
              Application.LoadLevel("mapa");
            }
            if(GUI.Button(new Rect(anchoPantalla-position,altoPantalla+ altoGui*1.2f,anchoGui,altoGui), "Salir") )
            {
              Application.Quit();
            }
    }
    //************ mostrar nueva Ventana ****************

    if(showWindows)
    {
        Otrofondo();
        GUI.skin=css;
        GUI.skin.label.fontSize=GUI.skin.box.fontSize=GUI.skin.button.fontSize=(int)(tamano/3.43f);

        GUI.Label(new Rect(0,0,Screen.width,Screen.height),"Puntos Enviados!!");

        if(GUI.Button(new Rect(anchoPantalla-position,altoPantalla+ altoGui*1.2f,anchoGui,altoGui), "Continuar") )
            {
              showWindows=false;
              ocultar=true;
            }

    }

  }
  public void MostrarAlerta()
  {
    HayError = false;
    print(HayError);
  }

  public void Otrofondo()
  {
    // Fails with an exception unless the scene holds an object named Plane with a renderer; the
    // search runs on every OnGUI call.
    GameObject.Find ("Plane").renderer.material.mainTexture = otra;
  
    }

    public void Sinregistro()
    {
        GameObject.Find ("Plane").renderer.material.mainTexture = SinRegist;

    }
   
   public void fondoDefecto()
  {
    GameObject.Find ("Plane").renderer.material.mainTexture = imagen;
  
    }  



   /// <summary>
   /// A player with no stored nombre is flagged as unregistered through PlayerPrefs and sent to the
   /// usuario scene; nothing is posted in that case.
   /// </summary>
   public IEnumerator Login()
   {
       if(string.IsNullOrEmpty(PlayerPrefs.GetString("nombre")))
       {
            PlayerPrefs.SetInt("noregistrado",1);
           
            Application.LoadLevel("usuario");
            yield break;
            
         
        }
       nombreUser =PlayerPrefs.GetString("nombre");
       apellidoUser = PlayerPrefs.GetString("apellido");
       correoUser = PlayerPrefs.GetString("correo");
       codigoUser = PlayerPrefs.GetString("codigo");
        // Spaces are removed, so a surname of de la Cruz is sent as delaCruz.
        apellidoUser = apellidoUser.Replace(" ", String.Empty);
       // The float score is truncated to an int before it goes into the form.
       puntosUser = (int)puntos;
      
       print(puntosUser);
       print (nombreUser);
       print(correoUser);
       print(codigoUser);

       WWWForm form = new WWWForm();
    form.AddField("myform_secretoUser", secretoUser);
    form.AddField("myform_nombreUser", nombreUser);
    form.AddField("myform_apellidoUser", apellidoUser);
    form.AddField("myform_correoUser", correoUser);
    form.AddField("myform_codigoUser", codigoUser);
     form.AddField("myform_puntos", puntosUser);
     
   
    WWW w = new WWW(URL, form);
    yield return w;
    if (w.error != null) {
    print(w.error);
     print("hay una error de conexion, intentalo mas tarde");  
       }
       else
       {
          print(w.text);
          // On success the panels toggle: normally showWindows is false here, so the confirmation
          // panel opens and the main panel hides; its Continuar button reverses this.
          if(showWindows)
            {
              showWindows=false;
              ocultar=true;
            }
            else
            {
              showWindows=true;
              ocultar=false;
            }



          
       }
   }

   public void Main()
   {
        // Screen sizes are ints, so altoPantalla, anchoPantalla, altoGui and tamano use integer
        // division.
        altoPantalla= Screen.height/2;
        anchoPantalla = Screen.width/2;
        anchoGui = Screen.width/2.5f;
        altoGui = Screen.height/8;
        separacion_Y=Screen.height/20;
        fontSize = (int)(anchoGui/20);
        position = anchoGui/2;
        estado = PlayerPrefs.GetString("privacidad");
        print(estado);

        tamano = Screen.width/7;

        secretoUser="YOUR_API_SECRET";

        HayError = true;


        // Stored values are read only when at least one is nonzero; if both are zero, puntos keeps
        // its default of 10.
        if(PlayerPrefs.GetInt("puntos") != 0 || PlayerPrefs.GetInt("tiempo")!= 0)
        {
           puntos = PlayerPrefs.GetInt ("puntos");
        tiempo = PlayerPrefs.GetInt ("tiempo");
        }

        
         
        // An empty privacidad value switches from the main panel to the unregistered one.
        if(string.IsNullOrEmpty(estado))
        {
            ocultar = false;
            noRegistrado = true;
        }     

        

   }


}
