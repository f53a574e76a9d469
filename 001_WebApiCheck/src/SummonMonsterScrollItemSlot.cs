/*
 * A deck or group slot that works in one of two modes, chosen by init. In the enabled mode it
 * hosts its own SummonMonsterScrollItem; in the other it is a plain sprite that can take a tap
 * callback. An enabled slot copies a status from a list item or from another slot and remembers
 * the list item it came from. It also listens to global pointer events so that overSprite_ lights
 * up while a drag icon hovers over it. freeIcon undoes the enabled mode, including the pointer
 * listener.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(UIButton))]
public class SummonMonsterScrollItemSlot : MonoBehaviour
{
    [SerializeField]
    PackedSprite sprite_;    // 非アクティブ用
    [SerializeField]
    PackedSprite overSprite_;   // ドラッグ中に前面に描画するスプライト
    /// <summary>
    /// When true, overLighting keeps the over sprite hidden even if the pointer ray hits.
    /// </summary>
    bool overMask_;

    SummonMonsterScrollItem monsterItem_;
    /// <summary>
    /// The list item whose status this slot currently shows. remove clears it, and set with a null
    /// list item calls remove.
    /// </summary>
    SummonMonsterScrollItem listItem_;

    Action tapCall_;

    bool enableOverSprite_;

    public bool OverMask
    {
        set
        {
            overMask_ = value;
        }
    }

    public PackedSprite Sprite
    {
        get
        {
            return sprite_;
        }
        set
        {
            sprite_ = value;
        }
    }

    public SummonMonsterScrollItem MonsterItem
    {
        get
        {
            return monsterItem_;
        }
        set
        {
            monsterItem_ = value;
        }
    }

    public SummonMonsterScrollItem ListItem
    {
        get
        {
            return listItem_;
        }
        set
        {
            listItem_ = value;
        }
    }

    public void init(GameObject itemObject, bool enable, Action tapCallback = null, int groupId = -1, int slotId = -1)
    {
        // The slot's own renderer is hidden in both modes.
        GetComponent<Renderer>().enabled = false;
        if (overSprite_ != null)
        {
            overSprite_.gameObject.SetActive(false);
        }

        if (enable == true)
        {
            GameObject itemObj = GameObject.Instantiate(itemObject) as GameObject;
            itemObj.transform.parent = transform;
            itemObj.transform.localPosition = Vector3.back;
            itemObj.name = StringUtil.replaceClone(itemObj.name);

            monsterItem_ = itemObj.GetComponent<SummonMonsterScrollItem>();
            monsterItem_.init(groupId, slotId);
            monsterItem_.setMonster(null, monsterIcon.ParameterView.None);

            GetComponent<UIButton>().SetSize(0, 0);

            // The hosted item's collider takes the slot's width, height and center but keeps its
            // own depth, so it covers the slot's area.
            var size = GetComponent<BoxCollider>().size;

            var itemSize = monsterItem_.GetComponent<BoxCollider>().size;
            size.z = itemSize.z;
            var newBc = monsterItem_.GetComponent<BoxCollider>();
            newBc.size = size;
            newBc.center = GetComponent<BoxCollider>().center;

            monsterItem_.transform.localScale = Vector3.one;

            // Registers overLighting for pointer updates. freeIcon removes it only when
            // monsterItem_ is set.
            UIManager.instance.AddMouseTouchPtrListener(overLighting);
        }
        else
        {
            sprite_.PlayAnim(0);

            if (tapCallback != null)
            {
                tapCall_ = tapCallback;

                GetComponent<UIButton>().SetInputDelegate(tapDel);

                // In tap mode the collider depth is flattened to zero while x and y stay the same.
                var bc = (BoxCollider)GetComponent<Collider>();
                var size = bc.size;
                size.Set(bc.size.x, bc.size.y, 0);
                bc.size = size;
            }
        }
    }

    public void freeIcon()
    {
        // remove runs first, so the item shows nothing before it is freed and destroyed.
        remove();
        if (monsterItem_!=null)
        {
            monsterItem_.free();
            GameObject.Destroy(monsterItem_.gameObject);
            monsterItem_ = null;

            UIManager.instance.RemoveMouseTouchPtrListener(overLighting);
        }
    }

    public void set(summonMonsterStatus status, monsterIcon.ParameterView viewType, bool statusTextEnable = true)
    {
        if (monsterItem_ != null)
        {
            monsterItem_.setMonster(status, viewType, statusTextEnable);
        }
    }

    public void set(SummonMonsterScrollItem listItem, monsterIcon.ParameterView viewType)
    {
        if (monsterItem_ != null)
        {
            if (listItem == null)
            {
                remove();
            }
            else
            {
                monsterItem_.setMonster(listItem.Status, viewType);
                listItem_ = listItem;
            }
        }
    }

    /// <summary>
    /// slot.MonsterItem must be non-null, because its Status is read directly.
    /// </summary>
    public void set(SummonMonsterScrollItemSlot slot, monsterIcon.ParameterView viewType)
    {
        if (monsterItem_ != null)
        {
            monsterItem_.setMonster(slot.MonsterItem.Status, viewType);
            listItem_ = slot.ListItem;
        }
    }

    public void remove()
    {
        if (monsterItem_ != null)
        {
            monsterItem_.setMonster(null);
            listItem_ = null;
        }
    }

    /// <summary>
    /// The over sprite is shown only when overSprite_ is enabled, the pointer has been active for
    /// at least 0.1 seconds and is not a tap, its target carries a SummonMonsterDragItem, overMask_
    /// is off, and the pointer ray hits the hosted item's collider. The first three checks return
    /// without changing the sprite; every later failing check hides it.
    /// </summary>
    void overLighting(POINTER_INFO ptr)
    {
        if (gameObject == null)
        {
            return;
        }

        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        if (overSprite_ == null)
        {
            return;
        }

        if (enableOverSprite_ == false)
        {
            IsOver = false;

            return;
        }


        if (ptr.active == false || ptr.activeTime < 0.1f || ptr.isTap == true)
        {
            IsOver = false;

            return;
        }


        if (ptr.targetObj == null)
        {
            IsOver = false;
            return;
        }

        if (ptr.targetObj.gameObject == null || ptr.targetObj.gameObject.GetComponent<SummonMonsterDragItem>() == null)
        {
            IsOver = false;
            return;
        }

        IsOver = ((overMask_ == false) && monsterItem_.GetComponent<Collider>().bounds.IntersectRay(ptr.ray));
    }

    bool IsOver
    {
        get
        {
            return overSprite_.gameObject.activeSelf;
        }
        set
        {
            // SetActive is called only when the state actually changes.
            if (overSprite_.gameObject.activeSelf != value)
            {
                overSprite_.gameObject.SetActive(value);
            }
        }
    }

    public bool EnableOverSprite
    {
        set
        {
            enableOverSprite_ = value;
        }
    }

    void tapDel(ref POINTER_INFO ptr)
    {
        // Only TAP events reach tapCall_. init sets tapCall_ whenever it installs this delegate.
        switch (ptr.evt)
        {
            case POINTER_INFO.INPUT_EVENT.TAP:
                tapCall_();
                break;
        }
    }
}
