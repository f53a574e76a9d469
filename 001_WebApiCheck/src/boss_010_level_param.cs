using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_010_level_param", "ボスのレベルパラメータを読み出す")]
public class boss_010_level_param : uScriptLogic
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
        args.seed_time = p.ContainsKey("seed_time") ? p.getFloat("seed_time") : 0;
        args.ai_level = p.ContainsKey("ai_level") ? p.getFloat("ai_level") : 0;
        args.down_time = p.ContainsKey("down_time") ? p.getFloat("down_time") : 0;
        args.atk_press_loop = p.ContainsKey("atk_press_loop") ? p.getFloat("atk_press_loop") : 0;
        args.atk_arm_loop = p.ContainsKey("atk_arm_loop") ? p.getFloat("atk_arm_loop") : 0;
        args.special_loop = p.ContainsKey("special_loop") ? p.getFloat("special_loop") : 0;
        args.atk_rote_loop = p.ContainsKey("atk_rote_loop") ? p.getFloat("atk_rote_loop") : 0;
        if (Out != null)
        {
            Out(this, args);
        }
    }
}
