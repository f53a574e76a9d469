/*
 * Keeps the state behind the quest selection screens, built from server response hashes and local
 * master tables. One holder owns a fixed set of state objects for pvp, story, event, raid and
 * coop, plus a record of the screen to open next. Each state is usually filled by a setData call
 * that caches status and drop boosts, then by list calls that rebuild areas, stages or raid
 * bosses; the rebuilds reuse objects or cached boost data from the earlier call. Most rebuilds
 * assemble fresh lists and index dictionaries and swap them in at the end. The getters walk sorted
 * id lists to produce ListItemData rows, and several steps read ClockTimer's server time to find
 * reload points and expiry.
 */
using System;
using System.Collections.Generic;
using MsgPack;

/// <summary>
/// The constructor creates each state object once, and the private fields are read through get-only
/// properties, so callers refresh the same objects in place instead of replacing them.
/// </summary>
public class QuestSelectDataHolder
{
	/// <summary>
	/// The declared order matters: AreaGroupData.getQuestStatus keeps the lowest value among its
	/// areas, so None ranks below New, Clear and Complete. Max is only a starting value that sits
	/// above all of them.
	/// </summary>
	public enum QuestStatus
	{
		None,
		New,
		Clear,
		Complete,

		Max,
	}

	//--------------------------------------------------

	private PvpStateData						pvpData_			= null;

	/// <summary>
	/// Story, event and coop share the QuestStateData shape, while raid uses its own RaidStateData.
	/// </summary>
	private QuestStateData						storyData_			= null;
	private QuestStateData						eventData_			= null;
	private RaidStateData						raidData_			= null;
	private QuestStateData						coopData_			= null;

	private PreOpenDataHolder					preOpenData_		= null;

	//--------------------------------------------------
	public QuestSelectDataHolder()
	{
		pvpData_		= new PvpStateData();
		storyData_		= new QuestStateData();
		eventData_		= new QuestStateData();
		raidData_		= new RaidStateData();
		coopData_		= new QuestStateData();

		preOpenData_ = new PreOpenDataHolder();
	}

	/// <summary>
	/// The table name is built from the quest type number, so type 3 reads "quest_3_list". A new
	/// accessor is created on every call.
	/// </summary>
	public static Quest_area_listTableAccessor getQuestAreaListTable(int questTypeNo)
	{
		string tableName = StringUtil.format("quest_{0}_list", questTypeNo);
		return new Quest_area_listTableAccessor( tableName );
	}

	/// <summary>
	/// For type 3 this reads "quest_3_category_list". setAreaDataList opens it only when at least
	/// one area belongs to a category.
	/// </summary>
	public static Quest_category_listTableAccessor getQuestCategoryListTable(int questTypeNo)
	{
		string tableName = StringUtil.format("quest_{0}_category_list", questTypeNo);
		return new Quest_category_listTableAccessor( tableName );
	}


	//--------------------------------------------------
	//	プロパティ

	public PvpStateData PvpData { get { return pvpData_; } }

	public QuestStateData StoryData { get { return storyData_; } }
	public QuestStateData EventData { get { return eventData_; } }
	public RaidStateData RaidData { get { return raidData_; } }
	public QuestStateData CoopData { get { return coopData_; } }

	public PreOpenDataHolder PreOpenData { get { return preOpenData_; } }

	//--------------------------------------------------
	//	system::pvp

	public class PvpStateData
	{
		/// <summary>
		/// Pvp state keeps only a maintenance flag, a single drop boost and the mini-ranking data.
		/// Both sub-objects are created once and then filled in place.
		/// </summary>
		public bool IsMaintenance		{ get; private set; }

		public DropBoostData Boost		{ get; private set; }

		public MiniRankingData MiniRanking { get; private set; }

		//--------------------------------------------------
		public PvpStateData()
		{
			IsMaintenance = false;
			Boost = new DropBoostData();
			MiniRanking = new MiniRankingData();
		}

		/// <summary>
		/// A null hash, or one without drop_boost, only updates the maintenance flag and leaves any
		/// earlier boost as it was. Only the first boost entry, under key "0", is read, and only
		/// its info hash.
		/// </summary>
		public void setData(HashAccessor dataHa, bool isMainte)
		{
			IsMaintenance = isMainte;
			if(dataHa != null && dataHa.hasKey("drop_boost"))
			{
				HashAccessor boostHa = dataHa["drop_boost"]["0"]["info"];
				Boost.setData(boostHa);
			}
		}

		/// <summary>
		/// Delegates to MiniRankingData.SetData, which resets the ranking before reading and also
		/// passes the hash to the shared LeagueBattleCommonData singleton.
		/// </summary>
		public void setMiniRankingData(HashAccessor dataHa)
		{
			MiniRanking.SetData(dataHa);
		}
	}

	//--------------------------------------------------

	public class QuestStateData
	{
		/// <summary>
		/// Holds the area state of one quest type in two views. Every area is indexed by id, and
		/// separately there is one entry per stand-alone area or per category group, with a sorted
		/// id list that gives the display order.
		/// </summary>
		public bool			IsMaintenance				{ get; private set; }
		public bool			IsOpen						{ get; private set; }
		public bool			IsNew						{ get; private set; }
		/// <summary>
		/// Both stay 0 when the response has no start_at or end_at.
		/// </summary>
		public long		TimedQuestStartAt			{ get; private set; }
		public long		TimedQuestEndAt				{ get; private set; }
		/// <summary>
		/// Holds the earliest EndAt that is still in the future among the areas of the last
		/// setAreaDataList, or 0 when no such area exists.
		/// </summary>
		public long		ReloadAt					{ get; private set; }

		//------------------------------
		private List<AreaData> areaDataList_ = new List<AreaData>();
		/// <summary>
		/// Maps each area id, grouped or not, to its index in areaDataList_.
		/// </summary>
		private Dictionary<string,int> areaIdIndexDict_ = new Dictionary<string,int>();
		private List<AreaBaseData> areaDataAndGroupList_ = new List<AreaBaseData>();    //areaId或者groupId对应的数据
		/// <summary>
		/// Area ids and category ids share one string key space here. A category id whose text
		/// equals an area id makes Dictionary.Add throw during the rebuild.
		/// </summary>
		private Dictionary<string, int> areaIdOrGroupIdToIndexDict_ = new Dictionary<string, int>();
		private List<string> sortedAreaIdAndGroupIdList_ = new List<string>();

		/// <summary>
		/// setData fills both caches and the next setAreaDataList reads them. Both are keyed by the
		/// boost Id, which is matched against area ids.
		/// </summary>
		private Dictionary<string,DropBoostData> areaBoostDataDict_ = new Dictionary<string,DropBoostData>();
		private Dictionary<string,HashAccessor> stagesBoostHashDict_ = new Dictionary<string,HashAccessor>();

		//--------------------------------------------------
		public QuestStateData()
		{
			IsOpen = false;
			IsNew = false;
			IsMaintenance = false;
			TimedQuestStartAt = 0L;
			TimedQuestEndAt = 0L;
		}

		/// <summary>
		/// open and is_new count as true for any positive value. When drop_boost is present the
		/// boost caches are replaced; when it is absent, the caches from the previous call stay and
		/// setAreaDataList still applies them.
		/// </summary>
		public void setData(HashAccessor dataHa, bool isMainte)
		{
			IsMaintenance = isMainte;
			IsOpen = 0 < dataHa.getInt( "open" );
			IsNew = 0 < dataHa.getInt( "is_new" );
			TimedQuestStartAt = dataHa.getLong( "start_at", 0 );
			TimedQuestEndAt = dataHa.getLong( "end_at", 0 );
			if(dataHa.hasKey("drop_boost"))
			{
				HashAccessor boostHa = dataHa["drop_boost"];
				setAreaDropBoostListToCache(boostHa);
			}
		}

		/// <summary>
		/// Rebuilds every area view from the area status hash in one pass, then swaps the new
		/// collections in at the end. Until then the old views stay in use, and an exception part
		/// way leaves them unchanged. Boosts cached by setData are attached here, so setData must
		/// run first for boosts to appear.
		/// </summary>
		public void setAreaDataList(HashAccessor dataHa, int questTypeNo)
		{
			List<AreaData> newAreaList = new List<AreaData>();
			Dictionary<string,int> newAreaIdIndexDict = new Dictionary<string, int>();
			List<AreaBaseData> newAreaDataAndGroupList = new List<AreaBaseData>();
			Dictionary<string, int> newAreaIdOrGroupIdToIndexDict = new Dictionary<string, int>();
			List<string> newSortedAreaIdAndGroupIdList = new List<string>();
			Dictionary<int, AreaGroupData> areaIdToAreaGroupDict = new Dictionary<int, AreaGroupData>();

			Quest_area_listTableAccessor areaTa = QuestSelectDataHolder.getQuestAreaListTable(questTypeNo);
			// Server time is read once, so every area in this pass is compared against the same
			// second.
			var serverSec = ServiceLocator<ClockTimer>.Instance.ServerSec;
			ReloadAt = 0;

			foreach(string areaId in dataHa.Keys)
			{
				//AreaData
				AreaData areaData = new AreaData();
				// Server progress is applied first, then master-table fields such as names, sort
				// order and category for the same id.
				areaData.setAreaData(areaId, dataHa.getHashAccessor(areaId));
				areaData.setTableData(areaId, areaTa);

				DropBoostData boostData = null;
				HashAccessor stageBoostHa = null;
				// stagesBoostHashDict_ is indexed without a check because
				// setAreaDropBoostListToCache always adds to both dictionaries together.
				if(areaBoostDataDict_.ContainsKey(areaId))
				{
					boostData = areaBoostDataDict_[areaId];
					areaData.DropBoost = boostData;
					stageBoostHa = stagesBoostHashDict_[areaId];
					areaData.setStageBoostDataList(stageBoostHa);
				}
				var currentIndex = newAreaList.Count;
				newAreaList.Add( areaData );
				newAreaIdIndexDict.Add( areaId, currentIndex );

				// Keeps the earliest future end. With serverSec 1000 and areas ending at 500, 1500
				// and 1200: 500 is skipped, 1500 is taken while ReloadAt is 0, then 1200 replaces
				// it.
				if(areaData.EndAt > serverSec)
				{
					if(ReloadAt <= 0 || ReloadAt > areaData.EndAt)
					{
						ReloadAt = areaData.EndAt;
					}
				}

				int categoryId = areaData.CategoryId;
				// A category of zero or less (the AreaData default is -1) means the area stands
				// alone; a positive one puts it into a group keyed by that category id.
				if(areaData.hasCategoryId())
				{
					// The first area of a category creates the group and reserves its slot in the
					// top-level list. Later areas of the same category only join that group.
					AreaGroupData areaGroup = null;
					if(areaIdToAreaGroupDict.ContainsKey(categoryId))
					{
						areaGroup = areaIdToAreaGroupDict[categoryId];
					}
					else
					{
						areaGroup = new AreaGroupData();
						areaIdToAreaGroupDict.Add(categoryId, areaGroup);

						int areaDataCount = newAreaDataAndGroupList.Count;
						newAreaDataAndGroupList.Add(areaGroup);
						newAreaIdOrGroupIdToIndexDict.Add(categoryId.ToString(), areaDataCount);
						newSortedAreaIdAndGroupIdList.Add(categoryId.ToString());
					}

					areaGroup.addAreaData(areaData);
				}
				else
				{
					int areaDataCount = newAreaDataAndGroupList.Count;
					newAreaDataAndGroupList.Add(areaData);
					newAreaIdOrGroupIdToIndexDict.Add(areaData.AreaId, areaDataCount);
					newSortedAreaIdAndGroupIdList.Add(areaData.AreaId);
				}
			}

			// A group's names, image, sort and status depend on all of its members, so setupData
			// runs only after the loop has added them.
			if (areaIdToAreaGroupDict.Count > 0)
			{
				Quest_category_listTableAccessor areaCategoryListTa = QuestSelectDataHolder.getQuestCategoryListTable(questTypeNo);
				foreach (int groupId in areaIdToAreaGroupDict.Keys)
				{
					AreaGroupData groupData = areaIdToAreaGroupDict[groupId];
					groupData.setupData(groupId, areaCategoryListTa);
				}
			}

			// Sorts areas and groups together by descending SortId. Comparing an area ranked 10
			// (x) with a group ranked 20 (y) returns 20 - 10 = 10, so the group comes first. Equal
			// SortIds return 0, and List.Sort does not keep their input order.
			newSortedAreaIdAndGroupIdList.Sort((string x, string y) => 
				{
					int xIndex = newAreaIdOrGroupIdToIndexDict[x];
					AreaBaseData xData = newAreaDataAndGroupList[xIndex];
					int yIndex = newAreaIdOrGroupIdToIndexDict[y];
					AreaBaseData yData = newAreaDataAndGroupList[yIndex];
					return yData.SortId - xData.SortId;
				});

			// All five collections are replaced together so that their indices stay consistent
			// with each other.
			areaDataList_ = newAreaList;
			areaIdIndexDict_ = newAreaIdIndexDict;
			areaDataAndGroupList_ = newAreaDataAndGroupList;
			areaIdOrGroupIdToIndexDict_ = newAreaIdOrGroupIdToIndexDict;
			sortedAreaIdAndGroupIdList_ = newSortedAreaIdAndGroupIdList;
		}

		/// <summary>
		/// Replaces both caches. Entries are read under the keys "0" to Count-1, and a boost Id
		/// repeated in the list makes Dictionary.Add throw.
		/// </summary>
		private void setAreaDropBoostListToCache(HashAccessor dataHa)
		{
			areaBoostDataDict_.Clear();
			stagesBoostHashDict_.Clear();
			for(int i = 0; i < dataHa.Count; ++i)
			{
				HashAccessor boostHa = dataHa.getHashAccessor(i.ToString());
				HashAccessor infoHa = boostHa.getHashAccessor("info");
				DropBoostData boostData = new DropBoostData();
				boostData.setData(infoHa);

				areaBoostDataDict_.Add(boostData.Id, boostData);

				HashAccessor stagesHa = boostHa.getHashAccessor("stages");
				stagesBoostHashDict_.Add(boostData.Id, stagesHa);
			}
		}

		/// <summary>
		/// Finds grouped and ungrouped areas alike, and returns null for an unknown id.
		/// </summary>
		public AreaData getAreaData(string areaId)
		{
			AreaData res = null;
			if( areaIdIndexDict_.ContainsKey(areaId) )
			{
				int index = areaIdIndexDict_[areaId];
				res = areaDataList_[index];
			}
			return res;
		}

		/// <summary>
		/// Accepts a stand-alone area id or a category id in string form, and returns null when
		/// neither matches. Areas inside a group are not found here, only through getAreaData.
		/// </summary>
		public AreaBaseData getAreaBaseData(string id)
		{
			AreaBaseData res = null;
			if (areaIdOrGroupIdToIndexDict_.ContainsKey(id))
			{
				int index = areaIdOrGroupIdToIndexDict_[id];
				res = areaDataAndGroupList_[index];
			}
			return res;
		}

		/// <summary>
		/// Returns the top entry of the sorted order, which has the highest SortId. With no areas
		/// loaded, indexing [0] throws ArgumentOutOfRangeException.
		/// </summary>
		public AreaBaseData getCurrentAreaBaseData()
		{
			string areaId = sortedAreaIdAndGroupIdList_[0];
			return getAreaBaseData(areaId);
		}

		/// <summary>
		/// Produces one row per top-level entry in sorted order. A group gives a single row; its
		/// member areas are listed through AreaGroupData.getAreaItemDataList.
		/// </summary>
		public List<ListItemData> getAreaItemDataList()
		{
			List<ListItemData> res = new List<ListItemData>();
			for(var i = 0; i < sortedAreaIdAndGroupIdList_.Count; ++i)
			{
				string id = sortedAreaIdAndGroupIdList_[i];
				AreaBaseData baseData = getAreaBaseData(id);
				ListItemData listItemData = new ListItemData();

				if (baseData is AreaData)
				{
					AreaData areaData = (AreaData)baseData;
					listItemData.setData(areaData);
				}
				else if (baseData is AreaGroupData)
				{
					AreaGroupData areaGroup = (AreaGroupData)baseData;
					listItemData.setData(areaGroup);
				}
				res.Add(listItemData);
			}
			return res;
		}

		/// <summary>
		/// Also true for areas that sit inside a group.
		/// </summary>
		public bool HasArea(string areaId)
		{
			return areaIdIndexDict_.ContainsKey(areaId);
		}
	}

	//--------------------------------------------------
	//	system:raid

	public class RaidStateData
	{
		/// <summary>
		/// setData casts the integer "type" into this enum. A value outside the three members is
		/// kept as it is by the cast.
		/// </summary>
		public enum RaidType
		{
			ALL_RAID = 0,	// ロビー専用
			LOCAL_RAID,
			GLOBAL_RAID,
		}

		/// <summary>
		/// Holds raid state in two halves. The local half has unlocked bosses with difficulty lists
		/// and called battles (invited or entered); the global half has bosses and battles built
		/// from boss_list. Each half keeps lists, id-to-index dictionaries and sorted id lists that
		/// the item-list getters walk.
		/// </summary>
		public bool IsMaintenance		{ get; private set; }
		public bool IsOpen				{ get; private set; }
		public bool IsNew				{ get; private set; }
		public long ReloadAt			{ get; private set; }
		public List<RaidbossData>	RaidDataList				{ get; private set; }
		public List<int> SortedBossIdList				{ get; private set; }
		public List<int> SortedBossManageIdList				{ get; private set; }
		public List<int> SortedGlobalBossIdList				{ get; private set; }
		public List<int> SortedGlobalBossManageIdList				{ get; private set; }
		public List<RaidbossData> GlobalRaidDataList				{ get; private set; }
		/// <summary>
		/// Stays LOCAL_RAID until setData reads a type.
		/// </summary>
		public RaidType Type = RaidType.LOCAL_RAID;

		//------------------------------
		private List<CalledRaidbossData> calledList_ = new List<CalledRaidbossData>();
		private List<GlobalRaidbossData> globalList_ = new List<GlobalRaidbossData>();
		private Dictionary<int, int> bossManageIdIndexDict_ = new Dictionary<int, int>();
		private Dictionary<int, int> globalBossManageIdIndexDict_ = new Dictionary<int, int>();
		private Dictionary<int, int> bossIdIndexDict_ = new Dictionary<int, int>();				//ID顺序表
		private Dictionary<int, int> globalBossIdIndexDict_ = new Dictionary<int, int>();				//ID顺序表
		/// <summary>
		/// Counts the battles under entry only, not those under invite, and canCallRaidboss
		/// compares it with userRaidbossEntryMaxCount.
		/// </summary>
		private int entryCount_ = 0;		// 招集可能人数
		/// <summary>
		/// Holds the last battle in a load that the current user owns and that is not finished yet.
		/// While it is set, calling another boss is refused.
		/// </summary>
		private CalledRaidbossData unfinishedSelfCalledRaidData_ = null;

		//--------------------------------------------------
		public RaidStateData()
		{
			IsOpen = false;
			IsNew = false;
			IsMaintenance = false;
			ReloadAt = 0;
			RaidDataList = new List<RaidbossData>();
			GlobalRaidDataList = new List<RaidbossData>();
			SortedBossIdList = new List<int>();
			SortedBossManageIdList = new List<int>();
			SortedGlobalBossIdList = new List<int>();
			SortedGlobalBossManageIdList = new List<int>();
		}

		/// <summary>
		/// Boost entries are attached to boss objects here. Calling this before setDataList lets
		/// setRaidDataList pick those objects up again through getRaidbossData, so the boosts carry
		/// over.
		/// </summary>
		public void setData(HashAccessor dataHa, bool isMainte)
		{
			IsMaintenance = isMainte;
			IsOpen = 0 < dataHa.getInt( "open" );
			Type = (RaidType)dataHa.getInt( "type" );
			IsNew = 0 < dataHa.getInt( "is_new" );
			if(dataHa.hasKey("drop_boost"))
			{
				HashAccessor boostHa = dataHa["drop_boost"];
				setRaidbossDropBoostList(boostHa);
			}
		}

		/// <summary>
		/// Resets ReloadAt once; after that only the called battle lists lower it. The unlock list
		/// is rebuilt first so that first-win data lands on the rebuilt boss objects.
		/// </summary>
		public void setDataList(HashAccessor dataHa)
		{
			ReloadAt = 0;
			setRaidDataList( dataHa.getHashAccessor( "unlock" ) );
			setFirstWinRewardList( dataHa.getHashAccessor( "firstwin" ) );
			setCalledRaidbossDataListAll(dataHa);
		}

		/// <summary>
		/// ReloadAt is reset only for GLOBAL_RAID. For other types the global end times fold into
		/// the value left by setDataList, so the earlier of the two wins.
		/// </summary>
		public void setGlobalDataList(HashAccessor dataHa)
		{
			if(Type == RaidType.GLOBAL_RAID)
			{
				ReloadAt = 0;
			}
			setGlobalRaidbossDataListAll( dataHa );
			setGlobalRaidDataList();
		}

		/// <summary>
		/// Builds one RaidbossData per global boss id, reusing the object from the previous
		/// GlobalRaidDataList when that id was there before. An entry whose end time has passed
		/// still refreshes its boss's table data, but it adds no difficulty and does not list the
		/// boss. A boss with only ended entries is left out.
		/// </summary>
		private void setGlobalRaidDataList()
		{
			List<RaidbossData> newRaidDataList = new List<RaidbossData>();
			Dictionary<int, int> newBossIdIndexDict = new Dictionary<int, int>();
			List<int> newSortedBossIdList = new List<int>();
			Dictionary<int, List<GlobalRaidbossData>> newIdToGlobalDataListDict = new Dictionary<int, List<GlobalRaidbossData>>();
			Dictionary<int, RaidbossData> newIdToRaidDataDict = new Dictionary<int, RaidbossData>();


			foreach (GlobalRaidbossData globalRaidData in globalList_)
			{
				int bossId = globalRaidData.BossId;
				// This overload takes a boss id and a bool. The overload with a single int
				// argument looks up global battles by manage id instead.
				RaidbossData globalData = getGlobalRaidbossData(bossId, true);
				globalData.setBossIdAndTableData(bossId);

				if(globalRaidData.isGlobalResult())
				{
					continue;
				}

				if(!newIdToGlobalDataListDict.ContainsKey(bossId))
				{
					newIdToGlobalDataListDict.Add(bossId, new List<GlobalRaidbossData>());
					newIdToRaidDataDict.Add(bossId, globalData);
				}
				newIdToGlobalDataListDict[bossId].Add(globalRaidData);


				if(!newBossIdIndexDict.ContainsKey(bossId))
				{
					int index = newRaidDataList.Count;
					newRaidDataList.Add(globalData);
					newBossIdIndexDict.Add(bossId, index);
					newSortedBossIdList.Add(bossId);
				}
			}

			// Difficulties are built only after grouping, so each boss receives all of its live
			// entries at once.
			foreach (int bossId in newIdToGlobalDataListDict.Keys)
			{
				RaidbossData raidData = newIdToRaidDataDict[bossId];
				raidData.setGlobalDifficultyList (newIdToGlobalDataListDict[bossId]);
			}

			// Orders by EndAt descending, then by BossId descending. For ends x=500 and y=900, the
			// check 900 <= 500 fails and the comparer returns 1, so 900 comes first.
			newSortedBossIdList.Sort((int x, int y) => 
				{
					int xIndex = newBossIdIndexDict[x];
					RaidbossData xRaidbossData = newRaidDataList[xIndex];
					int yIndex = newBossIdIndexDict[y];
					RaidbossData yRaidbossData = newRaidDataList[yIndex];
					if (xRaidbossData.EndAt != yRaidbossData.EndAt)
					{
						return yRaidbossData.EndAt <= xRaidbossData.EndAt ? -1 : 1;
					}
					return yRaidbossData.BossId - xRaidbossData.BossId;
				});

			GlobalRaidDataList = newRaidDataList;
			globalBossIdIndexDict_ = newBossIdIndexDict;
			SortedGlobalBossIdList = newSortedBossIdList;
		}

		/// <summary>
		/// Reads boost entries under "0" to Count-1 and parses each boost Id as a boss id, so a
		/// non-numeric Id makes int.Parse throw. A boss not yet indexed is created and appended
		/// without a BossId or table data; setRaidDataList fills it when it reuses the object.
		/// </summary>
		private void setRaidbossDropBoostList(HashAccessor dataHa)
		{
			for(int i = 0; i < dataHa.Count; ++i)
			{
				HashAccessor boostHa = dataHa.getHashAccessor(i.ToString());
				HashAccessor infoHa = boostHa.getHashAccessor("info");
				DropBoostData boostData = new DropBoostData();
				boostData.setData(infoHa);

				int bossId = int.Parse(boostData.Id);
				RaidbossData raidData = getRaidbossData(bossId, true);
				if(raidData.isEmpty())
				{
					var index = RaidDataList.Count;
					RaidDataList.Add(raidData);
					bossIdIndexDict_.Add(bossId, index);
				}
				raidData.DropBoost = boostData;

				HashAccessor stagesHa = boostHa.getHashAccessor("stages");
				raidData.setDifficultyBoostDataList(stagesHa);
			}
		}

		/// <summary>
		/// Rebuilds the local boss list from the unlock hash, keyed by boss id strings. Existing
		/// objects are reused through getRaidbossData, so boosts attached earlier carry over.
		/// Bosses absent from unlock drop out of all three collections.
		/// </summary>
		private void setRaidDataList(HashAccessor dataHa)
		{
			List<RaidbossData> newRaidDataList = new List<RaidbossData>();
			Dictionary<int, int> newBossIdIndexDict = new Dictionary<int, int>();
			List<int> newSortedBossIdList = new List<int>();

			foreach(string bossId in dataHa.Keys)
			{
				var convertedId = int.Parse(bossId);
				RaidbossData raidData = getRaidbossData(convertedId, true);
				raidData.setBossIdAndTableData(convertedId);
				raidData.setDifficultyList( dataHa.getHashAccessor( bossId ) );

				var index = newRaidDataList.Count;
				newRaidDataList.Add(raidData);
				newBossIdIndexDict.Add(convertedId, index);
				newSortedBossIdList.Add(convertedId);
			}

			// Uses the same ordering as the global list: later EndAt first, then higher BossId.
			newSortedBossIdList.Sort((int x, int y) => 
				{
					int xIndex = newBossIdIndexDict[x];
					RaidbossData xRaidbossData = newRaidDataList[xIndex];
					int yIndex = newBossIdIndexDict[y];
					RaidbossData yRaidbossData = newRaidDataList[yIndex];
					if (xRaidbossData.EndAt != yRaidbossData.EndAt)
					{
						return yRaidbossData.EndAt <= xRaidbossData.EndAt ? -1 : 1;
					}
					return yRaidbossData.BossId - xRaidbossData.BossId;
				});

			RaidDataList = newRaidDataList;
			bossIdIndexDict_ = newBossIdIndexDict;
			SortedBossIdList = newSortedBossIdList;
		}

		/// <summary>
		/// Runs the same steps as setFirstWinRewardList.
		/// </summary>
		private void setRewardList(HashAccessor dataHa)
		{
			foreach(string bossId in dataHa.Keys)
			{
				HashAccessor bossStr = dataHa.getHashAccessor(bossId);
				var convertedId = int.Parse(bossId);

				RaidbossData raidbossData = getRaidbossData(convertedId, true);
				if(raidbossData.isEmpty())
				{
					var index = RaidDataList.Count;
					RaidDataList.Add(raidbossData);
					bossIdIndexDict_.Add(convertedId, index);
				}

				raidbossData.setFirstWinRewardLevel(bossStr);
			}
		}

		/// <summary>
		/// Bosses known only from firstwin are appended to RaidDataList and its index but not to
		/// SortedBossIdList. getRaidbossData finds them, but getRaidItemDataList does not list
		/// them.
		/// </summary>
		private void setFirstWinRewardList(HashAccessor dataHa)
		{
			foreach (string bossId in dataHa.Keys)
			{
				HashAccessor bossStr = dataHa.getHashAccessor (bossId);
				var convertedId = int.Parse (bossId);

				RaidbossData raidbossData = getRaidbossData (convertedId, true);
				if(raidbossData.isEmpty())
				{
					var index = RaidDataList.Count;
					RaidDataList.Add(raidbossData);
					bossIdIndexDict_.Add(convertedId, index);
				}

				raidbossData.setFirstWinRewardLevel (bossStr);
			}
		}

		/// <summary>
		/// The lists are cleared before refilling, so they stay empty when boss_list is missing.
		/// </summary>
		private void setGlobalRaidbossDataListAll(HashAccessor dataHa)
		{
			globalList_.Clear ();
			globalBossManageIdIndexDict_.Clear ();
			SortedGlobalBossManageIdList.Clear ();
			setGlobalRaidbossDataList (dataHa);
		}

		/// <summary>
		/// Follows the same ReloadAt rule as the called battles: keep the earliest end that is
		/// still in the future.
		/// </summary>
		private void setGlobalRaidbossDataList(HashAccessor dataHa)
		{
			HashAccessor boss_list = dataHa.getHashAccessor("boss_list");
			if(boss_list == null)
			{
				return;
			}
			long serverSec = ServiceLocator<ClockTimer>.Instance.ServerSec;

			foreach(string index in boss_list.Keys)
			{
				HashAccessor boss_info = boss_list.getHashAccessor(index);
				GlobalRaidbossData raidbossCallData = new GlobalRaidbossData();
				raidbossCallData.setGlobalRaidbossData(boss_info);

				var currentIndex = globalList_.Count;
				globalList_.Add ( raidbossCallData );
				// A manage id repeated in boss_list makes Dictionary.Add throw.
				globalBossManageIdIndexDict_.Add ( raidbossCallData.ManageId, currentIndex );
				SortedGlobalBossManageIdList.Add ( raidbossCallData.ManageId );

				//次リロードタイム
				if(raidbossCallData.EndAt > serverSec)
				{
					if(ReloadAt <= 0 || ReloadAt > raidbossCallData.EndAt)
					{
						ReloadAt = raidbossCallData.EndAt;
					}
				}
			}
		}

		/// <summary>
		/// Reads invite entries before entry entries, into the same list, and sorts the combined
		/// list once. Only entry counts toward entryCount_, and a manage id present in both makes
		/// Dictionary.Add throw.
		/// </summary>
		private void setCalledRaidbossDataListAll(HashAccessor dataHa)
		{
			calledList_.Clear ();
			bossManageIdIndexDict_.Clear ();
			SortedBossManageIdList.Clear();
			unfinishedSelfCalledRaidData_ = null;

			HashAccessor calledHa = dataHa.getHashAccessor("invite");
			setCalledRaidbossDataList(calledHa);

			HashAccessor entryHa = dataHa.getHashAccessor("entry");
			setCalledRaidbossDataList(entryHa);

			// getBossInfoCount returns 0 when boss_info is missing.
			entryCount_ = getBossInfoCount(entryHa);

			sortCalledRaidbossDataList();
		}

		/// <summary>
		/// A missing boss_info returns early and leaves the list and ReloadAt as they were.
		/// </summary>
		private void setCalledRaidbossDataList(HashAccessor dataHa)
		{
			HashAccessor boss_info = dataHa.getHashAccessor("boss_info");
			if(boss_info == null)
			{
				return;
			}
			long serverSec = ServiceLocator<ClockTimer>.Instance.ServerSec;

			foreach(string index in boss_info.Keys)
			{
				HashAccessor bossInfo = boss_info.getHashAccessor(index);
				CalledRaidbossData raidbossCallData = new CalledRaidbossData();
				raidbossCallData.setCallRaidbossData(bossInfo);

				var currentIndex = calledList_.Count;
				calledList_.Add ( raidbossCallData );
				bossManageIdIndexDict_.Add ( raidbossCallData.ManageId, currentIndex );
				SortedBossManageIdList.Add ( raidbossCallData.ManageId );

				//次リロードタイム
				if(raidbossCallData.EndAt > serverSec)
				{
					if(ReloadAt <= 0 || ReloadAt > raidbossCallData.EndAt)
						{
							ReloadAt = raidbossCallData.EndAt;
						}
				}

				// The user id string is parsed on every entry. When several unfinished own battles
				// exist, the last one enumerated is kept.
				int currentUserId = int.Parse(UserDataHolder.Own.Status.UserId);
				if(raidbossCallData.OwnerUserId == currentUserId && !raidbossCallData.isResult())
				{
					unfinishedSelfCalledRaidData_ = raidbossCallData;
				}
			}
		}

		/// <summary>
		/// Ranks each battle as 2 if finished plus 1 if owned by the current user, and puts higher
		/// ranks first: own finished 3, others' finished 2, own running 1, others' running 0. Ties
		/// go by ascending ManageId. Finished means hp at zero or below or the end time passed, so
		/// the order can differ between two loads of the same data.
		/// </summary>
		private void sortCalledRaidbossDataList()
		{

			SortedBossManageIdList.Sort((int x, int y) => 
				{
					int xIndex = bossManageIdIndexDict_[x];
					CalledRaidbossData xRaidbossData = calledList_[xIndex];
					int yIndex = bossManageIdIndexDict_[y];
					CalledRaidbossData yRaidbossData = calledList_[yIndex];
					int currentUserId = int.Parse(UserDataHolder.Own.Status.UserId);

					int xOrder = 0;
					xOrder += !xRaidbossData.isResult() ? 0 : 2;
					xOrder += xRaidbossData.OwnerUserId != currentUserId ? 0 : 1;

					int yOrder = 0;
					yOrder += !yRaidbossData.isResult() ? 0 : 2;
					yOrder += yRaidbossData.OwnerUserId != currentUserId? 0 : 1;

					if (xOrder != yOrder)
					{
						return yOrder - xOrder;
					}
					return xRaidbossData.ManageId - yRaidbossData.ManageId;
				});
		}

		private int getBossInfoCount(HashAccessor ha)
		{
			HashAccessor boss_info = ha.getHashAccessor("boss_info");
			if(boss_info == null)
			{
				return 0;
			}
			return boss_info.Count;
		}

		/// <summary>
		/// With isInstantiate true, an unknown id yields a new object with BossId -1 that is not
		/// indexed, and the caller decides whether to add it. With false it returns null.
		/// </summary>
		public RaidbossData getRaidbossData(int bossId, bool isInstantiate)
		{
			RaidbossData res = null;
			if( bossIdIndexDict_.ContainsKey(bossId) )
			{
				int index = bossIdIndexDict_[bossId];
				res = RaidDataList[index];
			}
			else if(isInstantiate)
			{
				res = new RaidbossData();
			}
			return res;
		}

		/// <summary>
		/// Looks up by boss id in the global list and follows the same isInstantiate rule as
		/// getRaidbossData.
		/// </summary>
		public RaidbossData getGlobalRaidbossData(int bossId, bool isInstantiate)
		{
			RaidbossData res = null;
			if( globalBossIdIndexDict_.ContainsKey(bossId) )
			{
				int index = globalBossIdIndexDict_[bossId];
				res = GlobalRaidDataList[index];
			}
			else if(isInstantiate)
			{
				res = new RaidbossData();
			}
			return res;
		}

		/// <summary>
		/// Returns null for an unknown manage id, and also for one dropped by
		/// removeCalledRaidbossData.
		/// </summary>
		public CalledRaidbossData getCalledRaidbossData(int bossManageId)
		{
			CalledRaidbossData res = null;
			if( bossManageIdIndexDict_.ContainsKey(bossManageId) )
			{
				int index = bossManageIdIndexDict_[bossManageId];
				res = calledList_[index];
			}
			return res;
		}

		public GlobalRaidbossData getGlobalRaidbossData(int bossManageId)
		{
			GlobalRaidbossData res = null;
			if( globalBossManageIdIndexDict_.ContainsKey(bossManageId) )
			{
				int index = globalBossManageIdIndexDict_[bossManageId];
				res = globalList_[index];
			}
			return res;
		}

		/// <summary>
		/// Returns the first entry matching both boss id and level whose server flag IsResult is
		/// false. With no match it returns a new default object with ManageId 0 rather than null.
		/// </summary>
		public GlobalRaidbossData getGlobalRaidbossDataByDifficultyId(int bossId, int difficultyId)
		{
			GlobalRaidbossData res = new GlobalRaidbossData();
			foreach (GlobalRaidbossData data in globalList_)
			{
				if (data.BossId == bossId && data.Level == difficultyId && !data.IsResult)
				{
					res = data;
					break;
				}
			}
			return res;
		}

		/// <summary>
		/// Removes the id from the sorted list and the index only. The object stays in calledList_,
		/// so the indices of the other battles stay valid.
		/// </summary>
		public void removeCalledRaidbossData(int bossManageId)
		{
			SortedBossManageIdList.Remove( bossManageId );
			bossManageIdIndexDict_.Remove(bossManageId);
		}

		/// <summary>
		/// canCallRaidboss is computed once, so every row carries the same CanCall value. Rows
		/// follow SortedBossIdList.
		/// </summary>
		public List<ListItemData> getRaidItemDataList()
		{
			bool canCall = canCallRaidboss();

			List<ListItemData> res = new List<ListItemData>();
			for(var i = 0; i < SortedBossIdList.Count; ++i)
			{
				int id = SortedBossIdList[i];
				RaidbossData raidbossData = getRaidbossData(id, false);
				ListItemData listItemData = new ListItemData( raidbossData, canCall );
				res.Add(listItemData);
			}
			return res;
		}

		public List<ListItemData> getCalledRaidItemDataList()
		{
			List<ListItemData> res = new List<ListItemData>();
			for(var i = 0; i < SortedBossManageIdList.Count; ++i)
			{
				int id = SortedBossManageIdList[i];
				CalledRaidbossData raidbossData = getCalledRaidbossData(id);
				ListItemData listItemData = new ListItemData( raidbossData );
				res.Add(listItemData);
			}
			return res;
		}

		/// <summary>
		/// Keeps only global battles with IsJoin, in SortedGlobalBossManageIdList order. When
		/// allData is true, the called battles follow in their sorted order.
		/// </summary>
		public List<ListItemData> getGlobalRaidJoinedItemDataList(bool allData = true)
		{
			List<ListItemData> res = new List<ListItemData>();
			for(var i = 0; i < SortedGlobalBossManageIdList.Count; ++i)
			{
				int id = SortedGlobalBossManageIdList[i];
				GlobalRaidbossData raidbossData = getGlobalRaidbossData(id);
				if(!raidbossData.IsJoin)
				{
					continue;
				}
				ListItemData listItemData = new ListItemData( raidbossData );
				res.Add(listItemData);
			}
			//ポップ用データには、募集中データは含めない
			if (allData)
			{
				for(var i = 0; i < SortedBossManageIdList.Count; ++i)
				{
					int id = SortedBossManageIdList[i];
					CalledRaidbossData raidbossData = getCalledRaidbossData(id);
					ListItemData listItemData = new ListItemData( raidbossData );
					res.Add(listItemData);
				}
			}
			return res;
		}

		public List<ListItemData> getGlobalRaidAllItemDataList()
		{
			List<ListItemData> res = new List<ListItemData>();
			for(var i = 0; i < SortedGlobalBossManageIdList.Count; ++i)
			{
				int id = SortedGlobalBossManageIdList[i];
				GlobalRaidbossData raidbossData = getGlobalRaidbossData(id);
				ListItemData listItemData = new ListItemData( raidbossData );
				res.Add(listItemData);
			}
			return res;
		}

		/// <summary>
		/// Rows are boss-level entries in SortedGlobalBossIdList order, marked global with CanCall
		/// true.
		/// </summary>
		public List<ListItemData> getGlobalRaidItemDataList()
		{
			List<ListItemData> res = new List<ListItemData>();
			for(var i = 0; i < SortedGlobalBossIdList.Count; ++i)
			{
				int id = SortedGlobalBossIdList[i];
				RaidbossData raidbossData = getGlobalRaidbossData(id, false);
				ListItemData listItemData = new ListItemData( raidbossData, true, true );
				res.Add(listItemData);
			}
			return res;
		}

		/// <summary>
		/// Filters with the time and hp check isResult(), not with the server flag IsResult.
		/// </summary>
		public List<ListItemData> getGlobalRaidResultItemDataList()
		{
			List<ListItemData> res = new List<ListItemData>();
			for(var i = 0; i < SortedGlobalBossManageIdList.Count; ++i)
			{
				int id = SortedGlobalBossManageIdList[i];
				GlobalRaidbossData raidbossData = getGlobalRaidbossData(id);
				if(!raidbossData.isResult())
				{
					continue;
				}
				ListItemData listItemData = new ListItemData( raidbossData );
				res.Add(listItemData);
			}
			return res;
		}

		/// <summary>
		/// Both conditions must hold: fewer entered battles than the defines value
		/// userRaidbossEntryMaxCount, and no unfinished battle called by the current user. With a
		/// maximum of 3 and 3 entries, calling is refused even when no own battle is running.
		/// </summary>
		public bool canCallRaidboss()
		{
			var defines = Singleton<DefinesTableAccessor>.Instance;
			int userRaidbossEntryMaxCount = defines.getValueInt("userRaidbossEntryMaxCount");
			return (entryCount_ < userRaidbossEntryMaxCount) && (unfinishedSelfCalledRaidData_ == null);
		}
	}

	//--------------------------------------------------
	//	data:mapCommon
	//	data:mapStage

	public class AreaBaseData
	{
		/// <summary>
		/// Holds the display fields shared by single areas and category groups, so QuestStateData
		/// can keep both in one list and sort them by SortId.
		/// </summary>
		public QuestStatus	Status { get; protected set; }
		public string		NameMsgId		{ get; protected set; }
		public string		DescMsgId		{ get; protected set; }
		public string		ThumbnailImgId	{ get; protected set; }
		public int		SortId	{ get; protected set; }
	}

	public class AreaGroupData : AreaBaseData
	{
		/// <summary>
		/// Collects areas with the same positive category id. addAreaData fills it during a
		/// rebuild, and setupData finishes it.
		/// </summary>
		public int CategoryId { get; private set; }

		private List<AreaData> areaDataList_ = new List<AreaData>();
		private Dictionary<string, int> areaIdIndexDict_ = new Dictionary<string, int>();
		private List<string> sortedAreaIdList_ = new List<string>();

		public AreaGroupData()
		{
			CategoryId = 0;
		}

		public void clear()
		{
			areaDataList_.Clear();
			areaIdIndexDict_.Clear();
			sortedAreaIdList_.Clear();
		}

		/// <summary>
		/// The index is the position just appended. A repeated AreaId makes Dictionary.Add throw.
		/// </summary>
		public void addAreaData(AreaData data)
		{
			areaDataList_.Add(data);
			areaIdIndexDict_.Add(data.AreaId, areaDataList_.Count - 1);
			sortedAreaIdList_.Add(data.AreaId);
		}

		/// <summary>
		/// Must be called after all members are added, because the status and the member order are
		/// derived from them here.
		/// </summary>
		public void setupData(int categoryId, Quest_category_listTableAccessor categoryTa)
		{
			CategoryId = categoryId;

			string categoryIdStr = categoryId.ToString();
			NameMsgId = categoryTa.getName(categoryIdStr);
			DescMsgId = categoryTa.getDesc(categoryIdStr);
			ThumbnailImgId = categoryTa.getBtnImgIdName(categoryIdStr);
			SortId = categoryTa.getSort(categoryIdStr);
			Status = getQuestStatus();

			sortAreaDataList ();
		}

		/// <summary>
		/// Starts at Max and keeps the lowest member status, but any New member returns New at
		/// once. Clear and Complete give Clear; None and Complete give None; None followed by New
		/// gives New. An empty group stays Max.
		/// </summary>
		private QuestStatus getQuestStatus()
		{
			QuestStatus result = QuestStatus.Max;
			for (int i = 0; i < areaDataList_.Count; i++)
			{
				AreaData areaData = areaDataList_[i];
				if (areaData.Status == QuestStatus.New)
				{
					result = QuestStatus.New;
					break;
				}
				else if (areaData.Status < result)
				{
					result = areaData.Status;
				}
			}
			return result;
		}

		/// <summary>
		/// Orders members by descending SortId, so sorts 5 and 9 list 9 first.
		/// </summary>
		private void sortAreaDataList()
		{
			sortedAreaIdList_.Sort ((string x, string y) =>
				{	//This comparison should return a value less than zero to indicate that left should precede right, 
					//a value of zero to indicate that they are in the same position in the sorted order, 
					//and a value greater than zero to indicate that right should precede left.
					int xIndex = areaIdIndexDict_[x];
					AreaData xData = areaDataList_[xIndex];
					int yIndex = areaIdIndexDict_[y];
					AreaData yData = areaDataList_[yIndex];
					return yData.SortId - xData.SortId;
				}
			);
		}

		/// <summary>
		/// Lists every member area in sorted order, one row each.
		/// </summary>
		public List<ListItemData> getAreaItemDataList()
		{
			List<ListItemData> res = new List<ListItemData>();
			for (int i = 0; i < sortedAreaIdList_.Count; ++i)
			{
				string id = sortedAreaIdList_[i];
				int index = areaIdIndexDict_[id];
				AreaData areaData = areaDataList_[index];
				ListItemData listItemData = new ListItemData(areaData);
				res.Add(listItemData);
			}
			return res;
		}
	}

	public class AreaData : AreaBaseData
	{
		/// <summary>
		/// Describes one area. setAreaData gives server progress, setTableData gives master data
		/// and setStageDataList gives stages; stage boosts may be attached before the stages are
		/// loaded.
		/// </summary>
		public string		AreaId			{ get; private set; }
		public bool			IsClear			{ get; private set; }	// 完全制覇
		public bool			IsNew			{ get; private set; }
		public string		MapImgId		{ get; private set; }
		public int			InsertEventId	{ get; private set; }
		public long			EndAt			{ get; private set; }
		public int			CategoryId		{ get; private set; }
		public int			AreaGroupId		{ get; set; }

		//------------------------------
		public List<StageData>	StageDataList	{ get; private set; }

		public DropBoostData DropBoost { get; set; }

		public List<string> SortedStageIdList		{ get; private set; }

		private Dictionary<string,int> stageIdIndexDict_ = new Dictionary<string,int>();
		/// <summary>
		/// Set by setStageDataList to the open stage with the largest positive sort.
		/// </summary>
		private string currentStageId_ = string.Empty;

		public int OpenEpisodeId { get; private set; }

		public int endEpisodeId { get; private set; }
		
		public AreaData()
		{
			AreaId			= string.Empty;
			Status			= QuestStatus.None;
			IsClear			= false;
			IsNew			= false;
			NameMsgId		= string.Empty;
			DescMsgId		= string.Empty;
			ThumbnailImgId	= string.Empty;
			MapImgId		= string.Empty;
			InsertEventId	= -1;
			SortId			= 0;
			EndAt			= 0L;
			CategoryId		= -1;

			StageDataList	= new List<StageData>();
			DropBoost		= new DropBoostData();
			SortedStageIdList = new List<string>();
			stageIdIndexDict_.Clear();
			currentStageId_ = string.Empty;

			OpenEpisodeId = -1;
			endEpisodeId = -1;
		}

		public bool isEmpty()
		{
			return string.IsNullOrEmpty( AreaId );
		}

		/// <summary>
		/// Both an empty value and "none" mean no map image.
		/// </summary>
		public bool isValidMapImgId()
		{
			const string NONE = "none";
			return !string.IsNullOrEmpty( MapImgId ) && (MapImgId != NONE);
		}

		public bool hasCategoryId()
		{
			// Zero counts as no category here, as it does in setAreaDataList.
			return 0 < CategoryId;
		}

		public bool hasStage(string stageId)
		{
			return stageIdIndexDict_.ContainsKey(stageId);
		}

		/// <summary>
		/// Returns 0 if StageDataList is null.
		/// </summary>
		public int StageDataCount
		{
			get
			{
				int res = 0;
				if(null != StageDataList)
				{
					res = StageDataList.Count;
				}
				return res;
			}
		}

		/// <summary>
		/// stage_status is cast straight to QuestStatus, so 0 to 3 map to None, New, Clear and
		/// Complete.
		/// </summary>
		public void setAreaData(string areaId, HashAccessor dataHa)
		{
			AreaId			= areaId;
			Status			= (QuestStatus)dataHa.getInt("stage_status");
			IsClear			= dataHa.getBool("cleared");
			IsNew			= dataHa.getBool("is_new");
			EndAt					= dataHa.getLong	("end_at");
		}

		/// <summary>
		/// Every field here comes from the area table row for areaId. The category read here
		/// decides whether setAreaDataList groups the area.
		/// </summary>
		public void setTableData(string areaId, Quest_area_listTableAccessor areaTa)
		{
			NameMsgId		= areaTa.getName( areaId );
			DescMsgId		= areaTa.getDesc( areaId );
			ThumbnailImgId	= getThumbnailImgId( areaId, areaTa );
			MapImgId		= areaTa.getMapImgIdName( areaId );
			InsertEventId	= areaTa.getInsertEventId( areaId );
			SortId			= areaTa.getSort( areaId );
			CategoryId		= areaTa.getCategory(areaId);

			OpenEpisodeId = areaTa.getOpenEpisodeId(areaId);

			endEpisodeId = areaTa.getEndEpisodeId(areaId);
		}

		/// <summary>
		/// A non-repeating area uses the table's end period. A daily or weekly one takes server
		/// time minus the device's seconds since midnight, plus the table's end offset: with
		/// ServerSec 100000 and DeviceSec 3600 past midnight, the result is 96400 plus the offset.
		/// Any other repeat type gives 0.
		/// </summary>
		private long getEndAt(string areaId, Quest_area_listTableAccessor areaTa)
		{
			string repeatType	= areaTa.getRepeatType( areaId );	// repeat_type
			long res					= 0;

			switch(repeatType)
			{
				case "none":		// none(なし)
					res	= areaTa.getEndPeriod( areaId );
					break;

				case "weekly":		// weekly(週毎)
				case "weeklyR":		// weeklyR(週毎)
				case "daily":		// daily(毎日)
					{
						var ct			= ServiceLocator<ClockTimer>.Instance;
						var oneDay		= (1 * 24 * 60 * 60);
						var deviceMod	= ct.DeviceSec % oneDay;
						var time		= ct.ServerSec - deviceMod;
						res				= time + areaTa.getRepeatEndTimeSec( areaId );
					}
					break;
			}

			return res;
		}

		/// <summary>
		/// Falls back to the map image when the button image is empty or "none".
		/// </summary>
		private string getThumbnailImgId(string areaId, Quest_area_listTableAccessor areaTa)
		{
			const string NONE = "none";
			
			string res	= areaTa.getBtnImgIdName( areaId );

			if (string.IsNullOrEmpty( res ) || (NONE == res) )
			{
				res	= areaTa.getMapImgIdName( areaId );
			}

			return res;
		}

		public void setStageDataList(HashAccessor dataHa)
		{
			setStageDataList(dataHa, false);
		}

		/// <summary>
		/// The coop variant reads rewards from the coop reward table.
		/// </summary>
		public void setStageDataListForCoop(HashAccessor dataHa)
		{
			setStageDataList(dataHa, true);
		}

		/// <summary>
		/// Reuses StageData objects already indexed, such as placeholders made by
		/// setStageBoostDataList, so their DropBoost carries over. Table data is applied before
		/// server data, so server gold and mana replace the table values. Stages absent from
		/// "stages" are dropped. The current stage is the open stage with the largest positive
		/// sort, and ties keep the first one seen.
		/// </summary>
		private void setStageDataList(HashAccessor dataHa, bool isCoop)
		{
			List<StageData> newStageList = new List<StageData>();
			Dictionary<string, int> newStageIdIndexDict = new Dictionary<string, int>();
			List<string> newSortedStageIdList = new List<string>();
			string csid = string.Empty;

			// marge data
			Quest_stage_listTableAccessor stageTa = getQuestStageListTable( AreaId );
			HashAccessor stagesHa = dataHa.getHashAccessor ( "stages" );
			int current_sort_id = 0;
			foreach(string stageId in stagesHa.Keys)
			{
				StageData stageData = getStageData(stageId, true);
				stageData.setTableData(stageId, stageTa, isCoop);
				stageData.setStageData( stagesHa.getHashAccessor( stageId ) );
				if(stageData.IsOpen && (current_sort_id < stageData.SortId))
				{
					csid = stageId;
					current_sort_id = stageData.SortId;
				}
				var currentIndex = newStageList.Count;
				newStageList.Add( stageData );
				newStageIdIndexDict.Add( stageId, currentIndex );
				newSortedStageIdList.Add( stageId );
			}

			// Orders stages by descending SortId, the server's "sort" value.
			newSortedStageIdList.Sort( (string x, string y) =>
				{
					int xIndex = newStageIdIndexDict[x];
					StageData xStageData = newStageList[xIndex];
					int yIndex = newStageIdIndexDict[y];
					StageData yStageData = newStageList[yIndex];
					return yStageData.SortId - xStageData.SortId;
				} );

			StageDataList		= newStageList;
			stageIdIndexDict_	= newStageIdIndexDict;
			SortedStageIdList	= newSortedStageIdList;

			currentStageId_ = csid;
		}

		/// <summary>
		/// Matches boost entries under "0" to Count-1 to stages by boost Id. An unknown stage gets
		/// an empty placeholder in StageDataList and the index but not in SortedStageIdList, so it
		/// stays unlisted until setStageDataList loads it.
		/// </summary>
		public void setStageBoostDataList(HashAccessor dataHa)
		{
			for(int i = 0; i < dataHa.Count; ++i)
			{
				HashAccessor boostHa = dataHa.getHashAccessor(i.ToString());
				DropBoostData boostData = new DropBoostData();
				boostData.setData(boostHa);

				StageData stageData = getStageData(boostData.Id, true);
				if(stageData.isEmpty())
				{
					var index = StageDataList.Count;
					StageDataList.Add(stageData);
					stageIdIndexDict_.Add(boostData.Id, index);
				}
				stageData.DropBoost = boostData;
			}
		}

		/// <summary>
		/// With isInstantiate it returns a new unindexed StageData for an unknown id; otherwise
		/// null.
		/// </summary>
		public StageData getStageData(string stageId, bool isInstantiate = false)
		{
			StageData res = null;
			if( stageIdIndexDict_.ContainsKey(stageId) )
			{
				int index = stageIdIndexDict_[stageId];
				res = StageDataList[index];
			}
			else if(isInstantiate)
			{
				res = new StageData();
			}
			return res;
		}

		/// <summary>
		/// The argument is a position in the sorted order, not a stage id, and a position out of
		/// range throws.
		/// </summary>
		public StageData getStageDataBySortedId(int sortedListId)
		{
			string stageId = SortedStageIdList[sortedListId];
			return getStageData(stageId);
		}

		public StageData getCurrentStageData()
		{
			return getStageData(currentStageId_);
		}

		/// <summary>
		/// Closed stages are skipped, so the rows can be fewer than SortedStageIdList.
		/// </summary>
		public List<ListItemData> getStageItemDataList()
		{
			List<ListItemData> res = new List<ListItemData>();
			for(var i = 0; i < SortedStageIdList.Count; ++i)
			{
				string id = SortedStageIdList[i];
				StageData stageData = getStageData(id);
				if(!stageData.IsOpen)
				{
					continue;
				}

				ListItemData listItemData = new ListItemData( stageData );
				res.Add(listItemData);
			}
			return res;
		}

		/// <summary>
		/// Uses the same "quest_{0}_list" pattern as the area table, but filled with an area id.
		/// </summary>
		public static Quest_stage_listTableAccessor getQuestStageListTable(string areaId)
		{
			string tableName = StringUtil.format("quest_{0}_list", areaId);
			return new Quest_stage_listTableAccessor( tableName );
		}
	}
			
	public class StageData
	{
		/// <summary>
		/// Describes one stage, merged from master data (setTableData) and server progress
		/// (setStageData). IsOpen becomes true only when server data arrives for the stage.
		/// </summary>
		public string StageId			{ get; private set; }
		public int Gold					{ get; private set; }
		public int Mana					{ get; private set; }
		public int MaxStar				{ get; private set; }		// クリアランク
		public int ClearCount			{ get; private set; }
		public bool IsNew				{ get; private set; }
		public int SortId				{ get; private set; }
		public bool IsGuide				{ get; private set; }
		public int Level				{ get; private set; }
		public int CostBp				{ get; private set; }
		public string No				{ get; private set; }
		public string Name				{ get; private set; }
		public string Desc				{ get; private set; }
		public bool IsOpen				{ get; private set; }
		public string ThumbnailImgId	{ get; private set; }

		public int TimeMissionValue		{ get; private set; }
		public int CostMissionValue		{ get; private set; }

		public bool TimeMissionCleared	{ get; private set; }
		public bool CostMissionCleared	{ get; private set; }

		public string LimitedDeckId					{ get; private set; }
		public int[] LimitedAssistantIds			{ get; private set; }

		public RewardItem CompleteRewardData		{ get; private set; }
		public RewardItem TimeRewardData			{ get; private set; }
		public RewardItem CostRewardData			{ get; private set; }

		public DropBoostData DropBoost { get; set; }

		//--------------------------------------------------
		public StageData()
		{
			StageId				= string.Empty				;
			Gold				= 0							;
			Mana				= 0							;
			MaxStar				= 0							;//無難
			ClearCount			= 0							;
			IsNew				= false						;
			SortId				= 0							;
			IsGuide				= false						;
			Level				= 0							;
			CostBp				= 0							;
			No					= string.Empty				;
			Name				= string.Empty				;
			Desc				= string.Empty				;
			IsOpen				= false						;
			ThumbnailImgId		= string.Empty				;
			
			TimeMissionValue	= 0							;
			CostMissionValue	= 0							;
			TimeMissionCleared	= false						;
			CostMissionCleared	= false						;

			LimitedDeckId		= string.Empty				;
			LimitedAssistantIds	= null						;

			CompleteRewardData	= null						;	//デフォルトソートで必要データとなる
			TimeRewardData		= null						;	//デフォルトソートで必要データとなる
			CostRewardData		= null						;	//デフォルトソートで必要データとなる

			DropBoost = null;
		}

		public bool isEmpty()
		{
			return string.IsNullOrEmpty( StageId );
		}

		/// <summary>
		/// Any star counts as cleared; the complete state needs exactly three.
		/// </summary>
		public bool isClear()
		{
			return 0 < MaxStar;
		}

		public bool isAllBrokenClear()
		{
			return (MaxStar == 3);	// 星3獲得クリア状態
		}

		/// <summary>
		/// Both an empty value and "none" mean no deck limit.
		/// </summary>
		public bool isLimitedDeck()
		{
			return !string.IsNullOrEmpty(LimitedDeckId) && (LimitedDeckId != "none");
		}

		/// <summary>
		/// A mission needs both the time reward and the cost reward. Either being null turns the
		/// mission check off.
		/// </summary>
		public bool hasMission()
		{
			return (null != TimeRewardData) && (null != CostRewardData);
		}

		/// <summary>
		/// A null hash marks the stage closed and leaves the other fields as they were. Each
		/// mission flag counts only when it is exactly 1; a missing reward_mission block clears
		/// both.
		/// </summary>
		public void setStageData(HashAccessor dataHa)
		{
			if(null != dataHa)
			{
				IsOpen			= true;
				Gold			= dataHa.getInt( "gold" );
				Mana			= dataHa.getInt( "mana" );
				MaxStar	= dataHa.getInt( "max_star" );
				ClearCount		= dataHa.getInt( "clear_count" );
				IsNew			= dataHa.getBool( "is_new" );
				SortId			= dataHa.getInt( "sort", 0 );
				IsGuide			= dataHa.getBool( "is_guide", false );

				if( dataHa.hasKey( "reward_mission" ) )
				{
					HashAccessor RewardMissionHa	= dataHa.getHashAccessor( "reward_mission" );
					TimeMissionCleared				= (1 == RewardMissionHa.getInt( "time", 0 ));
					CostMissionCleared				= (1 == RewardMissionHa.getInt( "cost", 0 ));
				}
				else
				{
					TimeMissionCleared				= false;
					CostMissionCleared				= false;
				}
			}
			else
			{
				// Close
				IsOpen = false;
			}
		}

		/// <summary>
		/// Reward ids are read from the stage table, and rewards are resolved against the coop or
		/// the normal battle reward table. Each reward is null when its id is empty, which
		/// hasMission relies on.
		/// </summary>
		public void setTableData(string stageId, Quest_stage_listTableAccessor stageTa, bool isCoop)
		{
			StageId				= stageId;
			Gold				= stageTa.getGold( stageId );
			Mana				= stageTa.getMana( stageId );
			Level				= stageTa.getLv( stageId );
			CostBp				= stageTa.getUseBp( stageId );
			No					= stageTa.getNo( stageId );
			Name				= stageTa.getName( stageId );
			Desc				= stageTa.getDesc( stageId );
			LimitedDeckId		= stageTa.isLimitedDeck( stageId );
			LimitedAssistantIds	= stageTa.getLimitedRentalUser( stageId );
			ThumbnailImgId		= stageTa.getHeaderImageName( stageId );
			TimeMissionValue	= stageTa.getLimitTime( stageId );
			CostMissionValue	= stageTa.getLimitCost( stageId );

			if (isCoop)
			{
				Reward01_battle_quest_coopTableAccessor rewardTa	= Singleton<Reward01_battle_quest_coopTableAccessor>.Instance;

				//rewardItemIdを取得
				string rewardItemId		= stageTa.getReward( stageId );
				string timeRewardId		= stageTa.getTimeReward( stageId );
				string limitCostRewardId= stageTa.getLimitCostReward( stageId );

				//報酬を取得
				CompleteRewardData = getRewardItemForCoop(rewardItemId, rewardTa);
				TimeRewardData = getRewardItemForCoop(timeRewardId, rewardTa);
				CostRewardData = getRewardItemForCoop(limitCostRewardId, rewardTa);
			}
			else
			{
				Reward01_battleTableAccessor rewardTa	= Singleton<Reward01_battleTableAccessor>.Instance;

				//rewardItemIdを取得
				string rewardItemId		= stageTa.getReward( stageId );
				string timeRewardId		= stageTa.getTimeReward( stageId );
				string limitCostRewardId= stageTa.getLimitCostReward( stageId );

				//報酬を取得
				CompleteRewardData = getRewardItem(rewardItemId, rewardTa);
				TimeRewardData = getRewardItem(timeRewardId, rewardTa);
				CostRewardData = getRewardItem(limitCostRewardId, rewardTa);
			}
		}

		/// <summary>
		/// Reward01_battleからRewardItemの取得
		/// </summary>
		/// <returns>The reward item.</returns>
		/// <param name="rewardId">Reward identifier.</param>
		/// <param name="rewardTa">Reward ta.</param>
		private RewardItem getRewardItem (string rewardId, Reward01_battleTableAccessor rewardTa)
		{
			RewardItem res = null;
			if(!string.IsNullOrEmpty(rewardId))
			{
			//報酬を取得
			string itemId1		= rewardTa.getItemId1( rewardId );
			// Only the first item id and its minimum count are used.
			int itemCount1		= (int)rewardTa.getCount1min( rewardId );
			res		= new RewardItem(itemId1, itemCount1, 0);
			}
			return res;
		}

		/// <summary>
		/// Reward01_battleからRewardItemの取得 Coop用
		/// </summary>
		/// <returns>The reward item for coop.</returns>
		/// <param name="rewardId">Reward identifier.</param>
		/// <param name="rewardTa">Reward ta.</param>
		private RewardItem getRewardItemForCoop (string rewardId, Reward01_battle_quest_coopTableAccessor rewardTa)
		{
			RewardItem res = null;
			if(!string.IsNullOrEmpty(rewardId))
			{
				//報酬を取得
				string itemId1		= rewardTa.getItemId1( rewardId );
				int itemCount1		= (int)rewardTa.getCount1min( rewardId );
				res		= new RewardItem(itemId1, itemCount1, 0);
			}
			return res;
		}

		/// <summary>
		/// New wins over everything else. Otherwise three stars plus either no mission or both
		/// missions cleared gives Complete, any other star count gives Clear, and no star gives
		/// None. Three stars with only the time mission cleared gives Clear.
		/// </summary>
		public QuestStatus getQuestStatus()
		{
			var isMission = !hasMission() || (TimeMissionCleared && CostMissionCleared);
			var result = QuestStatus.None;
			if (IsNew)
			{
				result = QuestStatus.New;
			}
			else if (isAllBrokenClear() && isMission)
			{
				result = QuestStatus.Complete;
			}
			else if (isClear())
			{
				result = QuestStatus.Clear;
			}
			return result;
		}
	}

	//--------------------------------------------------
	// for quest_raid_manage

	public class RaidbossData
	{
		/// <summary>
		/// Describes one raid boss. Its difficulties are kept as a list, an id-to-index dictionary
		/// and an id list in descending order, and BossId -1 marks an object not yet set up.
		/// </summary>
		public int BossId							{ get; private set; }
		public string NameMsgId						{ get; private set; }
		public string ThumbnailImgId				{ get; private set; }
		public long EndAt							{ get; private set; }

		public List<RaidbossDifficultyData> DifficultyList		{ get; private set; }
		public DropBoostData DropBoost				{ get; set; }
		public HashAccessor GetFirstWinRewardHa		{ get; private set; }
		public List<int> GetFirstWinRewardLevelList	{ get; private set; }
		public List<int> SortedDifficultyList		{ get; private set; }

		private Dictionary<int, int> difficultyIdIndexList_ = new Dictionary<int, int>();

		public RaidbossData()
		{
			BossId							= -1;
			DifficultyList					= new List<RaidbossDifficultyData>();
			DropBoost						= new DropBoostData();
			GetFirstWinRewardHa				= null;
			GetFirstWinRewardLevelList		= new List<int>();
		}

		public bool isEmpty()
		{
			return (0 > BossId);
		}

		/// <summary>
		/// Reads difficulties under the keys "0", "1", and so on, skipping missing numbers until as
		/// many have been read as the hash has entries. Keys "0", "2", "3" give ids 0, 2 and 3, and
		/// the sorted list ends up 3, 2, 0. Objects are reused by id, so earlier boosts stay
		/// attached.
		/// </summary>
		public void setDifficultyList(HashAccessor dataHa)
		{
			List<RaidbossDifficultyData> newList = new List<RaidbossDifficultyData>();
			Dictionary<int, int> newIndexList = new Dictionary<int, int>();
			List<int> sortedList = new List<int>();

			var count = dataHa.Count;
			for(int difficultyId = 0; 0 < count; ++difficultyId)
			{
				string difficultyStr = difficultyId.ToString();
				if(!dataHa.hasKey(difficultyStr))
				{
					continue;
				}

				RaidbossDifficultyData difficultyData = getDifficultyData(difficultyId, true);
				difficultyData.setRaidbossDiffcultyData( difficultyId, dataHa.getHashAccessor( difficultyStr ) );

				var index = newList.Count;
				newList.Add(difficultyData);
				newIndexList.Add(difficultyId, index);
				sortedList.Add(difficultyId);

				--count;
			}

			sortedList.Sort();
			sortedList.Reverse();

			DifficultyList		= newList;
			difficultyIdIndexList_	= newIndexList;
			SortedDifficultyList = sortedList;
		}

		/// <summary>
		/// Each global entry becomes a difficulty keyed by its Level. A level already taken moves
		/// up by 6 until free, so three entries at level 2 get ids 2, 8 and 14.
		/// </summary>
		public void setGlobalDifficultyList(List<GlobalRaidbossData> dataList)
		{
			List<RaidbossDifficultyData> newList = new List<RaidbossDifficultyData>();
			Dictionary<int, int> newIndexList = new Dictionary<int, int>();
			List<int> sortedList = new List<int>();
			var difficultyId = 0;
			foreach(GlobalRaidbossData data in dataList)
			{
				difficultyId = data.Level;
				// 重複difficulty対応
				while (newIndexList.ContainsKey(difficultyId))
				{
					difficultyId += 6;	// last difficulty
				}
				RaidbossDifficultyData difficultyData = getDifficultyData(difficultyId, true);
				difficultyData.setGlobalRaidbossDiffcultyData(difficultyId, data);

				var index = newList.Count;
				newList.Add(difficultyData);
				newIndexList.Add(difficultyId, index);
				sortedList.Add(difficultyId);
			}

			sortedList.Sort();
			sortedList.Reverse();

			DifficultyList		= newList;
			difficultyIdIndexList_	= newIndexList;
			SortedDifficultyList = sortedList;
		}

		/// <summary>
		/// Parses each boost Id as a difficulty id. An unknown id gets a placeholder in
		/// DifficultyList but not in SortedDifficultyList, and setDifficultyList later reuses that
		/// placeholder.
		/// </summary>
		public void setDifficultyBoostDataList(HashAccessor dataHa)
		{
			for(int i = 0; i < dataHa.Count; ++i)
			{
				HashAccessor boostHa = dataHa.getHashAccessor(i.ToString());
				DropBoostData boostData = new DropBoostData();
				boostData.setData(boostHa);

				int id = int.Parse(boostData.Id);
				RaidbossDifficultyData difficultyData = getDifficultyData(id, true);
				if(difficultyData.isEmpty())
				{
					var index = DifficultyList.Count;
					DifficultyList.Add(difficultyData);
					difficultyIdIndexList_.Add(id, index);
				}
				difficultyData.DropBoost = boostData;
			}
		}

		/// <summary>
		/// Keeps the hash, clears the earlier levels, and reads the levels under "0" to Count-1,
		/// sorted ascending.
		/// </summary>
		public void setFirstWinRewardLevel(HashAccessor dataHa)
		{
			GetFirstWinRewardHa					= dataHa;
			GetFirstWinRewardLevelList.Clear();
			for (int i = 0; i < dataHa.Count; ++i)
			{
				GetFirstWinRewardLevelList.Add(dataHa.getInt(i.ToString()));
			}

			GetFirstWinRewardLevelList.Sort();
		}

		/// <summary>
		/// The message id pads the boss id to two digits and appends 0: boss 7 gives
		/// RaidbossMsg_Name_070 and boss 123 gives RaidbossMsg_Name_1230.
		/// </summary>
		public void setBossIdAndTableData(int bossId)
		{
			BossId						= bossId;
			NameMsgId					= StringUtil.format("RaidbossMsg_Name_{0:D2}0", BossId);
			Raidboss_list_01TableAccessor ta	= Singleton<Raidboss_list_01TableAccessor>.Instance;
			ThumbnailImgId				= ta.getThumbImageName(BossId.ToString());
		}

		public RaidbossDifficultyData getDifficultyData(int difficultyId, bool isInstantiate = false)
		{
			RaidbossDifficultyData res = null;
			if( difficultyIdIndexList_.ContainsKey(difficultyId) )
			{
				int index = difficultyIdIndexList_[difficultyId];
				res = DifficultyList[index];
			}
			else if(isInstantiate)
			{
				res = new RaidbossDifficultyData();
			}
			return res;
		}

		/// <summary>
		/// Rows follow SortedDifficultyList, so difficulties that only a boost created are not
		/// listed.
		/// </summary>
		public List<ListItemData> getDifficultyItemDataList(bool isGlobal = false)
		{
			List<ListItemData> res = new List<ListItemData>();
			for(var i = 0; i < SortedDifficultyList.Count; ++i)
			{
				int id = SortedDifficultyList[i];
				RaidbossDifficultyData data = getDifficultyData(id);
				ListItemData listItemData = new ListItemData( data, isGlobal );
				res.Add(listItemData);
			}
			return res;
		}

		/// <summary>
		/// Returns the first match in DifficultyList order, not in sorted order. Global
		/// difficulties have both bounds at 0, so only level 0 matches them.
		/// </summary>
		public RaidbossDifficultyData getDifficultyDataByLevel(int level)
		{
			RaidbossDifficultyData res = null;
			for(var i = 0; i < DifficultyList.Count; ++i)
			{
				RaidbossDifficultyData data = DifficultyList[i];
				if(data.StartLevel <= level && level <= data.EndLevel)
				{
					res = data;
					break;
				}
			}
			return res;
		}
	}

	public class RaidbossDifficultyData
	{
		public int DifficultyId				{ get; private set; }
		public string BossParamId			{ get; private set; }
		public int CallLevel				{ get; private set; }
		public int StartLevel				{ get; private set; }
		public int EndLevel					{ get; private set; }
		public int UseGold					{ get; private set; }
		public string ThumbnailImgId		{ get; private set; }
		public DropBoostData DropBoost		{ get; set; }
		/// <summary>
		/// Only the global setter assigns this; local difficulties keep the default.
		/// </summary>
		public long EndAt					{ get; set; }

		public RaidbossDifficultyData()
		{
			DifficultyId						= -1;
			BossParamId							= string.Empty;
			CallLevel							= 0;
			StartLevel							= 0;
			EndLevel							= 0;
			UseGold								= 0;
			ThumbnailImgId						= string.Empty;
			DropBoost							= new DropBoostData();
		}

		public bool isEmpty()
		{
			return (0 > DifficultyId);
		}

		public void setRaidbossDiffcultyData(int difficultyId, HashAccessor dataHa)
		{
			DifficultyId						= difficultyId;
			BossParamId							= dataHa.getString("boss_param_id");
			CallLevel							= dataHa.getInt("call_level");
			StartLevel							= dataHa.getInt("start_level");
			EndLevel							= dataHa.getInt("end_level");
			UseGold								= dataHa.getInt("use_gold");
			BossTableAccessor ta				= Singleton<BossTableAccessor>.Instance;
			ThumbnailImgId						= ta.getBossImgIdName(BossParamId); 
		}


		/// <summary>
		/// Global entries carry no level range, so both bounds are 0, and UseGold takes the entry's
		/// UseBp.
		/// </summary>
		public void setGlobalRaidbossDiffcultyData(int difficultyId, GlobalRaidbossData data)
		{
			DifficultyId						= difficultyId;
			BossParamId							= data.BossParamId; 
			CallLevel							= data.Level;
			StartLevel							= 0;
			EndLevel							= 0;
			UseGold								= data.UseBp;
			EndAt								= data.EndAt;
			Raidboss_list_01TableAccessor ta	= Singleton<Raidboss_list_01TableAccessor>.Instance;
			ThumbnailImgId						= ta.getThumbImageName(data.BossId.ToString()); 
		}
	}

	public class CalledRaidbossData
	{
		/// <summary>
		/// Describes one called raid battle read from boss_info. The setters are protected so that
		/// GlobalRaidbossData can fill the same fields from its own keys.
		/// </summary>
		public int ManageId									{ get; protected set; }
		public int OwnerUserId								{ get; protected set; }
		public string OwnerUserName							{ get; protected set; }
		public int BossId									{ get; protected set; }
		public string BossParamId							{ get; protected set; }
		public int Level									{ get; protected set; }
		public long MaxHp									{ get; protected set; }
		public long RealHp									{ get; protected set; }
		public string NodeDropFlag							{ get; protected set; }
		public long EndAt									{ get; protected set; }
		public long UpdateTime								{ get; protected set; }
		public string ThumbnailImgId						{ get; protected set; }

		public CalledRaidbossData ()
		{
			ManageId				= 0;
			OwnerUserId				= 0;
			OwnerUserName			= string.Empty;
			BossId					= 0;
			BossParamId				= string.Empty;
			Level					= 0;
			MaxHp					= 0L;
			RealHp					= 0L;
			NodeDropFlag			= string.Empty;
			EndAt					= 0;
			UpdateTime				= 0;
			ThumbnailImgId			= string.Empty;
		}

		public void setCallRaidbossData(HashAccessor dataHa)
		{
			ManageId					= dataHa.getInt("boss_manage_id");
			OwnerUserId					= dataHa.getInt("owner_id");
			OwnerUserName				= dataHa.getString("owner_name");
			BossId						= dataHa.getInt("boss_id");
			BossParamId					= dataHa.getString("boss_param_id");
			Level						= dataHa.getInt("level");
			MaxHp						= dataHa.getLong("maxhp");
			RealHp						= dataHa.getLong("real_hp");
			NodeDropFlag				= dataHa.getString("node_drop_flag");
			// The update_time string is converted to unix seconds so it can stand in for EndAt on
			// finished rows.
			UpdateTime					= getDateTimeSec(dataHa.getString("update_time"));
			EndAt						= dataHa.getLong("end_at");

			// set ThumbnailImgId.
			BossTableAccessor ta		= Singleton<BossTableAccessor>.Instance;
			ThumbnailImgId				= ta.getBossImgIdName(BossParamId);
		}

		private long getDateTimeSec(string dateTimeStr)
		{
			var dt = ClockTimer.getDateTimeByString(dateTimeStr);
			return ClockTimer.getUnixTime(dt);
		}

		/// <summary>
		/// A battle is finished when its hp is zero or below or server time has reached EndAt.
		/// isGlobalResult checks only the time.
		/// </summary>
		public bool isResult()
		{
			var ct = ServiceLocator<ClockTimer>.Instance;
			return (RealHp <= (long)0) || ct.isTimeEndByServerSec(EndAt);
		}

		public bool isGlobalResult()
		{
			var ct = ServiceLocator<ClockTimer>.Instance;
			return ct.isTimeEndByServerSec(EndAt);
		}

		public bool isWin()
		{
			// Realhp = 0になっている時、絶対に勝ち
			return RealHp <= (long)0;
		}

		/// <summary>
		/// Parses the current user's id on each call and compares it with the owner.
		/// </summary>
		public bool isSelfCalled()
		{
			string userIdStr = UserDataHolder.Own.Status.UserId;
			int userId = int.Parse(userIdStr);
			return userId == OwnerUserId;

		}
	}

	public class GlobalRaidbossData : CalledRaidbossData
	{
		/// <summary>
		/// Fills the inherited fields from different keys and leaves OwnerUserId at 0. IsResult is
		/// the server's flag, while isResult() stays the inherited hp and time check.
		/// </summary>
		public int UseBp					{ get; protected set; }
		public bool IsResult				{ get; protected set; }
		public int JoinCount				{ get; protected set; }
		public int ClearRank				{ get; protected set; }
		public bool IsJoin					{ get; protected set; }
		public int FreeBattleCount			{ get; protected set; }	
	
		public GlobalRaidbossData()
		{
			ManageId = 0;
			OwnerUserId = 0;
			OwnerUserName = string.Empty;
			BossId = 0;
			BossParamId = string.Empty;
			Level = 0;
			MaxHp = 0L;
			RealHp = 0L;
			NodeDropFlag = string.Empty;
			EndAt = 0;
			UpdateTime	= 0;
			ThumbnailImgId = string.Empty;

			UseBp = 0;
			IsResult = false;
			JoinCount = 0;
			ClearRank = 0;
			IsJoin = false;
		}

		/// <summary>
		/// RealHp is read from "damage", so the inherited isResult compares that value with zero. A
		/// missing clear_rank gives -1, a missing is_join gives false and a missing rfbtl_cnt gives
		/// 0.
		/// </summary>
		public void setGlobalRaidbossData(HashAccessor dataHa)
		{
			ManageId					= dataHa.getInt("manage_id");
			BossId						= dataHa.getInt("boss_id");
			BossParamId					= dataHa.getString("param_id");
			Level						= dataHa.getInt("diff");
			MaxHp						= dataHa.getLong("maxhp");
			RealHp						= dataHa.getLong("damage");
			UseBp						= dataHa.getInt("use_bp");
			EndAt						= dataHa.getLong("end_at");
			IsResult					= dataHa.getBool("is_result");
			JoinCount					= dataHa.getInt("jcnt");
			ClearRank					= dataHa.getInt("clear_rank",-1);
			IsJoin						= dataHa.getBool("is_join",false);
			FreeBattleCount				= dataHa.getInt ("rfbtl_cnt",0);

			// set ThumbnailImgId.
			Raidboss_list_01TableAccessor ta	= Singleton<Raidboss_list_01TableAccessor>.Instance;
			ThumbnailImgId				= ta.getThumbImageName(BossId.ToString());
		}
	}

	public class DropBoostData
	{
		/// <summary>
		/// Read from a positional hash: key "0" is the id, "1" the end time, "2" the message id,
		/// and "3" a pair holding the pickup id and factor.
		/// </summary>
		public string Id	{ get; private set; }
		public long EndAt	{ get; private set; }
		public string MsgId	{ get; private set; }
		public string PickupId	{ get; private set; }
		public float PickupFactor	{ get; private set; }

		public DropBoostData()
		{
			Id				= string.Empty;
			EndAt			= 0;
			MsgId			= string.Empty;
			PickupId		= string.Empty;
			PickupFactor	= 0.0f;
		}

		/// <summary>
		/// Empty means there is no id or the end time has passed according to ClockTimer.
		/// </summary>
		public bool isEmpty()
		{
			var ct = ServiceLocator<ClockTimer>.Instance;
			return string.IsNullOrEmpty(Id) || ct.isTimeEndByServerSec(EndAt);
		}

		public void setData(HashAccessor dataHa)
		{
			Id				= dataHa.get<object>("0").ToString();
			EndAt			= dataHa.getLong("1");
			MsgId			= dataHa.getString("2");
			HashAccessor hitItemHa = dataHa.getHashAccessor("3");
			PickupId		= hitItemHa.get<object>("0").ToString();
			PickupFactor	= hitItemHa.getFloat("1");
		}

		/// <summary>
		/// Active when the factor is positive and EndAt is not before the current server second, so
		/// EndAt equal to ServerSec still counts.
		/// </summary>
		public bool isBoost()
		{
			if (PickupFactor <= 0.0f || EndAt < ServiceLocator<ClockTimer>.Instance.ServerSec) return false;
			return true;
		}
	}

	//--------------------------------------------------

	public class ListItemData
	{
		/// <summary>
		/// A display row shared by all the list screens, with each setData overload mapping one
		/// data type onto the same fields. The typed constructors do not run the parameterless one,
		/// so fields an overload skips keep their type defaults, such as IsGlobal false.
		/// </summary>
		public string Id						{ get; private set; }
		public string Name						{ get; private set; }
		public string Desc						{ get; private set; }
		public string ImageName					{ get; private set; }
		public QuestStatus Status				{ get; private set; }

		public int Level						{ get; private set; }
		public long EndAt						{ get; private set; }

		public int Cost							{ get; private set; }

		public long MaxHp						{ get; private set; }
		public long CurrentHp					{ get; private set; }
		public bool IsResult					{ get; private set; }

		public bool CanCall						{ get; private set; }
		public DropBoostData DropBoost			{ get; private set; }
		public bool IsGlobal					{ get; private set; }

		public ListItemData()
		{
			Id				= string.Empty;
			Name			= string.Empty;
			Desc			= string.Empty;
			ImageName		= string.Empty;
			Status			= QuestStatus.None;

			Level			= 0;
			EndAt			= 0L;

			Cost			= 0;

			MaxHp			= 0L;
			CurrentHp		= 0L;
			IsResult		= false;

			CanCall			= false;
			DropBoost		= null;
			IsGlobal		= false;
		}

		/// <summary>
		/// Names and descriptions are resolved through the message table at construction time.
		/// </summary>
		public ListItemData(AreaData data)
		{
			setData(data);
		}

		public ListItemData(AreaGroupData data)
		{
			setData(data);
		}

		public ListItemData(StageData data)
		{
			setData(data);
		}

		public ListItemData(RaidbossData data, bool canCall, bool isGlobal = false)
		{
			setData(data, canCall, isGlobal);
		}

		public ListItemData(RaidbossDifficultyData data, bool isGlobal)
		{
			setData(data, isGlobal);
		}
			
		public ListItemData(CalledRaidbossData data)
		{
			setData(data);
		}

		public ListItemData(GlobalRaidbossData data)
		{
			setData(data);
		}


		//--------------------------------------------------

		public void setData(AreaData data)
		{
			MessageTableAccessor mt	= Singleton<MessageTableAccessor>.Instance;
			Id					= data.AreaId;
			Name				= mt.getMessage( data.NameMsgId );
			Desc				= mt.getMessage( data.DescMsgId );
			ImageName			= data.ThumbnailImgId;
			Status				= data.Status;

			Level				= 0;
			EndAt				= data.EndAt;

			Cost				= 0;

			MaxHp				= 0L;
			CurrentHp			= 0L;
			IsResult			= false;

			CanCall				= false;
			DropBoost			= data.DropBoost;
		}

		/// <summary>
		/// The id is the category id as a string, which is the same key QuestStateData uses for the
		/// group.
		/// </summary>
		public void setData(AreaGroupData data)
		{
			MessageTableAccessor mt = Singleton<MessageTableAccessor>.Instance;
			Id = data.CategoryId.ToString();
			Name = mt.getMessage(data.NameMsgId);
			Desc = mt.getMessage(data.DescMsgId);
			ImageName = data.ThumbnailImgId;
			Status = data.Status;

			Level = 0;
			EndAt = 0;

			Cost = 0;

			MaxHp = 0L;
			CurrentHp = 0L;
			IsResult = false;

			CanCall = false;
			DropBoost = null;
		}

		/// <summary>
		/// Status is derived from stars, missions and the new flag through
		/// StageData.getQuestStatus.
		/// </summary>
		public void setData(StageData data)
		{
			Id				= data.StageId;
			Name			= data.Name;
			Desc			= data.Desc;
			ImageName		= data.ThumbnailImgId;
			Status			= data.getQuestStatus();

			Level			= data.Level;
			EndAt			= 0L;

			Cost			= data.CostBp;

			MaxHp			= 0L;
			CurrentHp		= 0L;
			IsResult		= false;

			CanCall			= false;
			DropBoost		= data.DropBoost;
		}

		/// <summary>
		/// Local rows wrap the boss name in the SystemMsg_RaidSearchMonsterFormat message. Global
		/// rows use the bare name with a fixed description.
		/// </summary>
		public void setData(RaidbossData data, bool canSearch, bool isGlobal)
		{
			MessageTableAccessor mt	= Singleton<MessageTableAccessor>.Instance;
			string msgFormat		= mt.getMessage("SystemMsg_RaidSearchMonsterFormat");
			string monsterName		= mt.getMessage(data.NameMsgId);
			Id						= data.BossId.ToString();
			Name					= StringUtil.format(msgFormat, monsterName);
			Desc					= string.Empty;
			if (isGlobal)
			{
				Name					= monsterName;
				Desc					= mt.getMessage("SystemMsg_gRaid_Top_text4");
				IsGlobal				= true;
			}
			ImageName				= data.ThumbnailImgId;
			Status					= QuestStatus.None;

			Level					= 0;
			EndAt					= data.EndAt;

			Cost					= 0;

			MaxHp					= 0L;
			CurrentHp				= 0L;
			IsResult				= false;

			CanCall					= canSearch;
			DropBoost				= data.DropBoost;
		}


		/// <summary>
		/// Both branches start from the difficulty name looked up by difficulty id. Global rows
		/// combine it with the boss name through RaidbossMsg_Difficulty_BossName. Local rows append
		/// the RaidbossMsg_Difficulty_Lv message filled with StartLevel and EndLevel.
		/// </summary>
		public void setData(RaidbossDifficultyData data, bool isGlobal)
		{
			if (isGlobal)
			{
				MessageTableAccessor mt	= Singleton<MessageTableAccessor>.Instance;
				Id						= data.DifficultyId.ToString();
				//前にDifficultyをつける
				Raidboss_difficulty_nameTableAccessor nameTa = Singleton<Raidboss_difficulty_nameTableAccessor>.Instance;
				string diffculty_key = nameTa.getDifficulty_namme(data.DifficultyId.ToString());
				string diffculty_n = mt.getMessage(diffculty_key);
				string difMsgFormatName = mt.getMessage("RaidbossMsg_Difficulty_BossName");
				string bossName = string.Empty;
				if(data.BossParamId != null)
				{
					BossTableAccessor bossTA = Singleton<BossTableAccessor>.Instance;
					bossTA.addBossRow(data.BossParamId);
					string bossNameMsg = bossTA.getName(data.BossParamId);
					bossName = mt.getMessage(bossNameMsg);
				}
				Name = StringUtil.format(difMsgFormatName,diffculty_n,bossName);
				Desc				= string.Empty;
				ImageName				= data.ThumbnailImgId;
				Status					= QuestStatus.None;
				Level					= data.CallLevel;
				EndAt					= data.EndAt;

				Cost					= data.UseGold;

				MaxHp					= 0L;
				CurrentHp				= 0L;
				IsResult				= false;

				CanCall					= false;
				DropBoost				= data.DropBoost;
				IsGlobal				= true;
			} else {
				MessageTableAccessor mt	= Singleton<MessageTableAccessor>.Instance;
				Id						= data.DifficultyId.ToString ();

				//前にDifficultyをつける
				Raidboss_difficulty_nameTableAccessor nameTa = Singleton<Raidboss_difficulty_nameTableAccessor>.Instance;
				string diffculty_key = nameTa.getDifficulty_namme(data.DifficultyId.ToString());
				string diffculty_n = mt.getMessage(diffculty_key);

				string msg				= mt.getMessage ("RaidbossMsg_Difficulty_Lv");
				var msgdiff				= StringUtil.format (msg, data.StartLevel, data.EndLevel);

				Name					= diffculty_n + " " + msgdiff;
				Desc					= string.Empty;
				ImageName				= data.ThumbnailImgId;
				Status					= QuestStatus.None;
				Level					= data.CallLevel;
				EndAt					= 0L;

				Cost					= data.UseGold;

				MaxHp					= 0L;
				CurrentHp				= 0L;
				IsResult				= false;

				CanCall					= false;
				DropBoost				= data.DropBoost;
				IsGlobal				= false;
			}
		}

		public void setData(CalledRaidbossData data)
		{
			Id						= data.ManageId.ToString();
			Name					= data.OwnerUserName;
			Desc					= string.Empty;
			ImageName				= data.ThumbnailImgId;
			Status					= QuestStatus.None;

			Level					= data.Level;
			Cost					= 0;

			MaxHp					= data.MaxHp;
			CurrentHp				= data.RealHp;
			IsResult				= data.isResult();

			// For finished battles the row shows the last update time instead of the end time.
			if(IsResult)
			{
				EndAt				= data.UpdateTime;
			}else {
				EndAt				= data.EndAt;
			}
				
			CanCall					= false;
			DropBoost				= null;
		}

		/// <summary>
		/// The name is the difficulty name for Level, then a space, then the boss name message.
		/// CanCall is true for every global row.
		/// </summary>
		public void setData(GlobalRaidbossData data)
		{
			Id						= data.ManageId.ToString();
			MessageTableAccessor mt	= Singleton<MessageTableAccessor>.Instance;

			string name				= mt.getMessage(StringUtil.format("RaidbossMsg_Name_{0:D2}0", data.BossId));
			//前にDifficultyをつける
			Raidboss_difficulty_nameTableAccessor nameTa = Singleton<Raidboss_difficulty_nameTableAccessor>.Instance;
			string diffculty_key = nameTa.getDifficulty_namme(data.Level.ToString());
			string diffculty_n = mt.getMessage(diffculty_key);
			Name = diffculty_n + " " + name;

			Desc					= string.Empty;
			ImageName				= data.ThumbnailImgId;
			Status					= QuestStatus.None;

			Level					= data.Level;
			Cost					= 0;

			MaxHp					= data.MaxHp;
			CurrentHp				= data.RealHp;
			IsResult				= data.IsResult;

			EndAt					= data.EndAt;
				
			CanCall					= true;
			DropBoost				= null;
			IsGlobal				= true;
		}
	}

	//--------------------------------------------------
	//	system:common

	public class PreOpenDataHolder 
	{
		/// <summary>
		/// Records which screen to open next, read from a hash whose keys are the constants below.
		/// </summary>
		public const string typeKey_g			= "type";
		public const string areaId_g			= "areaId";
		public const string stageId_g			= "stageId";
		public const string entrantNo_g			= "entrantNo";

		//--------------------------------------------------

		public enum OpenType
		{
			None,
			Story,
			Event,
			Raid,
			Coop,
			MiniRanking,
			ChampTop,
		}

		//--------------------------------------------------

		public OpenType	Type				{ get; private set; }
		public string		AreaId				{ get; private set; }
		public string		StageId				{ get; private set; }
		public string		EntrantId			{ get; private set; }

		public bool			IsTypeNone			{ get { return Type == OpenType.None; } }
		public bool			IsTypeStory			{ get { return Type == OpenType.Story; } }
		public bool			IsTypeEvent			{ get { return Type == OpenType.Event; } }
		public bool			IsTypeRaid			{ get { return Type == OpenType.Raid; } }
		public bool			IsTypeCoop			{ get { return Type == OpenType.Coop; } }
		public bool			IsTypeMiniRanking	{ get { return Type == OpenType.MiniRanking; } }
		public bool			IsTypeChampTop		{ get { return Type == OpenType.ChampTop; } }
		public bool			HasAreaId			{ get { return !string.IsNullOrEmpty( AreaId ); } }
		public bool			HasEntrantId		{ get { return !string.IsNullOrEmpty( EntrantId ); } }

		//--------------------------------------------------

		public PreOpenDataHolder()
		{
			clear();
		}

		//--------------------------------------------------

		public void clear()
		{
			Type			= OpenType.None;
			AreaId			= string.Empty;
			StageId			= string.Empty;
			EntrantId		= string.Empty;
		}

		/// <summary>
		/// Clears first, so keys missing from the hash reset to None or to empty strings.
		/// </summary>
		public void setData(HashAccessor dataHa)
		{
			clear();

			if( dataHa.hasKey( typeKey_g ) )
			{
				// The type is read only when present, and otherwise stays None from clear().
				Type		= dataHa.get<OpenType>( typeKey_g );
			}

			AreaId			= dataHa.getString( areaId_g, string.Empty );
			StageId			= dataHa.getString( stageId_g, string.Empty );
			EntrantId		= dataHa.getString( entrantNo_g, string.Empty );
		}
	}

	//--------------------------------------------------
	//	system:miniRanking

	public class MiniRankingData
	{
		public enum LeagueType
		{
			Normal,										// 通常リーグ
			CoreSymbolAndCost,							// コア編成＋総コストリーグ
			NORMAL = Normal,							// the same, as the ready panel names it
		}

		//--------------------------------------------------

		public MiniRankingStoryData StoryData	{ get; private set; }

		/// <summary>
		/// SelfRank and SelfScore stay 0 when the response has no rank_info.
		/// </summary>
		public int SelfRank						{ get; private set; }
		public int SelfScore					{ get; private set; }
		public LeagueType Type					{ get; private set; }

		//--------------------------------------------------

		public MiniRankingData()
		{
			clear();
		}

		//--------------------------------------------------

		private void clear()
		{
			StoryData = null;

			SelfRank = 0;
			SelfScore = 0;
			Type = LeagueType.Normal;
		}

		//--------------------------------------------------

		public void SetData(HashAccessor dataHa)
		{
			// Resetting first means a response without info_id leaves StoryData null and one
			// without rank_info leaves rank and score at 0.
			clear();

			// Passes the whole hash to the shared LeagueBattleCommonData singleton, so that shared
			// state changes on every call.
			LeagueBattleCommonData commonData	= Singleton<LeagueBattleCommonData>.Instance;
			commonData.SetData( dataHa );

			// A story is created only for a positive info_id.
			int storyId				= dataHa.getInt( "info_id" );
			if (storyId > 0)
			{
				StoryData				= new MiniRankingStoryData( storyId );
			}

			HashAccessor matchHa	= dataHa.getHashAccessor( "match" );
			//Type値が入ってない場合は通常のリーグにしておく(コア編成＋総コストリーグリリース前対応)
			Type					= (LeagueType)matchHa.getInt( "type", 0 );
			HashAccessor rankHa = dataHa.getHashAccessor("rank_info");
			if (rankHa != null)
			{
				SelfRank			= rankHa.getInt( "rank" );
				SelfScore			= rankHa.getInt( "score" );
			}
		}
	}
}
