using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_011_level_param", "ボスのレベルパラメータを読み出す")]
public class boss_011_level_param : uScriptLogic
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
        args.chg_time = p.ContainsKey("chg_time") ? p.getFloat("chg_time") : 0;
        args.atk_wait = p.ContainsKey("atk_wait") ? p.getFloat("atk_wait") : 0;
        args.ai_level_2 = p.ContainsKey("ai_level_2") ? p.getFloat("ai_level_2") : 0;
        args.element = p.ContainsKey("element") ? p.getFloat("element") : 0;
        args.tail_loop_wait = p.ContainsKey("tail_loop_wait") ? p.getFloat("tail_loop_wait") : 0;
        args.Rarm_loop_wait = p.ContainsKey("Rarm_loop_wait") ? p.getFloat("Rarm_loop_wait") : 0;
        args.Larm_loop_wait = p.ContainsKey("Larm_loop_wait") ? p.getFloat("Larm_loop_wait") : 0;
        args.down_time = p.ContainsKey("down_time") ? p.getFloat("down_time") : 0;
        args.special_loop_wait = p.ContainsKey("special_loop_wait") ? p.getFloat("special_loop_wait") : 0;
        args.breath_loop_wait = p.ContainsKey("breath_loop_wait") ? p.getFloat("breath_loop_wait") : 0;
        if (Out != null)
        {
            Out(this, args);
        }
    }
}
