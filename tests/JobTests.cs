/*
 * xUnit tests that build a Scene with a starting nut count, feed it one named step per frame, and
 * match the text the final frame returns.
 */
using UnityEngine;
using Xunit;

public class JobTests
{
    Scene scene;

    /// <summary>
    /// xUnit runs this before every test, and the time scale and pause flag are static, so without
    /// this reset one test's pause would carry into the next.
    /// </summary>
    public JobTests() => (Time.timeScale, Stop.gameIsPaused) = (1, false);

    string Play(int nuts, params string[] lines)
    {
        scene = new Scene(nuts);
        var shown = "";
        foreach (var line in lines) shown = scene.Frame(line);
        return shown;
    }

    [Fact]
    public void StationMenuOpensWithEOnlyInItsZone()
    {
        Assert.EndsWith("timeScale 0 shown popUp menu", Play(0, "enter", "E"));
        Assert.EndsWith("timeScale 1 shown", Play(0, "enter", "E", "ResumeGame", "exit", "E"));
    }

    [Theory]
    [InlineData("IncreaseDamage", 5, 0, "damage 2")]
    [InlineData("FireRate", 50, 0, "firing 0.25")]
    [InlineData("FireRate", 200, 50, "firing 0.15")]
    [InlineData("IncreaseHealth", 5, 0, "health 4")]
    [InlineData("ReduceDashCooldown", 50, 0, "dash 0.9")]
    public void PurchasesStopAtTooFewNutsOrTheFireRateFloor(string button, int nuts, int left, string bought)
    {
        // The second row shows FireRate costs 50, so 200 nuts ending at 50 means the fourth press
        // was refused by the floor, not by cost.
        Assert.Matches($"nuts {left} counter {left} .*{bought} ", Play(nuts, "enter", "E", button, button, button, button));
    }

    [Fact]
    public void BossZoneShowsTheBossAndHidesItsPopUpWhenDead()
    {
        Assert.EndsWith("shown boss bossPopUp", Play(0, "boss"));
        Assert.EndsWith("shown boss", scene.Frame("dead"));
    }

    [Fact]
    public void EscapePausesAndResumes()
    {
        Assert.Contains("timeScale 0", Play(0, "Escape"));
        Assert.Contains("timeScale 1", scene.Frame("Escape"));
    }
}
