// The rules (regulations) of a league battle, read from the league detail reply's "rule": each key names a rule type, its value is the rule's number (a rarity, a factor, seconds, a cost limit; true for the on/off bans) or, for banned monsters and rarities, their list. The message ids and icon names follow the rule type's name.
using System;
using System.Collections;
using System.Collections.Generic;

public class BattleRuleData
{
	public enum RuleType
	{
		BannedAnima,
		BannedRare,
		CostFactor,
		TimeBonus,
		CostBonus,
		BannedRental,
		BannedChara,
	}

	// One icon of the rule row: a rule type and the value it shows (a banned rarity, a factor, ...).
	public class RuleIconData
	{
		public RuleIconData(RuleType type, int value)
		{
			Type = type;
			Value = value;
		}

		public RuleType Type { get; private set; }

		public int Value { get; private set; }

		public string getIconName()
		{
			return "icon_rule_" + Type.ToString();
		}
	}

	private readonly Dictionary<RuleType, int> values_ = new Dictionary<RuleType, int>();
	private readonly List<int> bannedRares_ = new List<int>();
	private readonly List<string> bannedMonsterIds_ = new List<string>();

	public void loadRuleFromHash(Hashtable hash)
	{
		values_.Clear();
		bannedRares_.Clear();
		bannedMonsterIds_.Clear();
		if (hash == null)
		{
			return;
		}
		foreach (RuleType type in Enum.GetValues(typeof(RuleType)))
		{
			object value = hash[type.ToString()];
			if (value == null)
			{
				continue;
			}
			IList list = value as IList;
			if (type == RuleType.BannedChara && list != null)
			{
				foreach (object id in list)
				{
					bannedMonsterIds_.Add(Convert.ToString(id));
				}
			}
			else if (type == RuleType.BannedRare && list != null)
			{
				foreach (object rare in list)
				{
					bannedRares_.Add(Convert.ToInt32(rare));
				}
			}
			else if (value is bool)
			{
				if ((bool)value)
				{
					values_[type] = 1;
				}
			}
			else
			{
				values_[type] = Convert.ToInt32(value);
			}
		}
	}

	public bool isEmptyRule()
	{
		return values_.Count == 0 && bannedRares_.Count == 0 && bannedMonsterIds_.Count == 0;
	}

	public bool isActiveRule(RuleType type)
	{
		switch (type)
		{
		case RuleType.BannedRare: return bannedRares_.Count > 0;
		case RuleType.BannedChara: return bannedMonsterIds_.Count > 0;
		default: return values_.ContainsKey(type);
		}
	}

	// One icon per banned rarity, one per other rule; the cost bonus shows only for a deck within its cost limit.
	public List<RuleIconData> getRuleIconDataList(int deckCost)
	{
		List<RuleIconData> icons = new List<RuleIconData>();
		foreach (RuleType type in Enum.GetValues(typeof(RuleType)))
		{
			if (!isActiveRule(type))
			{
				continue;
			}
			switch (type)
			{
			case RuleType.BannedRare:
				foreach (int rare in bannedRares_)
				{
					icons.Add(new RuleIconData(type, rare));
				}
				break;
			case RuleType.BannedChara:
				icons.Add(new RuleIconData(type, bannedMonsterIds_.Count));
				break;
			case RuleType.CostBonus:
				if (deckCost <= values_[type])
				{
					icons.Add(new RuleIconData(type, values_[type]));
				}
				break;
			default:
				icons.Add(new RuleIconData(type, values_[type]));
				break;
			}
		}
		return icons;
	}

	public string getRuleTitleMsg(RuleIconData iconData)
	{
		return Singleton<MessageTableAccessor>.Instance.getMessage("MiniRankingMsg_Rule" + iconData.Type + "_Title");
	}

	// The body message with the icon's value in place of {0}.
	public string getRuleBodyMsg(RuleIconData iconData)
	{
		string format = Singleton<MessageTableAccessor>.Instance.getMessage("MiniRankingMsg_Rule" + iconData.Type + "_Body");
		return StringUtil.format(format, iconData.Value);
	}

	public List<string> getMonsterIds()
	{
		return new List<string>(bannedMonsterIds_);
	}

	// The player's monsters (user monster ids) that the banned monster and rarity rules keep out of the deck.
	public List<int> getRuleBannedMonsterIdList(summonMonsterCache cache)
	{
		List<int> ids = new List<int>();
		foreach (summonMonsterStatus status in cache.MonstersList)
		{
			if (bannedMonsterIds_.Contains(status.MonsterId) || bannedRares_.Contains(status.Rare))
			{
				ids.Add(status.Id);
			}
		}
		return ids;
	}
}
