/*
 * Drives the menu scenes through the test engine and checks where each screen leads, what it draws
 * and what it leaves in PlayerPrefs. Each test builds a scene with Escena and a component added by
 * Con, simulates taps with Pulsar and typing with Escribir, and then reads
 * Application.loadedLevelName, PlayerPrefs and the recorded GUI controls. Tests that reach the
 * server first take a mark from Servidor.Log.Count, so Anotado searches only the requests logged
 * after it, and they wait on replies with Esperar. Some tests rebuild a scene several times, so
 * PlayerPrefs left by one step decide what the next step does.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Los menús: intro, menú principal, aviso, código de acceso, política de privacidad, registro y nick.
public class MenusPruebas : Prueba
{
	[Fact]
	public void IntroPideLaPeliculaConSuColorYCargaElMenu()
	{
		video v = Con<video>();
		// The expected movie string shows R, G and B divided by 256, with A passed as given: 128
		// gives 0.500, 64 gives 0.250, 256 gives 1.000 and A = 1 gives 1.000.
		v.R = 128; v.G = 64; v.B = 256; v.A = 1;
		// The first step only requests the movie, and the menu scene loads on the second step.
		Engine.Step();
		Assert.Equal("Oto.mp4 RGBA(0.500, 0.250, 1.000, 1.000) CancelOnInput", Engine.Movies.Single());
		Engine.Step();
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void MenuPrincipalLlevaACadaPantalla()
	{
		// Empty builders are registered for aviso and EntradaCodigo so the menu buttons can load
		// them without building their contents.
		Engine.Scenes["aviso"] = Engine.Scenes["EntradaCodigo"] = () => { };
		// A stored score of 40 must be reset to 0 when the menu opens, and Snivel1 must be set to
		// 1.
		PlayerPrefs.SetInt("puntos", 40);
		Escena("Menu", () => Con<eleccionMenu>());
		Assert.Equal(0, PlayerPrefs.GetInt("puntos"));
		Assert.Equal(1, PlayerPrefs.GetInt("Snivel1"));
		// The first button has an empty label, and Pulsar indexes the buttons 0 to 2 in this
		// order.
		Assert.Equal(new[] { "", "Participar en concurso", "Jugar" }, Controles("Button").Select(b => b.Text));
		foreach (var (boton, escena) in new[] { (0, "aviso"), (1, "EntradaCodigo"), (2, "mapa") })
		{
			// The menu is rebuilt on each pass because each press has already left it for another
			// scene.
			Escena("Menu", () => Con<eleccionMenu>());
			Pulsar(boton);
			Assert.Equal(escena, Application.loadedLevelName);
		}
	}

	[Fact]
	public void LaBanderaSoloSeVeConUnCodigoGuardado()
	{
		GameObject bandera = null;
		// With no saved code the menu hides the flag. In the second run the flag starts inactive
		// and the menu turns it on, because codigo is now set.
		Escena("Menu", () => { bandera = Objeto("bandera"); Con<eleccionMenu>().bandera = bandera; });
		Assert.False(bandera.activeSelf);
		PlayerPrefs.SetString("codigo", "xa0b2");
		Escena("Menu", () => { bandera = Objeto("bandera"); bandera.SetActive(false); Con<eleccionMenu>().bandera = bandera; });
		Assert.True(bandera.activeSelf);
	}

	[Fact]
	public void AvisoBorraTodoYVaAlCodigoOVuelveAlMenu()
	{
		PlayerPrefs.SetString("codigo", "xa0b2");
		// The aviso component sits beside eleccionMenu here. The second pass builds the scene with
		// eleccionMenu alone, and its button 1 returns to Menu.
		Escena("aviso", () => Con<eleccionMenu>().gameObject.AddComponent<aviso>());
		Assert.True(Dibujado("Presiona el dedo sobre la pantalla para avanzar."));
		// Besides moving on to EntradaCodigo, button 0 empties the saved code.
		Pulsar(0);
		Assert.Equal("EntradaCodigo", Application.loadedLevelName);
		Assert.Equal("", PlayerPrefs.GetString("codigo"));
		Escena("aviso", () => Con<eleccionMenu>());
		Pulsar(1);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void UnCodigoConocidoGuardaElCentroYLlevaALaPolitica()
	{
		Escena("EntradaCodigo", () => Con<codigo>());
		Escribir(0, "xa0b2");
		Pulsar(0);
		// The code is checked against the server asynchronously, so the stored centre data is read
		// only after the politicas scene has loaded.
		Assert.True(Esperar(() => Application.loadedLevelName == "politicas"));
		Assert.Equal("xa0b2", PlayerPrefs.GetString("codigo"));
		// A known code stores its centre number, logo, banner, banner link, active banner flag,
		// listing link and privacy text, and elcodigo repeats the code that was entered.
		Assert.Equal(1, PlayerPrefs.GetInt("centro"));
		Assert.Equal("logo.png", PlayerPrefs.GetString("imageCentro"));
		Assert.Equal("banner.png", PlayerPrefs.GetString("Cbanner"));
		Assert.Equal("http://www.game.example/centro/1", PlayerPrefs.GetString("CUrlbanner"));
		Assert.Equal(1, PlayerPrefs.GetInt("bannerActivo"));
		Assert.Equal("http://www.game.example/listado/1", PlayerPrefs.GetString("url_listado"));
		Assert.Equal("xa0b2", PlayerPrefs.GetString("elcodigo"));
		Assert.StartsWith("Politica de privacidad del Centro Dornenex", PlayerPrefs.GetString("privacidad"));
	}

	[Fact]
	public void ElCodigoDelUltimoCentroTieneSuEntradaEnLaLista()
	{
		Escena("EntradaCodigo", () => Con<codigo>());
		// This code maps to centre 30, and both the listing link and the privacy text carry that
		// number.
		Escribir(0, "l6zn0");
		Pulsar(0);
		Assert.True(Esperar(() => Application.loadedLevelName == "politicas"));
		Assert.Equal(30, PlayerPrefs.GetInt("centro"));
		Assert.Equal("l6zn0", PlayerPrefs.GetString("elcodigo"));
		Assert.Equal("http://www.game.example/listado/30", PlayerPrefs.GetString("url_listado"));
		Assert.StartsWith("Politica de privacidad del Centro 30", PlayerPrefs.GetString("privacidad"));
	}

	[Fact]
	public void ElCodigoXk0i2SeGuardaTalCual()
	{
		Escena("EntradaCodigo", () => Con<codigo>());
		// Only the stored code is checked, without waiting for a scene change.
		Escribir(0, "xk0i2");
		Pulsar(0);
		Assert.Equal("xk0i2", PlayerPrefs.GetString("codigo"));
	}

	[Fact]
	public void LaPrivacidadGuardadaNoSeReemplaza()
	{
		Escena("EntradaCodigo", () => Con<codigo>());
		// Privacy text stored before the code is sent survives the server reply, and this code
		// stores centre 0.
		PlayerPrefs.SetString("privacidad", "la de antes");
		Escribir(0, "x00a1");
		Pulsar(0);
		Assert.True(Esperar(() => Application.loadedLevelName == "politicas"));
		Assert.Equal("la de antes", PlayerPrefs.GetString("privacidad"));
		Assert.Equal(0, PlayerPrefs.GetInt("centro"));
	}

	[Theory]
	[InlineData("zzzzz", true)]
	[InlineData("", true)]
	[InlineData("xa0b2", false)]
	public void CodigoNoValidoOSinServidorMuestraElErrorYSeQueda(string codigo, bool conServidor)
	{
		// Three cases must show the same error: an unknown code, an empty code, and a valid code
		// with the server turned off by SinServidor.
		if (!conServidor) SinServidor();
		Escena("EntradaCodigo", () => Con<codigo>());
		// The error is absent before any attempt, so its later appearance can only come from the
		// press.
		Assert.False(Dibujado("Código no válido"));
		Escribir(0, codigo);
		Pulsar(0);
		Assert.True(Esperar(() => Dibujado("Código no válido o No tiene conexion a internet")));
		// Running half a second longer shows that the error never turns into a delayed scene
		// change.
		Engine.Run(0.5f);
		Assert.Equal("EntradaCodigo", Application.loadedLevelName);
	}

	[Fact]
	public void TrasUnCodigoErroneoUnoBuenoLlevaALaPolitica()
	{
		Escena("EntradaCodigo", () => Con<codigo>());
		// After a failed attempt the same field and button still work for a second try.
		Escribir(0, "zz999");
		Pulsar(0);
		Escribir(0, "xa0b2");
		Pulsar(0);
		Assert.True(Esperar(() => Application.loadedLevelName == "politicas"));
		Assert.Equal("xa0b2", PlayerPrefs.GetString("codigo"));
	}

	[Fact]
	public void CodigoSegundoBotonVuelveAlMenu()
	{
		Escena("EntradaCodigo", () => Con<codigo>());
		Pulsar(1);
		// Button 1 here loads the scene named menu in lower case.
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void AlEmpezarElCodigoSigueSegunLoGuardado()
	{
		// With name, surname and accepted policy stored, the start goes straight to mapa.
		PlayerPrefs.SetString("nombre", "Ana"); PlayerPrefs.SetString("apellido", "Gil"); PlayerPrefs.SetInt("AceptoPoliticas", 1);
		Escena("EntradaCodigo", () => Con<codigo>());
		Engine.Step();
		Assert.Equal("mapa", Application.loadedLevelName);
		// With the policy accepted but no name or surname, the start goes to usuario instead.
		PlayerPrefs.DeleteKey("nombre"); PlayerPrefs.DeleteKey("apellido");
		Escena("EntradaCodigo", () => Con<codigo>());
		Engine.Step();
		Assert.Equal("usuario", Application.loadedLevelName);
		// With the policy not accepted, the saved code is cleared as soon as the scene is built,
		// before any step.
		PlayerPrefs.SetInt("AceptoPoliticas", 0); PlayerPrefs.SetString("codigo", "xa0b2");
		Escena("EntradaCodigo", () => Con<codigo>());
		Assert.Equal("", PlayerPrefs.GetString("codigo"));
	}

	[Fact]
	public void EntradaCodigoYDatosLlevanALaPolitica()
	{
		// This EntradaCodigo shows a single button labelled Codigo, which loads politicas at once
		// without a request.
		Escena("EntradaCodigo", () => Con<EntradaCodigo>());
		Assert.Equal("Codigo", Controles("Button").Single().Text);
		Pulsar(0);
		Assert.Equal("politicas", Application.loadedLevelName);

		int marca = Servidor.Log.Count;
		datos d = null;
		// A reference to datos is kept so its formText can be read after the reply.
		Escena("login", () => d = Con<datos>());
		Escribir(0, "pirata");
		Escribir(1, "secreta");
		Pulsar(0);
		Assert.True(Esperar(() => Application.loadedLevelName == "politicas"));
		Assert.Equal("Bienvenido", d.formText);
		// The login post sends a fixed hash field followed by the nick and password typed into
		// fields 0 and 1, and the success reply sets formText to Bienvenido.
		Assert.Contains("myform_hash=hashcode&myform_nick=pirata&myform_pass=secreta", Anotado(marca));
	}

	[Fact]
	public void DatosConPoliticaAceptadaVaALaPresentacionYSinEllaLoBorraTodo()
	{
		// comprobar is called directly, with no scene. With AceptoPoliticas unset it clears the
		// saved code, and once that key is 1 the presentacion scene loads on the next step.
		datos d = Con<datos>();
		PlayerPrefs.SetString("codigo", "xa0b2");
		d.comprobar();
		Assert.Equal("", PlayerPrefs.GetString("codigo"));
		PlayerPrefs.SetInt("AceptoPoliticas", 1);
		d.comprobar();
		Engine.Step();
		Assert.Equal("presentacion", Application.loadedLevelName);
	}

	[Fact]
	public void PoliticaMuestraElTextoYAceptarLlevaAlRegistro()
	{
		PlayerPrefs.SetString("privacidad", "Tus datos son tuyos.");
		Escena("politicas", () => Con<politicas>());
		// The stored privacy text fills the only text area. Button 1 asks to quit the application,
		// and button 0 stores acceptance and moves to usuario.
		Assert.Equal("Tus datos son tuyos.", Controles("TextArea").Single().Text);
		Pulsar(1);
		Assert.True(Engine.QuitRequested);
		Pulsar(0);
		Assert.Equal(1, PlayerPrefs.GetInt("AceptoPoliticas"));
		Assert.Equal("usuario", Application.loadedLevelName);
	}

	[Fact]
	public void PoliticaSinTextoVuelveAlCodigo()
	{
		Escena("politicas", () => Con<politicas>());
		// With no stored privacy text the scene sends the player to entradaCodigo after one step.
		Engine.Step();
		Assert.Equal("entradaCodigo", Application.loadedLevelName);
	}

	[Fact]
	public void LeerXMLTitulaLaVentanaYGuiGuardaLoEscrito()
	{
		Con<leerXML>();
		Engine.Step();
		// With no privacy text the window title shows the no-connection message, and Engine.Reset
		// clears the scene before the second setup.
		Assert.Equal("En estos momentos no hay conexion intentelo de nuevo mas tarde", Controles("Window").Single().Text);
		Engine.Reset();
		PlayerPrefs.SetString("privacidad", "Politica");
		Con<leerXML>();
		// gui supplies the text area that starts with the terms text, and typing into field 0
		// replaces it on the next step.
		gui g = Con<gui>();
		Engine.Step();
		Assert.Equal("Politica", Controles("Window").Single().Text);
		Assert.StartsWith("Puedes utilizar nuestros servicios", Controles("TextArea").Single().Text);
		Escribir(0, "texto nuevo");
		Engine.Step();
		Assert.Equal("texto nuevo", Controles("TextArea").Single().Text);
	}

	static void Rellenar(string nombre, string apellidos, string correo, string dia, string mes, string ano)
	{
		// Field indexes follow the form order: name, surnames, email, day, month and year.
		string[] valores = { nombre, apellidos, correo, dia, mes, ano };
		for (int i = 0; i < valores.Length; i++) Escribir(i, valores[i]);
	}

	[Fact]
	public void RegistroValidoSeEnviaSeGuardaYLlevaAlMapa()
	{
		PlayerPrefs.SetString("codigo", "xa0b2");
		PlayerPrefs.SetString("apellido", "Previo");
		int marca = Servidor.Log.Count;
		Escena("usuario", () => Con<usuarioDatos>());
		Rellenar("Ana", "Garcia Lopez", "ana@correo.example", "05", "03", "2001");
		Pulsar(0);
		Assert.True(Esperar(() => Application.loadedLevelName == "mapa"));
		Assert.Contains("POST http://www.juegos.example/registro/insertar.php", Anotado(marca));
		// The registration post sends name, surnames, the three date parts, the saved code and the
		// email, in that order.
		Assert.Contains("myform_nombre=Ana&myform_apellidos=Garcia Lopez&myform_edadDia=05&myform_edadMes=03&myform_edadAno=2001&myform_codigo=xa0b2&myform_correo=ana@correo.example", Anotado(marca));
		Assert.Equal("Ana", PlayerPrefs.GetString("nombre"));
		// nombre, ano and correo are stored from the form, but apellido keeps the value it held
		// before.
		Assert.Equal("Previo", PlayerPrefs.GetString("apellido"));
		Assert.Equal("2001", PlayerPrefs.GetString("ano"));
		Assert.Equal("ana@correo.example", PlayerPrefs.GetString("correo"));
	}

	/// <summary>
	/// Each row breaks one rule, and the expected message is the one for its first failure: a
	/// two-letter name, a one-digit day or a two-digit year.
	/// </summary>
	[Theory]
	[InlineData("An", "Uno", "a@b", "05", "03", "2001", "Rellena todos los <b>campos</b>, <i>Gracias!</i>")]
	[InlineData("Ana", "Dos", "a@b", "5", "03", "2001", "El <b>dia</b> o <b>Mes</b> no tiene el formato adecuado, <i>recuerda!</i> 01-01-2014, <i>Gracias!</i>")]
	[InlineData("Ana", "Tres", "a@b", "05", "03", "01", "el <b>Año</b> no tiene el formato adecuado, <i>recuerda!</i> 2014, <i>Gracias!</i>")]
	public void RegistroMuestraElPrimerFalloYNoEnvia(string nombre, string apellidos, string correo, string dia, string mes, string ano, string mensaje)
	{
		int marca = Servidor.Log.Count;
		Escena("usuario", () => Con<usuarioDatos>());
		Rellenar(nombre, apellidos, correo, dia, mes, ano);
		Pulsar(0);
		Engine.Step();
		Assert.Equal(mensaje, Controles("Box").Single().Text);
		Assert.Equal("usuario", Application.loadedLevelName);
		Engine.Run(0.5f);
		// Each row has its own surname, so its absence from the log after half a second shows the
		// form was never posted.
		Assert.DoesNotContain("myform_apellidos=" + apellidos + "&", Anotado(marca));
	}

	[Fact]
	public void RegistroDeUnNoRegistradoVuelveAlFinDePartidaYSinServidorSeQueda()
	{
		// With noregistrado set, a successful registration goes to gameOver instead of mapa.
		PlayerPrefs.SetInt("noregistrado", 1);
		Escena("usuario", () => Con<usuarioDatos>());
		Rellenar("Ana", "Garcia", "a@b", "05", "03", "2001");
		Pulsar(0);
		Assert.True(Esperar(() => Application.loadedLevelName == "gameOver"));
		// Without the server the second attempt stays on usuario, the stored name is still the one
		// from the first attempt, and button 1 then leads to mapa.
		SinServidor();
		Escena("usuario", () => Con<usuarioDatos>());
		Rellenar("Eva", "Garcia", "a@b", "05", "03", "2001");
		Pulsar(0);
		Engine.Run(1);
		Assert.Equal("usuario", Application.loadedLevelName);
		Assert.Equal("Ana", PlayerPrefs.GetString("nombre"));
		Pulsar(1);
		Assert.Equal("mapa", Application.loadedLevelName);
	}

	[Fact]
	public void NickEnviaElPerfilYGuardaLaRespuesta()
	{
		PlayerPrefs.SetString("nombre", "Ana");
		PlayerPrefs.SetString("apellido", "Garcia Lopez");
		PlayerPrefs.SetString("codigo", "xa0b2");
		int marca = Servidor.Log.Count;
		// nick sends its request as soon as it is added, with the space removed from the surname,
		// and it stores the nick from the reply in usuarioNick.
		Con<nick>();
		Assert.True(Esperar(() => PlayerPrefs.GetString("usuarioNick") != ""));
		Assert.Equal("pirata7", PlayerPrefs.GetString("usuarioNick"));
		Assert.Contains("myform_secretoUser=YOUR_SECRET_HERE&myform_nombreUser=Ana&myform_apellidoUser=GarciaLopez", Anotado(marca));
	}
}
