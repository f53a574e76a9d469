/*
 * Poisons a monster for a fixed time: each fixed step counts down the interval and, for every
 * interval that has elapsed, deals the damage through addBurnDamage. The condition stays available
 * until the duration reaches zero or below.
 */
using System.Collections.Generic;

// Poison from an attack's first ailment entry: value_ damage every interval_ seconds for time_ seconds, dealt like burn damage.
public class PoisonAilmentCondition : ConditionBase
{
	private CommonMonster monster_;
	private float durationTime_;
	private float intervalTime_;
	private int damage_;
	private float remainingIntervalTime_;

	public PoisonAilmentCondition(CommonMonster monster, List<DamageParameter.AilmentParam> ailments)
	{
		monster_ = monster;
		// Only the first entry is read, so the list must hold at least one.
		DamageParameter.AilmentParam param = ailments[0];
		durationTime_ = param.time_;
		intervalTime_ = param.interval_;
		// The damage is truncated to an int, so a value of 12.9 deals 12.
		damage_ = (int)param.value_;
		remainingIntervalTime_ = intervalTime_;
	}

	protected override bool isAvailable()
	{
		return durationTime_ > 0F;
	}

	protected override void update()
	{
		if (remainingIntervalTime_ > 0F) {
			remainingIntervalTime_ -= PoliticUtil.fixedDeltaTime;
			// A step longer than the interval deals several ticks: with an interval of 0.01 and a
			// step of 0.02, damage is dealt twice.
			while (remainingIntervalTime_ <= 0F) {
				monster_.addBurnDamage(damage_);
				remainingIntervalTime_ += intervalTime_;
			}
		}
		durationTime_ -= PoliticUtil.fixedDeltaTime;
	}
}
