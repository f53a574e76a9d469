/*
 * Runs part of a boss's scripted behaviour as chains of small node calls: a state hash or signal
 * string is tested, and the result fires animation triggers on the body, left or right boss
 * objects, spawns or removes effects, or waits a fixed delay. Each relay copies shared locals into
 * one node's input fields, calls that node, copies its outputs back into shared locals, then calls
 * the next relay for each output flag that is set. The shared state that links the chains includes
 * local_statehash, local_signal, the hand live/appear counters and the stored effect bodies. A
 * state hash must be stored before a state-check relay runs, because each check reads it at call
 * time.
 */
using UnityEngine;

public partial class boss_008_body_logic : uScriptLogic { private void Relay_SendSignal_690() {
   // Sends the configured signal name to the configured object, and ends the chain 711 → 691 → 695
   // → 690.
   logic_uScriptAct_SendSignal_uScriptAct_SendSignal_690 .SendSignal(logic_uScriptAct_SendSignal_objectToSignal_690, logic_uScriptAct_SendSignal_signalName_690); }
   /// <summary>
   /// Starts or continues the fixed delay that follows the left-hand effect spawn. DrivenDelay is
   /// forced true here so a later Relay_DrivenDelay_691 is not blocked by a stale false.
   /// Relay_In_695 runs only in a call where the node reports AfterDelay.
   /// </summary>
   private void Relay_In_691() {
      logic_uScript_DelayFixed_uScript_DelayFixed_691 .In(logic_uScript_DelayFixed_Duration_691, logic_uScript_DelayFixed_SingleFrame_691, logic_uScript_DelayFixed_StopSignal_691);
      logic_uScript_DelayFixed_DrivenDelay_691 = true;
      if ( logic_uScript_DelayFixed_uScript_DelayFixed_691 .AfterDelay) {
         Relay_In_695(); }}
   /// <summary>
   /// Stops the delay through the same node. It still moves on to Relay_In_695 if the node reports
   /// AfterDelay after the stop, so a stop can also finish the chain.
   /// </summary>
   private void Relay_Stop_691() {
      logic_uScript_DelayFixed_uScript_DelayFixed_691 .Stop(logic_uScript_DelayFixed_Duration_691, logic_uScript_DelayFixed_SingleFrame_691, logic_uScript_DelayFixed_StopSignal_691);
      logic_uScript_DelayFixed_DrivenDelay_691 = true;
      if ( logic_uScript_DelayFixed_uScript_DelayFixed_691 .AfterDelay) {
         Relay_In_695(); }}
   /// <summary>
   /// Re-evaluates the delay from the node's own DrivenDelay result, which replaces the flag set by
   /// In/Stop. The chain continues only when that result and AfterDelay are both true, so a delay
   /// that is not being driven never reaches Relay_In_695.
   /// </summary>
   private void Relay_DrivenDelay_691() {
              logic_uScript_DelayFixed_DrivenDelay_691 = logic_uScript_DelayFixed_uScript_DelayFixed_691 .DrivenDelay();
      if (logic_uScript_DelayFixed_DrivenDelay_691 && logic_uScript_DelayFixed_uScript_DelayFixed_691 .AfterDelay) {
         Relay_In_695(); }}
   private void Relay_In_695() {
                // The left boss is read at call time, so a reassigned leftBoss is used by the next
                // call. Visibility comes from the node's fixed visible field. The signal in 690 is
                // sent only when the node reports Out.
                logic_uScript_BossBaseSetVisible_bossBase_695 = leftBoss;
      logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_695 .In(logic_uScript_BossBaseSetVisible_bossBase_695, logic_uScript_BossBaseSetVisible_visible_695);
      if ( logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_695 .Out) {
         Relay_SendSignal_690(); }}
   private void Relay_In_697() {
                // Copies the hash stored by the last enter/leave event before testing it. A Yes
                // starts the left-side sequence 714 → 706 → 709 → 711 → 691 → 695 → 690. A No does
                // nothing here.
                logic_uScript_MecanimStateIsEither_hash_697 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_697 .In(logic_uScript_MecanimStateIsEither_hash_697, logic_uScript_MecanimStateIsEither_names_697, logic_uScript_MecanimStateIsEither_hostOnly_697);
      if ( logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_697 .Yes) {
         Relay_In_714(); }}
   private void Relay_In_701() {
              // Second fixed delay, which follows the right-hand effect spawn in 710. The flag
              // handling matches delay 691, but on AfterDelay it moves on to Relay_In_688.
              logic_uScript_DelayFixed_uScript_DelayFixed_701 .In(logic_uScript_DelayFixed_Duration_701, logic_uScript_DelayFixed_SingleFrame_701, logic_uScript_DelayFixed_StopSignal_701);
      logic_uScript_DelayFixed_DrivenDelay_701 = true;
      if ( logic_uScript_DelayFixed_uScript_DelayFixed_701 .AfterDelay) {
         Relay_In_688(); }}
   /// <summary>
   /// A stop also goes on to Relay_In_688 when the node reports AfterDelay.
   /// </summary>
   private void Relay_Stop_701() {
      logic_uScript_DelayFixed_uScript_DelayFixed_701 .Stop(logic_uScript_DelayFixed_Duration_701, logic_uScript_DelayFixed_SingleFrame_701, logic_uScript_DelayFixed_StopSignal_701);
      logic_uScript_DelayFixed_DrivenDelay_701 = true;
      if ( logic_uScript_DelayFixed_uScript_DelayFixed_701 .AfterDelay) {
         Relay_In_688(); }}
   /// <summary>
   /// The result of the node's DrivenDelay overwrites the flag, and both it and AfterDelay must
   /// hold before Relay_In_688 is called.
   /// </summary>
   private void Relay_DrivenDelay_701() {
              logic_uScript_DelayFixed_DrivenDelay_701 = logic_uScript_DelayFixed_uScript_DelayFixed_701 .DrivenDelay();
      if (logic_uScript_DelayFixed_DrivenDelay_701 && logic_uScript_DelayFixed_uScript_DelayFixed_701 .AfterDelay) {
         Relay_In_688(); }}
   private void Relay_In_706() {
                           // The duration is re-read from local_694 before every In, Stop and
                           // DrivenDelay call. A change made by Relay_In_714 to that local
                           // therefore takes effect even while this delay is running.
                           logic_uScript_DelayFixed_Duration_706 = local_694_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_706 .In(logic_uScript_DelayFixed_Duration_706, logic_uScript_DelayFixed_SingleFrame_706, logic_uScript_DelayFixed_StopSignal_706);
      logic_uScript_DelayFixed_DrivenDelay_706 = true;
      if ( logic_uScript_DelayFixed_uScript_DelayFixed_706 .AfterDelay) {
         Relay_In_709(); }}
   private void Relay_Stop_706() {
                           logic_uScript_DelayFixed_Duration_706 = local_694_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_706 .Stop(logic_uScript_DelayFixed_Duration_706, logic_uScript_DelayFixed_SingleFrame_706, logic_uScript_DelayFixed_StopSignal_706);
      logic_uScript_DelayFixed_DrivenDelay_706 = true;
      if ( logic_uScript_DelayFixed_uScript_DelayFixed_706 .AfterDelay) {
         Relay_In_709(); }}
   private void Relay_DrivenDelay_706() {
                 // The duration is refreshed before the driven check as well, so all three entry
                 // points give the node the same current value.
                 logic_uScript_DelayFixed_Duration_706 = local_694_System_Single;
      logic_uScript_DelayFixed_DrivenDelay_706 = logic_uScript_DelayFixed_uScript_DelayFixed_706 .DrivenDelay();
      if (logic_uScript_DelayFixed_DrivenDelay_706 && logic_uScript_DelayFixed_uScript_DelayFixed_706 .AfterDelay) {
         Relay_In_709(); }}
   private void Relay_In_707() {
                // Reads the right boss's posture. Only the position output is kept, in local_700,
                // for Relay_In_710 to spawn at. The rotation and forward outputs stay in node
                // fields and are not used here.
                logic_uScript_BossBaseGetPosture_bossBase_707 = rightBoss;
      logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_707 .In(logic_uScript_BossBaseGetPosture_bossBase_707, out logic_uScript_BossBaseGetPosture_position_707, out logic_uScript_BossBaseGetPosture_rotation_707, out logic_uScript_BossBaseGetPosture_forword_707);
         local_700_UnityEngine_Vector3  = logic_uScript_BossBaseGetPosture_position_707;
      if ( logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_707 .Out) {
         Relay_In_710(); }}
   private void Relay_In_708() {
                           // Uses local_down_time as the dividend with the node's fixed B and
                           // stores the float result in local_703. This is the right-side
                           // counterpart of Relay_In_714, and it moves on to Relay_In_687 on Out.
                           logic_uScriptAct_DivideFloat_A_708 = local_down_time_System_Single;
      logic_uScriptAct_DivideFloat_uScriptAct_DivideFloat_708 .In(logic_uScriptAct_DivideFloat_A_708, logic_uScriptAct_DivideFloat_B_708, out logic_uScriptAct_DivideFloat_FloatResult_708, out logic_uScriptAct_DivideFloat_IntResult_708);
         local_703_System_Single  = logic_uScriptAct_DivideFloat_FloatResult_708;
      if ( logic_uScriptAct_DivideFloat_uScriptAct_DivideFloat_708 .Out) {
         Relay_In_687(); }}
   private void Relay_In_709() {
                // Captures the left boss position in local_696 before the left-hand effect is
                // spawned in 711. Rotation and forward are kept only in node fields.
                logic_uScript_BossBaseGetPosture_bossBase_709 = leftBoss;
      logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_709 .In(logic_uScript_BossBaseGetPosture_bossBase_709, out logic_uScript_BossBaseGetPosture_position_709, out logic_uScript_BossBaseGetPosture_rotation_709, out logic_uScript_BossBaseGetPosture_forword_709);
         local_696_UnityEngine_Vector3  = logic_uScript_BossBaseGetPosture_position_709;
      if ( logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_709 .Out) {
         Relay_In_711(); }}
   private void Relay_In_710() {
                // Spawns the named effect on the right boss at the position captured by 707. It
                // then starts delay 701, so the effect is created before the wait begins.
                logic_uScript_BossBaseCreateEffect_bossBase_710 = rightBoss;
                              logic_uScript_BossBaseCreateEffect_position_710 = local_700_UnityEngine_Vector3;
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_710 .In(logic_uScript_BossBaseCreateEffect_bossBase_710, logic_uScript_BossBaseCreateEffect_name_710, logic_uScript_BossBaseCreateEffect_position_710, out logic_uScript_BossBaseCreateEffect_effectBody_710);
      if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_710 .Out) {
         Relay_In_701(); }}
   private void Relay_In_711() {
                // Spawns the named effect on the left boss at local_696. That field must already
                // hold the position from Relay_In_709, which is the only relay here that calls
                // this one.
                logic_uScript_BossBaseCreateEffect_bossBase_711 = leftBoss;
                              logic_uScript_BossBaseCreateEffect_position_711 = local_696_UnityEngine_Vector3;
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_711 .In(logic_uScript_BossBaseCreateEffect_bossBase_711, logic_uScript_BossBaseCreateEffect_name_711, logic_uScript_BossBaseCreateEffect_position_711, out logic_uScript_BossBaseCreateEffect_effectBody_711);
      if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_711 .Out) {
         Relay_In_691(); }}
   private void Relay_In_713() {
                // Second step of the enter-state checks started by 718, reached when 718 answers
                // No. Yes goes to the right-side divide in 708, and No falls through to the check
                // in 764.
                logic_uScript_MecanimStateIsEither_hash_713 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_713 .In(logic_uScript_MecanimStateIsEither_hash_713, logic_uScript_MecanimStateIsEither_names_713, logic_uScript_MecanimStateIsEither_hostOnly_713);
      if ( logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_713 .Yes) {
         Relay_In_708(); }
      // Yes and No are tested separately, so if the node sets neither flag the chain ends here
      // with no action.
      if ( logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_713 .No) {
         Relay_In_764(); }}
   private void Relay_In_714() {
                           // Takes local_down_time as the dividend and stores the float result in
                           // local_694. That local is the duration of delay 706, so a change to
                           // local_down_time only takes effect when this relay runs again.
                           logic_uScriptAct_DivideFloat_A_714 = local_down_time_System_Single;
      logic_uScriptAct_DivideFloat_uScriptAct_DivideFloat_714 .In(logic_uScriptAct_DivideFloat_A_714, logic_uScriptAct_DivideFloat_B_714, out logic_uScriptAct_DivideFloat_FloatResult_714, out logic_uScriptAct_DivideFloat_IntResult_714);
         local_694_System_Single  = logic_uScriptAct_DivideFloat_FloatResult_714;
      if ( logic_uScriptAct_DivideFloat_uScriptAct_DivideFloat_714 .Out) {
         Relay_In_706(); }}
   private void Relay_In_718() {
                // First of the checks that run on each state enter event. Yes sets
                // local_Rhand_live through 719, and No goes on to 713.
                logic_uScript_MecanimStateIsEither_hash_718 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_718 .In(logic_uScript_MecanimStateIsEither_hash_718, logic_uScript_MecanimStateIsEither_names_718, logic_uScript_MecanimStateIsEither_hostOnly_718);
      if ( logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_718 .Yes) {
         Relay_In_719(); }
      if ( logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_718 .No) {
         Relay_In_713(); }}
   private void Relay_In_719() {
                                 // Writes the node's fixed value into local_Rhand_live. Relays 737
                                 // and 770 later compare that value to decide whether the right
                                 // boss gets its trigger.
                                 logic_uScriptAct_SetFloat_uScriptAct_SetFloat_719 .In(logic_uScriptAct_SetFloat_Value_719, out logic_uScriptAct_SetFloat_Target_719);
         local_Rhand_live_System_Single  = logic_uScriptAct_SetFloat_Target_719;
       }
   /// <summary>
   /// Stores the new state's hash first, because every state-check relay reads local_statehash
   /// rather than the event field, and then starts the check chain at 718.
   /// </summary>
   private void Relay_OnEnterHandler_721() {
      local_statehash_System_Int32  = event_UnityEngine_GameObject_StateHash_721;
      Relay_In_718(); }
   /// <summary>
   /// On leave the hash is only stored. No check runs until a later relay reads it.
   /// </summary>
   private void Relay_OnLeaveHandler_721() {
      local_statehash_System_Int32  = event_UnityEngine_GameObject_StateHash_721;
 }
   private void Relay_SendSignal_723() {
   logic_uScriptAct_SendSignal_uScriptAct_SendSignal_723 .SendSignal(logic_uScriptAct_SendSignal_objectToSignal_723, logic_uScriptAct_SendSignal_signalName_723); }
   private void Relay_In_726() {
                // State check that sets local_Lhand_live through 727 on Yes. On No it falls
                // through to 697, which may start the left-side effect sequence.
                logic_uScript_MecanimStateIsEither_hash_726 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_726 .In(logic_uScript_MecanimStateIsEither_hash_726, logic_uScript_MecanimStateIsEither_names_726, logic_uScript_MecanimStateIsEither_hostOnly_726);
      if ( logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_726 .Yes) {
         Relay_In_727(); }
      if ( logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_726 .No) {
         Relay_In_697(); }}
   private void Relay_In_727() {
                                 // Writes the node's fixed value into local_Lhand_live. Relays 732
                                 // and 774 read it before they fire the left boss trigger.
                                 logic_uScriptAct_SetFloat_uScriptAct_SetFloat_727 .In(logic_uScriptAct_SetFloat_Value_727, out logic_uScriptAct_SetFloat_Target_727);
         local_Lhand_live_System_Single  = logic_uScriptAct_SetFloat_Target_727;
       }
   private void Relay_In_728() {
                // Fires the body trigger first. The left hand follows through 732 only when the
                // body node reports Out and local_Lhand_live matches.
                logic_uScript_BossBaseStateSetTrigger_bossBase_728 = bodyBoss;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_728 .In(logic_uScript_BossBaseStateSetTrigger_bossBase_728, logic_uScript_BossBaseStateSetTrigger_name_728, logic_uScript_BossBaseStateSetTrigger_hostOnly_728);
      if ( logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_728 .Out) {
         Relay_In_732(); }}
   private void Relay_In_729() {
                logic_uScript_BossBaseStateSetTrigger_bossBase_729 = leftBoss;
      // Sets the named trigger on the left boss. This node ends its chain, so its Out flag is not
      // read.
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_729 .In(logic_uScript_BossBaseStateSetTrigger_bossBase_729, logic_uScript_BossBaseStateSetTrigger_name_729, logic_uScript_BossBaseStateSetTrigger_hostOnly_729);
 }
   private void Relay_In_732() {
                      // Gates the left boss trigger on local_Lhand_live equalling the node's fixed
                      // B. If the value differs, only the body trigger from 728 has fired.
                      logic_uScriptCon_CompareFloat_A_732 = local_Lhand_live_System_Single;
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_732 .In(logic_uScriptCon_CompareFloat_A_732, logic_uScriptCon_CompareFloat_B_732);
      if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_732 .EqualTo) {
         Relay_In_729(); }}
   private void Relay_In_733() {
                              // Compares the last stored signal string with the node's fixed B. A
                              // match fires the body and left triggers in 728. Otherwise the
                              // signal is tried against the next expected string in 743.
                              logic_uScriptCon_CompareString_A_733 = local_signal_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_733 .In(logic_uScriptCon_CompareString_A_733, logic_uScriptCon_CompareString_B_733);
      if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_733 .Same) {
         Relay_In_728(); }
      if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_733 .Different) {
         Relay_In_743(); }}
   private void Relay_In_736() {
                // Body trigger for the signal matched in 743. The right boss follows only if
                // local_Rhand_live passes the check in 737.
                logic_uScript_BossBaseStateSetTrigger_bossBase_736 = bodyBoss;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_736 .In(logic_uScript_BossBaseStateSetTrigger_bossBase_736, logic_uScript_BossBaseStateSetTrigger_name_736, logic_uScript_BossBaseStateSetTrigger_hostOnly_736);
      if ( logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_736 .Out) {
         Relay_In_737(); }}
   private void Relay_In_737() {
                      // Gates the right boss trigger on local_Rhand_live equalling the node's
                      // fixed B.
                      logic_uScriptCon_CompareFloat_A_737 = local_Rhand_live_System_Single;
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_737 .In(logic_uScriptCon_CompareFloat_A_737, logic_uScriptCon_CompareFloat_B_737);
      if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_737 .EqualTo) {
         Relay_In_740(); }}
   private void Relay_In_740() {
                logic_uScript_BossBaseStateSetTrigger_bossBase_740 = rightBoss;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_740 .In(logic_uScript_BossBaseStateSetTrigger_bossBase_740, logic_uScript_BossBaseStateSetTrigger_name_740, logic_uScript_BossBaseStateSetTrigger_hostOnly_740);
 }
   private void Relay_In_743() {
                              // Second signal comparison in the chain that starts at 733. A match
                              // goes to the body and right-hand triggers in 736, and any other
                              // string is passed on to Relay_In_535.
                              logic_uScriptCon_CompareString_A_743 = local_signal_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_743 .In(logic_uScriptCon_CompareString_A_743, logic_uScriptCon_CompareString_B_743);
      if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_743 .Same) {
         Relay_In_736(); }
      if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_743 .Different) {
         Relay_In_535(); }}
   private void Relay_In_746() {
                // Sets the left boss trigger after the body trigger in 748. No condition on the
                // hand values is applied on this path.
                logic_uScript_BossBaseStateSetTrigger_bossBase_746 = leftBoss;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_746 .In(logic_uScript_BossBaseStateSetTrigger_bossBase_746, logic_uScript_BossBaseStateSetTrigger_name_746, logic_uScript_BossBaseStateSetTrigger_hostOnly_746);
 }
   private void Relay_In_748() {
                logic_uScript_BossBaseStateSetTrigger_bossBase_748 = bodyBoss;
      // Fires the body trigger for the state matched in 749 and then the left trigger, but only if
      // this node reports Out.
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_748 .In(logic_uScript_BossBaseStateSetTrigger_bossBase_748, logic_uScript_BossBaseStateSetTrigger_name_748, logic_uScript_BossBaseStateSetTrigger_hostOnly_748);
      if ( logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_748 .Out) {
         Relay_In_746(); }}
   private void Relay_In_749() {
                // Yes fires the body and left triggers through 748. No falls through to 726, which
                // may set local_Lhand_live or reach 697.
                logic_uScript_MecanimStateIsEither_hash_749 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_749 .In(logic_uScript_MecanimStateIsEither_hash_749, logic_uScript_MecanimStateIsEither_names_749, logic_uScript_MecanimStateIsEither_hostOnly_749);
      if ( logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_749 .Yes) {
         Relay_In_748(); }
      if ( logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_749 .No) {
         Relay_In_726(); }}
   private void Relay_In_750() {
                                 // Stores the node's fixed value into local_Lhand_appear, which
                                 // resets the counter that 761 and 762 add to and that 753
                                 // compares.
                                 logic_uScriptAct_SetInt_uScriptAct_SetInt_750 .In(logic_uScriptAct_SetInt_Value_750, out logic_uScriptAct_SetInt_Target_750);
         local_Lhand_appear_System_Int32  = logic_uScriptAct_SetInt_Target_750;
      if ( logic_uScriptAct_SetInt_uScriptAct_SetInt_750 .Out) {
         Relay_In_909(); }}
   private void Relay_In_753() {
                                             // local_Lhand_appear goes into the B side and the
                                             // node's fixed A stays as is, so the same fixed A is
                                             // compared against the current counter. Equal goes to
                                             // 902 and not equal goes to 905.
                                             logic_uScriptCon_CompareInt_B_753 = local_Lhand_appear_System_Int32;
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_753 .In(logic_uScriptCon_CompareInt_A_753, logic_uScriptCon_CompareInt_B_753);
      if ( logic_uScriptCon_CompareInt_uScriptCon_CompareInt_753 .EqualTo) {
         Relay_In_902(); }
      if ( logic_uScriptCon_CompareInt_uScriptCon_CompareInt_753 .NotEqualTo) {
         Relay_In_905(); }}
   private void Relay_In_757() {
                              // Routes on the current attack id. A match only fires the body
                              // trigger in 760, and any other id goes to Relay_In_603.
                              logic_uScriptCon_CompareInt_A_757 = local__atk_ID_System_Int32;
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_757 .In(logic_uScriptCon_CompareInt_A_757, logic_uScriptCon_CompareInt_B_757);
      if ( logic_uScriptCon_CompareInt_uScriptCon_CompareInt_757 .EqualTo) {
         Relay_In_760(); }
      if ( logic_uScriptCon_CompareInt_uScriptCon_CompareInt_757 .NotEqualTo) {
         Relay_In_603(); }}
   private void Relay_In_760() {
                logic_uScript_BossBaseStateSetTrigger_bossBase_760 = bodyBoss;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_760 .In(logic_uScript_BossBaseStateSetTrigger_bossBase_760, logic_uScript_BossBaseStateSetTrigger_name_760, logic_uScript_BossBaseStateSetTrigger_hostOnly_760);
 }
   private void Relay_In_761() {
         // Makes sure the operand array has room for one slot and writes the current counter into
         // slot 0. For example, with an empty B array the index is 0, so the array is resized to
         // length 1 and B[0] is set to local_Lhand_appear. A longer array keeps its length and
         // only slot 0 changes.
         int index_761 = 0;
      if ((logic_uScriptAct_AddInt_B_761.Length <= index_761)) {
         System.Array.Resize(ref logic_uScriptAct_AddInt_B_761, index_761 + 1); }
         logic_uScriptAct_AddInt_B_761[index_761++]  = local_Lhand_appear_System_Int32;
      logic_uScriptAct_AddInt_uScriptAct_AddInt_761 .In(logic_uScriptAct_AddInt_A_761, logic_uScriptAct_AddInt_B_761, out logic_uScriptAct_AddInt_IntResult_761, out logic_uScriptAct_AddInt_FloatResult_761);
         // The sum is written back into local_Lhand_appear, so each call adds the node's A onto
         // the running counter before Relay_In_817.
         local_Lhand_appear_System_Int32  = logic_uScriptAct_AddInt_IntResult_761;
      if ( logic_uScriptAct_AddInt_uScriptAct_AddInt_761 .Out) {
         Relay_In_817(); }}
   private void Relay_In_762() {
         // Same slot-0 resize and write as 761, so the counter becomes the first B operand.
         int index_762 = 0;
      if ((logic_uScriptAct_AddInt_B_762.Length <= index_762)) {
         System.Array.Resize(ref logic_uScriptAct_AddInt_B_762, index_762 + 1); }
         logic_uScriptAct_AddInt_B_762[index_762++]  = local_Lhand_appear_System_Int32;
      logic_uScriptAct_AddInt_uScriptAct_AddInt_762 .In(logic_uScriptAct_AddInt_A_762, logic_uScriptAct_AddInt_B_762, out logic_uScriptAct_AddInt_IntResult_762, out logic_uScriptAct_AddInt_FloatResult_762);
         // Accumulates into local_Lhand_appear like 761, but moves on to Relay_In_371 instead.
         local_Lhand_appear_System_Int32  = logic_uScriptAct_AddInt_IntResult_762;
      if ( logic_uScriptAct_AddInt_uScriptAct_AddInt_762 .Out) {
         Relay_In_371(); }}
   private void Relay_In_764() {
                // Last fallback of the enter-state checks, reached when both 718 and 713 answer
                // No. A match only sends signal 777.
                logic_uScript_MecanimStateIsEither_hash_764 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_764 .In(logic_uScript_MecanimStateIsEither_hash_764, logic_uScript_MecanimStateIsEither_names_764, logic_uScript_MecanimStateIsEither_hostOnly_764);
      if ( logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_764 .Yes) {
         Relay_SendSignal_777(); }}
   private void Relay_In_767() {
                              // A matching signal fires the body trigger and then both hand checks
                              // through 772. Any other string is passed on to Relay_In_842.
                              logic_uScriptCon_CompareString_A_767 = local_signal_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_767 .In(logic_uScriptCon_CompareString_A_767, logic_uScriptCon_CompareString_B_767);
      if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_767 .Same) {
         Relay_In_772(); }
      if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_767 .Different) {
         Relay_In_842(); }}
   private void Relay_In_768() {
                // Right trigger on the 767 path. Its Out continues to the left check in 774, the
                // same place the not-equal branch of 770 goes.
                logic_uScript_BossBaseStateSetTrigger_bossBase_768 = rightBoss;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_768 .In(logic_uScript_BossBaseStateSetTrigger_bossBase_768, logic_uScript_BossBaseStateSetTrigger_name_768, logic_uScript_BossBaseStateSetTrigger_hostOnly_768);
      if ( logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_768 .Out) {
         Relay_In_774(); }}
   private void Relay_In_770() {
                      // Both outcomes end at 774. Equal fires the right trigger first, and not
                      // equal skips it, so the left-hand check runs on either branch.
                      logic_uScriptCon_CompareFloat_A_770 = local_Rhand_live_System_Single;
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_770 .In(logic_uScriptCon_CompareFloat_A_770, logic_uScriptCon_CompareFloat_B_770);
      if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_770 .EqualTo) {
         Relay_In_768(); }
      if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_770 .NotEqualTo) {
         Relay_In_774(); }}
   private void Relay_In_772() {
                // Body trigger for the signal matched in 767. The hand checks in 770 follow only
                // if this node reports Out.
                logic_uScript_BossBaseStateSetTrigger_bossBase_772 = bodyBoss;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_772 .In(logic_uScript_BossBaseStateSetTrigger_bossBase_772, logic_uScript_BossBaseStateSetTrigger_name_772, logic_uScript_BossBaseStateSetTrigger_hostOnly_772);
      if ( logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_772 .Out) {
         Relay_In_770(); }}
   private void Relay_In_774() {
                      // The left trigger in 775 fires only when local_Lhand_live equals the node's
                      // fixed B. Otherwise this path ends with no further action.
                      logic_uScriptCon_CompareFloat_A_774 = local_Lhand_live_System_Single;
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_774 .In(logic_uScriptCon_CompareFloat_A_774, logic_uScriptCon_CompareFloat_B_774);
      if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_774 .EqualTo) {
         Relay_In_775(); }}
   private void Relay_In_775() {
                logic_uScript_BossBaseStateSetTrigger_bossBase_775 = leftBoss;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_775 .In(logic_uScript_BossBaseStateSetTrigger_bossBase_775, logic_uScript_BossBaseStateSetTrigger_name_775, logic_uScript_BossBaseStateSetTrigger_hostOnly_775);
 }
   private void Relay_SendSignal_777() {
   logic_uScriptAct_SendSignal_uScriptAct_SendSignal_777 .SendSignal(logic_uScriptAct_SendSignal_objectToSignal_777, logic_uScriptAct_SendSignal_signalName_777); }
   private void Relay_SendSignal_778() {
   logic_uScriptAct_SendSignal_uScriptAct_SendSignal_778 .SendSignal(logic_uScriptAct_SendSignal_objectToSignal_778, logic_uScriptAct_SendSignal_signalName_778); }
   private void Relay_In_779() {
                      // Branches on local_hard_mode against the node's fixed B. Equal goes to 867,
                      // and any other value goes straight to 817, which Relay_In_761 also reaches
                      // after updating the counter.
                      logic_uScriptCon_CompareFloat_A_779 = local_hard_mode_System_Single;
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_779 .In(logic_uScriptCon_CompareFloat_A_779, logic_uScriptCon_CompareFloat_B_779);
      if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_779 .EqualTo) {
         Relay_In_867(); }
      if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_779 .NotEqualTo) {
         Relay_In_817(); }}
   private void Relay_In_781() {
                // Spawns the named boss effect on the right boss and keeps its body in
                // local_atk1_charge, the field that the destroy relays 784 and 789 read.
                logic_uScript_BossBaseCreateBossEffect_bossBase_781 = rightBoss;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_781 .In(logic_uScript_BossBaseCreateBossEffect_bossBase_781, logic_uScript_BossBaseCreateBossEffect_name_781, out logic_uScript_BossBaseCreateBossEffect_effectBody_781);
         local_atk1_charge_BossEffectBody  = logic_uScript_BossBaseCreateBossEffect_effectBody_781;
      if ( logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_781 .Out) {
         Relay_In_54(); }}
   private void Relay_In_784() {
                // Destroys whatever effect body local_atk1_charge holds when this runs. Relays 781
                // and 788 both write that field, so it is the most recently created charge effect,
                // from either side.
                logic_uScript_BossBaseDestroyBossEffect_effectBody_784 = local_atk1_charge_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_784 .In(logic_uScript_BossBaseDestroyBossEffect_effectBody_784);
 }
   private void Relay_In_788() {
                // Left-side counterpart of 781. It stores into the same shared field, which
                // replaces any reference to a right-side charge effect that has not yet been
                // destroyed.
                logic_uScript_BossBaseCreateBossEffect_bossBase_788 = leftBoss;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_788 .In(logic_uScript_BossBaseCreateBossEffect_bossBase_788, logic_uScript_BossBaseCreateBossEffect_name_788, out logic_uScript_BossBaseCreateBossEffect_effectBody_788);
         local_atk1_charge_BossEffectBody  = logic_uScript_BossBaseCreateBossEffect_effectBody_788;
      if ( logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_788 .Out) {
         Relay_In_56(); }}
   private void Relay_In_789() {
                logic_uScript_BossBaseDestroyBossEffect_effectBody_789 = local_atk1_charge_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_789 .In(logic_uScript_BossBaseDestroyBossEffect_effectBody_789);
 }
   private void Relay_True_792() {
                           // Sets local_lazer_eff_appear to the node's True output. Relay_In_795
                           // reads this flag to decide whether the left-hand charge effect should
                           // be destroyed.
                           logic_uScriptAct_SetBool_uScriptAct_SetBool_792 .True(out logic_uScriptAct_SetBool_Target_792);
         local_lazer_eff_appear_System_Boolean  = logic_uScriptAct_SetBool_Target_792;
      if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_792 .SetTrue) {
         Relay_SendSignal_354(); }}
   private void Relay_False_792() {
                           // Stores the node's False output into the same flag that 795 reads.
                           logic_uScriptAct_SetBool_uScriptAct_SetBool_792 .False(out logic_uScriptAct_SetBool_Target_792);
         local_lazer_eff_appear_System_Boolean  = logic_uScriptAct_SetBool_Target_792;
      if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_792 .SetTrue) {
         Relay_SendSignal_354(); }}
   private void Relay_In_795() {
                                 // Only a true flag leads to 796. A false flag ends the chain, so
                                 // the effect in local_atk2_lhand_charge_eff is left in place.
                                 logic_uScriptCon_CompareBool_Bool_795 = local_lazer_eff_appear_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_795 .In(logic_uScriptCon_CompareBool_Bool_795);
      if ( logic_uScriptCon_CompareBool_uScriptCon_CompareBool_795 .True) {
         Relay_In_796(); }}
   private void Relay_In_796() {
                // Destroys the left-hand charge effect body. On Out it goes to Relay_False_798.
                logic_uScript_BossBaseDestroyBossEffect_effectBody_796 = local_atk2_lhand_charge_eff_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_796 .In(logic_uScript_BossBaseDestroyBossEffect_effectBody_796);
      if ( logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_796 .Out) {
         Relay_False_798(); }}
}
