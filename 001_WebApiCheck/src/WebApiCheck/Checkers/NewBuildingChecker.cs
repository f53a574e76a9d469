/*
 * Before a build request, records a Building for the new building, a Labor for its attached labor
 * house when there is one, and the wallet amount for the grade's cost currency. check passes the
 * buildings to their Util check, and passes the labors to theirs only if labors were recorded.
 */
using System.Collections.Generic;

using WebApiCheck;
using WebApiCheck.Models;

namespace WebApiCheck.Checkers
{
	//新規建築用
	public class NewBuildingChecker : IChecker
	{
		public NewBuildingChecker()
		{
		}
		
		///////////////////////////////////////////////////////////////////////////
		// 変更前の状態を保存しておく
		//   - 建物
		//   - 労働
		///////////////////////////////////////////////////////////////////////////
		
		Dictionary<string, Building> clBuildings_;
		Dictionary<string, Labor> clLabors_;
		
		Dictionary<string, int> clChangedResources_;
		
		public void load( PoliticBuilding pb )
		{
			// 対象の政治用建物群を変更した結果のBuildingクラス
			clBuildings_ = new Dictionary<string, Building>();
			Building newBuilding = new Building();
			newBuilding.loadByPoliticBuilding( pb );
			clBuildings_.Add( pb.UserBuildingId, newBuilding );
			
			// 関連していたら、労働
			if (pb.HasAttachedLabor) {
				clLabors_ = new Dictionary<string, Labor>();
				PoliticBuilding pLabor = pb.AttachedLaborHouse;
				Labor newLabor = new Labor();
				newLabor.loadByPoliticBuilding( pLabor );
				clLabors_.Add( pLabor.UserBuildingId, newLabor );
			}

			// 変更前の資源を保存しておく
			clChangedResources_ = new Dictionary<string, int>();
			// 新規建築のため、建築コストなのが、強化済み or 強化中でのみ強化コストを取るようにする。
			string gradeId = pb.IsNowUpgrading == false ? pb.getBuildingGradeId( pb.CurGrade ) : pb.getBuildingGradeId( pb.NextGrade );
			// The cost grade is the current one when not upgrading and the next one while
			// upgrading; only that cost's currency is recorded.
			PoliticMoney cost = PoliticBuildingManager.getBuildingGradeCost( gradeId );
			UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet( cost.moneyType_ );
			clChangedResources_.Add( cost.moneyType_.Name, wallet.Value );
		}
		
		public void check( CheckedResult cr )
		{
			HashAccessor hash = cr.TargetAccessor;
			Util.checkBuildings( clBuildings_, Util.getHashAccessor( hash, "buildings" ) );
			
			// clLabors_ is null when the building had no attached labor, so labors are not checked
			// in that case.
			if (clLabors_ != null) {
				Util.checkLabors( clLabors_, hash[ "labors" ] );
			}
		}
	}
}
