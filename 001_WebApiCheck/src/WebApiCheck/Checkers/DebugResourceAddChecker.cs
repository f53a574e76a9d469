/*
 * Takes a snapshot, in checker format, of the user's wallet for one money type. check hands it,
 * with the response's "resources" section, to Util.checkResources. check reads clHash_, so load
 * must run first.
 */
using System.Collections;
using DataModel;

namespace WebApiCheck.Checkers
{
	/// <summary>
	/// デバッグ用リソース増加チェッカー。
	/// </summary>
	public class DebugResourceAddChecker : IChecker
	{
		private HashAccessor clHash_;

		public DebugResourceAddChecker()
		{
		}

		/// <summary>
		/// ウォレットの読み込み。
		/// </summary>
		/// <param name="moneyType">Money type.</param>
		public void load(DataModel.MoneyType moneyType)
		{
			UserStatus status = UserDataHolder.Own.Status;
			clHash_ = new HashAccessor(new Hashtable(){
				{"resources", status.walletToCheckerFormat(new MoneyType[]{moneyType})},
			});
		}
		
		/// <summary>
		/// 検査。
		/// </summary>
		/// <param name="cr"></param>
		public void check(CheckedResult cr)
		{
			HashAccessor target = cr.TargetAccessor;
			Util.checkResources(clHash_["resources"], Util.getHashAccessor(target, "resources"));
		}
	}
}
