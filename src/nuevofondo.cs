/*
 * Builds a screen-sized texture at Start by repeating GuiBackgroundTexture, then draws it over the
 * whole screen in every OnGUI call.
 */
using System;
using UnityEngine;

[Serializable]
public class nuevofondo : MonoBehaviour
{
    public Texture2D GuiBackgroundTexture;

    private Texture2D tiledTexture;

    private Rect GUISize;

    public virtual void Start()
    {
        GUISize = new Rect(0, 0, Screen.width, Screen.height);
        tiledTexture = new Texture2D((int)GUISize.width, (int)GUISize.height);
        
        for(int i = 0; i < tiledTexture.width; i++)
        {
            for(int j = 0; j < tiledTexture.height; j++)
            {
                Color c;
                
                // Modulo wraps the coordinates: with a 64-pixel-wide source, column 130 samples
                // column 2. GetPixel requires the source texture to be readable.
                c = GuiBackgroundTexture.GetPixel(i % GuiBackgroundTexture.width, j % GuiBackgroundTexture.height);
                
                tiledTexture.SetPixel(i, j, c);
            }
        }
        tiledTexture.Apply();
    }

    public virtual void OnGUI()
    {
        GUI.DrawTexture(GUISize, tiledTexture);
    }

    public virtual void Main()
    {
    }
}
