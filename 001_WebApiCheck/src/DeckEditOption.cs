// Base of the deck edit modes: what each deck edit screen shows, allows and saves; each mode fills the settings in set().
using System.Collections;
using System.Collections.Generic;

public abstract class DeckEditOption
{
	/// <summary>How the deck cost is shown: a plain text, or a button that opens the cost window.</summary>
	public enum CostType
	{
		DispOnly,
		InfoButton,
	}

	// Rule data of the battle the decks are for (mini ranking), or null.
	protected BattleRuleData ruleData_;

	public bool CanCustomDeck { get; protected set; }
	public bool ContainOtherDeck { get; protected set; }
	public bool ShowCost { get; protected set; }
	public CostType ShowCostType { get; protected set; }
	public int CostSortIndex { get; protected set; }
	public int DeckCount { get; protected set; }
	public string HeaderMsgId { get; protected set; }
	public string GuideHtmlId { get; protected set; }
	public string CostOverWindowTitle { get; protected set; }
	public string CostOverWindowBody { get; protected set; }
	public int MaxCost { get; protected set; }
	public float CostBonusLimit { get; protected set; }
	public float CostBonusRate { get; protected set; }
	public bool CanSetAnima { get; protected set; }

	protected DeckEditOption()
	{
		this.set();
	}

	protected DeckEditOption(BattleRuleData ruleData)
	{
		this.ruleData_ = ruleData;
		this.set();
	}

	/// <summary>Fills the settings of the mode.</summary>
	protected abstract void set();

	public abstract List<DeckData> getDecks(summonMonsterCache cache);

	public abstract Dictionary<summonMonsterCache.UnSelectableType, List<int>> getDontSelectMonster(summonMonsterCache cache);

	public abstract void save(summonMonsterCache cache, System.Action callback, Hashtable hashAnimaDeck);

	public abstract void setDeck(summonMonsterCache cache, int deckIndex, int index, int monsterId);

	public abstract int getCost(MonsterTableAccessor monsterTable, string monsterId);

	public abstract int getSlotCnt(summonMonsterCache cache);

	public abstract string getAnimaId(summonMonsterCache cache, int deckId);

	public abstract int getSkillSetId(summonMonsterCache cache, int deckId);

	/// <summary>True when the deck is locked; no deck is locked unless the mode says so.</summary>
	public virtual bool isMask(summonMonsterCache cache, int deckId, int battleId)
	{
		return false;
	}

	public virtual string getMaskMessage(int deckId)
	{
		return string.Empty;
	}

	/// <summary>True when a deck costs more than the cap; no cap unless the mode sets one.</summary>
	public virtual bool isCostOver(summonMonsterCache cache, int maxCost)
	{
		return false;
	}

	/// <summary>Colour of the deck number on the monsters in a deck; 0 is no colour.</summary>
	public virtual int getIndexSetInDeckColor(int deckIndex)
	{
		return 0;
	}

	public virtual summonMonsterCache.UnSelectableType getAnimaUnselectableType()
	{
		return summonMonsterCache.UnSelectableType.Selectable;
	}
}
