/*
 * Defines a flat cone from a vortex point, measured on the ground plane. A monster inside it that
 * can be knocked back and is not already claimed is handed to its vacuum state.
 */
using UnityEngine;

public class InhalationTerritory : TerritoryBase
{
	public InhalationTerritory( Vector3 vortexPosition, Vector3 direction, float radius, float angle )
	{
		vortexPosition_ = vortexPosition;
		direction_ = direction.normalized;
		radius_ = radius;
		angle_ = angle;
	}

	// 座標が範囲内にあるか
	public override bool intrusion( Vector3 position )
	{
		// y軸は除外 平面のみ
		Vector3 testVector = position - vortexPosition_;
		testVector.y = 0;

		float distance = testVector.magnitude;

		// 半径chk
		if( distance > radius_ )
		{
			return false;
		}

		// 角度chk
		float cos = Vector3.Dot( direction_, testVector / distance );
		
		// angle_ is the half-angle in degrees, so with 30 the cosine must reach about 0.866. A
		// point exactly at the centre gives 0/0 = NaN, the comparison fails, and the point counts
		// as inside.
		if( cos < Mathf.Cos( angle_ * Mathf.PI / 180.0f ) )
		{
			return false;
		}

		return true;
	}

	// 移動対象を判定
	protected override bool evaluate( CommonMonster monster, bool exclusion )
	{
		// lhs_monster::CommonMonster monster: 評価を行う対象
		// lhs_exclusion::bool exclusion: 既に他territoryに支配されているためtrueになる

		// 被支配状態なら何もしない
		if( exclusion )	
		{
			// 衝突されたらそちらが優先されちゃうのね
			return false;
		}

		if( !monster.isEnabledKnockBack() )
		{
			return false;
		}

		if( !intrusion( monster.Position ) )
		{
			return false;
		}

		// モンスター掌握開始
		monster.VacuumState.setParameter( vortexPosition_, this );
		// Returning true tells the manager the monster is claimed, so later territories see
		// exclusion.
		monster.changeVacuumState();

		// 状態を書き換えたので後続territoryからの支配許可はありえない
		return true;
	}

	// 活動判定 (季節)
	protected override bool isAvailable()
	{
		return true;
	}

	// フレームアップデート処理 ( 規定の状態では何もしない )
	protected override void update()
	{
	}

	// フレームアップデート処理 ( 規定の状態では何もしない )
	protected override void postUpdate()
	{
	}

	// データ
	private Vector3		vortexPosition_;	// 中央位置	
	private	Vector3		direction_;			// 向き
	private float		radius_;			// 半径
	private float		angle_;				// 角度
}
