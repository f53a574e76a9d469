/*
 * Runs one stretch of a boss behaviour graph as a chain of relay methods. Each relay copies shared
 * local fields (the BossBase, target positions, counters, flags, the animator state hash) into its
 * node's input fields, calls the node, and writes any out values back into those locals. It then
 * calls the next relay chosen by the node's output flags (Out, Yes/No, True/False,
 * EqualTo/NotEqualTo, Same, Immediate, Finished, AfterDelay, Stopped), so a chain runs as nested
 * calls on the caller's stack. Latent rotate, move and delay nodes have Driven relays that re-poll
 * the node and continue the chain once its flags report progress.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;


public partial class boss_012_logic : uScriptLogic
{
   /// <summary>
   /// Copies the current boss, target position and turn speed into the rotate node's inputs before
   /// cancelling, so the cancel acts on the latest values. The Driven flag is set true. After the
   /// cancel, the node's Immediate and Finished flags are still checked: Immediate sends signal 620
   /// and Finished continues at 1448, both in that order if both are set.
   /// </summary>
   private void Relay_Cancel_615() { logic_uScript_BossBaseRotateByDirectionTo_bossBase0_615 = local_BossBase_BossBase; logic_uScript_BossBaseRotateByDirectionTo_to0_615 = local_move_south_position_UnityEngine_Vector3; logic_uScript_BossBaseRotateByDirectionTo_speed0_615 = local_turn_rot_speed_System_Single; logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_615.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_615, logic_uScript_BossBaseRotateByDirectionTo_to0_615, logic_uScript_BossBaseRotateByDirectionTo_speed0_615, logic_uScript_BossBaseRotateByDirectionTo_permissible0_615, logic_uScript_BossBaseRotateByDirectionTo_linear0_615, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_615); logic_uScript_BossBaseRotateByDirectionTo_Driven_615 = true; if (logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_615.Immediate) { {Relay_SendSignal_620();} } if ( logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_615.Finished) { {Relay_In_1448();} } }
   /// <summary>
   /// Polls the rotate node, storing what Driven() returns. Only when that result is true are
   /// Immediate and Finished checked, so a poll returning false continues nothing. A single poll
   /// can fire both branches, the signal first and then 1448.
   /// </summary>
   private void Relay_Driven_615() { logic_uScript_BossBaseRotateByDirectionTo_bossBase0_615 = local_BossBase_BossBase; logic_uScript_BossBaseRotateByDirectionTo_to0_615 = local_move_south_position_UnityEngine_Vector3; logic_uScript_BossBaseRotateByDirectionTo_speed0_615 = local_turn_rot_speed_System_Single; logic_uScript_BossBaseRotateByDirectionTo_Driven_615 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_615.Driven(); if (logic_uScript_BossBaseRotateByDirectionTo_Driven_615) {   if (logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_615.Immediate) { {Relay_SendSignal_620();} }   if ( logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_615.Finished) { {Relay_In_1448();} }} }
   /// <summary>
   /// Computes a rotate speed toward local_move_south_position and writes it into
   /// local_turn_rot_speed before starting node 615. The 615 relays read that local as their speed,
   /// so this relay has to run first or the rotation would use an earlier speed.
   /// </summary>
   private void Relay_In_616() { logic_uScript_BossBaseGetRotateSpeed_bossBase_616 = local_BossBase_BossBase; logic_uScript_BossBaseGetRotateSpeed_to0_616 = local_move_south_position_UnityEngine_Vector3; logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_616.In(logic_uScript_BossBaseGetRotateSpeed_bossBase_616, logic_uScript_BossBaseGetRotateSpeed_to0_616, out logic_uScript_BossBaseGetRotateSpeed_speed_616);  local_turn_rot_speed_System_Single = logic_uScript_BossBaseGetRotateSpeed_speed_616; if (logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_616.Out) { {Relay_In_615();} } }
   /// <summary>
   /// Sends the node's configured signal name to its configured object. Neither input is refreshed
   /// from the shared locals here, so both keep whatever values they were given at setup.
   /// </summary>
   private void Relay_SendSignal_620() { logic_uScriptAct_SendSignal_uScriptAct_SendSignal_620.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_620, logic_uScriptAct_SendSignal_signalName_620 ); }
   /// <summary>
   /// Tests the animator state hash in local_statehash against this node's state name. A match
   /// continues at 1253, and a mismatch falls through to the next state test at 646, so the tests
   /// form a chain that stops at the first state that matches.
   /// </summary>
   private void Relay_In_624() { logic_uScript_MecanimStateIs_hash_624 = local_statehash_System_Int32; logic_uScript_MecanimStateIs_uScript_MecanimStateIs_624.In( logic_uScript_MecanimStateIs_hash_624, logic_uScript_MecanimStateIs_name_624, logic_uScript_MecanimStateIs_hostOnly_624 ); if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_624.Yes) { {Relay_In_1253();} } if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_624.No) { {Relay_In_646();} } }
   /// <summary>
   /// Creates the first effect and keeps its body in local_p_special_chg, then chains to 631 for
   /// the second effect. The two bodies are held in separate locals so the later destroy relays can
   /// remove each one on its own.
   /// </summary>
   private void Relay_In_628() { logic_uScript_BossBaseCreateBossEffect_bossBase_628 = local_BossBase_BossBase; logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_628.In(logic_uScript_BossBaseCreateBossEffect_bossBase_628, logic_uScript_BossBaseCreateBossEffect_name_628, out logic_uScript_BossBaseCreateBossEffect_effectBody_628);  local_p_special_chg_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_628; if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_628.Out) { {Relay_In_631();} } }
   /// <summary>
   /// Stores the second effect body in local_p_special_chg2, then starts delay 636, which decides
   /// when both effects are removed.
   /// </summary>
   private void Relay_In_631() { logic_uScript_BossBaseCreateBossEffect_bossBase_631 = local_BossBase_BossBase; logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_631.In(logic_uScript_BossBaseCreateBossEffect_bossBase_631, logic_uScript_BossBaseCreateBossEffect_name_631, out logic_uScript_BossBaseCreateBossEffect_effectBody_631);  local_p_special_chg2_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_631; if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_631.Out) { {Relay_In_636();} } }
   /// <summary>
   /// First step of the path taken when the delay expires normally: it destroys the effect held in
   /// local_p_special_chg, then goes to 639 for the second effect.
   /// </summary>
   private void Relay_In_635() { logic_uScript_BossBaseDestroyBossEffect_effectBody_635 = local_p_special_chg_BossEffectBody; logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_635.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_635);  if (logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_635.Out) { {Relay_In_639();} } }
   /// <summary>
   /// Starts the delay using local_special_chg_short as its duration and marks it driven. On normal
   /// expiry it runs 635, then 639, then 1256. If the delay is stopped it runs 642, then 645, then
   /// 1258 instead. Both paths destroy both effects, but each continues to a different relay
   /// afterward.
   /// </summary>
   private void Relay_In_636() { logic_uScript_DelayFixed_Duration_636 = local_special_chg_short_System_Single; logic_uScript_DelayFixed_uScript_DelayFixed_636.In(logic_uScript_DelayFixed_Duration_636, logic_uScript_DelayFixed_SingleFrame_636, logic_uScript_DelayFixed_StopSignal_636); logic_uScript_DelayFixed_DrivenDelay_636 = true; if (logic_uScript_DelayFixed_uScript_DelayFixed_636.AfterDelay) { {Relay_In_635();} }   if ( logic_uScript_DelayFixed_uScript_DelayFixed_636.Stopped) { {Relay_In_642();} } }
   /// <summary>
   /// Stops the delay with the same inputs. If the node then reports Stopped, the early path 642
   /// runs and removes both effects. If it reports AfterDelay, the normal path runs instead.
   /// </summary>
   private void Relay_Stop_636() { logic_uScript_DelayFixed_Duration_636 = local_special_chg_short_System_Single; logic_uScript_DelayFixed_uScript_DelayFixed_636.Stop(logic_uScript_DelayFixed_Duration_636, logic_uScript_DelayFixed_SingleFrame_636, logic_uScript_DelayFixed_StopSignal_636); logic_uScript_DelayFixed_DrivenDelay_636 = true; if (logic_uScript_DelayFixed_uScript_DelayFixed_636.AfterDelay) { {Relay_In_635();} }   if ( logic_uScript_DelayFixed_uScript_DelayFixed_636.Stopped) { {Relay_In_642();} } }
   /// <summary>
   /// Polls the delay. AfterDelay and Stopped are examined only while DrivenDelay() returns true,
   /// so the chain continues only after the node has produced a result.
   /// </summary>
   private void Relay_DrivenDelay_636() { logic_uScript_DelayFixed_Duration_636 = local_special_chg_short_System_Single; logic_uScript_DelayFixed_DrivenDelay_636 = logic_uScript_DelayFixed_uScript_DelayFixed_636.DrivenDelay(); if (logic_uScript_DelayFixed_DrivenDelay_636) {   if (logic_uScript_DelayFixed_uScript_DelayFixed_636.AfterDelay) { {Relay_In_635();} }   if ( logic_uScript_DelayFixed_uScript_DelayFixed_636.Stopped) { {Relay_In_642();} }} }
   /// <summary>
   /// Sets the configured trigger on the boss state. No output flag is checked here, so the chain
   /// ends at this node.
   /// </summary>
   private void Relay_In_637() { logic_uScript_BossBaseStateSetTrigger_bossBase_637 = local_BossBase_BossBase; logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_637.In(logic_uScript_BossBaseStateSetTrigger_bossBase_637, logic_uScript_BossBaseStateSetTrigger_name_637, logic_uScript_BossBaseStateSetTrigger_hostOnly_637); }
   /// <summary>
   /// Second destroy on the normal path, removing the effect body in local_p_special_chg2 and then
   /// continuing at 1256.
   /// </summary>
   private void Relay_In_639() { logic_uScript_BossBaseDestroyBossEffect_effectBody_639 = local_p_special_chg2_BossEffectBody; logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_639.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_639);  if (logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_639.Out) { {Relay_In_1256();} } }
   /// <summary>
   /// First destroy on the stopped path, removing the effect body in local_p_special_chg and then
   /// continuing at 645.
   /// </summary>
   private void Relay_In_642() { logic_uScript_BossBaseDestroyBossEffect_effectBody_642 = local_p_special_chg_BossEffectBody; logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_642.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_642);  if (logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_642.Out) { {Relay_In_645();} } }
   /// <summary>
   /// Removes the second effect body on the stopped path, then continues at 1258, apart from the
   /// normal path's 1256.
   /// </summary>
   private void Relay_In_645() { logic_uScript_BossBaseDestroyBossEffect_effectBody_645 = local_p_special_chg2_BossEffectBody; logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_645.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_645);  if (logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_645.Out) { {Relay_In_1258();} } }
   /// <summary>
   /// Next link in the state-test chain. A match continues at 934, and a mismatch goes on to 141.
   /// </summary>
   private void Relay_In_646() { logic_uScript_MecanimStateIs_hash_646 = local_statehash_System_Int32; logic_uScript_MecanimStateIs_uScript_MecanimStateIs_646.In( logic_uScript_MecanimStateIs_hash_646, logic_uScript_MecanimStateIs_name_646, logic_uScript_MecanimStateIs_hostOnly_646 ); if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_646.Yes) { {Relay_In_934();} } if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_646.No) { {Relay_In_141();} } }
   /// <summary>
   /// Compares local_special_chg_cnt with this node's constant B. If equal, it sends signal 1211;
   /// otherwise it tries 659. Together with 664 this acts as a switch on the counter, with 939 as
   /// the fallback. For example, a counter that matches neither 648's nor 659's constant but does
   /// match 664's sends signal 1215.
   /// </summary>
   private void Relay_In_648() { logic_uScriptCon_CompareInt_A_648 = local_special_chg_cnt_System_Int32; logic_uScriptCon_CompareInt_uScriptCon_CompareInt_648.In(logic_uScriptCon_CompareInt_A_648, logic_uScriptCon_CompareInt_B_648); if (logic_uScriptCon_CompareInt_uScriptCon_CompareInt_648.EqualTo) { {Relay_SendSignal_1211();} } if (logic_uScriptCon_CompareInt_uScriptCon_CompareInt_648.NotEqualTo) { {Relay_In_659();} } }
   /// <summary>
   /// Second case of the counter switch. Equal sends signal 1213, and not equal goes on to test
   /// 664.
   /// </summary>
   private void Relay_In_659() { logic_uScriptCon_CompareInt_A_659 = local_special_chg_cnt_System_Int32; logic_uScriptCon_CompareInt_uScriptCon_CompareInt_659.In(logic_uScriptCon_CompareInt_A_659, logic_uScriptCon_CompareInt_B_659); if (logic_uScriptCon_CompareInt_uScriptCon_CompareInt_659.EqualTo) { {Relay_SendSignal_1213();} } if (logic_uScriptCon_CompareInt_uScriptCon_CompareInt_659.NotEqualTo) { {Relay_In_664();} } }
   /// <summary>
   /// Overwrites local_special_chg_cnt with this node's fixed Value, then continues at 895. Relays
   /// 663 and 667 do the same with their own Values and also continue at 895, so the counter's
   /// value depends on which of the three ran last.
   /// </summary>
   private void Relay_In_660() { logic_uScriptAct_SetInt_uScriptAct_SetInt_660.In(logic_uScriptAct_SetInt_Value_660, out logic_uScriptAct_SetInt_Target_660);  local_special_chg_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_660; if (logic_uScriptAct_SetInt_uScriptAct_SetInt_660.Out) { {Relay_In_895();} } }
   private void Relay_In_663() { logic_uScriptAct_SetInt_uScriptAct_SetInt_663.In(logic_uScriptAct_SetInt_Value_663, out logic_uScriptAct_SetInt_Target_663);  local_special_chg_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_663; if (logic_uScriptAct_SetInt_uScriptAct_SetInt_663.Out) { {Relay_In_895();} } }
   /// <summary>
   /// Last case of the counter switch. Equal sends signal 1215, and any other counter value goes to
   /// 939.
   /// </summary>
   private void Relay_In_664() { logic_uScriptCon_CompareInt_A_664 = local_special_chg_cnt_System_Int32; logic_uScriptCon_CompareInt_uScriptCon_CompareInt_664.In(logic_uScriptCon_CompareInt_A_664, logic_uScriptCon_CompareInt_B_664); if (logic_uScriptCon_CompareInt_uScriptCon_CompareInt_664.EqualTo) { {Relay_SendSignal_1215();} } if (logic_uScriptCon_CompareInt_uScriptCon_CompareInt_664.NotEqualTo) { {Relay_In_939();} } }
   private void Relay_In_667() { logic_uScriptAct_SetInt_uScriptAct_SetInt_667.In(logic_uScriptAct_SetInt_Value_667, out logic_uScriptAct_SetInt_Target_667);  local_special_chg_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_667; if (logic_uScriptAct_SetInt_uScriptAct_SetInt_667.Out) { {Relay_In_895();} } }
   /// <summary>
   /// State-test link. A match continues at 1039, and a mismatch goes on to 179.
   /// </summary>
   private void Relay_In_668() { logic_uScript_MecanimStateIs_hash_668 = local_statehash_System_Int32; logic_uScript_MecanimStateIs_uScript_MecanimStateIs_668.In( logic_uScript_MecanimStateIs_hash_668, logic_uScript_MecanimStateIs_name_668, logic_uScript_MecanimStateIs_hostOnly_668 ); if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_668.Yes) { {Relay_In_1039();} } if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_668.No) { {Relay_In_179();} } }
   /// <summary>
   /// State-test link whose match sends signal 1027 directly instead of entering another relay. A
   /// mismatch goes to 862.
   /// </summary>
   private void Relay_In_671() { logic_uScript_MecanimStateIs_hash_671 = local_statehash_System_Int32; logic_uScript_MecanimStateIs_uScript_MecanimStateIs_671.In( logic_uScript_MecanimStateIs_hash_671, logic_uScript_MecanimStateIs_name_671, logic_uScript_MecanimStateIs_hostOnly_671 ); if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_671.Yes) { {Relay_SendSignal_1027();} } if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_671.No) { {Relay_In_862();} } }
   /// <summary>
   /// Writes the node's named integer into the boss state, then continues at 822 if the node
   /// reports Out.
   /// </summary>
   private void Relay_In_672() { logic_uScript_BossBaseStateSetInt_bossBase_672 = local_BossBase_BossBase; logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_672.In(logic_uScript_BossBaseStateSetInt_bossBase_672, logic_uScript_BossBaseStateSetInt_name_672, logic_uScript_BossBaseStateSetInt_value_672, logic_uScript_BossBaseStateSetInt_hostOnly_672); if (logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_672.Out) { {Relay_In_822();} } }
   /// <summary>
   /// Stores the event's target name in local_723 first, because relays 721 and 722 both read that
   /// local. Both string tests run one after the other, each on its own, so if both match, both 725
   /// and 744 run. Rise_1377 is then called whether or not either test matched.
   /// </summary>
   private void Relay_OnBreakHandler_675() { local_723_System_String = event_UnityEngine_GameObject_targetName_675; Relay_In_721(); Relay_In_722(); {Relay_Rise_1377();} }
   /// <summary>
   /// Stores the target name the same way, runs 900, and then calls Rise_1377.
   /// </summary>
   private void Relay_OnDownHandler_675() { local_723_System_String = event_UnityEngine_GameObject_targetName_675; Relay_In_900(); {Relay_Rise_1377();} }
   /// <summary>
   /// Records the target name only, so a later relay that reads local_723 sees this name. No
   /// further relay is called.
   /// </summary>
   private void Relay_OnReactionHandler_675() { local_723_System_String = event_UnityEngine_GameObject_targetName_675; }
   /// <summary>
   /// Branches on local_style_land, and each branch then branches on local_land_mode. This gives
   /// four routes, and each route sets local_weak_waist true and picks its own transition. For
   /// example, style_land true with land_mode false goes 693, then 703, then 705.
   /// </summary>
   private void Relay_In_677() { logic_uScriptCon_CompareBool_Bool_677 = local_style_land_System_Boolean; logic_uScriptCon_CompareBool_uScriptCon_CompareBool_677.In(logic_uScriptCon_CompareBool_Bool_677); if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_677.True) { {Relay_In_693();} } if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_677.False) { {Relay_In_706();} } }
   /// <summary>
   /// Moves the boss toward local_special_chg_p4 at speed local_681 and marks the node driven. Only
   /// Immediate is handled, and it continues at 677.
   /// </summary>
   private void Relay_In_680() { logic_uScript_BossBaseMoveTo_bossBase0_680 = local_BossBase_BossBase; logic_uScript_BossBaseMoveTo_to0_680 = local_special_chg_p4_UnityEngine_Vector3; logic_uScript_BossBaseMoveTo_speed0_680 = local_681_System_Single; logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_680.In(logic_uScript_BossBaseMoveTo_bossBase0_680, logic_uScript_BossBaseMoveTo_to0_680, logic_uScript_BossBaseMoveTo_range0_680, logic_uScript_BossBaseMoveTo_speed0_680, logic_uScript_BossBaseMoveTo_stopSignals_680); logic_uScript_BossBaseMoveTo_Driven_680 = true; if (logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_680.Immediate) { {Relay_In_677();} } }
   /// <summary>
   /// Cancels the move using freshly copied inputs. If the node reports Immediate after the cancel,
   /// the landing branch at 677 still runs.
   /// </summary>
   private void Relay_Cancel_680() { logic_uScript_BossBaseMoveTo_bossBase0_680 = local_BossBase_BossBase; logic_uScript_BossBaseMoveTo_to0_680 = local_special_chg_p4_UnityEngine_Vector3; logic_uScript_BossBaseMoveTo_speed0_680 = local_681_System_Single; logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_680.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_680, logic_uScript_BossBaseMoveTo_to0_680, logic_uScript_BossBaseMoveTo_range0_680, logic_uScript_BossBaseMoveTo_speed0_680, logic_uScript_BossBaseMoveTo_stopSignals_680); logic_uScript_BossBaseMoveTo_Driven_680 = true; if (logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_680.Immediate) { {Relay_In_677();} } }
   /// <summary>
   /// Polls the move node. Immediate is checked only when Driven() returns true, and it then enters
   /// 677.
   /// </summary>
   private void Relay_Driven_680() { logic_uScript_BossBaseMoveTo_bossBase0_680 = local_BossBase_BossBase; logic_uScript_BossBaseMoveTo_to0_680 = local_special_chg_p4_UnityEngine_Vector3; logic_uScript_BossBaseMoveTo_speed0_680 = local_681_System_Single; logic_uScript_BossBaseMoveTo_Driven_680 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_680.Driven(); if (logic_uScript_BossBaseMoveTo_Driven_680) { if (logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_680.Immediate) { {Relay_In_677();} } } }
   /// <summary>
   /// Splits the boss position into the X, Y and Z locals. Relay 686 reads only X and Z back,
   /// taking Y from its own field, so the height is replaced. For example, a position of (3, 5, 7)
   /// with Y field h becomes (3, h, 7).
   /// </summary>
   private void Relay_In_682() { logic_uScriptAct_GetComponentsVector3_InputVector3_682 = local_684_UnityEngine_Vector3; logic_uScriptAct_GetComponentsVector3_uScriptAct_GetComponentsVector3_682.In(logic_uScriptAct_GetComponentsVector3_InputVector3_682, out logic_uScriptAct_GetComponentsVector3_X_682, out logic_uScriptAct_GetComponentsVector3_Y_682, out logic_uScriptAct_GetComponentsVector3_Z_682);  local_688_System_Single = logic_uScriptAct_GetComponentsVector3_X_682; local_679_System_Single = logic_uScriptAct_GetComponentsVector3_Y_682; local_690_System_Single = logic_uScriptAct_GetComponentsVector3_Z_682; if (logic_uScriptAct_GetComponentsVector3_uScriptAct_GetComponentsVector3_682.Out) { {Relay_In_686();} } }
   /// <summary>
   /// Rebuilds the vector from the kept X and Z and this node's Y field, stores it in local_685,
   /// then starts the move at 680.
   /// </summary>
   private void Relay_In_686() { logic_uScriptAct_SetComponentsVector3_X_686 = local_688_System_Single; logic_uScriptAct_SetComponentsVector3_Z_686 = local_690_System_Single; logic_uScriptAct_SetComponentsVector3_uScriptAct_SetComponentsVector3_686.In(logic_uScriptAct_SetComponentsVector3_X_686, logic_uScriptAct_SetComponentsVector3_Y_686, logic_uScriptAct_SetComponentsVector3_Z_686, out logic_uScriptAct_SetComponentsVector3_OutputVector3_686);  local_685_UnityEngine_Vector3 = logic_uScriptAct_SetComponentsVector3_OutputVector3_686; if (logic_uScriptAct_SetComponentsVector3_uScriptAct_SetComponentsVector3_686.Out) { {Relay_In_680();} } }
   /// <summary>
   /// Reads the boss posture but keeps only its position, in local_684. The rotation and forward
   /// outputs are left unused, and the position then feeds the split at 682.
   /// </summary>
   private void Relay_In_687() { logic_uScript_BossBaseGetPosture_bossBase_687 = local_BossBase_BossBase; logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_687.In(logic_uScript_BossBaseGetPosture_bossBase_687, out logic_uScript_BossBaseGetPosture_position_687, out logic_uScript_BossBaseGetPosture_rotation_687, out logic_uScript_BossBaseGetPosture_forword_687);  local_684_UnityEngine_Vector3 = logic_uScript_BossBaseGetPosture_position_687;           if (logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_687.Out) { {Relay_In_682();} } }
   /// <summary>
   /// Second-level branch for the style_land-true case: land_mode true goes to 698, false goes to
   /// 703.
   /// </summary>
   private void Relay_In_693() { logic_uScriptCon_CompareBool_Bool_693 = local_land_mode_System_Boolean; logic_uScriptCon_CompareBool_uScriptCon_CompareBool_693.In(logic_uScriptCon_CompareBool_Bool_693); if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_693.True) { {Relay_True_698();} } if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_693.False) { {Relay_True_703();} } }
   /// <summary>
   /// Sets local_weak_waist true through the node's out parameter, then runs transition 699.
   /// </summary>
   private void Relay_True_698() { logic_uScriptAct_SetBool_uScriptAct_SetBool_698.True(out logic_uScriptAct_SetBool_Target_698); local_weak_waist_System_Boolean = logic_uScriptAct_SetBool_Target_698; if (logic_uScriptAct_SetBool_uScriptAct_SetBool_698.Out) { {Relay_In_699();} } }
   /// <summary>
   /// Sets local_weak_waist false instead, but continues to the same transition 699, so only the
   /// flag differs from the True relay.
   /// </summary>
   private void Relay_False_698() { logic_uScriptAct_SetBool_uScriptAct_SetBool_698.False(out logic_uScriptAct_SetBool_Target_698); local_weak_waist_System_Boolean = logic_uScriptAct_SetBool_Target_698; if (logic_uScriptAct_SetBool_uScriptAct_SetBool_698.Out) { {Relay_In_699();} } }
   /// <summary>
   /// Requests the configured boss state transition. No output flag is checked, so the chain ends
   /// here.
   /// </summary>
   private void Relay_In_699() { logic_uScript_BossBaseStateTransition_bossBase_699 = local_BossBase_BossBase; logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_699.In(logic_uScript_BossBaseStateTransition_bossBase_699, logic_uScript_BossBaseStateTransition_name_699, logic_uScript_BossBaseStateTransition_hostOnly_699); }
   /// <summary>
   /// Sets local_weak_waist true, then continues to transition 705.
   /// </summary>
   private void Relay_True_703() { logic_uScriptAct_SetBool_uScriptAct_SetBool_703.True(out logic_uScriptAct_SetBool_Target_703); local_weak_waist_System_Boolean = logic_uScriptAct_SetBool_Target_703; if (logic_uScriptAct_SetBool_uScriptAct_SetBool_703.Out) { {Relay_In_705();} } }
   /// <summary>
   /// Sets local_weak_waist false, then continues to the same transition 705.
   /// </summary>
   private void Relay_False_703() { logic_uScriptAct_SetBool_uScriptAct_SetBool_703.False(out logic_uScriptAct_SetBool_Target_703); local_weak_waist_System_Boolean = logic_uScriptAct_SetBool_Target_703; if (logic_uScriptAct_SetBool_uScriptAct_SetBool_703.Out) { {Relay_In_705();} } }
   /// <summary>
   /// Requests this route's configured transition, and the chain ends at this node.
   /// </summary>
   private void Relay_In_705() { logic_uScript_BossBaseStateTransition_bossBase_705 = local_BossBase_BossBase; logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_705.In(logic_uScript_BossBaseStateTransition_bossBase_705, logic_uScript_BossBaseStateTransition_name_705, logic_uScript_BossBaseStateTransition_hostOnly_705); }
   /// <summary>
   /// Second-level branch for the style_land-false case: land_mode true goes to 715, false goes to
   /// 709.
   /// </summary>
   private void Relay_In_706() { logic_uScriptCon_CompareBool_Bool_706 = local_land_mode_System_Boolean; logic_uScriptCon_CompareBool_uScriptCon_CompareBool_706.In(logic_uScriptCon_CompareBool_Bool_706); if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_706.True) { {Relay_True_715();} } if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_706.False) { {Relay_True_709();} } }
   /// <summary>
   /// Sets local_weak_waist true, then continues to transition 714.
   /// </summary>
   private void Relay_True_709() { logic_uScriptAct_SetBool_uScriptAct_SetBool_709.True(out logic_uScriptAct_SetBool_Target_709); local_weak_waist_System_Boolean = logic_uScriptAct_SetBool_Target_709; if (logic_uScriptAct_SetBool_uScriptAct_SetBool_709.Out) { {Relay_In_714();} } }
   /// <summary>
   /// Sets local_weak_waist false, then continues to the same transition 714.
   /// </summary>
   private void Relay_False_709() { logic_uScriptAct_SetBool_uScriptAct_SetBool_709.False(out logic_uScriptAct_SetBool_Target_709); local_weak_waist_System_Boolean = logic_uScriptAct_SetBool_Target_709; if (logic_uScriptAct_SetBool_uScriptAct_SetBool_709.Out) { {Relay_In_714();} } }
   /// <summary>
   /// Requests this route's configured transition, and the chain ends at this node.
   /// </summary>
   private void Relay_In_714() { logic_uScript_BossBaseStateTransition_bossBase_714 = local_BossBase_BossBase; logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_714.In(logic_uScript_BossBaseStateTransition_bossBase_714, logic_uScript_BossBaseStateTransition_name_714, logic_uScript_BossBaseStateTransition_hostOnly_714); }
   /// <summary>
   /// Sets local_weak_waist true, then continues to transition 717.
   /// </summary>
   private void Relay_True_715() { logic_uScriptAct_SetBool_uScriptAct_SetBool_715.True(out logic_uScriptAct_SetBool_Target_715); local_weak_waist_System_Boolean = logic_uScriptAct_SetBool_Target_715; if (logic_uScriptAct_SetBool_uScriptAct_SetBool_715.Out) { {Relay_In_717();} } }
   /// <summary>
   /// Sets local_weak_waist false, then continues to the same transition 717.
   /// </summary>
   private void Relay_False_715() { logic_uScriptAct_SetBool_uScriptAct_SetBool_715.False(out logic_uScriptAct_SetBool_Target_715); local_weak_waist_System_Boolean = logic_uScriptAct_SetBool_Target_715; if (logic_uScriptAct_SetBool_uScriptAct_SetBool_715.Out) { {Relay_In_717();} } }
   /// <summary>
   /// Requests this route's configured transition, and the chain ends at this node.
   /// </summary>
   private void Relay_In_717() { logic_uScript_BossBaseStateTransition_bossBase_717 = local_BossBase_BossBase; logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_717.In(logic_uScript_BossBaseStateTransition_bossBase_717, logic_uScript_BossBaseStateTransition_name_717, logic_uScript_BossBaseStateTransition_hostOnly_717); }
   /// <summary>
   /// Compares the stored target name with this node's string B. Only Same is handled, so a
   /// non-matching name stops this branch without effect.
   /// </summary>
   private void Relay_In_721() { logic_uScriptCon_CompareString_A_721 = local_723_System_String; logic_uScriptCon_CompareString_uScriptCon_CompareString_721.In(logic_uScriptCon_CompareString_A_721, logic_uScriptCon_CompareString_B_721); if (logic_uScriptCon_CompareString_uScriptCon_CompareString_721.Same) { {Relay_In_725();} } }
   /// <summary>
   /// Second name test for the break event. A match continues at 744, apart from the 725 route.
   /// </summary>
   private void Relay_In_722() { logic_uScriptCon_CompareString_A_722 = local_723_System_String; logic_uScriptCon_CompareString_uScriptCon_CompareString_722.In(logic_uScriptCon_CompareString_A_722, logic_uScriptCon_CompareString_B_722); if (logic_uScriptCon_CompareString_uScriptCon_CompareString_722.Same) { {Relay_In_744();} } }
   /// <summary>
   /// Chooses the break reaction: style_land selects 732 or 731, and land_mode then selects one of
   /// four transitions (737, 740, 735 or 736).
   /// </summary>
   private void Relay_In_725() { logic_uScriptCon_CompareBool_Bool_725 = local_style_land_System_Boolean; logic_uScriptCon_CompareBool_uScriptCon_CompareBool_725.In(logic_uScriptCon_CompareBool_Bool_725); if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_725.True) { {Relay_In_732();} } if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_725.False) { {Relay_In_731();} } }
   /// <summary>
   /// For the style_land-false case, land_mode true goes to 735 and false goes to 736. Both of
   /// those continue to 759.
   /// </summary>
   private void Relay_In_731() { logic_uScriptCon_CompareBool_Bool_731 = local_land_mode_System_Boolean; logic_uScriptCon_CompareBool_uScriptCon_CompareBool_731.In(logic_uScriptCon_CompareBool_Bool_731); if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_731.True) { {Relay_In_735();} } if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_731.False) { {Relay_In_736();} } }
   /// <summary>
   /// For the style_land-true case, land_mode true goes to 737 and false goes to 740.
   /// </summary>
   private void Relay_In_732() { logic_uScriptCon_CompareBool_Bool_732 = local_land_mode_System_Boolean; logic_uScriptCon_CompareBool_uScriptCon_CompareBool_732.In(logic_uScriptCon_CompareBool_Bool_732); if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_732.True) { {Relay_In_737();} } if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_732.False) { {Relay_In_740();} } }
   /// <summary>
   /// Requests the transition for land_mode true, then continues at 759 once the node reports Out.
   /// </summary>
   private void Relay_In_735() { logic_uScript_BossBaseStateTransition_bossBase_735 = local_BossBase_BossBase; logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_735.In(logic_uScript_BossBaseStateTransition_bossBase_735, logic_uScript_BossBaseStateTransition_name_735, logic_uScript_BossBaseStateTransition_hostOnly_735); if (logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_735.Out) { {Relay_In_759();} } }
   /// <summary>
   /// Requests the transition for land_mode false and joins the same follow-up at 759, so only the
   /// transition chosen differs between 735 and 736.
   /// </summary>
   private void Relay_In_736() { logic_uScript_BossBaseStateTransition_bossBase_736 = local_BossBase_BossBase; logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_736.In(logic_uScript_BossBaseStateTransition_bossBase_736, logic_uScript_BossBaseStateTransition_name_736, logic_uScript_BossBaseStateTransition_hostOnly_736); if (logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_736.Out) { {Relay_In_759();} } }
}
