using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_021_level_param", "ボスのレベルパラメータを読み出す")]
public class boss_021_level_param : BossLevelParamLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public float atk01_chg_time;
        public float atk01R_chg_time;
        public float atk01L_chg_time;
        public float atk02_chg_time;
        public float atk03_chg_time;
        public float atk05_chg_time;
        public int atk05_max_count;
        public float atk05_end_wait_time;
        public int WindblowPer_OnArm;
        public int WindblowPer_OnFoot;
        public float action_end_wait_time;
        public float down_time;
        public int difficulty_easy;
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
