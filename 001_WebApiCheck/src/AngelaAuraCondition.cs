/*
 * Puts a countdown aura on a monster, with an optional shield effect held at ground level under
 * it. Every aura on the same monster shares one Data object, so starting a new aura invalidates
 * the previous one and only the newest stays tracked. The count drops by one per update, and the
 * condition is available while it is above zero. When the condition is disposed, a still-active
 * effect is stopped.
 */
using UnityEngine;

public class AngelaAuraCondition : ConditionBase
{
    /// <summary>
    /// Shared between auras so that at most one of them is the latest; isAvailable reports false
    /// when none has been registered yet.
    /// </summary>
    public class Data
    {
        public AngelaAuraCondition LatestCondition { get; set; }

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

    public struct Description
    {
        public string shieldEffectId_;
    }

    private CommonMonster monster_;
    private Data data_;
    private Description description_;
    private int remainCount_;
    private ParticlePlayer.Handle effectHandle_;

    public AngelaAuraCondition(CommonMonster monster, Data data, Description description, int remainCount)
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
            // The y value is zeroed so the shield stays on the ground while it follows the
            // monster's X and Z.
            Vector3 position = monster_.Position;
            position.y = 0.0f;
            effectHandle_.Position = position;
        }
    }

    protected override void prepare()
    {
        // Invalidating the previous aura before taking its place keeps a single aura active per
        // shared Data.
        if (data_.LatestCondition != null)
        {
            data_.LatestCondition.invalidate();
        }
        data_.LatestCondition = this;
        // A null id plays no effect, and effectHandle_ stays null, so update and dispose skip the
        // handle.
        if (description_.shieldEffectId_ != null)
        {
            Vector3 position = monster_.Position;
            position.y = 0.0f;
            effectHandle_ = BattleShare.Map.ParticlePlayer.play(description_.shieldEffectId_, position, Vector3.one, Color.white);
        } else {
            effectHandle_ = null;
        }
    }

    protected override void dispose()
    {
        if (effectHandle_ != null && effectHandle_.IsActive)
        {
            effectHandle_.forceStop();
            effectHandle_ = null;
        }
    }
}
