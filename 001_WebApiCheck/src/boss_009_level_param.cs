using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_009_level_param", "ボスのレベルパラメータを読み出す")]
public class boss_009_level_param : uScriptLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public float down_time;
        public float atk6_act_wait;
        public float special_chg_time;
        public float anti_dragon_time;
        public float ai_level2;
        public float atk5_chg_time;
        public float atk2_chg_time;
        public float atk2_act_wait;
        public float atk1_act_wait;
        public float atk5_act_wait;
        public float atk4_act_wait;
        public float atk3_act_wait;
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
    public void In([FriendlyName("BossBase", "")] BossBase BossBase)
    {
        var p = (BossBase.BossBehavior as BossBehaviorMecanimBase).LevelParams;
        var args = new LogicEventArgs();
        args.down_time = p.ContainsKey("down_time") ? p.getFloat("down_time") : 0;
        args.atk6_act_wait = p.ContainsKey("atk6_act_wait") ? p.getFloat("atk6_act_wait") : 0;
        args.special_chg_time = p.ContainsKey("special_chg_time") ? p.getFloat("special_chg_time") : 0;
        args.anti_dragon_time = p.ContainsKey("anti_dragon_time") ? p.getFloat("anti_dragon_time") : 0;
        args.ai_level2 = p.ContainsKey("ai_level2") ? p.getFloat("ai_level2") : 0;
        args.atk5_chg_time = p.ContainsKey("atk5_chg_time") ? p.getFloat("atk5_chg_time") : 0;
        args.atk2_chg_time = p.ContainsKey("atk2_chg_time") ? p.getFloat("atk2_chg_time") : 0;
        args.atk2_act_wait = p.ContainsKey("atk2_act_wait") ? p.getFloat("atk2_act_wait") : 0;
        args.atk1_act_wait = p.ContainsKey("atk1_act_wait") ? p.getFloat("atk1_act_wait") : 0;
        args.atk5_act_wait = p.ContainsKey("atk5_act_wait") ? p.getFloat("atk5_act_wait") : 0;
        args.atk4_act_wait = p.ContainsKey("atk4_act_wait") ? p.getFloat("atk4_act_wait") : 0;
        args.atk3_act_wait = p.ContainsKey("atk3_act_wait") ? p.getFloat("atk3_act_wait") : 0;
        if (Out != null)
        {
            Out(this, args);
        }
    }
}
