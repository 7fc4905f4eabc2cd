/*
 * Main blinks the renderer, toggling it every 0.1 s and counting each time it switches on. It
 * stops once cont exceeds 5, so when it starts visible from 0 it switches on six times and ends
 * visible.
 */
using System;
using UnityEngine;

[Serializable]
public class tocado : MonoBehaviour
{
    public int cont;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual System.Collections.IEnumerator Main()
    {
        while(cont <= 5)
        {
            gameObject.renderer.enabled = !gameObject.renderer.enabled;
            if(gameObject.renderer.enabled)
            {
                cont++;
            }
            yield return new WaitForSeconds(0.1f);
        }
    }
}
