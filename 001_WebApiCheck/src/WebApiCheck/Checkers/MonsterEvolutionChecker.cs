/*
 * Snapshots, in checker format, the user's holdings of the given item ids and the Mana wallet.
 * check compares the items with the response's "items" section through Util.checkItems, so load
 * must run first.
 */
using System.Collections.Generic;
using System.Collections;
using DataModel;

namespace WebApiCheck.Checkers
{
	/// <summary>
	/// モンスター進化チェッカー。
	/// </summary>
	public class MonsterEvolutionChecker : IChecker
	{
		private HashAccessor clHash_;

		public MonsterEvolutionChecker()
		{
		}

		public void load(
			List<string> itemIds)
		{
			UserDataHolder user = UserDataHolder.Own;
			clHash_ = new HashAccessor(new Hashtable(){
				{"items", user.ItemBag.toCheckerFormat(itemIds)},
				{"resources", user.Status.walletToCheckerFormat(new DataModel.MoneyType[]{DataModel.MoneyType.Mana})},
			});
		}

		public void check(CheckedResult cr)
		{
			HashAccessor target = cr.TargetAccessor;
			Util.checkItems(clHash_["items"], Util.getHashAccessor(target, "items"));
		}
	}
}
