/*
 * Fires a volley of missiles spread over frames. In arms a shot counter and a timer, and Update
 * counts the timer down, fires one shot each time it expires, and raises Done when the counter
 * reaches zero.
 */
using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_021_PilotAttack", "戦艦ボスのパイロット攻撃")]
public class boss_021_PilotAttack : uScriptLogic
{
    public class LogicEventArgs : System.EventArgs
    {
    }

    public delegate void uScriptEventHandler(object sender, LogicEventArgs args);

    [FriendlyName("Done")]
    public event uScriptEventHandler Done;

    private const float ShotInterval = 0.5f;
    private BossBase bossBase_;
    private int shotsLeft_;
    private float remaining_;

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
        // A counter of zero means idle, so Update does nothing before the first In and after the
        // last shot.
        if (shotsLeft_ <= 0)
        {
            return;
        }
        remaining_ -= UnityEngine.Time.deltaTime;
        if (remaining_ > 0f)
        {
            return;
        }
        // The timer is reset to the full interval instead of adding back any overshoot, so a long
        // frame delays every later shot.
        remaining_ = ShotInterval;
        var behavior = bossBase_.BossBehavior as BossBehavior_01_0021;
        Vector3 target;
        // When no target is found, the shot is skipped but still counted, so Done still arrives
        // after AttackTimes ticks.
        if (behavior.findTargetNearest(out target))
        {
            // The last argument alternates with the counter's parity. With 3 shots, counters 3, 2
            // and 1 give false, true, false.
            behavior.fireMissile("body_pilot", target, 1f, 1f, (shotsLeft_ & 1) == 0);
        }
        if (--shotsLeft_ == 0)
        {
            if (Done != null)
            {
                Done(this, new LogicEventArgs());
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
    /// The pilot fires AttackTimes missiles from its node at the nearest unit, half a second
    /// apart, turning alternately each way; Done follows the last one.
    /// </summary>
    public void In(BossBase bossBase, int AttackTimes)
    {
        bossBase_ = bossBase;
        // AttackTimes of 0 or less still fires one shot. Calling In during a volley restarts the
        // count. Because the timer is zeroed, the first shot comes on the next Update.
        shotsLeft_ = Mathf.Max(AttackTimes, 1);
        remaining_ = 0f;
    }
}
