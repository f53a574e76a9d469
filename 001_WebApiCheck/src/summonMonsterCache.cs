/*
 * Holds the player's owned monster statuses together with every kind of deck (normal, guild
 * battle, guild tournament, mini ranking, coop, tour), the three rental monster ids, guild support
 * assignments and the increase slots, as one Unity component. init must run first to create the
 * empty containers; setDeckMonsterData then queues reliable web API requests and waits until every
 * callback has cleared its flag before it builds the support tables and increase timers. Deck
 * edits go through setDeck and the change methods, which flag decks as changed. The save
 * coroutines collect changed decks with modifyHashDecks into a hashtable keyed by 1-based deck
 * number, send it through RpcQueue, and write the server's answer back with updateDeckData. Update
 * advances the increase-slot timers once per second.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class summonMonsterCache : MonoBehaviour
{
	/// <summary>
	/// setDeckName passes these values to its callback, and it casts the server's result number
	/// straight to this type, so server codes not listed here reach the callback as unnamed enum
	/// values.
	/// </summary>
	public enum ChangeNameResult
	{
		Success			= 0
		, NoChange		= -1
		, ContainSameName = -2
		, NgWord		= -3		// 使えない
		, OverLength	= -4
		, NoWord		= -5		// 文字列がない
	}
	/// <summary>
	/// Chooses which defines-table key GetDeckMax and GetDeckSlotMax read.
	/// </summary>
	public enum DeckKind
	{
		Normal = 0
		, Guild
		, Tournament
		, League
		, Coop
		, Tour
	}

	/// <summary>
	/// The numeric value is used as the index into rentalMonsterIds_, so the three members line up
	/// with the three entries that setDeckMonsterData loads from the keys "1_0", "1_1" and "1_2".
	/// </summary>
	public enum RentalAssort
	{
		AttackPriority = 0  //攻撃側優先
		, AttackSecondary   //攻撃側次点
		, DefensePriority   //防衛側優先
	}
	/// <summary>
	/// Selectable is -1, so the real reasons count up from 0. DefenceMonster and Defense share
	/// DefenseMonster's value, so a switch can list only one of the three as a case label.
	/// </summary>
	public enum UnSelectableType
	{
		Selectable = -1,			// 選択可能
		Party = 0,					// 使用中
		Coop,						// 残りプレイ回数が 0 の共闘(結集)モンスターは使用可能
		Rental,						// レンタル使用中
		Increase,					// 増殖中
		LegendEvolution,  			// 進化中
		GuildParty,					// ギルドバトルで使用中
		GuildReinforcement,			// ギルドレイドで支援使用中
		Tour,					    // 冒険使用中
		GuildTournamentParty,			// ギルドトーナメントで使用中
		GuildTournamentReinforcement,	// ギルドトーナメントで支援使用中
		MiniRanking,				// ミニランキング使用中
		DefenseMonster,				// 防衛モンスター使用中
		DefenceMonster = DefenseMonster,	// the same, under the spellings some callers use
		Defense = DefenseMonster,
		Banned,						// アカウント一時制限中

		Other,						// その他
	}

	/// <summary>
	/// This is the fixed slot capacity passed to every deck constructor in this class. It is
	/// separate from AvailableSlotSize, which comes from the server's "size" field.
	/// </summary>
	public static readonly int deckSlotMax			= 6;
	/// <summary>
	/// Marks an empty increase slot. Other code here writes the literal -1 for the same purpose.
	/// </summary>
	public const int NotIncreaseMonsterId = -1;
	// 保持しているモンスター
	public List<summonMonsterStatus> MonstersList { get { return new List<summonMonsterStatus>(statusDic_.Values); }}
	/// <summary>
	/// Counts the dictionary entries directly; the MonstersList property above builds a fresh list
	/// copy on every call.
	/// </summary>
	public int MonsterCount { get { return statusDic_.Count; } }
	/// <summary>
	/// Keyed by user monster id. setMonster replaces the whole dictionary on each load, so any
	/// reference to the old dictionary held elsewhere goes stale.
	/// </summary>
	Dictionary<int, summonMonsterStatus>	statusDic_ = null;
	/// <summary>
	/// This is a list despite its name; the index is the deck number minus one, both when sending
	/// and when reading "decks" keys.
	/// </summary>
	List<NormalDeckData> deckDic_ = null;

	// 借りているモンスターの管理
	List<int> rentalMonsterIds_ = new List<int> {
		-1
		, -1
		, -1
	};
	/// <summary>
	/// Returns -1 before the rental list has loaded, or when the server omitted that key; it
	/// returns 0 after removeRentalMonsters has cleared the slot.
	/// </summary>
	public int GetRentalMonsterId(RentalAssort assort)
	{
		int monsterId = rentalMonsterIds_[(int)assort];
		return monsterId;
	}
	// レンタルモンスターが含まれているか判定用
	public bool IsContainsRentalMonsters(int userMonsterId)
	{
		// Walks the live list, which the RentalMonsters setter may have swapped for a new list
		// object.
		for (int i = 0; i < RentalMonsters.Count; i++)
		{
			// The 0 < test keeps the -1 and 0 placeholders from ever matching, so asking about id
			// 0 or a negative id returns false.
			if (0 < RentalMonsters[i] && RentalMonsters[i] == userMonsterId)
			{
				return true;
			}
		}
		return false;
	}

	// レンタルモンスターから外す
	public void removeRentalMonsters(int userMonsterId)
	{
		for (int i = 0; i < RentalMonsters.Count; i++)
		{
			// Every slot holding the id is cleared, not just the first one.
			if (0 < RentalMonsters[i] && RentalMonsters[i] == userMonsterId)
			{
				// The cleared slot is set to 0, not -1. IsContainsRentalMonsters treats both
				// values as empty.
				RentalMonsters[i] = 0;
			}
		}
	}

	// レンタルモンスターに変更があるか
	public bool isChangedRentalMosnters(List<int> rentalMonsterIds)
	{
		// The loop runs over the cached list's length of three, so the argument must have at least
		// as many entries or the indexer throws. Any differing position returns true at once.
		for (int i = 0; i < rentalMonsterIds_.Count; i++)
		{
			if (rentalMonsterIds[i] != rentalMonsterIds_[i])
			{
				return true;
			}
		}
		return false;
	}


	// Data
	FlexibleGameObjectPool<monsterIcon> monsterIconPool_ = null;
	/// <summary>
	/// saveDeck sets this flag while its request is outstanding. The other save coroutines read it
	/// and skip their work while it is set.
	/// </summary>
	bool isSaving_	= false;
	// Get Property
	public GameObjectPool<monsterIcon> MonsterIconPool { get { return monsterIconPool_; } }
	/// <summary>
	/// Returns the live list, not a copy, so edits made by callers change the cache and are not
	/// flagged as changed.
	/// </summary>
	public List<NormalDeckData> DeckList { get { return deckDic_; } }

	// RentalMonsters
	public List<int> RentalMonsters { get { return rentalMonsterIds_; } set { rentalMonsterIds_ = value; } }
	/// <summary>
	/// Valid only after setCoopDeckFromHash has added the first element; before that, both get and
	/// set throw.
	/// </summary>
	public CoopDeckData CoopDeckData { get { return CoopDeckList[0]; } private set { CoopDeckList[0] = value; } }
	public List<CoopDeckData> CoopDeckList { get; private set; }
	// The first coop deck's monster ids (-1 for an empty slot).
	public List<int> CoopMonster { get { return CoopDeckData.MonsterIds; } }

	// 増殖スロットに関するデータとロジック-----------//
	public class IncreaseData
	{
		/// <summary>
		/// A new slot starts empty: the monster id is NotIncreaseMonsterId and both times are 0.
		/// </summary>
		public IncreaseData()
		{
		}
		
		private int monsterId_ = NotIncreaseMonsterId;
		private long endTime_;
		private long startTime_;
		/// <summary>
		/// Stays null until setIncreaseMonster builds a timer for the slot. endIncrease and
		/// increaseCancel set it back to null, and getRecentTimeIncrease and getEndUpdateIncrease
		/// skip slots while it is null.
		/// </summary>
		private PoliticTimeLevel timeCharge_ = null;

		public int Monster { get { return monsterId_; } set { monsterId_ = value; } }
		/// <summary>
		/// Compares against the constant only. A slot that removeRentalMonsters-style code set to 0
		/// would still count as holding a monster.
		/// </summary>
		public bool existMonster { get { return monsterId_ != NotIncreaseMonsterId; } }
		public long EndTime { get { return endTime_; } set { endTime_ = value; } }
		public long StartTime { get { return startTime_; } set { startTime_ = value; } }
		public PoliticTimeLevel TimeCharge { get { return timeCharge_; } set { timeCharge_ = value; } }
	}
	/// <summary>
	/// Sized once in init from the building grade. If the grade later allows more slots, the array
	/// does not grow until init runs again.
	/// </summary>
	private IncreaseData[] increaseList_ = null;
	public IncreaseData[] IncreaseList { get { return increaseList_; } }
	/// <summary>
	/// Throws if read before init has created the array.
	/// </summary>
	public int IncreaseListMax { get { return increaseList_.Length; } }
	/// <summary>
	/// Collects frame time in Update so the timers tick once per accumulated second.
	/// </summary>
	private float increaseInterval = 0;				// 増殖スロットのプログレスバー処理用

	// --------------------------------------------//

	/// <summary>
	/// 初期化
	/// </summary>
	public void init()
	{
		// Must run before any other member is used, because nearly every method reads the
		// collections created here.
		DefinesTableAccessor defineTA = Singleton<DefinesTableAccessor>.Instance;
		statusDic_ = new Dictionary<int, summonMonsterStatus>();
		// Each list is given only a capacity and starts empty. The first/second deck and tour deck
		// accessors throw until the matching setXFromHash has added the decks.
		deckDic_ = new List<NormalDeckData>(GetDeckMax(DeckKind.Normal));
		GuildDeckList = new List<GuildBattleDeckData>(GetDeckMax(DeckKind.Guild));
		GuildTournamentDeckList = new List<GuildBattleDeckData>(GetDeckMax(DeckKind.Tournament));
		MiniRankingDeck = new List<LeagueBattleDeckData>(GetDeckMax(DeckKind.League));
		CoopDeckList = new List<CoopDeckData>(GetDeckMax(DeckKind.Coop));
		TourDeckList = new List<TourDeckData>(GetDeckMax(DeckKind.Tour));
		legendMonsterIds_ = new List<int>();

		// The highest grade of the building keyed "bld1_016" selects the row of the deck building
		// grade table, and that row gives the number of increase slots.
		int buildingGrade = PoliticBuildingManager.getUnlimitedBuildingGradeMax("bld1_016");
		int increaseMax = (int)Singleton<Deck_building_gradeTableAccessor>.Instance.getMax_increase_num(buildingGrade.ToString());
		increaseList_ = new IncreaseData[increaseMax];
		for (int i = 0; i < increaseMax; i++)
		{
			increaseList_[i] = new IncreaseData();
		}

		// The icon pool is built only once, so calling init again resets the data but keeps the
		// existing icons.
		if (monsterIconPool_ == null)
		{
			monsterIconPool_ = new FlexibleGameObjectPool<monsterIcon>();
			GameObject iconPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "monsterIcon");
			int iconCount = defineTA.getValueInt("maxMonsterIcons");
			// A missing or non-positive "maxMonsterIcons" define falls back to 100 pooled icons.
			if (iconCount <= 0)
			{
				iconCount = 100;
			}
			// The pool starts with iconCount icons and has an upper bound of int.MaxValue.
			monsterIconPool_.setup(iconCount, int.MaxValue, iconPrefab, null, -1);
		}
	}

	// バトルで使える通常デッキがあるか判定する
	public bool canUsedNormalDeckAnyOne()
	{
		// Returns at the first normal deck that IsDeckCanUseBattle accepts, and returns false when
		// the list is empty.
		for (int i = 0; i < DeckList.Count; i++)
		{
			NormalDeckData deck = DeckList[i];
			if(IsDeckCanUseBattle(deck))
			{
				return true;
			}
		}
		return false;
	}

	// モンスターを全て外している
	public bool isEmptyInNormalDecks()
	{
		// With no decks at all the result is true, since no deck is found to be non-empty.
		bool bEmpty = true;
		for (int i = 0; i < DeckList.Count; i++)
		{
			if (!DeckList[i].IsEmpty())
			{
				bEmpty = false;
				break;
			}
		}
		return bEmpty;
	}

	// NewCount
	int newMonstercount_ = 0;
	/// <summary>
	/// Plain storage; nothing in this class reads or updates the count.
	/// </summary>
	public int NewMonsterCount{ get { return newMonstercount_; } set{ newMonstercount_ = value; } }

	// Environment
	public static int GetDeckMax(DeckKind kind)
	{
		// A kind that no case matches leaves the count at 0.
		int count = 0;

		DefinesTableAccessor defineTA = Singleton<DefinesTableAccessor>.Instance;
		switch (kind)
		{
		case DeckKind.Normal:
			// Each define value is cast to int, which drops any fractional part.
			count = (int)defineTA.getValue("NormalDeckMax");
			break;

		case DeckKind.Guild:
			count = (int)defineTA.getValue("GuildDeckMax");
			break;

		case DeckKind.Tournament:
			count = (int)defineTA.getValue("TournamentDeckMax");
			break;

		case DeckKind.League:
			count = (int)defineTA.getValue("LeagueDeckMax");
			break;

		case DeckKind.Coop:
			count = (int)defineTA.getValue("CoopDeckMax");
			break;

		case DeckKind.Tour:
			count = (int)defineTA.getValue("TourDeckMax");
			break;
		}
		return count;
	}

	/// <summary>
	/// Reads the first normal deck, so it throws until setDeckFromHash has filled deckDic_.
	/// </summary>
	public int DeckSlotCount{get{return deckDic_[0].AvailableSlotSize;}}

	/// <summary>
	/// Every kind except Coop shares "CommonDeckSlotMax"; an unmatched kind returns 0.
	/// </summary>
	public int GetDeckSlotMax(DeckKind kind)
	{
		int count = 0;
		
		DefinesTableAccessor defineTA = Singleton<DefinesTableAccessor>.Instance;
		switch (kind)
		{
		case DeckKind.Normal:
		case DeckKind.Guild:
		case DeckKind.Tournament:
		case DeckKind.League:
		case DeckKind.Tour:
			count = (int)defineTA.getValue("CommonDeckSlotMax");
			break;

		case DeckKind.Coop:
			count = (int)defineTA.getValue("CoopDeckSlotMax");
			break;
		}
		return count;
	}

	// ギルド
	public int GuildBattleDeckMaxCost { get; private set; }
	/// <summary>
	/// The first and second guild decks are entries 0 and 1, which setGuildBattleDeckFromHash
	/// creates on its first call.
	/// </summary>
	public GuildBattleDeckData GuildBattleFirstDeck { get { return GuildDeckList[0]; } private set { GuildDeckList[0] = value; } }
	public GuildBattleDeckData GuildBattleSecondDeck { get { return GuildDeckList[1]; } private set { GuildDeckList[1] = value; } }
	public List<GuildBattleDeckData> GuildDeckList { get; private set; }
	/// <summary>
	/// Keyed by the supported user's id, with the supporting monster id as the value. The guild
	/// defense support is stored under the key -1, which unsetGuildDefenseMonster removes.
	/// </summary>
	public Dictionary<int, int> GuildBattleReinforcements { get; private set; }
	public int GuildDeckSlotCount { get{ return GuildBattleFirstDeck.AvailableSlotSize; } }

	// トーナメント
	public int GuildTournamentDeckMaxCost { get; private set; }
	public GuildBattleDeckData GuildTournamentFirstDeck { get { return GuildTournamentDeckList[0]; } private set { GuildTournamentDeckList[0] = value; } }
	public GuildBattleDeckData GuildTournamentSecondDeck { get { return GuildTournamentDeckList[1]; } private set { GuildTournamentDeckList[1] = value; } }
	public List<GuildBattleDeckData> GuildTournamentDeckList { get; private set; }
	public Dictionary<int, int> GuildTournamentReinforcements { get; private set; }
	public int GuildTournamentDeckSlotCount { get{ return GuildTournamentFirstDeck.AvailableSlotSize; } }

	/// <summary>
	/// deckNo 0 selects the first deck and any other value selects the second. index must be within
	/// the deck's MonsterIds.
	/// </summary>
	public void changeGuildBattleDeck(int deckNo, int index, int monsterId)
	{
		List<int> monsterIds = deckNo == 0 ? GuildBattleFirstDeck.MonsterIds : GuildBattleSecondDeck.MonsterIds;
		// Writing the same id again returns before IsChanged is set, so the deck is not resent by
		// modifyHashDecks.
		if (monsterIds [index] == monsterId) {
			return;
		}

		monsterIds [index] = monsterId;

		if (deckNo == 0) {
			GuildBattleFirstDeck.IsChanged = true;
		} else {
			GuildBattleSecondDeck.IsChanged = true;
		}
	}

	public void saveGuildBattleDeck(System.Action callback, System.Collections.Hashtable hashDeckAnima)
	{
		StartCoroutine(saveGuildDeck(callback, hashDeckAnima));
	}

	// 通信処理 (saveDeckとほぼ同じ)
	private IEnumerator saveGuildDeck(System.Action callback, System.Collections.Hashtable hashDeckAnima)
	{
		// While another save is running, the callback fires at once and nothing is sent.
		if (isSaving_) {
			if(callback != null) {
				callback();
			}
			yield break;
		}

		// Adds a "slot" table under the 1-based number of each changed guild deck.
		modifyHashDecks(ref hashDeckAnima, GuildDeckList);

		// When no deck changed and the caller passed nothing, the callback fires and no request is
		// made.
		if( hashDeckAnima.Count <= 0 )
		{
			if(callback != null) {
				callback();
			}
			isSaving_ = false;
			yield break;
		}
		// If any slot holds a monster that is currently lent out as a guild support, the save is
		// refused. The player sees a one-button window, and every guild deck is rolled back to its
		// previous ids.
		if(IsContainUnselectGBDeck(hashDeckAnima)) {
			bool isWait = true;
			ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
			// The connecting panel is hidden while the window is up and comes back as BlockOnly
			// after the rollback.
			panel.onDisable();
			MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
			commonWindow.pushOneButtonWindow(msgTA.getMessage("WindowMsg_609_Title"), msgTA.getMessage("WindowMsg_609_Body"), msgTA.getMessage("WindowMsg_OK"), null, (hash)=>{
				isWait = false;
				}, 0f, null, true, false);

			// Yields one frame at a time until the window's button handler clears isWait.
			while (isWait) {
				yield return null;
			}
			for (int i = 0; i < GuildDeckList.Count; i++) {
				GuildDeckList[i].RollbackMonsterIds();
			}
			if (callback != null) {
				callback();
			}
			isSaving_ = false;
			panel.onEnable(ConnectingPanel.PanelType.BlockOnly);
			yield break;
		}

		RpcQueue queue = ServiceLocator<RpcQueue>.Instance;
		// The callback fires before the result is examined, so the caller runs before
		// updateDeckData or ClearMonster touches the guild decks.
		queue.sequential(delegate (object sender) {
			WebApiClient webClient = (WebApiClient)sender;
			webClient.setGuildBattleDeck(hashDeckAnima, delegate(object result) {
				if(callback != null) {
					callback();
				}
				var resultHash = (System.Collections.Hashtable)result;
				if (resultHash.ContainsKey("result"))
				{
					// Numbers in the response hashtable arrive as double, hence the cast through
					// double before the cast to int.
					int decResult = (int)(double)resultHash["result"];
					// For result codes -10 and -22, every guild deck's monsters are cleared and
					// the server's deck data is not applied.
					if (decResult == -10 || decResult == -22)
					{

						for (int i = 0; i < GuildDeckList.Count; i++)
						{
							GuildDeckList[i].ClearMonster();
						}
						return;
					}
				}
				updateDeckData(resultHash, GuildDeckList);
			});
		});
		yield break;
	}

	//GBD.
	private bool IsContainUnselectGBDeck(System.Collections.Hashtable hashDeckAnima)
	{
		// Deck keys are int deck numbers (1, 2) and slot keys are int slot indexes, as
		// modifyHashDecks builds them. For example, {2: {"slot": {0: 57}}} returns true when 57 is
		// among the support monster ids.
		for (int i = 0; i < GetDeckMax(DeckKind.Guild); i++) {
			int no = i + 1;
			if (hashDeckAnima.ContainsKey(no) == false) continue;

			Hashtable deckTable = (Hashtable)hashDeckAnima [no];
			if (deckTable.ContainsKey ("slot") == false) continue;
			deckTable = (Hashtable)deckTable["slot"];

			// Walks only up to the matching local deck's AvailableSlotSize. GuildDeckList must
			// hold at least GetDeckMax(Guild) decks, or the indexer throws.
			for (int j = 0; j < GuildDeckList[i].AvailableSlotSize; j++) {
				if (deckTable.ContainsKey(j) == false) continue;
				int monsterId = (int)deckTable [j];
				if (IsUnselectMonsterIdGBDeck (monsterId)) return true;
			}
		}
		return false;
	}

	private bool IsUnselectMonsterIdGBDeck(int monsterId)
	{
		// Checks every support entry, including the guild defense entry under key -1.
		foreach (int value in  GuildBattleReinforcements.Values) {
			if (value == monsterId) return true;
		}
		return false;
	}

	private void setGuildBattleDeckFromHash(Hashtable hash)
	{
		// 要素を一旦クリア
		if (GuildDeckList.Count == 0)
		{
			// On the first load, two decks are created with localized default names. Later loads
			// clear the existing objects in place, so references held elsewhere stay valid.
			GuildDeckList.Add (new GuildBattleDeckData (Singleton<MessageTableAccessor>.Instance.getMessage ("SystemMsg_GuildDeckDefaultName1"), deckSlotMax));
			GuildDeckList.Add (new GuildBattleDeckData (Singleton<MessageTableAccessor>.Instance.getMessage ("SystemMsg_GuildDeckDefaultName2"), deckSlotMax));
		} 
		else
		{
			for (int i = 0; i < GuildDeckList.Count; i++) 
			{
				GuildDeckList[i].Clear();
			}
		}

		// A null hash leaves both decks cleared and returns.
		if( hash == null)
		{
			return;
		}
		HashAccessor ha	= new HashAccessor(hash);
		if(ha.hasKey("result"))
		{
			int	res = ha.getInt("result");
			// A negative server result also leaves the cleared decks as they are.
			if( res < 0 )
			{
				return ;
			}
		}

		// デッキ
		var guildBattleDecks = ha["decks"];

		// The guild decks are filled only when a "decks" table is present.
		if (guildBattleDecks == null) {
			return;
		}
		// Both decks get the same server-provided slot count before their data is loaded.
		int slotCount = ha.getInt ("size");

		GuildBattleFirstDeck.AvailableSlotSize = slotCount;
		GuildBattleSecondDeck.AvailableSlotSize = slotCount;

		// The response uses string keys "1" and "2", while the save request uses int keys.
		if (guildBattleDecks.hasKey ("1"))
		{
			GuildBattleFirstDeck.LoadData (guildBattleDecks ["1"]);
		}
		if (guildBattleDecks.hasKey ("2"))
		{
			GuildBattleSecondDeck.LoadData (guildBattleDecks ["2"]);
		}

		// The cost limit becomes -1 when "deck_cost" is missing; an early return above leaves the
		// previous value in place.
		GuildBattleDeckMaxCost = ha.getInt ("deck_cost", -1);
	}

	public int DefenseMonsterId { get; set; }

	
	public int GuildDefenseMonsterId { get; set; }

	public int GuildTournamentDefenseMonsterId { get; set; }



	/// <summary>
	/// 防衛モンスターIDの配列を取得
	/// </summary>
	public List<int> getDefenseMonsterIds()
	{
		// Only positive ids are returned, in the order normal, guild, tournament, so the list
		// holds zero to three entries and may repeat an id.
		List<int> defenseMonsterIds = new List<int>();
		if (DefenseMonsterId > 0) {
			defenseMonsterIds.Add (DefenseMonsterId);
		}
		if (GuildDefenseMonsterId > 0) {
			defenseMonsterIds.Add (GuildDefenseMonsterId);
		}
		if (GuildTournamentDefenseMonsterId > 0) {
			defenseMonsterIds.Add (GuildTournamentDefenseMonsterId);
		}
		return defenseMonsterIds;
	}

	// レジェンド
	List<int> legendMonsterIds_;
	/// <summary>
	/// レジェンド進化対象のモンスターID.
	/// </summary>
	public List<int> LegendMonsterIds{ get { return legendMonsterIds_; } }
	/// <summary>
	/// レジェンド所持数
	/// </summary>
	public int LegendMonsterCount { get { return legendMonsterIds_.Count; } }

	/// <summary>
	/// 指定したモンスターIDを持つユーザーモンスターIDリストを返す
	/// </summary>
	public List<int> getUserMonsterIds(string monsterId)
	{
		// Linear scan over every owned monster, comparing the string monster id.
		List<int> userMonsterIds = new List<int>();
		foreach (int userMonsterId in statusDic_.Keys)
		{
			if (statusDic_[userMonsterId].MonsterId == monsterId)
			{
				userMonsterIds.Add(userMonsterId);
			}
		}
		return userMonsterIds;
	}

	/// <summary>
	/// 指定したモンスターIDのいずれかを持つユーザーモンスターIDリストを返す
	/// </summary>
	public List<int> getUserMonsterIds(List<int> monsterIds)
	{
		// Each int id is turned into a monster id name by StringSaver.find, and those names are
		// then matched against the statuses.
		List<string> monsterIdNames = new List<string>();
		StringSaver stringSaver = Singleton<StringSaver>.Instance;
		foreach (int id in monsterIds)
		{
			monsterIdNames.Add(stringSaver.find(id));
		}
		// An empty input list returns null rather than an empty list.
		if (monsterIdNames.Count <= 0)
		{
			return null;
		}

		List<int> userMonsterIds = new List<int>();
		foreach (int userMonsterId in statusDic_.Keys)
		{
			string monsterIdName = statusDic_[userMonsterId].MonsterId;
			foreach (string name in monsterIdNames)
			{
				if (monsterIdName == name)
				{
					userMonsterIds.Add(userMonsterId);
					// The break adds each user monster at most once, even when a name appears
					// twice in the input.
					break;
				}
			}
		}
		return userMonsterIds;
	}

	/// <summary>
	/// 指定したレアリティのいずれかを持つユーザーモンスターIDリストを返す
	/// </summary>
	public List<int> getUserMonsterIdsForRare(List<int> rarities)
	{
		// Same pattern as above, matching on rarity; an empty rarities list yields an empty list,
		// not null.
		List<int> userMonsterIds = new List<int>();
		foreach (int userMonsterId in statusDic_.Keys)
		{
			int rare = statusDic_[userMonsterId].Rare;
			for (int i = 0; i < rarities.Count; i++)
			{
				if (rare == rarities[i])
				{
					userMonsterIds.Add(userMonsterId);
					break;
				}
			}
		}
		return userMonsterIds;
	}


	// --------------------------------------
	// デッキ関連
	private void modifyHashDecks<T>(ref Hashtable hashDeckAnima, List<T> deckDatas)
	{
		for(int i = 0; i < deckDatas.Count; i++)
		{
			// Each element is cast with as, so T must derive from DeckData or refer is null and
			// the next line throws.
			DeckData refer = deckDatas [i] as DeckData;
			// Only decks flagged IsChanged are sent.
			if(refer.IsChanged == false)
			{
				continue;
			}

			Hashtable param = refer.GetMonsterIdsHash();
			// A changed deck whose id hash is empty is skipped without updating its previous ids.
			if(param.Count > 0)
			{
				// The current ids are recorded as the previous ids before the request is sent; the
				// guild save's RollbackMonsterIds goes back to this snapshot.
				refer.UpdatePrevMonsterIds ();
				// Decks are keyed by 1-based int number; for example, the third list entry is sent
				// as key 3.
				int no = i + 1;
				// If the caller already put an entry for this deck, "slot" is added into it.
				// Hashtable.Add throws if that entry already has a "slot" key.
				if (hashDeckAnima.ContainsKey (no)) {
					((Hashtable)hashDeckAnima [no]).Add ("slot", param);
				} else {
					Hashtable deckTable = new Hashtable ();
					deckTable.Add ("slot", param);
					hashDeckAnima.Add (no, deckTable);
				}
			}
		}
	}


	/// <summary>
	/// T must derive from DeckDataWithAnima, since each element is cast with as and then used
	/// without a null check.
	/// </summary>
	public void updateDeckData<T>(Hashtable hash, List<T> deckDataWithAnimas)
	{
		HashAccessor ha = new HashAccessor (hash);
		// Only the "decks" sub-table of the response is read.
		ha = ha.getHashAccessor ("decks");
		for (int i = 0; i < deckDataWithAnimas.Count; ++i) 
		{
			DeckDataWithAnima deckDataWithAnima = deckDataWithAnimas [i] as DeckDataWithAnima;
			var slotNum = (i + 1).ToString ();
			// Decks the response leaves out keep their local data.
			if (ha.hasKey (slotNum)) {
				var deckData = ha.getHashAccessor (slotNum);
				deckDataWithAnima.SetMonsterIdsHash (deckData);
				deckDataWithAnima.SetAnimaData (deckData);
			}
		}
	}

	/// <summary>
	/// Each flag is captured by a callback below and cleared when that part arrives. The getDeckAll
	/// callback clears seven flags at once, and the getMonsters callback clears two.
	/// </summary>
	public IEnumerator setDeckMonsterData(System.Action callback)
	{
		bool isMonsterLoading_ = true;
		bool isDeckLoading_ = true;
		bool isGuildDeckLoading_ = true;
		bool isGuildTournamentDeckLoading_ = true;
		bool isTourStateLoading_ = true;
		bool isCoopLoading_ = true;
		bool isRengtalLoading_ = true;
		bool isIncreaseLoading_ = true;
		bool isGuildReinforceLoading_ = true;
		bool isGuildTournamentReinforceLoading_ = true;
		bool isMiniRankingDeckLoading_ = true;
		System.Collections.Hashtable guildReinforceHash = null;
		System.Collections.Hashtable guildTournamentReinforceHash = null;

		RpcQueue queue = ServiceLocator<RpcQueue>.Instance;
		// reliable is used for every request of this initial load.
		queue.reliable (delegate(object sender) {

			WebApiClient webClient = (WebApiClient)sender;
			webClient.getMonsters(delegate(object result) {
				var resultHash = (Hashtable)result;
				// Replaces statusDic_ and the legend ids before the increase slots are read.
				this.setMonster(resultHash);
				isMonsterLoading_ = false;
				// Increase slots come under "ic" with string keys starting at "1", so array slot i
				// reads key i+1. Slots that are absent keep their previous values.
				if (resultHash.ContainsKey ("ic")) {
					var increaseMonsters = (Hashtable)resultHash ["ic"];
					for (int i = 0; i < IncreaseListMax; i++) {

						string idx = (i + 1).ToString ();
						if (increaseMonsters.ContainsKey (idx)) {
							var increaseMonster = new HashAccessor ((Hashtable)increaseMonsters [idx]);
							IncreaseList [i].Monster = increaseMonster.getInt ("monster_id");
							IncreaseList [i].EndTime = increaseMonster.getLong ("increase_end_time");
							IncreaseList [i].StartTime = increaseMonster.getLong ("increase_start_time");
						}
					}
				}
				isIncreaseLoading_ = false;
			});

		});

		// DeckSetData -- Reliable execution
		queue.reliable (delegate(object sender) {

			WebApiClient webClient = (WebApiClient)sender;
			webClient.getDeckAll(delegate(object result) {
				var rs = (Hashtable)result;
				// setDeckFromHash reads "decks" from this table without a null check, so the "nl"
				// entry must be present. The other setters accept null.
				setDeckFromHash((Hashtable)rs["nl"]);
				setGuildBattleDeckFromHash((Hashtable)rs["gb"]);
				setGuildTournamentDeckFromHash((Hashtable)rs["gt"]);	// ギルドトーナメント分
				setMiniRankingDeckFromHash((Hashtable)rs["mr"]);
				setCoopDeckFromHash((Hashtable)rs["co"]);
				// The support tables are only stored here and applied after the wait, because
				// applying them calls getMonsterStatus, which needs the monster list from the
				// other request. The two requests can finish in either order.
				if(rs.ContainsKey("gts")) {	// ギルドトーナメント用の支援結果がレスポンスに返ってくる
					guildTournamentReinforceHash = (Hashtable)rs["gts"];
				}
				// ギルドレイド用の支援結果がレスポンスに返ってくる
				if(rs.ContainsKey("gbs")) {
					guildReinforceHash = (Hashtable)rs["gbs"];
				}
				isGuildReinforceLoading_ = false;
				isGuildTournamentReinforceLoading_ = false;
				isDeckLoading_ = false;
				isGuildDeckLoading_ = false;
				isGuildTournamentDeckLoading_ = false;
				isCoopLoading_ = false;
				isMiniRankingDeckLoading_ = false;
			});
		});

		// Tour
		queue.reliable (delegate(object sender) {

			WebApiClient webClient = (WebApiClient)sender;
			webClient.getTourState(delegate(object result) {
				// The whole getTourState response is passed to setTourDeckFromHash, which looks
				// for "daily" and "chara" in it.
				this.setTourDeckFromHash((Hashtable)result);
				isTourStateLoading_ = false;
			       });
		});
		
		// レンタルモンスターをロード
		queue.reliable (delegate(object sender) {

			WebApiClient webClient = (WebApiClient)sender;
			webClient.getRentalMonsters (delegate(object result) {
				// The three rental slots come from keys "1_0" to "1_2", each defaulting to -1, in
				// RentalAssort order.
				HashAccessor haRenta = new HashAccessor ((Hashtable)result);
				var objLocal = new List<int> {
					haRenta.getInt ("1_0", -1)
					, haRenta.getInt ("1_1", -1)
					, haRenta.getInt ("1_2", -1)
				};
				// The list object is replaced, so any reference to the previous RentalMonsters
				// list does not see the new ids.
				this.RentalMonsters = objLocal;
				isRengtalLoading_ = false;
			});
		});

		// Polls once per frame. A request that never calls back keeps the coroutine here and the
		// callback is never reached.
		while (isMonsterLoading_
			|| isDeckLoading_
			|| isGuildDeckLoading_
			|| isGuildTournamentDeckLoading_
			|| isTourStateLoading_
			|| isCoopLoading_
			|| isRengtalLoading_
			|| isIncreaseLoading_
			|| isGuildReinforceLoading_
			|| isGuildTournamentReinforceLoading_
			|| isMiniRankingDeckLoading_)
		{
			yield return null;
		}

		// Only now that statusDic_ is loaded can the support entries be checked against owned
		// monsters.
		setGuildBattleReinforceFromHash(guildReinforceHash);
		setGuildTournamentReinforceFromHash(guildTournamentReinforceHash);


		for (int i = 0; i < IncreaseListMax; i++) {
			// A slot with a monster id of 0 or more and a positive end time gets a live timer
			// measured against the server clock. Other slots are reset to -1 and 0, while
			// StartTime is left as it was.
			if( IncreaseList [i].Monster >= 0 && IncreaseList [i].EndTime > 0 ) {
				setIncreaseMonster(ServiceLocator<ClockTimer>.Instance.ServerDate, i );
			}
			else {
				IncreaseList [i].Monster = -1;
				IncreaseList [i].EndTime = 0;
			}
		}

		if( callback != null )
		{
			callback();
		}
	}

	/// <summary>
	/// 通常デッキに含まれているどちらかのタイプのデッキで使用可能かを判定
	/// NOTE: 変更してはいけないハードコード
	/// </summary>
	public bool IsDeckCanUseBattle(DeckData data)
	{
		// Starts false, so a deck with no positive ids is not usable.
		var retIsCanUse = false;
		var monsterIds = data.MonsterIds;
		for(int i = 0 ; i < monsterIds.Count; ++i)
		{
			int id = monsterIds[i];
			if (0 < id)
			{
				// Every positive id must be in statusDic_, since the status is used without a null
				// check.
				summonMonsterStatus st = getMonsterStatus(id);
				// A legend monster counts only when its Unit is positive, while any other monster
				// counts at once. For example, [-1, 12 (legend, Unit 0), 30 (normal)] returns true
				// at 30.
				if (st.isLegend())
				{
					if (0 < st.Unit)
					{
						// ユニットありで編成デッキに登録されていれば、使用可能
						retIsCanUse = true;
						break;
					}
				}
				else
				{
					// 通常モンスターは必ずユニットモンスター
					retIsCanUse = true;
					break;
				}
			}
		}
		return retIsCanUse;
	}

	public List<summonMonsterStatus> getDeckStatues( DeckData deck )
	{
		// The result lines up with MonsterIds slot by slot, with null for empty slots.
		List<summonMonsterStatus> dst = new List<summonMonsterStatus>();
		foreach(var id in deck.MonsterIds)
		{
			if( id > 0 )
			{
				// A positive id missing from statusDic_ makes the dictionary indexer throw.
				dst.Add (statusDic_[id]);
			}
			else
			{
				dst.Add (null);
			}
		}
		return dst;
	}

	//=========================================================================
	//=== monster ==============================================================
	//=========================================================================
	private void setMonster(Hashtable table)
	{
		// Both containers are rebuilt from scratch, so monsters no longer sent by the server
		// disappear.
		statusDic_ = new Dictionary<int, summonMonsterStatus>();
		legendMonsterIds_ = new List<int>();

		var monsterStatuesHash = (Hashtable)table ["monsters"];
		int monsterCount = 0;
		foreach(DictionaryEntry pair in monsterStatuesHash)
		{
			var status = new summonMonsterStatus( (Hashtable)pair.Value );
			// The server's keys are strings and are parsed to ints; a duplicate parsed key makes
			// Add throw.
			statusDic_.Add (int.Parse (pair.Key.ToString ()), status);
			++monsterCount;
		}
		// The count is also written into the user status, which other code reads.
		UserDataHolder.Own.Status.MonsterCount = monsterCount;
		// legends
		if (table.Contains ("legends"))
		{
			var legendsHash = (Hashtable)table ["legends"];
			foreach (DictionaryEntry pair in legendsHash) {
	
				var id = int.Parse (pair.Key.ToString ());
				// Legend entries for ids that are not in the monster list are ignored, and only
				// matched ids join legendMonsterIds_.
				if (statusDic_.ContainsKey (id)) {
					statusDic_ [id].setLegendDataFromServer ((Hashtable)pair.Value, true);
					legendMonsterIds_.Add(id);
				}
			}
		}
	}

	/// <summary>
	/// Goes through deck numbers 1 up to NormalDeckMax. Decks missing from the response are cleared
	/// or created empty with the server's slot count, so deckDic_ ends with at least that many
	/// entries.
	/// </summary>
	private void setDeckFromHash(Hashtable table)
	{
		var decksHash = (Hashtable)table["decks"];
		var deckHash  = new HashAccessor(decksHash);
		var tableHash = new HashAccessor(table);
		var slotNum = tableHash.getInt("size");
		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
		for (var idx = 0; idx < GetDeckMax(DeckKind.Normal); idx++)
		{
			// Default names come from message keys numbered by deck, such as
			// "SystemMsg_DeckDefaultName1" for deck 1.
			var defaultName = msgTA.getMessage("SystemMsg_DeckDefaultName" + (idx+1).ToString());

			if (!deckHash.hasKey((idx+1).ToString()))
			{
				if (idx < deckDic_.Count)
				{
					// デッキの中を消去
					deckDic_[idx].Clear();
					deckDic_[idx].AvailableSlotSize = slotNum;
				}
				else
				{
					var deck = new NormalDeckData(defaultName, deckSlotMax);
					deck.AvailableSlotSize = slotNum;
					deckDic_.Add(deck);
				}
				continue;
			}

			var deckData = new HashAccessor((Hashtable)decksHash[(idx+1).ToString()]);

			// The name read here is passed only to decks created on this pass; existing decks are
			// cleared and reloaded by LoadData instead.
			var name = deckData.getString("name");
			// デッキ名はnull許容しないので、デフォルトに置き換え
			if (name.Length == 0)
			{
				name = defaultName;
			}

			// Existing decks are cleared and reused in place rather than replaced.
			if (idx < deckDic_.Count)
			{
				// デッキの中を消去
				deckDic_[idx].Clear();
				deckDic_[idx].AvailableSlotSize = slotNum;
				deckDic_[idx].LoadData(deckData);
			}
			else
			{
				var deck = new NormalDeckData(name, deckSlotMax);
				deck.AvailableSlotSize = slotNum;
				deck.LoadData(deckData);
				deckDic_.Add(deck);
			}
		}
	}
	
	public summonMonsterStatus getMonsterStatus(int id)
	{
		// Returns null for an unknown id; callers that dereference the result need the id to be
		// owned.
		if (statusDic_.ContainsKey (id)) {
			return statusDic_ [id];
		}

		return null;
	}

	/// <summary>
	/// モンスター名で検索。
	/// </summary>
	/// <param name="in_monsterIdName">モンスター名</param>
	/// <returns>見つからなければnull</returns>
	public summonMonsterStatus getMonsterStatus( string in_monsterIdName )
	{
		// MonstersList copies all statuses on every call, and the match uses string.CompareTo,
		// which compares using the current culture.
		IList<summonMonsterStatus> dsc = this.MonstersList;
		for( int i = 0; i < dsc.Count; i++ )
		{
			summonMonsterStatus	ret = dsc[i];
			if( ret.MonsterId.CompareTo( in_monsterIdName ) == 0 )
			{
				return	ret;
			}
		}

		return	null;
	}

	public void removeStatus(int id)
	{
		// Dictionary.Remove on a missing id does nothing, so removing twice does no harm.
		statusDic_.Remove (id);
		if (legendMonsterIds_.Contains(id))
		{
			legendMonsterIds_.Remove (id);
		}
	}
	
	public void replaceStatus( summonMonsterStatus status )
	{
		// Inserts or overwrites, keyed by the status's own Id.
		if (statusDic_.ContainsKey (status.Id)) {
			statusDic_[status.Id] = status;
		} else {
			statusDic_.Add (status.Id, status);
		}

		// Legend ids are only ever added here, and only when LegendData is set; a repeated id is
		// not added twice.
		if (status.LegendData != null && !legendMonsterIds_.Contains (status.Id))
		{
			// レジェンド情報がセットされているものだけ入れる。
			legendMonsterIds_.Add (status.Id);
            
            
		}
	}
	
	/// <summary>
	/// Dictionary.Add throws on an id that is already cached. The legend id list is not touched,
	/// unlike replaceStatus.
	/// </summary>
	public void addMonster(params summonMonsterStatus[] statuses)
	{
		foreach(var status in statuses)
		{
			statusDic_.Add (status.Id, status);
		}
	}
	
	public void addMonster(List<summonMonsterStatus> statuses)
	{
		// Copies the list to an array for the params overload.
		addMonster (statuses.ToArray ());
	}

	/// <summary>
	/// deckIndexは画面用の添字, indexはデッキの添字
	/// </summary>
	public void setDeck(int deckIndex, int index, int id)
	{
		// deckIndex is the position in deckDic_, and index must be within the deck's MonsterIds.
		// The deck is flagged changed even if the id did not change.
		deckDic_[deckIndex].MonsterIds[index] = id;
		deckDic_[deckIndex].IsChanged = true;
	}

	/// <summary>
	/// deckIdはデッキ名, indexはデッキの添字
	/// </summary>
	public void setDeck(string deckId, int index, int id)
	{
		// Decks are found by name, so two decks with the same name resolve to the first one.
		var deckIndex = deckDic_.FindIndex(x => x.Name == deckId);

		if (deckIndex < 0)
		{
			// 無いとき
			if (deckId.Length == 0)
			{
				deckId = deckDic_.Count.ToString();
			}
			var deck = new NormalDeckData(deckId, deckSlotMax);
			// The new deck is cleared and appended without IsChanged, so modifyHashDecks does not
			// send it.
			deck.ClearMonster();
			deck.MonsterIds[index] = id;
			deckDic_.Add(deck);
		} else
		{
			// デッキがあるとき
			setDeck(deckIndex, index, id);
		}
	}

	/// <summary>
	/// statusとindexを指定して設定。
	/// statusがnullならnullが設定される
	/// </summary>
	/// <param name="deckId">デッキ名</param>
	/// <param name="index">index.</param>
	/// <param name="status">モンスターステータス.ない時はnull</param>
	public void setDeck(string deckId, int index, summonMonsterStatus status)
	{
		var deckIndex	= deckDic_.FindIndex( x => x.Name == deckId );
		
		if( deckIndex < 0 )
		{
			// 無いとき
			if( deckId.Length == 0 )
			{
				deckId = deckDic_.Count.ToString();
			}
			// This overload fills the new deck by appending deckSlotMax entries of -1 to
			// MonsterIds before writing the slot.
			var deck = new NormalDeckData(deckId, deckSlotMax );
			for( int i = 0; i < deckSlotMax; ++i )
			{
				deck.MonsterIds.Add(-1);
			}
			// A null status stores -1 in the slot.
			deck.MonsterIds[index] = status == null ? -1 : status.Id;
			deckDic_.Add(deck);
		}
		else
		{
			// あるとき
			if( status == null )
			{
				// For an existing deck, a null status is written as -1 through the index overload,
				// which also flags the deck changed.
				setDeck( deckIndex, index, -1 );
			}
			else
			{
				setDeck( deckIndex, index, status.Id );
			}
		}
	}


	/// <summary>
	/// デッキデータをサーバに保存する
	/// </summary>
	public void saveDeckData(System.Action callback, System.Collections.Hashtable hashDeckAnima)
	{
		StartCoroutine(saveDeck(callback, hashDeckAnima));
	}
	
	// 通信処理
	private IEnumerator saveDeck(System.Action callback, System.Collections.Hashtable hashDeckAnima)
	{
		// A save already in flight makes this call invoke the callback at once and send nothing.
		if (isSaving_) {
			if(callback != null) {
				callback();
			}
			yield break;
		}
		// Set before building the request, and cleared on the empty path or in the response
		// handler.
		isSaving_ = true;
		// Changed normal decks are merged into the caller's hashtable under their 1-based numbers.
		modifyHashDecks(ref hashDeckAnima, deckDic_);

		if( hashDeckAnima.Count <= 0 )
		{
			if(callback != null) {
				callback();
			}
			isSaving_ = false;
			yield break;
		}

		RpcQueue queue = ServiceLocator<RpcQueue>.Instance;
		queue.sequential(delegate (object sender) {
			WebApiClient webClient = (WebApiClient)sender;
			// The callback fires before the response is applied. isSaving_ is cleared only once a
			// response arrives.
			webClient.setDecks(hashDeckAnima, delegate(object result) {
				if(callback != null) {
					callback();
				}
				updateDeckData((Hashtable)result, deckDic_);
				isSaving_ = false;
			});
		});
	}
	
	/// <summary>
	/// デッキ名を変更し、サーバに送る。
	///  0="Success", -1="No Change", -2="Already Registed"
	/// </summary>
	public void setDeckName(string prevName, string newName, System.Action<ChangeNameResult, string> callback)
	{
		// Looks up the deck by exact name; an unknown prevName returns without calling the
		// callback.
		var deckIndex 	= deckDic_.FindIndex(obj => obj.Name.CompareTo(prevName) == 0);

		if (deckIndex < 0)
		{
			return;
		}

		// Checks run in the order same name, blank name, duplicate name, and each one reports
		// through the callback without a request.
		if (prevName == newName)
		{
			callback(ChangeNameResult.NoChange, newName);
			return;
		}
		// A name made only of whitespace counts as empty and gives NoWord.
		if (string.IsNullOrEmpty (newName) || string.IsNullOrEmpty (newName.Trim ())) {
			callback(ChangeNameResult.NoWord, newName);
			return;
		}

		// The duplicate check covers all normal decks.
		if(deckDic_.FindIndex(obj => obj.Name == newName) >= 0)
		{
			//// 既登録があったらエラー
			callback(ChangeNameResult.ContainSameName, newName);
			return;
		}


		RpcQueue queue = ServiceLocator<RpcQueue>.Instance;
		queue.sequential(delegate (object sender) {
			WebApiClient webClient = (WebApiClient)sender;
			// The server addresses decks by 1-based number.
			webClient.setDeckName(deckIndex + 1, newName, delegate(object result) {
				// A null response returns without calling the callback.
				if (result == null) {
					return ;
				}



				HashAccessor ha = new HashAccessor ((Hashtable)result);
				int resultNumber = ha.getInt ("result");
				// Only result 0 renames the local deck. Any other number is passed on through the
				// enum cast; for example, -3 arrives as NgWord.
				if( resultNumber == 0 )
				{
					// 本来はここで名前にサロゲートペア文字があるかを調査するのがスマートだが、現時点でまだいらないと判断し省略する
					deckDic_[deckIndex].Name = newName;
				}
				callback((summonMonsterCache.ChangeNameResult)resultNumber, newName);


			});
		});


	}

	//=========================================================================
	//=== Coop deck ===========================================================
	//=========================================================================
	public void setCoopDeckFromHash(Hashtable hash)
	{
		// 要素を一旦クリア
		if (CoopDeckList.Count == 0)
		{
			// On the first load, the single coop deck is created at index 0, which CoopDeckData
			// and CoopMonster read.
			int deckMax = 2;
			var deck = new CoopDeckData("co", deckMax);
			this.CoopDeckList.Add(deck);
		} 
		else
		{
			for (int i = 0; i < CoopDeckList.Count; i++) 
			{
				// Later loads clear the existing coop deck objects in place.
				CoopDeckList[i].Clear();
			}
		}

		if( hash == null)
		{
			return;
		}
		HashAccessor ha	= new HashAccessor(hash);

		// デッキ
		var coopDecks = ha["decks"];
		// The coop deck is filled only when a "decks" table is present.
		if (coopDecks == null) {
			return;
		}
		// サーバに保持しているデッキ数の方が多いので、1件で問題ない
		int slotCount = ha.getInt ("size");
		
		// The server's deck keys are collected as sorted strings.
		var sortKeys = coopDecks.getSortedIntStringKeys ();
		// With j fixed at 1, the loop body runs once, for i = 0, so only key "1" is loaded into
		// CoopDeckData.
		for (int i = 0, j = 1; i < j; i++) 
		{
			this.CoopDeckData.AvailableSlotSize = slotCount;
			if(sortKeys.Contains((i+1).ToString()))
			{
				HashAccessor deck = coopDecks[(i+1).ToString()];
				this.CoopDeckData.LoadData(deck);
			}
		}
	}

	public void requestSaveCoopDeck(Hashtable hash, System.Action callback)
	{
		// A null or empty request calls the callback at once without contacting the server.
		if (hash == null || hash.Count <= 0) {
			callback ();
			return;
		}
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		// The mini panel is shown and input is locked until the response arrives.
		panel.onEnable (ConnectingPanel.PanelType.Mini);
		UIManager.instance.LockInput ();
		RpcQueue queue = ServiceLocator<RpcQueue>.Instance;
		queue.sequential(delegate (object sender) {
			WebApiClient webClient = (WebApiClient)sender;
			webClient.setCoopDeck(hash, delegate(object result) {
				// Input is unlocked and the panel hidden before the null check, so a null response
				// does not leave the screen locked. The callback is skipped in that case.
				UIManager.instance.UnlockInput ();
				panel.onDisable ();
				if( result == null )
				{
					return ;
				}
				// The response is applied to the coop decks before the callback runs.
				updateDeckData((Hashtable)result, CoopDeckList);
				callback ();
			});
		});
	}

	public void requestSaveAnimaInCoopDeck(string animaId, int skillSetId, bool isDefault, System.Action callback)
	{
		var hash = new System.Collections.Hashtable ();
		// Key 1 is the first coop deck's number, and the value is the anima entry built by
		// GetAnimaHash.
		hash.Add (1, DeckDataWithAnima.GetAnimaHash (animaId, skillSetId, isDefault));
		requestSaveCoopDeck (hash, callback);
	}

	//========================
	// Update
	/// <summary>
	/// 増殖スロットのプログレスバーを毎秒更新
	/// </summary>
	void Update()
	{
		// Does nothing until init has created the slots.
		if (increaseList_ == null) {
			return;
		}
		increaseInterval += Time.deltaTime;
		if (increaseInterval >= 1) {
			// Subtracting 1 keeps the leftover time; for example, 0.98 + 0.05 gives one tick with
			// 0.03 carried forward. At most one tick happens per frame.
			increaseInterval -= 1;
			for (int i = 0; i < increaseList_.Length; i++) {
				IncreaseData increase = increaseList_ [i];
				// Only slots with a running timer are checked, and checkEndUpgrade is left to
				// detect completion.
				if (increase.TimeCharge != null && increase.TimeCharge.IsNowUpgrading) {
					increase.TimeCharge.checkEndUpgrade();
                   }
            }
		}
	}

	/// <summary>
	/// レジェンドを全部再取得する。
	/// </summary>
	public void refleshLegendData(System.Action callback)
	{

		RpcQueue queue = ServiceLocator<RpcQueue>.Instance;
		queue.sequential(delegate (object sender) {
			
			WebApiClient webClient = (WebApiClient)sender;
			webClient.monsterGetLegends(delegate(object result) {

				Hashtable hashResult = (Hashtable)result;
				// The whole response is handed to the overload below, which reads "legends" and
				// then runs the callback.
				refleshLegendData(hashResult, callback);
			});
		});
	}
	/// <summary>
	/// レジェンドを更新する。
	/// </summary>
	public void refleshLegendData(System.Collections.Hashtable table, System.Action callback = null)
	{
		// legends
		if (table.Contains ("legends"))
		{
			var legendsHash = (Hashtable)table ["legends"];
			// Only statuses that are already cached are updated, and legendMonsterIds_ is not
			// changed here, unlike setMonster. The flag passed is false here and true in
			// setMonster.
			foreach (DictionaryEntry pair in legendsHash) {
				
				var id = int.Parse (pair.Key.ToString());
				if (statusDic_.ContainsKey (id)) {
					statusDic_ [id].setLegendDataFromServer ((Hashtable)pair.Value, false);
				}
			}
		}
		// The callback runs even when the table had no "legends" entry.
		if (callback != null)
		{
			callback();
		}

	}

	/// <summary>
	/// モンスターの SDataをチェックしなおす関数。
	/// infoやmapEditのステートなどで使用している。
	/// </summary>
	public void checkLegendData()
	{
		// Ids missing from statusDic_ are skipped.
		foreach (var value in legendMonsterIds_)
		{
			if (statusDic_.ContainsKey(value)) {
				statusDic_[value].checkLegendData ();
			}
		}
	}

	/// <summary>
	/// ★進化の終わる時間が最短のステータスを返してくれる。
	/// </summary>
	/// <returns>The shortest legend powerup.</returns>
	public summonMonsterStatus getShortestLegendPowerup()
	{
		// Starts at long.MaxValue, so any non-zero end time replaces it.
		long shortSec = long.MaxValue;
		summonMonsterStatus retStatus = null;

		foreach (var value in legendMonsterIds_)
		{
			if (statusDic_.ContainsKey(value)) {

				// Every listed legend id that is cached must have LegendData, since it is read
				// without a null check.
				long checkVar = statusDic_[value].LegendData.PowerupEndTime;
				// An end time of 0 is skipped as not powering up. Equal times pass the test, so on
				// a tie the later id wins; for example, end times 500, 300 and 300 return the
				// third status. The result is null when none qualify.
				if( checkVar == 0 || shortSec < checkVar )
				{
				}
				else
				{
					shortSec	= checkVar;
					retStatus	= statusDic_[value];
				}
			}
		}

		return retStatus;
	}

	/// <summary>
	/// すべての待ち時間を無くす！
	/// </summary>
	/// <param name="time">Time.</param>
	public void recoveryAllCutTime(long time)
	{
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnable (ConnectingPanel.PanelType.Connecting);

		// A null list means the request failed, and a forced restart notice is raised; otherwise
		// the panel is simply hidden.
		recoveryAllCutTime (time, (List<summonMonsterStatus> newStatus)=>{
			if (newStatus == null)
			{
				panel.onDisable ();
				ServiceLocator<GameRestarter>.Instance.notifyForce(string.Empty,string.Empty,"no");
			}
			else
			{
				panel.onDisable ();
			}
		});

	}

	/// <summary>
	/// すべての待ち時間を無くす実体！
	/// </summary>
	/// <param name="time">Time.</param>
	private void recoveryAllCutTime(long time, System.Action<List<summonMonsterStatus>> callback)
	{
		RpcQueue rpcQ = ServiceLocator<RpcQueue>.Instance;
		rpcQ.sequential(delegate (object sender) {
			WebApiClient webc = (WebApiClient)sender;
			webc.monsterRecoveryLegendEndAll(time, (object result) => {
				// A missing response or a negative result code reports null to the caller.
				if(result == null) {
					callback( null );
				} else {
					HashAccessor ha	= new HashAccessor ((Hashtable)result);
					int	resCode		= ha.getInt ("result");
					if( resCode < 0 )
					{
						callback( null );
					}
					else
					{
						// Legend data is refreshed from the same response before the wallets are
						// updated.
						refleshLegendData((Hashtable)result);

						//データがあれば更新
						List<summonMonsterStatus> dstList = new List<summonMonsterStatus>();

						HashAccessor resourceHash = ha ["resources"];
						var status = UserDataHolder.Own.Status;
						// Each wallet is overwritten with the server's amount, read under the
						// money type's name in "resources".
						status.WalletGold.Value = resourceHash.getInt(DataModel.MoneyType.Gold.Name);
						status.WalletMana.Value = resourceHash.getInt (DataModel.MoneyType.Mana.Name);
						status.WalletGran.Value = resourceHash.getInt (DataModel.MoneyType.Gran.Name);
						status.WalletGem.Value = resourceHash.getInt (DataModel.MoneyType.Gem.Name);
						
						callback (dstList);
					}
				}
			});
		});
	}

	/// <summary>
	/// 増殖を終わらせる
	/// </summary>
	/// <param name="actionTime">Action time.</param>
	public void endIncrease(PoliticTimeLevel.EndUpgradeEvent obj, long actionTime, int increaseId, System.Action callback = null, SceneManager.PrefabEndCallback prefabEndCallback = null)
	{
		RpcQueue rpcQ = ServiceLocator<RpcQueue>.Instance;
		rpcQ.sequential(delegate (object sender) {
			WebApiClient webc = (WebApiClient)sender;
			// The server numbers increase slots from 1, so slot index 0 is sent as 1.
			webc.monsterIncreaseEnd(actionTime, increaseId + 1, (object res) => {
				HashAccessor ha = new HashAccessor((Hashtable)res);

				// The finished monster's status replaces the cached one, which also registers it
				// as a legend if it has legend data.
				summonMonsterStatus resultMonster = new summonMonsterStatus (ha.getHash ("result_monster"));
				replaceStatus (resultMonster);

				HashAccessor resources = ha ["resources"];
				if (resources != null) {
					// Every resource key in the response overwrites the matching wallet, with -1
					// when a value is missing.
					foreach (string key in resources.Keys) {
						UserDataHolder.Own.Status.getWallet(DataModel.MoneyType.getByName(key)).Value = resources.getInt (key, -1);
					}
				}

				// The result window reads the slot's monster id, so it has to run before the slot
				// is reset below.
				commonWindow.pushIncreaseResultWindow (IncreaseList [increaseId].Monster, "WindowMsg_329_Title"/* 増殖結果 */, "WindowMsg_329_Body", 
				                                       Singleton<MessageTableAccessor>.Instance.getMessage ("WindowMsg_OK") ,null ,prefabEndCallback);

				// The slot is emptied in the same way setDeckMonsterData resets an unused slot.
				IncreaseList [increaseId].TimeCharge = null;
				IncreaseList [increaseId].Monster = -1;
				IncreaseList [increaseId].EndTime = 0;
				IncreaseList [increaseId].StartTime = 0;

				// The response may also carry updated defense monster data.
				updateDefenseMonster (ha);
                
                
				if (callback != null) {
					callback();
				}
			});
		});
	}
	
	/// <summary>
	/// ステータスから増殖進行中の構造体に処理を登録する。
	/// </summary>
	public void setIncreaseMonster(System.DateTime nowTime, int increaseId)
	{
		// The slot's monster must be in statusDic_, since its IncreaseUnit is read without a null
		// check.
		IncreaseData increase = IncreaseList [increaseId];
		increase.TimeCharge = new PoliticTimeLevel ();
		increase.TimeCharge.setup();
		summonMonsterStatus	st	= this.getMonsterStatus( increase.Monster );
		// The timer is loaded from the stored unix start and end times, measured against nowTime.
		increase.TimeCharge.loadFromServer( st.IncreaseUnit, DateTimeRange.makeByStartEndAt( ClockTimer.getDateTimeByUnixTime(increase.StartTime), ClockTimer.getDateTimeByUnixTime(increase.EndTime) ), nowTime );
    }

	/// <summary>
	/// 待ち時間を減らすウインドウを表示をシーケンスで実行
	/// callbackはウインドウがOKされた時のみ呼ばれる
	/// </summary>
	public IEnumerator increaseCutTimeWindow(int increaseId, System.Action callback = null)
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;

		// The gem cost shown first is read from the slot's timer, which must exist at this point.
		int amount = IncreaseList[increaseId].TimeCharge.GemForCutTime;
		string title = msgTable.getMessage("WindowMsg_312_Title");
		string rubyString = NestUtil.convertTextInSentence(msgTable.getLocalMessageFormat("SystemMsg_Rubies", amount), ServiceLocator<Configs>.Instance.DispLanguage);
		string body = StringUtil.format(msgTable.getMessage("WindowMsg_312_Body"), rubyString) ;
		Hashtable wndResult	= null;

		bool bCureSuccess = false;

		// The refresh handler recomputes the cost from the live timer. Once the timer has been
		// cleared, the window shows 0.
		yield return this.StartCoroutine( PoliticMapEdit.waitUseGemOrItemWindow(title, StringUtil.format(body, amount), amount, string.Empty, -1,null,(result) => {
			// Input stays locked from the player's answer until the window coroutine returns.
			UIManager.instance.LockInput();
			wndResult = result;
		}, (content) => {
			int gemAmount = 0;
			if (IncreaseList[increaseId].TimeCharge != null)
			{
				gemAmount = IncreaseList[increaseId].TimeCharge.GemForCutTime;
			}
			amount = gemAmount;
			content.textText_.Text = StringUtil.format(body, amount);
			content.GemAmount = amount;
		} ) );
		UIManager.instance.UnlockInput();
		if(commonWindow_ContentUseGemOrItem.isResultYes(wndResult) ) {
			// If the increase finished while the window was open, the timer is gone and the
			// coroutine ends without charging or calling back.
			if (IncreaseList[increaseId].TimeCharge == null) 
			{
				// 完成してしまっていた
				yield break;
			}
			// With enough gems the cut goes ahead; otherwise the buy flow runs. It reads the
			// current cost again and reports whether the player can now pay.
			bCureSuccess = IncreaseList[increaseId].TimeCharge.GemForCutTime <= UserDataHolder.Own.Status.WalletGem.Value;
			if (!bCureSuccess)
			{
				// 購入確認へ(ルビー値段が変わっていたら通知)
				yield return this.StartCoroutine( PoliticMapEditModules.BuyResourceFlow.waitBuyGemFlow(
					( ) => { return IncreaseList[increaseId].TimeCharge.GemForCutTime; },
					( b ) => { bCureSuccess = b; }
				));
			}
		}
		// The callback runs only when the cut went ahead.
		if(bCureSuccess) {
			increaseCutTime (increaseId);
			if (callback != null) {
				callback ();
			}
		}
	}

	/// <summary>
	/// ルビーを使って増殖時間を短縮
	/// </summary>
	public void increaseCutTime (int increaseId)
	{
		// The gem cost is read from the timer at the moment of the cut.
		IncreaseList[increaseId].TimeCharge.cutTime(UserDataHolder.Own, IncreaseList[increaseId].TimeCharge.GemForCutTime);
		// Checking right after the cut finds completion now, instead of waiting for the next
		// Update tick.
		IncreaseList[increaseId].TimeCharge.checkEndUpgrade();
	}

	/// <summary>
	/// 増殖を中止するとき。
	/// </summary>
	public void increaseCancel(int increaseId, System.Action<Hashtable> callback)
	{
		// The local timer is cancelled before the request is sent.
		IncreaseList[increaseId].TimeCharge.cancelUpgrade();

		RpcQueue rpcQ = ServiceLocator<RpcQueue>.Instance;
		rpcQ.sequential(delegate (object sender) {
			WebApiClient webc = (WebApiClient)sender;
			// The server numbers slots from 1.
			webc.monsterIncreaseCancel( (increaseId+1), (object res) => {
				// The slot is reset only when the response arrives.
				IncreaseList[increaseId].TimeCharge = null;
				IncreaseList[increaseId].Monster = -1;
				IncreaseList[increaseId].EndTime = 0;
				IncreaseList[increaseId].StartTime = 0;

				if(callback != null)
				{
					callback( (Hashtable)res );
				}
			});
		});
	}

	/// <summary>
	/// 増殖中のスロットの中から最も残り時間が短いものを取得します
	/// </summary>
	public IncreaseData getRecentTimeIncrease(){

		// Uses 0 to mean no candidate yet. For example, with slots [no timer, 120 s, 45 s] the
		// third slot is returned. When no slot has a timer, slot 0 is returned.
		double recentRestTime = 0;
		int targetWeaponIndex = 0;
		
		for (int i = 0; i < IncreaseListMax; i++) {
			
			if( IncreaseList[i].TimeCharge == null){
				continue;
			}
			if(recentRestTime == 0 || recentRestTime > IncreaseList[i].TimeCharge.RestSec){
				recentRestTime = IncreaseList[i].TimeCharge.RestSec;
				targetWeaponIndex = i;
			}
		}
		return IncreaseList[targetWeaponIndex] ;
	}

	/// <summary>
	/// 終了しているスロットを取得します。一つしかない前提です。
	/// </summary>
	public IncreaseData getEndUpdateIncrease() {
		// Returns the first slot whose timer reports it has ended, or null when none has.
		for (int i = 0; i < IncreaseListMax; i++) {
			
			if( IncreaseList[i].TimeCharge == null){
				continue;
			}
			if( IncreaseList[i].TimeCharge.IsEndUpgrade ) {
				return IncreaseList[i];
			}
		}
		return null;
	}

	public void setGuildBattleIdToDeckData (int deckId, int guildBattleId)
	{
		GuildBattleDeckData deck = null;
		// Only deck ids 1 and 2 select a deck; any other value leaves deck null and the assignment
		// below throws.
		switch(deckId)
		{
		case 1:
			deck = GuildBattleFirstDeck;
			break;
		case 2:
			deck = GuildBattleSecondDeck;
			break;
		}

		deck.guildBattleId_ = guildBattleId;
	}

	public void guildBattleDataRelease()
	{
		// Monster ids are cleared on both guild battle decks and their battle ids set to -1.
		GuildBattleFirstDeck.ClearMonster ();
		GuildBattleFirstDeck.guildBattleId_ = -1;
		GuildBattleSecondDeck.ClearMonster ();
		GuildBattleSecondDeck.guildBattleId_ = -1;

		// The support table and both guild defense ids are cleared, while the tournament support
		// table is left as it is.
		GuildBattleReinforcements.Clear();

		GuildDefenseMonsterId = -1;
		GuildTournamentDefenseMonsterId = -1;
	}

	public void guildBattleReinfocementRelease()
	{
		GuildBattleReinforcements.Clear();
	}

	private void setGuildBattleReinforceFromHash(Hashtable hash)
	{
		// 要素を一旦クリア
		GuildBattleReinforcements = new Dictionary<int, int> ();

		// A null or empty hash leaves the table empty and GuildDefenseMonsterId unchanged.
		if( hash == null || hash.Count == 0 )
		{
			return;
		}
		HashAccessor ha	= new HashAccessor(hash);
		if(ha.hasKey("result"))
		{
			int	res = ha.getInt("result");
			if( res < 0 )
			{
				return ;
			}
		}
		// The guild defense id is reset only after the result check has passed.
		GuildDefenseMonsterId = -1;
		// 支援
		if (ha.hasKey ("supports")) {
			ha = ha.getHashAccessor ("supports");
			if (ha == null) {
				return;
			}
		}
		// Each viewer entry may hold "1" for a deck support and "3" for a guild defense support.
		foreach (string viewerId in ha.Keys) {
			// デッキ1
			if(ha[viewerId].hasKey("1")) {
				setGuildBattleReinforce (ha, viewerId, "1");
			}
			// ギルド防衛 ギルド防衛時は未回答ならnull
			if(ha[viewerId].hasKey("3")) {
				int monsterId = setGuildBattleReinforce (ha, viewerId, "3");
				// -1 from the helper means the entry was not this player's or the monster was not
				// owned, so the defense id is left unchanged.
				if(monsterId != -1) {
					GuildDefenseMonsterId = monsterId;
				}
			}

		}

	}
	private int setGuildBattleReinforce(HashAccessor ha, string supporterId, string typeKey)
	{
		HashAccessor value = ha [supporterId] [typeKey];
		int monsterId = -1;
		// 自分の支援モンスターだけ持っておく。
		if(UserDataHolder.Own.Status.UserId.CompareTo( value.getInt ("supporter_id").ToString () ) == 0)
		{
			int supportMonsterId =  value.getInt ("supporter_monster_id");
			// マスターデータがなかったら無視
			if(getMonsterStatus(supportMonsterId) != null) {
				if (typeKey != "3") {
					// Deck supports are keyed by viewer id, and the defense support by -1.
					// Dictionary.Add throws if that key is already present.
					GuildBattleReinforcements.Add (value.getInt ("viewer_id"), supportMonsterId);
				} else {
					GuildBattleReinforcements.Add (-1, supportMonsterId);
				}
				monsterId = supportMonsterId;
			}
		}
		return monsterId;
	}

	/// <summary>
	/// ユーザー情報から、ギルド支援編成モンスター情報を更新する。
	/// </summary>
	public void updateGuildBattleReinforce(List<GuildMemberInfo> members)
	{
		// Only members who already have an entry in the support table are looked at.
		for(int i = 0; i < members.Count; ++i)
		{
			if( false == GuildBattleReinforcements.ContainsKey(members[i].UserId) ) continue;
			
			// The entry is removed when the member's first supporter is missing or is someone
			// else. SupporterList must have at least three elements when it is not null.
			if( members[i].SupporterList == null || members[i].SupporterList[0] == null ) {
				GuildBattleReinforcements.Remove (members[i].UserId);
			} else if (UserDataHolder.Own.Status.UserId.CompareTo (members[i].SupporterList[0].UserId.ToString ()) != 0){
				// 自分ではない。
				GuildBattleReinforcements.Remove (members[i].UserId);
			}
			// ギルド防衛は未回答ならnullが返る
			if(members[i].SupporterList == null || members[i].SupporterList[2] == null) {
				unsetGuildDefenseMonster();
			}
		}
	}

	public void removeGuildReinforce(int targetUserId)
	{
		if(GuildBattleReinforcements.ContainsKey(targetUserId))
		{
			GuildBattleReinforcements.Remove (targetUserId);
		}
	}

	public void changeGuildBattelReinforce(int targetUserId, int monsterId, System.Action<int> callback)
	{
		// An existing support for that user is never overwritten; the callback gets -25 and no
		// request is sent.
		if (GuildBattleReinforcements.ContainsKey (targetUserId)) {
			// 上書きしちゃダメよ
			callback (-25);
			return;
		}
		RpcQueue queue = ServiceLocator<RpcQueue>.Instance;
		queue.sequential(delegate (object sender) {
			WebApiClient webClient = (WebApiClient)sender;
			webClient.setGuildBattleGuildSupport(monsterId, targetUserId, delegate(object result) {
				Hashtable resultHash = (Hashtable)result;
				HashAccessor ha = new HashAccessor(resultHash);
				int res = ha.getInt("result");
				// The callback runs before the local table is updated, and only result 0 adds the
				// entry.
				callback(res);
				if (res == 0)
				{
					// 自分のユーザーIDKeyで追加
					GuildBattleReinforcements.Add(targetUserId, monsterId);
				}
			});
		});
	}

	/// <summary>
	/// ギルド情報をリロード
	/// </summary>
	/// <param name="callback">Callback.</param>
	public void guildReinforceReload(System.Action callback = null)
	{
		RpcQueue queue = ServiceLocator<RpcQueue>.Instance;
		queue.sequential(delegate (object sender) {
			WebApiClient webClient = (WebApiClient)sender;
			webClient.getGuildfBattleGuildSuppurts(delegate(object result) {
				// The response replaces the guild support table in the same way as the initial
				// load.
				setGuildBattleReinforceFromHash((Hashtable)result);
				if(callback != null) {
					callback();
				}
			});
		});
	}

	/// <summary>
	/// デッキ情報をリロード
	/// </summary>
	/// <param name="callback">Callback.</param>
	public void guildDeckReload(System.Action callback = null)
	{
		RpcQueue queue = ServiceLocator<RpcQueue>.Instance;
		queue.sequential(delegate (object sender) {
			WebApiClient webClient = (WebApiClient)sender;
			webClient.getGuildBattleDeck(delegate(object result) {
				// The response is applied with the same clearing and loading rules as the initial
				// load.
				setGuildBattleDeckFromHash((Hashtable)result);
				if(callback != null) {
					callback();
				}
			});
		});
	}

	/// <summary>
	/// ギルドの防衛モンスターを外す
	/// </summary>
	public void unsetGuildDefenseMonster()
	{
		// The defense support entry lives under key -1 in the support table, so both it and the id
		// are cleared.
		removeGuildReinforce(-1);			// ギルド防衛モンスターの id は -1 だから -1をキーにして削除
		GuildDefenseMonsterId = -1;
	}




	// ========================================================================================
	// Guild Tournament
	// ========================================================================================
	private void setGuildTournamentDeckFromHash(Hashtable hash)
	{
		// 要素を一旦クリア
		if (GuildTournamentDeckList.Count == 0)
		{
			// The tournament decks follow the guild deck rules: two named decks are created once,
			// then cleared in place on each later load.
			GuildTournamentDeckList.Add (new GuildBattleDeckData (Singleton<MessageTableAccessor>.Instance.getMessage ("SystemMsg_TournamentDeckDefaultName1"), deckSlotMax));
			GuildTournamentDeckList.Add (new GuildBattleDeckData (Singleton<MessageTableAccessor>.Instance.getMessage ("SystemMsg_TournamentDeckDefaultName2"), deckSlotMax));
		} 
		else
		{
			for (int i = 0; i < GuildTournamentDeckList.Count; i++) 
			{
				GuildTournamentDeckList[i].Clear();
			}
		}
		
		if( hash == null)
		{
			return;
		}
		HashAccessor ha	= new HashAccessor(hash);
		
		// 返因がエラーか
		if(ha.hasKey("result"))
		{
			int	res = ha.getInt("result");
			if( res < 0 )
			{
				return ;
			}
		}
		
		// デッキ
		var tournamentDecks = ha["decks"];

		// The tournament decks are filled only when a "decks" table is present.
		if (tournamentDecks == null) {
			return;
		}

		int slotCount = ha.getInt ("size");
		
		// Both tournament decks take the server's slot count before loading.
		GuildTournamentFirstDeck.AvailableSlotSize = slotCount;
		GuildTournamentSecondDeck.AvailableSlotSize = slotCount;
		
		if (tournamentDecks.hasKey ("1"))
		{
			GuildTournamentFirstDeck.LoadData (tournamentDecks ["1"]);
		}
		if (tournamentDecks.hasKey ("2"))
		{
			GuildTournamentSecondDeck.LoadData (tournamentDecks ["2"]);
		}
		
		// The cost limit becomes -1 when "deck_cost" is missing.
		GuildTournamentDeckMaxCost = ha.getInt ("deck_cost", -1);
	}

	public void changeGuildTournamentDeck(int deckNo, int index, int monsterId)
	{
		// deckNo 0 selects the first deck and any other value the second, and an unchanged id
		// leaves IsChanged as it was.
		List<int> monsterIds = deckNo == 0 ? GuildTournamentFirstDeck.MonsterIds : GuildTournamentSecondDeck.MonsterIds;
		if (monsterIds [index] == monsterId) {
			return;
		}
		
		monsterIds [index] = monsterId;
		
		if (deckNo == 0) {
			GuildTournamentFirstDeck.IsChanged = true;
		} else {
			GuildTournamentSecondDeck.IsChanged = true;
		}
	}


	public void saveGuildTournamentDeck(System.Action callback, System.Collections.Hashtable hashDeckAnima)
	{
		StartCoroutine(saveTournamentDeck(callback, hashDeckAnima));
	}
	// 通信処理 (saveDeckとほぼ同じ)
	private IEnumerator saveTournamentDeck(System.Action callback, System.Collections.Hashtable hashDeckAnima)
	{
		// Another save in flight makes this call invoke the callback at once and send nothing.
		if (isSaving_) {
			if(callback != null) {
				callback();
			}
			yield break;
		}
		// Changed tournament decks are merged under their 1-based numbers. Unlike the guild save,
		// there is no support-conflict check here.
		modifyHashDecks(ref hashDeckAnima, GuildTournamentDeckList);
		
		if( hashDeckAnima.Count <= 0 )
		{
			if(callback != null) {
				callback();
			}
			isSaving_ = false;
			yield break;
		}
		
		RpcQueue queue = ServiceLocator<RpcQueue>.Instance;
		queue.sequential(delegate (object sender) {
			WebApiClient webClient = (WebApiClient)sender;
			webClient.setGuildTournamentDeck(hashDeckAnima, delegate(object result) {
				// The callback fires before the response is applied.
				if(callback != null) {
					callback();
				}
				var resultHash = (Hashtable)result;
				if (resultHash.ContainsKey("result"))
				{
					int decResult = (int)(double)resultHash["result"];
					// For result codes -10 and -22, every tournament deck is cleared instead of
					// taking the server data.
					if (decResult == -10 || decResult == -22)
					{
						
						for (int i = 0; i < GuildTournamentDeckList.Count; i++)
						{
							GuildTournamentDeckList[i].ClearMonster();
						}
						return;
					}
				}
				updateDeckData(resultHash, GuildTournamentDeckList);
			});
		});

	}

	private void setGuildTournamentReinforceFromHash(Hashtable hash)
	{
		// 要素を一旦クリア
		GuildTournamentReinforcements = new Dictionary<int, int> ();
		
		if( hash == null || hash.Count == 0 )
		{
			return;
		}
		HashAccessor ha	= new HashAccessor(hash);
		if(ha.hasKey("result"))
		{
			int	res = ha.getInt("result");
			if( res < 0 )
			{
				return ;
			}
		}
		
		// The tournament defense id is reset only after the result check has passed.
		GuildTournamentDefenseMonsterId = -1;
		// 支援
		if (ha.hasKey ("supports")) {
			// When there is no "supports" key, the top-level keys are treated as viewer ids.
			ha = ha ["supports"];
			if (ha == null)
			{
				return;
			}
		}
		// Key "1" is a deck support and key "3" the tournament defense support.
		foreach (string viewerId in ha.Keys) {
			// デッキ1
			if(ha[viewerId].hasKey("1")) {
				setGuildTournamentReinforce (ha, viewerId, "1");
			}
			// ギルド防衛 ギルド防衛時は未回答ならnull
			if(ha[viewerId].hasKey("3")) {
				int monsterId = setGuildTournamentReinforce (ha, viewerId, "3");
				if(monsterId != -1) {
					GuildTournamentDefenseMonsterId = monsterId;
				}
			}
			
		}

	}
	
	private int setGuildTournamentReinforce(HashAccessor ha, string supporterId, string typeKey)
	{
		HashAccessor value = ha [supporterId] [typeKey];
		int monsterId = -1;
		// 自分の支援モンスターだけ持っておく。
		if(UserDataHolder.Own.Status.UserId.CompareTo( value.getInt ("supporter_id").ToString () ) == 0)
		{
			int supportMonsterId =  value.getInt ("supporter_monster_id");
			// マスターデータがなかったら無視
			if(getMonsterStatus(supportMonsterId) != null) {
				if (typeKey != "3") {
					GuildTournamentReinforcements.Add (value.getInt ("viewer_id"), supportMonsterId);
				} else {
					GuildTournamentReinforcements.Add (-1, supportMonsterId);
				}
				monsterId = supportMonsterId;
			}
		}
		return monsterId;
	}
	
	/// <summary>
	/// ユーザー情報から、ギルド支援編成モンスター情報を更新する。
	/// 概ね情報トップ画面でリフレッシュする想定。
	/// </summary>
	public void updateGuildTournamentReinforce(List<GuildMemberInfo> members)
	{
		// Same rules as the guild version, applied to the tournament support table and tournament
		// defense.
		for(int i = 0; i < members.Count; ++i)
		{
			if( false == GuildTournamentReinforcements.ContainsKey(members[i].UserId) ) continue;
			
			if( members[i].SupporterList == null || members[i].SupporterList[0] == null ) {
				GuildTournamentReinforcements.Remove (members[i].UserId);
			} else if (UserDataHolder.Own.Status.UserId.CompareTo (members[i].SupporterList[0].UserId.ToString ()) != 0){
				// 自分ではない。
				GuildTournamentReinforcements.Remove (members[i].UserId);
			}
			// ギルド防衛は未回答ならnullが返る
			if(members[i].SupporterList == null || members[i].SupporterList[2] == null) {
				unsetGuildTournamentDefenseMonster();
			}
		}
	}
	
	public void removeGuildTournamentReinforce(int targetUserId)
	{
		if(GuildTournamentReinforcements.ContainsKey(targetUserId))
		{
			GuildTournamentReinforcements.Remove (targetUserId);
		}
	}
	
	public void changeGuildTournamentReinforce(int targetUserId, int monsterId, System.Action<int> callback)
	{
		// An existing support for that user gets -25 without a request.
		if (GuildTournamentReinforcements.ContainsKey (targetUserId)) {
			// 上書きしちゃダメよ
			callback (-25);
			return;
		}
		RpcQueue queue = ServiceLocator<RpcQueue>.Instance;
		queue.sequential(delegate (object sender) {
			WebApiClient webClient = (WebApiClient)sender;
			webClient.setGuildTournamentGuildSupport(monsterId, targetUserId, delegate(object result) {
				Hashtable resultHash = (Hashtable)result;
				HashAccessor ha = new HashAccessor(resultHash);
				int res = ha.getInt("result");
				// The callback runs first, and the entry is added only on result 0.
				callback(res);
				if (res == 0)
				{
					GuildTournamentReinforcements.Add(targetUserId, monsterId);
				}
			});
		});
	}
	public void setGuildTournamentIdToDeckData (int deckId, int guildBattleId)
	{
		GuildBattleDeckData deck = null;
		// Only deck ids 1 and 2 are valid here; any other value leaves deck null.
		switch(deckId)
		{
		case 1:
			deck = GuildTournamentFirstDeck;
			break;
		case 2:
			deck = GuildTournamentSecondDeck;
			break;
		}
		
		deck.guildBattleId_ = guildBattleId;
	}

	/// <summary>
	/// ギルド情報をリロード
	/// </summary>
	/// <param name="callback">Callback.</param>
	public void guildTournamentReinforceReload(System.Action callback = null)
	{
		RpcQueue queue = ServiceLocator<RpcQueue>.Instance;
		queue.sequential(delegate (object sender) {
			WebApiClient webClient = (WebApiClient)sender;
			webClient.getTournamentGuildSuppurts(delegate(object result) {
				// The response replaces the tournament support table.
				setGuildTournamentReinforceFromHash((Hashtable)result);
				if(callback != null) {
					callback();
				}
			});
		});
	}
	
	/// <summary>
	/// デッキ情報をリロード
	/// </summary>
	/// <param name="callback">Callback.</param>
	public void guildTournamentDeckReload(System.Action callback = null)
	{
		RpcQueue queue = ServiceLocator<RpcQueue>.Instance;
		queue.sequential(delegate (object sender) {
			WebApiClient webClient = (WebApiClient)sender;
			webClient.getGuildTournamentDeck(delegate(object result) {
				// The response reloads both tournament decks.
				setGuildTournamentDeckFromHash((Hashtable)result);
				if(callback != null) {
					callback();
				}
			});
		});
	}

	/// <summary>
	/// ギルドの防衛モンスターを外す
	/// </summary>
	public void unsetGuildTournamentDefenseMonster()
	{
		// Removes the -1 entry and resets the tournament defense id.
		removeGuildTournamentReinforce(-1);			// ギルド防衛モンスターの id は -1 だから -1をキーにして削除
		GuildTournamentDefenseMonsterId = -1;
	}

	// ========================================================================================
	// Tour
	// ========================================================================================
	public TourDeckData ResourceTourDeck { get { return TourDeckList[0]; } private set { TourDeckList[0] = value; } }
	/// <summary>
	/// The resource tour deck is entry 0 and the story deck entry 1, both created by
	/// setTourDeckFromHash.
	/// </summary>
	public TourDeckData StoryTourDeck { get { return TourDeckList[1]; } private set { TourDeckList[1] = value; } }
	public List<TourDeckData> TourDeckList { get; private set; }
	/// <summary>
	/// Reads the resource deck, so it throws until the tour state has loaded.
	/// </summary>
	public int TourDeckSlotCount { get { return ResourceTourDeck.AvailableSlotSize; } }

	private void setTourDeckFromHash(Hashtable hash)
	{
		if (TourDeckList.Count == 0)
		{
			// On the first load, two tour decks are created with names from the tour message keys.
			// Later loads clear them in place.
			TourDeckList.Add (new TourDeckData (Singleton<MessageTableAccessor>.Instance.getMessage ("TourMsg_Btn_Dispatch"), deckSlotMax));
			TourDeckList.Add (new TourDeckData (Singleton<MessageTableAccessor>.Instance.getMessage ("TourMsg_Btn_Chara"), deckSlotMax));
		} 
		else
		{
            for (int i = 0; i < TourDeckList.Count; i++) 
			{
				TourDeckList[i].Clear();
			}
		}
		
		if( hash == null)
		{
			return;
		}
		HashAccessor ha	= new HashAccessor(hash);
		// 返因がエラーか
		if(ha.hasKey("result"))
		{
			int	res = ha.getInt("result");
			if( res < 0 )
			{
				return ;
			}
		}
        // The slot size is set to 6 directly rather than read from the response.
        ResourceTourDeck.AvailableSlotSize = 6;
        StoryTourDeck.AvailableSlotSize = 6;
        // The resource deck loads from "daily" and the story deck from "chara".
        ResourceTourDeck.LoadData(ha["daily"]);
        StoryTourDeck.LoadData(ha["chara"]);

	}
	public void setTourDeck(string deckName, int index, int monsterId)
	{
		// Any name other than the resource deck's name selects the story deck. The deck is not
		// flagged as changed.
		var monsterIds = deckName == ResourceTourDeck.Name ? ResourceTourDeck.MonsterIds : StoryTourDeck.MonsterIds  ;
		if (monsterIds [index] == monsterId) {
			return;
		}
		
		monsterIds [index] = monsterId;
		
	}

	public bool isLockedTours()
	{
		// The non-short-circuit | calls isLockedTour on both decks.
		return ResourceTourDeck.isLockedTour () | StoryTourDeck.isLockedTour ();
	}

	public List<int> getTourLockdMemberList()
	{
		// Collects the positive ids of each locked tour deck; an id found in both decks appears
		// twice.
		List<int> LockdList = new List<int> ();
		if (ResourceTourDeck.isLockedTour()) 
		{
			foreach (int monsterId in ResourceTourDeck.MonsterIds) {
				if (monsterId <= 0) continue;
				LockdList.Add (monsterId);
			}
		}

		if (StoryTourDeck.isLockedTour()) 
		{
			foreach (int monsterId in StoryTourDeck.MonsterIds) {
				if (monsterId <= 0) continue;
				LockdList.Add (monsterId);
			}
		}

		return LockdList;
	}

	public void tourDataRelease()
	{
		// Only monster ids are cleared; the decks themselves stay.
		ResourceTourDeck.ClearMonster ();
		StoryTourDeck.ClearMonster ();
	}


	// ミニランキング用デッキ
	public List<LeagueBattleDeckData> MiniRankingDeck { get; private set; }
	
	public int MiniRankingDeckDeckSlotCount 
	{ 
		get{
			// Returns 0 until at least one mini ranking deck exists.
			if (MiniRankingDeck != null && 0 < MiniRankingDeck.Count) {
				return MiniRankingDeck [0].AvailableSlotSize;
			}
			else
			{
				return 0;
			}
		} 
	}

	private void setMiniRankingDeckFromHash(Hashtable hash)
	{
		// Unlike the other setters, a null hash leaves the mini ranking decks untouched instead of
		// clearing them.
		if( hash == null)
		{
			return;
		}
		HashAccessor ha	= new HashAccessor(hash);
		if(ha.hasKey("result"))
		{
			int	res = ha.getInt("result");
			if( res < 0 )
			{
				return ;
			}
		}

		var decks = ha["decks"];
		if (decks == null) {
			return;
		}

		int slotCount = ha.getInt ("size");

		var defaultNames = Singleton<MessageTableAccessor>.Instance;
		List<string> sortKeys = decks.getSortedIntStringKeys ();
		// The deck count is read directly from "LeagueDeckMax", the same define GetDeckMax uses
		// for League.
		var maxDeck = Singleton<DefinesTableAccessor>.Instance.getValueInt("LeagueDeckMax");
		for (int i = 0; i < maxDeck; ++i) 
		{
			// New decks reuse the normal deck default names, numbered by deck.
			var defaultName = defaultNames.getMessage ("SystemMsg_DeckDefaultName" + (i + 1).ToString ());
			// Present decks are cleared and reloaded, or created if missing. Absent decks are
			// cleared or created empty, so the list ends with at least maxDeck entries.
			if (sortKeys.Contains ((i + 1).ToString ())) {
				HashAccessor deck = decks [(i + 1).ToString ()];
				if (i < MiniRankingDeck.Count) {
					// デッキの中を消去
					MiniRankingDeck [i].Clear ();
					MiniRankingDeck [i].AvailableSlotSize = slotCount;
					MiniRankingDeck [i].LoadData (deck);
				} else {
					var newDeck = new LeagueBattleDeckData (defaultName, deckSlotMax);
					newDeck.AvailableSlotSize = slotCount;
					newDeck.LoadData (deck);
					MiniRankingDeck.Add (newDeck);
				}
			} 
			else {
				if (i < MiniRankingDeck.Count) {
					// デッキの中を消去
					MiniRankingDeck [i].Clear ();
					MiniRankingDeck [i].AvailableSlotSize = slotCount;
				} else {
					// 存在しない
					var newDeck = new LeagueBattleDeckData (defaultName, deckSlotMax);
					newDeck.AvailableSlotSize = slotCount;
					MiniRankingDeck.Add (newDeck);
				}
			}
		}

	}

	public bool canUseMiniRankingDeckAnyone(out	bool isEmpty)
	{
		// isEmpty stays true only when every deck is empty. For example, decks [empty, holding
		// only a legend with Unit 0] give false with isEmpty false.
		isEmpty = true;
		foreach (var deck in MiniRankingDeck)
		{
			if (!deck.IsEmpty())
			{
				isEmpty = false;
			}
			// Returns at the first usable deck, so decks after it are not examined.
			if (IsDeckCanUseBattle(deck))
			{
				// 使えるものがあったら、即使えるです
				isEmpty = false;
				return true;
			}
		}
		return false;
	}

	public void changeMiniRankingDeck(int deckId, int index, int monsterId)
	{
		// No bounds or same-value check; the deck is always flagged changed.
		MiniRankingDeck[deckId].MonsterIds[index] = monsterId;
		MiniRankingDeck[deckId].IsChanged = true;
	}

	public void clearMiniRankingDecks()
	{
		// Before init, the list is null and nothing happens.
		if (MiniRankingDeck == null) { return; }
		for (int i = 0; i < MiniRankingDeck.Count; i++) 
		{
			MiniRankingDeck[i].ClearMonster();
		}
	}

	public void saveMiniRankingDecks(System.Action callback, System.Collections.Hashtable hashDeckAnima)
	{
		StartCoroutine(saveMiniRankingDeckApi(callback, hashDeckAnima));
	}

	// 通信処理 (saveDeckとほぼ同じ)
	private IEnumerator saveMiniRankingDeckApi(System.Action callback, System.Collections.Hashtable hashDeckAnima)
	{
		// Another save in flight makes this call invoke the callback at once and send nothing.
		if (isSaving_) {
			if(callback != null) {
				callback();
			}
			yield break;
		}
		// Changed mini ranking decks are merged under their 1-based numbers.
		modifyHashDecks(ref hashDeckAnima, MiniRankingDeck);
		
		if( hashDeckAnima.Count <= 0 )
		{
			if(callback != null) {
				callback();
			}
			isSaving_ = false;
			yield break;
		}
		
		RpcQueue queue = ServiceLocator<RpcQueue>.Instance;
		queue.sequential(delegate (object sender) {
			WebApiClient webClient = (WebApiClient)sender;
			webClient.setMiniRankingDecks(hashDeckAnima, delegate(object result) {
				// The callback fires before the response is applied.
				if(callback != null) {
					callback();
				}
				var resultHash = (Hashtable)result;
				if (resultHash.ContainsKey("result"))
				{
					int decResult = (int)(double)resultHash["result"];
					// Only result code -22 clears the mini ranking decks here.
					if (decResult == -22)
					{
						clearMiniRankingDecks();
						return;
					}
				}
				updateDeckData(resultHash, MiniRankingDeck);
			});
		});
	}

	/// <summary>
	/// 防衛モンスターの情報を更新
	/// </summary>
	/// <param name="ha"></param>
	public void updateDefenseMonster(HashAccessor ha)
	{
		// Only the "my" entry under "defense_monster" is loaded into the map's defense monster.
		if (ha.hasKey ("defense_monster")) {
			HashAccessor defenseMonsterHash = ha.getHashAccessor("defense_monster").getHashAccessor("my");
			if(defenseMonsterHash!=null) {
				PoliticMap.Instance.BuildingManager.MonsterMaker.MonsterMaker.DefenseMonster.loadByHash (defenseMonsterHash);
			}
		}
	}

	/// <summary>
	/// ギルドデッキ情報を作成
	/// </summary>
	/// <returns>The guild deck parameter hash.</returns>
	/// <param name="guildDeckType">ギルド用デッキタイプ: 0始まり</param>
	public static Hashtable createGuildDeckParamHash(int guildDeckType)
	{
		// The index alternates 1, 2 with the type, and the color is the type plus one; for
		// example, type 0 gives index 1 and color 1, and type 3 gives index 2 and color 4.
		int index = (guildDeckType % 2) + 1;
		int color = guildDeckType + 1;
		Hashtable paramHash = new Hashtable();
		paramHash.Add ("index", index);
		paramHash.Add ("color", color);
		return paramHash;
	}

	/// <summary>
	/// ★のレンジに変化があったら呼ぶ
	/// </summary>
	public void updateLegendMaxLevel()
	{
		// Every cached status is checked, not just those in legendMonsterIds_.
		foreach (var key in statusDic_.Keys)
		{
			var status = statusDic_[key];
			if (status.isLegend())
			{
				status.setLegendMaxLevel();
			}
		}
	}

	/// <summary>
	/// 全部の★ステータスを取ってくる。
	/// </summary>
	public List<summonMonsterStatus> getAllLegendStatus()
	{
		// MonstersList is rebuilt on every pass of the loop. The loop stops at the first id that
		// is not found, so [5, 9, 12] with 9 missing returns only 5.
		List<summonMonsterStatus> ret = new List<summonMonsterStatus>();
		for (int i = 0; i < legendMonsterIds_.Count; i++)
		{
			summonMonsterStatus status = MonstersList.Find( (summonMonsterStatus st) => st.Id == legendMonsterIds_[i] );
			if( null != status ) 
			{
				ret.Add( status );
			}
			else
			{
				// 見つからなかったらそこで打ち切る
				break;
			}
		}
		return ret;
	}

	/// <summary>
	/// 全ての★の回復に必要なグランを計算
	/// </summary>
	public int legendRecoverAllGran
	{
		get
		{
			int cnt = 0;
			List<summonMonsterStatus> legendOrNullList = getAllLegendStatus( );
			// Sums recoverGran over the statuses getAllLegendStatus returns; each one must have
			// LegendData.
			for (int i = 0; i < legendOrNullList.Count; i++)
			{
				cnt += legendOrNullList [i].LegendData.recoverGran;
			}
			return cnt;
		}
	}

	/// <summary>
	/// Wraps the single status in a list and reuses the list overload.
	/// </summary>
	public int calcPrice(summonMonsterStatus st)
	{
		int price = 0;
		List<summonMonsterStatus> deck = new List<summonMonsterStatus>();
		deck.Add(st);
		price = calcPrice(deck);
		return price;
	}

	public int calcPrice(List<summonMonsterStatus> statuses)
	{
		MonsterTableAccessor monstersTable = Singleton<MonsterTableAccessor>.Instance;
		Monster_sellingTableAccessor monsterSellingTable = Singleton<Monster_sellingTableAccessor> .Instance;
		int price = 0;
		for(int i = 0; i < statuses.Count; i++ )
		{
			int basePrice	= monstersTable.getSellGold(		statuses[i].MonsterId);
			int type		= monstersTable.getSellType(		statuses[i].MonsterId);
			// The coefficient key combines sell type and level; for example, type 2 at level 30
			// gives "t2:L30".
			string key		= ("t"+type.ToString()+":L"+statuses[i].Level );
			int coefficient = (int)monsterSellingTable.getCoefficient( key );
			// The coefficient acts as a percentage, and integer division truncates each monster's
			// price; for example, base 150 with coefficient 75 gives 11250 / 100 = 112.
			price += ((basePrice * coefficient)/100);
		}
		return price;
	}
}
