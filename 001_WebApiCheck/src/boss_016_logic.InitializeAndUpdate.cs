/*
 * Connects a generated node graph to per-frame and lifecycle entry points named after Unity's.
 * Awake first initializes two nested graphs and then subscribes this graph's handlers to the
 * output events of its switches, GUI buttons and nested graphs. Start and OnEnable register for
 * hooks, set m_RegisteredForEvents and forward the call to the nested graphs. OnDisable undoes
 * this in reverse order and clears the flag. Update keeps listeners in sync, ticks the nested
 * graphs and then polls a fixed list of boolean driven flags, calling the matching relay for each
 * flag that is set. Subscriptions are made only in Awake, so events raised before Awake runs reach
 * no handler here.
 */
using UnityEngine;

public partial class boss_016_logic : uScriptLogic
{
	/// <summary>
	/// Every subscription uses +=, so calling Awake a second time on the same instance attaches
	/// each handler again, and one event would then run its handler twice.
	/// </summary>
	public void Awake()
	{
		// The two nested graphs run their own Awake before this graph subscribes to their Out and
		// Finished events further down, so those events are wired only after the nested graphs
		// have set themselves up.
		logic_boss_016_level_param_boss_016_level_param_809.Awake();
		logic_boss_016_first_contact_boss_016_first_contact_1025.Awake();
		// Manual switch 17 exposes six outputs, and each one goes to a handler whose numeric
		// suffix matches the node's field. Only the output the switch fires reaches its handler.
		// Changing a suffix on one side without the other would route an output to a different
		// node's handler.
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_17.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_17);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_17.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_17);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_17.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_17);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_17.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_17);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_17.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_17);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_17.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_17);
		// Switch 27 follows the same six-output pattern as switch 17, with handlers ending in 27.
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_27.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_27);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_27.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_27);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_27.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_27);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_27.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_27);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_27.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_27);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_27.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_27);
		// Each GUI layout button raises four events: clicked, down, held and up. All four are
		// subscribed here, even where a handler may do nothing, so that each event has a matching
		// handler method.
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_40);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_40);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_40);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_40);
		// Buttons 308, 309, 314, 317, 320 and 323 repeat the four-event pattern of button 40. Each
		// block binds only to handlers carrying its own id.
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_308.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_308);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_308.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_308);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_308.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_308);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_308.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_308);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_309.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_309);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_309.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_309);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_309.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_309);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_309.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_309);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_314.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_314);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_314.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_314);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_314.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_314);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_314.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_314);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_317.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_317);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_317.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_317);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_317.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_317);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_317.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_317);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_320.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_320);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_320.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_320);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_320.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_320);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_320.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_320);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_323.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_323);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_323.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_323);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_323.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_323);
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_323.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_323);
		// Switches 425, 444, 460 and 766 repeat the six-output wiring used for switches 17 and 27.
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_425.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_425);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_425.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_425);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_425.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_425);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_425.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_425);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_425.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_425);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_425.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_425);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_444.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_444);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_444.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_444);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_444.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_444);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_444.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_444);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_444.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_444);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_444.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_444);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_460.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_460);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_460.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_460);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_460.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_460);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_460.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_460);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_460.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_460);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_460.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_460);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_766.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_766);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_766.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_766);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_766.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_766);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_766.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_766);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_766.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_766);
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_766.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_766);
		// The Out event of the nested level-param graph is the point where control passes from
		// that graph back into this one.
		logic_boss_016_level_param_boss_016_level_param_809.Out += new boss_016_level_param.uScriptEventHandler(boss_016_level_param_Out_809);
		// When the nested first-contact graph raises Finished, control returns to this graph
		// through the handler with suffix 1025.
		logic_boss_016_first_contact_boss_016_first_contact_1025.Finished += new boss_016_first_contact.uScriptEventHandler(boss_016_first_contact_Finished_1025);
	}
	/// <summary>
	/// SyncUnityHooks runs before the flag is set and before the nested graphs start, so this
	/// graph's hook state is settled before any nested Start can raise an event back into it.
	/// </summary>
	public void Start()
	{
		SyncUnityHooks();
		// m_RegisteredForEvents is shared with Update, OnEnable and OnDisable. Start sets it to
		// true whether or not OnEnable has already done so.
		m_RegisteredForEvents = true;
		logic_boss_016_level_param_boss_016_level_param_809.Start();
		logic_boss_016_first_contact_boss_016_first_contact_1025.Start();
	}
	/// <summary>
	/// OnEnable calls RegisterForUnityHooks, while Start calls SyncUnityHooks. Both set the same
	/// flag to true before the nested graphs are enabled.
	/// </summary>
	public void OnEnable()
	{
		RegisterForUnityHooks();
		m_RegisteredForEvents = true;
		logic_boss_016_level_param_boss_016_level_param_809.OnEnable();
		logic_boss_016_first_contact_boss_016_first_contact_1025.OnEnable();
	}
	/// <summary>
	/// Teardown is the mirror of OnEnable. The nested graphs are disabled first, while this graph's
	/// listeners are still registered, and only then are the listeners removed and the flag
	/// cleared.
	/// </summary>
	public void OnDisable()
	{
		logic_boss_016_level_param_boss_016_level_param_809.OnDisable();
		logic_boss_016_first_contact_boss_016_first_contact_1025.OnDisable();
		UnregisterEventListeners();
		m_RegisteredForEvents = false;
	}
	/// <summary>
	/// Update's order matters. Listener sync comes first, the nested graphs tick next, and the
	/// driven nodes run last, so each relay sees state already updated by the nested graphs in the
	/// same frame.
	/// </summary>
	public void Update()
	{
		// SyncEventListeners runs at the start of every frame, before any relay, so listener state
		// matches m_RegisteredForEvents before any node logic runs.
		SyncEventListeners();
		// The nested graphs are ticked before this graph's own driven nodes. Any event they raise
		// during their Update is handled before the relays below run.
		logic_boss_016_level_param_boss_016_level_param_809.Update();
		logic_boss_016_first_contact_boss_016_first_contact_1025.Update();
		// Each condition tests a bool field that stays true while a driven node needs ticking
		// every frame. While a flag is true, its relay runs once per Update. The checks run top to
		// bottom, so order decides timing. If Relay_DrivenDelay_140 set the flag for 297, node 297
		// would run in the same frame. If 297 set the flag for 140, node 140 would wait until the
		// next frame.
		if ( logic_uScript_DelayFixed_DrivenDelay_140 ) { Relay_DrivenDelay_140( ); }
		// The boss move-to node is driven in the same way as the delays. Its relay is called on
		// every frame its flag is set, so the node advances across frames instead of finishing in
		// a single call.
		if ( logic_uScript_BossBaseMoveTo_Driven_223 ) { Relay_Driven_223( ); }
		if ( logic_uScript_DelayFixed_DrivenDelay_297 ) { Relay_DrivenDelay_297( ); }
		// Nodes 369 and 370 are DelayFixedFrame nodes, a node type separate from DelayFixed. They
		// are polled the same way and in the same order as their neighbours.
		if ( logic_uScript_DelayFixedFrame_DrivenDelay_369 ) { Relay_DrivenDelay_369( ); }
		if ( logic_uScript_DelayFixedFrame_DrivenDelay_370 ) { Relay_DrivenDelay_370( ); }
		if ( logic_uScript_DelayFixed_DrivenDelay_459 ) { Relay_DrivenDelay_459( ); }
		if ( logic_uScript_DelayFixed_DrivenDelay_461 ) { Relay_DrivenDelay_461( ); }
		if ( logic_uScript_DelayFixed_DrivenDelay_553 ) { Relay_DrivenDelay_553( ); }
		// The rotate-by-direction node uses the same driven flag and per-frame relay as the
		// move-to node 223.
		if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_608 ) { Relay_Driven_608( ); }
		// Nodes 617 and 656 are uScriptAct_Delay nodes, unlike the uScript_DelayFixed nodes around
		// them. They share the same poll-and-relay pattern.
		if ( logic_uScriptAct_Delay_DrivenDelay_617 ) { Relay_DrivenDelay_617( ); }
		if ( logic_uScriptAct_Delay_DrivenDelay_656 ) { Relay_DrivenDelay_656( ); }
		// The remaining DelayFixed nodes are checked in ascending id order. A relay that sets a
		// flag for a node further down this list has that node run in the same frame.
		if ( logic_uScript_DelayFixed_DrivenDelay_668 ) { Relay_DrivenDelay_668( ); }
		if ( logic_uScript_DelayFixed_DrivenDelay_686 ) { Relay_DrivenDelay_686( ); }
		if ( logic_uScript_DelayFixed_DrivenDelay_700 ) { Relay_DrivenDelay_700( ); }
		if ( logic_uScript_DelayFixed_DrivenDelay_705 ) { Relay_DrivenDelay_705( ); }
		if ( logic_uScript_DelayFixed_DrivenDelay_706 ) { Relay_DrivenDelay_706( ); }
		if ( logic_uScript_DelayFixed_DrivenDelay_708 ) { Relay_DrivenDelay_708( ); }
		if ( logic_uScript_DelayFixed_DrivenDelay_715 ) { Relay_DrivenDelay_715( ); }
		if ( logic_uScript_DelayFixed_DrivenDelay_737 ) { Relay_DrivenDelay_737( ); }
		if ( logic_uScript_DelayFixed_DrivenDelay_775 ) { Relay_DrivenDelay_775( ); }
		if ( logic_uScript_DelayFixed_DrivenDelay_813 ) { Relay_DrivenDelay_813( ); }
		if ( logic_uScript_DelayFixed_DrivenDelay_816 ) { Relay_DrivenDelay_816( ); }
		if ( logic_uScript_DelayFixed_DrivenDelay_829 ) { Relay_DrivenDelay_829( ); }
		if ( logic_uScript_DelayFixed_DrivenDelay_990 ) { Relay_DrivenDelay_990( ); }
		if ( logic_uScript_DelayFixed_DrivenDelay_992 ) { Relay_DrivenDelay_992( ); }
		if ( logic_uScript_DelayFixed_DrivenDelay_1016 ) { Relay_DrivenDelay_1016( ); }
		if ( logic_uScript_DelayFixed_DrivenDelay_1017 ) { Relay_DrivenDelay_1017( ); }
		if ( logic_uScript_DelayFixed_DrivenDelay_1024 ) { Relay_DrivenDelay_1024( ); }
		if ( logic_uScript_DelayFixed_DrivenDelay_1034 ) { Relay_DrivenDelay_1034( ); }
		if ( logic_uScript_DelayFixed_DrivenDelay_1081 ) { Relay_DrivenDelay_1081( ); }
		// Node 1082 is checked last, so a flag that an earlier relay sets for it in this Update is
		// acted on before the frame ends.
		if ( logic_uScript_DelayFixed_DrivenDelay_1082 ) { Relay_DrivenDelay_1082( ); }
	}
}
