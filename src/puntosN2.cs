/*
 * Tracks a level's score and time limit. Main loads the stored target (puntosMaxi) and the stored
 * score, then runs comprobarNivel, which advances the saved level counter and stores the next
 * target. Each trigger adds points, 10 for tag "maspuntos" and 1 otherwise. Once the score passes
 * the target, it is saved and the "transicion" scene loads. A once-per-second countdown of tiempo
 * loads "tiempo2" when it reaches zero. puntos is static, so its value is shared by all instances.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class puntosN2 : MonoBehaviour
{
    [NonSerialized]
    public static int puntos;

    public Font fuente;

    public int fontSize;

    public float tiempo;

    public float valor;

    public float valorAncho;

    public Transform sonido;

    public Transform choque;

    private int puntosMaxi;

    public puntosN2()
    {
        fontSize = 22;
        valor = 250;
        valorAncho = 341.1f;
    }

    public virtual void Start()
    {
        InvokeRepeating("eltiempo", 1.0f, 1.0f);
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Every other tag, including untagged objects, counts as a normal 1-point hit.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "maspuntos")
        {
            ContactoM();
        }
        else
        {
            Contacto();
        }
    }

    public virtual void ContactoM()
    {
        Instantiate(choque, transform.position, transform.rotation);
        puntos += 10;
        print(puntos);
        // puntosMaxi stays 0 when no target is saved, so then the first point already passes it.
        if(puntos > puntosMaxi)
        {
            PlayerPrefs.SetInt("puntos", puntos);
            Application.LoadLevel("transicion");
        }
    }

    public virtual void Contacto()
    {
        Instantiate(choque, transform.position, transform.rotation);
        puntos += 1;
        print(puntos);
        if(puntos > puntosMaxi)
        {
            PlayerPrefs.SetInt("puntos", puntos);
            Application.LoadLevel("transicion");
        }
    }

    public virtual void eltiempo()
    {
        // This fires only on an exact zero, so a tiempo of 60 triggers after 60 seconds.
        // CancelInvoke then stops the repeating call.
        if((tiempo -= 1) == 0)
        {
            CancelInvoke();
            Application.LoadLevel("tiempo2");
            comprobarNivel();
        }
    }

    public virtual void comprobarNivel()
    {
        int nivel;
        
        // A missing key reads as 0, which matches no branch, so nothing is stored.
        nivel = PlayerPrefs.GetInt("nivel");
        
        // The ifs are not exclusive, but nivel was read once, so only one branch runs per call.
        // For example, level 1 saves level 2 with a target of 120.
        if(nivel == 1)
        {
            print("nivel 1 y definimos el nivel 2 a 120 puntos");
            print(PlayerPrefs.GetInt("puntosMaxi"));
            PlayerPrefs.SetInt("trans", 2);
            PlayerPrefs.SetInt("nivel", 2);
            PlayerPrefs.SetInt("puntos", puntos);
            PlayerPrefs.SetInt("puntosMaxi", 120);
        }
        if(nivel == 2)
        {
            print("nivel 2 y definimos el nivel 3 a 240 puntos");
            PlayerPrefs.SetInt("trans", 3);
            PlayerPrefs.SetInt("nivel", 3);
            PlayerPrefs.SetInt("puntos", puntos);
            PlayerPrefs.SetInt("puntosMaxi", 240);
        }
        if(nivel == 3)
        {
            print("nivel 3");
            PlayerPrefs.SetInt("trans", 4);
            PlayerPrefs.SetInt("nivel", 4);
            PlayerPrefs.SetInt("puntos", puntos);
            PlayerPrefs.SetInt("puntosMaxi", 6000);
        }
        if(nivel == 4)
        {
            Application.LoadLevel("Gameover");
            PlayerPrefs.SetInt("puntos", puntos);
        }
    }

    public virtual void OnGUI()
    {
        // The score box appears only after the first point.
        if(puntos > 0)
        {
            GUI.skin.font = fuente;
            GUI.skin.label.fontSize = GUI.skin.box.fontSize = GUI.skin.button.fontSize = fontSize;
            GUI.Box(new Rect(Screen.width / 2, 20, valorAncho, 35), RuntimeServices.op_Addition("Puntuacion:", puntos));
        }
    }

    public virtual void Main()
    {
        puntosMaxi = PlayerPrefs.GetInt("puntosMaxi");
        // A saved score of 0 counts as no save.
        if(PlayerPrefs.GetInt("puntos") != 0)
        {
            puntos = PlayerPrefs.GetInt("puntos");
            print(RuntimeServices.op_Addition("ahora los puntos son ", puntos));
        }
        else
        {
            puntos = 0;
        }
        comprobarNivel();
    }
}
