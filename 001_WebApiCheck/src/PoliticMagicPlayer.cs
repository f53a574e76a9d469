/*
 * Owns a pool of 20 PoliticMagicEffect children and one cut-in player, all created in Awake. play
 * starts the active skill on the map, clears the damage event's hit particle names and builds the
 * process coroutine. That coroutine may show a cut-in and wait a fixed number of frames, then runs
 * the skill's special action, plays the matching pooled effect until it reports completion, and
 * finally calls the callback. isDoSkill and IsCutinRunning report progress.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PoliticMagicPlayer : MonoBehaviour
{
	// 定義.
	private const int           COOP_MAX                       = 4; // 協力.
	private const int           SKILL_MAX                      = 5; // スキル.
	
	private List<PoliticMagicEffect> effect_;
	private PoliticMagicCutinPlayer cutin_;
	public PoliticMagicEffect Effect_( int index ){ return effect_[ index ]; }
	
	/// <summary>
	/// Scans the pool in order and returns the first free slot or an earlier slot that already
	/// matches both user and skill. For example, with slots 0 and 1 in use and slot 2 free, it
	/// returns 2 unless 0 or 1 matches. If all 20 slots are used and none match, it returns 20.
	/// </summary>
	public int getEffectIndex( int userId, string skillId )
	{
		int i = 0;
		for( ; i < 20; ++ i )
		{
			if( null == effect_[ i ].usedSkill_ ) break;
			if( effect_[ i ].userId_ == userId &&
				null != effect_[ i ].usedSkill_ &&
				effect_[ i ].usedSkill_.Id_ == skillId )
				return i;
		}
		return i;
	}
	
	private bool isCutinRunning_;
	
	/// <summary>
	/// Counted in MonsterOperator.FrameCount frames, starting from the frame the cut-in begins.
	/// </summary>
	private int        cutinWaitSpan_ = 50; //期間待機間隔
	// 演出中は待機.
	private int        cutinWait_     = 0;
	
	private  System.Collections.IEnumerator playCoroutine_;
	public bool isDoSkill()
	{
		// True from play until process finishes.
		return playCoroutine_ != null;
	}
	
	void Awake()
	{
		this.effect_ = new List<PoliticMagicEffect>( 20 );
		for( var i = 0; i < 20; ++ i )
		{
			var gcEffect = new GameObject( "effect" ).AddComponent<PoliticMagicEffect>();
			gcEffect.transform.parent = this.transform;
			gcEffect.transform.localPosition = Vector3.zero;
			this.effect_.Add( gcEffect );
		}
		this.cutin_ = new GameObject( "cutin" ).AddComponent<PoliticMagicCutinPlayer>();
		this.cutin_.transform.parent        = this.transform;
		this.cutin_.transform.localPosition = Vector3.zero;
	}
	public void setup()
	{
		for( var i = 0; i < this.effect_.Count; ++ i )
			this.effect_[ i ].reset();
	}
	
	void OnDestroy()
	{
		if( null != this.effect_ )
		{
			for( var i = 0; i < this.effect_.Count; ++ i )
			{
				Destroy( effect_[ i ] );
				effect_[ i ] = null;
			}
			effect_ = null;
		}
		
		if( null != this.cutin_ )
		{
			Destroy( cutin_ );
			cutin_ = null;
		}
	}
	
	public IEnumerator play
	(
		Vector3    position,
		string     dragonId,
		string     skillId,
		int        viewerId,
		SkillParam skill,
		int        level,
		DamageParameter damage,
		Action callback
	)
	{	
		this.isCutinRunning_ = true;
		cutinWait_           = 0;
		this.playCoroutine_  = null;
		
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		map.MonsterManager.doActiveSkill( skillId, Side.Type.Offense, viewerId );
		
		// Cleared before the coroutine is built, so the special skill and the effect both see
		// empty particle names.
		damage.event_.hitParticle_            = string.Empty;
		damage.event_.hitCriticalParticle_    = string.Empty;
		damage.event_.hitWeakElementParticle_ = string.Empty;
		this.playCoroutine_ = this.process
			(
				position,
				dragonId,
				skillId,
				viewerId,
				skill,
				level,
				damage,
				callback
			);
		return PoliticCoroutine.SelfMoveNext( this.playCoroutine_ );
	}
	
	public bool IsCutinRunning { get{ return this.isCutinRunning_; } }
	
	IEnumerator process
	(
		Vector3    position,
		string     dragonId,
		string     dragonSkillId,
		int        viewerId,
		SkillParam skill,
		int        level,
		DamageParameter damage,
		Action callback
	)
	{
		var isFinish = false;//effectが終わったかどうか
		
		// カットイン処理と猶予を持たせる処理.
		if( ! Singleton<PoliticQuestSettings>.Instance.IsSyncSkillToPhoton )
		{
			var assetName = Singleton<DragonTableAccessor>.Instance.getCutinNames( dragonId );
			if( false == string.IsNullOrEmpty( assetName ) )
			{
				var ope = PoliticMap.Instance.Battle.MonsterOperator;
				
				this.cutin_.play( assetName, level, ()=>{} );
				// The wait is frame-based and independent of the cut-in's own end, whose callback
				// is empty.
				cutinWait_ = ope.FrameCount;
				while( cutinWait_ + cutinWaitSpan_ > ope.FrameCount ) yield return null;
			}
		}
		// Cleared even when no cut-in was shown.
		this.isCutinRunning_ = false;

		isFinish = false;
		
		skill.specialSkill_( damage, viewerId );
		
		var skillId = dragonSkillId;
		
		// Only the first slot whose skill id matches is played. If no slot matches, the callback
		// follows immediately.
		for( int i = 0; i < this.effect_.Count; ++ i )
		{
			if( null != this.effect_[ i ].usedSkill_ && this.effect_[ i ].usedSkill_.Id_ == skillId )
			{
				this.effect_[ i ].play( 
						position, 
						skillId, 
						skill, 
						damage, 
						()=>{isFinish = true;}
					);

				while(!isFinish) yield return null;

				break;
			}
		}

		this.playCoroutine_ = null;
		if( null != callback ) callback();
	}
}
