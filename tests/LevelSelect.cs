/*
 * Drives the levelselection scene and checks padlocks read from the LEVEL_n_LOCKED prefs, paging
 * of the cards, the loading screen behind Play, the way back to the main menu and the unlock shown
 * after a won level. Each test waits 0.1 seconds after loading before sending messages to
 * LevelSelect.
 */
using UnityEngine;
using Xunit;

public class LevelSelect : Play
{
    [Fact]
    public void SavedLocksKeepTheirPadlocks()
    {
        // The numbers are offset here: LEVEL_3 maps to padlock locked1 and button levels2.
        Run("pref LEVEL_3_LOCKED 1", "load levelselection", "wait 0.1");
        Assert.True(Active("locked1"));
        for (int n = 0; n < 9; n++)
            Assert.Equal(n == 1, Active("locked" + n));
        Assert.False(Get<tk2dButton>("levels2").enabled);
        Assert.True(Get<tk2dButton>("levels3").enabled);
    }

    [Fact]
    public void PagingSlidesTheCardsAndLocksTheArrowsMeanwhile()
    {
        Run("load levelselection", "wait 0.1", "send LevelSelect next1");
        Assert.False(Get<tk2dButton>("next").enabled || Get<tk2dButton>("back").enabled);
        Run("wait 0.35");
        Assert.True(Get<tk2dButton>("next").enabled && Get<tk2dButton>("back").enabled);
        // One page moves each card 2 units to the left: levels0 goes from 0.35 to -1.65, and
        // levels1 takes the centre at 0.35, grown to 1.25.
        Assert.Equal(-1.65f, Find("levels0").transform.localPosition.x, 3);
        Assert.Equal(0.35f, Find("levels1").transform.localPosition.x, 3);
        Assert.Equal(1.25f, Scale("levels1"), 3);
        Assert.True(Active("back") && Active("play1"));
        Run("send LevelSelect back1", "wait 0.35");
        Assert.Equal(0.35f, Find("levels0").transform.localPosition.x, 3);
        Assert.Equal(1.25f, Scale("levels0"), 3);
        Assert.Equal(1f, Scale("levels1"), 3);
        Assert.False(Active("back"));
    }

    [Fact]
    public void LockedCentredCardHidesPlay()
    {
        Run("pref LEVEL_2_LOCKED 1", "load levelselection", "wait 0.1", "send LevelSelect next1");
        Assert.False(Active("play1"));
    }

    [Fact]
    public void PlayLoadsTheChosenLevelBehindTheLoadingScreen()
    {
        Run("load levelselection", "wait 0.1", "send LevelSelect select 4");
        // Selecting 4 shows only leveimg3, one below the number sent.
        for (int n = 0; n < 10; n++)
            Assert.Equal(n == 3, Active("leveimg" + n));
        // The interstitial is requested between 0.7 and 1.2 seconds, and the clipped filler's
        // width stays within 0.05 below the load's progress.
        Run("send LevelSelect Play", "wait 0.7");
        Assert.True(Active("loading"));
        Assert.True(Active("loadingimage35"));
        Assert.Equal(0, TsAdsManager.interstitialRequests);
        Run("wait 0.5");
        Assert.Equal(1, TsAdsManager.interstitialRequests);
        AsyncOperation bar = Get<levelselection>("LevelSelect").bar;
        float width = Get<tk2dClippedSprite>("filling").ClipRect.width;
        Assert.InRange(width, 0.2f, 0.5f);
        Assert.InRange(width, bar.progress - 0.05f, bar.progress);
        Run("wait 0.4");
        Assert.Equal(2, Engine.scene);
        Assert.Equal(4, Game.i_CurrentLevel);
    }

    [Fact]
    public void BackReturnsToTheMainMenu()
    {
        // nextlevel is set first so the test can show that the back button clears it.
        Game.nextlevel = true;
        Run("load levelselection", "wait 0.1", "send LevelSelect backlevl", "wait 0.1");
        Assert.True(Game.backlevel);
        Assert.False(Game.nextlevel);
        Assert.Equal(0, Engine.scene);
    }

    [Fact]
    public void WonLevelRevealsTheLevelItOpens()
    {
        // A win on level 3 with LEVEL_4 locked plays the unlock, and padlock locked2 disappears
        // between 1.5 and 3.5 seconds.
        Game.gamewin = true;
        Game.i_CurrentLevel = 3;
        Run("pref LEVEL_4_LOCKED 1", "load levelselection", "wait 0.1");
        Assert.False(Active("Glow9"));
        Assert.True(Active("Glow10"));
        Run("wait 1.5");
        Assert.True(Active("Glow13"));
        Assert.True(Get<ParticleSystem>("part2").isPlaying && Get<AudioSource>("part2").isPlaying);
        Assert.True(Active("locked2"));
        Run("wait 2");
        Assert.False(Active("locked2"));
        Assert.True(Get<tk2dButton>("levels3").enabled);
    }
}
