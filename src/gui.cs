/*
 * Shows a long editable Spanish text inside a scrolling GUI area. Main derives layout sizes from
 * the screen dimensions and reads the integer stored under "insertado" in PlayerPrefs. OnGUI sizes
 * the scroll view and text area from anchoGui and altoGui on each GUI pass and writes the player's
 * edits back to innerText.
 */
using UnityEngine;

public class gui : MonoBehaviour {
	
	private float anchoPantalla;
	private float altoPantalla;
	private float anchoGui;
	private float altoGui;
	private float puntos;
	public int fontSize;
	public Font fuente;
	private float position;
	private float separacion_Y;
	public int  codigo;
	public GUISkin MenuSkin;
	public Vector2 scrollViewVector = Vector2.zero;
	/// <summary>
	/// Default content of the text area, a long Spanish privacy-policy text. Because the field is
	/// public and serialized, a value set on the component in the Inspector replaces this
	/// initializer.
	/// </summary>
	public string innerText = "Puedes utilizar nuestros servicios de muchas maneras, tanto " +
		"para buscar y compartir información como para comunicarte con otros usuarios o para crear contenido nuevo. Cuando compartes datos con nosotros (por ejemplo, al crear una cuenta de Google), podemos mejorar aún más esos servicios para mostrarte resultados de búsqueda y anuncios más relevantes y ayudarte a ponerte en contacto con otros usuarios o compartir de forma más rápida y sencilla. Como usuario de nuestros servicios, queremos informarte claramente acerca de cómo utilizamos tus datos y cómo puedes proteger tu privacidad.esente Política de privacidad describe: qué datos recogemos y los fines para los que llevamos a cabo su recogida,cómo utilizamos esos datos,las opciones que ofrecemos, incluyendo cómo acceder a los datos y actualizarlos.Hemos intentado que esta información sea lo más sencilla posible, pero si no estás familiarizado con términos como cookies, direcciones IP, etiquetas de píxeles y navegadores, consulta en primer lugar estos términos clave. Tu privacidad es importante para Google, por lo que te recomendamos que te familiarices con nuestras prácticas, tanto si acabas de empezar a utilizar Google como si llevas mucho tiempo usándolo, y que consultes esta página si tienes alguna pregunta. Datos recogidos por Google La recogida de datos se realiza para mejorar el servicio que ofrecemos a todos nuestros usuarios (desde aspectos básicos como deducir el idioma que hablan hasta aspectos más complejos como determinar qué anuncios les puedan resultar más útiles o qué usuarios son más importantes para ellos en la Web). La recogida de datos se lleva a cabo de dos formas: Información que nos facilitas. Por ejemplo, para usar muchos servicios debes registrarte para obtener una cuenta de Google. durante este proceso te pediremos determinados datos personales como, por ejemplo, tu nombre, dirección de correo electrónico, número de teléfono o los datos de tu tarjeta de crédito. Para aprovechar al máximo las funciones de compartir que te ofrecemos, es posible que también te pidamos que crees un perfil de Google público, que podrá incluir tu nombre y fotografía. Datos que obtenemos a través de la utilización de nuestros servicios. Podremos recoger datos acerca de qué servicios utilizas y de cómo los utilizas, por ejemplo, cuando visites una página web que emplee nuestros servicios publicitarios o cuando visualices nuestros anuncios y nuestro contenido e interactúes con ellos. Estos datos incluyen: Datos sobre el dispositivo Podremos recoger datos específicos sobre tu dispositivo (como, por ejemplo, el modelo de equipo, la versión del sistema operativo, los identificadores únicos y los datos sobre la red móvil, incluyendo el número de teléfono). Google podrá asociar los identificadores de tu dispositivo o tu número de teléfono con tu cuenta de Google. Datos de registro Cada vez que uses nuestros servicios o que consultes nuestro contenido, es posible que obtengamos y que almacenemos determinada información en los registros del servidor de forma automática. Estos datos podrán incluir: información detallada sobre cómo utilizas nuestro servicio (por ejemplo, tus consultas de búsqueda), datos telefónicos como, por ejemplo, tu número de teléfono, el número de la persona que realiza la llamada, los números de desvío, la hora y fecha de las llamadas, la duración de las llamadas, información sobre el enrutamiento de mensajes SMS y tipos de llamadas, la dirección IP, información relativa a tu dispositivo como, por ejemplo, fallos, actividad del sistema, ajustes del hardware, tipo de navegador, idioma del navegador, fecha y hora de tu solicitud y URL de referencia, cookies, que permitirán identificar tu navegador o tu cuenta de Google. Datos sobre tu ubicación física Al utilizar un servicio de Google que pueda registrar tu ubicación física, podremos llevar a cabo la recogida y el tratamiento de datos acerca de tu ubicación real como, por ejemplo, las señales de GPS enviadas por un dispositivo móvil. También podremos utilizar diferentes tecnologías para determinar la ubicación, como los datos de los sensores del dispositivo que proporcionen, por ejemplo, información sobre los puntos de acceso Wi-Fi y las antenas de telefonía móvil más cercanos. Números exclusivos de aplicación Algunos servicios incluyen un número exclusivo de aplicación. Este número y la información sobre la instalación (por ejemplo, el tipo de sistema operativo o el número de versión de la aplicación) se pueden enviar a Google al instalar o desinstalar este servicio o cuando el servicio establece contacto con los servidores de forma periódica para, por ejemplo, buscar actualizaciones automáticas. Almacenamiento local Podremos recoger y almacenar datos (incluyendo datos de carácter personal) de forma local en el dispositivo utilizando mecanismos, como el almacenamiento web del navegador (incluyendo HTML 5) y memorias caché de datos de aplicaciones. Cookies e identificadores anónimos Utilizamos diferentes tecnologías para recoger y almacenar datos cuando accedes a un servicio de Google, incluyendo el envío de una o varias cookies o de identificadores anónimos a tu dispositivo. También utilizamos las cookies y los identificadores anónimos cuando interactúas con los servicios que ofrecemos a nuestros partners, como los servicios de publicidad o las funciones de Google que pueden aparecer en otras páginas web. ";
	/// <summary>
	/// Assigned to the active skin's textArea style in OnGUI, so it sets the font, colours and
	/// wrapping that the text area is drawn with.
	/// </summary>
	public GUIStyle style;
	// Use this for initialization
	public gui() { // Constructor
		puntos = 10;
	}
	
	void OnGUI()
	{
		// Begin the ScrollView
		scrollViewVector = GUI.BeginScrollView(new Rect(anchoGui/2, altoGui, anchoGui, altoGui*2), scrollViewVector, new Rect(0, 0, anchoGui, altoGui*2));
		
		// Put something inside the ScrollView
		GUI.skin.textArea = style;
		// TextArea returns the possibly edited string. Assigning it back keeps the player's edits
		// across GUI passes; without it, each pass would draw the unchanged text again.
		innerText = GUI.TextArea (new Rect (0, 0, anchoGui, altoGui*2), innerText);
		
		// End the ScrollView
		GUI.EndScrollView();
	}
	
	void Main()
	{
		// PlayerPrefs.GetInt returns 0 when "insertado" has never been stored.
		this.codigo = PlayerPrefs.GetInt("insertado");
		altoPantalla = Screen.height / 2;
		// The screen sizes are ints, so the division truncates before conversion to float; a
		// 1921-pixel-wide screen still gives 960 here and for anchoGui.
		anchoPantalla = Screen.width / 2;
		anchoGui = Screen.width / 2;
		// An eighth of the height, 135 on a 1080-pixel screen; OnGUI doubles it for the scroll
		// view and text area heights.
		altoGui =Screen.height / 8;
		separacion_Y = Screen.height/20;		
		// Truncated to an int, for example 960/20 = 48 on a 1920-wide screen.
		fontSize = (int)(anchoGui/20);
		// Half of anchoGui, 480 on a 1920-wide screen, the same x that OnGUI uses for the scroll
		// view.
		position = anchoGui/2;
	}
}
