/*
 * Runs the party-building screen for a resource tour or a story tour. The player moves owned
 * monsters between a scrollable list and one row of deck slots, and each change is written to the
 * shared summonMonsterCache through setTourDeck. onStart picks the tour from its init table, waits
 * for the cache to load deck data and then runs setup, which builds the slot group, collects
 * monsters already tied up elsewhere into deckMonsters_ and marks them in the list. firstSetup has
 * to come after onStart has created ownerRecommendUserMonsterIds. Taps and drops end in
 * changeDeckItem or removeDeckItem, which keep parties_, deckMonsterListIcon_, slot visuals and
 * the cache in step, and changeBtns then sets the confirm and remove-all buttons from how many
 * monsters are set.
 */
using UnityEngine;
using System.Collections;
using System.Linq;

// パーティ編成の選択ウィンドウクラス
public class SummonMonsterTour : SummonMonsterListPage
{
	/// <summary>デッキ数</summary>
	public static readonly int DECK_COUNT = 1;
	
	/// <summary>
	/// Reasons a monster cannot be picked on this screen. setDisabaleSelectMonsters assigns one to
	/// each busy monster id, and setDeckMarker turns it into a list marker.
	/// </summary>
	private enum DeckType
	{
		Guild1,
		Guild2,
		GuildReinforce,
		Deck,
		Coop,
		Increase,
		Rental,
		LegendPowerup,
		/// <summary>
		/// Used by the deck of the other tour kind, not the one being edited.
		/// </summary>
		TourOtherMission,
		Tournament1,
		Tournament2,
		TournamentReinforce,
		MiniRanking,
		DefenseMonster,
	}
	// ボタン群の処理変更
	// view groupのスロットは何がはいっているのかはgroup_に格納している
	// 基本的には何が編成されたという処理内容が入っている

	[SerializeField]
	UIButton touristDecideBtn_;		//観光に行くボタン
	
	[SerializeField]
	UIButton removeAllBtn_;			//全員外すボタン
	
	[SerializeField]
	SpriteText panelTextTourists_;	// 観光に行くの文字
	
	[SerializeField]
	SpriteText panelTextTourLock_;	// パーティにロックされている文字
	
	/// <summary>
	/// Parent transform under which setup places each instantiated slot prefab.
	/// </summary>
	[SerializeField]
	Transform deckList_;			// デッキ一覧位置

	/// <summary>
	/// Moved to z -300 while the deck data loads and back to the origin once setup has run.
	/// </summary>
	[SerializeField]
	GameObject bg_;			// 背景

	summonMonsterCache cache_ = null;						// モンスターの情報を纏めている
	SoundPlayer soundPlayer_;
	MessageTableAccessor msgTable_;
	
	/// <summary>
	/// The group that every edit acts on; setup sets it to groups_[0], which is the only group
	/// while DECK_COUNT is 1.
	/// </summary>
	SlotGroup group_;								// スロットのグループ
	/// <summary>
	/// Holds one list per tour deck, in TourDeckList order, with a status per slot or null for an
	/// empty slot. The edited deck is parties_[selectingDeckId_ - 1].
	/// </summary>
	System.Collections.Generic.List<System.Collections.Generic.List<summonMonsterStatus>> parties_ = null;				// デッキ情報
	
	/// <summary>
	/// The Name of decks_[selectingDeckId_ - 1] identifies the deck in setTourDeck calls, while
	/// changeBtns reloads this list and indexes it by assort.
	/// </summary>
	System.Collections.Generic.List<TourDeckData> decks_ = null;
	
	/// <summary>
	/// Set to 1 for a resource tour and 2 for a story tour in onStart; every parties_ and decks_
	/// lookup subtracts one, so 1 maps to index 0.
	/// </summary>
	int selectingDeckId_ = -1;						// 現在セットしているデッキの番号
	/// <summary>
	/// Starting value only: setup replaces it with summonMonsterCache.deckSlotMax, and every slot
	/// loop runs to this count.
	/// </summary>
	int deckSlotCount_ = 6;								// デッキのスロット数;
	/// <summary>
	/// Keyed by status Id. changeDeckItem uses Add, which throws on an existing key, while
	/// sortCallBack writes through the indexer.
	/// </summary>
	System.Collections.Generic.Dictionary<int, summonMonsterStatus> deckMonsterListIcon_ = null;		// デッキにセットしているモンスターリスト


	/// <summary>
	/// onClose waits in a loop for as long as this is true.
	/// </summary>
	bool isSaving_ = false;

	/// <summary>
	/// Holds monsters that are busy in other features, built by setDisabaleSelectMonsters. The
	/// first source to claim an id keeps it, and droppedGroupItem refuses list items found here.
	/// </summary>
	System.Collections.Generic.Dictionary<int, DeckType> deckMonsters_ = null;

	/// <summary>
	/// Holds per-user ids (status.Id), not master ids, of owned monsters whose master id is
	/// recommended for the selected tour. List items and slots holding these ids get the recommend
	/// icon.
	/// </summary>
	System.Collections.Generic.List<int> ownerRecommendUserMonsterIds = null;

	/// <summary>
	/// Set by firstSetup; initTourRecommendIcon and toTouristDecideBtn read its TourManager
	/// component.
	/// </summary>
	GameObject tourManager = null;

	/// <summary>
	/// Which tour is being edited; it keeps its default value when initHash has neither key.
	/// </summary>
	tourAssort assort;

	protected override IEnumerator onStart(System.Collections.Hashtable initHash)
	{
		// Input stays locked and the loading panel stays shown until deck data, texts and header
		// are ready; both are undone at the end of this coroutine.
		UIManager.instance.LockInput();

		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnable(ConnectingPanel.PanelType.Loading);

		HudMain.MultiTouchEnable = false;		//Multi Touch無効化

		msgTable_ = Singleton<MessageTableAccessor>.Instance;

		//ResourceTourかStoryTourかで配列番号変更する

		string HeaderMsgId = null;
		// Only the presence of the key matters and its value is not read. A resource tour edits
		// deck 1 and a story tour edits deck 2.
		if(initHash.ContainsKey("ResourceTour"))
		{	
			assort = tourAssort.RESOURCE_TOUR;
			selectingDeckId_ = 1;
			HeaderMsgId = "HeaderMsg_094";
		}
		else if(initHash.ContainsKey("StoryTour"))
		{
			assort = tourAssort.STORY_TOUR;
			selectingDeckId_ = 2;
			HeaderMsgId = "HeaderMsg_095";
		}

		// Created here, so firstSetup, which clears and fills this list, must run after onStart
		// reaches this point or Clear meets null.
		ownerRecommendUserMonsterIds = new System.Collections.Generic.List<int> ();

		bg_.SetActive(true);
		bg_.transform.localPosition = Vector3.back * 300;

		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;

		cache_ = ServiceLocator<summonMonsterCache>.Instance;
		// Yielding on the cache coroutine makes the text and header setup below wait until the
		// callback has built parties_ and run setup.
		yield return StartCoroutine(ServiceLocator<summonMonsterCache>.Instance.setDeckMonsterData(() =>
		{
			// Filled in the same order as TourDeckList, so a tour's party and its deck share an
			// index.
			parties_ = new System.Collections.Generic.List<System.Collections.Generic.List<summonMonsterStatus>>();
			decks_ = cache_.TourDeckList;

			for (int i = 0; i < decks_.Count; i++) {
				parties_.Add (cache_.getDeckStatues (decks_[i]));
			}

			setup();
		}));

		bg_.transform.localPosition = Vector3.zero;
		
		//　テキストセット
		touristDecideBtn_.Text = msgTable_.getMessage("TourMsg_Btn_Decide");				//　編成決定
		removeAllBtn_.Text =  msgTable_.getMessage("TourMsg_Btn_Remove");					// はずす全て
		
		// Runs after the labels are assigned, so the scaling works on the localized text.
		localizeTextScale.Instance.scalingTextToButton(touristDecideBtn_, 16);
		localizeTextScale.Instance.scalingTextToButton(removeAllBtn_, 16);
		panelTextTourLock_.Text =		msgTable_.getMessage("TourMsg_PartyAttention");
		panelTextTourists_.Text = 		msgTable_.getMessage("TourMsg_DeckNoEntry");


		// ヘッダーの設定 ここから

		HudMain.Instance.pushLayout("header");
		// The header back button here and the Android back key below both go through toBack, which
		// ignores calls once deletion has begun.
		HudMain.Instance.Generic.setupHeader(msgTable_.getMessage(HeaderMsgId),
		                                   () => { toBack(); },
		                                   null,
		                                   () => { HudMain.Instance.Generic.openHelpWindow("Html_Guide55"); });

		// ヘッダーの設定 ここまで
		
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(() => { toBack(); });


		// イベントHome versionUP対応
		InsertEventUIManager IEUiMng = Singleton<InsertEventUIManager>.Instance;
		// Tells the insert-event manager that deck editing is set up; changeDeckItem and toMap
		// send the other deckEdit keys.
		IEUiMng.call("deckEditSetup");


		yield return null;

		UIManager.instance.UnlockInput();

		panel.onDisable();

		yield return null;
	}

	public void firstSetup( GameObject manager )
	{
		// Without a manager the page closes itself at once instead of computing recommend marks.
		if( manager == null )
		{
			onDelete(null);
			return;
		}

		tourManager = manager;
		initTourRecommendIcon();
	}

	// Collects the player's monsters whose master id is among the selected tour's recommended ones (the list the recommend marks read).
	private void initTourRecommendIcon()
	{
		TourManager tm = tourManager.GetComponent<TourManager>();
		ParameterTable.Array tableIds = null;
		System.Collections.Generic.List<int> serverIds = null;
		// Resource tours that pass IsResourceTourLater28 take their recommended ids from the
		// server data. Other resource tours and story tours read them from tables keyed by the
		// mission id as a string. With no story data, both lists stay null and no monster matches.
		if (tm.getSelectedTourAssort() == tourAssort.RESOURCE_TOUR) {
			ResourceTourData data = tm.getSelectedResourceTourData();
			if (data.IsResourceTourLater28()) {
				serverIds = data.bestCharaIds;
			} else {
				tableIds = Singleton<Tour_list_dispatchTableAccessor>.Instance.getBestChara(data.missionId.ToString());
			}
		} else if (tm.getSelectedStoryTourData() != null) {
			tableIds = Singleton<Tour_list_charaTableAccessor>.Instance.getBestChara(tm.getSelectedStoryTourData().missionId.ToString());
		}
		// Cleared first so that a repeated firstSetup does not keep ids from an earlier tour.
		ownerRecommendUserMonsterIds.Clear();
		MonsterTableAccessor monsterTable = Singleton<MonsterTableAccessor>.Instance;
		foreach (summonMonsterStatus status in ServiceLocator<summonMonsterCache>.Instance.MonstersList) {
			// Matching uses the master id from getId_num but stores status.Id, so two owned copies
			// of one recommended monster both get the icon.
			int idNum = monsterTable.getId_num(status.MonsterId);
			if ((serverIds != null && serverIds.Contains(idNum)) || (tableIds != null && tableIds.Contains(idNum))) {
				ownerRecommendUserMonsterIds.Add(status.Id);
			}
		}
	}

	/// <summary>
	/// コール初期化
	/// </summary>
	public void setup()
	{
		deckSlotCount_ = summonMonsterCache.deckSlotMax;
		GameObject slotPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterDeckEditSlots");

		// Builds DECK_COUNT groups, which is one here; each group gets its own instance of the
		// slot prefab under deckList_.
		groups_ = new SlotGroup[DECK_COUNT];		// デッキの情報をセットするグループ
		for (int i = 0; i < DECK_COUNT; ++i)
		{
			// スロットの作成
			GameObject slots = Instantiate(slotPrefab) as GameObject;
			slots.transform.parent = deckList_;
			slots.transform.localPosition = Vector3.zero;

			// The index suffix keeps instance names distinct when more than one group is built.
			slots.name = StringUtil.replaceClone(slots.name) + "_" + i;

			// スロットグループの作成
			SlotGroup group = new SlotGroup();
			group.id_ = i;
			group.slots_ = slots.GetComponentsInChildren<SummonMonsterScrollItemSlot>();
			group.dropMaskObj_ = slots.transform.FindChild("deckSlotMask").gameObject;

			// When invoked, it clears the selected slot's marker and selection and closes the slot
			// menu. It reads group_ at call time, and group_ is only assigned after this loop.
			group.setSlot(deckSlotCount_, (index) =>
				          {
					if(group_.SelectItem != null)
					{
						group_.SelectItem.setMarker(null, -1, -1);
						group_.SelectItem = null;
					}

					group_.SlotMenu.close();		
				});

			group.setSlotInput(SummonMonsterScrollItem.DraggableDirection.Down);
			groups_[i] = group;
		}

		setupListPage(true);

		// group_ must be set and deckMonsterListIcon_ created before setDisabaleSelectMonsters,
		// because that method ends in sortCallBack, which reads group_ and writes into the map.
		group_ = groups_[0];

		// デッキにセットしているモンスターの一覧
		deckMonsterListIcon_ = new System.Collections.Generic.Dictionary<int, summonMonsterStatus>();

		// 他で使用中のモンスターを取得する
		setDisabaleSelectMonsters();

		for(int i = 0; i < groups_.Length; i++)
		{
			// Copying i into index gives each closure its own value; a captured i would read
			// groups_.Length in every callback.
			int index = i;

			// A tap outside the slot menu reaches tapGroupItem with the current selection, which
			// takes its deselect branch or returns on null.
			groups_[index].SlotMenu.TapOutClosedCallback = () =>
			{
				tapGroupItem(index, group_.SelectItem, null);
			};
		}

		// Works the same way for the list: tapListItem with the selected item deselects it.
		listMenu_.TapOutClosedCallback = () =>
		{
			tapListItem(ListSelectItem, null);
		};

		// Sets the button states from the deck's current count before any edit is made.
		changeBtns();

		// リストのアイテムのスイッチが完了したら操作を不能にする
		System.Action<IUIListObject, int> listCallback = (obj, index) => 
		{

			// For each item of a container handed to switchItemCallback_, marks are rebuilt from
			// page state: in selection if the monster sits in a slot of group_, the busy marker
			// from deckMonsters_, and the recommend icon.
			SummonMonsterScrollContainer container = obj.gameObject.GetComponent<SummonMonsterScrollContainer>();

			for(int i = 0; i < container.ScrollItems.Count; i++)
			{
				var item = container.ScrollItems[i];

				for(int j = 0; j < group_.slots_.Length; j++)
				{
					// 編成時に並んでいたらマーカーをつける処理を加える
					if(group_.slots_[j].MonsterItem.Status != null && group_.slots_[j].MonsterItem.Status.Id == item.Status.Id)
					{
						item.setInSelecting();
					}
				}

				if(deckMonsters_.ContainsKey(item.Status.Id))
				{
					setDeckMarker(item,deckMonsters_[item.Status.Id]);
				}

				if(ownerRecommendUserMonsterIds.Contains(item.Status.Id))
				{
					item.setTourRecommendIcon();
				}
			}
		};
		
		list_.switchItemCallback_ = listCallback;
	}

	/// <summary>
	/// モンスターのセッティングに使われているか
	/// 規定に順位にそって処理を設定する
	/// </summary>
	void setDisabaleSelectMonsters()
	{
		cache_ = ServiceLocator<summonMonsterCache>.Instance;
		// Sources are scanned in a fixed order and each Add is guarded by ContainsKey, so the
		// first source wins. A monster that is being increased and also sits in a normal deck is
		// stored as Increase and shows the increase marker.
		deckMonsters_ = new System.Collections.Generic.Dictionary<int, DeckType>();

		for (int i = 0; i < cache_.IncreaseList.Length; i++) {
			summonMonsterCache.IncreaseData data = cache_.IncreaseList [i];
			if (data.Monster >= 0 && !deckMonsters_.ContainsKey (data.Monster)) {
				deckMonsters_.Add (data.Monster, DeckType.Increase);
			}
		}

		//レジェンド強化中モンスターの取得
		cache_.checkLegendData ();
		// checkLegendData runs just before these reads; only monsters whose LegendData.IsPowerup
		// is true are blocked.
		if (cache_.LegendMonsterCount > 0) {
			for (int i = 0; i < cache_.LegendMonsterIds.Count; i++) {
				if (!deckMonsters_.ContainsKey (cache_.LegendMonsterIds [i]) &&
				    cache_.getMonsterStatus (cache_.LegendMonsterIds [i]).LegendData.IsPowerup) {
					deckMonsters_.Add (cache_.LegendMonsterIds [i], DeckType.LegendPowerup);
				}
			}
		}

		//観光のデッキで使われているモンスターを取ってくる
		tourAssort assort = tourAssort.NONE;
		// The other tour kind is blocked: editing a resource tour blocks the story tour's deck,
		// and the reverse. Any other assort indexes TourDeckList with tourAssort.NONE.
		if(this.assort == tourAssort.RESOURCE_TOUR){
			assort = tourAssort.STORY_TOUR;
		}else if( this.assort == tourAssort.STORY_TOUR ){
			assort = tourAssort.RESOURCE_TOUR;
		}
		
		DeckData deck = cache_.TourDeckList[(int)assort];
		for (int i = 0; i < deck.MonsterIds.Count; i++) {
			int monsterId = deck.MonsterIds[i];
			// Here and for rentals an id must be above 0, while the guild, tournament, coop and
			// defense checks accept 0.
			if (monsterId > 0 && !deckMonsters_.ContainsKey(monsterId)) {
				deckMonsters_.Add (monsterId, DeckType.TourOtherMission);
			}
		}
		
		System.Collections.Generic.List<GuildBattleDeckData> guildDeckList = cache_.GuildDeckList;
		for (int i = 0; i < guildDeckList.Count; i++) {
			// The first guild deck maps to Guild1 and every later one to Guild2; tournament decks
			// below follow the same rule.
			DeckType tp = (i == 0 ? DeckType.Guild1 : DeckType.Guild2);
			for (int j = 0; j < guildDeckList[i].MonsterIds.Count; j++) {
				int monsterId = guildDeckList[i].MonsterIds[j];
				if (monsterId >= 0 && !deckMonsters_.ContainsKey (monsterId)) {
					deckMonsters_.Add(monsterId, tp);
				}
			}
		}
		
		//トーナメントデッキ
		System.Collections.Generic.List<GuildBattleDeckData> tournamentDeckList = cache_.GuildTournamentDeckList;
		for (int i = 0; i < tournamentDeckList.Count; i++) {
			DeckType tp = (i == 0 ? DeckType.Tournament1 : DeckType.Tournament2);
			for (int j = 0; j < tournamentDeckList[i].MonsterIds.Count; j++) {
				int monsterId = tournamentDeckList[i].MonsterIds[j];
				if (monsterId >= 0 && !deckMonsters_.ContainsKey (monsterId)) {
					deckMonsters_.Add(monsterId, tp);
				}
			}
		}
		
		if (cache_.GuildDefenseMonsterId >= 0 && !deckMonsters_.ContainsKey(cache_.GuildDefenseMonsterId)) {
			deckMonsters_.Add (cache_.GuildDefenseMonsterId, DeckType.DefenseMonster);
		}
		// Reinforcement ids are added without a range check.
		foreach (int monsterId in cache_.GuildBattleReinforcements.Values) {
			if (!deckMonsters_.ContainsKey (monsterId)) {
				deckMonsters_.Add (monsterId, DeckType.GuildReinforce);
			}
		}
		if (cache_.GuildTournamentDefenseMonsterId >= 0 && !deckMonsters_.ContainsKey(cache_.GuildTournamentDefenseMonsterId)) {
			deckMonsters_.Add (cache_.GuildTournamentDefenseMonsterId, DeckType.DefenseMonster);
		}
		foreach (int monsterId in cache_.GuildTournamentReinforcements.Values) {
			if (!deckMonsters_.ContainsKey(monsterId)) {
				deckMonsters_.Add (monsterId, DeckType.TournamentReinforce);
			}
		}
		
		System.Collections.Generic.List<NormalDeckData> normalDecks = cache_.DeckList;
		foreach (NormalDeckData data in normalDecks) {
			// Normal and mini-ranking decks are read as statuses, so empty slots come back as null
			// entries and are skipped.
			System.Collections.Generic.List<summonMonsterStatus> list = cache_.getDeckStatues (data);
			for (int i = 0; i < list.Count; i++) {
				if (list [i] != null) {
					int monsterId = list [i].Id;
					if (!deckMonsters_.ContainsKey (monsterId)) {
						deckMonsters_.Add (monsterId, DeckType.Deck);
					}
				}
			}
		}
		for (int i = 0; i < cache_.CoopDeckData.MonsterIds.Count; i++) {
			if (cache_.CoopDeckData.MonsterIds [i] >= 0 && !deckMonsters_.ContainsKey (cache_.CoopDeckData.MonsterIds [i])) {
				deckMonsters_.Add (cache_.CoopDeckData.MonsterIds [i], DeckType.Coop);
			}
		}
		System.Collections.Generic.List<LeagueBattleDeckData> leagueDeckList = cache_.MiniRankingDeck;
		foreach (LeagueBattleDeckData  data in leagueDeckList) {
			System.Collections.Generic.List<summonMonsterStatus> list = cache_.getDeckStatues (data);
			for (int i = 0; i < list.Count; i++) {
				if (list [i] != null) {
					int monsterId = list [i].Id;
					if (!deckMonsters_.ContainsKey (monsterId)) {
						deckMonsters_.Add (monsterId, DeckType.MiniRanking);
					}
				}
			}
		}
		
		for (int i = 0; i < cache_.RentalMonsters.Count; i++) {
			if (cache_.RentalMonsters [i] > 0 && !deckMonsters_.ContainsKey (cache_.RentalMonsters [i])) {
				deckMonsters_.Add (cache_.RentalMonsters [i], DeckType.Rental);
			}
		}
		
		int defenseId = cache_.DefenseMonsterId;
		if (defenseId >= 0 && !deckMonsters_.ContainsKey(defenseId)) {
			deckMonsters_.Add(defenseId, DeckType.DefenseMonster);
		}

		// Ends by refreshing every list mark, so the new map shows at once.
		sortCallBack ();
	}

	// デッキ編成画面に戻った時に設定を保存せずにいたら編成を戻す
	private void removeAllSelecetdMonster()
	{
		// deckIdは編成する予定のデッキの番号から-1した値が入っている
		int deckId = DECK_COUNT - 1;
		// Each filled slot becomes the selection and is cleared the same way removeDeckItem clears
		// it. The difference is that changeBtns runs only once, after the loop.
		for(int j = 0; j < deckSlotCount_; j++){
			if(groups_[deckId].slots_[j].MonsterItem.Status != null )
			{
				group_.SelectItem = groups_ [deckId].slots_ [j].MonsterItem;
				int i = group_.slotsIndex(group_.SelectItem);		// スロットの0から3番めに指定されているそのid

				if(group_.SelectItem.Status != null)
				{
					//マーカーリセット
					SummonMonsterScrollItem item = list_.getScrollItem(group_.slots_[j].MonsterItem.Status);
					if (item != null) {
						item.setOutSelect ();
					}
					deckMonsterListIcon_.Remove(group_.SelectItem.Status.Id);
				}

				// スロットから削除
				if (ownerRecommendUserMonsterIds.Contains (group_.SelectItem.Status.Id)) {
					group_.slots_[i].MonsterItem.clearLowerRightIcon();
				}
				group_.slots_[i].MonsterItem.setMarker(null, -1, -1);
				group_.slots_[i].remove();
				// The local party and the cached deck are cleared together to keep them in step;
				// -1 is the value the cache receives for an empty slot here and in removeDeckItem.
				parties_[selectingDeckId_ - 1][i] = null;
				
				//キャッシュへ編成した情報を送る
				cache_.setTourDeck(decks_[selectingDeckId_ - 1].Name, i, -1);
			
				group_.SelectItem = null;
				group_.SlotMenu.close();
			}
		}

		// ボタンのスイッチ
		changeBtns();
	}

	/// <summary>
	/// Sets the deck monster.
	/// </summary>
	/// <param name="index">Index.</param>
	private void setDeckMonster(int index)
	{
		// パーティ
		System.Collections.Generic.List<summonMonsterStatus> party = parties_[index];
		// Fills the slots of groups_[index] from parties_[index], skipping null entries, and marks
		// matching list items as in selection when they exist.
		for (int i = 0; i < deckSlotCount_; i++) {
			// スロットがあったら、パーティのモンスター情報を表示する
			if (groups_[index].slots_[i].MonsterItem != null && party[i] != null) {

				// スロットに編成されているモンスター情報を登録する
				groups_[index].slots_[i].set(party[i], list_.ParamviewType, true);
				
				SummonMonsterScrollItem item = list_.getScrollItem(party[i]);
				// モンスターのアイテムのボタン一覧を作成しているのなら
				if (item != null) {
					// ボタン一覧
					item.setInSelecting();
				}
			}
		}
	}
	
	/// <summary>
	/// Removes the select status.
	/// </summary>
	private void removeSelectStatus()
	{
		// リストでマーカーを表示しているアイテムを表示になっているかもしれないのでそれを存在しないようにする
		listMenuClose();
		
		// デッキの方のアイテムも存在しないようにする
		if(group_.SelectItem != null)
		{
			// 存在しない状態になっている時にはセットするボタンを表示しない
			if(group_.SelectItem.Status == null)
			{
				// Hides the button for an empty slot and offers Remove for a filled one. This
				// replaces any Set or Change left over from a list selection that was closed
				// above.
				group_.SlotMenu.setButton(false, string.Empty, null);
			}
			else
				// セットされていたのなら外すボタン表示する
			{
				group_.SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Remove"), removeDeckItem);
			}
		}
	}
	
	/// <summary>
	/// 全て外すボタン押下
	/// </summary>
	public void toRemoveAllBtn()
	{
		soundPlayer_.sePlay("nt_sys_000");
		// 一つのスロットをはずしにいけば外すことができる
		removeAllSelecetdMonster();
	}

	/// <summary>
	/// 編成決定ボタン押下
	/// </summary>
	public void toTouristDecideBtn()
	{
		// tourManager must have been set by firstSetup. onDelete is passed to the confirm-window
		// coroutine as its callback.
		soundPlayer_.sePlay("nt_sys_000");
		//TourManagerから編成を呼び出し
		StartCoroutine (tourManager.GetComponent<TourManager>().createTourConfirmWindow (onDelete ));
	}
	
	protected override void pageMove()
	{
		// On a page change the list selection is closed and the slot menu's button is reset.
		removeSelectStatus();
	}
	
	protected override void sortCallBack()
	{
		// Re-applies every mark from this page's state, covering slot contents, in-selection
		// marks, busy markers and recommend icons, rather than relying on what the items carried
		// before the sort.
		removeSelectStatus();

		for(int i = 0; i < groups_.Length; i++){
			foreach(SummonMonsterScrollItemSlot slot in groups_[i].slots_)
			{
				// The indexer write into deckMonsterListIcon_ does not throw on an id that is
				// already present, so repeated sorts rebuild the map without error.
				if(slot.MonsterItem.Status != null)
				{
					slot.set(slot.MonsterItem.Status, list_.ParamviewType, true);
					SummonMonsterScrollItem item = list_.getScrollItem(slot.MonsterItem.Status);

					// モンスターのアイテムのボタン一覧を作成しているのなら
					if (item != null) {
						// ボタン一覧
						item.setInSelecting();
					}

					// 倉庫のモンスターが外せないようにする処理
					deckMonsterListIcon_[slot.MonsterItem.Status.Id] = slot.MonsterItem.Status;
				}
			}
		}
		
		// getScrollItem can return null for an id with no list item; setDeckMarker returns early
		// in that case.
		foreach (System.Collections.Generic.KeyValuePair<int,DeckType> kv in deckMonsters_) {
			SummonMonsterScrollItem item = list_.getScrollItem (kv.Key);
			setDeckMarker (item, kv.Value);
		}

		foreach (int rentalMonsterId in ownerRecommendUserMonsterIds) {
			SummonMonsterScrollItem item = list_.getScrollItem (rentalMonsterId);
			if(item != null){
				item.setTourRecommendIcon();
			}
		}
	}
	
	/// <summary>
	/// デッキに対して設定を行っているかとか変更できない物に対してでアイコンなどの設定
	/// </summary>
	/// <param name="item">Item.</param>
	/// <param name="type">Type.</param>
	void setDeckMarker(SummonMonsterScrollItem item, DeckType type)
	{
		if (item == null) {
			return;
		}

		// Guild and tournament decks call setInDeck with fixed number pairs, and normal decks call
		// it with -1 for both numbers. Marker cases call setEnableInput(false, true, true) after
		// setting the marker, while reinforce and rental use their own setters.
		switch(type){
		case DeckType.Guild1:
			item.setInDeck(false, 1, 1);
			break;
		case DeckType.Guild2:
			item.setInDeck(false, 2, 2);
			break;
		case DeckType.GuildReinforce:
		case DeckType.TournamentReinforce:
			item.setInReinforce(false);
			break;
		case DeckType.Tournament1:
			item.setInDeck(false, 1, 3);
			break;
		case DeckType.Tournament2:
			item.setInDeck(false, 2, 4);
			break;
		case DeckType.MiniRanking:
			item.setMarker("league", -1, -1);
			item.setEnableInput(false, true, true);
			break;
		case DeckType.Deck:
			item.setInDeck(false, -1, -1);
			break;
		case DeckType.Coop:
			item.setMarker("coop", -1, -1);
			item.setEnableInput(false, true, true);
			break;
		case DeckType.Increase:
			item.setMarker("increase", -1, -1);
			item.setEnableInput(false, true, true);
			break;
		case DeckType.Rental:
			item.setInRental(false);
			break;
		case DeckType.LegendPowerup:
			item.setMarker("powerup", -1, -1);
			item.setEnableInput(false, true, true);
			break;
		case DeckType.TourOtherMission:
			item.setMarker("Tour", -1, -1);
			item.setEnableInput(false, true, true);
			break;
		case DeckType.DefenseMonster:
			item.setMarker("Defense", -1, -1);
			item.setEnableInput(false, true, true);
			break;
		}
	}

	
	/// <summary>
	/// リストのスロットのタップ時のコールバック関数
	/// </summary>
	/// <param name="item"></param>
	protected override void tapListItem(SummonMonsterScrollItem item, GameObject dropObject)
	{
		// Items without a status are ignored.
		if (item == null || item.Status == null) {
			return;
		}
		
		// リストで選択しているなら
		if (ListSelectItem != null) {
			
			// 選択解除
			ListSelectItem.setMarker(null, -1, -1);
			
			// マーカー表示
			if (ListSelectItem.Status.Id == item.Status.Id) {
				// Tapping the selected item again deselects it and plays the cancel sound. It also
				// gives the slot menu back its Remove or hidden button, since Set and Change need
				// a list selection.
				ListSelectItem = null;
				
				// リストのメニューを表示しない
				listMenu_.close();
				
				soundPlayer_.sePlay("nt_sys_001");
				
				if(group_.SelectItem != null)
				{
					// 存在しない状態になっている時にはセットするボタンを表示しない
					if(group_.SelectItem.Status == null)
					{
						group_.SlotMenu.setButton(false, string.Empty, null);
					}
					else
						// 選択しているスロットにモンスターが登録されているなら
					{
						group_.SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Remove"), removeDeckItem);
					}
				}
				return;
			}
		}
		
		// Any other tap selects the new item, and the previous item has only lost its marker
		// above. The list menu offers no button, so the choice is made from the slot menu.
		listMenu_.open (item, item.Status);
		
		listMenu_.setButton(false, string.Empty, null);
		
		// デッキの方のスロットアイテムの表示メニューが存在していないのなら
		if (group_.SelectItem != null) {
			// モンスターがいない状態になっているなら
			if (group_.SelectItem.Status == null ) {
				// With a slot also selected, Set (empty slot) and Change (filled slot) both run
				// changeDeckItem, which puts this item into that slot.
				group_.SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Set"), changeDeckItem);
			} else {
				group_.SlotMenu.setButton(true,  msgTable_.getMessage("SystemMsg_Change"), changeDeckItem);
			}
		}
		
		item.setMarker (string.Empty, -1, -1);
		ListSelectItem = item;
		
		soundPlayer_.sePlay("nt_sys_000");
	}
	
	/// <summary>
	/// リストのアイテムをドラッグしていた場合は
	/// </summary>
	/// <param name="item"></param>
	protected override void dragStartListItem(SummonMonsterScrollItem item, GameObject dropObject)
	{
		dragStart (item);
		// The drop mask stays visible for the length of the drag and is hidden again in
		// droppedListItem.
		dropListMaskObj_.SetActive(true);
	} 
	
	/// <summary>
	/// リストのアイテムをドロップした場合は
	/// </summary>
	/// <param name="item"></param>
	protected override void droppedListItem(SummonMonsterScrollItem item, GameObject dropObject)
	{
		dropped(item);
		dropListMaskObj_.SetActive(false);
		
		// A drop outside any scroll item only plays the cancel sound.
		if (dropObject == null || dropObject.GetComponent<SummonMonsterScrollItem>() == null) {
			soundPlayer_.sePlay("nt_sys_001");
			return;
		}
		
		SummonMonsterScrollItem dropItem = dropObject.GetComponent<SummonMonsterScrollItem>();
		
		int index = group_.slotsIndex(dropItem);
		// The target must be a slot of group_ (index of 0 or more) that can be tapped; dropping on
		// another list item is refused.
		if( index < 0 || !dropItem.CanTap ) {
			soundPlayer_.sePlay("nt_sys_001");
			return;
		}
		
		soundPlayer_.sePlay("nt_sys_000");
		
		// Setting both selections makes changeDeckItem act as if the slot had been tapped and Set
		// or Change chosen.
		group_.SelectItem = dropItem;
		ListSelectItem = item;
		
		// 指定したところにドロップしたなら、
		changeDeckItem ();
	}
	
	/// <summary>
	/// 選択している編成のスロットアイテムをタップした時の処理
	/// </summary>
	/// <param name="item"></param>
	protected override void tapGroupItem(int groupIndex, SummonMonsterScrollItem item, GameObject dropObject)
	{
		if (item == null) {
			return;
		}
		
		if (group_.SelectItem != null) {
			// 前回選択したマーカ、メニューを閉じる
			group_.SelectItem.setMarker(null, -1, -1);
			
			// Tapping the selected slot again clears the selection.
			if (group_.SelectItem == item) {
				//前回選択したやつを再度選択したなら選択を解除する
				soundPlayer_.sePlay("nt_sys_001");
				group_.SelectItem = null;
				group_.SlotMenu.close();
				return;
			}
		}
		
		group_.SlotMenu.open (item, item.Status);
		
		// リストで選択していないのなら、
		if (ListSelectItem == null) {
			if (item.Status == null) {
				group_.SlotMenu.setButton(false, string.Empty, null);
			} else {
				group_.SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Remove"), removeDeckItem);
			}
		}
		else if (item.Status == null) {
			group_.SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Set"), changeDeckItem);
		}
		else{
			group_.SlotMenu.setButton(true, msgTable_.getMessage("SystemMsg_Change"), changeDeckItem);
		}
		
		item.setMarker (string.Empty, -1, -1);
		
		group_.SelectItem = item;

		soundPlayer_.sePlay("nt_sys_000");
	}
	
	/// <summary>
	/// 選択している編成のスロットアイテムをドラッグ時に始めて持った時の処理
	/// </summary>
	/// <param name="item"></param>
	protected override void dragStartGroupItem(int groupIndex, SummonMonsterScrollItem item, GameObject dropObject)
	{
		dragStart (item);
	}
	
	/// <summary>
	/// 選択している編成のアイテムをドロップした場合の処理
	/// </summary>
	/// <param name="item"></param>
	protected override void droppedGroupItem(int groupIndex, SummonMonsterScrollItem item, GameObject dropObject)
	{
		dropped (item);
		
		// 変更先がない場合は、外に置いたときだと思うので、モンスターを外す
		if (dropObject == null || dropObject.GetComponent<SummonMonsterScrollItem>() == null) {
			// A slot monster dropped outside any item is taken out of the deck.
			removeDeckItem(item, dropObject);
			soundPlayer_.sePlay("nt_sys_001");
			return;
		}
		
		soundPlayer_.sePlay("nt_sys_000");
		
		// ListSelectItem holds the drop target here; changeDeckItem(int) reads it as the slot
		// being moved into.
		ListSelectItem = dropObject.GetComponent<SummonMonsterScrollItem>();
		
		int slotIndex = group_.slotsIndex(ListSelectItem);
		// 同じデッキデッキの頭が変えられたのなら
		if (slotIndex >= 0) {
			group_.SelectItem = item;
			
			// A drop on another slot of group_ moves or swaps the two slots.
			changeDeckItem(slotIndex);
		} else {
			// 違うデッキデッキの場合
			#region 他デッキの処理
			//他デッキのスロットを取得する処理とそのデッキに設定されているかを取ってるところ
			int ind = selectingDeckId_ - 1;

			// ind is 0 for a resource tour and 1 for a story tour. groups_[ind - 1] and
			// groups_[ind + 1] are checked when those indexes are in range, and a hit ends the
			// drop with no change.
			if (ind > 0) {
				slotIndex = groups_[ind - 1].slotsIndex(ListSelectItem);
				if (slotIndex >= 0) {
					return;
				}
			}

			if (ind < groups_.Length - 1) {
				slotIndex = groups_[ind + 1].slotsIndex(ListSelectItem);
				if (slotIndex >= 0) {
					return;
				}
			}
			#endregion
			
			#region 共通部品の処理（他デッキで使ってるモンスター）(倉庫)
			//倉庫以外から持ってきてるなら
			if (deckMonsterListIcon_.ContainsKey(ListSelectItem.Status.Id) || deckMonsters_.ContainsKey(ListSelectItem.Status.Id)) {
				// A list monster that is already in this deck or busy elsewhere is not swapped in;
				// instead, the dragged slot monster is removed from the deck.
				removeDeckItem(item, dropObject);
				ListSelectItem = null;
				return;
			}
			#endregion
			
			group_.SelectItem = item;

			#region 使っていないなら入れ替える
			//ミッションではなく観光の処理
			changeDeckItem ();
			#endregion
		}
	}
	
	private void changeBtns()
	{
		// Reloads the deck list from the cache and reads the deck at index (int)assort.
		decks_ = cache_.TourDeckList;
		
		int emptyCount = decks_[(int)assort].getSetMonsterNumInDeck ();

		// Acts on the returned count. 0 disables both buttons, 1 enables only remove-all, 2 to 6
		// enable both and hide the prompt text, and anything else disables both. Filling a second
		// slot takes the count from 1 to 2 and turns confirming on.
		switch (emptyCount) {
		case 0:
			// 何も入っていない
			touristDecideBtn_.SetControlState(UIButton.CONTROL_STATE.DISABLED);		//編成決定ボタン　不可
			removeAllBtn_.SetControlState(UIButton.CONTROL_STATE.DISABLED);			//外すボタン		不可
			panelTextTourists_.gameObject.SetActive(true);		//観光に行くの文字						表示
			break;
		case 1:
			// 一人いる
			touristDecideBtn_.SetControlState(UIButton.CONTROL_STATE.DISABLED);		//編成決定ボタン　不可
			removeAllBtn_.SetControlState(UIButton.CONTROL_STATE.NORMAL);			//外すボタン		可能
			panelTextTourists_.gameObject.SetActive(true);		//観光に行くの文字						表示
			break;
		case 2:
		case 3:
		case 4:
		case 5:
		case 6:
			//6人まで設定可能
			//設定可能になれば
			touristDecideBtn_.SetControlState(UIButton.CONTROL_STATE.NORMAL);		//編成決定ボタン　可能
			removeAllBtn_.SetControlState(UIButton.CONTROL_STATE.NORMAL);			//外すボタン		可能
			panelTextTourists_.gameObject.SetActive(false);		//観光に行くの文字						非表示
			break;
		default:
			touristDecideBtn_.SetControlState(UIButton.CONTROL_STATE.DISABLED);		//編成決定ボタン　不可
			removeAllBtn_.SetControlState(UIButton.CONTROL_STATE.DISABLED);			//外すボタン		不可
			panelTextTourists_.gameObject.SetActive(true);		//観光に行くの文字						表示
			break;
		}
	}

	/// <summary>
	/// デッキ編成からでの画像の消去をする処理
	/// </summary>
	/// <param name="item">Item.</param>
	/// <param name="droppedTarget">Dropped target.</param>
	private void removeDeckItem(SummonMonsterScrollItem item, GameObject droppedTarget)
	{
		// Makes the dragged slot the selection so the parameterless overload acts on it.
		group_.SelectItem = item;

		removeDeckItem();
	}
	
	/// <summary>
	/// Removes the deck item.
	/// </summary>
	private void removeDeckItem()
	{
		// Requires a selected slot of group_ that holds a monster, since the index and the
		// Status.Id reads below are used unchecked.
		int index = group_.slotsIndex(group_.SelectItem);		// スロットの0から3番めに指定されているそのid

		//マーカーリセット
		SummonMonsterScrollItem item = list_.getScrollItem(group_.slots_[index].MonsterItem.Status);
		// The list item and the ids are looked up from the slot's status before remove() is called
		// on the slot.
		if (item != null) {
			item.setOutSelect ();
		}
		// ownerRecommendionUserMonsterIdに今設定しているモンスター情報がある場合 clearLowerRightIconを行う
		if (ownerRecommendUserMonsterIds.Contains (group_.SelectItem.Status.Id)) {
			group_.slots_[index].MonsterItem.clearLowerRightIcon();
		}
		deckMonsterListIcon_.Remove(group_.SelectItem.Status.Id);

		// スロットから削除
		group_.slots_[index].MonsterItem.setMarker(null, -1, -1);
		group_.slots_[index].remove();

		// The local party and the cache are cleared for this slot, with -1 marking it empty in
		// setTourDeck.
		parties_[selectingDeckId_ - 1][index] = null;
		
		//キャッシュへ編成した情報を送る
		cache_.setTourDeck(decks_[selectingDeckId_ - 1].Name,index,-1);

		group_.SelectItem = null;
		group_.SlotMenu.close();
		
		// One fewer monster can change the buttons; going from 2 to 1 disables confirming.
		changeBtns();
	}
	
	/// <summary>
	/// Changes the deck item.
	/// </summary>
	private void changeDeckItem()
	{
		// 　クリックしたスロットの場所
		int index = group_.slotsIndex(group_.SelectItem);

		// Nothing happens unless the selection is a slot of group_.
		if(index < 0){
			return;
		}

		// If the slot was filled, the outgoing monster loses its list mark and its
		// deckMonsterListIcon_ entry before the new one comes in.
		if (group_.SelectItem.Status != null) {
			//クリックしたidのモンスター情報が登録されているなら(マーカー付与が付いていると思う)
			SummonMonsterScrollItem item = list_.getScrollItem(group_.SelectItem.Status);
			if (item != null) {
				//マーカを手無しに
				item.setOutSelect ();
			}
			deckMonsterListIcon_.Remove(group_.SelectItem.Status.Id);

			
		}

		// スロットから古いマーカーを削除
		group_.slots_[index].MonsterItem.setMarker(null, -1, -1);
		// スロットに登録
		group_.slots_[index].set(ListSelectItem, list_.ParamviewType);
		// Marks the list item as in selection, so the list shows it as placed.
		ListSelectItem.setInSelecting();

		// 編成が変わったのでリストにあるコンポーネント情報をセットする
		deckMonsterListIcon_.Add(ListSelectItem.Status.Id, ListSelectItem.Status);

		// The party entry and the cache take the new status at the same slot index.
		parties_[selectingDeckId_ - 1][index] = ListSelectItem.Status;
		//キャッシュへ編成した情報を送る
		cache_.setTourDeck(decks_[selectingDeckId_ - 1].Name,index,ListSelectItem.Status.Id);

		if (ownerRecommendUserMonsterIds.Contains (ListSelectItem.Status.Id)) {
			group_.slots_[index].MonsterItem.setTourRecommendIcon ();
		}

		// Both selections and both menus are reset, so the next tap starts with nothing selected.
		group_.SelectItem = null;
		ListSelectItem = null;
		group_.SlotMenu.close();
		listMenu_.close();

		changeBtns();
		// イベントHome versionUP対応
		InsertEventUIManager IEUiMng = Singleton<InsertEventUIManager>.Instance;
		IEUiMng.call("deckEditSetChr");
		
		// 全スロットにモンスターが編成されているか
		System.Collections.Generic.List<summonMonsterStatus> party = parties_ [selectingDeckId_ - 1];
		// deckEditAllSet is sent only when none of the deckSlotCount_ entries is null; with 6
		// slots and 5 filled, the loop returns at the empty one.
		for (int i = 0; i < deckSlotCount_; i++) {
			if (party [i] == null) {
				return;
			}
		}

		// イベントHome versionUP対応
		IEUiMng.call("deckEditAllSet");
	}
	

	private void changeDeckItem( int gropDroppedIndex )
	{
		// デッキの方のスロットの操作が移動して解除しているなら
		
		int index = group_.slotsIndex(group_.SelectItem);

		// index is the dragged slot and gropDroppedIndex is the slot it was dropped on;
		// ListSelectItem is the drop target's item.
		if(index < 0){
			return;
		}

		// リストに対しては現在セットされているか確認し、されているならマーカーを消す処理をして、当たらしいのをドラッグしたものに置き換える
		// 入れ替え手前にいたものと入れ替え先でドロップしたものを入れ替える
		// ドロップした中にモンスターがいるかどうか
		if (ListSelectItem.Status == null) {
			// 居ないなら入れ替えする必要ないから　クリックしたid情報はドロップ先したところに置き換える話だから
			// キャッシュへ編成した情報を送る
			cache_.setTourDeck(decks_[selectingDeckId_ - 1].Name,index,-1);
			// For an empty target, the cache gets -1 at the old index and the monster's id at the
			// new one, and then the display, recommend icon and party entry move across.
			cache_.setTourDeck(decks_[selectingDeckId_ - 1].Name,gropDroppedIndex,group_.SelectItem.Status.Id);
			
			//クリックしたスロットは何も入ってない状態
			
			group_.slots_[gropDroppedIndex].set(group_.slots_[index].MonsterItem.Status, list_.ParamviewType, true);

			//ドロップ先に移動したので、クリックした部分を削除し、入れ替えて情報を入れてます
			if(ownerRecommendUserMonsterIds.Contains(group_.SelectItem.Status.Id)){
				group_.slots_ [gropDroppedIndex].MonsterItem.setTourRecommendIcon () ;
				group_.slots_ [index].MonsterItem.clearLowerRightIcon () ;
			}
			group_.slots_[index].remove();
			
			parties_[selectingDeckId_ - 1][gropDroppedIndex] = parties_[selectingDeckId_ - 1][index];
			
			parties_[selectingDeckId_ - 1][index] = null;
		}
		// リストで選択したのみあり(要は同じモンスターが同じ部隊の中にいるってことかな)
		else {
			// For a filled target, the two statuses trade places. Dragging slot 0 holding A onto
			// slot 3 holding B leaves B in slot 0 and A in slot 3, in the slots, in parties_ and
			// in the cache.
			summonMonsterStatus clickedMonsterStatus = group_.slots_[gropDroppedIndex].MonsterItem.Status;
			summonMonsterStatus tappedMonsterStatus = group_.slots_[index].MonsterItem.Status;
			//ドロップ先のモンスター情報と入っていたモンスター情報を取得し入れ替えて情報を再設定する(相互入れ替えだと思う)
			
			group_.slots_[index].set(clickedMonsterStatus, list_.ParamviewType, true);
			group_.slots_[gropDroppedIndex].set(tappedMonsterStatus, list_.ParamviewType, true);

			parties_[selectingDeckId_ - 1][index] = clickedMonsterStatus;
			parties_[selectingDeckId_ - 1][gropDroppedIndex] = tappedMonsterStatus;
			
			// キャッシュへ編成した情報を送る
			cache_.setTourDeck(decks_[selectingDeckId_ - 1].Name,index,clickedMonsterStatus.Id);
			cache_.setTourDeck(decks_[selectingDeckId_ - 1].Name,gropDroppedIndex, tappedMonsterStatus.Id);


			if(ownerRecommendUserMonsterIds.Contains(clickedMonsterStatus.Id)){
				group_.slots_ [index].MonsterItem.setTourRecommendIcon () ;
			}
			if(ownerRecommendUserMonsterIds.Contains(tappedMonsterStatus.Id)){
				group_.slots_ [gropDroppedIndex].MonsterItem.setTourRecommendIcon () ;
			}
		}

		// changeBtns is not called here, because a move or swap leaves the number of set monsters
		// unchanged.
		group_.SelectItem = null;
		ListSelectItem = null;
		
		group_.SlotMenu.close();
		listMenu_.close();			
	}

	/// <summary>
	/// 終了処理
	/// </summary>
	private void toBack()
	{
		// Returns without effect unless the page is the forward scene and not already deleting, so
		// a repeated back press does not call onDelete again.
		if (!IsFowardScene || isDeleting) {
			return;
		}

		onDelete (null);
	}
	
	/// <summary>
	/// モンスター情報に戻る処理
	/// </summary>
	private void toMap(){
		System.Collections.Hashtable table = new System.Collections.Hashtable(); 
		// The close flag reaches onDelete through the table, and the event hook is called after
		// onDelete returns.
		table.Add("close",true);

		onDelete( table );

		// イベントHome versionUP対応
		InsertEventUIManager IEUiMng = Singleton<InsertEventUIManager>.Instance;
		IEUiMng.call("deckEditHome");
	}

	/// <summary>
	/// タブ押下時の処理
	/// </summary>
	private void pressTab(){

		// Only plays the tap sound.
		soundPlayer_.sePlay("nt_sys_000");
		
	}

	/// <summary>
	/// 終了処理
	/// </summary>
	protected override IEnumerator onClose()
	{
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnable(ConnectingPanel.PanelType.Loading);

		isSaving_ = false;

		// Pops the header layout pushed in onStart.
		HudMain.Instance.popLayout ();

		// Waits one frame at a time for as long as isSaving_ is true.
		while (isSaving_) {
			yield return null;
		}

		list_.freeList ();
	
		for (int i = 0; i < groups_.Length; i++) {
			// Each group's slot root, the parent of the first slot's parent, is moved back under
			// this page's transform before its slots are freed.
			groups_[i].slots_[0].transform.parent.parent = transform;
			groups_[i].freeSlots ();
		}
		
		// Removes the back-key action by the id stored when onStart pushed it.
		HudMain.Instance.popAndroidBackKeyAction (androidBackKeyActionId_);
		
		panel.onDisable();
	}
}
