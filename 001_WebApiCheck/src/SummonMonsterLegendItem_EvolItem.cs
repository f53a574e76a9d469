/*
 * Fills the evolution section of a legend monster's detail page from the base monster, the
 * required materials and the cost. It first checks the town workshop grade, then sorts each
 * required entry into an item or a monster and counts what the player holds. Owned copies of each
 * monster material are checked against ID lists built from the cached decks, and one free copy per
 * entry is collected for the later evolution call. The final reason value decides whether the
 * evolve button is shown or replaced by a message. Coroutines that cycle level and unit text are
 * kept so that OnEnable can resume them and destroy can stop them.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 伝説モンスター召喚画面のモンスター詳細ページ。進化アイテム
/// </summary>
public class SummonMonsterLegendItem_EvolItem : SummonMonsterLegendItem 
{
	/// <summary>
	/// Starts as the reason supplied by the page and may be overwritten in setEvolutionButton;
	/// canPressButton reads it.
	/// </summary>
	private SummonMonsterLegendPage.CantEvolReason evolReason_ = SummonMonsterLegendPage.CantEvolReason.None;
	/// <summary>
	/// Stays null unless the target is not owned, and both coroutine start points test this null
	/// before running changeLevelUnitText.
	/// </summary>
	private summonMonsterStatus baseStatus_ = null;
	[SerializeField]
	private GameObject evolDataRoot_ = null;
	[SerializeField]
	private UIButton toEvolButton_ = null;
	[SerializeField]
	private SpriteText costText_ = null;
	[SerializeField]
	private SpriteText notEvolReason_ = null;
	[SerializeField]
	private SpriteBase baseMonsterBg_ = null;
	[SerializeField]
	private SpriteText baseMonsterLevelUnitText_ = null;
	[SerializeField]
	private GameObject maskObj_ = null;
	[SerializeField]
	private SpriteText unlockText_ = null;

	/// <summary>
	/// One slot per material entry, indexed in the same order that setEvolutionButton walks
	/// itemArray, so the array needs at least as many slots as there are entries.
	/// </summary>
	[Serializable]
	private class MaterialObject
	{
		public SpriteBase sprite_ = null;
		public SpriteText amountText_ = null;
		public SpriteText monsterStateText_ = null;
	}
	[SerializeField]
	private MaterialObject[] itemBgs_ = null;
	[SerializeField]
	private GameObject alreadyEvolRoot_ = null;
	[SerializeField]
	private SpriteText alreadyEvol_ = null;
	/// <summary>
	/// Seconds each text stays on screen before either cycling coroutine moves to the next text.
	/// </summary>
	float changeSec = 1.5f;
	/// <summary>
	/// Enumerators of the material text coroutines, kept so that OnEnable can resume them and
	/// destroy can stop them.
	/// </summary>
	List<IEnumerator> fadeMaterialStatus_ = null;
	/// <summary>
	/// Holds one chosen copy for each monster entry that has a free candidate; it is passed to
	/// evolution after the confirmation scene returns true.
	/// </summary>
	List<summonMonsterStatus> materialMonsters_ = null;
	/// <summary>
	/// Both formats are read from the message table in setEvolutionButton, before any coroutine
	/// that uses them is started.
	/// </summary>
	string levelFormat;
	string unitFormat;

	/// <summary>
	/// 素材モンスターが使用されている場所
	/// </summary>
	private enum DeckType
	{
		/// <summary>
		/// Keys of the deck lookup built in setEvolutionButton; getIndexkMsgId maps each value to a
		/// message ID.
		/// </summary>
		Guild = 0,
		GuildReinforce = 1,
		Deck = 2,
		Coop = 3,
		Rental = 4,
		Tour = 5,
		Tournament = 6,
		TournamentReinforce = 7,
		MiniRanking = 8,
		DefenseMonster = 9,
		/// <summary>
		/// None means a candidate copy was found in no deck list.
		/// </summary>
		None = 10,
	}

	/// <summary>
	/// 素材モンスターが足りない理由
	/// </summary>
	private enum NotEnoughMonsReason
	{
		/// <summary>
		/// Holds the reason from the most recent failing monster entry, since a later failure
		/// overwrites an earlier one.
		/// </summary>
		None = 0,
		DontHave = 1,
		NotAgreeableCondition = 2,
		CantUse = 3,
	}

	/// <summary>
	/// 進化ボタンの情報を設定
	/// </summary>
	public override void setEvolutionButton(string targetMonsterId, summonMonsterStatus status, Dictionary<string, int> itemArray, int cost, SummonMonsterLegendPage.CantEvolReason evolReason)
	{
		// The incoming reason is stored first; later steps replace it with NotEnoughMonster or
		// NotEnoughItem only while it is still None or NotEnoughCost.
		evolReason_ = evolReason;

		// An owned target shows the already-evolved block instead of the material and cost block.
		evolDataRoot_.gameObject.SetActive(!hasMonster_);
		alreadyEvolRoot_.gameObject.SetActive(hasMonster_);

		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		levelFormat = msgTable.getMessage("SystemMsg_LevelValue");
		unitFormat = msgTable.getMessage("SystemMsg_UnitValueNoColor");
		
		// The mask is hidden by default. If the player is not in town or has no workshop, the
		// early returns below leave the rest of the section unfilled.
		maskObj_.SetActive(false);

		PoliticMap map_ = PoliticMap.Instance;
		if (map_ == null)
		{
			// 町に居ない
			return;
		}

		PoliticBuildingManager building_ = map_.BuildingManager;
		if (building_ == null)
		{
			// 町に居ない
			return;
		}

		PoliticBuilding legendBuild = building_.LegendMonsterMaker;
		if (legendBuild == null)
		{
			// 工房が無い
			return;
		}

		int grade = legendBuild.CurGrade;

		LegendTableAccessor legendAccessor = Singleton<LegendTableAccessor>.Instance;
		// 進化先の専用工房での解放段階取得
		if (legendAccessor.ContainsKey(monsterId_))
		{
			int releaseGrade = (int)legendAccessor.getEvoLegendGrade(monsterId_);
			// Example: workshop grade 2 and release grade 3 show the mask with 3 in the unlock
			// text, and setup continues beneath the mask.
			if (releaseGrade > grade)
			{
				// もう１つ工房のレベルが足りない
				maskObj_.SetActive(true);
				unlockText_.Text = StringUtil.format(msgTable.getMessage("SystemMsg_LegendReleaseFormat"), releaseGrade);
			}
		}

		// An owned target only sets its detail status and message; materials, cost and the button
		// are left untouched.
		if (hasMonster_)
		{
			// 所持してるなら詳細情報を設定
			detailStatus_ = status;
			alreadyEvol_.Text = msgTable.getMessage("SystemMsg_LegendEvo_Already");
			return;
		}

		// 持っていないのでtableから
		detailStatus_ = new summonMonsterStatus();
		detailStatus_.setupInitMonster(-1, monsterId_, null);
		baseStatus_ = status;
		monsterObjectUvCache uvCache = ServiceLocator<monsterObjectUvCache>.Instance;
		itemObjectUvCache itemUvCache = ServiceLocator<itemObjectUvCache>.Instance;
		ItemTableAccessor itemTable = Singleton<ItemTableAccessor>.Instance;

		// The base image uses targetMonsterId, while the detail status above uses monsterId_.
		setMonsterImage(targetMonsterId, uvCache, baseMonsterBg_);

		int index = 0;
		bool hasnotMaterial = false;
		bool hasnotPlayer = false;
		NotEnoughMonsReason notEnoughMonsReason = NotEnoughMonsReason.None;
		UserStatus player = UserDataHolder.Own.Status;
		UserItemBag itemBag = UserDataHolder.Own.ItemBag;
		// Both lists are replaced with new ones on each call.
		fadeMaterialStatus_ = new List<IEnumerator>();
		materialMonsters_ = new List<summonMonsterStatus>();
		summonMonsterCache cache = ServiceLocator<summonMonsterCache>.Instance;
		//デッキにセットしているのかを確認するためのリストの作成		 
		List<string> keys = new List<string>(itemArray.Keys);
		// The deck lookup is filled only when at least one entry has the "monster" category;
		// otherwise it stays empty.
		bool hasMonseterCost = keys.FindIndex(delegate (string key) { return itemTable.getCategory(key) == "monster"; }) >= 0;
		Dictionary<DeckType, List<int>> hasTeamDeck = new Dictionary<DeckType, List<int>>();

		if (hasMonseterCost) {
			// Several main decks are merged under one key with AddRange; duplicates are kept,
			// since the lookup is only queried with Contains.
			foreach(NormalDeckData maindeck in cache.DeckList) {
				if (hasTeamDeck.ContainsKey(DeckType.Deck)) {
					hasTeamDeck[DeckType.Deck].AddRange(maindeck.MonsterIds);
				} else {
					hasTeamDeck.Add(DeckType.Deck, new List<int>(maindeck.MonsterIds));
				}

			}
			foreach(LeagueBattleDeckData leageDeck in cache.MiniRankingDeck) {
				if (hasTeamDeck.ContainsKey(DeckType.MiniRanking)) {
					hasTeamDeck[DeckType.MiniRanking].AddRange(leageDeck.MonsterIds);
				} else {
					hasTeamDeck.Add(DeckType.MiniRanking, new List<int>(leageDeck.MonsterIds));
				}
			}
			hasTeamDeck.Add(DeckType.Rental, cache.RentalMonsters);
			hasTeamDeck.Add(DeckType.Coop, cache.CoopDeckData.MonsterIds);
			hasTeamDeck.Add(DeckType.Tour, cache.getTourLockdMemberList());
			List<int> guildDecks = new List<int>(cache.GuildBattleFirstDeck.MonsterIds);
			guildDecks.AddRange(cache.GuildBattleSecondDeck.MonsterIds);
			hasTeamDeck.Add(DeckType.Guild, guildDecks);
			List<int> tournamentDecks = new List<int>(cache.GuildTournamentFirstDeck.MonsterIds);
			tournamentDecks.AddRange(cache.GuildTournamentSecondDeck.MonsterIds);
			hasTeamDeck.Add(DeckType.Tournament, tournamentDecks);
			// The three single defense IDs are grouped into one list, so a copy set as any of them
			// reports DefenseMonster.
			hasTeamDeck.Add(DeckType.DefenseMonster, new List<int>() { cache.DefenseMonsterId, cache.GuildDefenseMonsterId, cache.GuildTournamentDefenseMonsterId });
			hasTeamDeck.Add(DeckType.GuildReinforce, new List<int>(cache.GuildBattleReinforcements.Values));			
			hasTeamDeck.Add(DeckType.TournamentReinforce, new List<int>(cache.GuildTournamentReinforcements.Values));			
		}

		// index advances once per entry on every path, including the branches that continue early,
		// so each entry keeps its own slot.
		foreach (KeyValuePair<string, int> material in itemArray)
		{
			SpriteText amountText = itemBgs_[index].amountText_;
			amountText.Color = ColorTmp.Black_;
			SpriteText monsterStateText = itemBgs_[index].monsterStateText_;
			monsterStateText.Text = string.Empty;
			if (itemTable.getCategory(material.Key) == "monster")
			{
				// モンスター
				string monsterId = itemTable.getParameterId(material.Key);
				setMonsterImage(monsterId, uvCache, itemBgs_[index].sprite_);
				// No owned copy gives DontHave, a gray face and a count of 0 against the required
				// amount.
				List<int> materialMons = cache.getUserMonsterIds(monsterId);
				if (materialMons.Count == 0)
				{
					// 持ってない
					hasnotMaterial = true;
					notEnoughMonsReason = NotEnoughMonsReason.DontHave;
					itemBgs_[index].sprite_.Color = Color.gray;
					amountText.Text = StringUtil.format(emptyFormat_, 0, material.Value);
					monsterStateText.Text = msgTable.getMessage("SystemMsg_LegendEvo_NotUnit");
					index++;
					continue;
				}

				List<summonMonsterStatus> materialMonList = new List<summonMonsterStatus>();
				List<summonMonsterStatus> materialMonList_isCantEvo = new List<summonMonsterStatus>();
				// Only copies at both max level and max unit count as usable; the rest are kept to
				// explain the shortfall.
				for (int i = 0; i < materialMons.Count; i++)
				{
					summonMonsterStatus mon = cache.getMonsterStatus(materialMons[i]);
					if (mon.MaxLevel == mon.Level && mon.MaxUnit == mon.Unit)
					{
						materialMonList.Add(mon);
					}
					else
					{
						materialMonList_isCantEvo.Add(mon);
					}
				}
				if (materialMonList.Count == 0)
				{
					// 条件に合わないので表示を切り替えるようにして終了
					hasnotMaterial = true;
					notEnoughMonsReason = NotEnoughMonsReason.NotAgreeableCondition;
					itemBgs_[index].sprite_.Color = Color.gray;
					// Sorted by level, highest first, so the closest copy is shown. Example: a
					// copy at Lv 50 of 80 with max unit shows the level in orange and the unit in
					// black.
					materialMonList_isCantEvo.Sort(delegate (summonMonsterStatus x, summonMonsterStatus y) {
						return y.Level - x.Level;
					});
					int level = materialMonList_isCantEvo[0].Level;
					int unit = materialMonList_isCantEvo[0].Unit;
					bool isMaxLevel = level == materialMonList_isCantEvo[0].MaxLevel;
					bool isMaxUnit = unit == materialMonList_isCantEvo[0].MaxUnit;
					string orangNum = StringUtil.getColorTag(ColorTmp.Orange_);
					string blackNum = StringUtil.getColorTag(ColorTmp.Black_);
					string levelColor = isMaxLevel ? blackNum : orangNum;
					string unitColor = isMaxUnit ? blackNum : orangNum;
					
					amountText.Text = StringUtil.format(emptyFormat_, 0, material.Value);
					amountText.Color = Color.white;
					IEnumerator changeEcoNum = changeMaterialUnitText(amountText, levelColor + StringUtil.format(levelFormat, level), unitColor + StringUtil.format(unitFormat, unit));
					fadeMaterialStatus_.Add(changeEcoNum);
					StartCoroutine(changeEcoNum);
					index++;
					monsterStateText.Text = msgTable.getMessage("SystemMsg_LegendEvo_NotConditionUnit");
					continue;
				}
				
				// The count shows usable copies against the required amount, for example 2 of 1.
				amountText.Text = StringUtil.format(format_, materialMonList.Count, material.Value);
				summonMonsterStatus targetMon = null;
				DeckType hasDeckState = DeckType.None;
				// Takes the first usable copy that is in no deck list and not protected.
				// hasDeckState remembers the first deck type hit; if every usable copy is
				// protected but in no deck, it stays None and the default message is shown.
				for (int i = 0; i < materialMonList.Count; i++) {
					DeckType state = DeckType.None;
					foreach(KeyValuePair<DeckType, List<int>> checkDeck in hasTeamDeck) {
						if (checkDeck.Value.Contains(materialMonList[i].Id)) {
							state = checkDeck.Key;
							if (hasDeckState == DeckType.None) {
								hasDeckState = checkDeck.Key;
							}
							break;
						}
					}
					if (state == DeckType.None && !materialMonList[i].IsProtect) {
						targetMon = materialMonList[i];
						break;
					}
				}
				// Only one copy is chosen per entry, and a failure here keeps the cycling text
				// while graying the face.
				if (targetMon == null) {
					hasnotMaterial = true;
					notEnoughMonsReason = NotEnoughMonsReason.CantUse;
					itemBgs_[index].sprite_.Color = Color.gray;
					monsterStateText.Text = msgTable.getMessage(getIndexkMsgId(hasDeckState));
				}
				else {
					materialMonsters_.Add(targetMon);
				}

				// The cycling text shows the level and unit of the first usable copy.
				IEnumerator changeNum = changeMaterialUnitText(amountText, StringUtil.format(levelFormat, materialMonList[0].Level), StringUtil.format(unitFormat, materialMonList[0].Unit));
				fadeMaterialStatus_.Add(changeNum);
				StartCoroutine(changeNum);
			}
			else
			{
				// アイテム
				setItemImage(material.Key, itemUvCache, itemBgs_[index].sprite_);
				// Example: holding 3 of 5 marks a shortage and shows both numbers with separators
				// through emptyFormat_; the face is grayed only when 0 are held.
				int haveItem = itemBag.getAmount(material.Key);
				amountText.Color = Color.white;
				if (haveItem < material.Value)
				{
					// 足りない
					// 数が0なら顔を暗く
					if (haveItem == 0)
					{
						itemBgs_[index].sprite_.Color = Color.gray;
					}
					
					hasnotPlayer = true;
					amountText.Text = StringUtil.format(emptyFormat_, StringUtil.ToSeparatorString(haveItem), StringUtil.ToSeparatorString(material.Value));
				}
				else
				{
					amountText.Text = StringUtil.format(format_, StringUtil.ToSeparatorString(haveItem), StringUtil.ToSeparatorString(material.Value));
				}
			}
			index++;
		}
		// A monster shortage takes priority over an item shortage, and neither replaces a reason
		// supplied by the page other than None or NotEnoughCost.
		if (canPressButton())
		{
			if (hasnotMaterial)
			{
				evolReason_ = SummonMonsterLegendPage.CantEvolReason.NotEnoughMonster;
			}
			else if (hasnotPlayer)
			{
				evolReason_ = SummonMonsterLegendPage.CantEvolReason.NotEnoughItem;
			}
		}

		// 進化理由表示
		string str = string.Empty;
		// Some reasons also gray the base image or color the level text orange next to the
		// message.
		switch (evolReason_)
		{
			case SummonMonsterLegendPage.CantEvolReason.NotHaveMonster:
				baseMonsterBg_.Color = Color.gray;
				str = msgTable.getMessage("SystemMsg_LegendEvo_NotTarget");
				break;
			case SummonMonsterLegendPage.CantEvolReason.NotEnoughLevelOrUnit:
				baseMonsterLevelUnitText_.Color = ColorTmp.Orange_;
				str = msgTable.getMessage("SystemMsg_LegendEvo_EmptyLevel");
				break;
			case SummonMonsterLegendPage.CantEvolReason.NotEnoughItem:
				str = msgTable.getMessage("SystemMsg_LegendEvo_NotItem");
				break;
			case SummonMonsterLegendPage.CantEvolReason.ContainGuildBattleReinforce:
				str = msgTable.getMessage("SystemMsg_LegendEvo_SetReinforcement");
				break;
			case SummonMonsterLegendPage.CantEvolReason.ContainGuildBattleDeck:
				str = msgTable.getMessage("SystemMsg_LegendEvo_Setdeck");
				break;
			case SummonMonsterLegendPage.CantEvolReason.ContainTour:
				str = msgTable.getMessage("SystemMsg_LegendEvo_SetTour");
				break;
			case SummonMonsterLegendPage.CantEvolReason.ContainMiniRankingDeck:
				str = msgTable.getMessage("SystemMsg_LegendEvo_SetLeagueDeck");
				break;
			case SummonMonsterLegendPage.CantEvolReason.ContainDefenseMonster:
				baseMonsterBg_.Color = Color.gray;
				str = msgTable.getMessage("SystemMsg_LegendEvo_SetDefenceMonster");
				break;
			case SummonMonsterLegendPage.CantEvolReason.NotEnoughMonster:
				str = msgTable.getMessage(getNotMaterialMonsReasonMsgId(notEnoughMonsReason));
				break;
			default:
				break;
		}

		// baseStatus_ has been set above, so the base level and unit cycle starts on this path.
		if (baseStatus_ != null)
		{
			StartCoroutine("changeLevelUnitText");
		}
		// Any non-empty message hides the button and returns before the cost text is set.
		if (str.Length > 0)
		{
			// 進化不可能
			toEvolButton_.gameObject.SetActive(false);
			notEvolReason_.Text = str;
			return;
		}
		//進化可能
		notEvolReason_.gameObject.SetActive(false);
		toEvolButton_.Text = msgTable.getMessage("SystemMsg_Evolution");
		// The rental flag is read once here and captured by the click handler below.
		bool isRental = ServiceLocator<summonMonsterCache>.Instance.IsContainsRentalMonsters(baseStatus_.Id);
		// On click, a maintenance notice blocks the action; otherwise the confirmation scene is
		// pushed with the base status, target ID, cost and rental flag.
		toEvolButton_.SetValueChangedDelegate(delegate (IUIObject obj) {
			soundPlayer_.sePlay("nt_sys_000");
			MainteAnnounce mainte = Singleton<MainteAnnounce>.Instance;
			if (mainte.isMaintenannce(MainteAnnounce.MainteType.Monster))
			{
				commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_173_Title"), mainte.Message, msgTable.getMessage("SystemMsg_OK"));
			}
			else
			{
				Hashtable hash = new Hashtable();
				hash.Add(SummonMonsterEvolutionConfirmation.baseStatusKey_g, baseStatus_);
				hash.Add(SummonMonsterEvolutionConfirmation.nextIdKey_g, monsterId_);
				hash.Add(SummonMonsterLegendEvolConfirmation.costKey_g, cost);
				hash.Add(SummonMonsterLegendEvolConfirmation.rentalKey_g, isRental);

				ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterLegendEvolutionConfirmation"), hash, null
					, delegate (Hashtable returnHash) {
						// A null return does nothing; the stored value must be a bool, since it is
						// cast directly.
						if (returnHash != null && (bool)returnHash[SummonMonsterEvolution.toEvoKey_g])
						{
							// Passes every entry key, items and monsters alike, together with the
							// chosen material copies.
							evolution(baseStatus_, isRental, new List<string>(itemArray.Keys), materialMonsters_);
						};
					});
			}
		});
		costText_.Text = StringUtil.ToSeparatorString(cost);
		// This check runs after the button is configured, so it only colors the cost red and sets
		// NotEnoughCost, a reason canPressButton still treats as pressable.
		if (!player.isSaveGran() || player.WalletGran.Value < cost)
		{
			costText_.Color = Color.red;
			evolReason_ = SummonMonsterLegendPage.CantEvolReason.NotEnoughCost;
		}
	}

	/// <summary>
	/// モンスターステイタス不足メッセージ
	/// </summary>
	/// <returns></returns>
	private string getNotMaterialMonsReasonMsgId(NotEnoughMonsReason reason)
	{
		// None or any other value falls through and returns an empty string.
		string msgId = string.Empty;
		switch (reason)
		{
			case NotEnoughMonsReason.DontHave:
				msgId = "SystemMsg_LegendEvo_NotHaveMaterialMons";
				break;
			case NotEnoughMonsReason.NotAgreeableCondition:
				msgId = "SystemMsg_LegendEvo_NotHaveMaterialMons2";
				break;
			case NotEnoughMonsReason.CantUse:
				msgId = "SystemMsg_LegendEvo_NotHaveMaterialMons3";
				break;
		}
		
		return msgId;
	}

	/// <summary>
	/// モンスターを持った理由から該当するテキストを変更する。
	/// </summary>
	/// <param name="deckType"></param>
	/// <returns></returns>
	private string getIndexkMsgId(DeckType deckType) {
		string msgText = string.Empty;
		switch (deckType) {
			// Guild, main deck and tournament use one shared message; None and anything unlisted
			// use the default.
			case DeckType.Guild:
			case DeckType.Deck:
			case DeckType.Tournament:
				msgText = "SystemMsg_LegendEvo_ContainDeckUnit";
				break;
			case DeckType.MiniRanking:
				msgText = "SystemMsg_LegendEvo_ContainDeckUnit7";
				break;
			case DeckType.GuildReinforce:
			case DeckType.TournamentReinforce:
				msgText = "SystemMsg_LegendEvo_ContainDeckUnit4";
				break;
			case DeckType.Coop:
				msgText = "SystemMsg_LegendEvo_ContainDeckUnit2";
				break;
			case DeckType.Rental:
				msgText = "SystemMsg_LegendEvo_ContainDeckUnit3";
				break;
			case DeckType.Tour:
				msgText = "SystemMsg_LegendEvo_ContainDeckUnit5";
				break;
			case DeckType.DefenseMonster:
				msgText = "SystemMsg_LegendEvo_ContainDeckUnit8";
				break;
			default:
				msgText = "SystemMsg_LegendEvo_ContainDeckUnit6";
				break;
		}
		return msgText;
	}
	
	/// <summary>
	/// ボタン押せるか
	/// </summary>
	private bool canPressButton()
	{
		// NotEnoughCost counts as pressable, so a cost shortfall alone never blocks the material
		// reasons from being set.
		return evolReason_ == SummonMonsterLegendPage.CantEvolReason.None || evolReason_ == SummonMonsterLegendPage.CantEvolReason.NotEnoughCost;
	}

	/// <summary>
	/// モンスターの画像を変更
	/// </summary>
	/// <param name="monsterId">モンスターID</param>
	/// <param name="uvCache">キャッシュ</param>
	/// <param name="sprite">画像を更新する親</param>
	void setMonsterImage(string monsterId, monsterObjectUvCache uvCache, SpriteBase sprite)
	{
		// Monster faces always use the NewScrollMonster sprite type.
		setSpriteImage(uvCache.getMaterial(monsterObject.SpriteType.NewScrollMonster, monsterId), uvCache.getUvCoords(monsterObject.SpriteType.NewScrollMonster, monsterId), sprite);
	}

	/// <summary>
	/// アイテムの画像を変更
	/// </summary>
	/// <param name="itemId">アイテムID</param>
	/// <param name="uvCache">キャッシュ</param>
	/// <param name="sprite">画像を更新する親</param>
	void setItemImage(string itemId, itemObjectUvCache uvCache, SpriteBase sprite)
	{
		setSpriteImage(uvCache.getMaterial(itemId), uvCache.getUvCoords(itemId), sprite);
	}

	/// <summary>
	/// 画像更新
	/// </summary>
	/// <param name="mat">material</param>
	/// <param name="uvRect">UVの座標</param>
	/// <param name="sprite">画像を更新する親</param>
	void setSpriteImage(Material mat, Rect uvRect, SpriteBase sprite)
	{
		// The material is assigned first, because the pixel-to-UV mapping is taken from its
		// texture before the size and UVs are set in pixels.
		sprite.GetComponent<Renderer>().material = mat;
		sprite.SetPixelToUV(mat.mainTexture);
		sprite.SetSize(uvRect.width, uvRect.height);
		sprite.SetUVsFromPixelCoords(uvRect);
	}

	/// <summary>
	/// レベルとユニット表示を切り替える
	/// </summary>
	/// <returns></returns>
	IEnumerator changeLevelUnitText()
	{
		// Alternates between level and unit every changeSec and loops forever until it is stopped
		// by name.
		bool isLevel = true;
		while (true)
		{
			if (isLevel)
			{
				baseMonsterLevelUnitText_.Text = StringUtil.format(levelFormat, baseStatus_.Level);
			}
			else
			{
				baseMonsterLevelUnitText_.Text = StringUtil.format(unitFormat, baseStatus_.Unit);
			}
			yield return new WaitForSeconds(changeSec);
			isLevel = !isLevel;
		}
	}

	/// <summary>
	/// 素材モンスターのLv UNit 探すを表示
	/// </summary>
	/// <returns></returns>
	enum SwitchIndex { defString, levelString, unitString, size }

	/// <summary>
	/// Cycles through the text captured on the first run, the level string and the unit string; the
	/// modulus by size makes textNo go 0, 1, 2, 0.
	/// </summary>
	IEnumerator changeMaterialUnitText(SpriteText text, string levelString, string unitString)
	{
		int textNo = 0;
		string spriteText = text.Text;
		
		while (true)
		{
			switch (textNo)
			{
				case (int)SwitchIndex.defString:
					text.Text = spriteText;
					break;
				case (int)SwitchIndex.levelString:
					text.Text = levelString;
					break;
				case (int)SwitchIndex.unitString:
					text.Text = unitString;
					break;
			}
			yield return new WaitForSeconds(changeSec);
			textNo = ((textNo + 1) % (int)SwitchIndex.size);
		}
	}

	protected override void OnEnable()
	{
		// The named coroutine restarts from the level text, while the stored enumerators resume
		// from where they stopped.
		if (baseStatus_ != null)
		{
			StartCoroutine("changeLevelUnitText");
		}
		if (fadeMaterialStatus_ != null)
		{
			foreach(var changeFunc in fadeMaterialStatus_)
			{
				StartCoroutine(changeFunc);
			}
		}

		base.OnEnable();
	}

	protected override void destroy()
	{
		// Both kinds of coroutine are stopped before the base cleanup runs.
		StopCoroutine("changeLevelUnitText");
		
		if (fadeMaterialStatus_ != null)
		{
			foreach (var changeFunc in fadeMaterialStatus_)
			{
				StopCoroutine(changeFunc);
			}
		}
		base.destroy();
	}
}
