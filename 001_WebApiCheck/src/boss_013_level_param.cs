using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_013_level_param", "ボスのレベルパラメータを読み出す")]
public class boss_013_level_param : BossLevelParamLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public float atk2_act_wait;
        public float atk1_act_wait;
        public float atk3_act_wait;
        public float atk6_act_wait;
        public float mega_flag;
        public float atk4_act_wait;
        public float atk5_act_wait;
        public float discharge_loop;
        public float rod_time;
        public float tail_loop;
        public float side_loop;
        public float lighting_rod_loop;
        public float down_time;
        public float ai_level2;
        public float lighting_rod_act_time;
        public float absorption_loop;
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
