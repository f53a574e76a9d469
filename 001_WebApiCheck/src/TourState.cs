/*
 * Tracks the progress phase of each tour kind and maps reward lottery ids to reward table rows.
 * Server data sets each phase from the tour's end time, and callers then step it with the setters,
 * changeState or changeStateForCancel.
 */
using System.Collections;
using System.Collections.Generic;

public class TourState{

	public enum state{
		NONE,
		SELECT,
		TOURING,
		REWARD,
	};

	/// <summary>
	/// One entry per tourAssort, indexed by its int value. Only two slots exist, and both start as
	/// NONE.
	/// </summary>
	public state[] tourState { get; private set; }
	Dictionary<int,string> reward01TourDic;

	public TourState() {
		tourState = new state[2];
		reward01TourDic = new Dictionary<int, string>();

		Reward01_tourTableAccessor accessor = Singleton<Reward01_tourTableAccessor>.Instance;
		string[] keys = accessor.Keys;
		// If two rows share a lottery id, the key that comes later in Keys wins.
		foreach(string id in keys) {
			int lotteryId = (int)accessor.getLotteryId(id);
			reward01TourDic[lotteryId] = id;
		}
	}
	
	public string getReward01TourId(int lotteryId) {
		if (reward01TourDic.ContainsKey(lotteryId)) {
			return reward01TourDic[lotteryId];
		}
		return null;
	}

	/// <summary>
	/// Ignored on null input or a non-zero result. A missing "daily" or "chara" section resets that
	/// tour to NONE.
	/// </summary>
	public void setTourStateData(Hashtable hashtable) {

		if (hashtable == null) {
			return;
		}

		HashAccessor hash = new HashAccessor(hashtable);

		int result = hash.getInt("result");
		if (result != 0) {
			return;
		}

		HashAccessor dailyHash = hash.getHashAccessor("daily");
		setTourState(dailyHash, tourAssort.RESOURCE_TOUR);

		HashAccessor charaHash = hash.getHashAccessor("chara");
		setTourState(charaHash, tourAssort.STORY_TOUR);
	}

	private void setTourState(HashAccessor ha, tourAssort assort) {
		if (ha == null) {
			tourState[(int)assort] = state.NONE;
			return;
		}

		// An end_time of 0 gives SELECT. Otherwise, with end_time 5000, a server time of 4999
		// gives TOURING and 5000 or later gives REWARD.
		long end_time = ha.getLong("end_time");
		if (end_time == 0) {
			tourState[(int)assort] = state.SELECT;
		} else {
			ClockTimer timer = ServiceLocator<ClockTimer>.Instance;
			long now = timer.ServerSec;
			if (now < end_time) {
				tourState[(int)assort] = state.TOURING;
			} else {
				tourState[(int)assort] = state.REWARD;
			}
		}
	}

	public bool isSelectState(tourAssort assort) {
		return tourState[(int)assort] == state.SELECT;
	}

	public bool isTouringState(tourAssort assort) {
		return tourState[(int)assort] == state.TOURING;
	}

	public bool canRecieveRewardState(tourAssort assort) {
		return tourState[(int)assort] == state.REWARD;
	}

	public void setSelectState(tourAssort assort) {
		tourState[(int)assort] = state.SELECT;
	}

	public void setTouringState(tourAssort assort) {
		tourState[(int)assort] = state.TOURING;
	}

	public void setRewardState(tourAssort assort) {
		tourState[(int)assort] = state.REWARD;
	}

	/// <summary>
	/// Cycles SELECT to TOURING to REWARD and back to SELECT; NONE stays unchanged.
	/// </summary>
	public void changeState(tourAssort assort) {
		switch(tourState[(int)assort]) {
		case state.SELECT:
			tourState[(int)assort] = state.TOURING;
			break;
		case state.TOURING:
			tourState[(int)assort] = state.REWARD;
			break;
		case state.REWARD:
			tourState[(int)assort] = state.SELECT;
			break;
		}
	}

	public void changeStateForCancel(tourAssort assort) {
		if (tourState[(int)assort] == state.TOURING) {
			tourState[(int)assort] = state.SELECT;
		}
	}

	//トップメッセージ表示分岐に用いられる
	public state getTourStateForTopMessage() {
		if (tourState[(int)tourAssort.RESOURCE_TOUR] == state.REWARD ||
			tourState[(int)tourAssort.STORY_TOUR] == state.REWARD) {

			return state.REWARD;
		}
		if (tourState[(int)tourAssort.RESOURCE_TOUR] == state.TOURING ||
			tourState[(int)tourAssort.STORY_TOUR] == state.TOURING) {
			
			return state.TOURING;
		}
		return state.SELECT;
	}
}
