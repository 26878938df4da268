// A plain stand-in for Unity's UnityEngine objects: objects, components and transforms of a 2D scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        public static GameObject Instantiate(GameObject original) =>
            Instantiate(original, original.transform.localPosition, new Quaternion(original.transform.angle));

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            var copy = Copy(original, null, map);
            copy.transform.localPosition = position;
            copy.transform.angle = rotation.angle;

            foreach (var c in map.Values.OfType<Component>())
            {
                for (var type = c.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.GetValue(c) is Object o && map.TryGetValue(o, out var own))
                        {
                            f.SetValue(c, own);
                        }
                    }
                }
            }

            Engine.Wake(map.Values.OfType<MonoBehaviour>());
            return copy;
        }

        private static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name) { layer = original.layer, tag = original.tag, activeSelf = original.activeSelf };
            var from = original.transform;
            var t = copy.transform;
            t.parent = parent;
            t.localPosition = from.localPosition;
            t.localScale = from.localScale;
            t.angle = from.angle;
            map[original] = copy;

            foreach (var c in original.components.Skip(1))
            {
                var own = (Component)c.MemberwiseClone();
                own.go = copy;
                copy.components.Add(own);
                map[c] = own;
            }

            foreach (var child in from.children)
            {
                Copy(child.gameObject, t, map);
            }

            return copy;
        }

        public static void Destroy(Object obj) => Engine.doomed.Add(obj);

        public static T[] FindObjectsOfType<T>() where T : Object =>
            Engine.objects.Where(go => go.Live).SelectMany(go => go.components).OfType<T>().ToArray();

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

        public static T FindAnyObjectByType<T>() where T : Object => FindObjectOfType<T>();
    }

    public class GameObject : Object
    {
        public int layer;
        public string tag = "Untagged";
        public bool activeSelf = true;
        internal bool prefab;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];

        public bool activeInHierarchy => activeSelf && (transform.parent?.gameObject.activeInHierarchy ?? true);

        internal bool Live => !destroyed && activeInHierarchy && !Root.prefab;

        private GameObject Root => transform.parent?.gameObject.Root ?? this;

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(go => go.Live && go.name == name);

        /// <summary>
        /// Only the flag changes: no OnEnable or OnDisable is sent, and Awake waits for the
        /// engine's next pass, unlike Unity, which runs these at once.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            // The new component gets no Awake or OnEnable until the next frame or Wake reaches it,
            // whereas Unity calls Awake inside AddComponent on an active object.
            var c = new T { go = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject => go;

        public Transform transform => go.transform;

        public string tag => go.tag;

        public T GetComponent<T>() => go.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
    }

    // Local position, a turn about z in degrees, and scale, under a parent.
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal float angle;
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.Point(localPosition);
            set => localPosition = parentTransform == null ? value : parentTransform.InversePoint(value);
        }

        public Vector3 up => Turn(new Vector3(0, 1), Angle);

        internal Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

        private float Angle => angle + (parentTransform?.Angle ?? 0);

        /// <summary>
        /// The x and y turns are dropped here, unlike Unity's Rotate, which turns about all three
        /// axes.
        /// </summary>
        public void Rotate(float x, float y, float z) => angle += z;

        public void SetLocalPositionAndRotation(Vector3 position, Quaternion rotation)
        {
            localPosition = position;
            angle = rotation.angle;
        }

        private Vector3 Point(Vector3 p)
        {
            var q = localPosition + Turn(Vector3.Scale(localScale, p), angle);
            return parentTransform == null ? q : parentTransform.Point(q);
        }

        private Vector3 InversePoint(Vector3 p)
        {
            var q = Turn((parentTransform == null ? p : parentTransform.InversePoint(p)) - localPosition, -angle);
            return new Vector3(q.x / localScale.x, q.y / localScale.y, q.z / localScale.z);
        }

        private static Vector3 Turn(Vector3 v, float degrees)
        {
            var r = degrees * Math.PI / 180;
            var (sin, cos) = ((float)Math.Sin(r), (float)Math.Cos(r));
            return new Vector3(v.x * cos - v.y * sin, v.x * sin + v.y * cos, v.z);
        }
    }
}
