// Stand-in for the engine's (UnityEngine) rendering, sound and asset types. They hold their values
// and do the small real work their names say; nothing is drawn and nothing sounds.
using System;

namespace UnityEngine
{
	public class AudioClip : Object { }
	public class Font : Object { }
	public class Mesh : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Play only sets the flag, so nothing sounds and isPlaying stays true until Stop is
		/// called; in Unity, isPlaying turns false on its own once a clip that does not loop
		/// reaches its end.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public enum TextureWrapMode { Repeat, Clamp }

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
		public TextureWrapMode wrapMode;
	}

	public class Texture2D : Texture
	{
		Color[] pixels;
		int w, h;

		// A blank (clear) picture of the given size.
		public Texture2D(int width, int height) { w = width; h = height; pixels = new Color[width * height]; }
		public override int width { get { return w; } set { } }
		public override int height { get { return h; } set { } }

		public Color GetPixel(int x, int y)
		{
			// Coordinates out of range are always clamped here, whatever wrapMode holds; Unity
			// clamps or repeats them according to the texture's wrap mode.
			x = Mathf.Clamp(x, 0, w - 1); y = Mathf.Clamp(y, 0, h - 1);
			return pixels[y * w + x];
		}

		public void SetPixel(int x, int y, Color color)
		{
			if (x >= 0 && y >= 0 && x < w && y < h) pixels[y * w + x] = color;
		}

		/// <summary>
		/// Does nothing, because SetPixel already writes the array that GetPixel reads; Unity's
		/// Apply uploads the changed pixels to the graphics card.
		/// </summary>
		public void Apply() { }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public Vector2 mainTextureOffset;
		public Material() { }
		public Material(Material source)
		{
			name = source.name; color = source.color; mainTexture = source.mainTexture;
			mainTextureScale = source.mainTextureScale; mainTextureOffset = source.mainTextureOffset;
		}
		public void SetTextureOffset(string propertyName, Vector2 offset) { if (propertyName == "_MainTex") mainTextureOffset = offset; }
		public void SetTextureScale(string propertyName, Vector2 scale) { if (propertyName == "_MainTex") mainTextureScale = scale; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material own;
		public Material material { get { return own ?? (own = new Material()); } set { own = value; } }
	}

	public class LineRenderer : Renderer
	{
		public Vector3[] positions = new Vector3[0];
		public void SetVertexCount(int count) { Array.Resize(ref positions, count); }
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
		public float startWidth, endWidth;
		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class GUIElement : Behaviour { }

	public class GUIText : GUIElement
	{
		public string text = "";
		public int fontSize;
		public bool richText = true;
		Material own;
		public Material material { get { return own ?? (own = new Material()); } set { own = value; } }
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class ParticleEmitter : Component
	{
		public float minSize = 0.1f, maxSize = 0.1f;
		public Vector3 worldVelocity, localVelocity, rndVelocity;
		public float angularVelocity, rndAngularVelocity;
	}

	// A simple camera model: a perspective view from the camera's transform along its forward
	// axis, with the engine's vertical field of view.
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float farClipPlane = 1000;
		public float[] layerCullDistances = new float[32];
		public bool isOrthoGraphic;
		public float orthographicSize = 5;
		public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0);

		public static Camera main
		{
			get
			{
				foreach (GameObject g in Engine.Active())
				{
					Camera c = g.camera;
					if (g.tag == "MainCamera" && c && c.enabled) return c;
				}
				return null;
			}
		}

		// The direction through a screen point (pixels from the bottom left), at depth 1.
		Vector3 Through(Vector3 p)
		{
			float tan = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			float nx = (p.x / Screen.width * 2 - 1) * tan * Screen.width / Screen.height;
			float ny = (p.y / Screen.height * 2 - 1) * tan;
			return transform.rotation * new Vector3(nx, ny, 1);
		}

		public Ray ScreenPointToRay(Vector3 position) { return new Ray(transform.position, Through(position)); }
		public Vector3 ScreenToWorldPoint(Vector3 position) { return transform.position + Through(position) * position.z; }
	}
}
