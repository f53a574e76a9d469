using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("boss_020_CreateIcePillar_Boss", "ボスの両脇(または前後)に氷柱を立てる")]
public class boss_020_CreateIcePillar_Boss : uScriptLogic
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
    /// Raises two ice pillars one model scale away from the boss, to its left and right when
    /// IsHorizontal is set and in front and behind otherwise; they charge for WaitTime seconds.
    /// </summary>
    public void In(BossBase bossBase, float WaitTime, bool IsHorizontal)
    {
        var mecanim = bossBase.BossBehavior as BossBehavior_01_0020;
        var axis = IsHorizontal ? bossBase.transform.right : bossBase.transform.forward;
        axis.y = 0f;
        var offset = axis.normalized * bossBase.ModelScale;
        mecanim.setupIcePillar(uScript_WorldPositionClampInField.clamp(bossBase.Position + offset), WaitTime);
        mecanim.setupIcePillar(uScript_WorldPositionClampInField.clamp(bossBase.Position - offset), WaitTime);
        if (Out != null)
        {
            Out(this, new LogicEventArgs());
        }
    }
}
