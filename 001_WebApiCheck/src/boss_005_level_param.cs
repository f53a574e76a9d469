using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_005_level_param", "ボスのレベルパラメータを読み出す")]
public class boss_005_level_param : uScriptLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public float atk1_action_wait;
        public float atk1_loop_wait;
        public float atk2_action_wait;
        public float atk2_add_action_loop;
        public float atk2_loop_wait;
        public float atk3_action_wait;
        public float atk3_charge_wait;
        public float atk3_loop_wait;
        public float atk4_action_wait;
        public float atk4_loop_wait;
        public float atk5_a_action_wait;
        public float atk5_a_loop_wait;
        public float atk5_b_action_wait;
        public float atk5_b_loop_wait;
        public float atk6_action_wait;
        public float atk6_loop_wait;
        public float down_time;
        public int[] feather_pattern;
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
    public void In([FriendlyName("bossBase", "")] BossBase bossBase)
    {
        var p = (bossBase.BossBehavior as BossBehaviorMecanimBase).LevelParams;
        var args = new LogicEventArgs();
        args.atk1_action_wait = p.ContainsKey("atk1_action_wait") ? p.getFloat("atk1_action_wait") : 0;
        args.atk1_loop_wait = p.ContainsKey("atk1_loop_wait") ? p.getFloat("atk1_loop_wait") : 0;
        args.atk2_action_wait = p.ContainsKey("atk2_action_wait") ? p.getFloat("atk2_action_wait") : 0;
        args.atk2_add_action_loop = p.ContainsKey("atk2_add_action_loop") ? p.getFloat("atk2_add_action_loop") : 0;
        args.atk2_loop_wait = p.ContainsKey("atk2_loop_wait") ? p.getFloat("atk2_loop_wait") : 0;
        args.atk3_action_wait = p.ContainsKey("atk3_action_wait") ? p.getFloat("atk3_action_wait") : 0;
        args.atk3_charge_wait = p.ContainsKey("atk3_charge_wait") ? p.getFloat("atk3_charge_wait") : 0;
        args.atk3_loop_wait = p.ContainsKey("atk3_loop_wait") ? p.getFloat("atk3_loop_wait") : 0;
        args.atk4_action_wait = p.ContainsKey("atk4_action_wait") ? p.getFloat("atk4_action_wait") : 0;
        args.atk4_loop_wait = p.ContainsKey("atk4_loop_wait") ? p.getFloat("atk4_loop_wait") : 0;
        args.atk5_a_action_wait = p.ContainsKey("atk5_a_action_wait") ? p.getFloat("atk5_a_action_wait") : 0;
        args.atk5_a_loop_wait = p.ContainsKey("atk5_a_loop_wait") ? p.getFloat("atk5_a_loop_wait") : 0;
        args.atk5_b_action_wait = p.ContainsKey("atk5_b_action_wait") ? p.getFloat("atk5_b_action_wait") : 0;
        args.atk5_b_loop_wait = p.ContainsKey("atk5_b_loop_wait") ? p.getFloat("atk5_b_loop_wait") : 0;
        args.atk6_action_wait = p.ContainsKey("atk6_action_wait") ? p.getFloat("atk6_action_wait") : 0;
        args.atk6_loop_wait = p.ContainsKey("atk6_loop_wait") ? p.getFloat("atk6_loop_wait") : 0;
        args.down_time = p.ContainsKey("down_time") ? p.getFloat("down_time") : 0;
        args.feather_pattern = p.ContainsKey("feather_pattern") ? p.getIntList("feather_pattern") : null;
        if (Out != null)
        {
            Out(this, args);
        }
    }
}
