using System;
using UnityEngine;

[Serializable]
public class renderDistance : MonoBehaviour


{
    public void Start () {
        // Layers left at zero in the array use this far plane, so only layer 10 culls nearer.
        camera.farClipPlane = 140f;
        
        // Creating an float array
        float[] distances = new float[32];
          
        // set distance for 10th layer.
        distances[10] = 15;
          
        // Cameras will use this float to
        // assign culling distance
        camera.layerCullDistances = distances;
    }


    public void Update () {

    }


}
