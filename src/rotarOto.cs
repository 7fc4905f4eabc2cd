/*
 * Each touch that begins this frame calls rotar, which spins the object about Z within that same
 * frame.
 */
using System;
using UnityEngine;

[System.Serializable]
public class rotarOto : MonoBehaviour
{
    public float i;

    public virtual void  Start()
    {

    }


    // Update is called once per frame
    public virtual void  Update()
    {

        Touch[] myTouches = Input.touches;
        for (int i = 0; i < myTouches.Length; i++)
        {
            if (myTouches[i].phase == TouchPhase.Began)
            {
                rotar();
            }
        }
    }
    public virtual void  rotar()
    {
        i = 90f;
        // The 270 steps, with i from 90 to 359, sum to 60615 × deltaTime degrees, about 1010 at 60
        // fps.
        for (; i < 360f; i += 1)
        {

            transform.Rotate(0f, 0f, i * Time.deltaTime);
        }

        i = 0f;
    }
    public virtual void  Main()
    {

    }
}
