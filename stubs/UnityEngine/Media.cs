// Stand-in for the Unity engine: Animator (sprite clips chosen by parameters), Rigidbody2D,
// colliders, audio and Resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>One state of an animator table: the parameter values that select it and its clip.</summary>
    public class AnimatorState
    {
        public string name;
        public Dictionary<string, int> when = new Dictionary<string, int>();
        public string[] frames;
        public float rate = 12;
        public bool loop;
        /// <summary>Until its clip ends, parameter changes do not leave it.</summary>
        public bool playThrough;
        /// <summary>Entered as soon as its values are set, even from a state playing through (a transition from any state).</summary>
        public bool atOnce;
        /// <summary>"Right", "Left" or null: among states the same values select, the one of the current facing plays.</summary>
        public string facing;
    }

    public struct AnimatorStateInfo
    {
        internal string name;
        public bool IsName(string name) { return this.name == name; }
    }

    public class Animator : Behaviour
    {
        public List<AnimatorState> states = new List<AnimatorState>();
        Dictionary<string, int> values = new Dictionary<string, int>();
        AnimatorState current;
        string facing;
        float clipTime;

        public void SetInteger(string name, int value) { values[name] = value; }
        public int GetInteger(string name) { int v; values.TryGetValue(name, out v); return v; }
        public void SetBool(string name, bool value) { values[name] = value ? 1 : 0; }
        public bool GetBool(string name) { return GetInteger(name) != 0; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { return new AnimatorStateInfo { name = current == null ? null : current.name }; }

        bool Ended { get { return clipTime * current.rate >= current.frames.Length; } }

        internal void Advance()
        {
            List<AnimatorState> match = states.Where(s => s.when.All(w => GetInteger(w.Key) == w.Value)).ToList();
            if (current == null || !current.playThrough || Ended || match.Any(s => s.atOnce && !current.atOnce))
            {
                AnimatorState next = match.FirstOrDefault(s => s.when.Count > 0 && (s.facing == null || s.facing == facing))
                    ?? match.FirstOrDefault(s => s.when.Count > 0) ?? (current == null ? match.FirstOrDefault() : null);
                if (next != null && next != current)
                {
                    current = next;
                    clipTime = 0;
                    facing = next.facing ?? facing;
                }
                else
                    clipTime += Time.deltaTime;
            }
            else
                clipTime += Time.deltaTime;
            if (current == null)
                return;
            int frame = (int)(clipTime * current.rate);
            frame = current.loop ? frame % current.frames.Length : Math.Min(frame, current.frames.Length - 1);
            SpriteRenderer sprite = GetComponent<SpriteRenderer>();
            if (sprite.sprite == null || sprite.sprite.name != current.frames[frame])
                sprite.sprite = new Sprite(current.frames[frame]);
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;
        /// <summary>A force over one fixed step: the velocity changes by force / mass times the step.</summary>
        public void AddForce(Vector2 force) { velocity = velocity + force / mass * Engine.FrameTime; }
    }

    /// <summary>A box around the object, size times its scale, centred on it.</summary>
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 size = new Vector2(1, 1);

        internal bool Overlaps(Collider2D other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            Vector3 sa = transform.localScale, sb = other.transform.localScale;
            return Math.Abs(a.x - b.x) * 2 < Math.Abs(size.x * sa.x) + Math.Abs(other.size.x * sb.x)
                && Math.Abs(a.y - b.y) * 2 < Math.Abs(size.y * sa.y) + Math.Abs(other.size.y * sb.y);
        }
    }

    public class EdgeCollider2D : Collider2D { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Engine.Emit("sound", (clip == null ? "none" : clip.name) + " on " + name + "#" + Array.IndexOf(GetComponents<AudioSource>(), this));
        }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
    }

    public static class Resources
    {
        /// <summary>The files under Resources/path, sorted by name.</summary>
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            string folder = Path.Combine(Engine.ResourcesPath, path);
            if (!Directory.Exists(folder))
                return new Object[0];
            return Directory.GetFiles(folder).Where(f => !f.EndsWith(".meta")).OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => (Object)new AudioClip { name = Path.GetFileNameWithoutExtension(f) }).ToArray();
        }
    }
}
