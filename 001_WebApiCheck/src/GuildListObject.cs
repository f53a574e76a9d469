/*
 * One row of the guild list: it writes a guild's name, policy, member count over the configured
 * maximum, required trophies and total trophies into its text fields, and turns a tap on its
 * background into a callback. Two setup overloads do the same text work, one building GuildInfo
 * from a hashtable and one taking a GuildInfo directly. Only the GuildInfo overload also creates
 * and fills the level emblem under flagIcon_. A tap plays a sound and calls pushGuildView, which
 * sends ToOther with the guild id to the stored callback, so setup must run before any tap.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// ギルドリストオブジェクト
/// </summary>
public class GuildListObject : MonoBehaviour
{
	[SerializeField] BTButton 			bg_;
	
	// ギルド名
	[SerializeField] TextMesh 			guildNameText_;
	
	// 方針
	[SerializeField] SpriteText 		policyTitleText_;
	[SerializeField] SpriteText 		policyValueText_;
	
	// メンバー
	[SerializeField] SpriteText 		memberTitleText_;
	[SerializeField] SpriteText 		memberValueText_;
	
	// 条件
	[SerializeField] SpriteText 		requiredTrophyTitleText_;
	[SerializeField] SpriteText 		requiredTrophyValueText_;
	
	// トータルトロフィー
	[SerializeField] SpriteText 		totalTrophyTitleText_;
	[SerializeField] SpriteText 		totalTrophyValueText_;
	
	// フラグ
	[SerializeField] Transform			flagIcon_;
	
	GuildView.GuildViewEventCallback	callback_;
	
	/// <summary>
	/// Created on the first GuildInfo setup and kept, so a reused row only reconfigures it.
	/// </summary>
	GuildLevelEmblem 					emblem_;		// ギルドエンブレム

	public GuildInfo Info{ get; private set;}

	public UIListItemContainer ListItemContainer
	{ 
		// Looked up on every access; GuildList adds this container to its scroll list.
		get{ return GetComponent<UIListItemContainer>(); } 
	}
	
	/// <summary>
	/// セットアップ ハッシュ版
	/// </summary>
	public void setup(Hashtable info,bool bgType,GuildView.GuildViewEventCallback callback)
	{
		callback_=callback;
		
		// 各テーブル
		var policyTable=Singleton<Guild_policyTableAccessor>.Instance;
		var messageTable=Singleton<MessageTableAccessor>.Instance;
		var settingsTable=Singleton<Guild_settingsTableAccessor>.Instance;
		
		// 情報更新
		Info=new GuildInfo(info);
		
		// オブジェクトの値書き換え
		//  - ギルド名
		guildNameText_.text=Info.Name;		

		//	- 方針
		policyTitleText_.Text = messageTable.getMessage("SystemMsg_Policy");
		// The policy id maps to a message id through the policy table, then to display text.
		policyValueText_.Text = messageTable.getMessage(policyTable.getMsg_id(Info.PolicyId));
	
		//	- メンバー
		memberTitleText_.Text = messageTable.getMessage("SystemMsg_Member");
		// e.g. 12 members with a configured maximum of 30 shows 12/30.
		memberValueText_.Text = StringUtil.format("{0}/{1}",Info.MemberCount,settingsTable.getMax_members());
		
		//	- 条件
		requiredTrophyTitleText_.Text = messageTable.getMessage("SystemMsg_GuildDemandTrophy");
		requiredTrophyValueText_.Text = StringUtil.ToSeparatorString( Info.RequiredTrophy );
		
		//	- トータルトロフィー
		totalTrophyTitleText_.Text = messageTable.getMessage("SystemMsg_TotalTrophyNum");
		totalTrophyValueText_.Text = StringUtil.ToSeparatorString( Info.TotalTrophy );
		
		// タップ時の処理
		EZInputDelegate del=(ref POINTER_INFO ptr)=>
		{
			if( ptr.evt==POINTER_INFO.INPUT_EVENT.TAP )
			{
				SoundPlayer sp=ServiceLocator<SoundPlayer>.Instance;
				sp.sePlay("nt_sys_000");
				pushGuildView();
			}
		};
		bg_.SetInputDelegate(del);
	}
	
	/// <summary>
	/// セットアップ ギルド情報版
	/// </summary>
	public void setup(GuildInfo info,GuildView.GuildViewEventCallback callback)
	{
		callback_=callback;
		
		// 各テーブル
		var policyTable=Singleton<Guild_policyTableAccessor>.Instance;
		var messageTable=Singleton<MessageTableAccessor>.Instance;
		var settingsTable=Singleton<Guild_settingsTableAccessor>.Instance;
		
		// 情報更新
		Info=info;
		
		// オブジェクトの値書き換え
		//  - ギルド名
		guildNameText_.text=Info.Name;		

		//	- 方針
		policyTitleText_.Text = messageTable.getMessage("SystemMsg_Policy");
		policyValueText_.Text = messageTable.getMessage(policyTable.getMsg_id(Info.PolicyId));
	
		//	- メンバー
		memberTitleText_.Text = messageTable.getMessage("SystemMsg_Member");
		memberValueText_.Text = StringUtil.format("{0}/{1}",Info.MemberCount,settingsTable.getMax_members());
		
		//	- 条件
		requiredTrophyTitleText_.Text = messageTable.getMessage("SystemMsg_GuildDemandTrophy");
		requiredTrophyValueText_.Text = StringUtil.ToSeparatorString( Info.RequiredTrophy );
		
		//	- トータルトロフィー
		totalTrophyTitleText_.Text = messageTable.getMessage("SystemMsg_TotalTrophyNum");
		totalTrophyValueText_.Text = StringUtil.ToSeparatorString( Info.TotalTrophy );
		
		// ギルドエンブレム作成
		if( emblem_==null )
		{
			// Parented to flagIcon_ with zero local position and unit scale so it sits exactly on
			// the flag slot.
			var obj=Instantiate(SceneResources.load<GameObject>("guildLevelEmblem")) as GameObject;
			obj.transform.parent=flagIcon_;
			obj.transform.localPosition=Vector3.zero;
			obj.transform.localScale=Vector3.one;
			emblem_=obj.GetComponent<GuildLevelEmblem>();
		}
		// Level 0 hides the emblem's edge and ribbon.
		emblem_.setup(Info.FlagId,Info.Level);

		// タップ時の処理
		EZInputDelegate del=(ref POINTER_INFO ptr)=>
		{
			if( ptr.evt==POINTER_INFO.INPUT_EVENT.TAP )
			{
				SoundPlayer sp=ServiceLocator<SoundPlayer>.Instance;
				sp.sePlay("nt_sys_000");
				pushGuildView();
			}
		};
		bg_.SetInputDelegate(del);
	}
	
	/// <summary>
	/// ギルド画面ボタン
	/// </summary>
	public void pushGuildView()
	{
		var hash=new Hashtable();
		hash.Add("guild_id",Info.GuildId);
		// The hash carries only guild_id.
		callback_(GuildView.EventId.ToOther,hash);
	}
}
