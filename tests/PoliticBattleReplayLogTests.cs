using System;
using UnityEngine;
using Xunit;

// Recording a town battle for replay: PoliticBattleMonsterOperator keeps each command as a PoliticBattleReplayLog
// stamped with its frame, save() writes seed, last frame and logs (sent with finish*Battle), and the replay
// (PoliticMapLoader) reads them back with PoliticBattleReplayLogRecoder.loadBytes into a replay operator.
[Collection("engine")]
public class PoliticBattleReplayLogTests
{
    static byte[] RecordBattle()
    {
        EngineLoop.Reset();
        var op = new PoliticBattleMonsterOperator();
        op.monsterRandSeed = 4242;
        op.play();
        op.update(); op.update();
        op.addActiveActLog(77, 3, new summonMonsterStatus { MonsterId = "m_dragon", Level = 9 }, 150);
        op.update(); op.update(); op.update();
        op.addMonsterDestroyLog(5);
        op.update();
        var attacker = new GameObject("attacker").AddComponent<PoliticMonster>();
        attacker.mapMonsterId_ = 8;
        var gate = new GameObject("gate").AddComponent<PoliticBuilding>();
        gate.MapShortId = 21;
        op.addMonsterSetStateWithPoliticTarget(PoliticBattleReplayLog.CommandType.stateAttack, attacker, gate, 2);
        Vector2 blownTo = new Vector2(1.5f, -2.25f);
        op.addMonsterSetState(PoliticBattleReplayLog.CommandType.stateBlown, attacker, 30, ref blownTo);
        return op.save();
    }

    [Fact]
    public void SavedBattleReadsBackInOrderWithItsFramesAndContents()
    {
        var recoder = new PoliticBattleReplayLogRecoder();
        Assert.True(recoder.loadBytes(RecordBattle()));
        Assert.Equal(4242u, recoder.RandomSeed);
        Assert.Equal(6, recoder.EndFrame);

        // The replay starts on a fresh map (the recording's units and their map are gone).
        EngineLoop.Reset();
        var replay = new PoliticBattleMonsterOperator(recoder);
        Assert.Equal(4242L, replay.monsterRandSeed);
        var logs = replay.ReplayLog;
        Assert.Equal(new[] { 2, 5, 6, 6 }, logs.ConvertAll(l => l.frame_).ToArray());
        Assert.Equal(new[] { PoliticBattleReplayLog.CommandType.activeAct, PoliticBattleReplayLog.CommandType.destroyMonster,
            PoliticBattleReplayLog.CommandType.stateAttack, PoliticBattleReplayLog.CommandType.stateBlown },
            logs.ConvertAll(l => (PoliticBattleReplayLog.CommandType)l.commandType_).ToArray());

        Assert.Equal(new object[] { 77, 3, "m_dragon", 9, 150 },
            new object[] { logs[0].viewerId_, logs[0].slotId_, logs[0].monsterId_, logs[0].level_, logs[0].value_ });
        Assert.Equal(5, logs[1].mapMonsterId_);
        // A building target: no target monster (-1), so findPoliticTargetFromLog looks the building up by short id.
        Assert.Equal(new[] { 8, -1, 21, 2 },
            new[] { logs[2].mapMonsterId_, logs[2].targetMapMonsterId_, logs[2].targetBuildingId_, logs[2].targetPointId_ });
        Assert.Equal(new object[] { 8, 30, new Vector2(1.5f, -2.25f) }, new object[] { logs[3].mapMonsterId_, logs[3].value_, logs[3].position_ });
    }

    [Fact]
    public void MissingOrCutReplayIsRefusedAndLeavesNoLogs()
    {
        byte[] saved = RecordBattle();
        var recoder = new PoliticBattleReplayLogRecoder();
        Assert.False(recoder.loadBytes(null));
        Assert.False(recoder.loadBytes(new byte[0]));
        Assert.True(recoder.loadBytes(saved));
        // A log cut short: the loader must go back to the own map, not play half a battle.
        Assert.False(recoder.loadBytes(new ArraySegment<byte>(saved, 0, saved.Length - 3).ToArray()));
        Assert.Empty(recoder.Logs);
    }
}
