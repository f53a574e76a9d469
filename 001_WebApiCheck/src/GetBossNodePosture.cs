/*
 * Reads a named node of a boss and fires Out with the node's world position and yaw, for a uScript
 * graph; the lifecycle methods do nothing.
 */
using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("GetBossNodePosture", "ボスのノードの位置と向きを取得する")]
public class GetBossNodePosture : uScriptLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public Vector3 Pos;
        public float Rot;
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
    /// Pos is the node's world position and Rot its yaw in degrees.
    /// </summary>
    public void In(BossBase bossBase, string NodeName)
    {
        var node = bossBase.findNode(NodeName);
        var args = new LogicEventArgs();
        args.Pos = node.position;
        // Only the yaw is passed on; Unity's eulerAngles gives it in degrees from 0 up to 360, so
        // pitch and roll are dropped.
        args.Rot = node.rotation.eulerAngles.y;
        // With no handler subscribed, the node is still looked up but nothing is sent.
        if (Out != null)
        {
            Out(this, args);
        }
    }
}
