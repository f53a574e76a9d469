/*
 * Runs a timed feather-and-bomb attack as a small state machine. In stores the delays and the
 * feather count and sets phase 1, and Update counts remaining_ down and acts once each time it
 * runs out. Phase 1 spawns falling feathers over random targets and records their spots, phase 2
 * places a bomb on every recorded spot, and phase 3 goes idle and raises Finished. spots_ carries
 * the positions from the feather step to the bomb step.
 */
using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_005_feather", "鳥ボスの羽根攻撃")]
public class boss_005_feather : uScriptLogic
{
    public class LogicEventArgs : System.EventArgs
    {
    }

    public delegate void uScriptEventHandler(object sender, LogicEventArgs args);

    [FriendlyName("Finished")]
    public event uScriptEventHandler Finished;

    private const float FeatherHeight = 20f;
    private const float FeatherFallSpeed = -0.5f;

    private BossBase bossBase_;
    private System.Collections.Generic.List<Vector3> spots_ = new System.Collections.Generic.List<Vector3>();
    /// <summary>
    /// 0 means idle and makes Update return at once; 1 to 3 are the steps Update moves through in
    /// order.
    /// </summary>
    private int phase_;
    private float remaining_;
    private float delayBomb_;
    private float delayFeather_;
    private int count_;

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
        if (phase_ == 0)
        {
            return;
        }
        remaining_ -= UnityEngine.Time.deltaTime;
        // Zero counts as expired, so a delay of 0 acts on the next Update. Any overshoot is
        // dropped, because the next delay is assigned rather than added.
        if (remaining_ > 0f)
        {
            return;
        }
        var mecanim = bossBase_.BossBehavior as BossBehaviorMecanimBase;
        if (phase_ == 1)
        {
            // Feathers fall on targets found now; each spot is kept for its bomb.
            spots_.Clear();
            for (int i = 0; i < count_; i++)
            {
                Vector3 pos;
                if (!mecanim.findTargetRandom(out pos))
                {
                    // With no target found, the loop stops early, so fewer feathers may spawn,
                    // possibly none, and phase 2 places just as many bombs.
                    break;
                }
                spots_.Add(pos);
                var body = new GameObject("Feather");
                // Only the height is replaced; the bomb later keeps the same x and z at height 0.
                body.transform.position = new Vector3(pos.x, FeatherHeight, pos.z);
                var feather = body.AddComponent<BossObject_01_0005_Feather>();
                feather.initialize(bossBase_);
                feather.speed = FeatherFallSpeed;
                mecanim.registerGameObject(body);
            }
            phase_ = 2;
            remaining_ = delayFeather_;
        }
        else if (phase_ == 2)
        {
            // A bomb lies on each spot and blows up delayBomb seconds later.
            foreach (var pos in spots_)
            {
                var body = new GameObject("Bomb");
                var bomb = body.AddComponent<BossObject_01_0005_Bomb>();
                bomb.initialize(bossBase_);
                bomb.setup(new Vector3(pos.x, 0f, pos.z), Vector3.zero, 0f, delayBomb_);
                mecanim.registerGameObject(body);
            }
            phase_ = 3;
            remaining_ = delayBomb_;
        }
        else
        {
            phase_ = 0;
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
    /// After DelayFeatherPhase seconds, Type times four feathers fall on targets picked at random;
    /// DelayFeather seconds later a bomb lies on each spot and blows up after DelayBomb seconds,
    /// and then Finished fires.
    /// </summary>
    public void In(BossBase BossBase, int Type, float DelayFeatherPhase, float DelayFeather, float DelayBomb)
    {
        bossBase_ = BossBase;
        // Type below 1 counts as 1: Type 0 gives 4 feathers, and Type 3 gives 12.
        count_ = Mathf.Max(Type, 1) * 4;
        delayFeather_ = DelayFeather;
        delayBomb_ = DelayBomb;
        remaining_ = DelayFeatherPhase;
        // Calling In again mid-run restarts at phase 1 with the new values.
        phase_ = 1;
    }
}
