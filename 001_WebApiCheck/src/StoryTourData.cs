/// <summary>
/// Immutable story mission entry; reward01TourKey comes from TourManager for the mission's lottery
/// id.
/// </summary>
public class StoryTourData
{
	
	/// <summary>
	/// データを設定する
	/// </summary>
	/// <param name="id">ミッション種類</param>
	/// <param name="rank">クリア判定ランク</param>
	/// <param name="key">報酬</param>
	public StoryTourData(int id, tourClearRank rank, string key)
	{
		missionId = id;
		latestResultRank = rank;
		reward01TourKey = key;
	}
	
	#region Property
	public int missionId{ get; private set; }       //!< ミッション種類
	public tourClearRank latestResultRank{ get; private set; }       //!< クリア判定ランク
	public string reward01TourKey{ get; private set; }   //!< 報酬
	#endregion
}
