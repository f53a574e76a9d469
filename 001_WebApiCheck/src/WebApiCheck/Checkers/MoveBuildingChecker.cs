/*
 * Builds a Building from each moved building, keyed by its user building id, and later hands that
 * dictionary and the response's buildings entry to Util.checkBuildings.
 */
using System.Collections;
using System.Collections.Generic;

using WebApiCheck;
using WebApiCheck.Models;

namespace WebApiCheck.Checkers
{
	//建物移動用
	public class MoveBuildingChecker : IChecker
	{
		public MoveBuildingChecker()
		{
		}
		
		///////////////////////////////////////////////////////////////////////////
		// 変更前の状態を保存しておく
		//   - 建物
		///////////////////////////////////////////////////////////////////////////
		
		Dictionary<string, Building> clBuildings_;

		public void load( IList< PoliticBuilding > pBuildings )
		{
			// 対象の政治用建物群を変更した結果のBuildingクラス
			clBuildings_ = new Dictionary<string, Building>( pBuildings.Count );
			foreach ( PoliticBuilding pb in pBuildings ) {
				Building newBuilding = new Building();
				newBuilding.loadByPoliticBuilding( pb );
				// Dictionary.Add throws ArgumentException if two buildings share a user building
				// id.
				clBuildings_.Add( pb.UserBuildingId, newBuilding );
			}
		}
		
		public void check( CheckedResult cr )
		{
			HashAccessor hash = cr.TargetAccessor;
			Util.checkBuildings( clBuildings_, hash[ "buildings" ] );
		}
	}
}
