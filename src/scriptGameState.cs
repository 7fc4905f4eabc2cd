/*
 * Keeps score, lives and a countdown, and draws them as labels. vida and puntos are static, so
 * every instance shares them and they persist across scene loads. Running out of lives loads
 * Game_Over and resets both values. Reaching 60 points loads nivel2.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptGameState : MonoBehaviour
 {
  public float timer = 60;
 public static int vida = 5; public static int puntos;
 
 public int Gui_x = 44;
      public int Gui_y = 24;
      public int Gui_vx = 194;
      public int Gui_vy = 24;

      public float tiempo = 10;
  public void Start () {
      // eltiempo first runs after one second, then once every second.
      InvokeRepeating("eltiempo", 1.0f, 1.0f);

    }

   public void Update () {
        if(vida<=0){
            Application.LoadLevel("Game_Over");
            vida = 5;
            puntos = 0;
        }
   }

   public void eltiempo()
   {

    tiempo -= 1;

    // tiempo starts as a whole number and drops by exactly 1, so it reaches 0 exactly and stops
    // the repeat.
    if(tiempo  == 0)
    {
        CancelInvoke();
    }
      
      

   }

   public void AddPuntos()
   {
        // The checks happen before the increment: at 30 a life is added and puntos becomes 31; at
        // 60, nivel2 loads, vida becomes 7 and puntos ends at 1.
        if(puntos == 30)
        {
            vida++;
        }
        if(puntos == 60)
        {
            Application.LoadLevel("nivel2");
            vida = 5;
            vida += 2;
            puntos = 0;
        }
        puntos++;
        
   }

   public void quitarVida(){
    // The Update check on the next frame handles what happens when lives reach zero.
    vida--;


   }
  

   public void OnGUI()
      {
         GUI.Label (new Rect ( Gui_x , Gui_y , 100, 20),  "Puntuacion:" + puntos);
         GUI.Label (new Rect ( Gui_vx , Gui_vy , 100, 20),  "Vidas:" + vida);
        
         GUI.Label (new Rect ( 300 , Gui_vy , 100, 20),  "Tiempo:" + tiempo);
      }

 public void Main () {
    
 }

 }
