/*
 * Shows a GUI window titled with the privacy text stored under PlayerPrefs key "privacidad", or
 * with a fixed no-connection message when that key is empty or missing. The text is read once in
 * Start. OnGUI redraws the window every frame and keeps the rect that GUI.Window returns, and
 * WindowFunction draws nothing inside it.
 */
using System;
using System.Xml.XPath;
using UnityEngine;

[Serializable]
public class leerXML : MonoBehaviour
{
    public string ehos;

    public Rect windowRect;

    public leerXML()
    {
        windowRect = new Rect(20, 20, 120, 50);
    }

    public virtual void Start()
    {
        comprobar();
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        windowRect = GUI.Window(0, windowRect, new GUI.WindowFunction(this.WindowFunction), ehos);
    }

    public virtual void WindowFunction(int windowID)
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
        }
    }

    public virtual void Main()
    {
    }
}
