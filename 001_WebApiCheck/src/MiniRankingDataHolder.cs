// The league (mini ranking) members in rank order, for stepping from one member's map to the next while scouting, and where the scouting began.
using System.Collections.Generic;

public class MiniRankingDataHolder
{
	public enum ScoutFrom
	{
		MiniRanking,	// the league screen
		ChampVote,		// the champion league vote
	}

	public ScoutFrom scrouFrom;
	public int champLogUserId = -1;	// user whose champion-league log is shown; -1: none (the vote screen's own tab)

	private readonly List<int> rankerIds_ = new List<int>();
	private readonly List<string> rankerNames_ = new List<string>();
	private int scoutingIndex_;

	// Reads the league's "detail" list ("0".."n-1", each with "viewer_id" and "name").
	public void Init(HashAccessor detail)
	{
		rankerIds_.Clear();
		rankerNames_.Clear();
		for (int i = 0; detail.hasKey(i.ToString()); i++) {
			rankerIds_.Add(detail[i.ToString()].getInt("viewer_id"));
			rankerNames_.Add(detail[i.ToString()].getString("name", string.Empty));
		}
		scoutingIndex_ = 0;
	}

	public void SetScountingIndex(int userId)
	{
		int index = rankerIds_.IndexOf(userId);
		scoutingIndex_ = index < 0 ? 0 : index;
	}

	public string GetScountingName()
	{
		return scoutingIndex_ < rankerNames_.Count ? rankerNames_[scoutingIndex_] : string.Empty;
	}

	// The member ranked just above the scouted one, the last after the first.
	public int GetUpperRankerId()
	{
		if (rankerIds_.Count == 0) {
			return 0;
		}
		return rankerIds_[(scoutingIndex_ - 1 + rankerIds_.Count) % rankerIds_.Count];
	}

	// The member ranked just below the scouted one, the first after the last.
	public int GetLowerRankerId()
	{
		if (rankerIds_.Count == 0) {
			return 0;
		}
		return rankerIds_[(scoutingIndex_ + 1) % rankerIds_.Count];
	}
}
