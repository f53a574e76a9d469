/*
 * Boss breath: firstLatency_ seconds after enabling, it starts a flare that follows the attach
 * node. From then on it fires a burn damage effect and sound every interval_ seconds. Disabling
 * the breath stops the flare.
 */
using UnityEngine;

public class Boss0019Breath : BossObjectBase
{
	public float firstLatency_;
	public float interval_;
	
	private PoliticEffectBody flareEffect_;
	private Transform attachNode_;
	private float burnTime_;
	private float breathTime_;

	private BossBehavior_01_0019 Behavior { get { return (this.Boss != null) ? (BossBehavior_01_0019)this.Boss.BossBehavior : null; } }

	void Awake()
	{
		this.attachNode_ = PoliticUtil.findNode(gameObject, "attachnode");
	}

	protected override void bossUpdate()
	{
		// The flare starts once and is only repositioned afterwards.
		if ((this.flareEffect_ == null) && (Time.time > this.breathTime_))
		{
			this.flareEffect_ = this.Behavior.playDamageEffect("eff_bo01_19_02", this.attachNode_.position);
		}
		else if (this.flareEffect_ != null)
		{
			this.flareEffect_.setPosition(attachNode_.position);
		}
		
		if (Time.time > this.burnTime_)
		{
			Behavior.playDamageEffect("eff_bo01_19_03", this.attachNode_.position);
			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_bat_078");
			// The next burn is scheduled from the current time, so a long frame yields one burn
			// rather than a burst.
			this.burnTime_ = Time.time + this.interval_;
		}
	}

	protected override void OnEnable()
	{
		base.OnEnable();
		
		this.breathTime_ = Time.time + this.firstLatency_;
		this.burnTime_ = Time.time + this.firstLatency_;
	}

	protected override void OnDisable()
	{
		base.OnDisable();

		if (this.flareEffect_ != null)
		{
			this.flareEffect_.stop();
			this.flareEffect_ = null;
		}
	}
}
