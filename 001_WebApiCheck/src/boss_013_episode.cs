using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_013_episode", "ボスのエピソード演出")]
public class boss_013_episode : uScriptLogic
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
            (bossBase_.BossBehavior as BossBehaviorMecanimBase).finishEpisode();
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
    /// Runs the boss's episode act; Finished follows once the system has been told it is over.
    /// </summary>
    public void _Start([FriendlyName("BossBase", "")] BossBase BossBase)
    {
        bossBase_ = BossBase;
        pending_ = true;
    }
}
