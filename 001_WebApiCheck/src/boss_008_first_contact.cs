using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_008_first_contact", "巨人ボスの初回登場演出")]
public class boss_008_first_contact : uScriptLogic
{
    public class LogicEventArgs : System.EventArgs
    {
    }

    public delegate void uScriptEventHandler(object sender, LogicEventArgs args);

    [FriendlyName("Finished")]
    public event uScriptEventHandler Finished;

    private BossBase head_;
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
            (head_.BossBehavior as BossBehaviorMecanimBase).finishFirstContact();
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
    /// Shows the right hand, and the left one too when hard_mode is nonzero (the hands that the
    /// body brings back in that mode), then ends the first contact.
    /// </summary>
    public void _Start(BossBase head_bossBase, float hard_mode, BossBase Lhand_bossBase, BossBase Rhand_bossBase)
    {
        head_ = head_bossBase;
        (Rhand_bossBase.BossBehavior as BossBehaviorMecanimBase).setVisible(true);
        (Lhand_bossBase.BossBehavior as BossBehaviorMecanimBase).setVisible(hard_mode != 0f);
        pending_ = true;
    }
}
