/*
 * Each frame shows the screen width in the attached GUIText with a font scaled to it, and logs a
 * quarter of the width.
 */
using System;
using UnityEngine;

[System.Serializable]
public class screenSize : MonoBehaviour
{
    public int pantallaAncho;
    public int pantallaAlto;
    public string ancho;
    public int tamano;

    public virtual void  Start()
    {

    }

    // Update is called once per frame
    public virtual void  Update()
    {
        tamano = Screen.width / 4;
        print(tamano);
        // Example: a width of 800 gives tamano 200 and font size 58 (200 / 3.43 ≈ 58.3,
        // truncated).
        guiText.fontSize = (int)(tamano / 3.43f);

        ancho = Screen.width.ToString();
        guiText.text = ancho;

    }
    public virtual void  Main()
    {
        pantallaAncho = Screen.width;
        pantallaAlto = Screen.height;
    }
}
