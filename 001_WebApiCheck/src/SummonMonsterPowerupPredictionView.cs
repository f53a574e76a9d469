// The power-up confirmation ("summonMonsterPowerupConfirmation"): the base monster now and as the materials would make
// it (their material points as experience, a unit for each of its unit materials), the materials set of the slots and
// the Mana cost. Confirming closes it with the cost (buying the Mana that is short first); backing out closes it with
// null. Also holds the cost and unit-increase rules the power-up screen shows.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SummonMonsterPowerupPredictionView : HudScenePrefab
{
	// Keys of the confirmation's init hash (base status, material list, slot count) and of its result (Mana cost).
	public static readonly string baseStatusKey_g = "baseStatus";
	public static readonly string fablicsKey_g = "fablics";
	public static readonly string maxCountKey_g = "maxCount";
	public static readonly string costKey_g = "cost";

	[SerializeField]
	private summonMonsterStatusView baseStatus_;

	[SerializeField]
	private summonMonsterStatusView nextStatus_;

	[SerializeField]
	private SpriteText fablicCountText_;

	[SerializeField]
	private SpriteText costText_;

	[SerializeField]
	private UIButton yesBtn_;

	[SerializeField]
	private UIButton noBtn_;

	private int cost_;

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

	/// <summary>
	/// The base as the materials would make it: the level its experience plus their material points reaches on its level
	/// rows (up to its highest), a unit more for each unit material (up to MaxUnit).
	/// </summary>
	public static summonMonsterStatus predict(summonMonsterStatus baseStatus, List<summonMonsterStatus> fablics)
	{
		Monster_levelupTableAccessor levelup = Singleton<Monster_levelupTableAccessor>.Instance;
		int exp = baseStatus.Exp;
		int units = baseStatus.Unit;
		foreach (summonMonsterStatus fablic in fablics)
		{
			exp += (int)fablic.MaterialPoint;
			if (canIncrease(baseStatus, fablic) && units < baseStatus.MaxUnit)
			{
				units++;
			}
		}
		int level = baseStatus.Level;
		while (level < baseStatus.MaxLevel && exp >= (int)levelup.getTotal_exp(baseStatus.GrowUpType + "_" + (level + 1).ToString("D3")))
		{
			level++;
		}
		summonMonsterStatus next = new summonMonsterStatus();
		next.setupInitMonster(baseStatus.Id, baseStatus.MonsterId, baseStatus.Skills);
		next.setParameterByLevel(level);
		next.Unit = units;
		return next;
	}

	/// <summary>
	/// initHash holds the base status, the materials (a list of statuses) and the number of material slots.
	/// </summary>
	protected override IEnumerator onStart(Hashtable initHash)
	{
		summonMonsterStatus baseStatus = (summonMonsterStatus)initHash[baseStatusKey_g];
		List<summonMonsterStatus> fablics = (List<summonMonsterStatus>)initHash[fablicsKey_g];
		int maxCount = (int)initHash[maxCountKey_g];
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		baseStatus_.setStatus(baseStatus);
		nextStatus_.setStatus(predict(baseStatus, fablics));
		fablicCountText_.Text = StringUtil.format("{0}/{1}", fablics.Count, maxCount);
		cost_ = calcCost(baseStatus, fablics);
		costText_.Text = StringUtil.ToSeparatorString(cost_);
		// Red when the Mana held is short of the cost (the rest is bought on confirming).
		costText_.Color = cost_ > UserDataHolder.Own.Status.WalletMana.Value ? Color.red : Color.white;
		yesBtn_.Text = msgTable.getMessage("SystemMsg_PowerUp");
		noBtn_.Text = msgTable.getMessage("SystemMsg_Cancel");
		yesBtn_.SetValueChangedDelegate(obj => toPowerup());
		noBtn_.SetValueChangedDelegate(obj =>
		{
			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
			toBack();
		});
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);
		yield return null;
	}

	protected override IEnumerator onClose()
	{
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		yield return null;
	}

	private void toBack()
	{
		// Ignores repeat presses while another scene is in front or this one is already closing.
		if (!IsFowardScene || isDeleting)
		{
			return;
		}
		onDelete(null);
	}

	/// <summary>
	/// Closes with the cost; the Mana that is short is bought first, and a cancelled purchase keeps the screen open.
	/// </summary>
	private void toPowerup()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_002");
		Hashtable result = new Hashtable
		{
			{
				costKey_g,
				cost_
			}
		};
		int emptyCost = cost_ - UserDataHolder.Own.Status.WalletMana.Value;
		if (emptyCost >= 1)
		{
			StartCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(DataModel.MoneyType.Mana, emptyCost, true, delegate(bool complete)
			{
				if (complete)
				{
					onDelete(result);
				}
			}, false));
		}
		else
		{
			onDelete(result);
		}
	}
}
