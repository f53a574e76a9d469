using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_013_level_param", "ボスのレベルパラメータを読み出す")]
public class boss_013_level_param : uScriptLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public float atk2_act_wait;
        public float atk1_act_wait;
        public float atk3_act_wait;
        public float atk6_act_wait;
        public float mega_flag;
        public float atk4_act_wait;
        public float atk5_act_wait;
        public float discharge_loop;
        public float rod_time;
        public float tail_loop;
        public float side_loop;
        public float lighting_rod_loop;
        public float down_time;
        public float ai_level2;
        public float lighting_rod_act_time;
        public float absorption_loop;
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
        args.atk2_act_wait = p.ContainsKey("atk2_act_wait") ? p.getFloat("atk2_act_wait") : 0;
        args.atk1_act_wait = p.ContainsKey("atk1_act_wait") ? p.getFloat("atk1_act_wait") : 0;
        args.atk3_act_wait = p.ContainsKey("atk3_act_wait") ? p.getFloat("atk3_act_wait") : 0;
        args.atk6_act_wait = p.ContainsKey("atk6_act_wait") ? p.getFloat("atk6_act_wait") : 0;
        args.mega_flag = p.ContainsKey("mega_flag") ? p.getFloat("mega_flag") : 0;
        args.atk4_act_wait = p.ContainsKey("atk4_act_wait") ? p.getFloat("atk4_act_wait") : 0;
        args.atk5_act_wait = p.ContainsKey("atk5_act_wait") ? p.getFloat("atk5_act_wait") : 0;
        args.discharge_loop = p.ContainsKey("discharge_loop") ? p.getFloat("discharge_loop") : 0;
        args.rod_time = p.ContainsKey("rod_time") ? p.getFloat("rod_time") : 0;
        args.tail_loop = p.ContainsKey("tail_loop") ? p.getFloat("tail_loop") : 0;
        args.side_loop = p.ContainsKey("side_loop") ? p.getFloat("side_loop") : 0;
        args.lighting_rod_loop = p.ContainsKey("lighting_rod_loop") ? p.getFloat("lighting_rod_loop") : 0;
        args.down_time = p.ContainsKey("down_time") ? p.getFloat("down_time") : 0;
        args.ai_level2 = p.ContainsKey("ai_level2") ? p.getFloat("ai_level2") : 0;
        args.lighting_rod_act_time = p.ContainsKey("lighting_rod_act_time") ? p.getFloat("lighting_rod_act_time") : 0;
        args.absorption_loop = p.ContainsKey("absorption_loop") ? p.getFloat("absorption_loop") : 0;
        if (Out != null)
        {
            Out(this, args);
        }
    }
}
