using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_020_CreateIcePillar", "氷柱を一本立てる")]
public class boss_020_CreateIcePillar : uScriptLogic
{
    public class LogicEventArgs : System.EventArgs
    {
    }

    public delegate void uScriptEventHandler(object sender, LogicEventArgs args);

    [FriendlyName("Out")]
    public event uScriptEventHandler Out;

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
    /// Raises one ice pillar at StartPos moved by Direction, kept inside the field; it charges for
    /// ChargeWaitTime seconds. Out fires at once.
    /// </summary>
    public void In(BossBase bossBase, Vector3 StartPos, Vector3 Direction, float ChargeWaitTime)
    {
        var mecanim = bossBase.BossBehavior as BossBehavior_01_0020;
        mecanim.setupIcePillar(uScript_WorldPositionClampInField.clamp(StartPos + Direction), ChargeWaitTime);
        if (Out != null)
        {
            Out(this, new LogicEventArgs());
        }
    }
}
