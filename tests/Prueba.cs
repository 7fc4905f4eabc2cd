using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Lo que comparten las pruebas: el motor limpio antes de cada una, objetos y escenas hechos en
// código, botones pulsados y campos escritos sobre la pantalla que OnGUI dibujó, y el servidor
// de sustitución arrancado en este proceso.
public abstract class Prueba : IDisposable
{
	static Server servidor;

	protected Prueba()
	{
		Console.SetOut(TextWriter.Null);
		Engine.Reset();
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + Servidor.Port);
		Screen.width = 1280;
		Screen.height = 720;
	}

	public void Dispose()
	{
		Engine.Reset();
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + Servidor.Port);
	}

	// El servidor de sustitución, por el que pasa toda petición de las pruebas.
	protected static Server Servidor
	{
		get
		{
			if (servidor == null)
			{
				servidor = new Server(0, AppContext.BaseDirectory);
				HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + servidor.Port);
			}
			return servidor;
		}
	}

	// Sin servidor: las peticiones van a un puerto donde nadie escucha.
	protected static void SinServidor()
	{
		var libre = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
		libre.Start();
		int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
		libre.Stop();
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + puerto);
	}

	protected static GameObject Objeto(string nombre, string tag = "Untagged")
	{
		return new GameObject(nombre) { tag = tag };
	}

	protected static T Con<T>(string nombre = null, string tag = "Untagged") where T : Component
	{
		return Objeto(nombre ?? typeof(T).Name, tag).AddComponent<T>();
	}

	// Un objeto con caja de colisión, en una posición.
	protected static GameObject Caja(string nombre, string tag, Vector3 posicion, bool disparador = false)
	{
		GameObject g = Objeto(nombre, tag);
		g.transform.position = posicion;
		g.AddComponent<BoxCollider>().isTrigger = disparador;
		return g;
	}

	// Carga una escena con lo que construye, como la tendría el motor, y corre su primer fotograma.
	protected static void Escena(string nombre, Action construir)
	{
		Engine.Scenes[nombre] = construir;
		Engine.LoadLevel(nombre);
		Engine.Step();
	}

	// Lo que el servidor ha anotado desde la marca dada.
	protected static string Anotado(int desde)
	{
		lock (Servidor.Log) return string.Join("\n", Servidor.Log.Skip(desde));
	}

	// La rotación del objeto es la de esos ángulos (en grados).
	protected static void Girado(Transform t, float x, float y, float z)
	{
		Quaternion esperada = Quaternion.Euler(x, y, z);
		Assert.True((t.rotation * Vector3.forward - esperada * Vector3.forward).magnitude < 0.02f && (t.rotation * Vector3.up - esperada * Vector3.up).magnitude < 0.02f, t.name + " no está girado así");
	}

	protected static GameObject Prefab(string nombre = "prefab") { return Engine.NewPrefab(nombre); }

	protected static Texture2D Textura(string nombre = "textura") { return new Texture2D(1, 1) { name = nombre }; }

	protected static GUIEntry[] Controles(string tipo) { return Engine.Drawn.Where(e => e.Kind == tipo).ToArray(); }

	protected static bool Dibujado(string texto) { return Engine.Drawn.Any(e => e.Text.Contains(texto)); }

	// Pulsa el botón n (desde 0, en el orden de dibujo) y deja pasar el fotograma.
	protected static void Pulsar(int n)
	{
		GUI.Click(Controles("Button")[n].Rect.center);
		Engine.Step();
	}

	// Escribe en el campo de texto n (desde 0, en el orden de dibujo).
	protected static void Escribir(int n, string texto)
	{
		GUI.Type(Engine.Drawn.Where(e => e.Kind == "TextField" || e.Kind == "TextArea").ElementAt(n).Rect.center, texto);
		Engine.Step();
	}

	// Avanza fotogramas hasta que se cumpla la condición (las descargas terminan en segundo plano).
	protected static bool Esperar(Func<bool> condicion, float segundos = 10)
	{
		DateTime fin = DateTime.Now.AddSeconds(segundos);
		while (!condicion())
		{
			if (DateTime.Now > fin) return false;
			Engine.Step();
			Thread.Sleep(2);
		}
		return true;
	}
}
