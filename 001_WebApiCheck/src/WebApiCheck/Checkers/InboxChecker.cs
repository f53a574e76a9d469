/*
 * Prepares expectations for rewards received from the inbox. load sorts each reward by its
 * item-table category: experience, wallet money types, monsters tallied by parameter id, skipped
 * equipment, and plain items for anything else. It snapshots current values for each group and
 * keeps only groups that are not empty. check compares profile experience, items and monster
 * counts when load prepared them.
 */
using System.Collections;
using System.Collections.Generic;
using DataModel;

namespace WebApiCheck.Checkers
{
	/// <summary>
	/// 受信箱でアイテムを受け取ったかどうか検査する。
	/// </summary>
	public class InboxChecker : IChecker
	{
		private HashAccessor clHash_;
		/// <summary>
		/// Maps item categories to switch cases; it is built lazily and shared by all instances.
		/// </summary>
		private static Dictionary<string, int> eru;
		
		public InboxChecker()
		{
		}
		
		/// <summary>
		/// アイテム一覧の読み込み。
		/// </summary>
		public void load(params RewardItem[] rewards)
		{
			UserStatus status = UserDataHolder.Own.Status;
			ItemTableAccessor item = ItemTableAccessor.Instance;

			bool expFlag = false;
			List<MoneyType> moneyTypeList	= new List<MoneyType>();
			List<string> itemIdList			= new List<string>();
			Dictionary<string, int> mobs	= new Dictionary<string, int>();
			for (int i = 0;i < rewards.Length; ++i)
			{
				string itemId = rewards[i].ItemId;
				string category = item.getCategory(itemId);
				// Items whose category is null or not in eru fall through to the plain item list;
				// every handled case ends in continue, which skips that step.
				if (null != category)
				{
					if (null == eru) eru = new Dictionary<string, int>(3) { { "param", 0 }, { "monster", 1 }, { "equipment", 2 }, };
					int n;
					if (eru.TryGetValue(category, out n))
					{
						switch(n)
						{
						case 0:// カテゴリ_報酬
							string subCategory = item.getSubCategory(itemId);
							// Experience only sets a flag, and the current Exp is recorded once
							// however many exp rewards there are; "bp" rewards add nothing.
							if ("exp" == subCategory)
								expFlag = true;
							else if ("bp" != subCategory)
							{
								MoneyType moneyType = ItemSubCategory.getMoneyType(subCategory);
								// Gran money types are left out when the user's status says Gran
								// is not saved.
								if (moneyType.IsGran && false == UserDataHolder.Own.Status.isSaveGran())
									continue;
								// Each money type and item id is recorded once, so duplicate
								// rewards add no duplicate entries.
								if (!moneyTypeList.Contains(moneyType))
									moneyTypeList.Add(moneyType);
							}
							continue;
						case 1:// カテゴリ_モンスター
							string parameterId = item.getParameterId(itemId);
							// Amounts are summed per parameter id; for example, rewards of 1 and 2
							// for the same parameter give an expected 3.
							if (mobs.ContainsKey(parameterId))
								mobs[parameterId] += rewards[i].Amount;
							else
								mobs.Add(parameterId, rewards[i].Amount);
							continue;
						case 2:// カテゴリ_装備
							// Equipment rewards add no expectation.
							continue;
						}
					}
				}
				if (!itemIdList.Contains(itemId))
					itemIdList.Add(itemId);
			}

			// Groups are added only when not empty, so check decides what to compare with hasKey.
			Hashtable targetList = new Hashtable();
			if (expFlag)
				targetList.Add("profile", new Hashtable() { { "exp", status.Exp } });
			if(0 < moneyTypeList.Count)
				targetList.Add("resources", status.walletToCheckerFormat(moneyTypeList));
			if (0 < itemIdList.Count)
				targetList.Add("items", UserDataHolder.Own.ItemBag.toCheckerFormat(itemIdList));
			if (0 < mobs.Count)
				targetList.Add("monsters", mobs);
			clHash_ = new HashAccessor(targetList);
		}
		
		/// <summary>
		/// 検査。
		/// </summary>
		/// <param name="cr"></param>
		public void check(CheckedResult cr)
		{
			var target = cr.TargetAccessor;
			if (clHash_.hasKey("profile"))
				Util.checkUserProfile(clHash_["profile"], Util.getHashAccessor(target, "profile"));
			if(clHash_.hasKey("items"))
				Util.checkItems(clHash_["items"], Util.getHashAccessor(target, "items"));
			if(clHash_.hasKey("monsters"))
				Util.checkAddMonster((Dictionary<string, int>)clHash_.Hashtable["monsters"], Util.getHashAccessor(target, "monsters"));
		}
	}
}
