using DataModel;

namespace WebApiCheck.Checkers
{
	/// <summary>
	/// ジェム変換
	/// </summary>
	public class GemToResourceChecker : IChecker
	{
		/// <summary>
		/// Both load and check are empty, so this checker records and compares nothing.
		/// </summary>
		public GemToResourceChecker()
		{
		}

		/// <summary>
		/// 事前情報読み込み.
		/// </summary>
		public void load(DataModel.MoneyType moneyType)
		{
		}

		/// <summary>
		/// 検査.
		/// </summary>
		/// <param name="cr"></param>
		public void check(CheckedResult cr)
		{
		}
	}
}
