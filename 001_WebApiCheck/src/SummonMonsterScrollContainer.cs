/*
 * Builds and manages one grid of summon-monster list items inside a UIListItemContainer. The first
 * setMonster overload lays a status list out in columns of Line items each and pads the final
 * column with empty backgrounds. The params overload builds a single column and records its item
 * count, which the refresh overload and setEmptyBg rely on later. Every created item is kept in
 * items_, so setDelegate can wire input callbacks to each one and free can detach, release and
 * destroy them. A building setMonster must run before the other members, because items_ and Line
 * are only assigned there.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(UIListItemContainer))]
public class SummonMonsterScrollContainer : MonoBehaviour
{
    /// <summary>
    /// Number of items stacked vertically in one column. Either building overload of setMonster
    /// sets it, and setEmptyItem uses it to count filled columns.
    /// </summary>
    public int Line
    {
        get;
        private set;
    }

    [SerializeField]
    PackedSprite bg_;
    /// <summary>
    /// This one spacing is used both between rows and between columns, so the cells form a square
    /// grid.
    /// </summary>
    [SerializeField]
    float itemDistance_H;
    GameObject itemObj_;
    List<SummonMonsterScrollItem> items_;
    /// <summary>
    /// Count of items currently shown, set by the single-column build and by the refresh overload.
    /// setEmptyBg starts placing its fillers at this index.
    /// </summary>
    int itemCount;

    public List<SummonMonsterScrollItem> ScrollItems
    {
        get
        {
            return items_;
        }
    }

    public float DistanceH
    {
        get
        {
            return itemDistance_H;
        }
    }

    /// <summary>
    /// 召喚モンスター情報をActiveUnitで設定する
    /// </summary>
    public void setMonster(GameObject itemObj, GameObject emptyObj, int line, SummonMonsterScrollItem.DraggableDirection dragDirection, monsterIcon.ParameterView paramView, List<summonMonsterStatus> statuses)
    {
        itemObj_ = itemObj;
        Line = line;
        items_ = new List<SummonMonsterScrollItem>(statuses.Count);
        UIListItemContainer container = GetComponent<UIListItemContainer>();
        float offsetX = 0f;
        for (int i = 0; i < statuses.Count; i += Line)
        {
            for (int j = 0; j < Line; ++j)
            {
                if (i + j < statuses.Count)
                {
                    GameObject profileObj = GameObject.Instantiate(itemObj_) as GameObject;
                    SummonMonsterScrollItem profileItem = profileObj.GetComponent<SummonMonsterScrollItem>();
                    profileObj.transform.parent = transform;
                    // Row j moves the item down and the current column offset moves it right, both
                    // in steps of itemDistance_H.
                    profileObj.transform.localPosition = Vector3.down * j * itemDistance_H + Vector3.right * offsetX;
                    profileItem.init();
                    profileItem.setMonster(statuses[i + j], paramView);
                    profileItem.setListInput(dragDirection);
                    container.AddChild(profileObj);

                    items_.Add(profileItem);
                }
                else
                {
                    // Empty backgrounds are parented here but are neither added to the container
                    // nor stored in items_, so free leaves them alone.
                    GameObject emptyBg = GameObject.Instantiate(emptyObj) as GameObject;
                    emptyBg.transform.parent = transform;
                    emptyBg.transform.localPosition = Vector3.down * j * itemDistance_H + Vector3.right * offsetX;
                }
            }
            offsetX += itemDistance_H;
        }
    }

    public void setEmptyItem(GameObject emptyObj, int minLine)
    {
        int row = (items_.Count - 1) / Line + 1;
        // Adds filler columns from row up to minLine - 1. Nothing is added when minLine is not
        // greater than row.
        for (int i = row; i < minLine; ++i)
        {
            for (int j = 0; j < Line; ++j)
            {
                GameObject emptyBg = GameObject.Instantiate(emptyObj) as GameObject;
                emptyBg.transform.parent = transform;
                // Each missing column i is filled top to bottom with Line fillers.
                emptyBg.transform.localPosition = Vector3.down * j * itemDistance_H + Vector3.right * i * itemDistance_H;
            }
        }
    }

    /// <summary>
    /// 召喚モンスター情報をデッキを作成して設定する
    /// </summary>
    public void setMonster(GameObject itemObj, SummonMonsterScrollItem.DraggableDirection dragDirection, monsterIcon.ParameterView paramView, int index, params summonMonsterStatus[] statuses)
    {
        itemObj_ = itemObj;
        // Line is set to the number of statuses, so this overload always builds a single column.
        Line = statuses.Length;
        items_ = new List<SummonMonsterScrollItem>(Line);
        UIListItemContainer container = GetComponent<UIListItemContainer>();
        for (int i = 0; i < statuses.Length; ++i)
        {
            GameObject profileObj = GameObject.Instantiate(itemObj_) as GameObject;
            // Each name gets a suffix of index + i. For example, index 6 with three statuses
            // yields _6, _7 and _8.
            profileObj.name = StringUtil.replaceClone(profileObj.name) + "_" + (index + i);
            SummonMonsterScrollItem profileItem = profileObj.GetComponent<SummonMonsterScrollItem>();
            profileObj.transform.parent = transform;
            profileObj.transform.localPosition = Vector3.down * i * itemDistance_H;
            profileItem.init();
            profileItem.setMonster(statuses[i], paramView);
            profileItem.setListInput(dragDirection);
            container.AddChild(profileObj);

            items_.Add(profileItem);
        }
        itemCount = items_.Count;
    }

    /// <summary>
    /// Refreshes existing items in place without instantiating anything, indexing items_[i]
    /// directly, so statuses must not outnumber items_. Surplus items are hidden rather than
    /// destroyed, and a later refresh with more statuses reactivates them.
    /// </summary>
    public void setMonster(monsterIcon.ParameterView paramView, params summonMonsterStatus[] statuses)
    {
        for(int i = 0; i < statuses.Length; ++i)
        {
            items_[i].setMonster(statuses[i], paramView);
            if (!items_[i].gameObject.activeSelf)
            {
                items_[i].gameObject.SetActive(true);
            }
        }

        itemCount = statuses.Length;
        if(items_.Count > statuses.Length)
        {
            // For example, 5 items and 3 statuses hide items 3 and 4.
            int disactiveNumber = items_.Count - statuses.Length;
            for (int i = 0; i < disactiveNumber; ++i)
            {
                items_[statuses.Length + i].gameObject.SetActive(false);
            }

        }
    }

    /// <summary>
    /// Adds container-registered backgrounds for slots itemCount through line - 1 of the single
    /// column. A small z offset separates them from the items.
    /// </summary>
    public void setEmptyBg(GameObject emptyBgObj, int line)
    {
        UIListItemContainer container = GetComponent<UIListItemContainer>();
        for (int i = itemCount; i < line; ++i)
        {
            GameObject obj = GameObject.Instantiate(emptyBgObj) as GameObject;
            obj.transform.parent = transform;
            obj.transform.localPosition = Vector3.down * i * itemDistance_H + Vector3.forward * 0.1f;
            container.AddChild(obj);
        }
    }

    /// <summary>
    /// Only items in items_ receive the callbacks, so a building setMonster must run first; empty
    /// backgrounds get none.
    /// </summary>
    public void setDelegate(SummonMonsterScrollItem.summonItemInputDelegate tapDelegate
                           ,  SummonMonsterScrollItem.summonItemInputDelegate dragStartDelegate
                           ,  SummonMonsterScrollItem.summonItemInputDelegate dropItemDelegate
                           ,  summonToDetailButton.SummonToDetailDelegate longPressDelegate
                          )
    {
        foreach (var item in items_)
        {
            item.setTapDelegate(tapDelegate);
            item.setDragItemDelegate(dragStartDelegate, dropItemDelegate);
            item.setLongPressDelegate(longPressDelegate);
        }
    }

    /// <summary>
    /// Each item is removed from the container, then its own free releases its pooled icon, and
    /// then it is destroyed and its list slot set to null. The list keeps its length.
    /// </summary>
    public void free()
    {
        UIListItemContainer container = GetComponent<UIListItemContainer>();
        for (int i = 0; i < items_.Count; ++i)
        {
            container.RemoveChild(items_[i].gameObject);
            items_[i].free();
            UnityEngine.Object.Destroy(items_[i].gameObject);
            items_[i] = null;
        }
    }
}
