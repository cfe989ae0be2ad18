// The start: runs the game from a scene, as the engine's player does, with touches and UI clicks
// given on the command line, and prints what a player would see and hear.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// Printed after the error message whenever parsing fails. A tap takes one time. A hold
        /// takes a start-end span and may add a slide target after '&gt;'. A click takes a time and
        /// the Class.method that a UI button is wired to.
        /// </summary>
        const string Usage = "usage: dotnet run --project example -- [--seed N] [--seconds S] [--log] <Scene> [tap:T:X,Y | hold:T1-T2:X,Y[>X2,Y2] | click:T:Class.method]...";

        /// <summary>
        /// Only FormatException is caught; it gives exit code 2 after the message and the usage
        /// line. Any other exception thrown during the run is not caught here.
        /// </summary>
        public static int Main(string[] args)
        {
            try
            {
                Run(args, Console.WriteLine);
                return 0;
            }
            catch (FormatException e)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine(Usage);
                return 2;
            }
        }

        /// <summary>Starts a new run with the SoundManager object, loads the scene and plays the input.</summary>
        public static void Run(string[] args, Action<string> output)
        {
            // Reset must come before the argument loop because it clears touches and clicks and
            // reseeds Random with 0, so a --seed or inputs registered before it would be wiped.
            Engine.Reset(typeof(SoundManager).Assembly);
            Engine.Output = output;
            Engine.ShowLog = false;
            float seconds = 10;
            string scene = null;
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                // An option with nothing after it falls through, so a trailing --seed becomes the
                // scene name if no scene has been given yet. A non-numeric seed makes int.Parse
                // throw FormatException, which Main reports with the usage.
                if (a == "--seed" && i + 1 < args.Length)
                    Engine.Seed(int.Parse(args[++i], CultureInfo.InvariantCulture));
                else if (a == "--seconds" && i + 1 < args.Length)
                    seconds = Number(args[++i]);
                else if (a == "--log")
                    Engine.ShowLog = true;
                else if (scene == null && !a.Contains(":"))
                    scene = a;
                else
                    Input(a);
            }
            if (scene == null)
                throw new FormatException("no scene given");
            // Scenes must be registered before Start looks the name up. An unknown name gives an
            // error line from the engine rather than an exception.
            Scenes.Register();
            Scenes.MakeSoundManager();
            Engine.Start(scene);
            Engine.Run(seconds);
            // Engine.Objects holds only live, active objects, so anything inactive when the run
            // ends is left out of this report.
            foreach (GameObject g in Engine.Objects)
            {
                SpriteRenderer sprite = g.GetComponent<SpriteRenderer>();
                Vector3 p = g.transform.position;
                output("object " + g.name + " (" + p.x.ToString("F2", CultureInfo.InvariantCulture) + ", " + p.y.ToString("F2", CultureInfo.InvariantCulture) + ")"
                    + (sprite != null && sprite.sprite != null ? " sprite " + sprite.sprite.name : "")
                    + (g.transform.localScale.x != 1 ? " width " + g.transform.localScale.x.ToString("F2", CultureInfo.InvariantCulture) : ""));
            }
        }

        static void Input(string a)
        {
            // For example, hold:1-2.5:100,50>300,50 splits into hold, 1-2.5 and 100,50>300,50. A
            // click target such as mainMenu.loadMap contains no colon, so it stays whole.
            string[] parts = a.Split(':');
            if (parts.Length != 3)
                throw new FormatException("bad input: " + a);
            if (parts[0] == "click")
            {
                Engine.Click(Number(parts[1]), parts[2]);
                return;
            }
            string[] points = parts[2].Split('>');
            Vector2 at = Point(points[0]), to = points.Length > 1 ? Point(points[1]) : at;
            // A tap passes -1 as its end, which is below any start time, the case Engine.Touch
            // treats as a tap.
            if (parts[0] == "tap")
                Engine.Touch(Number(parts[1]), -1, at);
            else if (parts[0] == "hold")
            {
                // The span splits on every '-', so a negative time gives more than two parts and
                // is rejected.
                string[] span = parts[1].Split('-');
                if (span.Length != 2)
                    throw new FormatException("bad time span: " + a);
                Engine.Touch(Number(span[0]), Number(span[1]), at, to);
            }
            else
                throw new FormatException("unknown input: " + a);
        }

        static Vector2 Point(string s)
        {
            string[] xy = s.Split(',');
            if (xy.Length != 2)
                throw new FormatException("bad point: " + s);
            return new Vector2(Number(xy[0]), Number(xy[1]));
        }

        /// <summary>
        /// Invariant culture makes 0.5 parse the same under any system locale. A failure becomes
        /// FormatException so that Main prints the usage.
        /// </summary>
        static float Number(string s)
        {
            float f;
            if (!float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
                throw new FormatException("not a number: " + s);
            return f;
        }
    }
}
