/*
 * Fills one row of an item list with the localized name, a possession label and count, and a newly
 * created item icon under the icon root. A tap on the row's background button plays a sound and
 * passes the item and that button to the caller's callback. free removes the row's icon from the
 * list container before destroying it.
 */
using UnityEngine;
using System;

public class ItemViewItemObj : MonoBehaviour
{
    [SerializeField] private SpriteText name_ = null;
    [SerializeField] private SpriteText possessionTitle_ = null;
    [SerializeField] private SpriteText possessionNum_ = null;
    [SerializeField] private Transform iconRoot_ = null;
    [SerializeField] private UIButton bgButton_ = null;

    private GameObject itemIcon;

    private const string LANG_NAME_DE = "de";
    private const string LANG_NAME_FR = "fr";
    private const string LANG_NAME_ES = "es";

    public void setup(UserItem item, Action<UserItem, UIButton> selectFunc)
    {
        MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;
        ItemTableAccessor itemAccessor = Singleton<ItemTableAccessor>.Instance;

        name_.Text = messageAccessor.getLocalMessageFormat(itemAccessor.getNameId(item.ItemId), 1);

        possessionTitle_.Text = messageAccessor.getMessage("SystemMsg_Possession");
        possessionNum_.Text = StringUtil.ToSeparatorString(item.Amount);

		// Each entry pairs a language code (German, French, Spanish) with a 0.8 scale. getScale
		// picks the name scale from this table and the name's transform.
		var langScale = new localizeTextScale.LangScale[] {
            new localizeTextScale.LangScale(LANG_NAME_DE, 0.8f),
            new localizeTextScale.LangScale(LANG_NAME_FR, 0.8f),
            new localizeTextScale.LangScale(LANG_NAME_ES, 0.8f)
        };
        name_.transform.localScale = localizeTextScale.Instance.getScale(langScale, name_.transform);

        // The icon is stored in itemIcon, so free() removes it; any previous icon is freed first.
        free();
        GameObject itemIconTem = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon"));
        itemIcon = itemIconTem;
        itemIconTem.GetComponent<itemObject>().setSprite(item.ItemId);
        itemIconTem.transform.parent = iconRoot_;
        itemIconTem.transform.localPosition = Vector3.zero;

        // Only taps count, and other pointer events return early. With no callback the tap is
        // ignored and no sound plays.
        bgButton_.SetInputDelegate((ref POINTER_INFO ptr) => {
            if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            {
                return;
            }

            if(selectFunc != null)
            {
                ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
                selectFunc(item, bgButton_);
            }
        });
    }

    private void onSelect()
    {
    }

    /// <summary>
    /// Overwrites the count that setup showed with itemAmount, using the same separator formatting.
    /// </summary>
    public void setItemAmountToExchange(int itemAmount)
    {
        possessionNum_.Text = StringUtil.ToSeparatorString(itemAmount);
    }

    /// <summary>
    /// Removes the icon from the UIListItemContainer on this object before destroying it. With no
    /// icon it does nothing.
    /// </summary>
    public void free()
    {
        if (itemIcon != null)
        {
            GetComponent<UIListItemContainer>().RemoveChild(itemIcon);
            GameObject.Destroy(itemIcon);
            itemIcon = null;
        }
    }
}
