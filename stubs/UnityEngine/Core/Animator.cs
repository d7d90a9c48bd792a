// Stand-in for Unity's Animator and RuntimeAnimatorController. A controller is text data, one clip per line:
//   <trigger-or-bool name | Entry> <clip length in seconds> [<method>[@<time>][:<arg>] ...]      (# starts a comment line)
// Setting a trigger (or a bool to true) named in the controller plays its clip: each event is sent to the Animator's
// GameObject at its time (default: the clip's length). "Entry" plays when the Animator becomes active or gets a controller.
// Two event names are keys of the clip's curves instead: localPosition:x,y,z puts the object there, m_IsActive:child,0|1
// turns a child of it off or on.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public sealed class RuntimeAnimatorController : Object
    {
        internal sealed record AnimEvent(string Method, float Time, string Arg);
        internal sealed record Clip(string Name, float Length, AnimEvent[] Events);
        internal readonly Dictionary<string, Clip> clips = new Dictionary<string, Clip>();

        // Stand-in only: a controller built from text (Resources.Load reads the same format from "<path>.controller.txt").
        public static RuntimeAnimatorController FromText(string name, string text)
        {
            var rac = new RuntimeAnimatorController { name = name };
            foreach (var raw in text.Split('\n'))
            {
                var parts = raw.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0 || parts[0].StartsWith("#")) continue;
                float length = float.Parse(parts[1], CultureInfo.InvariantCulture);
                var events = parts.Skip(2).Select(p =>
                {
                    int colon = p.IndexOf(':'), at = p.IndexOf('@');
                    var head = colon < 0 ? p : p.Substring(0, colon);
                    return new AnimEvent(at < 0 ? head : head.Substring(0, at),
                                     at < 0 ? length : float.Parse(head.Substring(at + 1), CultureInfo.InvariantCulture),
                                     colon < 0 ? null : p.Substring(colon + 1));
                }).OrderBy(e => e.Time).ToArray();
                rac.clips[parts[0]] = new Clip(parts[0], length, events);
            }
            return rac;
        }
    }

    public class Animator : Behaviour
    {
        RuntimeAnimatorController controller;
        [NonSerialized] RuntimeAnimatorController.Clip clip;
        [NonSerialized] float clipTime;
        [NonSerialized] int nextEvent, plays;
        [NonSerialized] readonly List<string> waiting = new List<string>();

        // Recorded for tests and the host.
        public readonly List<string> TriggersSet = new List<string>();
        public readonly Dictionary<string, bool> Bools = new Dictionary<string, bool>();
        public readonly Dictionary<string, float> Floats = new Dictionary<string, float>();
        public readonly Dictionary<int, float> LayerWeights = new Dictionary<int, float>();
        public string CurrentClip => clip?.Name;

        public float speed { get; set; } = 1f;
        public float playbackTime { get; set; }

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get => controller;
            set { controller = value; clip = null; if (on) Play("Entry"); }
        }

        public void SetTrigger(string name)
        {
            TriggersSet.Add(name);
            Request(name);
        }

        public void ResetTrigger(string name) => waiting.Remove(name);

        public void SetBool(string name, bool value)
        {
            Bools[name] = value;
            if (value) Request(name);
        }

        public void SetFloat(string name, float value) => Floats[name] = value;
        public void SetLayerWeight(int layerIndex, float weight) => LayerWeights[layerIndex] = weight;

        // A trigger set while the Animator is off waits until it is on again.
        void Request(string name)
        {
            if (on) Play(name);
            else waiting.Add(name);
        }

        void Play(string name)
        {
            if (controller == null || !controller.clips.TryGetValue(name, out var c)) return;
            clip = c;
            plays++;
            clipTime = 0f;
            nextEvent = 0;
        }

        internal override void DoEnable()
        {
            Play("Entry");
            foreach (var name in waiting) Play(name);
            waiting.Clear();
        }

        internal override void DoDisable() => clip = null;

        static float Num(string s) => float.Parse(s, CultureInfo.InvariantCulture);

        internal void Tick(float dt)
        {
            var c = clip;
            int p = plays;
            if (c == null) return;
            clipTime += dt * speed;
            while (plays == p && nextEvent < c.Events.Length && c.Events[nextEvent].Time <= clipTime + 1e-5f)
            {
                var e = c.Events[nextEvent++];
                var key = e.Arg?.Split(',');
                if (e.Method == "localPosition") transform.localPosition = new Vector3(Num(key[0]), Num(key[1]), Num(key[2]));
                else if (e.Method == "m_IsActive") GetComponentsInChildren<Transform>(true).First(t => t.name == key[0]).gameObject.SetActive(key[1] == "1");
                else Engine.Send(gameObject, e.Method, e.Arg, true, SendMessageOptions.RequireReceiver, true);
            }
        }
    }
}
