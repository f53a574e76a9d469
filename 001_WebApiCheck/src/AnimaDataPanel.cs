/*
 * Shows one anima's level, name and icon, plus a row of skill icons that alternates between its
 * active and passive skills. `init` must run before anything else. It takes an icon from the
 * shared monster icon pool and builds one hidden skill icon for each root transform. `setup`
 * stores the data, fills in the name and icon, and shows the active skills. After that, `update`
 * counts calls and swaps the skill set every 60th call, and `free` hands the pooled icon back.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

[Serializable]
public class AnimaDataPanel
{
	[SerializeField]
	SpriteText lvAndNameText_ = null;
	[SerializeField]
	SpriteText skillTitle_ = null;
	[SerializeField]
	Transform animaIconRoot_ = null;
	[SerializeField]
	Transform[] skillIconRoots_ = null;
	[SerializeField]
	BTButton skillBg_ = null;
	[SerializeField]
	Color activeColor_ = default(Color);
	[SerializeField]
	Color passiveColor_ = default(Color);

	/// <summary>
	/// Counts `update` calls since the last swap; `isShowSkillActive_` picks the set drawn at the
	/// next swap.
	/// </summary>
	int waitCount_ = 0;
	bool isShowSkillActive_ = true;

	monsterIcon animaIcon_ = null;

	DragonDataContainer.Data animaData_ = null;

	System.Collections.Generic.List<DragonSkillIcon> skillIconList_ = null;

	public void init()
	{
		GameObjectPool< monsterIcon > monsterIconPool = ServiceLocator< summonMonsterCache >.Instance.MonsterIconPool;
		animaIcon_ = monsterIconPool.alloc();
		animaIcon_.transform.parent        = animaIconRoot_;
		// `Vector3.back` puts the icon at local (0,0,-1) under its root.
		animaIcon_.transform.localPosition = Vector3.back;
		animaIcon_.transform.localScale    = Vector3.one;

		GameObject skillIconPrefab = DragonSkillIcon.createPrefab();

		skillIconList_ = createSkillIcons( skillIconPrefab, skillIconRoots_ );
	}

	public void setup( DragonDataContainer.Data animaData )
	{
		animaData_ = animaData;

		setupAnima( animaData );

		setupSkill( DragonDataContainer.Data.SettingSkillDataFrame.eType.ACITVE );
	}

	void setupAnima( DragonDataContainer.Data animaData )
	{
		MessageTableAccessor messageAccessor = Singleton< MessageTableAccessor >.Instance;

		MonsterBaseStatusContainer monsterBaseStatus
			= MonsterBaseStatusContainer.createMonsterStatusTextContainer( animaData.id_ );

		string levelFormat      = messageAccessor.getMessage( "SystemMsg_LevelValue" );
		string levelText        = StringUtil.format ( levelFormat, animaData.level_ );
		// The level comes from a formatted message, followed by a space and the monster name.
		lvAndNameText_.Text     = levelText + " " + monsterBaseStatus.name_;

		animaIcon_.setup( animaData.id_ );
	}

	void setupSkill( DragonDataContainer.Data.SettingSkillDataFrame.eType type )
	{
		System.Collections.Generic.List<DragonDataContainer.Data.SettingSkillDataFrame> frameList = null;

		Color     bgColor   = ColorTmp.White;
		string    titleText = String.Empty;
		
		MessageTableAccessor messageAccessor = Singleton< MessageTableAccessor >.Instance;

		// Neither branch matches any other type, so `frameList` stays null.
		switch( type )
		{
			case DragonDataContainer.Data.SettingSkillDataFrame.eType.ACITVE :
				{
					frameList = animaData_.getActiveSettingSkillFrameList();
					bgColor   = activeColor_;
					titleText = messageAccessor.getMessage( "SystemMsg_ActiveSkill2" );
				}
				break;
			case DragonDataContainer.Data.SettingSkillDataFrame.eType.PASSIVE :
				{
					frameList = animaData_.getPassiveSettingSkillFrameList();
					bgColor   = passiveColor_;
					titleText = messageAccessor.getMessage( "SystemMsg_PassiveSkill2" );
				}
				break;
		}

		// Frame i drives icon i, so the frame list can be no longer than `skillIconRoots_`. Icons
		// past the frame count keep whatever state they had before.
		for( int i = 0; i < frameList.Count; ++i ){
			DragonDataContainer.Data.SkillData skillData = frameList[ i ].haveSkill_;
			if( skillData != null ){
				skillIconList_[ i ].gameObject.SetActive( true );
				skillIconList_[ i ].transform.localScale = Vector3.one;
				skillIconList_[ i ].attachSkillData = skillData;

				skillIconList_[ i ].setState( DragonSkillIcon.eSTATE.InLV );
				continue;
			}
			// Frames with no skill hide their icon and scale it to zero.
			skillIconList_[ i ].gameObject.SetActive( false );
			skillIconList_[ i ].transform.localScale = Vector3.zero;
		}

		skillBg_.Color        = bgColor;
		skillTitle_.Text      = titleText;
	}

	List< DragonSkillIcon > createSkillIcons( GameObject prefab, Transform[] iconRootList )
	{	
		List< DragonSkillIcon > result = new List< DragonSkillIcon >();		

		// One icon per root, all starting inactive until `setupSkill` turns on the ones with
		// skills.
		for( int i = 0; i < iconRootList.Length; ++i ){
			// アイコンゲームオブジェクトを生成.
			DragonSkillIcon skillIcon = DragonSkillIcon.createInst( prefab );
			
			Transform transform = skillIcon.transform;
			transform.parent = iconRootList[ i ];
			transform.localPosition = Vector3.back;
			transform.localScale = Vector3.one;
			
			// デフォルトで表示はOFF.
			skillIcon.gameObject.SetActive( false );
			
			// アイコンリストに登録.
			result.Add( skillIcon );
		}
		
		return result;
	}
	
	public void free()
	{
		if( null != animaIcon_ ){
			// The icon is made active again before its own `free` and before going back to the
			// pool.
			animaIcon_.gameObject.SetActive( true );
			animaIcon_.free();
			GameObjectPool< monsterIcon > monsterIconPool = ServiceLocator< summonMonsterCache >.Instance.MonsterIconPool;
			monsterIconPool.free( animaIcon_ );
			animaIcon_ = null;
		}
	}

	public void update()
	{
		++waitCount_;
		// The 60th call passes this check, swaps, and resets the count to 0.
		if( waitCount_ < 60 ){
			return;
		}

		// `setup` shows active skills but this flag starts true. So the first swap redraws the
		// active set, and the next one (120 calls in) shows the passive set.
		DragonDataContainer.Data.SettingSkillDataFrame.eType type = isShowSkillActive_ ? DragonDataContainer.Data.SettingSkillDataFrame.eType.ACITVE : DragonDataContainer.Data.SettingSkillDataFrame.eType.PASSIVE;

		setupSkill( type );

		isShowSkillActive_ = !isShowSkillActive_;
		waitCount_ = 0;
	}
}
