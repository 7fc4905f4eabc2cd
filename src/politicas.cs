/*
 * Shows the privacy policy text from PlayerPrefs key "privacidad" in a scrolling text area, with
 * two unlabelled buttons: one accepts and one quits. Start returns to the "entradaCodigo" scene
 * when no text is stored. All layout sizes are computed from the screen size in Main, so before
 * Main runs they are zero and every GUI rect is empty. Accepting stores 1 under "AceptoPoliticas"
 * and loads the "usuario" scene.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class politicas : MonoBehaviour
{
    private float anchoPantalla;

    private float altoPantalla;

    private float anchoGui;

    private float altoGui;

    private float puntos;

    public int fontSize;

    public Font fuente;

    private float position;

    private float separacion_Y;

    public int codigo;

    public string ehos;

    public Texture imagen;

    public GUISkin MenuSkin;

    public float tamano;

    public Vector2 scrollViewVector;

    public string texto;

    public GUIStyle style;

    public politicas()
    {
        this.puntos = 10;
        scrollViewVector = Vector2.zero;
    }

    [NonSerialized]
    public static Type controlTotal = typeof(string);

    public virtual void Start()
    {
        comprobar();
    }

    public virtual void Update()
    {
    }

    public virtual void comprobar()
    {
        if(!String.IsNullOrEmpty(PlayerPrefs.GetString("privacidad")))
        {
            ehos = PlayerPrefs.GetString("privacidad");
        }
        else
        {
            ehos = "En estos momentos no hay conexion intentelo de nuevo mas tarde";
            volver();
        }
    }

    public virtual void volver()
    {
        Application.LoadLevel("entradaCodigo");
    }

    public virtual void OnGUI()
    {
        GUI.skin = MenuSkin;
        GUI.skin.textArea.font = fuente;
        // tamano is a quarter of the screen width, so a 1200-pixel screen gives 300 / 12 = 25.
        GUI.skin.textArea.fontSize = (int)(tamano / 12);
        GUI.skin.label.fontSize = GUI.skin.box.fontSize = GUI.skin.button.fontSize = fontSize;
        // Replacing textArea with style discards the font and size just set for text areas.
        GUI.skin.textArea = style;
        // Content 2.2 GUI heights tall sits in a viewport 3.7 GUI heights tall. The viewport
        // starts half a GUI width in and one GUI height down.
        scrollViewVector = GUI.BeginScrollView(new Rect(anchoGui / 2, altoGui, anchoGui, altoGui * 3.7f), scrollViewVector, new Rect(0, 0, anchoGui, altoGui * 2.2f));
        texto = GUI.TextArea(new Rect(0, 0, anchoGui, altoGui * 2.2f), ehos);
        GUI.EndScrollView();
        if(GUI.Button(new Rect(anchoPantalla - position, altoPantalla + altoGui * 1.2f, anchoGui / 1.06f, altoGui), string.Empty))
        {
            PlayerPrefs.SetInt("AceptoPoliticas", 1);
            Application.LoadLevel("usuario");
        }
        if(GUI.Button(new Rect(anchoPantalla - position, altoPantalla + altoGui * 2.4f, anchoGui / 1.06f, altoGui), string.Empty))
        {
            Application.Quit();
        }
    }

    public virtual void Main()
    {
        this.codigo = PlayerPrefs.GetInt("insertado");
        tamano = Screen.width / 4;
        altoPantalla = Screen.height / 2;
        anchoPantalla = Screen.width / 2;
        anchoGui = Screen.width / 2.2f;
        altoGui = Screen.height / 8;
        separacion_Y = Screen.height / 20;
        fontSize = (int)(anchoGui / 20);
        position = anchoGui / 2;
    }
}
