using UnityEngine;

// An object that lives on the town map (building, unit, effect, gauge): position, side, HP, damage data and who last attacked it.
public class PoliticObject : MonoBehaviour
{
	private Transform transform_;

	public Side.Type side_;
	public long hpL_;
	public long maxHpL_;
	public DamageParameter damageParameter_;

	public int attackerViewerId_;

	public bool IsDragonAtk { get; set; }
	public int AttackSummonUserId { get; set; }
	public int AttackSlotId { get; set; }
	public int AttackMapMonsterId { get; set; }

	// Caches the transform; derived classes call it from Awake.
	public void init()
	{
		transform_ = transform;
		AttackSlotId = -1;
		AttackMapMonsterId = -1;
	}

	private Transform CachedTransform
	{
		get
		{
			if (transform_ == null)
			{
				transform_ = transform;
			}
			return transform_;
		}
	}

	public virtual Vector3 Position
	{
		get { return CachedTransform.position; }
		set { CachedTransform.position = value; }
	}

	public Quaternion Rotation
	{
		get { return CachedTransform.rotation; }
		set { CachedTransform.rotation = value; }
	}

	public Side.Type SideType
	{
		get { return side_; }
		set { side_ = value; }
	}

	public Side.Type OtherSideType
	{
		get { return Side.getOpposite(side_); }
	}

	public DamageParameter DamageParameter
	{
		get { return damageParameter_; }
		set { damageParameter_ = value; }
	}

	public long HpL
	{
		get { return hpL_; }
		set { hpL_ = value; }
	}

	public long MaxHpL
	{
		get { return maxHpL_; }
		set { maxHpL_ = value; }
	}

	public bool IsDead
	{
		get { return hpL_ <= 0L; }
	}

	public bool IsHpFull
	{
		get { return hpL_ >= maxHpL_; }
	}

	// Records po as the attacker: a monster is the attacker itself, anything else passes on the attacker it carries.
	public void loadAttackObject(PoliticObject po)
	{
		if (po == null)
		{
			return;
		}
		PoliticMonster monster = po as PoliticMonster;
		if (monster != null)
		{
			AttackSummonUserId = monster.summonUserId_;
			AttackSlotId = monster.slotId_;
			AttackMapMonsterId = monster.mapMonsterId_;
			return;
		}
		AttackSummonUserId = po.AttackSummonUserId;
		AttackSlotId = po.AttackSlotId;
		AttackMapMonsterId = po.AttackMapMonsterId;
	}

	// Called by the map's collision detector when other touches this; true when the hit is taken.
	public virtual bool onCollided(PoliticObject other, object collidedHolder)
	{
		return false;
	}
}
