using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("BossMoveBackEasyEaseInOut", "ボスを後ろへゆっくり動かし始め、ゆっくり止める")]
public class BossMoveBackEasyEaseInOut : uScriptLogic
{
    public class LogicEventArgs : System.EventArgs
    {
    }

    public delegate void uScriptEventHandler(object sender, LogicEventArgs args);

    [FriendlyName("Immediate")]
    public event uScriptEventHandler Immediate;

    [FriendlyName("Finished")]
    public event uScriptEventHandler Finished;

    private BossBase bossBase_;
    private Vector3 from_;
    private Vector3 move_;
    private float time_;
    private float elapsed_;
    private bool moving_;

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
        if (!moving_)
        {
            return;
        }
        elapsed_ += UnityEngine.Time.deltaTime;
        float t = (time_ <= 0f) ? 1f : Mathf.Clamp01(elapsed_ / time_);
        // Smoothstep: speed rises from zero and falls back to zero at the end.
        bossBase_.Position = from_ + move_ * (t * t * (3f - 2f * t));
        if (t >= 1f)
        {
            moving_ = false;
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
    /// Moves the boss MoveLength backward against its facing in Time seconds, slow at both ends. Immediate fires at once, Finished on arrival.
    /// </summary>
    public void In(BossBase bossBase, float MoveLength, float Time)
    {
        bossBase_ = bossBase;
        from_ = bossBase.Position;
        move_ = -bossBase.transform.forward * MoveLength;
        move_.y = 0f;
        time_ = Time;
        elapsed_ = 0f;
        moving_ = true;
        if (Immediate != null)
        {
            Immediate(this, new LogicEventArgs());
        }
    }
}
