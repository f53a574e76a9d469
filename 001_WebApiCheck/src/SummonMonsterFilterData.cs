/*
 * Holds a monster list filter as four separate bit sets (element, pot, rarity and level stage) and
 * checks whether a given monster value passes each one. The Set methods switch single bits with
 * XOR or clear a whole category with NonSet. IsStandingBit and the IsSelectedAll methods report
 * the stored state back to the menu. The IsContain methods test a monster's element, id, rarity
 * number or level against that state. In every category both All and NonSet mean no restriction,
 * and IsNonFilter checks this for all four categories.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SummonMonsterFilterData
{
	[Flags]
	public enum Level
	{
		NonSet = 0x0,
		Min = 0x1,
		Mid = 0x2,
		Max = 0x4,
		All = 0x7
	}

	[Flags]
	public enum Pot
	{
		NonSet = 0x0,
		ExcludePot = 0x1,
		OnlyPot = 0x2,
		All = 0x3
	}

	[Flags]
	public enum Ailement
	{
		NonSet = 0x0,
		None = 0x1,
		Fire = 0x2,
		Water = 0x4,
		Wind = 0x8,
		All = 0xF
	}

	[Flags]
	public enum Rare
	{
		NonSet = 0x0,
		N = 0x1,
		R = 0x2,
		SR = 0x4,
		SSR = 0x8,
		LE = 0x10,
		All = 0x1F
	}

	private Ailement ailement;

	private Pot pot;

	private Rare rare;

	private Level level;

	/// <summary>
	/// Lazily built lookup of the monster ids that IsContainPot treats as pot monsters. It is
	/// static, so all instances share it.
	/// </summary>
	private static Dictionary<string, int> fie;

	public SummonMonsterFilterData()
	{
	}

	public void SetAilement(Ailement ailementType)
	{
		if (ailementType == Ailement.NonSet)
		{
			ailement = Ailement.NonSet;
		}
		else
		{
			// XOR switches the given bits: with Fire|Water (6) stored, passing Fire leaves Water
			// (4), and passing Fire again restores 6.
			ailement ^= ailementType;
		}
	}

	public bool IsStandingBit(Ailement type)
	{
		// True only when every bit of type is stored. For NonSet (0) this is always true.
		return (type & ailement) == type;
	}

	public bool IsSelectedAllAilement()
	{
		return ailement == Ailement.All || ailement == Ailement.NonSet;
	}

	public bool IsContainAilement(DamageParameter.ElementTypes type)
	{
		// Only the first entry of the element types is checked, and any element outside the four
		// listed ones fails.
		switch (type[0])
		{
		case DamageParameter.ElementType.None:
			return (ailement & Ailement.None) == Ailement.None;
		case DamageParameter.ElementType.Fire:
			return (ailement & Ailement.Fire) == Ailement.Fire;
		case DamageParameter.ElementType.Water:
			return (ailement & Ailement.Water) == Ailement.Water;
		case DamageParameter.ElementType.Wind:
			return (ailement & Ailement.Wind) == Ailement.Wind;
		default:
			return false;
		}
	}

	public void SetPot(Pot potType)
	{
		if (potType == Pot.NonSet)
		{
			pot = Pot.NonSet;
		}
		else
		{
			pot ^= potType;
		}
	}

	public bool IsStandingBit(Pot type)
	{
		return (type & pot) == type;
	}

	public bool IsSelectedAllPot()
	{
		return pot == Pot.All || pot == Pot.NonSet;
	}

	public bool IsContainPot(string monsterId)
	{
		string key = monsterId;
		if (key != null)
		{
			// The table is built on the first call that has an id. A null monsterId skips it and
			// goes straight to the ExcludePot test.
			if (fie == null)
			{
				Dictionary<string, int> dictionary = new Dictionary<string, int>(7);
				dictionary.Add("chr1_139", 0);
				dictionary.Add("chr1_140", 0);
				dictionary.Add("chr1_141", 0);
				dictionary.Add("chr1_142", 0);
				dictionary.Add("chr1_143", 0);
				dictionary.Add("chr1_144", 0);
				dictionary.Add("chr1_145", 0);
				fie = dictionary;
			}
			int value;
			// Ids in the table pass only when OnlyPot is stored, and every other id passes only
			// when ExcludePot is stored. So with pot at NonSet, this method returns false for
			// every id.
			if (fie.TryGetValue(key, out value) && value == 0)
			{
				return (pot & Pot.OnlyPot) == Pot.OnlyPot;
			}
		}
		return (pot & Pot.ExcludePot) == Pot.ExcludePot;
	}

	public void SetRare(Rare rareType)
	{
		if (rareType == Rare.NonSet)
		{
			rare = Rare.NonSet;
		}
		else
		{
			rare ^= rareType;
		}
	}

	public bool IsStandingBit(Rare type)
	{
		return (type & rare) == type;
	}

	public bool IsSelectedAllRare()
	{
		return rare == Rare.All || rare == Rare.NonSet;
	}

	public bool IsContainRare(int rareInt)
	{
		int rareIndex = rareInt;
		// Rarity numbers 1 to 5 map in order to N, R, SR, SSR and LE, and any other number fails.
		switch (rareIndex)
		{
		case 1:
			return (rare & Rare.N) == Rare.N;
		case 2:
			return (rare & Rare.R) == Rare.R;
		case 3:
			return (rare & Rare.SR) == Rare.SR;
		case 4:
			return (rare & Rare.SSR) == Rare.SSR;
		case 5:
			return (rare & Rare.LE) == Rare.LE;
		default:
			return false;
		}
	}

	public void SetLevel(Level levelType)
	{
		if (levelType == Level.NonSet)
		{
			level = Level.NonSet;
		}
		else
		{
			level ^= levelType;
		}
	}

	public bool IsStandingBit(Level type)
	{
		return (type & level) == type;
	}

	public bool IsSelectedAllLevel()
	{
		return level == Level.All || level == Level.NonSet;
	}

	public bool IsContainLevel(int curLevel, int maxLevel)
	{
		// Level 1 is checked first, so a monster whose maximum level is 1 counts as Min, not Max.
		// For example, level 5 of 10 falls through to Mid.
		if (curLevel == 1)
		{
			return (level & Level.Min) == Level.Min;
		}
		if (curLevel == maxLevel)
		{
			return (level & Level.Max) == Level.Max;
		}
		return (level & Level.Mid) == Level.Mid;
	}

	public void Reset()
	{
		rare = Rare.NonSet;
		level = Level.NonSet;
		ailement = Ailement.NonSet;
		pot = Pot.NonSet;
	}

	public bool IsNonFilter()
	{
		// Gives the same result as all four IsSelectedAll methods returning true.
		if (ailement == Ailement.All || ailement == Ailement.NonSet)
		{
			if (pot == Pot.All || pot == Pot.NonSet)
			{
				if (rare == Rare.All || rare == Rare.NonSet)
				{
					if (level == Level.All || level == Level.NonSet)
					{
						return true;
					}
				}
			}
		}
		return false;
	}
}
