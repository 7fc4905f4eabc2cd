/// <summary>
/// Shows a registration form, checks only the lengths of its fields, and posts them as a form to
/// URL. On a reply without error it saves them to PlayerPrefs and changes scene. Main fills in the
/// layout sizes and formCodigo, which OnGUI and Login use, so it must run before the form is drawn.
/// OnGUI draws six text fields and two buttons: one starts the Login coroutine, the other goes to
/// the map without sending. When a check fails, Login sets errorUno and clears HayError, which
/// makes OnGUI draw the alert box.
/// </summary>
[System.Serializable]
public class usuarioDatos : UnityEngine.MonoBehaviour {
	private float anchoPantalla;
	public int fontSize;
	public UnityEngine.Font fuente;
	public UnityEngine.Texture imagen;
	public string nivel;
	private float altoPantalla;
	private float anchoGui;
	private float altoGui;
	private float puntos;
	private float position;
	private float separacion_Y;
	private float tiempo = 5f;
	private string resultado;
	public UnityEngine.GUISkin MenuSkin;
	public UnityEngine.GUISkin AlertSkin;
	public float tamano;
	/// <summary>
	/// The alert box is drawn while this is false. Main sets it to true, a failed check in Login
	/// sets it to false, and a successful send sets it to true again.
	/// </summary>
	public bool HayError;
	public string validacion = "Rellena todos los campos, Gracias";
	public string errorUno;
	/// <summary>
	/// The constructor sets this to the 33 characters of validacion, so the alert box is 33 × 8 =
	/// 264 pixels wide.
	/// </summary>
	public int dimenciones;
	private string formNombre = string.Empty;
	private string formApellidos = string.Empty;
	private string formEdadDia = string.Empty;
	private string formEdadMes = string.Empty;
	private string formEdadAno = string.Empty;
	private string formCorreo = string.Empty;
	/// <summary>
	/// Has no text field of its own; Main loads it from the stored codigo, and Login sends it
	/// unchanged.
	/// </summary>
	private string formCodigo;
	public string formText = string.Empty;
	public string URL = "http://www.juegos.example/registro/insertar.php";
	public string hash = "hashcode";

	public usuarioDatos()
	{
		dimenciones = validacion.Length;
	}

	public virtual void comprobar()
	{
		// A missing key reads as 0, so only a stored 1 loads the map; any other value leaves the
		// current scene.
		float aceptoPoliticas;
		aceptoPoliticas = UnityEngine.PlayerPrefs.GetInt("AceptoPoliticas");
		if (aceptoPoliticas == 1)
		{
			UnityEngine.Application.LoadLevel("mapa");
		}
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = MenuSkin;
		// tamano is Screen.width / 4. On a screen 1200 pixels wide it is 300, which gives a font
		// size of 50 here and 33 under AlertSkin.
		UnityEngine.GUI.skin.label.fontSize = UnityEngine.GUI.skin.box.fontSize = UnityEngine.GUI.skin.button.fontSize = UnityEngine.GUI.skin.textField.fontSize = (int)tamano / 6;
		formNombre = UnityEngine.GUI.TextField(new UnityEngine.Rect(anchoPantalla - position, altoPantalla - separacion_Y * 7.8f, anchoGui, altoGui - separacion_Y), formNombre);
		formApellidos = UnityEngine.GUI.TextField(new UnityEngine.Rect(anchoPantalla - position, altoPantalla - separacion_Y * 5.3f, anchoGui, altoGui - separacion_Y), formApellidos);
		formCorreo = UnityEngine.GUI.TextField(new UnityEngine.Rect(anchoPantalla - position, altoPantalla, anchoGui, altoGui - separacion_Y), formCorreo);
		// Day, month and year share one row; the year field is wider, anchoGui / 4.5 against
		// anchoGui / 6.5.
		formEdadDia = UnityEngine.GUI.TextField(new UnityEngine.Rect(anchoPantalla - position / 1.4f, altoPantalla - separacion_Y * 2.8f, anchoGui / 6.5f, altoGui - separacion_Y), formEdadDia);
		formEdadMes = UnityEngine.GUI.TextField(new UnityEngine.Rect(anchoPantalla - position / 4.4f, altoPantalla - separacion_Y * 2.8f, anchoGui / 6.5f, altoGui - separacion_Y), formEdadMes);
		formEdadAno = UnityEngine.GUI.TextField(new UnityEngine.Rect(anchoPantalla * 1.15f, altoPantalla - separacion_Y * 2.8f, anchoGui / 4.5f, altoGui - separacion_Y), formEdadAno);
		// The skin is switched after the text fields are drawn, so while an error shows, only the
		// alert box and the two buttons use AlertSkin.
		if (!HayError)
		{
			UnityEngine.GUI.skin = AlertSkin;
			UnityEngine.GUI.skin.label.fontSize = UnityEngine.GUI.skin.box.fontSize = UnityEngine.GUI.skin.button.fontSize = UnityEngine.GUI.skin.textField.fontSize = (int)tamano / 9;
			UnityEngine.GUI.Box(new UnityEngine.Rect(anchoPantalla * 1.5f, altoPantalla - separacion_Y * 3.8f, dimenciones * 8, altoPantalla), errorUno);
		}
		// Both buttons have empty captions, so how they look comes from the active skin. Each
		// click starts another Login run.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(anchoPantalla - position, altoPantalla + altoGui * 1.1f, anchoGui, altoGui * 1.1f), string.Empty))
		{
			StartCoroutine_Auto(Login());
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(anchoPantalla - position, altoPantalla + altoGui * 2.3f, anchoGui, altoGui * 1.1f), string.Empty))
		{
			UnityEngine.Application.LoadLevel("mapa");
		}
	}

	/// <summary>
	/// The form is built before the checks. Name, surname and email each need at least 3
	/// characters, day and month exactly 2, and year exactly 4; the content is not checked, so a
	/// day of "ab" passes and "5" fails. Only the first failing check sets errorUno, and nothing is
	/// sent when any check fails.
	/// </summary>
	public virtual System.Collections.IEnumerator Login()
	{
		UnityEngine.WWWForm form = new UnityEngine.WWWForm();
		form.AddField("myform_hash", hash);
		form.AddField("myform_nombre", formNombre);
		form.AddField("myform_apellidos", formApellidos);
		form.AddField("myform_edadDia", formEdadDia);
		form.AddField("myform_edadMes", formEdadMes);
		form.AddField("myform_edadAno", formEdadAno);
		form.AddField("myform_codigo", formCodigo);
		form.AddField("myform_correo", formCorreo);
		int cNombre = formNombre.Length;
		UnityEngine.MonoBehaviour.print(cNombre);
		if (formNombre.Length < 3 || formApellidos.Length < 3 || formCorreo.Length < 3)
		{
			UnityEngine.MonoBehaviour.print("Rellena todos los campos, Gracias");
			errorUno = "Rellena todos los <b>campos</b>, <i>Gracias!</i>";
			HayError = false;
		}
		else if (formEdadDia.Length > 2 || formEdadDia.Length < 2 || formEdadMes.Length > 2 || formEdadMes.Length < 2)
		{
			UnityEngine.MonoBehaviour.print("falta la fecha de Nacimiento dia o Mes");
			errorUno = "El <b>dia</b> o <b>Mes</b> no tiene el formato adecuado, <i>recuerda!</i> 01-01-2014, <i>Gracias!</i>";
			HayError = false;
		}
		else if (formEdadAno.Length > 4 || formEdadAno.Length < 4)
		{
			UnityEngine.MonoBehaviour.print("falta la fecha de Nacimiento el Año, <i>recuerda!</i> 00-00-0000, <i>Gracias!</i>");
			errorUno = "el <b>Año</b> no tiene el formato adecuado, <i>recuerda!</i> 2014, <i>Gracias!</i>";
			HayError = false;
		}
		else
		{
			// The coroutine waits for the reply. An error is only printed, which leaves the form
			// filled and HayError unchanged so the user can press again.
			UnityEngine.WWW w = new UnityEngine.WWW(URL, form);
			yield return w;
			if (w.error != null)
			{
				UnityEngine.MonoBehaviour.print(w.error);
			}
			else
			{
				HayError = true;
				cargarEscena();
			}
		}
	}

	/// <summary>
	/// Stores each field only while its key is still empty, so the first successful registration on
	/// a device is kept and later ones do not overwrite it. It then empties the form and picks the
	/// next scene from noregistrado.
	/// </summary>
	public virtual void cargarEscena()
	{
		int noregistrado;
		// Both branches leave noregistrado equal to the stored noregistrado value; only 1 leads to
		// gameOver, anything else to the map.
		if (UnityEngine.PlayerPrefs.GetInt("noregistrado") == 0)
		{
			UnityEngine.PlayerPrefs.SetInt("noregistrado", 0);
			noregistrado = UnityEngine.PlayerPrefs.GetInt("noregistrado");
		}
		else
		{
			noregistrado = UnityEngine.PlayerPrefs.GetInt("noregistrado");
		}
		if (string.IsNullOrEmpty(UnityEngine.PlayerPrefs.GetString("nombre")))
		{
			UnityEngine.PlayerPrefs.SetString("nombre", formNombre);
		}
		UnityEngine.MonoBehaviour.print(formNombre);
		UnityEngine.MonoBehaviour.print(formApellidos);
		UnityEngine.MonoBehaviour.print(formEdadDia);
		UnityEngine.MonoBehaviour.print(formEdadMes);
		UnityEngine.MonoBehaviour.print(formEdadAno);
		UnityEngine.MonoBehaviour.print(formCorreo);
		UnityEngine.MonoBehaviour.print(formCodigo);
		if (string.IsNullOrEmpty(UnityEngine.PlayerPrefs.GetString("apellido")))
		{
			UnityEngine.PlayerPrefs.SetString("apellido", formApellidos);
		}
		if (string.IsNullOrEmpty(UnityEngine.PlayerPrefs.GetString("dia")))
		{
			UnityEngine.PlayerPrefs.SetString("dia", formEdadDia);
			UnityEngine.MonoBehaviour.print(UnityEngine.PlayerPrefs.GetString("dia"));
		}
		if (string.IsNullOrEmpty(UnityEngine.PlayerPrefs.GetString("mes")))
		{
			UnityEngine.PlayerPrefs.SetString("mes", formEdadMes);
			UnityEngine.MonoBehaviour.print(UnityEngine.PlayerPrefs.GetString("mes"));
		}
		if (string.IsNullOrEmpty(UnityEngine.PlayerPrefs.GetString("ano")))
		{
			UnityEngine.PlayerPrefs.SetString("ano", formEdadAno);
			UnityEngine.MonoBehaviour.print(UnityEngine.PlayerPrefs.GetString("ano"));
		}
		if (string.IsNullOrEmpty(UnityEngine.PlayerPrefs.GetString("correo")))
		{
			UnityEngine.PlayerPrefs.SetString("correo", formCorreo);
		}
		if (string.IsNullOrEmpty(UnityEngine.PlayerPrefs.GetString("codigo")))
		{
			UnityEngine.PlayerPrefs.SetString("codigo", formCodigo);
		}
		// The fields are cleared only after their values have been copied into PlayerPrefs.
		formNombre = string.Empty;
		formApellidos = string.Empty;
		formEdadDia = string.Empty;
		formEdadMes = string.Empty;
		formEdadAno = string.Empty;
		formCorreo = string.Empty;
		formCodigo = string.Empty;
		if (noregistrado == 1)
		{
			UnityEngine.Application.LoadLevel("gameOver");
		}
		else
		{
			UnityEngine.Application.LoadLevel("mapa");
		}
	}

	/// <summary>
	/// Screen.height / 2, Screen.width / 4, Screen.height / 8 and Screen.height / 20 use integer
	/// division, so remainders are dropped: a width of 1201 still gives tamano 300.
	/// </summary>
	public virtual void Main()
	{
		nivel = UnityEngine.Application.loadedLevelName;
		tamano = UnityEngine.Screen.width / 4;
		HayError = true;
		altoPantalla = UnityEngine.Screen.height / 2;
		anchoPantalla = UnityEngine.Screen.width / 2;
		anchoGui = UnityEngine.Screen.width / 2.1f;
		altoGui = UnityEngine.Screen.height / 8;
		separacion_Y = UnityEngine.Screen.height / 20;
		fontSize = (int)anchoGui / 20;
		position = anchoGui / 1.9f;
		// cargarEscena writes this value back to codigo only when that key is empty.
		formCodigo = UnityEngine.PlayerPrefs.GetString("codigo");
	}
}
