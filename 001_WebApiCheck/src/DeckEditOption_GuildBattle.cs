/*
 * Configures the deck editor for guild-battle decks: decks are fixed, and costs are read as BP
 * costs, capped by the user's battle point capacity and given no bonus. Edits and saves go to the
 * cache's guild deck methods. A deck is masked once the cache reports it used for the given
 * battle, and the cost check fails if either of the two guild decks is over the cap. The defence
 * monster, guild reinforcements and tour-locked members are returned as unselectable.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DeckEditOption_GuildBattle : DeckEditOption {
	
	public DeckEditOption_GuildBattle() {}
	
	//--------------------------------------------------------------------------------------------------
	protected override void set() {
		CanCustomDeck = false ;
		ContainOtherDeck = false ;
		ShowCost = true ;
		ShowCostType = CostType.DispOnly ;
		CostSortIndex = 0 ;
		DeckCount = summonMonsterCache.GetDeckMax( summonMonsterCache.DeckKind.Guild ) ;
		HeaderMsgId = "HeaderMsg_084" ;
		GuideHtmlId = "Html_Guide45" ;
		// The cap is the battle point capacity read when set() runs, so later capacity changes are
		// not seen until set() runs again.
		MaxCost = UserDataHolder.Own.Status.BattlePoint.Capacity;
		CostOverWindowTitle = "WindowMsg_560_Title" ;
		CostOverWindowBody = "WindowMsg_560_Body" ;
		CostBonusLimit = 0.0f;
		CostBonusRate = 0.0f;
		CanSetAnima = true;
	}
	
	//--------------------------------------------------------------------------------------------------
	public override List<DeckData> getDecks(summonMonsterCache cache) {
		List<GuildBattleDeckData> decks = cache.GuildDeckList;
		return decks.ConvertAll(x => (DeckData)x);
	}
	
	//--------------------------------------------------------------------------------------------------
	public override Dictionary<summonMonsterCache.UnSelectableType, List<int>> getDontSelectMonster(summonMonsterCache cache) {
		Dictionary<summonMonsterCache.UnSelectableType, List<int>> result = new Dictionary<summonMonsterCache.UnSelectableType, List<int>>();
		result.Add(summonMonsterCache.UnSelectableType.DefenceMonster, new List<int> { cache.GuildDefenseMonsterId });
		// Copies the reinforcement dictionary's values into a new list, so the result holds only
		// monster IDs and not the keys.
		result.Add(summonMonsterCache.UnSelectableType.GuildReinforcement, new List<int>(cache.GuildBattleReinforcements.Values));
		result.Add(summonMonsterCache.UnSelectableType.Tour, cache.getTourLockdMemberList());
		return result;
	}
	
	//--------------------------------------------------------------------------------------------------
	public override void save(summonMonsterCache cache, System.Action callback, System.Collections.Hashtable hashAnimaDeck) {
		cache.saveGuildBattleDeck(callback, hashAnimaDeck);
	}
	
	//--------------------------------------------------------------------------------------------------
	public override void setDeck(summonMonsterCache cache, int deckIndex, int index, int monsterId) {
		cache.changeGuildBattleDeck(deckIndex, index, monsterId);
	}

	//--------------------------------------------------------------------------------------------------
	public override bool isMask(summonMonsterCache cache, int deckId, int battleId ) {
		// Only deck 0 maps to the first guild deck; every other index, not just 1, is checked
		// against the second deck.
		if( deckId == 0 ){
			return cache.GuildBattleFirstDeck.IsUsedDeck( battleId );
		}
		else {
			return cache.GuildBattleSecondDeck.IsUsedDeck( battleId );
		}
	}
	
	//--------------------------------------------------------------------------------------------------
	public override string getMaskMessage(int deckId) {
		return Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_UsedDeck");
	}

	//--------------------------------------------------------------------------------------------------
	public override int getCost(MonsterTableAccessor monsterTable , string monsterId) {
		return monsterTable.getBpCost(monsterId);
	}

	//--------------------------------------------------------------------------------------------------
	public override bool isCostOver(summonMonsterCache cache, int maxCost ) {
		// -1 means no cap, so nothing counts as over; any other value, including other negatives,
		// is compared directly.
		if (maxCost == -1) {
			return false;
		}
		// Either deck being over the cap is enough: with a cap of 100 and costs of 90 and 110 the
		// result is true.
		return cache.GuildBattleFirstDeck.GetCost() > maxCost 
			|| cache.GuildBattleSecondDeck.GetCost() > maxCost;
	}

	//--------------------------------------------------------------------------------------------------
	public override int getIndexSetInDeckColor(int deckIndex) {
		// Shifts the zero-based deck index up by one, so deck 0 uses colour index 1.
		return deckIndex + 1;
	}
	
	//--------------------------------------------------------------------------------------------------
	
	public override int getSlotCnt (summonMonsterCache cache) {
		return cache.GuildDeckSlotCount;
	}
	
	//--------------------------------------------------------------------------------------------------
	
	public override string getAnimaId(summonMonsterCache cache, int deckId)
	{
		// Indexes the guild deck list directly, so an out-of-range deckId throws.
		return cache.GuildDeckList[deckId].AnimaId;
	}
	
	//--------------------------------------------------------------------------------------------------
	
	public override int getSkillSetId(summonMonsterCache cache, int deckId)
	{
		return cache.GuildDeckList[deckId].SkillSetId;
	}
}
