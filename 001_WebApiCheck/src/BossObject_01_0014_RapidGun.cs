/*
 * Fires an interval-timed gun effect. setup arms the timer and has the watcher watch a placeholder
 * target whose only point lies 700 units ahead of the transform. While IsActive is true,
 * bossUpdate fires once per interval. A shot goes off only if the nearest offense-side target is
 * within limitDistance; it spawns a muzzle effect and a second effect tied to the watcher, and
 * plays a sound.
 */
using System;
using UnityEngine;

public class BossObject_01_0014_RapidGun : BossObject_01_0014_Base
{
	private float interval_;
	private float time_;
	private float limitDistance_;

	private PoliticTargetPointWatcher targetPointWatcher_;

	public bool IsActive { get; set; }

	public void setup(float interval, float limitDistance)
	{
		targetPointWatcher_ = new PoliticTargetPointWatcher();

		interval_ = interval;
		limitDistance_ = limitDistance;
		// The first shot is due one interval after setup, and no shot fires until IsActive is set
		// true.
		time_ = Time.time + interval_;
		IsActive = false;
		
		targetPointWatcher_.watch(new Target(transform), 0);
	}

	protected override void bossUpdate()
	{
		if (!IsActive)
		{
			return;
		}
		if (time_ <= Time.time)
		{
			fire();
			// The next shot is scheduled from the current time, not from time_, so a late tick
			// pushes back every later shot instead of causing catch-up shots.
			time_ = Time.time + interval_;
		}
	}

	private void fire()
	{
		Vector3 target;
		if (BossBehaviorMecanimBase.findTargetNearest(Side.Type.Offense, transform.position, out target))
		{
			// The found position is used only for this range check; both effects are created at
			// the gun's own position.
			var distance = (target - transform.position).magnitude;
			if (distance <= limitDistance_)
			{
				Behavior.createEffect("eff_bo01_14_07", transform.position, Quaternion.identity);

				Behavior.createEffect("eff_bo01_14_11_0", transform.position, Quaternion.identity, targetPointWatcher_);
				Behavior.requestSE("nt_bat_270", 0.1f);
			}
		}
	}

	/// <summary>
	/// Damage calls return 0 and change nothing, and both point lookups return the same single
	/// point.
	/// </summary>
	public class Target : IPoliticTarget
	{
		private PoliticTargetPoint[] targetPoints;
		private int viewId;

		public Target(Transform transform)
		{
			targetPoints = new PoliticTargetPoint[] { new Point(this, 0, transform) };
		}

		public long addDamageL(int id, DamageParameter param, ref Vector3 force)
		{
			return 0;
		}

		public long addDamageL(int id, int damage, ref Vector3 force)
		{
			return 0;
		}

		public long addExplosionDamageL(int id, DamageParameter param, ref Vector3 origin, float power)
		{
			return 0;
		}

		public long addExplosionDamageL(int id, int damage, ref Vector3 origin, float power)
		{
			return 0;
		}

		public void aim(int id)
		{
		}

		public void checkAttacker(PoliticObject po)
		{
		}

		public void checkAttacker(int summonUserId, int slotId, int mapMonsterId, bool isDragonAtk)
		{
		}

		public PoliticTargetPoint[] findTargetablePoints(PoliticRange range)
		{
			return targetPoints;
		}

		public int getAttackViewerId()
		{
			return viewId;
		}

		public void setAttackViewerId(int id)
		{
			viewId = id;
		}

		public PoliticTargetPoint[] getTargetPoints()
		{
			return targetPoints;
		}

		public class Point : PoliticTargetPoint
		{
			private Transform node_;

			public Point(IPoliticTarget parent, int id, Transform tr) : base(parent, id)
			{
				node_ = tr;
			}

			public Point(IPoliticTarget parent, int id, string name, Transform tr) : base(parent, id, name)
			{
				node_ = tr;
			}

			public override Vector3 WorldPosition
			{
				get
				{
					// The point follows the node's current rotation, staying 700 units along its
					// forward; values assigned through the setter are discarded.
					return node_.position + node_.forward * 700f;
				}

				set
				{

				}
			}
		}
	}
}
