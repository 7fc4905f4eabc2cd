using UnityEngine;
using System.Collections;
using System.Xml;

/// <summary>
/// Code-entry screen. A typed code picks a centre index, that centre's data is read from the XML
/// list at xmlUrl into PlayerPrefs, and then the privacy scene loads.
/// </summary>
[System.Serializable]
public class codigo : MonoBehaviour {
	
	//variables publicas
	public int fontSize;
	public Font fuente;
	public Texture imagen;
	public Color colordelafuente;
	public string nivel;
	public GUISkin MenuSkin;
	public float tamano;
	
	//variables privadas
	private float anchoPantalla;
	private float altoPantalla;
	private float anchoGui;
	private float altoGui;
	private float puntos = 10;
	private float position;
	private float separacion_Y;
	private float tiempo = 5;
	private string listaCodigo;
	/// <summary>
	/// True means no error is pending. OnGUI draws the error box only while this is false.
	/// </summary>
	public bool HayError;
	
	//formuarios HTML
	private string formNick = "";
	private string formPassword = "";
	//formuarios internos
	public string formText = "";
	
	public string URL = "http://acceso.example/connect";
	public string xmlUrl = "http://centros.example/centros.xml";
	public string bannerUrl = "";
	
	
	public string hash = "hashcode";
	
	/// <summary>
	/// Index of the child node read from the XML wrapper. The value 1001 marks an unknown code.
	/// </summary>
	private int centro = 0;
		
	/// <summary>
	/// Routes on stored data at start. Name and surname both stored with policies accepted goes to
	/// "mapa". Neither stored but policies accepted goes to "usuario".
	/// </summary>
	public void comprobar () {
	
		if ( !string.IsNullOrEmpty(PlayerPrefs.GetString("nombre")) && !string.IsNullOrEmpty(PlayerPrefs.GetString("apellido")) && PlayerPrefs.GetInt("AceptoPoliticas") == 1){
			
			
			
			print("nombre" +  PlayerPrefs.GetString("nombre"));
			
			
			
			print("Apellidos" +  PlayerPrefs.GetString("apellido"));
			print("politicas=" +PlayerPrefs.GetInt("AceptoPoliticas"));
			
			
			Application.LoadLevel("mapa");
			
			
			
		}else if( string.IsNullOrEmpty(PlayerPrefs.GetString("nombre")) && string.IsNullOrEmpty(PlayerPrefs.GetString("apellido")) && PlayerPrefs.GetInt("AceptoPoliticas") == 1){
		
		Application.LoadLevel("usuario");
		}else{
		
		
		
		// Every other state wipes all saved preferences. That includes only one of name or surname
		// being stored, or AceptoPoliticas not equal to 1.
		PlayerPrefs.DeleteAll();
		}
		
	}
	
	public void OnGUI () {
		GUI.skin = MenuSkin;
		// Font sizes scale with tamano. On a 1080-wide screen tamano is 270, giving 45 for labels,
		// buttons and fields and 30 for the box.
		GUI.skin.label.fontSize = GUI.skin.button.fontSize = GUI.skin.textField.fontSize = (int)(tamano/6);
		GUI.skin.box.fontSize = (int)(tamano/9);
			
			formPassword = GUI.TextField( new Rect( anchoPantalla - (position), altoPantalla - (separacion_Y), anchoGui, altoGui), formPassword);
			
			// Shown only after a failed download, a file that is not a wrapper, or an unknown
			// code.
			if(HayError==false)
			GUI.Box( new Rect(anchoPantalla - (position*1.5f), altoPantalla - (separacion_Y*2), anchoGui*1.5f, altoGui),"Código no válido o No tiene conexion a internet");
			
			// Both buttons have empty captions, so what they show comes from the button style of
			// MenuSkin.
			if (GUI.Button(new Rect((anchoPantalla - position/2), altoPantalla + altoGui*2,  anchoGui/2, altoGui),"")){
				Login();
			
			}
			if (GUI.Button( new Rect((anchoPantalla - position*1.5f), altoPantalla + altoGui*2.3f,  anchoGui/2, altoGui),"")){
				atras();
			
			}
			
		}
	
	public void atras(){
	
	Application.LoadLevel("menu");
	
	}
	
	public void Login () 
	{
		// Reset first so an earlier error box disappears. A failed download, a bad file or an
		// unknown code sets it false again.
		HayError = true;
		 string entradaCodigo = formPassword;
		  switch(entradaCodigo){
			// Each known code is stored under "codigo" and maps to a fixed child index from 0 to
			// 30 in the XML wrapper. The order of children in that file must match these numbers.
			case "x00a1":
		
			formText="centro Brimebex";
			 PlayerPrefs.SetString("codigo","x00a1");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			centro=0;
			StartCoroutine(politicas (centro));  
			break;
			case "xa0b2":
	
			 formText="centro Dornenex";
			 PlayerPrefs.SetString("codigo","xa0b2"); 
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=1;
			 StartCoroutine(politicas (centro));
			 break;
			case "xb0c3":
			
			 formText="centro mirador";
			 PlayerPrefs.SetString("codigo","xb0c3");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=2;
			 StartCoroutine(politicas (centro));
			 break;
			case "xc0d4":
				 
			 formText="centro alameda";
			 PlayerPrefs.SetString("codigo","xc0d4");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=3;
			 StartCoroutine(politicas (centro));
			 break;
			case "xd0c5":
			 formText="centro desconocido";
			 PlayerPrefs.SetString("codigo","xd0c5");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=4;
			 StartCoroutine(politicas (centro));
			 break;
			case "xe0d6":
			 formText="centro La desconocido";
			 PlayerPrefs.SetString("codigo","xe0d6");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=5;
			 StartCoroutine(politicas (centro));
			 break;
			case "xf0e7":
			 formText="centro La desconocido";
			 PlayerPrefs.SetString("codigo","xf0e7");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=6;
			 StartCoroutine(politicas (centro));
			 break;
			case "xg0f8":
			 formText="centro La desconocido";
			 PlayerPrefs.SetString("codigo","xg0f8");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=7;
			 StartCoroutine(politicas (centro));
			 break;
			case "xh009":
			 formText="centro La desconocido";
			 PlayerPrefs.SetString("codigo","xh009");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=8;
			 StartCoroutine(politicas (centro));
			 break;
			case "xi0g0":
			 formText="centro La desconocido";
			 PlayerPrefs.SetString("codigo","xi0g0");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=9;
			 StartCoroutine(politicas (centro));
			 break;
			case "xj0h1":
			 formText="centro La desconocido";
			 PlayerPrefs.SetString("codigo","xj0h1");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=10;
			 StartCoroutine(politicas (centro));
			 break;
			case "xk0i2":
			 formText="centro La desconocido";
			 PlayerPrefs.SetString("codigo","xk0i2");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=11;
			 StartCoroutine(politicas (centro));
			 break;
			case "xl0j3":
			 formText="centro La desconocido";
			 PlayerPrefs.SetString("codigo","xl0j3");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=12;
			 StartCoroutine(politicas (centro));
			 break;
			case "xm0k4":
			 formText="centro La desconocido";
			 PlayerPrefs.SetString("codigo","xm0k4");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=13;
			 StartCoroutine(politicas (centro));
			 break;
			case "xn0l5":
			 formText="centro La desconocido";
			 PlayerPrefs.SetString("codigo","xn0l5");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=14;
			 StartCoroutine(politicas (centro));
			 break;
			
			case "0a1x0":
			 formText="centro Brimebex";
			 PlayerPrefs.SetString("codigo","0a1x0");
			 //establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=15;
			 StartCoroutine(politicas (centro));  
			 break;
			case "0b2xa":
	
			 formText="centro Dornenex";
			 PlayerPrefs.SetString("codigo","0b2xa"); 
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=16;
			 StartCoroutine(politicas (centro));
			 break;
			case "0c3xb":
			
			 formText="centro mirador";
			 PlayerPrefs.SetString("codigo","0c3xb");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=17;
			 StartCoroutine(politicas (centro));
			 break;
			case "0d4xc":
				 
			 formText="centro alameda";
			 PlayerPrefs.SetString("codigo","0d4xc");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=18;
			 StartCoroutine(politicas (centro));
			 break;
			case "0c5xd":
			 formText="centro desconocido";
			 PlayerPrefs.SetString("codigo","0c5xd");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=19;
			 StartCoroutine(politicas (centro));
			 break;
			case "0d6xe":
			 formText="centro La desconocido";
			 PlayerPrefs.SetString("codigo","0d6xe");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=20;
			 StartCoroutine(politicas (centro));
			 break;
			case "0e7xf":
			 formText="centro La desconocido";
			 PlayerPrefs.SetString("codigo","0e7xf");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=21;
			 StartCoroutine(politicas (centro));
			 break;
			case "0f8xg":
			 formText="centro La desconocido";
			 PlayerPrefs.SetString("codigo","0f8xg");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=22;
			 StartCoroutine(politicas (centro));
			 break;
			case "009xh":
			 formText="centro La desconocido";
			 PlayerPrefs.SetString("codigo","009xh");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=23;
			 StartCoroutine(politicas (centro));
			 break;
			case "0g0xi":
			 formText="centro La desconocido";
			 PlayerPrefs.SetString("codigo","0g0xi");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=24;
			 StartCoroutine(politicas (centro));
			 break;
			case "0h1xj":
			 formText="centro La desconocido";
			 PlayerPrefs.SetString("codigo","0h1xj");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=25;
			 StartCoroutine(politicas (centro));
			 break;
			case "0i2xk":
			 formText="centro La desconocido";
			 PlayerPrefs.SetString("codigo","0i2xk");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=26;
			 StartCoroutine(politicas (centro));
			 break;
			case "0j3xl":
			 formText="centro La desconocido";
			 PlayerPrefs.SetString("codigo","0j3xl");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=27;
			 StartCoroutine(politicas (centro));
			 break;
			case "0k4xm":
			 formText="centro La desconocido";
			 PlayerPrefs.SetString("codigo","0k4xm");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=28;
			 StartCoroutine(politicas (centro));
			 break;
			case "l5xn0":
			 formText="centro La desconocido";
			 PlayerPrefs.SetString("codigo","l5xn0");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=29;
			 StartCoroutine(politicas (centro));
			 break;
			case "l6zn0":
			 formText="centro La desconocido";
			 PlayerPrefs.SetString("codigo","l6zn0");
			//establecer el valor del centro musical para que la aplicacion ajuste adaptador a cada nombre de central que coincida con lo escrito en el campo de código
			 centro=30;
			 StartCoroutine(politicas (centro));
			 break;

 			// The coroutine starts the download before MostrarAlerta runs. Because HayError is
 			// already false when the download finishes, index 1001 is never read, unless another
 			// attempt sets HayError true in the meantime.
 			default:
			 centro =1001;
			 StartCoroutine(politicas (centro));
			 formText="error desconocido";
			 MostrarAlerta();
			 break;
		}
	}
	
   /// <summary>
   /// Downloads the centre list and copies the attributes of the selected node into PlayerPrefs.
   /// valor must be a boxed int and must be below the number of children of the wrapper element.
   /// </summary>
   public IEnumerator politicas(object valor){
   
  	int i;
  	
		WWW www = new WWW(xmlUrl);
        yield return www;

// A download error sets HayError false, which skips parsing and shows the error box.
if (www.error != null) 
{
         print (www.error);
        HayError = false;
    }       
    if(HayError){         

             
             XmlDocument xml = new XmlDocument();
		    
		     Debug.Log("formateando el xml");
		     xml.LoadXml(www.text);
		   
		     // The last child of the document must be the element named "wrapper". Anything else
		     // stops here and shows the error box.
		     XmlNode wrapperNode = xml.LastChild;

		     Debug.Log("hay error"+wrapperNode);
                             if (wrapperNode.Name != "wrapper")
                             {
                                 Debug.LogError("This is not a wrapper file");
                                 
                                 HayError = false;
                                 yield break;
                             }
                      
                         Debug.Log("got data");

                             int cnodeCount = wrapperNode.ChildNodes.Count;
                             Debug.Log("got "+cnodeCount);
                  
                         for(i=0;i<cnodeCount;i++)
                         {

                            // Reads the child chosen by valor. Every child must carry all the
                            // attributes read below.
                            XmlNode dataNode = wrapperNode.ChildNodes.Item((int)valor);
                            int centro = (int)valor;
							
							string politi = dataNode.Attributes["a884d9804999fc47a3c2694e49ad2536a"].Value;//valor de el informe de privacidad
							
							string imagen = dataNode.Attributes["a089bb98d21539ae2bd53cd39449d57d3a"].Value;//nombre de la imagen
							string nombreCentro = dataNode.Attributes["a61a1ba341547ba668dfdc9c0d9a35070a"].Value;
							string banner = dataNode.Attributes["a12df53fea8b3adfa6c2ec456dd22e204a"].Value;
							string Urlbanner = dataNode.Attributes["a93863bedce4216df10690ae794eff35f"].Value;
							string pancarta = dataNode.Attributes["a747718793614fa330a9b4a5cf5b4479a"].Value;
							string listado = dataNode.Attributes["a5eb22f74ce79631e03403fa06ced4567a"].Value;
							string codigo = dataNode.Attributes["c31d793d51bdc4527bb3e4f3abf76910a"].Value;
							
                           	PlayerPrefs.SetString("imageCentro",imagen);
                           	Debug.Log("no existia el string imagen del centro y ahora esta creado");
                          
                           	PlayerPrefs.SetInt("centro",centro);
                           	Debug.Log("se ha guardado la comprobacion del centro");
                          
                          
                          	PlayerPrefs.SetString("Cbanner",banner);
                           	Debug.Log("no existia el string Cbanner del centro y ahora esta creado");
                           
                           		print("no existia el string Cbanner del centro y ahora esta creado");
                           	PlayerPrefs.SetString("CUrlbanner",Urlbanner);
                           	Debug.Log("no existia el string CUrlbanner del centro y ahora esta creado");
                           
                           		print("no existia el string CUrlbanner del centro y ahora esta creado");
                           
                            // This attribute must hold an integer. Otherwise int.Parse throws, and
                            // the coroutine stops before the remaining preferences are saved and
                            // the scene loads.
                            int pancartaInt = int.Parse(pancarta);
                            PlayerPrefs.SetInt("bannerActivo",pancartaInt);
                            Debug.Log("se ha guardado la comprobacion de pancartas");
                            
                            
                            
                            PlayerPrefs.SetString("url_listado",listado);
                           	Debug.Log("url del listado del concurso");
                           	
                           	//comprobacion del codigo
                           	 PlayerPrefs.SetString("elcodigo",codigo);
                           	Debug.Log("elcodigo");
                           	
                            
							// The privacy text is written only once. Later codes keep the first
							// stored text.
							if (string.IsNullOrEmpty(PlayerPrefs.GetString("privacidad"))){
							
							
							
							PlayerPrefs.SetString("privacidad",politi);
							Debug.Log("no existia el string privacidad y ahora esta creado");
							}else{
							
							print("ya existe ");
							}
							
                           
                            Debug.Log(imagen);
                            Debug.Log(nombreCentro);
                            Debug.Log(banner);
                            Debug.Log(Urlbanner);
                            Debug.Log(pancarta);
                            Debug.Log(listado);
                           
                           
                           cargarEscena();
                          }
                     }
   }
	
	/// <summary>
	/// Clears both fields, then loads the privacy scene.
	/// </summary>
	public void cargarEscena(){
	
		formNick = "";
		formPassword = "";
	
						
		Application.LoadLevel("politicas");
						
						
		
	}
	
	/// <summary>
	/// Setting HayError false makes OnGUI draw the error box.
	/// </summary>
	public void MostrarAlerta(){
	
	HayError=false;
	
	print(HayError);
	
	
	}
	
	
	
	
	public void Start () 
	{ 
		// Keeps the screen on. comprobar may leave this scene immediately, depending on stored
		// preferences.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		comprobar();		
		
	}
	
	public void Update () 
	{
		
	  
	}
	
	
	
	/// <summary>
	/// Computes the layout from the screen size. Until it runs, every size used by OnGUI is zero.
	/// </summary>
	public void Main () 
	{
	
			//conseguir el nivel actual en que se encuentra
			nivel = Application.loadedLevelName;
			print(nivel);
		

		
		
		//el ancho y alto de la pantalla dividido entre 2
		tamano = Screen.width/4;
		// Starts with the error box hidden.
		HayError = true;
		altoPantalla = Screen.height/2;
		anchoPantalla = Screen.width/2;
		// The float divisor keeps the fraction. 1080/2.1 is about 514.3 and position about 270.7,
		// so the code field starts near 269 px from the left.
		anchoGui = Screen.width/2.1f;
		altoGui = Screen.height/8;
		separacion_Y = Screen.height/15;
		fontSize = (int)(anchoGui/20);
		position = anchoGui/1.9f;
		
	
	}

	
	
	
}
