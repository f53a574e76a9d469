/*
 * Extends the scroll list so that a fixed pool of item objects can stand in for a longer run of
 * data entries, recycling objects as they scroll out of view. The scroll range comes from
 * setMaxItemNum, which multiplies the span of the last inserted item plus spacing by the data
 * count, instead of measuring the placed objects. Every scroll, whether by slider, drag or content
 * change, ends in ClipItems. ClipItems first calls reuseItemObject, which moves objects past a
 * reuse threshold to the opposite end with a new Index and a switchItemCallback, and then shows
 * the objects that overlap the view. topItem and bottomItem cache the first and last pooled
 * objects, and recycling runs only while the data count exceeds MaxObjCount. Since itemSpan is set
 * only by InsertItem, at least one object must be inserted before setMaxItemNum gives a meaningful
 * range.
 */
using System.Collections.Generic;
using System;
using UnityEngine;


/// <summary>
/// Scroll list.  Users can scroll through a list of items.  The size of the list can be limited
/// as well so that the scroller manages its own clipping.  With no limits, the scroller does
/// clipping automatically.
/// </summary>
[AddComponentMenu("EZ GUI/Controls/Scroll List Ex")]
public class UIScrollListEx : UIScrollList
{
    /// <summary>
    /// First pooled object in items, holding the lowest data Index; reuseItemObject measures it
    /// against the leading reuse threshold and moves it to the end.
    /// </summary>
    private IUIListObject topItem;
    /// <summary>
    /// Last pooled object in items; it is updated on append, on each recycle step, by removeItems
    /// and by updateBottomItem.
    /// </summary>
    private IUIListObject bottomItem;
    /// <summary>
    /// Total number of data entries, which may exceed the object count; forward recycling stops
    /// once bottomItem.Index reaches maxItemNum - 1.
    /// </summary>
    private int maxItemNum;
    /// <summary>
    /// Size of the object pool; while the data count is at or below it, InsertItem and RemoveItem
    /// add and remove real objects instead of reloading slots.
    /// </summary>
    private int maxObjCount_;
    /// <summary>
    /// Length along the scroll axis of the most recently inserted object, taken as the size of
    /// every entry when computing extents; it is 0 until an insert and after ClearList.
    /// </summary>
    private float itemSpan;
    /// <summary>
    /// Content length for the whole data count, computed in setMaxItemNum and copied into
    /// contentExtents by UpdateContentExtents.
    /// </summary>
    private float tmpContentExtents;
    /// <summary>
    /// Gate for reuseItemObject; while false, scrolling only clips and never moves objects between
    /// ends.
    /// </summary>
    private bool reuseActive;


    /// <summary>
    /// Multiples of the full viewable size, not half, that place the reuse thresholds: with a
    /// 400-unit view and 0.8 the threshold lies 320 units from the view centre, 120 beyond the
    /// visible edge at 200.
    /// </summary>
    private float reuseAreaRatioTop = 0.8f;
    private float reuseAreaRatioBottom = 0.8f;

    /// <summary>
    /// Data count last passed to setMaxItemNum; 0 after ClearList.
    /// </summary>
    public int MaxCount {
        get {
            return maxItemNum;
        }
    }

    /// <summary>
    /// Compared with dataNum in InsertItem and RemoveItem and with maxItemNum in updateReuseActive;
    /// setting it does not toggle recycling until updateReuseActive or setMaxItemNum runs.
    /// </summary>
    public int MaxObjCount {
        get {
            return maxObjCount_;
        }
        set {
            maxObjCount_ = value;
        }
    }

    /// <summary>
    /// Computed extents for all data entries, not the measured length of the placed objects.
    /// </summary>
    public float ContentExtents {
        get {
            return tmpContentExtents;
        }
    }


    /// <summary>
    /// Called with a pooled object and the data index it should now display whenever recycling,
    /// removeItems or RemoveItem reassigns it, so the handler can refill the object's content.
    /// </summary>
    public System.Action<IUIListObject, int> switchItemCallback;
    /// <summary>
    /// Called by InsertItem with an object, its Index, and true for the slot at the insertion point
    /// or false for slots whose entry shifted because of the insert.
    /// </summary>
    public System.Action<IUIListObject, int, bool> insertSwitchItemCallback;

	/// <summary>
	/// Maps a data index to a pooled object by subtracting getTopItemIndex() to get a position in
	/// items; index 12 with 10 returned gives position 2. Returns null when that position falls
	/// outside 0..Count-1, so entries without an object at the moment yield null.
	/// </summary>
	public IUIListObject getListItem(int index)
	{
		int i = index - getTopItemIndex();
		if (i >= 0 && i < Count)
		{
			return GetItem(i);
		}
		return null;
	}


    /// <summary>
    /// l sets the threshold past which the first object is moved to the end, r the one past which
    /// the last object is moved to the front; values under 0.5 put a threshold inside the view, so
    /// objects are recycled while still partly visible.
    /// </summary>
    public void setReuseAreaRatio(float l, float r) {
        reuseAreaRatioTop = l;
        reuseAreaRatioBottom = r;
    }

    /// <summary>
    /// Extents assume every entry is itemSpan long with itemSpacingActual after each: itemSpan 100,
    /// spacing 10 and 50 entries give 5500. Pass false to leave reuseActive as it is.
    /// </summary>
    public void setMaxItemNum(int num, bool reuseActiveUpdatable = true) {
        maxItemNum = num;

        tmpContentExtents = (itemSpan + itemSpacingActual) * (float)(maxItemNum);

        // The override below ignores the change argument; it recomputes amtOfPlay from
        // tmpContentExtents and keeps the scrolled distance.
        UpdateContentExtents(0f);
        if (reuseActiveUpdatable) {
            updateReuseActive();
        }
    }

    public void updateReuseActive() {
        // Recycling is needed only when there are more entries than objects; 30 entries with a
        // pool of 30 turn it off.
        reuseActive = maxItemNum > MaxObjCount;
    }

    /// <summary>
    /// removeId is a data index and dataNum the data count checked against the pool. Without a
    /// physical removal, each slot from removeId's position onward is reloaded through
    /// switchItemCallback with the index one past its own, so later entries move up one slot.
    /// Returns true when an object was removed or when some slot had no entry after it.
    /// setMaxItemNum is not called here, so the caller resizes the range.
    /// </summary>
    public bool RemoveItem(IUIListObject item, bool destroy, int removeId, int dataNum) {
        bool isMatch = false;

        // The pool holds every entry, so recycling is switched off and the object is removed
        // through the two-argument override, which also repairs topItem and bottomItem.
        if (MaxObjCount >= dataNum && item != null) {
            reuseActive = false;
            if (item != null) {
                RemoveItem(item, destroy);
            }
            isMatch = true;
        } else {

            // lsIndex turns removeId into a position in items: topIndex 20 and removeId 23 give 3,
            // so slots 3 onward are reloaded with entries 24, 25 and so on.
            int topIndex = getTopItemIndex();
            int lsIndex = removeId - topIndex;

            for (int i = lsIndex; i < Count; ++i) {
                IUIListObject obj = GetItem(i);

                // With dataNum 30 and topIndex 20, slot 9 (entry 29) has no entry after it, so it
                // gets no callback and the result becomes true.
                if (i + topIndex + 1 < dataNum) {
                    if (switchItemCallback != null && obj != null) {
                        switchItemCallback(obj, i + topIndex + 1);
                    }
                } else {
                    isMatch = true;
                }
            }
        }

        return isMatch;
    }

    /// <summary>
    /// After the three-argument removal the cached ends are repaired: a removed first object is
    /// replaced by whatever now sits at position 0, and a removed last object by the item at
    /// position Index - 1, read from the removed object.
    /// </summary>
    public override void RemoveItem(IUIListObject item, bool destroy)
    {
        RemoveItem(item, destroy, false);

        if (item == topItem) {
            IUIListObject tmp = GetItem(0);
            topItem = tmp;
        } else if (item == bottomItem) {
            IUIListObject tmp = GetItem(bottomItem.Index - 1);
            bottomItem = tmp;
        }

    }

    /// <summary>
    /// When the pool can hold dataNum entries, a real object is added at position, a clone of
    /// orgObj when cloneObj is set, and reported through insertSwitchItemCallback. Otherwise no
    /// object is added and null is returned; the slots at and after the insertion point are
    /// reloaded so their entries shift down one. In both cases setMaxItemNum(dataNum) then resizes
    /// the scroll range and recomputes reuseActive.
    /// </summary>
    public IUIListObject InsertItem(IUIListObject orgObj, int position, int dataNum, bool cloneObj = false) {
        IUIListObject retObj = null;
        if (MaxObjCount >= dataNum) {
            if (cloneObj) {
                // Instantiate copies orgObj's whole GameObject, and the list object is fetched
                // from the copy.
                GameObject tmpObj = GameObject.Instantiate(orgObj.gameObject) as GameObject;
                retObj = tmpObj.GetComponent<IUIListObject>();
            } else {
                retObj = orgObj;
            }

            InsertItem(retObj, position);
            if (insertSwitchItemCallback != null) {
                insertSwitchItemCallback(retObj, retObj.Index, true);
            }
        } else {
        
            // setMaxItemNum at the end recomputes this flag, and it gives the same value here
            // because dataNum exceeds MaxObjCount on this branch.
            reuseActive = true;
                
            int topIndex = getTopItemIndex();
            int bottomIndex = getBottomItemIndex ();
            // An insertion after the last pooled entry shifts nothing on screen, so only the range
            // is updated.
            if (position <= bottomIndex) {
                int lsIndex = position - topIndex;
                // An insertion before the first pooled entry shifts every slot, so the walk starts
                // at position 0: topIndex 10 and position 5 give lsIndex 0, and that slot receives
                // true.
                if (0 > lsIndex) {
                    lsIndex = 0;
                }

                for (int i = lsIndex; i < Count; ++i) {
                    IUIListObject obj = GetItem(i);

                    if (lsIndex == i) {
                        if (insertSwitchItemCallback != null) {
                            insertSwitchItemCallback(obj, obj.Index, true);
                        }
                    } else {
                        if (insertSwitchItemCallback != null) {
                            insertSwitchItemCallback(obj, obj.Index, false);
                        }
                    }
                }
                // Same scroll-away-and-back refresh as forceScroll, so the reloaded slots update
                // while the view stays at its position.
                float prePos = ScrollPosition;
                ScrollListTo(0f);
                ScrollListTo(prePos);
            }
        }

        // Runs on both branches; the default true recomputes reuseActive from dataNum.
        setMaxItemNum(dataNum);
        return retObj;

    }

    /// <summary>
    /// Places a new object under mover, inserts it into items and visibleItems in Index order and
    /// lays it out. It then updates the cached ends and itemSpan, which setMaxItemNum relies on.
    /// </summary>
    public override void InsertItem(IUIListObject item, int position, string text, bool doEasing)
    {
        // Item easing is used only when the object lands before existing ones, and appending turns
        // it off; scroll-position easing follows doEasing either way. The check uses position
        // before it is clamped below.
        if (position >= items.Count)
        {//doing this in the case where teh item is added, but not at the end of teh list
            doItemEasing = false;
        }
        else
            doItemEasing = doEasing;

        doPosEasing = doEasing;

        if (!m_awake)
        {//we've haven't awoken the object so the script isn't in a passable state, so call Awake
            Awake();
        }

        if (!m_started)
        {//we've haven't started the object so the script isn't in a passable state, so call Start
            Start();
        }


        if (activateWhenAdding)
        {//we need the item active to do initial set up.  We'll set its state correctly later
            if (!item.gameObject.activeInHierarchy)
                item.gameObject.SetActive(true);

            if (!gameObject.activeInHierarchy)
                item.gameObject.SetActive(false);
        }

        // Matching the list's layer keeps the object in the same camera and raycast layer masks as
        // the list.
        item.gameObject.layer = gameObject.layer;

        if (container != null)
            container.AddChild(item.gameObject);

        // Parenting under mover makes the object travel with scrolling, and the local transform is
        // reset so layout places it from mover's origin.
        item.transform.parent = mover.transform;
        item.transform.localRotation = Quaternion.identity;
        item.transform.localScale = Vector3.one;
        item.transform.localPosition = Vector3.zero;

        item.SetList(this);

        if (text != null)
            item.Text = text;

        // Out-of-range positions become an append or a prepend; 7 into a list of 5 becomes 5.
        position = Mathf.Clamp(position, 0, items.Count);

        if (clipContents)
        {//clip contents should be on, so turn off the raius mesh, which gets set to vis if the items is managed
            item.Hide(true);
            if (!item.Managed)
                item.gameObject.SetActive(false);
        }

        //plug the item into the list
        item.Index = position;
        // newItems collects objects for PositionNewItems; it is cleared when RepositionItems lays
        // out the whole list instead.
        newItems.Add(item);
        // A position below items.Count means the object goes in front of existing ones.
        if (position != items.Count)
        {
            itemsInserted = true;
            items.Insert(position, item);

            // visibleItems stays sorted by Index: the new object goes right after the visible
            // entry for its predecessor, or at the front or end when that predecessor is not
            // visible. An object inserted at position 0 into a non-empty visibleItems is not added
            // here.
            if (visibleItems.Count == 0)
                visibleItems.Add(item);
            else
                if (item.Index > 0)
                {//the index is greater than 0, so search for it
                    int index = visibleItems.IndexOf(items[item.Index - 1]);
                    if (index == -1)
                    {//index is -1, so there is no previous item in teh list.  Make sure the existing list is ahead of this anyway.  If not, add it to the end
                        if (visibleItems[0].Index >= item.Index)
                            visibleItems.Insert(0, item);
                        else
                            visibleItems.Add(item);
                    }
                    else
                    {//found a previous item in the list, so insert it right after.  This doesn't mean it's a valid index in the game, but it keeps the visible list ordered correctly
                        visibleItems.Insert(index + 1, item);
                    }
                }

        }
        else
        {//just add this item to the end of the list, both lists
            items.Insert(position, item);
            visibleItems.Add(item);
        }

        // When positionItemsImmediately is off, neither layout call is made during the insert.
        if (positionItemsImmediately)
        {
            if (itemsInserted || doItemEasing)
            {//something was inserted into the list, so layout all items
                RepositionItems();
                itemsInserted = false;
                newItems.Clear();
            }
            else
                PositionNewItems();//nothing was added, so just layout the new items
        }

        //The following updates cache values so that calls during this frame give the appropriate information
        if (topItem == null || position == 0)
            topItem = item;
        // items.Count - 1 equals position only for an append, so only then does bottomItem change.
        if (items.Count - 1 == position)
            bottomItem = item;


        // Span along the scroll axis: width for horizontal lists, and height for vertical ones,
        // where TopLeftEdge.y is above BottomRightEdge.y. Every entry is assumed to be this long.
        if (orientation == ORIENTATION.HORIZONTAL)
            itemSpan = item.BottomRightEdge.x - item.TopLeftEdge.x;
        else
            itemSpan = item.TopLeftEdge.y - item.BottomRightEdge.y;


    }

    /// <summary>
    /// Replaces the measured extents with tmpContentExtents, so the range covers every data entry
    /// rather than only the pooled objects; change is not used. The old amtOfPlay is kept in tmp to
    /// preserve the scrolled distance.
    /// </summary>
    protected override void UpdateContentExtents(float change) {
        float tmp = amtOfPlay;

        // End padding: with spacingAtEnds, spacing 10 and extra end spacing 5, this is 10*2 + 5*2
        // = 30.
        float spacing = ((spacingAtEnds) ? itemSpacingActual * 2f : 0f) + extraEndSpacingActual * 2f;

        contentExtents = tmpContentExtents;

        //calculate the cached number, how much of the content is out of playing field
        if (orientation == ORIENTATION.HORIZONTAL)
        {
            // amtOfPlay is how far the content can travel: 5500 + 30 against a 400 view gives
            // 5130. It is negative when the content is shorter than the view.
            amtOfPlay = (contentExtents + spacing) - viewableAreaActual.x;
            // scrollMax, half the view-to-play ratio, limits how far ListDragged lets the position
            // pass 0 or 1; 400 / 5130 * 0.5 is about 0.039.
            scrollMax = (viewableAreaActual.x / ((contentExtents + spacing) - (viewableAreaActual.x))) * 0.5f; //NOTE: 1/2 because TransformPoint call doesn't include scale - 1025
        }
        else
        {
            amtOfPlay = (contentExtents + spacing) - viewableAreaActual.y;
            scrollMax = (viewableAreaActual.y / ((contentExtents + spacing) - (viewableAreaActual.y))) * 0.5f; //NOTE: 1/2 because TransformPoint call doesn't include scale - 1025
        }

        // Converts the old fraction to the new range at the same distance: an old play of 1000 at
        // 0.5 is 500 units, which with a new play of 2000 becomes 0.25. If the new play and the
        // old distance are both 0, this is 0/0, NaN, and ScrollListTo_Internal ignores it.
        float spos = ((tmp * scrollPos) / amtOfPlay);


        // Only an overshoot past 1 with easing requested is animated back; any other value jumps
        // to the clamped fraction with bReuse false.
        if (doPosEasing && spos > 1f)
        {//we're outside the valid area, so create an easing to correct that
            scrollPosAnim = AnimatePosition.Do(gameObject, EZAnimation.ANIM_MODE.By, Vector3.zero, ScrollPosInterpolator,
                                               positionEaseDuration, positionEaseDelay, null, OnPosEasingDone);
            scrollPosAnim.Data = new Vector2(spos, 1f - spos); //x and y are scroll start and end points, respectively

            itemEasers.Add(scrollPosAnim);
        }
        else
            ScrollListTo_Internal(Mathf.Clamp01(spos), false);

        // An easing request lasts for one extents update only.
        doPosEasing = false;
    }


    /// <summary>
    /// A list with nothing to scroll pins the slider at 0; otherwise the slider value is applied
    /// directly with bReuse true.
    /// </summary>
    public override void SliderMoved(IUIObject slider)
    {
        //if we can't scroll anyway, don't allow the slider to move
        if (amtOfPlay <= 0f && ((UISlider)slider).Value > 0f) { ((UISlider)slider).Value = 0f; }


        ScrollListTo_Internal(((UISlider)slider).Value, true); //listen to what the user wants
     
    }

    /// <summary>
    /// Moves mover by amtOfPlay times pos along the axis, with the sign set by direction, then
    /// clips. A NaN position or a missing mover leaves everything unchanged.
    /// </summary>
    protected override void ScrollListTo_Internal( float pos, bool bReuse = false )
    {
        if (float.IsNaN(pos) || mover == null) { return; }

        if (orientation == ORIENTATION.VERTICAL)
        {
            float directionMultiplier = (direction == DIRECTION.TtoB_LtoR) ? 1f : -1f;
            // Clamp(amtOfPlay, 0, amtOfPlay) gives 0 when amtOfPlay is negative, so content
            // shorter than the view stays put; for 5130 at pos 0.5 a TtoB_LtoR list moves mover
            // 2565 up.
            mover.transform.localPosition = Vector3.up * directionMultiplier * Mathf.Clamp(amtOfPlay, 0f, amtOfPlay) * pos;
        }
        else
        {
            float directionMultiplier = (direction == DIRECTION.TtoB_LtoR) ? -1f : 1f;
            mover.transform.localPosition = Vector3.right * directionMultiplier * Mathf.Clamp(amtOfPlay, 0f, amtOfPlay) * pos;
        }

        //cache the new value
        scrollPos = pos;

        // ClipItems calls reuseItemObject whatever bReuse is, so every scroll step can recycle
        // objects.
        ClipItems(bReuse);

        if (slider != null && amtOfPlay > 0 )
        {//before if there is a slider, set it, this prohibits us from setting the value when we don't have anything to scroll
            slider.Value = scrollPos;
        }
    }

    /// <summary>
    /// Turns pointer motion into a scroll fraction. Both the current and previous rays are cast
    /// onto a plane through mover, the hits are taken into the list's local space, and their
    /// difference is divided by amtOfPlay.
    /// </summary>
    public override void ListDragged(POINTER_INFO ptr)
    {
        if (!touchScroll || !controlIsEnabled) { return; }

        autoScrolling = false;

        if (Mathf.Approximately(ptr.inputDelta.sqrMagnitude, 0f))
        {//no mouse movement this frame, but don't make this movement cause a no selection
            scrollDelta = 0f;
            return;
        }

        listMoved = true;

        Vector3 pntA, pntB, vec;
        float hit;
        Plane p; p = new Plane();

        // The plane normal is opposite mover's forward, so both hits lie in the plane the items
        // move in.
        p.SetNormalAndPosition(mover.transform.forward * -1f, mover.transform.position);
        p.Raycast(ptr.ray, out hit);
        pntA = ptr.ray.origin + (ptr.ray.direction * hit);

        p.Raycast(ptr.prevRay, out hit);
        pntB = ptr.prevRay.origin + (ptr.prevRay.direction * hit);

        pntA = transform.InverseTransformPoint(pntA);
        pntB = transform.InverseTransformPoint(pntB);

        vec = pntA - pntB;
        // Horizontal motion is negated because a larger fraction moves mover toward negative x for
        // TtoB_LtoR lists; a 50-unit drag over a play of 5130 is about 0.0097.
        if (orientation == ORIENTATION.HORIZONTAL)
        {
            scrollDelta = -vec.x / amtOfPlay;
        }
        else
        {
            scrollDelta = vec.y / amtOfPlay;
        }

        //check if scroll delta will cause the item to go out of range
        float finalPos = scrollPos + scrollDelta;
        // Past either end the step shrinks linearly and reaches 0 once the overshoot equals
        // scrollMax: scrollMax 0.2 and finalPos 1.1 scale the step by 0.5.
        if (finalPos > 1f)
            scrollDelta *= Mathf.Clamp01(1f - ((finalPos - 1f) / scrollMax));
        else if (finalPos < 0f)
            scrollDelta *= Mathf.Clamp01(1f + (finalPos / scrollMax));


        // BtoT_RtoL lists move mover the opposite way, so the step flips sign after damping.
        if (direction == DIRECTION.BtoT_RtoL) { scrollDelta *= -1; }
        ScrollListTo_Internal(scrollPos + scrollDelta, true);
        noTouch = false;
        isScrolling = true;
    }

    /// <summary>
    /// Picks the objects that overlap the viewable area and shows them. It recycles first, guesses
    /// a start index from scrollPos, and searches for the first object reaching into the view, here
    /// called bottom. It then adds the following objects until one crosses the far bound and
    /// deactivates unmanaged objects outside that run. The bReuse argument is not read.
    /// </summary>
    public override void ClipItems( bool bReuse  = false)
    {
        // reuseItemObject is called only from here, so recycling also needs clipContents on and
        // the list active in the hierarchy.
        if (mover == null || items.Count < 1 || !clipContents || !gameObject.activeInHierarchy) { return; }
        // Recycling runs first so the search below sees the objects at their new positions and
        // indices.
        reuseItemObject();

        IUIListObject bottom = null;
        IUIListObject top = null;


        if (orientation == UIScrollList.ORIENTATION.HORIZONTAL)
        {
            float moverX = mover.transform.localPosition.x;
            // topEdge and bottomEdge are the left and right view bounds in mover space: a 400-wide
            // view with mover at -1000 gives 800 and 1200.
            float topEdge = (viewableAreaActual.x * -0.5f) - moverX, bottomEdge = (viewableAreaActual.x * 0.5f) - moverX;
            float tmpX;
            // The start guess is only a hint for the loops below: 10 objects at 0.5 give index 4.
            int idx = (int)((items.Count - 1) * Mathf.Clamp01(scrollPos));

            if (direction == DIRECTION.TtoB_LtoR)
            {//top to bottom, left to right

                tmpX = items[idx].transform.localPosition.x;
                // If the guess already reaches the left bound, walk back to the last object that
                // does not; otherwise walk forward to the first that does.
                if ((items[idx].BottomRightEdge.x + tmpX) >= topEdge)
                {//we need to search up
                    idx--;
                    for (; idx > -1; idx--)
                    {
                        tmpX = items[idx].transform.localPosition.x;
                        if ((items[idx].BottomRightEdge.x + tmpX) < topEdge)
                            break;//save this one

                    }

                    // idx + 1 is the object after the last one left of the bound, or items[0] when
                    // the loop ran past the start and left idx at -1.
                    bottom = items[idx + 1];
                }
                else
                {//go look for it down the chain
                    for (; idx < items.Count; idx++)
                    {
                        tmpX = items[idx].transform.localPosition.x;
                        if ((items[idx].BottomRightEdge.x + tmpX) >= topEdge)
                        {//this is the one, so break
                            bottom = items[idx];
                            break;
                        }
                    }
                }

                // The first visible object gets the clipping rect because the near bound may cut
                // it.
                if (bottom != null)
                {
                    tempVisItems.Add(bottom);

                    if (!bottom.gameObject.activeInHierarchy)
                        bottom.gameObject.SetActive(true);

                    bottom.Hide(false);
                    bottom.ClippingRect = clientClippingRect;



                    tmpX = bottom.transform.localPosition.x;
                    // If the first object does not already reach the far bound, the following
                    // objects are shown unclipped until one reaches it; that one is clipped and
                    // ends the run.
                    if ((bottom.BottomRightEdge.x + tmpX) < bottomEdge)
                    {
                        idx = items.IndexOf(bottom) + 1;
                        for (; idx < items.Count; idx++)
                        {
                            tmpX = items[idx].transform.localPosition.x;
                            if ((items[idx].BottomRightEdge.x + tmpX) >= bottomEdge)
                            {
                                if (!items[idx].gameObject.activeInHierarchy)
                                    items[idx].gameObject.SetActive(true);

                                items[idx].Hide(false);
                                items[idx].ClippingRect = clientClippingRect;
                                tempVisItems.Add(items[idx]);

                                break;
                            }


                            if (!items[idx].gameObject.activeInHierarchy)
                                items[idx].gameObject.SetActive(true);

                            items[idx].Hide(false);
                            items[idx].Clipped = false;
                            tempVisItems.Add(items[idx]);
                        }
                    }

                }
            }
            else
            {//right to left
                // Right-to-left lists mirror the search, comparing TopLeftEdge against the right
                // bound and walking toward the left bound.
                tmpX = items[idx].transform.localPosition.x; //NOTE: sometimes width will encompass the whole list, so the one just clipped to the right of this will be shown incorrectly

                if (items[idx].TopLeftEdge.x + tmpX <= bottomEdge)
                {
                    for (idx = idx - 1; idx > -1; idx--)
                    {
                        tmpX = items[idx].transform.localPosition.x;
                        if (items[idx].TopLeftEdge.x + tmpX > bottomEdge)
                            break;//save this one

                    }

                    bottom = items[idx + 1];
                }
                else
                {//go look for it down the chain
                    for (; idx < items.Count; idx++)
                    {
                        tmpX = items[idx].transform.localPosition.x;
                        if (items[idx].TopLeftEdge.x + tmpX <= bottomEdge)
                        {//this is the one, so break
                            bottom = items[idx];
                            break;
                        }
                    }
                }


                if (bottom != null)
                {
                    tempVisItems.Add(bottom);

                    if (!bottom.gameObject.activeInHierarchy)
                        bottom.gameObject.SetActive(true);

                    bottom.Hide(false);
                    bottom.ClippingRect = clientClippingRect;


                    tmpX = bottom.transform.localPosition.x;

                    if (bottom.TopLeftEdge.x + tmpX > topEdge)
                    {
                        idx = items.IndexOf(bottom) + 1;

                        for (; idx < items.Count; idx++)
                        {
                            tmpX = items[idx].transform.localPosition.x;
                            if (items[idx].TopLeftEdge.x + tmpX <= topEdge)
                            {
                                if (!items[idx].gameObject.activeInHierarchy)
                                    items[idx].gameObject.SetActive(true);

                                items[idx].Hide(false);
                                items[idx].ClippingRect = clientClippingRect;
                                tempVisItems.Add(items[idx]);
                                break;
                            }


                            if (!items[idx].gameObject.activeInHierarchy)
                                items[idx].gameObject.SetActive(true);

                            items[idx].Hide(false);
                            items[idx].Clipped = false;
                            tempVisItems.Add(items[idx]);
                        }
                    }
                }
            }
        }
        else
        {//vertical
            float moverY = mover.transform.localPosition.y;
            // In vertical lists bottomEdge is the upper bound (+half the height) and
            // topEdgeNearSide the lower one, both shifted by mover's y.
            float bottomEdge = (viewableAreaActual.y * 0.5f) - moverY, topEdgeNearSide = (viewableAreaActual.y * -0.5f) - moverY;
            float tmpY;
            int idx = (int)((items.Count - 1) * Mathf.Clamp01(scrollPos));

            if (direction == DIRECTION.TtoB_LtoR)
            {//top to bottom, left to right

                tmpY = items[idx].transform.localPosition.y;
                // Same search on y: the first object whose lower edge is at or below the upper
                // bound.
                if ((items[idx].BottomRightEdge.y + tmpY) <= bottomEdge)
                {
                    for (idx--; idx > -1; idx--)
                    {
                        tmpY = items[idx].transform.localPosition.y;
                        if ((items[idx].BottomRightEdge.y + tmpY) > bottomEdge)
                            break;//save this one

                    }

                    bottom = items[idx + 1];
                }
                else
                {//go look for it down the chain

                    for (; idx < items.Count; idx++)
                    {
                        tmpY = items[idx].transform.localPosition.y;
                        if ((items[idx].BottomRightEdge.y + tmpY) <= bottomEdge)
                        {//this is the one, so break
                            bottom = items[idx];
                            break;
                        }
                    }
                }

                if (bottom != null)
                {
                    tempVisItems.Add(bottom);

                    if (!bottom.gameObject.activeInHierarchy)
                        bottom.gameObject.SetActive(true);

                    bottom.Hide(false);
                    bottom.ClippingRect = clientClippingRect;

                    tmpY = bottom.transform.localPosition.y;
                    // Objects below are added unclipped until one whose lower edge passes the
                    // lower bound; that one is clipped.
                    if ((bottom.BottomRightEdge.y + tmpY) > topEdgeNearSide)
                    {
                        idx = items.IndexOf(bottom) + 1;
                        for (; idx < items.Count; idx++)
                        {
                            tmpY = items[idx].transform.localPosition.y;
                            if ((items[idx].BottomRightEdge.y + tmpY) <= topEdgeNearSide)
                            {
                                if (!items[idx].gameObject.activeInHierarchy)
                                    items[idx].gameObject.SetActive(true);

                                items[idx].Hide(false);
                                items[idx].ClippingRect = clientClippingRect;
                                tempVisItems.Add(items[idx]);
                                break;
                            }

                            if (!items[idx].gameObject.activeInHierarchy)
                                items[idx].gameObject.SetActive(true);

                            items[idx].Hide(false);
                            items[idx].Clipped = false;
                            tempVisItems.Add(items[idx]);
                        }
                    }

                }
            }
            else
            {//right to left
                tmpY = items[idx].transform.localPosition.y;

                // Bottom-to-top lists search from the lower bound using TopLeftEdge and walk
                // upward.
                if (items[idx].TopLeftEdge.y + tmpY >= topEdgeNearSide)
                {
                    for (idx -= 1; idx > -1; idx--)
                    {
                        tmpY = items[idx].transform.localPosition.y;
                        if (items[idx].TopLeftEdge.y + tmpY < topEdgeNearSide)
                            break;//save this one

                    }

                    bottom = items[idx + 1];
                }
                else
                {//go look for it down the chain
                    for (; idx < items.Count; idx++)
                    {
                        tmpY = items[idx].transform.localPosition.y;
                        if (items[idx].TopLeftEdge.y + tmpY >= topEdgeNearSide)
                        {//this is the one, so break
                            bottom = items[idx];
                            break;
                        }
                    }
                }


                if (bottom != null)
                {
                    tempVisItems.Add(bottom);

                    if (!bottom.gameObject.activeInHierarchy)
                        bottom.gameObject.SetActive(true);

                    bottom.Hide(false);
                    bottom.ClippingRect = clientClippingRect;


                    tmpY = bottom.transform.localPosition.y;
                    if (bottom.TopLeftEdge.y + tmpY < bottomEdge)
                    {
                        idx = items.IndexOf(bottom) + 1;


                        for (; idx < items.Count; idx++)
                        {
                            tmpY = items[idx].transform.localPosition.y;
                            if (items[idx].TopLeftEdge.y + tmpY >= bottomEdge)
                            {
                                if (!items[idx].gameObject.activeInHierarchy)
                                    items[idx].gameObject.SetActive(true);

                                items[idx].Hide(false);
                                items[idx].ClippingRect = clientClippingRect;
                                tempVisItems.Add(items[idx]);
                                break;
                            }

                            if (!items[idx].gameObject.activeInHierarchy)
                                items[idx].gameObject.SetActive(true);

                            items[idx].Hide(false);
                            items[idx].Clipped = false;
                            tempVisItems.Add(items[idx]);
                        }
                    }

                }
            }

        }


        // No object overlaps the view, so visibility is left unchanged and visibleItems keeps its
        // previous contents.
        if (bottom == null) { return; }
        // The last object added is the far end of the visible run.
        top = tempVisItems[tempVisItems.Count - 1];

        //mark every one behind bottom  as invis, since they are already placed off screen ( though not hidden )
        if (items.Count > 0)
        {
            // Both sweeps assume items is sorted by Index and stop at the first object inside the
            // run; only unmanaged objects are deactivated.
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].Index < bottom.Index)
                {
                    if (!items[i].Managed)
                        items[i].gameObject.SetActive(false);
                }
                else
                    break;

            }

            for (int i = items.Count - 1; i > -1; i--)
            {
                if (items[i].Index > top.Index)
                {
                    if (!items[i].Managed)
                        items[i].gameObject.SetActive(false);
                }
                else
                    break;

            }
        }



        // The buffers are swapped instead of copied, so the old list is cleared and reused as the
        // next call's scratch list.
        List<IUIListObject> tmp = visibleItems;
        visibleItems = tempVisItems;
        tempVisItems = tmp;
        tempVisItems.Clear();

    }

    /// <summary>
    /// Detaches every object, destroying or deactivating it, empties both lists and resets all
    /// recycling state, so inserts and setMaxItemNum must run again before recycling can resume.
    /// Null entries are skipped.
    /// </summary>
    public override void ClearList(bool destroy)
    {
        RemoveItemsFromContainer();

        selectedItem = null;
        lastClickedControl = null;
        for (int i = 0; i < items.Count; i++)
        {
			if (items [i] == null) {
				continue;
			}
            Transform t = items[i].transform;
            if (null != t)
                t.parent = null;
            if (destroy)
                Destroy(items[i].gameObject);
            else
                items[i].gameObject.SetActive(false);

        }

        visibleItems.Clear();
        items.Clear();

        PositionItems();
        topItem = null;
        bottomItem = null;
        maxItemNum = 0;
        itemSpan = 0f;
        tmpContentExtents = 0f;
        reuseActive = false;
    }

    /// <summary>
    /// Moves whole objects from one end of the pool to the other once they pass a reuse threshold,
    /// giving each a new Index and calling switchItemCallback so its content matches. Forward moves
    /// run while more entries lie past bottomItem; backward moves run only when no forward move
    /// happened in this call and topItem.Index is above 0.
    /// </summary>
    protected void reuseItemObject() {
        if (!reuseActive || topItem == null || bottomItem == null) {
            return;
        }
        float moverX, moverY, tmpX, tmpX2, tmpY, tmpY2;
        float topEdgeTop = 0f;
        float topEdgeBot = 0f;

        if (orientation == UIScrollList.ORIENTATION.HORIZONTAL) {
            moverX = mover.transform.localPosition.x;
            // Thresholds sit beyond the view by the reuse ratios: a 400-wide view, ratio 0.8 and
            // mover at -1000 give 680 on the left and 1320 on the right.
            topEdgeTop = (viewableAreaActual.x * -reuseAreaRatioTop) - moverX;
            topEdgeBot = (viewableAreaActual.x * reuseAreaRatioBottom) - moverX;
            tmpX = topItem.transform.localPosition.x;

            bool isJump = false;

            // While entries remain after bottomItem and the first object's right edge is left of
            // the threshold, that object gets the Index after the last object's and is placed with
            // its left edge itemSpacingActual past the last one's right edge. With a pool of 10
            // and bottomItem.Index 9, the first object becomes entry 10.
            while (maxItemNum - 1 > bottomItem.Index && topItem.BottomRightEdge.x + tmpX < topEdgeTop) {
                IUIListObject bt = items[items.Count - 1];
                topItem.Index = bt.Index + 1;
                topItem.transform.localPosition = new Vector3(bt.transform.localPosition.x + bt.BottomRightEdge.x + itemSpacingActual - topItem.TopLeftEdge.x, bt.transform.localPosition.y, bt.transform.localPosition.z);
                // The moved object is hidden and deactivated here; ClipItems, which runs right
                // after, shows it again if it lands in view.
                topItem.Hide(true);
                topItem.ClippingRect = new Rect3D();
                topItem.Clipped = false;
                topItem.gameObject.SetActive(false);


                IUIListObject objTmp = topItem;
                items.Remove(topItem);
                items.Add(objTmp);


                // items has been rotated, so the new first object is the one that followed the
                // moved object.
                topItem = items[0];
                bottomItem = objTmp;

                if (switchItemCallback != null) {
                    switchItemCallback(objTmp, objTmp.Index);
                }

                tmpX = topItem.transform.localPosition.x;

                // isJump blocks the backward loop in the same call, so objects are not moved
                // straight back.
                isJump = true;
            }

            tmpX2 = bottomItem.transform.localPosition.x;
            // While entries exist before topItem and the last object's left edge is right of the
            // threshold, it takes the Index one below the first object's and is placed ahead of
            // it, offset by itemSpacingActual.
            while (!isJump && topItem.Index > 0 && bottomItem.TopLeftEdge.x + tmpX2 > topEdgeBot) {
                IUIListObject b4 = items[0];
                bottomItem.Index = b4.Index - 1;
                bottomItem.transform.localPosition = new Vector3(b4.transform.localPosition.x - b4.BottomRightEdge.x - itemSpacingActual + bottomItem.TopLeftEdge.x, b4.transform.localPosition.y, b4.transform.localPosition.z);
                bottomItem.Hide(true);
                bottomItem.ClippingRect = new Rect3D();
                bottomItem.Clipped = false;
                bottomItem.gameObject.SetActive(false);

                IUIListObject objTmp = bottomItem;
                items.Remove(bottomItem);
                items.Insert(0, objTmp);
                bottomItem = items[items.Count - 1];
                int idxTmp = topItem.Index;
                topItem = objTmp;

                if (switchItemCallback != null) {
                    switchItemCallback(objTmp, idxTmp - 1);
                }
                tmpX2 = bottomItem.transform.localPosition.x;
            }
        }
        else {
            moverY = mover.transform.localPosition.y;
            // Vertical y grows upward, so the first-object threshold lies above the view (+ratio)
            // and the last-object threshold below it.
            topEdgeTop = (viewableAreaActual.y * reuseAreaRatioTop) - moverY;
            topEdgeBot = (viewableAreaActual.y * -reuseAreaRatioBottom) - moverY;
            tmpY = topItem.transform.localPosition.y;
            bool isJump = false;
            // The first object moves below the last once its lower edge rises above the upper
            // threshold.
            while (maxItemNum - 1 > bottomItem.Index && topItem.BottomRightEdge.y + tmpY > topEdgeTop) {
                IUIListObject bt = items[items.Count - 1];
                topItem.Index = bt.Index + 1;
                // For objects of equal size, the new y puts the moved object one span plus
                // itemSpacingActual below the last object.
                topItem.transform.localPosition = new Vector3(bt.transform.localPosition.x, bt.transform.localPosition.y - bt.TopLeftEdge.y + topItem.BottomRightEdge.y - itemSpacingActual, bt.transform.localPosition.z);
                topItem.Hide(true);
                topItem.ClippingRect = new Rect3D();
                topItem.Clipped = false;
                topItem.gameObject.SetActive(false);


                IUIListObject objTmp = topItem;
                items.Remove(topItem);
                items.Add(objTmp);

                topItem = items[0];
                bottomItem = objTmp;

                if (switchItemCallback != null) {
                    switchItemCallback(objTmp, objTmp.Index);
                }

                tmpY = topItem.transform.localPosition.y;
                isJump = true;
            }

            tmpY2 = bottomItem.transform.localPosition.y;
            // The last object moves above the first once its top edge drops below the lower
            // threshold.
            while (!isJump && topItem.Index > 0 && bottomItem.TopLeftEdge.y + tmpY2 < topEdgeBot) {
                IUIListObject b4 = items[0];
                bottomItem.Index = b4.Index - 1;
                bottomItem.transform.localPosition = new Vector3(b4.transform.localPosition.x, b4.transform.localPosition.y + b4.TopLeftEdge.y - bottomItem.BottomRightEdge.y + itemSpacingActual, b4.transform.localPosition.z);
                bottomItem.Hide(true);
                bottomItem.ClippingRect = new Rect3D();
                bottomItem.Clipped = false;
                bottomItem.gameObject.SetActive(false);

                IUIListObject objTmp = bottomItem;
                items.Remove(bottomItem);
                items.Insert(0, objTmp);
                bottomItem = items[items.Count - 1];

                int idxTmp = topItem.Index;
                topItem = objTmp;

                if (switchItemCallback != null) {
                    switchItemCallback(objTmp, idxTmp - 1);
                }

                tmpY2 = bottomItem.transform.localPosition.y;
            }
        }
    }

    /// <summary>
    /// Shifts the pool back by num entries without checking the scroll position: each pass moves
    /// the last object in front of the first with an Index one lower and reports that Index through
    /// switchItemCallback. Each pass needs topItem and bottomItem set and items non-empty;
    /// maxItemNum is left unchanged.
    /// </summary>
    public void removeItems(int num) {
        for (int i = 0; i < num; ++i) {
            if (orientation == UIScrollList.ORIENTATION.HORIZONTAL) {
                IUIListObject b4 = items[0];
                bottomItem.Index = b4.Index - 1;
                // Placement matches the backward step of reuseItemObject.
                bottomItem.transform.localPosition = new Vector3(b4.transform.localPosition.x - b4.BottomRightEdge.x - itemSpacingActual + bottomItem.TopLeftEdge.x, b4.transform.localPosition.y, b4.transform.localPosition.z);
                bottomItem.Hide(true);
                bottomItem.ClippingRect = new Rect3D();
                bottomItem.Clipped = false;
                bottomItem.gameObject.SetActive(false);

                IUIListObject objTmp = bottomItem;
                items.Remove(bottomItem);
                items.Insert(0, objTmp);
                bottomItem = items[items.Count - 1];
                topItem = objTmp;

                if (switchItemCallback != null) {
                    switchItemCallback(objTmp, objTmp.Index);
                }
            }
            else {
                IUIListObject b4 = items[0];
                bottomItem.Index = b4.Index - 1;
                bottomItem.transform.localPosition = new Vector3(b4.transform.localPosition.x, b4.transform.localPosition.y + b4.TopLeftEdge.y - bottomItem.BottomRightEdge.y + itemSpacingActual, b4.transform.localPosition.z);
                bottomItem.Hide(true);
                bottomItem.ClippingRect = new Rect3D();
                bottomItem.Clipped = false;
                bottomItem.gameObject.SetActive(false);

                IUIListObject objTmp = bottomItem;
                items.Remove(bottomItem);
                items.Insert(0, objTmp);
                bottomItem = items[items.Count - 1];
                topItem = objTmp;

                if (switchItemCallback != null) {
                    switchItemCallback(objTmp, objTmp.Index);
                }
            }
        }
    }

    /// <summary>
    /// Re-reads the last object after items changed outside the methods that keep bottomItem
    /// current; items must not be empty.
    /// </summary>
    public void updateBottomItem() {
        bottomItem = items[items.Count - 1];
    }


    /// <summary>
    /// Scrolls to 0 and back to the current ScrollPosition, re-running the scroll path while the
    /// view ends up where it started.
    /// </summary>
    public void forceScroll() {
        float prePos = ScrollPosition;
        ScrollListTo(0f);
        ScrollListTo(prePos);
    }

}
