/*
 * Each frame writes the screen height in pixels into the attached GUIText; Main copies width and
 * height into public fields.
 */
using System;
using UnityEngine;

[System.Serializable]
public class screenSizeAlto : MonoBehaviour
{
    public int pantallaAncho;
    public int pantallaAlto;
    public string alto;

    public virtual void  Start()
    {

    }

    // Update is called once per frame
    public virtual void  Update()
    {

        alto = Screen.height.ToString();
        guiText.text = alto;

    }
    public virtual void  Main()
    {
        pantallaAncho = Screen.width;
        pantallaAlto = Screen.height;
    }
}
