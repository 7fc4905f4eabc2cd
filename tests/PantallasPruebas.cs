/*
 * Drives the menu, contest, banner, game-over, credits, level-complete and death screens through
 * the shared Prueba helpers. Each test builds objects in code, or loads a scene whose builder
 * lambda is passed to Escena, then advances the engine with Step or Run. It then checks what OnGUI
 * drew, which scene is loaded, the stored PlayerPrefs and the requests the substitute server
 * logged. Button indices given to Pulsar follow draw order, so they depend on the order in which a
 * screen draws its buttons. Tests that talk to the server read Servidor.Log.Count first, so
 * Anotado returns only their own requests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// El mapa, el concurso, los datos del centro, banner y logo, fin de partida, créditos, nivel
// superado, muerte y mensajes.
public class PantallasPruebas : Prueba
{
	/// <summary>
	/// Set only inside Mapa's scene builder, so they hold objects from the most recent load of the
	/// map; each later Mapa call replaces them.
	/// </summary>
	GameObject carga, islas;
	GUIText linea;

	/// <summary>
	/// Registers and loads the map scene. The menu gets the load panel to show and the islands
	/// object to hide, and the slider watches the message text's transform. The panel starts
	/// inactive so a test can see a button press switch it on.
	/// </summary>
	void Mapa()
	{
		Escena("mapa", () =>
		{
			eleccionMenu menu = Con<eleccionMenu>();
			linea = Objeto("mensajes").AddComponent<GUIText>();
			linea.gameObject.AddComponent<mensajes>();
			sliderPirata slider = Con<sliderPirata>("carga");
			slider.miCaja = -9;
			slider.veo = linea.transform;
			carga = slider.gameObject;
			carga.SetActive(false);
			islas = Objeto("islas");
			menu.objetoMostrar = carga;
			menu.objetoOcultar = islas;
		});
	}

	[Fact]
	public void MapaMuestraLaCargaYLlevaAlNivelDosSegundosDespues()
	{
		Mapa();
		// Four buttons are expected while no nick is saved; the tests below use indices 0 to 3.
		Assert.Equal(4, Controles("Button").Length);
		Assert.False(Dibujado("Bienvenido"));
		// Button 0 should swap the panels at once but delay the scene change: after 1 second the
		// map is still loaded, and after 2.1 seconds in total the first level is.
		Pulsar(0);
		Assert.True(carga.activeSelf);
		Assert.False(islas.activeSelf);
		Engine.Run(1);
		Assert.Equal(-0.3f, carga.transform.position.z, 1);
		Assert.StartsWith("<i><b>", linea.text);
		Assert.Equal("mapa", Application.loadedLevelName);
		Engine.Run(1.1f);
		Assert.Equal("tiempo60", Application.loadedLevelName);
	}

	[Fact]
	public void CadaBotonDelMapaLlevaASuEscenaYConNickSaludaYOfreceElConcurso()
	{
		// Each case reloads the map so the previous scene change does not carry over; 2.1 seconds
		// covers the same delay as button 0.
		foreach (var (boton, escena) in new[] { (1, "miniJuegos"), (3, "tutorial") })
		{
			Mapa();
			Pulsar(boton);
			Engine.Run(2.1f);
			Assert.Equal(escena, Application.loadedLevelName);
		}
		Mapa();
		// With no nick saved, button 2 opens an external address instead of loading a scene;
		// Single also checks that no other address was opened during the test.
		Pulsar(2);
		Assert.Equal("http://www.game.example/index.php?m=serial&id", Engine.OpenedURLs.Single());
		// Saving a name and a nick before reloading makes the map show a greeting, and button 1
		// then leads to the contest scene instead of the mini games.
		PlayerPrefs.SetString("nombre", "Ana");
		PlayerPrefs.SetString("usuarioNick", "pirata7");
		Mapa();
		Assert.True(Dibujado("Bienvenido!"));
		Assert.True(Dibujado("<b><color=#800000ff>Ana</color></b>"));
		Assert.True(Dibujado("Nick:<b>pirata7</b>"));
		Pulsar(1);
		Engine.Run(2.1f);
		Assert.Equal("bdConcurso", Application.loadedLevelName);
	}

	[Fact]
	public void CandadosPerlasYBotonDelMapa()
	{
		// With level 2 unlocked, the padlock flagged for level 2 should hide itself on the first
		// step while the level 3 padlock stays visible.
		PlayerPrefs.SetInt("Snivel2", 1);
		pasardenivel candado2 = Con<pasardenivel>();
		candado2.nivel2 = true;
		pasardenivel candado3 = Con<pasardenivel>();
		candado3.nivel3 = true;
		Engine.Step();
		Assert.False(candado2.gameObject.activeSelf);
		Assert.True(candado3.gameObject.activeSelf);

		tiempoEspera espera = null;
		// Loading this scene is expected to unlock level 3 by itself. The fade and wait components
		// start disabled so the test can see a touch enable the wait.
		Escena("perlaConseguida2", () =>
		{
			GameObject fundido = Objeto("fundido");
			fundido.AddComponent<fundidosdePantallas>().texturaParaFundido = Textura();
			espera = fundido.AddComponent<tiempoEspera>();
			espera.escenas = "mapa";
			espera.enabled = fundido.GetComponent<fundidosdePantallas>().enabled = false;
			Con<functionCamera>().fundido = fundido.transform;
		});
		Assert.Equal(1, PlayerPrefs.GetInt("Snivel3"));
		// A single began touch for one frame, cleared right after so later steps do not see it
		// again.
		Input.touches = new[] { new Touch { phase = TouchPhase.Began } };
		Engine.Step();
		Input.touches = new Touch[0];
		Assert.True(espera.enabled);
		// The wait is expected to end between 3.9 and 4.1 seconds after the touch.
		Engine.Run(3.9f);
		Assert.Equal("perlaConseguida2", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("mapa", Application.loadedLevelName);

		// The other pearl scene should reset the level 3 flag to 0.
		Escena("perlaConseguida", () => Con<functionCamera>());
		Assert.Equal(0, PlayerPrefs.GetInt("Snivel3"));
		Con<BotonIrMapa>();
		Engine.Step();
		Pulsar(0);
		Assert.Equal("mapa", Application.loadedLevelName);
	}

	[Fact]
	public void ConcursoGuardaYMuestraElTextoYVuelveAlMapaEnseguida()
	{
		PlayerPrefs.SetString("codigo", "xa0b2");
		// Log position taken before the scene loads, so Anotado returns only the requests made
		// from here on.
		int marca = Servidor.Log.Count;
		Escena("bdConcurso", () => Con<eleccionMenu>());
		// The download runs in the background; Esperar steps frames until the text is stored or 10
		// seconds pass.
		Assert.True(Esperar(() => PlayerPrefs.GetString("baseDelConcurso") != ""));
		Assert.StartsWith("Concurso de primavera", PlayerPrefs.GetString("baseDelConcurso"));
		// One more step so OnGUI draws the newly stored text in the text area.
		Engine.Step();
		Assert.StartsWith("Concurso de primavera", Controles("TextArea").Single().Text);
		// Checks the form fields posted with the request, including the saved code.
		Assert.Contains("myform_secretoBase=API_SECRET_PLACEHOLDER&myform_elcodigoUser=xa0b2", Anotado(marca));
		Pulsar(0);
		Assert.Equal("mapa", Application.loadedLevelName);
	}

	[Fact]
	public void ConcursoSinServidorConservaElTextoAnterior()
	{
		// Points requests at a port nobody listens on, so the download fails and the text saved
		// earlier must still be shown.
		SinServidor();
		PlayerPrefs.SetString("baseDelConcurso", "el de ayer");
		Escena("bdConcurso", () => Con<eleccionMenu>());
		Engine.Run(1);
		Assert.Equal("el de ayer", Controles("TextArea").Single().Text);
	}

	[Fact]
	public void DatosDelCentroYBannerDelNivel()
	{
		// With centre 2 chosen, the menu is expected to fetch the centre data and store the banner
		// flags, the banner address and both image names as PlayerPrefs.
		PlayerPrefs.SetInt("centro", 2);
		int marca = Servidor.Log.Count;
		Escena("Menu", () => Con<eleccionMenu>());
		Assert.True(Esperar(() => PlayerPrefs.GetString("imageCentro") != ""));
		Assert.Equal(1, PlayerPrefs.GetInt("bannerActivo"));
		Assert.Equal(0, PlayerPrefs.GetInt("bannerURLActi"));
		Assert.Equal("http://www.game.example/centro/2", PlayerPrefs.GetString("CUrlbanner"));
		Assert.Equal("banner.png", PlayerPrefs.GetString("Cbanner"));
		Assert.Equal("logo.png", PlayerPrefs.GetString("imageCentro"));

		// The banner component in a level scene stores entries under keys b1 to b17; waiting on
		// b17 waits for the last of them.
		Escena("nivel2", () => Con<banner>());
		Assert.True(Esperar(() => PlayerPrefs.GetString("b17") != ""));
		Assert.Contains("GET http://www.banner-feed.example/feed/xmlBanner.php?aedefg14rr=3", Anotado(marca));
		Assert.Equal("n2b1", PlayerPrefs.GetString("b1"));
		Assert.Equal("n2b17", PlayerPrefs.GetString("b17"));
	}

	[Fact]
	public void BannerYLogoDescarganLaImagenDelCentro()
	{
		// Image names and the banner flag are preset so the three components can download without
		// the menu; all three textures must arrive before the checks.
		PlayerPrefs.SetString("Cbanner", "banner.png");
		PlayerPrefs.SetInt("bannerURLActi", 1);
		PlayerPrefs.SetString("imageCentro", "logo.png");
		GUITexture bannerTextura = Con<GUITexture>();
		bannerTextura.gameObject.AddComponent<bannerLogo>();
		GUITexture logoTextura = Con<GUITexture>();
		logoTextura.gameObject.AddComponent<logo>();
		GUITexture centroTextura = Con<GUITexture>();
		centroTextura.gameObject.AddComponent<logoCentro>();
		Engine.Step();
		Assert.True(Esperar(() => bannerTextura.texture && logoTextura.texture && centroTextura.texture));
		Assert.Equal(4, centroTextura.texture.width);
		Assert.Equal(2, centroTextura.texture.height);
		// Each texture's name is the address it was downloaded from, which shows that each
		// component builds its path from the saved image name.
		Assert.Equal("http://www.games-portal.example/centro/banner/banner.png", bannerTextura.texture.name);
		Assert.Equal("http://www.games-portal.example/centro/imagelogo/logo.png", logoTextura.texture.name);
	}

	[Fact]
	public void SinImagenDelCentroElPlanoSeOcultaYElBannerApagadoTambien()
	{
		// With no image names saved, both image components are expected to disable their
		// renderers, and the banner switch hides its object while bannerActivo is 0.
		Renderer plano = Con<Renderer>();
		plano.gameObject.AddComponent<logoCentro>();
		Renderer otro = Con<Renderer>();
		otro.gameObject.AddComponent<logo>();
		activarBanner apagado = Con<activarBanner>();
		Engine.Step();
		Assert.False(plano.enabled);
		Assert.False(otro.enabled);
		Assert.False(apagado.gameObject.activeSelf);
		// Setting the flag only affects a switch created after it, so a new one is made and
		// stepped.
		PlayerPrefs.SetInt("bannerActivo", 1);
		activarBanner encendido = Con<activarBanner>();
		Engine.Step();
		Assert.True(encendido.gameObject.activeSelf);
	}

	[Fact]
	public void BannerOnOffSaleTrasSuTiempoAbreSuDireccionYSeCierra()
	{
		PlayerPrefs.SetString("CUrlbanner", "http://www.game.example/centro/1");
		PlayerPrefs.SetInt("bannerActivo", 1);
		// With tiempo 2, the banner should move up by desplazar after 2 seconds and add a second
		// button; button 0 opens the saved address and button 1 closes it.
		bannerOnOff b = Con<bannerOnOff>();
		b.tiempo = 2;
		b.desplazar = 3;
		Engine.Step();
		Assert.Single(Controles("Button"));
		Engine.Run(2);
		Assert.Equal(new Vector3(0.04f, 3, 0), b.transform.position);
		Assert.Equal(2, Controles("Button").Length);
		Pulsar(0);
		Assert.Equal("http://www.game.example/centro/1", Engine.OpenedURLs.Single());
		// Closing moves the banner to y -2 and leaves a single button.
		Pulsar(1);
		Engine.Step();
		Assert.Equal(-2, b.transform.position.y);
		Assert.Single(Controles("Button"));
	}

	[Fact]
	public void BannerOnOffApagadoNoSale()
	{
		// Without bannerActivo saved, the banner should stay at the origin even after its time has
		// passed.
		PlayerPrefs.SetString("CUrlbanner", "http://www.game.example/centro/0");
		bannerOnOff b = Con<bannerOnOff>();
		b.tiempo = 1;
		Engine.Run(1.5f);
		Assert.Equal(Vector3.zero, b.transform.position);
	}

	/// <summary>
	/// Loads the game-over scene with three named backgrounds and a Plane renderer; Fondo reads the
	/// applied name to tell which background is showing.
	/// </summary>
	gameOver FinDePartida()
	{
		gameOver fin = null;
		Escena("gameOver", () =>
		{
			fin = Con<gameOver>();
			fin.imagen = Textura("imagen");
			fin.otra = Textura("otra");
			fin.SinRegist = Textura("SinRegist");
			Con<Renderer>("Plane");
		});
		return fin;
	}

	/// <summary>
	/// Name of the main texture on the Plane, used to tell the three gameOver textures apart.
	/// </summary>
	static string Fondo() { return GameObject.Find("Plane").renderer.material.mainTexture.name; }

	[Fact]
	public void FinDePartidaEnviaLosPuntosYMuestraElAviso()
	{
		// With the privacy key set, four buttons appear; whether sending posts anything depends on
		// a saved name, as the test without registration shows.
		PlayerPrefs.SetString("privacidad", "p");
		PlayerPrefs.SetInt("puntos", 120);
		PlayerPrefs.SetString("nombre", "Ana");
		PlayerPrefs.SetString("apellido", "Gil Paz");
		int marca = Servidor.Log.Count;
		FinDePartida();
		Assert.True(Dibujado("Total: 120 Puntos:"));
		Assert.Equal("imagen", Fondo());
		Assert.Equal(new[] { "Enviar Puntos", "Jugar de nuevo", "Salir", "Ver Clasificacion" }, Controles("Button").Select(b => b.Text));
		Pulsar(0);
		Assert.True(Esperar(() => Dibujado("Puntos Enviados!!")));
		// The surname is posted with its space removed, and the mail and code fields are sent with
		// no value.
		Assert.Contains("myform_apellidoUser=GilPaz&myform_correoUser=&myform_codigoUser=&myform_puntos=120", Anotado(marca));
		Assert.Equal("otra", Fondo());
		Assert.Equal("Continuar", Controles("Button").Single().Text);
		// Continuar returns to the first panel after one more step.
		Pulsar(0);
		Engine.Step();
		Assert.True(Dibujado("Enviar Puntos"));
	}

	[Fact]
	public void FinDePartidaSusOtrosBotones()
	{
		PlayerPrefs.SetString("privacidad", "p");
		PlayerPrefs.SetInt("puntos", 120);
		PlayerPrefs.SetString("url_listado", "http://www.game.example/listado/1");
		FinDePartida();
		// Buttons are pressed from last to first so each press still finds the same indices; play
		// again comes last because it changes the scene.
		Pulsar(3);
		Assert.Equal("http://www.game.example/listado/1", Engine.OpenedURLs.Single());
		Pulsar(2);
		Assert.True(Engine.QuitRequested);
		Pulsar(1);
		// Playing again also resets the stored points.
		Assert.Equal(0, PlayerPrefs.GetInt("puntos"));
		Assert.Equal("mapa", Application.loadedLevelName);
	}

	[Fact]
	public void FinDePartidaSinRegistroPideElRegistroYNoEnvia()
	{
		PlayerPrefs.SetString("privacidad", "p");
		PlayerPrefs.SetInt("puntos", 120);
		int marca = Servidor.Log.Count;
		FinDePartida();
		Pulsar(0);
		// Without a name saved, sending marks the player as unregistered and loads the
		// registration scene; a one-second wait confirms no points were posted.
		Assert.Equal(1, PlayerPrefs.GetInt("noregistrado"));
		Assert.Equal("usuario", Application.loadedLevelName);
		Assert.False(Esperar(() => Anotado(marca).Contains("myform_puntos"), 1));
	}

	[Fact]
	public void FinDePartidaSinPoliticaSoloMuestraElPanelSinRegistro()
	{
		// Without the privacy key only two buttons and the SinRegist background are shown, so
		// button 0 is play again.
		PlayerPrefs.SetInt("puntos", 30);
		FinDePartida();
		Assert.True(Dibujado("Total: 30 Puntos:"));
		Assert.Equal(new[] { "Jugar de nuevo", "Salir" }, Controles("Button").Select(b => b.Text));
		Assert.Equal("SinRegist", Fondo());
		Pulsar(0);
		Assert.Equal("mapa", Application.loadedLevelName);
	}

	[Fact]
	public void CreditosDibujanYElTextoSube()
	{
		// Screen.width is 1280 from the base constructor, so the first line is expected at x = 10
		// + 1280 / 1.9 / 2 ≈ 346.8, and the font size at (int)(336.8 / 11) = 30. With velocidad 2,
		// the text object rises 2 units in 1 second.
		Con<creditos>();
		GUIText texto = Con<GUIText>();
		fuenteTexto sube = Con<fuenteTexto>();
		sube.objetos = new[] { texto.gameObject };
		sube.velocidad = 2;
		Engine.Run(1);
		GUIEntry[] lineas = Controles("TextField");
		Assert.Equal(9, lineas.Length);
		Assert.Equal("<i><b> OTO LA GRAN AVENTURA </b></i>", lineas[0].Text);
		Assert.Equal(10 + 1280 / 1.9f / 2, lineas[0].Rect.x, 1);
		Assert.Equal((int)(1280 / 1.9f / 2 / 11), texto.fontSize);
		Assert.Equal(2, sube.transform.position.y, 1);
	}

	[Fact]
	public void NivelSuperadoMuestraPuntosYNivelYSigue()
	{
		// Level 2 and 300 points are saved; after the 2-second descanzo the next scene is expected
		// to be tiempo2.
		PlayerPrefs.SetInt("nivel", 2);
		PlayerPrefs.SetInt("puntos", 300);
		fuenteNumero n = Con<fuenteNumero>();
		n.descanzo = 2;
		Con<centrarGui>();
		Engine.Step();
		Assert.True(Dibujado("Puntuacion:300"));
		Assert.True(Dibujado("Enhorabuena Nivel 2 superado!!"));
		Assert.True(Dibujado("Puntuacion:10"));
		Engine.Run(2);
		Assert.Equal("tiempo2", Application.loadedLevelName);
	}

	[Fact]
	public void NivelSuperadoSinNivelGuardadoLoPoneAUno()
	{
		// With no level saved, the component stores 1 and shows 0 points.
		Con<fuenteNumero>();
		Engine.Step();
		Assert.Equal(1, PlayerPrefs.GetInt("nivel"));
		Assert.True(Dibujado("Enhorabuena Nivel 1 superado!!"));
		Assert.True(Dibujado("Puntuacion:0"));
	}

	[Fact]
	public void MuerteYMensajes()
	{
		// With tiempo 3, no scene has been loaded at 2.9 seconds, and gameOver is loaded by 3.1
		// seconds.
		Con<muerte>().tiempo = 3;
		Con<guiMuerte>();
		Con<consejos>();
		GUIText tiempo = Con<GUIText>();
		tiempo.gameObject.AddComponent<tiempoTexto>();
		GUIText aviso = Con<GUIText>();
		mensajes m = aviso.gameObject.AddComponent<mensajes>();
		Engine.Step();
		// vermensaje is called directly; the text shown must be one of the entries in the
		// component's ii list.
		m.vermensaje();
		Assert.True(Dibujado("Oh no!!!"));
		Assert.True(Dibujado("Empuja los objetos para protegerte de los peligros"));
		Assert.True(Dibujado("como los bariles, pirañas y peces Globos"));
		Assert.Equal("<i><b>Tiempo restante</b></i>", tiempo.text);
		Assert.Contains(aviso.text, m.ii);
		Engine.Run(2.9f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("gameOver", Application.loadedLevelName);
	}
}
