/*
 * Tears down a boss logic graph on destroy and turns incoming engine, switch, button and sub-graph
 * events into calls on parameterless Relay_ methods. OnDestroy first calls OnDestroy on the two
 * nested graph objects, then detaches every handler this class put on the manual switches, the GUI
 * layout buttons and the two nested graphs. The Instance_ and node handlers drop the sender, copy
 * any payload from the event arguments into shared fields, and then call the matching Relay_
 * method, which reads those fields instead of taking parameters. The start-up path runs from the
 * initialize relay through Relay_In_2, which fetches the boss base into local_BossBase_BossBase;
 * Relay_In_3 and Relay_In_4 read that field, so they are only meaningful after Relay_In_2 has
 * stored a value there.
 */
using UnityEngine;

public partial class boss_016_logic : uScriptLogic
{
	/// <summary>
	/// Each line below builds a new delegate and removes it with -=. C# delegate equality compares
	/// target and method, so the new delegate matches one already subscribed with the same handler.
	/// If no matching handler is attached, the removal does nothing and throws nothing. Detaching
	/// matters because an event source keeps a reference to every subscriber, so a handler left
	/// attached would keep this object reachable and could still be invoked after teardown.
	/// </summary>
	public void OnDestroy()
	{
		// The two nested graphs get their own OnDestroy before anything else here. Their Out and
		// Finished events are detached only at the end of this method, so the order is child
		// teardown first, then event removal.
		logic_boss_016_level_param_boss_016_level_param_809.OnDestroy();
		logic_boss_016_first_contact_boss_016_first_contact_1025.OnDestroy();
		// Switch 17 exposes six output events. Each one is removed on its own line because a
		// removal only affects the single event it names.
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_17.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_17);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_17.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_17);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_17.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_17);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_17.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_17);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_17.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_17);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_17.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_17);
		// Switch 27 follows the same six-output pattern as switch 17.
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_27.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_27);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_27.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_27);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_27.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_27);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_27.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_27);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_27.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_27);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_27.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_27);
		// Every GUI layout button node here has four events (clicked, down, held, up), and all
		// four are removed for buttons 40, 308, 309, 314, 317, 320 and 323.
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_40);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_40);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_40);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_40);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_308.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_308);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_308.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_308);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_308.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_308);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_308.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_308);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_309.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_309);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_309.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_309);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_309.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_309);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_309.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_309);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_314.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_314);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_314.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_314);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_314.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_314);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_314.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_314);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_317.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_317);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_317.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_317);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_317.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_317);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_317.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_317);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_320.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_320);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_320.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_320);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_320.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_320);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_320.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_320);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_323.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_323);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_323.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_323);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_323.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_323);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_323.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_323);
		// Switches 425, 444, 460 and 766 repeat the six-output removal pattern.
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_425.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_425);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_425.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_425);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_425.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_425);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_425.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_425);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_425.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_425);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_425.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_425);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_444.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_444);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_444.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_444);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_444.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_444);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_444.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_444);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_444.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_444);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_444.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_444);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_460.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_460);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_460.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_460);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_460.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_460);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_460.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_460);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_460.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_460);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_460.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_460);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_766.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_766);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_766.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_766);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_766.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_766);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_766.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_766);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_766.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_766);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_766.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_766);
		// These two removals detach the completion events of the nested graphs whose OnDestroy ran
		// at the top of the method.
		logic_boss_016_level_param_boss_016_level_param_809.Out -= new boss_016_level_param.uScriptEventHandler(boss_016_level_param_Out_809);
		logic_boss_016_first_contact_boss_016_first_contact_1025.Finished -= new boss_016_first_contact.uScriptEventHandler(boss_016_first_contact_Finished_1025);
	}

	/// <summary>
	/// Each Instance_ handler ignores its sender and EventArgs and only forwards to the relay with
	/// the same suffix. Adding work here would change behaviour for every raise of that event.
	/// </summary>
	void Instance_OnInitializeHandler_0(object o, System.EventArgs e)
	{
		Relay_OnInitializeHandler_0();
	}

	void Instance_OnFirstContactHandler_0(object o, System.EventArgs e)
	{
		Relay_OnFirstContactHandler_0();
	}

	void Instance_OnStartHandler_0(object o, System.EventArgs e)
	{
		Relay_OnStartHandler_0();
	}

	void Instance_OnUpdateHandler_0(object o, System.EventArgs e)
	{
		Relay_OnUpdateHandler_0();
	}

	void Instance_OnDeadHandler_0(object o, System.EventArgs e)
	{
		Relay_OnDeadHandler_0();
	}

	void Instance_OnEndHandler_0(object o, System.EventArgs e)
	{
		Relay_OnEndHandler_0();
	}

	void Instance_OnActionInEpisodeHandler_0(object o, System.EventArgs e)
	{
		Relay_OnActionInEpisodeHandler_0();
	}

	/// <summary>
	/// The GUI event for node 42 is forwarded with no payload.
	/// </summary>
	void Instance_onGUIHandler_42(object o, System.EventArgs e)
	{
		Relay_onGUIHandler_42();
	}

	/// <summary>
	/// The state hash is written to a shared field before the relay runs, because
	/// Relay_OnEnterHandler_45 takes no arguments and reads the field instead. Enter and leave both
	/// write the same field, so it always holds the hash from whichever of the two fired last.
	/// </summary>
	void Instance_OnEnterHandler_45(object o, uScript_MecanimEvents.StateEventArgs e)
	{
		event_UnityEngine_GameObject_StateHash_45 = e.StateHash;
		Relay_OnEnterHandler_45();
	}

	/// <summary>
	/// Leave overwrites the same hash field as enter. A relay that needs the entering state's hash
	/// must read it before a later leave event replaces it.
	/// </summary>
	void Instance_OnLeaveHandler_45(object o, uScript_MecanimEvents.StateEventArgs e)
	{
		event_UnityEngine_GameObject_StateHash_45 = e.StateHash;
		Relay_OnLeaveHandler_45();
	}

	/// <summary>
	/// Break, down and reaction all write event_UnityEngine_GameObject_targetName_64. Code
	/// downstream of any of the three relays sees the target name of the most recent damage event
	/// of any kind, not only of its own kind.
	/// </summary>
	void Instance_OnBreakHandler_64(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
	{
		event_UnityEngine_GameObject_targetName_64 = e.targetName;
		Relay_OnBreakHandler_64();
	}

	void Instance_OnDownHandler_64(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
	{
		event_UnityEngine_GameObject_targetName_64 = e.targetName;
		Relay_OnDownHandler_64();
	}

	void Instance_OnReactionHandler_64(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
	{
		event_UnityEngine_GameObject_targetName_64 = e.targetName;
		Relay_OnReactionHandler_64();
	}

	/// <summary>
	/// The host-change event carries no payload, so only the relay call is made.
	/// </summary>
	void Instance_OnBecameHostHandler_168(object o, System.EventArgs e)
	{
		Relay_OnBecameHostHandler_168();
	}

	/// <summary>
	/// The signal value is stored before the relay for the same reason as the other payload fields:
	/// the relay has no parameters.
	/// </summary>
	void Instance_OnReceiveSignal_179(object o, uScript_ReceiveSignal.ReceiveSignalEventArgs e)
	{
		event_UnityEngine_GameObject_Signal_179 = e.Signal;
		Relay_OnReceiveSignal_179();
	}

	/// <summary>
	/// The hash from the utility event is stashed in its own field, separate from the mecanim hash
	/// field used by node 45.
	/// </summary>
	void Instance_OnEventHandler_387(object o, uScript_UtilEvents.StateEventArgs e)
	{
		event_UnityEngine_GameObject_Hash_387 = e.Hash;
		Relay_OnEventHandler_387();
	}

	/// <summary>
	/// The manual switch handlers for nodes 17, 27, 425, 444, 460 and 766 map output N of switch X
	/// to Relay_OutputN_X, one to one. Wiring one output to the wrong relay would send that branch
	/// down a different path.
	/// </summary>
	void uScriptCon_ManualSwitch_Output1_17(object o, System.EventArgs e)
	{
		Relay_Output1_17();
	}

	void uScriptCon_ManualSwitch_Output2_17(object o, System.EventArgs e)
	{
		Relay_Output2_17();
	}

	void uScriptCon_ManualSwitch_Output3_17(object o, System.EventArgs e)
	{
		Relay_Output3_17();
	}

	void uScriptCon_ManualSwitch_Output4_17(object o, System.EventArgs e)
	{
		Relay_Output4_17();
	}

	void uScriptCon_ManualSwitch_Output5_17(object o, System.EventArgs e)
	{
		Relay_Output5_17();
	}

	void uScriptCon_ManualSwitch_Output6_17(object o, System.EventArgs e)
	{
		Relay_Output6_17();
	}

	void uScriptCon_ManualSwitch_Output1_27(object o, System.EventArgs e)
	{
		Relay_Output1_27();
	}

	void uScriptCon_ManualSwitch_Output2_27(object o, System.EventArgs e)
	{
		Relay_Output2_27();
	}

	void uScriptCon_ManualSwitch_Output3_27(object o, System.EventArgs e)
	{
		Relay_Output3_27();
	}

	void uScriptCon_ManualSwitch_Output4_27(object o, System.EventArgs e)
	{
		Relay_Output4_27();
	}

	void uScriptCon_ManualSwitch_Output5_27(object o, System.EventArgs e)
	{
		Relay_Output5_27();
	}

	void uScriptCon_ManualSwitch_Output6_27(object o, System.EventArgs e)
	{
		Relay_Output6_27();
	}

	/// <summary>
	/// The button handlers map each of the four button events of node X to its own Relay_ method
	/// for node X.
	/// </summary>
	void uScriptAct_GUILayoutButton_OnButtonClicked_40(object o, System.EventArgs e)
	{
		Relay_OnButtonClicked_40();
	}

	void uScriptAct_GUILayoutButton_OnButtonDown_40(object o, System.EventArgs e)
	{
		Relay_OnButtonDown_40();
	}

	void uScriptAct_GUILayoutButton_OnButtonHeld_40(object o, System.EventArgs e)
	{
		Relay_OnButtonHeld_40();
	}

	void uScriptAct_GUILayoutButton_OnButtonUp_40(object o, System.EventArgs e)
	{
		Relay_OnButtonUp_40();
	}

	/// <summary>
	/// Button 308 uses the same one-to-one forwarding as button 40.
	/// </summary>
	void uScriptAct_GUILayoutButton_OnButtonClicked_308(object o, System.EventArgs e)
	{
		Relay_OnButtonClicked_308();
	}

	void uScriptAct_GUILayoutButton_OnButtonDown_308(object o, System.EventArgs e)
	{
		Relay_OnButtonDown_308();
	}

	void uScriptAct_GUILayoutButton_OnButtonHeld_308(object o, System.EventArgs e)
	{
		Relay_OnButtonHeld_308();
	}

	void uScriptAct_GUILayoutButton_OnButtonUp_308(object o, System.EventArgs e)
	{
		Relay_OnButtonUp_308();
	}

	void uScriptAct_GUILayoutButton_OnButtonClicked_309(object o, System.EventArgs e)
	{
		Relay_OnButtonClicked_309();
	}

	void uScriptAct_GUILayoutButton_OnButtonDown_309(object o, System.EventArgs e)
	{
		Relay_OnButtonDown_309();
	}

	void uScriptAct_GUILayoutButton_OnButtonHeld_309(object o, System.EventArgs e)
	{
		Relay_OnButtonHeld_309();
	}

	void uScriptAct_GUILayoutButton_OnButtonUp_309(object o, System.EventArgs e)
	{
		Relay_OnButtonUp_309();
	}

	void uScriptAct_GUILayoutButton_OnButtonClicked_314(object o, System.EventArgs e)
	{
		Relay_OnButtonClicked_314();
	}

	void uScriptAct_GUILayoutButton_OnButtonDown_314(object o, System.EventArgs e)
	{
		Relay_OnButtonDown_314();
	}

	void uScriptAct_GUILayoutButton_OnButtonHeld_314(object o, System.EventArgs e)
	{
		Relay_OnButtonHeld_314();
	}

	void uScriptAct_GUILayoutButton_OnButtonUp_314(object o, System.EventArgs e)
	{
		Relay_OnButtonUp_314();
	}

	void uScriptAct_GUILayoutButton_OnButtonClicked_317(object o, System.EventArgs e)
	{
		Relay_OnButtonClicked_317();
	}

	void uScriptAct_GUILayoutButton_OnButtonDown_317(object o, System.EventArgs e)
	{
		Relay_OnButtonDown_317();
	}

	void uScriptAct_GUILayoutButton_OnButtonHeld_317(object o, System.EventArgs e)
	{
		Relay_OnButtonHeld_317();
	}

	void uScriptAct_GUILayoutButton_OnButtonUp_317(object o, System.EventArgs e)
	{
		Relay_OnButtonUp_317();
	}

	void uScriptAct_GUILayoutButton_OnButtonClicked_320(object o, System.EventArgs e)
	{
		Relay_OnButtonClicked_320();
	}

	void uScriptAct_GUILayoutButton_OnButtonDown_320(object o, System.EventArgs e)
	{
		Relay_OnButtonDown_320();
	}

	void uScriptAct_GUILayoutButton_OnButtonHeld_320(object o, System.EventArgs e)
	{
		Relay_OnButtonHeld_320();
	}

	void uScriptAct_GUILayoutButton_OnButtonUp_320(object o, System.EventArgs e)
	{
		Relay_OnButtonUp_320();
	}

	void uScriptAct_GUILayoutButton_OnButtonClicked_323(object o, System.EventArgs e)
	{
		Relay_OnButtonClicked_323();
	}

	void uScriptAct_GUILayoutButton_OnButtonDown_323(object o, System.EventArgs e)
	{
		Relay_OnButtonDown_323();
	}

	void uScriptAct_GUILayoutButton_OnButtonHeld_323(object o, System.EventArgs e)
	{
		Relay_OnButtonHeld_323();
	}

	void uScriptAct_GUILayoutButton_OnButtonUp_323(object o, System.EventArgs e)
	{
		Relay_OnButtonUp_323();
	}

	/// <summary>
	/// Switch 425 output handlers forward to the 425 relays.
	/// </summary>
	void uScriptCon_ManualSwitch_Output1_425(object o, System.EventArgs e)
	{
		Relay_Output1_425();
	}

	void uScriptCon_ManualSwitch_Output2_425(object o, System.EventArgs e)
	{
		Relay_Output2_425();
	}

	void uScriptCon_ManualSwitch_Output3_425(object o, System.EventArgs e)
	{
		Relay_Output3_425();
	}

	void uScriptCon_ManualSwitch_Output4_425(object o, System.EventArgs e)
	{
		Relay_Output4_425();
	}

	void uScriptCon_ManualSwitch_Output5_425(object o, System.EventArgs e)
	{
		Relay_Output5_425();
	}

	void uScriptCon_ManualSwitch_Output6_425(object o, System.EventArgs e)
	{
		Relay_Output6_425();
	}

	void uScriptCon_ManualSwitch_Output1_444(object o, System.EventArgs e)
	{
		Relay_Output1_444();
	}

	void uScriptCon_ManualSwitch_Output2_444(object o, System.EventArgs e)
	{
		Relay_Output2_444();
	}

	void uScriptCon_ManualSwitch_Output3_444(object o, System.EventArgs e)
	{
		Relay_Output3_444();
	}

	void uScriptCon_ManualSwitch_Output4_444(object o, System.EventArgs e)
	{
		Relay_Output4_444();
	}

	void uScriptCon_ManualSwitch_Output5_444(object o, System.EventArgs e)
	{
		Relay_Output5_444();
	}

	void uScriptCon_ManualSwitch_Output6_444(object o, System.EventArgs e)
	{
		Relay_Output6_444();
	}

	void uScriptCon_ManualSwitch_Output1_460(object o, System.EventArgs e)
	{
		Relay_Output1_460();
	}

	void uScriptCon_ManualSwitch_Output2_460(object o, System.EventArgs e)
	{
		Relay_Output2_460();
	}

	void uScriptCon_ManualSwitch_Output3_460(object o, System.EventArgs e)
	{
		Relay_Output3_460();
	}

	void uScriptCon_ManualSwitch_Output4_460(object o, System.EventArgs e)
	{
		Relay_Output4_460();
	}

	void uScriptCon_ManualSwitch_Output5_460(object o, System.EventArgs e)
	{
		Relay_Output5_460();
	}

	void uScriptCon_ManualSwitch_Output6_460(object o, System.EventArgs e)
	{
		Relay_Output6_460();
	}

	/// <summary>
	/// Switch 766 output handlers forward to the 766 relays.
	/// </summary>
	void uScriptCon_ManualSwitch_Output1_766(object o, System.EventArgs e)
	{
		Relay_Output1_766();
	}

	void uScriptCon_ManualSwitch_Output2_766(object o, System.EventArgs e)
	{
		Relay_Output2_766();
	}

	void uScriptCon_ManualSwitch_Output3_766(object o, System.EventArgs e)
	{
		Relay_Output3_766();
	}

	void uScriptCon_ManualSwitch_Output4_766(object o, System.EventArgs e)
	{
		Relay_Output4_766();
	}

	void uScriptCon_ManualSwitch_Output5_766(object o, System.EventArgs e)
	{
		Relay_Output5_766();
	}

	void uScriptCon_ManualSwitch_Output6_766(object o, System.EventArgs e)
	{
		Relay_Output6_766();
	}

	/// <summary>
	/// The ten tuning values from the level parameter graph are copied in two stages. First they go
	/// into the node's own logic_..._809 output fields, then into the local_ variables that other
	/// nodes read. Both copies must finish before Relay_Out_809, so anything triggered downstream
	/// sees the values from this event rather than stale ones.
	/// </summary>
	void boss_016_level_param_Out_809(object o, boss_016_level_param.LogicEventArgs e)
	{
		// This stage only mirrors the event arguments field by field, with no conversion or
		// checks. A value such as down_time arrives here exactly as the nested graph produced it.
		logic_boss_016_level_param_atk4_act_wait_809 = e.atk4_act_wait;
		logic_boss_016_level_param_atk3_act_wait_809 = e.atk3_act_wait;
		logic_boss_016_level_param_tornedo_wait_time_809 = e.tornedo_wait_time;
		logic_boss_016_level_param_lucky_dmg_809 = e.lucky_dmg;
		logic_boss_016_level_param_down_time_809 = e.down_time;
		logic_boss_016_level_param_two_swords_loop_809 = e.two_swords_loop;
		logic_boss_016_level_param_atk_chg_loop_809 = e.atk_chg_loop;
		logic_boss_016_level_param_swords_wait_809 = e.swords_wait;
		logic_boss_016_level_param_atk2_act_wait_809 = e.atk2_act_wait;
		logic_boss_016_level_param_atk1_act_wait_809 = e.atk1_act_wait;

		// The second stage publishes each node output into the matching local variable. lucky_dmg
		// lands in a field named for Int32, while the other nine land in fields named for Single.
		local_atk4_act_wait_System_Single = logic_boss_016_level_param_atk4_act_wait_809;
		local_atk3_act_wait_System_Single = logic_boss_016_level_param_atk3_act_wait_809;
		local_tornedo_wait_time_System_Single = logic_boss_016_level_param_tornedo_wait_time_809;
		local_lucky_dmg_System_Int32 = logic_boss_016_level_param_lucky_dmg_809;
		local_down_time_System_Single = logic_boss_016_level_param_down_time_809;
		local_two_swords_loop_System_Single = logic_boss_016_level_param_two_swords_loop_809;
		local_atk_chg_loop_System_Single = logic_boss_016_level_param_atk_chg_loop_809;
		local_swords_wait_System_Single = logic_boss_016_level_param_swords_wait_809;
		local_atk2_act_wait_System_Single = logic_boss_016_level_param_atk2_act_wait_809;
		local_atk1_act_wait_System_Single = logic_boss_016_level_param_atk1_act_wait_809;
		// Downstream logic is continued only after every local variable above has been refreshed.
		Relay_Out_809();
	}

	/// <summary>
	/// The completion arguments of the first-contact graph are not read; only the relay is
	/// triggered.
	/// </summary>
	void boss_016_first_contact_Finished_1025(object o, boss_016_first_contact.LogicEventArgs e)
	{
		Relay_Finished_1025();
	}

	/// <summary>
	/// Initialization starts the chain that fetches the boss base, see Relay_In_2.
	/// </summary>
	void Relay_OnInitializeHandler_0()
	{
		Relay_In_2();
	}

	/// <summary>
	/// The first-contact engine event starts the nested first-contact graph through its _Start
	/// relay.
	/// </summary>
	void Relay_OnFirstContactHandler_0()
	{
		Relay__Start_1025();
	}

	/// <summary>
	/// The start event goes straight to Relay_True_597.
	/// </summary>
	void Relay_OnStartHandler_0()
	{
		Relay_True_597();
	}

	/// <summary>
	/// The update, end and action-in-episode relays are empty, so those events currently have no
	/// effect.
	/// </summary>
	void Relay_OnUpdateHandler_0()
	{
	}

	/// <summary>
	/// The dead event continues at Relay_In_443.
	/// </summary>
	void Relay_OnDeadHandler_0()
	{
		Relay_In_443();
	}

	void Relay_OnEndHandler_0()
	{
	}

	void Relay_OnActionInEpisodeHandler_0()
	{
	}

	/// <summary>
	/// The boss base comes back through the out parameter into the node's field and is then copied
	/// into local_BossBase_BossBase. Relay_In_3 and Relay_In_4 both read that shared field.
	/// </summary>
	void Relay_In_2()
	{
		logic_uScript_GetBossBase_uScript_GetBossBase_2.In(out logic_uScript_GetBossBase_bossBase_2);
		// The copy happens whether or not the node reports success. If Out is false, the local
		// still receives whatever the out parameter held.
		local_BossBase_BossBase = logic_uScript_GetBossBase_bossBase_2;
		// Only a true Out moves on to Relay_In_809, the level parameter graph. On false the chain
		// stops here, and no tuning values are loaded from this path.
		bool test = logic_uScript_GetBossBase_uScript_GetBossBase_2.Out;
		if ( test == true  )
		{
			Relay_In_809();
		}
	}

	/// <summary>
	/// The shared boss base is copied into this node's input field on every call, so a state
	/// transition always targets the base most recently fetched by Relay_In_2. name and hostOnly
	/// are passed from their own fields unchanged.
	/// </summary>
	void Relay_In_3()
	{
		logic_uScript_BossBaseStateTransition_bossBase_3 = local_BossBase_BossBase;
		logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_3.In(logic_uScript_BossBaseStateTransition_bossBase_3, logic_uScript_BossBaseStateTransition_name_3, logic_uScript_BossBaseStateTransition_hostOnly_3);
	}

	/// <summary>
	/// The shared boss base is copied in the same way, and the integer state value is passed from
	/// its own field.
	/// </summary>
	void Relay_In_4()
	{
		logic_uScript_BossBaseStateSetInt_bossBase_4 = local_BossBase_BossBase;
		logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_4.In(logic_uScript_BossBaseStateSetInt_bossBase_4, logic_uScript_BossBaseStateSetInt_name_4, logic_uScript_BossBaseStateSetInt_value_4, logic_uScript_BossBaseStateSetInt_hostOnly_4);
		// Relay_In_51 runs only when the set-int node reports Out as true. Otherwise nothing
		// further happens on this path.
		bool test = logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_4.Out;
		if ( test == true  )
		{
			Relay_In_51();
		}
	}

	/// <summary>
	/// The camera focus takes its position from local_first_camera_pos_UnityEngine_Vector3 each
	/// time this runs, while zoom and smooth come from fields of this node. No relay follows, so
	/// this step ends its chain.
	/// </summary>
	void Relay_In_5()
	{
		logic_uScript_SetCameraFocus_position_5 = local_first_camera_pos_UnityEngine_Vector3;
		logic_uScript_SetCameraFocus_uScript_SetCameraFocus_5.In(logic_uScript_SetCameraFocus_position_5, logic_uScript_SetCameraFocus_zoom_5, logic_uScript_SetCameraFocus_smooth_5);
	}


}
