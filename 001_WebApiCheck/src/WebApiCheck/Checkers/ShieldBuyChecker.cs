/*
 * Records the user's shield end time as Unix time and the Gem wallet in checker format. check
 * compares the stored end time with the response's "shield_end_at" through Util.checkUnixTimeDiff.
 */
using System.Collections;
using DataModel;

namespace WebApiCheck.Checkers
{
	/// <summary>
	/// 盾を購入
	/// </summary>
	public class ShieldBuyChecker : IChecker
	{
		private const string key_shieldEndAt_g = "shield_end_at";
		private const string key_resources_g = "resources";
		private HashAccessor clHash_;

		public ShieldBuyChecker()
		{
		}

		/// <summary>
		/// 事前情報読み込み.
		/// </summary>
		public void load()
		{
			UserStatus status = UserDataHolder.Own.Status;

			clHash_ = new HashAccessor(new Hashtable(){
				{key_shieldEndAt_g, ClockTimer.getUnixTime(status.ShieldEndAt)},
				{key_resources_g, status.walletToCheckerFormat(new MoneyType[]{MoneyType.Gem})},
			});
		}

		/// <summary>
		/// 検査.
		/// </summary>
		/// <param name="cr"></param>
		public void check(CheckedResult cr)
		{
			var target = cr.TargetAccessor;
			// Unlike the profile time in BuildObstacleChecker, "shield_end_at" is read from the
			// top level of the response.
			Util.checkUnixTimeDiff(clHash_.getLong(key_shieldEndAt_g), target.getLong(key_shieldEndAt_g), key_shieldEndAt_g);
		}
	}
}
