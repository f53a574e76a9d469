using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_018_level_param", "ボスのレベルパラメータを読み出す")]
public class boss_018_level_param : uScriptLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public float atk01_wait_time;
        public float atk02_wait_time;
        public float dmg_time;
        public float atk04_wait_time;
        public float atk05_wait_time;
        public float atk03_wait_time;
        public int cancel_dmg;
        public float atk05_chg_time_a;
        public float atk02_chg_time;
        public float atk03_chg_time;
        public float atk03_down_time;
        public float atk01_chg_time;
        public float atk04_chg_time;
        public float atk05_chg_time_b;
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
        args.atk01_wait_time = p.ContainsKey("atk01_wait_time") ? p.getFloat("atk01_wait_time") : 0;
        args.atk02_wait_time = p.ContainsKey("atk02_wait_time") ? p.getFloat("atk02_wait_time") : 0;
        args.dmg_time = p.ContainsKey("dmg_time") ? p.getFloat("dmg_time") : 0;
        args.atk04_wait_time = p.ContainsKey("atk04_wait_time") ? p.getFloat("atk04_wait_time") : 0;
        args.atk05_wait_time = p.ContainsKey("atk05_wait_time") ? p.getFloat("atk05_wait_time") : 0;
        args.atk03_wait_time = p.ContainsKey("atk03_wait_time") ? p.getFloat("atk03_wait_time") : 0;
        args.cancel_dmg = p.ContainsKey("cancel_dmg") ? p.getInt("cancel_dmg") : 0;
        args.atk05_chg_time_a = p.ContainsKey("atk05_chg_time_a") ? p.getFloat("atk05_chg_time_a") : 0;
        args.atk02_chg_time = p.ContainsKey("atk02_chg_time") ? p.getFloat("atk02_chg_time") : 0;
        args.atk03_chg_time = p.ContainsKey("atk03_chg_time") ? p.getFloat("atk03_chg_time") : 0;
        args.atk03_down_time = p.ContainsKey("atk03_down_time") ? p.getFloat("atk03_down_time") : 0;
        args.atk01_chg_time = p.ContainsKey("atk01_chg_time") ? p.getFloat("atk01_chg_time") : 0;
        args.atk04_chg_time = p.ContainsKey("atk04_chg_time") ? p.getFloat("atk04_chg_time") : 0;
        args.atk05_chg_time_b = p.ContainsKey("atk05_chg_time_b") ? p.getFloat("atk05_chg_time_b") : 0;
        args.down_time = p.ContainsKey("down_time") ? p.getFloat("down_time") : 0;
        args.difficulty_easy = p.ContainsKey("difficulty_easy") ? p.getInt("difficulty_easy") : 0;
        if (Out != null)
        {
            Out(this, args);
        }
    }
}
