/*
 * Drives the gameplay scene with host commands (trigger enters, messages, hits and waits) and
 * asserts what follows: the parking bar, boarding stages, level end, enemy damage, tractor
 * checkpoints and sky changes. Each test opens a level through Level, so wait times count from its
 * first frame, and Scale reads only the x scale.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Gameplay : Play
{
    [Fact]
    public void ParkingFillsTheBarAndFreezesTheBus()
    {
        Level(1);
        Run("enter Bus FirstStop", "wait 2");
        // After two seconds in the zone the bar is about 0.6 full; the range allows for timing,
        // and the bus must still be free at this point.
        Assert.InRange(Get<Image>("fillingbar").fillAmount, 0.55f, 0.65f);
        Assert.False(Get<Rigidbody>("Bus").isKinematic);
        Run("wait 2");
        Assert.True(Get<Rigidbody>("Bus").isKinematic);
        Assert.False(Get<RCC_CarControllerV3>("Bus").canControl);
        for (int n = 0; n <= 4; n++)
            Assert.Equal(0, Scale("control" + n));
        Assert.False(Active("FirstStop"));
        Assert.False(Active("bar"));
        // Completed parking resets both the bar image and the game's parkingbar to zero.
        Assert.Equal(0, Get<Image>("fillingbar").fillAmount);
        Assert.Equal(0, Game.parkingbar);
    }

    [Fact]
    public void BoardingStageMovesTheLevelOnAStop()
    {
        Level(1);
        // These are turned off first so that the later assertion shows the stage change switching
        // them back on.
        Find("control9").SetActive(false);
        Find("control10").SetActive(false);
        Run("enter Bus FirstStop", "wait 4", "send Bus Animations");
        Assert.True(Get<SWS.splineMove>("passanger0").enabled);
        Assert.Equal("Walk", Get<Animation>("passanger0").playing);
        Assert.True(Active("cam0"));
        // The fade image is up 2.6 seconds after the boarding starts. A second later the stage has
        // moved on: count reads 2, the next stop is shown and the bus is handed back.
        Run("wait 2.6");
        Assert.True(Active("fadeImg"));
        Run("wait 1");
        Assert.Equal(2, Game.count);
        Assert.True(Active("stops0") && Active("drops0"));
        Assert.False(Active("passanger0"));
        Assert.Equal(1, Scale("control0"));
        Assert.Equal(1, Scale("control1"));
        Assert.True(Active("control5") && Active("control9") && Active("control10"));
        Assert.False(Active("fadeImg"));
        Assert.False(Get<Rigidbody>("Bus").isKinematic);
        Assert.True(Get<RCC_CarControllerV3>("Bus").canControl);

        // The second stage, at the stop just revealed, fades on the image again.
        Run("enter Bus stops0", "wait 4", "send Bus Animations", "wait 2.1");
        Assert.True(Active("fadeImg"));
        Run("wait 1");
        Assert.Equal(3, Game.count);
        Assert.True(Active("stops1"));
    }

    [Fact]
    public void LastStageShowsLevelCompleteASecondLater()
    {
        Level(1);
        // On level 1, count 3 is the last stage, so the Animations message wins the level instead
        // of moving on.
        Game.count = 3;
        // gamewin is set by 0.9 seconds, but the dialog only appears between 0.9 and 1.1 seconds.
        Run("send Bus Animations", "wait 0.9");
        Assert.True(Game.gamewin);
        Assert.False(Active("levelCompleteDialog"));
        Run("wait 0.2");
        Assert.True(Active("levelCompleteDialog"));
    }

    [Fact]
    public void StorySpriteShowsForFiveSeconds()
    {
        Level(13);
        Game.count = 3;
        // The scale is zeroed first so the test sees the story sprite grow to 1 on the stage
        // change and shrink back five seconds later.
        Find("drops2").transform.localScale = Vector3.zero;
        Run("send Bus Animations", "wait 2.5");
        Assert.Equal(4, Game.count);
        Assert.Equal(29, Get<tk2dSprite>("drops2").spriteId);
        Assert.Equal(1, Scale("drops2"));
        Run("wait 5");
        Assert.Equal(0, Scale("drops2"));
    }

    [Fact]
    public void FourHitsDestroyTheEnemyCar()
    {
        Level(1);
        // Three hits take the enemy health from 1 to 0.25, a quarter per hit, so the fourth
        // empties it.
        Run("hit EnemyCar Bus", "hit EnemyCar Bus", "hit EnemyCar Bus");
        Assert.Equal(0.25f, Get<Image>("fill").fillAmount);
        Assert.False(Active("fire"));
        Run("hit EnemyCar Bus");
        Assert.Equal(0, Get<Image>("fill").fillAmount);
        Assert.True(Active("fire"));
        Assert.False(Active("health"));
        for (int n = 0; n < 4; n++)
            Assert.True(Get<iTween>("trye" + n).isPaused);
        Assert.True(Get<SWS.splineMove>("EnemyCar").paused);
        Assert.Equal(1, Game.enemy);
        Assert.Equal("Untagged", Find("EnemyCar").tag);
        // The destroyed car is removed about five seconds after the fourth hit.
        Run("wait 4.9");
        Assert.False(Gone("EnemyCar"));
        Run("wait 0.2");
        Assert.True(Gone("EnemyCar"));
    }

    [Fact]
    public void CheckpointsFreezeThenMoveTheLevelOn()
    {
        Level(5);
        // Point0 freezes both the tractor and the cart; the checkpoint is then handled between 4.4
        // and 4.6 seconds later.
        Run("enter Tractor Point0");
        Assert.True(Get<Rigidbody>("Tractor").isKinematic && Get<Rigidbody>("Cart").isKinematic);
        Assert.True(Active("points3"));
        Assert.Equal(0, Scale("controls0"));
        Assert.False(Active("controls4"));
        Run("wait 4.4");
        Assert.Equal(0, Game.arrowcount);
        Run("wait 0.2");
        Assert.Equal(1, Game.arrowcount);
        Assert.True(Active("points4"));
        Assert.False(Active("points3"));
        Assert.False(Get<Rigidbody>("Tractor").isKinematic || Get<Rigidbody>("Cart").isKinematic);
        // The controls come back at scale 1.25, not 1.
        Assert.Equal(1.25f, Scale("controls0"));
        Assert.True(Active("controls4") && Active("controls5") && Active("controls6"));
        Run("enter Tractor Point1");
        Assert.True(Active("points5"));
        Run("wait 4.6");
        Assert.True(Active("levelCompleteDialog"));
        Assert.True(Game.gamewin);
    }

    [Fact]
    public void FinishEndsTheLevel()
    {
        Level(1);
        // The 'off' message to Finish ends the level, and the dialog opens within 0.3 seconds.
        Run("send Finish off");
        Assert.Equal(4.5f, Get<RCC_Camera>("controls5").TPSDistance);
        for (int n = 0; n < 4; n++)
            Assert.Equal(0, Scale("controls" + n));
        Assert.False(Active("controls4") || Active("controls6"));
        Assert.False(Get<MeshRenderer>("PauseBtn").enabled);
        Assert.False(Active("levelCompleteDialog"));
        Run("wait 0.3");
        Assert.True(Active("levelCompleteDialog"));
    }

    [Fact]
    public void SkyChangesAfter100SecondsThenEvery150()
    {
        // The skybox is cleared so that the first change is not confused with a skybox left by an
        // earlier test.
        RenderSettings.skybox = null;
        Level(1);
        Material[] skyboxes = Get<daynightrain>("Sky").skyboxes;
        Run("wait 99.8");
        Assert.Null(RenderSettings.skybox);
        Run("wait 0.2");
        // Indices 0 and 1 form one pair and 2 and 3 the other, with an odd index meaning rain. The
        // change 150 seconds later must pick the other pair; for example, index 1 (rain) is
        // followed by 2 or 3.
        int first = Array.IndexOf(skyboxes, RenderSettings.skybox);
        Assert.InRange(first, 0, 3);
        Assert.Equal(first % 2 == 1, Active("rain"));
        Run("wait 150");
        int second = Array.IndexOf(skyboxes, RenderSettings.skybox);
        Assert.NotEqual(first / 2, second / 2);
        Assert.Equal(second % 2 == 1, Active("rain"));
    }
}
