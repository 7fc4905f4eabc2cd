/*
 * Fetches the logo named by PlayerPrefs key "imageCentro", which Main stores in nombres, into this
 * object's GUITexture. Start, a coroutine, hides the renderer when no name is stored and siEsPlano
 * is true. Otherwise it downloads from a fixed base URL plus the name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class logoCentro : MonoBehaviour
{
    private string nombres;

    public bool siEsPlano;

    public logoCentro()
    {
        siEsPlano = true;
    }

    public virtual IEnumerator Start()
    {
        if(String.IsNullOrEmpty(nombres))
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
            url = RuntimeServices.op_Addition(url, nombres);
            WWW www;
            www = new WWW(url);
            yield return www;
            // Only a null error counts as success here, and any error text is logged.
            if(www.error == null)
            {
                guiTexture.texture = www.texture;
            }
            else
            {
                Debug.Log(RuntimeServices.op_Addition("WWW Error: ", www.error));
            }
        }
    }

    public virtual void Main()
    {
        nombres = PlayerPrefs.GetString("imageCentro");
        print(RuntimeServices.op_Addition("la imagen del centro es = ", nombres));
    }
}
