/*
 * Configures the deck editor for mini-ranking decks, which use league costs and the cache's
 * mini-ranking deck list. What it does depends on the BattleRuleData passed to the constructor:
 * when present, its banned monsters are added to the unselectable set, and an active banned-anima
 * rule makes anima choices unselectable as Banned. No cost cap is set here, and when a cap is
 * passed in, the cost check flags any deck over it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DeckEditOption_MiniRanking : DeckEditOption {
	
	/// <summary>
	/// ruleData may be null; the methods below check ruleData_ before using it.
	/// </summary>
	public DeckEditOption_MiniRanking( BattleRuleData ruleData ) : base( ruleData ) {}
	
	//--------------------------------------------------------------------------------------------------
	protected override void set() {
		CanCustomDeck = false ;
		ContainOtherDeck = true ;
		ShowCost = true ;
		ShowCostType = CostType.DispOnly ;
		CostSortIndex = 1 ;
		DeckCount = summonMonsterCache.GetDeckMax( summonMonsterCache.DeckKind.League );
		HeaderMsgId = "HeaderMsg_105" ;
		GuideHtmlId = "Html_Guide68" ;
		// -1 sets no cost cap; isCostOver treats any negative cap as unlimited.
		MaxCost = -1;
		CostOverWindowTitle = "WindowMsg_560_Title" ;
		CostOverWindowBody = "WindowMsg_560_Body" ;
		CostBonusLimit = 0.0f;
		CostBonusRate = 0.0f;
		CanSetAnima = true;
	}
	
	//--------------------------------------------------------------------------------------------------
	public override List<DeckData> getDecks(summonMonsterCache cache) {
		List<LeagueBattleDeckData> decks = cache.MiniRankingDeck;
		return decks.ConvertAll(x => (DeckData)x);
	}
	
	//--------------------------------------------------------------------------------------------------
	public override Dictionary<summonMonsterCache.UnSelectableType, List<int>> getDontSelectMonster(summonMonsterCache cache) {
		Dictionary<summonMonsterCache.UnSelectableType, List<int>> result = new Dictionary<summonMonsterCache.UnSelectableType, List<int>>();
		result.Add(summonMonsterCache.UnSelectableType.Tour, cache.getTourLockdMemberList());
		result.Add(summonMonsterCache.UnSelectableType.DefenceMonster, new List<int> { cache.DefenseMonsterId });
		
		if (ruleData_ != null) {
			// The banned list comes from the rule data and is added only when that data exists, so
			// without it the result has no Banned entry.
			result.Add(summonMonsterCache.UnSelectableType.Banned, ruleData_.getRuleBannedMonsterIdList(cache));
		}
		return result;
	}
	
	//--------------------------------------------------------------------------------------------------
	public override void save(summonMonsterCache cache, System.Action callback, System.Collections.Hashtable hashAnimaDeck) {
		cache.saveMiniRankingDecks(callback, hashAnimaDeck);
	}
	
	//--------------------------------------------------------------------------------------------------
	public override void setDeck(summonMonsterCache cache, int deckIndex, int index, int monsterId) {
		cache.changeMiniRankingDeck(deckIndex, index, monsterId);
	}

	//--------------------------------------------------------------------------------------------------

	public override int getCost(MonsterTableAccessor monsterTable , string monsterId) {
		return monsterTable.getLeagueCost(monsterId);
	}

	//--------------------------------------------------------------------------------------------------
	public override bool isCostOver(summonMonsterCache cache, int maxCost ) {
		// Any negative cap means no limit, a broader test than the == -1 used in the guild
		// options.
		if (maxCost < 0) {
			return false;
		}
		List<LeagueBattleDeckData> deckList = cache.MiniRankingDeck;
		// A null deck list counts as not over rather than throwing.
		if (deckList == null) {
			return false;
		}
		
		// Returns at the first deck over the cap: with a cap of 50 and costs of 40, 60 and 70 it
		// returns true on the second. An empty list gives false.
		foreach (LeagueBattleDeckData deck in deckList) {
			if (deck.GetCost() > maxCost ) {
				return true;
			}
		}
		return false;
	}
	
	//--------------------------------------------------------------------------------------------------

	public override int getSlotCnt (summonMonsterCache cache) {
		return cache.MiniRankingDeckDeckSlotCount;
	}
	
	//--------------------------------------------------------------------------------------------------
	
	public override string getAnimaId(summonMonsterCache cache, int deckId)
	{
		// Indexes the mini-ranking deck list directly, so an out-of-range deckId throws.
		return cache.MiniRankingDeck[deckId].AnimaId;
	}
	
	//--------------------------------------------------------------------------------------------------
	
	public override int getSkillSetId(summonMonsterCache cache, int deckId)
	{
		return cache.MiniRankingDeck[deckId].SkillSetId;
	}
	
	//--------------------------------------------------------------------------------------------------
	
	public override summonMonsterCache.UnSelectableType getAnimaUnselectableType()
	{
		// Selectable unless rule data exists and its banned-anima rule is active, in which case
		// Banned is returned.
		summonMonsterCache.UnSelectableType result = summonMonsterCache.UnSelectableType.Selectable;
		if (ruleData_ != null && ruleData_.isActiveRule(BattleRuleData.RuleType.BannedAnima))
		{
			result = summonMonsterCache.UnSelectableType.Banned;
		}
		return result;
	}
}
