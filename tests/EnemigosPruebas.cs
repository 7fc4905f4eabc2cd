/*
 * Tests the enemy, hazard, breakable and shell-puzzle scripts. Most tests place a pulpo-tagged
 * target or a box touching the object, move time on, and then check positions, rotations,
 * destruction, enabled components, collider and audio state. Objects meant to exist before a scene
 * starts are built inside the Escena or Nivel callback. Objects built after the callback are added
 * to a running scene. Concha prepares the shell level that two tests share.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Enemigos, peligros y rompibles, el puzle de la concha, zonas y piezas que se mueven, controles y pausa.
public class EnemigosPruebas : PruebaNivel
{
	/// <summary>
	/// The target box is named pulpoFBX and tagged pulpo. Copies made by InstanciarObjeto are
	/// expected to aim at it by that name.
	/// </summary>
	GameObject Blanco(Vector3 donde) { return Caja("pulpoFBX", "pulpo", donde); }

	[Fact]
	public void AiConLineaLibreSeGiraYVieneYFueraDeAlcanceNo()
	{
		Transform blanco = Blanco(new Vector3(3, 0, 4)).transform;
		Ai cerca = Caja("cangrejo", "enemigo", Vector3.zero).AddComponent<Ai>();
		cerca.objetivo = blanco;
		cerca.position = -2;
		cerca.velocidad = 5;
		Ai lejos = Caja("cangrejo", "enemigo", new Vector3(0, 0, -20)).AddComponent<Ai>();
		lejos.objetivo = blanco;
		lejos.position = -2;
		// The target at (3, 0, 4) is 5 units from cerca. After 1 s, cerca is expected to face it
		// (forward.x > 0.3), close to under 4 units, and set verdaderoFalso to 1.
		Engine.Run(1);
		Assert.True(cerca.transform.forward.x > 0.3f);
		Assert.True(Vector3.Distance(cerca.transform.position, blanco.position) < 4);
		Assert.Equal(1, cerca.verdaderoFalso);
		// lejos is about 24.2 units away ((3, 0, 24) from its spot). It is expected not to move
		// and to set verdaderoFalso to 2.
		Assert.Equal(new Vector3(0, 0, -20), lejos.transform.position);
		Assert.Equal(2, lejos.verdaderoFalso);
	}

	[Fact]
	public void AiPoneSuDisparadorSegunNivelYNombre()
	{
		Ai cangrejo = null, tiburonAi = null, otro = null;
		Escena("nivel2", () =>
		{
			cangrejo = Caja("cangrejo", "enemigo", Vector3.zero).AddComponent<Ai>();
			tiburonAi = Caja("tiburon", "enemigo", Vector3.zero).AddComponent<Ai>();
		});
		// In nivel2, a crab's collider is expected to become a trigger and a shark's not. In
		// concha_1, with desactivarActivar set, a crab's collider is expected not to be a trigger.
		Assert.True(cangrejo.collider.isTrigger);
		Assert.False(tiburonAi.collider.isTrigger);
		Escena("concha_1", () => { otro = Caja("cangrejo", "enemigo", Vector3.zero, true).AddComponent<Ai>(); otro.desactivarActivar = true; });
		Assert.False(otro.collider.isTrigger);
	}

	[Fact]
	public void AiMuerteRepelentePirañaYBlancoPirata()
	{
		Transform blanco = Blanco(new Vector3(0, 0, 5)).transform;
		AiMuerte muerte = Con<AiMuerte>();
		muerte.objetivoM = blanco;
		muerte.positionM = -1;
		GameObject enemigo = Caja("enemigo", "enemigo", new Vector3(10, 0, 5));
		repelente rep = Con<repelente>();
		rep.transform.position = new Vector3(10, 0, 0);
		rep.objetivo = enemigo.transform;
		rep.distancia = 10;
		rep.position = 1;
		piranha pez = Con<piranha>();
		pez.transform.position = new Vector3(-10, 0, 0);
		pez.atacares();
		movTargetPirata pirata = Caja("pirata", "Untagged", new Vector3(0, 20, 0), true).AddComponent<movTargetPirata>();
		pirata.velocidad = 10;
		Caja("detector", "detector1", new Vector3(5, 20, 0));
		// After 1 s, AiMuerte with positionM -1 is expected at z 1. The repelente is expected to
		// move away from the enemy in +z. The piranha, once atacares is called, is expected at the
		// target's z 5. The pirate, after touching the detector at x 5, is expected to turn left.
		Engine.Run(1);
		Assert.Equal(1, muerte.transform.position.z, 1);
		Assert.True(rep.transform.position.z > 0.5f);
		Assert.Equal(5, pez.transform.position.z, 1);
		Assert.True(pirata.DirIzquierda);
		Assert.True(pirata.transform.position.x < 5);
	}

	[Fact]
	public void InstanciarObjetoHaceUnCorroApuntadoAlPulpo()
	{
		Blanco(new Vector3(0, 0, 50));
		GameObject plantilla = Objeto("tiburonPlantilla", "copia");
		plantilla.AddComponent<Ai>();
		InstanciarObjeto corro = Con<InstanciarObjeto>("generador", "enemigo");
		corro.nombreDelClone = "tiburonPlantilla";
		corro.numberOfObjects = 4;
		corro.radius = 2;
		corro.positionClone = Objeto("centro").transform;
		Engine.Step();
		// Skip(1) drops the tagged template, which this test expects to be returned first.
		GameObject[] copias = GameObject.FindGameObjectsWithTag("copia").Skip(1).ToArray();
		Assert.Equal(4, copias.Length);
		// The four copies sit at radius 2 around the centre. The first is at (2, 0, 0) and the
		// fourth at (0, 0, -2), as with angles of 0 and 270 degrees measured in x and z.
		Assert.Equal(new Vector3(2, 0, 0), copias[0].transform.position);
		Assert.Equal(new Vector3(0, 0, -2), copias[3].transform.position);
		Assert.All(copias, c => Assert.Equal("pulpoFBX", c.GetComponent<Ai>().objetivo.name));
		Assert.All(copias, c => Assert.Equal(50, c.GetComponent<Ai>().distancia));
		Engine.Run(0.1f);
		// Engine.Exceptions must stay empty, so no script on the copies may throw while they run
		// for 0.1 s.
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void LosRompiblesSeVanAlTocarlos()
	{
		Escena("introConcha", () => { });
		GameObject muerte = Prefab("muerteEfecto");
		destruirEnemigo enemigo = Caja("enemigo", "enemigo", new Vector3(0, 0, 0), true).AddComponent<destruirEnemigo>();
		enemigo.muerte = muerte.transform;
		destruir d = Caja("d", "Untagged", new Vector3(10, 0, 0), true).AddComponent<destruir>();
		destruicaracol caracol = Caja("c", "Untagged", new Vector3(20, 0, 0), true).AddComponent<destruicaracol>();
		destruirEstrella estrella = Caja("e", "Untagged", new Vector3(30, 0, 0), true).AddComponent<destruirEstrella>();
		destruirConcha concha = Caja("k", "Untagged", new Vector3(40, 0, 0), true).AddComponent<destruirConcha>();
		fuerza f = Caja("f", "Untagged", new Vector3(50, 0, 0), true).AddComponent<fuerza>();
		f.explosion = Prefab("explosion");
		Engine.Step();
		GameObject cosa = Caja("cosa", "enemigo", new Vector3(100, 0, 0));
		// A box tagged enemigo must leave destruir, destruirEstrella and destruirConcha in place.
		foreach (Component c in new Component[] { d, estrella, concha })
		{
			cosa.transform.position = c.transform.position;
			Engine.Run(0.3f);
			Assert.True(c, c.GetType().Name + " con un enemigo");
		}
		// Retagged barriles, the same box removes all six breakables one after another. The
		// enemy's death effect and the fuerza explosion are left behind.
		cosa.tag = "barriles";
		foreach (Component c in new Component[] { enemigo, d, caracol, estrella, concha, f })
		{
			cosa.transform.position = c.transform.position;
			Engine.Run(0.6f);
			Assert.False(c, c.GetType().Name);
		}
		Assert.NotNull(GameObject.Find("muerteEfecto(Clone)"));
		Assert.NotNull(GameObject.Find("explosion(Clone)"));
	}

	[Fact]
	public void BonusDestroySeVaSinHijosYActivarObjetoActivaYQuita()
	{
		BonusDestroy bonus = Con<BonusDestroy>();
		Objeto("hijo").transform.parent = bonus.transform;
		Objeto("hijo2").transform.parent = bonus.transform;
		GameObject oculto = Objeto("oculto");
		oculto.SetActive(false);
		activarObjeto activa = Caja("activa", "Untagged", new Vector3(0, 30, 0), true).AddComponent<activarObjeto>();
		activa.objetoAActivar = oculto;
		activa.destruirObjetos = new[] { Objeto("viejo") };
		Engine.Run(0.5f);
		Assert.True(bonus);
		// With two children the bonus stays. Removing one of them is enough for it to go.
		Object.Destroy(GameObject.Find("hijo"));
		Engine.Run(0.5f);
		Assert.False(bonus);
		// Something arriving at the activator's spot at y 30 activates the hidden object and
		// destroys "viejo".
		Caja("alguien", "Untagged", new Vector3(0, 30, 0));
		Engine.Step();
		Assert.True(oculto.activeSelf);
		Assert.Null(GameObject.Find("viejo"));
	}

	[Fact]
	public void LasMinasEmpujanParpadeanYEstallanEnSuNivel()
	{
		GameObject explosion = Prefab("explosion");
		gravedad mina = null;
		Escena("introScene2-2", () =>
		{
			mina = Caja("mina", "Untagged", Vector3.zero, true).AddComponent<gravedad>();
			mina.gameObject.AddComponent<Rigidbody>();
			mina.gameObject.AddComponent<Renderer>();
			mina.fuerza = 50;
			mina.esverdadero = true;
			mina.elcolor = Color.red;
			mina.Objetotag = "barriles";
			mina.ExploMina = explosion.transform;
		});
		// A green-lit mine in introScene2-2 starts red and pushed toward -z, and is white again by
		// 0.35 s.
		Assert.Equal(Color.red, mina.renderer.material.color);
		Assert.True(mina.rigidbody.velocity.z < 0);
		Engine.Run(0.35f);
		Assert.Equal(Color.white, mina.renderer.material.color);
		Caja("barril", "barriles", mina.transform.position);
		Engine.Step();
		// Only the y of the explosion is compared: a barril touching the mine is expected to blow
		// it up with the explosion at y -11.
		Assert.Equal(new Vector3(mina.transform.position.x, -11, mina.transform.position.z - 20).y, GameObject.Find("explosion(Clone)").transform.position.y, 1);
		Engine.Step();
		Assert.False(mina);

		// A mine at y -4 is expected to remove itself within 0.3 s.
		gravedad hundida = Con<gravedad>();
		hundida.transform.position = new Vector3(0, -4, 0);
		hundida.gameObject.AddComponent<Renderer>();
		Engine.Run(0.3f);
		Assert.False(hundida);
	}

	[Fact]
	public void LoQueSeEmpujaSuenaEstallaConMinasYAlHundirseRepiteLaConcha()
	{
		GameObject explosion = Prefab("explosion");
		arastrar barril = null, otro = null;
		GameObject fundidoConcha = null;
		Escena("concha2", () =>
		{
			fundidoConcha = Objeto("fundido");
			fundidoConcha.AddComponent<fundidosdePantallas>().texturaParaFundido = Textura();
			fundidoConcha.AddComponent<tiempoEspera>();
			fundidoConcha.GetComponent<fundidosdePantallas>().enabled = fundidoConcha.GetComponent<tiempoEspera>().enabled = false;
			barril = Caja("barril", "Untagged", Vector3.zero, true).AddComponent<arastrar>();
			barril.fundido = fundidoConcha.transform;
			otro = Caja("otro", "Untagged", new Vector3(20, 0, 0), true).AddComponent<arastrar>();
			otro.explosion = explosion;
		});
		GameObject pulpoCaja = Caja("pulpo", "pulpo", Vector3.zero);
		Engine.Run(0.1f);
		// The pushed barrel's sound plays while the pulpo touches it and stops once the pulpo
		// moves away.
		Assert.True(barril.audio.isPlaying);
		pulpoCaja.transform.position = new Vector3(0, 50, 0);
		Engine.Run(0.1f);
		Assert.False(barril.audio.isPlaying);
		// A box tagged mina on the other barrel blows it up and leaves an explosion.
		Caja("minaCaja", "mina", otro.transform.position);
		Engine.Run(0.3f);
		Assert.False(otro);
		Assert.NotNull(GameObject.Find("explosion(Clone)"));
		// Sinking to y -8 asks the fade to go back with escenas "concha2", so the level is
		// repeated. At y -21 the barrel is removed.
		barril.transform.position = new Vector3(0, -8, 0);
		Engine.Step();
		Assert.True(fundidoConcha.GetComponent<fundidosdePantallas>().volver);
		Assert.Equal("concha2", fundidoConcha.GetComponent<tiempoEspera>().escenas);
		barril.transform.position = new Vector3(0, -21, 0);
		Engine.Step();
		Assert.False(barril);
	}

	[Fact]
	public void ExplotarPrefabConUnaMina()
	{
		explotarPrefab e = Caja("e", "Untagged", Vector3.zero, true).AddComponent<explotarPrefab>();
		e.explosion = Prefab("explosion");
		Caja("m", "mina", Vector3.zero);
		Engine.Run(0.3f);
		Assert.False(e);
		Assert.NotNull(GameObject.Find("explosion(Clone)"));
	}

	verConcha Concha(string escena)
	{
		verConcha concha = null;
		Nivel(escena, () =>
		{
			concha = Con<verConcha>();
			concha.gameObject.AddComponent<AudioSource>();
			concha.positionY = 3;
			concha.velocidad = 1;
			pulpo.concha = concha.transform;
			// The "quedan" gamba, far off at y 300, keeps the gamba count above zero so the shell
			// does not wake by itself.
			Caja("quedan", "gamba", new Vector3(0, 300, 0), true);
		});
		return concha;
	}

	[Fact]
	public void LaConchaSubeAlContar25Gambas()
	{
		verConcha concha = Concha("concha_1");
		// Twenty-four touched gambas are counted, but the shell stays at y 0. The twenty-fifth
		// sends it up at velocidad 1 until it stops at positionY 3.
		for (int i = 0; i < 24; i++) Tocar("gamba");
		Engine.Run(0.5f);
		Assert.Equal(24, concha.laGambas);
		Assert.Equal(0, concha.transform.position.y);
		Tocar("gamba");
		Engine.Run(1);
		Assert.True(concha.transform.position.y > 0.9f);
		Engine.Run(3);
		Assert.Equal(3, concha.transform.position.y, 0);
	}

	[Fact]
	public void SinGambasLaConchaDespiertaYHaciaAbajoSuena()
	{
		verConcha concha = Concha("concha_1");
		// Removing the last gamba wakes the shell without any touches.
		Object.Destroy(GameObject.Find("quedan"));
		Engine.Run(0.5f);
		Assert.True(concha.transform.position.y > 0.3f);
		verConcha baja = Con<verConcha>();
		baja.gameObject.AddComponent<AudioSource>();
		baja.transform.position = new Vector3(0, 5, 0);
		// With negativo, the shell goes down from y 5 to positionY 4 at velocidad 2. Its sound
		// plays while it moves and stops on arrival.
		baja.negativo = true;
		baja.positionY = 4;
		baja.velocidad = 2;
		baja.esverdadero();
		Engine.Run(0.2f);
		Assert.True(baja.audio.isPlaying);
		Engine.Run(1);
		Assert.False(baja.audio.isPlaying);
		Assert.Equal(4, baja.transform.position.y, 0);
	}

	[Fact]
	public void ComprobarConchaAbreConElPulpoYCierraConElCargador()
	{
		comprobarConcha c = Caja("concha", "Untagged", Vector3.zero, true).AddComponent<comprobarConcha>();
		c.velocidad = 10;
		GameObject quien = Caja("pulpo", "pulpo", Vector3.zero);
		// The pulpo turns the shell to 10 degrees in x. Entering with cargador, or with cargador2,
		// brings it back to 5.
		Engine.Run(1);
		Girado(c.transform, 10, 0, 0);
		// Sale, vuelve a entrar con otra etiqueta y deja pasar medio segundo.
		void Entra(string tag)
		{
			quien.transform.position = new Vector3(50, 0, 0);
			quien.tag = tag;
			Engine.Step();
			quien.transform.position = Vector3.zero;
			Engine.Run(0.5f);
		}
		Entra("cargador");
		Girado(c.transform, 5, 0, 0);
		Entra("cargador2");
		Girado(c.transform, 5, 0, 0);
	}

	[Fact]
	public void ContarYDetectarLevantanLaConchaYActivanLoQueToca()
	{
		Escena("concha2", () => { });
		verConcha concha = Con<verConcha>();
		concha.gameObject.AddComponent<AudioSource>();
		concha.positionY = 10;
		ControlEscena control = Con<ControlEscena>();
		control.elObjeto = concha.transform;
		// The shell is expected to rise only once the gambas fall to CantidadMin 1. With two
		// gambas it stays at y 0, and after one is destroyed it rises.
		control.CantidadMin = 1;
		GameObject gamba = Objeto("gamba", "gamba");
		Objeto("gamba2", "gamba");
		GameObject activar = Objeto("activar");
		activar.SetActive(false);
		contarObjetos contar = Con<contarObjetos>();
		// No object is tagged perlita, so a count of zero activates "activar" on the first Step.
		contar.nombreTag = "perlita";
		contar.activarObjeto = activar;
		Engine.Step();
		Assert.True(activar.activeSelf);
		Assert.Equal(0, concha.transform.position.y);
		Object.Destroy(gamba);
		Engine.Run(0.5f);
		Assert.True(concha.transform.position.y > 0.1f);

		GameObject fundidos = Objeto("fundidos");
		fundidos.AddComponent<fundidosdePantallas>().texturaParaFundido = Textura();
		fundidos.AddComponent<tiempoEspera>();
		fundidos.GetComponent<fundidosdePantallas>().enabled = fundidos.GetComponent<tiempoEspera>().enabled = false;
		detectarGameObject bascula = Caja("bascula", "Untagged", new Vector3(0, 60, 0), true).AddComponent<detectarGameObject>();
		bascula.nombreGObject = new[] { "a", "b", "c", "d", "e" };
		bascula.fundidos = fundidos.transform;
		Engine.Step();
		// Four of the five listed names on the scale are not enough. The fifth, "e", enables both
		// the fade and its tiempoEspera.
		foreach (string n in new[] { "a", "b", "c", "d" }) Caja(n, "Untagged", new Vector3(0, 60, 0));
		Engine.Step();
		Assert.False(fundidos.GetComponent<tiempoEspera>().enabled);
		Caja("e", "Untagged", new Vector3(0, 60, 0));
		Engine.Step();
		Assert.True(fundidos.GetComponent<tiempoEspera>().enabled);
		Assert.True(fundidos.GetComponent<fundidosdePantallas>().enabled);
	}
}
