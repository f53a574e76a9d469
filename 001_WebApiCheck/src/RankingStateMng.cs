// Drives the ranking screen (RankingRoot): which ranking is shown, from where (world or region), which page or the rows around the own rank,
// fetches it through the RPC queue and hands the rows and the screen state to RankingRoot.
// Ranking replies: "entries", "rankers" ("0".."n-1"), "myRank" (with "index") and "span" {"startDate", "endDate"}; the guild-tournament schedule
// reply: "tournament_id", "pre_start_at", "pre_end_at", "calc_end_at" (unix seconds).
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Each view change (category, location, top or around-own-rank, page, masters) resets the fields
/// it affects and calls load, which picks a loader by category_. The reply callbacks write the
/// shared entries_ and myRankIndex_, which setPageButtons and StartIndex read on the next load.
/// Each loader copies StartIndex, LocationType and IsTopRanking before queueing, so a reply is
/// shown with the settings its request was made with, even if they change while it is pending.
/// </summary>
public class RankingStateMng
{
	// Ranking tabs, in RankingRoot's tab order.
	public enum RankingCategory
	{
		None = -1,
		Player = 0,
		Guild = 1,
		GuildBattle = 2,
		FaceBook = 3,
		GuildBattleLast = 4,
		User = 5,
	}

	// How far the guild-tournament ranking is; the banner plays the animation of this index.
	public enum GuildBattleRankingState
	{
		NotOpen,
		Open,
		Calc,
		Result,
	}

	// Why the own guild has no place in the guild-tournament ranking.
	public enum GuildBattleRankingCondition
	{
		None,
		NotJoin,
		NotRankIn,
	}

	private const int PageSize = RankingStateCache.RankingMaxCount_g;

	private readonly RankingRoot root_;
	private RankingCategory category_;
	private int myRankIndex_;	// own place in the list (1 = first), 0 or less when not ranked
	/// <summary>
	/// Total entries of the last ranking reply; the next-page button stays active while the next
	/// page starts below it.
	/// </summary>
	private int entries_;
	/// <summary>
	/// When set, the player ranking requests the last masters-stage period instead of the world or
	/// local one.
	/// </summary>
	private bool isLastMastersStageRanking_;
	/// <summary>
	/// Start of that period in local time, set only from a masters reply that has a "span"; until
	/// then it is DateTime's default value.
	/// </summary>
	private DateTime lastMastersStageRankingStart_;
	private readonly RankingStateCache.MastersStageData mastersStageData_ = new RankingStateCache.MastersStageData();

	public RankingStateCache.RankingLocation LocationType { get; private set; }
	public bool IsTopRanking { get; private set; }
	public int CurPageIndex { get; private set; }

	// Loads the first ranking of the category and then calls onFirstLoad.
	public RankingStateMng(RankingCategory category, RankingRoot root, Action onFirstLoad)
	{
		root_ = root;
		category_ = category;
		LocationType = RankingStateCache.RankingLocation.Global;
		IsTopRanking = true;
		CurPageIndex = 0;
		// Queued before the first ranking load; it fills mastersStageData_ on its own and never
		// calls onFirstLoad.
		loadMastersStageData();
		load(onFirstLoad);
	}

	/// <summary>
	/// Reloads with the current category, location and page unchanged.
	/// </summary>
	public void refreshState()
	{
		load(null);
	}

	public void exchangeState(RankingCategory category)
	{
		// A new category starts over: world list, top rows, first page, masters off, and
		// RankingRoot switches its tab and cursor before the request goes out.
		category_ = category;
		LocationType = RankingStateCache.RankingLocation.Global;
		IsTopRanking = true;
		CurPageIndex = 0;
		isLastMastersStageRanking_ = false;
		root_.changeRankingRoot(category);
		root_.moveOrangeCursorPos(LocationType);
		load(null);
	}

	/// <summary>
	/// Keeps the category and the masters flag; only location, mode and page reset.
	/// </summary>
	public void exchangeLocationType(RankingStateCache.RankingLocation location)
	{
		LocationType = location;
		IsTopRanking = true;
		CurPageIndex = 0;
		root_.changeSubRankingRoot();
		root_.moveOrangeCursorPos(location);
		load(null);
	}

	// true shows the rows around the own rank, false the top pages.
	public void exchangeStateCacheMyRank(bool isAroundMyRank)
	{
		IsTopRanking = !isAroundMyRank;
		CurPageIndex = 0;
		load(null);
	}

	public void changePage(int addPageIndex)
	{
		// Clamped only at zero (page 0 with -1 stays 0); there is no upper clamp here, and
		// setPageButtons deactivates the next button once the following page would start past
		// entries_.
		CurPageIndex = Math.Max(0, CurPageIndex + addPageIndex);
		load(null);
	}

	public RankingStateCache.MastersStageData getMastersStageData()
	{
		return mastersStageData_;
	}

	public bool IsLastMastersStageRanking()
	{
		return isLastMastersStageRanking_;
	}

	public void changeLastMastersStageRanking()
	{
		// Masters mode always starts at the first top page.
		isLastMastersStageRanking_ = true;
		IsTopRanking = true;
		CurPageIndex = 0;
		load(null);
	}

	public void backFromLastMastersStageRanking()
	{
		isLastMastersStageRanking_ = false;
		IsTopRanking = true;
		CurPageIndex = 0;
		load(null);
	}

	/// <summary>
	/// Year and month of lastMastersStageRankingStart_; before any masters reply with a span they
	/// are those of DateTime's default.
	/// </summary>
	public int LastMastersStageRankingYear()
	{
		return lastMastersStageRankingStart_.Year;
	}

	public int LastMastersStageRankingMonth()
	{
		return lastMastersStageRankingStart_.Month;
	}

	private int StartIndex
	{
		// Top mode: page times 50, so page 2 starts at 100. Around mode centres a page on the own
		// rank: rank 100 gives max(0, 100 - 25 - 1) = 74, rank 10 gives 0, and an unranked player
		// (0) also gets 0.
		get { return IsTopRanking ? CurPageIndex * PageSize : Math.Max(0, myRankIndex_ - PageSize / 2 - 1); }
	}

	private void load(Action callback)
	{
		// FaceBook only switches the UI; GuildBattleLast, User and None make no request. Both call
		// the callback at once, while the loaders call it only from a non-null reply.
		switch (category_) {
		case RankingCategory.Player:
			loadPlayer(callback);
			break;
		case RankingCategory.Guild:
			loadGuild(callback);
			break;
		case RankingCategory.GuildBattle:
			loadGuildBattle(callback);
			break;
		case RankingCategory.FaceBook:
			root_.setFaceBookUI();
			done(callback);
			break;
		default:
			done(callback);
			break;
		}
	}

	private static void done(Action callback)
	{
		if (callback != null) {
			callback();
		}
	}

	/// <summary>
	/// Both ends are inclusive: with startDate 100 and endDate 200, a server time of 200 is in the
	/// span and 201 is not.
	/// </summary>
	private static bool isInSpan(HashAccessor ha)
	{
		HashAccessor span = ha["span"];
		long now = ServiceLocator<ClockTimer>.Instance.ServerSec;
		return ha.hasKey("span") && span.getLong("startDate") <= now && now <= span.getLong("endDate");
	}

	private void setPageButtons()
	{
		// Both buttons are off in around-own-rank mode. With entries_ 120, page 1 keeps next on
		// (100 < 120) and page 2 turns it off (150 is not below 120).
		root_.setPreButtonActive(IsTopRanking && 0 < CurPageIndex);
		root_.setNextButtonActive(IsTopRanking && (CurPageIndex + 1) * PageSize < entries_);
	}

	private void loadPlayer(Action callback)
	{
		int startIndex = StartIndex;
		bool isMasters = isLastMastersStageRanking_;
		RankingStateCache.RankingLocation location = LocationType;
		bool isTop = IsTopRanking;
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
			WebApiClient client = (WebApiClient)sender;
			WebApiClient.Responder responder = delegate(object result) {
				// A null result ends here: nothing is shown and the callback is not called.
				if (result == null) {
					return;
				}
				HashAccessor ha = new HashAccessor((Hashtable)result);
				// The masters-stage ranking is a past period: it shows while the server names one.
				bool isOpen = isMasters ? ha.hasKey("span") : isInSpan(ha);
				entries_ = ha.getInt("entries");
				if (isMasters && ha.hasKey("span")) {
					// Kept in local time for the banner's year and month.
					lastMastersStageRankingStart_ = ClockTimer.getDateTimeByUnixTime(ha["span"].getLong("startDate")).ToLocalTime();
				}
				RankingListData myData = new RankingListData();
				// A ranking without the player (no "myRank") has no rows around the player's rank.
				myRankIndex_ = 0;
				if (ha.hasKey("myRank")) {
					HashAccessor myRank = ha["myRank"];
					myData.setOwnPlayerRankData(myRank);
					myRankIndex_ = myRank.getInt("index");
				}
				List<RankingListData> rankers = readRankers(ha["rankers"], (data, row) => data.setPlayerRankData(row));
				// The scroll list is handed rows only when the ranking is open and has rows.
				if (isOpen && 0 < rankers.Count) {
					root_.setScrollRankingData(rankers, rankers.Count, RankingCategory.Player, isTop, location);
				}
				// The flags passed are: open, has a non-zero own score, is ranked, top mode, and
				// masters mode.
				root_.setPlayerRankingUI(isOpen, myData.Score != 0, 0 < myRankIndex_, isTop, myData, isMasters);
				setPageButtons();
				done(callback);
			};
			// Masters mode takes precedence over the location choice.
			if (isMasters) {
				client.getPlayerScoreRankingMastersStage(startIndex, PageSize, responder);
			}
			else if (location == RankingStateCache.RankingLocation.Local) {
				client.getPlayerScoreRankingLocal(startIndex, PageSize, responder);
			}
			else {
				client.getPlayerScoreRanking(startIndex, PageSize, responder);
			}
		});
	}

	// The last masters-stage ranking's period, which the banner above the player ranking tells of (none while the
	// server names no period).
	private void loadMastersStageData()
	{
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
			((WebApiClient)sender).getPlayerScoreRankingMastersStage(0, PageSize, delegate(object result) {
				if (result == null) {
					return;
				}
				HashAccessor ha = new HashAccessor((Hashtable)result);
				if (!ha.hasKey("span")) {
					return;
				}
				// Fills mastersStageData_, which is separate from lastMastersStageRankingStart_;
				// once valid, it is never reset here.
				DateTime start = ClockTimer.getDateTimeByUnixTime(ha["span"].getLong("startDate")).ToLocalTime();
				mastersStageData_.IsValid = true;
				mastersStageData_.Year = start.Year;
				mastersStageData_.Month = start.Month;
			});
		});
	}

	private void loadGuild(Action callback)
	{
		int startIndex = StartIndex;
		RankingStateCache.RankingLocation location = LocationType;
		bool isTop = IsTopRanking;
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
			WebApiClient client = (WebApiClient)sender;
			WebApiClient.Responder responder = delegate(object result) {
				if (result == null) {
					return;
				}
				HashAccessor ha = new HashAccessor((Hashtable)result);
				bool isOpen = isInSpan(ha);
				entries_ = ha.getInt("entries");
				UserStatus status = UserDataHolder.Own.Status;
				RankingListData myData = new RankingListData();
				// A ranking without the player (no "myRank") has no rows around the player's rank.
				myRankIndex_ = 0;
				if (ha.hasKey("myRank")) {
					HashAccessor myRank = ha["myRank"];
					myData.setOwnGuildRankData(myRank);
					myRankIndex_ = myRank.getInt("index");
				}
				List<RankingListData> rankers = readRankers(ha["rankers"], (data, row) => data.setGuildRankData(row));
				if (isOpen && 0 < rankers.Count) {
					root_.setScrollRankingData(rankers, rankers.Count, RankingCategory.Guild, isTop, location);
				}
				// Guild membership is judged by a non-zero GuildId; the country id goes to the UI
				// along with it.
				root_.setGuildRankingUI(isOpen, status.GuildId != 0, 0 < myRankIndex_, myData, status.CountryId);
				setPageButtons();
				done(callback);
			};
			if (location == RankingStateCache.RankingLocation.Local) {
				client.getGuildScoreRankingLocal(startIndex, PageSize, responder);
			}
			else {
				client.getGuildScoreRanking(startIndex, PageSize, responder);
			}
		});
	}

	/// <summary>
	/// Always the world list: LocationType is ignored. First the schedule is fetched, and only an
	/// opened tournament fetches its ranking.
	/// </summary>
	private void loadGuildBattle(Action callback)
	{
		root_.setGuildBattleRankingUI();
		int startIndex = StartIndex;
		bool isTop = IsTopRanking;
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
			((WebApiClient)sender).getGuildBattleRankingSchedule(delegate(object result) {
				if (result == null) {
					return;
				}
				RankingStateCache.GuildBattleRankingScheduleData schedule = readSchedule(new HashAccessor((Hashtable)result));
				root_.changeGuildBattleRankingNoticeMark(schedule.State);
				// A tournament id of zero or less means there is no tournament to show.
				if (schedule.TournamentId <= 0) {
					root_.setGuildbattleRankingNoOpen(isTop, RankingCategory.GuildBattle);
					done(callback);
				}
				else if (schedule.State == GuildBattleRankingState.NotOpen) {
					root_.setGuildBattleRankingNotice(isTop, RankingCategory.GuildBattle);
					done(callback);
				}
				else {
					loadGuildBattleRanking(schedule, startIndex, isTop, callback);
				}
			});
		});
	}

	private void loadGuildBattleRanking(RankingStateCache.GuildBattleRankingScheduleData schedule, int startIndex, bool isTop, Action callback)
	{
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
			WebApiClient client = (WebApiClient)sender;
			// Both requests go out in one queued job; the my-rank reply writes myRankIndex_, which
			// the ranking reply reads to choose the condition.
			client.getGuildTournamentMyRank(delegate(object myResult) {
				if (myResult == null) {
					return;
				}
				myRankIndex_ = new HashAccessor((Hashtable)myResult)["myRank"].getInt("index");
			});
			client.getGuildBattleRanking(startIndex, PageSize, delegate(object result) {
				if (result == null) {
					return;
				}
				HashAccessor ha = new HashAccessor((Hashtable)result);
				entries_ = ha.getInt("entries");
				List<RankingListData> rankers = readRankers(ha["rankers"], (data, row) => data.setGuildBattleRankData(row));
				GuildBattleRankingCondition condition = GuildBattleRankingCondition.None;
				// Having no guild is reported before not being ranked, so a guildless player
				// always gets NotJoin.
				if (UserDataHolder.Own.Status.GuildId == 0) {
					condition = GuildBattleRankingCondition.NotJoin;
				}
				else if (myRankIndex_ <= 0) {
					condition = GuildBattleRankingCondition.NotRankIn;
				}
				if (0 < rankers.Count) {
					root_.setScrollRankingData(rankers, rankers.Count, RankingCategory.GuildBattle, isTop, RankingStateCache.RankingLocation.Global);
				}
				// Passed on: the schedule, the condition, whether results are being calculated,
				// whether the list is empty, the own rank, and whether there are rows.
				root_.setGuildBattleRankingOpenUI(schedule, condition, schedule.State == GuildBattleRankingState.Calc, rankers.Count == 0, myRankIndex_, 0 < rankers.Count);
				setPageButtons();
				done(callback);
			});
		});
	}

	private static RankingStateCache.GuildBattleRankingScheduleData readSchedule(HashAccessor ha)
	{
		RankingStateCache.GuildBattleRankingScheduleData schedule = new RankingStateCache.GuildBattleRankingScheduleData();
		schedule.TournamentId = ha.getInt("tournament_id");
		schedule.PreStartAt = ha.getLong("pre_start_at");
		schedule.PreEndAt = ha.getLong("pre_end_at");
		long calcEndAt = ha.getLong("calc_end_at");
		long now = ServiceLocator<ClockTimer>.Instance.ServerSec;
		// Judged against server time. With pre_start_at 1000, pre_end_at 2000 and calc_end_at
		// 2500: now 999 is NotOpen, 1500 is Open, 2000 is Calc, and 2500 or later is Result.
		if (now < schedule.PreStartAt) {
			schedule.State = GuildBattleRankingState.NotOpen;
		}
		else if (now < schedule.PreEndAt) {
			schedule.State = GuildBattleRankingState.Open;
		}
		else if (now < calcEndAt) {
			schedule.State = GuildBattleRankingState.Calc;
		}
		else {
			schedule.State = GuildBattleRankingState.Result;
		}
		return schedule;
	}

	private static List<RankingListData> readRankers(HashAccessor rankers, Action<RankingListData, HashAccessor> read)
	{
		List<RankingListData> list = new List<RankingListData>();
		// Rows are read by keys "0" to Count-1 in order; a missing key is skipped, so the list can
		// be shorter than Count.
		for (int i = 0; i < rankers.Count; i++) {
			if (!rankers.hasKey(i.ToString())) {
				continue;
			}
			RankingListData data = new RankingListData();
			read(data, rankers[i.ToString()]);
			list.Add(data);
		}
		return list;
	}
}
