/*
 * Update schedules this object's destruction tiempoAntesdeDestruir seconds ahead and calls Destroy
 * again every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class particulas : MonoBehaviour
{
    public float tiempoAntesdeDestruir;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        Destroy(gameObject, tiempoAntesdeDestruir);
    }

    public virtual void Main()
    {
    }
}
