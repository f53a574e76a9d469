/*
 * Stores the Gold wallet and the ids of the monsters being sold. check verifies that the
 * response's "used_ids" holds the same count and, under each index key, the id at that index. load
 * must run before check.
 */
using System.Collections;

namespace WebApiCheck.Checkers
{
	/// <summary>
	/// モンスター売却チェッカー。
	/// </summary>
	public class MonsterSellChecker : IChecker
	{
		private HashAccessor clHash_;

		public MonsterSellChecker()
		{
		}

		public void load(
			ArrayList monsterIds)
		{
			UserDataHolder user = UserDataHolder.Own;
			clHash_ = new HashAccessor(new Hashtable(){
				{"resources", user.Status.walletToCheckerFormat(new DataModel.MoneyType[]{DataModel.MoneyType.Gold})},
				{"monsters", monsterIds},
			});
		}

		public void check(CheckedResult cr)
		{
			HashAccessor response = cr.TargetAccessor;
			ArrayList monsterIds = clHash_.getArray("monsters");
			HashAccessor resultList = Util.getHashAccessor(response, "used_ids");
			Util.checkIntDiff(monsterIds.Count, resultList.Hashtable.Count, 0, "monster sell count");
			// For ids [5, 9], "used_ids" must have exactly two entries: "0" equal to 5 and "1"
			// equal to 9.
			for(int i = 0; monsterIds.Count > i; ++i)
			{
				Util.checkIntDiff((int)monsterIds[i], resultList.getInt(i.ToString()), 0, "monsterId");
			}
		}
	}
}
