/*
 * Fills one guild battle history row from a server Hashtable. It sets the labels, a round name or
 * member count, the time since the end, the opponent's level emblem and flag animations, and the
 * star counts with a win, lose or draw banner. It also sets up a reward button and a detail
 * button. A non-zero tournament id switches the labels, takes the outcome from is_win instead of
 * comparing stars, and makes getReward call the tournament reward API. Start fills the banner
 * texts, and getReward runs as a coroutine started from the reward button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class GuildBattleLog : MonoBehaviour
{
	/// <summary>
	/// This is assigned fresh in every setup call, and the detail and reward handlers read it after
	/// setup has returned.
	/// </summary>
	private TournamentInfo tournamentInfo;

	[SerializeField]
	private string[] labelIds_;
	[SerializeField]
	private string[] labelIdsForTournament_;
	[SerializeField]
	private SpriteText[] labels_;
	[SerializeField]
	private Transform targetFlagIcon_;
	[SerializeField]
	private utilityObject[] flagIcons_;
	[SerializeField]
	private PackedSprite[] oppWinNums_;
	[SerializeField]
	private PackedSprite[] oppLoseNums_;
	[SerializeField]
	private PackedSprite[] proWinNums_;
	[SerializeField]
	private PackedSprite[] proLoseNums_;
	[SerializeField]
	private SpriteText[] values_;
	[SerializeField]
	private TextMesh text_;

	// ボタン
	[SerializeField]
	private UIButton buttonDetail_;
	[SerializeField]
	private UIButton buttonGetReward_;

	// 勝敗表示
	[SerializeField]
	private GameObject[] winLoseDraw_;
	[SerializeField]
	private SpriteText[] winLoseDrawText_;

	// 単ボタン用
	[SerializeField]
	private Transform singleBtnTransform_;

	private int battleId_;

	/// <summary>
	/// Seconds after end_at during which the detail button may still be shown.
	/// </summary>
	private const long detailLogLifeSec = 259200L;

	/// <summary>
	/// Width of one star digit, used to shift the opponent's number left when it has fewer than
	/// three digits. Lose-size digits are scaled by medalFontScaleLose.
	/// </summary>
	private const int medalFontSize = 34;
	private const float medalFontScaleLose = 0.8f;

	private const string rewardReceivedButtonText = "GuildBattleMsg_RewardReceived";

	public void setup(Hashtable hash, int tournamentId)
	{
		var accessor = new HashAccessor(hash);

		tournamentInfo = new TournamentInfo();

		// True means the client judges the result by comparing star totals; tournament rows set it
		// false and use is_win instead.
		bool isJudgeForClinet = true;

		// トーナメント情報登録
		if (tournamentId != 0) {
			HudUtil.setLabel (labels_ ,labelIdsForTournament_);
			isJudgeForClinet = false;
			// setInfo is called on the field itself, so the struct is changed in place and the
			// values persist for the later handlers.
			tournamentInfo.setInfo(tournamentId, accessor.getInt("round"), accessor.getInt("battle_id"), accessor.getBool("is_win"));
		} else {
			HudUtil.setLabel (labels_ ,labelIds_);
		}



		battleId_ = accessor.getInt ("battle_id", 0);
		int proStar = accessor.getInt ("total_star", 0);
		int oppStar = accessor.getInt ("target_total_star", 0);
		long endAt = accessor.getLong ("end_at");

		text_.text = accessor.getString ("target_guild_name");
		// Tournament用
		if (tournamentInfo.isTournament()) {
			var round = accessor.getInt("round");
			var msgAccessor = Singleton<MessageTableAccessor>.Instance;

			string roundText;
			// In the first tournament Third is the semi-final and Forth is the final or
			// third-place match. Otherwise Third is round 3 and Forth is the semi-final. For Forth
			// in the first tournament and for Final, battle id 65501 selects the third-place text.
			// Unknown rounds show an empty string.
			switch ((GuildTournamentDataHolder.Round)round) {
				case GuildTournamentDataHolder.Round.First: roundText = StringUtil.format(msgAccessor.getMessage("GuildBattleMsg_TournamentRound"),1);break;
				case GuildTournamentDataHolder.Round.Second:roundText = StringUtil.format(msgAccessor.getMessage("GuildBattleMsg_TournamentRound"),2);break;
				case GuildTournamentDataHolder.Round.Third:
				if (!tournamentInfo.isFirstTournament()) {
					roundText = StringUtil.format(msgAccessor.getMessage("GuildBattleMsg_TournamentRound"),3);
				} else {
					roundText = msgAccessor.getMessage("GuildBattleMsg_TournamentSemiFinal");
				}break;
				case GuildTournamentDataHolder.Round.Forth:
				if (!tournamentInfo.isFirstTournament()) {
					roundText = msgAccessor.getMessage("GuildBattleMsg_TournamentSemiFinal");
				} else {
					if (accessor.getInt("battle_id") == 65501) {
						roundText = msgAccessor.getMessage("GuildBattleMsg_TournamentThirdPlace");
					} else {
						roundText = msgAccessor.getMessage("GuildBattleMsg_TournamentFinal");
					}
				}break;
				case GuildTournamentDataHolder.Round.Final:
				if (accessor.getInt("battle_id") == 65501) {
					roundText = msgAccessor.getMessage("GuildBattleMsg_TournamentThirdPlace");
				} else {
					roundText = msgAccessor.getMessage("GuildBattleMsg_TournamentFinal");
				}break;
				default :
				roundText = string.Empty; break;
			}
			values_[0].Text = roundText;
		}
		else
		{
			values_[0].Text = StringUtil.format(
				Singleton<MessageTableAccessor>.Instance.getMessage("GuildBattleMsg_MemberCount"), accessor.getInt("member_count"));
		}

		values_ [1].Text = Singleton<TimeFormatter> .Instance .formatTimeAgo (endAt);
		values_ [2].Text = StringUtil.format(
			Singleton<MessageTableAccessor>.Instance.getMessage ("SystemMsg_GuildLevelFormat"),
			accessor.getInt ("target_level", 1));

		// 相手のフラグID・レベル設定
		var guildFlagPrefab = SceneResources.load<GameObject>("guildLevelEmblem");
		var guildFlag   = GameObject.Instantiate<GameObject>(guildFlagPrefab).GetComponent<GuildLevelEmblem>();
		var guildFlagId = accessor.getString ("target_flag_id");
		var guildLevel  = accessor.getInt ("target_level", 1);
		guildFlag.transform.parent = targetFlagIcon_;
		guildFlag.transform.localPosition = Vector3.zero;
		guildFlag.transform.localScale    = Vector3.one;
		guildFlag.setup(guildFlagId, guildLevel, false);

		// フラグIDアニメ再生
		flagIcons_ [0].AnimName = accessor.getString("flag_id");
		flagIcons_ [1].AnimName = guildFlagId;

		// 勝敗表示関連
		setWinLoseDraw(proStar, oppStar, isJudgeForClinet, tournamentInfo.isOwnWin);

		// 報酬受け取りボタン
		if (accessor.getInt("reward_at", 1) == 0) {
			// A reward_at of 0 enables claiming, and 1 hides the reward button and moves the
			// detail button to the single-button slot. The two reads use different defaults, so a
			// missing key matches neither test and falls to the received state.
			HudUtil.setButtonControlState (buttonGetReward_, true);
			HudUtil.setButtonDelegate (buttonGetReward_, "nt_sys_000", ()=>{StartCoroutine(getReward());});
		} else if (accessor.getInt("reward_at", 0) == 1) {
			buttonGetReward_.gameObject.SetActive (false);
			buttonDetail_.transform.parent = singleBtnTransform_;
			buttonDetail_.transform.localPosition = Vector3.zero;
		}else {
			HudUtil.setButtonControlState (buttonGetReward_, false, Singleton<MessageTableAccessor>.Instance.getMessage(rewardReceivedButtonText));
		}

		// 詳細ボタン
		var showDetailsButton = ((endAt + detailLogLifeSec) > ServiceLocator<ClockTimer>.Instance.ServerSec)
		&&  accessor.getBool("is_view_datail", false);
		// The button needs both an end time within detailLogLifeSec of the server clock and the
		// is_view_datail flag. If endAt plus the lifetime is at or below ServerSec, the button is
		// disabled even when the flag is true.
		HudUtil.setButtonControlState(buttonDetail_, showDetailsButton);
		if(showDetailsButton)
		{
			HudUtil.setButtonDelegate(buttonDetail_, "nt_sys_000", delegate {
				HudMain.Instance.pushLayout("none", delegate(HudLayoutSwitcher.LayoutEndEvent obj) {
					// For tournament rows, the watched battle is registered from the ids stored by
					// setInfo before the battle scene opens.
					if (!isJudgeForClinet){
						var d = Singleton<GuildTournamentDataHolder> .Instance;
						d.WatchingBattle.SetData(
							tournamentInfo.tournamentId,
							tournamentInfo.roundId,
							tournamentInfo.matchId,
							GuildTournamentDataHolder.WatchingBattleInfo.BattleMode.OurFightLog);
					}
					var scenePrefab = SceneResources.load<GameObject>("globalAssets.unity3d","GuildBattleTop");
					ServiceLocator<SceneManager>.Instance.pushScenePrefab(
						SceneManager.PrevSceneVisibilityType.AfterInvisible,
						scenePrefab,
						new Hashtable { { " guildBattleId", battleId_ } },
						delegate ( GameObject prefabObj ) {
						}, null);
				});
			});
		}
	}

	private void setWinLoseDraw(int proStar, int oppStar, bool isJudgeForClinet, bool isOwnWin){
		// Client judging has three outcomes from the star totals. Tournament judging has only win
		// or lose, so equal stars with is_win false show a loss.
		if (isJudgeForClinet) {
			if (proStar > oppStar) {
				setupWin(proStar, oppStar);
			} else if (proStar < oppStar) {
				setupLose(proStar, oppStar);
			} else {
				setupDraw(proStar, oppStar);
			}
		} else {
			if(isOwnWin){
				setupWin(proStar, oppStar);
			} else {
				setupLose(proStar, oppStar);
			}
		}
	}

	private void setupWin(int proStar, int oppStar){
		// radioActivation indices 0, 1 and 2 select the win, lose and draw banners, matching the
		// text order set in Start.
		HudUtil.radioActivation (winLoseDraw_, 0);
		oppWinNums_[0].gameObject.SetActive(false);
		proLoseNums_[0].gameObject.SetActive(false);

		setNumber(proWinNums_, proStar);
		setNumber(oppLoseNums_, oppStar);
		// Example: an oppStar of 5 has one digit, so the number shifts left by (3 - 1) * 34 * 0.8
		// = 54.4, while three digits give no shift. The shift uses -= and so adds to the current
		// position.
		oppLoseNums_[0].transform.localPosition -= new Vector3((3-getDigit(oppStar)) * medalFontSize * medalFontScaleLose, 0);

	}

	private void setupLose(int proStar, int oppStar) {
		HudUtil.radioActivation (winLoseDraw_, 1);
		proWinNums_[0].gameObject.SetActive(false);
		oppLoseNums_[0].gameObject.SetActive(false);
		setNumber(proLoseNums_, proStar);
		setNumber(oppWinNums_, oppStar);
		// The opponent's winning digits are full size, so this shift omits the 0.8 scale: one
		// digit gives (3 - 1) * 34 = 68.
		oppWinNums_[0].transform.localPosition -= new Vector3((3-getDigit(oppStar)) * medalFontSize, 0);
	}

	private void setupDraw(int proStar, int oppStar) {
		HudUtil.radioActivation (winLoseDraw_, 2);
		oppWinNums_[0].gameObject.SetActive(false);
		proWinNums_[0].gameObject.SetActive(false);
		setNumber(proLoseNums_, proStar);
		setNumber(oppLoseNums_, oppStar);
		oppLoseNums_[0].transform.localPosition -= new Vector3((3-getDigit(oppStar)) * medalFontSize*medalFontScaleLose, 0);
	}

	private IEnumerator getReward()
	{
		bool requestedToInbox = true;
		// This starts as false and is replaced by the checkInbox result. Only true matches
		// requestedToInbox and opens the inbox view. Null stops the coroutine, and false goes on
		// to a direct claim.
		bool? toInbox = false;
			
		yield return StartCoroutine(HudUtil.checkInbox((result) => toInbox = result, true, 0));
			
		// 引数が真で結果がnullOrFalse => キャンセルなど
		if(requestedToInbox == toInbox && toInbox != null)
		{
			HudMain.Instance.pushLayout("none", (obj) =>
			{
				var prefab = SceneResources.load<GameObject>("globalAssets.unity3d","inboxMailViewRoot");
				ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, new Hashtable { { InboxMailViewRoot.fromGmKey_g, true } }, null,
					delegate(Hashtable hash){
						HudMain.Instance.popLayout();
						if(hash.Contains("toMap")) {HudMain.Instance.Generic.getCurHeaderData().HomeDelegate();}});
			});
			yield break;
		}
			
		if(toInbox == null){ yield break; }
		// The button is shown as received before the request is sent.
		HudUtil.setButtonControlState (buttonGetReward_, false, Singleton<MessageTableAccessor>.Instance.getMessage(rewardReceivedButtonText));

		// アイテム受け取り
		bool isLoad = true;
		var connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
		Hashtable rewardList = null;
		if (tournamentInfo.isTournament()) {
			ServiceLocator<RpcQueue>.Instance.sequential(client => {
				((WebApiClient)client).getGuildTournamentReward(
				tournamentInfo.roundId, tournamentInfo.tournamentId,
				(resultObj) => {
					var hash = new HashAccessor((Hashtable)resultObj);
					rewardList = hash.getHash("reward_list");
					isLoad = false;
				});
			});
		} else {
			ServiceLocator<RpcQueue>.Instance.sequential(client => {
															 ((WebApiClient)client).getGuildBattleReward(
			                                                 this.battleId_,
			                                                 (resultObj) => {
					var hash = new HashAccessor((Hashtable)resultObj);
					rewardList = hash.getHash("reward_list");
					isLoad = false;
				});
			});
		}

		// The response callback clears isLoad, and this loop polls it once per frame while the
		// loading panel and input lock stay up.
		while (isLoad) {
			yield return null;
		}
		connectingPanel.onDisable();
		UIManager.instance.UnlockInput();

		// The reward window opens only when the response has a non-empty reward_list.
		if (rewardList != null && rewardList.Count>0) {
			commonWindow.guildBattleGetReward (rewardList,null,null,0,null);
		}

	}


	private void setNumber(PackedSprite[]nums, int number) {
		// Digits are drawn from the ones place up. 123 plays 3, 2 and 1 on nums[0..2], and 45
		// plays 5 and 4 and hides nums[2]. 7 plays 7 and hides nums[1], leaving nums[2] as it was.
		// Digits above the hundreds are not shown.
		nums [0].PlayAnim (number % 10);
		if (10 <= number) {
			nums [1].PlayAnim (number / 10 % 10);
			if (100 <= number) {
				nums[2].PlayAnim(number/100 % 10);
			} else {
				nums[2].gameObject.SetActive(false);
			}
		} else {
			nums[1].gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Counts digits for the offset calculation, capped at 3; values below 10 give 1.
	/// </summary>
	private int getDigit(int number){
		if (100 <= number) {
			return 3;
		} else if (10 <= number) {
			return 2;
			
		} else {
			return 1;
		}
	}

	private void Start(){
		winLoseDrawText_[0].Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Win");
		winLoseDrawText_[1].Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Lose");
		winLoseDrawText_[2].Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Draw");
	}

	private struct TournamentInfo {
		/// <summary>
		/// Sets the same four values as setInfo.
		/// </summary>
		public TournamentInfo(int tournamentId, int roundId, int matchId, bool isOwnWin) : this() {
			this.tournamentId = tournamentId;
			this.roundId      = roundId;
			this.matchId      = matchId;
			this.isOwnWin     = isOwnWin;
		}
		public int tournamentId    { get; private set; }
		public int roundId         { get; private set; }
		public int matchId         { get; private set; }
		public bool isOwnWin       { get; private set; }
		public void setInfo(int tournamentId, int roundId, int matchId, bool isOwnWin) {
			this.tournamentId = tournamentId;
			this.roundId      = roundId;
			this.matchId      = matchId;
			this.isOwnWin     = isOwnWin;
		}
		public bool isTournament() {
			// Only positive ids count as a tournament; 0 marks a normal battle.
			return tournamentId > 0;
		}
		public bool isFirstTournament() {
			return tournamentId == 1 ? true : false;
		}
	}
}
