using System.Collections.Generic;
using UnityEngine;

// A worker of a labor house (or a monster shown walking in the monster maker's screen): walks to the building it builds, works there, and walks back around its house.
public class PoliticLabor : PoliticCharacter
{
	private const string laborMonsterId_g = "chr2_001_01";

	private static int instanceCounter_g;

	private PoliticBuildingLaborHouse house_;
	private int id_;
	private string monsterId_;
	private readonly Queue<Vector3> route_ = new Queue<Vector3>();
	private string arrivalSe_;

	public bool IsRenderShadow { get; set; }

	// No walk is queued or running.
	public bool IsEmptyState
	{
		get { return route_.Count == 0 && tl_.IsEmpty; }
	}

	public static PoliticLabor createInstance(PoliticBuildingLaborHouse house)
	{
		PoliticLabor labor = new GameObject(typeof(PoliticLabor).Name + (++instanceCounter_g)).AddComponent<PoliticLabor>();
		labor.house_ = house;
		return labor;
	}

	// A point just outside the building's no-pass rect, at a random spot of its front corner.
	public static Vector3 getTargetPosition(PoliticBuilding building)
	{
		Rect rect = building.WorldNoPassRectXZ;
		Vector3 pos = building.Position;
		pos.x += rect.width * Random.Range(0.75f, 1.0f) + 1.0f;
		pos.z += rect.width * Random.Range(0.75f, 1.0f) + 1.0f;
		return pos;
	}

	void Awake()
	{
		init();
	}

	public void setup(int id)
	{
		setup(id, laborMonsterId_g);
	}

	public void setup(int id, string monsterId)
	{
		id_ = id;
		monsterId_ = monsterId;
		MonsterTableAccessor table = Singleton<MonsterTableAccessor>.Instance;
		moveSpeed_ = table.getMove_speed(monsterId) * Time.fixedDeltaTime;
		DefaultScale = table.getMapScale(monsterId);
		DefaultAirHeight = table.getAirHeight(monsterId);
		range_ = PoliticRange.Ground;
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if (map != null)
		{
			model_.setup(map.ModelBinder, table.getMapImage(monsterId));
		}
		model_.Scale = Vector3.one * DefaultScale;
		model_.AnimationId = 0;
		if (house_ != null)
		{
			Position = house_.Building.Position + Vector3.up * DefaultAirHeight;
		}
		IsRenderShadow = true;
		setAnimation(idlePtns_g);
	}

	public override void update()
	{
		base.update();
		tl_.step();
		if (!tl_.IsEmpty || route_.Count == 0)
		{
			return;
		}
		float speed = moveSpeed_;
		while (speed > 0f && route_.Count > 0)
		{
			float moved = run(route_.Peek(), speed);
			if (moved == 0f)
			{
				route_.Dequeue();
				if (route_.Count == 0)
				{
					onArrived();
				}
				continue;
			}
			speed -= moved;
		}
		updateAnimation();
	}

	public override void clear()
	{
		route_.Clear();
		arrivalSe_ = null;
		base.clear();
	}

	public override void notifyEndOfBattle()
	{
		route_.Clear();
		tl_.clear();
		setAnimation(idlePtns_g);
	}

	private void walkTo(Vector3 target)
	{
		route_.Clear();
		tl_.clear();
		target.y = Position.y;
		route_.Enqueue(target);
		setAnimation(movePtns_g);
	}

	private void onArrived()
	{
		setAnimation(standPtns_g);
		if (!string.IsNullOrEmpty(arrivalSe_))
		{
			PoliticUtil.playSound(arrivalSe_);
			arrivalSe_ = null;
		}
	}

	private Vector3 HomePosition
	{
		get { return house_ != null ? getTargetPosition(house_.Building) : Position; }
	}

	public void commandWalkAround()
	{
		walkTo(HomePosition);
	}

	public void commandWalkAround(Vector3 target)
	{
		walkTo(target);
	}

	// Each labor waits a little, then walks to its own spot around the house.
	public void commandSpreadAround()
	{
		Vector3 target = HomePosition;
		walkTo(target);
		tl_.delay(PoliticUtil.sec2FFrame(Random.Range(0f, 0.5f)) + id_);
	}

	// Walks to the building the house works on.
	public void commandBuild()
	{
		if (house_ != null && house_.HasTarget && house_.TargetBuilding != null)
		{
			walkTo(getTargetPosition(house_.TargetBuilding));
		}
	}

	// Stands at the building the house works on at once.
	public void commandBuildImmediately()
	{
		if (house_ != null && house_.HasTarget && house_.TargetBuilding != null)
		{
			route_.Clear();
			Vector3 pos = getTargetPosition(house_.TargetBuilding);
			pos.y = Position.y;
			Position = pos;
			setAnimation(standPtns_g);
		}
	}

	// The work is done: back home.
	public void commandCompleteBuild()
	{
		walkTo(HomePosition);
	}

	// Jumps in at from and walks into the maker at to; seStart plays now, seEnd on arrival.
	public void commandMonsterEffInMove(Vector3 from, Vector3 to, string seStart, string seEnd)
	{
		Position = from + Vector3.up * DefaultAirHeight;
		walkTo(to + Vector3.up * DefaultAirHeight);
		if (!string.IsNullOrEmpty(seStart))
		{
			PoliticUtil.playSound(seStart);
		}
		arrivalSe_ = seEnd;
	}

	// Walks out of the maker from from to to.
	public void commandMonsterEffOutMove(Vector3 from, Vector3 to)
	{
		Position = from + Vector3.up * DefaultAirHeight;
		walkTo(to + Vector3.up * DefaultAirHeight);
	}

	// Another edit map was opened: the labor goes back around its house.
	public void onMapChanged()
	{
		route_.Clear();
		tl_.clear();
		Vector3 pos = HomePosition;
		pos.y = DefaultAirHeight;
		Position = pos;
		setAnimation(idlePtns_g);
	}

	// The town sent out its units: labors stop where they are.
	public void onSortied()
	{
		route_.Clear();
		tl_.clear();
		setAnimation(standPtns_g);
	}
}
