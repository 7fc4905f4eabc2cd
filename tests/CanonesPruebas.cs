/*
 * Runs the cannon, pirate, mini-game, rock-game and level-two scoring scripts through the test
 * engine. Each test builds its objects with the base class's helpers, moves time on with
 * Engine.Run or Engine.Step, and then checks clones, positions, scores, PlayerPrefs and the loaded
 * level. Copias finds spawned objects by name, so tests can count them without holding a
 * reference. Several tests set static fields such as scriptGameState.vida, scriptGameState.puntos
 * and puntosN2.puntos by hand first, because static values are not tied to any one object. Bala,
 * Canon, Marcador and Rocas build the setups that several tests share.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Cañones, el pirata, los minijuegos, el de las rocas y la tabla del nivel 2.
public class CanonesPruebas : PruebaNivel
{
	/// <summary>
	/// Counts only objects tagged Untagged whose name is the given name plus "(Clone)", the name
	/// Instantiate gives a copy. For example, Copias("bala") counts each "bala(Clone)" but not the
	/// "bala" prefab itself, and not a copy whose tag has been changed.
	/// </summary>
	static int Copias(string nombre) { return GameObject.FindGameObjectsWithTag("Untagged").Count(g => g.name == nombre + "(Clone)"); }

	static GameObject Bala()
	{
		// trayectoria is added to the prefab so that every fired copy carries one. Tests can then
		// compare the fuerza set on a copy with the prefab's own value, which they expect to stay
		// 50.
		GameObject bala = Prefab("bala");
		bala.AddComponent<trayectoria>();
		return bala;
	}

	// Un cañón de bolas que dispara cada nuevoValor segundos.
	static disparoCanon Canon(float nuevoValor)
	{
		disparoCanon canon = Con<disparoCanon>();
		// bola chooses the ball shot. The barrel shot (barril with LanzarBarril) is switched on
		// separately in the first test.
		canon.bola = true;
		canon.missile = Bala();
		canon.fuego = Prefab("fuego");
		canon.nuevoValor = nuevoValor;
		return canon;
	}

	[Fact]
	public void ElCanonDisparaCadaNuevoValorSegundosYSePara()
	{
		disparoCanon canon = Canon(2);
		canon.FuerzaDeLaBola = 80;
		// With nuevoValor 2, 1.9 s is just short of the first shot. The next 0.2 s (2.1 s in all)
		// passes it, so one bala and one fuego are expected.
		Engine.Run(1.9f);
		Assert.Equal(0, Copias("bala"));
		Engine.Run(0.2f);
		Assert.Equal(1, Copias("bala"));
		Assert.Equal(1, Copias("fuego"));
		Assert.Equal(new Vector3(0, -2, 2), GameObject.Find("bala(Clone)").transform.position);
		Assert.Equal(80, GameObject.Find("bala(Clone)").GetComponent<trayectoria>().fuerza);
		// The copy gets fuerza 80 while the prefab keeps 50, so FuerzaDeLaBola has to reach each
		// shot and leave the prefab as it was.
		Assert.Equal(50, canon.missile.GetComponent<trayectoria>().fuerza);
		canon.parar();
		// After parar, 2.5 s (more than one 2 s period) must go by without a new fuego.
		Engine.Run(2.5f);
		Assert.Equal(1, Copias("fuego"));
		// Turning on barril and activarInstancias and calling Start again restarts the timer.
		// After 2.1 s a second fuego and one barril are expected.
		canon.barril = canon.activarInstancias = true;
		canon.LanzarBarril = Prefab("barril");
		canon.Start();
		Engine.Run(2.1f);
		Assert.Equal(2, Copias("fuego"));
		Assert.Equal(1, Copias("barril"));
	}

	[Fact]
	public void DesactivarScriptParaLosCanonesCercaYLosRearmaAlAlejarse()
	{
		disparoCanon canon = Canon(1);
		Transform pulpo = Objeto("pulpo").transform;
		desactivarScript d = Con<desactivarScript>();
		d.objetoBuscar = pulpo;
		d.script = canon.transform;
		d.distanceDesactivar = 10;
		// The shot period is 1 s, yet 1.5 s passes without a fuego while pulpo is close. Moving
		// pulpo to z 50, beyond distanceDesactivar 10, brings one shot within the next 1.5 s.
		Engine.Run(1.5f);
		Assert.Equal(0, Copias("fuego"));
		pulpo.position = new Vector3(0, 0, 50);
		Engine.Run(1.5f);
		Assert.Equal(1, Copias("fuego"));
	}

	[Fact]
	public void CanonManualBalaYMisiles()
	{
		Nivel("final-nivel3");
		disparoManualCanon manual = Caja("manual", "Untagged", new Vector3(0, 40, 0), true).AddComponent<disparoManualCanon>();
		manual.bola = true;
		manual.FuerzaDeLaBola = 80;
		manual.missile = Bala();
		manual.missile.AddComponent<BoxCollider>().isTrigger = true;
		manual.missile.AddComponent<Rigidbody>();
		manual.fuego = Prefab("fuego");
		// With a zona1 box on the manual cannon, the test expects a shot at the cannon's own
		// position on the very first Step.
		Caja("zona", "zona1", new Vector3(0, 40, 0));
		Engine.Step();
		GameObject bala = GameObject.Find("bala(Clone)");
		Assert.Equal(new Vector3(0, 40, 0), bala.transform.position);
		Assert.Equal(80, bala.GetComponent<trayectoria>().fuerza);
		Assert.Equal(50, manual.missile.GetComponent<trayectoria>().fuerza);
		Engine.Run(0.5f);
		Assert.True(bala.transform.position.z > 0);
		Engine.Run(1.6f);
		// Assert.False on a UnityEngine.Object relies on its bool conversion, which turns false
		// once the object is destroyed. The shot is expected to be gone within 2.1 s.
		Assert.False(bala);

		// Instantiate returns Object, so the cast to GameObject is needed to reach the copy's
		// trayectoria.
		trayectoria otra = ((GameObject)Object.Instantiate(manual.missile, new Vector3(0, 0, -30), Quaternion.identity)).GetComponent<trayectoria>();
		otra.explosion = Prefab("explosion");
		// A barrilInstancias box placed on the copy is expected to give 50 points and remove the
		// copy in one Step.
		Caja("barril", "barrilInstancias", otra.transform.position);
		Engine.Step();
		Assert.Equal(50, Puntos);
		Assert.False(otra);

		GameObject lanzador = Caja("lanzador", "Untagged", new Vector3(100, 0, 0));
		MissileLauncher launcher = lanzador.AddComponent<MissileLauncher>();
		launcher.missile = Prefab("misil");
		launcher.missile.AddComponent<BoxCollider>();
		launcher.missile.AddComponent<Rigidbody>();
		launcher.missile.AddComponent<MissileTrajectory>().explosion = Prefab("explosion");
		GameObject enemigo = Caja("enemigo", "enemy", new Vector3(100, -2, 14));
		// The missile spawns at (100, -2, 10), which is (0, -2, 10) from the launcher at (100, 0,
		// 0). It has to travel 4 units in z to reach the enemy at z 14 within 1 s.
		Input.Press("mouse 0");
		Engine.Step();
		GameObject misil = GameObject.Find("misil(Clone)");
		Assert.Equal(new Vector3(100, -2, 10), misil.transform.position);
		Engine.Run(1);
		Assert.False(enemigo);
		Assert.False(misil);
		Assert.True(GameObject.Find("explosion(Clone)").transform.position.z < 10);
	}

	[Fact]
	public void ElBarcoDelPirataDisparaConSuCadenciaYSeMueve()
	{
		mandosCanon mandos = null;
		Escena("final-nivel3", () =>
		{
			disparoManualCanon canon = Con<disparoManualCanon>();
			canon.barril = canon.activarInstancias = true;
			canon.LanzarBarril = Prefab("barril");
			mandos = Con<mandosCanon>();
			mandos.canon2 = canon.transform;
			mandos.fireRate = 1;
		});
		// Two presses in a row give only one barril because fireRate is 1. A third press after 1 s
		// gives the second.
		Pulsar(0);
		Pulsar(0);
		Assert.Equal(1, Copias("barril"));
		Engine.Run(1);
		Pulsar(0);
		Assert.Equal(2, Copias("barril"));
		mandos.ActivarIzquierda();
		Engine.Run(1);
		// xUnit's third argument is a precision in decimal places, so 0.5 is compared to one
		// decimal place.
		Assert.Equal(0.5f, mandos.transform.position.x, 1);
		mandos.activar();
		Engine.Run(1);
		Assert.Equal(0, mandos.transform.position.x, 1);
	}

	[Fact]
	public void ElPirataTocadoAcabaConSusCanonesYLaPartida()
	{
		Nivel("final-nivel3");
		GameObject bomba = Prefab("bomba");
		autoDestruccion[] canones = Enumerable.Range(0, 3).Select(i => Con<autoDestruccion>("canon" + i)).ToArray();
		foreach (autoDestruccion c in canones) c.bomba = bomba;
		GameObject quin = Objeto("quin");
		quin.SetActive(false);
		GUITexture vidasPirata = Con<GUITexture>();
		GuiTexture cuadro = vidasPirata.gameObject.AddComponent<GuiTexture>();
		cuadro.someTexture1 = Textura("1");
		pirataTocado pirata = Caja("pirata", "Untagged", new Vector3(0, 60, 0), true).AddComponent<pirataTocado>();
		pirata.vidasPirata = 2;
		pirata.canon1 = canones[0].transform; pirata.canon2 = canones[1].transform; pirata.canon3 = canones[2].transform;
		pirata.quin = quin;
		pirata.AnimacionVidas = vidasPirata.transform;
		pirata.conexion = pulpo.transform;
		pirata.fundidos = siguiente.transform;
		// The bala is tagged enemigo2. It is moved onto the pirate and then away again between the
		// two contacts, so each hit is a new entry rather than a continued overlap.
		GameObject bala = Caja("bala", "enemigo2", new Vector3(0, 80, 0));
		Engine.Step();
		bala.transform.position = pirata.transform.position;
		Engine.Step();
		// With vidasPirata 2, the first hit is expected to set the lives picture to texture "1".
		Assert.Equal("1", vidasPirata.texture.name);
		bala.transform.position = new Vector3(0, 80, 0);
		Engine.Step();
		bala.transform.position = pirata.transform.position;
		Engine.Step();
		// The second hit is expected to activate quin and drop a bomba on each of the three
		// cannons. The cannons are gone 0.3 s later.
		Assert.True(quin.activeSelf);
		Assert.Equal(3, Copias("bomba"));
		Engine.Run(0.3f);
		Assert.All(canones, c => Assert.False(c));
		// Ten seconds on, the score is expected to be 499 and siguiente's tiempoEspera to be
		// enabled.
		Engine.Run(10);
		Assert.Equal(499, Puntos);
		Assert.True(siguiente.GetComponent<tiempoEspera>().enabled);
	}

	[Fact]
	public void LaAutodestruccionVaCanonACanonCadaSegundo()
	{
		GameObject bomba = Prefab("bomba");
		autoDestruccion[] canones = Enumerable.Range(0, 3).Select(i => Con<autoDestruccion>("canon" + i)).ToArray();
		foreach (autoDestruccion c in canones) c.bomba = bomba;
		activarAutoDestruccion auto = Con<activarAutoDestruccion>();
		auto.sol = 4;
		auto.elTiempoEnMalaga = 2;
		auto.canon1 = canones[0].transform; auto.canon2 = canones[1].transform; auto.canon3 = canones[2].transform;
		// After 1.1 s only one bomba has appeared. By 1.3 s canon 2 is gone while canon 0 remains,
		// so the cannons go in reverse order. By 3.3 s all three bombs exist and canon 0 is gone.
		Engine.Run(1.1f);
		Assert.Equal(1, Copias("bomba"));
		Engine.Run(0.2f);
		Assert.False(canones[2]);
		Assert.True(canones[0]);
		Engine.Run(2);
		Assert.False(canones[0]);
		Assert.Equal(3, Copias("bomba"));
		Assert.Equal(6.6f, auto.transform.position.z, 1);
	}

	MiniJuegoPuntos Marcador(out GameObject segundo, out GameObject tercero, out MiniJuegoRestartPuntos musica)
	{
		// Builds a GUIText score display. Its two extra barrel objects start hidden, and the music
		// object holds two clips named tema1 and tema2. The ten diana objects are the ones a game
		// over is expected to destroy (diana3 is checked below).
		MiniJuegoPuntos marcador = Con<GUIText>("marcador").gameObject.AddComponent<MiniJuegoPuntos>();
		segundo = marcador.barrilsegundario = Objeto("segundo");
		tercero = marcador.barriltercero = Objeto("tercero");
		segundo.SetActive(false);
		tercero.SetActive(false);
		musica = Con<MiniJuegoRestartPuntos>();
		musica.tema_1 = new AudioClip { name = "tema1" };
		musica.tema_2 = new AudioClip { name = "tema2" };
		marcador.cambiarMusica = musica.transform;
		marcador.destruirObjetos = Enumerable.Range(0, 10).Select(i => Objeto("diana" + i)).ToArray();
		return marcador;
	}

	[Fact]
	public void TocarUnaDianaPuntuaYLaMalaTerminaElJuego()
	{
		GameObject segundo, tercero;
		MiniJuegoRestartPuntos musica;
		MiniJuegoPuntos marcador = Marcador(out segundo, out tercero, out musica);
		// The touch at (640, 360) is expected to hit the diana at the origin when seen from the
		// MainCamera at z -10.
		Con<Camera>("camara", "MainCamera").transform.position = new Vector3(0, 0, -10);
		minijuego_mover diana = Caja("diana", "Untagged", Vector3.zero).AddComponent<minijuego_mover>();
		diana.puntos = marcador.gameObject;
		diana.SeccionPuntos = marcador.transform;
		diana.explosion = Prefab("explosion");
		diana.puntosObjeto = 100;
		Engine.Step();
		Input.touches = new[] { new Touch { position = new Vector2(640, 360) } };
		Engine.Step();
		// Touches are cleared after the Step so the same tap is not read again on the next frame.
		Input.touches = new Touch[0];
		Assert.Equal(100, minijuego_mover.puntosMinijuegos);
		Assert.Equal("100", marcador.guiText.text);
		// A scored diana is expected to add its 100 points and jump back up to y 15 or more.
		Assert.True(diana.transform.position.y >= 15);

		diana.transform.position = Vector3.zero;
		diana.eselmalo = true;
		diana.sonidoAlternativo = Prefab("sonido");
		Input.touches = new[] { new Touch { position = new Vector2(640, 360) } };
		Engine.Step();
		Input.touches = new Touch[0];
		// With eselmalo set, the same tap ends the game instead of scoring.
		Assert.True(marcador.juegoTerminado);
		// One more Step is expected to destroy the destruirObjetos dianas and show two buttons.
		// Pulsar(1) then loads "mapa".
		Engine.Step();
		Assert.Null(GameObject.Find("diana3"));
		Assert.Equal(2, Controles("Button").Length);
		Pulsar(1);
		Assert.Equal("mapa", Application.loadedLevelName);
	}

	[Fact]
	public void UnaDianaQueCaeRestaSusPuntos()
	{
		GameObject segundo, tercero;
		MiniJuegoRestartPuntos musica;
		MiniJuegoPuntos marcador = Marcador(out segundo, out tercero, out musica);
		minijuego_mover diana = Con<minijuego_mover>();
		diana.puntos = marcador.gameObject;
		diana.puntosObjeto = 30;
		Engine.Step();
		// The static total is set after the first Step so that starting the scripts does not
		// overwrite it.
		minijuego_mover.puntosMinijuegos = 100;
		// Falling to y -10 takes away the diana's 30 points (100 - 30 = 70) and sends it back up
		// to y 15 or more.
		diana.transform.position = new Vector3(0, -10, 0);
		Engine.Step();
		Assert.Equal(70, minijuego_mover.puntosMinijuegos);
		Assert.True(diana.transform.position.y >= 15);
	}

	[Fact]
	public void LosUmbralesDelMinijuegoSonEstrictos()
	{
		GameObject segundo, tercero;
		MiniJuegoRestartPuntos musica;
		MiniJuegoPuntos marcador = Marcador(out segundo, out tercero, out musica);
		Engine.Step();
		// The thresholds are strict: 3000 does not show segundo, but 3001 does and switches to
		// tema1. Likewise 7000 does not show tercero, but 7001 does and switches to tema2.
		marcador.damepuntos(3000);
		Assert.False(segundo.activeSelf);
		marcador.damepuntos(3001);
		Engine.Step();
		Assert.True(segundo.activeSelf);
		Assert.Equal("tema1", musica.audio.clip.name);
		marcador.damepuntos(7000);
		Assert.False(tercero.activeSelf);
		marcador.damepuntos(7001);
		Engine.Step();
		Assert.True(tercero.activeSelf);
		Assert.Equal("tema2", musica.audio.clip.name);
		// The record text appears while the saved MejorPuntuacions is below the score. Saving
		// 7001, equal to the score, drops it, so a tie is not a record.
		Assert.Equal(" :Puntos !!Record superado!!", marcador.enhoraBuena());
		PlayerPrefs.SetInt("MejorPuntuacions", 7001);
		Assert.Equal(" :Puntos", marcador.enhoraBuena());
	}

	[Fact]
	public void LasPiezasDelMinijuegoSeMuevenYSeVan()
	{
		MiniJuegosSolo solo = Con<MiniJuegosSolo>();
		// After 1.1 s, MiniJuegosSolo with destroyTime 1 is gone, while destruirMiniJuego outside
		// the "miniJuegos" scene stays.
		solo.destroyTime = 1;
		destruirMiniJuego fuera = Con<destruirMiniJuego>();
		MiniJuegosMecanica mecanica = Caja("mecanica", "Untagged", Vector3.zero, true).AddComponent<MiniJuegosMecanica>();
		mecanica.velocidad = 1;
		Engine.Run(1.1f);
		Assert.False(solo);
		Assert.True(fuera);
		// velocidad 1 moves the piece 1.1 units along -x in 1.1 s.
		Assert.Equal(-1.1f, mecanica.transform.position.x, 1);
		// A detector1 box just past the piece clears estado and turns it back toward +x.
		Caja("detector", "detector1", new Vector3(-1.5f, 0, 0));
		Engine.Run(1);
		Assert.False(mecanica.estado);
		Assert.True(mecanica.transform.position.x > -1);
		destruirMiniJuego dentro = null;
		// Inside the "miniJuegos" scene, the same destruirMiniJuego is expected to be gone after
		// 1.1 s.
		Escena("miniJuegos", () => dentro = Con<destruirMiniJuego>());
		Engine.Run(1.1f);
		Assert.False(dentro);
	}

	// El juego de las rocas: su estado, la nave con sus dos armas y ese disparo, y una roca ahí.
	static scriptRoca Rocas(GameObject disparo, Vector3 posicionRoca, out scriptPlayer nave)
	{
		// The game state is static, so it is reset here to 5 lives and 0 points before the state
		// object is built.
		scriptGameState.vida = 5;
		scriptGameState.puntos = 0;
		scriptGameState estado = Con<scriptGameState>();
		nave = Caja("nave", "jugador", Vector3.zero).AddComponent<scriptPlayer>();
		nave.disparo = disparo.transform;
		nave.arma = Objeto("arma").transform;
		// The two weapons stand 5 units apart in x. A rock coming down x 0 meets only arma's shot.
		nave.arma.position = new Vector3(0, 0, 1);
		nave.arma2 = Objeto("arma2").transform;
		nave.arma2.position = new Vector3(5, 0, 1);
		scriptRoca roca = Caja("roca", "Untagged", posicionRoca, true).AddComponent<scriptRoca>();
		roca.explosion2 = Prefab("explosion").transform;
		roca.restarVida = estado.gameObject;
		return roca;
	}

	[Fact]
	public void ElJugadorDeRocasSeMueveDisparaYPierdeVidas()
	{
		scriptRoca roca = Rocas(Prefab("disparo"), new Vector3(0, 0, 6), out scriptPlayer nave);
		// Holding space for 0.6 s fires one disparo from each weapon. The rock starting at z 6
		// reaches the ship, costing one game life (5 to 4) and one ship life (10 to 9), and is
		// sent back to z 48 or beyond.
		Input.Press("space");
		Engine.Run(0.6f);
		Assert.Equal(2, Copias("disparo"));
		Assert.Equal(4, scriptGameState.vida);
		Assert.Equal(9, nave.vida_del_jugador);
		Assert.True(roca.transform.position.z >= 48);
		Input.SetAxis("Horizontal", 1);
		Engine.Run(1);
		// Horizontal axis 1 for 1 s is expected to move the ship to x 8.
		Assert.Equal(8, nave.transform.position.x, 1);
		Assert.True(Dibujado("Vidas:4"));
		Assert.True(Dibujado("Tiempo:9"));
		roca.subirVel();
		Assert.Equal(22, roca.velRoca);
	}

	[Fact]
	public void CadaDisparoQueDaEnLaRocaSumaUnPuntoYLaMandaAtras()
	{
		GameObject disparo = Prefab("disparo");
		// The shot is tagged and given a trigger collider so the rock can detect it. moveThis
		// sends it 20 units per second in +z and not in y.
		disparo.tag = "disparo";
		disparo.AddComponent<BoxCollider>().isTrigger = true;
		moveThis vuelo = disparo.AddComponent<moveThis>();
		vuelo.translationSpeedY = 0;
		vuelo.translationSpeedZ = 20;
		scriptRoca roca = Rocas(disparo, Vector3.zero, out _);
		// El disparo del arma da en la roca que viene; el del arma2 pasa de largo.
		void Disparar()
		{
			roca.transform.position = new Vector3(0, 0, 10);
			Input.Press("space");
			Engine.Run(0.6f);
		}
		Disparar();
		Assert.True(Dibujado("Puntuacion:1"));
		// Only arma2's shot is left, at x 5, because arma's shot was used up on the rock.
		Assert.Equal(5, GameObject.FindGameObjectsWithTag("disparo").Single().transform.position.x);
		Assert.True(roca.transform.position.z >= 48);
		Assert.Equal(5, scriptGameState.vida);
		// From 30, one hit gives 31 points and also one extra life (5 to 6).
		scriptGameState.puntos = 30;
		Disparar();
		Assert.Equal(31, scriptGameState.puntos);
		Assert.Equal(6, scriptGameState.vida);
		// From 60, one hit is expected to load "nivel2".
		scriptGameState.puntos = 60;
		Disparar();
		Assert.Equal("nivel2", Application.loadedLevelName);
	}

	[Fact]
	public void SinVidasElEstadoLlevaAlFinDePartida()
	{
		// With no lives, one Step loads "Game_Over" and resets the statics to 5 lives and 0
		// points.
		scriptGameState.vida = 0;
		scriptGameState.puntos = 3;
		Con<scriptGameState>();
		Engine.Step();
		Assert.Equal("Game_Over", Application.loadedLevelName);
		Assert.Equal(5, scriptGameState.vida);		Assert.Equal(0, scriptGameState.puntos);
	}

	[Theory]
	[InlineData(1, 2, 120)]
	[InlineData(2, 3, 240)]
	[InlineData(3, 4, 6000)]
	public void LaTablaDelNivel2(int nivel, int siguiente, int maximo)
	{
		// The static score is cleared so an earlier test's value does not carry over. Level n is
		// expected to store n + 1 as both "nivel" and "trans", together with that level's target
		// in puntosMaxi.
		puntosN2.puntos = 0;
		PlayerPrefs.SetInt("nivel", nivel);
		PlayerPrefs.SetInt("puntos", 5);
		Con<puntosN2>();
		Engine.Step();
		Assert.Equal(siguiente, PlayerPrefs.GetInt("nivel"));
		Assert.Equal(siguiente, PlayerPrefs.GetInt("trans"));
		Assert.Equal(maximo, PlayerPrefs.GetInt("puntosMaxi"));
	}

	[Fact]
	public void PuntosN2CuentaSuTiempoYPasaDeNivel()
	{
		PlayerPrefs.SetInt("nivel", 1);
		Con<puntosN2>().tiempo = 3;
		// Starting with nivel 1 raises it to 2 at once. The level's time of 3 s then loads
		// "tiempo2" and raises nivel again, to 3.
		Engine.Step();
		Assert.Equal(2, PlayerPrefs.GetInt("nivel"));
		Engine.Run(2.9f);
		Assert.NotEqual("tiempo2", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("tiempo2", Application.loadedLevelName);
		Assert.Equal(3, PlayerPrefs.GetInt("nivel"));
	}

	[Fact]
	public void PuntosN2SumaYPasaAlSuperarElMaximo()
	{
		PlayerPrefs.SetInt("puntos", 5);
		PlayerPrefs.SetInt("puntosMaxi", 20);
		puntosN2 n2 = Caja("pulpo", "pulpo", Vector3.zero).AddComponent<puntosN2>();
		n2.choque = Prefab().transform;
		Engine.Step();
		// Starting from the saved 5, a maspuntos box adds 10 (15) and an otra box adds 1 (16). The
		// second maspuntos reaches 26, above the target of 20, so 26 is saved and "transicion"
		// loads.
		Caja("m", "maspuntos", Vector3.zero, true);
		Engine.Step();
		Assert.Equal(15, puntosN2.puntos);
		Assert.True(Dibujado("Puntuacion:15"));
		Caja("o", "otra", Vector3.zero, true);
		Engine.Step();
		Assert.Equal(16, puntosN2.puntos);
		Caja("m2", "maspuntos", Vector3.zero, true);
		Engine.Step();
		Assert.Equal(26, PlayerPrefs.GetInt("puntos"));
		Assert.Equal("transicion", Application.loadedLevelName);
		PlayerPrefs.SetInt("nivel", 4);
		n2 = Con<puntosN2>();
		n2.tiempo = 1;
		Engine.Step();
		// At nivel 4, calling eltiempo is expected to lead to "Gameover".
		n2.eltiempo();
		Engine.Step();
		Assert.Equal("Gameover", Application.loadedLevelName);
	}

	[Fact]
	public void PuntosN2SinPuntosGuardadosTambienLeeSuObjetivo()
	{
		// No "puntos" is saved, so GetInt gives 0 and one otra box leaves 1 point. That is still
		// under the target of 20, so no transition.
		PlayerPrefs.SetInt("puntosMaxi", 20);
		Caja("pulpo", "pulpo", Vector3.zero).AddComponent<puntosN2>().choque = Prefab().transform;
		Engine.Step();
		Caja("o", "otra", Vector3.zero, true);
		Engine.Step();
		Assert.Equal(1, puntosN2.puntos);
		Assert.NotEqual("transicion", Application.loadedLevelName);
	}
}
