/*
 * Exercises trigger zones, scripted movers, touch and tilt controls, line drawing, raycast picking
 * and pause by placing boxes and cameras in code and stepping the engine. Zones react when a box
 * tagged pulpo, made by Pulpo, is placed inside their trigger; a step after creation lets
 * components initialise before the step that registers the entry. Touches, acceleration, mouse and
 * keys are set on the engine's Input, and touches are cleared afterwards so later steps do not see
 * them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Zonas y piezas que se mueven, controles y pausa.
public class ZonasPruebas : Prueba
{
	/// <summary>
	/// A solid box tagged pulpo at a point; placed inside a trigger zone, it stands for the player
	/// entering.
	/// </summary>
	static GameObject Pulpo(Vector3 donde) { return Caja("pulpo", "pulpo", donde); }

	[Fact]
	public void Zona1MuevePuertasOElementosAlEntrarElPulpo()
	{
		// The first step places the door and the square at their start positions, and the pulpo's
		// entry moves them to their second positions.
		zona1 zona = Caja("zona", "Untagged", Vector3.zero, true).AddComponent<zona1>();
		moverPuerta puerta = Con<moverPuerta>();
		puerta.esPuerta = true;
		moverPuerta plaza = Con<moverPuerta>();
		plaza.esPlaza = true;
		zona.obj = puerta.transform;
		zona.obj2 = plaza.transform;
		Engine.Step();
		Assert.Equal(new Vector3(0.60576f, 27.11614f, -259.2736f), puerta.transform.position);
		Assert.Equal(new Vector3(265.079f, 23.8455f, 29.1821f), plaza.transform.position);
		Pulpo(Vector3.zero);
		Engine.Step();
		Assert.Equal(new Vector3(-275.8922f, 27.21127f, 413.0266f), puerta.transform.position);
		Assert.Equal(new Vector3(-286.1612f, 23.8455f, 345.5774f), plaza.transform.position);

		// A second zone 50 units away, so the first pulpo box does not trigger it.
		zona1 elementos = Caja("zona", "Untagged", new Vector3(50, 0, 0), true).AddComponent<zona1>();
		elementos.soloElementos = true;
		moverElementos caja = Con<moverElementos>();
		caja.pos_x = 7;
		caja.ori_x = 3;
		elementos.obj = caja.transform;
		Pulpo(new Vector3(50, 0, 0));
		Engine.Step();
		Assert.Equal(7, caja.transform.position.x);
		// With devolverElObjetoOri set, the next entry returns the box to ori_x. The previous
		// pulpo is destroyed and a step passes, so the re-entry is a fresh contact.
		elementos.devolverElObjetoOri = true;
		Object.Destroy(GameObject.FindGameObjectsWithTag("pulpo").Last());
		Engine.Step();
		Pulpo(new Vector3(50, 0, 0));
		Engine.Step();
		Assert.Equal(3, caja.transform.position.x);
	}

	[Fact]
	public void ZonaCloneLlamaATodosSusObjetosVivos()
	{
		zonaClone zona = Caja("zona", "Untagged", Vector3.zero, true).AddComponent<zonaClone>();
		// The middle box is destroyed before the entry; the zone must skip it and still move the
		// two survivors to their pos_y.
		zona.soloElementos = zona.llamarAlosObjetos = true;
		moverElementos[] cajas = Enumerable.Range(1, 3).Select(i => { moverElementos m = Con<moverElementos>(); m.pos_y = i; return m; }).ToArray();
		zona.obj = cajas.Select(c => c.transform).ToArray();
		Object.Destroy(cajas[1].gameObject);
		Engine.Step();
		Pulpo(Vector3.zero);
		Engine.Step();
		Assert.Equal(1, cajas[0].transform.position.y);
		Assert.Equal(3, cajas[2].transform.position.y);

		zonaClone vuelta = Caja("vuelta", "Untagged", new Vector3(50, 0, 0), true).AddComponent<zonaClone>();
		// Each mover has rot_y 90 and the first is destroyed; the survivors must end up rotated 90
		// degrees about y.
		vuelta.soloElementos = vuelta.devolverElObjetoOri = vuelta.devolverRotObjetoOri = true;
		moverElementos[] giran = Enumerable.Range(0, 3).Select(i => { moverElementos m = Con<moverElementos>(); m.rot_y = 90; return m; }).ToArray();
		vuelta.obj = giran.Select(c => c.transform).ToArray();
		Object.Destroy(giran[0].gameObject);
		Engine.Step();
		Pulpo(new Vector3(50, 0, 0));
		Engine.Step();
		Girado(giran[1].transform, 0, 90, 0);
		Girado(giran[2].transform, 0, 90, 0);
	}

	[Fact]
	public void AfYPuntoRefPonenClonesEnFila()
	{
		// puntoRef finds the reference object by name and places its first clone at that position;
		// af is expected to switch the point component off once the pulpo enters.
		Objeto("referencia").transform.position = new Vector3(1, 2, 3);
		puntoRef punto = Con<puntoRef>();
		punto.nombreGameobject = "referencia";
		punto.clones = 3;
		punto.Prefab = Prefab("clon").transform;
		af zona = Caja("af", "Untagged", Vector3.zero, true).AddComponent<af>();
		zona.OnOff = punto.transform;
		Engine.Step();
		Pulpo(Vector3.zero);
		Engine.Run(0.1f);
		Transform[] clones = Enumerable.Range(0, 3).Select(i => GameObject.Find("clon(Clone)")).Select(g => g.transform).ToArray();
		Assert.Equal(new Vector3(1, 2, 3), clones[0].position);
		Assert.False(punto.OnOff);
	}

	[Fact]
	public void EmpezarColocaAlPulpoYLaCamara()
	{
		// Entering the start trigger moves the pulpo to Pulpo_x, Pulpo_y and Pulpo_z, and the
		// camera to Camera_z with x and y left at 0.
		Empezar e = Caja("inicio", "Untagged", Vector3.zero, true).AddComponent<Empezar>();
		GameObject pulpo = Pulpo(Vector3.zero);
		GameObject camara = Objeto("camara");
		e.EntradaPulpo = pulpo.transform;
		e.EntradaCamera = camara.transform;
		e.Pulpo_x = 5; e.Pulpo_y = 6; e.Pulpo_z = 7;
		e.Camera_z = -10;
		Engine.Step();
		Assert.Equal(new Vector3(5, 6, 7), pulpo.transform.position);
		Assert.Equal(new Vector3(0, 0, -10), camara.transform.position);
	}

	[Fact]
	public void ActivarInstanciaArmaElCanonYColocaLosObjetosUnaVez()
	{
		// On first entry the zone arms the cannon and places ten prefab pieces; calling entrada
		// again must add no objects, because primeraVez is then false.
		disparoCanon canon = Con<disparoCanon>();
		activarInstancia zona = Caja("zona", "Untagged", Vector3.zero, true).AddComponent<activarInstancia>();
		zona.instanciaActivar = canon.transform;
		zona.existeInstancia = true;
		instanciasObjeto objetos = zona.gameObject.AddComponent<instanciasObjeto>();
		objetos.clone = Enumerable.Range(0, 10).Select(i => Prefab("pieza" + i).transform).ToArray();
		Engine.Step();
		Pulpo(Vector3.zero);
		Engine.Step();
		Assert.True(canon.activarInstancias);
		Assert.Equal(new Vector3(-5.723f, 8.305f, 559.368f), GameObject.FindGameObjectsWithTag("Untagged").Last(g => g.name == "pieza9(Clone)").transform.position);
		Assert.False(objetos.primeraVez);
		int antes = GameObject.FindGameObjectsWithTag("Untagged").Length;
		objetos.entrada();
		Assert.Equal(antes, GameObject.FindGameObjectsWithTag("Untagged").Length);
		// With entrar cleared, activar disarms the cannon.
		zona.entrar = false;
		zona.activar();
		Assert.False(canon.activarInstancias);
	}

	[Fact]
	public void ActivarConRetrasoActivarScriptsYApagarCamara()
	{
		GameObject oculto = Objeto("oculto");
		oculto.SetActive(false);
		// The hidden object is expected to appear between 0.9 and 1.1 seconds, while
		// ActivarDesacScript has already enabled the disabled component it lists.
		activateWithDelay retraso = Con<activateWithDelay>();
		retraso.activateThis = oculto;
		retraso.delay = 1;
		InstanciarObjeto apagado = Con<InstanciarObjeto>();
		apagado.numberOfObjects = 0;
		apagado.enabled = false;
		Con<ActivarDesacScript>().Objetos = new[] { apagado.transform };
		desactivarCamera camara = Con<desactivarCamera>();
		camara.objeto = Objeto("camaraJuego");
		camara.objetos = Objeto("extras");
		Engine.Run(0.9f);
		Assert.False(oculto.activeSelf);
		Assert.True(apagado.enabled);
		Engine.Run(0.2f);
		Assert.True(oculto.activeSelf);
		// off disables the game camera, and after a step both the extras object and the component
		// itself are destroyed.
		camara.off();
		Engine.Step();
		Assert.False(camara.objeto.activeSelf);
		Assert.False(camara.objetos);
		Assert.False(camara);
	}

	/// <summary>
	/// Main camera at z -10 facing the origin, tagged MainCamera so components that look it up find
	/// it.
	/// </summary>
	static Camera Camara()
	{
		Camera c = Con<Camera>("camara", "MainCamera");
		c.transform.position = new Vector3(0, 0, -10);
		return c;
	}

	/// <summary>
	/// Replaces all touches with a single one at a screen point; it stays until the test clears
	/// Input.touches.
	/// </summary>
	static void Tocar(Vector2 donde, TouchPhase fase = TouchPhase.Began)
	{
		Input.touches = new[] { new Touch { position = donde, phase = fase } };
	}

	[Fact]
	public void ElJugadorEmpujaConElDedoGiraAlInclinarYAvisaEnElTutorial()
	{
		jugador j = null;
		GameObject aviso = null;
		// A touch at screen centre should push forward with force 180 and spawn a pulse. After
		// tilting for 9.1 seconds the force is back to 0, the yaw has passed 400 degrees, and the
		// tutorial warning shows with one button.
		Escena("tutorial", () =>
		{
			aviso = Objeto("aviso");
			j = Con<jugador>("pulpo", "pulpo");
			j.gameObject.AddComponent<Rigidbody>();
			j.gameObject.AddComponent<AudioSource>();
			j.pulso = Prefab("pulso").transform;
			j.aviso = aviso.transform;
		});
		Assert.False(aviso.activeSelf);
		Tocar(new Vector2(640, 360));
		Engine.Step();
		Assert.Equal(180, j.forwardForce);
		Assert.True(j.rigidbody.velocity.z > 0);
		Assert.NotNull(GameObject.Find("pulso(Clone)"));
		Input.touches = new Touch[0];
		Input.acceleration = new Vector3(0.1f, 0, 0);
		Engine.Run(9.1f);
		Assert.Equal(0, j.forwardForce);
		Assert.True(j.euler.y > 400);
		Girado(j.transform, 0, j.euler.y, 0);
		Assert.True(aviso.activeSelf);
		Assert.Single(Controles("Button"));
	}

	[Fact]
	public void LaPausaParaYSigue()
	{
		PauseJuego pausa = Con<PauseJuego>();
		jugador j = Con<jugador>();
		j.gameObject.AddComponent<AudioSource>();
		Engine.Step();
		// Pause toggles on a press, so the key is released and pressed again for the second press
		// to count as new. Pausing sets timeScale and fixedDeltaTime to 0, and resuming restores 1
		// and 0.02.
		Input.Press("botonPause");
		Engine.Step();
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, Time.fixedDeltaTime);
		Input.Release("botonPause");
		Input.Press("botonPause");
		Engine.Step();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0.02f, Time.fixedDeltaTime);
		// The player's own pause toggles the same time scale, swaps its image and resumes its
		// sound.
		j.pause();
		Assert.Equal(0, Time.timeScale);
		Assert.Same(j.imagenOn, j.image());
		j.pause();
		Assert.Equal(1, Time.timeScale);
		Assert.True(j.audio.isPlaying);
	}

	[Fact]
	public void InclinarYPellizcarYTocar()
	{
		aceleracion a = Con<aceleracion>();
		a.entradaSonido = Con<AudioSource>().transform;
		a.entradaSonido.audio.enabled = false;
		// A tilt of 0.5 for one second moves the object to x 5 and z -5 and enables the sound
		// source that was disabled.
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Engine.Run(1);
		Assert.Equal(5, a.transform.position.x, 1);
		Assert.Equal(-5, a.transform.position.z, 1);
		Assert.True(a.entradaSonido.audio.enabled);

		Camera camara = Camara();
		zoomDedos zoom = camara.gameObject.AddComponent<zoomDedos>();
		// Two touches moving apart, 20 pixels in total, are expected to set the camera's field of
		// view to 50.
		Input.touches = new[] { new Touch { position = new Vector2(0, 0), deltaPosition = new Vector2(-10, 0) }, new Touch { position = new Vector2(100, 0), deltaPosition = new Vector2(10, 0) } };
		Engine.Step();
		Assert.Equal(50, camara.fieldOfView, 1);

		Caja("diana", "Untagged", Vector3.zero);
		tocarPantalla toque = Con<tocarPantalla>();
		toque.myCam = camara;
		toque.projectile = Prefab("proyectil");
		TocaPantalla efecto = Con<TocaPantalla>();
		efecto.transform.position = new Vector3(9, 9, 9);
		efecto.efecto = Prefab("efecto");
		rotarOto oto = Con<rotarOto>();
		// A centre touch should fire a projectile from the camera toward the box, landing at z -6,
		// spawn the effect at its own position and rotate oto; a corner touch that hits nothing
		// adds no second effect.
		Tocar(new Vector2(640, 360));
		Engine.Step();
		Assert.Equal(new Vector3(0, 0, -6), GameObject.Find("proyectil(Clone)").transform.position);
		Assert.Equal(new Vector3(9, 9, 9), GameObject.Find("efecto(Clone)").transform.position);
		Assert.NotEqual(Quaternion.identity, oto.transform.rotation);
		Tocar(new Vector2(10, 10));
		Engine.Step();
		Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "efecto(Clone)");
	}

	[Fact]
	public void LasLineasSiguenAlDedoYAlRaton()
	{
		Camera camara = Camara();
		rendererTouch dedo = Con<rendererTouch>();
		renderer raton = camara.gameObject.AddComponent<renderer>();
		// Holding the mouse and moving the finger for 0.2 seconds gives four line points each;
		// releasing both clears the point arrays.
		Input.mousePosition = new Vector3(640, 360, 0);
		Tocar(new Vector2(640, 360));
		Input.Press("mouse 0");
		Engine.Step();
		Tocar(new Vector2(640, 360), TouchPhase.Moved);
		Engine.Run(0.2f);
		Assert.Equal(4, dedo.myPoints.Length);
		Assert.Equal(new Vector3(0, 0, 0), dedo.myPoints[0]);
		Assert.Equal(4, raton.myPoints.Length);
		Assert.Equal(4, dedo.GetComponent<LineRenderer>().positions.Length);
		Input.touches = new Touch[0];
		Input.Release("mouse 0");
		Engine.Step();
		Assert.Null(dedo.myPoints);
		Assert.Null(raton.myPoints);
	}

	[Fact]
	public void RaycastMueveElMarcadorCreaYCambiaDeObjeto()
	{
		Camara();
		Caja("suelo", "Untagged", Vector3.zero);
		Raycast r = Con<Raycast>();
		r.moveThis = Objeto("marcador");
		r.createThis = new[] { Prefab("a"), Prefab("b") };
		r.writeThis = Con<GUIText>();
		// A click at the centre hits the floor box, moving the marker to its front face at z -0.5
		// and creating the first prefab. Space and the arrow keys then change the selected index
		// shown in writeThis, with 0.2 seconds between keys.
		Input.mousePosition = new Vector3(640, 360, 0);
		Input.Press("mouse 0");
		Engine.Step();
		Assert.Equal(new Vector3(0, 0, -0.5f), r.moveThis.transform.position);
		Assert.NotNull(GameObject.Find("a(Clone)"));
		Input.Press("space");
		Engine.Step();
		Assert.Equal("1", r.writeThis.text);
		Engine.Run(0.2f);
		Input.Press(Input.Name(KeyCode.UpArrow));
		Engine.Step();
		Assert.Equal("0", r.writeThis.text);
		Engine.Run(0.2f);
		Input.Press(Input.Name(KeyCode.DownArrow));
		Engine.Step();
		Assert.Equal("1", r.writeThis.text);
	}

	[Fact]
	public void ConstrainMotionQuitaLaVelocidadDeLosEjesBloqueados()
	{
		ConstrainMotion c = Con<ConstrainMotion>();
		c.gameObject.AddComponent<Rigidbody>().velocity = new Vector3(1, 2, 3);
		// With yMotion off, one step zeroes only the y velocity.
		c.yMotion = false;
		Engine.Step();
		Assert.Equal(new Vector3(1, 0, 3), c.rigidbody.velocity);
	}
}
