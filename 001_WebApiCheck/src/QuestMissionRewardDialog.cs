/*
 * Shows mission rewards as an icon row, a fixed summary message and an OK button. It takes icon
 * data that the caller has already built. setParam must store the data before create, since
 * setupContent reads dataList_. Compared with the lead mission dialog, it has no per-item text
 * listing, and it gives the icons a taller 150 base height with a spacing argument of 20 instead
 * of 8.
 */
using System.Collections;
using System.Collections.Generic;

public class QuestMissionRewardDialog : DialogBase
{
	private List<DialogContentRewardItemIcons.Data> dataList_;

	public void setParam(List<DialogContentRewardItemIcons.Data> inDataList, System.Action<Hashtable> endCallback)
	{
		dataList_ = inDataList;
		setCloseFinishCallback(endCallback);
		create();
	}

	protected override void setupContent()
	{
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		DialogContentBase dialogContentBase = null;
		string message = instance.getMessage("SystemMsg_MissionRewardHead");
		setHeaderText(message);
		dialogContentBase = contentManager_.createContent(DialogContentManager.ContentType.RewardItemIcons);
		DialogContentRewardItemIcons dialogContentRewardItemIcons = (DialogContentRewardItemIcons)dialogContentBase;
		dialogContentRewardItemIcons.setup(dataList_, 90, 20f);
		dialogContentRewardItemIcons.setBaseSize(0f, 150f);
		dialogContentBase = contentManager_.createContent(DialogContentManager.ContentType.Text);
		DialogContentText dialogContentText = (DialogContentText)dialogContentBase;
		dialogContentText.setAnchor(SpriteText.Anchor_Pos.Middle_Center);
		dialogContentText.setAlignment(SpriteText.Alignment_Type.Center);
		dialogContentText.setScale(0.91f);
		// The 70 base height reserves room for the summary message below the icons.
		dialogContentText.setBaseSize(0f, 70f);
		dialogContentText.setText(instance.getMessage("SystemMsg_MissiontotalReward"));
		dialogContentBase = contentManager_.createContent(DialogContentManager.ContentType.Buttons);
		DialogContentButtons dialogContentButtons = (DialogContentButtons)dialogContentBase;
		List<DialogContentButtons.ButtonData> list = new List<DialogContentButtons.ButtonData>();
		DialogContentButtons.ButtonData buttonData = new DialogContentButtons.ButtonData();
		buttonData.text_ = instance.getMessage("WindowMsg_OK");
		buttonData.seId_ = "nt_sys_000";
		buttonData.type_ = DialogContentButtons.ButtonType.Yellow;
		// OK only closes the frame; any follow-up belongs to the endCallback passed to setParam.
		buttonData.callback_ = delegate
		{
			baseFrame_.close(null);
		};
		list.Add(buttonData);
		dialogContentButtons.setup(list);
		dialogContentButtons.setAnchor(DialogContentButtons.Anchor.Bottom);
		dialogContentButtons.setBaseSize(0f, 64f);
	}
}
