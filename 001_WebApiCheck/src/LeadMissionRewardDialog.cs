/*
 * Shows the rewards received from a lead mission. setParam stores the reward list and the close
 * callback before calling create. The list must already be set when setupContent runs, because
 * both the icon row and the text listing read it. The content is built top to bottom: a header, a
 * centred body message, reward icons, a left-aligned list of names and amounts, and a single OK
 * button anchored at the bottom.
 */
using System.Collections;
using System.Collections.Generic;

public class LeadMissionRewardDialog : DialogBase
{
	private List<RewardItem> rewardList_;

	public void setParam(List<RewardItem> rewardList, System.Action<Hashtable> endCallback)
	{
		rewardList_ = rewardList;
		setCloseFinishCallback(endCallback);
		create();
	}

	protected override void setupContent()
	{
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		DialogContentBase dialogContentBase = null;
		string message = instance.getMessage("MissionMsg_GetItem_Title");
		setHeaderText(message);
		dialogContentBase = contentManager_.createContent(DialogContentManager.ContentType.Text);
		DialogContentText dialogContentText = (DialogContentText)dialogContentBase;
		dialogContentText.setAnchor(SpriteText.Anchor_Pos.Middle_Center);
		dialogContentText.setAlignment(SpriteText.Alignment_Type.Center);
		dialogContentText.setScale(0.91f);
		// A zero base size leaves this body text with no reserved height, unlike the later
		// entries, which reserve fixed heights.
		dialogContentText.setBaseSize(0f, 0f);
		dialogContentText.setText(instance.getMessage("MissionMsg_GetItem_Body"));
		dialogContentBase = contentManager_.createContent(DialogContentManager.ContentType.RewardItemIcons);
		DialogContentRewardItemIcons dialogContentRewardItemIcons = (DialogContentRewardItemIcons)dialogContentBase;
		// The same list feeds the icons here and the text below, so both show the rewards in the
		// same order.
		dialogContentRewardItemIcons.setup(rewardList_, 90, 8f);
		dialogContentRewardItemIcons.setBaseSize(0f, 124f);
		string rewardListText = getRewardListText();
		dialogContentBase = contentManager_.createContent(DialogContentManager.ContentType.Text);
		DialogContentText dialogContentText2 = (DialogContentText)dialogContentBase;
		dialogContentText2.setAnchor(SpriteText.Anchor_Pos.Upper_Center);
		dialogContentText2.setAlignment(SpriteText.Alignment_Type.Left);
		dialogContentText2.setScale(0.73f);
		dialogContentText2.setBaseSize(0f, 54f);
		dialogContentText2.setText(rewardListText);
		dialogContentBase = contentManager_.createContent(DialogContentManager.ContentType.Buttons);
		DialogContentButtons dialogContentButtons = (DialogContentButtons)dialogContentBase;
		List<DialogContentButtons.ButtonData> list = new List<DialogContentButtons.ButtonData>();
		DialogContentButtons.ButtonData buttonData = new DialogContentButtons.ButtonData();
		buttonData.text_ = instance.getMessage("WindowMsg_OK");
		buttonData.seId_ = "nt_sys_000";
		buttonData.type_ = DialogContentButtons.ButtonType.Yellow;
		// OK closes the frame with no result table. Any caller reaction runs through the close
		// callback given to setParam.
		buttonData.callback_ = delegate
		{
			baseFrame_.close(null);
		};
		list.Add(buttonData);
		dialogContentButtons.setup(list);
		dialogContentButtons.setAnchor(DialogContentButtons.Anchor.Bottom);
		dialogContentButtons.setBaseSize(0f, 64f);
	}

	/// <summary>
	/// Builds one line per reward from the format message, filling in the name and the amount with
	/// digit separators. A newline goes before every line except the first, so there is no trailing
	/// newline. For example, two rewards give two lines joined by one newline. An empty list gives
	/// an empty string.
	/// </summary>
	private string getRewardListText()
	{
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		string message = instance.getMessage("MissionMsg_CharaAndItemFormat");
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
		int i = 0;
		for (int count = rewardList_.Count; i < count; i++)
		{
			if (i > 0)
			{
				stringBuilder.AppendLine();
			}
			RewardItem rewardItem = rewardList_[i];
			stringBuilder.AppendFormat(message, rewardItem.Name, StringUtil.ToSeparatorString(rewardItem.Amount));
		}
		return stringBuilder.ToString();
	}
}
