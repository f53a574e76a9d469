/*
 * Runs one group of nodes from the boss's visual-script graph. Each Relay_ method is one node's
 * input or output socket. It copies the current graph variables (the two boss references, the
 * attack ID, the target point, the attack range and the move speed) into that node's parameter
 * fields, runs the node, and calls the next relay when the node reports the matching result flag.
 * Every relay except the OnGUI handler first advances the shared relayCallCount and does nothing
 * but log an error once the count reaches MaxRelayCallCount. Every relay except Relay_Driven_272
 * also lets CheckDebugBreak stop the node before it acts. The chains run from a sent signal to
 * storing and logging an integer state, from a logged attack ID into a manual switch, from a
 * nearest-target search into movement, and from a GUI handler through a chain of buttons into
 * state transitions.
 */
using System;
using System.Linq;
using UnityEngine;

public partial class boss_011_logic : uScriptLogic
{
   /// <summary>
   /// Output 2 of the Manual Switch node. After the guard and the break check it calls nothing
   /// further, so when the switch fires this socket the chain ends here.
   /// </summary>
   private void Relay_Output2_251()
   {
      int callCount;
      // Reads the shared counter into callCount and writes back that value plus one. The test
      // below uses the old value: with the counter at 4 and a limit of 5 this call runs and leaves
      // 5, and the next relay call logs instead of running. No relay in this group ever lowers the
      // counter.
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         // CheckDebugBreak receives this node's GUID, its node name and this same method as a
         // ContinueExecution delegate. When it returns true, the node stops here and does no work.
         if (CheckDebugBreak("06279ab2-faf5-4f92-9dc7-05925c09bf64", "Manual_Switch", (ContinueExecution)Relay_Output2_251))
         {
            return;
         }
      }
      else
      {
         // Past the limit only this error is logged. The node's work and every relay after it are
         // skipped, so the chain simply stops at this node.
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Output 3 of the Manual Switch node. Like output 2, it leads nowhere after the break check.
   /// </summary>
   private void Relay_Output3_251()
   {
      int callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("06279ab2-faf5-4f92-9dc7-05925c09bf64", "Manual_Switch", (ContinueExecution)Relay_Output3_251))
         {
            return;
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Output 4 of the Manual Switch node. It is the first socket that continues the graph, handing
   /// control to Relay_In_156.
   /// </summary>
   private void Relay_Output4_251()
   {
      int callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("06279ab2-faf5-4f92-9dc7-05925c09bf64", "Manual_Switch", (ContinueExecution)Relay_Output4_251))
         {
            return;
         }
         // Only reached when the guard passed and the debugger did not stop the node.
         Relay_In_156();
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Output 5 of the Manual Switch node, which continues into Relay_In_155.
   /// </summary>
   private void Relay_Output5_251()
   {
      int callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("06279ab2-faf5-4f92-9dc7-05925c09bf64", "Manual_Switch", (ContinueExecution)Relay_Output5_251))
         {
            return;
         }
         Relay_In_155();
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Output 6 of the Manual Switch node, which continues into Relay_In_208.
   /// </summary>
   private void Relay_Output6_251()
   {
      int callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("06279ab2-faf5-4f92-9dc7-05925c09bf64", "Manual_Switch", (ContinueExecution)Relay_Output6_251))
         {
            return;
         }
         Relay_In_208();
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Input of the Manual Switch node. Which output relay fires afterwards is decided by the switch
   /// component from the value passed in.
   /// </summary>
   private void Relay_In_251()
   {
      int callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("06279ab2-faf5-4f92-9dc7-05925c09bf64", "Manual_Switch", (ContinueExecution)Relay_In_251))
         {
            return;
         }
         // The current attack ID becomes the switch's CurrentOutput. It is copied into the node
         // field just before the call, so the switch sees the ID as it stands when this relay
         // runs, not an older copy.
         logic_uScriptCon_ManualSwitch_CurrentOutput_251 = local__atk_ID_System_Int32;
         logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_251.In(logic_uScriptCon_ManualSwitch_CurrentOutput_251);
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Log node that traces the attack ID and then feeds it to the Manual Switch. This is the step
   /// between an ID being known and the switch choosing a branch.
   /// </summary>
   private void Relay_In_252()
   {
      System.Int32 callCount;
      System.Boolean logged;
      int i;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         // This trace line is written after the guard but before the break check, so it appears
         // even when the debugger stops the node.
         uScriptDebug.Log("[Detox.ScriptEditor.LogicNode] select_atk_id", uScriptDebug.Type.Debug);
         if (CheckDebugBreak("f530b359-6f40-4dd3-b04b-548b176183ff", "Log", (ContinueExecution)Relay_In_252))
         {
            return;
         }
         // The log target array is filled from slot 0. The array grows only when it is empty; a
         // length-0 array becomes length 1.
         i = 0;
         if (logic_uScriptAct_Log_Target_252.Length <= i)
         {
            // Array.Resize keeps the existing elements. If the array already holds three values,
            // it is left alone, slot 0 is overwritten, and slots 1 and 2 keep their old values and
            // are logged too.
            System.Array.Resize< System.Object >(ref logic_uScriptAct_Log_Target_252, i+1);
         }
         // The attack ID is boxed into slot 0. The post-increment leaves i at 1, which nothing
         // reads afterwards.
         logic_uScriptAct_Log_Target_252[i++] = (System.Object)(local__atk_ID_System_Int32);
         // Prefix, the target array and postfix are passed together to the log node, which writes
         // them as one entry.
         logic_uScriptAct_Log_uScriptAct_Log_252.In(logic_uScriptAct_Log_Prefix_252, logic_uScriptAct_Log_Target_252, logic_uScriptAct_Log_Postfix_252);
         logged = logic_uScriptAct_Log_uScriptAct_Log_252.Out;
         // Only when the log node sets Out does the same attack ID go on to the switch in
         // Relay_In_251.
         if (logged == true)
         {
            Relay_In_251();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Log.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Second log node for the attack ID. Unlike Relay_In_252 it has no follow-on relay, so the
   /// chain that reaches it ends after logging.
   /// </summary>
   private void Relay_In_254()
   {
      System.Int32 callCount;
      int index;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         // Written before the break check, like the trace in Relay_In_252.
         uScriptDebug.Log("[Detox.ScriptEditor.LogicNode] fix_atkID", uScriptDebug.Type.Debug);
         if (CheckDebugBreak("4e19760e-f38d-43fd-a9f1-c3aab79f1833", "Log", (ContinueExecution)Relay_In_254))
         {
            return;
         }
         index = 0;
         // Same fill-from-slot-0 rule as Relay_In_252: the array is resized to length 1 only when
         // it is empty, and any later slots keep their previous values.
         if (logic_uScriptAct_Log_Target_254.Length <= index)
         {
            System.Array.Resize< System.Object >(ref logic_uScriptAct_Log_Target_254, index+1);
         }
         // Slot 0 takes the boxed attack ID.
         logic_uScriptAct_Log_Target_254[index++] = (System.Object)(local__atk_ID_System_Int32);
         // No Out flag is read after this call; the chain ends here.
         logic_uScriptAct_Log_uScriptAct_Log_254.In(logic_uScriptAct_Log_Prefix_254, logic_uScriptAct_Log_Target_254, logic_uScriptAct_Log_Postfix_254);
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Log.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Stores the attack ID as an integer state on the boss. The state name and hostOnly come from
   /// fields that this relay does not set.
   /// </summary>
   private void Relay_In_256()
   {
      System.Boolean stateSet;
      System.Int32 callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("f3779d6d-1302-4a73-bd66-67d6e4a581eb", "State_Set_Int", (ContinueExecution)Relay_In_256))
         {
            return;
         }
         // Uses local_myBoss_BossBase, the same boss reference used by the target search and
         // movement relays. The state transition relays use local_bossbase_BossBase instead, which
         // Relay_In_266 fills.
         logic_uScript_BossBaseStateSetInt_bossBase_256 = (BossBase)local_myBoss_BossBase;
         // The value is read from the attack ID at the moment this relay runs.
         logic_uScript_BossBaseStateSetInt_value_256 = (System.Int32)local__atk_ID_System_Int32;
         // The node receives the boss, the state name, the value and the host-only flag in that
         // order.
         logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_256.In(logic_uScript_BossBaseStateSetInt_bossBase_256, logic_uScript_BossBaseStateSetInt_name_256, logic_uScript_BossBaseStateSetInt_value_256, logic_uScript_BossBaseStateSetInt_hostOnly_256);
         stateSet = logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_256.Out;
         // Continuing to Relay_In_254 only after a successful set means the log records the value
         // that was just stored.
         if (stateSet == true)
         {
            Relay_In_254();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Set Int.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Sends a named signal to a configured object and, when Out is set, starts the chain 257 → 256
   /// → 254 that stores and logs the attack ID.
   /// </summary>
   private void Relay_SendSignal_257()
   {
      System.Boolean signalSent;
      int callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         // Trace written before the break check, so it shows even when the debugger halts here.
         uScriptDebug.Log("[Detox.ScriptEditor.LogicNode] check_side_unit", uScriptDebug.Type.Debug);
         if (CheckDebugBreak("89d55795-c9e5-4a01-b1ba-e54a755c82cd", "Send_Signal", (ContinueExecution)Relay_SendSignal_257))
         {
            return;
         }
         // The object and signal name come from node fields that this relay does not assign.
         logic_uScriptAct_SendSignal_uScriptAct_SendSignal_257.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_257, logic_uScriptAct_SendSignal_signalName_257);
         signalSent = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_257.Out;
         if (signalSent == true)
         {
            Relay_In_256();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Send Signal.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Asks the boss for the nearest target point and then always moves toward it.
   /// </summary>
   private void Relay_In_261()
   {
      System.Boolean found;
      System.Boolean notFound;
      System.Int32 callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("c9cebe8b-dec9-488a-a499-67253105725d", "Find_Target_Nearest", (ContinueExecution)Relay_In_261))
         {
            return;
         }
         // The same boss reference that Relay_In_272 later moves.
         logic_uScript_BossBaseFindTargetNearest_bossBase_261 = (BossBase)local_myBoss_BossBase;
         // The current target is passed in as the starting point because the node takes it by ref
         // and may overwrite it.
         logic_uScript_BossBaseFindTargetNearest_point_261 = (Vector3)target;
         logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_261.In(logic_uScript_BossBaseFindTargetNearest_bossBase_261, logic_uScript_BossBaseFindTargetNearest_hostOnly_261, ref logic_uScript_BossBaseFindTargetNearest_point_261);
         // The point is copied back into target before branching, so the MoveTo in Relay_In_272
         // reads the result of this search.
         target = logic_uScript_BossBaseFindTargetNearest_point_261;
         found = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_261.Found;
         notFound = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_261.NotFound;
         // Found and NotFound both continue to Relay_In_272. On NotFound, target holds whatever
         // value came back through the ref argument.
         if (found == true)
         {
            Relay_In_272();
         }
         if (notFound == true)
         {
            Relay_In_272();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Find Target Nearest.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// OnGUI entry for this group's debug buttons. It has no call-count guard, so this entry does
   /// not advance relayCallCount itself; the relays it calls do.
   /// </summary>
   private void Relay_onGUIHandler_262()
   {
      if (CheckDebugBreak("f3255ae4-0adb-4641-bf91-e720cf81e842", "Boss_Behavior_Debug_Events", (ContinueExecution)Relay_onGUIHandler_262))
      {
         return;
      }
      // Draws the first button. Later buttons are drawn through Relay_In_264's Out flag.
      Relay_In_264();
   }
   
   /// <summary>
   /// Click socket of the first debug button, which triggers the state transition in Relay_In_265.
   /// </summary>
   private void Relay_OnButtonClicked_264()
   {
      int callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("a27e4d3a-5896-4a41-912a-c8f566215bf6", "GUILayout_Button", (ContinueExecution)Relay_OnButtonClicked_264))
         {
            return;
         }
         Relay_In_265();
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Down socket of the first button. It does nothing past the guard and break check, like the
   /// Held and Up sockets below.
   /// </summary>
   private void Relay_OnButtonDown_264()
   {
      int callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("a27e4d3a-5896-4a41-912a-c8f566215bf6", "GUILayout_Button", (ContinueExecution)Relay_OnButtonDown_264))
         {
            return;
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Held socket of the first button, which leads nowhere.
   /// </summary>
   private void Relay_OnButtonHeld_264()
   {
      int callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("a27e4d3a-5896-4a41-912a-c8f566215bf6", "GUILayout_Button", (ContinueExecution)Relay_OnButtonHeld_264))
         {
            return;
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Up socket of the first button, which leads nowhere.
   /// </summary>
   private void Relay_OnButtonUp_264()
   {
      int callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("a27e4d3a-5896-4a41-912a-c8f566215bf6", "GUILayout_Button", (ContinueExecution)Relay_OnButtonUp_264))
         {
            return;
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Draws the first debug button with its text, texture, tooltip, style, layout options and
   /// identifier.
   /// </summary>
   private void Relay_In_264()
   {
      System.Boolean buttonOut;
      System.Int32 callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("a27e4d3a-5896-4a41-912a-c8f566215bf6", "GUILayout_Button", (ContinueExecution)Relay_In_264))
         {
            return;
         }
         logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_264.In(logic_uScriptAct_GUILayoutButton_Text_264, logic_uScriptAct_GUILayoutButton_Texture_264, logic_uScriptAct_GUILayoutButton_Tooltip_264, logic_uScriptAct_GUILayoutButton_Style_264, logic_uScriptAct_GUILayoutButton_Options_264, logic_uScriptAct_GUILayoutButton_identifier_264);
         buttonOut = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_264.Out;
         // The next button in the chain (Relay_In_276) is drawn only when this node sets Out, so a
         // false Out leaves the later buttons undrawn in this call.
         if (buttonOut == true)
         {
            Relay_In_276();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// State transition for the first button. It reads local_bossbase_BossBase, so it depends on
   /// Relay_In_266 having stored a boss first.
   /// </summary>
   private void Relay_In_265()
   {
      int callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("3acf1d52-1daf-45bb-913c-4a613fa97c2b", "State_Transition", (ContinueExecution)Relay_In_265))
         {
            return;
         }
         // Cast and copied fresh on each call, so a boss stored later by Relay_In_266 is picked
         // up.
         logic_uScript_BossBaseStateTransition_bossBase_265 = (BossBase)local_bossbase_BossBase;
         // The target state name and hostOnly come from node fields that this relay does not set.
         logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_265.In(logic_uScript_BossBaseStateTransition_bossBase_265, logic_uScript_BossBaseStateTransition_name_265, logic_uScript_BossBaseStateTransition_hostOnly_265);
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Transition.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Fetches the boss component into local_bossbase_BossBase, the reference every state transition
   /// in this group reads.
   /// </summary>
   private void Relay_In_266()
   {
      System.Boolean gotBossBase;
      System.Int32 callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("73452f67-4fc7-4d41-b8b4-f73bcc1d7152", "Get_Boss_Base", (ContinueExecution)Relay_In_266))
         {
            return;
         }
         // The boss comes back through an out argument.
         logic_uScript_GetBossBase_uScript_GetBossBase_266.In(out logic_uScript_GetBossBase_bossBase_266);
         // The copy into the graph variable happens before Out is checked, so the variable is
         // overwritten even when the node reports no success.
         local_bossbase_BossBase = (BossBase)logic_uScript_GetBossBase_bossBase_266;
         gotBossBase = logic_uScript_GetBossBase_uScript_GetBossBase_266.Out;
         // Only a successful fetch continues, to Relay_In_342.
         if (gotBossBase == true)
         {
            Relay_In_342();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Get Boss Base.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Click socket of the button drawn by Relay_In_269, which leads to the transition in
   /// Relay_In_270.
   /// </summary>
   private void Relay_OnButtonClicked_269()
   {
      int callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("ea75395a-5d53-415e-8e8d-d43f69b858df", "GUILayout_Button", (ContinueExecution)Relay_OnButtonClicked_269))
         {
            return;
         }
         Relay_In_270();
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Down socket of button 269, which leads nowhere.
   /// </summary>
   private void Relay_OnButtonDown_269()
   {
      int callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("ea75395a-5d53-415e-8e8d-d43f69b858df", "GUILayout_Button", (ContinueExecution)Relay_OnButtonDown_269))
         {
            return;
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Held socket of button 269, which leads nowhere.
   /// </summary>
   private void Relay_OnButtonHeld_269()
   {
      int callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("ea75395a-5d53-415e-8e8d-d43f69b858df", "GUILayout_Button", (ContinueExecution)Relay_OnButtonHeld_269))
         {
            return;
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Up socket of button 269, which leads nowhere.
   /// </summary>
   private void Relay_OnButtonUp_269()
   {
      int callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("ea75395a-5d53-415e-8e8d-d43f69b858df", "GUILayout_Button", (ContinueExecution)Relay_OnButtonUp_269))
         {
            return;
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Draws button 269. Unlike the other input relays here, it reads no Out flag, so drawing it
   /// continues to no other node.
   /// </summary>
   private void Relay_In_269()
   {
      System.Int32 callCount;
      
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("ea75395a-5d53-415e-8e8d-d43f69b858df", "GUILayout_Button", (ContinueExecution)Relay_In_269))
         {
            return;
         }
         logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_269.In(logic_uScriptAct_GUILayoutButton_Text_269, logic_uScriptAct_GUILayoutButton_Texture_269, logic_uScriptAct_GUILayoutButton_Tooltip_269, logic_uScriptAct_GUILayoutButton_Style_269, logic_uScriptAct_GUILayoutButton_Options_269, logic_uScriptAct_GUILayoutButton_identifier_269);
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// State transition for button 269, using the boss stored by Relay_In_266.
   /// </summary>
   private void Relay_In_270()
   {
      int callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("5f583fa1-f4f3-45e5-af52-d270e90005cc", "State_Transition", (ContinueExecution)Relay_In_270))
         {
            return;
         }
         // Refreshed from the graph variable on each call.
         logic_uScript_BossBaseStateTransition_bossBase_270 = (BossBase)local_bossbase_BossBase;
         logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_270.In(logic_uScript_BossBaseStateTransition_bossBase_270, logic_uScript_BossBaseStateTransition_name_270, logic_uScript_BossBaseStateTransition_hostOnly_270);
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Transition.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Starts moving the boss toward target, stopping within the attack range, at the stored move
   /// speed.
   /// </summary>
   private void Relay_In_272()
   {
      System.Boolean finished;
      System.Int32 callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("5a37204e-97d1-401b-adf5-0fbbfb7cc06f", "Move_To__Deprecated_", (ContinueExecution)Relay_In_272))
         {
            return;
         }
         // The boss reference, target, range and speed are all copied from the graph variables
         // right before the call. A new target from Relay_In_261 therefore takes effect on the
         // next entry.
         logic_uScript_BossBaseMoveTo_bossBase0_272 = (BossBase)local_myBoss_BossBase;
         logic_uScript_BossBaseMoveTo_to0_272 = (Vector3)target;
         logic_uScript_BossBaseMoveTo_range0_272 = (System.Single)local_atk_range_System_Single;
         logic_uScript_BossBaseMoveTo_speed0_272 = (System.Single)local_moveSpeed_System_Single;
         // stopSignals is passed as it stands; this relay does not assign it.
         logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_272.In(logic_uScript_BossBaseMoveTo_bossBase0_272, logic_uScript_BossBaseMoveTo_to0_272, logic_uScript_BossBaseMoveTo_range0_272, logic_uScript_BossBaseMoveTo_speed0_272, logic_uScript_BossBaseMoveTo_stopSignals_272);
         // Marks the node as driven regardless of its result, which is the same flag
         // Relay_Driven_272 later overwrites.
         logic_uScript_BossBaseMoveTo_Driven_272 = true;
         finished = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_272.Finished;
         // If the move finishes within this call, the graph continues to Relay_In_53 right away.
         if (finished == true)
         {
            Relay_In_53();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Move To (Deprecated).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Cancel socket of the same move node. It sends the same refreshed inputs to Cancel instead of
   /// In.
   /// </summary>
   private void Relay_Cancel_272()
   {
      System.Boolean finished;
      System.Int32 callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("5a37204e-97d1-401b-adf5-0fbbfb7cc06f", "Move_To__Deprecated_", (ContinueExecution)Relay_Cancel_272))
         {
            return;
         }
         logic_uScript_BossBaseMoveTo_bossBase0_272 = (BossBase)local_myBoss_BossBase;
         logic_uScript_BossBaseMoveTo_to0_272 = (Vector3)target;
         logic_uScript_BossBaseMoveTo_range0_272 = (System.Single)local_atk_range_System_Single;
         logic_uScript_BossBaseMoveTo_speed0_272 = (System.Single)local_moveSpeed_System_Single;
         logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_272.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_272, logic_uScript_BossBaseMoveTo_to0_272, logic_uScript_BossBaseMoveTo_range0_272, logic_uScript_BossBaseMoveTo_speed0_272, logic_uScript_BossBaseMoveTo_stopSignals_272);
         // Set to true here as well, as in Relay_In_272.
         logic_uScript_BossBaseMoveTo_Driven_272 = true;
         finished = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_272.Finished;
         // A cancel that leaves the node Finished also continues to Relay_In_53, the same next
         // step as a completed move.
         if (finished == true)
         {
            Relay_In_53();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Move To (Deprecated).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Per-update socket of the move node. It has no break check, only the call-count guard.
   /// </summary>
   private void Relay_Driven_272()
   {
      System.Int32 callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         // Inputs are refreshed from the graph variables on each driven call, even though Driven()
         // is called without arguments.
         logic_uScript_BossBaseMoveTo_bossBase0_272 = (BossBase)local_myBoss_BossBase;
         logic_uScript_BossBaseMoveTo_to0_272 = (Vector3)target;
         logic_uScript_BossBaseMoveTo_range0_272 = (System.Single)local_atk_range_System_Single;
         logic_uScript_BossBaseMoveTo_speed0_272 = (System.Single)local_moveSpeed_System_Single;
         // Driven()'s return replaces the flag that In or Cancel set to true. A false return
         // leaves it false until one of them runs again.
         logic_uScript_BossBaseMoveTo_Driven_272 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_272.Driven();
         // Both conditions are required, so a Finished node that reports it was not driven this
         // time does not continue to Relay_In_53.
         if (logic_uScript_BossBaseMoveTo_Driven_272 == true && logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_272.Finished == true)
         {
            Relay_In_53();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Move To (Deprecated).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// State transition for button 276, reached from its click socket and using the boss stored by
   /// Relay_In_266.
   /// </summary>
   private void Relay_In_275()
   {
      int callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("a3a493fb-c26f-4594-9ada-e65ffaae2a11", "State_Transition", (ContinueExecution)Relay_In_275))
         {
            return;
         }
         logic_uScript_BossBaseStateTransition_bossBase_275 = (BossBase)local_bossbase_BossBase;
         logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_275.In(logic_uScript_BossBaseStateTransition_bossBase_275, logic_uScript_BossBaseStateTransition_name_275, logic_uScript_BossBaseStateTransition_hostOnly_275);
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Transition.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Click socket of the second debug button, which leads to the transition in Relay_In_275.
   /// </summary>
   private void Relay_OnButtonClicked_276()
   {
      int callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("9b57e724-8cab-4fb6-9e20-94140be47867", "GUILayout_Button", (ContinueExecution)Relay_OnButtonClicked_276))
         {
            return;
         }
         Relay_In_275();
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Down socket of button 276, which leads nowhere.
   /// </summary>
   private void Relay_OnButtonDown_276()
   {
      int callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("9b57e724-8cab-4fb6-9e20-94140be47867", "GUILayout_Button", (ContinueExecution)Relay_OnButtonDown_276))
         {
            return;
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Held socket of button 276, which leads nowhere.
   /// </summary>
   private void Relay_OnButtonHeld_276()
   {
      int callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("9b57e724-8cab-4fb6-9e20-94140be47867", "GUILayout_Button", (ContinueExecution)Relay_OnButtonHeld_276))
         {
            return;
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Up socket of button 276, which leads nowhere.
   /// </summary>
   private void Relay_OnButtonUp_276()
   {
      int callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("9b57e724-8cab-4fb6-9e20-94140be47867", "GUILayout_Button", (ContinueExecution)Relay_OnButtonUp_276))
         {
            return;
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Draws the second debug button, reached only when the first button's Out was set.
   /// </summary>
   private void Relay_In_276()
   {
      System.Boolean buttonOut;
      System.Int32 callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("9b57e724-8cab-4fb6-9e20-94140be47867", "GUILayout_Button", (ContinueExecution)Relay_In_276))
         {
            return;
         }
         logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_276.In(logic_uScriptAct_GUILayoutButton_Text_276, logic_uScriptAct_GUILayoutButton_Texture_276, logic_uScriptAct_GUILayoutButton_Tooltip_276, logic_uScriptAct_GUILayoutButton_Style_276, logic_uScriptAct_GUILayoutButton_Options_276, logic_uScriptAct_GUILayoutButton_identifier_276);
         buttonOut = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_276.Out;
         // When Out is set, the chain goes on to draw the next button in Relay_In_279.
         if (buttonOut == true)
         {
            Relay_In_279();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// State transition relay using the boss stored by Relay_In_266. No relay in this group calls
   /// it.
   /// </summary>
   private void Relay_In_278()
   {
      int callCount;
      relayCallCount = (int) ((callCount = ((int) relayCallCount)) + 1);
      if (callCount < MaxRelayCallCount)
      {
         if (CheckDebugBreak("38c97238-4552-44b4-853a-a01a8bcffdd8", "State_Transition", (ContinueExecution)Relay_In_278))
         {
            return;
         }
         // Copied from the graph variable on each call; the state name and hostOnly come from
         // fields set elsewhere.
         logic_uScript_BossBaseStateTransition_bossBase_278 = (BossBase)local_bossbase_BossBase;
         logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_278.In(logic_uScript_BossBaseStateTransition_bossBase_278, logic_uScript_BossBaseStateTransition_name_278, logic_uScript_BossBaseStateTransition_hostOnly_278);
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Transition.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
}
