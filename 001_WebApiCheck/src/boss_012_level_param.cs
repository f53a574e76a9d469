using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_012_level_param", "ボスのレベルパラメータを読み出す")]
public class boss_012_level_param : BossLevelParamLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public float ai_level2;
        public float special_chg_time;
        public float anti_dragon_time;
        public float special_chg_short;
        public float down_time;
        public float atk3_chg;
        public float atk1_chg;
        public float idle1_atk_wait;
        public float atk5_chg;
        public float atk4_chg;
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
