/*
 * Checks the built level end to end: each test gets a fresh Engine and level, stores values
 * through SavedData or sets fields with Engine.Set, advances 0.1-second frames, then reads HUD
 * texts, script getters or Engine.Objects. Saving before the first frame matters because scripts
 * such as AmmoManager read saved values in Start, which runs only on the first Engine.Step.
 */
using UnityEngine;
using UnityEngine.Rendering.Universal;
using Xunit;

public class LevelTests
{
    private readonly Level level;
    private readonly SavedData savedData;

    public LevelTests()
    {
        // xUnit makes a new instance per test while engine state is static, so Reset clears
        // objects, pending destroys, started scripts, the clock and the stub PlayerPrefs before
        // each build.
        Engine.Reset();
        level = Level.Build();
        savedData = level.Game.GetComponent<SavedData>();
    }

    private static void Frames(int count)
    {
        for (var i = 0; i < count; i++)
        {
            Engine.Step(0.1f);
        }
    }

    [Fact]
    public void LifeHudShowsSavedLife()
    {
        savedData.SavePlayerData(5, 0);
        Frames(1);
        Assert.Equal("x 5", level.Life.text);
    }

    [Fact]
    public void AmmoHudShowsSavedAmmo()
    {
        savedData.SavePlayerData(3, 7);
        Frames(1);
        Assert.Equal("x 7", level.Ammo.text);
    }

    [Fact]
    public void ScoreHudPadsFollowsAndCapsSavedTotal()
    {
        savedData.SavePlayerTotalScore(1234);
        Frames(1);
        Assert.Equal("000001234", level.Score.text);
        savedData.SavePlayerTotalScore(1000000000);
        // ScoreManager caches its score, so after the first frame a new saved total shows only
        // once it is reread; 1000000000 needs ten digits, and the HUD is expected to cap it at
        // nine nines.
        level.Game.GetComponent<ScoreManager>().UpdateScoreFromSave();
        Frames(1);
        Assert.Equal("999999999", level.Score.text);
    }

    [Fact]
    public void TimerCountsDownFromChronoCappedAt999()
    {
        var timerManager = level.Game.GetComponent<TimerManager>();
        Engine.Set(timerManager, "chrono", 1500);
        Frames(25);
        Assert.Equal(997, timerManager.GetRemainingTime());
        Assert.Equal(999, timerManager.GetLevelTime());
    }

    [Fact]
    public void TimerHudFollowsRemainingTime()
    {
        Frames(15);
        Assert.Equal("399", level.Timer.text);
    }

    [Fact]
    public void ProjectileKillsEnemiesPassesPlayerAndGoesTwoSecondsLater()
    {
        var first = level.FirstProjectile;
        first.SendMessage("OnTriggerEnter2D", level.Player.GetComponent<Collider2D>());
        Frames(1);
        Assert.True(first.GetComponent<CircleCollider2D>().enabled);
        first.SendMessage("OnTriggerEnter2D", level.Slime.GetComponent<Collider2D>());
        // The slime hit lands at 0.1 s, and this step takes the clock to 2.0, where the projectile
        // must still exist. The next 0.2 s takes it to 2.2, where it must be gone, bracketing the
        // two-second delay.
        Engine.Step(1.9f);
        Assert.DoesNotContain(level.Slime, Engine.Objects);
        Assert.False(first.GetComponent<CircleCollider2D>().enabled);
        Assert.False(first.GetComponent<SpriteRenderer>().enabled);
        Assert.False(first.GetComponentInChildren<Light2D>().enabled);
        Assert.Contains(first, Engine.Objects);
        Engine.Step(0.2f);
        Assert.DoesNotContain(first, Engine.Objects);

        var second = level.SecondProjectile;
        second.SendMessage("OnTriggerEnter2D", level.Bat.GetComponent<Collider2D>());
        Frames(1);
        Assert.DoesNotContain(level.Bat, Engine.Objects);
        Assert.False(second.GetComponent<CircleCollider2D>().enabled);
    }

    [Fact]
    public void SavedDataReadsBackByLevelOrNameAndResets()
    {
        Assert.Equal(3, savedData.GetPlayerLife());
        Assert.Equal(0, savedData.GetPlayerAmmo());
        // The two numbers appear in reverse order in the name: arguments 2, 1 match Level_1_2, and
        // Level_3_4 matches 4, 3.
        savedData.SaveLevelScore(500, 2, 1);
        savedData.SaveTimeToCompleteLevel(120, 2, 1);
        Assert.Equal(500, savedData.GetLevelScore("Level_1_2"));
        Assert.Equal(120, savedData.GetTimeToCompleteLevel("Level_1_2"));
        savedData.SaveLevelScore(700, "Level_3_4");
        savedData.SaveTimeToCompleteLevel(90, "Level_3_4");
        Assert.Equal(700, savedData.GetLevelScore(4, 3));
        Assert.Equal(90, savedData.GetTimeToCompleteLevel(4, 3));
        savedData.ResetData();
        Assert.Equal(0, savedData.GetLevelScore(2, 1));
    }
}
