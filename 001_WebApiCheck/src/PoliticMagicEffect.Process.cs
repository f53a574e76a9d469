using System;
using System.Collections;
using UnityEngine;

// The magic effect's run: the skill's effect plays at the spot carrying the damage, and the callback fires once it has ended.
public partial class PoliticMagicEffect
{
	private IEnumerator process(Vector3 position, string skillId, SkillParam skill, DamageParameter dmgParam, Action callback)
	{
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		string effectId = skill != null ? skill.effectId_ : null;
		bool isEnd = false;
		if (map != null && map.EffectPlayer != null
			&& map.EffectPlayer.play(effectId, position, Quaternion.identity, position, dmgParam, () => { isEnd = true; }) != null)
		{
			while (!isEnd)
			{
				yield return null;
			}
		}
		if (callback != null)
		{
			callback();
		}
	}
}
