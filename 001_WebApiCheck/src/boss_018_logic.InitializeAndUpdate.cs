/*
 * Runs the Unity lifecycle for the boss_018 logic graph and forwards each lifecycle call to the
 * two nested graphs, level_param_243 and first_contact_642. Awake wakes those nested graphs and
 * then attaches this class's handler methods to the events of every node that reports back. These
 * are six-output manual switches, GUI layout buttons, the level_param Out event and the
 * first_contact Finished event. OnEnable, Start and OnDisable register or unregister Unity hooks
 * and keep m_RegisteredForEvents in step with that state. Every frame, Update syncs listeners,
 * ticks the nested graphs, and then calls the Relay_Driven method of each move, rotate, move-back
 * or fixed-delay node whose Driven flag is currently true.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public partial class boss_018_logic : uScriptLogic
{
    /// <summary>
    /// Unity calls Awake once per instance, so each += runs once and each handler is attached one
    /// time. The nested graphs' Awake calls come before the subscriptions, so each nested graph is
    /// woken before this class attaches handlers to its events.
    /// </summary>
    public void Awake()
    {
        logic_boss_018_level_param_boss_018_level_param_243.Awake();
        logic_boss_018_first_contact_boss_018_first_contact_642.Awake();
        // Manual switch 50 has six outputs, and each one gets its own handler method. This lets
        // the graph branch on which output fired. Switches 154, 171, 334, 337, 439 and 442 below
        // follow the same six-handler pattern.
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_50.Output1 += uScriptCon_ManualSwitch_Output1_50;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_50.Output2 += uScriptCon_ManualSwitch_Output2_50;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_50.Output3 += uScriptCon_ManualSwitch_Output3_50;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_50.Output4 += uScriptCon_ManualSwitch_Output4_50;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_50.Output5 += uScriptCon_ManualSwitch_Output5_50;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_50.Output6 += uScriptCon_ManualSwitch_Output6_50;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_154.Output1 += uScriptCon_ManualSwitch_Output1_154;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_154.Output2 += uScriptCon_ManualSwitch_Output2_154;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_154.Output3 += uScriptCon_ManualSwitch_Output3_154;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_154.Output4 += uScriptCon_ManualSwitch_Output4_154;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_154.Output5 += uScriptCon_ManualSwitch_Output5_154;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_154.Output6 += uScriptCon_ManualSwitch_Output6_154;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_171.Output1 += uScriptCon_ManualSwitch_Output1_171;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_171.Output2 += uScriptCon_ManualSwitch_Output2_171;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_171.Output3 += uScriptCon_ManualSwitch_Output3_171;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_171.Output4 += uScriptCon_ManualSwitch_Output4_171;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_171.Output5 += uScriptCon_ManualSwitch_Output5_171;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_171.Output6 += uScriptCon_ManualSwitch_Output6_171;
        // The level_param graph reports back through a single Out event. Its handler is attached
        // here, between the switch subscriptions; the position does not matter because all
        // subscriptions finish inside Awake before any frame runs.
        logic_boss_018_level_param_boss_018_level_param_243.Out += boss_018_level_param_Out_243;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_334.Output1 += uScriptCon_ManualSwitch_Output1_334;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_334.Output2 += uScriptCon_ManualSwitch_Output2_334;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_334.Output3 += uScriptCon_ManualSwitch_Output3_334;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_334.Output4 += uScriptCon_ManualSwitch_Output4_334;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_334.Output5 += uScriptCon_ManualSwitch_Output5_334;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_334.Output6 += uScriptCon_ManualSwitch_Output6_334;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_337.Output1 += uScriptCon_ManualSwitch_Output1_337;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_337.Output2 += uScriptCon_ManualSwitch_Output2_337;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_337.Output3 += uScriptCon_ManualSwitch_Output3_337;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_337.Output4 += uScriptCon_ManualSwitch_Output4_337;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_337.Output5 += uScriptCon_ManualSwitch_Output5_337;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_337.Output6 += uScriptCon_ManualSwitch_Output6_337;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_439.Output1 += uScriptCon_ManualSwitch_Output1_439;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_439.Output2 += uScriptCon_ManualSwitch_Output2_439;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_439.Output3 += uScriptCon_ManualSwitch_Output3_439;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_439.Output4 += uScriptCon_ManualSwitch_Output4_439;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_439.Output5 += uScriptCon_ManualSwitch_Output5_439;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_439.Output6 += uScriptCon_ManualSwitch_Output6_439;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_442.Output1 += uScriptCon_ManualSwitch_Output1_442;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_442.Output2 += uScriptCon_ManualSwitch_Output2_442;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_442.Output3 += uScriptCon_ManualSwitch_Output3_442;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_442.Output4 += uScriptCon_ManualSwitch_Output4_442;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_442.Output5 += uScriptCon_ManualSwitch_Output5_442;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_442.Output6 += uScriptCon_ManualSwitch_Output6_442;
        // Each GUI layout button raises four separate events: clicked, down, held and up. All four
        // are subscribed, even where a handler may have no effect, so that every event has a
        // matching method. Buttons 623 to 626 and 770 repeat the same set of four.
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_622.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_622;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_622.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_622;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_622.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_622;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_622.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_622;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_623.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_623;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_623.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_623;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_623.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_623;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_623.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_623;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_624.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_624;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_624.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_624;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_624.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_624;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_624.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_624;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_625.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_625;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_625.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_625;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_625.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_625;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_625.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_625;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_626.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_626;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_626.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_626;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_626.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_626;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_626.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_626;
        // The first_contact graph signals completion through Finished, which is the only event
        // subscribed on it.
        logic_boss_018_first_contact_boss_018_first_contact_642.Finished += boss_018_first_contact_Finished_642;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_770.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_770;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_770.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_770;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_770.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_770;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_770.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_770;
    }
	
	/// <summary>
	/// In Unity, Start runs after the first OnEnable, so hooks are already registered when it runs.
	/// SyncUnityHooks then brings them up to date, and the flag is set again before the nested
	/// graphs start.
	/// </summary>
	public void Start()
	{
		// The sync is done before the nested Start calls so that anything those calls trigger sees
		// hooks that are already current.
		SyncUnityHooks();
		m_RegisteredForEvents = true;
		logic_boss_018_level_param_boss_018_level_param_243.Start();
		logic_boss_018_first_contact_boss_018_first_contact_642.Start();
	}
	
	/// <summary>
	/// Unity calls OnEnable on the first activation and again on every re-enable after an
	/// OnDisable. This is why registration lives here and not in Awake, which runs only once.
	/// </summary>
	public void OnEnable()
	{
		// Registration comes before the nested OnEnable calls, and m_RegisteredForEvents is set to
		// true right after it, so the flag matches the registered state by the time those calls
		// run.
		RegisterForUnityHooks();
		m_RegisteredForEvents = true;
		logic_boss_018_level_param_boss_018_level_param_243.OnEnable();
		logic_boss_018_first_contact_boss_018_first_contact_642.OnEnable();
	}

    /// <summary>
    /// This reverses OnEnable in the opposite order. The nested graphs are disabled first, then
    /// this graph's listeners are removed and the flag is cleared. The nested graphs are therefore
    /// shut down while this graph's listeners are still registered.
    /// </summary>
    public void OnDisable()
	{
        logic_boss_018_level_param_boss_018_level_param_243.OnDisable();
        logic_boss_018_first_contact_boss_018_first_contact_642.OnDisable();
		UnregisterEventListeners();
		// Clearing the flag records that listeners are gone, so the next OnEnable or Start
		// registers them again.
		m_RegisteredForEvents = false;
	}
	
	/// <summary>
	/// Each frame runs three steps in order: listener sync, the nested graphs' own Update, then the
	/// relays for nodes driven over time. A relay therefore runs after the nested graphs have
	/// updated in that same frame.
	/// </summary>
	public void Update()
	{
		// Syncing happens before any relay, so listener registration is brought up to date before
		// that frame's relays run.
		SyncEventListeners();
        logic_boss_018_level_param_boss_018_level_param_243.Update();
        logic_boss_018_first_contact_boss_018_first_contact_642.Update();
		// Each Driven flag is tested on its own; these are not else-if branches. If several flags
		// are true in one frame, all of their relays run in the order listed here. A flag that is
		// still true on the next frame causes its relay to be called again.
		if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_27 == true )
		{
			Relay_Driven_27();
		}
		if ( logic_uScript_BossBaseMoveTo_Driven_38 == true )
		{
			Relay_Driven_38();
		}
		if ( logic_uScript_BossBaseRotateTo_Driven_83 == true )
		{
			Relay_Driven_83();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_97 == true )
		{
			// Fixed-delay nodes use the DrivenDelay flag and Relay_DrivenDelay methods rather than
			// Driven, but this loop treats them the same way: it calls the relay once per frame
			// while the flag is true.
			Relay_DrivenDelay_97();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_117 == true )
		{
			Relay_DrivenDelay_117();
		}
		if ( logic_uScript_BossBaseMoveTo_Driven_140 == true )
		{
			Relay_Driven_140();
		}
		if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_225 == true )
		{
			Relay_Driven_225();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_238 == true )
		{
			Relay_DrivenDelay_238();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_260 == true )
		{
			Relay_DrivenDelay_260();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_286 == true )
		{
			Relay_DrivenDelay_286();
		}
		if ( logic_uScript_BossBaseMoveTo_Driven_295 == true )
		{
			Relay_Driven_295();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_308 == true )
		{
			Relay_DrivenDelay_308();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_323 == true )
		{
			Relay_DrivenDelay_323();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_400 == true )
		{
			Relay_DrivenDelay_400();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_409 == true )
		{
			Relay_DrivenDelay_409();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_410 == true )
		{
			Relay_DrivenDelay_410();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_414 == true )
		{
			Relay_DrivenDelay_414();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_427 == true )
		{
			Relay_DrivenDelay_427();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_487 == true )
		{
			Relay_DrivenDelay_487();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_488 == true )
		{
			Relay_DrivenDelay_488();
		}
		// Move-back nodes 492 and 567 appear among the delays and are polled like every other
		// node. Their position in the list matters only for the order of relays within a single
		// frame.
		if ( logic_uScript_BossBaseMoveBack_Driven_492 == true )
		{
			Relay_Driven_492();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_517 == true )
		{
			Relay_DrivenDelay_517();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_528 == true )
		{
			Relay_DrivenDelay_528();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_531 == true )
		{
			Relay_DrivenDelay_531();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_552 == true )
		{
			Relay_DrivenDelay_552();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_556 == true )
		{
			Relay_DrivenDelay_556();
		}
		if ( logic_uScript_BossBaseMoveBack_Driven_567 == true )
		{
			Relay_Driven_567();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_590 == true )
		{
			Relay_DrivenDelay_590();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_593 == true )
		{
			Relay_DrivenDelay_593();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_610 == true )
		{
			Relay_DrivenDelay_610();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_619 == true )
		{
			Relay_DrivenDelay_619();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_699 == true )
		{
			Relay_DrivenDelay_699();
		}
		// The last group, delays 790 to 803, runs after every other relay in the frame. Any state
		// changed by earlier relays is already in place when these run.
		if ( logic_uScript_DelayFixed_DrivenDelay_790 == true )
		{
			Relay_DrivenDelay_790();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_792 == true )
		{
			Relay_DrivenDelay_792();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_794 == true )
		{
			Relay_DrivenDelay_794();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_796 == true )
		{
			Relay_DrivenDelay_796();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_799 == true )
		{
			Relay_DrivenDelay_799();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_801 == true )
		{
			Relay_DrivenDelay_801();
		}
		if ( logic_uScript_DelayFixed_DrivenDelay_803 == true )
		{
			Relay_DrivenDelay_803();
		}
	}
}
