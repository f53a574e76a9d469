/*
 * Prepares the expected response to completing a building upgrade. This covers the building's
 * post-upgrade state and its labor house when one is given. It also covers the current wallet
 * balances and experience for the building's "param" rewards, plus the Gem balance when gems are
 * used. check compares buildings, labors and profile experience with their sections of the
 * response, so load must run before check.
 */
using System.Collections;
using System.Collections.Generic;
using DataModel;

namespace WebApiCheck.Checkers
{
	/// <summary>
	/// 建物強化完了.
	/// </summary>
	public class FinishUpgradeChecker : IChecker
	{
		private const string key_profile_g = "profile";
		private const string key_resources_g = "resources";

		private Dictionary<string, WebApiCheck.Models.Building> clBuildings_;
		private Dictionary<string, WebApiCheck.Models.Maker> makers_;
		private Dictionary<string, WebApiCheck.Models.Labor> clLabors_;
		private Dictionary<string, WebApiCheck.Models.DeckInfo> deckInfos_;
		/// <summary>
		/// ウォレット情報.
		/// </summary>
		private HashAccessor clHash_;

		/// <summary>
		/// 残高経験値関係なしリソースチェック形式.
		/// </summary>
		private static Dictionary<string, int> ers;

		public FinishUpgradeChecker()
		{
		}

		/// <summary>
		/// 事前情報読み込み.
		/// </summary>
		public void load(PoliticBuilding pb, PoliticBuilding pLaborHouse, int useGem)
		{
			clBuildings_ = new Dictionary<string, WebApiCheck.Models.Building>();
			{
				var bldg = new WebApiCheck.Models.Building();
				// Uses the finish-upgrade loader of Building rather than loadByPoliticBuilding.
				bldg.loadByPoliticBuidingForFinishUpgrade(pb);
				clBuildings_.Add(pb.UserBuildingId, bldg);
			}
			// 労働
			clLabors_ = new Dictionary<string, WebApiCheck.Models.Labor>();
			// A null labor house leaves labors empty, and check still calls checkLabors with the
			// empty set.
			if (null != pLaborHouse)
			{
				var l = new WebApiCheck.Models.Labor();
				l.loadByPoliticBuilding(pLaborHouse);
				clLabors_.Add(pLaborHouse.UserBuildingId, l);
			}

			// 強化完了後報酬
			Hashtable wltTable = new Hashtable();
			Hashtable expTable = new Hashtable();
			List<RewardItem> rewards = pb.Rewards;
			// 報酬計算
			var user = UserDataHolder.Own;
			for (int i = 0, iEnd = rewards.Count; i < iEnd; ++i)
			{
				var reward = rewards[i];
				// Each "param" reward becomes a wallet entry if its subcategory names a money
				// type. Otherwise it becomes experience if listed in ers, and it is ignored in any
				// other case.
				if ("param" != reward.Category) continue;

				{	// ウォレット関連
					var mt = ItemSubCategory.getMoneyType(reward.SubCategory);
					if (null != mt)
					{
						wltTable[mt.Name] = user.Status.getWallet(mt).Value;
						continue;
					}
				}
				{	// 経験値関係のないリソースか.
					string subCategory = reward.SubCategory;
					if (null != subCategory)
					{
						if (null == ers)
						{
							ers = new Dictionary<string, int>(){
								{"exp", 0},
							};
						}
						int n;
						// For example, a reward with subcategory "exp" finds 0 here and stores the
						// current Exp; a subcategory absent from both lookups adds nothing.
						if (ers.TryGetValue(subCategory, out n))
						{
							if (0 == n)
								expTable["exp"] = user.Status.Exp;	// 経験値
							continue;
						}
					}
				}
			}

			// Unlike EndRemoveObstacleChecker, only a positive useGem adds the Gem balance here.
			if (0 < useGem)
			{
				wltTable[MoneyType.Gem.Name] = user.Status.WalletGem.Value;
			}

			// Both groups are stored even when empty, so check reads the profile without a hasKey
			// test.
			clHash_ = new HashAccessor(new Hashtable(){
				{key_resources_g, wltTable},
				{key_profile_g, expTable},
			});
		}

		/// <summary>
		/// 検査.
		/// </summary>
		/// <param name="cr"></param>
		public void check(CheckedResult cr)
		{
			// Wraps cr.Target directly; a Target that is not a Hashtable makes the cast throw
			// InvalidCastException.
			var target = new HashAccessor((Hashtable)cr.Target);
			Util.checkBuildings(clBuildings_, target["buildings"]);
			Util.checkLabors(clLabors_, target["labors"]);
			Util.checkUserProfile(clHash_[key_profile_g], Util.getHashAccessor(target, key_profile_g));
		}
	}
}
