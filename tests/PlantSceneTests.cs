/*
 * Each test starts scene 3 and checks how the screen lines change as idle time passes.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class PlantSceneTests
{
    [Fact]
    public void TheBlackFadesOutThenIsGone()
    {
        Game.Start(3);
        // The black cover starts at alpha 1.00, is at 0.91 after 1 s, and is gone after 2 s.
        Assert.Contains("Black (0.00, 0.00) Black alpha 1.00", Game.Screen());

        For(0, 0, 1);
        Assert.Contains("Black (0.00, 0.00) Black alpha 0.91", Game.Screen());
        For(0, 0, 1);
        Assert.False(Shows("Black"));
    }

    [Fact]
    public void ThePlantScreamsGrowsAndSwaysThenTheCreditsScroll()
    {
        Game.Start(3);
        var sun = Game.Screen().Single(line => line.StartsWith("Sun"));

        For(0, 0, 0.5f);
        Assert.DoesNotContain(sun, Game.Screen());
        // At 3.9 s there is no scream and the plant is at Grow 1. The scream shows at 4.1 s and
        // Grow 2 at 4.5 s. Sway 1 appears at 5.7 s, then Sway 3 at 6.5 s.
        For(0, 0, 3.4f);
        Assert.False(Shows("Scream"));
        Assert.Contains("Plant (0.00, -1.00) Grow 1", Game.Screen());

        For(0, 0, 0.2f);
        Assert.True(Shows("Scream"));
        For(0, 0, 0.4f);
        Assert.Contains("Plant (0.00, -1.00) Grow 2", Game.Screen());
        For(0, 0, 1.2f);
        Assert.Contains("Plant (0.00, -1.00) Sway 1", Game.Screen());
        For(0, 0, 0.8f);
        Assert.Contains("Plant (0.00, -1.00) Sway 3", Game.Screen());
        Assert.False(Shows("Credits Gfx"));

        // At 6.9 s the sway is back at frame 1 and the credits appear below y -8. After 2.5 s more
        // they have scrolled up to between 0 and 0.11.
        For(0, 0, 0.4f);
        Assert.Contains("Plant (0.00, -1.00) Sway 1", Game.Screen());
        Assert.True(Shows("Credits Gfx"));
        Assert.True(Find("Credits Gfx").position.y < -8);
        For(0, 0, 2.5f);
        Assert.InRange(Find("Credits Gfx").position.y, 0, 0.11f);
    }
}
