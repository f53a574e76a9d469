/*
 * Connects incoming graph events to their relays. Handlers whose event carries data first copy
 * that value into a field of the graph, then call the relay, which takes no parameters and so
 * reads the value from the field. Handlers with plain event arguments only call the relay.
 * Handlers that share a number suffix write the same field, so it holds the value from whichever
 * of them ran last.
 */
using UnityEngine;

// The event handlers of this graph that no piece declares: each hands its event on to its relay.
public partial class boss_017_logic : uScriptLogic
{
   private void Instance_OnActionInEpisodeHandler_2(object o, System.EventArgs e)
   {
      Relay_OnActionInEpisodeHandler_2();
   }

   private void Instance_OnBecameHostHandler_187(object o, System.EventArgs e)
   {
      Relay_OnBecameHostHandler_187();
   }

   private void Instance_OnBreakHandler_145(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
   {
      // Written before the relay so the relay sees this target; the break, down and reaction
      // handlers all share this field.
      event_UnityEngine_GameObject_targetName_145 = e.targetName;
      Relay_OnBreakHandler_145();
   }

   private void Instance_OnDeadHandler_2(object o, System.EventArgs e)
   {
      Relay_OnDeadHandler_2();
   }

   private void Instance_OnDownHandler_145(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
   {
      event_UnityEngine_GameObject_targetName_145 = e.targetName;
      Relay_OnDownHandler_145();
   }

   private void Instance_OnEndHandler_2(object o, System.EventArgs e)
   {
      Relay_OnEndHandler_2();
   }

   private void Instance_OnEnterHandler_0(object o, uScript_MecanimEvents.StateEventArgs e)
   {
      // Set before the relay runs; the leave handler writes the same field.
      event_UnityEngine_GameObject_StateHash_0 = e.StateHash;
      Relay_OnEnterHandler_0();
   }

   private void Instance_OnFirstContactHandler_2(object o, System.EventArgs e)
   {
      Relay_OnFirstContactHandler_2();
   }

   private void Instance_OnInitializeHandler_2(object o, System.EventArgs e)
   {
      Relay_OnInitializeHandler_2();
   }

   private void Instance_OnLeaveHandler_0(object o, uScript_MecanimEvents.StateEventArgs e)
   {
      event_UnityEngine_GameObject_StateHash_0 = e.StateHash;
      Relay_OnLeaveHandler_0();
   }

   private void Instance_OnReactionHandler_145(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
   {
      event_UnityEngine_GameObject_targetName_145 = e.targetName;
      Relay_OnReactionHandler_145();
   }

   private void Instance_OnReceiveSignal_15(object o, uScript_ReceiveSignal.ReceiveSignalEventArgs e)
   {
      // Copied first because the relay reads the signal from this field.
      event_UnityEngine_GameObject_Signal_15 = e.Signal;
      Relay_OnReceiveSignal_15();
   }

   private void Instance_OnStartHandler_2(object o, System.EventArgs e)
   {
      Relay_OnStartHandler_2();
   }

   private void Instance_OnUpdateHandler_2(object o, System.EventArgs e)
   {
      Relay_OnUpdateHandler_2();
   }

   private void Instance_onGUIHandler_346(object o, System.EventArgs e)
   {
      Relay_onGUIHandler_346();
   }
}
