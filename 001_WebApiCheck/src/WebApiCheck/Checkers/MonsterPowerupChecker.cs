/*
 * Stores the Mana wallet and the ids of the monsters used in a powerup. check verifies that the
 * response's "used_ids" has as many entries as stored ids. It also verifies that the entry keyed
 * by each index matches the id at that index.
 */
using System.Collections;

namespace WebApiCheck.Checkers
{
	/// <summary>
	/// モンスター強化チェッカー。
	/// </summary>
	public class MonsterPowerupChecker : IChecker
	{
		private HashAccessor clHash_;

		public MonsterPowerupChecker()
		{
		}

		public void load(
			ArrayList monsterIds)
		{
			UserDataHolder user = UserDataHolder.Own;
			clHash_ = new HashAccessor(new Hashtable(){
				{"resources", user.Status.walletToCheckerFormat(new DataModel.MoneyType[]{DataModel.MoneyType.Mana})},
				{"monsters", monsterIds},
			});
		}

		public void check(CheckedResult cr)
		{
			HashAccessor response = cr.TargetAccessor;
			ArrayList monsterIds = clHash_.getArray("monsters");
			HashAccessor resultList = Util.getHashAccessor(response, "used_ids");
			Util.checkIntDiff(monsterIds.Count, resultList.Hashtable.Count, 0, "monster powerup fablics count");
			// Position matters: entry "0" must equal the first stored id, "1" the second, and each
			// list element must be a boxed int for the cast.
			for(int i = 0; monsterIds.Count > i; ++i)
			{
				Util.checkIntDiff((int)monsterIds[i], resultList.getInt(i.ToString()), 0, "monsterId");
			}
		}
	}
}
