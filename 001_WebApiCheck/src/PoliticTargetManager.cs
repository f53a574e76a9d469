/*
 * Holds one parent's target points alongside a sights array, where a sight is tied to the target
 * with the same index. update turns local positions into world positions for living points when
 * the pose changes. The query methods filter points by activity, death and range flags. aim and
 * showTargetSight borrow sights from the map's SightManager only when first needed, and clear
 * hands them back. After clear, Count reports 0 and the methods that check for null return early.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PoliticTargetManager
{
	/// <summary>
	/// A shared zero-length result returned instead of allocating a new array; every caller gets
	/// the same instance.
	/// </summary>
	private static PoliticTargetPoint[] emptyTargets_g = new PoliticTargetPoint[0];

	private PoliticTargetPoint[] targets_;

	private PoliticSight[] sights_;

	private Quaternion rotation_;

	private Vector3 translation_;

	/// <summary>
	/// Each point is given its own index as its id. Sight slots stay null until a sight is first
	/// requested.
	/// </summary>
	public PoliticTargetManager(IPoliticTarget parent, int count)
	{
		this.targets_ = new PoliticTargetPoint[count];
		this.sights_ = new PoliticSight[count];
		for (int i = 0; i < count; i++)
		{
			this.targets_[i] = new PoliticTargetPoint(parent, i);
		}
	}

	/// <summary>
	/// Each existing sight is stopped and then returned to the map's SightManager before the arrays
	/// are dropped.
	/// </summary>
	public void clear()
	{
		if (this.sights_ != null)
		{
			PoliticSightManager sightManager = ServiceLocator<PoliticMap>.Instance.SightManager;
			for (int i = this.sights_.Length - 1; i >= 0; i--)
			{
				if (this.sights_[i] != null)
				{
					this.sights_[i].stop();
					sightManager.freeSightInstance(this.sights_[i]);
				}
			}
			this.sights_ = null;
		}
		if (this.targets_ != null)
		{
			for (int j = this.targets_.Length - 1; j >= 0; j--)
			{
				if (this.targets_[j] != null)
				{
					this.targets_[j] = null;
				}
			}
			this.targets_ = null;
		}
	}

	/// <summary>
	/// Returns early when the pose is unchanged. Dead points keep their last world position.
	/// </summary>
	public void update(Quaternion rotation, Vector3 translation)
	{
		if (this.rotation_ == rotation && this.translation_ == translation)
		{
			return;
		}
		this.rotation_ = rotation;
		this.translation_ = translation;
		if (this.targets_ == null)
		{
			return;
		}
		for (int i = this.targets_.Length - 1; i >= 0; i--)
		{
			PoliticTargetPoint politicTargetPoint = this.targets_[i];
			if (!politicTargetPoint.IsDead)
			{
				politicTargetPoint.WorldPosition = rotation * politicTargetPoint.LocalPosition + translation;
			}
		}
	}

	public void updateNode()
	{
		if (this.targets_ == null)
		{
			return;
		}
		for (int i = 0; i < this.targets_.Length; i++)
		{
			this.targets_[i].update();
		}
	}

	public void activateAll(bool activity)
	{
		if (this.targets_ == null)
		{
			return;
		}
		for (int i = this.targets_.Length - 1; i >= 0; i--)
		{
			this.targets_[i].IsActive = activity;
		}
	}

	public void dieAll()
	{
		if (this.targets_ == null)
		{
			return;
		}
		for (int i = this.targets_.Length - 1; i >= 0; i--)
		{
			this.targets_[i].HpL = 0L;
		}
	}

	public void removeWatchersAll()
	{
		if (this.targets_ == null)
		{
			return;
		}
		for (int i = this.targets_.Length - 1; i >= 0; i--)
		{
			this.targets_[i].removeWatchers();
		}
	}

	public int Count
	{
		get
		{
			return (this.targets_ != null) ? this.targets_.Length : 0;
		}
	}

	public PoliticTargetPoint[] TargetPoints
	{
		get
		{
			return this.targets_;
		}
	}

	/// <summary>
	/// Both damage methods pass the damage to the point at index id with true and return that
	/// point's long result.
	/// </summary>
	public long addDamageL(int id, int damage, ref Vector3 force)
	{
		return this.targets_[id].addDamageL(damage, true);
	}

	public long addExplosionDamageL(int id, int damage, ref Vector3 origin, float power)
	{
		return this.targets_[id].addDamageL(damage, true);
	}

	/// <summary>
	/// ignoreActivity skips the active check. Range is tested as flags, so sharing any bit with
	/// range qualifies. With one target, the internal array itself is returned; with several, a new
	/// array is built in reverse index order.
	/// </summary>
	public PoliticTargetPoint[] findTargetablePoints(PoliticRange range, bool ignoreActivity)
	{
		if (this.targets_.Length <= 0)
		{
			return PoliticTargetManager.emptyTargets_g;
		}
		if (this.targets_.Length == 1)
		{
			if (!ignoreActivity && !this.targets_[0].IsActive)
			{
				return PoliticTargetManager.emptyTargets_g;
			}
			if (this.targets_[0].IsDead)
			{
				return PoliticTargetManager.emptyTargets_g;
			}
			if ((this.targets_[0].Range & range) == PoliticRange.NONE)
			{
				return PoliticTargetManager.emptyTargets_g;
			}
			return this.targets_;
		}
		else
		{
			List<PoliticTargetPoint> list = new List<PoliticTargetPoint>();
			for (int i = this.targets_.Length - 1; i >= 0; i--)
			{
				PoliticTargetPoint politicTargetPoint = this.targets_[i];
				if (ignoreActivity || politicTargetPoint.IsActive)
				{
					if (!politicTargetPoint.IsDead)
					{
						if ((politicTargetPoint.Range & range) != PoliticRange.NONE)
						{
							list.Add(politicTargetPoint);
						}
					}
				}
			}
			return list.ToArray();
		}
	}

	public PoliticTargetPoint[] findTargetablePoints(PoliticRange range)
	{
		return this.findTargetablePoints(range, false);
	}

	public PoliticTargetPoint[] getEmptyTargetPoints()
	{
		return PoliticTargetManager.emptyTargets_g;
	}

	/// <summary>
	/// Applies the same rules as findTargetablePoints, except that every active point is included
	/// whatever its range.
	/// </summary>
	public PoliticTargetPoint[] getLivingTargetPoints()
	{
		if (this.targets_.Length <= 0)
		{
			return PoliticTargetManager.emptyTargets_g;
		}
		if (this.targets_.Length == 1)
		{
			if (!this.targets_[0].IsActive)
			{
				return PoliticTargetManager.emptyTargets_g;
			}
			if (this.targets_[0].IsDead)
			{
				return PoliticTargetManager.emptyTargets_g;
			}
			return this.targets_;
		}
		else
		{
			List<PoliticTargetPoint> list = new List<PoliticTargetPoint>();
			for (int i = this.targets_.Length - 1; i >= 0; i--)
			{
				PoliticTargetPoint politicTargetPoint = this.targets_[i];
				if (politicTargetPoint.IsActive)
				{
					if (!politicTargetPoint.IsDead)
					{
						list.Add(politicTargetPoint);
					}
				}
			}
			return list.ToArray();
		}
	}

	public PoliticTargetPoint[] getTargetPoints()
	{
		return this.targets_;
	}

	/// <summary>
	/// id must be a valid index into both arrays. A sight is fetched and initialised once, then
	/// restarted at the point's current world position on each call; dead points are skipped.
	/// </summary>
	public void aim(int id)
	{
		PoliticTargetPoint politicTargetPoint = this.targets_[id];
		if (politicTargetPoint.IsDead)
		{
			return;
		}
		if (this.sights_[id] == null)
		{
			this.sights_[id] = ServiceLocator<PoliticMap>.Instance.SightManager.getSightInstance();
			this.sights_[id].init();
		}
		this.sights_[id].start(politicTargetPoint.WorldPosition);
	}

	/// <summary>
	/// aim and showTargetSight index sights_ by target id, so addTargetSight keeps the two arrays
	/// the same length after this grows targets_ by one.
	/// </summary>
	public void addTargetPoint(PoliticTargetPoint point)
	{
		PoliticTargetPoint[] array = new PoliticTargetPoint[this.targets_.Length + 1];
		for (int i = 0; i < this.targets_.Length; i++)
		{
			array[i] = this.targets_[i];
		}
		array[this.targets_.Length] = point;
		this.targets_ = array;
	}

	public void addTargetSight(PoliticTargetPoint point)
	{
		PoliticSight[] array = new PoliticSight[this.sights_.Length + 1];
		for (int i = 0; i < this.sights_.Length; i++)
		{
			array[i] = this.sights_[i];
		}
		array[this.sights_.Length] = null;
		this.sights_ = array;
	}

	/// <summary>
	/// Checks the bounds against sights_, but unlike aim it does not skip dead points.
	/// </summary>
	public void showTargetSight(int targetId)
	{
		if (0 <= targetId && targetId < this.sights_.Length)
		{
			if (this.sights_[targetId] == null)
			{
				this.sights_[targetId] = ServiceLocator<PoliticMap>.Instance.SightManager.getSightInstance();
				this.sights_[targetId].init();
			}
			this.sights_[targetId].start(this.TargetPoints[targetId].WorldPosition);
		}
	}

	public void setHp(long setHp, long setMaxHp)
	{
		for (int i = 0; i < this.TargetPoints.Length; i++)
		{
			this.TargetPoints[i].HpL = setHp;
			this.TargetPoints[i].MaxHpL = setMaxHp;
		}
	}

	/// <summary>
	/// Clamps each point to its own MaxHpL, so 500 against a max of 300 stores 300.
	/// </summary>
	public void setHp(long setHp)
	{
		for (int i = 0; i < this.TargetPoints.Length; i++)
		{
			this.TargetPoints[i].HpL = setHp;
			if (this.TargetPoints[i].HpL > this.TargetPoints[i].MaxHpL)
			{
				this.TargetPoints[i].HpL = this.TargetPoints[i].MaxHpL;
			}
		}
	}

	/// <summary>
	/// Only the point at index 0 is changed.
	/// </summary>
	public void setCoreHp(long setHp, long setMaxHp)
	{
		this.TargetPoints[0].HpL = setHp;
		this.TargetPoints[0].MaxHpL = setMaxHp;
	}
}
