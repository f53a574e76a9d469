/*
 * Keeps a charge effect on this object, creating it on the first update where the map exists and
 * stopping it on disable.
 */
using UnityEngine;

public class Boss0019BreathCharge : BossObjectBase
{
	PoliticEffectBody effect_;

	void Start()
	{
	}
	
	protected override void bossUpdate()
	{
		if (this.effect_ != null)
		{
			this.effect_.setPosition(transform.position);
		}
		else
		{
			var map = ServiceLocator<PoliticMap>.Instance;
			// Without a map, creation is retried on each update.
			if (map != null)
			{
				this.effect_ = map.EffectPlayer.play("eff_bo01_19_14", transform.position, transform.rotation);
			}
		}
	}

	protected override void OnEnable()
	{
		base.OnEnable();
	}

	protected override void OnDisable()
	{
		base.OnDisable();

		if (this.effect_ != null)
		{
			this.effect_.stop();
			this.effect_ = null;
		}
	}
}
