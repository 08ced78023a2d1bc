// Stand-in of the Unity engine's player loop, not the engine: it keeps the scene's objects, runs frames of
// a fixed 1/20 s (Start, rigidbodies, Update, Invoke and coroutines, OnGUI, destroys, scene change), and
// keeps the log and what OnGUI drew, for the host program and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal const float Step = 0.05f;
        internal static readonly List<string> Log = new List<string>();
        internal static readonly List<Drawn> Drawing = new List<Drawn>();
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static double now;
        internal static Vector2? click;
        internal static KeyCode? key;
        internal static bool sceneChange;
        static readonly List<Timer> timers = new List<Timer>();
        static readonly List<(Object obj, double due)> destroys = new List<(Object, double)>();

        sealed class Timer
        {
            internal MonoBehaviour owner;
            internal string method;
            internal IEnumerator routine;
            internal double due;
            internal float rate;
        }

        internal static void Write(string line)
        {
            Log.Add(line);
            Console.WriteLine(line);
        }

        internal static void Click(float x, float y)
        {
            click = new Vector2(x, y);
            Frame();
        }

        internal static void Press(KeyCode pressed)
        {
            key = pressed;
            Frame();
        }

        internal static void Wait(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / Step); i++) Frame();
        }

        internal static void Frame()
        {
            now += Time.deltaTime;
            Drawing.Clear();
            foreach (var script in Scripts())
                if (!script.started && Live(script))
                {
                    script.started = true;
                    Send(script, "Start");
                }
            foreach (var body in Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Rigidbody>()).ToList())
                body.position = body.position + body.velocity * Time.deltaTime;
            foreach (var script in Scripts()) if (Live(script)) Send(script, "Update");
            timers.RemoveAll(t => !t.owner);
            foreach (var timer in timers.ToList())
                if (Due(timer.due) && timer.owner.gameObject.activeInHierarchy) Run(timer);
            // OnGUI is called once a frame here. Unity calls it several times a frame, once for
            // each GUI event such as layout and repaint.
            foreach (var script in Scripts()) if (Live(script)) Send(script, "OnGUI");
            click = null;
            key = null;
            foreach (var destroy in destroys.Where(d => Due(d.due)).ToList())
            {
                destroys.Remove(destroy);
                destroy.obj.Kill();
            }
            if (sceneChange) Clear();
        }

        /// <summary>The scene change: every object goes, with its pending calls.</summary>
        internal static void Clear()
        {
            foreach (var o in Objects.ToList()) o.Kill();
            timers.Clear();
            destroys.Clear();
            sceneChange = false;
        }

        static List<MonoBehaviour> Scripts() => Objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>A time that this frame has reached, allowing for rounding in the sum of frame times.</summary>
        static bool Due(double due) => due <= now + 1e-4;

        static bool Live(Behaviour b) => b && b.enabled && b.gameObject.activeInHierarchy;

        /// <summary>Calls a script's method by name, whatever its access; a method of one parameter gets arg.</summary>
        internal static void Send(MonoBehaviour script, string name, object arg = null)
        {
            var method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null) Guard(() => method.Invoke(script, method.GetParameters().Length == 1 ? new[] { arg } : null));
        }

        /// <summary>A script's exception is logged and the frame goes on.</summary>
        internal static void Guard(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                if (e is TargetInvocationException) e = e.InnerException;
                Write($"[engine] {e.GetType().Name}: {e.Message}");
            }
        }

        internal static void Schedule(MonoBehaviour owner, string method, float delay, float rate) =>
            timers.Add(new Timer { owner = owner, method = method, due = now + delay, rate = rate });

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine) =>
            Resume(new Timer { owner = owner, routine = routine });

        static void Run(Timer timer)
        {
            if (timer.routine != null)
            {
                timers.Remove(timer);
                Resume(timer);
                return;
            }
            if (timer.rate > 0) timer.due += timer.rate;
            else timers.Remove(timer);
            Send(timer.owner, timer.method);
        }

        static void Resume(Timer timer)
        {
            bool more = false;
            Guard(() => more = timer.routine.MoveNext());
            if (!more) return;
            timer.due = now + (timer.routine.Current is WaitForSeconds wait ? wait.seconds : Step / 2);
            timers.Add(timer);
        }

        internal static void Destroy(Object obj, float delay)
        {
            if (obj) destroys.Add((obj, now + delay));
        }

        internal static bool Button(Rect rect, Texture image, GUIStyle style)
        {
            Drawing.Add(new Drawn("button", rect, image, style));
            if (!(click is Vector2 point) || !rect.Contains(point)) return false;
            click = null;
            return true;
        }
    }

    /// <summary>One thing an OnGUI pass drew.</summary>
    internal sealed record Drawn(string kind, Rect rect, Texture texture, GUIStyle style)
    {
        public override string ToString() =>
            $"{kind} {rect} {(texture ? texture.name : "null")}{(style == null ? "" : " " + style.name)}";
    }
}
