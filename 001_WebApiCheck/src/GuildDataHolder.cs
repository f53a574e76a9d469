// One guild as the guild screens show it: its info and announcement, its members sorted by trophies, and the player's own place in it.
using System.Collections;
using System.Collections.Generic;

public class GuildDataHolder
{
	// Member authority values as the server sends them.
	public enum AuthorityId
	{
		LEADER = 0,
		SUB_LEADER = 1,
	}

	public static class AuthorityType
	{
		public const int Master = (int)AuthorityId.LEADER;
	}

	private const int AuthorityMember = 8;
	private const int AuthorityApplying = 9;

	// How a guild takes new members (GuildInfo.ConsentId, as GuildDetail and GuildCreateAndSetting read it).
	public enum ConsentType
	{
		Admit = 0,		// joins at once
		Apply = 1,		// joins once accepted
		NotJoin = 2,	// takes nobody
	}

	public static GuildDataHolder Own { get { return GuildDataHolderRoot.Instance.Own; } }

	public GuildInfo Info { get; private set; }
	public Dictionary<int, GuildMemberInfo> MemberInfoDict { get; private set; }
	public List<GuildMemberInfo> MemberSortList { get; private set; }
	public int DesignationId { get; private set; }	// pending leader hand-off to the player, 0 when none
	public int CacheGuildId { get; set; }			// guild id to take over once when the guild screen opens

	public GuildDataHolder()
	{
		init();
	}

	public void init()
	{
		Info = new GuildInfo();
		MemberInfoDict = new Dictionary<int, GuildMemberInfo>();
		MemberSortList = new List<GuildMemberInfo>();
		DesignationId = 0;
	}

	public int MemberCount { get { return MemberSortList.Count; } }

	public bool IsEmptyInfo { get { return Info == null || Info.GuildId == 0; } }

	public GuildMemberInfo SelfMemberInfo
	{
		get { return getMemberInfo(int.Parse(UserDataHolder.Own.Status.UserId)); }
	}

	public GuildMemberInfo LeaderMemberInfo
	{
		get { return MemberSortList.Find(member => member.Authority == (int)AuthorityId.LEADER); }
	}

	// The player is in the member list, as a member or as an applicant.
	public bool IsOwn { get { return SelfMemberInfo != null; } }

	public bool IsLeaderSelf { get { return IsOwn && SelfMemberInfo.Authority == (int)AuthorityId.LEADER; } }

	public bool IsApplySelf { get { return IsOwn && SelfMemberInfo.Authority == AuthorityApplying; } }

	// Someone besides the player belongs to the guild (applicants do not count).
	public bool HasMember
	{
		get
		{
			GuildMemberInfo self = SelfMemberInfo;
			return MemberSortList.Exists(member => member != self && member.Authority != AuthorityApplying);
		}
	}

	public GuildMemberInfo getMemberInfo(int userId)
	{
		GuildMemberInfo info;
		return MemberInfoDict.TryGetValue(userId, out info) ? info : null;
	}

	public bool containMember(int userId)
	{
		return MemberInfoDict.ContainsKey(userId);
	}

	public void setInfo(Hashtable hash)
	{
		Info = new GuildInfo(hash);
		DesignationId = new HashAccessor(hash).getInt("designation_id", 0);
	}

	// Adds the member, or replaces the entry with the same user id.
	public void setMember(GuildMemberInfo memberInfo)
	{
		GuildMemberInfo old = getMemberInfo(memberInfo.UserId);
		if (old != null) {
			MemberSortList.Remove(old);
		}
		MemberInfoDict[memberInfo.UserId] = memberInfo;
		MemberSortList.Add(memberInfo);
	}

	private void setMembers(Hashtable memberList)
	{
		MemberInfoDict.Clear();
		MemberSortList.Clear();
		if (memberList != null) {
			foreach (object member in memberList.Values) {
				setMember(new GuildMemberInfo((Hashtable)member));
			}
		}
		sortMemberByTrophy();
	}

	// Orders the members by trophies, highest first (equal trophies by user id), and numbers their Rank from 1.
	public void sortMemberByTrophy()
	{
		List<GuildMemberInfo> sorted = new List<GuildMemberInfo>(MemberSortList);
		MemberSortList.Clear();
		MemberSortList.AddRange(System.Linq.Enumerable.ThenBy(System.Linq.Enumerable.OrderByDescending(sorted, member => member.Trophy), member => member.UserId));
		for (int i = 0; i < MemberSortList.Count; i++) {
			MemberSortList[i].Rank = i + 1;
		}
	}

	public IEnumerator loadInfo(int guildId)
	{
		bool isLoading = true;
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
			((WebApiClient)sender).getGuildInfo(guildId, delegate(object result) {
				setInfo((Hashtable)result);
				isLoading = false;
			});
		});
		while (isLoading) {
			yield return null;
		}
	}

	public IEnumerator loadMember(int guildId)
	{
		bool isLoading = true;
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
			((WebApiClient)sender).getGuildMembers(guildId, delegate(object result) {
				setMembers(new HashAccessor((Hashtable)result).getHash("member_list"));
				isLoading = false;
			});
		});
		while (isLoading) {
			yield return null;
		}
	}

	public IEnumerator loadAnnounce()
	{
		bool isLoading = true;
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
			((WebApiClient)sender).getGuildAnnounce(delegate(object result) {
				Info.setGuildAnnounceInfo((Hashtable)result);
				isLoading = false;
			});
		});
		while (isLoading) {
			yield return null;
		}
	}

	public static string getAuthorityName(int authority)
	{
		MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;
		switch (authority) {
		case (int)AuthorityId.LEADER:
			return msg.getMessage("SystemMsg_GuildLeader");
		case (int)AuthorityId.SUB_LEADER:
			return msg.getMessage("SystemMsg_GuildSubLeader");
		case AuthorityMember:
			return msg.getMessage("SystemMsg_Member");
		case AuthorityApplying:
			return msg.getMessage("SystemMsg_GuildApplying");
		default:
			return string.Empty;
		}
	}

	public static string getConsentText(int consentId)
	{
		return Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_GuildConsent" + consentId);
	}
}
