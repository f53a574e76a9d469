// Button on a match of the guild tournament bracket: shows the match's log, or that it is being fought, and when tapped
// watches that match and opens the battle top window; rounds not reached have no button.
using System;
using UnityEngine;

public class GuildTournamentTableButton : MonoBehaviour
{
	/// <summary>What the button shows; None (the default) hides it.</summary>
	public enum ButtonType
	{
		None,
		Log,
		InTheBattle,
	}

	[SerializeField] private UIButton button_;
	[SerializeField] private GameObject logLook_;
	[SerializeField] private GameObject inTheBattleLook_;

	public ButtonType Type { get; private set; }
	public int Round { get; private set; }
	public int MatchIndex { get; private set; }

	public void setup(ButtonType type, int round, int matchIndex, Action onTap)
	{
		Type = type;
		Round = round;
		MatchIndex = matchIndex;
		gameObject.SetActive(ButtonType.None != type);
		if (null != logLook_) { logLook_.SetActive(ButtonType.Log == type); }
		if (null != inTheBattleLook_) { inTheBattleLook_.SetActive(ButtonType.InTheBattle == type); }
		HudUtil.setButtonDelegate(button_, "nt_sys_000", () =>
		{
			// The match watched: this round's match (numbered from 1) of the tournament shown.
			GuildTournamentDataHolder.WatchingBattleInfo watch = GuildTournamentDataHolder.Instance.WatchingBattle;
			watch.SetData(watch.TournamentId, Round, MatchIndex + 1, GuildTournamentDataHolder.WatchingBattleInfo.BattleMode.Watching);
			onTap();
		});
	}
}
