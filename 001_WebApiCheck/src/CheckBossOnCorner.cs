using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("CheckBossOnCorner", "ボスがフィールドの隅にいるか調べる")]
public class CheckBossOnCorner : uScriptLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public int Result;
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
    /// Result is 0 unless the boss is within Limit of both an x edge and a z edge of the field;
    /// then it names the corner: 1 low x low z, 2 high x low z, 3 low x high z, 4 high x high z.
    /// </summary>
    public void In(BossBase bossBase, float Limit)
    {
        var pos = bossBase.Position;
        var low = uScript_WorldPositionClampInField.clamp(new Vector3(float.MinValue, 0f, float.MinValue));
        var high = uScript_WorldPositionClampInField.clamp(new Vector3(float.MaxValue, 0f, float.MaxValue));
        int xSide = (pos.x - low.x <= Limit) ? 1 : (high.x - pos.x <= Limit) ? 2 : 0;
        int zSide = (pos.z - low.z <= Limit) ? 0 : (high.z - pos.z <= Limit) ? 2 : -1;
        var args = new LogicEventArgs();
        args.Result = (xSide == 0 || zSide < 0) ? 0 : xSide + zSide;
        if (Out != null)
        {
            Out(this, args);
        }
    }
}
