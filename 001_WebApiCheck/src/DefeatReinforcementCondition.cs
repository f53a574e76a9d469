/*
 * Gives a monster a temporary reinforced attack: a tracking effect, a different bullet, a longer
 * shot range, a wider collision size and a different attack-ratio table, with the shield flag
 * turned on. Each condition registers itself as the latest in a shared Data and invalidates the
 * one it replaces. prepare must run before dispose, because prepare saves the monster's bullet id
 * and shot range into this condition's own copy of the Description struct and dispose writes those
 * values back. The attack ratio is restored by reading the monster's entry from
 * MonsterTableAccessor again, not from a saved value.
 */
using UnityEngine;

public class DefeatReinforcementCondition : ConditionBase
{
    public class Data
    {
        public DefeatReinforcementCondition LatestCondition { get; set; }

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
    /// Passed in by value, so the originalShotEffectId_ and originalAttackFar_ fields written in
    /// prepare change only this condition's copy.
    /// </summary>
    public struct Description
    {
        public string trackingEffectId_;
        public string activateEffectId_;
        public string shotEffectId_;
        public string originalShotEffectId_;
        public int riseAttackFar_;
        public float effectCollisionSize_;
        public float originalAttackFar_;
        public int atkRatioId_;
    }

    private CommonMonster monster_;
    private Data data_;
    private Description description_;
    private int remainCount_;
    private ParticlePlayer.Handle effectHandle_;

    public DefeatReinforcementCondition(CommonMonster monster, Data data, Description description, int remainCount)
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
        // The tracking effect is moved to the monster's full position each update, height
        // included.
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
        // Only an empty id skips the one-shot activation effect; the tracking effect below is
        // always started.
        if (description_.activateEffectId_ != string.Empty)
        {
            BattleShare.Map.EffectPlayer.play(description_.activateEffectId_, monster_.Position, Quaternion.identity, Side.Type.None, null);
        }
        effectHandle_ = BattleShare.Map.ParticlePlayer.play(description_.trackingEffectId_, monster_.Position, Vector3.one, Color.white);
        // The current bullet id and range are saved before they are overwritten so that dispose
        // can restore them.
        description_.originalShotEffectId_ = monster_.BulletId;
        monster_.BulletId = description_.shotEffectId_;
        description_.originalAttackFar_ = monster_.AttackAbility.ShotFar;
        // The range grows by whole cells: with riseAttackFar_ 2, ShotFar increases by 2 ×
        // passingCellSizeBin_g.
        monster_.AttackAbility.ShotFar += description_.riseAttackFar_ * PoliticField.passingCellSizeBin_g;
        // The collision size is changed only when the AI is a SideAttackerAILogic; for any other
        // AI this step is skipped.
        SideAttackerAILogic sailog = monster_.AILogic as SideAttackerAILogic;
        if (sailog != null)
        {
            sailog.SetNewCollisionSize(description_.effectCollisionSize_);
        }
        ulong atkTarget = 0;
        // The ratio id number is passed as a string key; setAtkDefRate fills the critical-rate
        // list and returns the attack target mask, which is then stored.
        monster_.setAtkDefRate(ref monster_.DamageParameter.base_.attackCriticalRateList_, description_.atkRatioId_.ToString(), out atkTarget);
        monster_.DamageParameter.base_.attackTarget_ = atkTarget;
        // Flags the AI to search for targets again, since its attack parameters have just changed.
        monster_.AILogic.ForcedReSearchSignal = true;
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
        // Restores the values saved in prepare, in the reverse role of the overrides made there.
        monster_.BulletId = description_.originalShotEffectId_;
        monster_.AttackAbility.ShotFar = description_.originalAttackFar_;
        SideAttackerAILogic sailog = monster_.AILogic as SideAttackerAILogic;
        if (sailog != null)
        {
            sailog.ResetCollisionSize();
        }
        ulong atkTarget = 0;
        // The attack ratio is rebuilt from the monster's own table string instead of a saved copy.
        MonsterTableAccessor mta = MonsterTableAccessor.Instance;
        string atkRatioStr = mta.getAtk_ratioStr(monster_.monsterId_);
        monster_.setAtkDefRate(ref monster_.DamageParameter.base_.attackCriticalRateList_, atkRatioStr, out atkTarget);
        monster_.DamageParameter.base_.attackTarget_ = atkTarget;
    }
}
