using System;
using UnityEngine;

[System.Serializable]
public class screenSize : MonoBehaviour
{
    public int pantallaAncho;
    public int pantallaAlto;
    public string ancho;
    public int tamano;

    /// <summary>
    /// Reads Screen in the constructor. Unity may call it off the main thread, and these fields are
    /// not refreshed later.
    /// </summary>
    public screenSize()
    {
        pantallaAncho = Screen.width;
        pantallaAlto = Screen.height;
    }

    public virtual void  Start()
    {

    }

    // Update is called once per frame
    public virtual void  Update()
    {
        // At a width of 800, tamano is 200 and the font size is (int)(200/3.43) = 58.
        tamano = Screen.width / 4;
        print(tamano);
        guiText.fontSize = (int)(tamano / 3.43f);

        ancho = Screen.width.ToString();
        guiText.text = ancho;

    }
    public virtual void  Main()
    {

    }
}
