/*
 * Gives map areas a life cycle and decides which area acts on a monster. Manager.register runs
 * prepare before marking the area valid, and invalidate runs dispose only once, while the area is
 * still valid. update and postUpdate run the hook of each valid, available area. They then
 * invalidate any area that has become unavailable and drop invalid ones from the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class TerritoryBase
{
	public TerritoryBase()
	{
		Validation	= false;
	}

	public bool	Validation { get; private set; }

	// 有効判定
	public bool isValid()
	{
		return Validation;
	}

	public virtual bool intrusion( Vector3 position )
	{ 
		return false; 
	}
	
	// 移動対象を判定
	protected virtual bool evaluate( CommonMonster monster, bool exclusion )
	{
		// lhs_monster::CommonMonster monster: 評価を行う対象
		// lhs_exclusion::bool exclusion: 既に他territoryに支配されているためtrueになる
		return false;
	}

	// 活動判定 (季節)
	protected virtual bool isAvailable()
	{
		return true;
	}
	
	// フレームアップデート処理 ( 規定の状態では何もしない )
	protected virtual void update()
	{
	}
	
	// フレームアップデート処理 ( 規定の状態では何もしない )
	protected virtual void postUpdate()
	{
	}

	// セットアップ ( 規定の状態では何もしない )
	protected virtual void prepare()
	{
	}

	// 破棄処理 ( 規定の状態では何もしない )
	protected virtual void dispose()
	{
	}

	// 無効化要求
	public void invalidate()
	{
		if( Validation )
		{
			dispose();
			Validation = false;
		}
	}

	// --------------------------------------------
	// manager

	public class Manager
	{
		public Manager()
		{
			territories_ = new List< TerritoryBase >();
		}

		// touroku
		public void register( TerritoryBase obj )
		{
			obj.prepare();
			
			territories_.Add( obj );
			obj.Validation = true;
		}

		// 無効化された奴を掃除
		public void cleanup()
		{
			
			// Removing only after the loop avoids changing the list while it is being walked.
			territories_.RemoveAll( obj => !obj.Validation );
		}

		// 範囲内に入ったモンスターは開放させる
		public bool evaluate( CommonMonster monster )
		{
			bool lexclusion = false;

			foreach( TerritoryBase obj in territories_ )
			{
				if( obj.Validation && obj.isAvailable() )
				{
					// Areas see each other's claims in registration order: once one returns true,
					// every later one gets exclusion true, so earlier registration wins. The
					// result tells whether any area claimed the monster.
					lexclusion |= obj.evaluate( monster, lexclusion );
				}
			}

			return lexclusion;
		}

		// 通常フレーム更新
		public void update()
		{
			foreach( TerritoryBase obj in territories_ )
			{
				if( obj.Validation && obj.isAvailable() )
				{
					obj.update();
				}

				// その他の理由で有効ではなくなった場合
				if( obj.Validation && !obj.isAvailable() )
				{
					obj.invalidate();
				}
			}

			// 後処理
			cleanup();
		}


		// モンスター評価後のフレーム更新
		public void postUpdate()
		{
			foreach( TerritoryBase obj in territories_ )
			{
				if( obj.Validation && obj.isAvailable() )
				{
					obj.postUpdate();
				}
				
				// その他の理由で有効ではなくなった場合
				if( obj.Validation && !obj.isAvailable() )
				{
					obj.invalidate();
				}
			}
			
			// 後処理
			cleanup();
		}

		// 強制中止
		private void invalidateAll()
		{
			foreach( TerritoryBase obj in territories_ )
			{
				obj.invalidate();
			}
		}
		
		// 全データ消去
		public void clear()
		{
			// Invalidating first lets every valid area run dispose before the list is emptied.
			invalidateAll();
			territories_.Clear();
		}

		private List< TerritoryBase > territories_;
	}
}
