/*
 * Each test starts scene 0 and moves the worm with timed axis input. Leaves, worm poses, the
 * shadow and the bird are checked through screen lines and printed sounds. Several tests reach a
 * later state by first replaying the earlier steps in order, such as eating leaf 1.
 */
using UnityEngine;
using Xunit;
using static Play;

public class WormSceneTests
{
    [Fact]
    public void OpensOnTheFirstLeafWithTheWormAndTheCursorConfined()
    {
        // The lock state is reset first, so the Confined check proves that Game.Start(0) set it.
        Cursor.lockState = CursorLockMode.None;
        Game.Start(0);

        Assert.True(Shows("Leaf 1"));
        Assert.False(Shows("Leaf 2"));
        Assert.True(Shows("Worm Long"));
        Assert.Equal(CursorLockMode.Confined, Cursor.lockState);
    }

    [Fact]
    public void CrawlsInStepsOfItsLengthFacingTheWayItMoves()
    {
        Game.Start(0);

        // No crawl sound comes in the first 0.3 s, but one comes by 0.5 s, with the worm moved to
        // (0, 2) in its short pose.
        Assert.DoesNotContain("Crawl", For(0, 1, 0.3f));
        Assert.Contains("sound: Crawl", For(0, 1, 0.2f));
        Assert.Contains("Worm Short (0.00, 2.00) Worm Short", Game.Screen());
        Assert.False(Shows("Worm Long"));

        // Facing right flips the graphic to x scale -1, and facing left sets it back to 1.
        For(1, 0, 0.1f);
        Assert.Equal(-1, Find("Worm Gfx").localScale.x);
        For(-1, 0, 0.1f);
        Assert.Equal(1, Find("Worm Gfx").localScale.x);
    }

    [Fact]
    public void ChompsTheShownLeafUntilItIsEatenButNotWhenLeftEarly()
    {
        Game.Start(0);
        For(1, 0, 0.5f);

        var chomps = For(0, 0, 0.3f);
        Assert.Contains("sound: Chomp", chomps);
        Assert.True(Shows("Worm Chomp"));
        Assert.False(Shows("Worm Calm"));
        For(0, 0, 0.2f);
        Assert.True(Shows("Worm Calm"));

        // After 1.5 s of idle chomping in total, leaf 1 is eaten and leaf 2 shows.
        For(0, 0, 1);
        Assert.False(Shows("Leaf 1"));
        Assert.True(Shows("Leaf 2"));

        // The worm leaves leaf 2 and comes back for only part of the way, so no chomping happens
        // and the leaf stays.
        For(1, 0, 0.6f);
        For(0, 0, 0.5f);
        For(-1, 0, 0.3f);
        Assert.DoesNotContain("Chomp", For(0, 0, 2));
        Assert.True(Shows("Leaf 2"));
        Assert.True(Shows("Worm Calm"));
    }

    [Fact]
    public void TheShadowPassesThenTheBirdSnatchesTheWorm()
    {
        Game.Start(0);
        For(1, 0, 0.5f);
        For(0, 0, 1.6f);
        For(1, 0, 0.6f);

        Assert.Contains("sound: Wings", For(0, 0, 1.6f));
        Assert.True(Shows("Leaf 3"));
        Assert.True(Shows("Bird Shadow"));
        For(0, 0, 4);
        Assert.False(Shows("Bird Shadow"));

        // Leaf 4 and the bird appear without a blackout, and scene 1 is announced within the next
        // 4 s.
        For(-1, 0, 1.7f);
        Assert.Contains("sound: Screech", For(0, 0, 1.6f));
        Assert.True(Shows("Leaf 4"));
        Assert.True(Shows("Bird"));
        Assert.False(Shows("Blackout"));
        Assert.Contains("scene 1: bird", For(0, 0, 4));
    }
}
