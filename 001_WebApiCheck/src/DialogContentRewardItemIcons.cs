// Dialog content that shows a row of reward icons (with their amounts), each optionally under a ribbon with a message.
using System.Collections.Generic;
using UnityEngine;

public class DialogContentRewardItemIcons : DialogContentBase
{
	/// <summary>Decoration over an icon.</summary>
	public enum OptionType
	{
		None,
		Ribbon,
	}

	/// <summary>One icon: the reward, its decoration and whether the amount is shown.</summary>
	public class Data
	{
		public RewardItem Reward;
		public OptionType Option = OptionType.None;
		public string OptionMsg = string.Empty;
		public bool ShowAmountText;
	}

	// Ribbon shown over an icon whose option is Ribbon.
	[SerializeField] private DialogContentIconOptionMsgPanel ribbonPrefab_;

	private readonly List<RewardItemIcon> icons_ = new List<RewardItemIcon>();
	private readonly List<DialogContentIconOptionBase> options_ = new List<DialogContentIconOptionBase>();
	private int iconSize_;
	private float iconSpan_;

	public override DialogContentManager.ContentType getContentType()
	{
		return DialogContentManager.ContentType.RewardItemIcons;
	}

	/// <summary>Shows the rewards with their amounts and no decoration.</summary>
	public void setup(List<RewardItem> rewards, int iconSize, float iconSpan)
	{
		var dataList = new List<Data>();
		for (int i = 0; i < rewards.Count; ++i)
		{
			dataList.Add(new Data { Reward = rewards[i], ShowAmountText = true });
		}
		setup(dataList, iconSize, iconSpan);
	}

	public void setup(List<Data> dataList, int iconSize, float iconSpan)
	{
		free();
		iconSize_ = iconSize;
		iconSpan_ = iconSpan;
		for (int i = 0; i < dataList.Count; ++i)
		{
			Data data = dataList[i];
			var icon = new GameObject("rewardIcon").AddComponent<RewardItemIcon>();
			icon.transform.parent = transform;
			icon.setupRewardIcon(data.Reward, iconSize, data.ShowAmountText);
			icons_.Add(icon);

			DialogContentIconOptionBase option = null;
			if (OptionType.Ribbon == data.Option && null != ribbonPrefab_)
			{
				var ribbon = Instantiate(ribbonPrefab_) as DialogContentIconOptionMsgPanel;
				ribbon.transform.parent = icon.transform;
				ribbon.setText(data.OptionMsg, iconSize);
				option = ribbon;
			}
			options_.Add(option);
		}
	}

	/// <summary>Centres the icons in a row, ribbons over them.</summary>
	public override void calcLayout()
	{
		float optionHeight = 0f;
		for (int i = 0; i < icons_.Count; ++i)
		{
			float x = (iconSize_ + iconSpan_) * (i - (icons_.Count - 1) / 2.0f);
			icons_[i].transform.localPosition = new Vector3(x, 0f, 0f);
			if (null != options_[i])
			{
				Vector2 size = options_[i].getSize();
				options_[i].transform.localPosition = new Vector3(0f, (iconSize_ + size.y) * 0.5f, -1f);
				optionHeight = Mathf.Max(optionHeight, size.y);
			}
		}
		float width = iconSize_ * icons_.Count + iconSpan_ * Mathf.Max(icons_.Count - 1, 0);
		setSize(width, iconSize_ + optionHeight);
	}

	public override void free()
	{
		for (int i = 0; i < icons_.Count; ++i)
		{
			icons_[i].free();
			Destroy(icons_[i].gameObject);
		}
		icons_.Clear();
		options_.Clear();
	}
}
