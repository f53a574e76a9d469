/*
 * Tints the monster with a fixed color for a timed barrier: each update subtracts the fixed time
 * step, and the condition stays available only while time remains above zero.
 */
using UnityEngine;

public class AilBarrierCondition : ConditionBase {
	private static Color	modelColor_ = new Color(1F, 0.7F, 0.3F);
	
	protected float		durationTime_;
	
	private CommonMonster	monster_;
	
	public AilBarrierCondition(CommonMonster monster, float durationTime)
	{
		monster_ = monster;
		durationTime_ = durationTime;
	}
	
	protected override bool isAvailable()
	{
		return durationTime_ > 0F;
	}
	
	protected override void update()
	{
		durationTime_ -= PoliticUtil.fixedDeltaTime;
	}
	
	protected override void prepare()
	{
		monster_.setColor(modelColor_);
	}
}
