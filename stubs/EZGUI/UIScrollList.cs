// Stand-in for the GUI plug-in: a scrolling list. It holds, inserts, removes, lays out and reports its
// rows, keeps the scroll position and shows only the rows inside the viewable area; drawing does nothing.
using System.Collections.Generic;
using UnityEngine;

public class UIScrollList : MonoBehaviour, IUIObject
{
    public enum ORIENTATION { HORIZONTAL, VERTICAL }
    public enum DIRECTION { TtoB_LtoR, BtoT_RtoL }
    public enum ALIGNMENT { LEFT, CENTER, RIGHT }

    public delegate void ItemSnappedDelegate(IUIListObject item);

    public Vector2 viewableArea;
    public float itemSpacing;
    public float extraEndSpacing;
    public bool spacingAtEnds = true;
    public bool clipContents = true;
    public bool touchScroll = true;
    public bool snap;
    public bool activateWhenAdding = true;
    public bool positionItemsImmediately = true;
    public bool repositionOnEnable = true;
    public bool isAutoUpdate = true;
    public ORIENTATION orientation = ORIENTATION.VERTICAL;
    public DIRECTION direction = DIRECTION.TtoB_LtoR;
    public ALIGNMENT alignment = ALIGNMENT.CENTER;
    public UISlider slider;
    public float positionEaseDuration = 0.5f;
    public float positionEaseDelay;

    protected List<IUIListObject> items = new List<IUIListObject>();
    protected List<IUIListObject> visibleItems = new List<IUIListObject>();
    protected List<IUIListObject> tempVisItems = new List<IUIListObject>();
    protected List<IUIListObject> newItems = new List<IUIListObject>();
    protected List<EZAnimation> itemEasers = new List<EZAnimation>();
    protected GameObject mover;
    protected IUIContainer container;
    protected IUIListObject selectedItem;
    protected IUIObject lastClickedControl;
    protected AnimatePosition scrollPosAnim;
    protected Vector2 viewableAreaActual;
    protected float itemSpacingActual;
    protected float extraEndSpacingActual;
    protected Rect3D clientClippingRect;
    protected float contentExtents;
    protected float amtOfPlay;
    protected float scrollMax;
    protected float scrollPos;
    protected float scrollDelta;
    protected bool doItemEasing;
    protected bool doPosEasing;
    protected bool itemsInserted;
    protected bool autoScrolling;
    protected bool listMoved;
    protected bool noTouch = true;
    protected bool isScrolling;
    protected bool m_awake;
    protected bool m_started;
    protected bool m_controlIsEnabled = true;
    protected EZInputDelegate inputDelegate;
    protected EZValueChangedDelegate changeDelegate;
    protected ItemSnappedDelegate itemSnappedDel;

    protected virtual void Awake()
    {
        if (m_awake)
            return;
        m_awake = true;
        mover = new GameObject("Mover");
        mover.layer = gameObject.layer;
        mover.transform.parent = transform;
        mover.transform.localPosition = Vector3.zero;
        mover.transform.localRotation = Quaternion.identity;
        mover.transform.localScale = Vector3.one;
        if (transform.parent != null)
            container = (IUIContainer)(object)transform.parent.GetComponentInParent(typeof(IUIContainer));
    }

    protected virtual void Start()
    {
        if (m_started)
            return;
        m_started = true;
        CalcActuals();
        if (slider != null)
            slider.AddValueChangedDelegate(SliderMoved);
        PositionItems();
    }

    protected virtual void OnEnable()
    {
        if (m_started && repositionOnEnable)
            RepositionItems();
    }

    /// <summary>
    /// Update here only re-clips the rows. EZGUI's list also keeps scrolling with inertia after a
    /// drag and snaps to a row when snap is set. This stub does neither, so the list stops exactly
    /// where the drag leaves it.
    /// </summary>
    protected virtual void Update()
    {
        if (isAutoUpdate)
            update();
    }

    /// <summary>The list's work for a frame (run by Update unless isAutoUpdate is off): the rows are clipped to where they now are.</summary>
    public void update()
    {
        ClipItems();
    }

    /// <summary>Sizes in use: the set sizes (the stand-in has no pixel scaling), and the clipping rectangle of the viewable area.</summary>
    protected void CalcActuals()
    {
        viewableAreaActual = viewableArea;
        itemSpacingActual = itemSpacing;
        extraEndSpacingActual = extraEndSpacing;
        clientClippingRect = new Rect3D(
            transform.TransformPoint(new Vector3(-viewableAreaActual.x * 0.5f, viewableAreaActual.y * 0.5f, 0f)),
            transform.TransformPoint(new Vector3(viewableAreaActual.x * 0.5f, -viewableAreaActual.y * 0.5f, 0f)));
    }

    public bool controlIsEnabled
    {
        get { return m_controlIsEnabled; }
        set { m_controlIsEnabled = value; }
    }

    public bool DropHandled { get; set; }
    public GameObject DropTarget { get; set; }

    public int Count
    {
        get { return items.Count; }
    }

    public bool IsScrolling
    {
        get { return isScrolling; }
        set { isScrolling = value; }
    }

    public IUIListObject SelectedItem
    {
        get { return selectedItem; }
        set { selectedItem = value; }
    }

    public float ScrollPosition
    {
        get { return scrollPos; }
        set { ScrollListTo(value); }
    }

    public IUIListObject GetItem(int index)
    {
        if (index < 0 || index >= items.Count)
            return null;
        return items[index];
    }

    /// <summary>Index of the first row held (rows can stand for later entries when reused).</summary>
    public int getTopItemIndex()
    {
        return items.Count > 0 ? items[0].Index : 0;
    }

    public int getBottomItemIndex()
    {
        return items.Count > 0 ? items[items.Count - 1].Index : -1;
    }

    public void AddItem(GameObject itemGO)
    {
        IUIListObject item = itemGO == null ? null : itemGO.GetComponent<IUIListObject>();
        if (item == null)
        {
            Debug.LogWarning("GameObject \"" + (itemGO == null ? "null" : itemGO.name) + "\" has no list item on it");
            return;
        }
        AddItem(item);
    }

    public void AddItem(IUIListObject item)
    {
        InsertItem(item, items.Count, null, false);
    }

    public void InsertItem(IUIListObject item, int position)
    {
        InsertItem(item, position, null, false);
    }

    public void InsertItem(IUIListObject item, int position, bool doEasing)
    {
        InsertItem(item, position, null, doEasing);
    }

    /// <summary>
    /// In this stub doEasing only sets the easing flags, and the rows are always placed at once.
    /// EZGUI instead eases the shifted rows into their new places.
    /// </summary>
    public virtual void InsertItem(IUIListObject item, int position, string text, bool doEasing)
    {
        if (!m_awake)
            Awake();
        if (!m_started)
            Start();
        doItemEasing = doEasing && position < items.Count;
        doPosEasing = doEasing;

        if (activateWhenAdding && !item.gameObject.activeSelf)
            item.gameObject.SetActive(true);
        item.gameObject.layer = gameObject.layer;
        if (container != null)
            container.AddChild(item.gameObject);
        item.transform.parent = mover.transform;
        item.transform.localRotation = Quaternion.identity;
        item.transform.localScale = Vector3.one;
        item.transform.localPosition = Vector3.zero;
        item.SetList(this);
        if (text != null)
            item.Text = text;

        position = Mathf.Clamp(position, 0, items.Count);
        if (position != items.Count)
            itemsInserted = true;
        items.Insert(position, item);
        newItems.Add(item);
        for (int i = position; i < items.Count; i++)
            items[i].Index = i;

        if (positionItemsImmediately)
        {
            if (itemsInserted || doItemEasing)
            {
                RepositionItems();
                itemsInserted = false;
                newItems.Clear();
            }
            else
                PositionNewItems();
        }
    }

    public void RemoveItem(int index, bool destroy)
    {
        if (index < 0 || index >= items.Count)
            return;
        RemoveItem(items[index], destroy, false);
    }

    public void RemoveItem(int index, bool destroy, bool doEasing)
    {
        if (index < 0 || index >= items.Count)
            return;
        RemoveItem(items[index], destroy, doEasing);
    }

    /// <summary>Takes the row out without destroying it.</summary>
    public void RemoveItem(IUIListObject item)
    {
        RemoveItem(item, false, false);
    }

    public virtual void RemoveItem(IUIListObject item, bool destroy)
    {
        RemoveItem(item, destroy, false);
    }

    /// <summary>Takes the row out (destroying it, or detaching and deactivating it), renumbers the rest and lays them out again.</summary>
    public void RemoveItem(IUIListObject item, bool destroy, bool doEasing)
    {
        // In this stub doEasing only sets a flag, and the remaining rows jump to their new places
        // at once. EZGUI eases them there instead.
        int index = items.IndexOf(item);
        if (index < 0)
            return;
        doPosEasing = doEasing;
        if (container != null)
            container.RemoveChild(item.gameObject);
        if (selectedItem == item)
            selectedItem = null;
        items.RemoveAt(index);
        visibleItems.Remove(item);
        newItems.Remove(item);
        for (int i = index; i < items.Count; i++)
            items[i].Index = i;
        if (destroy)
            Destroy(item.gameObject);
        else
        {
            item.transform.parent = null;
            item.gameObject.SetActive(false);
        }
        PositionItems();
    }

    /// <summary>Empties the list without destroying the rows.</summary>
    public void ClearList()
    {
        ClearList(false);
    }

    public virtual void ClearList(bool destroy)
    {
        RemoveItemsFromContainer();
        selectedItem = null;
        lastClickedControl = null;
        foreach (IUIListObject item in items)
        {
            if (item == null)
                continue;
            item.transform.parent = null;
            if (destroy)
                Destroy(item.gameObject);
            else
                item.gameObject.SetActive(false);
        }
        visibleItems.Clear();
        items.Clear();
        newItems.Clear();
        PositionItems();
    }

    protected void RemoveItemsFromContainer()
    {
        if (container == null)
            return;
        foreach (IUIListObject item in items)
        {
            if (item != null)
                container.RemoveChild(item.gameObject);
        }
    }

    public void RepositionItems()
    {
        PositionItems();
    }

    protected void PositionNewItems()
    {
        PositionItems();
        newItems.Clear();
    }

    /// <summary>
    /// Lays the rows out one after the other from the start edge of the viewable area (top for a
    /// vertical list, left for a horizontal one; the far edge for BtoT_RtoL), itemSpacing apart,
    /// then sets the content size and scroll range and clips.
    /// </summary>
    public void PositionItems()
    {
        if (!m_awake)
            Awake();
        CalcActuals();
        bool vertical = orientation == ORIENTATION.VERTICAL;
        float sign = (direction == DIRECTION.TtoB_LtoR) ? 1f : -1f;
        float endSpace = (spacingAtEnds ? itemSpacingActual : 0f) + extraEndSpacingActual;
        float half = (vertical ? viewableAreaActual.y : viewableAreaActual.x) * 0.5f;
        float edge = half - endSpace;
        float total = 0f;
        for (int i = 0; i < items.Count; i++)
        {
            IUIListObject item = items[i];
            item.Index = i;
            item.FindOuterEdges();
            Vector2 tl = item.TopLeftEdge, br = item.BottomRightEdge;
            float span = vertical ? tl.y - br.y : br.x - tl.x;
            float cross = Cross(vertical ? tl.x : br.y, vertical ? br.x : tl.y, vertical);
            if (vertical)
            {
                float y = sign > 0f ? edge - tl.y : -edge - br.y;
                item.transform.localPosition = new Vector3(cross, y, 0f);
            }
            else
            {
                float x = sign > 0f ? -edge - tl.x : edge - br.x;
                item.transform.localPosition = new Vector3(x, cross, 0f);
            }
            edge -= span + itemSpacingActual;
            total += span + (i > 0 ? itemSpacingActual : 0f);
        }
        float change = total - contentExtents;
        contentExtents = total;
        UpdateContentExtents(change);
        ClipItems();
    }

    /// <summary>Offset across the list for the alignment, from the row's low and high edge on that axis.</summary>
    private float Cross(float low, float high, bool vertical)
    {
        float size = vertical ? viewableAreaActual.x : viewableAreaActual.y;
        switch (alignment)
        {
            case ALIGNMENT.LEFT: return vertical ? -size * 0.5f - low : size * 0.5f - high;
            case ALIGNMENT.RIGHT: return vertical ? size * 0.5f - high : -size * 0.5f - low;
            default: return -(low + high) * 0.5f;
        }
    }

    /// <summary>Scroll range from the content size; the scrolled distance is kept when the range changes.</summary>
    protected virtual void UpdateContentExtents(float change)
    {
        float oldPlay = amtOfPlay;
        float spacing = (spacingAtEnds ? itemSpacingActual * 2f : 0f) + extraEndSpacingActual * 2f;
        float view = orientation == ORIENTATION.HORIZONTAL ? viewableAreaActual.x : viewableAreaActual.y;
        amtOfPlay = (contentExtents + spacing) - view;
        float over = (contentExtents + spacing) - view;
        scrollMax = over > 0f ? (view / over) * 0.5f : 0f;
        float pos = amtOfPlay > 0f ? (oldPlay * scrollPos) / amtOfPlay : 0f;
        doPosEasing = false;
        ScrollListTo_Internal(Mathf.Clamp01(pos), false);
    }

    public void ScrollListTo(float pos)
    {
        autoScrolling = false;
        ScrollListTo_Internal(pos, false);
    }

    /// <summary>Moves the rows for a scroll position from 0 (start) to 1 (end) and clips them.</summary>
    protected virtual void ScrollListTo_Internal(float pos, bool bReuse = false)
    {
        if (float.IsNaN(pos) || mover == null)
            return;
        float play = Mathf.Max(amtOfPlay, 0f);
        if (orientation == ORIENTATION.VERTICAL)
            mover.transform.localPosition = Vector3.up * ((direction == DIRECTION.TtoB_LtoR) ? 1f : -1f) * play * pos;
        else
            mover.transform.localPosition = Vector3.right * ((direction == DIRECTION.TtoB_LtoR) ? -1f : 1f) * play * pos;
        scrollPos = pos;
        ClipItems(bReuse);
        if (slider != null && amtOfPlay > 0f)
            slider.Value = scrollPos;
    }

    /// <summary>Scrolls so that the row starts at the start edge (as far as the range allows), then reports it as snapped.</summary>
    public void ScrollToItem(int index, float scrollTime = 0f)
    {
        IUIListObject item = GetItem(index);
        if (item != null)
            ScrollToItem(item, scrollTime);
    }

    /// <summary>
    /// In this stub scrollTime is ignored and the list jumps straight to the row. EZGUI scrolls
    /// there over that time.
    /// </summary>
    public void ScrollToItem(IUIListObject item, float scrollTime)
    {
        if (item == null || !items.Contains(item))
            return;
        if (amtOfPlay > 0f)
        {
            bool vertical = orientation == ORIENTATION.VERTICAL;
            float startEdge = (vertical ? viewableAreaActual.y : viewableAreaActual.x) * 0.5f;
            Vector3 p = item.transform.localPosition;
            float itemStart = vertical ? p.y + item.TopLeftEdge.y : -(p.x + item.TopLeftEdge.x);
            if (direction == DIRECTION.BtoT_RtoL)
                itemStart = vertical ? -(p.y + item.BottomRightEdge.y) : p.x + item.BottomRightEdge.x;
            float endSpace = (spacingAtEnds ? itemSpacingActual : 0f) + extraEndSpacingActual;
            ScrollListTo_Internal(Mathf.Clamp01((startEdge - endSpace - itemStart) / amtOfPlay), false);
        }
        if (itemSnappedDel != null)
            itemSnappedDel(item);
    }

    /// <summary>Shows the rows that overlap the viewable area and hides the others (when clipContents is set).</summary>
    public virtual void ClipItems(bool bReuse = false)
    {
        if (mover == null || items.Count < 1 || !clipContents)
            return;
        bool vertical = orientation == ORIENTATION.VERTICAL;
        Vector3 m = mover.transform.localPosition;
        float half = (vertical ? viewableAreaActual.y : viewableAreaActual.x) * 0.5f;
        visibleItems.Clear();
        foreach (IUIListObject item in items)
        {
            Vector3 p = item.transform.localPosition + m;
            float lo = vertical ? p.y + item.BottomRightEdge.y : p.x + item.TopLeftEdge.x;
            float hi = vertical ? p.y + item.TopLeftEdge.y : p.x + item.BottomRightEdge.x;
            bool inView = hi >= -half && lo <= half;
            if (inView)
            {
                if (item.IsHidden())
                    item.Hide(false);
                if (lo < -half || hi > half)
                    item.ClippingRect = clientClippingRect;
                else if (item.Clipped)
                    item.Clipped = false;
                visibleItems.Add(item);
            }
            else if (!item.IsHidden())
                item.Hide(true);
        }
    }

    public virtual void SliderMoved(IUIObject obj)
    {
        ScrollListTo_Internal(((UISlider)obj).Value, false);
    }

    /// <summary>A drag moves the list by the pointer's movement along the list's axis.</summary>
    public virtual void ListDragged(POINTER_INFO ptr)
    {
        if (!touchScroll || !m_controlIsEnabled || amtOfPlay <= 0f)
            return;
        autoScrolling = false;
        listMoved = true;
        scrollDelta = orientation == ORIENTATION.HORIZONTAL ? -ptr.inputDelta.x / amtOfPlay : ptr.inputDelta.y / amtOfPlay;
        if (direction == DIRECTION.BtoT_RtoL)
            scrollDelta = -scrollDelta;
        ScrollListTo_Internal(Mathf.Clamp01(scrollPos + scrollDelta), true);
        noTouch = false;
        isScrolling = true;
    }

    /// <summary>Called by a row when it is tapped: it becomes the selected row and the value-changed delegates fire.</summary>
    internal void DidClick(IUIObject item)
    {
        lastClickedControl = item;
        IUIListObject row = item as IUIListObject;
        if (row != null)
            selectedItem = row;
        if (changeDelegate != null)
            changeDelegate(this);
    }

    /// <summary>The list's own screen placement needs nothing without drawing; the clipping area is taken again.</summary>
    public void UpdateCamera()
    {
        CalcActuals();
        ClipItems();
    }

    public void AddItemSnappedDelegate(ItemSnappedDelegate del) { itemSnappedDel += del; }
    public void SetInputDelegate(EZInputDelegate del) { inputDelegate = del; }
    public void AddInputDelegate(EZInputDelegate del) { inputDelegate += del; }
    public void RemoveInputDelegate(EZInputDelegate del) { inputDelegate -= del; }
    public void SetValueChangedDelegate(EZValueChangedDelegate del) { changeDelegate = del; }
    public void AddValueChangedDelegate(EZValueChangedDelegate del) { changeDelegate += del; }

    public void OnInput(ref POINTER_INFO ptr)
    {
        if (!m_controlIsEnabled)
            return;
        if (inputDelegate != null)
            inputDelegate(ref ptr);
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.DRAG)
            ListDragged(ptr);
        else if (ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF || ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
        {
            isScrolling = false;
            noTouch = true;
        }
    }

    /// <summary>Position easing: the animation's Data holds the start position and the distance (x, y).</summary>
    protected float ScrollPosInterpolator(float time, float start, float delta, float duration)
    {
        float t = duration <= 0f ? 1f : Mathf.Clamp01(time / duration);
        if (scrollPosAnim != null && scrollPosAnim.Data is Vector2)
        {
            Vector2 d = (Vector2)scrollPosAnim.Data;
            ScrollListTo_Internal(d.x + d.y * t, false);
        }
        return start + delta * t;
    }

    protected void OnPosEasingDone(EZAnimation anim)
    {
        scrollPosAnim = null;
        itemEasers.Remove(anim);
    }
}
