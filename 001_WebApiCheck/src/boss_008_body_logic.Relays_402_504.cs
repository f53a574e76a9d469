/*
 * Relays for a boss made of three parts (the bodyBoss, leftBoss and rightBoss references). Each
 * relay copies current local_* values into a node's input fields, calls the node, and copies its
 * outputs back into shared locals. It then calls the next relay directly when the node's Out,
 * AfterDelay or branch flag is true, so control moves as chains of nested calls. Several relays
 * read and write the same state: the idle timer, check time, hand-live floats, hard-mode float,
 * thunder position and opening flag. Each delay node is driven by In/Stop/DrivenDelay relays that
 * share one node instance and one DrivenDelay flag.
 */
using System;

public partial class boss_008_body_logic : uScriptLogic
{
   /// <summary>
   /// Stops delay 402 using its stored duration, single-frame and stop-signal inputs, then still
   /// checks AfterDelay, so a stop can continue into Relay_In_421 if the node reports the delay as
   /// elapsed. Unlike the stop relays for 447 and 486, this one does not refresh the duration from
   /// a local before the call.
   /// </summary>
   private void Relay_Stop_402()
   {
      logic_uScript_DelayFixed_uScript_DelayFixed_402.Stop( logic_uScript_DelayFixed_Duration_402 , logic_uScript_DelayFixed_SingleFrame_402 , logic_uScript_DelayFixed_StopSignal_402 );
      // Set to true after the call; Relay_DrivenDelay_402 later overwrites this flag with the
      // node's own DrivenDelay() result.
      logic_uScript_DelayFixed_DrivenDelay_402 = true;
      bool test = logic_uScript_DelayFixed_uScript_DelayFixed_402.AfterDelay;
      if ( test == true )
      {
         Relay_In_421();
      }
   }

   /// <summary>
   /// Polled continuation for delay 402. It stores DrivenDelay() in the flag and calls Relay_In_421
   /// only when that result and AfterDelay are both true, so a false DrivenDelay() holds the chain
   /// back even after the delay has elapsed.
   /// </summary>
   private void Relay_DrivenDelay_402()
   {
      logic_uScript_DelayFixed_DrivenDelay_402 = logic_uScript_DelayFixed_uScript_DelayFixed_402.DrivenDelay();
      if (logic_uScript_DelayFixed_DrivenDelay_402 && logic_uScript_DelayFixed_uScript_DelayFixed_402.AfterDelay )
      {
         Relay_In_421();
      }
   }

   /// <summary>
   /// Passes the idle timer to the AddInt node as element 0 of B, together with A_404, then writes
   /// IntResult back into the timer. The timer's new value therefore depends on both A_404 and its
   /// old value. FloatResult is stored in its field but not read here.
   /// </summary>
   private void Relay_In_404()
   {
      {
         int index = 0;
         // B grows only when it is empty: a length-0 array becomes length 1 so index 0 can be
         // written. A length-3 array keeps its size, and only element 0 is replaced.
         if ( logic_uScriptAct_AddInt_B_404.Length <= 0 )
         {
            System.Array.Resize( ref logic_uScriptAct_AddInt_B_404 , 0 + 1 );
         }
         logic_uScriptAct_AddInt_B_404[index++] = local_idle_timer_System_Int32; 
      }
      logic_uScriptAct_AddInt_uScriptAct_AddInt_404.In( logic_uScriptAct_AddInt_A_404 , logic_uScriptAct_AddInt_B_404 , out logic_uScriptAct_AddInt_IntResult_404 , out logic_uScriptAct_AddInt_FloatResult_404 );
      // The timer is written before the Out check, so it changes even when Out is false and signal
      // 245 is not sent.
      local_idle_timer_System_Int32 = logic_uScriptAct_AddInt_IntResult_404;
      {
         bool test = logic_uScriptAct_AddInt_uScriptAct_AddInt_404.Out;
         if ( test == true )
         {
            Relay_SendSignal_245();
         }
      }
   }

   /// <summary>
   /// Idle timeout test comparing the idle timer (A) with the check time (B) picked in Relay_In_412
   /// or Relay_In_476. Two separate ifs test the flags, so the GreaterThan branch runs first, and
   /// the LessThanOrEqualTo branch would also run if both flags were set. GreaterThan leads to the
   /// trigger-and-reset chain; LessThanOrEqualTo leads to the opening gate in Relay_In_501.
   /// </summary>
   private void Relay_In_406()
   {
      logic_uScriptCon_CompareInt_A_406 = local_idle_timer_System_Int32;
      logic_uScriptCon_CompareInt_B_406 = local_check_time_System_Int32;
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_406.In( logic_uScriptCon_CompareInt_A_406 , logic_uScriptCon_CompareInt_B_406 );
      if (true == logic_uScriptCon_CompareInt_uScriptCon_CompareInt_406.GreaterThan)
      {
         Relay_In_407();
      }
      if (true == logic_uScriptCon_CompareInt_uScriptCon_CompareInt_406.LessThanOrEqualTo)
      {
         Relay_In_501();
      }
   }

   /// <summary>
   /// Starts the trigger chain body (407) → left (472) → right (473) → timer reset (409). Each step
   /// proceeds only when the previous trigger node reports Out, so a failed trigger leaves the idle
   /// timer unreset.
   /// </summary>
   private void Relay_In_407()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_407 = bodyBoss;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_407.In( logic_uScript_BossBaseStateSetTrigger_bossBase_407 , logic_uScript_BossBaseStateSetTrigger_name_407 , logic_uScript_BossBaseStateSetTrigger_hostOnly_407 );
      {
         bool test = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_407.Out;
         if ( test == true )
         {
            Relay_In_472();
         }
      }
   }

   /// <summary>
   /// Resets the idle timer to Value_409, then picks a fresh threshold through Relay_In_412. After
   /// each timeout, counting restarts against a new random check time.
   /// </summary>
   private void Relay_In_409()
   {
      logic_uScriptAct_SetInt_uScriptAct_SetInt_409.In( logic_uScriptAct_SetInt_Value_409 , out logic_uScriptAct_SetInt_Target_409 );
      local_idle_timer_System_Int32 = logic_uScriptAct_SetInt_Target_409;
      {
         bool test = logic_uScriptAct_SetInt_uScriptAct_SetInt_409.Out;
         if ( test == true )
         {
            Relay_In_412();
         }
      }
   }

   /// <summary>
   /// Draws a new check time between Min_412 and Max_412. Nothing follows; the value takes effect
   /// the next time Relay_In_406 compares against it.
   /// </summary>
   private void Relay_In_412()
   {
      logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_412.In( logic_uScriptAct_SetRandomInt_Min_412 , logic_uScriptAct_SetRandomInt_Max_412 , out logic_uScriptAct_SetRandomInt_TargetInt_412 );
      local_check_time_System_Int32 = logic_uScriptAct_SetRandomInt_TargetInt_412;
   }

   /// <summary>
   /// First half of a two-level branch: the right-hand value is compared with B_419, then the
   /// left-hand value in Relay_In_430 or Relay_In_434. The four outcomes are: both equal → 890,
   /// only right equal → 893, only left equal → 896, neither equal → 753.
   /// </summary>
   private void Relay_In_419()
   {
      logic_uScriptCon_CompareFloat_A_419 = local_Rhand_live_System_Single;
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_419.In( logic_uScriptCon_CompareFloat_A_419 , logic_uScriptCon_CompareFloat_B_419 );
      if (true == logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_419.EqualTo)
      {
         Relay_In_430();
      }
      if (true == logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_419.NotEqualTo)
      {
         Relay_In_434();
      }
   }

   /// <summary>
   /// Sets the right-hand value from Value_420. It continues to Relay_In_323 only when Out is set;
   /// the value itself is written either way.
   /// </summary>
   private void Relay_In_420()
   {
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_420.In( logic_uScriptAct_SetFloat_Value_420 , out logic_uScriptAct_SetFloat_Target_420 );
      local_Rhand_live_System_Single = logic_uScriptAct_SetFloat_Target_420;
      {
         bool test = logic_uScriptAct_SetFloat_uScriptAct_SetFloat_420.Out;
         if ( test == true )
         {
            Relay_In_323();
         }
      }
   }

   /// <summary>
   /// Hard-mode split reached after delay 402. If the value equals B_421, the three-boss trigger
   /// chain runs (468 body → 469 right → 470 left). Otherwise the two-boss chain runs (489 body →
   /// 491 right), which skips the left boss. Both chains end in Relay__Start_2.
   /// </summary>
   private void Relay_In_421()
   {
      logic_uScriptCon_CompareFloat_A_421 = local_hard_mode_System_Single;
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_421.In( logic_uScriptCon_CompareFloat_A_421 , logic_uScriptCon_CompareFloat_B_421 );
      if (true == logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_421.EqualTo)
      {
         Relay_In_468();
      }
      if (true == logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_421.NotEqualTo)
      {
         Relay_In_489();
      }
   }

   /// <summary>
   /// Sets the left-hand value from Value_424 and stops; no relay follows this branch.
   /// </summary>
   private void Relay_In_424()
   {
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_424.In( logic_uScriptAct_SetFloat_Value_424 , out logic_uScriptAct_SetFloat_Target_424 );
      local_Lhand_live_System_Single = logic_uScriptAct_SetFloat_Target_424;
   }

   /// <summary>
   /// The same hard-mode check as Relay_In_421, but against B_425. If equal, only the left-hand
   /// value is set (424). If not, the left-hand value is set through 427 and the chain continues to
   /// Relay_In_567.
   /// </summary>
   private void Relay_In_425()
   {
      logic_uScriptCon_CompareFloat_A_425 = local_hard_mode_System_Single;
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_425.In( logic_uScriptCon_CompareFloat_A_425 , logic_uScriptCon_CompareFloat_B_425 );
      if (true == logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_425.EqualTo)
      {
         Relay_In_424();
      }
      if (true == logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_425.NotEqualTo)
      {
         Relay_In_427();
      }
   }

   /// <summary>
   /// The not-equal path of Relay_In_425; the left-hand value is written before the Out check, and
   /// only then does Relay_In_567 run.
   /// </summary>
   private void Relay_In_427()
   {
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_427.In( logic_uScriptAct_SetFloat_Value_427 , out logic_uScriptAct_SetFloat_Target_427 );
      local_Lhand_live_System_Single = logic_uScriptAct_SetFloat_Target_427;
      {
         bool test = logic_uScriptAct_SetFloat_uScriptAct_SetFloat_427.Out;
         if ( test == true )
         {
            Relay_In_567();
         }
      }
   }

   /// <summary>
   /// Left-hand check for the case where the right-hand value matched B_419.
   /// </summary>
   private void Relay_In_430()
   {
      logic_uScriptCon_CompareFloat_A_430 = local_Lhand_live_System_Single;
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_430.In( logic_uScriptCon_CompareFloat_A_430 , logic_uScriptCon_CompareFloat_B_430 );
      if (true == logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_430.EqualTo)
      {
         Relay_In_890();
      }
      if (true == logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_430.NotEqualTo)
      {
         Relay_In_893();
      }
   }

   /// <summary>
   /// Left-hand check for the case where the right-hand value did not match B_419.
   /// </summary>
   private void Relay_In_434()
   {
      logic_uScriptCon_CompareFloat_A_434 = local_Lhand_live_System_Single;
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_434.In( logic_uScriptCon_CompareFloat_A_434 , logic_uScriptCon_CompareFloat_B_434 );
      if (true == logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_434.EqualTo)
      {
         Relay_In_896();
      }
      if (true == logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_434.NotEqualTo)
      {
         Relay_In_753();
      }
   }

   /// <summary>
   /// Relays 440 and 441 both write local_act_wait, so the wait is set by whichever ran last. This
   /// one copies the special-attack wait.
   /// </summary>
   private void Relay_In_440()
   {
      logic_uScriptAct_SetFloat_Value_440 = local_spatk_action_wait_System_Single;
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_440.In( logic_uScriptAct_SetFloat_Value_440 , out logic_uScriptAct_SetFloat_Target_440 );
      local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_440;
   }

   /// <summary>
   /// Copies the head-attack wait into the same shared action wait used by Relay_In_440.
   /// </summary>
   private void Relay_In_441()
   {
      logic_uScriptAct_SetFloat_Value_441 = local_head_atk_action_wait_System_Single;
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_441.In( logic_uScriptAct_SetFloat_Value_441 , out logic_uScriptAct_SetFloat_Target_441 );
      local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_441;
   }

   /// <summary>
   /// If the stored state hash matches one of names_445, the thunder sequence starts at
   /// Relay_In_451; otherwise control goes to Relay_In_192.
   /// </summary>
   private void Relay_In_445()
   {
      logic_uScript_MecanimStateIsEither_hash_445 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_445.In( logic_uScript_MecanimStateIsEither_hash_445 , logic_uScript_MecanimStateIsEither_names_445 , logic_uScript_MecanimStateIsEither_hostOnly_445 );
      if (true == logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_445.Yes)
      {
         Relay_In_451();
      }
      if (true == logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_445.No)
      {
         Relay_In_192();
      }
   }

   /// <summary>
   /// Head-attack loop wait. The In, Stop and DrivenDelay relays each re-read the duration from
   /// local_head_atk_loop_wait, so a changed local shows up in the field on the next call.
   /// AfterDelay is checked right after In, so Relay_SendSignal_516 fires here only if the node
   /// already reports the delay done; otherwise Relay_DrivenDelay_447 continues later.
   /// </summary>
   private void Relay_In_447()
   {
      logic_uScript_DelayFixed_Duration_447 = local_head_atk_loop_wait_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_447.In( logic_uScript_DelayFixed_Duration_447 , logic_uScript_DelayFixed_SingleFrame_447 , logic_uScript_DelayFixed_StopSignal_447 );
      logic_uScript_DelayFixed_DrivenDelay_447 = true;
      {
         bool test = logic_uScript_DelayFixed_uScript_DelayFixed_447.AfterDelay;
         if ( test == true )
         {
            Relay_SendSignal_516();
         }
      }
   }

   /// <summary>
   /// Stop still checks AfterDelay afterwards, so stopping can send signal 516 if the node reports
   /// the delay as elapsed.
   /// </summary>
   private void Relay_Stop_447()
   {
      logic_uScript_DelayFixed_Duration_447 = local_head_atk_loop_wait_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_447.Stop( logic_uScript_DelayFixed_Duration_447 , logic_uScript_DelayFixed_SingleFrame_447 , logic_uScript_DelayFixed_StopSignal_447 );
      logic_uScript_DelayFixed_DrivenDelay_447 = true;
      bool test = logic_uScript_DelayFixed_uScript_DelayFixed_447.AfterDelay;
      if ( test == true )
      {
         Relay_SendSignal_516();
      }
   }

   /// <summary>
   /// Sends 516 only when DrivenDelay() returns true and AfterDelay is also set.
   /// </summary>
   private void Relay_DrivenDelay_447()
   {
      logic_uScript_DelayFixed_Duration_447 = local_head_atk_loop_wait_System_Single;
      logic_uScript_DelayFixed_DrivenDelay_447 = logic_uScript_DelayFixed_uScript_DelayFixed_447.DrivenDelay();
      if (logic_uScript_DelayFixed_DrivenDelay_447 && logic_uScript_DelayFixed_uScript_DelayFixed_447.AfterDelay )
      {
         Relay_SendSignal_516();
      }
   }

   /// <summary>
   /// Delay 449 uses its stored Duration_449 rather than a local. Once elapsed, it leads to the
   /// effect chain 450 → 454 → 656 at the thunder position.
   /// </summary>
   private void Relay_In_449()
   {
      logic_uScript_DelayFixed_uScript_DelayFixed_449.In( logic_uScript_DelayFixed_Duration_449 , logic_uScript_DelayFixed_SingleFrame_449 , logic_uScript_DelayFixed_StopSignal_449 );
      logic_uScript_DelayFixed_DrivenDelay_449 = true;
      {
         bool test = logic_uScript_DelayFixed_uScript_DelayFixed_449.AfterDelay;
         if ( test == true )
         {
            Relay_In_450();
         }
      }
   }

   /// <summary>
   /// Like the other stop relays, this one can still reach Relay_In_450 if AfterDelay is true after
   /// stopping.
   /// </summary>
   private void Relay_Stop_449()
   {
      logic_uScript_DelayFixed_uScript_DelayFixed_449.Stop( logic_uScript_DelayFixed_Duration_449 , logic_uScript_DelayFixed_SingleFrame_449 , logic_uScript_DelayFixed_StopSignal_449 );
      logic_uScript_DelayFixed_DrivenDelay_449 = true;
      bool test = logic_uScript_DelayFixed_uScript_DelayFixed_449.AfterDelay;
      if ( test == true )
      {
         Relay_In_450();
      }
   }

   /// <summary>
   /// Continues into Relay_In_450 only when DrivenDelay() and AfterDelay are both true.
   /// </summary>
   private void Relay_DrivenDelay_449()
   {
      logic_uScript_DelayFixed_DrivenDelay_449 = logic_uScript_DelayFixed_uScript_DelayFixed_449.DrivenDelay();
      if (logic_uScript_DelayFixed_DrivenDelay_449 && logic_uScript_DelayFixed_uScript_DelayFixed_449.AfterDelay )
      {
         Relay_In_450();
      }
   }

   /// <summary>
   /// Creates effect name_450 on the body boss at the current thunder position. effectBody is kept
   /// in its field but not read here. On Out, the model effect follows in Relay_In_454.
   /// </summary>
   private void Relay_In_450()
   {
      logic_uScript_BossBaseCreateEffect_bossBase_450 = bodyBoss;
      logic_uScript_BossBaseCreateEffect_position_450 = local_thunder_pos_UnityEngine_Vector3;
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_450.In( logic_uScript_BossBaseCreateEffect_bossBase_450 , logic_uScript_BossBaseCreateEffect_name_450 , logic_uScript_BossBaseCreateEffect_position_450 , out logic_uScript_BossBaseCreateEffect_effectBody_450 );
      {
         bool test = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_450.Out;
         if ( test == true )
         {
            Relay_In_454();
         }
      }
   }

   /// <summary>
   /// The target search may update the thunder position through its ref argument, and the result is
   /// copied back into local_thunder_pos. Found and NotFound both call Relay_In_459, so the effect
   /// is created either way. When nothing is found, the position is whatever the node leaves in the
   /// ref value.
   /// </summary>
   private void Relay_In_451()
   {
      logic_uScript_BossBaseFindTargetTroop_bossBase_451 = bodyBoss;
      logic_uScript_BossBaseFindTargetTroop_point_451 = local_thunder_pos_UnityEngine_Vector3;
      logic_uScript_BossBaseFindTargetTroop_uScript_BossBaseFindTargetTroop_451.In( logic_uScript_BossBaseFindTargetTroop_bossBase_451 , logic_uScript_BossBaseFindTargetTroop_hostOnly_451 , ref logic_uScript_BossBaseFindTargetTroop_point_451 );
      // This copy must come before Relay_In_459, which reads the updated position.
      local_thunder_pos_UnityEngine_Vector3 = logic_uScript_BossBaseFindTargetTroop_point_451;
      {
         bool test = logic_uScript_BossBaseFindTargetTroop_uScript_BossBaseFindTargetTroop_451.Found;
         if ( test == true )
         {
            Relay_In_459();
         }
      }
      {
         bool test = logic_uScript_BossBaseFindTargetTroop_uScript_BossBaseFindTargetTroop_451.NotFound;
         if ( test == true )
         {
            Relay_In_459();
         }
      }
   }

   /// <summary>
   /// Second effect at the same thunder position, built with the model-effect node; on Out it
   /// continues to Relay_In_656.
   /// </summary>
   private void Relay_In_454()
   {
      logic_uScript_BossBaseCreateModelEffect_bossBase_454 = bodyBoss;
      logic_uScript_BossBaseCreateModelEffect_position_454 = local_thunder_pos_UnityEngine_Vector3;
      logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_454.In( logic_uScript_BossBaseCreateModelEffect_bossBase_454 , logic_uScript_BossBaseCreateModelEffect_name_454 , logic_uScript_BossBaseCreateModelEffect_position_454 , out logic_uScript_BossBaseCreateModelEffect_effectBody_454 );
      {
         bool test = logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_454.Out;
         if ( test == true )
         {
            Relay_In_656();
         }
      }
   }

   /// <summary>
   /// Creates effect name_457 at local_657 on the body boss; no relay follows and the output flag
   /// is not checked.
   /// </summary>
   private void Relay_In_457()
   {
      logic_uScript_BossBaseCreateEffect_bossBase_457 = bodyBoss;
      logic_uScript_BossBaseCreateEffect_position_457 = local_657_UnityEngine_Vector3;
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_457.In( logic_uScript_BossBaseCreateEffect_bossBase_457 , logic_uScript_BossBaseCreateEffect_name_457 , logic_uScript_BossBaseCreateEffect_position_457 , out logic_uScript_BossBaseCreateEffect_effectBody_457 );
   }

   /// <summary>
   /// Creates the thunder effect at the position found in Relay_In_451, then starts the loop wait
   /// in Relay_In_447 on Out.
   /// </summary>
   private void Relay_In_459()
   {
      logic_uScript_BossBaseCreateEffect_bossBase_459 = bodyBoss;
      logic_uScript_BossBaseCreateEffect_position_459 = local_thunder_pos_UnityEngine_Vector3;
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_459.In( logic_uScript_BossBaseCreateEffect_bossBase_459 , logic_uScript_BossBaseCreateEffect_name_459 , logic_uScript_BossBaseCreateEffect_position_459 , out logic_uScript_BossBaseCreateEffect_effectBody_459 );
      {
         bool test = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_459.Out;
         if ( test == true )
         {
            Relay_In_447();
         }
      }
   }

   /// <summary>
   /// Last step of the transition chain body (464) → right (463) → left (462); on Out it starts
   /// delay 402, which later leads to the hard-mode split in Relay_In_421.
   /// </summary>
   private void Relay_In_462()
   {
      logic_uScript_BossBaseStateTransition_bossBase_462 = leftBoss;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_462.In( logic_uScript_BossBaseStateTransition_bossBase_462 , logic_uScript_BossBaseStateTransition_name_462 , logic_uScript_BossBaseStateTransition_hostOnly_462 );
      {
         bool test = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_462.Out;
         if ( test == true )
         {
            Relay_In_402();
         }
      }
   }

   /// <summary>
   /// Right-boss transition; proceeds to the left-boss transition in Relay_In_462 only on Out.
   /// </summary>
   private void Relay_In_463()
   {
      logic_uScript_BossBaseStateTransition_bossBase_463 = rightBoss;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_463.In( logic_uScript_BossBaseStateTransition_bossBase_463 , logic_uScript_BossBaseStateTransition_name_463 , logic_uScript_BossBaseStateTransition_hostOnly_463 );
      {
         bool test = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_463.Out;
         if ( test == true )
         {
            Relay_In_462();
         }
      }
   }

   /// <summary>
   /// Entry of the three-part transition chain, reached from both Relay_True_495 and
   /// Relay_False_495.
   /// </summary>
   private void Relay_In_464()
   {
      logic_uScript_BossBaseStateTransition_bossBase_464 = bodyBoss;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_464.In( logic_uScript_BossBaseStateTransition_bossBase_464 , logic_uScript_BossBaseStateTransition_name_464 , logic_uScript_BossBaseStateTransition_hostOnly_464 );
      {
         bool test = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_464.Out;
         if ( test == true )
         {
            Relay_In_463();
         }
      }
   }

   /// <summary>
   /// First step of the three-boss trigger chain used when hard mode equals B_421.
   /// </summary>
   private void Relay_In_468()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_468 = bodyBoss;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_468.In( logic_uScript_BossBaseStateSetTrigger_bossBase_468 , logic_uScript_BossBaseStateSetTrigger_name_468 , logic_uScript_BossBaseStateSetTrigger_hostOnly_468 );
      {
         bool test = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_468.Out;
         if ( test == true )
         {
            Relay_In_469();
         }
      }
   }

   /// <summary>
   /// Right-boss trigger; on Out the left-boss trigger in Relay_In_470 follows.
   /// </summary>
   private void Relay_In_469()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_469 = rightBoss;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_469.In( logic_uScript_BossBaseStateSetTrigger_bossBase_469 , logic_uScript_BossBaseStateSetTrigger_name_469 , logic_uScript_BossBaseStateSetTrigger_hostOnly_469 );
      {
         bool test = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_469.Out;
         if ( test == true )
         {
            Relay_In_470();
         }
      }
   }

   /// <summary>
   /// Left-boss trigger that ends the three-boss chain by calling Relay__Start_2.
   /// </summary>
   private void Relay_In_470()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_470 = leftBoss;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_470.In( logic_uScript_BossBaseStateSetTrigger_bossBase_470 , logic_uScript_BossBaseStateSetTrigger_name_470 , logic_uScript_BossBaseStateSetTrigger_hostOnly_470 );
      {
         bool test = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_470.Out;
         if ( test == true )
         {
            Relay__Start_2();
         }
      }
   }

   /// <summary>
   /// Left-boss trigger in the timeout chain started by Relay_In_407.
   /// </summary>
   private void Relay_In_472()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_472 = leftBoss;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_472.In( logic_uScript_BossBaseStateSetTrigger_bossBase_472 , logic_uScript_BossBaseStateSetTrigger_name_472 , logic_uScript_BossBaseStateSetTrigger_hostOnly_472 );
      {
         bool test = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_472.Out;
         if ( test == true )
         {
            Relay_In_473();
         }
      }
   }

   /// <summary>
   /// Right-boss trigger; on Out the idle timer is reset through Relay_In_409.
   /// </summary>
   private void Relay_In_473()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_473 = rightBoss;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_473.In( logic_uScript_BossBaseStateSetTrigger_bossBase_473 , logic_uScript_BossBaseStateSetTrigger_name_473 , logic_uScript_BossBaseStateSetTrigger_hostOnly_473 );
      {
         bool test = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_473.Out;
         if ( test == true )
         {
            Relay_In_409();
         }
      }
   }

   /// <summary>
   /// Draws a new check time between Min_476 and Max_476 and, on Out, continues to Relay_In_337. It
   /// does not reset the idle timer.
   /// </summary>
   private void Relay_In_476()
   {
      logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_476.In( logic_uScriptAct_SetRandomInt_Min_476 , logic_uScriptAct_SetRandomInt_Max_476 , out logic_uScriptAct_SetRandomInt_TargetInt_476 );
      local_check_time_System_Int32 = logic_uScriptAct_SetRandomInt_TargetInt_476;
      {
         bool test = logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_476.Out;
         if ( test == true )
         {
            Relay_In_337();
         }
      }
   }

   /// <summary>
   /// Right-boss transition that continues to Relay_In_548 on Out.
   /// </summary>
   private void Relay_In_477()
   {
      logic_uScript_BossBaseStateTransition_bossBase_477 = rightBoss;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_477.In( logic_uScript_BossBaseStateTransition_bossBase_477 , logic_uScript_BossBaseStateTransition_name_477 , logic_uScript_BossBaseStateTransition_hostOnly_477 );
      {
         bool test = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_477.Out;
         if ( test == true )
         {
            Relay_In_548();
         }
      }
   }

   /// <summary>
   /// Left-boss transition that continues to Relay_In_659 on Out.
   /// </summary>
   private void Relay_In_479()
   {
      logic_uScript_BossBaseStateTransition_bossBase_479 = leftBoss;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_479.In( logic_uScript_BossBaseStateTransition_bossBase_479 , logic_uScript_BossBaseStateTransition_name_479 , logic_uScript_BossBaseStateTransition_hostOnly_479 );
      {
         bool test = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_479.Out;
         if ( test == true )
         {
            Relay_In_659();
         }
      }
   }

   /// <summary>
   /// Body-boss transition that continues to Relay_In_546 on Out.
   /// </summary>
   private void Relay_In_480()
   {
      logic_uScript_BossBaseStateTransition_bossBase_480 = bodyBoss;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_480.In( logic_uScript_BossBaseStateTransition_bossBase_480 , logic_uScript_BossBaseStateTransition_name_480 , logic_uScript_BossBaseStateTransition_hostOnly_480 );
      {
         bool test = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_480.Out;
         if ( test == true )
         {
            Relay_In_546();
         }
      }
   }

   /// <summary>
   /// Calls Rise with objectToSignal_483 and signalName_483; no output flag is checked and no relay
   /// follows.
   /// </summary>
   private void Relay_Rise_483()
   {
      logic_uScript_RiseInterruption_uScript_RiseInterruption_483.Rise( logic_uScript_RiseInterruption_objectToSignal_483 , logic_uScript_RiseInterruption_signalName_483 );
   }

   /// <summary>
   /// If the stored state hash matches one of names_485, the down-time wait starts in Relay_In_486;
   /// otherwise control goes to Relay_In_566.
   /// </summary>
   private void Relay_In_485()
   {
      logic_uScript_MecanimStateIsEither_hash_485 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_485.In( logic_uScript_MecanimStateIsEither_hash_485 , logic_uScript_MecanimStateIsEither_names_485 , logic_uScript_MecanimStateIsEither_hostOnly_485 );
      if (true == logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_485.Yes)
      {
         Relay_In_486();
      }
      if (true == logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_485.No)
      {
         Relay_In_566();
      }
   }

   /// <summary>
   /// Down-time wait; the duration is re-read from local_down_time on each In, Stop and DrivenDelay
   /// call. Relay_SendSignal_517 fires here only if AfterDelay is already true after In.
   /// </summary>
   private void Relay_In_486()
   {
      logic_uScript_DelayFixed_Duration_486 = local_down_time_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_486.In( logic_uScript_DelayFixed_Duration_486 , logic_uScript_DelayFixed_SingleFrame_486 , logic_uScript_DelayFixed_StopSignal_486 );
      logic_uScript_DelayFixed_DrivenDelay_486 = true;
      {
         bool test = logic_uScript_DelayFixed_uScript_DelayFixed_486.AfterDelay;
         if ( test == true )
         {
            Relay_SendSignal_517();
         }
      }
   }

   /// <summary>
   /// Stop can still send signal 517 when the node reports AfterDelay.
   /// </summary>
   private void Relay_Stop_486()
   {
      logic_uScript_DelayFixed_Duration_486 = local_down_time_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_486.Stop( logic_uScript_DelayFixed_Duration_486 , logic_uScript_DelayFixed_SingleFrame_486 , logic_uScript_DelayFixed_StopSignal_486 );
      logic_uScript_DelayFixed_DrivenDelay_486 = true;
      bool test = logic_uScript_DelayFixed_uScript_DelayFixed_486.AfterDelay;
      if ( test == true )
      {
         Relay_SendSignal_517();
      }
   }

   /// <summary>
   /// Sends 517 only when DrivenDelay() and AfterDelay are both true.
   /// </summary>
   private void Relay_DrivenDelay_486()
   {
      logic_uScript_DelayFixed_Duration_486 = local_down_time_System_Single;
      logic_uScript_DelayFixed_DrivenDelay_486 = logic_uScript_DelayFixed_uScript_DelayFixed_486.DrivenDelay();
      if (logic_uScript_DelayFixed_DrivenDelay_486 && logic_uScript_DelayFixed_uScript_DelayFixed_486.AfterDelay )
      {
         Relay_SendSignal_517();
      }
   }

   /// <summary>
   /// Body-boss trigger of the two-boss chain taken when hard mode differs from B_425's sibling
   /// check B_421.
   /// </summary>
   private void Relay_In_489()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_489 = bodyBoss;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_489.In( logic_uScript_BossBaseStateSetTrigger_bossBase_489 , logic_uScript_BossBaseStateSetTrigger_name_489 , logic_uScript_BossBaseStateSetTrigger_hostOnly_489 );
      {
         bool test = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_489.Out;
         if ( test == true )
         {
            Relay_In_491();
         }
      }
   }

   /// <summary>
   /// Right-boss trigger that ends the two-boss chain in Relay__Start_2; the left boss gets no
   /// trigger on this path.
   /// </summary>
   private void Relay_In_491()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_491 = rightBoss;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_491.In( logic_uScript_BossBaseStateSetTrigger_bossBase_491 , logic_uScript_BossBaseStateSetTrigger_name_491 , logic_uScript_BossBaseStateSetTrigger_hostOnly_491 );
      {
         bool test = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_491.Out;
         if ( test == true )
         {
            Relay__Start_2();
         }
      }
   }

   /// <summary>
   /// Sets the idle timer to Value_494, then clears the opening flag through Relay_False_500 on
   /// Out.
   /// </summary>
   private void Relay_In_494()
   {
      logic_uScriptAct_SetInt_uScriptAct_SetInt_494.In( logic_uScriptAct_SetInt_Value_494 , out logic_uScriptAct_SetInt_Target_494 );
      local_idle_timer_System_Int32 = logic_uScriptAct_SetInt_Target_494;
      {
         bool test = logic_uScriptAct_SetInt_uScriptAct_SetInt_494.Out;
         if ( test == true )
         {
            Relay_False_500();
         }
      }
   }

   /// <summary>
   /// The True and False variants differ only in the value written to the opening flag; both
   /// continue into the transition chain at Relay_In_464.
   /// </summary>
   private void Relay_True_495()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_495.True( out logic_uScriptAct_SetBool_Target_495 );
      local_opning_System_Boolean = logic_uScriptAct_SetBool_Target_495;
      {
         bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_495.Out;
         if ( test == true )
         {
            Relay_In_464();
         }
      }
   }

   /// <summary>
   /// Same continuation as Relay_True_495, with the opening flag set false.
   /// </summary>
   private void Relay_False_495()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_495.False( out logic_uScriptAct_SetBool_Target_495 );
      local_opning_System_Boolean = logic_uScriptAct_SetBool_Target_495;
      {
         bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_495.Out;
         if ( test == true )
         {
            Relay_In_464();
         }
      }
   }

   /// <summary>
   /// Writes one value into six flags at once (head down, opening, both hand-reborn flags, the
   /// general hand-reborn flag and the laser-effect flag), so they always leave here equal. The
   /// continuation checks the node's SetFalse output, not Out, before calling Relay_True_650.
   /// Relay_False_498 uses the same check.
   /// </summary>
   private void Relay_True_498()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_498.True( out logic_uScriptAct_SetBool_Target_498 );
      local_head_down_System_Boolean = logic_uScriptAct_SetBool_Target_498;
      local_opning_System_Boolean = logic_uScriptAct_SetBool_Target_498;
      local_hand_reborn_System_Boolean = logic_uScriptAct_SetBool_Target_498;
      local_lazer_eff_appear_System_Boolean = logic_uScriptAct_SetBool_Target_498;
      local_Lhand_reborn_System_Boolean = logic_uScriptAct_SetBool_Target_498;
      local_Rhand_reborn_System_Boolean = logic_uScriptAct_SetBool_Target_498;
      {
         bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_498.SetFalse;
         if ( test == true )
         {
            Relay_True_650();
         }
      }
   }

   /// <summary>
   /// Mirror of Relay_True_498 with all six flags written from the False call's target.
   /// </summary>
   private void Relay_False_498()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_498.False( out logic_uScriptAct_SetBool_Target_498 );
      local_head_down_System_Boolean = logic_uScriptAct_SetBool_Target_498;
      local_opning_System_Boolean = logic_uScriptAct_SetBool_Target_498;
      local_hand_reborn_System_Boolean = logic_uScriptAct_SetBool_Target_498;
      local_lazer_eff_appear_System_Boolean = logic_uScriptAct_SetBool_Target_498;
      local_Lhand_reborn_System_Boolean = logic_uScriptAct_SetBool_Target_498;
      local_Rhand_reborn_System_Boolean = logic_uScriptAct_SetBool_Target_498;
      {
         bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_498.SetFalse;
         if ( test == true )
         {
            Relay_True_650();
         }
      }
   }

   /// <summary>
   /// Sets only the opening flag and has no continuation.
   /// </summary>
   private void Relay_True_500()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_500.True( out logic_uScriptAct_SetBool_Target_500 );
      local_opning_System_Boolean = logic_uScriptAct_SetBool_Target_500;
   }

   /// <summary>
   /// Clears only the opening flag; reached from Relay_In_494 after the idle timer is reset.
   /// </summary>
   private void Relay_False_500()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_500.False( out logic_uScriptAct_SetBool_Target_500 );
      local_opning_System_Boolean = logic_uScriptAct_SetBool_Target_500;
   }

   /// <summary>
   /// Opening gate reached when the idle timer has not passed the check time. If the opening flag
   /// is true, signal 245 is sent directly and the timer is left unchanged. If false, Relay_In_404
   /// updates the timer first and then sends 245 on Out.
   /// </summary>
   private void Relay_In_501()
   {
      logic_uScriptCon_CompareBool_Bool_501 = local_opning_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_501.In( logic_uScriptCon_CompareBool_Bool_501 );
      if (true == logic_uScriptCon_CompareBool_uScriptCon_CompareBool_501.True)
      {
         Relay_SendSignal_245();
      }
      if (true == logic_uScriptCon_CompareBool_uScriptCon_CompareBool_501.False)
      {
         Relay_In_404();
      }
   }

   /// <summary>
   /// Left-boss trigger with name_504 and hostOnly_504; the Out flag is not checked, so nothing
   /// follows.
   /// </summary>
   private void Relay_In_504()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_504 = leftBoss;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_504.In( logic_uScript_BossBaseStateSetTrigger_bossBase_504 , logic_uScript_BossBaseStateSetTrigger_name_504 , logic_uScript_BossBaseStateSetTrigger_hostOnly_504 );
   }

} 
