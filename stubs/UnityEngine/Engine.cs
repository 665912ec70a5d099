// A stand-in for the Unity engine: the part that builds levels and runs their frames. It has no
// renderer; what the screen shows is the state of the level's Images and Texts.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        // A pending invoke of one method.
        internal class Call
        {
            public MonoBehaviour owner;
            public string method;
            public long due;
            public long period;
            public bool cancelled;
            public Action action;
        }

        public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
        internal static List<GameObject> objects = new List<GameObject>();
        internal static string pendingLevel;
        static PriorityQueue<Call, (long, long)> calls = new PriorityQueue<Call, (long, long)>();
        static long order;
        // The scaled clock, in whole microseconds, so that due times add up exactly; an invoke made
        // by an invoked method counts from the time that method was due, as if frames were infinitely short.
        static long clock;
        static long now;
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static IReadOnlyList<GameObject> Objects
        {
            get { return objects; }
        }

        public static GameObject Find(string name)
        {
            return objects.Find(o => o.name == name);
        }

        // The old level's objects go, with their invokes; the new one is built, then Awake runs.
        public static void Load(string level)
        {
            // Old objects are dropped without OnDisable or OnDestroy, which Unity sends when a
            // scene unloads.
            objects = new List<GameObject>();
            calls.Clear();
            clock = 0;
            now = 0;
            Time.timeSinceLevelLoad = 0;
            SceneManager.active = new Scene { name = level };
            levels[level]();
            foreach (var behaviour in Behaviours())
            {
                Send(behaviour, "Awake");
            }
        }

        public static void Frame(float seconds)
        {
            clock += Ticks(seconds * Time.timeScale);
            now = clock;
            Time.timeSinceLevelLoad = (float)(clock / 1e6);
            var behaviours = Behaviours();
            foreach (var behaviour in behaviours)
            {
                // Start goes to every behaviour, enabled or not and active or not, unlike Unity,
                // which sends it only to enabled scripts on active objects.
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
            foreach (var behaviour in behaviours)
            {
                if (behaviour.enabled && behaviour.gameObject.activeSelf)
                {
                    Send(behaviour, "Update");
                }
            }
            while (Time.timeScale != 0 && calls.TryPeek(out var call, out var key) && key.Item1 <= clock)
            {
                calls.Dequeue();
                if (call.cancelled)
                {
                    continue;
                }
                call.owner.pending.Remove(call);
                now = call.due;
                if (call.period > 0)
                {
                    call.due += call.period;
                    Queue(call);
                }
                call.action ??= (Action)Method(call.owner, call.method).CreateDelegate(typeof(Action), call.owner);
                call.action();
            }
            now = clock;
            // OnGUI goes once per frame to every behaviour whatever its state, whereas Unity calls
            // it only on enabled, active ones and may call it several times a frame.
            foreach (var behaviour in behaviours)
            {
                Send(behaviour, "OnGUI");
            }
            if (pendingLevel != null)
            {
                var level = pendingLevel;
                pendingLevel = null;
                Load(level);
            }
        }

        internal static void Schedule(MonoBehaviour owner, string method, float time, float period)
        {
            Queue(new Call { owner = owner, method = method, due = now + Ticks(time), period = Ticks(period) });
        }

        static void Queue(Call call)
        {
            call.owner.pending.Add(call);
            calls.Enqueue(call, (call.due, order++));
        }

        static long Ticks(float seconds)
        {
            return (long)Math.Round(seconds * 1e6);
        }

        static List<MonoBehaviour> Behaviours()
        {
            var found = new List<MonoBehaviour>();
            foreach (var gameObject in objects)
            {
                foreach (var component in gameObject.components)
                {
                    if (component is MonoBehaviour behaviour)
                    {
                        found.Add(behaviour);
                    }
                }
            }
            return found;
        }

        // Methods are found by name, private ones too.
        static MethodInfo Method(MonoBehaviour behaviour, string name)
        {
            var key = (behaviour.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
            {
                method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
                methods[key] = method;
            }
            return method;
        }

        static void Send(MonoBehaviour behaviour, string name)
        {
            Method(behaviour, name)?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
