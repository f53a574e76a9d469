/*
 * Applies a timed ice ailment, tinting the model and playing a hit effect when prepared. Only the
 * newest ice condition on a monster is kept in the shared Data, and it replaces and invalidates
 * the one before. The effectivity value is stored for getEffectivity and is not used inside this
 * class. The time drops by the fixed step each update until it reaches zero.
 */
using UnityEngine;

public class IceAilmentCondition : ConditionBase {
	/// <summary>
	/// LatestCondition lets outside code read the current ice condition, for example its
	/// effectivity, through one shared object.
	/// </summary>
	public class Data {
		public IceAilmentCondition	LatestCondition { get; set; }
		
		public Data() {
			LatestCondition = null;
		}
		
		public bool isAvailable() {
			if(LatestCondition == null) {
				return false;
			}
			return LatestCondition.isAvailable();
		}
	}
	
	private const string			effectName_ = "eff_bld1_hit_ice";
	
	private static Color		modelColor_ = new Color(0.423F, 0.749F, 1F);
	
	private CommonMonster		monster_;
	private Data				data_;
	
	private float				durationTime_;
	private float				effectivity_;
	
	public IceAilmentCondition(CommonMonster monster, Data data, float durationTime, float effectivity)
	{
		monster_ = monster;
		data_ = data;
		durationTime_ = durationTime;
		effectivity_ = effectivity;
	}
	
	public float getEffectivity() {
		return effectivity_;
	}
	
	protected override bool isAvailable() {
		return durationTime_ > 0F;
	}
	
	protected override void update() {
		durationTime_ -= PoliticUtil.fixedDeltaTime;
	}
	
	protected override void prepare() {
		if(data_.LatestCondition != null) {
			data_.LatestCondition.invalidate();
		}
		data_.LatestCondition = this;
		
		monster_.setColor(modelColor_);
		BattleShare.Map.EffectPlayer.play(effectName_, monster_.Position, Quaternion.identity, null, null);
	}
	
	protected override void dispose() {
		// Clears the shared slot when the condition is disposed, so Data.isAvailable then reports
		// false.
		data_.LatestCondition = null;
	}
}
