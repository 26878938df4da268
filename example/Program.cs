/*
 * Loads the scene whose build index is the first argument (0 when there is none), prints what is
 * on screen, and then reads one line at a time. Each line of three numbers holds the two axes for
 * that much game time, after which the screen is printed again. Game is the layer the tests also
 * call, and Play and Show act on whichever scene the last Start loaded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

const string form = "type: H V SECONDS (axes from -1 to 1, then game time), e.g. 1 0 0.5";
Game.Start(args.Length > 0 ? int.Parse(args[0]) : 0);
Console.WriteLine(form);
Game.Show();
string line;

while ((line = Console.ReadLine()) != null)
{
    var n = line.Split(' ', StringSplitOptions.RemoveEmptyEntries)
        .Select(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : float.NaN).ToArray();

    // A token that does not parse becomes NaN, so one bad token or a count other than three
    // rejects the whole line.
    if (n.Length != 3 || n.Any(float.IsNaN))
    {
        Console.WriteLine(form);
        continue;
    }

    Game.Play(n[0], n[1], n[2]);
    Game.Show();
}

public static class Game
{
    public static void Start(int scene)
    {
        if (Engine.scenes.Count == 0)
        {
            Scenes.Register();
        }

        Engine.Load(scene);
        Engine.Frame();
    }

    // Holds the axes for that much game time, a frame at a time.
    public static void Play(float horizontal, float vertical, float seconds)
    {
        Engine.axes["Horizontal"] = horizontal;
        Engine.axes["Vertical"] = vertical;

        // The frame count is seconds over the fixed 0.02 step, rounded, so 0.5 gives 25 frames.
        // The axes keep their values after Play returns.
        for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++)
        {
            Engine.Frame();
        }
    }

    // What is on screen: each active object with an enabled SpriteRenderer or Image.
    public static IEnumerable<string> Screen() => UnityEngine.Object.FindObjectsOfType<Behaviour>().Select(c => c switch
    {
        SpriteRenderer { enabled: true } r => $"{c.gameObject.name} {(Vector2)c.transform.position} {r.sprite?.name}",
        Image { enabled: true } i => FormattableString.Invariant($"{c.gameObject.name} {(Vector2)c.transform.position} {i.sprite?.name} alpha {i.color.a:0.00}"),
        _ => null
    }).Where(s => s != null);

    public static void Show()
    {
        foreach (var s in Screen())
        {
            Console.WriteLine("  " + s);
        }
    }
}
