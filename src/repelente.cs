/*
 * Turns toward objetivo and moves forward while the target is within distancia and the first
 * collider on the line to it is tagged enemigo. velocidad sets the turn rate, and the forward
 * speed comes from the position field.
 */
using System;
using UnityEngine;

[System.Serializable]
public class repelente : MonoBehaviour
{
    public Transform objetivo;
    public float velocidad = 1f;
    public float distancia = 2f;
    public float position;

    public virtual void  Start()
    {
    }

    // Update is called once per frame
    public virtual void  Update()
    {
        if (Alcance())
        {


            Quaternion rotacion = Quaternion.LookRotation(objetivo.position - transform.position, Vector3.up);


            // The Slerp fraction is Time.deltaTime * velocidad, about 0.017 at 60 fps with
            // velocidad 1, so each frame closes roughly 1.7% of the remaining angle.
            transform.rotation = Quaternion.Slerp(transform.rotation, rotacion, Time.deltaTime * velocidad);

            ataca();
        }
    }

    public virtual void  ataca()
    {
        // Translate works in local space here, so the move follows the current facing.
        transform.Translate(Vector3.forward * position * Time.deltaTime);
    }

    public virtual bool  Alcance()
    {
        bool enAlcance;
        if (!(Vector3.Distance(transform.position, objetivo.position) <= distancia))
        {
            enAlcance = false;
        }
        else
        {
            RaycastHit salida = new RaycastHit();

            // True only when the nearest hit is tagged enemigo; a hit on anything else, or no hit
            // at all, gives false.
            if (Physics.Linecast(transform.position, objetivo.position, out salida))
            {
                if (salida.collider.gameObject.tag == "enemigo")
                {
                    enAlcance = true;
                }
                else
                {
                    enAlcance = false;
                }

            }
            else
            {
                enAlcance = false;
            }

        }
        return enAlcance;
    }

    public virtual void  Main()
    {
    }
}
