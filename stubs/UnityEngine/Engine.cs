// A plain stand-in for the Unity engine's own part: the frame loop with its messages, the physics step
// with its 2D triggers, Destroy and scene loading. The host fills the scene list and the axes and calls Frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // The scenes by build index: each builds its objects.
        public static readonly List<(string name, Action build)> scenes = new List<(string name, Action build)>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static int? sceneToLoad;
        private static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        // Marks an object that the host built as a prefab: it stays out of the scene and only Instantiate clones it.
        public static GameObject Prefab(GameObject root)
        {
            root.prefab = true;
            return root;
        }

        public static void Load(int index)
        {
            objects.ToList().ForEach(Kill);
            objects.Clear();
            touching.Clear();
            Console.WriteLine($"scene {index}: {scenes[index].name}");
            scenes[index].build();
            Wake(objects.SelectMany(go => go.components).OfType<MonoBehaviour>().ToList());
        }

        public static void Frame()
        {
            Each(null);
            // FixedUpdate runs exactly once per frame here, just before the physics step, whereas
            // Unity may run it zero or several times per rendered frame.
            Each("FixedUpdate");
            Step();
            Each("Update");

            foreach (var obj in doomed)
            {
                if (obj is GameObject go)
                {
                    go.transform.parent = null;
                    Kill(go);
                }
                else if (obj is Component c)
                {
                    c.destroyed = true;
                    c.go.components.Remove(c);
                }
            }

            doomed.Clear();

            if (sceneToLoad is int index)
            {
                sceneToLoad = null;
                Load(index);
            }
        }

        internal static void Wake(IEnumerable<MonoBehaviour> behaviours)
        {
            foreach (var b in behaviours.Where(b => b.gameObject.Live && !b.awoken))
            {
                b.awoken = true;
                Send(b, "Awake");
            }
        }

        // Runs a message on every enabled script of an active object, after its Awake and Start.
        private static void Each(string message)
        {
            foreach (var b in objects.SelectMany(go => go.components).OfType<MonoBehaviour>().ToList())
            {
                if (!b.enabled || !b.gameObject.Live)
                {
                    continue;
                }

                Wake(new[] { b });

                if (!b.started)
                {
                    b.started = true;
                    Send(b, "Start");
                }

                if (message != null)
                {
                    Send(b, message);
                }
            }
        }

        private static void Step()
        {
            var live = objects.Where(go => go.Live).SelectMany(go => go.components).ToList();

            foreach (var rb in live.OfType<Rigidbody2D>())
            {
                rb.position += rb.velocity * Time.fixedDeltaTime;
            }

            var colliders = live.OfType<Collider2D>().Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();

            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    if (colliders[i].go != colliders[j].go && Overlap(colliders[i], colliders[j]))
                    {
                        now.Add((colliders[i], colliders[j]));
                    }
                }
            }

            // Each newly overlapping collider pair gets OnTriggerEnter2D on both objects, with no
            // Rigidbody2D or trigger flag needed, and nothing blocks movement. Unity needs a
            // trigger collider and a rigidbody on one side.
            foreach (var (a, b) in now.Except(touching))
            {
                Send(a.go, "OnTriggerEnter2D", b);
                Send(b.go, "OnTriggerEnter2D", a);
            }

            foreach (var (a, b) in touching.Except(now))
            {
                Send(a.go, "OnTriggerExit2D", b);
                Send(b.go, "OnTriggerExit2D", a);
            }

            touching = now;
        }

        private static bool Overlap(Collider2D a, Collider2D b)
        {
            var (aMin, aMax) = Box(a);
            var (bMin, bMax) = Box(b);

            if (aMin.x > bMax.x || bMin.x > aMax.x || aMin.y > bMax.y || bMin.y > aMax.y)
            {
                return false;
            }

            // An outline misses a box that lies wholly inside it.
            return !(a.outline && aMin.x < bMin.x && bMax.x < aMax.x && aMin.y < bMin.y && bMax.y < aMax.y)
                && !(b.outline && bMin.x < aMin.x && aMax.x < bMax.x && bMin.y < aMin.y && aMax.y < bMax.y);
        }

        private static (Vector2, Vector2) Box(Collider2D c)
        {
            var scale = c.transform.lossyScale;
            var half = new Vector2(Math.Abs(c.size.x * scale.x) / 2, Math.Abs(c.size.y * scale.y) / 2);
            Vector2 centre = c.transform.position;
            return (centre - half, centre + half);
        }

        private static void Send(GameObject go, string message, Collider2D other)
        {
            foreach (var b in go.components.OfType<MonoBehaviour>().Where(b => b.enabled && go.Live).ToList())
            {
                Send(b, message, other);
            }
        }

        private static void Send(MonoBehaviour b, string message, params object[] args) =>
            b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);

        private static void Kill(GameObject go)
        {
            go.destroyed = true;
            go.components.ForEach(c => c.destroyed = true);
            go.transform.children.ForEach(t => Kill(t.gameObject));
            objects.Remove(go);
        }
    }

    public static class Time
    {
        /// <summary>
        /// This is always 0.02 seconds, the fixed step, unlike Unity, where deltaTime is the
        /// measured time of the last frame.
        /// </summary>
        public static float deltaTime => fixedDeltaTime;

        public static float fixedDeltaTime => 0.02f;
    }

    public static class Input
    {
        /// <summary>
        /// An axis the host never set reads as 0 here, and values come back unsmoothed, while Unity
        /// throws for an axis not set up in its input settings.
        /// </summary>
        public static float GetAxis(string axisName) => Engine.axes.TryGetValue(axisName, out var value) ? value : 0;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("log: " + message);
    }

    public enum CursorLockMode
    {
        None,
        Locked,
        Confined
    }

    public static class Cursor
    {
        private static CursorLockMode mode;

        public static CursorLockMode lockState
        {
            get => mode;
            set
            {
                if (mode != value)
                {
                    Console.WriteLine("cursor: " + value);
                }

                mode = value;
            }
        }
    }
}
