/*
 * Shows a fixed label in the top-left corner, switched on and off each time the U key is released.
 */
using System;
using UnityEngine;

[Serializable]
public class guiprueba : MonoBehaviour
{
  public bool allOptions = true;

  public bool extended1 = true;

  public bool extended2 = true;

  public bool showWindows;

  public void Update()
  {
    // GetKeyUp fires only on the frame the key is released, so holding U toggles once.
    if(Input.GetKeyUp(KeyCode.U))
     {
        

        if(showWindows)
        {
          showWindows=false;
        }
        else
        {
          showWindows=true;
        }



     }
  }
  public void OnGUI()
  {


    if(showWindows)
    {
      // Drawn only while showWindows is set, in a 100 by 100 area at the origin.
      GUI.Label(new Rect(0,0,100,100),"hola");
    }
  }

  public void Main()
  {
  }

}
