/*
 * Drives one row of a mini-ranking list, which can show one of three child panels (ranking,
 * replay, reward receive) or an empty message instead. The caller first calls init to hand over
 * callbacks. It then calls setup methods, which parse server hashes and store this row's user,
 * rank and attacker flag in fields. Finally it calls a show method, which turns on the matching
 * panel and draws the crown, rank number, name, level and guild from those stored fields. UserData
 * is the parsed player record that the row shares with the caller's tap action.
 */
using System;
using UnityEngine;

public class MiniRankingListItem : MonoBehaviour
{
	/// <summary>
	/// Player record for a row; IsOwnUser is fixed in the constructors by comparing the user ID
	/// with the logged-in player's status ID, parsed with int.Parse.
	/// </summary>
	public class UserData
	{
		public int userId_;

		public int level_;

		public string name_;

		public int guildId_;

		public string guildName_;

		public bool hasBattle_;

		public int rank_;

		private bool isOwn_;

		public bool IsOwnUser
		{
			get
			{
				return isOwn_;
			}
		}

		public UserData()
		{
		}

		public UserData(int userId, int level, string name, int guildId, string guildName)
		{
			userId_ = userId;
			level_ = level;
			name_ = name;
			guildId_ = guildId;
			guildName_ = guildName;
			isOwn_ = userId_ == int.Parse(UserDataHolder.Own.Status.UserId);
			hasBattle_ = false;
		}

		/// <summary>
		/// hasBattle_ stays false here and is filled in later by setupRankingData. A guild_id of 0
		/// or less swaps in the localized "no guild" message, so a guild ID of 0 still shows the
		/// guild button; negative IDs hide it in setUserNameAndGuild.
		/// </summary>
		public UserData(HashAccessor hash)
		{
			userId_ = hash.getInt("viewer_id");
			name_ = hash.getString("name");
			guildName_ = hash.getString("guild_name");
			guildId_ = hash.getInt("guild_id");
			rank_ = hash.getInt("rank");
			if (guildId_ <= 0)
			{
				guildName_ = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_GuildUnbelonged");
			}
			// The level is taken as an object and parsed from its string form, so a number or a
			// numeric string both work.
			level_ = int.Parse(hash.get<object>("level").ToString());
			isOwn_ = userId_ == int.Parse(UserDataHolder.Own.Status.UserId);
		}
	}

	/// <summary>
	/// Crown animation names, indexed by rank minus one for ranks 1 to 3; the last entry serves
	/// every rank above 3.
	/// </summary>
	private static readonly string[] crownName_ = new string[4] { "first", "second", "third", "other" };

	[SerializeField]
	private SpriteText rankText_;

	[SerializeField]
	private PackedSprite crownIcon_;

	[SerializeField]
	private GameObject userDataRoot_;

	[SerializeField]
	private TextMesh nameLevelText_;

	[SerializeField]
	private UIButton guild_;

	[SerializeField]
	private TextMesh guildNameText_;

	[SerializeField]
	private UIButton bg_;

	[SerializeField]
	private MiniRankingObject_Ranking rankingObject_;

	[SerializeField]
	private MiniRankingObject_Replay replayObject_;

	[SerializeField]
	private MiniRankingObject_Receive receiveObject_;

	[SerializeField]
	private SpriteText emptyMsgText_;

	private bool isOwnRanking_;

	private UserData rankingUser_;

	/// <summary>
	/// -1 marks "no rank"; setCrown clears the crown and number for any rank of 0 or less.
	/// </summary>
	private int rankingRank_ = -1;

	private UserData replayUser_;

	private bool isOwnAtk_;

	private int receiveRank_ = -1;

	public MiniRankingObject_Ranking RankingObj
	{
		get
		{
			return rankingObject_;
		}
	}

	public MiniRankingObject_Replay ReplayObj
	{
		get
		{
			return replayObject_;
		}
	}

	public MiniRankingObject_Receive ReceiveObj
	{
		get
		{
			return receiveObject_;
		}
	}

	/// <summary>
	/// For example, rank 2 plays "second" with no number, while rank 7 plays "other", shows "7",
	/// and tints the icon light orange-gray unless it is the player's own row.
	/// </summary>
	private void setCrown(int rank, bool isOwn)
	{
		if (0 >= rank)
		{
			rankText_.Text = string.Empty;
			crownIcon_.Color = Color.clear;
		}
		else if (3 >= rank)
		{
			crownIcon_.PlayAnim(crownName_[rank - 1]);
			crownIcon_.Color = Color.white;
			rankText_.Text = string.Empty;
		}
		else
		{
			crownIcon_.PlayAnim(crownName_[crownName_.Length - 1]);
			if (isOwn)
			{
				crownIcon_.Color = Color.white;
			}
			else
			{
				crownIcon_.Color = ColorTmp.LightOrangeGray_;
			}
			rankText_.Text = rank.ToString();
		}
	}

	/// <summary>
	/// With null user data only the background is set, so showReceive and setupEmpty hide
	/// userDataRoot_ themselves.
	/// </summary>
	private void setUserNameAndGuild(UserData userData, bool isOwn, bool showCrown)
	{
		if (isOwn)
		{
			bg_.Color = ColorTmp.PaleOrange_;
		}
		else
		{
			bg_.Color = Color.white;
		}
		if (userData != null)
		{
			userDataRoot_.gameObject.SetActive(true);
			nameLevelText_.text = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_UserNameAndLevel"), userData.level_, userData.name_);
			if (userData.guildId_ < 0 || userData.guildName_ == null || userData.guildName_.Length == 0)
			{
				guild_.gameObject.SetActive(false);
			}
			else
			{
				guild_.gameObject.SetActive(true);
				if (!isOwn)
				{
					guild_.Color = ColorTmp.LightOrangeGray_;
				}
				else
				{
					guild_.Color = Color.white;
				}
				guildNameText_.text = userData.guildName_;
			}
			// Without a crown, the name block shifts 70 units left of its origin.
			if (showCrown)
			{
				userDataRoot_.transform.localPosition = Vector3.zero;
			}
			else
			{
				userDataRoot_.transform.localPosition = Vector3.left * 70f;
			}
		}
	}

	/// <summary>
	/// Wires callbacks once; the closures read rankingUser_, replayUser_ and isOwnAtk_ at tap time,
	/// so later setup calls change what a tap sends.
	/// </summary>
	// A row only shown (as in the login window's ranking): no actions are given.
	public void init()
	{
		init(0, null, null, null, null, null, null);
	}

	/// <summary>
	/// The ranking panel's button calls toReceiveNowRankingCall on an own row and toBattleCall with
	/// the user ID on any other row. tapAction fires on a background tap only while the ranking
	/// panel is active and a ranking user is set.
	/// </summary>
	public void init(int needBp, Action<int> toBattleCall, Action toDeckEditCall, Action toReceiveNowRankingCall, Action<int, bool> toReplayCall, Action<int, int, MiniRankingObject_Receive> toReceiveCall, Action<int, int> toDetailCall, Action<MiniRankingListItem, UserData> tapAction = null)
	{
		guild_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("MiniRankingMsg_Guild");
		if (rankingObject_ != null)
		{
			rankingObject_.init(delegate
			{
				if (isOwnRanking_)
				{
					toReceiveNowRankingCall();
				}
				else if (toBattleCall != null)
				{
					toBattleCall(rankingUser_.userId_);
				}
			}, toDeckEditCall, needBp);
		}
		if (replayObject_ != null)
		{
			replayObject_.init(delegate
			{
				toReplayCall(replayUser_.userId_, isOwnAtk_);
			});
		}
		if (receiveObject_ != null)
		{
			receiveObject_.init(toReceiveCall, toDetailCall);
		}
		if (tapAction != null)
		{
			bg_.SetInputDelegate(delegate(ref POINTER_INFO ptr)
			{
				if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && rankingObject_.gameObject.activeSelf && rankingUser_ != null)
				{
					tapAction(this, rankingUser_);
				}
			});
		}
	}

	/// <summary>
	/// With null data or no ranking panel, this still returns the rankingUser_ left by an earlier
	/// call (null if none). hasBattle_ must be read after loadByHash, which sets the panel's
	/// attacked flag.
	/// </summary>
	public UserData setupRankingData(HashAccessor rankingData, LeagueBattleCommonData.HoldState state)
	{
		isOwnRanking_ = false;
		if (rankingData != null && rankingObject_ != null)
		{
			rankingObject_.gameObject.SetActive(true);
			rankingUser_ = new UserData(rankingData);
			rankingRank_ = rankingData.getInt("rank");
			isOwnRanking_ = rankingUser_.IsOwnUser;
			rankingObject_.loadByHash(rankingData, isOwnRanking_, state);
			rankingUser_.hasBattle_ = rankingObject_.isAlreadyAttacked();
		}
		return rankingUser_;
	}

	/// <summary>
	/// The ranking panel ignores this call unless its last loadByHash got the End state;
	/// setRankingOwnDeckEdit likewise needs Open.
	/// </summary>
	public void setRankingOwnReward(bool isReward)
	{
		rankingObject_.setRewardButton(isReward);
	}

	public void setRankingOwnDeckEdit()
	{
		rankingObject_.setDeckEdiButton();
	}

	/// <summary>
	/// The opponent and attacker flag are kept for the replay button's closure, which reads them at
	/// tap time.
	/// </summary>
	public void setupReplayData(HashAccessor replayData, UserData enemy, bool isOwnAtk)
	{
		if (replayData != null && replayObject_ != null)
		{
			replayObject_.gameObject.SetActive(true);
			replayUser_ = enemy;
			isOwnAtk_ = isOwnAtk;
			replayObject_.loadByHash(replayData);
		}
	}

	public void setupReceiveData(HashAccessor receiveData)
	{
		if (receiveData != null && receiveObject_ != null)
		{
			receiveObject_.gameObject.SetActive(true);
			receiveRank_ = receiveData.getInt("rank");
			receiveObject_.loadByHash(receiveData);
		}
	}

	public void showRanking()
	{
		rankingObject_.gameObject.SetActive(true);
		if (replayObject_ != null)
		{
			replayObject_.gameObject.SetActive(false);
		}
		if (receiveObject_ != null)
		{
			receiveObject_.gameObject.SetActive(false);
		}
		setCrown(rankingRank_, isOwnRanking_);
		setUserNameAndGuild(rankingUser_, isOwnRanking_, true);
		emptyMsgText_.Text = string.Empty;
	}

	/// <summary>
	/// Rank -1 hides the crown and number, and the opponent's name moves left.
	/// </summary>
	public void showReplay()
	{
		rankingObject_.gameObject.SetActive(false);
		replayObject_.gameObject.SetActive(true);
		receiveObject_.gameObject.SetActive(false);
		setCrown(-1, false);
		setUserNameAndGuild(replayUser_, false, false);
		emptyMsgText_.Text = string.Empty;
	}

	public void showReceive()
	{
		rankingObject_.gameObject.SetActive(false);
		replayObject_.gameObject.SetActive(false);
		receiveObject_.gameObject.SetActive(true);
		setCrown(receiveRank_, false);
		setUserNameAndGuild(null, false, true);
		userDataRoot_.gameObject.SetActive(false);
		emptyMsgText_.Text = string.Empty;
	}

	/// <summary>
	/// The background takes the own-row color because isOwn is passed as true.
	/// </summary>
	public void setupEmpty(string emptyMsg)
	{
		rankingObject_.gameObject.SetActive(false);
		replayObject_.gameObject.SetActive(false);
		receiveObject_.gameObject.SetActive(false);
		setCrown(-1, false);
		setUserNameAndGuild(null, true, true);
		userDataRoot_.gameObject.SetActive(false);
		emptyMsgText_.Text = emptyMsg;
	}
}
