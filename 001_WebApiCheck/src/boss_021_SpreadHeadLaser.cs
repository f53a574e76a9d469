using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_021_SpreadHeadLaser", "戦艦ボスの頭部拡散レーザー")]
public class boss_021_SpreadHeadLaser : uScriptLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public BossEffectBody yochoEffectBody;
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
    /// Shows the boss's registered "head_laser_yocho" warning effect (none when the boss lacks it)
    /// and hands it over through Out for the caller to end.
    /// </summary>
    public void In(BossBase bossBase)
    {
        var args = new LogicEventArgs();
        args.yochoEffectBody = (bossBase.BossBehavior as BossBehaviorMecanimBase).createRegisterdEffect("head_laser_yocho");
        if (Out != null)
        {
            Out(this, args);
        }
    }
}
