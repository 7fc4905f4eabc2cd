/*
 * Checks many small scene components by adding them to fresh objects and advancing simulated time
 * with Engine.Run. Results are compared as positions, rotations, colours, render settings, sound
 * state, spawned copies and console output. Several expected numbers derive from the 1280 by 720
 * screen and the engine reset that the base class applies before each test.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Lo que se mueve, aparece, se ve o suena, y las utilidades pequeñas.
public class VariosPruebas : Prueba
{
	// Lo que los guiones escriben con print y Debug.Log mientras corre la acción.
	static string Salida(Action accion)
	{
		// The finally restores the null writer installed by the base constructor, so later output
		// stays discarded even when the action throws.
		var texto = new StringWriter();
		Console.SetOut(texto);
		try { accion(); } finally { Console.SetOut(TextWriter.Null); }
		return texto.ToString();
	}

	[Fact]
	public void LosAnimadoresMuevenGiranYAnimanSegunElTiempo()
	{
		// Run advances 1.5 simulated seconds, so each expected value is a rate times 1.5 to one
		// decimal: 1.5 units up means moveThis climbs 1 per second, and 135 degrees means
		// rotateThis turns 90 per second.
		moveThis sube = Con<moveThis>();
		moveThisAdvanced cae = Con<moveThisAdvanced>();
		cae.translationSpeedY = 0;
		rotateThis gira = Con<rotateThis>();
		moverCrabe cangrejo = Con<moverCrabe>();
		cangrejo.valor = 10;
		moverCrabe_y cangrejoY = Con<moverCrabe_y>();
		colchasAnim colcha = Con<colchasAnim>();
		bajarBandera bandera = Con<bajarBandera>();
		bandera.veloBandera = -10;
		// The material animation is checked through the renderer's texture scale and offset after
		// the same 1.5 seconds.
		materialesAnimacion material = Con<Renderer>().gameObject.AddComponent<materialesAnimacion>();
		Engine.Run(1.5f);
		Assert.Equal(1.5f, sube.transform.position.y, 1);
		Assert.True(cae.transform.position.y < -10);
		Girado(gira.transform, 135, 0, 0);
		Assert.Equal(3, cangrejo.transform.position.x, 1);
		Assert.Equal(1.5f, cangrejoY.transform.position.y, 1);
		Assert.Equal(3, colcha.transform.position.y, 1);
		Assert.Equal(-14, bandera.transform.position.y, 0);
		Assert.Equal(new Vector2(0.2f, 0.2f), material.renderer.material.mainTextureScale);
		Assert.Equal(new Vector2(0.2f, 0.4f), material.renderer.material.mainTextureOffset);
	}

	[Fact]
	public void LosGirosSiguenSuEtiquetaOSuEjeYElBaileCambiaDeSentido()
	{
		// The llave tag makes the ring turn about y, while an untagged ring turns about z; 11
		// degrees after 1.1 seconds is 10 per second, and the x-axis star's 33 degrees is 30 per
		// second.
		RingRotate llave = Con<RingRotate>("llave", "llave");
		RingRotate anillo = Con<RingRotate>();
		rotacionEstrella enX = Con<rotacionEstrella>();
		enX.EjeRotacion = "x";
		rotacionEstrella enYZ = Con<rotacionEstrella>();
		enYZ.EjeRotacion = "yz";
		// With tiempo 1, falso is expected set after 1.1 seconds, and verdadero one second later.
		BailePulpo baile = Con<BailePulpo>();
		baile.tiempo = 1;
		baile.reset = 1;
		baile.velocidad = 90;
		Engine.Run(1.1f);
		Girado(llave.transform, 0, 11, 0);
		Girado(anillo.transform, 0, 0, 11);
		Girado(enX.transform, 33, 0, 0);
		Assert.True((enYZ.transform.rotation * Vector3.forward - Vector3.forward).magnitude > 1.2f);
		Assert.True(baile.falso);
		Engine.Run(1);
		Assert.True(baile.verdadero);
	}

	[Fact]
	public void PositionAtrasVaYVuelveConElRetorno()
	{
		// Once the trigger box reaches the retorno box, sentido becomes true and the z position is
		// expected back above -2.5.
		position_atras p = Caja("p", "Untagged", Vector3.zero, true).AddComponent<position_atras>();
		p.incremento = 2;
		p.Vmaxim = 1;
		Caja("retorno", "retorno", new Vector3(0, 0, -3));
		Engine.Run(0.6f);
		Assert.False(p.sentido);
		Engine.Run(1.5f);
		Assert.True(p.sentido);
		Assert.True(p.transform.position.z > -2.5f);
	}

	[Fact]
	public void LosGeneradoresColocanSusCopias()
	{
		// All generators share one prefab, so copies are counted by their clone name: 18 from
		// instancias, 3 from instancias_X with cantidad 3, 4 from cloneObject and 5 from circulo.
		GameObject prefab = Prefab("copia");
		instancias fila = Con<instancias>();
		fila.transform.position = new Vector3(1, 2, 3);
		fila.prefab = prefab.transform;
		instancias_X filaX = Con<instancias_X>();
		filaX.prefab = prefab.transform;
		filaX.cantidad = 3;
		cloneObject corro = Con<cloneObject>();
		corro.prefab = prefab;
		corro.numberOfObjects = 4;
		circulo c = Con<circulo>();
		c.ob = prefab;
		Engine.Step();
		var copias = GameObject.FindGameObjectsWithTag("Untagged").Where(g => g.name == "copia(Clone)").Select(g => g.transform.position).ToList();
		Assert.Equal(18 + 3 + 4 + 5, copias.Count);
		// instancias keeps its own x and y and places a copy at z -180.
		Assert.Contains(new Vector3(1, 2, -180), copias);
		Assert.Contains(new Vector3(10, 0, 0), copias);
		Assert.Contains(new Vector3(0, 0, 5), copias);
		Assert.Equal(5, c.arr.Length);
		Assert.Equal("copia(Clone)", c.arr[4].name);
	}

	[Fact]
	public void LosEfectosSeVanASuTiempo()
	{
		// Expected lifetimes are: particulas at its 0.3, particulasDestroy between 0.4 and 0.6,
		// and destroyThisTimed with 1 alongside explosionDestruir between 0.9 and 1.1 seconds.
		// Assert.False on a destroyed component relies on Unity's boolean conversion of objects.
		destroyThisTimed d = Con<destroyThisTimed>();
		d.destroyTime = 1;
		particulas p = Con<particulas>();
		p.tiempoAntesdeDestruir = 0.3f;
		particulasDestroy pd = Con<particulasDestroy>();
		explosionDestruir e = Con<explosionDestruir>();
		Engine.Run(0.4f);
		Assert.False(p);
		Assert.True(pd);
		Engine.Run(0.2f);
		Assert.False(pd);
		Engine.Run(0.3f);
		Assert.True(d);
		Assert.True(e);
		Engine.Run(0.2f);
		Assert.False(d);
		Assert.False(e);
	}

	[Fact]
	public void ColoresNieblaLuzYCamara()
	{
		Camera camara = Con<Camera>();
		color c = camara.gameObject.AddComponent<color>();
		// Components are divided by 256: 128 gives 0.5, 64 gives 0.25 and 256 gives 1, the same
		// for the fog's red.
		c.R = 128; c.G = 64; c.B = 256; c.A = 1;
		camara.gameObject.AddComponent<renderDistance>();
		fogMicamera niebla = Con<fogMicamera>();
		niebla.R = 256; niebla.A = 0.5f;
		Light luz = Con<Light>();
		luz.intensity = 2;
		luz.gameObject.AddComponent<luzAmbiental>().duration = 2;
		Engine.Run(1);
		Assert.Equal(new Color(0.5f, 0.25f, 1, 1), camara.backgroundColor);
		Assert.Equal(140, camara.farClipPlane);
		Assert.Equal(15, camara.layerCullDistances[10]);
		Assert.Equal(0.003f, RenderSettings.fogDensity);
		Assert.Equal(new Color(1, 0, 0, 0.5f), RenderSettings.fogColor);
		niebla.SetNormal();
		Assert.Equal(0.002f, RenderSettings.fogDensity);
		Assert.Equal(2 * (0.32f + 0.64f), luz.intensity, 2);

		Material cielo = new Material();
		// Fog starts off so the test can see the underwater camera turn it on at the origin, then
		// off again once the camera is moved up to y 10.
		RenderSettings.fog = false;
		Camera buzo = Con<Camera>();
		bajoelAgua agua = buzo.gameObject.AddComponent<bajoelAgua>();
		agua.noSkybox = cielo;
		Engine.Step();
		Assert.True(RenderSettings.fog);
		Assert.Same(cielo, RenderSettings.skybox);
		Assert.Equal(new Color(0, 0.4f, 0.7f, 1), buzo.backgroundColor);
		agua.transform.position = new Vector3(0, 10, 0);
		Engine.Step();
		Assert.False(RenderSettings.fog);
	}

	[Fact]
	public void TexturasFondoGradienteMallaYParticulas()
	{
		nuevaTextura arena = Con<Renderer>().gameObject.AddComponent<nuevaTextura>();
		arena.gg = Textura("arena");
		arena.EsArena = true;
		arena.Tiling_x = 4; arena.Tiling_y = 2;
		// The screen is changed to 6 by 4 before the background runs, so its texture fills exactly
		// that rectangle.
		Screen.width = 6; Screen.height = 4;
		Texture2D dibujo = new Texture2D(2, 2);
		dibujo.SetPixel(1, 0, Color.red);
		nuevofondo fondo = Con<nuevofondo>();
		fondo.GuiBackgroundTexture = dibujo;
		Con<dibujarMalla>().aMesh = new Mesh { name = "malla" };
		ParticleEmitter emisor = Con<ParticleEmitter>();
		emisor.gameObject.AddComponent<ParticleScale>().particleScale = 2;
		// gradientes prints a colour, which is captured through Salida.
		string salida = Salida(() => { Con<gradientes>(); Engine.Step(); });
		Assert.Equal("arena", arena.renderer.material.mainTexture.name);
		Assert.Equal(new Vector2(4, 2), arena.renderer.material.mainTextureScale);
		GUIEntry pantalla = Controles("Texture").Single();
		Assert.Equal(new Rect(0, 0, 6, 4), pantalla.Rect);
		// The mesh is expected to be drawn once, at the origin.
		Assert.Equal("malla (0.0, 0.0, 0.0)", Engine.DrawnMeshes.Single());
		Assert.Equal(0.2f, emisor.maxSize, 3);
		Assert.Contains("RGBA(0.750, 0.000, 0.250, 0.750)", salida);
	}

	[Fact]
	public void ElFondoSeRepiteComoMosaico()
	{
		// On a 5 by 3 screen the 2 by 2 image is tiled: pixel (3, 2) maps to (3 mod 2, 2 mod 2) =
		// (1, 0), the red one. tiledTexture is private, so it is read through reflection.
		Screen.width = 5; Screen.height = 3;
		Texture2D dibujo = new Texture2D(2, 2);
		dibujo.SetPixel(1, 0, Color.red);
		nuevofondo fondo = Con<nuevofondo>();
		fondo.GuiBackgroundTexture = dibujo;
		Engine.Step();
		Texture2D mosaico = (Texture2D)typeof(nuevofondo).GetField("tiledTexture", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(fondo);
		Assert.Equal(Color.red, mosaico.GetPixel(3, 2));
		Assert.Equal(new Color(0, 0, 0, 0), mosaico.GetPixel(4, 2));
	}

	[Fact]
	public void LosTextosDePantallaDicenAnchoYAlto()
	{
		// The texts show the 1280 by 720 set by the base constructor; for camera_hide, with a
		// floor box below it, the test only checks that nothing threw.
		screenSize ancho = Con<GUIText>().gameObject.AddComponent<screenSize>();
		screenSizeAlto alto = Con<GUIText>().gameObject.AddComponent<screenSizeAlto>();
		camera_hide oculta = Con<camera_hide>();
		Caja("suelo", "Untagged", new Vector3(0, -5, 0));
		Engine.Step();
		Assert.Equal("1280", ancho.guiText.text);
		Assert.Equal("720", alto.guiText.text);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void LosSonidosSuenanYParan()
	{
		// The coin and sound triggers sit 20 apart, so each box created later enters just one of
		// them.
		MonedaAudio moneda = Caja("moneda", "Untagged", Vector3.zero, true).AddComponent<MonedaAudio>();
		moneda.gameObject.AddComponent<AudioSource>();
		activarSonido sonido = Caja("sonido", "Untagged", new Vector3(20, 0, 0), true).AddComponent<activarSonido>();
		sonido.tiempo = 2;
		playMusicaTiempo musica = Con<playMusicaTiempo>();
		musica.tiempoEntreMusica = 2;
		play p = Con<AudioSource>().gameObject.AddComponent<play>();
		Engine.Step();
		Assert.True(musica.audio.isPlaying);
		musica.audio.Stop();
		// Music is stopped first so the test can see it start again by itself after
		// tiempoEntreMusica.
		Caja("quien", "Untagged", Vector3.zero);
		Caja("quien", "Untagged", new Vector3(20, 0, 0));
		Engine.Step();
		Assert.True(moneda.audio.isPlaying);
		Assert.True(sonido.audio.isPlaying);
		Engine.Run(2.1f);
		Assert.False(sonido.audio.isPlaying);
		Assert.True(musica.audio.isPlaying);
		Engine.Run(2);
		Assert.Equal(5, musica.tiempoEntreMusica, 0);
		// enmarcha starts the play component's AudioSource directly.
		p.enmarcha();
		Assert.True(p.audio.isPlaying);
		// A new box entering the sound trigger restarts it; this time it is off again within 1.1
		// seconds.
		Caja("otro", "Untagged", new Vector3(20, 0, 0));
		Engine.Step();
		Assert.True(sonido.audio.isPlaying);
		Engine.Run(1.1f);
		Assert.False(sonido.audio.isPlaying);
	}

	[Fact]
	public void LasUtilidadesPequenasHacenSuParte()
	{
		// Creates one of each small component, several with nothing else checked, and mostly
		// verifies that none throws.
		guiprueba prueba = Con<guiprueba>();
		@switch s = Con<@switch>();
		s.formPassword = "x0002";
		Objeto("ringring");
		Caja("audio", "Untagged", Vector3.zero, true).AddComponent<audioCollider>();
		Caja("nombre", "Untagged", Vector3.zero, true).AddComponent<nombreGameObject>();
		Caja("quien", "Untagged", Vector3.zero);
		ajustar_ancho ajuste = Con<ajustar_ancho>();
		Con<detectarIdioma>();
		foreach (Type vacio in new[] { typeof(animPulpo), typeof(connectorPulpo_canon), typeof(connector_pulpoDR), typeof(moverCreditos), typeof(MiniJuegoFinalPartida), typeof(shape_selector_952) })
			Objeto(vacio.Name).AddComponent(vacio);
		// Output is captured by hand here because externo prints from a background download;
		// Esperar waits for its last expected line before the null writer is restored.
		var salida = new StringWriter();
		Console.SetOut(salida);
		Con<externo>();
		Assert.True(Esperar(() => salida.ToString().Contains("Calle Sol 2")));
		Console.SetOut(TextWriter.Null);
		Assert.Contains("Calle Mayor 1", salida.ToString());
		Assert.Contains("hola", salida.ToString());
		Assert.Contains("nombre", salida.ToString());
		Assert.Equal(1280, ajuste.detectAncho);
		Assert.Empty(Controles("Label"));
		// Releasing U is expected to make a label reading hola appear.
		Input.Release(Input.Name(KeyCode.U));
		Engine.Step();
		Assert.Equal("hola", Controles("Label").Single().Text);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void AdEnciendeYApagaLaCamaraQueMira()
	{
		// Successive presses switch the camera in front of the button off and on; the button shows
		// the off image while the camera is on, and the on image after it has been switched off.
		ad boton = Con<ad>();
		boton.imagenOn = Textura("on");
		boton.imagenOff = Textura("off");
		Camera vista = Con<Camera>();
		vista.transform.position = new Vector3(0, 0, 10);
		boton.orientacion = vista.transform;
		Engine.Step();
		Assert.Equal("off", Controles("Button").Single().Image);
		Pulsar(0);
		Assert.False(vista.enabled);
		Engine.Step();
		Assert.Equal("on", Controles("Button").Single().Image);
		Pulsar(0);
		Assert.True(vista.enabled);
		// oriRotacion is expected to tilt the button 5 degrees about x.
		boton.oriRotacion();
		Girado(boton.transform, 5, 0, 0);
	}
}
