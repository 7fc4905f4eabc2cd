/*
 * Draws aMesh at the world origin, unrotated, on layer 0 with aMaterial.
 */
using System;
using UnityEngine;

[Serializable]
public class dibujarMalla : MonoBehaviour
{
    public Mesh aMesh;

    public Material aMaterial;

    public void Start ()
    {
    }

    public void Update ()
    {
        // DrawMesh draws for the current frame only, so the call has to repeat in every Update.
        Graphics.DrawMesh (aMesh, Vector3.zero, Quaternion.identity, aMaterial, 0);
    }

}
