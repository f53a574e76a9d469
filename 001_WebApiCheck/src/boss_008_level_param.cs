using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_008_level_param", "ボスのレベルパラメータを読み出す")]
public class boss_008_level_param : BossLevelParamLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public float head_atk_action_wait;
        public float spatk_loop_wait;
        public float head_atk_loop_wait;
        public float down_time;
        public float hand_reborn_time;
        public float hand_reborn_life;
        public float rot_speed;
        public float hard_mode;
        public float Rhand_atk2_loop_wait;
        public float Rhand_atk2_action_wait;
        public float Rhand_atk1_action_wait;
        public float Rhand_atk1_loop_wait;
        public float Lhand_atk1_loop_wait;
        public float Lhand_atk2_loop_wait;
        public float spatk_action_wait;
        public float Lhand_atk1_action_wait;
        public float Lhand_atk2_action_wait;
    }

    public delegate void uScriptEventHandler(object sender, LogicEventArgs args);

    [FriendlyName("Out")]
    public event uScriptEventHandler Out;

    /// <summary>
    /// Reads each output from the boss's level row under the output's own name and hands them
    /// all over at once through Out. A name the row lacks gives 0.
    /// </summary>
    public void In([FriendlyName("bossBase_body", "")] BossBase bossBase_body)
    {
        var args = read<LogicEventArgs>(bossBase_body);
        if (Out != null)
        {
            Out(this, args);
        }
    }
}
