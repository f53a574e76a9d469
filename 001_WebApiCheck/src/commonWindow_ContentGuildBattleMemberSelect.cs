/*
 * Builds the member-selection window for a guild battle entry and submits the chosen members. In
 * setup, the battle kind picks the labels, and each entry under the hash's "members" key becomes
 * one row in the scroll list. Each row calls apply when toggled, and apply recounts the selected
 * rows and enables the start button only for a valid count. The start button runs the
 * guildBattleEntry coroutine. It locks input, sends the selected members through the RPC queue and
 * polls a flag until the response arrives. For a successful tournament entry it then rebuilds the
 * holder's entried members from the dictionary that setup filled. setup must therefore run before
 * the coroutine. The server's result code is finally handed to toBack.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class commonWindow_ContentGuildBattleMemberSelect : commonWindow_ContentBase
{
	public const string initHashKey_g = "GuildBattleMemberSelectInitHashKey";

	/// <summary>
	/// Exact number of members a tournament entry needs, read in setup. It sizes the array written
	/// after a successful entry and stays 0 in Normal battles.
	/// </summary>
	private int paticipateMemberNum;

	/// <summary>
	/// Tournament members keyed by user_id, filled only in tournament mode. After a successful
	/// entry it maps each submitted id back to its member data. A repeated user_id makes
	/// Dictionary.Add throw.
	/// </summary>
	private Dictionary<int,GuildTournamentDataHolder.OwnEntriedGuildMember> members;

	/// <summary>
	/// Normal battles need at least this many members and a multiple of the unit below. For
	/// example, 10 and 15 are valid, while 12 is not.
	/// </summary>
	private const int guildBatleMemberMin_g = 10;
	private const int guildBatleMemberUnit_g = 5;

	[SerializeField]
	private string[] labelIds_;
	[SerializeField]
	private string[] labelIdsForTournament_;
	[SerializeField]
	private SpriteText[] labels_;
	[SerializeField]
	private UIScrollList scrollList_;
	[SerializeField]
	private ScrollListSlider slider_;
	[SerializeField]
	private SpriteText[] joinMemberValues_;
	[SerializeField]
	private UIButton buttonGuildBattleStart_;

	/// <summary>
	/// defaultColor marks a valid counter and errorColor an invalid one, for both the listed-member
	/// and the selected-member values.
	/// </summary>
	private Color defaultColor = new Color(0.30f, 0.24f, 0.24f);
	private Color errorColor = new Color(0.92f, 0.40f, 0.46f);

	public override void setup (Hashtable hash, toBackCall toBack)
	{
		GuildBattleMain gbMain = Singleton<GuildBattleMain>.Instance;
		// Any other kind returns here, before rows are built or the start button is wired.
		switch (gbMain.kind_) 
		{
		case GuildBattleMain.Kind.Normal:
			HudUtil.setLabel(labels_, labelIds_);
			break;
		case GuildBattleMain.Kind.Tournament:
			HudUtil.setLabel(labels_, labelIdsForTournament_);
			MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;
			paticipateMemberNum = Singleton<GuildTournamentDataHolder>.Instance.PaticipateMemberNum;
			// Overwrites the second label with the required count, filled into both placeholders
			// of the message. labels_ needs at least two elements.
			labels_[1].Text = StringUtil.format(messageAccessor.getMessage("GuildBattleMsg_TournamentMemberInfo"), paticipateMemberNum, paticipateMemberNum);
			break;
		default:
			return;
		}
		HudUtil.setButtonControlState((UIButton)hash["bgMask"], false);
	
		HashAccessor selectMemberAccessor = new HashAccessor(hash);
		HashAccessor memberAccessor = selectMemberAccessor.getHashAccessor("members");

		if (gbMain.IsTournament ()) {
			paticipateMemberNum = Singleton<GuildTournamentDataHolder>.Instance.PaticipateMemberNum;


			members = new Dictionary<int, GuildTournamentDataHolder.OwnEntriedGuildMember> ();
			// Member keys are the strings "0" to "Count-1". A missing index is skipped here but
			// not in the row loop below.
			int memberCount = memberAccessor.Count;
			for (int i = 0; i < memberCount; i++) {
				if (memberAccessor.hasKey (i.ToString ())) {
					var member = new GuildTournamentDataHolder.OwnEntriedGuildMember ();
					member.SetDataForSelectMember (memberAccessor.getHash(i.ToString()));
					int user_id = memberAccessor.getHashAccessor (i.ToString ()).getInt ("user_id");
					members.Add (user_id, member);
				}
			}
		}

		// One row per index, numbered from 1 (key "0" becomes row 1). apply is passed as the row's
		// callback so every toggle recounts.
		for(int i = 0; i < memberAccessor.Count; i++)
		{
			string key = i.ToString();

			GameObject obj = GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "guildMemberObject")) as GameObject;

			// join stays null for an unavailable member. An available member starts selected or
			// not according to its "entry" flag.
			bool? join = null;

			// 参加可否があるかどうか
			if(memberAccessor.getHashAccessor(key).getBool("available"))
			{
				join = memberAccessor.getHashAccessor(key).getBool("entry");
			}

			obj.GetComponent<GuildMemberObject>().setupForJoin(new GuildMemberInfo(memberAccessor.getHash(key)), join, int.Parse(key) + 1, apply);
			obj.transform.localPosition = Vector3.zero;
			scrollList_.AddItem(obj);
		}

		slider_.calcSize();

		// Shows how many members are listed. The value is coloured as an error when fewer are
		// listed than the minimum (10 in Normal, the participant count in Tournament), for example
		// 8 listed members in a Normal battle.
		joinMemberValues_[1].Text = scrollList_.Count.ToString();
		switch (gbMain.kind_) 
		{
		case GuildBattleMain.Kind.Normal:
			joinMemberValues_[1].Color = scrollList_.Count >= guildBatleMemberMin_g ? defaultColor : errorColor;
			break;
		case GuildBattleMain.Kind.Tournament:
			joinMemberValues_[1].Color = scrollList_.Count >= paticipateMemberNum ? defaultColor : errorColor;
			break;
		default :
			joinMemberValues_[1].Color = errorColor;
			break;
		}
		// Run once so the selected count and button state reflect the initial "entry" flags before
		// any tap.
		apply();

		HudUtil.setButtonDelegate(buttonGuildBattleStart_, "nt_sys_000", () => StartCoroutine(guildBattleEntry(toBack)));

	}

	/// <summary>
	/// Counts the rows whose getJoin is true and checks the count against the kind's rule. In
	/// Normal, 15 passes and 12 fails because 12 % 5 = 2. In Tournament with 6 participants only
	/// exactly 6 passes. Any other kind leaves isValid false, so the start button stays disabled.
	/// </summary>
	private void apply()
	{
		int entryMemberCount = 0;

		for(int i = 0; i < scrollList_.Count; i++)
		{
			if(scrollList_.GetItem(i).gameObject.GetComponent<GuildMemberObject>().getJoin())
			{
				entryMemberCount++;
			}
		}
		bool isValid = false;
		switch (Singleton<GuildBattleMain>.Instance.kind_) 
		{
		case GuildBattleMain.Kind.Normal:
			// 10名以上かつ5の倍数
			isValid = entryMemberCount >= guildBatleMemberMin_g && entryMemberCount % guildBatleMemberUnit_g == 0;
			break;
		case GuildBattleMain.Kind.Tournament:
			// 人数ピッタリ
			isValid = entryMemberCount == paticipateMemberNum;
			break;
		default :
			break;
		}

		joinMemberValues_[0].Text = entryMemberCount.ToString();
		joinMemberValues_[0].Color = isValid ? defaultColor : errorColor;
		HudUtil.setButtonControlState(buttonGuildBattleStart_, isValid);
	}

	private IEnumerator guildBattleEntry(toBackCall toBack)
	{
		// Cleared by the response callback. The loop below yields a frame at a time until that
		// happens.
		bool isCalling = true;
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();

		// The payload depends on the kind. Normal sends a table of viewer_id and monster_id per
		// member, with an empty monster_id when the member has no monster. Tournament sends bare
		// user ids. Any other kind sends an empty list.
		var joinMemberIds = new System.Collections.ArrayList();
		GuildBattleMain gbMain = Singleton<GuildBattleMain>.Instance;
		switch (gbMain.kind_) 
		{
		case GuildBattleMain.Kind.Normal:
			for(int i = 0; i < scrollList_.Count; i++)
			{
	
				GuildMemberObject memberObj = scrollList_.GetItem(i).gameObject.GetComponent<GuildMemberObject>();

				if(!memberObj.getJoin())
				{
					continue;
				}
	
				string aptitude = string.Empty;

				if(memberObj.Info.Monster != null)
				{
					aptitude = memberObj.Info.Monster.MonsterId;
				}

				joinMemberIds.Add(new Hashtable{{"viewer_id", memberObj.Info.UserId}, {"monster_id", aptitude}});
	
			}
			break;
		case GuildBattleMain.Kind.Tournament :
			for(int i = 0; i < scrollList_.Count; i++)
			{
				GuildMemberObject memberObj = scrollList_.GetItem(i).gameObject.GetComponent<GuildMemberObject>();
				if(!memberObj.getJoin())
				{
					continue;
				}
				joinMemberIds.Add(memberObj.Info.UserId);
			}
			break;
		}

		int result = 0;
		// The request is queued on the RPC queue. Its callback stores the response's "result"
		// value and then releases the wait loop.
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
			WebApiClient webApi = (WebApiClient)sender;
			webApi.setGuildBattleEntry(joinMemberIds, delegate( object resultObj ) {

				HashAccessor accessor = new HashAccessor( (Hashtable)resultObj );
				result = accessor.getInt("result");
				isCalling = false;
			});
		});

		while(isCalling)
		{
			yield return null;
		}

		// Input and the loading panel are released before any result handling, so toBack runs with
		// input unlocked.
		UIManager.instance.UnlockInput();
		connectingPanel.onDisable();

		// A result of 0 is treated as success. Only a tournament entry writes the selection back
		// into the tournament holder.
		if (result == 0 && gbMain.IsTournament ()) {
			var data = Singleton<GuildTournamentDataHolder>.Instance;
			if(data.OwnEntriedGuildMembers != null)
			{
				data.OwnEntriedGuildMembers = null;
			}

			// The array is sized to the participant count and filled in selection order. i
			// advances only for ids found in members. apply enables the button only when exactly
			// that many are selected.
			data.OwnEntriedGuildMembers = new GuildTournamentDataHolder.OwnEntriedGuildMember[paticipateMemberNum];
			int i = 0;
			foreach (var entriedMemberId in joinMemberIds) {
				if (members.ContainsKey ((int)entriedMemberId)) {
					data.OwnEntriedGuildMembers [i] = members [(int)entriedMemberId];
					i++;
				}
			}
		}

		// toBack receives the result code under "GuildBattleRestartResult" whether or not the
		// entry succeeded.
		toBack( new Hashtable{{"GuildBattleRestartResult", result }} );
	}
}
