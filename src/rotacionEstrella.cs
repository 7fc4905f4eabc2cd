using System;
using UnityEngine;

[System.Serializable]
public class rotacionEstrella : MonoBehaviour
{
    public float rotateSpeed = 30f;
    public string EjeRotacion;

    public virtual void  Start()
    {
    }
    public virtual void  Update()
    {

        // The value is case-sensitive. Any other value, including empty, spins on Z like "z".
        switch (EjeRotacion)
        {

            case "x":
                // primer caso, gira sobre el eje X
                transform.Rotate(rotateSpeed * Time.deltaTime, 0f, 0f);
                break;

            case "y":
                // segundo caso, gira en el eje Y
                transform.Rotate(0f, rotateSpeed * Time.deltaTime, 0f);
                break;

            case "z":
                // tercer caso gira en el eje Z
                transform.Rotate(0f, 0f, rotateSpeed * Time.deltaTime);
                break;

            case "yz":
                // The Y speed is fixed at 80 degrees per second. Only Z uses rotateSpeed.
                transform.Rotate(0f, 80f * Time.deltaTime, rotateSpeed * Time.deltaTime);
                break;

            default:
                // en otro caso, gira sobre el eje Z	
                transform.Rotate(0f, 0f, rotateSpeed * Time.deltaTime);
                break;


        }


    }
    public virtual void  Main()
    {

    }
}
