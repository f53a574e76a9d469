using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_010_CreateBullet_Bomb", "時間差でボスにシグナルを送る爆弾弾")]
public class boss_010_CreateBullet_Bomb : uScriptLogic
{
    public class LogicEventArgs : System.EventArgs
    {
    }

    public delegate void uScriptEventHandler(object sender, LogicEventArgs args);

    [FriendlyName("Out")]
    public event uScriptEventHandler Out;

    private bool waiting_;
    private float remaining_;

    private BossBase bossBase_;
    private string activateSignal_;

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
        if (waiting_)
        {
            remaining_ -= UnityEngine.Time.deltaTime;
            if (remaining_ <= 0f)
            {
                waiting_ = false;
                var receiver = bossBase_.GetComponent<uScript_ReceiveSignal>();
                if (receiver != null)
                {
                    receiver.OnIncomingSignal(bossBase_.gameObject, activateSignal_);
                }
                if (Out != null)
                {
                    Out(this, new LogicEventArgs());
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
    /// Waits delay plus the three waits of WaitTimeList (x, y, z) in seconds, then sends
    /// ActivateSignal to the boss's own signal listener and fires Out. EffectPos is where the
    /// caller shows the bomb.
    /// </summary>
    public void In(BossBase BossBase, Vector3 EffectPos, Vector3 WaitTimeList, float delay, string ActivateSignal)
    {
        bossBase_ = BossBase;
        activateSignal_ = ActivateSignal;
        remaining_ = delay + WaitTimeList.x + WaitTimeList.y + WaitTimeList.z;
        waiting_ = true;
    }
}
