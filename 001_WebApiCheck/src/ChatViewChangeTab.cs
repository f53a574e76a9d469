// Tab button of the chat view (chat or battle log): the chosen tab takes no taps, and a badge shows the number of new posts.
using System;
using UnityEngine;

public class ChatViewChangeTab : MonoBehaviour
{
	[SerializeField] private UIButton tab_;
	[SerializeField] private GameObject newCountRoot_;
	[SerializeField] private SpriteText newCountText_;

	public UIButton Tab
	{
		get { return tab_; }
	}

	/// <summary>Sets the label and the tap action, chosen or not.</summary>
	public void setup(bool isOn, string label, Action onTap)
	{
		tab_.Text = label;
		HudUtil.setButtonDelegate(tab_, string.Empty, onTap);
		if (isOn) { onButton(); } else { offButton(); }
		disableCount();
	}

	/// <summary>Chosen: shown pressed and takes no taps.</summary>
	public void onButton()
	{
		tab_.controlIsEnabled = false;
	}

	public void offButton()
	{
		tab_.controlIsEnabled = true;
	}

	/// <summary>Shows the number of new posts; 0 hides the badge.</summary>
	public void setNewCount(int count)
	{
		if (null != newCountText_) { newCountText_.Text = count.ToString(); }
		if (null != newCountRoot_) { newCountRoot_.SetActive(0 < count); }
	}

	public void disableCount()
	{
		setNewCount(0);
	}
}
