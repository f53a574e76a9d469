using System.Collections.Generic;
using UnityEngine;

// One aimable point of a target (a building, a unit, a boss part): its owner, index, range, HP and position.
public class PoliticTargetPoint
{
	// Every point made on the map gets the next number; a new map starts again at 0.
	private static int mapIdCount_g;

	private readonly int mapId_;
	private readonly string name_;
	private readonly List<PoliticTargetPointWatcher> watchers_ = new List<PoliticTargetPointWatcher>();

	public DamageParameter.HitParameter hit_;

	public PoliticTargetPoint(IPoliticTarget parent, int id) : this(parent, id, string.Empty)
	{
	}

	public PoliticTargetPoint(IPoliticTarget parent, int id, string name)
	{
		Parent = parent;
		Id = id;
		name_ = name;
		mapId_ = mapIdCount_g++;
		Range = PoliticRange.Both;
		IsActive = true;
	}

	public static void resetMapIdCount()
	{
		mapIdCount_g = 0;
	}

	public IPoliticTarget Parent { get; private set; }
	public int Id { get; private set; }
	public PoliticRange Range { get; set; }
	public float Radius { get; set; }
	public bool IsActive { get; set; }
	public long HpL { get; set; }
	public long MaxHpL { get; set; }

	public bool IsDead
	{
		get { return HpL <= 0L; }
	}

	public bool IsHpFull
	{
		get { return HpL >= MaxHpL; }
	}

	public virtual Vector3 LocalPosition { get; set; }
	public virtual Vector3 WorldPosition { get; set; }

	public virtual void update()
	{
	}

	// Takes damage off the point's HP (kept within 0..MaxHpL) and returns what is left.
	public virtual long addDamageL(int damage, bool visibleDamage = true)
	{
		long hp = HpL - damage;
		if (hp < 0L)
		{
			hp = 0L;
		}
		if (MaxHpL > 0L && hp > MaxHpL)
		{
			hp = MaxHpL;
		}
		HpL = hp;
		return HpL;
	}

	internal void addWatcher(PoliticTargetPointWatcher watcher)
	{
		if (!watchers_.Contains(watcher))
		{
			watchers_.Add(watcher);
		}
	}

	internal void removeWatcher(PoliticTargetPointWatcher watcher)
	{
		watchers_.Remove(watcher);
	}

	// The point leaves the map: every watcher lets go of it.
	public void removeWatchers()
	{
		for (int i = watchers_.Count - 1; i >= 0; i--)
		{
			watchers_[i].lose(this);
		}
		watchers_.Clear();
	}
}
