/*
 * Relay methods for one boss's node graph: each relay copies shared locals (the boss, the current
 * animator state hash, the received signal or target name) into a node's input fields, calls that
 * node's In, Cancel, Stop or Driven entry, then reads its output flags to call the next relay
 * directly. Timed nodes (moves, fixed delays) have three relays: In or Cancel sets a Driven flag
 * to true, and the matching Relay_Driven_/Relay_DrivenDelay_ relay overwrites it with the node's
 * Driven()/DrivenDelay() result and continues only when that result and Finished/AfterDelay are
 * both true. State checks branch on Yes/No, string and bool compares branch on Same/Different or
 * True/False, and SetBool/SetInt relays write their one output into one or more shared locals.
 */
using UnityEngine;
using System;

public partial class boss_005_logic : uScriptLogic {
   /// <summary>
   /// Cancels the move node 416 with the same inputs In would pass, after refreshing the boss
   /// reference from local_myBoss_BossBase.
   /// </summary>
   private void Relay_Cancel_416 () { 
     logic_uScript_BossBaseMoveDirection_bossBase0_416 = local_myBoss_BossBase;
      logic_uScript_BossBaseMoveDirection_uScript_BossBaseMoveDirection_416.Cancel(
         logic_uScript_BossBaseMoveDirection_bossBase0_416,
         logic_uScript_BossBaseMoveDirection_time0_416,
         logic_uScript_BossBaseMoveDirection_direction0_416,
         logic_uScript_BossBaseMoveDirection_speed0_416,
         logic_uScript_BossBaseMoveDirection_related_416,
         logic_uScript_BossBaseMoveDirection_stopSignals_416);
      // Set to true here; Relay_Driven_416 later replaces it with the node's own Driven() result.
      logic_uScript_BossBaseMoveDirection_Driven_416 = true;
           // Uses the same completion check as the In relays, so if the node reports Finished
           // right after Cancel, the shared trigger relay 422 still runs.
           if(logic_uScript_BossBaseMoveDirection_uScript_BossBaseMoveDirection_416.Finished  == true )
            {
               Relay_In_422();
            }
   }
   /// <summary>
   /// Polls move node 416; the follow-on runs only if Driven() returns true and Finished is true in
   /// the same call, so a finished node whose Driven() returned false does not fire 422 here.
   /// </summary>
   private void Relay_Driven_416 () { 
     logic_uScript_BossBaseMoveDirection_bossBase0_416 = local_myBoss_BossBase;
      // Driven() takes no arguments, so the bossBase field set above only matters for the next In
      // or Cancel call.
      logic_uScript_BossBaseMoveDirection_Driven_416 = logic_uScript_BossBaseMoveDirection_uScript_BossBaseMoveDirection_416.Driven();
      if(logic_uScript_BossBaseMoveDirection_Driven_416 && logic_uScript_BossBaseMoveDirection_uScript_BossBaseMoveDirection_416.Finished  == true )
         {
         Relay_In_422();
         }
   }
   /// <summary>
   /// Starts move node 419 with its stored time, direction, speed, related and stopSignals fields;
   /// only the boss input is refreshed from the shared local on each call.
   /// </summary>
   private void Relay_In_419 () { 
     logic_uScript_BossBaseMoveDirection_bossBase0_419 = local_myBoss_BossBase;
      logic_uScript_BossBaseMoveDirection_uScript_BossBaseMoveDirection_419.In(
         logic_uScript_BossBaseMoveDirection_bossBase0_419,
         logic_uScript_BossBaseMoveDirection_time0_419,
         logic_uScript_BossBaseMoveDirection_direction0_419,
         logic_uScript_BossBaseMoveDirection_speed0_419,
         logic_uScript_BossBaseMoveDirection_related_419,
         logic_uScript_BossBaseMoveDirection_stopSignals_419);
      logic_uScript_BossBaseMoveDirection_Driven_419 = true;
           // If the move completes within this same call, relay 422 fires at once rather than
           // waiting for a Relay_Driven_419 poll.
           if(logic_uScript_BossBaseMoveDirection_uScript_BossBaseMoveDirection_419.Finished  == true )
            {
               Relay_In_422();
            }
   }
   /// <summary>
   /// Cancel counterpart of Relay_In_419; it passes identical inputs and applies the same Finished
   /// check before reaching 422.
   /// </summary>
   private void Relay_Cancel_419 () { 
     logic_uScript_BossBaseMoveDirection_bossBase0_419 = local_myBoss_BossBase;
      logic_uScript_BossBaseMoveDirection_uScript_BossBaseMoveDirection_419.Cancel(
         logic_uScript_BossBaseMoveDirection_bossBase0_419,
         logic_uScript_BossBaseMoveDirection_time0_419,
         logic_uScript_BossBaseMoveDirection_direction0_419,
         logic_uScript_BossBaseMoveDirection_speed0_419,
         logic_uScript_BossBaseMoveDirection_related_419,
         logic_uScript_BossBaseMoveDirection_stopSignals_419);
      logic_uScript_BossBaseMoveDirection_Driven_419 = true;
           if(logic_uScript_BossBaseMoveDirection_uScript_BossBaseMoveDirection_419.Finished  == true )
            {
               Relay_In_422();
            }
   }
   /// <summary>
   /// Per-poll relay for node 419; it mirrors Relay_Driven_416 and reaches the same trigger relay
   /// 422 when Driven() and Finished are both true.
   /// </summary>
   private void Relay_Driven_419 () { 
     logic_uScript_BossBaseMoveDirection_bossBase0_419 = local_myBoss_BossBase;
      logic_uScript_BossBaseMoveDirection_Driven_419 = logic_uScript_BossBaseMoveDirection_uScript_BossBaseMoveDirection_419.Driven();
      if(logic_uScript_BossBaseMoveDirection_Driven_419 && logic_uScript_BossBaseMoveDirection_uScript_BossBaseMoveDirection_419.Finished  == true )
         {
         Relay_In_422();
         }
   }
   /// <summary>
   /// Shared end point for move nodes 416, 419 and 425: it sets a state trigger on the boss with
   /// the stored name and hostOnly fields and calls nothing afterwards.
   /// </summary>
   private void Relay_In_422 () { 
     logic_uScript_BossBaseStateSetTrigger_bossBase_422 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_422.In(
         logic_uScript_BossBaseStateSetTrigger_bossBase_422,
         logic_uScript_BossBaseStateSetTrigger_name_422,
         logic_uScript_BossBaseStateSetTrigger_hostOnly_422);
   }
   /// <summary>
   /// Compares the current animator state hash against the state named in
   /// logic_uScript_MecanimStateIs_name_424; Yes starts the move-back node 425 and No goes to 724.
   /// </summary>
   private void Relay_In_424 () { 
     logic_uScript_MecanimStateIs_hash_424 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_424.In(
         logic_uScript_MecanimStateIs_hash_424,
         logic_uScript_MecanimStateIs_name_424,
         logic_uScript_MecanimStateIs_hostOnly_424);
           // Yes and No are tested as two separate ifs, so if the node set neither flag, no relay
           // runs from this check.
           if(logic_uScript_MecanimStateIs_uScript_MecanimStateIs_424.Yes == true)
            {
               Relay_In_425();
            }
           if(logic_uScript_MecanimStateIs_uScript_MecanimStateIs_424.No == true)
            {
               Relay_In_724();
            }
   }
   /// <summary>
   /// Starts move-back node 425 with stored time and speed; on completion it reaches the same
   /// trigger relay 422 as the direction moves.
   /// </summary>
   private void Relay_In_425 () { 
     logic_uScript_BossBaseMoveBack_bossBase0_425 = local_myBoss_BossBase;
      logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_425.In(
         logic_uScript_BossBaseMoveBack_bossBase0_425,
         logic_uScript_BossBaseMoveBack_time0_425,
         logic_uScript_BossBaseMoveBack_speed0_425,
         logic_uScript_BossBaseMoveBack_stopSignals_425);
      logic_uScript_BossBaseMoveBack_Driven_425 = true;
           if(logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_425.Finished  == true )
            {
               Relay_In_422();
            }
   }
   /// <summary>
   /// Cancel path for node 425; the same Finished test runs after Cancel as after In.
   /// </summary>
   private void Relay_Cancel_425 () { 
     logic_uScript_BossBaseMoveBack_bossBase0_425 = local_myBoss_BossBase;
      logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_425.Cancel(
         logic_uScript_BossBaseMoveBack_bossBase0_425,
         logic_uScript_BossBaseMoveBack_time0_425,
         logic_uScript_BossBaseMoveBack_speed0_425,
         logic_uScript_BossBaseMoveBack_stopSignals_425);
      logic_uScript_BossBaseMoveBack_Driven_425 = true;
           if(logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_425.Finished  == true )
            {
               Relay_In_422();
            }
   }
   /// <summary>
   /// Per-poll relay for node 425; relay 422 runs only when Driven() returns true and Finished is
   /// true.
   /// </summary>
   private void Relay_Driven_425 () { 
     logic_uScript_BossBaseMoveBack_bossBase0_425 = local_myBoss_BossBase;
      logic_uScript_BossBaseMoveBack_Driven_425 = logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_425.Driven();
      if(logic_uScript_BossBaseMoveBack_Driven_425 && logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_425.Finished  == true )
         {
         Relay_In_422();
         }
   }
   /// <summary>
   /// State check with the same shape as 424: Yes starts move-forward node 434, No falls through to
   /// 408.
   /// </summary>
   private void Relay_In_432 () { 
     logic_uScript_MecanimStateIs_hash_432 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_432.In(
         logic_uScript_MecanimStateIs_hash_432,
         logic_uScript_MecanimStateIs_name_432,
         logic_uScript_MecanimStateIs_hostOnly_432);
           if(logic_uScript_MecanimStateIs_uScript_MecanimStateIs_432.Yes == true)
            {
               Relay_In_434();
            }
           if(logic_uScript_MecanimStateIs_uScript_MecanimStateIs_432.No == true)
            {
               Relay_In_408();
            }
   }
   /// <summary>
   /// Starts move-forward node 434; unlike the other move relays here, no Finished check follows,
   /// so completion of this node calls no next relay from this method.
   /// </summary>
   private void Relay_In_434 () { 
     logic_uScript_BossBaseMoveForward_bossBase0_434 = local_myBoss_BossBase;
      logic_uScript_BossBaseMoveForward_uScript_BossBaseMoveForward_434.In(
         logic_uScript_BossBaseMoveForward_bossBase0_434,
         logic_uScript_BossBaseMoveForward_time0_434,
         logic_uScript_BossBaseMoveForward_speed0_434,
         logic_uScript_BossBaseMoveForward_stopSignals_434);
      logic_uScript_BossBaseMoveForward_Driven_434 = true;
   }
   /// <summary>
   /// Cancel path for node 434; it only marks the node as driven and calls no further relay.
   /// </summary>
   private void Relay_Cancel_434 () { 
     logic_uScript_BossBaseMoveForward_bossBase0_434 = local_myBoss_BossBase;
      logic_uScript_BossBaseMoveForward_uScript_BossBaseMoveForward_434.Cancel(
         logic_uScript_BossBaseMoveForward_bossBase0_434,
         logic_uScript_BossBaseMoveForward_time0_434,
         logic_uScript_BossBaseMoveForward_speed0_434,
         logic_uScript_BossBaseMoveForward_stopSignals_434);
      logic_uScript_BossBaseMoveForward_Driven_434 = true;
   }
   /// <summary>
   /// Per-poll relay for node 434; it stores the Driven() result and calls nothing further.
   /// </summary>
   private void Relay_Driven_434 () { 
     logic_uScript_BossBaseMoveForward_bossBase0_434 = local_myBoss_BossBase;
      logic_uScript_BossBaseMoveForward_Driven_434 = logic_uScript_BossBaseMoveForward_uScript_BossBaseMoveForward_434.Driven();
      if(logic_uScript_BossBaseMoveForward_Driven_434)
         {}
   }
   /// <summary>
   /// SetInt node 436 writes one value through its out parameter, and that single value becomes the
   /// new count for all four attack counters.
   /// </summary>
   private void Relay_In_436 () { 
     logic_uScriptAct_SetInt_uScriptAct_SetInt_436.In(logic_uScriptAct_SetInt_Value_436, out logic_uScriptAct_SetInt_Target_436);
      // The four counters always end up equal after this relay, whatever the stored Value is; for
      // example a Value of 0 sets atk3, atk5, atk4 and atk6 all to 0.
      local_atk3_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_436;
      local_atk5_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_436;
      local_atk4_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_436;
      local_atk6_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_436;
         // On Out both 577 and 668 run, in that order, and 668 starts only after 577 and
         // everything it calls have returned.
         if(logic_uScriptAct_SetInt_uScriptAct_SetInt_436.Out == true)
            {
               Relay_In_577();
               Relay_In_668();
            }
   }
   /// <summary>
   /// Compares local_signal_System_String with the stored B string; Same starts the move-to node
   /// 440, Different goes to 124.
   /// </summary>
   private void Relay_In_437 () { 
     logic_uScriptCon_CompareString_A_437 = local_signal_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_437.In(logic_uScriptCon_CompareString_A_437, logic_uScriptCon_CompareString_B_437);
           if(logic_uScriptCon_CompareString_uScriptCon_CompareString_437.Same == true)
            {
               Relay_In_440();
            }
           if(logic_uScriptCon_CompareString_uScriptCon_CompareString_437.Different == true)
            {
               Relay_In_124();
            }
   }
   /// <summary>
   /// Starts move-to node 440 toward the target field at local_moveSpeed_System_Single, with the
   /// stored range and stopSignals; the follow-on is trigger relay 441.
   /// </summary>
   private void Relay_In_440 () { 
     logic_uScript_BossBaseMoveTo_bossBase0_440 = local_myBoss_BossBase;
      // Target and speed are copied again on every entry (In, Cancel and Driven), so the next In
      // or Cancel passes the values current at that moment.
      logic_uScript_BossBaseMoveTo_to0_440 = target;
      logic_uScript_BossBaseMoveTo_speed0_440 = local_moveSpeed_System_Single;
      logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_440.In(
         logic_uScript_BossBaseMoveTo_bossBase0_440,
         logic_uScript_BossBaseMoveTo_to0_440,
         logic_uScript_BossBaseMoveTo_range0_440,
         logic_uScript_BossBaseMoveTo_speed0_440,
         logic_uScript_BossBaseMoveTo_stopSignals_440);
      logic_uScript_BossBaseMoveTo_Driven_440 = true;
           if(logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_440.Finished  == true )
            {
               Relay_In_441();
            }
   }
   /// <summary>
   /// Cancel path for node 440 with the same refreshed target and speed; the Finished check still
   /// routes to 441.
   /// </summary>
   private void Relay_Cancel_440 () { 
     logic_uScript_BossBaseMoveTo_bossBase0_440 = local_myBoss_BossBase;
      logic_uScript_BossBaseMoveTo_to0_440 = target;
      logic_uScript_BossBaseMoveTo_speed0_440 = local_moveSpeed_System_Single;
      logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_440.Cancel(
         logic_uScript_BossBaseMoveTo_bossBase0_440,
         logic_uScript_BossBaseMoveTo_to0_440,
         logic_uScript_BossBaseMoveTo_range0_440,
         logic_uScript_BossBaseMoveTo_speed0_440,
         logic_uScript_BossBaseMoveTo_stopSignals_440);
      logic_uScript_BossBaseMoveTo_Driven_440 = true;
           if(logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_440.Finished  == true )
            {
               Relay_In_441();
            }
   }
   /// <summary>
   /// Per-poll relay for node 440; Driven() takes no inputs, so the target and speed copied here
   /// only reach the node on a later In or Cancel.
   /// </summary>
   private void Relay_Driven_440 () { 
     logic_uScript_BossBaseMoveTo_bossBase0_440 = local_myBoss_BossBase;
      logic_uScript_BossBaseMoveTo_to0_440 = target;
      logic_uScript_BossBaseMoveTo_speed0_440 = local_moveSpeed_System_Single;
      logic_uScript_BossBaseMoveTo_Driven_440 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_440.Driven();
      if(logic_uScript_BossBaseMoveTo_Driven_440 && logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_440.Finished  == true )
         {
         Relay_In_441();
         }
   }
   /// <summary>
   /// Sets the state trigger named in its stored name field on the boss; this is the end point of
   /// the move-to chain and calls nothing after.
   /// </summary>
   private void Relay_In_441 () { 
     logic_uScript_BossBaseStateSetTrigger_bossBase_441 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_441.In(
         logic_uScript_BossBaseStateSetTrigger_bossBase_441,
         logic_uScript_BossBaseStateSetTrigger_name_441,
         logic_uScript_BossBaseStateSetTrigger_hostOnly_441);
   }
   /// <summary>
   /// Sends the stored signal name to the stored object; no output flag is read, so nothing follows
   /// in this class.
   /// </summary>
   private void Relay_SendSignal_447 () { 
     logic_uScriptAct_SendSignal_uScriptAct_SendSignal_447.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_447, logic_uScriptAct_SendSignal_signalName_447);
   }
   /// <summary>
   /// Logs local_right_target_System_Boolean and then moves on to the second log, 450.
   /// </summary>
   private void Relay_In_449 () { 
     {
         int index = 0;
         // The target array grows only when it has no slot 0; for example an empty array is
         // resized to length 1, while an array of length 3 keeps its length and only slot 0 is
         // overwritten.
         if (logic_uScriptAct_Log_Target_449.Length <= index) System.Array.Resize<object>(ref logic_uScriptAct_Log_Target_449, index + 1);
         logic_uScriptAct_Log_Target_449[index++] = local_right_target_System_Boolean;
      }
      // Prefix and Postfix come from stored fields; only the first target slot is refreshed per
      // call.
      logic_uScriptAct_Log_uScriptAct_Log_449.In(logic_uScriptAct_Log_Prefix_449, logic_uScriptAct_Log_Target_449, logic_uScriptAct_Log_Postfix_449);
           if(logic_uScriptAct_Log_uScriptAct_Log_449.Out == true)
            {
               Relay_In_450();
            }
   }
   /// <summary>
   /// Logs local_left_target_System_Boolean in the same way; after 449 this gives a right-then-left
   /// log pair before relay 307 runs.
   /// </summary>
   private void Relay_In_450 () { 
     {
         int index = 0;
         if (logic_uScriptAct_Log_Target_450.Length <= index) System.Array.Resize<object>(ref logic_uScriptAct_Log_Target_450, index + 1);
         logic_uScriptAct_Log_Target_450[index++] = local_left_target_System_Boolean;
      }
      logic_uScriptAct_Log_uScriptAct_Log_450.In(logic_uScriptAct_Log_Prefix_450, logic_uScriptAct_Log_Target_450, logic_uScriptAct_Log_Postfix_450);
           if(logic_uScriptAct_Log_uScriptAct_Log_450.Out == true)
            {
               Relay_In_307();
            }
   }
   /// <summary>
   /// SetBool nodes 453 and 454 only store the result in right_target or left_target and continue
   /// nowhere, unlike 455 and 457.
   /// </summary>
   private void Relay_True_453 () { 
     logic_uScriptAct_SetBool_uScriptAct_SetBool_453.True(out logic_uScriptAct_SetBool_Target_453);
      local_right_target_System_Boolean = logic_uScriptAct_SetBool_Target_453;
   }
   private void Relay_False_453 () { 
     logic_uScriptAct_SetBool_uScriptAct_SetBool_453.False(out logic_uScriptAct_SetBool_Target_453);
      local_right_target_System_Boolean = logic_uScriptAct_SetBool_Target_453;
   }
   private void Relay_True_454 () { 
     logic_uScriptAct_SetBool_uScriptAct_SetBool_454.True(out logic_uScriptAct_SetBool_Target_454);
      local_left_target_System_Boolean = logic_uScriptAct_SetBool_Target_454;
   }
   private void Relay_False_454 () { 
     logic_uScriptAct_SetBool_uScriptAct_SetBool_454.False(out logic_uScriptAct_SetBool_Target_454);
      local_left_target_System_Boolean = logic_uScriptAct_SetBool_Target_454;
   }
   /// <summary>
   /// Writes local_left_target_System_Boolean, then continues to 575 on Out from either the True or
   /// the False entry.
   /// </summary>
   private void Relay_True_455 () { 
     logic_uScriptAct_SetBool_uScriptAct_SetBool_455.True(out logic_uScriptAct_SetBool_Target_455);
      local_left_target_System_Boolean = logic_uScriptAct_SetBool_Target_455;
           if(logic_uScriptAct_SetBool_uScriptAct_SetBool_455.Out == true)
            {
               Relay_In_575();
            }
   }
   private void Relay_False_455 () { 
     logic_uScriptAct_SetBool_uScriptAct_SetBool_455.False(out logic_uScriptAct_SetBool_Target_455);
      local_left_target_System_Boolean = logic_uScriptAct_SetBool_Target_455;
           if(logic_uScriptAct_SetBool_uScriptAct_SetBool_455.Out == true)
            {
               Relay_In_575();
            }
   }
   /// <summary>
   /// Chained setter: it writes right_target and then calls Relay_False_455, which sets left_target
   /// to false and then runs 575; so after this path left_target is false whatever right_target
   /// became.
   /// </summary>
   private void Relay_True_457 () { 
     logic_uScriptAct_SetBool_uScriptAct_SetBool_457.True(out logic_uScriptAct_SetBool_Target_457);
      local_right_target_System_Boolean = logic_uScriptAct_SetBool_Target_457;
           if(logic_uScriptAct_SetBool_uScriptAct_SetBool_457.Out == true)
            {
               Relay_False_455();
            }
   }
   /// <summary>
   /// Same chain as Relay_True_457 with right_target set to false, so both targets end up false
   /// before 575 runs.
   /// </summary>
   private void Relay_False_457 () { 
     logic_uScriptAct_SetBool_uScriptAct_SetBool_457.False(out logic_uScriptAct_SetBool_Target_457);
      local_right_target_System_Boolean = logic_uScriptAct_SetBool_Target_457;
           if(logic_uScriptAct_SetBool_uScriptAct_SetBool_457.Out == true)
            {
               Relay_False_455();
            }
   }
   /// <summary>
   /// Fixed delay 461 takes its duration from local_atk5b_loop_wait_System_Single on every entry,
   /// so a changed wait value is passed on the next In or Stop; AfterDelay leads to 383.
   /// </summary>
   private void Relay_In_461 () { 
     logic_uScript_DelayFixed_Duration_461 = local_atk5b_loop_wait_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_461.In(logic_uScript_DelayFixed_Duration_461, logic_uScript_DelayFixed_SingleFrame_461, logic_uScript_DelayFixed_StopSignal_461);
      logic_uScript_DelayFixed_DrivenDelay_461 = true;
           if(logic_uScript_DelayFixed_uScript_DelayFixed_461.AfterDelay == true)
            {
               Relay_In_383();
            }
   }
   /// <summary>
   /// Stop is followed by the same AfterDelay test as In, so 383 still runs if the node reports
   /// AfterDelay right after stopping.
   /// </summary>
   private void Relay_Stop_461 () { 
     logic_uScript_DelayFixed_Duration_461 = local_atk5b_loop_wait_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_461.Stop(logic_uScript_DelayFixed_Duration_461, logic_uScript_DelayFixed_SingleFrame_461, logic_uScript_DelayFixed_StopSignal_461);
      logic_uScript_DelayFixed_DrivenDelay_461 = true;
           if(logic_uScript_DelayFixed_uScript_DelayFixed_461.AfterDelay == true)
            {
               Relay_In_383();
            }
   }
   /// <summary>
   /// Per-poll relay for delay 461; 383 runs only when DrivenDelay() returns true and AfterDelay is
   /// set.
   /// </summary>
   private void Relay_DrivenDelay_461 () { 
     logic_uScript_DelayFixed_Duration_461 = local_atk5b_loop_wait_System_Single;
      logic_uScript_DelayFixed_DrivenDelay_461 = logic_uScript_DelayFixed_uScript_DelayFixed_461.DrivenDelay();
      if(logic_uScript_DelayFixed_DrivenDelay_461 && logic_uScript_DelayFixed_uScript_DelayFixed_461.AfterDelay == true)
            {
               Relay_In_383();
            }
   }
   /// <summary>
   /// State check: Yes starts the looping wait delay 461, No goes to 386.
   /// </summary>
   private void Relay_In_463 () { 
     logic_uScript_MecanimStateIs_hash_463 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_463.In(
         logic_uScript_MecanimStateIs_hash_463,
         logic_uScript_MecanimStateIs_name_463,
         logic_uScript_MecanimStateIs_hostOnly_463);
           if(logic_uScript_MecanimStateIs_uScript_MecanimStateIs_463.Yes == true)
            {
               Relay_In_461();
            }
           if(logic_uScript_MecanimStateIs_uScript_MecanimStateIs_463.No == true)
            {
               Relay_In_386();
            }
   }
   /// <summary>
   /// Handles one event by storing its target name in local_466_System_String, which relays 484,
   /// 485, 496, 497, 498 and 499 read as input A or as the logged value.
   /// </summary>
   private void Relay_OnBreakHandler_464 () { 
     local_466_System_String = event_UnityEngine_GameObject_targetName_464;
      // Each compare relay below checks the same name against its own B string and continues only
      // on Same; they run in sequence, so earlier matches run their whole chain before the next
      // compare starts.
      Relay_In_484();
      Relay_In_485();
      // 499 runs before 498, so if both matched, 504's chain would finish before 506's begins.
      Relay_In_496();
      Relay_In_497();
      Relay_In_499();
      Relay_In_498();
      // Rise_666 runs last, after every compare chain above has returned.
      Relay_Rise_666();
   }
   /// <summary>
   /// The second event path stores the same target name but runs only relay 508 before Rise_666.
   /// </summary>
   private void Relay_OnDownHandler_464 () { 
     local_466_System_String = event_UnityEngine_GameObject_targetName_464;
      Relay_In_508();
      Relay_Rise_666();
   }
   /// <summary>
   /// First of two chained state checks: Yes goes to 716; No goes to state check 489, which picks
   /// between enabling the area node 486 and relay 551.
   /// </summary>
   private void Relay_In_468 () { 
     logic_uScript_MecanimStateIs_hash_468 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_468.In(
         logic_uScript_MecanimStateIs_hash_468,
         logic_uScript_MecanimStateIs_name_468,
         logic_uScript_MecanimStateIs_hostOnly_468);
           if(logic_uScript_MecanimStateIs_uScript_MecanimStateIs_468.Yes == true)
            {
               Relay_In_716();
            }
           if(logic_uScript_MecanimStateIs_uScript_MecanimStateIs_468.No == true)
            {
               Relay_In_489();
            }
   }
   /// <summary>
   /// State check: Yes goes to 742 and No to 45; no inputs besides the state hash are refreshed.
   /// </summary>
   private void Relay_In_472 () { 
     logic_uScript_MecanimStateIs_hash_472 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_472.In(
         logic_uScript_MecanimStateIs_hash_472,
         logic_uScript_MecanimStateIs_name_472,
         logic_uScript_MecanimStateIs_hostOnly_472);
           if(logic_uScript_MecanimStateIs_uScript_MecanimStateIs_472.Yes == true)
            {
               Relay_In_742();
            }
           if(logic_uScript_MecanimStateIs_uScript_MecanimStateIs_472.No == true)
            {
               Relay_In_45();
            }
   }
   /// <summary>
   /// Sets local_charge_mode_System_Boolean and continues to 256 from both the True and False
   /// entries, so the relay after does not depend on which value was written.
   /// </summary>
   private void Relay_True_474 () { 
     logic_uScriptAct_SetBool_uScriptAct_SetBool_474.True(out logic_uScriptAct_SetBool_Target_474);
      local_charge_mode_System_Boolean = logic_uScriptAct_SetBool_Target_474;
           if(logic_uScriptAct_SetBool_uScriptAct_SetBool_474.Out == true)
            {
               Relay_In_256();
            }
   }
   private void Relay_False_474 () { 
     logic_uScriptAct_SetBool_uScriptAct_SetBool_474.False(out logic_uScriptAct_SetBool_Target_474);
      local_charge_mode_System_Boolean = logic_uScriptAct_SetBool_Target_474;
           if(logic_uScriptAct_SetBool_uScriptAct_SetBool_474.Out == true)
            {
               Relay_In_256();
            }
   }
   /// <summary>
   /// Same pattern as 474, but both entries continue to 251 instead.
   /// </summary>
   private void Relay_True_476 () { 
     logic_uScriptAct_SetBool_uScriptAct_SetBool_476.True(out logic_uScriptAct_SetBool_Target_476);
      local_charge_mode_System_Boolean = logic_uScriptAct_SetBool_Target_476;
           if(logic_uScriptAct_SetBool_uScriptAct_SetBool_476.Out == true)
            {
               Relay_In_251();
            }
   }
   private void Relay_False_476 () { 
     logic_uScriptAct_SetBool_uScriptAct_SetBool_476.False(out logic_uScriptAct_SetBool_Target_476);
      local_charge_mode_System_Boolean = logic_uScriptAct_SetBool_Target_476;
           if(logic_uScriptAct_SetBool_uScriptAct_SetBool_476.Out == true)
            {
               Relay_In_251();
            }
   }
   /// <summary>
   /// One output is written to both charge_mode and weak_head, so these two locals always match
   /// after this relay; no next relay is called.
   /// </summary>
   private void Relay_True_478 () { 
     logic_uScriptAct_SetBool_uScriptAct_SetBool_478.True(out logic_uScriptAct_SetBool_Target_478);
      local_charge_mode_System_Boolean = logic_uScriptAct_SetBool_Target_478;
      local_weak_head_System_Boolean = logic_uScriptAct_SetBool_Target_478;
   }
   private void Relay_False_478 () { 
     logic_uScriptAct_SetBool_uScriptAct_SetBool_478.False(out logic_uScriptAct_SetBool_Target_478);
      local_charge_mode_System_Boolean = logic_uScriptAct_SetBool_Target_478;
      local_weak_head_System_Boolean = logic_uScriptAct_SetBool_Target_478;
   }
   /// <summary>
   /// Branches on charge_mode: True goes to 572, False to state transition 481 and from there to
   /// 568.
   /// </summary>
   private void Relay_In_479 () { 
     logic_uScriptCon_CompareBool_Bool_479 = local_charge_mode_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_479.In(logic_uScriptCon_CompareBool_Bool_479);
           if(logic_uScriptCon_CompareBool_uScriptCon_CompareBool_479.True == true)
            {
               Relay_In_572();
            }
           if(logic_uScriptCon_CompareBool_uScriptCon_CompareBool_479.False == true)
            {
               Relay_In_481();
            }
   }
   /// <summary>
   /// Requests the state transition named in its stored field on the boss; 568 runs only when the
   /// node reports Out.
   /// </summary>
   private void Relay_In_481 () { 
     logic_uScript_BossBaseStateTransition_bossBase_481 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_481.In(
         logic_uScript_BossBaseStateTransition_bossBase_481,
         logic_uScript_BossBaseStateTransition_name_481,
         logic_uScript_BossBaseStateTransition_hostOnly_481);
           if(logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_481.Out == true)
            {
               Relay_In_568();
            }
   }
   /// <summary>
   /// Only the Same branch is wired; when the name differs, this check ends the branch without
   /// calling anything.
   /// </summary>
   private void Relay_In_484 () { 
     logic_uScriptCon_CompareString_A_484 = local_466_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_484.In(logic_uScriptCon_CompareString_A_484, logic_uScriptCon_CompareString_B_484);
           if(logic_uScriptCon_CompareString_uScriptCon_CompareString_484.Same == true)
            {
               Relay_In_479();
            }
   }
   /// <summary>
   /// Logs the received target name through slot 0 of the target array, growing the array to one
   /// slot if it is empty; nothing follows the log.
   /// </summary>
   private void Relay_In_485 () { 
     {
         int index = 0;
         if (logic_uScriptAct_Log_Target_485.Length <= index) System.Array.Resize<object>(ref logic_uScriptAct_Log_Target_485, index + 1);
         logic_uScriptAct_Log_Target_485[index++] = local_466_System_String;
      }
      logic_uScriptAct_Log_uScriptAct_Log_485.In(logic_uScriptAct_Log_Prefix_485, logic_uScriptAct_Log_Target_485, logic_uScriptAct_Log_Postfix_485);
   }
   /// <summary>
   /// Calls the inviolability area node on the boss with stored enable, size and force values, then
   /// runs 561 on Out.
   /// </summary>
   private void Relay_In_486 () { 
     logic_uScript_BossBaseSetInviolabilityArea_bossBase_486 = local_myBoss_BossBase;
      logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_486.In(
         logic_uScript_BossBaseSetInviolabilityArea_bossBase_486,
         logic_uScript_BossBaseSetInviolabilityArea_enable_486,
         logic_uScript_BossBaseSetInviolabilityArea_size_486,
         logic_uScript_BossBaseSetInviolabilityArea_force_486);
           if(logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_486.Out == true)
            {
               Relay_In_561();
            }
   }
   /// <summary>
   /// Reached from the No branch of 468: Yes calls the area node 486, No goes to 551.
   /// </summary>
   private void Relay_In_489 () { 
     logic_uScript_MecanimStateIs_hash_489 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_489.In(
         logic_uScript_MecanimStateIs_hash_489,
         logic_uScript_MecanimStateIs_name_489,
         logic_uScript_MecanimStateIs_hostOnly_489);
           if(logic_uScript_MecanimStateIs_uScript_MecanimStateIs_489.Yes == true)
            {
               Relay_In_486();
            }
           if(logic_uScript_MecanimStateIs_uScript_MecanimStateIs_489.No == true)
            {
               Relay_In_551();
            }
   }
   /// <summary>
   /// State check: Yes starts fixed delay 492, No goes to 78.
   /// </summary>
   private void Relay_In_490 () { 
     logic_uScript_MecanimStateIs_hash_490 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_490.In(
         logic_uScript_MecanimStateIs_hash_490,
         logic_uScript_MecanimStateIs_name_490,
         logic_uScript_MecanimStateIs_hostOnly_490);
           if(logic_uScript_MecanimStateIs_uScript_MecanimStateIs_490.Yes == true)
            {
               Relay_In_492();
            }
           if(logic_uScript_MecanimStateIs_uScript_MecanimStateIs_490.No == true)
            {
               Relay_In_78();
            }
   }
   /// <summary>
   /// Unlike delay 461, this delay passes its stored Duration field unchanged; AfterDelay leads to
   /// area node 495.
   /// </summary>
   private void Relay_In_492 () { 
     logic_uScript_DelayFixed_uScript_DelayFixed_492.In(logic_uScript_DelayFixed_Duration_492, logic_uScript_DelayFixed_SingleFrame_492, logic_uScript_DelayFixed_StopSignal_492);
      logic_uScript_DelayFixed_DrivenDelay_492 = true;
           if(logic_uScript_DelayFixed_uScript_DelayFixed_492.AfterDelay == true)
            {
               Relay_In_495();
            }
   }
   /// <summary>
   /// Stop path for delay 492 with the same AfterDelay test, so 495 can still run right after Stop.
   /// </summary>
   private void Relay_Stop_492 () { 
     logic_uScript_DelayFixed_uScript_DelayFixed_492.Stop(logic_uScript_DelayFixed_Duration_492, logic_uScript_DelayFixed_SingleFrame_492, logic_uScript_DelayFixed_StopSignal_492);
      logic_uScript_DelayFixed_DrivenDelay_492 = true;
           if(logic_uScript_DelayFixed_uScript_DelayFixed_492.AfterDelay == true)
            {
               Relay_In_495();
            }
   }
   /// <summary>
   /// Per-poll relay for delay 492; 495 runs only when DrivenDelay() returns true and AfterDelay is
   /// set.
   /// </summary>
   private void Relay_DrivenDelay_492 () { 
     logic_uScript_DelayFixed_DrivenDelay_492 = logic_uScript_DelayFixed_uScript_DelayFixed_492.DrivenDelay();
      if(logic_uScript_DelayFixed_DrivenDelay_492 && logic_uScript_DelayFixed_uScript_DelayFixed_492.AfterDelay == true)
            {
               Relay_In_495();
            }
   }
   /// <summary>
   /// Second area node call with its own stored enable, size and force fields; Out leads to 565.
   /// </summary>
   private void Relay_In_495 () { 
     logic_uScript_BossBaseSetInviolabilityArea_bossBase_495 = local_myBoss_BossBase;
      logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_495.In(
         logic_uScript_BossBaseSetInviolabilityArea_bossBase_495,
         logic_uScript_BossBaseSetInviolabilityArea_enable_495,
         logic_uScript_BossBaseSetInviolabilityArea_size_495,
         logic_uScript_BossBaseSetInviolabilityArea_force_495);
           if(logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_495.Out == true)
            {
               Relay_In_565();
            }
   }
   /// <summary>
   /// Break-event compare against its own B string; Same requests state transition 501, otherwise
   /// nothing runs.
   /// </summary>
   private void Relay_In_496 () { 
     logic_uScriptCon_CompareString_A_496 = local_466_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_496.In(logic_uScriptCon_CompareString_A_496, logic_uScriptCon_CompareString_B_496);
           if(logic_uScriptCon_CompareString_uScriptCon_CompareString_496.Same == true)
            {
               Relay_In_501();
            }
   }
   /// <summary>
   /// Break-event compare: Same goes to 502.
   /// </summary>
   private void Relay_In_497 () { 
     logic_uScriptCon_CompareString_A_497 = local_466_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_497.In(logic_uScriptCon_CompareString_A_497, logic_uScriptCon_CompareString_B_497);
           if(logic_uScriptCon_CompareString_uScriptCon_CompareString_497.Same == true)
            {
               Relay_In_502();
            }
   }
   /// <summary>
   /// Break-event compare: Same goes to 506.
   /// </summary>
   private void Relay_In_498 () { 
     logic_uScriptCon_CompareString_A_498 = local_466_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_498.In(logic_uScriptCon_CompareString_A_498, logic_uScriptCon_CompareString_B_498);
           if(logic_uScriptCon_CompareString_uScriptCon_CompareString_498.Same == true)
            {
               Relay_In_506();
            }
   }
   /// <summary>
   /// Break-event compare: Same goes to 504.
   /// </summary>
   private void Relay_In_499 () { 
     logic_uScriptCon_CompareString_A_499 = local_466_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_499.In(logic_uScriptCon_CompareString_A_499, logic_uScriptCon_CompareString_B_499);
           if(logic_uScriptCon_CompareString_uScriptCon_CompareString_499.Same == true)
            {
               Relay_In_504();
            }
   }
   /// <summary>
   /// Requests the state transition named in its stored field on the boss; the node's Out flag is
   /// not read, so the chain ends here.
   /// </summary>
   private void Relay_In_501 () { 
     logic_uScript_BossBaseStateTransition_bossBase_501 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_501.In(
         logic_uScript_BossBaseStateTransition_bossBase_501,
         logic_uScript_BossBaseStateTransition_name_501,
         logic_uScript_BossBaseStateTransition_hostOnly_501);
   }
}
