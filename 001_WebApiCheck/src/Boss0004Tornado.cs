/*
 * Drives a tornado projectile that an outside caller advances by calling update each frame, which
 * dispatches on the pattern chosen by setup to one of two state machines. The Target path eases
 * toward a point ahead of the boss, then flies through the target. The Boss path holds still for
 * three seconds, then flies through the boss position. While active, each frame refreshes the
 * collision sensor and spawns trail particles. Collisions damage each opposing monster once per
 * flight, and stop parks the tornado far off-map at state 0.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Boss0004Tornado : PoliticObject
{
	public enum Pattern
	{
		Target,
		Boss,
		None,
	};
	/// <summary>
	/// Stays None until a setup call, and update does nothing for None.
	/// </summary>
	private Pattern pattern = Pattern.None;

	public float canRotateDegree = 100.0f;
	public float startRange = 500;
	
	GameObject tornado;
	float speed_;
	float firstSpeed_;
	float currentSpeed_;
	Vector3 target_;
	Vector3 start_;
	/// <summary>
	/// mapEndMin defaults to 0, so the valid grid band is strictly between 0 and 48 on both axes.
	/// </summary>
	float mapEndMin;
	float mapEndMax = 48;
	
	PoliticMap  map_;
	
	Vector3 endPos = new Vector3( -10000, -10000, 10000 );
	Vector3 firstTarget = Vector3.zero;
	DamageParameter damageParam_;
	/// <summary>
	/// 0 is stopped, 1 is the initial phase, 2 is the Boss-path flight and 4 is the Target-path
	/// flight.
	/// </summary>
	public int state = 0;
	float elapse = 0;
	
	public float colSize = 100.0f;
	BossBase boss;
	int collisionHandle_;
	List<ParticlePlayer.Handle> effList = new List<ParticlePlayer.Handle>();
	int MaxEffect = 10;
	public int ElapseEffect = 5;
	int ElapseEffectCount = 0;
	
	/// <summary>
	/// param is added to speed_ every frame, and speed_ is added to the lerp factor, so flight
	/// accelerates.
	/// </summary>
	public float param = 0.00001f;
	public float speedParam = 0.000001f;

	void Awake()
	{
		init();
		map_ = ServiceLocator<PoliticMap>.Instance;
		boss = map_.MonsterManager.getMainBoss();
	}

	void Start()
	{
		// Parks a fresh instance off-map and inactive until setup runs.
		stop();
	}

	bool isMapEnd()
	{
		var pos = map_.Field.MainGrid.getWorldToGridPosition(Position);
		if (pos.x <= mapEndMin || pos.x >= mapEndMax ||
			pos.y <= mapEndMin || pos.y >= mapEndMax)
		{
			return true;
		}
		return false;
	}

	void playDamageEffect()
	{
		map_.CollisionDetector.modify(collisionHandle_, transform.position, colSize);
		map_.CollisionDetector.putSensor3D(this, transform.position, colSize);
		
		// With ElapseEffect 5, particles spawn on calls 1, 6, 11 and so on: every fifth call.
		if (ElapseEffectCount % ElapseEffect == 0)
		{
			var h = map_.ParticlePlayer.play("bos_particle_0045.bin", transform.position, Vector3.one, ColorTmp.White);
			effList.Add(h);
			ElapseEffectCount = 1;
		}
		else
		{
			ElapseEffectCount++;
		}
		
		// Keeps at most MaxEffect trail handles by force-stopping the oldest.
		if (effList.Count > MaxEffect)
		{
			ParticlePlayer.Handle h = effList[0];
			h.forceStop();
			effList.RemoveAt(0);
		}
	}

	public void clear()
	{
		stop();
		DestroyImmediate(gameObject);
	}

	public void setDamageParameter(DamageParameter param)
	{
		damageParam_ = param;
	}

	/// <summary>
	/// start is an offset from the boss position, and the flight target is the boss position
	/// itself.
	/// </summary>
	public void setup(Vector3 start, float speed)
	{
		state = 1;
		firstTarget = Vector3.zero;
		transform.position = start_ = boss.Position + start;
		firstSpeed_ = speed;
		speed_ = speed * speedParam;
		target_ = boss.Position;
		elapse = 0;
		// Always sets the Boss pattern; this overload takes no pattern argument.
		pattern = Pattern.Boss;
		currentSpeed_ = 0;
		
		// Each setup issues a new collision handle, which playDamageEffect then moves every frame.
		collisionHandle_ = map_.CollisionDetector.issue(this);
		
		doneList.Clear();
	}
	
	/// <summary>
	/// firstSpeed_ is used raw as a per-frame lerp fraction in state 1, so 0.1 closes 10% of the
	/// remaining gap each frame.
	/// </summary>
	public void setup(Vector3 start, Vector3 target, Vector3 rotate, float speed, Pattern pat = Pattern.Target)
	{
		state = 1;
		firstTarget = boss.transform.position + boss.transform.forward * startRange;
		
		firstSpeed_ = speed;
		currentSpeed_ = 0;
		transform.position = start_ = start;
		transform.localEulerAngles = rotate;
		speed_ = speed * speedParam;
		target_ = target;
		elapse = 0;
		pattern = pat;
		collisionHandle_ = map_.CollisionDetector.issue(this);
		
		doneList.Clear();
	}
	
	public void setTarget(Vector3 target)
	{
		target_ = target;
	}
	
	public void stop()
	{
		state = 0;
		transform.position = new Vector3( -10000, -10000, 10000 );
		doneList.Clear();
	}
	
	float getTargetDegree(Transform trans , Vector3 target)
	{
		Vector3 relative = trans.InverseTransformPoint(target);
		// Gives 0 for straight ahead and positive values to the right, in degrees.
		return Mathf.Atan2(relative.x, relative.z) * Mathf.Rad2Deg;
	}

	
	void moveToTarget()
	{

		if (state == 0)
		{
			foreach (var eff in effList)
			{
				eff.forceStop();
			}
			return;
		}
		if (state == 1)
		{
			transform.position = Vector3.Lerp(transform.position, firstTarget, firstSpeed_);
			var size = Vector3.Distance(start_, transform.position);

			// With startRange 500, the phase switches after 480 units. endPos lies 5000 past the
			// target along the line to it, so the flight passes through the target.
			if (size  > startRange - 20)
			{
				var vec = target_ - transform.position;
				endPos = target_ + vec.normalized * 5000;
				state = 4;
				start_ = transform.position;
			}
		}
		else if (state == 4)
		{
			// The factor is read before it grows. With speed_ 0.0001 and param 0.00001, it is
			// 0.00011 after one frame and 0.00023 after two.
			transform.position = Vector3.Lerp(start_, endPos, currentSpeed_);
			speed_ += param;
			currentSpeed_ += speed_;
			var size = Vector3.Distance(transform.position, endPos);

			if (size < 20)
			{
				stop();
				return;
			}
		}


		// Checked after moving, so a tornado ends after 15 seconds of active time or on leaving
		// the grid.
		if ( elapse >= 15  || isMapEnd() )
		{
			stop();
			return;
		}
		elapse += Time.deltaTime;
		
		playDamageEffect();
	}

	void moveToBoss()
	{
		if (state == 0)
		{
			foreach (var eff in effList)
			{
				eff.forceStop();
			}
			return;
		}
		if (state == 1)
		{
			// Position is unchanged during state 1, so this is a three-second hover.
			if (elapse >= 3)
			{
				var vec = boss.Position - transform.position;
				// The direction points from the tornado toward the boss, offset from target_.
				endPos = target_ + vec.normalized * 5000;
				start_ = transform.position;
				state = 2;
			}
		}
		else if(state == 2)
		{
			transform.position = Vector3.Lerp(start_, endPos, currentSpeed_);
			speed_ += param * 5;
			currentSpeed_ += speed_;
			var size = Vector3.Distance(transform.position, endPos);

			if (size < 20)
			{
				stop();
				return;
			}
		}

		if ( elapse >= 15  || isMapEnd() )
		{
			stop();
			return;
		}
		elapse+=Time.deltaTime;
		
		playDamageEffect();
	}


	/// <summary>
	/// Holds the mapMonsterIds already damaged in this flight; setup and stop clear it.
	/// </summary>
	List<int> doneList = new List<int>();

		
	void onHitCallback(IPoliticTarget target, object collidedHolder)
	{
		if (target == null) {
			return;
		}
		
		// Damages only the first targetable point within the configured range, with the explosion
		// centred on the tornado.
		PoliticTargetPoint[] targetablePoints = target.findTargetablePoints((PoliticRange)damageParam_.base_.range_);
		if (targetablePoints == null || targetablePoints.Length <= 0) {
			return;
		}
		
		int PointId = targetablePoints[0].Id;

		
		damageParam_.event_.hitPosition_ = Position;
		
		Vector3 localCenter = Position;
		
		target.setAttackViewerId(attackerViewerId_);
		target.checkAttacker(this);
		target.addExplosionDamageL(PointId, damageParam_, ref localCenter);
	}
	
	/// <summary>
	/// Returns true only when damage is applied. Non-monsters, monsters already hit, shielded
	/// monsters, monsters without a damage parameter and same-side monsters are all ignored.
	/// setDamageParameter must have been called first.
	/// </summary>
	public override bool onCollided(PoliticObject other, object collidedHolder)
	{
		PoliticMonster Monster = other.GetComponent<PoliticMonster>();
		if (Monster == null)
		{
			return false;
		}
		
		if (doneList.Contains(Monster.mapMonsterId_))
		{
			return false;
		}
		
		if (Monster.IsOpenShield)
		{
			return false;
		}
		
		var target = (IPoliticTarget)Monster;
		DamageParameter param = Monster.DamageParameter;
		Side.Type atSide = damageParam_.event_.attackerSide_;
		if (param == null || atSide == param.event_.attackerSide_)
		{
			return false;
		}
		
		
		onHitCallback(target, collidedHolder);
		
		doneList.Add(Monster.mapMonsterId_);
		
		return true;
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	public void update()
	{
		switch(pattern)
		{
		case Pattern.Target:
			moveToTarget();
			break;
		case Pattern.Boss:
			moveToBoss();
			break;
		}
	}
	
}
