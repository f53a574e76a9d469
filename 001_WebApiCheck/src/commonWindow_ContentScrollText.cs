/*
 * Adds the prepared container_ to scrollList_ and then resizes slider_ to the new content. It also
 * disables the button stored under "bgMask" in initHash_.
 */
using System.Collections;
using UnityEngine;

public class commonWindow_ContentScrollText : commonWindow_ContentBase
{
    [SerializeField]
    private UIScrollList scrollList_ = null;

    [SerializeField]
    private ScrollListSlider slider_ = null;

    [SerializeField]
    private UIListItemContainer container_ = null;

    public override void setup(Hashtable hash, toBackCall toBack)
    {
        base.setup(hash, toBack);

        scrollList_.AddItem(container_);
        // calcSize runs after AddItem so that it measures the list with the container already in
        // it.
        slider_.calcSize();

        var bgMask = (UIButton)initHash_["bgMask"];
        bgMask.SetControlState(UIButton.CONTROL_STATE.DISABLED);
    }
}
