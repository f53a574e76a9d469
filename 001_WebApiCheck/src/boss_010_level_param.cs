using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_010_level_param", "ボスのレベルパラメータを読み出す")]
public class boss_010_level_param : BossLevelParamLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public float seed_time;
        public float ai_level;
        public float down_time;
        public float atk_press_loop;
        public float atk_arm_loop;
        public float special_loop;
        public float atk_rote_loop;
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
