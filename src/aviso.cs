/// <summary>
/// Draws a hint label and an empty, mostly see-through box, both sized from the screen. Main reads
/// the stored insertado code and the scene name, and computes every size. OnGUI needs Main to have
/// run first; until then every size and the font size are zero.
/// </summary>
[System.Serializable]
public class aviso : UnityEngine.MonoBehaviour {
	private float anchoPantalla;
	private float altoPantalla;
	private float anchoGui;
	private float altoGui;
	private float puntos = 10f;
	private int fontTmano;
	public UnityEngine.Font fuente;
	public bool elTruco;
	private float position;
	private float separacion_Y;
	public UnityEngine.Transform quitoTrigger;
	public int codigo;
	private string QueNivelEs;
	public bool volver;
	public UnityEngine.GUISkin MenuSkin;
	public UnityEngine.GUIStyle labels;
	public UnityEngine.GUIStyle boxs;
	public UnityEngine.Texture imagenPulpo;
	public float nivel = 0.01f;
	public float volumenEN = 0.7f;
	public float volumenSA = 1f;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin.label = labels;
		// fontTmano is anchoGui / 9. On a screen 1900 pixels wide, anchoPantalla is 1000 and
		// anchoGui is 500, so the font size is 55.
		UnityEngine.GUI.skin.label.fontSize = UnityEngine.GUI.skin.button.fontSize = UnityEngine.GUI.skin.textField.fontSize = fontTmano;
		UnityEngine.GUI.skin.label.richText = true;
		// This size goes to the box style that is in the skin before it is swapped for boxs, so
		// boxs keeps its own font size.
		UnityEngine.GUI.skin.box.fontSize = fontTmano;
		UnityEngine.GUI.skin.box = boxs;
		UnityEngine.Color backgroundColor = UnityEngine.GUI.backgroundColor;
		// The alpha is lowered on the global GUI.backgroundColor, and the change stays in place
		// after this call.
		backgroundColor.a = 0.2f;
		UnityEngine.GUI.backgroundColor = backgroundColor;
		UnityEngine.GUI.Label(new UnityEngine.Rect(anchoGui, altoGui * 3f, anchoPantalla, altoPantalla), "Presiona el dedo sobre la pantalla para avanzar.");
		UnityEngine.GUI.Box(new UnityEngine.Rect(anchoGui * 2.7f, altoGui, anchoPantalla / 2f, altoPantalla / 2f), string.Empty);
	}

	public virtual void Main()
	{
		this.codigo = UnityEngine.PlayerPrefs.GetInt("insertado");
		QueNivelEs = UnityEngine.Application.loadedLevelName;
		altoPantalla = UnityEngine.Screen.height / 2;
		anchoPantalla = UnityEngine.Screen.width / 1.9f;
		anchoGui = anchoPantalla / 2;
		altoGui = altoPantalla / 2;
		separacion_Y = UnityEngine.Screen.height / 20;
		fontTmano = (int)(anchoGui / 9f);
		position = anchoGui / 2f;
	}
}
