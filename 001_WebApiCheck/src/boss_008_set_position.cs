/*
 * Graph node that copies one boss object's position and rotation onto two others, then raises End
 * in the same call, with no frame delay.
 */
using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_008_set_position", "巨人ボスの手を胴体の位置に合わせる")]
public class boss_008_set_position : uScriptLogic
{
    /// <summary>
    /// Carries no data; End only marks that the copy is done.
    /// </summary>
    public class LogicEventArgs : System.EventArgs
    {
    }

    public delegate void uScriptEventHandler(object sender, LogicEventArgs args);

    [FriendlyName("End")]
    public event uScriptEventHandler End;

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
    /// Puts both hands on the body's position and facing; End follows at once.
    /// </summary>
    public void _Start(BossBase bossBase_left, BossBase bossBase_right, BossBase bossBase_body)
    {
        // All three arguments must be non-null; the body is only read, so both sides end on
        // identical values.
        bossBase_left.Position = bossBase_body.Position;
        bossBase_left.Rotation = bossBase_body.Rotation;
        bossBase_right.Position = bossBase_body.Position;
        bossBase_right.Rotation = bossBase_body.Rotation;
        // Without a subscriber the copy still happens but nothing follows.
        if (End != null)
        {
            End(this, new LogicEventArgs());
        }
    }
}
