/*
 * Shows a co-op battle panel for one anima: a level-and-name line plus skill icons placed under
 * active and passive slot sprites. Awake sets placeholder text, setup builds the text and icons
 * from a DragonDataContainer.Data, and Update then chooses each frame between a defeat message and
 * the stored text, driven by isDefeated. Slot children are destroyed before each rebuild and again
 * in OnDestroy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleCoopAnimaPanel : MonoBehaviour {
	[SerializeField]
	private SpriteText	lv_ = null;
	[SerializeField]
	private SpriteText	name_ = null;
	[SerializeField]
	private UIButton	blankIcon_ = null;
	[SerializeField]
	private List< PackedSprite >	activeSkillList_;
	[SerializeField]
	private List< PackedSprite >	passiveSkillList_;

	/// <summary>
	/// Built by setup; until then it is empty, so the first Update replaces the "---" level
	/// placeholder from Awake with an empty string.
	/// </summary>
	private string orgNameText;

	/** Leader is defeated flag */
	public bool isDefeated {
		get;
		set;
	}

	public void Awake()
	{
		var mtAccr = Singleton< MessageTableAccessor >.Instance;
		lv_.Text	= StringUtil.format( mtAccr.getMessage( "SystemMsg_LevelValue" ), "---" );
		name_.Text	= "---";
		orgNameText	= string.Empty;
		isDefeated	= false;
	}

	/** Set up */
	public void setup( DragonDataContainer.Data in_animaData )
	{
		var mtAccr = Singleton< MessageTableAccessor >.Instance;
		MonsterBaseStatusContainer monsterTxtCont = MonsterBaseStatusContainer.createMonsterStatusTextContainer( in_animaData.id_ );
		// Level and monster name share lv_, leaving name_ free for the defeat message.
		orgNameText = StringUtil.format( mtAccr.getMessage( "SystemMsg_LevelValue" ), in_animaData.level_ ) + "  " + monsterTxtCont.name_;

		lv_.Text = orgNameText;
		name_.Text = string.Empty;

		// Without this, calling setup again would stack new icons on the old ones.
		skillIconRelease();

		var prefab = DragonSkillIcon.createPrefab();
		//アクティブスキルの設定

		var activeSkillFrames = in_animaData.getActiveSettingSkillFrameList();
		// Extra frames beyond the slot count are ignored, and a frame whose haveSkill_ is null
		// leaves its slot empty.
		for( int i = 0; i < activeSkillFrames.Count && i < activeSkillList_.Count; ++i ) {
			if( activeSkillFrames[ i ].haveSkill_ != null ) {
				DragonSkillIcon icon = DragonSkillIcon.createInst( prefab );
				// Assigning transform.parent keeps the world position, so the prefab's local
				// offset is saved first and restored, moved by Vector3.back: (0,0,0) becomes
				// (0,0,-1).
				Vector3 temp = icon.transform.localPosition;
				icon.transform.parent = activeSkillList_[ i ].transform;
				icon.transform.localPosition = temp + Vector3.back;
				icon.transform.localScale = Vector3.one;
				icon.attachSkillData = activeSkillFrames[ i ].haveSkill_;
				icon.setState( DragonSkillIcon.eSTATE.InLV );
			}
		}

		//パッシブスキルの設定
		IList< DragonDataContainer.Data.SettingSkillDataFrame >	passiveSkillFrames = in_animaData.getPassiveSettingSkillFrame();

		for( int i = 0; i < passiveSkillFrames.Count && i < passiveSkillList_.Count; ++i ) {
			if( passiveSkillFrames[ i ].haveSkill_ != null ) {
				DragonSkillIcon icon = DragonSkillIcon.createInst( prefab );
				Vector3 temp = icon.transform.localPosition;
				icon.transform.parent = passiveSkillList_[ i ].transform;
				icon.transform.localPosition = temp + Vector3.back;
				icon.transform.localScale = Vector3.one;
				icon.attachSkillData = passiveSkillFrames[ i ].haveSkill_;
				icon.setState( DragonSkillIcon.eSTATE.InLV );
			}
		}
	}

	/// <summary>
	/// Destroys every child of each slot, not only icons made by setup.
	/// </summary>
	protected void skillIconRelease()
	{
		activeSkillList_.ForEach( ( obj ) => {
			foreach( Transform boneT in obj.transform )
				GameObject.Destroy( boneT.gameObject );
		} );

		passiveSkillList_.ForEach( ( obj ) => {
			foreach( Transform boneT in obj.transform )
				GameObject.Destroy( boneT.gameObject );
		} );
	}

	private void Start () {
	}

	private void Update () {
		// Only name_ changes here; lv_ keeps whatever text it last had.
		if( isDefeated ) {
			MessageTableAccessor mtAccr = Singleton< MessageTableAccessor >.Instance;
			name_.Text = mtAccr.getMessage( "SystemMsg_AnimaIsDead" );
		}
		else {
			lv_.Text = orgNameText;
			name_.Text = string.Empty;
		}
	}

	private void OnDestroy()
	{
		skillIconRelease();
	}
}
