using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("BossMoveBackEasyEaseInOut", "ボスを後ろへゆっくり動かし始め、ゆっくり止める")]
public class BossMoveBackEasyEaseInOut : BossMoveEasyEaseInOut
{
    /// <summary>
    /// Moves the boss MoveLength backward against its facing in Time seconds, slow at both ends. Immediate fires at once, Finished on arrival.
    /// </summary>
    public void In(BossBase bossBase, float MoveLength, float Time)
    {
        base.In(bossBase, -MoveLength, Time);
    }
}
