using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_016_level_param", "ボスのレベルパラメータを読み出す")]
public class boss_016_level_param : uScriptLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public float atk4_act_wait;
        public float atk3_act_wait;
        public float tornedo_wait_time;
        public int lucky_dmg;
        public float down_time;
        public float two_swords_loop;
        public float atk_chg_loop;
        public float swords_wait;
        public float atk2_act_wait;
        public float atk1_act_wait;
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
        args.atk4_act_wait = p.ContainsKey("atk4_act_wait") ? p.getFloat("atk4_act_wait") : 0;
        args.atk3_act_wait = p.ContainsKey("atk3_act_wait") ? p.getFloat("atk3_act_wait") : 0;
        args.tornedo_wait_time = p.ContainsKey("tornedo_wait_time") ? p.getFloat("tornedo_wait_time") : 0;
        args.lucky_dmg = p.ContainsKey("lucky_dmg") ? p.getInt("lucky_dmg") : 0;
        args.down_time = p.ContainsKey("down_time") ? p.getFloat("down_time") : 0;
        args.two_swords_loop = p.ContainsKey("two_swords_loop") ? p.getFloat("two_swords_loop") : 0;
        args.atk_chg_loop = p.ContainsKey("atk_chg_loop") ? p.getFloat("atk_chg_loop") : 0;
        args.swords_wait = p.ContainsKey("swords_wait") ? p.getFloat("swords_wait") : 0;
        args.atk2_act_wait = p.ContainsKey("atk2_act_wait") ? p.getFloat("atk2_act_wait") : 0;
        args.atk1_act_wait = p.ContainsKey("atk1_act_wait") ? p.getFloat("atk1_act_wait") : 0;
        if (Out != null)
        {
            Out(this, args);
        }
    }
}
