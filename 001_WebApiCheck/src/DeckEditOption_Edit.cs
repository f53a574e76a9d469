/*
 * Configures the deck editor for normal decks. set() fills the base option fields, taking a PvP
 * cost cap and cost bonus values from the nest-grade table for the user's nest grade, and works
 * out how many decks the user's level unlocks. isMask and getMaskMessage then use that count and
 * the deck-count table to lock the higher decks and show the level each one needs. Reads and edits
 * go to summonMonsterCache's normal deck list, and saving is handed to the cache together with a
 * completion callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DeckEditOption_Edit : DeckEditOption {

	/// <summary>
	/// Number of unlocked decks; deck indices at or above it are masked. It is set only in set(),
	/// from the first deck-count key whose level maximum reaches the user's level.
	/// </summary>
	private int canUseDeckCount ;

	User_deck_countTableAccessor deckCountTable_ ;
	string format_ ;

	public DeckEditOption_Edit() {}
	
	//--------------------------------------------------------------------------------------------------
	protected override void set() {
		CanCustomDeck = true ;
		ContainOtherDeck = true ;
		ShowCost = true ;
		ShowCostType = CostType.InfoButton ;
		CostSortIndex = 0 ;
		DeckCount = summonMonsterCache.GetDeckMax( summonMonsterCache.DeckKind.Normal ) ;
		HeaderMsgId = "HeaderMsg_002" ;
		GuideHtmlId = "Html_Guide08" ;
		CostOverWindowTitle = "WindowMsg_606_Title" ;
		CostOverWindowBody = "WindowMsg_606_Body" ;

		deckCountTable_ = Singleton<User_deck_countTableAccessor>.Instance ;
		
		int userLevel = UserDataHolder.Own.Status.Level;
		
		List<string> keys = new List<string>(deckCountTable_.Keys);
		
		// Keys are sorted as numbers, not as strings, so "10" comes after "9"; every key must
		// parse as an int or int.Parse throws.
		keys.Sort((x, y) => int.Parse(x) - int.Parse(y));
		
		// Each key is a deck count and getMax is its upper level, and the first key with a maximum
		// at or above the user's level wins. Example: keys 1, 2 and 3 with maxima 10, 20 and 30
		// and a level of 15 give 2 unlocked decks.
		for (int i = 0;i < keys.Count;i++) {
			int needLevel = (int)deckCountTable_.getMax(keys[i]);
			if (userLevel <= needLevel) {
				canUseDeckCount = int.Parse(keys[i]);
				break;
			}
		}
		
		format_ = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_DeckReleaseLevel");
		
		Nest_building_gradeTableAccessor nestgradeTable = Singleton<Nest_building_gradeTableAccessor>.Instance;
		// "D2" pads the grade to two digits, so grade 5 gives "nest_max_grade_05".
		String nextNestGradeKey = "nest_max_grade_" + UserDataHolder.Own.HomeMap.NestGrade.ToString("D2");
		MaxCost = (int)nestgradeTable.getPvp_cost(nextNestGradeKey);
		CostBonusLimit = nestgradeTable.getCost_bonus_limit(nextNestGradeKey);
		CostBonusRate = nestgradeTable.getCost_bonus_rate(nextNestGradeKey);

		CanSetAnima = true;
	}
	
	//--------------------------------------------------------------------------------------------------
	public override List<DeckData> getDecks(summonMonsterCache cache) {
		List<NormalDeckData> decks = cache.DeckList;
		return decks.ConvertAll(x => (DeckData)x);
	}
	
	//--------------------------------------------------------------------------------------------------
	public override Dictionary<summonMonsterCache.UnSelectableType, List<int>> getDontSelectMonster(summonMonsterCache cache)
	{
		Dictionary<summonMonsterCache.UnSelectableType, List<int>> result = new Dictionary<summonMonsterCache.UnSelectableType, List<int>>();
		result.Add(summonMonsterCache.UnSelectableType.Tour, cache.getTourLockdMemberList());
		result.Add(summonMonsterCache.UnSelectableType.DefenceMonster, new List<int> { cache.DefenseMonsterId });
		return result;
	}
	
	//--------------------------------------------------------------------------------------------------
	public override void save(summonMonsterCache cache, System.Action callback, System.Collections.Hashtable hashAnimaDeck) {
		cache.saveDeckData(callback, hashAnimaDeck);
	}
	
	//--------------------------------------------------------------------------------------------------
	public override void setDeck(summonMonsterCache cache, int deckIndex, int index, int monsterId) {
		cache.setDeck(deckIndex, index, monsterId);
	}

	//----------------------------------------------------------------
	//--------------------------------------------------------------------------------------------------

	public override bool isMask (summonMonsterCache cahce, int deckId, int battleId) {
		// cache and battleId are ignored; with 2 unlocked decks, indices 2 and up are masked.
		return deckId >= canUseDeckCount;
	}

	//--------------------------------------------------------------------------------------------------

	public override string getMaskMessage (int deckId) {
		// Deck indices are zero-based while table keys are deck counts, hence deckId + 1: masked
		// index 2 shows the minimum level of key "3".
		return StringUtil.format(format_, deckCountTable_.getMin((deckId + 1).ToString()));
	}

	//--------------------------------------------------------------------------------------------------

	public override int getCost(MonsterTableAccessor monsterTable , string monsterId) {
		return monsterTable.getPvpCost(monsterId);
	}

	//--------------------------------------------------------------------------------------------------

	public override int getSlotCnt (summonMonsterCache cache) {
		return cache.DeckSlotCount;
	}
	
	//--------------------------------------------------------------------------------------------------
	
	public override string getAnimaId(summonMonsterCache cache, int deckId)
	{
		// Indexes the normal deck list directly, so an out-of-range deckId throws.
		return cache.DeckList[deckId].AnimaId;
	}
	
	//--------------------------------------------------------------------------------------------------
	
	public override int getSkillSetId(summonMonsterCache cache, int deckId)
	{
		return cache.DeckList[deckId].SkillSetId;
	}
}
