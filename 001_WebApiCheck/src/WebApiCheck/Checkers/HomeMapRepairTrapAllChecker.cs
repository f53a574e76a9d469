/*
 * Repairing all traps reuses the single-trap checker's load overloads and check unchanged.
 */
using DataModel;

namespace WebApiCheck.Checkers
{
	/// <summary>
	/// 罠の一括修理.
	/// </summary>
	public class HomeMapRepairTrapAllChecker : HomeMapRapairTrapChecker
	{
		public HomeMapRepairTrapAllChecker()
		{
		}
	}
}
