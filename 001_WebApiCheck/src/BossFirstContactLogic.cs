using UnityEngine;

/// <summary>
/// The nested graph each boss graph runs for the boss's first appearance: _Start, then on the next
/// frame the behaviour is told the first contact is over and Finished is raised. The per-boss graphs
/// (boss_0xx_first_contact) are this graph under their own names.
/// </summary>
public class BossFirstContactLogic : uScriptLogic
{
    public class LogicEventArgs : System.EventArgs
    {
    }

    public delegate void uScriptEventHandler(object sender, LogicEventArgs args);

    [FriendlyName("Finished")]
    public event uScriptEventHandler Finished;

    private BossBase bossBase_;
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
        // The start is answered on the next frame, so the boss is on show for at least one frame.
        if (pending_)
        {
            pending_ = false;
            (bossBase_.BossBehavior as BossBehaviorMecanimBase).finishFirstContact();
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
    /// Starts the first contact of the boss; Finished follows once the system has been told it is over.
    /// </summary>
    public void _Start([FriendlyName("bossBase", "")] BossBase bossBase)
    {
        bossBase_ = bossBase;
        pending_ = true;
    }
}
