/*
 * Keeps the player's score, lives, key count and pickup tallies, reacts to trigger contacts and
 * draws a row of key icons. OnTriggerEnter sorts each contact by tag or name into key pickups,
 * damage or scoring helpers. The scoring helpers add points one at a time, call vidasExtras after
 * each and update a GuiTextPuntos display. Key counts open the two doors through their ae
 * components. At per-level thresholds they end the level by writing PlayerPrefs and passing the
 * remaining lives to tiempoVidasPuntos. Main sets QueNivelEs and the tag and level-name arrays
 * that the other methods read, so their level checks depend on Main having run.
 */
using System;
using UnityEngine;

[System.Serializable]
public class puntos : MonoBehaviour
{
    [System.NonSerialized]
    public static float marcador;
    public float lasmonedas;
    public float lasEstrellas;
    public float lasGambas;
    public float lasCaracolas;
    /// <summary>
    /// Number of keys picked up, raised by one in Contacto; it is compared with llaveMin, llaveMax
    /// and the fixed counts 3, 4 and 5 to open doors and end levels, and OnGUI draws it as 1 to 4
    /// filled icons.
    /// </summary>
    public float llaveRecojida;
    public Font fuente;
    /// <summary>
    /// With the defaults in tiempo60, nivel2 and nivel2-2, the 4th key opens both doors (exact
    /// match on llaveMin) and the 5th ends the level (llaveRecojida &gt;= llaveMax).
    /// </summary>
    public int llaveMin = 4;
    public int llaveMax = 5;
    private int fontSize;
    private float tiempo = 12f;
    private float valor;
    private float valorAncho = 200f;
    public Transform choque;
    public Transform golpeEnemigo;
    public Transform ExploMina;
    /// <summary>
    /// Remaining lives: lowered by one per hit, raised by vidasExtras and shown through the
    /// GuiTexture component on restarVida; dropping below 1 loads the death scene. The reset
    /// methods set it to 6, not to this default.
    /// </summary>
    public int vidaJugador = 10;
    public Transform partida;
    public Transform premioEstrella;
    public Transform premiollave;
    public Transform puertaI;
    public Transform puertaD;
    public Transform puntoDiez;
    public Transform puntoCinco;
    public Transform concha;
    public Transform fundido;
    public Transform CojerPerla;
    public GameObject tiburon;
    /// <summary>
    /// Count of tresor contacts; from the third contact on, each one pays 237 points.
    /// </summary>
    public int superBonus;
    public GameObject eliminarCollider;
    public GameObject restarVida;
    public GameObject puntuacion;
    public GameObject monedas;
    public GameObject gambas;
    public GameObject estrellas;
    public GameObject caracol;
    public GameObject[] buscarObjectos;
    /// <summary>
    /// Set once Update opens the doors, so that path opens them at most once; Contacto and
    /// ContactoM open the doors without checking or setting it.
    /// </summary>
    private bool ahoraEs;
    private int valorDebuscarOjectos;
    private float altoPantalla;
    private float anchoPantalla;
    private float anchoGui;
    private float altoGui;
    private float separacion_Y;
    private float position;
    private string QueNivelEs;
    public Texture imagen1;
    public Texture imagen2;
    public int cont;
    public Color colorOriginal;
    /// <summary>
    /// Filled by Main. OnTriggerEnter reads elarray[0] to [4] and losenemigos[0] to [2], and OnGUI
    /// reads Es[0] to [8], so shorter arrays throw IndexOutOfRangeException.
    /// </summary>
    public string[] elarray;
    public string[] losenemigos;
    public string[] Es;

    /// <summary>
    /// When PlayerPrefs "puntos" is non-zero, score and keys are cleared, lives set to 6 and
    /// desdeNivel2 set to 0; when it is 0 (also when the key is absent, since GetInt then returns
    /// 0) only marcador is reset.
    /// </summary>
    public virtual void  volverAJugar()
    {
        if (PlayerPrefs.GetInt("puntos") != 0)
        {
            PlayerPrefs.SetInt("desdeNivel2", 0);
            puntos.marcador = 0f;
            this.vidaJugador = 6;
            this.llaveRecojida = 0f;
        }
        else
        {
            puntos.marcador = 0f;
        }
    }

    /// <summary>
    /// nivel2 with Snivel2 == 1 resets score, lives and keys and records desdeNivel2 = 1; the
    /// nivel3 branch also needs desdeNivel2 == 0, so while that flag is 1 it leaves score, lives
    /// and keys untouched.
    /// </summary>
    public virtual void  volverAjugarOtrosNiveles()
    {
        if (QueNivelEs == "nivel2" && PlayerPrefs.GetInt("Snivel2") == 1)
        {
            puntos.marcador = 0f;
            this.vidaJugador = 6;
            this.llaveRecojida = 0f;
            PlayerPrefs.SetInt("desdeNivel2", 1);
        }
        if (QueNivelEs == "nivel3" && PlayerPrefs.GetInt("Snivel3") == 1 && PlayerPrefs.GetInt("desdeNivel2") == 0)
        {
            puntos.marcador = 0f;
            this.vidaJugador = 6;
            this.llaveRecojida = 0f;
            PlayerPrefs.SetInt("desdeNivel2", 0);
        }


    }

    public virtual void  Start()
    {
        // Only tiempo60 and tutorial reset through volverAJugar here; other scenes keep marcador
        // and lives as they are.
        if (QueNivelEs == "tiempo60" || QueNivelEs == "tutorial")
        {
            volverAJugar();
        }

    }

    public virtual void  Update()
    {
        Application.backgroundLoadingPriority = ThreadPriority.Low;
        // Key objects are searched by tag every frame; this count drives the door and end checks
        // below.
        buscarObjectos = GameObject.FindGameObjectsWithTag("llave");
        valorDebuscarOjectos = buscarObjectos.Length;
        if (QueNivelEs == "tiempo60")
        {
            // Example: once at most one key object is left, the doors open, and ahoraEs stops this
            // from repeating on later frames.
            if (valorDebuscarOjectos < 2 && !ahoraEs)
            {
                abreLapuertaUnavez();

            }

            // With no key objects left and at most 4 keys counted, eltiempo runs on every frame
            // this holds.
            if (valorDebuscarOjectos < 1 && !(llaveRecojida > 4))
            {
                eltiempo();
            }
        }
        if (QueNivelEs == "concha_1")
        {

            // Reuses buscarObjectos for shrimp objects; once no object is tagged gamba, the shell
            // is woken through ContarGambasDirect on each such frame.
            buscarObjectos = GameObject.FindGameObjectsWithTag("gamba");
            valorDebuscarOjectos = buscarObjectos.Length;
            if (valorDebuscarOjectos < 1)
            {
                DespiertarConchaDirect();

            }


        }



    }

    public virtual void  abreLapuertaUnavez()
    {
        if (!ahoraEs)
        {
            puertaI.transform.GetComponent<ae>().AbrirPuerta();
            puertaD.transform.GetComponent<ae>().AbrirPuerta();
            ahoraEs = true;
        }

    }

    public virtual void  OnTriggerEnter(Collider other)
    {
        // si se trata de la llave.....
        if (other.gameObject.tag == "llave")
        {
            mostrarTextollave();
            Contacto();
        }
        else if (other.gameObject.tag == losenemigos[0] || other.gameObject.tag == losenemigos[1] || other.gameObject.tag == losenemigos[2])
        {
            // losenemigos[2] and elarray[4] are both barrilExplo; because this branch is tested
            // first, that tag costs a life instead of being ignored.
            QuitaVida();

        }
        else if (other.gameObject.tag == elarray[0] || other.gameObject.tag == elarray[1])
        {
            // Detector and barrel tags land in these two branches, which only log and award
            // nothing; without them such contacts would reach the final else and score a point.
            print("no debe puntuar");
        }
        else if (other.gameObject.tag == elarray[2] || other.gameObject.tag == elarray[3] || other.gameObject.tag == elarray[4])
        {
            print("no debe puntuar");
        }

        else if (other.gameObject.name == "mina")
        {
            // Mines are matched by object name, not tag, so a mine whose tag matches an earlier
            // branch is handled by that branch instead.
            print("ha tocado una mina");
            QuitaVidaMina();


        }

        else if (other.gameObject.tag == "maspuntos")
        {
            estrella(10);

        }
        else if (other.gameObject.tag == "tresor")
        {
            tresor();
        }
        else if (other.gameObject.tag == "caracol")
        {
            estrella(10);
            Ccaracolas();
        }
        else if (other.gameObject.tag == "estrellita")
        {
            estrella(10);
            Cestrellas();
        }
        else if (other.gameObject.tag == "gamba")
        {

            gamba(5);
            Cgambas();
            if (QueNivelEs == "concha_1")
            {
                DespiertarConcha();
            }

        }
        else if (other.gameObject.tag == "sonido" || other.gameObject.tag == "noPuntua" || other.gameObject.tag == "objetosNormales")
        {
            // These tags end handling with no points, unlike an unlisted tag, which reaches the
            // final else.
            return;
        }
        else if (other.gameObject.tag == "moneda")
        {
            Cmoneda();
            ContactoM();
        }
        else if (other.gameObject.tag == "perla")
        {
            perla(50);
            // Saving after perla makes the stored score include the pearl's 50 points.
            guardarPuntos();
        }


        else
        {
            // Any tag not listed above gives one point through ContactoM, which can also end the
            // level by key count.
            ContactoM();
        }


    }

    /// <summary>
    /// Key pickup: one key and 10 points, then the level checks; because llaveRecojida is raised
    /// first, the key that reaches a threshold triggers it on the same contact.
    /// </summary>
    public virtual void  Contacto()
    {
        Instantiate(this.choque, this.transform.position, this.transform.rotation);
        this.llaveRecojida = this.llaveRecojida + 1;
        estrella(10);
        if (QueNivelEs == "tiempo60")
        {
            if (llaveRecojida == llaveMin)
            {
                puertaI.transform.GetComponent<ae>().AbrirPuerta();
                puertaD.transform.GetComponent<ae>().AbrirPuerta();
            }

            if (!(llaveRecojida < llaveMax))
            {
                eltiempo();
            }
        }
        if (QueNivelEs == "nivel2" || QueNivelEs == "nivel2-2")
        {
            if (llaveRecojida == llaveMin)
            {
                puertaI.transform.GetComponent<ae>().AbrirPuerta();
                puertaD.transform.GetComponent<ae>().AbrirPuerta();
            }

            if (!(llaveRecojida < llaveMax))
            {
                nivel2();
            }
        }
        if (QueNivelEs == "nivel3" || QueNivelEs == "nivel3-3")
        {
            // nivel3 uses a fixed 3 keys instead of llaveMin and llaveMax; the third and each
            // later key destroy one tinta-tagged object, open both doors and call nivel3.
            if (!(llaveRecojida < 3))
            {
                eliminarCollider = GameObject.FindGameObjectWithTag("tinta");
                Destroy(eliminarCollider);
                puertaI.transform.GetComponent<ae>().AbrirPuerta();
                puertaD.transform.GetComponent<ae>().AbrirPuerta();
                nivel3();
            }
        }


    }

    public virtual void  QuitaVida()
    {
        // Each hit costs one life; the lives display is updated before the game-over check, so it
        // is given 0 before gameOver runs.
        Instantiate(this.golpeEnemigo, this.transform.position, this.transform.rotation);
        StartCoroutine(tocado());
        vidaJugador--;
        restarVida.transform.GetComponent<GuiTexture>().vidasJugadores(vidaJugador);
        if (vidaJugador < 1)
        {
            gameOver();

        }

    }
    /// <summary>
    /// Same steps as QuitaVida except that it spawns ExploMina instead of golpeEnemigo.
    /// </summary>
    public virtual void QuitaVidaMina()
    {
        Instantiate(this.ExploMina, this.transform.position, this.transform.rotation);
        StartCoroutine(tocado());
        vidaJugador--;
        restarVida.transform.GetComponent<GuiTexture>().vidasJugadores(vidaJugador);
        if (vidaJugador < 1)
        {
            gameOver();

        }

    }

    public virtual void  tresor()
    {
        superBonus++;
        if (superBonus >= 3)
        {
            // a runs from 1 to 237, so each qualifying contact calls ContactoM 237 times: 237
            // choque effects, 237 points and a vidasExtras check after each point.
            for (int a = 1; a < 238; a++)
            {
                ContactoM();
            }
        }


    }

    /// <summary>
    /// Flashes the body for about one second with ten toggles 0.1 s apart; an even number of
    /// toggles leaves visibility where it started.
    /// </summary>
    public virtual System.Collections.IEnumerator  tocado()
    {
        // Local counter, separate from the public field cont.
        int cont = 0;
        while (cont <= 9)
        {
            GameObject.Find("pulpo_cuerpo").renderer.enabled = !GameObject.Find("pulpo_cuerpo").renderer.enabled;
            GameObject.Find("pulpo_cuerpo").renderer.material.color = colorOriginal;

            // Tints red exactly when the body has just become visible.
            if (GameObject.Find("pulpo_cuerpo").renderer.enabled)
            {
                GameObject.Find("pulpo_cuerpo").renderer.material.color = Color.red;
            }
            cont = cont + 1;

            yield return new WaitForSeconds(.1f);
            // Restoring the colour after each wait means a red tint lasts one 0.1 s step at most.
            GameObject.Find("pulpo_cuerpo").renderer.material.color = colorOriginal;
        }

    }

    public virtual void  guardarPuntos()
    {
        // The cast truncates toward zero, e.g. 123.9 would be stored as 123.
        PlayerPrefs.SetInt("puntos", ((int)puntos.marcador));

        if (QueNivelEs != "concha_1" && QueNivelEs != "concha2")
        {
            fundido.GetComponent<tiempoEspera>().enabled = true;
            fundido.GetComponent<fundidosdePantallas>().enabled = true;
        }
    }

    public virtual void  gameOver()
    {
        PlayerPrefs.SetInt("puntos", ((int)puntos.marcador));
        Application.LoadLevel("muerte");
    }

    public virtual void  mostrarTextollave()
    {
        Instantiate(this.premiollave);
    }

    public virtual void  perla(int cantidadPuntos)
    {
        Instantiate(this.CojerPerla);

        // In the concha levels the pearl also notifies tiempoPuntos on fundido before the points
        // are added.
        if (QueNivelEs == "concha_1" || QueNivelEs == "concha2")
        {
            fundido.GetComponent<tiempoPuntos>().puntuacion();
        }

        // Points are added one at a time so vidasExtras sees every intermediate total; adding 50
        // at once could step over an exact threshold such as 100.
        for (int a = 0; a < cantidadPuntos; a++)
        {
            puntos.marcador += 1;
            vidasExtras();
            puntuacion.GetComponent<GuiTextPuntos>().damepuntos(puntos.marcador);
        }
    }
    public virtual void  estrella(int cantidadPuntos)
    {
        Instantiate(this.puntoDiez);

        for (int a = 0; a < cantidadPuntos; a++)
        {
            puntos.marcador += 1;
            vidasExtras();
            puntuacion.GetComponent<GuiTextPuntos>().damepuntos(puntos.marcador);
        }
    }

    public virtual void  gamba(int cantidadGamba)
    {
        Instantiate(this.puntoCinco);

        for (int a = 0; a < cantidadGamba; a++)
        {
            puntos.marcador += 1;
            vidasExtras();
            puntuacion.GetComponent<GuiTextPuntos>().damepuntos(puntos.marcador);
        }
    }

    public virtual void  Cmoneda()
    {
        this.lasmonedas += 1;
        monedas.transform.GetComponent<contarMoneda>().damelospuntos(this.lasmonedas);
    }

    public virtual void  Cestrellas()
    {
        this.lasEstrellas += 1;
        estrellas.transform.GetComponent<GuiTextPuntos>().damepuntos(this.lasEstrellas);
    }

    public virtual void  Cgambas()
    {
        this.lasGambas += 1;
        gambas.transform.GetComponent<GuiTextPuntos>().damepuntos(this.lasGambas);
    }

    public virtual void  DespiertarConcha()
    {
        if (QueNivelEs == "concha_1")
        {
            concha.transform.GetComponent<verConcha>().ContarGambas(this.lasGambas);
        }


    }

    public virtual void  DespiertarConchaDirect()
    {
        if (QueNivelEs == "concha_1")
        {
            concha.transform.GetComponent<verConcha>().ContarGambasDirect();
        }


    }

    public virtual void  Ccaracolas()
    {
        this.lasCaracolas += 1;
        caracol.transform.GetComponent<GuiTextPuntos>().damepuntos(this.lasCaracolas);
    }

    /// <summary>
    /// Grants a life only in tiempo60 and nivel2-2, and only when the score exactly equals 100,
    /// 1000, 2000, 3000, 3500 or 4000.
    /// </summary>
    public virtual void  vidasExtras()
    {
        if (QueNivelEs == "tiempo60" || QueNivelEs == "nivel2-2")
        {

            float cuantos = puntos.marcador;

            // Example: marcador 95 plus estrella(10) reaches 100 on the fifth step, plays
            // SonidoGanaVidas and adds one life.
            if (cuantos == 100f)
            {
                GameObject.Find("SonidoGanaVidas").audio.Play();
                vidaJugador++;
                restarVida.transform.GetComponent<GuiTexture>().vidasJugadores(vidaJugador);
            }
            else if (cuantos == 1000f)
            {
                GameObject.Find("SonidoGanaVidas").audio.Play();
                vidaJugador++;
                restarVida.transform.GetComponent<GuiTexture>().vidasJugadores(vidaJugador);
            }
            else if (cuantos == 2000f)
            {
                GameObject.Find("SonidoGanaVidas").audio.Play();
                vidaJugador++;
                restarVida.transform.GetComponent<GuiTexture>().vidasJugadores(vidaJugador);
            }
            else if (cuantos == 3000f)
            {
                GameObject.Find("SonidoGanaVidas").audio.Play();
                vidaJugador++;
                restarVida.transform.GetComponent<GuiTexture>().vidasJugadores(vidaJugador);
            }
            else if (cuantos == 3500f)
            {
                GameObject.Find("SonidoGanaVidas").audio.Play();
                vidaJugador++;
                restarVida.transform.GetComponent<GuiTexture>().vidasJugadores(vidaJugador);
            }
            else if (cuantos == 4000f)
            {
                GameObject.Find("SonidoGanaVidas").audio.Play();
                vidaJugador++;
                restarVida.transform.GetComponent<GuiTexture>().vidasJugadores(vidaJugador);
            }


        }
    }

    public virtual void  bonus()
    {

        print("ahi va bonus");


    }

    public virtual void  quinientos()
    {
        // quinientos, quinientosdies and quinientoscinco add 1, 10 and 2 points and save at once,
        // but never call vidasExtras; e.g. quinientosdies at 95 lands on 105 with no 100-point
        // life.
        marcador += 1;
        puntuacion.GetComponent<GuiTextPuntos>().damepuntos(marcador);
        PlayerPrefs.SetInt("puntos", ((int)puntos.marcador));

    }

    public virtual void  quinientosdies()
    {
        marcador += 10;
        puntuacion.GetComponent<GuiTextPuntos>().damepuntos(marcador);
        PlayerPrefs.SetInt("puntos", ((int)puntos.marcador));

    }

    public virtual void  quinientoscinco()
    {
        marcador += 2;
        puntuacion.GetComponent<GuiTextPuntos>().damepuntos(marcador);
        PlayerPrefs.SetInt("puntos", ((int)puntos.marcador));

    }

    public virtual void  ContactoM()
    {
        Instantiate(this.choque, this.transform.position, this.transform.rotation);
        // Generic contact: a choque effect and one point, then the same nivel2 door and end checks
        // as Contacto, so a non-key contact can also finish the level once enough keys are held.
        marcador += 1;
        puntuacion.GetComponent<GuiTextPuntos>().damepuntos(marcador);
        vidasExtras();
        // Any level not matched here ends through eltiempo once 5 keys are held.
        if (QueNivelEs == "nivel2" || QueNivelEs == "nivel2-2")
        {
            if (llaveRecojida == llaveMin)
            {
                puertaI.transform.GetComponent<ae>().AbrirPuerta();
                puertaD.transform.GetComponent<ae>().AbrirPuerta();
            }

            if (!(llaveRecojida < llaveMax))
            {
                nivel2();
            }
        }
        else if (!(llaveRecojida < 5))
        {
            eltiempo();
        }

    }

    public virtual void  eltiempo()
    {
        // Ends the level: sets trans and nivel to 1, stores the score and puntosMaxi 60, hands the
        // remaining lives to tiempoVidasPuntos and destroys tiburon.
        PlayerPrefs.SetInt("trans", 1);
        PlayerPrefs.SetInt("nivel", 1);
        PlayerPrefs.SetInt("puntos", ((int)puntos.marcador));
        PlayerPrefs.SetInt("puntosMaxi", 60);
        fundido.GetComponent<tiempoVidasPuntos>().puntuacion(vidaJugador);
        Destroy(tiburon);
    }

    public virtual void  nivel2()
    {
        print("lanzo el nivel 2");
        // Same hand-off as eltiempo, with nivel 2 and without destroying tiburon; nivel3 below
        // does the same with nivel 3.
        PlayerPrefs.SetInt("trans", 1);
        PlayerPrefs.SetInt("nivel", 2);
        PlayerPrefs.SetInt("puntos", ((int)puntos.marcador));
        PlayerPrefs.SetInt("puntosMaxi", 60);
        fundido.GetComponent<tiempoVidasPuntos>().puntuacion(vidaJugador);
    }

    public virtual void  nivel3()
    {
        print("lanzo el nivel 3");
        PlayerPrefs.SetInt("trans", 1);
        PlayerPrefs.SetInt("nivel", 3);
        PlayerPrefs.SetInt("puntos", ((int)puntos.marcador));
        PlayerPrefs.SetInt("puntosMaxi", 60);
        fundido.GetComponent<tiempoVidasPuntos>().puntuacion(vidaJugador);
    }

    public virtual void  nivelConseguido()
    {
    }

    public virtual void  OnGUI()
    {
        float value;

        // marcador never goes below zero here, so the keys HUD draws each frame except in the levels
        // listed in Es.
        if (marcador >= 0f)
        {
            GUI.skin.font = fuente;
            GUI.skin.label.fontSize = GUI.skin.box.fontSize = GUI.skin.button.fontSize = fontSize;

            if (QueNivelEs == Es[0] || QueNivelEs == Es[1] || QueNivelEs == Es[2] || QueNivelEs == Es[3]
                || QueNivelEs == Es[4] || QueNivelEs == Es[5] || QueNivelEs == Es[6] || QueNivelEs == Es[7]
                || QueNivelEs == Es[8])
            {
                print("no debe aparecer las llaves");
            }
            else
            {


                // Four icon slots: for 1 to 4 keys, that many slots from the left use imagen2 and
                // the rest imagen1; 0 keys, or 5 and more, show all imagen1.
                value = this.llaveRecojida;
                if (value == 1f)
                {
                    // x = anchoPantalla - position / k for k = 1.1, 1.4, 1.9, 2.9; on an
                    // 800-pixel-wide screen anchoPantalla 200 and position 200 give x of about 18,
                    // 57, 95 and 131, each box at y 10, 50 high and about 364 wide.
                    GUI.Box(new Rect(anchoPantalla - position / 1.1f, 10f, anchoGui / 1.1f, 50f), new GUIContent(imagen2), string.Empty);
                    GUI.Box(new Rect(anchoPantalla - position / 1.4f, 10f, anchoGui / 1.1f, 50f), new GUIContent(imagen1), string.Empty);
                    GUI.Box(new Rect(anchoPantalla - position / 1.9f, 10f, anchoGui / 1.1f, 50f), new GUIContent(imagen1), string.Empty);
                    GUI.Box(new Rect(anchoPantalla - position / 2.9f, 10f, anchoGui / 1.1f, 50f), new GUIContent(imagen1), string.Empty);
                }
                else if (value == 2f)
                {
                    GUI.Box(new Rect(anchoPantalla - position / 1.1f, 10f, anchoGui / 1.1f, 50f), new GUIContent(imagen2), string.Empty);
                    GUI.Box(new Rect(anchoPantalla - position / 1.4f, 10f, anchoGui / 1.1f, 50f), new GUIContent(imagen2), string.Empty);
                    GUI.Box(new Rect(anchoPantalla - position / 1.9f, 10f, anchoGui / 1.1f, 50f), new GUIContent(imagen1), string.Empty);
                    GUI.Box(new Rect(anchoPantalla - position / 2.9f, 10f, anchoGui / 1.1f, 50f), new GUIContent(imagen1), string.Empty);
                }
                else if (value == 3f)
                {
                    GUI.Box(new Rect(anchoPantalla - position / 1.1f, 10f, anchoGui / 1.1f, 50f), new GUIContent(imagen2), string.Empty);
                    GUI.Box(new Rect(anchoPantalla - position / 1.4f, 10f, anchoGui / 1.1f, 50f), new GUIContent(imagen2), string.Empty);
                    GUI.Box(new Rect(anchoPantalla - position / 1.9f, 10f, anchoGui / 1.1f, 50f), new GUIContent(imagen2), string.Empty);
                    GUI.Box(new Rect(anchoPantalla - position / 2.9f, 10f, anchoGui / 1.1f, 50f), new GUIContent(imagen1), string.Empty);
                }
                else if (value == 4f)
                {
                    GUI.Box(new Rect(anchoPantalla - position / 1.1f, 10f, anchoGui / 1.1f, 50f), new GUIContent(imagen2), string.Empty);
                    GUI.Box(new Rect(anchoPantalla - position / 1.4f, 10f, anchoGui / 1.1f, 50f), new GUIContent(imagen2), string.Empty);
                    GUI.Box(new Rect(anchoPantalla - position / 1.9f, 10f, anchoGui / 1.1f, 50f), new GUIContent(imagen2), string.Empty);
                    GUI.Box(new Rect(anchoPantalla - position / 2.9f, 10f, anchoGui / 1.1f, 50f), new GUIContent(imagen2), string.Empty);
                }
                else
                {
                    GUI.Box(new Rect(anchoPantalla - position / 1.1f, 10f, anchoGui / 1.1f, 50f), new GUIContent(imagen1), string.Empty);
                    GUI.Box(new Rect(anchoPantalla - position / 1.4f, 10f, anchoGui / 1.1f, 50f), new GUIContent(imagen1), string.Empty);
                    GUI.Box(new Rect(anchoPantalla - position / 1.9f, 10f, anchoGui / 1.1f, 50f), new GUIContent(imagen1), string.Empty);
                    GUI.Box(new Rect(anchoPantalla - position / 2.9f, 10f, anchoGui / 1.1f, 50f), new GUIContent(imagen1), string.Empty);
                }
            }



        }

    }

    // Use this for initialization
    public virtual void  Main()
    {
        // QueNivelEs is set only here, from the active scene's name, and the level checks
        // elsewhere compare against it.
        QueNivelEs = Application.loadedLevelName;
        altoPantalla = Screen.height / 2;
        // Screen sizes are ints, so each division truncates before conversion: a width of 802
        // gives anchoPantalla 200, anchoGui 401, position 200.5 and fontSize 20.
        anchoPantalla = Screen.width / 4;
        anchoGui = Screen.width / 2;
        altoGui = Screen.height / 8;
        separacion_Y = Screen.height / 20;
        fontSize = (int)(anchoGui / 20);
        position = anchoGui / 2;
        elarray = new string[]{"detector1", "detector2", "barriles", "barriles2", "barrilExplo"};
        losenemigos = new string[]{"enemigo", "enemigo2", "barrilExplo"};
        // Captures the body colour that tocado restores after each red flash; it is read once
        // here.
        colorOriginal = GameObject.Find("pulpo_cuerpo").renderer.material.color;
        // Scene names in which OnGUI draws no key icons.
        Es = new string[]{"animacionFinal", "final-nivel3", "intro-sceneFinal", "tutorial", "tutorial2", "tutorial3", "tutorial4", "tutorial5", "tutorial6"};
    }
}
