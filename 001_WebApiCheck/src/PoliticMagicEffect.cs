/*
 * A pooled magic effect slot. setup records the user, caster and skill so PoliticMagicPlayer can
 * find the slot, reset frees it, and play runs process as a coroutine.
 */
using System;
using UnityEngine;


public partial class PoliticMagicEffect : MonoBehaviour
{
	public int              userId_;
	public PoliticMonsterModel magicUser_;
	public SkillParam       usedSkill_;
	
	public void setup( int userId, PoliticMonsterModel magicUser, SkillParam useSkill )
	{
		this.userId_     = userId;
		this.magicUser_  = magicUser;
		this.usedSkill_  = useSkill;
	}
	
	public void reset()
	{
		// A null skill marks this slot as free, which ends the slot search in getEffectIndex.
		this.setup( 0, null, null );
	}
	
	public void play
	(
		Vector3      position,
		string       skillId,
		SkillParam   skill,
		DamageParameter dmgParam,
		Action       callback
	)
	{
		this.StartCoroutine( process( position, skillId, skill, dmgParam, callback ) );
	}
}
