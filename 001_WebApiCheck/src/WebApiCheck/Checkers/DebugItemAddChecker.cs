/*
 * Stores the user's current holding of one item in checker format at load time. check passes it,
 * with the response's "items" section, to Util.checkItems. load must run before check.
 */
using System.Collections;

namespace WebApiCheck.Checkers
{
	/// <summary>
	/// デバッグ用のアイテム所持追加チェッカー。
	/// </summary>
	public class DebugItemAddChecker : IChecker
	{

		private HashAccessor clHash_;

		public DebugItemAddChecker()
		{

		}

		/// <summary>
		/// アイテム所持数の取得。
		/// </summary>
		public void load(string itemId)
		{
			UserItemBag itemBag = UserDataHolder.Own.ItemBag;
			clHash_ = new HashAccessor(new Hashtable(){
				{"items", itemBag.toCheckerFormat(new string[]{itemId})},
			});
		}

		/// <summary>
		/// 検査。
		/// </summary>
		public void check(CheckedResult cr)
		{
			HashAccessor target = cr.TargetAccessor;
			Util.checkItems(clHash_["items"], Util.getHashAccessor(target, "items"));
		}
	}
}
