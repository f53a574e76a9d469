/// <summary>
/// Parses one daily mission from a server Hashtable into public fields that DailyMissionUI reads.
/// The constructor resets fields through init and reads each optional key only when present, so a
/// missing key keeps its -1, empty or Normal default. It looks up the type and name message in the
/// mission table by mission_id and fills gold_, mana_ or crystal_ from the reward entries by item
/// id. setCondition runs last because it needs nowNum_, targetNum_ and the hash, and each of its
/// later true checks overrides an earlier one.
/// </summary>
public class GameDailyMission
{
	private HashAccessor hashAccessor;

	// ミッションさくせい条件
	public enum missionCondition
	{
		None,
		Normal,			// そのままセッティンするケース
		NotOrdered,		// 未発注ケース
		Ordered,		// 発注済みケース
		Success,		// 報酬受け取りケース
		Finished		// 受け取り完了ケース
	}

	public int id_ = -1;	// DMID
	public int orderId_ = -1; // 発令の時０にする
	public int eventId_ = -1; // EventID or QuestID or CategoryID
	public int eventType_ = -1;	// Event、Quest、Raidタイプ
	public string name_ = string.Empty; // ミッション説明テキスト
	public int sort_ = -1;
	public int originalSort_ = -1;
	public int gold_ = -1;
	public int mana_ = -1;
	public int crystal_ = -1;
	public int targetNum_ = -1; // 目標数
	public int nowNum_ = -1;	// 現在数
	public missionCondition condition_ = missionCondition.Normal;	// スクロールリストに見て描けるロジックに引っかけるフラグ
	public int index_ = -1;		// indexが必要だったときに使う
	public long reward_at_ = -1L;	// 受け取った日時
	public long start_at_ = -1L;	// 作成日時
	public System.Collections.Hashtable rewardHash;
	/// <summary>
	/// init does not touch this flag; it stays false unless is_available is present.
	/// </summary>
	public bool isavailable = false;             // 有効期限があるか

	/// <summary>
	/// ミッション内のデータを作る→ハッシュタイプ
	/// </summary>
	/// <param name='hash'>
	/// データ
	/// </param>
	public GameDailyMission(System.Collections.Hashtable hash)
	{
		init();
		hashAccessor = new HashAccessor(hash);

		if (hashAccessor.hasKey("mission_id")) {
			eventId_ = hashAccessor.getInt("mission_id");
		}

		if (hashAccessor.hasKey("create_at")) {
			start_at_ = hashAccessor.getLong("create_at");
		}
	
		if (hashAccessor.hasKey("order_id")) {
			// An order_id of 0 gives Ordered here, but setCondition can still raise it to Success
			// or Finished.
			orderId_ = hashAccessor.getInt("order_id");

			// 発注済みフラグを立たせる
			if(orderId_ == 0)
				condition_ = missionCondition.Ordered;
		}

		if( hashAccessor.hasKey( "is_available" ) ){
			isavailable = hashAccessor.getBool( "is_available" );
		}

		Daily_missionTableAccessor tableAccessor = Singleton<Daily_missionTableAccessor>.Instance;
		// The table lookup uses eventId_, which is -1 when mission_id is absent.
		eventType_ = (int)tableAccessor.getMission_type(eventId_.ToString());

		// 一旦レア分けをなしにする
		originalSort_ = 1;

		// レアミッションかのフラグ
		if(hashAccessor.hasKey("is_rare")) {
			if(hashAccessor.getBool("is_rare")) {
				// Without an is_rare key, originalSort_ stays 1 and sort_ stays -1.
				originalSort_ = 2;
				sort_ = 2;
			}
			else{
				sort_ = 1;
				originalSort_ = 1;
			}
		}

		// 目標数
		if(hashAccessor.hasKey("target_count")) {
			targetNum_ = hashAccessor.getInt("target_count");

			string table_Msg_ID = tableAccessor.getMessage(eventId_.ToString());

			// 数値単位をつける
			string figureElement = StringUtil.ToSeparatorString(targetNum_);
			MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
			// Two specific message ids replace the plain separated number with a count-aware local
			// format filled with targetNum_.
			if("DMISS_MSG_007" == table_Msg_ID) {
				figureElement = StringUtil.format(messageTable.getLocalMessageFormat("SystemMsg_Times",targetNum_),targetNum_);
			}
			else if("DMISS_MSG_008" == table_Msg_ID) {
				figureElement = StringUtil.format(messageTable.getLocalMessageFormat("SystemMsg_VictoryTimes",targetNum_),targetNum_);
			}

			name_ = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage(table_Msg_ID), figureElement); 
		}


		// 現在数
		if(hashAccessor.hasKey("clear_count"))
			nowNum_ = hashAccessor.getInt("clear_count");

		// 報酬があるかないか
		if(hashAccessor.hasKey("reward")) {
			rewardHash = hashAccessor.getHash("reward");

			// Every entry must be a Hashtable. An itemId that matches neither compared id goes to
			// crystal_, and a later entry of the same kind overwrites an earlier one.
			foreach(string key in rewardHash.Keys) {
				if(string.IsNullOrEmpty(key))
					continue;

				HashAccessor calcHash = new HashAccessor((System.Collections.Hashtable) rewardHash[key]);
				if(calcHash.hasKey("itemId") && calcHash.hasKey("amount")) {
					if(calcHash.getString("itemId") == "item03_0000101") {
						gold_ = calcHash.getInt("amount");
					}
					else if(calcHash.getString("itemId") == "item03_0000201") {
						mana_ = calcHash.getInt("amount");
					}
					else {
						crystal_ = calcHash.getInt("amount");
					}
				}
			}
		}

		// 状態を設定
		setCondition();
	}

	/// <summary>
	/// 初期化
	/// </summary>
	private void init()
	{
		id_ = -1;
		orderId_ = -1;
		eventId_ = -1;
		eventType_ = -1;
		name_ = string.Empty;
		sort_ = -1;
		originalSort_ = -1;
		gold_ = -1;
		mana_ = -1;
		crystal_ = -1;
		targetNum_ = -1;
		nowNum_ = -1;
		condition_ = missionCondition.Normal;
		index_ = -1;
		reward_at_ = -1L;
		start_at_ = -1L;
		rewardHash = null;
	}

	/// <summary>
	/// 受信データから状態を設定する
	/// 後の条件が真だったらフラグを上書きする
	/// </summary>
	private void setCondition()
	{
		// 発注しているかどうか
		if(hashAccessor.hasKey("is_accept")) {
			// For example, is_accept true gives Ordered. clear_count 3 with target_count 3 then
			// gives Success, and any positive reward_at finally gives Finished regardless of the
			// earlier results.
			if(hashAccessor.getBool("is_accept"))
				condition_ = missionCondition.Ordered;
		}

		// 成功かどうか
		if(nowNum_ > 0 && targetNum_ > 0 && nowNum_ >= targetNum_)
			condition_ = missionCondition.Success;

		// 報酬を受け取っているかどうか
		if(hashAccessor.hasKey("reward_at")) {
			reward_at_ = hashAccessor.getLong("reward_at");
			if(reward_at_ > (long)0)
				condition_ = missionCondition.Finished;
		}
	}
}
