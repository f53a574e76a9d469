/*
 * Shows one raid difficulty as a row in the list. It overrides the base list item so that
 * description, quest status, HP and panel-active output do nothing, and for global entries it
 * shows a remaining-time display in place of the cost. setup resets the row to the local layout
 * first, because rows come from a pool and are reused between entries.
 */
using UnityEngine;
using System;

public class QuestSelectRaidDifficultyItem : QuestSelectListItemBase {
	[SerializeField]
	private BTButton endAtTitle_;

	[SerializeField]
	public Vector3 nameScale;

	protected override void setDesc(string desc) {
	}

	protected override void setEndAt(long endAt) {
		// Updates only while the end-time text is visible, and setup makes it visible only for
		// global entries.
		if (endAtText_.gameObject.activeSelf) {
			var ta = Singleton<MessageTableAccessor>.Instance;
			// Zero or negative remaining seconds count as ended. For example, endAt 500 with
			// server time 500 gives 0, so the ended message is shown in place of a countdown.
			bool sudden = (
				endAt - ServiceLocator<ClockTimer>.Instance.ServerSec) <= 0;
			if (sudden) {
				endAtText_.Text = ta.getMessage(
					"SystemMsg_gRaid_Top_text17");
			} else {
				base.setEndAt(endAt);
			}
		} else {
			return;
		}
	}

	protected override void setCost(int cost) {
		costText_.Text = cost.ToSeparatorString();
	}

	public override void setup(QuestSelectDataHolder.ListItemData data, Action<QuestSelectListItemBase> callback) {
		base.setup(data, callback);
		// Resets to the local layout (cost shown, end time hidden, white panel); the global branch
		// below overrides this.
		costText_.transform.parent.gameObject.SetActive(true);
		endAtTitle_.gameObject.SetActive(false);
		endAtText_.gameObject.SetActive(false);
		basePanel_.Color = Color.white;
		if (data.IsGlobal) {
			basePanel_.Color = ColorTmp.UnionSelectPanel;
			levelText_.Text = string.Empty;
			var ta = Singleton<MessageTableAccessor>.Instance;
			endAtTitle_.Text = ta.getMessage("SystemMsg_Residue");
			bool sudden = (
				data.EndAt - ServiceLocator<ClockTimer>.Instance.ServerSec) <= 0;
			if (sudden) {
				endAtText_.Text = ta.getMessage(
					"SystemMsg_gRaid_Top_text17");
			} else {
				base.setEndAt(data.EndAt);
			}
			endAtTitle_.gameObject.SetActive(true);
			endAtText_.gameObject.SetActive(true);
			costText_.transform.parent.gameObject.SetActive(false);
		}

		// Builds whose language is not Japanese apply the inspector-set nameScale to the name
		// text.
		if (!(ServiceLocator<Configs>.Instance.IsJapaneseLanguage())) {
			nameText_.transform.localScale = nameScale;
		}
	}

	protected override void setLevel(int level) {
		var ta = Singleton<MessageTableAccessor>.Instance;
		string format = ta.getMessage("SystemMsg_LevelValue");
		levelText_.Text = StringUtil.format(format, level);
	}

	protected override void setQuestStatus(QuestSelectDataHolder.QuestStatus status) {
	}

	protected override void setHp(long max, long current) {
	}

	public override void setPanelActive(bool isChoice) { }

	public override void setPanelSize(float height) {
		// Keeps the current width and changes only the height; CalcSize recomputes the sprite
		// after the size change.
		basePanel_.SetSize(basePanel_.width, height);
		basePanel_.CalcSize();
	}
}
