/*
 * Turns a circle on the ground into a jump zone for a fixed number of frames. On registration
 * prepare counts each live wall lying wholly inside the circle, updates its path cost and asks for
 * new paths; dispose undoes the same walls. Each monster inside that is neither a jumper nor a
 * flier gets one ExtraJumperCondition per territory. evaluate returns false, so other territories
 * still see the monster as unclaimed.
 */
using System.Collections.Generic;
using UnityEngine;

public class JumpMagicTerritory : TerritoryBase
{
	public JumpMagicTerritory( Vector3 position, float radius, int duration )
	{
		position_	= position;
		radius_	= radius;
		frame_		= duration;
		Buildings	= new List< PoliticBuilding >();
	}

	private List< PoliticBuilding > Buildings { get; set; }

	private float getHorizontalDistance( Vector3 position )
	{
		Vector3 testVector	= position - position_;
		testVector.y		= 0.0f;
		
		return testVector.magnitude;
	}

	// 座標が範囲内にあるか
	public override bool intrusion( Vector3 position )
	{
		float distance = getHorizontalDistance( position );

		// 半径chk
		if( distance > radius_ )
		{
			return false;
		}
		
		return true;
	}

	// 移動対象を判定
	protected override bool evaluate( CommonMonster monster, bool exclusion )
	{
		if( monster.IsJumper )	return false;
		
		if( monster.IsFlying )	return false;

		// 座標をチェック
		if( !intrusion( monster.Position ) )
		{
			return false;
		}

		if( !monster.ExtraJumperConditionData.isContained( this ) )
		{
			monster.Buffs.register( new ExtraJumperCondition( monster, monster.ExtraJumperConditionData, this ) );
		}

		return false;
	}

	// 活動判定 ( 魔法が生きているか？ ) 
	protected override bool isAvailable()
	{
		// With duration 3, update takes frame_ from 3 down to -1 over four calls, and then the
		// manager invalidates it. The magic therefore lasts duration + 1 frames.
		return frame_ >= 0;
	}
	
	// フレームアップデート処理 ( センサーと魔法時間を更新 )
	protected override void update()
	{
		--frame_;
	}

	// フレームアップデート処理 ( 規定の状態では何もしない )
	protected override void postUpdate()
	{
	}

	// 拡張跳び越え設置用処理
	protected override void prepare()
	{
		foreach( PoliticBuilding building in BattleShare.Map.BuildingManager.Buildings )
		{
			if( !building.IsCategoryWall ) continue;
			if( building.IsDead ) continue;

			if( getHorizontalDistance( building.Position ) + building.getTargetPoint().Radius <= radius_ )
			{
				PoliticBuildingWall wall = building.Wall;
				wall.JumpMagicTerritoryData.Count += 1;
				BattleShare.Map.MonsterManager.PathFinderManager.updateWallHp( building );
				Buildings.Add( building );
			}
		}

		// リトレース要求
		BattleShare.Map.MonsterManager.notifyRetracePath();
	}

	// 破棄処理
	protected override void dispose()
	{
		foreach( PoliticBuilding building in Buildings )
		{
			PoliticBuildingWall wall = building.Wall;

			if( wall != null )
			{
				wall.JumpMagicTerritoryData.Count -= 1;
			}

			BattleShare.Map.MonsterManager.PathFinderManager.updateWallHp( building );
		}

		Buildings.Clear();

		BattleShare.Map.MonsterManager.notifyRetracePath();
	}

	/// <summary>
	/// Count is a per-wall counter rather than a flag, so overlapping territories stack. The wall
	/// stays affected until every one of them has disposed.
	/// </summary>
	public class Data
	{
		public Data()
		{
			Count = 0;
		}

		public int Count { get; set; }
		
		public bool isAvailable { get { return Count > 0; } }
	}

	// データ
	private	Vector3		position_;	// 中央位置	
	private float		radius_;	// 半径
	private int			frame_;		// 有効時間
}
