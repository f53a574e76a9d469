/*
 * Fills a profile's guild section from the profile and guild-info hashes in one of three modes. If
 * the profile user is in a guild (non-zero guild_id and authority not 9), the guild's stats are
 * shown. If it is the viewer's own profile with no guild, dashes are shown. For another user with
 * no guild, the stat rows are hidden and an invite button is offered, enabled according to the
 * viewer's own guild state and the profile's authority. Every path then sets the name, builds the
 * emblem through setGuildFlag and relabels the four stat rows.
 */
using System;
using UnityEngine;

public class ProfileGuildPanel : MonoBehaviour
{
	[SerializeField]
	private TextMesh guildName_;
	[SerializeField]
	private SpriteText guildMemberNum_;
	[SerializeField]
	private SpriteText guildType_;
	[SerializeField]
	private SpriteText guildTrophy_;
	[SerializeField]
	private SpriteText guildRanking_;
	[SerializeField]
	private Transform guildFlag_;
	[SerializeField]
	private PackedSprite guildUnbelongedIcon_;
	[SerializeField]
	private SpriteText guildUnbelongedIconText_;
	[SerializeField]
	private SpriteText guildInviteText_;
	[SerializeField]
	private UIButton guildInviteButton_;

	public void Setup(int userID, HashAccessor profileHA, HashAccessor guildInfoHA)
	{
		// These defaults (unbelonged name, empty flag id, level 0) stay in force for the two
		// non-member branches.
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		string guildName = instance.getMessage("SystemMsg_GuildUnbelonged");
		string guildFlagId = string.Empty;
		int guildLevel = 0;
		int memberAuthority = profileHA.getInt("guild_member_authority");
		bool canInvite;
		// A profile with a guild id but authority 9 is handled as not belonging to a guild.
		if (profileHA.getInt("guild_id") != 0 && memberAuthority != 9)
		{
			guildName = profileHA.getString("guild_name");
			// The message is formatted with two values: the guild's current member count and the
			// defined maximum.
			this.guildMemberNum_.text = StringUtil.format(instance.getMessage("SystemMsg_ShopPossessionNumber"), new object[]
			{
				guildInfoHA.getInt("members"),
				Singleton<DefinesTableAccessor>.Instance.getValue("maxGuildMember")
			});
			guildFlagId = profileHA.getString("guild_flag_id");
			guildLevel = profileHA.getInt("guild_level");
			this.guildType_.Text = instance.getMessage(Singleton<Guild_policyTableAccessor>.Instance.getMsg_id(guildInfoHA.getString("policy")));
			// A negative total is clamped to 0 before the digits are separated.
			int totalTrophy = Mathf.Max(guildInfoHA.getInt("total_trophy"), 0);
			this.guildTrophy_.Text = StringUtil.ToSeparatorString(totalTrophy);
			int guildRanking = guildInfoHA.getInt("ranking");
			string rankString = StringUtil.LocalOrdinalNumString(guildRanking, "SystemMsg_Rank", string.Empty);
			// A ranking of 0 or below is shown as "----" instead of the ordinal string.
			this.guildRanking_.Text = ((guildRanking <= 0) ? "----" : rankString);
			this.guildInviteText_.gameObject.SetActive(false);
			this.guildInviteButton_.gameObject.SetActive(false);
		}
		else if (UserDataHolder.Own.Status.UserId == userID.ToString())
		{
			this.guildMemberNum_.text = "----";
			this.guildType_.Text = "----";
			this.guildTrophy_.Text = "----";
			this.guildRanking_.Text = "----";
			this.guildInviteText_.gameObject.SetActive(false);
			this.guildInviteButton_.gameObject.SetActive(false);
		}
		else
		{
			// Hiding each label's parent removes the whole row, including the button relabelled
			// below.
			this.guildMemberNum_.transform.parent.gameObject.SetActive(false);
			this.guildType_.transform.parent.gameObject.SetActive(false);
			this.guildTrophy_.transform.parent.gameObject.SetActive(false);
			this.guildRanking_.transform.parent.gameObject.SetActive(false);
			this.guildInviteButton_.Text = instance.getMessage("SystemMsg_GuildInvite");
			// The delegate captures userID, so the invite window targets the profile being viewed.
			HudUtil.setButtonDelegate(this.guildInviteButton_, "nt_sys_000", delegate
			{
				GuildView.openInviteWindow(userID, null);
			}, false);
			int guildId = UserDataHolder.Own.Status.GuildId;
			int guildAdmissionProcedure = UserDataHolder.Own.Status.GuildAdmissionProcedure;
			canInvite = true;
			string inviteMessage = string.Empty;
			// A viewer with no guild (id 0 or below) can never invite.
			if (0 < guildId)
			{
				// memberAuthority comes from the viewed profile, not the viewer.
				if (memberAuthority == 9)
				{
					canInvite = false;
					inviteMessage = instance.getMessage("SystemMsg_ProfileGuildCanNotInvite_2");
				}
				else if (guildAdmissionProcedure == 2)
				{
					canInvite = false;
					inviteMessage = instance.getMessage("SystemMsg_ProfileGuildCanNotInvite_3");
				}
				else
				{
					canInvite = true;
					inviteMessage = instance.getMessage("SystemMsg_ProfileGuildCanInvite");
				}
			}
			else
			{
				canInvite = false;
				inviteMessage = instance.getMessage("SystemMsg_ProfileGuildCanNotInvite_1");
			}
			if (!canInvite)
			{
				// The button is only ever set to disabled here; when inviting is allowed its
				// existing state is left as it is.
				this.guildInviteButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			}
			this.guildInviteText_.Text = inviteMessage;
		}
		this.guildName_.text = guildName;
		this.setGuildFlag(guildFlagId, guildLevel);
		// Each label's parent must hold a UIButton; this also runs for rows hidden above.
		this.guildMemberNum_.transform.parent.GetComponent<UIButton>().Text = instance.getMessage("SystemMsg_Member");
		this.guildType_.transform.parent.GetComponent<UIButton>().Text = instance.getMessage("SystemMsg_Policy");
		this.guildTrophy_.transform.parent.GetComponent<UIButton>().Text = instance.getMessage("SystemMsg_TotalTrophyNum");
		this.guildRanking_.transform.parent.GetComponent<UIButton>().Text = instance.getMessage("SystemMsg_Mypage_GuildRanking");
	}

	/// <summary>
	/// An empty flagId marks a non-member and is replaced with a fixed flag id and the unbelonged
	/// caption. Each call instantiates a new emblem under guildFlag_ and always hides the
	/// unbelonged icon, whichever branch ran.
	/// </summary>
	private void setGuildFlag(string flagId, int level)
	{
		if (0 >= flagId.Length)
		{
			flagId = "flag100_000";
			MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
			this.guildUnbelongedIconText_.Text = instance.getMessage("SystemMsg_Unbelonged");
		}
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(SceneResources.load<GameObject>("guildLevelEmblem"));
		gameObject.transform.parent = this.guildFlag_;
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.transform.localScale = Vector3.one;
		gameObject.GetComponent<GuildLevelEmblem>().setup(flagId, level, true);
		this.guildUnbelongedIcon_.gameObject.SetActive(false);
	}

	public void SetActive(bool isActive)
	{
		base.gameObject.SetActive(isActive);
	}

	public void SetParent(Transform parent)
	{
		base.gameObject.transform.parent = parent;
	}
}
