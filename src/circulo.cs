/*
 * Start spawns five copies of ob at this object's position and rotation and stores their
 * Transforms in arr, in creation order.
 */
using System;
using UnityEngine;

[Serializable]
public class circulo : MonoBehaviour
{

 public Transform[] arr;

 public GameObject ob;

   public void Start ()
   {
        UnityScript.Lang.Array anArray = new UnityScript.Lang.Array();
        for(int i = 0; i < 5; i++)
        {
        
            anArray.Add(((GameObject)Instantiate(ob,transform.position,transform.rotation)).transform);
        }
        // ToBuiltin copies the UnityScript list into a typed Transform array.
        arr = (Transform[])anArray.ToBuiltin(typeof(Transform));
    }

    public void Update () 
    {

    }

}
