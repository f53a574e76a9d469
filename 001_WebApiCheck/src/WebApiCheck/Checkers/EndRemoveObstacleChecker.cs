/*
 * Prepares the expected response to finishing an obstacle removal: the building listed as removed,
 * plus the current wallet balances and experience for the kinds of rewards the obstacle grants.
 * load sorts the obstacle's "param" rewards into wallet entries or an experience entry and stores
 * only the groups that are not empty. check compares the removed building and, when present, the
 * profile experience.
 */
using System.Collections;
using System.Collections.Generic;
using DataModel;

namespace WebApiCheck.Checkers
{
	/// <summary>
	/// お邪魔物除去完了報告.
	/// </summary>
	public class EndRemoveObstacleChecker : IChecker
	{
		private const string key_profile_g = "profile";
		private const string key_resources_g = "resources";
		private const string key_removedBuildings_g = "removed_buildings";

		/// <summary>
		/// ウォレット情報.
		/// </summary>
		private HashAccessor clHash_;

		/// <summary>
		/// 残高経験値関係なしリソースチェック形式.
		/// </summary>
		private static Dictionary<string, int> ert;

		public EndRemoveObstacleChecker()
		{
		}

		/// <summary>
		/// 事前情報読み込み.
		/// </summary>
		/// <param name="pb">Politic building.</param>
		/// <param name="useGem">Use gem.</param>
		public void load(PoliticBuilding pb, int useGem)
		{
			UserDataHolder user = UserDataHolder.Own;
			// ユーザ経験値
			Hashtable expTable = new Hashtable();
			// 消費リソース
			Hashtable useResourceTable = new Hashtable();
			// ジェム使用用.
			if (0 != useGem)
			{
				// Any nonzero useGem, negative values included, adds the current Gem balance; the
				// single-argument overload passes 0 and skips this.
				useResourceTable[MoneyType.Gem.Name] = user.Status.WalletGem.Value;
			}
			// リソース計算
			var rwdItems = pb.Obstacle.Rewards;
			for (int i = 0, iEnd = rwdItems.Count; i < iEnd; ++i)
			{
				var reward = rwdItems[i];
				// Only rewards of category "param" add expectations here.
				if ("param" != reward.Category) continue;

				{	// ウォレット関連
					// A subcategory that maps to a money type records that wallet's current
					// balance; a repeat of the same type overwrites the same key.
					var mt = ItemSubCategory.getMoneyType(reward.SubCategory);
					if (null != mt)
					{
						useResourceTable[mt.Name] = user.Status.getWallet(mt).Value;
						continue;
					}
				}
				{	// 経験値関係のないリソースか.
					string subCategory = reward.SubCategory;
					if (null != subCategory)
					{
						// A subcategory found in ert with value 0 stores the user's current Exp
						// under "exp"; any other subcategory is ignored.
						if (null == ert)
						{
							ert = new Dictionary<string, int>(){
								{"exp", 0},
							};
						}
						int n;
						if (ert.TryGetValue(subCategory, out n))
						{
							if (0 == n)
								expTable["exp"] = user.Status.Exp;
							continue;
						}
					}
				}
			}

			Hashtable response = new Hashtable();
			// The removed building is keyed "0", the same single-entry form that
			// CancelUpgradeChecker uses.
			response[key_removedBuildings_g] = new Hashtable(){
				{"0", pb.UserBuildingId},
			};

			// Empty groups are left out, so check can use hasKey to decide what to compare.
			if (0 < expTable.Count)
				response[key_profile_g] = expTable;

			if (0 < useResourceTable.Count)
				response[key_resources_g] = useResourceTable;

			clHash_ = new HashAccessor(response);
		}
		/// <summary>
		/// Overload without gems: passing 0 means no Gem entry is recorded.
		/// </summary>
		public void load(PoliticBuilding pb)
		{
			load(pb, 0);
		}

		/// <summary>
		/// 検査.
		/// </summary>
		/// <param name="cr"></param>
		public void check(CheckedResult cr)
		{
			var target = cr.TargetAccessor;
			// The removed-building entry is always present, so this comparison runs on every
			// check.
			Util.checkRemovedBuildings(clHash_[key_removedBuildings_g], Util.getHashAccessor(target, key_removedBuildings_g));
			if (clHash_.hasKey(key_profile_g))
			{
				Util.checkUserProfile(clHash_[key_profile_g], Util.getHashAccessor(target, key_profile_g));
			}
		}
	}
}
