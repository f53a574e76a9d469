using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_018_level_param", "ボスのレベルパラメータを読み出す")]
public class boss_018_level_param : BossLevelParamLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public float atk01_wait_time;
        public float atk02_wait_time;
        public float dmg_time;
        public float atk04_wait_time;
        public float atk05_wait_time;
        public float atk03_wait_time;
        public int cancel_dmg;
        public float atk05_chg_time_a;
        public float atk02_chg_time;
        public float atk03_chg_time;
        public float atk03_down_time;
        public float atk01_chg_time;
        public float atk04_chg_time;
        public float atk05_chg_time_b;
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
