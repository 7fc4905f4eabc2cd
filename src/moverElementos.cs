/*
 * Teleports an object between two points set in the inspector, point A (pos_*) and point B
 * (ori_*), with an optional extra rotation by rot_* on each move. ControlRemoto uses lugar as a
 * toggle: when lugar is true it moves to A and clears the flag, otherwise it moves to B and sets
 * it. When noafectaAlugar is set, every call moves to A and lugar is left as it is.
 */
using System;
using UnityEngine;

[Serializable]
public class moverElementos : MonoBehaviour
{
    public float pos_x;

    public float pos_y;

    public float pos_z;

    public float ori_x;

    public float ori_y;

    public float ori_z;

    public float rot_x;

    public float rot_y;

    public float rot_z;

    public string regina;

    public bool esPuerta;

    public bool esPlaza;

    public bool necesitaRotacion;

    public bool lugar;

    public bool noafectaAlugar;

    public bool tocado;

    public float angulo;

    public moverElementos()
    {
        lugar = true;
    }

    public virtual void MoverA_elementos()
    {
        transform.position = new Vector3(pos_x, pos_y, pos_z);
        if(necesitaRotacion)
        {
            // Rotate is relative, so turns add up: rot_y 90 turns the object a further 90 degrees
            // on every move.
            transform.Rotate(rot_x, rot_y, rot_z);
        }
    }

    public virtual void MoverB_elementos()
    {
        transform.position = new Vector3(ori_x, ori_y, ori_z);
        if(necesitaRotacion)
        {
            transform.Rotate(rot_x, rot_y, rot_z);
        }
    }

    public virtual void RotarB_elementos()
    {
        transform.Rotate(rot_x, rot_y, rot_z);
    }

    public virtual void ControlRemoto()
    {
        if(!noafectaAlugar)
        {
            if(lugar)
            {
                lugar = false;
                MoverA_elementos();
            }
            else
            {
                lugar = true;
                MoverB_elementos();
            }
        }
        else
        {
            MoverA_elementos();
        }
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
