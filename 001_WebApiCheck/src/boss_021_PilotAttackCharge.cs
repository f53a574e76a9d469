/*
 * Shows a charge effect, waits out a charge time frame by frame in Update, then passes the effect
 * on through Out. In sets the timer and flag, and Update alone decides when Out fires.
 */
using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_021_PilotAttackCharge", "戦艦ボスのパイロット攻撃の溜め")]
public class boss_021_PilotAttackCharge : uScriptLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public BossEffectBody FireEffectBody;
    }

    public delegate void uScriptEventHandler(object sender, LogicEventArgs args);

    [FriendlyName("Out")]
    public event uScriptEventHandler Out;

    private bool waiting_;
    private float remaining_;

    private BossEffectBody effect_;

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
        // The flag is cleared before Out is raised, so each In yields at most one Out. A handler
        // that calls In again re-arms the wait cleanly.
        if (waiting_)
        {
            remaining_ -= UnityEngine.Time.deltaTime;
            if (remaining_ <= 0f)
            {
                waiting_ = false;
                var args = new LogicEventArgs();
                args.FireEffectBody = effect_;
                // The effect reaches subscribers only through these arguments. This class never
                // ends the effect itself.
                if (Out != null)
                {
                    Out(this, args);
                }
            }
        }
    }

    public void OnDestroy()
    {
    }

    public override void SetParent(GameObject g)
    {
        base.SetParent(g);
    }

    /// <summary>
    /// Shows the boss's registered "pilot_charge" effect (none when the boss lacks it) for chgTime
    /// seconds, then hands it over through Out for the caller to end.
    /// </summary>
    public void In(BossBase bossBase, float chgTime)
    {
        effect_ = (bossBase.BossBehavior as BossBehaviorMecanimBase).createRegisterdEffect("pilot_charge");
        // A chgTime of zero or less still waits for the next Update, so Out never fires inside In.
        // Calling In again while waiting replaces the stored effect and restarts the countdown.
        remaining_ = chgTime;
        waiting_ = true;
    }
}
