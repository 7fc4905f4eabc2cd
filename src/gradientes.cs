/*
 * Builds a two-key gradient that fades from opaque red to transparent blue, and logs its value a
 * quarter of the way along.
 */
using System;
using UnityEngine;

[Serializable]
public class gradientes : MonoBehaviour
{

  public void Start()
  {
    Gradient grad;
    GradientColorKey[] colorKey;
    GradientAlphaKey[] alphaKey;

    grad = new Gradient();
    colorKey = new GradientColorKey[2];
    // The key types are structs, so their fields can be assigned in place inside the arrays.
    colorKey[0].color = Color.red;
    colorKey[0].time = 0.0f;
    colorKey[1].color = Color.blue;
    colorKey[1].time = 1.0f;

    alphaKey = new GradientAlphaKey[2];
    alphaKey[0].alpha = 1.0f;
    alphaKey[0].time = 0.0f;
    alphaKey[1].alpha = 0.0f;
    alphaKey[1].time = 1.0f;

    grad.SetKeys(colorKey, alphaKey);

    // Blending linearly at 0.25 gives red 0.75, green 0, blue 0.25 and alpha 0.75.
    Debug.Log(grad.Evaluate(0.25f));
  }

}
