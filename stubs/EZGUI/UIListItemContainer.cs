// Stand-in for the GUI plug-in: a list row that holds other controls. Index, text, hidden/clipped
// flags and its extents (from the sprites and texts under it) are kept; drawing does nothing.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A list row that gathers the controls, sprites and texts below it as children and takes its
/// extents as the union of their vertices in its own space (FindOuterEdges, also run by
/// ScanChildren and UpdateCollider). Hide passes its flag to every sprite and text below, and
/// Clipped and ClippingRect pass theirs to every sprite; setting ClippingRect also marks the row
/// clipped. OnInput ignores a disabled or hidden row and gives each event to the input delegate. On
/// a tap it then fires the value-changed delegate and the list's DidClick. UpdateCamera does
/// nothing.
/// </summary>
public class UIListItemContainer : MonoBehaviour, IUIListObject, IUIContainer
{
    public SpriteText spriteText;

    protected UIScrollList m_list;
    protected int m_index;
    protected Vector2 m_topLeft;
    protected Vector2 m_bottomRight;
    protected List<GameObject> children = new List<GameObject>();
    protected string m_text = "";
    protected bool m_hidden;
    protected bool m_clipped;
    protected Rect3D m_clippingRect;
    protected bool m_controlIsEnabled = true;
    protected EZInputDelegate inputDelegate;
    protected EZValueChangedDelegate changeDelegate;

    public int Index { get { return m_index; } set { m_index = value; } }
    public bool Managed { get { return false; } }
    public Vector2 TopLeftEdge { get { return m_topLeft; } }
    public Vector2 BottomRightEdge { get { return m_bottomRight; } }
    public void SetList(UIScrollList list) { m_list = list; }
    public UIScrollList GetScrollList() { return m_list; }
    public bool DropHandled { get; set; }
    public GameObject DropTarget { get; set; }

    public bool controlIsEnabled
    {
        get { return m_controlIsEnabled; }
        set { m_controlIsEnabled = value; }
    }

    public string Text
    {
        get { return spriteText != null ? spriteText.Text : m_text; }
        set
        {
            m_text = value == null ? "" : value;
            if (spriteText != null)
                spriteText.Text = m_text;
        }
    }

    /// <summary>Takes the controls under the row as its children.</summary>
    public void ScanChildren()
    {
        foreach (Transform t in GetComponentsInChildren<Transform>(true))
        {
            if (t != transform && (t.GetComponent<IUIObject>() != null || t.GetComponent<SpriteRoot>() != null || t.GetComponent<SpriteText>() != null))
                AddChild(t.gameObject);
        }
        FindOuterEdges();
    }

    /// <summary>The row's collider follows its edges; without physics only the edges are taken again.</summary>
    public void UpdateCollider()
    {
        FindOuterEdges();
    }

    public void UpdateCamera()
    {
    }

    public void AddChild(GameObject go)
    {
        if (go != null && !children.Contains(go))
            children.Add(go);
    }

    public void RemoveChild(GameObject go)
    {
        children.Remove(go);
    }

    /// <summary>Hides or shows the row and every sprite, text and control under it.</summary>
    public void Hide(bool tf)
    {
        m_hidden = tf;
        foreach (SpriteRoot s in GetComponentsInChildren<SpriteRoot>(true))
            s.Hide(tf);
        foreach (SpriteText t in GetComponentsInChildren<SpriteText>(true))
            t.Hide(tf);
    }

    public bool IsHidden()
    {
        return m_hidden;
    }

    public bool Clipped
    {
        get { return m_clipped; }
        set
        {
            m_clipped = value;
            foreach (SpriteRoot s in GetComponentsInChildren<SpriteRoot>(true))
                s.Clipped = value;
        }
    }

    public Rect3D ClippingRect
    {
        get { return m_clippingRect; }
        set
        {
            m_clippingRect = value;
            m_clipped = true;
            foreach (SpriteRoot s in GetComponentsInChildren<SpriteRoot>(true))
                s.ClippingRect = value;
        }
    }

    public void Unclip()
    {
        Clipped = false;
    }

    /// <summary>The row's edges in its own space: the union of the sprites and texts under it.</summary>
    public void FindOuterEdges()
    {
        bool any = false;
        Vector2 tl = Vector2.zero, br = Vector2.zero;
        foreach (SpriteRoot s in GetComponentsInChildren<SpriteRoot>(true))
            Grow(s.transform, s.GetVertices(), ref any, ref tl, ref br);
        foreach (SpriteText t in GetComponentsInChildren<SpriteText>(true))
            Grow(t.transform, t.GetVertices(), ref any, ref tl, ref br);
        m_topLeft = tl;
        m_bottomRight = br;
    }

    private void Grow(Transform t, Vector3[] verts, ref bool any, ref Vector2 tl, ref Vector2 br)
    {
        foreach (Vector3 v in verts)
        {
            Vector3 p = transform.InverseTransformPoint(t.TransformPoint(v));
            if (!any)
            {
                tl = new Vector2(p.x, p.y);
                br = tl;
                any = true;
                continue;
            }
            tl.x = Mathf.Min(tl.x, p.x);
            tl.y = Mathf.Max(tl.y, p.y);
            br.x = Mathf.Max(br.x, p.x);
            br.y = Mathf.Min(br.y, p.y);
        }
    }

    public void SetInputDelegate(EZInputDelegate del) { inputDelegate = del; }
    public void AddInputDelegate(EZInputDelegate del) { inputDelegate += del; }
    public void RemoveInputDelegate(EZInputDelegate del) { inputDelegate -= del; }
    public void SetValueChangedDelegate(EZValueChangedDelegate del) { changeDelegate = del; }
    public void AddValueChangedDelegate(EZValueChangedDelegate del) { changeDelegate += del; }

    /// <summary>A tap on the row selects it in its list and fires the value-changed delegates.</summary>
    public void OnInput(ref POINTER_INFO ptr)
    {
        if (!m_controlIsEnabled || m_hidden)
            return;
        if (inputDelegate != null)
            inputDelegate(ref ptr);
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;
        if (changeDelegate != null)
            changeDelegate(this);
        if (m_list != null)
            m_list.DidClick(this);
    }
}
