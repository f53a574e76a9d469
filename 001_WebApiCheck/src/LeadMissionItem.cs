/*
 * Displays one lead mission row. setup fills in the category, title, description and reward
 * caption from a LeadMissionData. setState then picks the panel colour, the status text and
 * whether the report button shows, and setupRewardObj lays out the reward objects in a row. The
 * owning list must call setallocRewardAmountObjFunc before setup, because reward objects come from
 * that supplied factory. It should also call setButtonCallback to learn when the report button,
 * wired only for cleared missions, is pressed.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class LeadMissionItem : MonoBehaviour
{
	//--------------------------------------------------
	// 定数
	//--------------------------------------------------

	//--------------------------------------------------
	// メンバ変数
	//--------------------------------------------------
	[SerializeField]
	UIButton basePanel_;
	[SerializeField]
	SpriteText categoryText_;
	[SerializeField]
	BTButton categoryBg_;
	[SerializeField]
	SpriteText titleText_;
	[SerializeField]
	SpriteText descText_;
	[SerializeField]
	SpriteText rewardTitleText_;
	[SerializeField]
	Transform rewardRoot_;
	[SerializeField]
	UIButton button_;
	[SerializeField]
	SpriteText stateText_;
	[SerializeField]
	Transform poolRoot_;
	[SerializeField] float rewardObjPosSpan_;
	/// <summary>
	/// Receives this item when the report button is pressed; while it is null, presses do nothing.
	/// </summary>
	Action<LeadMissionItem> buttonCallback_;
	/// <summary>
	/// Factory for reward objects, supplied by the owner so it can track them for its pool; setup
	/// calls it once per reward, so it must be set before setup whenever the data has rewards.
	/// </summary>
	Func<RewardItemAmountObj> allocRewardAmountObj_;
	LeadMissionData data_;

	public LeadMissionData Data
	{
		get { return data_; }
	}


	//--------------------------------------------------
	// 初期化/破棄 [Awake/OnDestroy]
	//--------------------------------------------------

	//--------------------------------------------------
	// 静的メソッド
	//--------------------------------------------------

	//--------------------------------------------------
	// コールバック
	//--------------------------------------------------

	//--------------------------------------------------
	// publicメソッド
	//--------------------------------------------------
	public void setup(LeadMissionData data, GameObject resourceIconPrefab, GameObject dropIconPrefab)
	{
		data_ = data;
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		categoryText_.Text = data.CategoryMsg;
		categoryBg_.SetColor(data.CategoryBgColor);
		titleText_.Text = data.TitleMsg;
		descText_.Text = data.DescMsg;
		rewardTitleText_.text = msgTa.getMessage("MissionMsg_Reward");
		setState(data.State);
		setupRewardObj(data.RewardItemList, resourceIconPrefab, dropIconPrefab);
	}

	public void setButtonCallback(Action<LeadMissionItem> callback)
	{
		buttonCallback_ = callback;
	}

	public void setallocRewardAmountObjFunc(Func<RewardItemAmountObj> allocFunc)
	{
		allocRewardAmountObj_ = allocFunc;
	}
	//--------------------------------------------------
	// protectedメソッド
	//--------------------------------------------------


	//--------------------------------------------------
	// privateメソッド
	//--------------------------------------------------
	private void buttonDelegate()
	{
		if (buttonCallback_ != null) {
			buttonCallback_(this);
		}
	}
	
	/// <summary>
	/// Current and Cleared missions get a yellow panel, Collected a white one. Only Cleared shows
	/// the report button, registers buttonDelegate on it and parents the status text to it; the
	/// other two states parent the text to this item and hide the button.
	/// </summary>
	public void setState(LeadMissionData.StateType state)
	{
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		Transform stateTextTransform = null;
		string textMessage = string.Empty;
		bool isActiveButton = false;
		Color bgPanelColor = (Color)ColorTmp.White;

		switch (state) {
		case LeadMissionData.StateType.Current:
			stateTextTransform = transform;
			textMessage = msgTa.getMessage("MissionMsg_State_Open");
			isActiveButton = false;
			bgPanelColor = (Color)ColorTmp.Yellow_;
			break;
		
		case LeadMissionData.StateType.Cleared:
			stateTextTransform = button_.transform;
			textMessage = msgTa.getMessage("MissionMsg_State_Report");
			isActiveButton = true;
			bgPanelColor = (Color)ColorTmp.Yellow_;
			
			HudUtil.setListButtonDelegate(button_, "nt_sys_000", buttonDelegate);

			break;
			
		case LeadMissionData.StateType.Collected:
			stateTextTransform = transform;
			textMessage = msgTa.getMessage("MissionMsg_State_Clear");
			isActiveButton = false;
			bgPanelColor = (Color)ColorTmp.White;
			break;
		}

		// 報告ボタンの上にあるので
		stateText_.transform.parent = stateTextTransform;
		// The local z of -1 is relative to whichever parent was just chosen, so this must follow
		// the reparenting.
		stateText_.transform.SetLocalPosZ(-1f);
		stateText_.Text = textMessage;
		button_.gameObject.SetActive( isActiveButton );
		basePanel_.SetColor(bgPanelColor);
	}

	/// <summary>
	/// Rewards are placed left to right under rewardRoot_, each starting where the previous one's
	/// width plus rewardObjPosSpan_ ends: widths 40 and 60 with a span of 10 put them at x 0 and
	/// 50, leaving posX at 120.
	/// </summary>
	private void setupRewardObj(List<RewardItem> rewardList, GameObject resourceIconPrefab, GameObject dropIconPrefab)
	{
		float posX = 0.0f;

		for(int i = 0; i < rewardList.Count; i++)
		{
			RewardItem rewardItem = rewardList[i];

			RewardItemAmountObj rewardObj = allocRewardAmountObj_();


			rewardObj.setup(rewardItem, resourceIconPrefab, dropIconPrefab);
			Transform rewardObjTransform  = rewardObj.transform;
			rewardObjTransform.parent = rewardRoot_;
			rewardObjTransform.localPosition = Vector3.right * posX;

			posX += rewardObj.getWidth() + rewardObjPosSpan_;
			// The list item container rescans its children after each reward is attached, so the
			// new objects are picked up.
			GetComponent<UIListItemContainer>().ScanChildren();
		}

	}


}
