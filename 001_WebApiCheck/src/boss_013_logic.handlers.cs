/*
 * Forwards button events to relays for node 1317 and five buttons, 1323, 1335, 1339, 1345 and
 * 1374. Each handler takes the usual sender and EventArgs pair, ignores both, and calls the
 * parameterless relay whose name carries the same event kind and node number. Clicked, Down and
 * Held each have a handler for all five buttons, and Up has six, one more for node 1317. A handler
 * does no work beyond that one call.
 */
using UnityEngine;

// The event handlers of this graph that no piece declares: each hands its event on to its relay.
public partial class boss_013_logic : uScriptLogic
{
   /// <summary>
   /// The handler name repeats the relay name after the uScriptAct_GUILayoutButton_ prefix, here
   /// OnButtonClicked_1323, so a new button needs both a handler and a relay with matching
   /// suffixes.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_1323(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_1323();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_1335(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_1335();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_1339(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_1339();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_1345(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_1345();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_1374(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_1374();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_1323(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_1323();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_1335(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_1335();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_1339(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_1339();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_1345(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_1345();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_1374(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_1374();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_1323(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_1323();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_1335(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_1335();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_1339(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_1339();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_1345(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_1345();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_1374(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_1374();
   }

   /// <summary>
   /// Node 1317 appears only as an Up handler. Unlike the other five buttons, it has no Clicked,
   /// Down or Held handler.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonUp_1317(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_1317();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_1323(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_1323();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_1335(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_1335();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_1339(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_1339();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_1345(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_1345();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_1374(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_1374();
   }
}
