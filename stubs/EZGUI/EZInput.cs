// Stand-in for the GUI plug-in: pointer data, input/value/drag delegates and the control interfaces.
using UnityEngine;

public struct POINTER_INFO
{
    public enum INPUT_EVENT { NO_CHANGE, PRESS, RELEASE, TAP, MOVE, MOVE_OFF, RELEASE_OFF, DRAG }

    public int id;
    public INPUT_EVENT evt;
    public bool active;
    public float activeTime;
    public bool isTap;
    public Vector3 devicePos;
    public Vector3 origPos;
    public Vector3 inputDelta;
    public Ray ray;
    public Ray prevRay;
    public RaycastHit hitInfo;
    public IUIObject targetObj;
}

public delegate void EZInputDelegate(ref POINTER_INFO ptr);
public delegate void EZValueChangedDelegate(IUIObject obj);

public enum EZDragDropEvent { Begin, Update, Dragged, DragEnter, DragExit, Dropped, Cancelled, CancelDone }

public struct EZDragDropParams
{
    public EZDragDropEvent evt;
    public IUIObject dragObj;
    public POINTER_INFO ptr;

    public EZDragDropParams(EZDragDropEvent e, IUIObject obj, POINTER_INFO p)
    {
        evt = e;
        dragObj = obj;
        ptr = p;
    }
}

public delegate void EZDragDropDelegate(EZDragDropParams parms);

public interface IUIObject
{
    string name { get; }
    GameObject gameObject { get; }
    Transform transform { get; }
    bool controlIsEnabled { get; set; }
    bool DropHandled { get; set; }
    GameObject DropTarget { get; set; }
    void SetInputDelegate(EZInputDelegate del);
    void AddInputDelegate(EZInputDelegate del);
    void RemoveInputDelegate(EZInputDelegate del);
    void SetValueChangedDelegate(EZValueChangedDelegate del);
    void AddValueChangedDelegate(EZValueChangedDelegate del);
    void OnInput(ref POINTER_INFO ptr);
}

public interface IUIContainer
{
    void AddChild(GameObject go);
    void RemoveChild(GameObject go);
}

public interface IUIListObject : IUIObject
{
    int Index { get; set; }
    string Text { get; set; }
    bool Managed { get; }
    bool Clipped { get; set; }
    Rect3D ClippingRect { get; set; }
    Vector2 TopLeftEdge { get; }
    Vector2 BottomRightEdge { get; }
    void Hide(bool tf);
    bool IsHidden();
    void SetList(UIScrollList list);
    UIScrollList GetScrollList();
    void FindOuterEdges();
}

/// <summary>A rectangle in 3D space given by its corners; list clipping carries it to the items.</summary>
public struct Rect3D
{
    private Vector3 topLeft;
    private Vector3 bottomRight;

    public Rect3D(Vector3 tl, Vector3 br)
    {
        topLeft = tl;
        bottomRight = br;
    }
}
