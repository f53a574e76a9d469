/*
 * Records, at load time, the expected maker state of one building and the current Gem balance.
 * check then compares that maker entry with the "makers" section of the response held by the
 * CheckedResult. load must run first, because check reads the dictionary that load creates.
 */
using System.Collections.Generic;
using DataModel;

namespace WebApiCheck.Checkers
{
	/// <summary>
	/// 強化ブースト.
	/// </summary>
	public class BoostChecker : IChecker
	{
		private Dictionary<string, WebApiCheck.Models.Maker> clMakers_;
		private Dictionary<string, int> clResources_;

		public BoostChecker()
		{
		}

		/// <summary>
		/// 事前情報読み込み.
		/// </summary>
		public void load(PoliticBuilding pb)
		{
			clMakers_ = new Dictionary<string, WebApiCheck.Models.Maker>();
			var mk = new WebApiCheck.Models.Maker();
			mk.loadByPoliticBuilding(pb);
			clMakers_.Add(pb.UserBuildingId, mk);

			clResources_ = new Dictionary<string, int>();
			var moneyType = MoneyType.Gem;
			UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet(moneyType);
			clResources_.Add(moneyType.Name, wallet.Value);
		}

		/// <summary>
		/// 検査.
		/// </summary>
		/// <param name="cr"></param>
		public void check(CheckedResult cr)
		{
			HashAccessor target = cr.TargetAccessor;
			Util.checkMakers(clMakers_, target["makers"]);
		}
	}
}
