using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_016_level_param", "ボスのレベルパラメータを読み出す")]
public class boss_016_level_param : BossLevelParamLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public float atk4_act_wait;
        public float atk3_act_wait;
        public float tornedo_wait_time;
        public int lucky_dmg;
        public float down_time;
        public float two_swords_loop;
        public float atk_chg_loop;
        public float swords_wait;
        public float atk2_act_wait;
        public float atk1_act_wait;
    }

    public delegate void uScriptEventHandler(object sender, LogicEventArgs args);

    [FriendlyName("Out")]
    public event uScriptEventHandler Out;

    /// <summary>
    /// Reads each output from the boss's level row under the output's own name and hands them
    /// all over at once through Out. A name the row lacks gives 0.
    /// </summary>
    public void In([FriendlyName("BossBase", "")] BossBase BossBase)
    {
        var args = read<LogicEventArgs>(BossBase);
        if (Out != null)
        {
            Out(this, args);
        }
    }
}
