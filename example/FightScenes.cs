// The host's fight scenes: Fight to Fight5, the player against the computer's fighter, and the
// fighters' animator tables.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        static void RegisterFights()
        {
            Add("Fight", () => { BuildFight(); BuildTouchPad(); });
            Add("Fight2", BuildFight);
            Add("Fight3", BuildFight);
            Add("Fight4", () => { BuildFight(); BuildElephant(); });
            Add("Fight5", BuildFight);
        }

        /// <summary>The camera, the two fighters, the signs and bars, the share panel, the countdown, the sticks and buttons, and the shots.</summary>
        static void BuildFight()
        {
            GameObject camera = Make("Main Camera", 0, 0);
            camera.AddComponent<Camera>();
            camera.AddComponent<Pixel>().fadeOut = false;

            GameObject player = Fighter("player", "Player", -1, PlayerClips(), "standRight_0");
            Body<Collider2D>(player);
            GameObject cpu = Fighter("cpu", "cpu", 1, CpuClips(), "standLeft_0");
            GameObject win = Make("win", 0, 1.5f);
            win.tag = "win";
            GameObject lose = Make("lose", 0, 1.5f);
            lose.tag = "lose";
            GameObject liveR = Make("liveR", -4, 4);
            GameObject liveL = Make("liveL", 4, 4);
            GameObject attackBar = Make("attackBar", -4, 3.5f);

            GameObject share = Make("share", 0, 0);
            GameObject counter = Make("ContinueText", 0, 0, share);
            counter.AddComponent<Text>();
            Button button = Make("ShareButton", 0, -1, share).AddComponent<Button>();
            button.target = counter.AddComponent<@continue>();
            button.method = "shared";
            share.SetActive(false);

            GameObject shot = Shot("Shot", typeof(ShotCollision));
            GameObject shotCpu = Shot("ShotCPU", typeof(ShotPlayerCollision));

            PlayerMovement moves = player.AddComponent<PlayerMovement>();
            moves.player = player;
            moves.cpu = cpu;
            moves.win = win;
            moves.lose = lose;
            moves.liveR = liveR;
            moves.liveL = liveL;
            moves.attackBar = attackBar;
            moves.share = share;
            moves.shot = shot;

            CpuMovement ai = cpu.AddComponent<CpuMovement>();
            ai.player = player;
            ai.cpu = cpu;
            ai.win = win;
            ai.lose = lose;
            ai.liveR = liveR;
            ai.liveL = liveL;
            ai.attackBar = attackBar;
            ai.shot2 = shotCpu;
            ai.cam = camera.GetComponent<Camera>();
            ai.col1 = Body<EdgeCollider2D>(cpu);
            ai.col2 = Body<EdgeCollider2D>(cpu);

            Make("countdown", 0, 0).AddComponent<countdown>().cpu = cpu;
            Stick<JoystickFight>("LeftStick", new Rect(60, 60, 80, 80));
            Stick<JoystickFight>("RightStick", new Rect(560, 60, 80, 80));
            Make("PauseButton", 0, 0).AddComponent<PauseButton>();
            Make("Buttons", 0, 0).AddComponent<Buttons>();
        }

        /// <summary>A fighter on the ground with its tag, animator table and first frame.</summary>
        static GameObject Fighter(string name, string tag, float x, List<AnimatorState> clips, string first)
        {
            GameObject g = Make(name, x, 0);
            g.tag = tag;
            g.GetComponent<SpriteRenderer>().sprite = new Sprite(first);
            g.AddComponent<Animator>().states = clips;
            return g;
        }

        /// <summary>A thin box, so that a shot comes as near as the fighters' code looks before it meets the fighter.</summary>
        static T Body<T>(GameObject fighter) where T : Collider2D
        {
            T body = fighter.AddComponent<T>();
            body.size = new Vector2(0.2f, 2);
            return body;
        }

        /// <summary>A shot prefab: a small trigger that AddForce(0.2) sends at 3.3 units a second.</summary>
        static GameObject Shot(string name, System.Type collision)
        {
            GameObject g = Engine.Prefab(name);
            g.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
            g.transform.localScale = new Vector3(0.5f, 0.5f, 1);
            g.AddComponent<Rigidbody2D>().mass = 0.001f;
            g.AddComponent<Collider2D>().isTrigger = true;
            g.AddComponent(collision);
            return g;
        }

        /// <summary>In Fight, a touchpad stick whose parent's parent holds the characterSelected fighter.</summary>
        static void BuildTouchPad()
        {
            GameObject pad = Make("TouchPad", 0, 0);
            Make("characterSelected", 0, -3, pad).AddComponent<PlayerFightMovement>();
            GameObject holder = Make("PadHolder", 0, 0, pad);
            Joystick stick = Stick<Joystick>("PadStick", new Rect(200, 20, 200, 100));
            stick.touchPad = true;
            stick.transform.parent = holder.transform;
        }

        /// <summary>In Fight4, the elephant walks in from the right, then runs once its animator plays Running.</summary>
        static void BuildElephant()
        {
            GameObject g = Make("elephant", 10, 0);
            g.GetComponent<SpriteRenderer>().sprite = new Sprite("elephantWalk_0");
            g.AddComponent<Animator>().states = new List<AnimatorState> {
                new AnimatorState { name = "Walking", when = { { "status", 0 } }, frames = Frames("elephantWalk", 0, 7), loop = true },
                new AnimatorState { name = "Running", when = { { "status", 2 } }, frames = Frames("elephantRun", 0, 7), loop = true } };
            g.AddComponent<elephantMovement>().velocity = 0.02f;
        }

        /// <summary>Every Direction that PlayerMovement sets, to the clip whose frames it and infoLibrary check. PlayerMovement
        /// keeps its punch going itself until a hit (8) or the combo's attack (9) takes over, so the punch does not play through.</summary>
        static List<AnimatorState> PlayerClips()
        {
            const string d = "Direction";
            return new[] {
                Clip(d, 0, "Right", "standRight", 0, 11), Clip(d, 3, "Left", "standLeft", 0, 9),
                Clip(d, 1, "Right", "walkRight", 0, 7), Clip(d, 2, "Left", "walkLeft", 0, 7) }
                .Concat(Both(d, 4, "jump", 0, 13)).Concat(Turn(d, 20, "jump", 0, 13))
                .Concat(Both(d, 5, "punch", 0, 7, through: false)).Concat(Both(d, 6, "guard", 0, 3)).Concat(Both(d, 7, "guard", 4, 7))
                .Concat(Both(d, 8, "damage", 0, 7)).Concat(Turn(d, 12, "damage", 0, 7))
                .Concat(Both(d, 9, "attack", 0, 9)).Concat(Both(d, 10, "shot", 0, 9)).Concat(Both(d, 200, "ko", 0, 5)).ToList();
        }

        /// <summary>Every Status that CpuMovement sets, to the clip whose frames it and infoLibrary check. CpuMovement hands
        /// the damage, jump, knockout and shot statuses back on a frame before their clip's last (_9, _12, _4, _8), so these
        /// clips loop, as sprite clips do in the engine: held on the last frame, a status set again after that frame would
        /// keep the cpu there for good. The defeated cpu (99) falls once and lies on koLeft_5 / koRight_5, past the
        /// knockdown frames that drain its bar.</summary>
        static List<AnimatorState> CpuClips()
        {
            const string s = "Status";
            return new[] { Clip(s, 0, "Left", "standLeft", 0, 9), Clip(s, 2, "Right", "standRight", 0, 11), Clip(s, 50, "Right", "punchRight", 0, 7) }
                .Concat(Both(s, 1, "damage", 0, 10, true)).Concat(Both(s, 5, "punch", 0, 7)).Concat(Both(s, 15, "punch", 0, 7))
                .Concat(Both(s, 6, "guard", 0, 4)).Concat(Both(s, 70, "guard", 0, 4)).Concat(Both(s, 7, "guard", 5, 7))
                .Concat(Both(s, 10, "ko", 0, 5, true).Select(Knockdown)).Concat(Both(s, 99, "ko", 0, 5))
                .Concat(Both(s, 11, "jump", 0, 13, true)).Concat(Both(s, 13, "shot", 0, 9, true)).ToList();
        }

        /// <summary>The player's attack knocks the cpu down at once, even out of the damage its punch began.</summary>
        static AnimatorState Knockdown(AnimatorState state)
        {
            state.atOnce = true;
            return state;
        }

        /// <summary>A state chosen by a parameter value (and the facing): stand and walk loop, the rest play through and
        /// hold their last frame, or loop if told to.</summary>
        static AnimatorState Clip(string parameter, int value, string facing, string clip, int first, int last, bool loop = false, bool through = true)
        {
            bool moving = clip.StartsWith("stand") || clip.StartsWith("walk");
            return new AnimatorState { name = clip, when = { { parameter, value } }, facing = facing, frames = Frames(clip, first, last), loop = loop || moving, playThrough = through && !moving };
        }

        static string[] Frames(string clip, int first, int last)
        {
            return Enumerable.Range(first, last - first + 1).Select(i => clip + "_" + i).ToArray();
        }

        /// <summary>The clip facing right and its Left twin facing left; the facing is kept.</summary>
        static AnimatorState[] Both(string parameter, int value, string clip, int first, int last, bool loop = false, bool through = true)
        {
            return new[] { Clip(parameter, value, "Right", clip + "Right", first, last, loop, through), Clip(parameter, value, "Left", clip + "Left", first, last, loop, through) };
        }

        /// <summary>A turn: facing right it plays the Left clip and facing left the Right one (a hit from behind, a jump turned in the air).</summary>
        static AnimatorState[] Turn(string parameter, int value, string clip, int first, int last)
        {
            return new[] { Clip(parameter, value, "Right", clip + "Left", first, last), Clip(parameter, value, "Left", clip + "Right", first, last) };
        }
    }
}
