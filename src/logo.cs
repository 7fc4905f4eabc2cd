/*
 * Loads a logo image by name into this object's GUITexture. Main takes the name from PlayerPrefs
 * key "imageCentro". Start, a coroutine, hides the renderer when the name is empty and siEsPlano
 * is set. Otherwise it downloads the image from a fixed base URL followed by the name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class logo : MonoBehaviour
{
    private string nombre;

    public bool siEsPlano;

    public logo()
    {
        siEsPlano = true;
    }

    public virtual IEnumerator Start()
    {
        if(String.IsNullOrEmpty(nombre))
        {
            if(siEsPlano)
            {
                renderer.enabled = false;
            }
            print("el usuario no tiene codigo");
        }
        else
        {
            string url;
            url = "http://www.games-portal.example/centro/imagelogo/";
            url = RuntimeServices.op_Addition(url, nombre);
            WWW www;
            www = new WWW(url);
            yield return www;
            // Any non-empty error string counts as a failure and leaves the texture unchanged.
            if(String.IsNullOrEmpty(www.error))
            {
                guiTexture.texture = www.texture;
            }
            else
            {
                print("la imagen no se cargo");
            }
        }
    }

    public virtual void Main()
    {
        nombre = PlayerPrefs.GetString("imageCentro");
        print(RuntimeServices.op_Addition("la imagen del centro es = ", nombre));
    }
}
