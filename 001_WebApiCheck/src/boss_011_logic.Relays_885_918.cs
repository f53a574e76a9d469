/*
 * Passes control between boss behaviour nodes. Each Relay method first bumps the shared
 * relayCallCount guard. Most then offer a debug break, copy shared locals such as
 * local_bossbase_BossBase, target and local_statehash_System_Int32 into that node's input fields,
 * call the node, and call the next relay for each output flag that is set. The find nodes write
 * their point back into the shared target field, which the rotation-side and rotate nodes read as
 * input, so what they aim at is whatever was last written there. Delay and move nodes have In,
 * Stop or Cancel, and Driven entry points that share one node instance and its Driven flag.
 */
using System;
public partial class boss_011_logic : uScriptLogic
{
   /// <summary>
   /// Sets a trigger on the boss through State Set Trigger node 885, using the name and hostOnly
   /// values held in its own fields. It has no output flags, so the chain ends here; Relay_In_890
   /// calls it on the Right output.
   /// </summary>
   private void Relay_In_885()
   {
      int relayCC;
      // Post-increments the shared counter but tests the old value. With MaxRelayCallCount at 3
      // and relayCallCount at 2, relayCC is 2, so the node runs and the counter becomes 3; the
      // next relay sees 3 and logs instead. The counter rises on the logging path too.
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         // When CheckDebugBreak returns true the relay returns before touching any node field. If
         // the lambda passed in is ever invoked, it re-enters this relay from the top and counts
         // another call against the guard.
         if ( CheckDebugBreak( "7df555af-b573-43b8-8517-031447b46eec", "State_Set_Trigger", () => { Relay_In_885(); } ) ) return;
         // The boss reference is copied in on every call, so the node gets the current
         // local_bossbase_BossBase; name and hostOnly go in as whatever their fields hold.
         logic_uScript_BossBaseStateSetTrigger_bossBase_885 = local_bossbase_BossBase;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_885.In(logic_uScript_BossBaseStateSetTrigger_bossBase_885, logic_uScript_BossBaseStateSetTrigger_name_885, logic_uScript_BossBaseStateSetTrigger_hostOnly_885);
      }
      else
      {
         // Reached once the guard is used up: the node is skipped and nothing downstream runs,
         // though the call was still counted.
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Set Trigger.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// Same steps as Relay_In_885 with its own node instance and fields; Relay_In_890 calls it on
   /// the Left output.
   /// </summary>
   private void Relay_In_886()
   {
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         if ( CheckDebugBreak( "e81e1f79-5c54-4792-b8f6-258f3a79d2df", "State_Set_Trigger", () => { Relay_In_886(); } ) ) return;
         logic_uScript_BossBaseStateSetTrigger_bossBase_886 = local_bossbase_BossBase;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_886.In(logic_uScript_BossBaseStateSetTrigger_bossBase_886, logic_uScript_BossBaseStateSetTrigger_name_886, logic_uScript_BossBaseStateSetTrigger_hostOnly_886);
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Set Trigger.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// Asks the rotation-side node where target lies relative to the boss, then fires the State Set
   /// Trigger relay for the reported side.
   /// </summary>
   private void Relay_In_890()
   {
      // The output flags are locals reset to false on each call, so a call that stops at the guard
      // or at a debug break fires no successor.
      bool logic_uScript_BossBaseSwitchRotationSideByDirection_Left_890 = false;
      bool logic_uScript_BossBaseSwitchRotationSideByDirection_Right_890 = false;
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         if ( CheckDebugBreak( "14d2cdd1-5da9-45e8-b070-1491a1d73faa", "Switch_Rotation_Side_By_Direction", () => { Relay_In_890(); } ) ) return;
         logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_890 = local_bossbase_BossBase;
         // target is read here as input; it holds the last value written to it, for example by the
         // find relays Relay_In_898 and Relay_In_909.
         logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_890 = target;
         logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_890.In(logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_890, logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_890);
         logic_uScript_BossBaseSwitchRotationSideByDirection_Left_890 = logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_890.Left;
         logic_uScript_BossBaseSwitchRotationSideByDirection_Right_890 = logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_890.Right;
         // Left and Right are tested in separate ifs, not if/else. If the node set both,
         // Relay_In_886 runs before Relay_In_885; if it set neither, nothing follows.
         if ( logic_uScript_BossBaseSwitchRotationSideByDirection_Left_890 )
         {
            Relay_In_886();
         }
         if ( logic_uScript_BossBaseSwitchRotationSideByDirection_Right_890 )
         {
            Relay_In_885();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Switch Rotation Side By Direction.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// Runs fixed delay node 892 and continues to Relay_In_890 through the node's Immediate output,
   /// not AfterDelay.
   /// </summary>
   private void Relay_In_892()
   {
      bool logic_uScript_DelayFixed_Immediate_892 = false;
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         if ( CheckDebugBreak( "abff5d84-8d90-4264-ad56-3c7d8739c4cf", "Delay_Fixed", () => { Relay_In_892(); } ) ) return;
         // Duration, SingleFrame and StopSignal come from this node's own fields; no shared local
         // feeds them.
         logic_uScript_DelayFixed_uScript_DelayFixed_892.In(logic_uScript_DelayFixed_Duration_892, logic_uScript_DelayFixed_SingleFrame_892, logic_uScript_DelayFixed_StopSignal_892);
         // The flag is set to true after In returns; Relay_DrivenDelay_892 later overwrites it
         // with the result of DrivenDelay().
         logic_uScript_DelayFixed_DrivenDelay_892 = true;
         logic_uScript_DelayFixed_Immediate_892 = logic_uScript_DelayFixed_uScript_DelayFixed_892.Immediate;
         if ( logic_uScript_DelayFixed_Immediate_892 )
         {
            Relay_In_890();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// Calls Stop on the same node instance with the same inputs. It still sets DrivenDelay to true
   /// and still goes on to Relay_In_890 if the node reports Immediate after the Stop call.
   /// </summary>
   private void Relay_Stop_892()
   {
      bool logic_uScript_DelayFixed_Immediate_892 = false;
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         if ( CheckDebugBreak( "abff5d84-8d90-4264-ad56-3c7d8739c4cf", "Delay_Fixed", () => { Relay_Stop_892(); } ) ) return;
         logic_uScript_DelayFixed_uScript_DelayFixed_892.Stop(logic_uScript_DelayFixed_Duration_892, logic_uScript_DelayFixed_SingleFrame_892, logic_uScript_DelayFixed_StopSignal_892);
         logic_uScript_DelayFixed_DrivenDelay_892 = true;
         logic_uScript_DelayFixed_Immediate_892 = logic_uScript_DelayFixed_uScript_DelayFixed_892.Immediate;
         if ( logic_uScript_DelayFixed_Immediate_892 )
         {
            Relay_In_890();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// Polls delay node 892. Unlike In and Stop it makes no debug-break check, and it reads
   /// Immediate straight from the node without a local copy. Relay_In_890 runs only when
   /// DrivenDelay() returns true and Immediate is set; if either is false, nothing fires on this
   /// call.
   /// </summary>
   private void Relay_DrivenDelay_892()
   {
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         // The result is stored, so a false return clears the true that In or Stop left in the
         // flag.
         logic_uScript_DelayFixed_DrivenDelay_892 = logic_uScript_DelayFixed_uScript_DelayFixed_892.DrivenDelay();
         if ( logic_uScript_DelayFixed_DrivenDelay_892 && logic_uScript_DelayFixed_uScript_DelayFixed_892.Immediate )
         {
            Relay_In_890();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// Runs fixed delay node 893 and moves on to Relay_In_2938 only when the node reports AfterDelay
   /// on return from In.
   /// </summary>
   private void Relay_In_893()
   {
      bool logic_uScript_DelayFixed_AfterDelay_893 = false;
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         if ( CheckDebugBreak( "5b600c16-b962-444d-b1b1-3bca210c5d6c", "Delay_Fixed", () => { Relay_In_893(); } ) ) return;
         // Inputs are this node's own Duration, SingleFrame and StopSignal fields, separate from
         // those of node 892.
         logic_uScript_DelayFixed_uScript_DelayFixed_893.In(logic_uScript_DelayFixed_Duration_893, logic_uScript_DelayFixed_SingleFrame_893, logic_uScript_DelayFixed_StopSignal_893);
         logic_uScript_DelayFixed_DrivenDelay_893 = true;
         logic_uScript_DelayFixed_AfterDelay_893 = logic_uScript_DelayFixed_uScript_DelayFixed_893.AfterDelay;
         if ( logic_uScript_DelayFixed_AfterDelay_893 )
         {
            Relay_In_2938();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// Calls Stop on node 893 and then tests AfterDelay exactly as the In path does, so a Stop call
   /// can still lead to Relay_In_2938.
   /// </summary>
   private void Relay_Stop_893()
   {
      bool logic_uScript_DelayFixed_AfterDelay_893 = false;
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         if ( CheckDebugBreak( "5b600c16-b962-444d-b1b1-3bca210c5d6c", "Delay_Fixed", () => { Relay_Stop_893(); } ) ) return;
         logic_uScript_DelayFixed_uScript_DelayFixed_893.Stop(logic_uScript_DelayFixed_Duration_893, logic_uScript_DelayFixed_SingleFrame_893, logic_uScript_DelayFixed_StopSignal_893);
         logic_uScript_DelayFixed_DrivenDelay_893 = true;
         logic_uScript_DelayFixed_AfterDelay_893 = logic_uScript_DelayFixed_uScript_DelayFixed_893.AfterDelay;
         if ( logic_uScript_DelayFixed_AfterDelay_893 )
         {
            Relay_In_2938();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// Polls node 893 without a debug-break check. Relay_In_2938 runs only when DrivenDelay()
   /// returns true and AfterDelay is also set.
   /// </summary>
   private void Relay_DrivenDelay_893()
   {
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         logic_uScript_DelayFixed_DrivenDelay_893 = logic_uScript_DelayFixed_uScript_DelayFixed_893.DrivenDelay();
         if ( logic_uScript_DelayFixed_DrivenDelay_893 && logic_uScript_DelayFixed_uScript_DelayFixed_893.AfterDelay )
         {
            Relay_In_2938();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// State Set Trigger node 894: same steps as Relay_In_885 with its own node instance, name and
   /// hostOnly fields, and no successors.
   /// </summary>
   private void Relay_In_894()
   {
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         if ( CheckDebugBreak( "d95fd3af-5e2c-4679-ade1-91a31d7f4585", "State_Set_Trigger", () => { Relay_In_894(); } ) ) return;
         logic_uScript_BossBaseStateSetTrigger_bossBase_894 = local_bossbase_BossBase;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_894.In(logic_uScript_BossBaseStateSetTrigger_bossBase_894, logic_uScript_BossBaseStateSetTrigger_name_894, logic_uScript_BossBaseStateSetTrigger_hostOnly_894);
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Set Trigger.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// Runs fixed delay node 895 and goes to Relay_In_876 when AfterDelay is set on return.
   /// </summary>
   private void Relay_In_895()
   {
      bool logic_uScript_DelayFixed_AfterDelay_895 = false;
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         if ( CheckDebugBreak( "9eeb77b1-b909-44d1-aef7-6b66b863928f", "Delay_Fixed", () => { Relay_In_895(); } ) ) return;
         logic_uScript_DelayFixed_uScript_DelayFixed_895.In(logic_uScript_DelayFixed_Duration_895, logic_uScript_DelayFixed_SingleFrame_895, logic_uScript_DelayFixed_StopSignal_895);
         logic_uScript_DelayFixed_DrivenDelay_895 = true;
         logic_uScript_DelayFixed_AfterDelay_895 = logic_uScript_DelayFixed_uScript_DelayFixed_895.AfterDelay;
         if ( logic_uScript_DelayFixed_AfterDelay_895 )
         {
            Relay_In_876();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// Stop path for node 895; it sets DrivenDelay and may still reach Relay_In_876 if AfterDelay is
   /// reported.
   /// </summary>
   private void Relay_Stop_895()
   {
      bool logic_uScript_DelayFixed_AfterDelay_895 = false;
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         if ( CheckDebugBreak( "9eeb77b1-b909-44d1-aef7-6b66b863928f", "Delay_Fixed", () => { Relay_Stop_895(); } ) ) return;
         logic_uScript_DelayFixed_uScript_DelayFixed_895.Stop(logic_uScript_DelayFixed_Duration_895, logic_uScript_DelayFixed_SingleFrame_895, logic_uScript_DelayFixed_StopSignal_895);
         logic_uScript_DelayFixed_DrivenDelay_895 = true;
         logic_uScript_DelayFixed_AfterDelay_895 = logic_uScript_DelayFixed_uScript_DelayFixed_895.AfterDelay;
         if ( logic_uScript_DelayFixed_AfterDelay_895 )
         {
            Relay_In_876();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// Polls node 895; Relay_In_876 needs both a true DrivenDelay() result and AfterDelay.
   /// </summary>
   private void Relay_DrivenDelay_895()
   {
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         logic_uScript_DelayFixed_DrivenDelay_895 = logic_uScript_DelayFixed_uScript_DelayFixed_895.DrivenDelay();
         if ( logic_uScript_DelayFixed_DrivenDelay_895 && logic_uScript_DelayFixed_uScript_DelayFixed_895.AfterDelay )
         {
            Relay_In_876();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// Runs fixed delay node 896 and goes to Relay_In_925 when AfterDelay is set on return.
   /// </summary>
   private void Relay_In_896()
   {
      bool logic_uScript_DelayFixed_AfterDelay_896 = false;
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         if ( CheckDebugBreak( "189b8305-a015-4d3e-9804-549d510da7bd", "Delay_Fixed", () => { Relay_In_896(); } ) ) return;
         logic_uScript_DelayFixed_uScript_DelayFixed_896.In(logic_uScript_DelayFixed_Duration_896, logic_uScript_DelayFixed_SingleFrame_896, logic_uScript_DelayFixed_StopSignal_896);
         logic_uScript_DelayFixed_DrivenDelay_896 = true;
         logic_uScript_DelayFixed_AfterDelay_896 = logic_uScript_DelayFixed_uScript_DelayFixed_896.AfterDelay;
         if ( logic_uScript_DelayFixed_AfterDelay_896 )
         {
            Relay_In_925();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// Stop path for node 896, with the same AfterDelay check and successor as the In path.
   /// </summary>
   private void Relay_Stop_896()
   {
      bool logic_uScript_DelayFixed_AfterDelay_896 = false;
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         if ( CheckDebugBreak( "189b8305-a015-4d3e-9804-549d510da7bd", "Delay_Fixed", () => { Relay_Stop_896(); } ) ) return;
         logic_uScript_DelayFixed_uScript_DelayFixed_896.Stop(logic_uScript_DelayFixed_Duration_896, logic_uScript_DelayFixed_SingleFrame_896, logic_uScript_DelayFixed_StopSignal_896);
         logic_uScript_DelayFixed_DrivenDelay_896 = true;
         logic_uScript_DelayFixed_AfterDelay_896 = logic_uScript_DelayFixed_uScript_DelayFixed_896.AfterDelay;
         if ( logic_uScript_DelayFixed_AfterDelay_896 )
         {
            Relay_In_925();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// Polls node 896 without a debug-break check; Relay_In_925 runs only when DrivenDelay() is true
   /// and AfterDelay is set.
   /// </summary>
   private void Relay_DrivenDelay_896()
   {
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         logic_uScript_DelayFixed_DrivenDelay_896 = logic_uScript_DelayFixed_uScript_DelayFixed_896.DrivenDelay();
         if ( logic_uScript_DelayFixed_DrivenDelay_896 && logic_uScript_DelayFixed_uScript_DelayFixed_896.AfterDelay )
         {
            Relay_In_925();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// Checks an animator state through the Mecanim State Is node, passing the shared hash with this
   /// node's name and hostOnly fields. Yes leads to the pie-shaped target search in Relay_In_909,
   /// No to Relay_In_921.
   /// </summary>
   private void Relay_In_897()
   {
      bool logic_uScript_MecanimStateIs_Yes_897 = false;
      bool logic_uScript_MecanimStateIs_No_897 = false;
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         if ( CheckDebugBreak( "f202fd53-f4ee-4fd5-9416-e8b536d34550", "Mecanim_State_Is", () => { Relay_In_897(); } ) ) return;
         // The hash is copied in at call time, so local_statehash_System_Int32 must already hold
         // the value to test before this relay runs.
         logic_uScript_MecanimStateIs_hash_897 = local_statehash_System_Int32;
         logic_uScript_MecanimStateIs_uScript_MecanimStateIs_897.In(logic_uScript_MecanimStateIs_hash_897, logic_uScript_MecanimStateIs_name_897, logic_uScript_MecanimStateIs_hostOnly_897);
         logic_uScript_MecanimStateIs_Yes_897 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_897.Yes;
         logic_uScript_MecanimStateIs_No_897 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_897.No;
         // Separate ifs: if the node set both Yes and No, Relay_In_909 would run and then
         // Relay_In_921.
         if ( logic_uScript_MecanimStateIs_Yes_897 )
         {
            Relay_In_909();
         }
         if ( logic_uScript_MecanimStateIs_No_897 )
         {
            Relay_In_921();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Mecanim State Is.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// Searches for the nearest target from the boss and branches on whether one was found.
   /// </summary>
   private void Relay_In_898()
   {
      bool logic_uScript_BossBaseFindTargetNearest_Found_898 = false;
      bool logic_uScript_BossBaseFindTargetNearest_NotFound_898 = false;
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         if ( CheckDebugBreak( "860e64ca-b570-4920-9bd5-655d32a4d2df", "Find_Target_Nearest", () => { Relay_In_898(); } ) ) return;
         logic_uScript_BossBaseFindTargetNearest_bossBase_898 = local_bossbase_BossBase;
         logic_uScript_BossBaseFindTargetNearest_point_898 = target;
         // point is passed by ref, starting from the current target. Whatever the node leaves in
         // it is copied back to target on the next line, even when the node reports NotFound.
         logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_898.In(logic_uScript_BossBaseFindTargetNearest_bossBase_898, logic_uScript_BossBaseFindTargetNearest_hostOnly_898, ref logic_uScript_BossBaseFindTargetNearest_point_898);
         target = logic_uScript_BossBaseFindTargetNearest_point_898;
         logic_uScript_BossBaseFindTargetNearest_Found_898 = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_898.Found;
         logic_uScript_BossBaseFindTargetNearest_NotFound_898 = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_898.NotFound;
         // Found goes to Relay_In_907 to pick a rotation side and NotFound goes to Relay_In_909.
         // Relay_In_909 sends its own NotFound back here, so repeated misses alternate between the
         // two relays until relayCallCount reaches MaxRelayCallCount and the guard logs instead.
         if ( logic_uScript_BossBaseFindTargetNearest_Found_898 )
         {
            Relay_In_907();
         }
         if ( logic_uScript_BossBaseFindTargetNearest_NotFound_898 )
         {
            Relay_In_909();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Find Target Nearest.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// State Set Trigger node 903, fired from the Left output of Relay_In_907.
   /// </summary>
   private void Relay_In_903()
   {
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         if ( CheckDebugBreak( "cbc4c640-1aa4-44d5-a5b3-aea4a06530ec", "State_Set_Trigger", () => { Relay_In_903(); } ) ) return;
         logic_uScript_BossBaseStateSetTrigger_bossBase_903 = local_bossbase_BossBase;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_903.In(logic_uScript_BossBaseStateSetTrigger_bossBase_903, logic_uScript_BossBaseStateSetTrigger_name_903, logic_uScript_BossBaseStateSetTrigger_hostOnly_903);
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Set Trigger.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// State Set Trigger node 904, fired from the Right output of Relay_In_907.
   /// </summary>
   private void Relay_In_904()
   {
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         if ( CheckDebugBreak( "0b27b024-6c69-4828-8490-031c3568eb89", "State_Set_Trigger", () => { Relay_In_904(); } ) ) return;
         logic_uScript_BossBaseStateSetTrigger_bossBase_904 = local_bossbase_BossBase;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_904.In(logic_uScript_BossBaseStateSetTrigger_bossBase_904, logic_uScript_BossBaseStateSetTrigger_name_904, logic_uScript_BossBaseStateSetTrigger_hostOnly_904);
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Set Trigger.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// Same rotation-side test as Relay_In_890, reading the target that Relay_In_898 has just
   /// written, but its outputs lead to different triggers.
   /// </summary>
   private void Relay_In_907()
   {
      bool logic_uScript_BossBaseSwitchRotationSideByDirection_Left_907 = false;
      bool logic_uScript_BossBaseSwitchRotationSideByDirection_Right_907 = false;
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         if ( CheckDebugBreak( "1594bf90-229f-4c28-b1b5-bc39ad045f63", "Switch_Rotation_Side_By_Direction", () => { Relay_In_907(); } ) ) return;
         logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_907 = local_bossbase_BossBase;
         logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_907 = target;
         logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_907.In(logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_907, logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_907);
         logic_uScript_BossBaseSwitchRotationSideByDirection_Left_907 = logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_907.Left;
         logic_uScript_BossBaseSwitchRotationSideByDirection_Right_907 = logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_907.Right;
         // Left calls Relay_In_903 and Right calls Relay_In_904; both run, Left first, if the node
         // set both flags.
         if ( logic_uScript_BossBaseSwitchRotationSideByDirection_Left_907 )
         {
            Relay_In_903();
         }
         if ( logic_uScript_BossBaseSwitchRotationSideByDirection_Right_907 )
         {
            Relay_In_904();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Switch Rotation Side By Direction.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// Searches for a target inside a pie-shaped region using the origin, degree, limit, related,
   /// doubleSide and hostOnly fields, and branches on the result.
   /// </summary>
   private void Relay_In_909()
   {
      bool logic_uScript_BossBaseFindTargetPie_Found_909 = false;
      bool logic_uScript_BossBaseFindTargetPie_NotFound_909 = false;
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         if ( CheckDebugBreak( "5842b8a3-4cf5-4193-8f7f-4e6d037dc99d", "Find_Target_Pie", () => { Relay_In_909(); } ) ) return;
         logic_uScript_BossBaseFindTargetPie_bossBase_909 = local_bossbase_BossBase;
         logic_uScript_BossBaseFindTargetPie_point_909 = target;
         // As in Relay_In_898, point starts as the current target, is passed by ref, and is
         // written back to target whatever the outcome.
         logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_909.In(logic_uScript_BossBaseFindTargetPie_bossBase_909, logic_uScript_BossBaseFindTargetPie_origin_909, logic_uScript_BossBaseFindTargetPie_degree_909, logic_uScript_BossBaseFindTargetPie_limit_909, logic_uScript_BossBaseFindTargetPie_related_909, logic_uScript_BossBaseFindTargetPie_doubleSide_909, logic_uScript_BossBaseFindTargetPie_hostOnly_909, ref logic_uScript_BossBaseFindTargetPie_point_909);
         target = logic_uScript_BossBaseFindTargetPie_point_909;
         logic_uScript_BossBaseFindTargetPie_Found_909 = logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_909.Found;
         logic_uScript_BossBaseFindTargetPie_NotFound_909 = logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_909.NotFound;
         // Found leads to the trigger in Relay_In_910. NotFound falls back to the nearest search
         // in Relay_In_898, which can come back here on its own miss.
         if ( logic_uScript_BossBaseFindTargetPie_Found_909 )
         {
            Relay_In_910();
         }
         if ( logic_uScript_BossBaseFindTargetPie_NotFound_909 )
         {
            Relay_In_898();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Find Target Pie.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// State Set Trigger node 910, the end of the chain when the pie search finds a target.
   /// </summary>
   private void Relay_In_910()
   {
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         if ( CheckDebugBreak( "32b7cd77-9676-4d0e-975c-bc8156be2779", "State_Set_Trigger", () => { Relay_In_910(); } ) ) return;
         logic_uScript_BossBaseStateSetTrigger_bossBase_910 = local_bossbase_BossBase;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_910.In(logic_uScript_BossBaseStateSetTrigger_bossBase_910, logic_uScript_BossBaseStateSetTrigger_name_910, logic_uScript_BossBaseStateSetTrigger_hostOnly_910);
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Set Trigger.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// Second animator-state check on the shared hash: Yes starts the move-back node in
   /// Relay_In_914, No goes to Relay_In_358.
   /// </summary>
   private void Relay_In_912()
   {
      bool logic_uScript_MecanimStateIs_Yes_912 = false;
      bool logic_uScript_MecanimStateIs_No_912 = false;
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         if ( CheckDebugBreak( "41e266e7-89f8-49fe-be8b-cab4ac6ddb96", "Mecanim_State_Is", () => { Relay_In_912(); } ) ) return;
         // Copied at call time, like the hash in Relay_In_897, so both checks test the same
         // current value unless it changes between them.
         logic_uScript_MecanimStateIs_hash_912 = local_statehash_System_Int32;
         logic_uScript_MecanimStateIs_uScript_MecanimStateIs_912.In(logic_uScript_MecanimStateIs_hash_912, logic_uScript_MecanimStateIs_name_912, logic_uScript_MecanimStateIs_hostOnly_912);
         logic_uScript_MecanimStateIs_Yes_912 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_912.Yes;
         logic_uScript_MecanimStateIs_No_912 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_912.No;
         if ( logic_uScript_MecanimStateIs_Yes_912 )
         {
            Relay_In_914();
         }
         if ( logic_uScript_MecanimStateIs_No_912 )
         {
            Relay_In_358();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Mecanim State Is.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// Starts Move Back node 914 with the boss and the node's time, speed and stopSignals fields,
   /// then sets Driven to true. The node has no output flags read here, so nothing follows from
   /// this relay.
   /// </summary>
   private void Relay_In_914()
   {
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         if ( CheckDebugBreak( "65fbd2d9-0c27-492c-bba2-687594a45bcc", "Move_Back__Deprecated_", () => { Relay_In_914(); } ) ) return;
         logic_uScript_BossBaseMoveBack_bossBase0_914 = local_bossbase_BossBase;
         logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_914.In(logic_uScript_BossBaseMoveBack_bossBase0_914, logic_uScript_BossBaseMoveBack_time0_914, logic_uScript_BossBaseMoveBack_speed0_914, logic_uScript_BossBaseMoveBack_stopSignals_914);
         logic_uScript_BossBaseMoveBack_Driven_914 = true;
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Move Back (Deprecated).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   
   /// <summary>
   /// Calls Cancel on the same node instance with the same inputs. The boss is re-copied first, so
   /// the node gets the current local_bossbase_BossBase; like In, it sets Driven to true
   /// afterwards.
   /// </summary>
   private void Relay_Cancel_914()
   {
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         if ( CheckDebugBreak( "65fbd2d9-0c27-492c-bba2-687594a45bcc", "Move_Back__Deprecated_", () => { Relay_Cancel_914(); } ) ) return;
         logic_uScript_BossBaseMoveBack_bossBase0_914 = local_bossbase_BossBase;
         logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_914.Cancel(logic_uScript_BossBaseMoveBack_bossBase0_914, logic_uScript_BossBaseMoveBack_time0_914, logic_uScript_BossBaseMoveBack_speed0_914, logic_uScript_BossBaseMoveBack_stopSignals_914);
         logic_uScript_BossBaseMoveBack_Driven_914 = true;
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Move Back (Deprecated).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   
   /// <summary>
   /// Polls node 914 after refreshing the boss input, with no debug-break check. The branch on the
   /// result is empty, so this call only updates the stored Driven flag.
   /// </summary>
   private void Relay_Driven_914()
   {
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         logic_uScript_BossBaseMoveBack_bossBase0_914 = local_bossbase_BossBase;
         logic_uScript_BossBaseMoveBack_Driven_914 = logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_914.Driven();
         if ( logic_uScript_BossBaseMoveBack_Driven_914 )
         {
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Move Back (Deprecated).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
   /// <summary>
   /// Turns the boss toward target through Rotate By Direction To node 918, and goes on to
   /// Relay_In_923 only if Finished is set when In returns.
   /// </summary>
   private void Relay_In_918()
   {
      bool logic_uScript_BossBaseRotateByDirectionTo_Finished_918 = false;
      int relayCC;
      relayCallCount = ( relayCC = relayCallCount ) + 1;
      if ( relayCC < MaxRelayCallCount )
      {
         if ( CheckDebugBreak( "92921a37-3f10-4d5c-8377-37a55ef7ef71", "Rotate_By_Direction_To", () => { Relay_In_918(); } ) ) return;
         logic_uScript_BossBaseRotateByDirectionTo_bossBase0_918 = local_bossbase_BossBase;
         logic_uScript_BossBaseRotateByDirectionTo_to0_918 = target;
         // Turn speed is read on every call, so a new value in local_turn_speed_System_Single
         // takes effect on the next In.
         logic_uScript_BossBaseRotateByDirectionTo_speed0_918 = local_turn_speed_System_Single;
         // permissible0, linear0 and stopSignals come from the node's own fields; only the boss,
         // target and speed are refreshed from shared locals.
         logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_918.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_918, logic_uScript_BossBaseRotateByDirectionTo_to0_918, logic_uScript_BossBaseRotateByDirectionTo_speed0_918, logic_uScript_BossBaseRotateByDirectionTo_permissible0_918, logic_uScript_BossBaseRotateByDirectionTo_linear0_918, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_918);
         // Driven is set after In whether or not Finished is set, so it says nothing about whether
         // the turn has completed.
         logic_uScript_BossBaseRotateByDirectionTo_Driven_918 = true;
         logic_uScript_BossBaseRotateByDirectionTo_Finished_918 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_918.Finished;
         if ( logic_uScript_BossBaseRotateByDirectionTo_Finished_918 )
         {
            Relay_In_923();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Rotate By Direction To.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error); 
      }
   }
   
} //boss_011_logic
