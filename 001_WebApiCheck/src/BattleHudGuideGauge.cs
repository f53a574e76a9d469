/*
 * Shows the countdown until a battle preparation action can be used. It combines a circular gauge,
 * a label with the remaining seconds or a ready message, a tinted center icon and an optional
 * no-guide icon. Setting Value updates both the gauge and the label. show and hide move the root
 * instead of deactivating it, and setButtonDelegate wires up the gauge's button.
 */
using System;
using UnityEngine;

/// <summary>
/// バトルプレパレーションシーンで使用。
/// 戦闘開始までのインジケーターを表示する。
/// </summary>
public class BattleHudGuideGauge : MonoBehaviour
{
    [SerializeField]
    GameObject root_;
    [SerializeField]
    CircleGauge gauge_;
    [SerializeField]
    SpriteText text_;
    [SerializeField]
    PackedSprite centerIcon_;
    [SerializeField]
    SpriteText timeText_;
    [SerializeField]
    PackedSprite noGuideIcon_;
    [SerializeField]
    SpriteText noGuideIconText_;

    readonly float hidePosX_ = 10000;

    void Start()
    {
        noGuideIconText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_NOGuide");
    }

    public CircleGauge Gauge_ { get { return gauge_; } }
    public SpriteText Text_ { get { return text_; } }
    public int Value
    {
        set
        {
            gauge_.Value = value;
            string text = string.Empty;
            var msgTable = Singleton<MessageTableAccessor>.Instance;
            if (0 < value)
            {
                string format = msgTable.getMessage("SystemMsg_RemainSecond");
                // Value is treated as a count of fixed timesteps and rounded up to whole seconds.
                // With a fixedDeltaTime of 0.02, a value of 75 is 1.5 seconds and shows 2. Zero or
                // less shows the ready message instead.
                int second = Mathf.CeilToInt(Time.fixedDeltaTime * value);
                text = StringUtil.format(format, second);
            }
            else
            {
                text = msgTable.getMessage("SystemMsg_CanUse");
            }

            timeText_.Text = text;
        }
    }
    public bool isHid { get; private set; }
    public void show(bool doShowNoGuideIcon = false)
    {
        root_.transform.localPosition = Vector3.zero;
        isHid = false;

        // NOGuideの文章表示＆ゲージ隠し　doShowNoGuideIconのおかげ
        noGuideIcon_.gameObject.SetActive(doShowNoGuideIcon);
        // Only one of the two is ever shown: the no-guide icon or the timer text's parent object.
        timeText_.transform.parent.gameObject.SetActive(!doShowNoGuideIcon);
    }


    public void hide()
    {
        // Hiding moves the root far to the right instead of disabling it, so its objects stay
        // active; show moves it back to the origin.
        root_.transform.localPosition = new Vector3(hidePosX_, 0, 0);
        isHid = true;
    }

    public enum State
    {
        Normal,
        Select,
        Inactive,
    }
    public void setState(State state)
    {
        switch (state)
        {
            case State.Normal:
                centerIcon_.SetColor(Color.white);
                break;
            case State.Select:
                centerIcon_.SetColor(Color.yellow);
                break;
            case State.Inactive:
                centerIcon_.SetColor(Color.gray);
                break;
        }
    }

    /// <summary>
    /// UIButtonにイベント登録する
    /// </summary>
    /// <param name="callback"></param>
    public void setButtonDelegate(Action callback)
    {
        // After the caller's callback runs, the GameObject's name is passed to
        // InsertEventUIManager.call.
        HudUtil.setButtonDelegate(gauge_.Button, "nt_sys_001", () =>
        {
            callback();

            var insertEventUIManager = Singleton<InsertEventUIManager>.Instance;
            insertEventUIManager.call(name);
        }, false);
    }
}
