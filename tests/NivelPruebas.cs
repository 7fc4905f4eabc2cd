/*
 * Plays level scenes around an octopus object that carries puntos, and checks scoring, lives,
 * keys, doors, fades and level endings. PruebaNivel.Nivel builds each scene with the octopus, its
 * score texts, the lives texture, two fade objects linked through tiempoVidasPuntos, the two door
 * components and a shark, and it assigns all of them to puntos fields. Tests then move the octopus
 * onto tagged boxes with Tocar and read the results. The score lives in the static
 * puntos.marcador, which Nivel resets before building the scene, so tests may set it directly
 * afterwards. Results come from PlayerPrefs, Application.loadedLevelName, GUI controls and
 * component state.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Jugar un nivel: el pulpo (etiqueta pulpo) con sus puntos, vidas, llaves, puertas y el final.
public abstract class PruebaNivel : Prueba
{
	/// <summary>
	/// The puntos component on the octopus, with its fields filled inside the Nivel scene builder.
	/// </summary>
	protected puntos pulpo;
	protected GameObject fundido, siguiente, cuerpo, tiburon;
	protected ae puertaI, puertaD;
	protected GUITexture vidas;
	/// <summary>
	/// Counter that gives each Tocar a fresh x position, so no two touched boxes in one test share
	/// a spot.
	/// </summary>
	int sitio;

	// El pulpo en una escena, con lo que puntos busca o tiene asignado.
	protected void Nivel(string escena, System.Action mas = null)
	{
		// marcador is static, so it must be reset here or an earlier test's score would carry into
		// this one.
		puntos.marcador = 0;
		Escena(escena, () =>
		{
			cuerpo = Objeto("pulpo_cuerpo");
			cuerpo.AddComponent<Renderer>().material.color = Color.white;
			Con<AudioSource>("SonidoGanaVidas");
			pulpo = Caja("pulpo", "pulpo", Vector3.zero).AddComponent<puntos>();
			// Every effect field points at the same prefab transform.
			pulpo.choque = pulpo.golpeEnemigo = pulpo.ExploMina = pulpo.puntoDiez = pulpo.puntoCinco = pulpo.CojerPerla = pulpo.premiollave = Prefab().transform;
			pulpo.puntuacion = Texto<GuiTextPuntos>("puntuacion");
			pulpo.estrellas = Texto<GuiTextPuntos>("estrellas");
			pulpo.caracol = Texto<GuiTextPuntos>("caracol");
			pulpo.gambas = Texto<GuiTextPuntos>("gambas");
			pulpo.monedas = Texto<contarMoneda>("monedas");
			vidas = Con<GUITexture>("vidas");
			GuiTexture cuadro = vidas.gameObject.AddComponent<GuiTexture>();
			// One texture per lives count checked by the tests, plus vidas? for other counts: 13
			// lives minus one enemy leaves 12, and the test then expects vidas?.
			cuadro.someTexture = Textura("vidas?");
			cuadro.someTexture7 = Textura("vidas7");
			cuadro.someTexture9 = Textura("vidas9");
			cuadro.someTexture10 = Textura("vidas10");
			cuadro.someTexture11 = Textura("vidas11");
			pulpo.restarVida = vidas.gameObject;
			fundido = Fundido("fundido");
			fundido.AddComponent<GUIText>();
			siguiente = Fundido("siguiente");
			// tiempoVidasPuntos on the first fade is linked to the octopus and to the second fade,
			// whose tiempoEspera loads tiempo2 once enabled.
			tiempoVidasPuntos cuenta = fundido.AddComponent<tiempoVidasPuntos>();
			cuenta.conexion = pulpo.transform;
			cuenta.fundido = siguiente.transform;
			pulpo.fundido = fundido.transform;
			puertaI = Con<ae>("puertaI");
			puertaD = Con<ae>("puertaD");
			pulpo.puertaI = puertaI.transform;
			pulpo.puertaD = puertaD.transform;
			tiburon = Objeto("tiburon");
			pulpo.tiburon = tiburon;
			// The extra action runs last inside the builder, so it can use fundido, siguiente and
			// the other fields already set.
			if (mas != null) mas();
		});
	}

	// El fundido de pantalla con su espera hasta la escena tiempo2, los dos apagados.
	static GameObject Fundido(string nombre)
	{
		GameObject g = Objeto(nombre);
		fundidosdePantallas f = g.AddComponent<fundidosdePantallas>();
		f.texturaParaFundido = Textura(nombre);
		f.EntradaFundido = false;
		f.playOnAwake = true;
		tiempoEspera espera = g.AddComponent<tiempoEspera>();
		espera.tiempo = 3;
		espera.escenas = "tiempo2";
		// Both components start disabled, and the tests expect gameplay events to enable them,
		// after which tiempo2 loads once the three-second wait ends.
		f.enabled = espera.enabled = false;
		return g;
	}

	static GameObject Texto<T>(string nombre) where T : Component
	{
		GameObject g = Objeto(nombre);
		g.AddComponent<GUIText>();
		g.AddComponent<T>();
		return g;
	}

	// Lleva el pulpo hasta un objeto nuevo con esa etiqueta y nombre, y deja correr un paso.
	protected GameObject Tocar(string tag, string nombre = "cosa")
	{
		// The pre-increment gives x = 10, 20, 30 and so on across successive calls in one test.
		Vector3 donde = new Vector3(10 * ++sitio, 0, 0);
		GameObject cosa = Caja(nombre, tag, donde, true);
		pulpo.transform.position = donde;
		Engine.Step();
		return cosa;
	}

	protected static float Puntos { get { return puntos.marcador; } }
	/// <summary>
	/// Two untouched keys far up the y axis. While both exist the tiempo60 doors stay shut, and
	/// removing one opens them.
	/// </summary>
	protected static void DosLlaves()
	{
		Caja("una", "llave", new Vector3(0, 100, 0), true);
		Caja("otra", "llave", new Vector3(0, 110, 0), true);
	}

	protected static void Destroy(Object o) { Object.Destroy(o); }

}

public class NivelPruebas : PruebaNivel
{
	[Fact]
	public void LaLlaveDaSuLlaveYDiezPuntosAlTocarla()
	{
		Nivel("nivel3");
		// The key starts three units away on z, so the first step does not pick it up, and moving
		// the octopus onto it does.
		GameObject llave = Caja("llave", "llave", new Vector3(0, 0, 3), true);
		llave.AddComponent<destruirLlave>();
		Engine.Step();
		Assert.Equal(0, pulpo.llaveRecojida);
		pulpo.transform.position = new Vector3(0, 0, 3);
		Engine.Step();
		Assert.Equal(1, pulpo.llaveRecojida);
		Assert.Equal(10, Puntos);
		Assert.Equal("10", pulpo.puntuacion.guiText.text);
		// Half a second later destruirLlave has removed the key, and four Box controls with empty
		// text are drawn.
		Engine.Run(0.5f);
		Assert.False(llave);
		Assert.Equal(new[] { "", "", "", "" }, Controles("Box").Select(c => c.Text));
	}

	[Fact]
	public void CadaRecogidaSumaLoSuyo()
	{
		Nivel("nivel3");
		// Expected gains are 10 for maspuntos, caracol and estrellita, 5 for gamba, 1 for moneda
		// and otra, and 0 for the rest, so the total is 10+10+10+5+1+1 = 37.
		foreach (var (tag, suma) in new[] { ("maspuntos", 10), ("caracol", 10), ("estrellita", 10), ("gamba", 5), ("moneda", 1), ("otra", 1), ("detector1", 0), ("barrilExplo", 0), ("barriles2", 0), ("sonido", 0), ("noPuntua", 0), ("objetosNormales", 0) })
		{
			float antes = Puntos;
			Tocar(tag);
			Assert.True(antes + suma == Puntos, tag);
		}
		Assert.Equal("1", pulpo.caracol.guiText.text);
		Assert.Equal("1", pulpo.estrellas.guiText.text);
		Assert.Equal("1", pulpo.gambas.guiText.text);
		// The coin counter shows 1, because only the moneda tag counts as a coin even though otra
		// also scores a point.
		Assert.Equal("1", pulpo.monedas.guiText.text);
		Assert.Equal("37", pulpo.puntuacion.guiText.text);
	}

	[Fact]
	public void ElTesoroDa237DesdeElTercero()
	{
		Nivel("nivel3");
		Tocar("tresor");
		Tocar("tresor");
		// The first two treasures give nothing, and the third adds 237 at once.
		Assert.Equal(0, Puntos);
		Tocar("tresor");
		Assert.Equal(237, Puntos);
	}

	[Fact]
	public void LaPerlaDa50GuardaYLanzaElFundidoQueCargaLaEscena()
	{
		Nivel("nivel3");
		Tocar("perla");
		Assert.Equal(50, Puntos);
		Assert.Equal(50, PlayerPrefs.GetInt("puntos"));
		// The pearl enables both the wait and the fade on the first fade object.
		Assert.True(fundido.GetComponent<tiempoEspera>().enabled);
		Assert.True(fundido.GetComponent<fundidosdePantallas>().enabled);
		Engine.Step();
		float alfa = Controles("Texture").Single(t => t.Image == "fundido").Color.a;
		Engine.Run(1.5f);
		float despues = Controles("Texture").Single(t => t.Image == "fundido").Color.a;
		// Fade alpha must grow by more than 0.4 over 1.5 seconds, and after three seconds in all
		// tiempo2 loads, matching tiempoEspera.tiempo = 3.
		Assert.True(despues > alfa + 0.4f, alfa + " -> " + despues);
		Engine.Run(1.5f);
		Assert.Equal("tiempo2", Application.loadedLevelName);
	}

	[Fact]
	public void LaPerlaEnLaConchaNoLanzaElFundido()
	{
		// In concha_1, with a disabled tiempoPuntos on the fade object, the pearl still saves 50
		// points but leaves the wait disabled.
		Nivel("concha_1", () => { fundido.AddComponent<tiempoPuntos>(); fundido.GetComponent<tiempoPuntos>().enabled = false; });
		Tocar("perla");
		Assert.Equal(50, PlayerPrefs.GetInt("puntos"));
		Assert.False(fundido.GetComponent<tiempoEspera>().enabled);
	}

	[Fact]
	public void UnaVidaExtraJustoEnCadaUmbralSoloEnSusNiveles()
	{
		foreach (int umbral in new[] { 100, 1000, 2000, 3000, 3500, 4000 })
		{
			Nivel("tiempo60", DosLlaves);
			// Each threshold is approached from one point below, and one coin gives an eleventh
			// life with the vidas11 texture.
			puntos.marcador = umbral - 1;
			Tocar("moneda");
			Assert.True(11 == pulpo.vidaJugador, "moneda hasta " + umbral);
			Assert.Equal("vidas11", vidas.texture.name);
		}
		Nivel("nivel2-2");
		// In nivel2-2, 95 + 10 passes 100 and also grants the life.
		puntos.marcador = 95;
		Tocar("maspuntos");
		Assert.Equal(11, pulpo.vidaJugador);
		Nivel("nivel3");
		puntos.marcador = 99;
		Tocar("moneda");
		Assert.Equal(10, pulpo.vidaJugador);
		Nivel("tiempo60", DosLlaves);
		// Starting at 100, a coin to 101 crosses no threshold, so lives stay at 10.
		puntos.marcador = 100;
		Tocar("moneda");
		Assert.Equal(10, pulpo.vidaJugador);
	}

	[Fact]
	public void LasVentanasDePuntosSubenYSeVan()
	{
		PuntosDiez diez = Con<PuntosDiez>();
		diez.gameObject.AddComponent<GUIText>();
		diez.transform.position = new Vector3(0.5f, 1, 0);
		PuntosCinco cinco = Con<PuntosCinco>();
		cinco.gameObject.AddComponent<GUIText>();
		cinco.transform.position = new Vector3(0.5f, 0.5f, 0);
		Engine.Step();
		// After one step PuntosDiez has risen 0.03 in y and PuntosCinco has moved 0.005 in x. The
		// font size is 1280 / 4 / 3.43 = 93.29, truncated to 93.
		Assert.Equal(1.03f, diez.transform.position.y, 3);
		Assert.Equal(0.505f, cinco.transform.position.x, 3);
		Assert.Equal((int)(1280 / 4 / 3.43f), diez.guiText.fontSize);
		Engine.Run(1);
		// Both score popups remove themselves within one second.
		Assert.False(diez);
		Assert.False(cinco);
	}

	[Fact]
	public void UnEnemigoQuitaUnaVidaParpadeaYCambiaElCuadro()
	{
		Nivel("nivel3");
		Tocar("enemigo");
		Assert.Equal(9, pulpo.vidaJugador);
		Assert.Equal("vidas9", vidas.texture.name);
		// An enemy hides the body at once. It reappears within 0.1 s tinted red and returns to
		// white after a second.
		Assert.False(cuerpo.renderer.enabled);
		Engine.Run(0.1f);
		Assert.True(cuerpo.renderer.enabled);
		Assert.Equal(Color.red, cuerpo.renderer.material.color);
		Engine.Run(1);
		Assert.Equal(Color.white, cuerpo.renderer.material.color);
		Tocar("enemigo2", "mina");
		Tocar("objetosNormales", "mina");
		// A mina named box tagged enemigo2 and another tagged objetosNormales each cost one more
		// life, taking 9 down to 7.
		Assert.Equal(7, pulpo.vidaJugador);
		Assert.Equal("vidas7", vidas.texture.name);
		pulpo.vidaJugador = 13;
		Tocar("enemigo");
		Assert.Equal("vidas?", vidas.texture.name);
	}

	[Fact]
	public void SinVidasGuardaLosPuntosYCargaLaMuerte()
	{
		Nivel("nivel3");
		pulpo.vidaJugador = 1;
		puntos.marcador = 33;
		Tocar("barrilExplo");
		// At one life, the barrel saves the current score of 33 and loads muerte.
		Assert.Equal(33, PlayerPrefs.GetInt("puntos"));
		Assert.Equal("muerte", Application.loadedLevelName);
	}

	[Fact]
	public void TrampasBarrilesYCanonesQuitanVidas()
	{
		Nivel("nivel3");
		Trampas trampa = Caja("trampa", "Untagged", new Vector3(0, 50, 0), true).AddComponent<Trampas>();
		trampa.QuitarVida = pulpo.transform;
		trampa.orientacion_Y = true;
		trampa.verdadero = false;
		trampa.velocidad = 2;
		Engine.Run(1);
		// With verdadero false the trap moves along y at speed 2, going from 50 to 48 in one
		// second.
		Assert.Equal(48, trampa.transform.position.y, 1);
		pulpo.transform.position = trampa.transform.position;
		Engine.Step();
		Assert.Equal(9, pulpo.vidaJugador);

		exploBarriles barril = Caja("barril", "Untagged", new Vector3(0, -50, 0), true).AddComponent<exploBarriles>();
		barril.vidaPulpo = pulpo.transform;
		barril.explosion = Prefab("explosion");
		pulpo.transform.position = barril.transform.position;
		Engine.Step();
		// The barrel costs a life and spawns its explosion clone, and it is gone within 0.3 s.
		Assert.Equal(8, pulpo.vidaJugador);
		Assert.NotNull(GameObject.Find("explosion(Clone)"));
		Engine.Run(0.3f);
		Assert.False(barril);

		mandosCanon barco = pulpo.gameObject.AddComponent<mandosCanon>();
		Tocar("enemigo2");
		// With mandosCanon on the octopus, touching enemigo2 takes the lives from 8 to 6.
		Assert.Equal(6, pulpo.vidaJugador);

		Trampas plataforma = Caja("plataforma", "Untagged", new Vector3(0, 0, -50), true).AddComponent<Trampas>();
		plataforma.plataforma = true;
		pulpo.transform.position = plataforma.transform.position;
		Engine.Step();
		// A Trampas marked as plataforma loads muerte on contact, even with six lives left.
		Assert.Equal("muerte", Application.loadedLevelName);
	}

	[Fact]
	public void TocadoParpadea()
	{
		Renderer r = Con<Renderer>();
		tocado t = r.gameObject.AddComponent<tocado>();
		Engine.Step();
		Assert.False(r.enabled);
		Engine.Run(1.2f);
		// After 1.2 s the cont of tocado reaches 6, and the renderer is visible again.
		Assert.Equal(6, t.cont);
		Assert.True(r.enabled);
	}

	[Fact]
	public void EnElNivelUnoLasPuertasAbrenEnLlaveMinYElNivelTerminaEnLlaveMax()
	{
		Nivel("tiempo60", () => { for (int i = 0; i < 3; i++) Caja("resto", "llave", new Vector3(0, 100 + 10 * i, 0), true); });
		// Three extra keys are added to tiempo60, and the shark is tagged enemigo so the level end
		// can remove it.
		tiburon.tag = "enemigo";
		Tocar("llave"); Tocar("llave"); Tocar("llave");
		Assert.Equal(Quaternion.identity, puertaI.transform.rotation);
		Tocar("llave");
		// The fourth key turns both doors to 70 degrees about y, and the fifth ends the level.
		Girado(puertaI.transform, 0, 70, 0);
		Girado(puertaD.transform, 0, 70, 0);
		Assert.Equal("", PlayerPrefs.GetString("trans"));
		Tocar("llave");
		Assert.Equal(1, PlayerPrefs.GetInt("trans"));
		Assert.Equal(1, PlayerPrefs.GetInt("nivel"));
		// Ending the level stores trans and nivel as 1, a score of 52 and puntosMaxi 60, and the
		// shark is destroyed on the next step.
		Assert.Equal(52, PlayerPrefs.GetInt("puntos"));
		Assert.Equal(60, PlayerPrefs.GetInt("puntosMaxi"));
		Engine.Step();
		Assert.False(tiburon);
	}

	[Fact]
	public void ConMenosDeDosLlavesLasPuertasAbrenUnaVez()
	{
		Nivel("tiempo60", DosLlaves);
		Engine.Step();
		Assert.Equal(Quaternion.identity, puertaI.transform.rotation);
		Destroy(GameObject.Find("una"));
		Engine.Run(0.1f);
		// Removing one of the two keys turns the left door within 0.1 s.
		Girado(puertaI.transform, 0, 70, 0);
	}

	[Fact]
	public void EnElNivelDosYTresLasLlavesTerminanSuNivel()
	{
		Nivel("nivel2", () => Caja("resto", "llave", new Vector3(0, 100, 0), true));
		for (int i = 0; i < 5; i++) Tocar("llave");
		Assert.Equal(2, PlayerPrefs.GetInt("nivel"));
		Tocar("moneda");
		// Once nivel is 2, a later coin does not change it.
		Assert.Equal(2, PlayerPrefs.GetInt("nivel"));

		Nivel("nivel3", () => Objeto("tinta", "tinta"));
		Tocar("llave"); Tocar("llave");
		Assert.NotNull(GameObject.FindWithTag("tinta"));
		Tocar("llave");
		Assert.Equal(3, PlayerPrefs.GetInt("nivel"));
		// In nivel3 the third key sets nivel to 3, removes the object tagged tinta and turns the
		// right door.
		Assert.Null(GameObject.FindWithTag("tinta"));
		Girado(puertaD.transform, 0, 70, 0);
	}

	[Fact]
	public void DetectarLlavesAbreSusCuatroPuertasUnaVez()
	{
		ae[] puertas = Enumerable.Range(0, 4).Select(i => Con<ae>()).ToArray();
		// Only the first door has a collider object, and it must be deactivated when the doors
		// turn.
		puertas[0].colliderPuerta = Objeto("colision").transform;
		GameObject llave = Objeto("llave", "llaveRoja");
		detectarLLaves d = Con<detectarLLaves>();
		d.nombreTag = "llaveRoja";
		d.ejecutar = puertas.Select(p => p.transform).ToArray();
		Engine.Step();
		Assert.Equal(Quaternion.identity, puertas[3].transform.rotation);
		Destroy(llave);
		Engine.Run(0.1f);
		// Removing the only llaveRoja object turns all four doors to 70 degrees.
		Assert.All(puertas, p => Girado(p.transform, 0, 70, 0));
		Assert.False(puertas[0].colliderPuerta.gameObject.activeSelf);
	}

	[Fact]
	public void LosTextosDeLaLlaveSeDesvanecenYSuben()
	{
		GUIText texto = Con<GUIText>();
		llave l = texto.gameObject.AddComponent<llave>();
		Engine.Step();
		// The llave text starts fully transparent, and pasamosdatos makes it visible within two
		// seconds.
		Assert.Equal(0, texto.material.color.a);
		l.pasamosdatos();
		Engine.Run(2);
		Assert.True(texto.material.color.a > 0);
		llaveConseguida sube = Con<llaveConseguida>();
		sube.gameObject.AddComponent<GUIText>();
		sube.transform.position = new Vector3(0, 1, 0);
		Engine.Run(0.5f);
		// llaveConseguida starts at y 1 and removes itself within half a second.
		Assert.False(sube);
	}

	[Fact]
	public void ElTextoDeLaLlaveSeDesvaneceDesdeQueEmpieza()
	{
		// Ten seconds pass before the component is added, so the fade is timed from its start and
		// not from time zero: above 0.95 at first and about 0.5 after 1.25 s.
		Engine.Run(10);
		GUIText texto = Con<GUIText>();
		texto.gameObject.AddComponent<llave>().verdadero = true;
		Engine.Step();
		Assert.True(texto.material.color.a > 0.95f);
		Engine.Run(1.25f);
		Assert.Equal(0.5f, texto.material.color.a, 1);
	}

	[Fact]
	public void AlTerminarLasVidasSeConviertenEnPuntosYSeVanLosTiburones()
	{
		Nivel("nivel3", () => fundido.AddComponent<AudioSource>());
		GameObject tiburon2 = Objeto("tiburon2", "enemigo2");
		pulpo.vidaJugador = 2;
		// With two lives, nivel3 removes objects tagged enemigo2 on the next step, and within a
		// second the lives become 48 points, saved to PlayerPrefs.
		pulpo.nivel3();
		Engine.Step();
		Assert.False(tiburon2);
		Engine.Run(1);
		Assert.Equal(48, Puntos);
		Assert.Equal(48, PlayerPrefs.GetInt("puntos"));
		Assert.False(fundido.activeSelf);
		Assert.True(siguiente.GetComponent<tiempoEspera>().enabled);
		// A later puntuacion(1) call adds nothing, and tiempo2 loads after three more seconds.
		fundido.GetComponent<tiempoVidasPuntos>().puntuacion(1);
		Engine.Run(1);
		Assert.Equal(48, Puntos);
		Engine.Run(3);
		Assert.Equal("tiempo2", Application.loadedLevelName);
	}

	[Fact]
	public void LaCuentaAtrasYSusSegundosEnPuntos()
	{
		Nivel("concha_1", () =>
		{
			fundido.AddComponent<AudioSource>();
			tiempoPuntos reloj = fundido.AddComponent<tiempoPuntos>();
			reloj.tiempo = 5;
			reloj.conexion = pulpo.transform;
			reloj.fundido = siguiente.transform;
		});
		tiempoPuntos cuenta = fundido.GetComponent<tiempoPuntos>();
		Engine.Run(2);
		// A five-second countdown shows 4 after two seconds.
		Assert.Equal("4", fundido.guiText.text);
		cuenta.puntuacion();
		Engine.Run(1);
		// puntuacion turns the countdown into 50 points within a second and enables the next wait.
		Assert.Equal(50, Puntos);
		Assert.True(siguiente.GetComponent<tiempoEspera>().enabled);
		cuenta.tiempo = 7;
		cuenta.paraTiempo();
		Engine.Run(2);
		// paraTiempo freezes tiempo, so it stays at 7.
		Assert.Equal(7, cuenta.tiempo);
	}

	[Fact]
	public void CojerPerlaEchaAlTiburonYParaElReloj()
	{
		Nivel("concha_1", () =>
		{
			Objeto("tiburonAndroid");
			tiempoPuntos reloj = fundido.AddComponent<tiempoPuntos>();
			reloj.tiempo = 1;
			reloj.fundido = siguiente.transform;
			fundido.AddComponent<tiempoTexto>();
		});
		cojerPerla perla = Caja("perla", "Untagged", new Vector3(0, 0, 40), true).AddComponent<cojerPerla>();
		perla.gameObject.AddComponent<AudioSource>();
		perla.conectandoOtroModulo = true;
		// The same transform is listed twice as the module to link to.
		perla.modulo_A_Conectar = new[] { fundido.transform, fundido.transform };
		pulpo.transform.position = perla.transform.position;
		Engine.Step();
		Assert.True(perla.audio.isPlaying);
		Assert.False(fundido.GetComponent<tiempoTexto>().enabled);
		Assert.True(siguiente.GetComponent<tiempoEspera>().enabled);
		Engine.Run(0.3f);
		// Touching the pearl plays its sound, disables tiempoTexto, enables the next wait, and
		// removes tiburonAndroid within 0.3 s.
		Assert.Null(GameObject.Find("tiburonAndroid"));
	}
}
