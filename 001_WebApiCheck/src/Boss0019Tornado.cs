/*
 * Spiral tornado: setup anchors it at a position, then plays an opening effect, a sound and a
 * damage particle. Each update moves it along a widening circle around origin_ until the duration
 * passes. stop ends the particle and deactivates the object.
 */
using UnityEngine;

public class Boss0019Tornado : BossObjectBase
{
	private float radianSpeed_;
	private float radiusSpeed_;
	private Vector3 origin_;
	
	private PoliticMap map_;
	private Transform attachNode_;
	private PoliticEffectBody particle_;
	private float endTime_;
	private float radian_;
	private float radius_;

	private BossBehavior_01_0019 Behavior { get { return (BossBehavior_01_0019)this.Boss.BossBehavior; } }

	void Awake()
	{
		this.map_ = ServiceLocator<PoliticMap>.Instance;
		this.attachNode_ = PoliticUtil.findNode(gameObject, "attachnode");
	}

	public void setup(float duration, float radianSpeed, float radiusSpeed, Vector3 position)
	{
		this.radianSpeed_ = radianSpeed;
		this.radiusSpeed_ = radiusSpeed;
		this.origin_ = position;
		this.endTime_ = Time.time + duration;

		this.radian_ = 0;
		this.radius_ = 0;

		gameObject.transform.position = position;
		this.map_.EffectPlayer.play("eff_bo01_19_07", this.attachNode_.position, this.attachNode_.rotation);
		particle_ = Behavior.playDamageEffect("eff_bo01_19_08", this.attachNode_.position);
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_bat_280");
		
		gameObject.SetActive(true);
	}

	public void stop()
	{
		if (particle_ != null)
		{
			particle_.stop();
			particle_ = null;
		}

		gameObject.SetActive(false);
	}
	
	protected override void bossUpdate()
	{
		// Placed from the current angle and radius before they grow, so the first update sits
		// exactly at origin_.
		transform.position = origin_ + new Vector3(Mathf.Cos(this.radian_), 0, Mathf.Sin(this.radian_)) * this.radius_;
		this.radian_ += this.radianSpeed_ * Time.fixedDeltaTime;
		// With radiusSpeed 2 and a fixed step of 0.02, the radius grows by 0.04 per update.
		this.radius_ += this.radiusSpeed_ * Time.fixedDeltaTime;

		this.particle_.setPosition(this.attachNode_.position);
		
		if (Time.time > this.endTime_)
		{
			this.stop();
		}
	}
}
