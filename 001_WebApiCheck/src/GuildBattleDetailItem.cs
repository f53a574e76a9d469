/*
 * Fills one guild row in a list with its name, level, member count against the settings maximum,
 * policy, total trophies and experience. It then places a level emblem under the flag root.
 * RequireComponent keeps a UIListItemContainer on the same object.
 */
using UnityEngine;

[RequireComponent(typeof(UIListItemContainer))]
public class GuildBattleDetailItem : MonoBehaviour {
	[SerializeField]
	private Transform		flagIconRoot_;
	[SerializeField]
	private TextMesh		nameText_;
	[SerializeField]
	private SpriteText		levelText_;
	[SerializeField]
	private SpriteText		memberTitleText_;
	[SerializeField]
	private SpriteText		memberValueText_;
	[SerializeField]
	private SpriteText		policyTitleText_;
	[SerializeField]
	private SpriteText		policyValueText_;
	[SerializeField]
	private SpriteText		trophyTitleText_;
	[SerializeField]
	private SpriteText		trophyValueText_;
	[SerializeField]
	private SpriteText		expTitleText_;
	[SerializeField]
	private SpriteText		expValueText_;

	public void setup( GuildInfo info )
	{
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		Guild_settingsTableAccessor settingTa = Singleton<Guild_settingsTableAccessor>.Instance;
		Guild_policyTableAccessor policyTa = Singleton<Guild_policyTableAccessor>.Instance;

		nameText_.text				= info.Name;
		string guildLevelFormat		= msgTa.getMessage( "SystemMsg_GuildLevelFormat" );
		levelText_.Text				= StringUtil.format( guildLevelFormat, info.Level );
		memberTitleText_.Text		= msgTa.getMessage( "SystemMsg_Member" );
		memberValueText_.Text		= StringUtil.format( "{0}/{1}", info.MemberCount, settingTa.getMax_members() );
		policyTitleText_.Text		= msgTa.getMessage( "SystemMsg_Policy" );
		// The policy text takes two lookups: the policy table maps the id to a message id, which
		// the message table then resolves.
		policyValueText_.Text		= msgTa.getMessage( policyTa.getMsg_id( info.PolicyId ) );
		trophyTitleText_.Text		= msgTa.getMessage( "SystemMsg_TotalTrophyNum" );
		trophyValueText_.Text		= StringUtil.ToSeparatorString( info.TotalTrophy );
		expTitleText_.Text			= msgTa.getMessage( "SystemMsg_GuildExp" );
		expValueText_.Text			= info.getExpText( false );

		//旗アイコン
		GameObject flagPrefab		= (GameObject)Instantiate( SceneResources.load<GameObject>( "guildLevelEmblem" ) );
		// The emblem is parented to flagIconRoot_, then reset to zero position and unit scale so
		// it sits at the root's origin whatever the prefab's own transform.
		flagPrefab.transform.parent = flagIconRoot_;
		flagPrefab.transform.localPosition = Vector3.zero;
		flagPrefab.transform.localScale = Vector3.one;
		flagPrefab.GetComponent<GuildLevelEmblem>().setup( info.FlagId, info.Level, false );
	}
}
