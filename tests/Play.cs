using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is the game's: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
    // Holds the axes for that long, as the program's typed command does, and returns what was printed meanwhile.
    public static string For(float horizontal, float vertical, float seconds)
    {
        var printed = new StringWriter();
        var console = Console.Out;
        // Printed sounds, logs and scene changes are caught here so tests can match them.
        Console.SetOut(printed);

        try
        {
            Game.Play(horizontal, vertical, seconds);
        }
        finally
        {
            // Restored even when Play throws, so later tests print to the real console.
            Console.SetOut(console);
        }

        return printed.ToString();
    }

    /// <summary>
    /// The " (" keeps Shows("Bird") from matching "Bird Shadow (…".
    /// </summary>
    public static bool Shows(string name) => Game.Screen().Any(line => line.StartsWith(name + " ("));

    public static Transform Find(string name) => GameObject.Find(name).transform;
}
