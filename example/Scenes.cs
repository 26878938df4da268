/*
 * Gives the engine one build action per scene; each action creates that scene's objects, attaches
 * the game's scripts and fills their fields by reflection through With, which returns its
 * component so calls can chain. Each new GameObject joins the engine's object list as it is
 * constructed, so a build action belongs inside Engine.Load, which clears the old scene first and
 * wakes the new scripts afterward. Engine.Prefab flags a root so that it and everything under it
 * stay inert until cloned.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The game's four scenes, by build index, built as the saved scenes hold them, with blank placeholder art.
// A sound is an AudioSource on an object named after it.
public static class Scenes
{
    /// <summary>
    /// List order is the build index: worm 0, bird 1, decompose 2, plant 3. The tests rely on this
    /// when they start scene 1 and expect scene 2 to be decompose. AddRange appends, so a second
    /// call would add duplicates after index 3.
    /// </summary>
    public static void Register() => Engine.scenes.AddRange(new (string, Action)[]
    {
        ("worm", WormScene), ("bird", BirdScene), ("decompose", DecomposeScene), ("plant", PlantScene)
    });

    private static void WormScene()
    {
        Camera().AddComponent<CursorHide>();
        var worm = Obj("Worm");
        var head = Obj("Worm Head", worm);
        Box(head, 0.5f, 0.5f);
        var gfx = Obj("Worm Gfx", worm);
        worm.AddComponent<WormController>().With("gfxGroup", gfx).With("moveNode", head.AddComponent<Rigidbody2D>())
            .With("longObj", Art("Worm Long", gfx)).With("shortObj", Art("Worm Short", gfx)).With("audios", Sounds("Crawl", 2));
        worm.AddComponent<WormEating>().With("eatingObjs", new[] { Art("Worm Chomp", gfx) })
            .With("calmObjs", new[] { Art("Worm Calm", gfx) }).With("audios", Sounds("Chomp", 2));

        var leaves = new[] { 3f, 6f, -3f, -6f }.Select((x, i) =>
        {
            var leaf = Art("Leaf " + (i + 1), null, x, 0);
            leaf.AddComponent<LeafPoint>();
            Box(leaf, 1, 1);
            return leaf;
        }).ToArray();
        var blackout = UI("Blackout", true).gameObject;
        // The shadow flies from x -10 to 10 and the bird from 10 to -10, both at y 1, and both
        // share the one Blackout image.
        Obj("Worm Scene").AddComponent<WormSceneController>().With("leaves", leaves)
            .With("shadowObj", Fly("Bird Shadow", -10, 10, false, "Wings", blackout))
            .With("birdObj", Fly("Bird", 10, -10, true, "Screech", blackout));
    }

    private static BirdFly Fly(string name, float from, float to, bool isBird, string sound, GameObject blackout)
    {
        var fly = Obj(name + " Flight");
        return fly.AddComponent<BirdFly>().With("isBird", isBird).With("blackout", blackout)
            .With("start", Obj("Start", fly, from, 1).transform).With("end", Obj("End", fly, to, 1).transform)
            .With("gfx", Art(name, fly).transform).With("audioSource", Sound(sound));
    }

    private static void BirdScene()
    {
        Camera();
        var bird = Obj("Bird");
        Box(bird, 1, 1);
        // The Beak is a child at local (0, 0.7) with its own 0.5 box, so it moves and turns with
        // the bird but reports triggers separately from the bird's 1 by 1 box.
        Box(Obj("Beak", bird, 0, 0.7f), 0.5f, 0.5f).gameObject.AddComponent<Beak>();
        bird.AddComponent<BirdController>().With("rb", bird.AddComponent<Rigidbody2D>())
            .With("leftObj", Art("Bird Left", bird)).With("midObj", Art("Bird Mid", bird)).With("rightObj", Art("Bird Right", bird));

        var edge = Obj("Edge");
        // A 20 by 12 scale on a 1 by 1 outline box means only the box's edge counts, so the bird
        // sets off no trigger while wholly inside it. The tests expect FitEdgeToScreen to rescale
        // it to the view plus the 0.5 offset.
        edge.transform.localScale = new Vector3(20, 12);
        Box(edge, 1, 1).outline = true;
        edge.AddComponent<FitEdgeToScreen>().With("offset", 0.5f);
        edge.AddComponent<EdgeGuard>();

        // The prefab flag sits on the root, so the parts added below are covered too: nothing
        // under Bug ticks or collides until Instantiate clones it.
        var bug = Engine.Prefab(Obj("Bug"));
        bug.AddComponent<BugMovement>();
        var skin = Art("Bug Skin", bug);
        skin.tag = "Bug";
        Box(skin, 0.5f, 0.5f);
        // sr is the skin's own renderer; Instantiate remaps it, so each clone's BugSkin refers to
        // the clone's renderer.
        skin.AddComponent<BugSkin>().With("sprites", Frames("Bug", 3)).With("sr", skin.GetComponent<SpriteRenderer>());
        skin.AddComponent<Jitter>();
        Obj("Bug Spewner").AddComponent<BugSpewner>().With("bugPrefab", bug)
            .With("spawnIntervalMin", 0.5f).With("spawnIntervalMax", 1.5f);

        Obj("Bird Scene").AddComponent<BirdSceneController>().With("player", bird)
            .With("shotFlash", UI("Shot Flash", false).gameObject).With("bloodFlash", UI("Blood Flash", false).gameObject)
            .With("clearFlash", UI("Clear Flash", false).gameObject).With("blackFlash", UI("Black Flash", false).gameObject)
            .With("shotFlashTime", 0.2f).With("bloodFlashTime", 0.5f).With("clearFlashTime", 0.3f).With("blackTime", 1f)
            .With("shotAudio", Sound("Gunshot")).With("killAudio", Sound("Kill Shot")).With("eatAudio", Sound("Gulp"));
    }

    private static void DecomposeScene()
    {
        Camera();
        var swarm = Art("Swarm");
        Box(swarm, 1.5f, 1.5f);
        swarm.AddComponent<BacteriesController>().With("rb", swarm.AddComponent<Rigidbody2D>()).With("speed", 3f);
        swarm.AddComponent<BacteriaCollector>();
        var pointer = Art("Consume Pointer", swarm, 0, 1);
        pointer.AddComponent<ConsumePointer>().With("sprites", Frames("Pointer", 3)).With("sr", pointer.GetComponent<SpriteRenderer>());

        var sprites = Frames("Bacterium", 3);
        Bacterium(-0.4f, 0.4f, sprites).With("connected", true);
        Bacterium(0.4f, 0.2f, sprites).With("connected", true);
        Bacterium(0, -0.4f, sprites).With("connected", true);
        // The prefab is a fourth Bacterium at the origin, kept out of play by the flag. The
        // spawner sits at (0, -4), and its five intervals shorten from 3 seconds to 1.
        Obj("Bacteria Spawner", null, 0, -4).AddComponent<BacteriaSpawner>()
            .With("bacteriaPrefab", Engine.Prefab(Bacterium(0, 0, sprites).gameObject)).With("spawnIntervals", new[] { 3f, 2.5f, 2f, 1.5f, 1f });
        Obj("Bacteria Sfx").AddComponent<BacteriaSfx>().With("audioSources", Sounds("Squish", 3))
            .With("soundIntervalMin", 1f).With("soundIntervalMax", 3f);

        var parts = new[] { ("Bird Head", -6f, 3f), ("Bird Wing", 6f, 3f), ("Bird Body", -6f, -3f), ("Bird Feet", 6f, -3f) }.Select((p, i) =>
        {
            var part = Art(p.Item1, null, p.Item2, p.Item3);
            Box(part, 1.5f, 1.5f);
            part.AddComponent<FeedPoint>().With("partIndex", i).With("audioSources", Sounds("Munch", 2));
            return part;
        }).ToArray();
        var fade = UI("Fade Out", true);
        Obj("Decompose").AddComponent<DecomposeController>().With("birdParts", parts).With("audioSource", Sound("Crunch"))
            .With("animFadeOut", fade.gameObject.AddComponent<AnimFadeOut>().With("play", false)
                .With("sprites", Frames("Fade", 4)).With("sr", fade).With("audioS", Sound("Fade Sting")));
    }

    /// <summary>
    /// Every bacterium, including the prefab and its clones, shares one sprites array, because
    /// Instantiate remaps only fields that hold engine objects. The renderer starts with no sprite.
    /// </summary>
    private static BacteriaMovement Bacterium(float x, float y, Sprite[] sprites)
    {
        var bacterium = Obj("Bacterium", null, x, y);
        bacterium.AddComponent<SpriteRenderer>();
        Box(bacterium, 0.3f, 0.3f);
        bacterium.AddComponent<BacteriaSprites>().With("sprites", sprites);
        return bacterium.AddComponent<BacteriaMovement>().With("rb", bacterium.AddComponent<Rigidbody2D>());
    }

    private static void PlantScene()
    {
        Camera();
        var fadeIn = Obj("Fade In");
        fadeIn.AddComponent<FadeIn>().With("image", UI("Black", false, fadeIn));
        var plant = Art("Plant", null, 0, -1);
        plant.AddComponent<Plant>().With("growSprites", Frames("Grow", 4)).With("swaySprites", Frames("Sway", 3))
            .With("sr", plant.GetComponent<SpriteRenderer>()).With("screamObj", Art("Scream", plant, 0, 2, false));
        var credits = Obj("Credits");
        credits.AddComponent<Credits>().With("gfx", Art("Credits Gfx", credits)).With("start", Obj("Credits Start", credits, 0, -10).transform);
        var sun = Art("Sun", null, 6, 3);
        var frames = Frames("Sun", 3);
        sun.GetComponent<SpriteRenderer>().sprite = frames[0];
        sun.AddComponent<AnimPlayer>().With("sprites", frames);
    }

    private static GameObject Camera() => Obj("Main Camera").AddComponent<Camera>().gameObject;

    /// <summary>
    /// x and y are local to the parent, or world coordinates for a root. activeSelf is set in the
    /// initializer, so an object built inactive is not live from its first moment.
    /// </summary>
    private static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
    {
        var go = new GameObject(name) { activeSelf = active };
        go.transform.parent = parent?.transform;
        go.transform.localPosition = new Vector3(x, y);
        return go;
    }

    // An object with a blank placeholder sprite named after it.
    private static GameObject Art(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
    {
        var go = Obj(name, parent, x, y, active);
        go.AddComponent<SpriteRenderer>().sprite = Blank(name);
        return go;
    }

    private static Image UI(string name, bool active, GameObject parent = null)
    {
        var image = Obj(name, parent, 0, 0, active).AddComponent<Image>();
        image.sprite = Blank(name);
        return image;
    }

    private static Sprite Blank(string name) => new Sprite { name = name };

    private static Sprite[] Frames(string name, int count) => Enumerable.Range(1, count).Select(i => Blank(name + " " + i)).ToArray();

    /// <summary>
    /// Each call makes a new root object at the origin named after the sound, so Sounds("Crawl", 2)
    /// gives Crawl 1 and Crawl 2.
    /// </summary>
    private static AudioSource Sound(string name) => Obj(name).AddComponent<AudioSource>();

    private static AudioSource[] Sounds(string name, int count) => Enumerable.Range(1, count).Select(i => Sound(name + " " + i)).ToArray();

    /// <summary>
    /// The size is in local units; the engine multiplies it by the object's world scale, so a 1 by
    /// 1 box on the 20 by 12 Edge spans 20 by 12.
    /// </summary>
    private static Collider2D Box(GameObject go, float width, float height)
    {
        var box = go.AddComponent<Collider2D>();
        box.size = new Vector2(width, height);
        return box;
    }

    // Sets a field as the saved scene holds it.
    private static T With<T>(this T component, string field, object value) where T : Component
    {
        // The field is looked up on T, the type the call infers, among public and non-public
        // instance fields. A wrong name makes GetField return null and the call then throws, as a
        // value of the wrong type also does; a private field declared on a base class is not
        // found.
        typeof(T).GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
        return component;
    }
}
