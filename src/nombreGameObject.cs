/*
 * Prints the stored name on every trigger entry. nombre is set only in Main, so it prints null
 * before Main runs.
 */
using System;
using UnityEngine;

[Serializable]
public class nombreGameObject : MonoBehaviour
{
    private string nombre;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        print(nombre);
    }

    public virtual void Main()
    {
        nombre = name;
    }
}
