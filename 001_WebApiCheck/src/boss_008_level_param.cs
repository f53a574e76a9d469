using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_008_level_param", "ボスのレベルパラメータを読み出す")]
public class boss_008_level_param : uScriptLogic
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

    public void Awake()
    {
    }

    public void Start()
    {
    }

    public void OnEnable()
    {
    }

    public void OnDisable()
    {
    }

    public void Update()
    {
    }

    public void OnDestroy()
    {
    }

    public override void SetParent(GameObject g)
    {
        base.SetParent(g);
    }

    /// <summary>
    /// Reads each output from the boss's level row under the output's own name and hands them
    /// all over at once through Out. A name the row lacks gives 0.
    /// </summary>
    public void In([FriendlyName("bossBase_body", "")] BossBase bossBase_body)
    {
        var p = (bossBase_body.BossBehavior as BossBehaviorMecanimBase).LevelParams;
        var args = new LogicEventArgs();
        args.head_atk_action_wait = p.ContainsKey("head_atk_action_wait") ? p.getFloat("head_atk_action_wait") : 0;
        args.spatk_loop_wait = p.ContainsKey("spatk_loop_wait") ? p.getFloat("spatk_loop_wait") : 0;
        args.head_atk_loop_wait = p.ContainsKey("head_atk_loop_wait") ? p.getFloat("head_atk_loop_wait") : 0;
        args.down_time = p.ContainsKey("down_time") ? p.getFloat("down_time") : 0;
        args.hand_reborn_time = p.ContainsKey("hand_reborn_time") ? p.getFloat("hand_reborn_time") : 0;
        args.hand_reborn_life = p.ContainsKey("hand_reborn_life") ? p.getFloat("hand_reborn_life") : 0;
        args.rot_speed = p.ContainsKey("rot_speed") ? p.getFloat("rot_speed") : 0;
        args.hard_mode = p.ContainsKey("hard_mode") ? p.getFloat("hard_mode") : 0;
        args.Rhand_atk2_loop_wait = p.ContainsKey("Rhand_atk2_loop_wait") ? p.getFloat("Rhand_atk2_loop_wait") : 0;
        args.Rhand_atk2_action_wait = p.ContainsKey("Rhand_atk2_action_wait") ? p.getFloat("Rhand_atk2_action_wait") : 0;
        args.Rhand_atk1_action_wait = p.ContainsKey("Rhand_atk1_action_wait") ? p.getFloat("Rhand_atk1_action_wait") : 0;
        args.Rhand_atk1_loop_wait = p.ContainsKey("Rhand_atk1_loop_wait") ? p.getFloat("Rhand_atk1_loop_wait") : 0;
        args.Lhand_atk1_loop_wait = p.ContainsKey("Lhand_atk1_loop_wait") ? p.getFloat("Lhand_atk1_loop_wait") : 0;
        args.Lhand_atk2_loop_wait = p.ContainsKey("Lhand_atk2_loop_wait") ? p.getFloat("Lhand_atk2_loop_wait") : 0;
        args.spatk_action_wait = p.ContainsKey("spatk_action_wait") ? p.getFloat("spatk_action_wait") : 0;
        args.Lhand_atk1_action_wait = p.ContainsKey("Lhand_atk1_action_wait") ? p.getFloat("Lhand_atk1_action_wait") : 0;
        args.Lhand_atk2_action_wait = p.ContainsKey("Lhand_atk2_action_wait") ? p.getFloat("Lhand_atk2_action_wait") : 0;
        if (Out != null)
        {
            Out(this, args);
        }
    }
}
