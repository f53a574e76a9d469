using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_011_level_param", "ボスのレベルパラメータを読み出す")]
public class boss_011_level_param : BossLevelParamLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public float chg_time;
        public float atk_wait;
        public float ai_level_2;
        public float element;
        public float tail_loop_wait;
        public float Rarm_loop_wait;
        public float Larm_loop_wait;
        public float down_time;
        public float special_loop_wait;
        public float breath_loop_wait;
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
