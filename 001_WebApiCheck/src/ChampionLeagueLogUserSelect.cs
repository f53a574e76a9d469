// Window "championLeagueLogUserSelect" of ChampionLeagueVote: one row per league entrant; choosing a row reports its user id, closing reports -1.
using System;
using System.Collections.Generic;
using UnityEngine;

public class ChampionLeagueLogUserSelect : MonoBehaviour
{
	[SerializeField] private UIScrollList list_;
	[SerializeField] private UIButton rowTemplate_;
	[SerializeField] private UIButton closeButton_;
	[SerializeField] private SpriteText titleText_;

	private readonly List<UIButton> rows_ = new List<UIButton>();
	/// <summary>
	/// rows_ and rowUserIds_ run in parallel: index i of each belongs to the same entrant, which
	/// lets open match rows to ids.
	/// </summary>
	private readonly List<int> rowUserIds_ = new List<int>();
	private Action<int> selectCallback_;

	public void setup(List<MiniRankingListItem.UserData> userList, Action<int> selectCallback)
	{
		selectCallback_ = selectCallback;
		titleText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("MiniRankingMsg_ChangeUser_Btn");
		// The template is hidden so only its clones show as rows; each clone is switched on after
		// Instantiate, since a copy of an inactive object starts inactive.
		rowTemplate_.gameObject.SetActive(false);
		for (int i = 0; i < userList.Count; i++)
		{
			MiniRankingListItem.UserData user = userList[i];
			UIButton row = (UIButton)Instantiate(rowTemplate_);
			row.gameObject.SetActive(true);
			row.Text = user.name_;
			// Copied into a local so each row's delegate keeps its own entrant's id.
			int userId = user.userId_;
			HudUtil.setButtonDelegate(row, "nt_sys_000", () => select(userId));
			list_.AddItem(row.gameObject);
			rows_.Add(row);
			rowUserIds_.Add(userId);
		}
		HudUtil.setButtonDelegate(closeButton_, "nt_sys_001", () => select(-1));
	}

	// Shows the window; the entrant shown now cannot be chosen again.
	public void open(int currentUserId)
	{
		for (int i = 0; i < rows_.Count; i++)
		{
			// For example, with currentUserId 42, the row whose id is 42 is disabled and every
			// other row is enabled.
			rows_[i].controlIsEnabled = rowUserIds_[i] != currentUserId;
		}
		gameObject.SetActive(true);
	}

	private void select(int userId)
	{
		// Without a callback, a choice or a close does nothing.
		if (selectCallback_ != null)
		{
			selectCallback_(userId);
		}
	}
}
