using UnityEngine;
using Xunit;

// The boss graphs' (boss_005_logic, boss_008_body_logic) interruptions on the boss object: a "stop" raised on
// the boss (Rise Interruption, as on a break or knock-down) ends a running Delay Fixed through Stopped.
[Collection("engine")]
public class BossInterruptionTests
{
    [Fact]
    public void StopRaisedOnTheBossCutsARunningFixedDelay()
    {
        EngineLoop.Reset();
        var boss = new GameObject("BossBase (BossBase)");
        boss.AddComponent<uScriptInterruptionHub>();
        var delay = new uScript_DelayFixed();
        var rise = new uScript_RiseInterruption();
        delay.SetParent(boss);
        rise.SetParent(boss);
        string[] stopSignals = { "stop", "coop_stop" };

        // Uninterrupted: AfterDelay on the step that uses up Duration, then the graph stops driving it.
        delay.In(2.5f * Time.fixedDeltaTime, false, stopSignals);
        Assert.True(delay.Immediate);
        Assert.True(delay.DrivenDelay() && !delay.AfterDelay);
        Assert.True(delay.DrivenDelay() && !delay.AfterDelay);
        Assert.True(delay.DrivenDelay() && delay.AfterDelay && !delay.Stopped);
        Assert.False(delay.DrivenDelay());

        // A signal it does not list leaves it running; a listed one ends it, reported on the next step.
        delay.In(2.5f * Time.fixedDeltaTime, false, stopSignals);
        Assert.True(delay.DrivenDelay());
        rise.Rise(null, "attack");
        Assert.True(delay.DrivenDelay() && !delay.Stopped && !delay.AfterDelay);
        rise.Rise(null, "stop");
        Assert.False(delay.Stopped);
        Assert.True(delay.DrivenDelay() && delay.Stopped && !delay.AfterDelay);
        Assert.False(delay.DrivenDelay() || delay.AfterDelay);
    }
}
