/*
 * Drives the levelselection1 scene, which shows three of twelve level cards at a time, and checks
 * paging, selecting, playing, locked levels and the back button.
 */
using UnityEngine;
using Xunit;

public class LevelSelect1 : Play
{
    /// <summary>
    /// Checks that only the cards from first to first+2 are active and that they sit at x = -550, 0
    /// and 550. For example, Window(4) expects levels4 to levels6.
    /// </summary>
    static void Window(int first)
    {
        for (int n = 0; n < 12; n++)
            Assert.Equal(n >= first && n < first + 3, Active("levels" + n));
        for (int n = 0; n < 3; n++)
            Assert.Equal(550 * (n - 1), Find("levels" + (first + n)).transform.localPosition.x);
    }

    [Fact]
    public void OpensOnTheCurrentLevel()
    {
        // With current level 5, the window opens at levels4.
        Game.i_CurrentLevel = 5;
        Run("load levelselection1", "wait 0.1");
        Window(4);
        Assert.True(Active("back"));
    }

    [Fact]
    public void PagingMovesTheWindow()
    {
        // Two next1 messages and then one back1 move the window to 2 and then to 1, one card per
        // message.
        Run("load levelselection1", "wait 0.1", "send LevelSelect next1", "send LevelSelect next1");
        Window(2);
        Run("send LevelSelect back1");
        Window(1);
    }

    [Fact]
    public void SelectLoadsTheLevel()
    {
        Run("load levelselection1", "wait 0.1", "send LevelSelect select 6");
        Assert.True(Active("loading"));
        Run("wait 0.2");
        Assert.InRange(Get<UnityEngine.UI.Image>("filling").fillAmount, 0.1f, 0.9f);
        Run("wait 0.5");
        Assert.Equal(2, Engine.scene);
        Assert.Equal(6, Game.i_CurrentLevel);
        Assert.Equal(1, TsAdsManager.interstitialRequests);
    }

    [Fact]
    public void PlayLoadsTheWindowsLevel()
    {
        Game.i_CurrentLevel = 4;
        Run("load levelselection1", "wait 0.1", "send LevelSelect Play", "wait 1");
        Assert.Equal(2, Engine.scene);
        Assert.Equal(4, Game.i_CurrentLevel);
    }

    [Fact]
    public void LockedLevelDoesNothingWhenSelected()
    {
        // With LEVEL_6 locked, selecting 6 shows no loading screen and makes no ad request, and
        // the scene stays at 3, the number levelselection1 loads as.
        Run("pref LEVEL_6_LOCKED 1", "load levelselection1", "wait 0.1", "send LevelSelect select 6", "wait 1");
        Assert.False(Active("loading"));
        Assert.Equal(3, Engine.scene);
        Assert.Equal(0, TsAdsManager.interstitialRequests);
    }

    [Fact]
    public void BackReturnsToTheMainMenu()
    {
        Run("load levelselection1", "wait 0.1", "send LevelSelect backlevl", "wait 0.1");
        Assert.Equal(0, Engine.scene);
    }
}
