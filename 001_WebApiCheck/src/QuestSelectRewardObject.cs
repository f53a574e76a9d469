/*
 * Holds the serialized UI parts of one reward entry: root, icon, button, title and value texts,
 * and medal icons. setup binds the button so that a click passes this object to the given action.
 * setReward stores the reward, shows the root and draws the icon in white with fading on.
 * rewardIconGrayout switches the icon to gray with fading off. getBalloonMsg reads the stored
 * reward, so it needs setReward to have run first.
 */
using System;
using UnityEngine;

[Serializable]
public class QuestSelectRewardObject
{
	public delegate void ButtonAction(QuestSelectRewardObject reward);

	[SerializeField]
	private GameObject root_;

	[SerializeField]
	private RewardItemIcon rewardIcon_;

	[SerializeField]
	private UIButton button_;

	[SerializeField]
	private SpriteText titleText_;

	[SerializeField]
	private SpriteText valueText_;

	[SerializeField]
	private GameObject[] medalIcons_;

	private RewardItem rewardData_;

	private ButtonAction buttonAction_;

	/// <summary>
	/// Icon size passed to setupRewardIcon on each setReward.
	/// </summary>
	private readonly int iconSize_g = 48;

	public string BalloonHeaderMsg
	{
		get;
		set;
	}

	public Vector3 RootLocalPosition
	{
		get
		{
			return root_.transform.localPosition;
		}
		set
		{
			root_.transform.localPosition = value;
		}
	}

	public Vector3 RootPosition => root_.transform.position;

	public void setup(ButtonAction action)
	{
		buttonAction_ = action;
		HudUtil.setButtonDelegate(button_, "nt_sys_000", delegate
		{
			// The field is read at click time, so a later setup call changes the action that a
			// click runs.
			buttonAction_(this);
		}, false);
	}

	public void setItemContainer(UIListItemContainer inContainer)
	{
		rewardIcon_.setItemContainer(inContainer);
	}

	public string getBalloonMsg()
	{
		// Builds the reward name, then " x", then the amount formatted by
		// StringUtil.ToSeparatorString.
		return rewardData_.Name + " x" + StringUtil.ToSeparatorString(rewardData_.Amount);
	}

	public Transform getRootTrasform()
	{
		return root_.transform;
	}

	public void setTitleText(string msg)
	{
		titleText_.Text = msg;
	}

	public void setTitleColor(Color color)
	{
		titleText_.SetColor(color);
	}

	public void setValueText(string msg, Color color)
	{
		valueText_.Text = msg;
		valueText_.SetColor(color);
	}

	public void setMedalIconActive(bool active)
	{
		for (int i = 0; i < medalIcons_.Length; i++)
		{
			medalIcons_[i].SetActive(active);
		}
	}

	public void setButtonColor(Color color)
	{
		button_.SetColor(color);
	}

	public void setReward(RewardItem reward)
	{
		rewardData_ = reward;
		// The root is activated before the icon is built, so the entry is visible whichever reward
		// it shows.
		show();
		rewardIcon_.setupRewardIcon(reward, iconSize_g, true);
		Color cOLOR = ColorTmp.White;
		rewardIcon_.setColor(cOLOR);
		rewardIcon_.setAmountTextColor(cOLOR);
		// Fading is enabled here and disabled in rewardIconGrayout, so a grayed icon stays still
		// until the next setReward.
		rewardIcon_.enableUpdateFade();
	}

	public void rewardIconGrayout()
	{
		Color cOLOR = ColorTmp.Gray;
		rewardIcon_.setColor(cOLOR);
		rewardIcon_.setAmountTextColor(cOLOR);
		rewardIcon_.disableUpdateFade();
	}

	public void show()
	{
		root_.SetActive(value: true);
	}

	public void hide()
	{
		root_.SetActive(value: false);
	}

	public void free()
	{
		rewardIcon_.free();
	}
}
