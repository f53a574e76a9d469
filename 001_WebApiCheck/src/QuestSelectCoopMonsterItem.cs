/*
 * Fills one monster slot of a co-op quest selection with a pooled icon, a rarity effect, a
 * level-and-name line, a unit count and the first skill name, or with placeholders when no monster
 * is given. init must run first. It takes an icon from the shared pool and parents a hidden copy
 * of the rare effect under it. It also wires the slot button to whatever callback
 * setButtonCallback has stored. updateObject redraws the whole slot, updateUnitNum redraws only
 * the count, and free hands the icon back to the pool and destroys the effect.
 */
using System;
using UnityEngine;

[System.Serializable]
public class QuestSelectCoopMonsterItem
{
	public void init()
	{
		//--------------------
		// Unitアイコン生成
		//

		GameObjectPool<monsterIcon> pool = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool;
		// The icon is borrowed from the pool shared through summonMonsterCache and is returned by
		// free, so init and free must be paired.
		monsterIcon_ = pool.alloc();
		monsterIcon_.transform.parent = emptyIconButton_.transform;
		monsterIcon_.transform.localPosition = Vector3.back;
		monsterIcon_.transform.localScale = Vector3.one;

		GameObject effect = SceneResources.load<GameObject>( "summonMonsterRareAnim" );
		GameObject effectClone = GameObject.Instantiate( effect ) as GameObject;
		Transform efTransform = effectClone.transform;
		// Parenting the effect under the icon makes it move and hide with the icon; it starts
		// inactive and setMonsterIcon turns it on according to rarity.
		efTransform.parent = monsterIcon_.transform;
		efTransform.localPosition = Vector3.back;
		highRarityEffect_ = effectClone.GetComponent<PackedSprite>();
		effectClone.SetActive( false );

		//--------------------
		// テキスト表示
		//
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		unitTitleText_.Text = msgTa.getMessage( "SystemMsg_Unit" );
		// Runs after the icon exists, because updateEmptyMonster deactivates it.
		updateEmptyMonster();

		//--------------------
		// ボタン登録
		//
		HudUtil.setButtonDelegate( emptyIconButton_, "nt_sys_000",
			() =>
			{
				// The callback is read at click time, so one set after init still takes effect;
				// with none set, a click does nothing.
				if( null != buttonCallback_ )
				{
					buttonCallback_();
				}
			}, false );

		//--------------------
		// テキストサイズ調整
		//
		localizeTextScale.Instance.scalingTextToButton( unitTitleText_.transform.parent.GetComponent<UIButton>(), unitTitleText_, 8f );
	}

	public void updateObject( summonMonsterStatus status )
	{
		if( null != status )
		{
			setMonsterIcon( status );
			setUnitNumText( status );
			setLevelAndName( status );
			setSkillName( status );
		}
		else
		{
			updateEmptyMonster();
		}
	}

	public void updateUnitNum( summonMonsterStatus status )
	{
		if( null != status )
		{
			UnitNumDispUpdate( status );
		}
		else
		{
			updateEmptyMonster();
		}
	}

	public void setButtonCallback( Action callback )
	{
		buttonCallback_ = callback;
	}

	void updateEmptyMonster()
	{
		lvAndNameText_.Text = "---";
		unitValueText_.Text = "---";
		unitValueText_.SetColor( ColorTmp.Black_ );
		monsterIcon_.gameObject.SetActive( false );
		skillPanel_.gameObject.SetActive( false );
	}

	void	setMonsterIcon( summonMonsterStatus status )
	{
		monsterIcon_.gameObject.SetActive( true );
		monsterIcon_.setup( status.MonsterId );

		// Zero or negative units grey the icon; any positive count shows it white.
		if( 0 >= status.Unit )
		{
			monsterIcon_.IconColor = ColorTmp.Gray;
		}
		else
		{
			monsterIcon_.IconColor = ColorTmp.White;
		}

		// A Rare above 3 shows the effect: Rare 4 shows it, Rare 3 hides it.
		highRarityEffect_.gameObject.SetActive( 3 < status.Rare );
	}

	void	setUnitNumText( summonMonsterStatus status )
	{
		unitValueText_.Text  = status.Unit.ToString();

		// Orange marks a legend monster below its maximum unit count, e.g. 2 of 5; a full legend
		// or any non-legend monster shows black.
		if( status.isLegend() && status.Unit < status.MaxUnit )
		{
			unitValueText_.SetColor( ColorTmp.Orange_ );
		}
		else
		{
			unitValueText_.SetColor( ColorTmp.Black_ );
		}
	}

	void	UnitNumDispUpdate( summonMonsterStatus status )
	{
		// Only monsters with legend data are refreshed; for others, text and colour stay as they
		// were. The icon turns white when units are above zero but is never greyed here.
		if( null == status.LegendData )
		{
			return;
		}

		unitValueText_.Text = status.Unit.ToString();

		if( 0 < status.Unit )
		{
			monsterIcon_.IconColor = ColorTmp.White;
		}

		if( status.Unit < status.MaxUnit )
		{
			unitValueText_.SetColor( ColorTmp.Orange_ );
		}
		else
		{
			unitValueText_.SetColor( ColorTmp.Black_ );
		}
	}

	void	setLevelAndName( summonMonsterStatus status )
	{
		MessageTableAccessor mt = Singleton<MessageTableAccessor>.Instance;
		// モンスター名
		MonsterBaseStatusContainer monsterBaseStatus = MonsterBaseStatusContainer.createMonsterStatusTextContainer( status.MonsterId );

		string valuemsg = mt.getMessage("SystemMsg_LevelValue");
		string levelStr = StringUtil.format( valuemsg, status.Level ) as string;
		lvAndNameText_.Text = levelStr + " " + monsterBaseStatus.name_;
	}

	void	setSkillName( summonMonsterStatus status )
	{
		MessageTableAccessor mt = Singleton<MessageTableAccessor>.Instance;
		SkillTableAccessor skillTa = Singleton<SkillTableAccessor>.Instance;
		StringSaver ss = Singleton<StringSaver>.Instance;

		// Only the first skill is shown; an empty lookup hides the panel.
		string skillId = ss.find( status.Skills[0].skillId__ );
		if( string.IsNullOrEmpty( skillId ) )
		{
			skillPanel_.gameObject.SetActive( false );
			return;
		}

		skillPanel_.gameObject.SetActive( true );
		string skillNameId = skillTa.getNameId( skillId );
		string	name = mt.getMessage( skillNameId );
		skillPanel_.Text = name;
		// The panel width is the text width in world units plus 14 on each side: text 100 wide at
		// scale 1 gives a width of 128.
		float	textWidth = skillPanel_.spriteText.TotalWidth * skillPanel_.spriteText.transform.lossyScale.x;
		skillPanel_.SetSize( textWidth + skillPanelWhiteSpaceWidth_g * 2f, skillPanel_.height );
	}

	public void free()
	{
		if( null != monsterIcon_ )
		{
			// Reactivated first so the icon goes back to the pool active, even after
			// updateEmptyMonster hid it.
			monsterIcon_.gameObject.SetActive( true );
			monsterIcon_.free();

			GameObjectPool<monsterIcon> pool = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool;
			pool.free( monsterIcon_ );
			monsterIcon_ = null;
		}

		if( null != highRarityEffect_ )
		{
			// The effect was parented under the icon, so destroying it here keeps it from staying
			// attached to the pooled icon.
			UnityEngine.Object.Destroy( highRarityEffect_.gameObject );
		}
	}

	[SerializeField]
	UIButton emptyIconButton_		= null;
	[SerializeField]
	SpriteText	lvAndNameText_		= null;
	[SerializeField]
	SpriteText	unitTitleText_		= null;
	[SerializeField]
	SpriteText	unitValueText_		= null;

	[SerializeField]
	BTButton skillPanel_ = null;
	const float skillPanelWhiteSpaceWidth_g = 14f;

	monsterIcon monsterIcon_;
	Action buttonCallback_;

	PackedSprite	highRarityEffect_;
}
