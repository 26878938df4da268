/*
 * xUnit tests for the bird scene. Each test restarts build index 1 through Game.Start, which
 * clears the objects a previous test left, then advances game time with the statically imported
 * For and checks what is shown and where objects are.
 */
using UnityEngine;
using Xunit;
using static Play;

public class BirdSceneTests
{
    [Fact]
    public void FliesForwardAndTurnsWithItsPoses()
    {
        Game.Start(1);

        For(0, 0, 0.5f);
        Assert.True(Shows("Bird Mid"));
        Assert.True(Find("Bird").position.y > 2);

        For(1, 0, 0.2f);
        Assert.True(Shows("Bird Right"));
        Assert.False(Shows("Bird Mid"));
        Assert.True(Find("Bird").up.x > 0.5f);

        For(-1, 0, 0.4f);
        Assert.True(Shows("Bird Left"));
        Assert.True(Find("Bird").up.x < -0.5f);
    }

    [Fact]
    public void TheEdgeFitsTheViewAndSendsOnlyTheBirdToTheMirroredPoint()
    {
        Game.Start(1);
        var beak = Find("Beak").localPosition;

        For(0, 0, 0.9f);
        // Expected width: half-height 5 times the 1280 by 720 aspect is about 8.89; adding the 0.5
        // offset and doubling gives about 18.78. The height is (5 + 0.5) times 2, which is 11.
        Assert.Equal((5 * 1280f / 720 + 0.5f) * 2, Find("Edge").localScale.x, 3);
        Assert.Equal(11, Find("Edge").localScale.y, 3);
        Assert.True(Find("Bird").position.y > 4.5f);

        // 0.1 s more carries the bird past the top rim, so it reappears below -4.5 while the Beak
        // keeps its local offset.
        For(0, 0, 0.1f);
        Assert.True(Find("Bird").position.y < -4.5f);
        Assert.Equal(beak, Find("Beak").localPosition);
    }

    [Fact]
    public void BugsCrossTheViewFromJustOffItAndAreGone()
    {
        Game.Start(1);
        BugMovement bug;

        while (!(bug = Object.FindObjectOfType<BugMovement>()))
        {
            For(0, 0, 0.02f);
        }

        var start = bug.startPos;

        // The start lies beyond x 9.8 or y 5.9 from the centre, just outside the half-view of
        // about 8.89 by 5.
        Assert.True(System.Math.Abs(start.x) > 9.8f || System.Math.Abs(start.y) > 5.9f);
        Assert.Contains(Game.Screen(), line => line.StartsWith("Bug Skin") && line.Contains(" Bug "));
        For(0, 0, 5);
        Assert.False(bug);
    }

    [Fact]
    public void EatingBugsGetsTheBirdShotThenKilled()
    {
        Game.Start(1);

        var said = Feed(5);
        Assert.Contains("log: 5", said);
        Assert.Contains("sound: Gulp", said);
        Assert.Contains("sound: Gunshot", said);
        Assert.True(Shows("Shot Flash"));
        For(0, 0, 0.2f);
        Assert.False(Shows("Shot Flash"));

        Assert.Contains("sound: Kill Shot", Feed(8));
        Assert.True(Shows("Blood Flash"));
        Assert.False(Shows("Bird Mid"));
        For(0, 0, 0.55f);
        Assert.True(Shows("Clear Flash"));
        For(0, 0, 0.35f);
        Assert.True(Shows("Black Flash"));
        // blackTime is 1 s, so scene 2 loads within the next 1.05 s.
        Assert.Contains("scene 2: decompose", For(0, 0, 1.05f));
    }

    // Puts a bug on the beak each frame until the bird has eaten that many.
    private static string Feed(int count)
    {
        var said = "";

        while (Object.FindObjectOfType<BirdSceneController>().foodCount < count)
        {
            var bug = Object.FindObjectOfType<BugMovement>();

            if (bug)
            {
                // The bug moves to the beak's world position, so the next physics step finds their
                // boxes overlapping.
                bug.transform.position = Find("Beak").position;
            }

            said += For(0, 0, 0.02f);
        }

        return said;
    }
}
