/*
 * Drives a repair panel row that has a paid button and an optional auto-setting button. setup
 * wires the main button and its cost. setupAutoSetting stores the auto button's label, cost and
 * service type, and when the service is already running it shows the remaining time in place of
 * the cost. Update then polls the user's auto-charge bag every frame. Once the service ends, it
 * restores the button state, label, cost text layout and icon saved during setupAutoSetting.
 */
using System;
using UnityEngine;

public class PoliticSettingWindowItem_Repair : MonoBehaviour
{
    [SerializeField]
    SpriteText title_;

    [SerializeField]
    SpriteText desc_;

    [SerializeField]
    UIButton button_;

    [SerializeField]
    SpriteText costText_;

    [SerializeField]
    utilityObject costIcon_;

    [SerializeField]
    UIButton autoSetButton_;

    [SerializeField]
    SpriteText autoSetCostText_;

    [SerializeField]
    utilityObject autoSetCostIcon_;

    /// <summary>
    /// Label, cost and service type are kept so that Update can put the auto button back once the
    /// service expires.
    /// </summary>
    private string autoSetBtnText_ = string.Empty;

    private bool autoChargeActive_;
    private UserAutoChargeService.ServiceId autoSettingType_;

    /// <summary>
    /// The cost text's anchor and position as laid out before the countdown layout moved them;
    /// Update reapplies them.
    /// </summary>
    private SpriteText.Anchor_Pos costTextAnchor_;
    private Vector3 costTextPos_;

    private int autoSetCost_;

    public void setup(string title, string desc, string buttonText, bool enableButton, int cost, DataModel.MoneyType costType, Action callback)
    {
        title_.Text = title;
        desc_.Text = desc;

        button_.SetInputDelegate((ref POINTER_INFO ptr) =>
        {
            if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
            {
                if (callback != null)
                {
                    ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
                    callback();
                }
            }
        });

        button_.controlIsEnabled = enableButton;
        button_.Text = buttonText;

        // A null money type or a negative cost hides the whole cost group (the cost text's
        // parent), icon included.
        if (costType == null || cost < 0)
        {
            costText_.transform.parent.gameObject.SetActive(false);
        }
        else
        {
            costText_.Text = StringUtil.ToSeparatorString(cost);
            costIcon_.AnimName = costType.UtilityAnimName;
        }
    }

    public void setupAutoSetting(UserAutoChargeService.ServiceId type, string buttonText, string buttonTextEnable, bool enableButton, bool autoEnable, int cost, DataModel.MoneyType costType, Action callback)
    {
		// Panels without the auto-setting controls assigned skip this setup. autoChargeActive_
		// then stays false, so Update does nothing.
		if (null == autoSetButton_ || null == autoSetCostText_ || null == autoSetCostIcon_)
		{
			return;
		}
        autoSetBtnText_ = buttonText;
        autoSetCost_ = cost;
        autoSettingType_ = type;
        autoSetButton_.SetInputDelegate((ref POINTER_INFO ptr) =>
        {
            if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
            {
                if (callback != null)
                {
                    ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
                    callback();
                }
            }
        });

        autoSetButton_.controlIsEnabled = enableButton;
        // The button is greyed out when it is disabled or when auto mode is already on.
        if (!enableButton || autoEnable)
        {
            autoSetButton_.SetControlState(UIButton.CONTROL_STATE.INACTIVE);
        }
        autoChargeActive_ = autoEnable;
        if (autoChargeActive_)
        {
            autoSetButton_.Text = buttonTextEnable;
        }
        else
        {
            autoSetButton_.Text = buttonText;
        }

        if (costType == null || cost < 0)
        {
            autoSetCostText_.transform.parent.gameObject.SetActive(false);
        }
        else
        {
            autoSetCostText_.Text = StringUtil.ToSeparatorString(cost);
            autoSetCostIcon_.AnimName = costType.UtilityAnimName;
        }

        // These are saved before the countdown layout below overwrites them, so Update can restore
        // the original look.
        costTextAnchor_ = autoSetCostText_.Anchor;
        costTextPos_ = autoSetCostText_.gameObject.transform.localPosition;
        if (autoChargeActive_)
        {
            // While the service is active, the cost slot shows a centred remaining-time countdown
            // with no currency icon.
            autoSetCostText_.Anchor = SpriteText.Anchor_Pos.Lower_Center;
            autoSetCostText_.gameObject.transform.localPosition = new Vector3(0, 0, -1);
            autoSetCostIcon_.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Changes only the main button's cost, not the auto-setting cost.
    /// </summary>
    public void setCost(int cost)
    {
        costText_.Text = StringUtil.ToSeparatorString(cost);
    }

    public void setButtonEnabled(bool enable)
    {
        button_.controlIsEnabled = enable;
    }
    private void Update()
    {
        if (autoChargeActive_)
        {
            UserAutoChargeServiceBag chargeBag = UserDataHolder.Own.AutoChargeServiceBag;

            // Each frame while the service is enabled, the remaining time from the bag is
            // formatted into the cost text.
            if (chargeBag.isEnable(autoSettingType_))
            {
                long time = chargeBag.getRemainingTime(autoSettingType_);
                autoSetCostText_.Text = Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_HMS(time);
            }
            else
            {
                // The service has ended. Clearing the flag stops further polling, and the button
                // state, anchor, position, icon, label and cost go back to the saved values.
                autoChargeActive_ = false;
                autoSetButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);

                autoSetCostText_.Anchor = costTextAnchor_;
                autoSetCostText_.gameObject.transform.localPosition = costTextPos_;
                autoSetCostIcon_.gameObject.SetActive(true);
                autoSetButton_.Text = autoSetBtnText_;
                autoSetCostText_.Text = StringUtil.ToSeparatorString(autoSetCost_);
            }
        }
    }
}
