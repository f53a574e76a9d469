/*
 * A pop-up menu of receive-all buttons, one per category, each wired to the matching method of an
 * ItemReceivePanel. setup labels and wires the buttons, hides the GranMana button when isSaveGran
 * is false, places the background relative to posY and adds a full-screen mask whose tap calls the
 * panel's closeCategoryList. open and close show or hide the menu and push and pop an Android
 * back-key action, so close is expected to follow open.
 */
using System;
using UnityEngine;
public class inboxCategoryReceiveMenu : MonoBehaviour
{
    [SerializeField]
    private UIButton[] buttons;
    [SerializeField]
    private Transform bgTransform;
    private BtnData[] btnDatas;
    private Action closeCallback;
    private int androidBackKeyActionId_;
    public inboxCategoryReceiveMenu()
    {
        return;
    }
    public void setup(ItemReceivePanel receiveMain, float posY)
    {
        MessageTableAccessor accessor = Singleton<MessageTableAccessor>.Instance;

        // btnDatas is indexed by the enum, so buttons must follow enum order and have at most Num
        // (6) entries, because the loop below reads btnDatas[i] for each button.
        this.btnDatas = new BtnData[(int)InboxReceiveCategory.Num];
        this.btnDatas[(int)InboxReceiveCategory.Item] = new BtnData(accessor.getMessage("SystemMsg_Btn_Mailbox_Item"), new Action(receiveMain.allReceiveItem));
        this.btnDatas[(int)InboxReceiveCategory.Character] = new BtnData(accessor.getMessage("SystemMsg_Btn_Mailbox_Char"), new Action(receiveMain.allReceiveMonster));
        this.btnDatas[(int)InboxReceiveCategory.Mana] = new BtnData(accessor.getMessage("SystemMsg_Btn_Mailbox_Mana"), new Action(receiveMain.allReceiveMana));
        this.btnDatas[(int)InboxReceiveCategory.Gold] = new BtnData(accessor.getMessage("SystemMsg_Btn_Mailbox_Gold"), new Action(receiveMain.allReceiveGold));
        this.btnDatas[(int)InboxReceiveCategory.Gem] = new BtnData(accessor.getMessage("SystemMsg_Btn_Mailbox_Gem"), new Action(receiveMain.allReceiveGem));
        this.btnDatas[(int)InboxReceiveCategory.GranMana] = new BtnData(accessor.getMessage("SystemMsg_Btn_Mailbox_Gran"), new Action(receiveMain.allReceiveGranMana));

        for (int i = 0; i < this.buttons.Length; i++)
        {
            this.buttons[i].Text = this.btnDatas[i].label_;
            HudUtil.setButtonDelegate(this.buttons[i], "nt_sys_000", this.btnDatas[i].action_, false);
        }

        // グランドマナが未解禁之場合は、無効化
        if (UserDataHolder.Own.Status.isSaveGran() == false)
            this.buttons[(int)InboxReceiveCategory.GranMana].gameObject.SetActive(false);

        // The background sits 40 units below the given position, e.g. posY 200 gives 160.
        this.bgTransform.SetLocalPosY(posY - 40f);
        this.closeCallback = new Action(receiveMain.closeCategoryList);
        this.setMask();
        return;
    }
    private void setMask()
    {
        GameObject target = UnityEngine.Object.Instantiate<GameObject>(SceneResources.load<GameObject>("globalAssets.unity3d", "mask"));
        target.transform.parent = base.transform;
        target.transform.localPosition = Vector3.zero;
        target.transform.localScale = Vector3.one;
        HudRoot instance = ServiceLocator<HudRoot>.Instance;
        UIButton component = target.GetComponent<UIButton>();
        // Half sizes are doubled to full screen width and height, so the mask covers the whole
        // screen.
        component.SetSize(instance.ScreenWidthHalf * 2f, instance.ScreenHeightHalf * 2f);
        component.CalcSize();
        // The lambda reads closeCallback when tapped, not when the delegate is created.
        HudUtil.setButtonDelegate(component, string.Empty, new Action(() => this.closeCallback()), false);
        return;
    }
    public void open()
    {
        base.gameObject.SetActive(true);
        // The returned id is kept so close pops this exact back-key action.
        this.androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(new Action(this.close));
        return;
    }
    public void close()
    {
        base.gameObject.SetActive(false);
        HudMain.Instance.popAndroidBackKeyAction(this.androidBackKeyActionId_);
        return;
    }
    public enum InboxReceiveCategory
    {
        Item,
        Character,
        Mana,
        Gold,
        Gem,
        GranMana,
        Num
    }
    private class BtnData
    {
        public string label_;
        public Action action_;
        public BtnData(string label, Action action)
        {
            this.label_ = label;
            this.action_ = action;
            return;
        }
    }
}
