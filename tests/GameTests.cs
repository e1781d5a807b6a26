/*
 * Runs Program.Main once through the static constructor, then checks its recorded half-second
 * frames and the ad stub's request log against expected values. At turns seconds into a frame
 * index, seconds times two minus one, so 1.5 s reads Frames[2], the frame printed as 1.5s. Shakes
 * and Asked gather those values so that each test makes a single assertion.
 */
using System;
using System.Linq;
using UnityEngine;
using static Program;
using static UnityEngine.SceneManagement.SceneManager;
using static Xunit.Assert;
using Xunit;

// The start runs once, leaving "lv1" active; each job is checked at its events' seconds.
public class GameTests
{
    static GameTests() => Main();

    static (double shake, string tips, string scene) At(double seconds) => Frames[(int)(seconds * 2) - 1];
    static double[] Shakes(params double[] seconds) => [.. seconds.Select(s => At(s).shake)];
    static int Asked(ADSort sort, int index) => SDKManager.Instance.Requests.Count(r => r == (sort, index));

    [Fact]
    public void ButtonADKeepsTheClickAndAsksForAReward() => Equal((ClickType.T3, 1), (ButtonAD.m_Type, Asked(ADSort.REWARD, 101)));

    [Fact]
    public void LifeShowADAsksAtEachMoment() =>
        Equal([1, 2, 1, 2, 1], Enum.GetValues<LifeType>().Except([LifeType.UPDATE]).Select(type => Asked(ADSort.IMAGE, (int)type)));

    [Fact]
    public void LifeShowADOnUpdateAsksEveryADTimeAfterAFullOne() => Equal(3, Asked(ADSort.IMAGE, (int)LifeType.UPDATE));

    [Fact]
    public void LoadScenceLoadsTheLastSceneAfterWaitTime() => Equal(["Loading", "lv1"], new[] { At(0.5), At(1) }.Select(f => f.scene));

    [Fact]
    public void LoadScenceLoadsNothingWhenTheSceneIsActive()
    {
        var scene = GetActiveScene();
        new GameObject().AddComponent<LoadScence>();
        // Two one-second steps: the first runs Start and Update, and a coroutine wait is resumed
        // only once its time has passed.
        Engine.Step(1);
        Engine.Step(1);
        // Same compares references, and the stub's LoadScene always makes a new Scene record, so
        // even reloading the same name fails this check.
        Same(scene, GetActiveScene());
    }

    [Fact]
    public void ShakeOnKeyPressHitsFullThenFadesOut() => Equal([2, 1, 0], Shakes(1, 1.5, 2));

    [Fact]
    public void ShakeOnTriggerShakesOnlyWhileAPlayerIsInside() => Equal([0, 2, 0], Shakes(3, 4, 7));

    [Fact]
    public void ShakeByDistanceShakesHalfAtHalfTheDistance() => Equal([0, 1, 2], Shakes(7.5, 8, 9));

    [Fact]
    public void TIPShowsEachMessageNewestLastForASecondAndAHalf() => Equal(["a,b", "a,b", ""], new[] { At(0.5), At(1.5), At(2) }.Select(f => f.tips));
}
