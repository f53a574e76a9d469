/*
 * Configures the deck editor for guild-tournament decks in the same shape as the guild-battle
 * option, but uses the cache's tournament deck list, tournament reinforcements and tournament
 * defence monster. Costs are BP costs capped by the user's battle point capacity, with no bonus.
 * Decks already used in the given battle are masked with a shared message, and the cost check
 * looks at the first and second tournament decks together. The colour indices of the first two
 * decks differ from the guild-battle ones.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DeckEditOption_GuildTournament : DeckEditOption {
	
	public DeckEditOption_GuildTournament() {}
	
	//--------------------------------------------------------------------------------------------------
	protected override void set() {
		CanCustomDeck = false ;
		ContainOtherDeck = false ;
		ShowCost = true ;
		ShowCostType = CostType.DispOnly ;
		CostSortIndex = 0 ;
		DeckCount = summonMonsterCache.GetDeckMax( summonMonsterCache.DeckKind.Tournament );
		HeaderMsgId = "HeaderMsg_101" ;
		GuideHtmlId = "Html_Guide63" ;
		// Same battle point capacity cap as guild battle, read once when set() runs.
		MaxCost = UserDataHolder.Own.Status.BattlePoint.Capacity;
		CostOverWindowTitle = "WindowMsg_560_Title" ;
		CostOverWindowBody = "WindowMsg_560_Body" ;
		CostBonusLimit = 0.0f;
		CostBonusRate = 0.0f;
		CanSetAnima = true;
	}
	
	//--------------------------------------------------------------------------------------------------
	public override List<DeckData> getDecks(summonMonsterCache cache) {
		List<GuildBattleDeckData> decks = cache.GuildTournamentDeckList;
		return decks.ConvertAll(x => (DeckData)x);
	}
	
	//--------------------------------------------------------------------------------------------------
	public override Dictionary<summonMonsterCache.UnSelectableType, List<int>> getDontSelectMonster(summonMonsterCache cache) {
		Dictionary<summonMonsterCache.UnSelectableType, List<int>> result = new Dictionary<summonMonsterCache.UnSelectableType, List<int>>();
		// Only the tournament defence monster is blocked here, not the normal or guild one.
		result.Add(summonMonsterCache.UnSelectableType.DefenceMonster, new List<int> { cache.GuildTournamentDefenseMonsterId } );
		// Tournament reinforcement IDs are copied out of the dictionary's values into a new list.
		result.Add(summonMonsterCache.UnSelectableType.GuildTournamentReinforcement, new List<int>(cache.GuildTournamentReinforcements.Values));
		result.Add(summonMonsterCache.UnSelectableType.Tour, cache.getTourLockdMemberList());
		return result;
	}
	
	//--------------------------------------------------------------------------------------------------
	public override void save(summonMonsterCache cache, System.Action callback, System.Collections.Hashtable hashAnimaDeck) {
		cache.saveGuildTournamentDeck(callback, hashAnimaDeck);
	}
	
	//--------------------------------------------------------------------------------------------------
	public override void setDeck(summonMonsterCache cache, int deckIndex, int index, int monsterId) {
		cache.changeGuildTournamentDeck(deckIndex, index, monsterId);
	}

	//--------------------------------------------------------------------------------------------------
	public override bool isMask(summonMonsterCache cache, int deckId, int battleId ) {
		// Index 0 checks the first tournament deck, and any other index checks the second.
		if (deckId == 0) {
			return cache.GuildTournamentFirstDeck.IsUsedDeck(battleId);
		} else {
			return cache.GuildTournamentSecondDeck.IsUsedDeck(battleId);
		}
	}
	
	//--------------------------------------------------------------------------------------------------
	public override string getMaskMessage(int deckId) {
		// The message ignores deckId, so every masked deck shows the same text.
		return Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_UsedDeck");
	}

	//--------------------------------------------------------------------------------------------------
	public override int getCost(MonsterTableAccessor monsterTable , string monsterId) {
		return monsterTable.getBpCost(monsterId);
	}

	//--------------------------------------------------------------------------------------------------

	public override bool isCostOver(summonMonsterCache cache, int maxCost ) {
		// -1 turns the cap off; other values are compared as given.
		if (maxCost == -1) {
			return false;
		}
		// True if either deck's cost is over the cap; a cost equal to the cap is still allowed.
		return cache.GuildTournamentFirstDeck.GetCost() > maxCost 
			|| cache.GuildTournamentSecondDeck.GetCost() > maxCost;
	}

	//--------------------------------------------------------------------------------------------------
	public override int getIndexSetInDeckColor(int deckIndex) {
		// The first two decks take colour indices 3 and 4; other indices get +1, so 5 gives 6.
		if( deckIndex == 0 || deckIndex == 1 ){
			return deckIndex + 3;
		}
		return deckIndex + 1;
	}
	
	//--------------------------------------------------------------------------------------------------

	public override int getSlotCnt (summonMonsterCache cache) {
		return cache.GuildTournamentDeckSlotCount;
	}
	
	//--------------------------------------------------------------------------------------------------
	
	public override string getAnimaId(summonMonsterCache cache, int deckId)
	{
		// Indexes the tournament deck list directly, so an out-of-range deckId throws.
		return cache.GuildTournamentDeckList[deckId].AnimaId;
	}
	
	//--------------------------------------------------------------------------------------------------
	
	public override int getSkillSetId(summonMonsterCache cache, int deckId)
	{
		return cache.GuildTournamentDeckList[deckId].SkillSetId;
	}
}
