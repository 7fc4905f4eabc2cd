/*
 * Moves a trap back and forth along any enabled world axis and reacts to triggers. Each frame
 * Update shifts the position by velocidad units per second on every enabled axis, positive while
 * verdadero is true and negative otherwise. Triggers tagged "detector1" and "detector2" set and
 * clear verdadero, so detectors at both ends turn the motion around. Touching the "pulpo" object
 * loads the "muerte" scene when plataforma is set, and otherwise calls QuitaVida on the puntos
 * component of QuitarVida.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
[Serializable]
public class Trampas : MonoBehaviour
{
    public float velocidad;

    public bool verdadero;

    public bool orientacion_X;

    public bool orientacion_Y;

    public bool orientacion_Z;

    public bool plataforma;

    public Transform QuitarVida;

    public float i;

    public Trampas()
    {
        verdadero = true;
        i = 1;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Each axis is tested on its own, so enabling two flags moves the trap diagonally: with
        // velocidad 2 and both X and Y on, every second adds 2 to both x and y.
        if(orientacion_Y)
        {
            if(!verdadero)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y - velocidad * Time.deltaTime, transform.position.z);
            }
            else
            {
                transform.position = new Vector3(transform.position.x, transform.position.y + velocidad * Time.deltaTime, transform.position.z);
            }
        }
        if(orientacion_X)
        {
            if(!verdadero)
            {
                transform.position = new Vector3(transform.position.x - velocidad * Time.deltaTime, transform.position.y, transform.position.z);
            }
            else
            {
                transform.position = new Vector3(transform.position.x + velocidad * Time.deltaTime, transform.position.y, transform.position.z);
            }
        }
        if(orientacion_Z)
        {
            if(!verdadero)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - velocidad * Time.deltaTime);
            }
            else
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + velocidad * Time.deltaTime);
            }
        }
    }

    /// <summary>
    /// The three tag checks are separate ifs, and each one is tested against the same collider.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "detector1")
        {
            verdadero = true;
        }
        
        if(other.gameObject.tag == "pulpo")
        {
            if(plataforma)
            {
                Application.LoadLevel("muerte");
            }
            else
            {
                ((puntos)(QuitarVida.transform.GetComponent(typeof(puntos)))).QuitaVida();
            }
        }
        
        if(other.gameObject.tag == "detector2")
        {
            verdadero = false;
        }
    }

    public virtual void Main()
    {
    }
}
