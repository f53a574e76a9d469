using System;
using System.Collections.Generic;
using UnityEngine;

// An effect placed on the town map (bullet, blast, aura, guide marker): its particle, damage data and collision, its flight to a target over the effect's life, and the hits it makes.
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

	private object hitReceptor_;
	private Action<object, PoliticEffectBody> hitCallback_;

	private Vector3 start_;
	private IPoliticTarget target_;
	private int targetIndex_;
	private Vector3 targetPos_;
	private bool hasTargetPos_;
	private bool isLoop_;
	private float elapsed_;
	private int hitCount_;
	private Action endCallback_;
	private readonly List<object> hitHolders_ = new List<object>();

	// Starts the effect at position: it flies to the target (or target position) over its do phase, and lives its whole life unless it loops.
	internal void begin(Vector3 position, Quaternion rotation, IPoliticTarget target, int targetIndex, Vector3? targetPos, Side.Type side, Action callback, bool isLoop)
	{
		init();
		start_ = position;
		Position = position;
		Rotation = rotation;
		side_ = side;
		target_ = target;
		targetIndex_ = targetIndex;
		hasTargetPos_ = targetPos.HasValue;
		targetPos_ = targetPos.HasValue ? targetPos.Value : position;
		isLoop_ = isLoop;
		elapsed_ = 0f;
		hitCount_ = 0;
		hitHolders_.Clear();
		endCallback_ = callback;
		IsActive = true;
	}

	private bool aimTarget(out Vector3 pos)
	{
		if (target_ != null)
		{
			PoliticTargetPoint[] points = target_.getTargetPoints();
			if (points != null && targetIndex_ >= 0 && targetIndex_ < points.Length && points[targetIndex_] != null)
			{
				pos = points[targetIndex_].WorldPosition;
				return true;
			}
		}
		pos = targetPos_;
		return hasTargetPos_;
	}

	// One frame of the effect; false once it has ended.
	internal bool step(float deltaTime)
	{
		if (!IsActive)
		{
			return false;
		}
		elapsed_ += deltaTime;
		PoliticEffectParameter param = EffectParam;
		float flight = param != null ? param.enterLifeTime_ + param.doLifeTime_ : 0f;
		Vector3 aim;
		bool hasAim = aimTarget(out aim);
		if (hasAim)
		{
			float t = flight > 0f ? Mathf.Clamp01(elapsed_ / flight) : 1f;
			setPosition(Vector3.Lerp(start_, aim, t), false);
			if (t >= 1f && target_ != null && hitCount_ == 0)
			{
				hitTarget(target_, targetIndex_, null);
			}
		}
		if (param != null && param.enableDamage_ && param.collision_ != null && param.collision_.size_.x > 0f)
		{
			ServiceLocator<PoliticMap>.Instance.CollisionDetector.putSensor3D(this, Position, param.collision_.size_.x);
		}
		float life = param != null ? param.LifeTime : 0f;
		return isLoop_ || elapsed_ < Mathf.Max(life, flight);
	}

	// Damages the target's point with the effect's damage, once per holder, and plays the hit effect.
	private void hitTarget(IPoliticTarget target, int index, object holder)
	{
		if (holder != null)
		{
			if (hitHolders_.Contains(holder))
			{
				return;
			}
			hitHolders_.Add(holder);
		}
		hitCount_++;
		PoliticEffectParameter param = EffectParam;
		if (DamageParameter != null && (param == null || param.enableDamage_))
		{
			Vector3 dir = Position - start_;
			target.setAttackViewerId(attackerViewerId_);
			target.checkAttacker(this);
			target.addDamageL(index, DamageParameter, ref dir);
		}
		if (param != null && !string.IsNullOrEmpty(param.hitEffectName_) && effectPlayer_ != null)
		{
			effectPlayer_.play(param.hitEffectName_, Position, Quaternion.identity);
		}
		if (hitCallback_ != null)
		{
			hitCallback_(hitReceptor_, this);
		}
		if (param != null && (param.isSingleHit_ || (param.collision_ != null && param.collision_.hitLimit_ > 0 && hitCount_ >= param.collision_.hitLimit_)))
		{
			stop();
		}
	}

	// Each hit of this effect is reported to callback with receptor, the object that takes the report.
	public void SetHitCallback(object receptor, Action<object, PoliticEffectBody> callback)
	{
		hitReceptor_ = receptor;
		hitCallback_ = callback;
	}

	// Touching another side's target through the collision detector hits it.
	public override bool onCollided(PoliticObject other, object collidedHolder)
	{
		IPoliticTarget target = other as IPoliticTarget;
		if (!IsActive || target == null || other.SideType == side_)
		{
			return false;
		}
		PoliticTargetPoint point = collidedHolder as PoliticTargetPoint;
		hitTarget(target, point != null ? point.Id : 0, collidedHolder);
		return true;
	}

	// Moves the effect and its particle; withRotation also faces the body along the move.
	public void setPosition(Vector3 position, bool withRotation = false)
	{
		Vector3 move = position - Position;
		Position = position;
		if (withRotation && move.sqrMagnitude > 0f)
		{
			Rotation = Quaternion.LookRotation(move);
		}
		if (ParticleHandle != null && ParticleHandle.IsActive)
		{
			ParticleHandle.Position = position;
		}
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

	// Called by the player when the effect has ended: its particle stops and the end callback runs.
	internal void finish()
	{
		IsActive = false;
		if (ParticleHandle != null && ParticleHandle.IsActive)
		{
			ParticleHandle.stop();
		}
		ParticleHandle = null;
		Action callback = endCallback_;
		endCallback_ = null;
		target_ = null;
		if (callback != null)
		{
			callback();
		}
	}
}
