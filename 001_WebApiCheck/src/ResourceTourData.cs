using System.Collections.Generic;

/// <summary>
/// Immutable server entry for one resource mission; bestCharaIds is null when difficulty is zero.
/// </summary>
public class ResourceTourData{
	
	/// <summary>
	/// データを設定する
	/// </summary>
	/// <param name="id">ミッション種類</param>
	/// <param name="mana">マナ報酬数</param>
	/// <param name="gold">ゴールド報酬数</param>
	/// <param name="diff">難易度</param>
	/// <param name="charaIds">最適キャラリスト</param>
	public ResourceTourData(int id, int mana, int gold, int diff, List<int> charaIds)
	{
		missionId = id;
		manaAmount = mana;
		goldAmount = gold;
		difficult = diff;
		bestCharaIds = charaIds;
	}
	
	#region Property
	public int missionId{ get; private set; }             //!< ミッション種類
	public int manaAmount{ get; private set; }            //!< マナ報酬数
	public int goldAmount{ get; private set; }            //!< ゴールド報酬数
	public int difficult{ get; private set; }             //!< 難易度
	public List<int> bestCharaIds{ get; private set; }    //!< 最適キャラリスト
	#endregion
	
	/// <summary>
	/// 28章以降のデータかどうか.
	/// 難易度が0なら28章以前、それ以外なら以後(28章含む)
	/// </summary>
	public bool IsResourceTourLater28(){
	   // Zero difficulty marks both the older data and missions whose unlock condition is not met.
	   return (difficult != 0);
	}
}
