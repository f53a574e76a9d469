// Stand-in for the GUI plug-in: controls (buttons, radio buttons, toggles, tabs, slider). Text, value,
// state, enabled/hidden flags and delegates are kept; a tap fires what the plug-in fires.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the sprite controls. Input reaches a control through OnInput (Tap builds a tap for it):
/// the input delegates see every event; a tap on an enabled, shown, active control also fires the
/// control's own action (OnTap), the value-changed delegates, onClick and methodToInvoke.
/// </summary>
public class AutoSpriteControlBase : AutoSpriteBase, IUIObject
{
    public SpriteText spriteText;
    public MonoBehaviour scriptWithMethodToInvoke;
    public string methodToInvoke = "";
    public POINTER_INFO.INPUT_EVENT whenToInvoke = POINTER_INFO.INPUT_EVENT.TAP;
    public bool isDraggable;
    public float DragOffset;
    public string text = "";

    protected bool m_controlIsEnabled = true;
    protected EZInputDelegate inputDelegate;
    protected EZValueChangedDelegate changeDelegate;
    protected EZDragDropDelegate dragDropDelegate;

    public virtual string Text
    {
        get { return spriteText != null ? spriteText.Text : text; }
        set
        {
            text = value == null ? "" : value;
            if (spriteText != null)
                spriteText.Text = text;
        }
    }

    public virtual bool controlIsEnabled
    {
        get { return m_controlIsEnabled; }
        set { m_controlIsEnabled = value; }
    }

    public bool DropHandled { get; set; }
    public GameObject DropTarget { get; set; }

    public override void Hide(bool tf)
    {
        base.Hide(tf);
        if (spriteText != null)
            spriteText.Hide(tf);
    }

    public void SetInputDelegate(EZInputDelegate del) { inputDelegate = del; }
    public void AddInputDelegate(EZInputDelegate del) { inputDelegate += del; }
    public void RemoveInputDelegate(EZInputDelegate del) { inputDelegate -= del; }
    public void SetValueChangedDelegate(EZValueChangedDelegate del) { changeDelegate = del; }
    public void AddValueChangedDelegate(EZValueChangedDelegate del) { changeDelegate += del; }
    public void SetDragDropDelegate(EZDragDropDelegate del) { dragDropDelegate = del; }

    /// <summary>Whether a tap would reach the control now: enabled, shown, active, and input not blocked.</summary>
    protected virtual bool AcceptsInput
    {
        get
        {
            return m_controlIsEnabled && !m_hidden && gameObject != null && gameObject.activeInHierarchy
                && !(UIManager.Exists() && UIManager.instance.blockInput);
        }
    }

    /// <summary>
    /// Taps the control as a finger would: a press, then a tap (a release over the control that
    /// did not move is reported as a tap, not as a release) reach OnInput in turn. Returns false,
    /// firing nothing, when the control does not accept input (see AcceptsInput).
    /// </summary>
    public bool Tap()
    {
        if (!AcceptsInput)
            return false;
        POINTER_INFO ptr = new POINTER_INFO();
        ptr.targetObj = this;
        ptr.devicePos = ptr.origPos = transform.position;
        ptr.active = true;
        ptr.evt = POINTER_INFO.INPUT_EVENT.PRESS;
        OnInput(ref ptr);
        ptr.active = false;
        ptr.isTap = true;
        ptr.evt = POINTER_INFO.INPUT_EVENT.TAP;
        OnInput(ref ptr);
        return true;
    }

    public virtual void OnInput(ref POINTER_INFO ptr)
    {
        if (!m_controlIsEnabled || m_hidden)
            return;
        if (inputDelegate != null)
            inputDelegate(ref ptr);
        OnPointerEvent(ptr.evt);
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
            OnTap();
        if (ptr.evt == whenToInvoke && scriptWithMethodToInvoke != null && !string.IsNullOrEmpty(methodToInvoke))
            scriptWithMethodToInvoke.SendMessage(methodToInvoke, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>State change for a pointer event (buttons show pressed and released).</summary>
    protected virtual void OnPointerEvent(POINTER_INFO.INPUT_EVENT evt)
    {
    }

    /// <summary>The control's own action for a tap; the base fires the value-changed delegates.</summary>
    protected virtual void OnTap()
    {
        FireValueChanged();
    }

    protected void FireValueChanged()
    {
        if (changeDelegate != null)
            changeDelegate(this);
    }
}

public class UIButton : AutoSpriteControlBase
{
    // DISABLE, INACTIVE, NONACTIVE and OFF name the disabled state; PRESSED names the active one.
    public enum CONTROL_STATE
    {
        NORMAL, HOVER, ACTIVE, DISABLED,
        PRESSED = ACTIVE, DISABLE = DISABLED, INACTIVE = DISABLED, NONACTIVE = DISABLED, OFF = DISABLED
    }

    public Action<UIButton> onClick;

    protected CONTROL_STATE m_ctrlState = CONTROL_STATE.NORMAL;

    public CONTROL_STATE controlState
    {
        get { return m_ctrlState; }
    }

    /// <summary>Sets the shown state; a disabled button takes no taps until set to another state.</summary>
    public virtual void SetControlState(CONTROL_STATE s)
    {
        m_ctrlState = s;
        SetState((int)s);
    }

    /// <summary>As SetControlState(s); the flag would skip the state's transition, and there are none to draw.</summary>
    public void SetControlState(CONTROL_STATE s, bool suppressTransitions)
    {
        SetControlState(s);
    }

    public override bool controlIsEnabled
    {
        get { return m_controlIsEnabled; }
        set
        {
            m_controlIsEnabled = value;
            if (!value)
                SetControlState(CONTROL_STATE.DISABLED);
            else if (m_ctrlState == CONTROL_STATE.DISABLED)
                SetControlState(CONTROL_STATE.NORMAL);
        }
    }

    protected override bool AcceptsInput
    {
        get { return base.AcceptsInput && m_ctrlState != CONTROL_STATE.DISABLED; }
    }

    public override void OnInput(ref POINTER_INFO ptr)
    {
        if (m_ctrlState == CONTROL_STATE.DISABLED)
            return;
        base.OnInput(ref ptr);
    }

    /// <summary>A tap fires the value-changed delegates, then onClick.</summary>
    protected override void OnTap()
    {
        base.OnTap();
        if (onClick != null)
            onClick(this);
    }

    protected override void OnPointerEvent(POINTER_INFO.INPUT_EVENT evt)
    {
        if (evt == POINTER_INFO.INPUT_EVENT.PRESS || evt == POINTER_INFO.INPUT_EVENT.DRAG)
            SetControlState(CONTROL_STATE.ACTIVE);
        else if (evt == POINTER_INFO.INPUT_EVENT.TAP || evt == POINTER_INFO.INPUT_EVENT.RELEASE || evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF || evt == POINTER_INFO.INPUT_EVENT.MOVE_OFF)
            SetControlState(CONTROL_STATE.NORMAL);
    }
}

/// <summary>A button that also serves as a list row.</summary>
public class UIListItem : UIButton, IUIListObject
{
    protected UIScrollList m_list;
    protected int m_index;
    protected Vector2 m_topLeft;
    protected Vector2 m_bottomRight;

    public int Index { get { return m_index; } set { m_index = value; } }
    public bool Managed { get { return false; } }
    public Vector2 TopLeftEdge { get { return m_topLeft; } }
    public Vector2 BottomRightEdge { get { return m_bottomRight; } }
    public void SetList(UIScrollList list) { m_list = list; }
    public UIScrollList GetScrollList() { return m_list; }

    public override void SetSize(float w, float h)
    {
        base.SetSize(w, h);
        FindOuterEdges();
    }

    public void FindOuterEdges()
    {
        Vector2 tl = AnchorOffset(anchor, width, height);
        m_topLeft = tl;
        m_bottomRight = new Vector2(tl.x + width, tl.y - height);
    }

    protected override void OnTap()
    {
        base.OnTap();
        if (m_list != null)
            m_list.DidClick(this);
    }
}

/// <summary>A button of a group in which one is on: setting Value on turns the others of its group off.</summary>
public class UIRadioBtn : AutoSpriteControlBase
{
    public int radioGroup;
    public Action<UIRadioBtn> onChangeValue;

    protected bool btnValue;

    public virtual bool Value
    {
        get { return btnValue; }
        set
        {
            bool changed = btnValue != value;
            btnValue = value;
            SetState(value ? 0 : 1);
            if (value)
                TurnOffGroup();
            if (changed)
            {
                if (onChangeValue != null)
                    onChangeValue(this);
                FireValueChanged();
            }
        }
    }

    /// <summary>The group is the radio buttons under the same parent with the same group number.</summary>
    private void TurnOffGroup()
    {
        Transform parent = transform.parent;
        if (parent == null)
            return;
        for (int i = 0; i < parent.childCount; i++)
        {
            UIRadioBtn[] btns = parent.GetChild(i).GetComponents<UIRadioBtn>();
            foreach (UIRadioBtn b in btns)
            {
                if (b != this && b.radioGroup == radioGroup && b.btnValue)
                    b.Value = false;
            }
        }
    }

    protected override void OnTap()
    {
        if (!btnValue)
            Value = true;
    }
}

/// <summary>A radio button that brings in its panel when turned on.</summary>
public class UIPanelTab : UIRadioBtn
{
    public UIPanelManager panelManager;
    public UIPanel panel;

    public override bool Value
    {
        get { return base.Value; }
        set
        {
            base.Value = value;
            if (value && panel != null)
            {
                if (panelManager == null && panel.transform.parent != null)
                    panelManager = panel.transform.parent.GetComponent<UIPanelManager>();
                if (panelManager != null)
                    panelManager.BringIn(panel);
                else
                    panel.BringIn();
            }
        }
    }
}

/// <summary>A button that steps through named states, one each tap.</summary>
public class UIStateToggleBtn : AutoSpriteControlBase
{
    public string[] states = new string[0];

    protected int curStateIndex;

    /// <summary>A toggle without named states has two: 0 and 1.</summary>
    private int StateCount
    {
        get { return states.Length > 0 ? states.Length : 2; }
    }

    public int StateNum
    {
        get { return curStateIndex; }
    }

    public string StateName
    {
        get { return curStateIndex < states.Length ? states[curStateIndex] : curStateIndex.ToString(); }
    }

    public void SetToggleState(int s)
    {
        if (s < 0 || s >= StateCount)
            return;
        curStateIndex = s;
        SetState(s);
    }

    public void SetToggleState(string stateName)
    {
        for (int i = 0; i < states.Length; i++)
        {
            if (states[i] == stateName)
            {
                SetToggleState(i);
                return;
            }
        }
    }

    protected override void OnTap()
    {
        SetToggleState((curStateIndex + 1) % StateCount);
        base.OnTap();
    }
}

/// <summary>A slider with a value from 0 to 1; setting a new value fires the value-changed delegates.</summary>
public class UISlider : AutoSpriteControlBase
{
    public float defaultValue;
    public float stopKnobFromEdge;
    public int knobDiscreteStepCount;
    public Action<UISlider> onValueChange;

    protected UIScrollKnob knob;
    protected float m_value;

    public float Value
    {
        get { return m_value; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (v == m_value)
                return;
            m_value = v;
            if (onValueChange != null)
                onValueChange(this);
            FireValueChanged();
        }
    }

    public virtual void Start()
    {
        m_value = Mathf.Clamp01(defaultValue);
        if (knob == null)
            knob = GetComponentInChildren<UIScrollKnob>();
    }

    public bool IsDragging { get; set; }

    /// <summary>The slider's value is not changed by a tap.</summary>
    protected override void OnTap()
    {
    }
}

/// <summary>The knob of a slider: moving it sets the slider's value.</summary>
public class UIScrollKnob : UIButton
{
    protected UISlider slider;
    protected float maxScroll;
    protected int discreteSteps;

    public void SetSlider(UISlider s) { slider = s; }
    public void SetMaxScroll(float max) { maxScroll = max; }
    public void SetDiscreteStepCount(int n) { discreteSteps = n; }
}
