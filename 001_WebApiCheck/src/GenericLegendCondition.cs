/*
 * Applies a configurable set of temporary buffs to a monster and undoes them on dispose. These can
 * include effects, bullet and collision size, attack boost, acceleration, shot range, attack
 * ratio, penetration masks, defense rates, ailment resistance and forced target categories. Each
 * change has a guard that treats one value as "no change" (100 for atkUpRate_, zero or empty for
 * the others), and dispose uses the same guards, so only the stats that prepare changed are
 * restored. The values restored come from several places: fields saved in prepare, fields supplied
 * in the Description, fixed defaults, or the monster's OriDamageParameter. As with the other
 * conditions, a shared Data keeps only the latest one, invalidating the previous.
 */
using UnityEngine;
using System.Collections.Generic;

public class GenericLegendCondition : ConditionBase
{

    public class Data
    {
        public GenericLegendCondition LatestCondition { get; set; }

        public Data()
        {
            LatestCondition = null;
        }

        public bool isAvailable()
        {
            if (LatestCondition == null)
            {
                return false;
            }
            return LatestCondition.isAvailable();
        }
    }

    /// <summary>
    /// Held by value, so the original values saved during prepare belong only to this condition's
    /// copy.
    /// </summary>
    public struct Description
    {
        public string trackingEffectId_;
        public string activateEffectId_;
        public int atkUpRate_;
        public int moveSpeedUp_;
        public string shotEffectId_;
        public string originalShotEffectId_;
        public int riseAttackFar_;
        public float effectCollisionSize_;
        public float originalAttackFar_;
        public int atkRatioId_;

        /// <summary>
        /// The bit masks and original rates that dispose restores, apart from originalAttackFar_
        /// and originalShotEffectId_, are never written here and must come filled from the caller.
        /// </summary>
        public ulong penetrateCategory_;
        public ulong originalDefenseTarget_;

        public ulong knockbackPenetrateCategory_;

        public int defenseRate_;
        public int originalAttackCutRate_;

        public int knockbackDefenseRate_;
        public int originalSpecialNockbackForce_;

        public int ailmentResist_;

        public List<PoliticBuildingCategory> targetCategoryList_;
        public List<PoliticBuildingCategory> originalTargetCategoryList_;
    }

    private CommonMonster monster_;
    private Data data_;
    private Description description_;
    private int remainCount_;
    private ParticlePlayer.Handle effectHandle_;

    public GenericLegendCondition(CommonMonster monster, Data data, Description description, int remainCount)
    {
        monster_ = monster;
        data_ = data;
        description_ = description;
        remainCount_ = remainCount;
        effectHandle_ = null;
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
        if (effectHandle_ != null && effectHandle_.IsActive)
        {
            effectHandle_.Position = monster_.Position;
        }
    }

    protected override void prepare()
    {
        if (data_.LatestCondition != null)
        {
            data_.LatestCondition.invalidate();
        }
        data_.LatestCondition = this;
        if (!string.IsNullOrEmpty(description_.activateEffectId_))
        {
            BattleShare.Map.EffectPlayer.play(description_.activateEffectId_, monster_.Position, Quaternion.identity, Side.Type.None, null);
        }
        if (!string.IsNullOrEmpty(description_.trackingEffectId_))
        {
            effectHandle_ = BattleShare.Map.ParticlePlayer.play(description_.trackingEffectId_, monster_.Position, Vector3.one, Color.white);
        }
        // The bullet id is saved and swapped, and the collision size is changed, only when a shot
        // effect id is given.
        if (!string.IsNullOrEmpty(description_.shotEffectId_))
        {
            description_.originalShotEffectId_ = monster_.BulletId;
            monster_.BulletId = description_.shotEffectId_;
            SideAttackerAILogic sailog = monster_.AILogic as SideAttackerAILogic;
            if (sailog != null)
            {
                sailog.SetNewCollisionSize(description_.effectCollisionSize_);
            }
        }
        // 100 means no boost; dispose sets the rate back to 100 rather than to a saved value.
        if (description_.atkUpRate_ != 100)
        {
            monster_.DamageParameter.attack_.specialBoostAtkRate_ = description_.atkUpRate_;
        }
        if (description_.moveSpeedUp_ != 0)
        {
            // Acceleration is set to the speed value itself, and dispose resets it to 0.
            monster_.Acceleration = (float)description_.moveSpeedUp_;
        }
        // The original range is saved only when it is raised, matching the guard in dispose.
        if (description_.riseAttackFar_ != 0)
        {
            description_.originalAttackFar_ = monster_.AttackAbility.ShotFar;
            monster_.AttackAbility.ShotFar += description_.riseAttackFar_ * PoliticField.passingCellSizeBin_g;
        }
        if (description_.atkRatioId_ != 0)
        {
            ulong atkTarget = 0;
            monster_.setAtkDefRate(ref monster_.DamageParameter.base_.attackCriticalRateList_, description_.atkRatioId_.ToString(), out atkTarget);
            monster_.DamageParameter.base_.attackTarget_ = atkTarget;
        }
        // This is set on every prepare, even when no attack setting changed.
        monster_.AILogic.ForcedReSearchSignal = true;

        if (description_.penetrateCategory_ != 0)
        {
            // ORs in every bit outside penetrateCategory_: with a mask of only bit 2, all other
            // bits of defenseTarget_ become set, and bit 2 keeps its value.
            monster_.DamageParameter.base_.defenseTarget_ |= ~description_.penetrateCategory_;
        }

        if (description_.knockbackPenetrateCategory_ != 0)
        {
            monster_.DamageParameter.base_.specialKnockbackTarget_ |= ~description_.knockbackPenetrateCategory_;
        }

        if (description_.defenseRate_ != 0)
        {
            monster_.DamageParameter.defense_.attackCutRate_ = description_.defenseRate_;
        }

        if (description_.knockbackDefenseRate_ != 0)
        {
            monster_.DamageParameter.defense_.specialNockbackForce_ = description_.knockbackDefenseRate_;
        }

        if (description_.ailmentResist_ != 0)
        {
            monster_.DamageParameter.defense_.resistStatusAilmentType_ = description_.ailmentResist_;
        }

        // Existing forced targets are cleared only when an original list was supplied, and then
        // each new category registers this monster.
        if (description_.targetCategoryList_ != null && description_.targetCategoryList_.Count > 0)
        {
            if (description_.originalTargetCategoryList_ != null && description_.originalTargetCategoryList_.Count > 0)
            {
                monster_.monsterMgr_.removeCategolizedForceTarget(monster_);
            }
            for (int i = 0; i < description_.targetCategoryList_.Count; ++i)
            {
                monster_.monsterMgr_.addCategolizedForceTarget(description_.targetCategoryList_[i], monster_);
            }
        }
        // The shield flag is set last, after all the stats are applied, and cleared first in
        // dispose.
        monster_.IsOpenShield = true;
    }

    protected override void dispose()
    {
        monster_.IsOpenShield = false;
        if (effectHandle_ != null && effectHandle_.IsActive)
        {
            effectHandle_.forceStop();
            effectHandle_ = null;
        }
        if (!string.IsNullOrEmpty(description_.shotEffectId_))
        {
            monster_.BulletId = description_.originalShotEffectId_;
            SideAttackerAILogic sailog = monster_.AILogic as SideAttackerAILogic;
            if (sailog != null)
            {
                sailog.ResetCollisionSize();
            }
        }
        if (description_.atkUpRate_ != 100)
        {
            monster_.DamageParameter.attack_.specialBoostAtkRate_ = 100;
        }
        if (description_.moveSpeedUp_ != 0)
        {
            monster_.Acceleration = 0;
        }
        if (description_.riseAttackFar_ != 0)
        {
            monster_.AttackAbility.ShotFar = description_.originalAttackFar_;
        }
        if (description_.atkRatioId_ != 0)
        {
            ulong atkTarget = 0;
            MonsterTableAccessor mta = MonsterTableAccessor.Instance;
            string atkRatioStr = mta.getAtk_ratioStr(monster_.monsterId_);
            monster_.setAtkDefRate(ref monster_.DamageParameter.base_.attackCriticalRateList_, atkRatioStr, out atkTarget);
            monster_.DamageParameter.base_.attackTarget_ = atkTarget;
        }

        if (description_.penetrateCategory_ != 0)
        {
            monster_.DamageParameter.base_.defenseTarget_ = description_.originalDefenseTarget_;
        }

        if (description_.knockbackPenetrateCategory_ != 0)
        {
            // Knockback targets and ailment resistance are restored from the monster's
            // OriDamageParameter, not from the description.
            monster_.DamageParameter.base_.specialKnockbackTarget_ = monster_.OriDamageParameter.base_.specialKnockbackTarget_;
        }

        if (description_.defenseRate_ != 0)
        {
            monster_.DamageParameter.defense_.attackCutRate_ = description_.originalAttackCutRate_;
        }

        if (description_.knockbackDefenseRate_ != 0)
        {
            monster_.DamageParameter.defense_.specialNockbackForce_ = description_.originalSpecialNockbackForce_;
        }

        if (description_.ailmentResist_ != 0)
        {
            monster_.DamageParameter.defense_.resistStatusAilmentType_ = monster_.OriDamageParameter.defense_.resistStatusAilmentType_;
        }

        // Removes this monster's forced targets and registers it again under each original
        // category, if any were supplied.
        if (description_.targetCategoryList_ != null && description_.targetCategoryList_.Count > 0)
        {
            monster_.monsterMgr_.removeCategolizedForceTarget(monster_);
            if (description_.originalTargetCategoryList_ != null)
            {
                for (int i = 0; i < description_.originalTargetCategoryList_.Count; ++i)
                {
                    monster_.monsterMgr_.addCategolizedForceTarget(description_.originalTargetCategoryList_[i], monster_);
                }
            }
        }
    }
}
