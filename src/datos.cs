/*
 * A code-entry screen that posts a nick and a password to a login URL. comprobar sends users who
 * already accepted the policies to "presentacion" and otherwise wipes PlayerPrefs. OnGUI's send
 * button starts the Login coroutine, and a successful reply loads "politicas". Every OnGUI
 * rectangle uses layout fields that only Main fills from the screen size.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class datos : MonoBehaviour {
	
	//variables privadas
	 private float anchoPantalla;
	 private float altoPantalla;
	 private float anchoGui;
	 private float altoGui;
	 private float puntos = 10;
	 private float position;
	 private float separacion_Y;
	 private float tiempo = 5;
	
	//variables publicas
	public int fontSize;
	public Font fuente;
	public Texture imagen;
	public string nivel;
	
	
	//formuarios HTML
	private string formNick = "";
	private string formPassword = "";
	//formuarios internos
	public string formText = "";
	
	public string URL = "http://login.example/connect.php";
	
	
	public string hash = "hashcode";
	
	
	public void comprobar () {
			float check = 0;
			//comprobamos si acepto el formulario de términos y condiciones
			check = PlayerPrefs.GetInt("AceptoPoliticas");
			print("el valor de chek es "+check);
			if (check == 1 ){
  				Application.LoadLevel("presentacion");
  				}else{
  				PlayerPrefs.DeleteAll();
  				}
}
		
	
	public void OnGUI () {
		GUI.Label(new Rect(anchoPantalla-anchoGui/2, altoPantalla-separacion_Y*8, anchoGui, altoGui), "Introduzca su Código:");
			formNick = GUI.TextField( new Rect( anchoPantalla - (position), altoPantalla - (separacion_Y*5), anchoGui, altoGui-separacion_Y), formNick);
			formPassword = GUI.TextField( new Rect( anchoPantalla - (position), altoPantalla - (separacion_Y*3), anchoGui, altoGui-separacion_Y), formPassword);
			if (GUI.Button(new Rect((anchoPantalla - position), altoPantalla + altoGui*2,  anchoGui, altoGui-separacion_Y),"Enviar")){
				StartCoroutine(Login());
			
			}
			GUI.TextArea( new Rect(anchoPantalla-anchoGui/2, altoPantalla, anchoGui, altoGui), formText);
		}
	
	public IEnumerator Login () 
	{
		WWWForm form = new WWWForm();
		

		form.AddField( "myform_hash", hash );
		form.AddField( "myform_nick", formNick );
		form.AddField( "myform_pass", formPassword );
		
		WWW w = new WWW(URL, form);
       	yield return w;

       	// Any reply without a transport error counts as success; the reply text is not inspected
       	// before the scene loads.
       	if (w.error == null) 
    	
    	{
    	
        formText = w.text;
        w.Dispose();
        cargarEscena();

 		} else {
        print (w.error);
        w.Dispose();
        }
		
	}
	
	public void cargarEscena(){
	
		formNick = "";
		formPassword = "";
	
		Application.LoadLevel("politicas");
						
						
		
	}
	
	
	
	public void Main () 
	{
	
			//conseguir el nivel actual en que se encuentra
			nivel = Application.loadedLevelName;
			print(nivel);
		
		
		
		
		//el ancho y alto de la pantalla dividido entre 2
		
		altoPantalla = Screen.height/2;
		// Integer division truncates before storing: on 1024x768, altoPantalla 384, anchoGui 512,
		// altoGui 96, separacion_Y 38 (768/20 = 38.4 cut down), position 256.
		anchoPantalla = Screen.width/2;
		anchoGui = Screen.width/2;
		altoGui = Screen.height/8;
		separacion_Y = Screen.height/20;
		fontSize = (int)(anchoGui/20);
		position = anchoGui/2;
		
	
	}

	
	
	
}
