// Callbacks of the map that the HUD's screens call: the map sets them when it starts, and menus, shops and effects
// call them when they open and close, so the map can pause and resume around them.
using System;
using System.Collections;
using System.Collections.Generic;

public class HudCallbackHolder
{
	/// <summary>A screen opens over the map.</summary>
	public Action SceneStartCallback { get; set; }

	/// <summary>A screen over the map closes.</summary>
	public Action DefaultSceneEndCallback { get; set; }

	/// <summary>The shop closes, with its result.</summary>
	public Action<Hashtable> ShopMenuEndCallback { get; set; }

	/// <summary>The battle menu closes, with its result.</summary>
	public Action<Hashtable> BattleMenuEndCallback { get; set; }

	/// <summary>The hero menu closes, with its result.</summary>
	public Action<Hashtable> HeroMenuEndCallback { get; set; }

	/// <summary>A monster power-up or evolution effect starts: its data, the effect to run, and what to call when it ends.</summary>
	public Action<Hashtable, IEnumerator, Action> MonsterEffectStartCallback { get; set; }

	/// <summary>The monster effect has ended.</summary>
	public Action MonsterEffectEndCallback { get; set; }

	/// <summary>The home button of the view mode; null when it has nothing to do.</summary>
	public Action ReturnHomeCallback { get; set; }

	public Action RepairTrapAllCallback { get; set; }

	public Action ReloadCannonAllCallback { get; set; }

	/// <summary>Boosts the given money makers at once.</summary>
	public Action<List<PoliticBuildingMoneyMaker>> BoostMakerAllCallback { get; set; }

	/// <summary>Money makers that the boost-all button would boost.</summary>
	public List<PoliticBuildingMoneyMaker> BoostMakers { get; set; }
}
