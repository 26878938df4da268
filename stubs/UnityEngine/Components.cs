// A plain stand-in for Unity's built-in components, UI image, scene manager and attributes.
// Nothing is drawn or heard: what a player would see is read off the scene, what a player would hear is printed.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        // The window's size in pixels.
        public int pixelWidth = 1280;
        public int pixelHeight = 720;

        public static Camera main => FindObjectOfType<Camera>();
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
    }

    public class AudioSource : Behaviour
    {
        public void Play() => Console.WriteLine("sound: " + gameObject.name);
    }

    // No gravity and no drag: the game is seen from above.
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        public Vector2 position
        {
            get => transform.position;
            set => transform.position = value;
        }

        // Mass 1, the force acting for one physics step.
        public void AddForce(Vector2 force) => velocity += force * Time.fixedDeltaTime;
    }

    // An axis-aligned box of size times its object's world scale, centred on the object; an outline is only the box's edge.
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
        public bool outline;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SpaceAttribute : Attribute
    {
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.sceneToLoad = sceneBuildIndex;
    }
}
