/*
 * Compares a newly chosen attack ID with the previous one and reports the result through one of
 * two events. No state is kept between calls, and the lifecycle methods do nothing.
 */
using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_020_CheckBeforeAttack", "同じ攻撃を続けて選ばないか調べる")]
public class boss_020_CheckBeforeAttack : uScriptLogic
{
    public class LogicEventArgs : System.EventArgs
    {
    }

    public delegate void uScriptEventHandler(object sender, LogicEventArgs args);

    [FriendlyName("Success")]
    public event uScriptEventHandler Success;

    [FriendlyName("Failed")]
    public event uScriptEventHandler Failed;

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
    /// Success when the chosen attack differs from the one before, Failed when it repeats it.
    /// </summary>
    public void In(int AtkID, int AtkID_Before)
    {
        // For example, In(3, 1) raises Success and In(3, 3) raises Failed. Only one branch runs
        // per call, and if that branch's event has no subscriber, nothing is raised.
        if (AtkID != AtkID_Before)
        {
            if (Success != null)
            {
                Success(this, new LogicEventArgs());
            }
        }
        else
        {
            if (Failed != null)
            {
                Failed(this, new LogicEventArgs());
            }
        }
    }
}
