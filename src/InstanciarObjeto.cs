/*
 * Spawns numberOfObjects copies of the scene object named nombreDelClone in Start, spaced evenly
 * on a horizontal circle of the given radius around positionClone. When this object is tagged
 * "enemigo", the template's Ai component is first aimed at the "pulpoFBX" object with distancia
 * 50, so each copy is created with that setup.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class InstanciarObjeto : MonoBehaviour
{
    public int numberOfObjects;

    public int radius;

    public string nombreDelClone;

    public Transform positionClone;

    public InstanciarObjeto()
    {
        numberOfObjects = 5;
        radius = 5;
    }

    public virtual void Update()
    {
    }

    public virtual void Start()
    {
        GameObject NameFBX;
        
        NameFBX = GameObject.Find(nombreDelClone);
        
        for(int i = 0; i < numberOfObjects; i++)
        {
            float angle;
            
            // Equal angle steps: with 5 objects the step is 2π/5, so i = 0..4 gives 0°, 72°, 144°,
            // 216° and 288°.
            angle = i * Mathf.PI * 2 / numberOfObjects;
            
            Vector3 pos;
            
            pos = new Vector3(Mathf.Cos(angle), 0, Mathf.Sin(angle)) * radius + positionClone.transform.position;
            
            if(gameObject.tag == "enemigo")
            {
                ((Ai)(NameFBX.GetComponent(typeof(Ai)))).objetivo = GameObject.Find("pulpoFBX").transform;
                ((Ai)(NameFBX.GetComponent(typeof(Ai)))).distancia = 50;
            }
            
            Instantiate(NameFBX, pos, Quaternion.identity);
        }
    }

    public virtual void Main()
    {
    }
}
