using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_012_level_param", "ボスのレベルパラメータを読み出す")]
public class boss_012_level_param : uScriptLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public float ai_level2;
        public float special_chg_time;
        public float anti_dragon_time;
        public float special_chg_short;
        public float down_time;
        public float atk3_chg;
        public float atk1_chg;
        public float idle1_atk_wait;
        public float atk5_chg;
        public float atk4_chg;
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
        args.ai_level2 = p.ContainsKey("ai_level2") ? p.getFloat("ai_level2") : 0;
        args.special_chg_time = p.ContainsKey("special_chg_time") ? p.getFloat("special_chg_time") : 0;
        args.anti_dragon_time = p.ContainsKey("anti_dragon_time") ? p.getFloat("anti_dragon_time") : 0;
        args.special_chg_short = p.ContainsKey("special_chg_short") ? p.getFloat("special_chg_short") : 0;
        args.down_time = p.ContainsKey("down_time") ? p.getFloat("down_time") : 0;
        args.atk3_chg = p.ContainsKey("atk3_chg") ? p.getFloat("atk3_chg") : 0;
        args.atk1_chg = p.ContainsKey("atk1_chg") ? p.getFloat("atk1_chg") : 0;
        args.idle1_atk_wait = p.ContainsKey("idle1_atk_wait") ? p.getFloat("idle1_atk_wait") : 0;
        args.atk5_chg = p.ContainsKey("atk5_chg") ? p.getFloat("atk5_chg") : 0;
        args.atk4_chg = p.ContainsKey("atk4_chg") ? p.getFloat("atk4_chg") : 0;
        if (Out != null)
        {
            Out(this, args);
        }
    }
}
