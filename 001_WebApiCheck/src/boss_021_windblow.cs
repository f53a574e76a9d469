/*
 * Graph node for the boss's "windblow" effect. In shows the effect, raises Out and sets a pending
 * flag, and the next Update raises Finished. The other Unity callbacks do nothing.
 */
using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_021_windblow", "戦艦ボスの風圧")]
public class boss_021_windblow : uScriptLogic
{
    public class LogicEventArgs : System.EventArgs
    {
    }

    public delegate void uScriptEventHandler(object sender, LogicEventArgs args);

    [FriendlyName("Out")]
    public event uScriptEventHandler Out;

    [FriendlyName("Finished")]
    public event uScriptEventHandler Finished;

    /// <summary>
    /// Set by In and cleared by Update, so several In calls in one frame still give a single
    /// Finished.
    /// </summary>
    private bool pending_;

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
        if (pending_)
        {
            // Cleared before raising Finished, so a Finished handler that calls In again gets its
            // own Finished on the next frame.
            pending_ = false;
            if (Finished != null)
            {
                Finished(this, new LogicEventArgs());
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
    /// Shows the boss's registered "windblow" effect; Out fires at once and Finished on the next
    /// frame.
    /// </summary>
    public void In(BossBase bossBase)
    {
        (bossBase.BossBehavior as BossBehaviorMecanimBase).createRegisterdEffect("windblow");
        pending_ = true;
        if (Out != null)
        {
            Out(this, new LogicEventArgs());
        }
    }
}
