/*
 * Each test starts scene 2 with Game.Start(2) and then drives it with For. For holds the input
 * axes for a number of seconds and returns what was printed during that time. The tests check
 * printed sounds and logs, screen lines, object layers and positions, and the spawner's stage. The
 * timing checks add up the spans passed to For, so changing a span shifts every later expectation
 * in the same test.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class DecomposeSceneTests
{
    [Fact]
    public void TheSwarmMovesAndPullsInTheBacteriaItTouches()
    {
        Game.Start(2);
        For(0, 0, 3.1f);
        // The test treats the last BacteriaMovement found as the loose one: it sits alone at (0,
        // -4) on layer 0, while every other bacterium is on layer 8.
        var loose = Object.FindObjectsOfType<BacteriaMovement>().Last();

        Assert.Equal(new Vector3(0, -4), loose.transform.position);
        Assert.Equal(0, loose.gameObject.layer);
        Assert.All(Object.FindObjectsOfType<BacteriaMovement>().SkipLast(1), b => Assert.Equal(8, b.gameObject.layer));

        // Moving down for 1.1 s brings the swarm below y -3, where it touches the loose bacterium
        // and moves it onto layer 8.
        For(0, -1, 1.1f);
        Assert.True(Find("Swarm").position.y < -3);
        Assert.Equal(8, loose.gameObject.layer);

        // The pulled-in bacterium then rises with the swarm instead of staying at y -4.
        For(0, 1, 1);
        Assert.True(loose.transform.position.y > -4);
    }

    [Fact]
    public void TheSpawnerAndTheSoundsKeepTime()
    {
        Game.Start(2);
        // The whole line is kept, so the later check passes once this exact text is gone, whether
        // it was hidden or changed.
        var pointer = Game.Screen().Single(line => line.StartsWith("Consume Pointer"));

        For(0, 0, 0.1f);
        Assert.DoesNotContain(pointer, Game.Screen());

        // After 0.1 + 2.8 = 2.9 s there are three bacteria, and at 3.1 s there are four.
        var said = For(0, 0, 2.8f);
        Assert.Equal(3, Object.FindObjectsOfType<BacteriaMovement>().Length);
        said += For(0, 0, 0.2f);
        Assert.Equal(4, Object.FindObjectsOfType<BacteriaMovement>().Length);
        Assert.Contains("sound: Squish", said);
    }

    [Fact]
    public void TheSwarmEatsTheBirdsPartsThenTheSceneFadesOut()
    {
        Game.Start(2);
        var spawner = Object.FindObjectOfType<BacteriaSpawner>();

        // Two seconds moving left and up, then 1.6 s idle, eats the head and raises the stage to
        // 1.
        For(-1, 0.5f, 2);
        var said = For(0, 0, 1.6f);
        Assert.Contains("log: Ate", said);
        Assert.Contains("sound: Munch", said);
        Assert.Contains("sound: Crunch", said);
        Assert.False(Shows("Bird Head"));
        Assert.Equal(1, spawner.stage);

        // The swarm goes right for 4 s but comes back left for only 1 s, so it does not reach the
        // wing.
        For(1, 0, 4);
        For(-1, 0, 1);
        Assert.DoesNotContain("Munch", For(0, 0, 2));
        Assert.True(Shows("Bird Wing"));
        For(1, 0, 1);
        For(0, 0, 1.6f);
        Assert.False(Shows("Bird Wing"));

        // The last parts are eaten here, and the stage reaches 4 only after the final 1.6 s wait.
        For(-1, -0.5f, 4);
        For(0, 0, 1.6f);
        For(1, 0, 4);
        said = For(0, 0, 1.6f);
        Assert.Equal(4, spawner.stage);
        Assert.Contains("sound: Fade Sting", said);
        Assert.True(Shows("Fade Out"));
        Assert.Contains("scene 3: plant", For(0, 0, 1.6f));
    }
}
