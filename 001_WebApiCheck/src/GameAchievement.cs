/*
 * Holds one achievement's server state and its reward data. The first constructor reads id, level,
 * value and state from the hash, then looks up rewards, sort order and the Google Play ID in
 * AchievementTableAccessor under the derived table ID. The second constructor reads only the hash
 * fields. The state moves from Clear to ReceiveReward through receiveReward, then toNextLevel
 * raises the level and resets the state.
 */
using System;
using UnityEngine;
/// <summary>
/// アチーブメント情報
/// </summary>
public class GameAchievement
{
	const int maxValue_g = 99999999;
	public static readonly int MaxLevel_g = 5;	//最大クリアレベル
	//------------------------------------
	//状態
	//------------------------------------
	public enum State
	{
		None = 0,	//初期状態
		Clear,		//クリア状態
		ReceiveReward,	//報酬を受け取っている状態
	}
	//------------------------------------
	//プロパティ
	//------------------------------------
	public string AchievementId {get;private set;}		//アチーブメントID
	public int Level {get;private set;}			//レベル
	int value_;
	public int Velue {
		get{return this.value_;}
		// Out-of-range values are clamped, so -5 is stored as 0 and 100000000 as 99999999.
		private set{this.value_ = Mathf.Clamp(value, 0, GameAchievement.maxValue_g);}
	}	//値
	public State Status {get; private set;}				//状態
	public bool IsComplete {	//達成済み
		// The level goes past MaxLevel_g only through toNextLevel, so a level of 6 means every
		// level is done.
		get{return this.Level > GameAchievement.MaxLevel_g;}
	}
	public string SocialAchievementId {get; private set;}
	/// <summary>AchievementTableのID</summary>
	public string AchievementTableId {
		// The level is padded to two digits, so an ID "A" at level 3 gives "A_03".
		get{return this.AchievementId + "_" + Level.ToString("D2");}
	}
	public RewardItem[] Rewards {get; private set;} //報酬
	public int SortId {get; private set;} 			//ソートするためのID

	/// <summary>
	/// 　実クリアのためのコンストラクタ
	/// </summary>
	public GameAchievement( HashAccessor ha )
	{
		// 基本情報
		this.AchievementId = ha.getString("id");
		this.Level = ha.getInt( "level" );
		this.Velue = ha.getInt( "max_value" );
		this.Status = (State)ha.getInt( "state" );

		AchievementTableAccessor certance_table = Singleton<AchievementTableAccessor>.Instance;
		//報酬
		ParameterTable.Array reward_resource_types = certance_table.getRewardResourceTypes(AchievementTableId);
		ParameterTable.Array reward_resource_amounts = certance_table.getRewardResourceAmounts(AchievementTableId);
		// Types and amounts are paired by index, so the amounts array needs at least as many
		// entries as the types array, each of them parseable as an int.
		this.Rewards = new RewardItem[reward_resource_types.Count];
		for(int indx_i = 0; indx_i < reward_resource_types.Count; ++indx_i)
		{
			Rewards[indx_i] = new RewardItem(
				reward_resource_types[indx_i].ToString(), 
				int.Parse(reward_resource_amounts[indx_i].ToString()), 
				0);
		}
		//並び
		this.SortId = (int)certance_table.getSort(this.AchievementTableId);

		//Google Play実績ID
		this.SocialAchievementId = certance_table.getAndroid_achievement_id(this.AchievementTableId) ;
	}

	/// <summary>
	/// クエストダイアログ用
	/// </summary>
	public GameAchievement( HashAccessor ha, bool isMini )
	{
		// 基本情報
		this.AchievementId = ha.getString("id");
		this.Level = ha.getInt( "level" );
		this.Velue = ha.getInt( "max_value" );
		// Rewards, SortId and SocialAchievementId keep their defaults here (null, 0, null), so
		// callers of this constructor must not rely on them.
		this.Status = (State)ha.getInt( "state" );
	}

	/// <summary>
	/// クリア状態なら報酬受け取り済み状態にする
	/// </summary>
	public void receiveReward()
	{
		if( Status != State.Clear )
			return;
		this.Status = State.ReceiveReward;
	}
	
	/// <summary>
	/// 報酬受け取り済みなら次のレベルへ進める
	/// </summary>
	public void toNextLevel()
	{
		if( this.Status != State.ReceiveReward )
			return;
		
		// At level 5 this steps to 6 and IsComplete becomes true; at 6 it returns early and the
		// state stays ReceiveReward.
		if( this.Level <= GameAchievement.MaxLevel_g )
			++this.Level;
		else
			return;
	
		this.Status = State.None;
	}

	public string getSocialAchievementId( int level )
	{
		AchievementTableAccessor certance_table = Singleton<AchievementTableAccessor>.Instance;
		// This builds the same table ID format as AchievementTableId, but for any level the caller
		// asks for rather than the current one.
		string achievement_table_id = this.AchievementId + "_" + level.ToString("D2");
		return certance_table.getAndroid_achievement_id(achievement_table_id);
	}
}
