/*
 * Burns a monster for a set time, applying fixed damage each time the interval runs out, after
 * tinting the model and playing a hit effect when prepared.
 */
using UnityEngine;

public class FireAilmentCondition : ConditionBase
{
    private const string effectName_ = "eff_bld1_hit_fire";

	private static Color	modelColor_ = new Color(1F, 0.65F, 0.65F);
	
	protected float		durationTime_;
	protected float		intervalTime_;
	protected int		damage_;
	protected float		remainingIntervalTime_;
	
	private CommonMonster	monster_;
	
	public FireAilmentCondition(CommonMonster monster, float durationTime, float intervalTime, int damage)
	{
		monster_ = monster;
		durationTime_ = durationTime;
		intervalTime_ = intervalTime;
		damage_ = damage;
        remainingIntervalTime_ = intervalTime_;
    }
	
	protected override bool isAvailable()
	{
		return durationTime_ > 0F;
	}
	
	protected override void update()
	{
		// An interval that starts at zero or below never deals damage, which also keeps the loop
		// from spinning. The while loop applies several ticks when one step covers more than one
		// interval; with a 0.1 interval and a 0.25 step, two ticks land at once and 0.05 carries
		// over.
		if(remainingIntervalTime_ > 0F){
			remainingIntervalTime_ -= PoliticUtil.fixedDeltaTime;
			while(remainingIntervalTime_ <= 0F){
				monster_.addBurnDamage(damage_);
				remainingIntervalTime_ += intervalTime_;
			}
		}
		durationTime_ -= PoliticUtil.fixedDeltaTime;
	}
	
	protected override void prepare()
	{
		monster_.setColor(modelColor_);
		BattleShare.Map.EffectPlayer.play(effectName_, monster_.Position, Quaternion.identity, null, null);
	}
}
