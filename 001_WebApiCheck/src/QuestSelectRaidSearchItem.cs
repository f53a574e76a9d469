/*
 * Sets up one row of the raid search list in one of two modes. setup handles ordinary raids and
 * colours the panels by state, while setupGlobal handles shared raids. Each mode sets isLimited_
 * and isGlobal_ before calling base.setup, because the overridden hooks below read those flags.
 * With them, setName picks the name's vertical offset and setEndAt decides whether the time-left
 * row appears. The empty overrides keep the base code from running for this row type.
 */
using System;
using UnityEngine;

public class QuestSelectRaidSearchItem : QuestSelectListItemBase
{
	private const float normalNameTextPosY = -43f;

	private const float globalNameTextPosY = -47f;

	private const float limitedNameTextPosY = -26f;

	[SerializeField]
	private BTButton endAtTitlePanel_;

	private bool isLimited_;

	private bool isGlobal_;

	public override void setup(QuestSelectDataHolder.ListItemData data, Action<QuestSelectListItemBase> callback)
	{
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		endAtTitlePanel_.Text = instance.getMessage("SystemMsg_Residue");
		// Any positive EndAt marks the row as time-limited. For example, an EndAt of 0 leaves the
		// row unlimited and its end time hidden.
		isLimited_ = 0L < data.EndAt;
		isGlobal_ = false;
		Color cOLOR = ColorTmp.White;
		// Gray takes priority: a row that cannot be called shows gray even when it is
		// time-limited. Pale yellow is used only for callable limited rows, and white for the
		// rest.
		if (!data.CanCall)
		{
			cOLOR = ColorTmp.Gray;
		}
		else if (isLimited_)
		{
			cOLOR = ColorTmp.PaleYellow_;
		}
		basePanel_.SetColor(cOLOR);
		choiceBasePanel_.SetColor(cOLOR);
		descText_.gameObject.SetActive(true);
		descText_.Text = instance.getMessage("SystemMsg_gRaid_Top_text20");
		base.setup(data, callback);
	}

	/// <summary>
	/// Shared raids get their own panel color and description, and are never treated as
	/// time-limited.
	/// </summary>
	public void setupGlobal(QuestSelectDataHolder.ListItemData data, Action<QuestSelectListItemBase> callback)
	{
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		endAtTitlePanel_.Text = instance.getMessage("SystemMsg_Residue");
		isLimited_ = false;
		isGlobal_ = true;
		basePanel_.SetColor(ColorTmp.UnionSelectPanel);
		choiceBasePanel_.SetColor(ColorTmp.UnionSelectPanel);
		descText_.gameObject.SetActive(true);
		descText_.Text = instance.getMessage("SystemMsg_gRaid_Top_text19");
		base.setup(data, callback);
	}

	protected override void setName(string name)
	{
		// Only y changes; x and z keep their current values. Global rows go to -47, limited rows
		// to -26 and other rows to -43.
		float y = isGlobal_ ? globalNameTextPosY : ((!isLimited_) ? normalNameTextPosY : limitedNameTextPosY);
		Vector3 localPosition = nameText_.transform.localPosition;
		nameText_.transform.localPosition = new Vector3(localPosition.x, y, localPosition.z);
		base.setName(name);
	}

	/// <summary>
	/// Empty override, so the base implementation does not run for this row; the description text
	/// is set directly in setup and setupGlobal.
	/// </summary>
	protected override void setDesc(string desc)
	{
	}

	protected override void setEndAt(long endAt)
	{
		// The end-time text and its title panel are shown or hidden together. base.setEndAt runs
		// only for limited rows.
		if (isLimited_)
		{
			endAtText_.gameObject.SetActive(true);
			endAtTitlePanel_.gameObject.SetActive(true);
			base.setEndAt(endAt);
		}
		else
		{
			endAtText_.gameObject.SetActive(false);
			endAtTitlePanel_.gameObject.SetActive(false);
		}
	}

	protected override void setCost(int cost)
	{
	}

	protected override void setLevel(int level)
	{
	}

	protected override void setQuestStatus(QuestSelectDataHolder.QuestStatus status)
	{
	}

	protected override void setHp(long max, long current)
	{
	}

	protected override void setPanelCallback()
	{
		// Clicking the choice panel forwards this row to the callback given at setup, if one was
		// given.
		HudUtil.setListButtonDelegate(choiceBasePanel_, "nt_sys_000", delegate
		{
			if (choiceCallback_ != null)
			{
				choiceCallback_(this);
			}
		});
		base.setPanelCallback();
	}
}
