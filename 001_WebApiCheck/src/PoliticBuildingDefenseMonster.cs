/*
 * Holds a building's stock of defence monsters loaded from a hash and spawns them one at a time
 * near the building front. loadByHash sets the monster status and the remaining and maximum
 * counts. spawn spends one unit and logs a defense monster at the first passable grid cell around
 * that point. beforeFire and fired pace spawning by operator frame and a running spawn count.
 */
using UnityEngine;
using System;

public class PoliticBuildingDefenseMonster
{
    public int RemainUnitCount { get; private set; }
	public int RemainUnitMax { get; private set; }

	private PoliticBuilding Building { get; set; }
	private PoliticMonster.Belong Belong { get; set; }
	
	public summonMonsterStatus MonsterStatus { get; private set; }

	public void setup( PoliticBuilding building, PoliticMonster.Belong belong )
	{
		Building = building;
		Belong = belong;

		RemainUnitCount = 0;
		RemainUnitMax = RemainUnitCount;
		MonsterStatus = null;
        beforeSpawnFrame_ = 0;
        spawnNum_ = 0;
	}

	private HashAccessor ha_;
	
	public void loadByHash( HashAccessor ha )
	{
		ha_ = ha;
		if( null == ha )
		{
			MonsterStatus = null;
			RemainUnitCount = 0;
			RemainUnitMax = 0;
			return;
		}
		
		MonsterStatus = new summonMonsterStatus();
		double rate = ha.getDouble( summonMonsterStatus.paramRateKey_g, 0 );
		// The rate defaults to 0 when the hash lacks its key.
		MonsterStatus.setup( ha.getHash( "monster_data" ), rate, 0 );
		RemainUnitCount = ha_.getInt( "remain_unit" );
		RemainUnitMax = RemainUnitCount;
	}
	
	public String ViewerId
	{
		get
		{
			if( null == ha_ )
			{
				return null;
			}
			return ha_.getString( "viewer_id" );
		}
	}

	public bool IsEmpty { get { return RemainUnitCount <= 0; } }

    int beforeSpawnFrame_ = 0;
    int spawnNum_ = 0;

	public void spawn()
	{
        if (IsEmpty) { return; }

        --RemainUnitCount;
        string id = MonsterStatus.MonsterId;
        // The spawn point is a fixed x offset from the building's front position.
        Vector3 pos = Building.getFrontPosition() + new Vector3(-15.086589f, 0, 0);

        PoliticMap pm = ServiceLocator<PoliticMap>.Instance;
		PoliticBattleMonsterOperator ope = pm.Battle.MonsterOperator;
        Vector2 gridPos = pm.Field.PassingGrid.getWorldToGridPositionSafe(pos);

        // Tries the round offsets in order and takes the first passable cell; if none is passable,
        // the unadjusted cell is used.
        for (int i = 0; i < PoliticBattleMonsterOperator.RoundOffsetArray.Length; ++i)
        {
            var tmpGridPos = gridPos + PoliticBattleMonsterOperator.RoundOffsetArray[i];

            if (pm.Field.PassingGrid.isPassable(tmpGridPos))
            {
                gridPos = tmpGridPos;
                break;
            }
        }

        DamageParameter param = MonsterStatus.DamageParameter;
        if (param == null)
        {
            param = DamageParameter.createFromMonster(id) ;
        }
		param.event_.belong_ = Belong;

		// Replays do not write this log.
		if (!ServiceLocator<PoliticMap>.Instance.IsModeReplay)
		{
			ope.addDefenseMonsterLog(
				id,								// ユニット名
                MonsterStatus.Level,
				param,		// ダメージパラメーター
				Belong,
				ref gridPos,// グリッド位置
                MonsterStatus.Skills,
                Building.MapShortId
			);
		}
    }

    public bool beforeFire()
    {
        var battle = PoliticMap.Instance.Battle;
        if (battle != null)
        {
            var clan = Building.brain_ as PoliticBrains.ClanGate;
            if (clan != null)
            {
                var ope = clan.ope_;
                if (ope != null)
                {
                    // Blocks a spawn in the same frame as the last one or an earlier frame. It
                    // also blocks once remaining plus spawned reaches the maximum: max 5,
                    // remaining 3, spawned 1 allows it, but remaining 4, spawned 1 does not.
                    if (ope.FrameCount <= beforeSpawnFrame_ || RemainUnitMax <= RemainUnitCount + spawnNum_) return false;
                }
            }
        }

        return true;
    }

    public void fired()
    {
        var battle = PoliticMap.Instance.Battle;
        if (battle != null)
        {
            var ope = PoliticMap.Instance.Battle.MonsterOperator;
            if (ope != null)
            {
                // The frame is taken from the battle's monster operator, while beforeFire compares
                // against the clan gate's operator frame.
                beforeSpawnFrame_ = ope.FrameCount;
                ++spawnNum_;
            }
        }

    }
}
