/*
 * Checks gameplay edge rules: leaving a stop early, what a full parking bar does at each level and
 * stage, how check1 chooses between the end dialogs, that only the player damages the enemy, that
 * a checkpoint counts once, and that rain is held back while cam is inactive.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Rules : Play
{
    [Fact]
    public void LeavingTheZoneEarlyEmptiesTheBarAndGivesTheControlsBack()
    {
        Level(1);
        Run("enter Bus FirstStop", "wait 2");
        Assert.False(Active("control5") || Active("control6"));
        Assert.False(Get<tk2dButton>("PauseBtn").enabled);
        // Leaving the zone early resets the bar and gives back the controls and the pause button.
        // The bus is still free after the remaining time, and FirstStop stays active.
        Run("exit Bus FirstStop");
        Assert.Equal(0, Get<Image>("fillingbar").fillAmount);
        Assert.Equal(0, Game.parkingbar);
        Assert.True(Active("control5") && Active("control6"));
        Assert.True(Get<tk2dButton>("PauseBtn").enabled);
        Assert.False(Active("bar"));
        Run("wait 3");
        Assert.False(Get<Rigidbody>("Bus").isKinematic);
        Assert.True(Active("FirstStop"));
    }

    /// <summary>
    /// Each row gives the level, the stage count and whether the stop hands over (the bus loses its
    /// Parkingnew) or ends the level. Level 2 hands over at count 1 but ends at count 2, and level
    /// 8 sets firsttimeparking even when it ends.
    /// </summary>
    [Theory]
    [InlineData(2, 1, true)]
    [InlineData(2, 2, false)]
    [InlineData(4, 4, true)]
    [InlineData(4, 5, false)]
    [InlineData(5, 2, true)]
    [InlineData(8, 1, true)]
    [InlineData(8, 4, false)]
    [InlineData(9, 1, true)]
    [InlineData(9, 2, false)]
    public void FullBarHandsTheStopOverOrEndsTheLevel(int level, int count, bool handsOver)
    {
        Level(level);
        Game.count = count;
        Run("enter Bus FirstStop", "wait 4.5");
        Assert.Equal(handsOver, Get<Parkingnew>("Bus") == null);
        Assert.Equal(handsOver || level == 8, Game.firsttimeparking);
        Assert.Equal(!handsOver, Game.gamewin && Active("levelCompleteDialog"));
        Assert.False(Get<tk2dButton>("PauseBtn").enabled || Get<MeshRenderer>("PauseBtn").enabled);
    }

    /// <summary>
    /// With the time flag set, check1 = 1 leads to the time-over dialog and check1 stays 1. The
    /// other values tested lead to level complete and leave check1 at 2.
    /// </summary>
    [Theory]
    [InlineData("Bus", 1, "timeOverDialog", 1)]
    [InlineData("Bus", 0, "levelCompleteDialog", 2)]
    [InlineData("Tractor", 1, "timeOverDialog", 1)]
    [InlineData("Tractor", 3, "levelCompleteDialog", 2)]
    [InlineData("Finish", 1, "timeOverDialog", 1)]
    [InlineData("Finish", 0, "levelCompleteDialog", 2)]
    public void AFlagWithCheck1ChoosesTheEndDialog(string ender, int check1, string dialog, int check1After)
    {
        Level(1);
        Game.time = true;
        Game.check1 = check1;
        Run("send " + ender + " wait");
        Assert.True(Active(dialog));
        Assert.False(Active(dialog == "timeOverDialog" ? "levelCompleteDialog" : "timeOverDialog"));
        Assert.Equal(check1After, Game.check1);
    }

    [Fact]
    public void WithoutAFlagLevelCompleteShowsWhateverCheck1Holds()
    {
        Level(1);
        Game.check1 = 1;
        Run("send Finish wait");
        Assert.True(Active("levelCompleteDialog"));
        Assert.Equal(1, Game.check1);
    }

    [Fact]
    public void OnlyThePlayerDrainsTheEnemy()
    {
        Level(1);
        Run("hit EnemyCar Tractor");
        Assert.Equal(1, Get<Image>("fill").fillAmount);
    }

    [Fact]
    public void APointCountsOnce()
    {
        // Point0 is removed on entry, so it counts once and arrowcount reaches only 1.
        Level(5);
        Run("enter Tractor Point0", "wait 0.1");
        Assert.True(Gone("Point0"));
        Run("wait 4.5");
        Assert.Equal(1, Game.arrowcount);
    }

    [Fact]
    public void RainStaysOffWhileCamIsInactive()
    {
        // For four 150-second steps with cam off, there is neither rain nor an odd, rainy skybox;
        // three steps with cam back on must show rain at least once.
        RenderSettings.skybox = null;
        Level(1);
        Find("cam").SetActive(false);
        Material[] skyboxes = Get<daynightrain>("Sky").skyboxes;
        for (int n = 0; n < 4; n++)
        {
            Run("wait 150");
            Assert.False(Active("rain"));
            Assert.NotEqual(skyboxes[1], RenderSettings.skybox);
            Assert.NotEqual(skyboxes[3], RenderSettings.skybox);
        }
        // The draws go on, so rain comes once the cam is back.
        Find("cam").SetActive(true);
        bool rained = false;
        for (int n = 0; n < 3; n++)
        {
            Run("wait 150");
            rained |= Active("rain");
        }
        Assert.True(rained);
    }
}
