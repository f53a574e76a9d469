using UnityEngine;

// An effect placed on the town map (bullet, blast, aura, guide marker): its particle, damage data, collision size and the player that runs it.
public class PoliticEffectBody : PoliticObject
{
	public PoliticEffectPlayer effectPlayer_;

	public PoliticEffectParameter EffectParam { get; set; }
	public SkillParam EffectSkill { get; set; }
	public ParticlePlayer.Handle ParticleHandle { get; set; }

	// Running on the map (until stopped).
	public bool IsActive { get; set; }

	// Still bound to a live particle.
	public bool IsValid
	{
		get { return IsActive && ParticleHandle != null && ParticleHandle.IsActive; }
	}

	public DamageParameter DamageParam
	{
		get { return DamageParameter; }
		set { DamageParameter = value; }
	}

	// Moves the effect and its particle; withRotation also turns the particle to the body's rotation.
	public void setPosition(Vector3 position, bool withRotation = false)
	{
		Position = position;
		if (ParticleHandle != null && ParticleHandle.IsActive)
		{
			ParticleHandle.Position = position;
			if (withRotation)
			{
				ParticleHandle.Rotation = Rotation;
			}
		}
	}

	private object hitReceptor_;
	private System.Action<object, PoliticEffectBody> hitCallback_;

	// Each hit of this effect is reported to callback with receptor, the object that takes the report.
	public void SetHitCallback(object receptor, System.Action<object, PoliticEffectBody> callback)
	{
		hitReceptor_ = receptor;
		hitCallback_ = callback;
	}

	public override bool onCollided(PoliticObject other, object collidedHolder)
	{
		if (hitCallback_ != null)
		{
			hitCallback_(hitReceptor_, this);
		}
		return base.onCollided(other, collidedHolder);
	}

	// Ends the effect through the player that made it.
	public void stop()
	{
		if (!IsActive)
		{
			return;
		}
		IsActive = false;
		if (effectPlayer_ != null)
		{
			effectPlayer_.stop(this);
		}
	}
}
