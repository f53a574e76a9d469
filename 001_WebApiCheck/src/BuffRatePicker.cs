/*
 * Keeps a copy of a skill buff timer's seven-entry effect table, so that buff levels and rates can
 * be read later by category index.
 */
using UnityEngine;

public struct BuffRatePicker 
{
	public void setBuffTimer(SkillBuffTimer timer)
	{
		var array = timer.getBuffEffectArray();
		if (buffEffect_ == null) 
		{
			buffEffect_ = new SkillBuffTimer.BuffEffect[7];
		}
		for( int i = 0; i < array.Length ; i++)
		{
			buffEffect_[i] = array[i];
		}
	}
	public void clear()
	{
		buffEffect_ = null;
		buffEffect_ = new SkillBuffTimer.BuffEffect[7];
	}

	SkillBuffTimer.BuffEffect[] buffEffect_;			//効果のバフ状況

	public int getBuffLv(BuffCategory c) { return buffEffect_[(int)c].lv_ ; }
	/// <summary>
	/// The rate returned is the base rate plus the stacked rate.
	/// </summary>
	public float getBuffRate(BuffCategory c) { return buffEffect_[(int)c].rate_  + buffEffect_[(int)c].accumulateRate_; }

}
