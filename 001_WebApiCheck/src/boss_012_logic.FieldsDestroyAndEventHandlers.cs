/*
 * Collects the nodes of a logic graph and the handlers that turn each incoming event into a call
 * on a parameterless Relay_ method. Events arrive with the usual (sender, args) pair and the
 * sender is always ignored. The signal, Mecanim-state and damage handlers first copy one value
 * from the args into a field that the relay can read; the rest forward straight away. Three
 * switches, thirteen buttons and three nested logic objects raise events, and a shared numeric
 * suffix ties each field to its handlers and relays. OnDestroy shuts down the nested logic objects
 * first, then removes this class's handlers from all of those nodes.
 */
using System;
public partial class boss_012_logic : uScriptLogic
{
   /// <summary>
   /// Switch node with six outputs, Output1 to Output6. Each output has its own handler below that
   /// forwards to the Relay_OutputN_21 of the same number, and OnDestroy removes all six.
   /// </summary>
   private uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_21;
   /// <summary>
   /// Second switch node, wired like the one above: six output handlers ending in _34, each
   /// forwarding to its Relay_OutputN_34, and all six removed in OnDestroy.
   /// </summary>
   private uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_34;
   /// <summary>
   /// Third switch node, also six outputs. Its handlers and relays end in _74.
   /// </summary>
   private uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_74;
   /// <summary>
   /// Button nodes. Each of the thirteen button fields raises OnButtonClicked, OnButtonDown,
   /// OnButtonHeld and OnButtonUp. Each of those events has a separate handler below that carries
   /// the field's numeric suffix, so one button needs four handlers, four relays and four removals
   /// in OnDestroy.
   /// </summary>
   private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_115;
   private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_121;
   private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_124;
   private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_127;
   private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_130;
   private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_133;
   private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_134;
   private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_139;
   private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_204;
   private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_221;
   private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_224;
   private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_225;
   private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_266;
   /// <summary>
   /// Nested logic object. Its Out event is handled by boss_012_level_param_Out_1021. OnDestroy
   /// calls this object's own OnDestroy before it detaches that handler.
   /// </summary>
   private boss_012_level_param logic_boss_012_level_param_boss_012_level_param_1021;
   /// <summary>
   /// Nested logic object whose Finished event is handled by boss_012_first_contact_Finished_1032.
   /// It is destroyed and detached in OnDestroy the same way as the object above.
   /// </summary>
   private boss_012_first_contact logic_boss_012_first_contact_boss_012_first_contact_1032;
   /// <summary>
   /// Nested logic object whose Finished event goes to boss_012_episode_Finished_1033. OnDestroy
   /// handles it in the same order as the other two nested objects.
   /// </summary>
   private boss_012_episode logic_boss_012_episode_boss_012_episode_1033;
   /// <summary>
   /// Holds the Signal value from the most recent ReceiveSignalEventArgs. The relay takes no
   /// arguments, so it must read the value from here. Each new signal overwrites the previous
   /// value, and nothing in this class clears it.
   /// </summary>
   private string event_UnityEngine_GameObject_Signal_40;
   /// <summary>
   /// Holds the targetName from the most recent damage event. The break, down and reaction handlers
   /// all write to this one field, so after any of them fires it reflects only the last event,
   /// whichever kind it was.
   /// </summary>
   private string event_UnityEngine_GameObject_targetName_675;
   /// <summary>
   /// Tears down the graph. It calls OnDestroy on the three nested logic objects, then removes
   /// every handler this class registered on the switch, button and nested-object events. Every
   /// field it touches must already be assigned: a null field throws NullReferenceException at that
   /// line, and none of the removals after it run.
   /// </summary>
   public void OnDestroy()
   {
      // The nested objects are shut down before their Out and Finished handlers are removed. Any
      // of those events raised during their own OnDestroy calls therefore still reaches the
      // handlers in this class.
      logic_boss_012_level_param_boss_012_level_param_1021.OnDestroy();
      logic_boss_012_first_contact_boss_012_first_contact_1032.OnDestroy();
      logic_boss_012_episode_boss_012_episode_1033.OnDestroy();
      // Unsubscribing with a freshly created delegate still finds the earlier subscription,
      // because two delegates are equal when they wrap the same method on the same target. With
      // standard event accessors, removing a handler that was never attached leaves the invocation
      // list unchanged.
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_21.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_21);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_21.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_21);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_21.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_21);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_21.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_21);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_21.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_21);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_21.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_21);
      // Same six removals for the second switch. Each output is paired with the handler of
      // matching number and suffix.
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_34.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_34);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_34.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_34);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_34.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_34);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_34.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_34);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_34.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_34);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_34.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_34);
      // Same six removals for the third switch. Leaving one out would keep this object reachable
      // from that switch, and the switch could still call back into its relays.
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_74.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_74);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_74.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_74);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_74.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_74);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_74.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_74);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_74.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_74);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_74.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_74);
      // Button events are removed four at a time per button: clicked, down, held, up. Adding a
      // button field means adding its four removals here as well.
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_115.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_115);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_115.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_115);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_115.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_115);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_115.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_115);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_121.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_121);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_121.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_121);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_121.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_121);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_121.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_121);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_124.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_124);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_124.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_124);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_124.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_124);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_124.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_124);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_127.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_127);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_127.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_127);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_127.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_127);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_127.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_127);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_130.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_130);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_130.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_130);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_130.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_130);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_130.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_130);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_133.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_133);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_133.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_133);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_133.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_133);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_133.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_133);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_134.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_134);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_134.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_134);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_134.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_134);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_134.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_134);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_139.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_139);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_139.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_139);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_139.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_139);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_139.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_139);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_204.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_204);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_204.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_204);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_204.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_204);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_204.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_204);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_221.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_221);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_221.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_221);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_221.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_221);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_221.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_221);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_224.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_224);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_224.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_224);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_224.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_224);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_224.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_224);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_225.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_225);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_225.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_225);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_225.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_225);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_225.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_225);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_266.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_266);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_266.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_266);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_266.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_266);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_266.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_266);
      // The nested logic objects have their single completion events detached last. This comes
      // after their own OnDestroy calls earlier in the method.
      logic_boss_012_level_param_boss_012_level_param_1021.Out -= new boss_012_level_param.uScriptEventHandler(boss_012_level_param_Out_1021);
      logic_boss_012_first_contact_boss_012_first_contact_1032.Finished -= new boss_012_first_contact.uScriptEventHandler(boss_012_first_contact_Finished_1032);
      logic_boss_012_episode_boss_012_episode_1033.Finished -= new boss_012_episode.uScriptEventHandler(boss_012_episode_Finished_1033);
   }
   /// <summary>
   /// Adapts an EventArgs-style event to the parameterless relay. The sender and the args are both
   /// discarded, so nothing about the event's source reaches Relay_OnInitializeHandler_0.
   /// </summary>
   private void Instance_OnInitializeHandler_0(object o, System.EventArgs e)
   {
      Relay_OnInitializeHandler_0();
   }
   /// <summary>
   /// Plain forwarder. The args carry nothing the relay uses, so the event's arrival alone drives
   /// Relay_OnFirstContactHandler_0.
   /// </summary>
   private void Instance_OnFirstContactHandler_0(object o, System.EventArgs e)
   {
      Relay_OnFirstContactHandler_0();
   }
   /// <summary>
   /// Forwards the start event unchanged. Like the other _0 handlers, it does no work of its own
   /// beyond the call.
   /// </summary>
   private void Instance_OnStartHandler_0(object o, System.EventArgs e)
   {
      Relay_OnStartHandler_0();
   }
   /// <summary>
   /// Forwards the update event. This handler runs as often as the source raises it, and each call
   /// goes directly to Relay_OnUpdateHandler_0.
   /// </summary>
   private void Instance_OnUpdateHandler_0(object o, System.EventArgs e)
   {
      Relay_OnUpdateHandler_0();
   }
   /// <summary>
   /// Forwards the dead event with no data attached.
   /// </summary>
   private void Instance_OnDeadHandler_0(object o, System.EventArgs e)
   {
      Relay_OnDeadHandler_0();
   }
   /// <summary>
   /// Forwards the end event with no data attached.
   /// </summary>
   private void Instance_OnEndHandler_0(object o, System.EventArgs e)
   {
      Relay_OnEndHandler_0();
   }
   /// <summary>
   /// Forwards the episode-action event with no data attached.
   /// </summary>
   private void Instance_OnActionInEpisodeHandler_0(object o, System.EventArgs e)
   {
      Relay_OnActionInEpisodeHandler_0();
   }
   /// <summary>
   /// Receives a signal whose payload must survive into the parameterless relay, so the handler
   /// stores the payload in a field first.
   /// </summary>
   private void Instance_OnReceiveSignal_40(object o, uScript_ReceiveSignal.ReceiveSignalEventArgs e)
   {
      // The value must be stored before the relay is called. If the order were reversed,
      // Relay_OnReceiveSignal_40 would read the Signal left over from the previous event.
      event_UnityEngine_GameObject_Signal_40 = e.Signal;
      Relay_OnReceiveSignal_40();
   }
   /// <summary>
   /// Forwards the GUI callback to its relay. Any GUI drawing happens further along the relay
   /// chain.
   /// </summary>
   private void Instance_onGUIHandler_118(object o, System.EventArgs e)
   {
      Relay_onGUIHandler_118();
   }
   /// <summary>
   /// Enter and leave events for the Mecanim state share one hash field. Whichever fired last sets
   /// the value that the relays read.
   /// </summary>
   private void Instance_OnEnterHandler_231(object o, uScript_MecanimEvents.StateEventArgs e)
   {
      // StateHash is stored before the relay runs, for the same reason as the signal value. The
      // relay reads the field, not the event args.
      event_UnityEngine_GameObject_StateHash_231 = e.StateHash;
      Relay_OnEnterHandler_231();
   }
   /// <summary>
   /// Leave handler. It overwrites the same StateHash field that the enter handler writes, so a
   /// relay cannot tell from the field alone which transition set it.
   /// </summary>
   private void Instance_OnLeaveHandler_231(object o, uScript_MecanimEvents.StateEventArgs e)
   {
      event_UnityEngine_GameObject_StateHash_231 = e.StateHash;
      Relay_OnLeaveHandler_231();
   }
   /// <summary>
   /// Break event from the damage source. The affected target's name is copied out before relaying.
   /// </summary>
   private void Instance_OnBreakHandler_675(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
   {
      // Writes the shared targetName field. A down or reaction event arriving later replaces this
      // value before the next relay reads it.
      event_UnityEngine_GameObject_targetName_675 = e.targetName;
      Relay_OnBreakHandler_675();
   }
   /// <summary>
   /// Down event. Same copy-then-relay order as the break handler, using the same field.
   /// </summary>
   private void Instance_OnDownHandler_675(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
   {
      event_UnityEngine_GameObject_targetName_675 = e.targetName;
      Relay_OnDownHandler_675();
   }
   /// <summary>
   /// Reaction event. It also writes targetName first, so all three damage relays find the name in
   /// one place.
   /// </summary>
   private void Instance_OnReactionHandler_675(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
   {
      event_UnityEngine_GameObject_targetName_675 = e.targetName;
      Relay_OnReactionHandler_675();
   }
   /// <summary>
   /// Forwards the became-host event with no payload.
   /// </summary>
   private void Instance_OnBecameHostHandler_1380(object o, System.EventArgs e)
   {
      Relay_OnBecameHostHandler_1380();
   }
   /// <summary>
   /// Switch output handlers. Each output of switch 21 forwards to the relay with the same output
   /// number, so output 1 calls Relay_Output1_21, output 2 calls Relay_Output2_21, and so on up to
   /// 6.
   /// </summary>
   private void uScriptCon_ManualSwitch_Output1_21(object o, System.EventArgs e)
   {
      Relay_Output1_21();
   }
   private void uScriptCon_ManualSwitch_Output2_21(object o, System.EventArgs e)
   {
      Relay_Output2_21();
   }
   private void uScriptCon_ManualSwitch_Output3_21(object o, System.EventArgs e)
   {
      Relay_Output3_21();
   }
   private void uScriptCon_ManualSwitch_Output4_21(object o, System.EventArgs e)
   {
      Relay_Output4_21();
   }
   private void uScriptCon_ManualSwitch_Output5_21(object o, System.EventArgs e)
   {
      Relay_Output5_21();
   }
   private void uScriptCon_ManualSwitch_Output6_21(object o, System.EventArgs e)
   {
      Relay_Output6_21();
   }
   /// <summary>
   /// Output handlers for switch 34. They follow the same one-to-one output-to-relay mapping as the
   /// switch above.
   /// </summary>
   private void uScriptCon_ManualSwitch_Output1_34(object o, System.EventArgs e)
   {
      Relay_Output1_34();
   }
   private void uScriptCon_ManualSwitch_Output2_34(object o, System.EventArgs e)
   {
      Relay_Output2_34();
   }
   private void uScriptCon_ManualSwitch_Output3_34(object o, System.EventArgs e)
   {
      Relay_Output3_34();
   }
   private void uScriptCon_ManualSwitch_Output4_34(object o, System.EventArgs e)
   {
      Relay_Output4_34();
   }
   private void uScriptCon_ManualSwitch_Output5_34(object o, System.EventArgs e)
   {
      Relay_Output5_34();
   }
   private void uScriptCon_ManualSwitch_Output6_34(object o, System.EventArgs e)
   {
      Relay_Output6_34();
   }
   /// <summary>
   /// Output handlers for switch 74, with the same mapping. Which output fires is decided inside
   /// the switch node, not here.
   /// </summary>
   private void uScriptCon_ManualSwitch_Output1_74(object o, System.EventArgs e)
   {
      Relay_Output1_74();
   }
   private void uScriptCon_ManualSwitch_Output2_74(object o, System.EventArgs e)
   {
      Relay_Output2_74();
   }
   private void uScriptCon_ManualSwitch_Output3_74(object o, System.EventArgs e)
   {
      Relay_Output3_74();
   }
   private void uScriptCon_ManualSwitch_Output4_74(object o, System.EventArgs e)
   {
      Relay_Output4_74();
   }
   private void uScriptCon_ManualSwitch_Output5_74(object o, System.EventArgs e)
   {
      Relay_Output5_74();
   }
   private void uScriptCon_ManualSwitch_Output6_74(object o, System.EventArgs e)
   {
      Relay_Output6_74();
   }
   /// <summary>
   /// Button 115 handlers. Each of the four button events has its own relay, so clicked,
   /// pressed-down, held and released can drive different branches of the graph.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_115(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_115();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_115(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_115();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_115(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_115();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_115(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_115();
   }
   /// <summary>
   /// Button 121 handlers, laid out the same way: four events, four relays, and no data passed
   /// along.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_121(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_121();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_121(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_121();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_121(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_121();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_121(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_121();
   }
   /// <summary>
   /// Button 124 handlers, with the same four-way forwarding.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_124(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_124();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_124(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_124();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_124(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_124();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_124(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_124();
   }
   /// <summary>
   /// Button 127 handlers, with the same four-way forwarding.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_127(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_127();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_127(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_127();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_127(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_127();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_127(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_127();
   }
   /// <summary>
   /// Button 130 handlers, with the same four-way forwarding.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_130(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_130();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_130(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_130();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_130(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_130();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_130(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_130();
   }
   /// <summary>
   /// Button 133 handlers, with the same four-way forwarding.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_133(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_133();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_133(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_133();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_133(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_133();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_133(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_133();
   }
   /// <summary>
   /// Button 134 handlers, with the same four-way forwarding.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_134(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_134();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_134(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_134();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_134(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_134();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_134(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_134();
   }
   /// <summary>
   /// Button 139 handlers, with the same four-way forwarding.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_139(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_139();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_139(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_139();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_139(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_139();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_139(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_139();
   }
   /// <summary>
   /// Button 204 handlers, with the same four-way forwarding.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_204(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_204();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_204(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_204();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_204(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_204();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_204(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_204();
   }
   /// <summary>
   /// Button 221 handlers, with the same four-way forwarding.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_221(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_221();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_221(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_221();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_221(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_221();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_221(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_221();
   }
   /// <summary>
   /// Button 224 handlers, with the same four-way forwarding.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_224(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_224();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_224(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_224();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_224(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_224();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_224(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_224();
   }
   /// <summary>
   /// Button 225 handlers, with the same four-way forwarding.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_225(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_225();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_225(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_225();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_225(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_225();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_225(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_225();
   }
   /// <summary>
   /// Button 266 handlers, the last of the thirteen buttons. Each handler here also has a matching
   /// removal near the end of the button block in OnDestroy.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_266(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_266();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_266(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_266();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_266(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_266();
   }
   /// <summary>
   /// Release handler for button 266. Like every handler in this class, it returns only after its
   /// relay finishes, so the relay's work runs synchronously inside the button's event.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonUp_266(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_266();
   }
}
