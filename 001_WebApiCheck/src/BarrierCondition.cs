// A legend skill's barrier on a monster for remainCount frames: it opens the shield, cuts the damage and knockback it takes, resists ailments, lets only some categories through, and draws attackers of the listed categories.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A barrier only changes the damage fields whose description value is non-zero. A zero value means
/// that field is left as it is, so a barrier cannot set a rate to zero.
/// </summary>
public class BarrierCondition : ConditionBase
{
	// Shared per monster; only the newest barrier is current.
	public class Data
	{
		public BarrierCondition LatestCondition { get; set; }
	}

	public struct Description
	{
		public string shieldEffectId_;
		public string shieldFirstEffectId_;
		public ulong penetrateCategory_;
		public ulong knockbackPenetrateCategory_;
		public int defenseRate_;
		public int knockbackDefenseRate_;
		public int ailmentResist_;
		public List<PoliticBuildingCategory> targetCategoryList_;
	}

	private readonly CommonMonster monster_;
	private readonly Data data_;
	private readonly Description description_;
	private int remainCount_;
	private ParticlePlayer.Handle effectHandle_;
	// The monster's values before the barrier, put back when it ends.
	private ulong originalDefenseTarget_;
	private ulong originalKnockbackTarget_;
	private float originalAttackCutRate_;
	private float originalNockbackForce_;
	private int originalResist_;

	public BarrierCondition(CommonMonster monster, Data data, Description description, int remainCount)
	{
		monster_ = monster;
		data_ = data;
		description_ = description;
		remainCount_ = remainCount;
	}

	protected override bool isAvailable()
	{
		return remainCount_ > 0;
	}

	protected override void update()
	{
		if (remainCount_ > 0)
		{
			--remainCount_;
		}
		// effectHandle_ stays null when the description has no shield effect. While the effect
		// plays, it follows the monster every frame.
		if (effectHandle_ != null && effectHandle_.IsActive)
		{
			effectHandle_.Position = monster_.Position;
		}
	}

	protected override void prepare()
	{
		// The older barrier is invalidated before this one becomes LatestCondition. Dispose clears
		// LatestCondition only while it still points to this barrier, so an older barrier that
		// ends later does not wipe out the newer one's entry.
		if (data_.LatestCondition != null)
		{
			data_.LatestCondition.invalidate();
		}
		data_.LatestCondition = this;
		if (!string.IsNullOrEmpty(description_.shieldFirstEffectId_))
		{
			BattleShare.Map.EffectPlayer.play(description_.shieldFirstEffectId_, monster_.Position, Quaternion.identity, Side.Type.None, null);
		}
		if (!string.IsNullOrEmpty(description_.shieldEffectId_))
		{
			effectHandle_ = BattleShare.Map.ParticlePlayer.play(description_.shieldEffectId_, monster_.Position, Vector3.one, Color.white);
		}
		DamageParameter param = monster_.DamageParameter;
		// All five originals are saved, but dispose puts back only the fields it changed. It uses
		// the same non-zero tests as prepare, so each restore matches exactly one change.
		originalDefenseTarget_ = param.base_.defenseTarget_;
		originalKnockbackTarget_ = param.base_.specialKnockbackTarget_;
		originalAttackCutRate_ = param.defense_.attackCutRate_;
		originalNockbackForce_ = param.defense_.specialNockbackForce_;
		originalResist_ = param.defense_.resistStatusAilmentType_;
		if (description_.penetrateCategory_ != 0)
		{
			// This sets every bit that is not in penetrateCategory_ and keeps bits that were
			// already set. For example, with penetrate 0b0101 and an original of 0b0001, every bit
			// ends up set except bit 2.
			param.base_.defenseTarget_ |= ~description_.penetrateCategory_;
		}
		if (description_.knockbackPenetrateCategory_ != 0)
		{
			param.base_.specialKnockbackTarget_ |= ~description_.knockbackPenetrateCategory_;
		}
		if (description_.defenseRate_ != 0)
		{
			// A non-zero rate replaces the monster's value; it is not added to it.
			param.defense_.attackCutRate_ = description_.defenseRate_;
		}
		if (description_.knockbackDefenseRate_ != 0)
		{
			param.defense_.specialNockbackForce_ = description_.knockbackDefenseRate_;
		}
		if (description_.ailmentResist_ != 0)
		{
			param.defense_.resistStatusAilmentType_ = description_.ailmentResist_;
		}
		if (description_.targetCategoryList_ != null)
		{
			for (int i = 0; i < description_.targetCategoryList_.Count; ++i)
			{
				// The monster is registered once for each listed category. Dispose removes it with
				// a single call that passes only the monster.
				monster_.monsterMgr_.addCategolizedForceTarget(description_.targetCategoryList_[i], monster_);
			}
		}
		monster_.IsOpenShield = true;
	}

	// Everything goes back to the monster's original parameters.
	protected override void dispose()
	{
		// The shield flag is cleared first, and the effect is force-stopped only if it is still
		// playing.
		monster_.IsOpenShield = false;
		if (effectHandle_ != null && effectHandle_.IsActive)
		{
			effectHandle_.forceStop();
			effectHandle_ = null;
		}
		DamageParameter param = monster_.DamageParameter;
		if (description_.penetrateCategory_ != 0)
		{
			param.base_.defenseTarget_ = originalDefenseTarget_;
		}
		if (description_.knockbackPenetrateCategory_ != 0)
		{
			param.base_.specialKnockbackTarget_ = originalKnockbackTarget_;
		}
		if (description_.defenseRate_ != 0)
		{
			param.defense_.attackCutRate_ = originalAttackCutRate_;
		}
		if (description_.knockbackDefenseRate_ != 0)
		{
			param.defense_.specialNockbackForce_ = originalNockbackForce_;
		}
		if (description_.ailmentResist_ != 0)
		{
			param.defense_.resistStatusAilmentType_ = originalResist_;
		}
		if (description_.targetCategoryList_ != null && description_.targetCategoryList_.Count > 0)
		{
			monster_.monsterMgr_.removeCategolizedForceTarget(monster_);
		}
		if (data_.LatestCondition == this)
		{
			data_.LatestCondition = null;
		}
	}
}
