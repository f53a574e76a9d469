/*
 * Remembers the last two grid positions placed and predicts the next cell. The direction from the
 * older position to the newer one, scaled by the item size, gives the guess. On the first push, a
 * virtual previous position is mirrored away from the map centre, so the first guess heads back
 * toward the centre, and a blocked guess is rotated by 90°. isAllObstacles stays true only while
 * every pushed item is an obstacle.
 */
namespace PoliticMapEditModules
{
	using UnityEngine;
	
	public class BuildHistory
	{
		public bool isAllObstacles{ get; private set; }
		
		public BuildHistory()
		{
			poses_ = new Vector2[ 2 ];
			this.clear();
		}
		
		private Vector2[] poses_;
		private int pushCount_;
		public int PushCount { get{ return pushCount_; } }
		
		public void clear()
		{
			this.pushCount_ = 0;
			this.isAllObstacles = true;
		}
		
		public Vector2 NextPos { get; private set; }
		
		public void push( Rect gridRect, bool isObstacle = false )
		{
			var nowGridRect = new Vector2( gridRect.x, gridRect.y );
			var gridSize    = new Vector2( gridRect.width, gridRect.height );
			
			if( 0 == this.pushCount_ )
			{
				var gridNumXY = ServiceLocator<PoliticMap>.Instance.Field.MainGrid;
				// The cell counts are integers, so the division rounds down.
				var midPos = new Vector2( gridNumXY.CellNumX / 2, gridNumXY.CellNumY / 2 );
				// For example, with the centre at (10,10) and the first rect at (12,10), the fake
				// previous position is (14,10). The direction is then the difference (12,10) -
				// (14,10) = (-2,0).
				arrayPush( this.poses_, nowGridRect + ( nowGridRect - midPos ) );
				arrayPush( this.poses_, nowGridRect );
			}
			else
			{
				arrayPush( this.poses_, nowGridRect );
			}
			this.updateNextPos( gridSize );
			this.pushCount_ ++;
			this.isAllObstacles &= isObstacle;
		}
		
		private static void arrayPush<T>( T[] arr, T v )
		{
			// Shifts the entries right and drops the last one, so the two-slot array always holds
			// the newest position first.
			for( var i = arr.Length - 2; 0 <= i; -- i ) arr[ i + 1 ] = arr[ i ];
			arr[ 0 ] = v;
		}
		
		private void updateNextPos( Vector2 gridSize )
		{
			var nowGridRect = this.poses_[ 0 ];
			var subGridRect = this.poses_[ 1 ];
			var dir = PoliticUtil.getDir4( nowGridRect - subGridRect, new Vector2( 1f, 0f ) );
			var add = new Vector2( dir.x * gridSize.x, dir.y * gridSize.y );
			this.NextPos = nowGridRect + add;
			// pushCount_ is still 0 only during the first push. The cnt values 4 down to 0 allow
			// up to five rotations, after which NextPos stays where the last rotation put it.
			if( 0 == this.pushCount_ )
			{
				PoliticMap map = ServiceLocator<PoliticMap>.Instance;
				var grid = map.Field.MainGrid;
				var cnt  = 4;
				while( 0 <= cnt && ! grid.isEmpty( this.NextPos ) )
				{
					add = PoliticUtil.getRotate90( add ); 
					this.NextPos = nowGridRect + add;
					--cnt;
				}
			}
		}
	}
}
