using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_021_level_param", "ボスのレベルパラメータを読み出す")]
public class boss_021_level_param : uScriptLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public float atk01_chg_time;
        public float atk01R_chg_time;
        public float atk01L_chg_time;
        public float atk02_chg_time;
        public float atk03_chg_time;
        public float atk05_chg_time;
        public int atk05_max_count;
        public float atk05_end_wait_time;
        public int WindblowPer_OnArm;
        public int WindblowPer_OnFoot;
        public float action_end_wait_time;
        public float down_time;
        public int difficulty_easy;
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
        args.atk01_chg_time = p.ContainsKey("atk01_chg_time") ? p.getFloat("atk01_chg_time") : 0;
        args.atk01R_chg_time = p.ContainsKey("atk01R_chg_time") ? p.getFloat("atk01R_chg_time") : 0;
        args.atk01L_chg_time = p.ContainsKey("atk01L_chg_time") ? p.getFloat("atk01L_chg_time") : 0;
        args.atk02_chg_time = p.ContainsKey("atk02_chg_time") ? p.getFloat("atk02_chg_time") : 0;
        args.atk03_chg_time = p.ContainsKey("atk03_chg_time") ? p.getFloat("atk03_chg_time") : 0;
        args.atk05_chg_time = p.ContainsKey("atk05_chg_time") ? p.getFloat("atk05_chg_time") : 0;
        args.atk05_max_count = p.ContainsKey("atk05_max_count") ? p.getInt("atk05_max_count") : 0;
        args.atk05_end_wait_time = p.ContainsKey("atk05_end_wait_time") ? p.getFloat("atk05_end_wait_time") : 0;
        args.WindblowPer_OnArm = p.ContainsKey("WindblowPer_OnArm") ? p.getInt("WindblowPer_OnArm") : 0;
        args.WindblowPer_OnFoot = p.ContainsKey("WindblowPer_OnFoot") ? p.getInt("WindblowPer_OnFoot") : 0;
        args.action_end_wait_time = p.ContainsKey("action_end_wait_time") ? p.getFloat("action_end_wait_time") : 0;
        args.down_time = p.ContainsKey("down_time") ? p.getFloat("down_time") : 0;
        args.difficulty_easy = p.ContainsKey("difficulty_easy") ? p.getInt("difficulty_easy") : 0;
        if (Out != null)
        {
            Out(this, args);
        }
    }
}
