// Power-up prediction of a monster: the confirmation's hash keys and the Mana / Gran cost and unit-increase rules.
using System.Collections.Generic;

public class SummonMonsterPowerupPredictionView
{
	// Keys of the confirmation's init hash (base status, material list, slot count) and of its result (Mana cost).
	public static readonly string baseStatusKey_g = "baseStatus";
	public static readonly string fablicsKey_g = "fablics";
	public static readonly string maxCountKey_g = "maxCount";
	public static readonly string costKey_g = "cost";

	/// <summary>
	/// Mana cost: the materials' material points times the base's Mana rate (per 1000) at its level,
	/// truncated. For example 300 + 200 points at rate 1500 give 750.
	/// </summary>
	public static int calcCost(summonMonsterStatus baseStatus, List<summonMonsterStatus> fablics)
	{
		double points = 0.0;
		foreach (summonMonsterStatus fablic in fablics)
		{
			points += fablic.MaterialPoint;
		}
		return (int)(points * baseStatus.ManaRate1000 / 1000.0);
	}

	/// <summary>
	/// Gran cost of one level up: the granCost of the base's level row (growth type + "_" + three-digit level).
	/// </summary>
	public static int calcGranCost(summonMonsterStatus baseStatus)
	{
		string key = baseStatus.GrowUpType + "_" + baseStatus.Level.ToString("D3");
		return (int)Singleton<Monster_levelupTableAccessor>.Instance.getGranCost(key);
	}

	/// <summary>
	/// True when the material is one of the base's unit materials and the base is still below MaxUnit,
	/// so feeding it adds stock even at max level.
	/// </summary>
	public static bool canIncrease(summonMonsterStatus baseStatus, summonMonsterStatus material)
	{
		if (baseStatus.Unit >= baseStatus.MaxUnit)
		{
			return false;
		}
		ParameterTable.Array unitMaterialIds = MonsterTableAccessor.Instance.getUnitMaterials(baseStatus.MonsterId);
		for (int i = 0; i < unitMaterialIds.Count; ++i)
		{
			if (unitMaterialIds[i].ToString() == material.MonsterId)
			{
				return true;
			}
		}
		return false;
	}
}
