// Window "questSelectLimitedRentalView" of QuestSelectSafeChecker: lists the helpers a limited-rental stage lends (limited-helper table: name, level, monster) before the stage starts; OK goes on, close stays on the quest screen.
using System;
using System.Text;
using UnityEngine;

public class QuestSelectLimitedRentalView : MonoBehaviour
{
	[SerializeField] private SpriteText listText_;
	[SerializeField] private UIButton okButton_;
	[SerializeField] private UIButton closeButton_;

	private int androidBackKeyActionId_ = -1;

	/// <summary>
	/// Builds one line per helper id, keyed by the id's decimal string: the helper's name and
	/// level, then its monster's name and level. An empty id array leaves the text empty. The back
	/// key is pushed here and popped in close.
	/// </summary>
	public void setup(int[] limitedAssistantIds, Action decideCallback)
	{
		Limited_rental_userTableAccessor table = Singleton<Limited_rental_userTableAccessor>.Instance;
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		MonsterTableAccessor monsterTable = Singleton<MonsterTableAccessor>.Instance;
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < limitedAssistantIds.Length; i++)
		{
			string key = limitedAssistantIds[i].ToString();
			sb.Append(msgTable.getMessage(table.getUserNameMsgId(key)));
			sb.Append(" Lv").Append((int)table.getUserLv(key)).Append("  ");
			sb.Append(msgTable.getMessage(monsterTable.getNameId(table.getMonsterId(key))));
			sb.Append(" Lv").Append((int)table.getMonsterLv(key)).Append("\n");
		}
		listText_.Text = sb.ToString();

		// OK closes the window before the callback runs, so the back-key entry is already popped
		// when the next step begins.
		HudUtil.setButtonDelegate(okButton_, "nt_sys_000", () =>
		{
			close();
			if (decideCallback != null)
			{
				decideCallback();
			}
		});
		HudUtil.setButtonDelegate(closeButton_, "nt_sys_001", close);
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(close);
	}

	private void close()
	{
		// The -1 guard makes close pop its entry only once, whether it is reached from a button or
		// from the back key.
		if (androidBackKeyActionId_ != -1)
		{
			HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
			androidBackKeyActionId_ = -1;
		}
		Destroy(gameObject);
	}
}
