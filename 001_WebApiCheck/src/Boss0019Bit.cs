/*
 * Shows a boss bit at its attach node and escalates its charge flare. Appearing resets the charge
 * and starts the first flare. Later charge progress reports replace the flare with stronger ones
 * at 0.5 and 0.8, each with a matching charge sound. Breaking plays a burst before disappearing,
 * and disappearing stops the flare and moves the bit 10000 units up.
 */
using UnityEngine;

public class Boss0019Bit : BossObjectBase
{
	private PoliticMap map_;
	private PoliticEffectBody flareEffect_;
	private Transform attachNode_;
	private int chargeLevel_;
	private bool isActive_;

	private BossBehavior_01_0019 Behavior { get { return (BossBehavior_01_0019)this.Boss.BossBehavior; } }

	private void Start()
	{
		this.map_ = ServiceLocator<PoliticMap>.Instance;
		this.attachNode_ = PoliticUtil.findNode(gameObject, "attachnode");
	}
	
	protected override void bossUpdate()
	{
		// While active, the flare follows the attach node every update.
		if (!this.isActive_) { return; }

		if (this.flareEffect_ != null)
		{
			this.flareEffect_.setPosition(this.attachNode_.position);
		}
	}

	private void onAppear()
	{
		if (this.isActive_) { return; }
		this.isActive_ = true;
		
		gameObject.transform.localPosition = Vector3.zero;
		this.chargeLevel_ = 0;
		this.map_.EffectPlayer.play("eff_bo01_19_11", this.attachNode_.position, this.attachNode_.rotation);
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_bat_282");
		this.onCharge(0.0f);
	}

	private void onDisappear()
	{
		// Hiding happens before the active check, so even an inactive bit is moved away.
		gameObject.transform.localPosition = Vector3.up * 10000f;
		if (!this.isActive_) { return; }
		
		if (this.flareEffect_ != null)
		{
			this.flareEffect_.stop();
			this.flareEffect_ = null;
			this.Behavior.playChargeSE(0);
		}
		this.isActive_ = false;
	}

	private void onBreak()
	{
		if (!this.isActive_) { return; }
		
		this.map_.EffectPlayer.play("eff_bo01_19_10", this.attachNode_.position, this.attachNode_.rotation);
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_bat_281");
		this.onDisappear();
	}

	private void onCharge(float progress)
	{
		if (!this.isActive_) { return; }

		var prev = this.flareEffect_;
		// Past level 1, a progress report of 0 restarts the cycle. At level 3, a report of 0.0
		// resets to 0 and replays the first flare, while level 1 does not reset.
		if (this.chargeLevel_ > 1 && progress == 0.0f) { this.chargeLevel_ = 0; }
		switch (this.chargeLevel_)
		{
		case 0:
			if (progress >= 0.0f)
			{
				this.flareEffect_ = this.map_.EffectPlayer.play("eff_bo01_19_09", this.attachNode_.position, this.attachNode_.rotation);
				Behavior.playChargeSE(0);
				this.chargeLevel_++;
			}
			break;
			
		case 1:
			if (progress >= (1/2.0f))
			{
				this.flareEffect_ = this.map_.EffectPlayer.play("eff_bo01_19_12", this.attachNode_.position, this.attachNode_.rotation);
				Behavior.playChargeSE(1);
				this.chargeLevel_++;
			}
			break;
			
		case 2:
			if (progress >= 0.8f)
			{
				this.flareEffect_ = this.map_.EffectPlayer.play("eff_bo01_19_13", this.attachNode_.position, this.attachNode_.rotation);
				Behavior.playChargeSE(2);
				this.chargeLevel_++;
			}
			break;
		}

		// The previous flare is stopped only when a new one has replaced it.
		if ((prev != null) && (prev != this.flareEffect_))
		{
			prev.stop();
		}
	}
	
}
