/*
 * Stage-list row built on the shared list item: it shows a "Lv" title followed by level_ and hides
 * the base level text, formats cost as needed BP, and leaves end time, HP and the choice state as
 * no-ops.
 */
using UnityEngine;

public class QuestSelectStageItem : QuestSelectListItemBase
{
	[SerializeField]
	private SpriteText levelTitleText_;

	public override void setup(QuestSelectDataHolder.ListItemData data, global::System.Action<QuestSelectListItemBase> callback)
	{
		base.setup(data, callback);
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		// The title is the message, a space, then level_ as set by base.setup, which must run
		// first.
		levelTitleText_.Text = instance.getMessage("SystemMsg_Lv_Title") + " " + level_;
		levelText_.gameObject.SetActive(false);
	}

	protected override void setCost(int cost)
	{
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		string message = instance.getMessage("SystemMsg_BpNeeded");
		costText_.Text = StringUtil.format(message, cost);
	}

	protected override void setEndAt(long endAt)
	{
	}

	protected override void setHp(long max, long current)
	{
	}

	/// <summary>
	/// Keeps the panel's current width and applies only the given height.
	/// </summary>
	public override void setPanelSize(float height)
	{
		basePanel_.SetSize(basePanel_.width, height);
		basePanel_.CalcSize();
	}

	public override void setPanelActive(bool isChoice)
	{
	}
}
