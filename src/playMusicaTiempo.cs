/*
 * Plays the AudioSource at Start, then counts tiempoEntreMusica down once per second. When it
 * reaches exactly zero the sound plays again, and two seconds later the counter resets to 5.
 */
using System;
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
[Serializable]
public class playMusicaTiempo : MonoBehaviour
{
    public bool yo;

    public float tiempoEntreMusica;

    public AudioClip otherClip;

    public virtual void Start()
    {
        audio.Play();
        InvokeRepeating("eltiempo", 1f, 1f);
    }

    public virtual void Update()
    {
    }

    public virtual void eltiempo()
    {
        // This is a float equality test: a start of 3 goes 2, 1, 0 and fires, while a start of 2.5
        // never equals 0.
        if((tiempoEntreMusica -= 1) == 0)
        {
            StartCoroutine(enPause());
        }
    }

    public virtual IEnumerator enPause()
    {
        audio.Play();
        print("ha sonado?");
        yield return new WaitForSeconds(2);
        otraFunction();
    }

    public virtual void otraFunction()
    {
        tiempoEntreMusica = 5;
    }

    public virtual void Main()
    {
    }
}
