/*
 * Downloads a banner image and shows it on this object's GUITexture when a banner name and an
 * active flag are stored. Main reads both values from PlayerPrefs ("Cbanner" and "bannerURLActi").
 * Start, a coroutine, then uses them, so it sees whatever Main has set.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class bannerLogo : MonoBehaviour
{
    private string nombreBanner;

    public bool rectBanner;

    private int Widthbanner;

    private int Heightbanner;

    public int bannerActivado;

    public bannerLogo()
    {
        rectBanner = true;
    }

    public virtual IEnumerator Start()
    {
        WWW www;
        print(nombreBanner);
        print(RuntimeServices.op_Addition("esta el banner activado ", bannerActivado));
        if(String.IsNullOrEmpty(nombreBanner))
        {
            print("el usuario no tiene codigo");
        }
        else
        {
            // Only the exact value 1 turns the download on. A value of 0, which PlayerPrefs
            // returns for a missing key, skips it.
            if(bannerActivado == 1)
            {
                string url;
                url = "http://www.games-portal.example/centro/banner/";
                url = RuntimeServices.op_Addition(url, nombreBanner);
                www = new WWW(url);
                yield return www;
                // On error the current texture is left in place.
                if(www.error != null)
                {
                    Debug.Log(RuntimeServices.op_Addition("no hay conneccion", www.error));
                }
                else
                {
                    guiTexture.texture = www.texture;
                }
            }
        }
    }

    public virtual void Main()
    {
        Widthbanner = Screen.width / 2;
        Heightbanner = Screen.height / 8;
        nombreBanner = PlayerPrefs.GetString("Cbanner");
        bannerActivado = PlayerPrefs.GetInt("bannerURLActi");
        print(nombreBanner);
        print(bannerActivado);
    }
}
