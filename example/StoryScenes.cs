// The host's story scenes: maps, episodes, win endings with their finishers, and credits.
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        static void RegisterStory()
        {
            string[] maps = { "Map", "Map2", "Map3", "Map4", "Map5" };
            for (int i = 0; i < maps.Length; i++)
            {
                // The loop variable is copied because a C# for variable is shared by all
                // iterations, so every lambda would otherwise see 5. Map3, for example, builds
                // stage 2.
                int stage = i;
                Add(maps[i], () => BuildMap(stage));
            }
            Add("Episode1-LaSexta", () => Episode("marhuenda"));
            // Episode builds the scene first, then riveraMic is set on the AnimateScene it
            // returns.
            Add("Episode2-CsMeeting", () => Episode("marhuenda").riveraMic = Make("riveraMic", -8, 0));
            Add("Episode3-Moncloa", () => Episode("rajoy"));
            Add("Episode4-Botswana", () => Episode("rajoy"));
            Add("Episode5-Cripta", BuildCripta);
            Add("Episode6-Fin", BuildFin);
            // This call is wrapped in a lambda because WinEnding returns a value, so its method
            // group does not convert to Action.
            Add("Episode1-LaSextaBis", () => WinEnding());
            Add("Episode2-CsMeetingBis", BuildCsMeetingBis);
            Add("Episode3-MoncloaBis", BuildMoncloaBis);
            Add("Episode4-BotswanaBis", BuildBotswanaBis);
            Add("Credits", BuildCredits);
        }

        /// <summary>A camera that pixelates in as the scene opens, and the dialogue box drawn over it.</summary>
        static Camera CameraAndDialogue()
        {
            GameObject g = Make("Camera", 0, 0);
            Camera cam = g.AddComponent<Camera>();
            g.AddComponent<Pixel>().fadeOut = false;
            Text1 text = Make("Text1", 0, 0).AddComponent<Text1>();
            text.cam = cam;
            // Screen.width is 800 after Engine.Reset, so the dialogue box is given that width.
            text.anchoTexto = Screen.width;
            return cam;
        }

        static void BuildMap(int stage)
        {
            CameraAndDialogue();
            AnimateMap map = Make("AnimateMap", 0, 0).AddComponent<AnimateMap>();
            map.stage = stage;
            map.velocity = 0.05f;
            map.marquee = Make("marquee", 0, -3.5f);
            map.pablo = Make("pablo", -6, -1);
            map.avion = Make("avion", -6, -1);
            map.avionEstrellado = Make("avionEstrellado", 6, 1.5f);
            // Fills the public fields way1 to way10 by name, rising in a line: way1 sits at (-4.8,
            // -0.75) and way10 at (6, 1.5), where avionEstrellado is placed.
            for (int i = 1; i <= 10; i++)
                typeof(AnimateMap).GetField("way" + i).SetValue(map, Make("way" + i, -6 + 1.2f * i, -1 + 0.25f * i));
        }

        /// <summary>Pablo right of x 6.5, the one who enters left of x -6.5, the marquee below y -2.5.</summary>
        static AnimateScene Episode(string entering)
        {
            Camera cam = CameraAndDialogue();
            // AnimateScene goes on the camera's own object rather than on a separate one.
            AnimateScene scene = cam.gameObject.AddComponent<AnimateScene>();
            scene.velocity = 0.1f;
            scene.pablo = Make("pablo", 8, -1);
            scene.marquee = Make("marquee", 0, -3);
            // "rajoy" fills the rajoy field, any other name fills the marhuenda field, and null
            // fills neither, as in the crypt.
            if (entering == "rajoy")
                scene.rajoy = Make(entering, -9, -1);
            else if (entering != null)
                scene.marhuenda = Make(entering, -9, -1);
            return scene;
        }

        static AnimateSceneWin WinEnding()
        {
            Camera cam = CameraAndDialogue();
            AnimateSceneWin scene = cam.gameObject.AddComponent<AnimateSceneWin>();
            scene.velocity = 0.1f;
            scene.pablo = Make("pablo", 8, -1);
            scene.marquee = Make("marquee", 0, -3);
            // Unlike Episode, the one entering here is always marhuenda.
            scene.marhuenda = Make("marhuenda", -9, -1);
            return scene;
        }

        static void BuildCripta()
        {
            Episode(null);
            GameObject ghost = Make("fantasma", 0, 1);
            ghost.tag = "fantasma";
            // The ghost starts on a one-frame looping clip. Setting espiritu to 1 picks the twelve
            // frames ghost_0 to ghost_11.
            Animate(ghost, State("ghostHidden", 1, loop: true), State("ghost", 12, "espiritu", 1));
        }

        static void BuildFin()
        {
            AnimateScene scene = Episode("marhuenda");
            scene.derroc = Make("derroc", 0, 0);
            // derroc starts inactive, and bipartida is placed above it at y 3.
            scene.derroc.SetActive(false);
            scene.bipartida = Make("bipartida", 0, 3);
            UIButton("CreditsButton", Make("finpartida", 0, 0).AddComponent<finpartida>(), "OnTouch");
        }

        /// <summary>Pablo, tagged Player with a trigger collider, finishes the one tagged cpu, who plays its knockout when ko is set.</summary>
        static PlayerMovementcopia Finisher(GameObject pablo, GameObject cpu, string knockout, int frames)
        {
            // Pablo's trigger collider is what lets Physics send OnTriggerEnter2D between him and
            // the cpu, whose own collider is not a trigger.
            pablo.tag = "Player";
            pablo.AddComponent<Collider2D>().isTrigger = true;
            // Direction 3 stands, 100 kicks and 10 shoots. The kick and the shot play through, and
            // the stand loops.
            Animate(pablo, State("standLeft", 10, "Direction", 3, loop: true), State("kickLeft", 8, "Direction", 100, through: true),
                State("shotLeft", 10, "Direction", 10, through: true));
            cpu.tag = "cpu";
            cpu.AddComponent<Collider2D>();
            // The cpu's stand clip has no condition. Setting ko to 1 picks the knockout clip, for
            // example koRight_0 to koRight_5 when frames is 6.
            Animate(cpu, State("standRight", 10, loop: true), State(knockout, frames, "ko", 1));
            PlayerMovementcopia finisher = pablo.AddComponent<PlayerMovementcopia>();
            finisher.cpu = cpu;
            // Engine.Find gets the Camera made by Episode or WinEnding earlier in the same build,
            // so Finisher must be called after those.
            finisher.cam = Engine.Find("Camera").GetComponent<Camera>();
            return finisher;
        }

        static void BuildCsMeetingBis()
        {
            AnimateSceneWin scene = WinEnding();
            Finisher(scene.pablo, scene.marhuenda, "loseRivera2", 18);
            scene.pablo.AddComponent<ShotCollision>();
        }

        static void BuildMoncloaBis()
        {
            AnimateScene scene = Episode("rajoy");
            // A prefab is kept out of the engine's object list, so it is neither updated nor
            // removed on load. Its mass is half that given to the fight shots.
            GameObject shot = Engine.Prefab("shot");
            shot.AddComponent<SpriteRenderer>();
            shot.AddComponent<Rigidbody2D>().mass = 0.0005f;
            shot.AddComponent<Collider2D>().isTrigger = true;
            shot.AddComponent<ShotCollision>();
            Finisher(scene.pablo, scene.rajoy, "koRight", 6).shot = shot;
        }

        static void BuildBotswanaBis()
        {
            AnimateScene scene = Episode("rajoy");
            Finisher(scene.pablo, scene.rajoy, "koRight", 6);
            // Tagged Player, the elephant is not removed when it meets Juanka, and runs on.
            GameObject elephant = Make("elephant", 5.3f, -1);
            elephant.tag = "Player";
            elephant.AddComponent<elephantMovement>().velocity = 0.1f;
            elephant.AddComponent<Collider2D>().isTrigger = true;
            elephant.AddComponent<ShotCollision>();
        }

        static void BuildCredits()
        {
            // Unlike CameraAndDialogue, this camera has no Pixel component; it is made only to
            // give Text1 its cam.
            Text1 text = Make("Text1", 0, 0).AddComponent<Text1>();
            text.cam = Make("Camera", 0, 0).AddComponent<Camera>();
            text.anchoTexto = Screen.width;
            Make("restart", 0, 0).AddComponent<restart>();
        }

        /// <summary>A clip of sprite frames name_0..name_(count-1), chosen while param has value.</summary>
        static AnimatorState State(string name, int count, string param = null, int value = 0, bool loop = false, bool through = false)
        {
            // count gives the frames name_0 to name_(count-1), so a count of 1 is the single frame
            // name_0.
            AnimatorState state = new AnimatorState { name = name, loop = loop, playThrough = through, frames = Frames(name, 0, count - 1) };
            // Without a parameter the state carries no condition.
            if (param != null)
                state.when[param] = value;
            return state;
        }

        /// <summary>An animator with these states, the first one showing.</summary>
        static Animator Animate(GameObject g, params AnimatorState[] states)
        {
            Animator animator = g.AddComponent<Animator>();
            animator.states.AddRange(states);
            // The first state's first frame shows until the animator runs. This needs at least one
            // state and the SpriteRenderer that Make gives every object.
            g.GetComponent<SpriteRenderer>().sprite = new Sprite(states[0].frames[0]);
            return animator;
        }
    }
}
