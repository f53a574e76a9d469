using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_005_level_param", "ボスのレベルパラメータを読み出す")]
public class boss_005_level_param : BossLevelParamLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public float atk1_action_wait;
        public float atk1_loop_wait;
        public float atk2_action_wait;
        public float atk2_add_action_loop;
        public float atk2_loop_wait;
        public float atk3_action_wait;
        public float atk3_charge_wait;
        public float atk3_loop_wait;
        public float atk4_action_wait;
        public float atk4_loop_wait;
        public float atk5_a_action_wait;
        public float atk5_a_loop_wait;
        public float atk5_b_action_wait;
        public float atk5_b_loop_wait;
        public float atk6_action_wait;
        public float atk6_loop_wait;
        public float down_time;
        public int[] feather_pattern;
    }

    public delegate void uScriptEventHandler(object sender, LogicEventArgs args);

    [FriendlyName("Out")]
    public event uScriptEventHandler Out;

    /// <summary>
    /// Reads each output from the boss's level row under the output's own name and hands them
    /// all over at once through Out. A name the row lacks gives 0.
    /// </summary>
    public void In([FriendlyName("bossBase", "")] BossBase bossBase)
    {
        var args = read<LogicEventArgs>(bossBase);
        if (Out != null)
        {
            Out(this, args);
        }
    }
}
