/*
 * Moves stored resource out of a building's tank into the battle totals, and plays a particle and
 * a random sound when it does. The constructor uses the six-way Type to choose which battle add
 * method receives the amount and which effect and sound names to use. play and playRemainAll then
 * share those fields and the effect timestamp. play drains only the part of the tank above the
 * level that the building's remaining hit points allow, while playRemainAll empties the tank.
 * clear drops these choices, and nothing sets them again except the constructor.
 */
using System;

public class PoliticBuildingGainResourceEjector
{
	public enum Type
	{
		GoldTank,
		GoldMaker,
		ManaTank,
		ManaMaker,
		GranTank,
		GranMaker
	}

	private static readonly string manaGainParticleName_g = "eff_particle_0019.bin";

	private static readonly string goldGainParticleName_g = "eff_particle_0020.bin";

	private static readonly string granGainParticleName_g = "eff_particle_0230.bin";

	private static readonly string manaGainSeIdName_g = "nt_bat_009_{0:D2}";

	private static readonly string goldGainSeIdName_g = "nt_bat_008_{0:D2}";

	private static readonly string granGainSeIdName_g = "nt_bat_009_{0:D2}";

	private const int gainResourceSeCount_g = 3;

	private const float gainResourceEffectInterval_g = 0.3f;

	private Action<string, int> gainResourceCallback_;

	private string gainResourceParticleName_;

	private string gainResourceSeName_;

	private float gainResourceEffectLastTime_;

	private PoliticBuilding building_;

	public PoliticBuildingGainResourceEjector(PoliticBuilding building, Type type)
	{
		setup(building, type);
	}

	private void setup(PoliticBuilding building, Type type)
	{
		// clear first resets the effect timestamp to zero, so the first gain plays its effect once
		// game time passes 0.3 seconds.
		clear();
		building_ = building;
		PoliticMap politicMap = ServiceLocator<PoliticMap>.Instance;
		switch (type)
		{
		case Type.GoldTank:
			gainResourceCallback_ = politicMap.Battle.addGoldTankResource;
			gainResourceParticleName_ = goldGainParticleName_g;
			gainResourceSeName_ = goldGainSeIdName_g;
			break;
		case Type.GoldMaker:
			gainResourceCallback_ = politicMap.Battle.addGoldMakerResource;
			gainResourceParticleName_ = goldGainParticleName_g;
			gainResourceSeName_ = goldGainSeIdName_g;
			break;
		case Type.ManaTank:
			gainResourceCallback_ = politicMap.Battle.addManaTankResource;
			gainResourceParticleName_ = manaGainParticleName_g;
			gainResourceSeName_ = manaGainSeIdName_g;
			break;
		case Type.ManaMaker:
			gainResourceCallback_ = politicMap.Battle.addManaMakerResource;
			gainResourceParticleName_ = manaGainParticleName_g;
			gainResourceSeName_ = manaGainSeIdName_g;
			break;
		case Type.GranTank:
			gainResourceCallback_ = politicMap.Battle.addGranTankResource;
			gainResourceParticleName_ = granGainParticleName_g;
			gainResourceSeName_ = granGainSeIdName_g;
			break;
		case Type.GranMaker:
			gainResourceCallback_ = politicMap.Battle.addGranMakerResource;
			gainResourceParticleName_ = granGainParticleName_g;
			gainResourceSeName_ = granGainSeIdName_g;
			break;
		}
	}

	public void play()
	{
		PoliticBuildingTankInterface tankInterface = building_.TankInterface;
		if (tankInterface == null)
		{
			return;
		}
		// This is the tank level that matches the building's share of health. For ValueMax 1000,
		// HpL 600 and a base hit point of 1000 it gives 600; with Value at 800, the gain below is
		// 200 and the tank drops to 600.
		ulong targetStock = (ulong)(tankInterface.ValueMax * building_.HpL) / (ulong)building_.DamageParameter.base_.hitPointL_;
		int gainAmount = (int)targetStock;
		gainAmount = tankInterface.Value - gainAmount;
		// When the tank is already at or below that level, nothing is ejected; this method never
		// refills the tank.
		if (0 < gainAmount)
		{
			tankInterface.Value -= gainAmount;
			gainResourceCallback_(building_.UserBuildingId, gainAmount);
			float sinceLastGain = UnityEngine.Time.time - gainResourceEffectLastTime_;
			if (gainResourceEffectInterval_g < sinceLastGain)
			{
				ParticlePlayer particlePlayer = ServiceLocator<PoliticMap>.Instance.ParticlePlayer;
				particlePlayer.play(gainResourceParticleName_, building_.Position, UnityEngine.Vector3.one, PoliticBuilding.defaultColor_g);
				// Random.Range with ints excludes the upper bound, so the bound is the count plus one
				// to pick all three variants.
				ServiceLocator<SoundPlayer>.Instance.sePlay(StringUtil.format(gainResourceSeName_, UnityEngine.Random.Range(1, gainResourceSeCount_g + 1)));
			}
		}
		// The timestamp is refreshed on every call, gain or not. The effect therefore plays only
		// when the previous call was more than 0.3 seconds earlier, so frequent calls keep it
		// silent while resource still flows.
		gainResourceEffectLastTime_ = UnityEngine.Time.time;
	}

	public void playRemainAll()
	{
		PoliticBuildingTankInterface tankInterface = building_.TankInterface;
		if (tankInterface == null)
		{
			return;
		}
		// Unlike play, this hands over the whole current stock regardless of hit points; a value
		// of zero or below is left untouched.
		int value = tankInterface.Value;
		if (value > 0)
		{
			tankInterface.Value -= value;
			gainResourceCallback_(building_.UserBuildingId, value);
			float sinceLastGain = UnityEngine.Time.time - gainResourceEffectLastTime_;
			if (gainResourceEffectInterval_g < sinceLastGain)
			{
				ParticlePlayer particlePlayer = ServiceLocator<PoliticMap>.Instance.ParticlePlayer;
				particlePlayer.play(gainResourceParticleName_, building_.Position, UnityEngine.Vector3.one, PoliticBuilding.defaultColor_g);
				ServiceLocator<SoundPlayer>.Instance.sePlay(StringUtil.format(gainResourceSeName_, UnityEngine.Random.Range(1, gainResourceSeCount_g + 1)));
			}
		}
		gainResourceEffectLastTime_ = UnityEngine.Time.time;
	}

	public void clear()
	{
		gainResourceCallback_ = null;
		gainResourceParticleName_ = null;
		gainResourceSeName_ = null;
		gainResourceEffectLastTime_ = 0f;
	}
}
