/*
 * Holds one tour's details parsed from a server response, plus whether the monster in each party
 * slot is a recommended one. setTouringInfo picks the section for the tour kind and hands it to
 * SelectedTourData. SelectedTourData fills the fields and sets the mode that isRecommendMonster
 * then uses to choose where the recommended list comes from.
 */
using System.Collections;
using System.Collections.Generic;

// Wire data holder of TouringInfo
public class TouringInfo {

	public enum Mode {
		ResourceTour,
		ResourceTourOld,
		StoryTour,
	};
	
	/// <summary>
	/// Recommended monster id_num values taken from the response. They are used only in
	/// ResourceTour mode and are cleared and refilled on each resource tour parse.
	/// </summary>
	private List<int> recommendCharas;
	private Mode mode ;
	readonly int PARTY_MONSTER_MAX_COUNT = 6;


	public TouringInfo() {
		recommendCharas = new List<int>(5);
	}

	public int missionId { get; private set; }
	public long startTimeSecUnixUtc { get; private set; }
	public long timeLimitSecUnixUtc { get; private set; }
	public int manaAmount { get; private set; }
	public int goldAmount { get; private set; }
	public int granAmount { get; private set; }
	public int[] userMonsterId { get; private set; }
	public bool[] isRecommend { get; private set; }
	public tourClearRank latestResultRank { get; private set; }
	public int diff { get; private set; }

	public bool IsResourceTourLater28()
	{
		return diff != 0;
	}
	
	/// <summary>
	/// Does nothing on null input or a non-zero result, or when neither the tour's own section nor
	/// "accept_data" is present; earlier values remain in those cases. The tour's own section
	/// ("daily" or "chara") takes priority over "accept_data".
	/// </summary>
	public void setTouringInfo(Hashtable hashtable, tourAssort assort) {
		if (hashtable == null) {
			return;
		}

		HashAccessor hash = new HashAccessor(hashtable);

		int result = hash.getInt("result");
		if (result != 0) {
			return;
		}

		if (assort == tourAssort.RESOURCE_TOUR) {
			if (hashtable.Contains("daily")) {
				HashAccessor daily = hash.getHashAccessor("daily");
				SelectedTourData(daily, assort);
			} else if (hashtable.Contains("accept_data")){
				HashAccessor dailyAcceptable = hash.getHashAccessor("accept_data");
				SelectedTourData(dailyAcceptable, assort);
			}
		} else if (assort == tourAssort.STORY_TOUR) {
			if (hashtable.Contains("chara")) {
				HashAccessor chara = hash.getHashAccessor("chara");
				SelectedTourData(chara, assort);
			} else if (hashtable.Contains("accept_data")){
				HashAccessor charaAcceptable = hash.getHashAccessor("accept_data");
				SelectedTourData(charaAcceptable, assort);
			}
		}
	}

	void SelectedTourData(HashAccessor ha, tourAssort assort) {
		startTimeSecUnixUtc = ha.getLong("start_time");
		timeLimitSecUnixUtc = ha.getLong("end_time");
		missionId = ha.getInt("mission_id");
		manaAmount = ha.getInt("reward_mana");
		goldAmount = ha.getInt("reward_gold");

		// A present, non-zero "ver" switches the slot keys from the "monster_slot1" form to plain
		// "slot1".
		string monster_key = "monster_";
		if (ha.hasKey("ver") && ha.getInt("ver") != 0) {
			monster_key = string.Empty;
		}
		userMonsterId = new int[PARTY_MONSTER_MAX_COUNT];
		userMonsterId[0] = ha.getInt(monster_key + "slot1");
		userMonsterId[1] = ha.getInt(monster_key + "slot2");
		userMonsterId[2] = ha.getInt(monster_key + "slot3");
		userMonsterId[3] = ha.getInt(monster_key + "slot4");
		userMonsterId[4] = ha.getInt(monster_key + "slot5");
		userMonsterId[5] = ha.getInt(monster_key + "slot6");

		if (assort == tourAssort.RESOURCE_TOUR) {
			recommendCharas.Clear();
			
			diff = ha.getInt("diff");
			
			// A non-zero diff reads recommended monsters from the response's "bchara_list" under
			// keys "0", "1" and so on up to its count. A diff of zero falls back to the table's
			// best-chara list.
			if (diff != 0)
			{
				mode = Mode.ResourceTour;
				
				HashAccessor bcharaList = ha.getHashAccessor("bchara_list");
				for (int i = 0; i < bcharaList.Count; i++)
				{
					recommendCharas.Add(bcharaList.getInt(i.ToString()));
				}
			} else 
			{
				mode = Mode.ResourceTourOld;
			}

			// Resource tours carry no clear rank, so it is reset to NONE.
			latestResultRank = tourClearRank.NONE;
		}else if( assort == tourAssort.STORY_TOUR){
			mode = Mode.StoryTour;
			latestResultRank = (tourClearRank)ha.getInt("latest_result_rank");
		}

		// Must follow the mode assignment above, because isRecommendMonster branches on it. An
		// empty slot (id 0) is never recommended.
		isRecommend = new bool[PARTY_MONSTER_MAX_COUNT];
		for (int i=0; i<PARTY_MONSTER_MAX_COUNT; ++i){
			if (userMonsterId[i] == 0){
				isRecommend[i] = false;
			}else{
				isRecommend[i] = isRecommendMonster(missionId, userMonsterId[i], assort);
			}
		}
	}

	private bool isRecommendMonster(int missionId, int userMonsterId, tourAssort assort) {

		switch (mode) {
		case Mode.ResourceTourOld:
		case Mode.StoryTour: // 協力突破クエスト
			{
				ParameterTable.Array bestCharaId = getRecommendMonsterIds(missionId, assort);
				if (bestCharaId == null) {
					return false;
				}
				return doesMatchMonsterId(userMonsterId, bestCharaId);
			}
		case Mode.ResourceTour:
			return doesMatchMonsterId(userMonsterId, recommendCharas);
			
		default:
			return false;
		}
	}

	// 閲覧中の指定タブでの挑戦可アイテムから、推奨モンスターのMonsterID配列を返す
	private ParameterTable.Array getRecommendMonsterIds(int missionId, tourAssort assort) {

		string missionId_str = missionId.ToString();

		if (assort == tourAssort.RESOURCE_TOUR) {
			Tour_list_dispatchTableAccessor accessor = Singleton<Tour_list_dispatchTableAccessor>.Instance;
			ParameterTable.Array recommends = accessor.getBestChara(missionId_str);
			return recommends;
		}
		else if (assort == tourAssort.STORY_TOUR) {
			Tour_list_charaTableAccessor accessor = Singleton<Tour_list_charaTableAccessor>.Instance;
			ParameterTable.Array recommends = accessor.getBestChara(missionId_str);
			return recommends;
		}

		return null;
	}

	/// <summary>
	/// Converts the user's monster instance id to the monster's id_num through the cached status
	/// and the monster table, then looks that value up in the list. An unknown instance id gives
	/// false.
	/// </summary>
	private bool doesMatchMonsterId(int userMonsterId, ParameterTable.Array bestCharaId) {

		summonMonsterCache smc = ServiceLocator<summonMonsterCache>.Instance;
		MonsterTableAccessor accessor = Singleton<MonsterTableAccessor>.Instance;

		//userMonsterIdから、Monsterのidを算出
		summonMonsterStatus status = smc.getMonsterStatus(userMonsterId);
		if (status == null) {
			return false;
		}
		int idNum = accessor.getId_num(status.MonsterId);


		//bestCharaIdの中にMonsterのidが存在するかどうか
		if (bestCharaId.Contains(idNum)) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// Same lookup, made against the response-supplied list used in ResourceTour mode.
	/// </summary>
	private bool doesMatchMonsterId(int userMonsterId, List<int> bestCharaId) {

		summonMonsterCache smc = ServiceLocator<summonMonsterCache>.Instance;
		MonsterTableAccessor accessor = Singleton<MonsterTableAccessor>.Instance;

		//userMonsterIdから、Monsterのidを算出
		summonMonsterStatus status = smc.getMonsterStatus(userMonsterId);
		if (status == null) {
			return false;
		}
		int idNum = accessor.getId_num(status.MonsterId);


		//bestCharaIdの中にMonsterのidが存在するかどうか
		if (bestCharaId.Contains(idNum)) {
			return true;
		}

		return false;
	}
}
