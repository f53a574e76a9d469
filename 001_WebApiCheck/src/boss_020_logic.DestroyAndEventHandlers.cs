/*
 * Tears down this boss graph's event wiring when the object is destroyed, and turns incoming
 * engine, GUI and node events into calls on the matching Relay methods. OnDestroy first calls
 * OnDestroy on each nested logic node, then removes every handler this class attached to buttons,
 * switches and nested graphs, so a destroyed instance is not called back. Each handler below only
 * adapts a delegate signature. It copies any payload from the event arguments into a field shared
 * with the relay code, then calls a relay that takes no arguments.
 */
using UnityEngine;
using System;

public partial class boss_020_logic : uScriptLogic
{

	/// <summary>
	/// Unity calls this when the component is destroyed. Each -= must name the same instance method
	/// that was attached with +=. If it names a different method, the removal quietly does nothing
	/// and the old subscription stays live, so the publisher can still call into this destroyed
	/// object.
	/// </summary>
	public void OnDestroy()
	{     
      // Nested logic nodes are plain fields here, so their teardown is forwarded by hand. A node
      // added to the graph needs its own OnDestroy line in this list, or it keeps whatever it
      // holds.
      logic_boss_020_first_contact_boss_020_first_contact_47.OnDestroy();
      logic_boss_020_CreateIcePillar_Boss_boss_020_CreateIcePillar_Boss_176.OnDestroy();
      logic_boss_020_CreateIcePillar_Boss_boss_020_CreateIcePillar_Boss_178.OnDestroy();
      logic_GetBossNodePosture_GetBossNodePosture_183.OnDestroy();
      logic_ConvertPositionToXZ_ConvertPositionToXZ_187.OnDestroy();
      logic_boss_020_SelectAttack_boss_020_SelectAttack_275.OnDestroy();
      logic_boss_020_level_param_boss_020_level_param_355.OnDestroy();
      logic_boss_020_CreateIcePillar_Breath_boss_020_CreateIcePillar_Breath_413.OnDestroy();
      logic_CheckBossOnCorner_CheckBossOnCorner_470.OnDestroy();
      logic_boss_020_CheckBeforeAttack_boss_020_CheckBeforeAttack_522.OnDestroy();
      logic_BossMoveEasyEaseInOut_BossMoveEasyEaseInOut_733.OnDestroy();
      logic_BossMoveBackEasyEaseInOut_BossMoveBackEasyEaseInOut_751.OnDestroy();
      // Every GUI layout button exposes four events: clicked, down, held and up. All four are
      // removed per button, and each maps to its own handler. Adding a button means adding four
      // lines here as well as the four subscriptions.
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_14.OnButtonClicked -= uScriptAct_GUILayoutButton_OnButtonClicked_14;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_14.OnButtonDown -= uScriptAct_GUILayoutButton_OnButtonDown_14;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_14.OnButtonHeld -= uScriptAct_GUILayoutButton_OnButtonHeld_14;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_14.OnButtonUp -= uScriptAct_GUILayoutButton_OnButtonUp_14;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_15.OnButtonClicked -= uScriptAct_GUILayoutButton_OnButtonClicked_15;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_15.OnButtonDown -= uScriptAct_GUILayoutButton_OnButtonDown_15;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_15.OnButtonHeld -= uScriptAct_GUILayoutButton_OnButtonHeld_15;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_15.OnButtonUp -= uScriptAct_GUILayoutButton_OnButtonUp_15;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_16.OnButtonClicked -= uScriptAct_GUILayoutButton_OnButtonClicked_16;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_16.OnButtonDown -= uScriptAct_GUILayoutButton_OnButtonDown_16;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_16.OnButtonHeld -= uScriptAct_GUILayoutButton_OnButtonHeld_16;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_16.OnButtonUp -= uScriptAct_GUILayoutButton_OnButtonUp_16;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_38.OnButtonClicked -= uScriptAct_GUILayoutButton_OnButtonClicked_38;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_38.OnButtonDown -= uScriptAct_GUILayoutButton_OnButtonDown_38;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_38.OnButtonHeld -= uScriptAct_GUILayoutButton_OnButtonHeld_38;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_38.OnButtonUp -= uScriptAct_GUILayoutButton_OnButtonUp_38;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_41.OnButtonClicked -= uScriptAct_GUILayoutButton_OnButtonClicked_41;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_41.OnButtonDown -= uScriptAct_GUILayoutButton_OnButtonDown_41;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_41.OnButtonHeld -= uScriptAct_GUILayoutButton_OnButtonHeld_41;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_41.OnButtonUp -= uScriptAct_GUILayoutButton_OnButtonUp_41;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_42.OnButtonClicked -= uScriptAct_GUILayoutButton_OnButtonClicked_42;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_42.OnButtonDown -= uScriptAct_GUILayoutButton_OnButtonDown_42;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_42.OnButtonHeld -= uScriptAct_GUILayoutButton_OnButtonHeld_42;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_42.OnButtonUp -= uScriptAct_GUILayoutButton_OnButtonUp_42;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_43.OnButtonClicked -= uScriptAct_GUILayoutButton_OnButtonClicked_43;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_43.OnButtonDown -= uScriptAct_GUILayoutButton_OnButtonDown_43;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_43.OnButtonHeld -= uScriptAct_GUILayoutButton_OnButtonHeld_43;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_43.OnButtonUp -= uScriptAct_GUILayoutButton_OnButtonUp_43;
      // The first-contact node has its OnDestroy called above, and its Finished event is
      // unsubscribed here. Without this, a late Finished could still relay into this graph after
      // teardown.
      logic_boss_020_first_contact_boss_020_first_contact_47.Finished -= boss_020_first_contact_Finished_47;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_79.OnButtonClicked -= uScriptAct_GUILayoutButton_OnButtonClicked_79;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_79.OnButtonDown -= uScriptAct_GUILayoutButton_OnButtonDown_79;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_79.OnButtonHeld -= uScriptAct_GUILayoutButton_OnButtonHeld_79;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_79.OnButtonUp -= uScriptAct_GUILayoutButton_OnButtonUp_79;
      // Each manual switch raises one of six outputs. All six are unsubscribed because the output
      // that fires depends on runtime state, so any of them may have been wired.
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_149.Output1 -= uScriptCon_ManualSwitch_Output1_149;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_149.Output2 -= uScriptCon_ManualSwitch_Output2_149;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_149.Output3 -= uScriptCon_ManualSwitch_Output3_149;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_149.Output4 -= uScriptCon_ManualSwitch_Output4_149;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_149.Output5 -= uScriptCon_ManualSwitch_Output5_149;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_149.Output6 -= uScriptCon_ManualSwitch_Output6_149;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_152.Output1 -= uScriptCon_ManualSwitch_Output1_152;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_152.Output2 -= uScriptCon_ManualSwitch_Output2_152;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_152.Output3 -= uScriptCon_ManualSwitch_Output3_152;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_152.Output4 -= uScriptCon_ManualSwitch_Output4_152;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_152.Output5 -= uScriptCon_ManualSwitch_Output5_152;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_152.Output6 -= uScriptCon_ManualSwitch_Output6_152;
      // These nodes report completion through a single Out event. Removing it stops the downstream
      // relays those completions would trigger.
      logic_boss_020_CreateIcePillar_Boss_boss_020_CreateIcePillar_Boss_176.Out -= boss_020_CreateIcePillar_Boss_Out_176;
      logic_boss_020_CreateIcePillar_Boss_boss_020_CreateIcePillar_Boss_178.Out -= boss_020_CreateIcePillar_Boss_Out_178;
      logic_GetBossNodePosture_GetBossNodePosture_183.Out -= GetBossNodePosture_Out_183;
      logic_ConvertPositionToXZ_ConvertPositionToXZ_187.Out -= ConvertPositionToXZ_Out_187;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_188.OnButtonClicked -= uScriptAct_GUILayoutButton_OnButtonClicked_188;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_188.OnButtonDown -= uScriptAct_GUILayoutButton_OnButtonDown_188;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_188.OnButtonHeld -= uScriptAct_GUILayoutButton_OnButtonHeld_188;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_188.OnButtonUp -= uScriptAct_GUILayoutButton_OnButtonUp_188;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_194.OnButtonClicked -= uScriptAct_GUILayoutButton_OnButtonClicked_194;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_194.OnButtonDown -= uScriptAct_GUILayoutButton_OnButtonDown_194;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_194.OnButtonHeld -= uScriptAct_GUILayoutButton_OnButtonHeld_194;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_194.OnButtonUp -= uScriptAct_GUILayoutButton_OnButtonUp_194;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_239.Output1 -= uScriptCon_ManualSwitch_Output1_239;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_239.Output2 -= uScriptCon_ManualSwitch_Output2_239;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_239.Output3 -= uScriptCon_ManualSwitch_Output3_239;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_239.Output4 -= uScriptCon_ManualSwitch_Output4_239;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_239.Output5 -= uScriptCon_ManualSwitch_Output5_239;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_239.Output6 -= uScriptCon_ManualSwitch_Output6_239;
      // Attack selection reports through two separate events, Success and Failed. Both must be
      // removed so that neither branch of the choice can re-enter the graph.
      logic_boss_020_SelectAttack_boss_020_SelectAttack_275.Success -= boss_020_SelectAttack_Success_275;
      logic_boss_020_SelectAttack_boss_020_SelectAttack_275.Failed -= boss_020_SelectAttack_Failed_275;
      logic_boss_020_level_param_boss_020_level_param_355.Out -= boss_020_level_param_Out_355;
      logic_CheckBossOnCorner_CheckBossOnCorner_470.Out -= CheckBossOnCorner_Out_470;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_473.Output1 -= uScriptCon_ManualSwitch_Output1_473;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_473.Output2 -= uScriptCon_ManualSwitch_Output2_473;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_473.Output3 -= uScriptCon_ManualSwitch_Output3_473;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_473.Output4 -= uScriptCon_ManualSwitch_Output4_473;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_473.Output5 -= uScriptCon_ManualSwitch_Output5_473;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_473.Output6 -= uScriptCon_ManualSwitch_Output6_473;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_493.Output1 -= uScriptCon_ManualSwitch_Output1_493;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_493.Output2 -= uScriptCon_ManualSwitch_Output2_493;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_493.Output3 -= uScriptCon_ManualSwitch_Output3_493;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_493.Output4 -= uScriptCon_ManualSwitch_Output4_493;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_493.Output5 -= uScriptCon_ManualSwitch_Output5_493;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_493.Output6 -= uScriptCon_ManualSwitch_Output6_493;
      // The pre-attack check also branches through Success and Failed, and both are unsubscribed
      // for the same reason as attack selection.
      logic_boss_020_CheckBeforeAttack_boss_020_CheckBeforeAttack_522.Success -= boss_020_CheckBeforeAttack_Success_522;
      logic_boss_020_CheckBeforeAttack_boss_020_CheckBeforeAttack_522.Failed -= boss_020_CheckBeforeAttack_Failed_522;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_678.OnButtonClicked -= uScriptAct_GUILayoutButton_OnButtonClicked_678;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_678.OnButtonDown -= uScriptAct_GUILayoutButton_OnButtonDown_678;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_678.OnButtonHeld -= uScriptAct_GUILayoutButton_OnButtonHeld_678;
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_678.OnButtonUp -= uScriptAct_GUILayoutButton_OnButtonUp_678;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_699.Output1 -= uScriptCon_ManualSwitch_Output1_699;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_699.Output2 -= uScriptCon_ManualSwitch_Output2_699;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_699.Output3 -= uScriptCon_ManualSwitch_Output3_699;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_699.Output4 -= uScriptCon_ManualSwitch_Output4_699;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_699.Output5 -= uScriptCon_ManualSwitch_Output5_699;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_699.Output6 -= uScriptCon_ManualSwitch_Output6_699;
      // The boss move nodes raise Immediate and Finished as separate events. Both are removed so
      // that neither a pending move completion nor an immediate signal reaches a destroyed graph.
      logic_BossMoveEasyEaseInOut_BossMoveEasyEaseInOut_733.Immediate -= BossMoveEasyEaseInOut_Immediate_733;
      logic_BossMoveEasyEaseInOut_BossMoveEasyEaseInOut_733.Finished -= BossMoveEasyEaseInOut_Finished_733;
      logic_BossMoveBackEasyEaseInOut_BossMoveBackEasyEaseInOut_751.Immediate -= BossMoveBackEasyEaseInOut_Immediate_751;
      logic_BossMoveBackEasyEaseInOut_BossMoveBackEasyEaseInOut_751.Finished -= BossMoveBackEasyEaseInOut_Finished_751;
   
	}

   /// <summary>
   /// Mecanim state-enter callback. The state hash is stored before the relay runs because the
   /// relay takes no arguments and reads the shared field instead. Swapping these two lines would
   /// make the relay see the previous transition's hash.
   /// </summary>
   private void Instance_OnEnterHandler_0 (object o, uScript_MecanimEvents.StateEventArgs e)
   {      
      event_UnityEngine_GameObject_StateHash_0 = e.StateHash;
      Relay_OnEnterHandler_0();
   }
   /// <summary>
   /// Enter and leave write the same field, so it always holds the hash from whichever transition
   /// happened last. For example, entering state A and then leaving state B leaves B's hash in the
   /// field.
   /// </summary>
   private void Instance_OnLeaveHandler_0 (object o, uScript_MecanimEvents.StateEventArgs e)
   {      
      event_UnityEngine_GameObject_StateHash_0 = e.StateHash;
      Relay_OnLeaveHandler_0();
   }
   /// <summary>
   /// The boss lifecycle callbacks carry no payload, so each one only forwards to its own relay.
   /// Keeping separate relays lets the graph tell initialize, first contact, start, update, dead,
   /// end and in-episode actions apart.
   /// </summary>
   private void Instance_OnInitializeHandler_2 (object o, System.EventArgs e)
   {
      Relay_OnInitializeHandler_2();
   }
   /// <summary>
   /// First-contact notice from the boss behaviour. Only the relay call happens here; whatever the
   /// first contact sets off lives in the relay and the nested first-contact node.
   /// </summary>
   private void Instance_OnFirstContactHandler_2 (object o, System.EventArgs e)
   {
      Relay_OnFirstContactHandler_2();
   }
   private void Instance_OnStartHandler_2 (object o, System.EventArgs e)
   {
      Relay_OnStartHandler_2();
   }
   /// <summary>
   /// Per-frame update forwarded from the boss behaviour. Anything added here runs on every update
   /// tick, so per-call work should stay as small as this call.
   /// </summary>
   private void Instance_OnUpdateHandler_2 (object o, System.EventArgs e)
   {
      Relay_OnUpdateHandler_2();
   }
   /// <summary>
   /// Death and end are separate callbacks with separate relays. The graph can react to the boss
   /// dying independently of the encounter ending.
   /// </summary>
   private void Instance_OnDeadHandler_2 (object o, System.EventArgs e)
   {
      Relay_OnDeadHandler_2();
   }
   private void Instance_OnEndHandler_2 (object o, System.EventArgs e)
   {
      Relay_OnEndHandler_2();
   }
   private void Instance_OnActionInEpisodeHandler_2 (object o, System.EventArgs e)
   {
      Relay_OnActionInEpisodeHandler_2();
   }
   /// <summary>
   /// The received signal is copied into the shared field before the relay, for the same reason as
   /// the state hash. A second signal arriving later overwrites the first.
   /// </summary>
   private void Instance_OnReceiveSignal_4 (object o, uScript_ReceiveSignal.ReceiveSignalEventArgs e)
   {
      event_UnityEngine_GameObject_Signal_4 = e.Signal;
      Relay_OnReceiveSignal_4();
   }
   /// <summary>
   /// Break, down and reaction damage events all write the same targetName field before relaying.
   /// The relay therefore reads the target of the most recent damage event of any of the three
   /// kinds.
   /// </summary>
   private void Instance_OnBreakHandler_8(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
   {
      event_UnityEngine_GameObject_targetName_8 = e.targetName;
      Relay_OnBreakHandler_8();
   }
   private void Instance_OnDownHandler_8(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
   {
      event_UnityEngine_GameObject_targetName_8 = e.targetName;
      Relay_OnDownHandler_8();
   }
   private void Instance_OnReactionHandler_8(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
   {
      event_UnityEngine_GameObject_targetName_8 = e.targetName;
      Relay_OnReactionHandler_8();
   }
   /// <summary>
   /// Called when this client takes over as host. It carries no data and just triggers its relay.
   /// </summary>
   private void Instance_OnBecameHostHandler_11 (object o, System.EventArgs e)
   {
      Relay_OnBecameHostHandler_11();
   }
   /// <summary>
   /// GUI callback forwarded on each GUI pass. The layout buttons are evaluated from the relay
   /// chain, so their clicked, down, held and up events originate from inside this call.
   /// </summary>
   private void Instance_onGUIHandler_12 (object o, System.EventArgs e)
   {
      Relay_onGUIHandler_12();
   }
   /// <summary>
   /// Handlers for button node 14 start here. Each of the four button events goes to a distinct
   /// relay, so clicked, down, held and up can drive different branches of the graph.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_14 (object o, System.EventArgs e) 
   {
      Relay_OnButtonClicked_14();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_14 (object o, System.EventArgs e) 
   {
      Relay_OnButtonDown_14();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_14 (object o, System.EventArgs e) 
   {
      Relay_OnButtonHeld_14();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_14 (object o, System.EventArgs e) 
   {
      Relay_OnButtonUp_14();
   }
   /// <summary>
   /// Button node 15 follows the same four-event pattern. The number suffix must match between the
   /// subscription, the handler and the relay, or an event lands in another button's branch.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_15 (object o, System.EventArgs e) 
   {
      Relay_OnButtonClicked_15();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_15 (object o, System.EventArgs e) 
   {
      Relay_OnButtonDown_15();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_15 (object o, System.EventArgs e) 
   {
      Relay_OnButtonHeld_15();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_15 (object o, System.EventArgs e) 
   {
      Relay_OnButtonUp_15();
   }
   /// <summary>
   /// Button node 16, same four-way mapping from event to relay.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_16 (object o, System.EventArgs e) 
   {
      Relay_OnButtonClicked_16();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_16 (object o, System.EventArgs e) 
   {
      Relay_OnButtonDown_16();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_16 (object o, System.EventArgs e) 
   {
      Relay_OnButtonHeld_16();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_16 (object o, System.EventArgs e) 
   {
      Relay_OnButtonUp_16();
   }
   /// <summary>
   /// Button node 38: handlers forward without inspecting the EventArgs, which carry nothing this
   /// graph uses.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_38 (object o, System.EventArgs e) 
   {
      Relay_OnButtonClicked_38();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_38 (object o, System.EventArgs e) 
   {
      Relay_OnButtonDown_38();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_38 (object o, System.EventArgs e) 
   {
      Relay_OnButtonHeld_38();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_38 (object o, System.EventArgs e) 
   {
      Relay_OnButtonUp_38();
   }
   /// <summary>
   /// Button node 41, mapped event for event onto its relays.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_41 (object o, System.EventArgs e) 
   {
      Relay_OnButtonClicked_41();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_41 (object o, System.EventArgs e) 
   {
      Relay_OnButtonDown_41();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_41 (object o, System.EventArgs e) 
   {
      Relay_OnButtonHeld_41();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_41 (object o, System.EventArgs e) 
   {
      Relay_OnButtonUp_41();
   }
   /// <summary>
   /// Button node 42, mapped the same way.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_42 (object o, System.EventArgs e) 
   {
      Relay_OnButtonClicked_42();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_42 (object o, System.EventArgs e) 
   {
      Relay_OnButtonDown_42();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_42 (object o, System.EventArgs e) 
   {
      Relay_OnButtonHeld_42();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_42 (object o, System.EventArgs e) 
   {
      Relay_OnButtonUp_42();
   }
   /// <summary>
   /// Button node 43, mapped the same way.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_43 (object o, System.EventArgs e) 
   {
      Relay_OnButtonClicked_43();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_43 (object o, System.EventArgs e) 
   {
      Relay_OnButtonDown_43();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_43 (object o, System.EventArgs e) 
   {
      Relay_OnButtonHeld_43();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_43 (object o, System.EventArgs e) 
   {
      Relay_OnButtonUp_43();
   }
   /// <summary>
   /// Completion of the nested first-contact node. The LogicEventArgs are not read; only the fact
   /// of completion is relayed.
   /// </summary>
   private void boss_020_first_contact_Finished_47(object o, boss_020_first_contact.LogicEventArgs e)
   {  
      Relay_Finished_47();
   }
   /// <summary>
   /// Button node 79, with the same four event-to-relay handlers as the other buttons.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_79 (object o, System.EventArgs e) 
   {
      Relay_OnButtonClicked_79();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_79 (object o, System.EventArgs e) 
   {
      Relay_OnButtonDown_79();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_79 (object o, System.EventArgs e) 
   {
      Relay_OnButtonHeld_79();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_79 (object o, System.EventArgs e) 
   {
      Relay_OnButtonUp_79();
   }
   /// <summary>
   /// Switch node 149 outputs. Whichever output the switch raises, only the relay with the same
   /// output number runs, so one switch turns a single input into up to six separate branches.
   /// </summary>
   private void uScriptCon_ManualSwitch_Output1_149 (object o, System.EventArgs e) 
   {
      Relay_Output1_149();
   }
   private void uScriptCon_ManualSwitch_Output2_149 (object o, System.EventArgs e) 
   {
      Relay_Output2_149();
   }
   private void uScriptCon_ManualSwitch_Output3_149 (object o, System.EventArgs e) 
   {
      Relay_Output3_149();
   }
   private void uScriptCon_ManualSwitch_Output4_149 (object o, System.EventArgs e) 
   {
      Relay_Output4_149();
   }
   private void uScriptCon_ManualSwitch_Output5_149 (object o, System.EventArgs e) 
   {
      Relay_Output5_149();
   }
   private void uScriptCon_ManualSwitch_Output6_149 (object o, System.EventArgs e) 
   {
      Relay_Output6_149();
   }
   /// <summary>
   /// Switch node 152 outputs follow the same one-output-one-relay mapping as switch 149.
   /// </summary>
   private void uScriptCon_ManualSwitch_Output1_152 (object o, System.EventArgs e) 
   {
      Relay_Output1_152();
   }
   private void uScriptCon_ManualSwitch_Output2_152 (object o, System.EventArgs e) 
   {
      Relay_Output2_152();
   }
   private void uScriptCon_ManualSwitch_Output3_152 (object o, System.EventArgs e) 
   {
      Relay_Output3_152();
   }
   private void uScriptCon_ManualSwitch_Output4_152 (object o, System.EventArgs e) 
   {
      Relay_Output4_152();
   }
   private void uScriptCon_ManualSwitch_Output5_152 (object o, System.EventArgs e) 
   {
      Relay_Output5_152();
   }
}
