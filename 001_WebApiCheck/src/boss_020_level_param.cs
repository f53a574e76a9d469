using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_020_level_param", "ボスのレベルパラメータを読み出す")]
public class boss_020_level_param : BossLevelParamLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public float atk01_chg_time;
        public float atk01_wait_time;
        public float atk03_chg_time;
        public float atk03_wait_time;
        public float atk04_chg_time;
        public float atk04_wait_time;
        public float atk05_chg_time;
        public float atk05_wait_time;
        public bool IsHardMode;
        public float down_time;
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
