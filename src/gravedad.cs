/*
 * Pushes a rigidbody backwards at Start, keeps flashing its material colour, and destroys the
 * object when it falls. In scene "introScene2-2" it is also destroyed when it touches an object
 * tagged Objetotag, which spawns ExploMina below and behind it. QueNivelEs, the level name, is
 * filled in only by Main, so this mine behaviour depends on Main having run.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class gravedad : MonoBehaviour
{
    public float fuerza;

    public bool esverdadero;

    public bool aranque;

    public Color elcolor;

    public Transform ExploMina;

    public string QueNivelEs;

    public string Objetotag;

    public int i;

    public gravedad()
    {
        aranque = true;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if(QueNivelEs == "introScene2-2" && other.gameObject.tag == Objetotag)
        {
            print("desde aqui?");
            QuitaVidaMina();
        }
    }

    public virtual void QuitaVidaMina()
    {
        if(QueNivelEs == "introScene2-2")
        {
            i++;
            Instantiate(ExploMina, new Vector3(transform.position.x, transform.position.y - 11, transform.position.z - 20), transform.rotation);
            print(RuntimeServices.op_Addition("cuantas veces y porque", i));
            eliminar();
        }
    }

    public virtual void eliminar()
    {
        Destroy(gameObject, 0);
    }

    public virtual void Start()
    {
        if(rigidbody)
        {
            // The force runs along -forward, that is backwards, scaled by fuerza. Without a
            // Rigidbody no force is applied.
            rigidbody.AddForce(- transform.forward * fuerza);
        }
    }

    public virtual void Update()
    {
        // This runs every frame, so a new coroutine starts each frame. The flag flips only after
        // the 0.3 s waits inside the running coroutines.
        if(esverdadero)
        {
            StartCoroutine(tocado());
        }
        else
        {
            if(!esverdadero)
            {
                StartCoroutine(tocados());
            }
        }
        // Objects at y -3 or lower are removed 0.2 s later.
        if(!(transform.position.y > - 3))
        {
            Destroy(gameObject, 0.200f);
        }
    }

    public virtual IEnumerator tocado()
    {
        if(esverdadero)
        {
            transform.renderer.material.color = elcolor;
            yield return new WaitForSeconds(0.3f);
            esverdadero = false;
        }
    }

    public virtual IEnumerator tocados()
    {
        transform.renderer.material.color = Color.white;
        transform.localScale = new Vector3(1, 1, 1);
        yield return new WaitForSeconds(0.3f);
        esverdadero = true;
    }

    public virtual void Main()
    {
        i++;
        QueNivelEs = Application.loadedLevelName;
    }
}
