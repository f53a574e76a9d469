/*
 * Reuses EndRemoveObstacleChecker unchanged for instant completion: the same load overloads and
 * check.
 */
using DataModel;

namespace WebApiCheck.Checkers
{
	/// <summary>
	/// お邪魔物除去完了報告_即時完了.
	/// </summary>
	public class FinishRemoveObstacleChecker : EndRemoveObstacleChecker
	{
		public FinishRemoveObstacleChecker()
		{
		}
	}
}
