// The host's scenes: each builds the objects that the game's scripts expect in it, since the
// engine's scene files are not in the repository. Art is blank: objects carry only sprite names.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>
        /// The engine looks scene names up without regard to case. The story and fight scenes are
        /// added by the other parts of this partial class.
        /// </summary>
        public static void Register()
        {
            Add("Start", BuildStart);
            Add("MainMenu", BuildMainMenu);
            Add("tutorial", BuildTutorial);
            RegisterStory();
            RegisterFights();
        }

        /// <summary>
        /// FillGameObjectFields runs after the builder, so it sees the objects the builder made and
        /// fills only the fields the builder left null.
        /// </summary>
        static void Add(string name, Action build)
        {
            Engine.AddScene(name, () => { build(); FillGameObjectFields(); });
        }

        /// <summary>The game's first object: three AudioSources and the SoundManager, kept across loads.</summary>
        public static void MakeSoundManager()
        {
            // Program calls this once per run, before the first scene loads, rather than from any
            // scene builder.
            GameObject g = new GameObject("SoundManager");
            for (int i = 0; i < 3; i++)
                g.AddComponent<AudioSource>();
            g.AddComponent<SoundManager>();
        }

        /// <summary>Every GameObject field of a script that the scene left empty gets an object of its own.</summary>
        static void FillGameObjectFields()
        {
            // The list is copied first because Make adds objects to the engine while the loop
            // runs, so the objects made here are not filled themselves. Engine.Objects skips
            // inactive objects, so the scripts under the share panel that BuildFight hides are not
            // filled. Each empty field gets a new object named after the field, placed at y -20.
            foreach (MonoBehaviour b in Engine.Objects.SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList())
                foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    if (f.FieldType == typeof(GameObject) && (GameObject)f.GetValue(b) == null)
                        f.SetValue(b, Make(f.Name, 0, -20));
        }

        /// <summary>
        /// localPosition is set after parenting, so x and y are relative to the parent. Every
        /// object gets a SpriteRenderer, which Fighter, BuildElephant and Animate fetch with
        /// GetComponent.
        /// </summary>
        static GameObject Make(string name, float x, float y, GameObject parent = null)
        {
            GameObject g = new GameObject(name);
            if (parent != null)
                g.transform.parent = parent.transform;
            g.transform.localPosition = new Vector3(x, y, 0);
            g.AddComponent<SpriteRenderer>();
            return g;
        }

        /// <summary>
        /// Engine.Press finds the button by the target's type name and the method. This one
        /// therefore answers click:T:TypeName.method, for example click:3:mainMenu.loadMap.
        /// </summary>
        static void UIButton(string name, MonoBehaviour target, string method)
        {
            Button button = Make(name, 0, 0).AddComponent<Button>();
            button.target = target;
            button.method = method;
        }

        /// <summary>
        /// The inset is in pixels. A texture is assigned so the stick's GUITexture is not empty.
        /// </summary>
        static T Stick<T>(string name, Rect inset) where T : MonoBehaviour
        {
            GameObject g = Make(name, 0, 0);
            T stick = g.AddComponent<T>();
            GUITexture gui = g.GetComponent<GUITexture>();
            gui.pixelInset = inset;
            gui.texture = new Texture();
            return stick;
        }

        static void BuildStart()
        {
            Make("InitialText", 0, 0).AddComponent<InitialText>().activate = true;
            AnimateLogo logo = Make("AnimateLogo", 0, 0).AddComponent<AnimateLogo>();
            logo.@object = Make("Logo", 0, 1);
            logo.@object.AddComponent<Canvas>();
            logo.@object.AddComponent<Text>().text = "[logo]";
            logo.object2 = Make("Logo2", 0, -1);
            logo.object2.AddComponent<Canvas>();
            logo.object2.AddComponent<Text>().text = "[logo 2]";
        }

        static void BuildMainMenu()
        {
            mainMenu menu = Make("mainMenu", 0, 0).AddComponent<mainMenu>();
            UIButton("PlayButton", menu, "loadMap");
            UIButton("TutorialButton", menu, "tutorial");
            UIButton("QuitButton", menu, "quit");
            Make("Buttons", 0, 0).AddComponent<Buttons>();
            GameObject selector = Make("selector", 0, 0);
            // Only the left stick is tied to the selector, which SelectorMove also holds.
            Stick<Joystick>("LeftStick", new Rect(60, 60, 80, 80)).selector = selector;
            Stick<Joystick>("RightStick", new Rect(560, 60, 80, 80));
            Make("SelectorMove", 0, 0).AddComponent<SelectorMove>().selector = selector;
            SocialPosition social = Make("SocialPosition", 0, 0).AddComponent<SocialPosition>();
            social.FB = Make("FB", 300, -200);
            social.TW = Make("TW", 340, -200);
            social.OT = Make("OT", 380, -200);
            Make("Cloud", 4, 3).AddComponent<nubes>();
            Make("Cloud2", -10, 2.5f).AddComponent<nubes>();
            carteles signs = Make("carteles", 0, 0).AddComponent<carteles>();
            signs.cartel1 = Make("cartel1", 5, 0);
            signs.cartel2 = Make("cartel2", 5, 0);
            signs.cartel3 = Make("cartel3", 5, 0);
            signs.cartel4 = Make("cartel4", 5, 0);
        }

        static void BuildTutorial()
        {
            UIButton("BackButton", Make("TUTOUT", 0, 0).AddComponent<TUTOUT>(), "regresar");
        }
    }
}
