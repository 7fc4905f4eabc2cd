/*
 * Switches a door or plaza object between fixed world positions. Start places a door at corridor
 * spot A and a plaza at corridor spot B. Each ControlRemoto call then alternates the door between
 * bomb A and corridor A, and the plaza between bomb B and corridor B. lugar is the toggle and
 * starts true.
 */
using System;
using UnityEngine;

[Serializable]
public class moverPuerta : MonoBehaviour
{
    public float pos_x;

    public float pos_y;

    public float pos_z;

    public float rot_x;

    public float rot_y;

    public float rot_z;

    public bool esPuerta;

    public bool esPlaza;

    public bool lugar;

    public bool tocado;

    public float angulo;

    public moverPuerta()
    {
        lugar = true;
    }

    public virtual void MoverA_pasillo()
    {
        transform.position = new Vector3(0.60576f, 27.11614f, - 259.2736f);
        // Rotation is relative, so each call turns the object another 180 degrees about z, and
        // repeated corridor moves flip it back and forth.
        transform.Rotate(0, 0, 180);
    }

    public virtual void MoverB_pasillo()
    {
        transform.position = new Vector3(265.079f, 23.8455f, 29.1821f);
        transform.Rotate(0, 0, 0);
    }

    public virtual void MoverA_bomba()
    {
        transform.position = new Vector3(- 275.8922f, 27.21127f, 413.0266f);
        transform.Rotate(rot_x, rot_y, rot_z);
    }

    public virtual void MoverB_bomba()
    {
        transform.position = new Vector3(- 286.1612f, 23.8455f, 345.5774f);
        transform.Rotate(rot_x, rot_y, rot_z);
    }

    public virtual void ControlRemoto()
    {
        // If both flags are set, both blocks run and lugar is flipped twice. It ends where it
        // started, while the final position comes from the plaza block.
        if(esPuerta)
        {
            if(lugar)
            {
                lugar = false;
                MoverA_bomba();
            }
            else
            {
                lugar = true;
                MoverA_pasillo();
            }
        }
        if(esPlaza)
        {
            if(lugar)
            {
                lugar = false;
                MoverB_bomba();
            }
            else
            {
                lugar = true;
                MoverB_pasillo();
            }
        }
    }

    public virtual void Start()
    {
        if(esPuerta)
        {
            MoverA_pasillo();
        }
        if(esPlaza)
        {
            MoverB_pasillo();
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
