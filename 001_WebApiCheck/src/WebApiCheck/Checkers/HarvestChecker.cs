/*
 * Before a harvest request, snapshots the Maker built from one building and the current wallet
 * amount for that building's money type. check then passes the Maker snapshot and the response's
 * makers entry to Util.checkMakers. load must run before check, and the result must wrap a
 * Hashtable so that TargetAccessor is set.
 */
using System.Collections.Generic;

using DataModel;

using WebApiCheck;
using WebApiCheck.Models;

namespace WebApiCheck.Checkers
{
	// 収穫(Harvest)用
	public class HarvestChecker : IChecker
	{
		public HarvestChecker()
		{
		}
		
		///////////////////////////////////////////////////////////////////////////
		// 変更前の状態を保存しておく
		//   - Maker
		//   - Resource            一応、残しておく
		///////////////////////////////////////////////////////////////////////////
		
		Dictionary<string, Maker> clChangedMakers_;
		Dictionary<string, int> clChangedResources_;
		
		public void load( PoliticBuilding pb )
		{
			// 対象の政治用建物群を変更した結果のMakerクラス
			clChangedMakers_ = new Dictionary<string, Maker>();
			Maker newMaker = new Maker();
			newMaker.loadByPoliticBuilding( pb );
			clChangedMakers_.Add( pb.UserBuildingId, newMaker );
			
			// 変更前の資源を保存しておく
			clChangedResources_ = new Dictionary<string, int>();
			MoneyType mt = pb.MoneyMaker.MoneyType;
			UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet( mt );
			clChangedResources_.Add( mt.Name, wallet.Value );
		}
		
		public void check( CheckedResult cr )
		{
			HashAccessor hash = cr.TargetAccessor;
			Util.checkMakers( clChangedMakers_, hash[ "makers" ] );
		}
	}
}
