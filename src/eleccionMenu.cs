/*
 * One menu component serves several scenes, branching on the scene name that Main stores in
 * QueNivelEs. Main also sizes the layout from the screen and reads saved values. Start then
 * fetches banner XML and, in the contest scene, posts a form whose reply is saved. OnGUI draws
 * each scene's buttons, which load scenes directly or through cargando. Scenes share data only
 * through PlayerPrefs keys such as codigo, centro and baseDelConcurso.
 */
using System;
[System.Serializable]
public class eleccionMenu : UnityEngine.MonoBehaviour
{
	private float anchoPantalla;
	private float altoPantalla;
	private float anchoGui;
	private float altoGui;
	private float puntos = 10;
	private float position;
	private float separacion_Y;
	/// <summary>
	/// Holds the scene name set in Main. Each OnGUI block, and the contest request in Start, runs
	/// only when it equals one exact name, so nothing is drawn before Main runs.
	/// </summary>
	private string QueNivelEs;
	public UnityEngine.Texture imageLeft;
	public UnityEngine.GUI elboton;
	public int fontSize;
	public UnityEngine.Font fuente;
	public UnityEngine.Texture imagen;
	public UnityEngine.Texture otra;
	public UnityEngine.Texture flecha;
	public Boolean showWindows;
	public Boolean ocultar = true;
	public UnityEngine.GUISkin css;
	public UnityEngine.GUISkin cssMapa;
	public UnityEngine.GUISkin cssConcurso;
	public int tamano;
	/// <summary>
	/// Scroll offset kept between OnGUI calls; BeginScrollView returns the updated offset, which
	/// must be stored back for the view to move.
	/// </summary>
	public UnityEngine.Vector2 barraDeScroll = UnityEngine.Vector2.zero;
	public string TextoConcurso;
	public Boolean HayError;
	public Boolean BdConcurso;
	public int bannerCentro;
	public String xml = "http://goo.gl/ZRgw4Z";
	public UnityEngine.GameObject objetoMostrar;
	public UnityEngine.GameObject objetoOcultar;
	public UnityEngine.GameObject bandera;
	public String miConexion = "http://www.game.example/oto/base.php";
	public string apiSecreto;
	public string elcodigo;
	public int comparar;
	public string TextoUtf8;
	public virtual  void  Start() {
		UnityEngine.Screen.sleepTimeout = UnityEngine.SleepTimeout.NeverSleep;
		// Both branches do the same work, so any comparar of 0 or more becomes the banner index
		// and starts the download; only a negative value skips it.
		if (comparar == 0) {
			this.bannerCentro = comparar;
			StartCoroutine(this.comprobarBanner());
		} else if (comparar > 0) {
			this.bannerCentro = comparar;
			StartCoroutine(this.comprobarBanner());
		}
		if (QueNivelEs == "bdConcurso") {
			StartCoroutine(this.conectarConcurso());
		}
		// The flag object is optional; when assigned, it is shown only while a non-empty code is
		// saved under codigo.
		if (bandera) {
			if (!String.IsNullOrEmpty(UnityEngine.PlayerPrefs.GetString("codigo"))) {
				bandera.SetActive(true);
			} else {
				bandera.SetActive(false);
			}
		}
		// Resets the saved score to 0 each time this component starts.
		UnityEngine.PlayerPrefs.SetInt("puntos", 0);
	}
	
	public virtual  void  Update() {
	}
	/// <summary>
	/// Posts apiSecreto and elcodigo as form fields to miConexion and resumes when the reply
	/// arrives. On error it only prints. Otherwise a non-empty reply is saved under
	/// baseDelConcurso, which the contest scene's OnGUI reads back, so an empty reply keeps any
	/// earlier text.
	/// </summary>
	public virtual  System.Collections.IEnumerator  conectarConcurso() {
		UnityEngine.WWWForm formularion = new UnityEngine.WWWForm();
		formularion.AddField("myform_secretoBase", this.apiSecreto);
		formularion.AddField("myform_elcodigoUser", this.elcodigo);
		UnityEngine.WWW wSinc = new UnityEngine.WWW(this.miConexion, formularion);
		yield return wSinc;
		if (wSinc.error != null) {
			print(wSinc.error);
			print("hay una error de conexion, intentalo mas tarde");
		} else {
			this.TextoConcurso = wSinc.text;
			if (!String.IsNullOrEmpty(this.TextoConcurso)) {
				UnityEngine.PlayerPrefs.SetString("baseDelConcurso", this.TextoConcurso);
				TextoUtf8 = UnityEngine.PlayerPrefs.GetString("baseDelConcurso");
			}
		}
	}
	
	/// <summary>
	/// HayError works as a go-ahead flag. Main sets it true, and a download error or a root not
	/// named wrapper clears it, so parsing runs only after Main and a successful download.
	/// </summary>
	public virtual  System.Collections.IEnumerator  comprobarBanner() {
		UnityEngine.WWW connexion = new UnityEngine.WWW(this.xml);
		yield return connexion;
		if (connexion.error != null) {
			print(connexion.error);
			this.HayError = false;
		}
		if (this.HayError) {
			// LoadXml throws on text that is not well-formed XML, which ends the coroutine there.
			System.Xml.XmlDocument Mixml = new System.Xml.XmlDocument();
			UnityEngine.Debug.Log("formateando el xml");
			Mixml.LoadXml(connexion.text);
			var cabezeraXml = Mixml.LastChild;
			if (cabezeraXml.Name != "wrapper") {
				UnityEngine.Debug.LogError("This is not a wrapper file");
				this.HayError = false;
				yield break;
			}
			UnityEngine.Debug.Log("got data");
			int cnodeCount = cabezeraXml.ChildNodes.Count;
			UnityEngine.Debug.Log("got " + cnodeCount);
			int i = 0;
			// Each pass reads the child at index bannerCentro rather than i, so with three
			// children and bannerCentro 1, the same node's values are stored three times. An index
			// at or past the child count gives a null node, and the attribute reads then throw.
			while (i < cnodeCount) {
				var dataNode = cabezeraXml.ChildNodes.Item(bannerCentro);
				// The five attributes are read by fixed names; a missing one has no entry, so
				// reading its Value throws, as does int.Parse below on non-integer text.
				string activar = dataNode.Attributes["a747718793614fa330a9b4a5cf5b4479a"].Value;
				string banner = dataNode.Attributes["adbf58bc9afd6f9913f5985677342ca6a"].Value;
				string slinbanner = dataNode.Attributes["a93863bedce4216df10690ae794eff35f"].Value;
				string SnombreBanner = dataNode.Attributes["a12df53fea8b3adfa6c2ec456dd22e204a"].Value;
				string Snombrelogo = dataNode.Attributes["a089bb98d21539ae2bd53cd39449d57d3a"].Value;
				int activarInt = int.Parse(activar);
				int bannerInt = int.Parse(banner);
				UnityEngine.PlayerPrefs.SetInt("bannerActivo", activarInt);
				UnityEngine.PlayerPrefs.SetInt("bannerURLActi", bannerInt);
				UnityEngine.PlayerPrefs.SetString("CUrlbanner", slinbanner);
				UnityEngine.PlayerPrefs.SetString("Cbanner", SnombreBanner);
				UnityEngine.PlayerPrefs.SetString("imageCentro", Snombrelogo);
				i++;
			}
		}
	}
	
	public virtual  void  OnGUI() {
		if (QueNivelEs == "mapa") {
			UnityEngine.GUI.skin = this.cssMapa;
			// tamano is Screen.width / 7 in whole pixels. On a 1920-pixel width that is 274, so
			// these fonts become (int)(274 / 3.43) = 79.
			UnityEngine.GUI.skin.label.fontSize = UnityEngine.GUI.skin.box.fontSize = UnityEngine.GUI.skin.button.fontSize = (int)(this.tamano / 3.43f);
			UnityEngine.GUI.skin.button.active.background = (UnityEngine.Texture2D)this.imageLeft;
		}
		if (QueNivelEs == "Menu") {
			UnityEngine.GUI.skin = this.css;
			UnityEngine.GUI.skin.label.fontSize = UnityEngine.GUI.skin.box.fontSize = UnityEngine.GUI.skin.button.fontSize = (int)(this.tamano / 3.43f);
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.anchoPantalla + this.anchoPantalla / 2, 10, this.anchoGui / 2, this.altoGui), "")) {
				UnityEngine.Application.LoadLevel("aviso");
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.anchoPantalla - this.position, this.altoPantalla - this.altoGui / 3, this.anchoGui, this.altoGui), "Participar en concurso")) {
				UnityEngine.Application.LoadLevel("EntradaCodigo");
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.anchoPantalla - this.position, this.altoPantalla + this.altoGui * 1.2f, this.anchoGui, this.altoGui), "Jugar")) {
				UnityEngine.Application.LoadLevel("mapa");
			}
		}
		if (QueNivelEs == "aviso") {
			UnityEngine.GUI.skin = this.css;
			UnityEngine.GUI.skin.label.fontSize = UnityEngine.GUI.skin.box.fontSize = UnityEngine.GUI.skin.textField.fontSize = (int)(this.tamano / 3.43f);
			// Wipes every saved preference through resetear before opening the code entry scene,
			// so the saved code, nick, banner data and level flags are all lost.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.anchoPantalla - this.position / 1.5f, this.altoPantalla + this.altoGui * 2, this.anchoGui / 4, this.altoGui), "")) {
				this.resetear();
				UnityEngine.Application.LoadLevel("EntradaCodigo");
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.anchoPantalla, this.altoPantalla + this.altoGui * 2, this.anchoGui / 4, this.altoGui), "")) {
				UnityEngine.Application.LoadLevel("Menu");
			}
		}
		// A second block for the same scene runs after the first. It sets label and box sizes to
		// tamano / 6 (45 on a 1920-pixel width), while buttons keep the 79 set above.
		if (QueNivelEs == "mapa") {
			UnityEngine.GUI.skin = this.cssMapa;
			UnityEngine.GUI.skin.label.fontSize = UnityEngine.GUI.skin.box.fontSize = UnityEngine.GUI.skin.textField.fontSize = this.tamano / 6;
			UnityEngine.GUI.skin.button.active.background = (UnityEngine.Texture2D)this.imageLeft;
			UnityEngine.GUI.skin.box.active.background = (UnityEngine.Texture2D)this.imagen;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.anchoPantalla + this.position, this.altoPantalla + this.altoGui / 3, this.anchoGui / 1.5f, this.altoGui), "")) {
				StartCoroutine(this.cargando("tiempo60"));
			}
			// The greeting panel and the contest button appear only once a nick is saved under
			// usuarioNick.
			if (!String.IsNullOrEmpty(UnityEngine.PlayerPrefs.GetString("usuarioNick"))) {
				UnityEngine.GUI.Box(new UnityEngine.Rect(-40, this.altoPantalla + this.altoPantalla / 6, this.anchoGui * 4, this.altoGui * 4), this.imagen);
				UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 25, this.altoPantalla + this.altoPantalla / 2.5f, this.anchoGui / 3, this.altoGui), " <i>Bienvenido!</i>");
				UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 22, this.altoPantalla + this.altoPantalla / 1.95f, this.anchoGui / 3, this.altoGui), "<b><color=#800000ff>" + UnityEngine.PlayerPrefs.GetString("nombre") + "</color></b>");
				UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 22, this.altoPantalla + this.altoPantalla / 1.6f, this.anchoGui / 3, this.altoGui), "Nick:<b>" + UnityEngine.PlayerPrefs.GetString("usuarioNick") + "</b>");
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.anchoPantalla / 10, this.altoPantalla - this.altoGui / 10, this.anchoGui / 1.5f, this.altoGui), "")) {
					StartCoroutine(this.cargando("bdConcurso"));
				}
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.anchoPantalla / 10, this.altoPantalla - this.altoGui * 2, this.anchoGui / 1.5f, this.altoGui), "")) {
				StartCoroutine(this.cargando("miniJuegos"));
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.anchoPantalla - this.position * 1.1f, this.altoPantalla + this.altoGui * 3, this.anchoGui, this.altoGui), " ")) {
				UnityEngine.Application.OpenURL("http://www.game.example/index.php?m=serial&id");
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.anchoPantalla + this.position, this.altoPantalla - this.altoGui * 2, this.anchoGui / 1.5f, this.altoGui), "")) {
				StartCoroutine(this.cargando("tutorial"));
			}
		}
		if (QueNivelEs == "bdConcurso") {
			UnityEngine.GUI.skin = this.cssConcurso;
			UnityEngine.GUI.skin.label.fontSize = UnityEngine.GUI.skin.box.fontSize = UnityEngine.GUI.skin.textField.fontSize = this.tamano / 8;
			UnityEngine.GUI.skin.box.active.background = (UnityEngine.Texture2D)this.imagen;
			UnityEngine.GUI.Box(new UnityEngine.Rect(-40, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), this.imagen);
			// The content rectangle is eight screen heights tall inside a 1.2-screen viewport,
			// which leaves the scroll bar room to travel over the six-screen-tall text area.
			this.barraDeScroll = UnityEngine.GUI.BeginScrollView(new UnityEngine.Rect(this.anchoPantalla / 2.4f, this.altoPantalla / 20, this.anchoPantalla * 1.1f, UnityEngine.Screen.height * 1.2f), this.barraDeScroll, new UnityEngine.Rect(this.anchoPantalla / 50, 0, this.anchoPantalla * 1.1f, UnityEngine.Screen.height * 8));
			// The area is refilled from the saved baseDelConcurso value on every repaint, so the
			// edited text returned into TextoUtf8 lasts only until the next frame.
			TextoUtf8 = UnityEngine.GUI.TextArea(new UnityEngine.Rect(this.anchoPantalla / 80, this.altoPantalla / 20, this.anchoPantalla * 1.05f, UnityEngine.Screen.height * 6), UnityEngine.PlayerPrefs.GetString("baseDelConcurso"));
			UnityEngine.GUI.EndScrollView();
			UnityEngine.GUI.Box(new UnityEngine.Rect(this.anchoPantalla + this.position * 1.1f, this.altoPantalla + this.altoGui * 2.3f, this.anchoGui / 2, this.altoGui * 1.3f), this.flecha);
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.anchoPantalla + this.position * 1.1f, this.altoPantalla + this.altoGui * 2.5f, this.anchoGui / 3, this.altoGui), "")) {
				StartCoroutine(this.cargando("mapa"));
			}
		}
	}
	
	public virtual  void  baseConcurso() {
		BdConcurso = true;
	}
	
	/// <summary>
	/// In the contest scene the target loads at once. Elsewhere it first sets verdadero on the
	/// sliderPirata component of objetoMostrar, swaps the two objects and waits two seconds, so
	/// both must be assigned.
	/// </summary>
	public virtual  System.Collections.IEnumerator  cargando(string escena) {
		if (QueNivelEs == "bdConcurso") {
			UnityEngine.Application.LoadLevel(escena);
		} else {
			((sliderPirata)this.objetoMostrar.transform.GetComponent(typeof(sliderPirata))).verdadero = true;
			this.objetoMostrar.SetActive(true);
			this.objetoOcultar.SetActive(false);
			yield return new UnityEngine.WaitForSeconds(2);
			UnityEngine.Application.LoadLevel(escena);
		}
	}
	
	public virtual  void  resetear() {
		UnityEngine.PlayerPrefs.DeleteAll();
	}
	
	public virtual  void  Main() {
		QueNivelEs = UnityEngine.Application.loadedLevelName;
		// These are integer divisions where both sides are ints. On 1920×1080: altoPantalla 540,
		// anchoPantalla and anchoGui 960, altoGui 135, position 480, fontSize 48 and tamano 274.
		altoPantalla = UnityEngine.Screen.height / 2;
		anchoPantalla = UnityEngine.Screen.width / 2;
		anchoGui = UnityEngine.Screen.width / 2;
		altoGui = UnityEngine.Screen.height / 8;
		separacion_Y = UnityEngine.Screen.height / 20;
		this.fontSize = (int)(this.anchoGui / 20);
		position = this.anchoGui / 2;
		this.tamano = UnityEngine.Screen.width / 7;
		HayError = true;
		apiSecreto = "API_SECRET_PLACEHOLDER";
		elcodigo = UnityEngine.PlayerPrefs.GetString("codigo");
		// GetInt returns 0 for a missing key, so without a saved centro the first banner node is
		// used.
		this.comparar = UnityEngine.PlayerPrefs.GetInt("centro");
		// Level 1 is forced to 1 when missing or 0. The Snivel2 and Snivel3 checks write back the
		// 0 they just read, so they only create those keys when absent.
		if (UnityEngine.PlayerPrefs.GetInt("Snivel1") == 0) {
			UnityEngine.PlayerPrefs.SetInt("Snivel1", 1);
		}
		if (UnityEngine.PlayerPrefs.GetInt("Snivel2") == 0) {
			UnityEngine.PlayerPrefs.SetInt("Snivel2", 0);
		}
		if (UnityEngine.PlayerPrefs.GetInt("Snivel3") == 0) {
			UnityEngine.PlayerPrefs.SetInt("Snivel3", 0);
		}
	}
}
