/*
 * At Start, sets the material's main texture to gg and, when EsArena is set, its tiling, so 4 by 4
 * repeats the texture four times along each axis.
 */
using System;
using UnityEngine;

[Serializable]
public class nuevaTextura : MonoBehaviour
{
    public Texture gg;

    public float Tiling_x;

    public float Tiling_y;

    public bool EsArena;

    public virtual void Start()
    {
        renderer.material.mainTexture = gg;
        if(EsArena)
        {
            renderer.material.mainTextureScale = new Vector2(Tiling_x, Tiling_y);
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
