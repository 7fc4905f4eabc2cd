// La puesta en marcha: hace la parte del motor para las pantallas de menú del juego. Dice qué
// tiene cada escena, carga la primera (Menu, o la que se nombre al arrancar), corre fotogramas y
// lee órdenes de la entrada, una por línea: "pulsar N", "escribir N texto", "esperar S", "salir".
// Tras cada orden muestra la escena y lo que OnGUI dibujó. Toda la lógica es de los guiones.
using System;
using System.Globalization;
using System.Threading;
using UnityEngine;

public static class Programa
{
	static int urlsVistas, peliculasVistas;
	static System.IO.TextWriter pantalla;

	public static void Main(string[] args)
	{
		// Lo que los guiones escriben (Debug.Log, print) va a la salida de errores.
		pantalla = Console.Out;
		Console.SetOut(Console.Error);
		Screen.width = 1280;
		Screen.height = 720;
		Engine.Scenes["Intro"] = () => Con<video>("video");
		Engine.Scenes["Menu"] = () => Con<eleccionMenu>("menu");
		Engine.Scenes["aviso"] = () => Con<eleccionMenu>("aviso").gameObject.AddComponent<aviso>();
		Engine.Scenes["mapa"] = Mapa;
		Engine.Scenes["bdConcurso"] = () => Con<eleccionMenu>("concurso");
		Engine.Scenes["EntradaCodigo"] = () => Con<codigo>("codigo");
		Engine.Scenes["politicas"] = () => Con<politicas>("politicas");
		Engine.Scenes["usuario"] = () => Con<usuarioDatos>("usuario");
		Engine.Scenes["gameOver"] = () => { Con<gameOver>("gameOver"); new GameObject("Plane").AddComponent<Renderer>(); };
		Engine.Scenes["creditos"] = () => Con<creditos>("creditos");
		Engine.LoadLevel(args.Length > 0 ? args[0] : "Menu");
		Correr(0.5f);
		Mostrar();
		string linea;
		while ((linea = Console.ReadLine()) != null && !Engine.QuitRequested)
		{
			string[] partes = linea.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			if (partes.Length == 0) continue;
			pantalla.WriteLine("> " + linea.Trim());
			int n;
			if (partes[0] == "salir") break;
			else if (partes[0] == "pulsar" && partes.Length > 1 && int.TryParse(partes[1], out n) && Control("Button", n) != null)
				GUI.Click(Control("Button", n).Rect.center);
			else if (partes[0] == "escribir" && partes.Length > 1 && int.TryParse(partes[1], out n) && Campo(n) != null)
				GUI.Type(Campo(n).Rect.center, partes.Length > 2 ? partes[2] : "");
			else if (partes[0] == "esperar" && partes.Length > 1)
				Correr(float.Parse(partes[1], CultureInfo.InvariantCulture));
			else
				pantalla.WriteLine("Órdenes: pulsar N | escribir N texto | esperar S | salir");
			Correr(0.3f);
			Mostrar();
		}
	}

	static T Con<T>(string nombre) where T : Component
	{
		return new GameObject(nombre).AddComponent<T>();
	}

	// El mapa: el menú, el nick, y la pantalla de carga que sliderPirata desliza y mensajes rotula.
	static void Mapa()
	{
		eleccionMenu menu = Con<eleccionMenu>("mapa");
		menu.gameObject.AddComponent<nick>();
		GameObject texto = new GameObject("mensajes");
		texto.AddComponent<GUIText>();
		texto.AddComponent<mensajes>();
		sliderPirata carga = Con<sliderPirata>("carga");
		carga.miCaja = -9;
		carga.veo = texto.transform;
		carga.gameObject.SetActive(false);
		menu.objetoMostrar = carga.gameObject;
		menu.objetoOcultar = new GameObject("islas");
	}

	// Corre fotogramas al paso del reloj, para que las descargas lleguen.
	static void Correr(float segundos)
	{
		for (float t = 0; t < segundos; t += 0.02f)
		{
			Engine.Step(0.02f);
			Thread.Sleep(20);
		}
	}

	static GUIEntry Control(string tipo, int n)
	{
		int i = 0;
		foreach (GUIEntry e in Engine.Drawn) if (e.Kind == tipo && ++i == n) return e;
		return null;
	}

	static GUIEntry Campo(int n)
	{
		int i = 0;
		foreach (GUIEntry e in Engine.Drawn) if ((e.Kind == "TextField" || e.Kind == "TextArea") && ++i == n) return e;
		return null;
	}

	static void Mostrar()
	{
		pantalla.WriteLine("== Escena: " + Application.loadedLevelName);
		int botones = 0, campos = 0;
		foreach (GUIEntry e in Engine.Drawn)
		{
			string texto = e.Text.Length > 200 ? e.Text.Substring(0, 200) + "..." : e.Text;
			string nombre = e.Kind == "Button" ? "botón " + ++botones
				: e.Kind == "TextField" || e.Kind == "TextArea" ? "campo " + ++campos
				: e.Kind == "Label" ? "etiqueta" : e.Kind == "Box" ? "caja" : e.Kind == "Window" ? "ventana" : "imagen";
			pantalla.WriteLine("   " + nombre + ": \"" + texto + "\"" + (e.Image != null ? " [imagen]" : "") + "  en " + e.Rect);
		}
		for (; urlsVistas < Engine.OpenedURLs.Count; urlsVistas++) pantalla.WriteLine("   abre la dirección " + Engine.OpenedURLs[urlsVistas]);
		for (; peliculasVistas < Engine.Movies.Count; peliculasVistas++) pantalla.WriteLine("   reproduce " + Engine.Movies[peliculasVistas]);
		if (Engine.QuitRequested) pantalla.WriteLine("   el juego pide salir");
	}
}
