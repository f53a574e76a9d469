/*
 * A uScript graph node that flattens a position: each call to In raises Out once, synchronously,
 * passing the result in a fresh LogicEventArgs.
 */
using UnityEngine;

[NodePath("Graphs")]
[FriendlyName("ConvertPositionToXZ", "位置を地面(XZ平面)の高さに落とす")]
public class ConvertPositionToXZ : uScriptLogic
{
    public class LogicEventArgs : System.EventArgs
    {
        public Vector3 Pos_XZ;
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
    /// Pos_XZ is Position with its height set to 0.
    /// </summary>
    public void In(Vector3 Position)
    {
        var args = new LogicEventArgs();
        // For example, (3, 5, -2) becomes (3, 0, -2); x and z pass through unchanged.
        args.Pos_XZ = new Vector3(Position.x, 0f, Position.z);
        // Out is null while nothing subscribes, and raising a null event would throw.
        if (Out != null)
        {
            Out(this, args);
        }
    }
}
