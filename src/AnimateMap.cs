/*
 * Drives a scripted map scene: each frame Update picks one routine by the inspector-set stage, and
 * every routine first raises the marquee object until it reaches y = -3, then shows that stage's
 * opening message once through Text1. Stages 1 to 4 then run a timed walk. Once a static trigger
 * flag is set from outside the class, pablo or avion steps across waypoints way1 to way10 in 0.2 s
 * slots, and each waypoint is shown as it is reached. Start must run first: it hides the waypoints
 * and clears the per-instance latches and the static triggers, which would otherwise keep their
 * values across scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class AnimateMap : MonoBehaviour
{
    /// <summary>
    /// Selects the routine Update runs each frame: 0 runs the intro only and 1 to 4 run the walk
    /// variants; any other value makes Update do nothing.
    /// </summary>
    public int stage;
    public GameObject marquee;
    /// <summary>
    /// Added to the marquee's y once per frame, so the rise speed depends on frame rate; a value of
    /// zero or less leaves a marquee that starts below -3 there, and the opening message never
    /// shows.
    /// </summary>
    public float velocity;
    /// <summary>
    /// One-shot latch: it stays true until the matching trigger is first seen, then goes false so
    /// timer is stamped only once and later frames measure elapsed time from that stamp.
    /// </summary>
    public bool notDoneNextTextCs = true;
    [NonSerialized]
    public static bool nextTextCs;
    public bool notDoneNextTextMoncloa = true;
    [NonSerialized]
    public static bool nextTextMoncloa;
    public bool notDoneNextTextBotswana = true;
    [NonSerialized]
    public static bool nextTextBotswana;
    [NonSerialized]
    public static bool nextTextCaidos;
    [NonSerialized]
    public static bool resetCaidos = true;
    /// <summary>
    /// Set once the marquee reaches its rest height, so the opening message is sent on one frame
    /// only.
    /// </summary>
    public bool typed0;
    /// <summary>
    /// Time.time at which the current walk began; each waypoint slot is measured as Time.time -
    /// timer.
    /// </summary>
    private float timer = 0;
    public GameObject pablo;
    public GameObject avion;
    public GameObject avionEstrellado;
    /// <summary>
    /// Waypoints of the walk, visited in order one to ten; all are hidden at Start, and each is
    /// shown when reached and never hidden again, so the path stays drawn behind the mover.
    /// </summary>
    public GameObject way1;
    public GameObject way2;
    public GameObject way3;
    public GameObject way4;
    public GameObject way5;
    public GameObject way6;
    public GameObject way7;
    public GameObject way8;
    public GameObject way9;
    public GameObject way10;

    public virtual void Start()
    {
        // Component.gameObject is the waypoint object itself, so this deactivates the whole
        // waypoint; each one must carry a Renderer, since the call reaches the object through that
        // component.
        way1.renderer.gameObject.SetActive(false);
        way2.renderer.gameObject.SetActive(false);
        way3.renderer.gameObject.SetActive(false);
        way4.renderer.gameObject.SetActive(false);
        way5.renderer.gameObject.SetActive(false);
        way6.renderer.gameObject.SetActive(false);
        way7.renderer.gameObject.SetActive(false);
        way8.renderer.gameObject.SetActive(false);
        way9.renderer.gameObject.SetActive(false);
        way10.renderer.gameObject.SetActive(false);
        avionEstrellado.renderer.gameObject.SetActive(false);
        // Statics outlive scene loads, so these resets keep a trigger left set in an earlier scene
        // from starting a walk here at once.
        notDoneNextTextCs = true;
        nextTextCs = false;

        notDoneNextTextMoncloa = true;
        nextTextMoncloa = false;

        notDoneNextTextBotswana = true;
        nextTextBotswana = false;

        nextTextCaidos = false;

        resetCaidos = true;

        typed0 = false;
    }

    /// <summary>
    /// Runs exactly one routine per frame; stage is never changed in this class, so a scene stays
    /// on the routine chosen in the inspector.
    /// </summary>
    public virtual void Update()
    {
        if(stage == 0)
        {
            this.animateMapSexta();
        }
        else if(stage == 1)
        {
            this.animateMapCs();
        }
        else if(stage == 2)
        {
            this.animateMapMoncloa();
        }
        else if(stage == 3)
        {
            this.animateMapPlane();
        }
        else if(stage == 4)
        {
            this.animateMapPlane2();
        }
    }

    /// <summary>
    /// Intro stage: only the shared marquee rise and a single opening message, sent only when the
    /// loaded scene is named "Map".
    /// </summary>
    public virtual void animateMapSexta()
    {

        // Moves while y <= -3, including exactly -3, so a marquee sitting at -3 takes one more
        // step; the next check then sees y >= -3 on the same frame.
        if (marquee.transform.position.y <= -3)
        {

            Vector3 position = marquee.transform.position;
            position.y += velocity;
            marquee.transform.position = position;
        }

        // typed0 makes this block run once; Text1 is switched on before the scene-name check, so
        // it is activated even when no message matches the scene.
        if (marquee.transform.position.y >= -3 && !typed0)
        {

            typed0 = true;
            Text1.activate = true;

            if (Application.loadedLevelName == "Map")
            {



                Text1.Reset("Bienvenido al panorama politico español, Pablo. Tu aventura comienza aqui, en los estudios de laSecta. Acabas de finalizar uno de los clasicos" + " debates de laSectaNoche, pero entre bambalinas te topas con Marhueneders. Pulsa aqui para saber que quiere decirte." + "y");
            }

        }
    }

    /// <summary>
    /// Stage 2 walk with pablo; when its own trigger is first seen it also clears the Cs trigger
    /// and re-arms the Cs latch.
    /// </summary>
    public virtual void animateMapMoncloa()
    {

        if (marquee.transform.position.y <= -3)
        {

            Vector3 position = marquee.transform.position;
            position.y += velocity;
            marquee.transform.position = position;
        }

        if (marquee.transform.position.y >= -3 && !typed0)
        {

            typed0 = true;
            Text1.activate = true;

            if (Application.loadedLevelName == "Map3")
            {


                Text1.Reset("Seguro que la poblacion española te estara agradecido por esto. El siguiente paso es derrocar el gobierno central este 20 de Diciembre." + "z");
            }

        }

        if (notDoneNextTextMoncloa && nextTextMoncloa)
        {

            notDoneNextTextCs = true;
            nextTextCs = false;
            timer = Time.time;
            notDoneNextTextMoncloa = false;
        }

        if (nextTextMoncloa)
        {

            // Logs on every frame while the trigger stays set; this routine never clears
            // nextTextMoncloa, so logging continues after the walk ends.
            Debug.Log( "Mierdote" );
            // Each slot is the open interval between two consecutive multiples of 0.2 s: at 0.3 s
            // after timer only this block matches and pablo sits on way1, and at 0.5 s the next
            // block takes over with way2. At exactly 0.4 s no block matches. Slots are sampled per
            // frame, so a frame longer than a slot skips that waypoint.
            if (Time.time - timer > 0.2f && !(Time.time - timer >= 0.4f))
            {

                way1.renderer.gameObject.SetActive(true);
                pablo.transform.position = way1.transform.position;
            }


            if (Time.time - timer > 0.4f && !(Time.time - timer >= 0.6f))
            {

                way2.renderer.gameObject.SetActive(true);
                pablo.transform.position = way2.transform.position;
            }


            if (Time.time - timer > 0.6f && !(Time.time - timer >= 0.8f))
            {

                way3.renderer.gameObject.SetActive(true);
                pablo.transform.position = way3.transform.position;
            }


            if (Time.time - timer > 0.8f && !(Time.time - timer >= 1))
            {

                way4.renderer.gameObject.SetActive(true);
                pablo.transform.position = way4.transform.position;
            }


            if (Time.time - timer > 1 && !(Time.time - timer >= 1.2f))
            {

                way5.renderer.gameObject.SetActive(true);
                pablo.transform.position = way5.transform.position;
            }


            if (Time.time - timer > 1.2f && !(Time.time - timer >= 1.4f))
            {

                way6.renderer.gameObject.SetActive(true);
                pablo.transform.position = way6.transform.position;
            }


            if (Time.time - timer > 1.4f && !(Time.time - timer >= 1.6f))
            {

                way7.renderer.gameObject.SetActive(true);
                pablo.transform.position = way7.transform.position;
            }


            if (Time.time - timer > 1.6f && !(Time.time - timer >= 1.8f))
            {

                way8.renderer.gameObject.SetActive(true);
                pablo.transform.position = way8.transform.position;
            }


            if (Time.time - timer > 1.8f && !(Time.time - timer >= 2))
            {

                // Runs on every frame inside this 0.2 s slot, so the message is re-sent on each of
                // those frames.
                Text1.activate = true;
                Text1.Reset("Este es el momento para el que llevamos esperando tanto tiempo. Entra ahi adentro y desmuestra de lo que eres capaz." + "w");
                way9.renderer.gameObject.SetActive(true);
                pablo.transform.position = way9.transform.position;
            }

            // The last slot is only 0.1 s wide; beyond 2.1 s no block matches and pablo stays on
            // way10.
            if (Time.time - timer > 2 && !(Time.time - timer >= 2.1f))
            {

                way10.renderer.gameObject.SetActive(true);
                pablo.transform.position = way10.transform.position;
            }
        }
    }

    /// <summary>
    /// Stage 1 walk with pablo; its closing message is sent on arrival at way10 rather than at the
    /// start.
    /// </summary>
    public virtual void animateMapCs()
    {

        if (marquee.transform.position.y <= -3)
        {

            Vector3 position = marquee.transform.position;
            position.y += velocity;
            marquee.transform.position = position;
        }

        if (marquee.transform.position.y >= -3 && !typed0)
        {
            // Clearing the trigger when the opening message goes out discards any earlier setting,
            // so the walk can begin only after the marquee has arrived.
            notDoneNextTextCs = true;
            nextTextCs = false;

            typed0 = true;
            Text1.activate = true;

            if (Application.loadedLevelName == "Map2")
            {

                Text1.Reset("¡Bien hecho, Pablo! Has dado una buena leccion a esa panda. Con este nuevo medio de comunicacion de tu parte la derecha lo tiene mas dificil que nunca." + "z");
            }

        }

        // Stamps the start time on the first frame the trigger is seen; the latch stays false
        // until Start, so setting the trigger again later does not restart the walk, since elapsed
        // time still counts from the first stamp.
        if (notDoneNextTextCs && nextTextCs)
        {

            timer = Time.time;
            notDoneNextTextCs = false;
        }

        if (nextTextCs)
        {

            if (Time.time - timer > 0.2f && !(Time.time - timer >= 0.4f))
            {

                way1.renderer.gameObject.SetActive(true);
                pablo.transform.position = way1.transform.position;
            }


            if (Time.time - timer > 0.4f && !(Time.time - timer >= 0.6f))
            {

                way2.renderer.gameObject.SetActive(true);
                pablo.transform.position = way2.transform.position;
            }


            if (Time.time - timer > 0.6f && !(Time.time - timer >= 0.8f))
            {

                way3.renderer.gameObject.SetActive(true);
                pablo.transform.position = way3.transform.position;
            }


            if (Time.time - timer > 0.8f && !(Time.time - timer >= 1))
            {

                way4.renderer.gameObject.SetActive(true);
                pablo.transform.position = way4.transform.position;
            }


            if (Time.time - timer > 1 && !(Time.time - timer >= 1.2f))
            {

                way5.renderer.gameObject.SetActive(true);
                pablo.transform.position = way5.transform.position;
            }


            if (Time.time - timer > 1.2f && !(Time.time - timer >= 1.4f))
            {

                way6.renderer.gameObject.SetActive(true);
                pablo.transform.position = way6.transform.position;
            }


            if (Time.time - timer > 1.4f && !(Time.time - timer >= 1.6f))
            {

                way7.renderer.gameObject.SetActive(true);
                pablo.transform.position = way7.transform.position;
            }


            if (Time.time - timer > 1.6f && !(Time.time - timer >= 1.8f))
            {

                way8.renderer.gameObject.SetActive(true);
                pablo.transform.position = way8.transform.position;
            }


            if (Time.time - timer > 1.8f && !(Time.time - timer >= 2))
            {

                way9.renderer.gameObject.SetActive(true);
                pablo.transform.position = way9.transform.position;
            }

            // Arrival slot: the message below is sent on each frame of this 0.1 s window, and
            // nextTextCs is left set.
            if (Time.time - timer > 2 && !(Time.time - timer >= 2.1f))
            {

                way10.renderer.gameObject.SetActive(true);
                pablo.transform.position = way10.transform.position;

                Text1.activate = true;
                Text1.Reset("¡Parece que te has topado con un meeting de Ciudadanos! Albert Rivera esta entre los asistentes regalando pines a miembros del imserso. " + " Tienes que hacer algo. Pulsa aqui para tomar cartas en el asunto." + "w");
            }
        }
    }

    /// <summary>
    /// Stage 3: pablo is destroyed once the trigger is set and avion follows the waypoint path
    /// instead, with the trigger cleared at the end.
    /// </summary>
    public virtual void animateMapPlane()
    {

        if (marquee.transform.position.y <= -3)
        {

            Vector3 position = marquee.transform.position;
            position.y += velocity;
            marquee.transform.position = position;
        }

        if (marquee.transform.position.y >= -3 && !typed0)
        {

            typed0 = true;
            Text1.activate = true;

            if (Application.loadedLevelName == "Map4")
            {

                Text1.Reset("¡Bravo! Podemos ha arrasado en las elecciones. Con el poder en las manos adecuadas podemos hacer grandes cambios!." + "z");
            }
        }

        if (notDoneNextTextBotswana && nextTextBotswana)
        {

            timer = Time.time;
            notDoneNextTextBotswana = false;
        }

        if (nextTextBotswana)
        {

            // Called on every frame while the trigger is set; after the first frame, pablo
            // compares equal to null because the object is already destroyed.
            UnityEngine.Object.Destroy( pablo );
            if (Time.time - timer > 0.2f && !(Time.time - timer >= 0.4f))
            {

                // Sent on each frame of the first slot, not on the frame the trigger is first
                // seen.
                Text1.Reset("PABLO: No descansare hasta erradicar el problema de raiz. ¡Tengo un compromiso que cumplir!." + "w");
                way1.renderer.gameObject.SetActive(true);
                avion.transform.position = way1.transform.position;
            }


            if (Time.time - timer > 0.4f && !(Time.time - timer >= 0.6f))
            {

                way2.renderer.gameObject.SetActive(true);
                avion.transform.position = way2.transform.position;
            }


            if (Time.time - timer > 0.6f && !(Time.time - timer >= 0.8f))
            {

                way3.renderer.gameObject.SetActive(true);
                avion.transform.position = way3.transform.position;
            }


            if (Time.time - timer > 0.8f && !(Time.time - timer >= 1))
            {

                way4.renderer.gameObject.SetActive(true);
                avion.transform.position = way4.transform.position;
            }


            if (Time.time - timer > 1 && !(Time.time - timer >= 1.2f))
            {

                way5.renderer.gameObject.SetActive(true);
                avion.transform.position = way5.transform.position;
            }


            if (Time.time - timer > 1.2f && !(Time.time - timer >= 1.4f))
            {

                way6.renderer.gameObject.SetActive(true);
                avion.transform.position = way6.transform.position;
            }


            if (Time.time - timer > 1.4f && !(Time.time - timer >= 1.6f))
            {

                way7.renderer.gameObject.SetActive(true);
                avion.transform.position = way7.transform.position;
            }


            if (Time.time - timer > 1.6f && !(Time.time - timer >= 1.8f))
            {

                way8.renderer.gameObject.SetActive(true);
                avion.transform.position = way8.transform.position;
            }


            if (Time.time - timer > 1.8f && !(Time.time - timer >= 2))
            {

                way9.renderer.gameObject.SetActive(true);
                avion.transform.position = way9.transform.position;
            }

            if (Time.time - timer > 2 && !(Time.time - timer >= 2.1f))
            {

                way10.renderer.gameObject.SetActive(true);
                avion.transform.position = way10.transform.position;
                // Clearing the trigger ends the sequence; with notDoneNextTextBotswana already
                // false, setting it again in this scene does not restart the walk, because timer
                // keeps its first stamp.
                nextTextBotswana = false;
            }
        }
    }

    /// <summary>
    /// Stage 4: pablo is removed, avion follows way1 to way9 and is then swapped for the crashed
    /// model, and the trigger clears in the final slot; way10 is not used here.
    /// </summary>
    public virtual void animateMapPlane2()
    {

        if (marquee.transform.position.y <= -3)
        {

            Vector3 position = marquee.transform.position;
            position.y += velocity;
            marquee.transform.position = position;
        }

        if (marquee.transform.position.y >= -3 && !typed0)
        {

            typed0 = true;
            Text1.activate = true;

            if (Application.loadedLevelName == "Map5")
            {

                Text1.Reset("Parece que Juanka ha tomado un poco de su propia medicina. Al volver, el avion se estrella en un misterioso paraje atraido por un extraña fuerza." + "z");
            }
        }

        // Reuses the Cs latch rather than a latch of its own; Start sets that latch true, so the
        // first frame with nextTextCaidos set stamps timer.
        if (notDoneNextTextCs && nextTextCaidos)
        {

            timer = Time.time;
            notDoneNextTextCs = false;
        }

        if (nextTextCaidos)
        {

            UnityEngine.Object.Destroy( pablo );
            // Limits the crash message to the first frame of the sequence; without this check it
            // would be re-sent every frame.
            if (resetCaidos)
            {

                Text1.Reset("Pablo ha sobrevivido de milagro. Encuentra refugio en un lugubre lugar." + "w");
                resetCaidos = false;
            }

            if (Time.time - timer > 0.2f && !(Time.time - timer >= 0.4f))
            {

                way1.renderer.gameObject.SetActive(true);
                avion.transform.position = way1.transform.position;
            }


            if (Time.time - timer > 0.4f && !(Time.time - timer >= 0.6f))
            {

                way2.renderer.gameObject.SetActive(true);
                avion.transform.position = way2.transform.position;
            }


            if (Time.time - timer > 0.6f && !(Time.time - timer >= 0.8f))
            {

                way3.renderer.gameObject.SetActive(true);
                avion.transform.position = way3.transform.position;
            }


            if (Time.time - timer > 0.8f && !(Time.time - timer >= 1))
            {

                way4.renderer.gameObject.SetActive(true);
                avion.transform.position = way4.transform.position;
            }


            if (Time.time - timer > 1 && !(Time.time - timer >= 1.2f))
            {

                way5.renderer.gameObject.SetActive(true);
                avion.transform.position = way5.transform.position;
            }


            if (Time.time - timer > 1.2f && !(Time.time - timer >= 1.4f))
            {

                way6.renderer.gameObject.SetActive(true);
                avion.transform.position = way6.transform.position;
            }


            if (Time.time - timer > 1.4f && !(Time.time - timer >= 1.6f))
            {

                way7.renderer.gameObject.SetActive(true);
                avion.transform.position = way7.transform.position;
            }


            if (Time.time - timer > 1.6f && !(Time.time - timer >= 1.8f))
            {

                way8.renderer.gameObject.SetActive(true);
                avion.transform.position = way8.transform.position;
            }


            if (Time.time - timer > 1.8f && !(Time.time - timer >= 2))
            {

                way9.renderer.gameObject.SetActive(true);
                // The plane is gone after the first frame of this window.
                if (avion != null) avion.transform.position = way9.transform.position;
                // Destroy is called on each frame of this slot; the crashed-plane object is shown
                // in its place and stays visible.
                UnityEngine.Object.Destroy( avion );
                avionEstrellado.renderer.gameObject.SetActive(true);
            }

            // This slot only ends the sequence, by clearing the trigger.
            if (Time.time - timer > 2 && !(Time.time - timer >= 2.1f))
            {

                nextTextCaidos = false;
            }
        }
    }
}
