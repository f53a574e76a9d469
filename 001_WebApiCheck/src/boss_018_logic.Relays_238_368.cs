/*
 * Drives part of a boss's attack logic by passing control from relay to relay. Each relay copies
 * shared locals into the fields of one logic node, calls that node, and then reads the node's
 * output flags to decide which relay runs next. The shared locals are the boss reference, the
 * current animator state hash, charge and down times, attack counters and the target vector.
 * Starting at Relay_In_241, a chain of state checks tests local_statehash against one state per
 * node: a match runs that state's handler, and a miss passes on to the next check. Delay and move
 * nodes have several entry relays, and each one reloads its inputs before calling. Every call is
 * synchronous, so a relay returns only after the whole downstream chain it starts has run.
 */
using UnityEngine;

public partial class boss_018_logic : uScriptLogic
{
   private void Relay_Stop_238()
   {
      // The duration is reloaded from local_atk1_chg_time on every entry, so a charge time changed
      // elsewhere is used by this call too.
      logic_uScript_DelayFixed_Duration_238 = local_atk1_chg_time_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_238.Stop(logic_uScript_DelayFixed_Duration_238, logic_uScript_DelayFixed_SingleFrame_238, logic_uScript_DelayFixed_StopSignal_238);
      // The DrivenDelay field is set to true after a stop. Relay_DrivenDelay_238 overwrites it
      // later with whatever the node's DrivenDelay() returns.
      logic_uScript_DelayFixed_DrivenDelay_238 = true;
      // The AfterDelay flag is still checked after Stop, so if the node reports its delay as done
      // at this point, the trigger in Relay_In_239 still fires.
      if (logic_uScript_DelayFixed_uScript_DelayFixed_238.AfterDelay == true)
      {
         {
            Relay_In_239();
         }
      }
   }
   
   /// <summary>
   /// This is the per-update poll for delay node 238. It continues to Relay_In_239 only when
   /// DrivenDelay() returns true and the node reports AfterDelay in the same call.
   /// </summary>
   private void Relay_DrivenDelay_238()
   {
      logic_uScript_DelayFixed_Duration_238 = local_atk1_chg_time_System_Single;
      logic_uScript_DelayFixed_DrivenDelay_238 = logic_uScript_DelayFixed_uScript_DelayFixed_238.DrivenDelay();
      if ((logic_uScript_DelayFixed_DrivenDelay_238 == true
          && logic_uScript_DelayFixed_uScript_DelayFixed_238.AfterDelay == true))
      {
         {
            Relay_In_239();
         }
      }
   }
   
   private void Relay_In_239()
   {
      // The node receives the current boss reference on each call. The trigger name and hostOnly
      // flag are already held in their own fields, so only the boss can change between calls.
      logic_uScript_BossBaseStateSetTrigger_bossBase_239 = local_myBoss_BossBase;
      // Nothing runs after this call; setting the trigger ends the atk1 charge path.
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_239.In(logic_uScript_BossBaseStateSetTrigger_bossBase_239, logic_uScript_BossBaseStateSetTrigger_name_239, logic_uScript_BossBaseStateSetTrigger_hostOnly_239);
   }
   
   /// <summary>
   /// This is the first link of the animator state dispatch chain. With local_statehash as input, a
   /// Yes starts the atk1 charge delay (Relay_In_238), and a No hands the same hash to
   /// Relay_In_261. For example, a hash that matches only node 262's state gives No at 241, No at
   /// 261 and Yes at 262, and so ends in Relay_In_331.
   /// </summary>
   private void Relay_In_241()
   {
      logic_uScript_MecanimStateIs_hash_241 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_241.In(logic_uScript_MecanimStateIs_hash_241, logic_uScript_MecanimStateIs_name_241, logic_uScript_MecanimStateIs_hostOnly_241);
      // Yes and No are tested as separate flags rather than as if/else, so each branch depends
      // only on its own flag from the node.
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_241.Yes == true)
      {
         {
            Relay_In_238();
         }
      }
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_241.No == true)
      {
         {
            Relay_In_261();
         }
      }
   }
   
   /// <summary>
   /// This is the completion branch of the level-parameter node: control goes straight on to
   /// Relay_In_718.
   /// </summary>
   private void Relay_Out_243()
   {
      Relay_In_718();
   }
   
   /// <summary>
   /// The level-parameter node takes only the boss. Relay_In_243 does not branch here; only
   /// Relay_Out_243 leads on to Relay_In_718.
   /// </summary>
   private void Relay_In_243()
   {
      logic_boss_018_level_param_bossBase_243 = local_myBoss_BossBase;
      logic_boss_018_level_param_boss_018_level_param_243.In(logic_boss_018_level_param_bossBase_243);
   }
   
   /// <summary>
   /// Sets the atk2 trigger on the boss and, once the node reports Out, continues to Relay_In_544.
   /// </summary>
   private void Relay_In_258()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_258 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_258.In(logic_uScript_BossBaseStateSetTrigger_bossBase_258, logic_uScript_BossBaseStateSetTrigger_name_258, logic_uScript_BossBaseStateSetTrigger_hostOnly_258);
      if (logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_258.Out == true)
      {
         {
            Relay_In_544();
         }
      }
   }
   
   /// <summary>
   /// Starts the atk2 charge delay using local_atk2_chg_time. Both outcomes end at Relay_In_544:
   /// AfterDelay goes through Relay_In_258, which sets the trigger first and then reaches 544,
   /// while Stopped jumps to 544 directly without setting the trigger.
   /// </summary>
   private void Relay_In_260()
   {
      logic_uScript_DelayFixed_Duration_260 = local_atk2_chg_time_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_260.In(logic_uScript_DelayFixed_Duration_260, logic_uScript_DelayFixed_SingleFrame_260, logic_uScript_DelayFixed_StopSignal_260);
      // The DrivenDelay flag is set to true after starting, in the same way as for the other delay
      // nodes; Relay_DrivenDelay_260 replaces it with the node's own result.
      logic_uScript_DelayFixed_DrivenDelay_260 = true;
      if (logic_uScript_DelayFixed_uScript_DelayFixed_260.AfterDelay == true)
      {
         {
            Relay_In_258();
         }
      }
      if (logic_uScript_DelayFixed_uScript_DelayFixed_260.Stopped == true)
      {
         {
            Relay_In_544();
         }
      }
   }
   
   /// <summary>
   /// The stop path reads the same two flags as Relay_In_260. If the node reports AfterDelay or
   /// Stopped after Stop, the same follow-up relays run.
   /// </summary>
   private void Relay_Stop_260()
   {
      logic_uScript_DelayFixed_Duration_260 = local_atk2_chg_time_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_260.Stop(logic_uScript_DelayFixed_Duration_260, logic_uScript_DelayFixed_SingleFrame_260, logic_uScript_DelayFixed_StopSignal_260);
      logic_uScript_DelayFixed_DrivenDelay_260 = true;
      if (logic_uScript_DelayFixed_uScript_DelayFixed_260.AfterDelay == true)
      {
         {
            Relay_In_258();
         }
      }
      if (logic_uScript_DelayFixed_uScript_DelayFixed_260.Stopped == true)
      {
         {
            Relay_In_544();
         }
      }
   }
   
   /// <summary>
   /// Here the flag checks are nested under the DrivenDelay() result. When it returns false,
   /// neither AfterDelay nor Stopped is acted on in this poll, even if one of them is set.
   /// </summary>
   private void Relay_DrivenDelay_260()
   {
      logic_uScript_DelayFixed_Duration_260 = local_atk2_chg_time_System_Single;
      logic_uScript_DelayFixed_DrivenDelay_260 = logic_uScript_DelayFixed_uScript_DelayFixed_260.DrivenDelay();
      if (logic_uScript_DelayFixed_DrivenDelay_260 == true)
      {
         if (logic_uScript_DelayFixed_uScript_DelayFixed_260.AfterDelay == true)
         {
            {
               Relay_In_258();
            }
         }
         if (logic_uScript_DelayFixed_uScript_DelayFixed_260.Stopped == true)
         {
            {
               Relay_In_544();
            }
         }
      }
   }
   
   /// <summary>
   /// This is the second link of the state chain. A match goes to Relay_In_541, and a miss passes
   /// the same hash on to Relay_In_262.
   /// </summary>
   private void Relay_In_261()
   {
      logic_uScript_MecanimStateIs_hash_261 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_261.In(logic_uScript_MecanimStateIs_hash_261, logic_uScript_MecanimStateIs_name_261, logic_uScript_MecanimStateIs_hostOnly_261);
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_261.Yes == true)
      {
         {
            Relay_In_541();
         }
      }
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_261.No == true)
      {
         {
            Relay_In_262();
         }
      }
   }
   
   /// <summary>
   /// This is the third link. A match starts the slide-course choice at Relay_In_331, and a miss
   /// continues to Relay_In_268.
   /// </summary>
   private void Relay_In_262()
   {
      logic_uScript_MecanimStateIs_hash_262 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_262.In(logic_uScript_MecanimStateIs_hash_262, logic_uScript_MecanimStateIs_name_262, logic_uScript_MecanimStateIs_hostOnly_262);
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_262.Yes == true)
      {
         {
            Relay_In_331();
         }
      }
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_262.No == true)
      {
         {
            Relay_In_268();
         }
      }
   }
   
   /// <summary>
   /// Sends the signal named in the node's own fields to its preset object. This relay never checks
   /// Out, so nothing is chained after the send.
   /// </summary>
   private void Relay_SendSignal_265()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_265.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_265, logic_uScriptAct_SendSignal_signalName_265);
   }
   
   /// <summary>
   /// Handles slide course 1. The preset vector value is written into the shared target field,
   /// which Relay_In_295 and its sibling relays later read as the move destination. Once the node
   /// reports Out, signal 265 is sent.
   /// </summary>
   private void Relay_In_267()
   {
      logic_uScriptAct_SetVector3_uScriptAct_SetVector3_267.In(logic_uScriptAct_SetVector3_Value_267, out logic_uScriptAct_SetVector3_TargetVector3_267);
      // The target field is shared: Relay_In_272, 335 and 340 write it as well, and the last one
      // to run decides the destination.
      target = logic_uScriptAct_SetVector3_TargetVector3_267;
      if (logic_uScriptAct_SetVector3_uScriptAct_SetVector3_267.Out == true)
      {
         {
            Relay_SendSignal_265();
         }
      }
   }
   
   /// <summary>
   /// This is the fourth link of the state chain. A match sends signal 270 and stops there, while a
   /// miss continues to Relay_In_277.
   /// </summary>
   private void Relay_In_268()
   {
      logic_uScript_MecanimStateIs_hash_268 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_268.In(logic_uScript_MecanimStateIs_hash_268, logic_uScript_MecanimStateIs_name_268, logic_uScript_MecanimStateIs_hostOnly_268);
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_268.Yes == true)
      {
         {
            Relay_SendSignal_270();
         }
      }
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_268.No == true)
      {
         {
            Relay_In_277();
         }
      }
   }
   
   private void Relay_SendSignal_270()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_270.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_270, logic_uScriptAct_SendSignal_signalName_270);
   }
   
   /// <summary>
   /// Handles course 1 for the Relay_In_337 switch. It writes its preset vector into target and
   /// then sends signal 274, not 265.
   /// </summary>
   private void Relay_In_272()
   {
      logic_uScriptAct_SetVector3_uScriptAct_SetVector3_272.In(logic_uScriptAct_SetVector3_Value_272, out logic_uScriptAct_SetVector3_TargetVector3_272);
      target = logic_uScriptAct_SetVector3_TargetVector3_272;
      if (logic_uScriptAct_SetVector3_uScriptAct_SetVector3_272.Out == true)
      {
         {
            Relay_SendSignal_274();
         }
      }
   }
   
   private void Relay_SendSignal_274()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_274.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_274, logic_uScriptAct_SendSignal_signalName_274);
   }
   
   /// <summary>
   /// This is the fifth link. A match goes to the course switch at Relay_In_337 without rolling a
   /// new course, so that switch reuses whatever value local_slide_course_System_Int32 already
   /// holds. A miss continues to Relay_In_278.
   /// </summary>
   private void Relay_In_277()
   {
      logic_uScript_MecanimStateIs_hash_277 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_277.In(logic_uScript_MecanimStateIs_hash_277, logic_uScript_MecanimStateIs_name_277, logic_uScript_MecanimStateIs_hostOnly_277);
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_277.Yes == true)
      {
         {
            Relay_In_337();
         }
      }
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_277.No == true)
      {
         {
            Relay_In_278();
         }
      }
   }
   
   /// <summary>
   /// This is the last link shown. A match starts the atk3 charge delay at Relay_In_286, and a miss
   /// continues to Relay_In_591.
   /// </summary>
   private void Relay_In_278()
   {
      logic_uScript_MecanimStateIs_hash_278 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_278.In(logic_uScript_MecanimStateIs_hash_278, logic_uScript_MecanimStateIs_name_278, logic_uScript_MecanimStateIs_hostOnly_278);
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_278.Yes == true)
      {
         {
            Relay_In_286();
         }
      }
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_278.No == true)
      {
         {
            Relay_In_591();
         }
      }
   }
   
   /// <summary>
   /// Copies a preset float into local_slideSpeed_System_Single and then, on Out, continues to
   /// Relay_In_6.
   /// </summary>
   private void Relay_In_281()
   {
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_281.In(logic_uScriptAct_SetFloat_Value_281, out logic_uScriptAct_SetFloat_Target_281);
      local_slideSpeed_System_Single = logic_uScriptAct_SetFloat_Target_281;
      if (logic_uScriptAct_SetFloat_uScriptAct_SetFloat_281.Out == true)
      {
         {
            Relay_In_6();
         }
      }
   }
   
   private void Relay_SendSignal_282()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_282.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_282, logic_uScriptAct_SendSignal_signalName_282);
   }
   
   /// <summary>
   /// This check is separate from the 241 chain. A match sends signal 282, and a miss goes on to
   /// the down-state check at Relay_In_311.
   /// </summary>
   private void Relay_In_283()
   {
      logic_uScript_MecanimStateIs_hash_283 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_283.In(logic_uScript_MecanimStateIs_hash_283, logic_uScript_MecanimStateIs_name_283, logic_uScript_MecanimStateIs_hostOnly_283);
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_283.Yes == true)
      {
         {
            Relay_SendSignal_282();
         }
      }
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_283.No == true)
      {
         {
            Relay_In_311();
         }
      }
   }
   
   /// <summary>
   /// Starts the atk3 charge delay using local_atk3_chg_time. Immediate and AfterDelay are tested
   /// independently: if the node sets Immediate on this call, Relay_Reset_1576 runs, and if it
   /// reports AfterDelay, Relay_In_1579 runs.
   /// </summary>
   private void Relay_In_286()
   {
      logic_uScript_DelayFixed_Duration_286 = local_atk3_chg_time_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_286.In(logic_uScript_DelayFixed_Duration_286, logic_uScript_DelayFixed_SingleFrame_286, logic_uScript_DelayFixed_StopSignal_286);
      logic_uScript_DelayFixed_DrivenDelay_286 = true;
      if (logic_uScript_DelayFixed_uScript_DelayFixed_286.Immediate == true)
      {
         {
            Relay_Reset_1576();
         }
      }
      if (logic_uScript_DelayFixed_uScript_DelayFixed_286.AfterDelay == true)
      {
         {
            Relay_In_1579();
         }
      }
   }
   
   /// <summary>
   /// The stop path goes to the same two targets as the start path, so a stop still resets through
   /// 1576 if the node reports Immediate.
   /// </summary>
   private void Relay_Stop_286()
   {
      logic_uScript_DelayFixed_Duration_286 = local_atk3_chg_time_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_286.Stop(logic_uScript_DelayFixed_Duration_286, logic_uScript_DelayFixed_SingleFrame_286, logic_uScript_DelayFixed_StopSignal_286);
      logic_uScript_DelayFixed_DrivenDelay_286 = true;
      if (logic_uScript_DelayFixed_uScript_DelayFixed_286.Immediate == true)
      {
         {
            Relay_Reset_1576();
         }
      }
      if (logic_uScript_DelayFixed_uScript_DelayFixed_286.AfterDelay == true)
      {
         {
            Relay_In_1579();
         }
      }
   }
   
   /// <summary>
   /// The follow-up relays run only when DrivenDelay() returns true. A false result skips both the
   /// Immediate branch and the AfterDelay branch for this poll.
   /// </summary>
   private void Relay_DrivenDelay_286()
   {
      logic_uScript_DelayFixed_Duration_286 = local_atk3_chg_time_System_Single;
      logic_uScript_DelayFixed_DrivenDelay_286 = logic_uScript_DelayFixed_uScript_DelayFixed_286.DrivenDelay();
      if (logic_uScript_DelayFixed_DrivenDelay_286 == true)
      {
         if (logic_uScript_DelayFixed_uScript_DelayFixed_286.Immediate == true)
         {
            {
               Relay_Reset_1576();
            }
         }
         if (logic_uScript_DelayFixed_uScript_DelayFixed_286.AfterDelay == true)
         {
            {
               Relay_In_1579();
            }
         }
      }
   }
   
   /// <summary>
   /// Sets a trigger on the boss and chains nothing after it.
   /// </summary>
   private void Relay_In_288()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_288 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_288.In(logic_uScript_BossBaseStateSetTrigger_bossBase_288, logic_uScript_BossBaseStateSetTrigger_name_288, logic_uScript_BossBaseStateSetTrigger_hostOnly_288);
   }
   
   /// <summary>
   /// Compares the received signal string in local_signal_System_String with the node's fixed B
   /// value. An equal string goes to Relay_In_375, and any other string goes to Relay_In_137.
   /// </summary>
   private void Relay_In_292()
   {
      logic_uScriptCon_CompareString_A_292 = local_signal_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_292.In(logic_uScriptCon_CompareString_A_292, logic_uScriptCon_CompareString_B_292);
      if (logic_uScriptCon_CompareString_uScriptCon_CompareString_292.Same == true)
      {
         {
            Relay_In_375();
         }
      }
      if (logic_uScriptCon_CompareString_uScriptCon_CompareString_292.Different == true)
      {
         {
            Relay_In_137();
         }
      }
   }
   
   /// <summary>
   /// Moves the boss toward the shared target at local_moveSpeed. Target and speed are reloaded on
   /// every entry, but range and stop signals stay as preset. Relay_In_488 runs once the node
   /// reports Finished.
   /// </summary>
   private void Relay_In_295()
   {
      logic_uScript_BossBaseMoveTo_bossBase0_295 = local_myBoss_BossBase;
      logic_uScript_BossBaseMoveTo_to0_295 = target;
      logic_uScript_BossBaseMoveTo_speed0_295 = local_moveSpeed_System_Single;
      logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_295.In(logic_uScript_BossBaseMoveTo_bossBase0_295, logic_uScript_BossBaseMoveTo_to0_295, logic_uScript_BossBaseMoveTo_range0_295, logic_uScript_BossBaseMoveTo_speed0_295, logic_uScript_BossBaseMoveTo_stopSignals_295);
      // The Driven field is set to true after the move starts. Relay_Driven_295 later replaces it
      // with the node's Driven() result.
      logic_uScript_BossBaseMoveTo_Driven_295 = true;
      if (logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_295.Finished == true)
      {
         {
            Relay_In_488();
         }
      }
   }
   
   /// <summary>
   /// Cancel reloads the same inputs and still checks Finished. If the node reports Finished after
   /// a cancel, Relay_In_488 runs just as it does on normal arrival.
   /// </summary>
   private void Relay_Cancel_295()
   {
      logic_uScript_BossBaseMoveTo_bossBase0_295 = local_myBoss_BossBase;
      logic_uScript_BossBaseMoveTo_to0_295 = target;
      logic_uScript_BossBaseMoveTo_speed0_295 = local_moveSpeed_System_Single;
      logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_295.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_295, logic_uScript_BossBaseMoveTo_to0_295, logic_uScript_BossBaseMoveTo_range0_295, logic_uScript_BossBaseMoveTo_speed0_295, logic_uScript_BossBaseMoveTo_stopSignals_295);
      logic_uScript_BossBaseMoveTo_Driven_295 = true;
      if (logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_295.Finished == true)
      {
         {
            Relay_In_488();
         }
      }
   }
   
   /// <summary>
   /// This is the per-update poll for the move. The target is re-read first, so a change to target
   /// made by a SetVector3 relay during the move is passed in before Driven() is called.
   /// Relay_In_488 runs only when Driven() returns true and Finished is set.
   /// </summary>
   private void Relay_Driven_295()
   {
      logic_uScript_BossBaseMoveTo_bossBase0_295 = local_myBoss_BossBase;
      logic_uScript_BossBaseMoveTo_to0_295 = target;
      logic_uScript_BossBaseMoveTo_speed0_295 = local_moveSpeed_System_Single;
      logic_uScript_BossBaseMoveTo_Driven_295 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_295.Driven();
      if ((logic_uScript_BossBaseMoveTo_Driven_295 == true
          && logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_295.Finished == true))
      {
         {
            Relay_In_488();
         }
      }
   }
   
   /// <summary>
   /// Sets a trigger on the boss and chains nothing after it.
   /// </summary>
   private void Relay_In_296()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_296 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_296.In(logic_uScript_BossBaseStateSetTrigger_bossBase_296, logic_uScript_BossBaseStateSetTrigger_name_296, logic_uScript_BossBaseStateSetTrigger_hostOnly_296);
   }
   
   /// <summary>
   /// Sets a trigger on the boss and chains nothing after it.
   /// </summary>
   private void Relay_In_304()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_304 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_304.In(logic_uScript_BossBaseStateSetTrigger_bossBase_304, logic_uScript_BossBaseStateSetTrigger_name_304, logic_uScript_BossBaseStateSetTrigger_hostOnly_304);
   }
   
   /// <summary>
   /// Starts the atk3 down delay using local_atk3_down_time. After the delay, the trigger in
   /// Relay_In_314 fires.
   /// </summary>
   private void Relay_In_308()
   {
      logic_uScript_DelayFixed_Duration_308 = local_atk3_down_time_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_308.In(logic_uScript_DelayFixed_Duration_308, logic_uScript_DelayFixed_SingleFrame_308, logic_uScript_DelayFixed_StopSignal_308);
      logic_uScript_DelayFixed_DrivenDelay_308 = true;
      if (logic_uScript_DelayFixed_uScript_DelayFixed_308.AfterDelay == true)
      {
         {
            Relay_In_314();
         }
      }
   }
   
   private void Relay_Stop_308()
   {
      logic_uScript_DelayFixed_Duration_308 = local_atk3_down_time_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_308.Stop(logic_uScript_DelayFixed_Duration_308, logic_uScript_DelayFixed_SingleFrame_308, logic_uScript_DelayFixed_StopSignal_308);
      logic_uScript_DelayFixed_DrivenDelay_308 = true;
      if (logic_uScript_DelayFixed_uScript_DelayFixed_308.AfterDelay == true)
      {
         {
            Relay_In_314();
         }
      }
   }
   
   /// <summary>
   /// Continues to Relay_In_314 only when DrivenDelay() returns true and AfterDelay is set in the
   /// same poll.
   /// </summary>
   private void Relay_DrivenDelay_308()
   {
      logic_uScript_DelayFixed_Duration_308 = local_atk3_down_time_System_Single;
      logic_uScript_DelayFixed_DrivenDelay_308 = logic_uScript_DelayFixed_uScript_DelayFixed_308.DrivenDelay();
      if ((logic_uScript_DelayFixed_DrivenDelay_308 == true
          && logic_uScript_DelayFixed_uScript_DelayFixed_308.AfterDelay == true))
      {
         {
            Relay_In_314();
         }
      }
   }
   
   /// <summary>
   /// Checks the state hash for node 311's state. A match starts the down delay at Relay_In_308,
   /// and a miss goes to Relay_In_489.
   /// </summary>
   private void Relay_In_311()
   {
      logic_uScript_MecanimStateIs_hash_311 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_311.In(logic_uScript_MecanimStateIs_hash_311, logic_uScript_MecanimStateIs_name_311, logic_uScript_MecanimStateIs_hostOnly_311);
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_311.Yes == true)
      {
         {
            Relay_In_308();
         }
      }
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_311.No == true)
      {
         {
            Relay_In_489();
         }
      }
   }
   
   /// <summary>
   /// Sets the trigger and, on Out, continues to Relay_In_593. That is where the atk3 down path
   /// reached through 311, 308 and 314 ends.
   /// </summary>
   private void Relay_In_314()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_314 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_314.In(logic_uScript_BossBaseStateSetTrigger_bossBase_314, logic_uScript_BossBaseStateSetTrigger_name_314, logic_uScript_BossBaseStateSetTrigger_hostOnly_314);
      if (logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_314.Out == true)
      {
         {
            Relay_In_593();
         }
      }
   }
   
   /// <summary>
   /// Writes local__atk_ID_System_Int32 into the boss's int parameter named in the node. Only the
   /// value and the boss are refreshed per call.
   /// </summary>
   private void Relay_In_319()
   {
      logic_uScript_BossBaseStateSetInt_bossBase_319 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateSetInt_value_319 = local__atk_ID_System_Int32;
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_319.In(logic_uScript_BossBaseStateSetInt_bossBase_319, logic_uScript_BossBaseStateSetInt_name_319, logic_uScript_BossBaseStateSetInt_value_319, logic_uScript_BossBaseStateSetInt_hostOnly_319);
   }
   
   private void Relay_SendSignal_320()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_320.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_320, logic_uScriptAct_SendSignal_signalName_320);
   }
   
   /// <summary>
   /// Compares the attack 4 counter (A) with the node's fixed B. For example, with B at 2, a count
   /// of 3 is GreaterThan and sends signal 320, while a count of 2 or lower is LessThanOrEqualTo
   /// and writes the attack ID through Relay_In_319.
   /// </summary>
   private void Relay_In_321()
   {
      logic_uScriptCon_CompareInt_A_321 = local_atk4_cnt_System_Int32;
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_321.In(logic_uScriptCon_CompareInt_A_321, logic_uScriptCon_CompareInt_B_321);
      if (logic_uScriptCon_CompareInt_uScriptCon_CompareInt_321.GreaterThan == true)
      {
         {
            Relay_SendSignal_320();
         }
      }
      if (logic_uScriptCon_CompareInt_uScriptCon_CompareInt_321.LessThanOrEqualTo == true)
      {
         {
            Relay_In_319();
         }
      }
   }
   
   /// <summary>
   /// Starts the atk4 charge delay using local_atk4_chg_time. Once the node reports AfterDelay, the
   /// trigger in Relay_In_326 fires.
   /// </summary>
   private void Relay_In_323()
   {
      logic_uScript_DelayFixed_Duration_323 = local_atk4_chg_time_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_323.In(logic_uScript_DelayFixed_Duration_323, logic_uScript_DelayFixed_SingleFrame_323, logic_uScript_DelayFixed_StopSignal_323);
      logic_uScript_DelayFixed_DrivenDelay_323 = true;
      if (logic_uScript_DelayFixed_uScript_DelayFixed_323.AfterDelay == true)
      {
         {
            Relay_In_326();
         }
      }
   }
   
   private void Relay_Stop_323()
   {
      logic_uScript_DelayFixed_Duration_323 = local_atk4_chg_time_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_323.Stop(logic_uScript_DelayFixed_Duration_323, logic_uScript_DelayFixed_SingleFrame_323, logic_uScript_DelayFixed_StopSignal_323);
      logic_uScript_DelayFixed_DrivenDelay_323 = true;
      if (logic_uScript_DelayFixed_uScript_DelayFixed_323.AfterDelay == true)
      {
         {
            Relay_In_326();
         }
      }
   }
   
   /// <summary>
   /// Fires the trigger only when DrivenDelay() returns true and AfterDelay is set together.
   /// </summary>
   private void Relay_DrivenDelay_323()
   {
      logic_uScript_DelayFixed_Duration_323 = local_atk4_chg_time_System_Single;
      logic_uScript_DelayFixed_DrivenDelay_323 = logic_uScript_DelayFixed_uScript_DelayFixed_323.DrivenDelay();
      if ((logic_uScript_DelayFixed_DrivenDelay_323 == true
          && logic_uScript_DelayFixed_uScript_DelayFixed_323.AfterDelay == true))
      {
         {
            Relay_In_326();
         }
      }
   }
   
   private void Relay_In_326()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_326 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_326.In(logic_uScript_BossBaseStateSetTrigger_bossBase_326, logic_uScript_BossBaseStateSetTrigger_name_326, logic_uScript_BossBaseStateSetTrigger_hostOnly_326);
   }
   
   /// <summary>
   /// Checks the state hash for node 330's state. A match goes to Relay_In_441, and a miss goes to
   /// Relay_In_391.
   /// </summary>
   private void Relay_In_330()
   {
      logic_uScript_MecanimStateIs_hash_330 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_330.In(logic_uScript_MecanimStateIs_hash_330, logic_uScript_MecanimStateIs_name_330, logic_uScript_MecanimStateIs_hostOnly_330);
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_330.Yes == true)
      {
         {
            Relay_In_441();
         }
      }
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_330.No == true)
      {
         {
            Relay_In_391();
         }
      }
   }
   
   /// <summary>
   /// Picks an int from the node's list using its weights, falling back to defaultValue, and stores
   /// it as local_slide_course_System_Int32. That value then selects a branch in the switch at
   /// Relay_In_334.
   /// </summary>
   private void Relay_In_331()
   {
      logic_uScript_ChoiceInt_uScript_ChoiceInt_331.In(logic_uScript_ChoiceInt_list_331, logic_uScript_ChoiceInt_weight_331, logic_uScript_ChoiceInt_defaultValue_331, out logic_uScript_ChoiceInt_result_331);
      local_slide_course_System_Int32 = logic_uScript_ChoiceInt_result_331;
      if (logic_uScript_ChoiceInt_uScript_ChoiceInt_331.Out == true)
      {
         {
            Relay_In_334();
         }
      }
   }
   
   /// <summary>
   /// This is switch output 1 for a slide course of 1, and it runs the target write in
   /// Relay_In_267.
   /// </summary>
   private void Relay_Output1_334()
   {
      Relay_In_267();
   }
   
   /// <summary>
   /// This is switch output 2 for a slide course of 2, and it runs the target write in
   /// Relay_In_335.
   /// </summary>
   private void Relay_Output2_334()
   {
      Relay_In_335();
   }
   
   /// <summary>
   /// Outputs 3 through 6 have empty bodies. A slide course that selects one of them leaves target
   /// unchanged and sends no signal.
   /// </summary>
   private void Relay_Output3_334()
   {
   }
   
   private void Relay_Output4_334()
   {
   }
   
   private void Relay_Output5_334()
   {
   }
   
   private void Relay_Output6_334()
   {
   }
   
   /// <summary>
   /// Hands the chosen course number to the switch. Any later step comes only from the OutputN
   /// relays, not from this method.
   /// </summary>
   private void Relay_In_334()
   {
      logic_uScriptCon_ManualSwitch_CurrentOutput_334 = local_slide_course_System_Int32;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_334.In(logic_uScriptCon_ManualSwitch_CurrentOutput_334);
   }
   
   /// <summary>
   /// Handles slide course 2. It writes a second preset vector into target and then sends the same
   /// signal 265 as course 1.
   /// </summary>
   private void Relay_In_335()
   {
      logic_uScriptAct_SetVector3_uScriptAct_SetVector3_335.In(logic_uScriptAct_SetVector3_Value_335, out logic_uScriptAct_SetVector3_TargetVector3_335);
      target = logic_uScriptAct_SetVector3_TargetVector3_335;
      if (logic_uScriptAct_SetVector3_uScriptAct_SetVector3_335.Out == true)
      {
         {
            Relay_SendSignal_265();
         }
      }
   }
   
   private void Relay_Output1_337()
   {
      Relay_In_272();
   }
   
   private void Relay_Output2_337()
   {
      Relay_In_340();
   }
   
   private void Relay_Output3_337()
   {
   }
   
   private void Relay_Output4_337()
   {
   }
   
   private void Relay_Output5_337()
   {
   }
   
   private void Relay_Output6_337()
   {
   }
   
   /// <summary>
   /// Feeds the existing local_slide_course_System_Int32 into switch 337. Outputs 1 and 2 write the
   /// vectors for Relay_In_272 and Relay_In_340, and outputs 3 to 6 do nothing.
   /// </summary>
   private void Relay_In_337()
   {
      logic_uScriptCon_ManualSwitch_CurrentOutput_337 = local_slide_course_System_Int32;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_337.In(logic_uScriptCon_ManualSwitch_CurrentOutput_337);
   }
   
   /// <summary>
   /// Handles course 2 for switch 337. It writes its preset vector into target and then sends
   /// signal 274.
   /// </summary>
   private void Relay_In_340()
   {
      logic_uScriptAct_SetVector3_uScriptAct_SetVector3_340.In(logic_uScriptAct_SetVector3_Value_340, out logic_uScriptAct_SetVector3_TargetVector3_340);
      target = logic_uScriptAct_SetVector3_TargetVector3_340;
      if (logic_uScriptAct_SetVector3_uScriptAct_SetVector3_340.Out == true)
      {
         {
            Relay_SendSignal_274();
         }
      }
   }
   
   /// <summary>
   /// Sets the attack 2 counter to the node's preset value and then continues to Relay_In_469.
   /// Relay_In_350, 351 and 357 do the same for the counters of attacks 3, 4 and 5, continuing to
   /// 474, 477 and 480.
   /// </summary>
   private void Relay_In_344()
   {
      logic_uScriptAct_SetInt_uScriptAct_SetInt_344.In(logic_uScriptAct_SetInt_Value_344, out logic_uScriptAct_SetInt_Target_344);
      local_atk2_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_344;
      if (logic_uScriptAct_SetInt_uScriptAct_SetInt_344.Out == true)
      {
         {
            Relay_In_469();
         }
      }
   }
   
   private void Relay_In_350()
   {
      logic_uScriptAct_SetInt_uScriptAct_SetInt_350.In(logic_uScriptAct_SetInt_Value_350, out logic_uScriptAct_SetInt_Target_350);
      local_atk3_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_350;
      if (logic_uScriptAct_SetInt_uScriptAct_SetInt_350.Out == true)
      {
         {
            Relay_In_474();
         }
      }
   }
   
   private void Relay_In_351()
   {
      logic_uScriptAct_SetInt_uScriptAct_SetInt_351.In(logic_uScriptAct_SetInt_Value_351, out logic_uScriptAct_SetInt_Target_351);
      local_atk4_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_351;
      if (logic_uScriptAct_SetInt_uScriptAct_SetInt_351.Out == true)
      {
         {
            Relay_In_477();
         }
      }
   }
   
   private void Relay_In_357()
   {
      logic_uScriptAct_SetInt_uScriptAct_SetInt_357.In(logic_uScriptAct_SetInt_Value_357, out logic_uScriptAct_SetInt_Target_357);
      local_atk5_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_357;
      if (logic_uScriptAct_SetInt_uScriptAct_SetInt_357.Out == true)
      {
         {
            Relay_In_480();
         }
      }
   }
   
   /// <summary>
   /// Unlike the other send relays in this file, this one checks Out after sending and continues to
   /// Relay_In_586.
   /// </summary>
   private void Relay_SendSignal_364()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_364.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_364, logic_uScriptAct_SendSignal_signalName_364);
      if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_364.Out == true)
      {
         {
            Relay_In_586();
         }
      }
   }
   
   /// <summary>
   /// The value field is not reloaded here, so the preset int is written to the boss each time. On
   /// Out, control continues to Relay_In_121.
   /// </summary>
   private void Relay_In_367()
   {
      logic_uScript_BossBaseStateSetInt_bossBase_367 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_367.In(logic_uScript_BossBaseStateSetInt_bossBase_367, logic_uScript_BossBaseStateSetInt_name_367, logic_uScript_BossBaseStateSetInt_value_367, logic_uScript_BossBaseStateSetInt_hostOnly_367);
      if (logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_367.Out == true)
      {
         {
            Relay_In_121();
         }
      }
   }
   
   /// <summary>
   /// Creates the boss effect named in the node and keeps the returned body in
   /// local_run_BossEffectBody, so later relays can refer to it. On Out, control continues to
   /// Relay_In_739.
   /// </summary>
   private void Relay_In_368()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_368 = local_myBoss_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_368.In(logic_uScript_BossBaseCreateBossEffect_bossBase_368, logic_uScript_BossBaseCreateBossEffect_name_368, out logic_uScript_BossBaseCreateBossEffect_effectBody_368);
      local_run_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_368;
      if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_368.Out == true)
      {
         {
            Relay_In_739();
         }
      }
   }
}
