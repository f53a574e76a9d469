using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_021_SelectAttack", "戦艦ボスの次の攻撃を選ぶ")]
public class boss_021_SelectAttack : uScriptLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public bool UnlockPilotAttack;
        public string SignalName;
    }

    public delegate void uScriptEventHandler(object sender, LogicEventArgs args);

    [FriendlyName("Out")]
    public event uScriptEventHandler Out;

    private const int AttackCount = 5;
    private Xorshift generator_;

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
        uScriptRandom rand = g.GetComponent<uScriptRandom>();
        generator_ = (rand == null) ? uScriptRandom.GlobalGenerator : rand.Generator;
    }

    /// <summary>
    /// Picks one of the attacks atk01 to atk05 that the boss's level row times (an atkNN_chg_time
    /// entry), evenly, and hands its name over as SignalName. The pilot attack stays as unlocked
    /// as the caller says.
    /// </summary>
    public void In(BossBase bossBase, bool UnlockPilotAttack)
    {
        var p = (bossBase.BossBehavior as BossBehaviorMecanimBase).LevelParams;
        var candidates = new System.Collections.Generic.List<string>();
        for (int i = 1; i <= AttackCount; i++)
        {
            string name = "atk" + i.ToString("00");
            if (p.ContainsKey(name + "_chg_time"))
            {
                candidates.Add(name);
            }
        }
        var args = new LogicEventArgs();
        args.UnlockPilotAttack = UnlockPilotAttack;
        args.SignalName = candidates.Count == 0 ? string.Empty : candidates[generator_.Range(0, candidates.Count - 1)];
        if (Out != null)
        {
            Out(this, args);
        }
    }
}
