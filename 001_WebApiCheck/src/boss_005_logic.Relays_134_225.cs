/*
 * Runs part of a boss's behaviour as a graph of relay methods, each of which feeds one node and
 * then fires the next relays. A relay first copies the current shared locals (the boss reference,
 * animator state hash, target position, move speed, attack counters and the received signal
 * string) into that node's own input fields. It then calls the node and reads the node's output
 * flags to choose which relays run next, so control moves as a chain of nested calls.
 * Animator-state checks fall through on No to the next check, and signal-string compares work the
 * same way. Movement and delay nodes expose several entry points (In, Cancel or Stop, Driven) that
 * share one node instance, its input fields and its Driven flag. The shared fields `target`,
 * `local_atk1_cnt` and `local_atk2_cnt` are written here and read by later relays, so the order of
 * calls decides which value each node sees.
 */
using System;
using UnityEngine;

public partial class boss_005_logic : uScriptLogic {

    /// <summary>
    /// Updates the counter local_atk2_cnt through the subtract node and continues to Relay_In_133
    /// when the node reports Out. B comes from the node's own field and is not refreshed here; only
    /// A is taken from the counter.
    /// </summary>
    private void Relay_In_134() {
        logic_uScriptAct_SubtractInt_A_134 = local_atk2_cnt_System_Int32;
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_134.In(logic_uScriptAct_SubtractInt_A_134, logic_uScriptAct_SubtractInt_B_134, out logic_uScriptAct_SubtractInt_IntResult_134, out logic_uScriptAct_SubtractInt_FloatResult_134);
        // Writes the node's integer result back into the counter, so later relays and the log in
        // Relay_In_225 see the new value. The float result is kept in its field but not used here.
        local_atk2_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_134;
        bool test = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_134.Out;
        if ( test == true ) {
            Relay_In_133();
        }
     }
    
    /// <summary>
    /// Sends the signal configured in this node's fields, then chains to Relay_SendSignal_619 only
    /// if the node raises Out.
    /// </summary>
    private void Relay_SendSignal_137() {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_137.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_137, logic_uScriptAct_SendSignal_signalName_137);
        bool test = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_137.Out;
        if ( test == true ) {
            Relay_SendSignal_619();
        }
     }
    
    /// <summary>
    /// Sends its signal and ends the chain, because no output flag of this node is read.
    /// </summary>
    private void Relay_SendSignal_140() {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_140.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_140, logic_uScriptAct_SendSignal_signalName_140);
    }
    
    /// <summary>
    /// Stores local__atk_ID into the boss state under the name held in the node's name field, then
    /// continues to Relay_In_260 on Out. The value is copied at call time, so a later change to the
    /// ID needs another call to reach the boss state.
    /// </summary>
    private void Relay_In_141() {
        logic_uScript_BossBaseStateSetInt_bossBase_141 = local_myBoss_BossBase;
        logic_uScript_BossBaseStateSetInt_value_141 = local__atk_ID_System_Int32;
        logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_141.In(logic_uScript_BossBaseStateSetInt_bossBase_141, logic_uScript_BossBaseStateSetInt_name_141, logic_uScript_BossBaseStateSetInt_value_141, logic_uScript_BossBaseStateSetInt_hostOnly_141);
        bool test = logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_141.Out;
        if ( test == true ) {
            Relay_In_260();
        }
     }
    
    /// <summary>
    /// Compares local_atk3_cnt with the fixed B field. Greater than B sends the signal in
    /// Relay_SendSignal_140, and at most B stores the attack ID through Relay_In_141. For a fixed
    /// comparison exactly one of the two branches runs.
    /// </summary>
    private void Relay_In_144() {
        logic_uScriptCon_CompareInt_A_144 = local_atk3_cnt_System_Int32;
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_144.In(logic_uScriptCon_CompareInt_A_144, logic_uScriptCon_CompareInt_B_144);
        bool test = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_144.GreaterThan;
        // Both flags are read before either branch runs, so anything done inside
        // Relay_SendSignal_140 cannot change whether the second branch fires.
        bool test2 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_144.LessThanOrEqualTo;
        if ( test == true ) {
            Relay_SendSignal_140();
        }
        if ( test2 == true ) {
            Relay_In_141();
        }
     }
    
    /// <summary>
    /// Starts or continues the move toward `target` at local_moveSpeed, using the range and stop
    /// signals preset in the node's fields. When the node reports Finished on this call,
    /// Relay_In_164 fires at once.
    /// </summary>
    private void Relay_In_147() {
        logic_uScript_BossBaseMoveTo_bossBase0_147 = local_myBoss_BossBase;
        logic_uScript_BossBaseMoveTo_to0_147 = target;
        logic_uScript_BossBaseMoveTo_speed0_147 = local_moveSpeed_System_Single;
        logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_147.In(logic_uScript_BossBaseMoveTo_bossBase0_147, logic_uScript_BossBaseMoveTo_to0_147, logic_uScript_BossBaseMoveTo_range0_147, logic_uScript_BossBaseMoveTo_speed0_147, logic_uScript_BossBaseMoveTo_stopSignals_147);
        // Marks the move node as driven, so Relay_Driven_147 is entered with the flag set after
        // any In or Cancel call.
        logic_uScript_BossBaseMoveTo_Driven_147 = true;
        bool test = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_147.Finished;
        if ( test == true ) {
            Relay_In_164();
        }
     }
    
    /// <summary>
    /// Passes the same refreshed inputs to the node's Cancel entry. Like In, it fires Relay_In_164
    /// if the node reports Finished, so a cancel can end in the same trigger as a completed move.
    /// </summary>
    private void Relay_Cancel_147() {
        logic_uScript_BossBaseMoveTo_bossBase0_147 = local_myBoss_BossBase;
        logic_uScript_BossBaseMoveTo_to0_147 = target;
        logic_uScript_BossBaseMoveTo_speed0_147 = local_moveSpeed_System_Single;
        logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_147.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_147, logic_uScript_BossBaseMoveTo_to0_147, logic_uScript_BossBaseMoveTo_range0_147, logic_uScript_BossBaseMoveTo_speed0_147, logic_uScript_BossBaseMoveTo_stopSignals_147);
        logic_uScript_BossBaseMoveTo_Driven_147 = true;
        bool test = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_147.Finished;
        if ( test == true ) {
            Relay_In_164();
        }
     }
    
    /// <summary>
    /// Refreshes the boss, target and speed before polling the node, so a `target` changed since
    /// the last call is used on this step.
    /// </summary>
    private void Relay_Driven_147() {
        logic_uScript_BossBaseMoveTo_bossBase0_147 = local_myBoss_BossBase;
        logic_uScript_BossBaseMoveTo_to0_147 = target;
        logic_uScript_BossBaseMoveTo_speed0_147 = local_moveSpeed_System_Single;
        // The flag is overwritten by the node's own result. When Driven() returns false, Finished
        // is not read and Relay_In_164 cannot fire from this call.
        logic_uScript_BossBaseMoveTo_Driven_147 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_147.Driven();
        if (logic_uScript_BossBaseMoveTo_Driven_147 == true) {
            bool test = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_147.Finished;
            if ( test == true ) {
                Relay_In_164();
            }
        }
    }
    
    /// <summary>
    /// Starts a fixed delay whose length is read from local_atk3_loop_wait on every entry. When
    /// AfterDelay is raised, the trigger in Relay_In_156 fires.
    /// </summary>
    private void Relay_In_151() {
        logic_uScript_DelayFixed_Duration_151 = local_atk3_loop_wait_System_Single;
        logic_uScript_DelayFixed_uScript_DelayFixed_151.In(logic_uScript_DelayFixed_Duration_151, logic_uScript_DelayFixed_SingleFrame_151, logic_uScript_DelayFixed_StopSignal_151);
        logic_uScript_DelayFixed_DrivenDelay_151 = true;
        bool test = logic_uScript_DelayFixed_uScript_DelayFixed_151.AfterDelay;
        if ( test == true ) {
            Relay_In_156();
        }
     }
    
    /// <summary>
    /// Calls the delay's Stop entry with the same refreshed inputs. Only AfterDelay is checked, so
    /// this node has no separate Stopped branch, unlike node 196.
    /// </summary>
    private void Relay_Stop_151() {
        logic_uScript_DelayFixed_Duration_151 = local_atk3_loop_wait_System_Single;
        logic_uScript_DelayFixed_uScript_DelayFixed_151.Stop(logic_uScript_DelayFixed_Duration_151, logic_uScript_DelayFixed_SingleFrame_151, logic_uScript_DelayFixed_StopSignal_151);
        logic_uScript_DelayFixed_DrivenDelay_151 = true;
        bool test = logic_uScript_DelayFixed_uScript_DelayFixed_151.AfterDelay;
        if ( test == true ) {
            Relay_In_156();
        }
     }
    
    /// <summary>
    /// Refreshes the duration before polling, so a change to local_atk3_loop_wait between frames
    /// reaches the running delay.
    /// </summary>
    private void Relay_DrivenDelay_151() {
        logic_uScript_DelayFixed_Duration_151 = local_atk3_loop_wait_System_Single;
        logic_uScript_DelayFixed_DrivenDelay_151 = logic_uScript_DelayFixed_uScript_DelayFixed_151.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_151 == true) {
            bool test = logic_uScript_DelayFixed_uScript_DelayFixed_151.AfterDelay;
            if ( test == true ) {
                Relay_In_156();
            }
        }
    }
    
    /// <summary>
    /// Checks local_statehash against the state named in the node. A match starts the delay in
    /// Relay_In_151, and no match falls through to the next check in Relay_In_468.
    /// </summary>
    private void Relay_In_154() {
        logic_uScript_MecanimStateIs_hash_154 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_154.In(logic_uScript_MecanimStateIs_hash_154, logic_uScript_MecanimStateIs_name_154, logic_uScript_MecanimStateIs_hostOnly_154);
        bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_154.Yes;
        bool test2 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_154.No;
        if ( test == true ) {
            Relay_In_151();
        }
        if ( test2 == true ) {
            Relay_In_468();
        }
     }
    
    /// <summary>
    /// Sets the boss trigger named in the node's field and stops the chain here; no output is read.
    /// </summary>
    private void Relay_In_156() {
        logic_uScript_BossBaseStateSetTrigger_bossBase_156 = local_myBoss_BossBase;
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_156.In(logic_uScript_BossBaseStateSetTrigger_bossBase_156, logic_uScript_BossBaseStateSetTrigger_name_156, logic_uScript_BossBaseStateSetTrigger_hostOnly_156);
    }
    
    /// <summary>
    /// Starts a delay whose duration, single-frame option and stop signal all come from the node's
    /// preset fields, not from locals. When AfterDelay is raised, Relay_SendSignal_291 runs.
    /// </summary>
    private void Relay_In_158() {
        logic_uScript_DelayFixed_uScript_DelayFixed_158.In(logic_uScript_DelayFixed_Duration_158, logic_uScript_DelayFixed_SingleFrame_158, logic_uScript_DelayFixed_StopSignal_158);
        logic_uScript_DelayFixed_DrivenDelay_158 = true;
        bool test = logic_uScript_DelayFixed_uScript_DelayFixed_158.AfterDelay;
        if ( test == true ) {
            Relay_SendSignal_291();
        }
     }
    
    private void Relay_Stop_158() {
        logic_uScript_DelayFixed_uScript_DelayFixed_158.Stop(logic_uScript_DelayFixed_Duration_158, logic_uScript_DelayFixed_SingleFrame_158, logic_uScript_DelayFixed_StopSignal_158);
        logic_uScript_DelayFixed_DrivenDelay_158 = true;
        bool test = logic_uScript_DelayFixed_uScript_DelayFixed_158.AfterDelay;
        if ( test == true ) {
            Relay_SendSignal_291();
        }
     }
    
    /// <summary>
    /// No duration is copied before polling here, which differs from node 151, so this delay keeps
    /// whatever duration its field already holds.
    /// </summary>
    private void Relay_DrivenDelay_158() {
        logic_uScript_DelayFixed_DrivenDelay_158 = logic_uScript_DelayFixed_uScript_DelayFixed_158.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_158 == true) {
            bool test = logic_uScript_DelayFixed_uScript_DelayFixed_158.AfterDelay;
            if ( test == true ) {
                Relay_SendSignal_291();
            }
        }
    }
    
    /// <summary>
    /// Moves the boss back at local_moveSpeed and reaches Relay_In_89 when the node reports
    /// Finished. The In, Cancel and Driven entries all lead to that same next step.
    /// </summary>
    private void Relay_In_159() {
        logic_uScript_BossBaseMoveBack_bossBase0_159 = local_myBoss_BossBase;
        logic_uScript_BossBaseMoveBack_speed0_159 = local_moveSpeed_System_Single;
        // The time input is taken from the node's field as it stands; only the boss and speed are
        // refreshed from locals.
        logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_159.In(logic_uScript_BossBaseMoveBack_bossBase0_159, logic_uScript_BossBaseMoveBack_time0_159, logic_uScript_BossBaseMoveBack_speed0_159, logic_uScript_BossBaseMoveBack_stopSignals_159);
        logic_uScript_BossBaseMoveBack_Driven_159 = true;
        bool test = logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_159.Finished;
        if ( test == true ) {
            Relay_In_89();
        }
     }
    
    private void Relay_Cancel_159() {
        logic_uScript_BossBaseMoveBack_bossBase0_159 = local_myBoss_BossBase;
        logic_uScript_BossBaseMoveBack_speed0_159 = local_moveSpeed_System_Single;
        logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_159.Cancel(logic_uScript_BossBaseMoveBack_bossBase0_159, logic_uScript_BossBaseMoveBack_time0_159, logic_uScript_BossBaseMoveBack_speed0_159, logic_uScript_BossBaseMoveBack_stopSignals_159);
        logic_uScript_BossBaseMoveBack_Driven_159 = true;
        bool test = logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_159.Finished;
        if ( test == true ) {
            Relay_In_89();
        }
     }
    
    /// <summary>
    /// Polls the move-back node. When Driven() is false, Finished is not checked and the chain
    /// waits for a later poll.
    /// </summary>
    private void Relay_Driven_159() {
        logic_uScript_BossBaseMoveBack_bossBase0_159 = local_myBoss_BossBase;
        logic_uScript_BossBaseMoveBack_speed0_159 = local_moveSpeed_System_Single;
        logic_uScript_BossBaseMoveBack_Driven_159 = logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_159.Driven();
        if (logic_uScript_BossBaseMoveBack_Driven_159 == true) {
            bool test = logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_159.Finished;
            if ( test == true ) {
                Relay_In_89();
            }
        }
    }
    
    /// <summary>
    /// First link of a state-check chain. A match starts the move in Relay_In_147, and no match
    /// tries node 154, which in turn falls through to Relay_In_468.
    /// </summary>
    private void Relay_In_160() {
        logic_uScript_MecanimStateIs_hash_160 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_160.In(logic_uScript_MecanimStateIs_hash_160, logic_uScript_MecanimStateIs_name_160, logic_uScript_MecanimStateIs_hostOnly_160);
        bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_160.Yes;
        bool test2 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_160.No;
        if ( test == true ) {
            Relay_In_147();
        }
        if ( test2 == true ) {
            Relay_In_154();
        }
     }
    
    /// <summary>
    /// Shared end point of all three move-to entries. It only sets the trigger named in the node
    /// and fires nothing further.
    /// </summary>
    private void Relay_In_164() {
        logic_uScript_BossBaseStateSetTrigger_bossBase_164 = local_myBoss_BossBase;
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_164.In(logic_uScript_BossBaseStateSetTrigger_bossBase_164, logic_uScript_BossBaseStateSetTrigger_name_164, logic_uScript_BossBaseStateSetTrigger_hostOnly_164);
    }
    
    /// <summary>
    /// Part of a chain that starts at Relay_In_167 and runs 166, 211 and 210, then Relay_In_25.
    /// Each check tests the same local_statehash against a different named state, and the first
    /// match sends a signal.
    /// </summary>
    private void Relay_In_166() {
        logic_uScript_MecanimStateIs_hash_166 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_166.In(logic_uScript_MecanimStateIs_hash_166, logic_uScript_MecanimStateIs_name_166, logic_uScript_MecanimStateIs_hostOnly_166);
        bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_166.Yes;
        bool test2 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_166.No;
        if ( test == true ) {
            Relay_SendSignal_101();
        }
        if ( test2 == true ) {
            Relay_In_211();
        }
     }
    
    /// <summary>
    /// Head of that chain. Both 167 and 166 lead to Relay_SendSignal_101 on a match, so two
    /// different animator states give the same signal.
    /// </summary>
    private void Relay_In_167() {
        logic_uScript_MecanimStateIs_hash_167 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_167.In(logic_uScript_MecanimStateIs_hash_167, logic_uScript_MecanimStateIs_name_167, logic_uScript_MecanimStateIs_hostOnly_167);
        bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_167.Yes;
        bool test2 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_167.No;
        if ( test == true ) {
            Relay_SendSignal_101();
        }
        if ( test2 == true ) {
            Relay_In_166();
        }
     }
    
    /// <summary>
    /// Sets the trigger chosen for the Left result of the direction check in Relay_In_175.
    /// </summary>
    private void Relay_In_170() {
        logic_uScript_BossBaseStateSetTrigger_bossBase_170 = local_myBoss_BossBase;
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_170.In(logic_uScript_BossBaseStateSetTrigger_bossBase_170, logic_uScript_BossBaseStateSetTrigger_name_170, logic_uScript_BossBaseStateSetTrigger_hostOnly_170);
    }
    
    private void Relay_In_172() {
        logic_uScript_BossBaseStateSetTrigger_bossBase_172 = local_myBoss_BossBase;
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_172.In(logic_uScript_BossBaseStateSetTrigger_bossBase_172, logic_uScript_BossBaseStateSetTrigger_name_172, logic_uScript_BossBaseStateSetTrigger_hostOnly_172);
    }
    
    /// <summary>
    /// Lets the node decide from the boss and `target` whether the boss should turn left or right.
    /// Left fires the trigger in 170 and Right fires the one in 172.
    /// </summary>
    private void Relay_In_175() {
        logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_175 = local_myBoss_BossBase;
        logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_175 = target;
        logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_175.In(logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_175, logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_175);
        bool test = logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_175.Left;
        bool test2 = logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_175.Right;
        if ( test == true ) {
            Relay_In_170();
        }
        if ( test2 == true ) {
            Relay_In_172();
        }
     }
    
    /// <summary>
    /// Second step of the signal dispatch started in Relay_In_187. If local_signal matches B, the
    /// target is reset in Relay_In_179; otherwise dispatch goes on to Relay_In_41.
    /// </summary>
    private void Relay_In_178() {
        logic_uScriptCon_CompareString_A_178 = local_signal_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_178.In(logic_uScriptCon_CompareString_A_178, logic_uScriptCon_CompareString_B_178);
        bool test = logic_uScriptCon_CompareString_uScriptCon_CompareString_178.Same;
        bool test2 = logic_uScriptCon_CompareString_uScriptCon_CompareString_178.Different;
        if ( test == true ) {
            Relay_In_179();
        }
        if ( test2 == true ) {
            Relay_In_41();
        }
     }
    
    /// <summary>
    /// Loads the fixed vector held in the node's Value field into `target`, then picks a turn side
    /// from it.
    /// </summary>
    private void Relay_In_179() {
        logic_uScriptAct_SetVector3_uScriptAct_SetVector3_179.In(logic_uScriptAct_SetVector3_Value_179, out logic_uScriptAct_SetVector3_TargetVector3_179);
        // `target` must be assigned before Relay_In_175 runs, because that relay reads `target` as
        // the direction to turn toward.
        target = (UnityEngine.Vector3) logic_uScriptAct_SetVector3_TargetVector3_179;
        bool test = logic_uScriptAct_SetVector3_uScriptAct_SetVector3_179.Out;
        if ( test == true ) {
            Relay_In_175();
        }
     }
    
    /// <summary>
    /// Seeds the search with the current `target` and writes the node's result back into `target`,
    /// so a later move toward `target` uses the nearest point.
    /// </summary>
    private void Relay_In_180() {
        logic_uScript_BossBaseFindTargetNearest_bossBase_180 = local_myBoss_BossBase;
        logic_uScript_BossBaseFindTargetNearest_point_180 = target;
        // The point is passed by ref, so when nothing is found `target` keeps whatever value the
        // node leaves in it.
        logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_180.In(logic_uScript_BossBaseFindTargetNearest_bossBase_180, logic_uScript_BossBaseFindTargetNearest_hostOnly_180, ref logic_uScript_BossBaseFindTargetNearest_point_180);
        target = (UnityEngine.Vector3) logic_uScript_BossBaseFindTargetNearest_point_180;
        bool test = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_180.Found;
        bool test2 = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_180.NotFound;
        // The flag is inverted on purpose: Found stores false and NotFound stores true in
        // local_none_target, so true means no target was found.
        if ( test == true ) {
            Relay_False_186();
        }
        if ( test2 == true ) {
            Relay_True_185();
        }
     }
    
    /// <summary>
    /// Sets local_none_target to true; used here for the NotFound case of Relay_In_180.
    /// </summary>
    private void Relay_True_185() {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_185.True(out logic_uScriptAct_SetBool_Target_185);
        local_none_target_System_Boolean = (System.Boolean) logic_uScriptAct_SetBool_Target_185;
    }
    
    /// <summary>
    /// Writes false into the same local through node 185; no relay in this document calls it.
    /// </summary>
    private void Relay_False_185() {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_185.False(out logic_uScriptAct_SetBool_Target_185);
        local_none_target_System_Boolean = (System.Boolean) logic_uScriptAct_SetBool_Target_185;
    }
    
    /// <summary>
    /// Writes true through node 186; no relay in this document calls it.
    /// </summary>
    private void Relay_True_186() {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_186.True(out logic_uScriptAct_SetBool_Target_186);
        local_none_target_System_Boolean = (System.Boolean) logic_uScriptAct_SetBool_Target_186;
    }
    
    /// <summary>
    /// Sets local_none_target to false; used here for the Found case of Relay_In_180.
    /// </summary>
    private void Relay_False_186() {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_186.False(out logic_uScriptAct_SetBool_Target_186);
        local_none_target_System_Boolean = (System.Boolean) logic_uScriptAct_SetBool_Target_186;
    }
    
    /// <summary>
    /// Entry of the signal dispatch. A match with B looks for the nearest target, and any other
    /// signal is passed on to Relay_In_178 and then Relay_In_41.
    /// </summary>
    private void Relay_In_187() {
        logic_uScriptCon_CompareString_A_187 = local_signal_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_187.In(logic_uScriptCon_CompareString_A_187, logic_uScriptCon_CompareString_B_187);
        bool test = logic_uScriptCon_CompareString_uScriptCon_CompareString_187.Same;
        bool test2 = logic_uScriptCon_CompareString_uScriptCon_CompareString_187.Different;
        if ( test == true ) {
            Relay_In_180();
        }
        if ( test2 == true ) {
            Relay_In_178();
        }
     }
    
    /// <summary>
    /// Start of a state chain that runs 188, 193, 190 and 214, then Relay_In_18. Matches at 188 or
    /// 193 send signal 189, a match at 190 sends 191, and a match at 214 sends 213.
    /// </summary>
    private void Relay_In_188() {
        logic_uScript_MecanimStateIs_hash_188 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_188.In(logic_uScript_MecanimStateIs_hash_188, logic_uScript_MecanimStateIs_name_188, logic_uScript_MecanimStateIs_hostOnly_188);
        bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_188.Yes;
        bool test2 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_188.No;
        if ( test == true ) {
            Relay_SendSignal_189();
        }
        if ( test2 == true ) {
            Relay_In_193();
        }
     }
    
    /// <summary>
    /// Sends the signal configured for node 189 and ends the chain.
    /// </summary>
    private void Relay_SendSignal_189() {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_189.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_189, logic_uScriptAct_SendSignal_signalName_189);
    }
    
    /// <summary>
    /// Third check in the chain. A match sends signal 191; no match moves on to Relay_In_214.
    /// </summary>
    private void Relay_In_190() {
        logic_uScript_MecanimStateIs_hash_190 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_190.In(logic_uScript_MecanimStateIs_hash_190, logic_uScript_MecanimStateIs_name_190, logic_uScript_MecanimStateIs_hostOnly_190);
        bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_190.Yes;
        bool test2 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_190.No;
        if ( test == true ) {
            Relay_SendSignal_191();
        }
        if ( test2 == true ) {
            Relay_In_214();
        }
     }
    
    /// <summary>
    /// Sends the signal configured for node 191 and ends the chain.
    /// </summary>
    private void Relay_SendSignal_191() {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_191.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_191, logic_uScriptAct_SendSignal_signalName_191);
    }
    
    /// <summary>
    /// Second check in the chain. It shares its Yes target with Relay_In_188, so either state sends
    /// the same signal.
    /// </summary>
    private void Relay_In_193() {
        logic_uScript_MecanimStateIs_hash_193 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_193.In(logic_uScript_MecanimStateIs_hash_193, logic_uScript_MecanimStateIs_name_193, logic_uScript_MecanimStateIs_hostOnly_193);
        bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_193.Yes;
        bool test2 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_193.No;
        if ( test == true ) {
            Relay_SendSignal_189();
        }
        if ( test2 == true ) {
            Relay_In_190();
        }
     }
    
    /// <summary>
    /// A match on the named state goes to Relay_In_519, and no match goes to Relay_In_472.
    /// </summary>
    private void Relay_In_195() {
        logic_uScript_MecanimStateIs_hash_195 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_195.In(logic_uScript_MecanimStateIs_hash_195, logic_uScript_MecanimStateIs_name_195, logic_uScript_MecanimStateIs_hostOnly_195);
        bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_195.Yes;
        bool test2 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_195.No;
        if ( test == true ) {
            Relay_In_519();
        }
        if ( test2 == true ) {
            Relay_In_472();
        }
     }
    
    /// <summary>
    /// Starts a delay lasting local_atk1_loop_wait. A normal finish goes through the trigger in
    /// Relay_In_200, and a stop skips the trigger; both paths end by calling Relay_In_528 and then
    /// Relay_In_529.
    /// </summary>
    private void Relay_In_196() {
        logic_uScript_DelayFixed_Duration_196 = local_atk1_loop_wait_System_Single;
        logic_uScript_DelayFixed_uScript_DelayFixed_196.In(logic_uScript_DelayFixed_Duration_196, logic_uScript_DelayFixed_SingleFrame_196, logic_uScript_DelayFixed_StopSignal_196);
        logic_uScript_DelayFixed_DrivenDelay_196 = true;
        bool test = logic_uScript_DelayFixed_uScript_DelayFixed_196.AfterDelay;
        // Stopped is read before any branch runs, so on this entry both flags reflect the node
        // state right after In.
        bool test2 = logic_uScript_DelayFixed_uScript_DelayFixed_196.Stopped;
        if ( test == true ) {
            Relay_In_200();
        }
        if ( test2 == true ) {
            Relay_In_528();
            Relay_In_529();
        }
     }
    
    /// <summary>
    /// Calls the node's Stop entry and then handles its flags exactly like In, so a stop that
    /// raises Stopped still runs 528 and 529.
    /// </summary>
    private void Relay_Stop_196() {
        logic_uScript_DelayFixed_Duration_196 = local_atk1_loop_wait_System_Single;
        logic_uScript_DelayFixed_uScript_DelayFixed_196.Stop(logic_uScript_DelayFixed_Duration_196, logic_uScript_DelayFixed_SingleFrame_196, logic_uScript_DelayFixed_StopSignal_196);
        logic_uScript_DelayFixed_DrivenDelay_196 = true;
        bool test = logic_uScript_DelayFixed_uScript_DelayFixed_196.AfterDelay;
        bool test2 = logic_uScript_DelayFixed_uScript_DelayFixed_196.Stopped;
        if ( test == true ) {
            Relay_In_200();
        }
        if ( test2 == true ) {
            Relay_In_528();
            Relay_In_529();
        }
     }
    
    /// <summary>
    /// Refreshes the duration from local_atk1_loop_wait and polls the delay. Both outputs are
    /// checked only when Driven() reports true.
    /// </summary>
    private void Relay_DrivenDelay_196() {
        logic_uScript_DelayFixed_Duration_196 = local_atk1_loop_wait_System_Single;
        logic_uScript_DelayFixed_DrivenDelay_196 = logic_uScript_DelayFixed_uScript_DelayFixed_196.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_196 == true) {
            bool test = logic_uScript_DelayFixed_uScript_DelayFixed_196.AfterDelay;
            if ( test == true ) {
                Relay_In_200();
            }
            // Here Stopped is read after Relay_In_200 has run, unlike the In and Stop entries. If
            // both flags were raised, 528 and 529 would run twice, once through 200 and once here.
            test = logic_uScript_DelayFixed_uScript_DelayFixed_196.Stopped;
            if ( test == true ) {
                Relay_In_528();
                Relay_In_529();
            }
        }
    }
    
    /// <summary>
    /// Sets the trigger named in the node. On Out it runs Relay_In_528 and then Relay_In_529, in
    /// that order, as the Stopped path of node 196 does.
    /// </summary>
    private void Relay_In_200() {
        logic_uScript_BossBaseStateSetTrigger_bossBase_200 = local_myBoss_BossBase;
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_200.In(logic_uScript_BossBaseStateSetTrigger_bossBase_200, logic_uScript_BossBaseStateSetTrigger_name_200, logic_uScript_BossBaseStateSetTrigger_hostOnly_200);
        bool test = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_200.Out;
        if ( test == true ) {
            Relay_In_528();
            Relay_In_529();
        }
     }
    
    /// <summary>
    /// A match on the named state sends signal 447, and no match falls through to Relay_In_86.
    /// </summary>
    private void Relay_In_204() {
        logic_uScript_MecanimStateIs_hash_204 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_204.In(logic_uScript_MecanimStateIs_hash_204, logic_uScript_MecanimStateIs_name_204, logic_uScript_MecanimStateIs_hostOnly_204);
        bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_204.Yes;
        bool test2 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_204.No;
        if ( test == true ) {
            Relay_SendSignal_447();
        }
        if ( test2 == true ) {
            Relay_In_86();
        }
     }
    
    /// <summary>
    /// Last check of the chain that starts at Relay_In_167. A match sends signal 244, and no match
    /// leaves the chain for Relay_In_25.
    /// </summary>
    private void Relay_In_210() {
        logic_uScript_MecanimStateIs_hash_210 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_210.In(logic_uScript_MecanimStateIs_hash_210, logic_uScript_MecanimStateIs_name_210, logic_uScript_MecanimStateIs_hostOnly_210);
        bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_210.Yes;
        bool test2 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_210.No;
        if ( test == true ) {
            Relay_SendSignal_244();
        }
        if ( test2 == true ) {
            Relay_In_25();
        }
     }
    
    /// <summary>
    /// A match sends signal 244, the same signal as a match at node 210, and no match tries node
    /// 210.
    /// </summary>
    private void Relay_In_211() {
        logic_uScript_MecanimStateIs_hash_211 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_211.In(logic_uScript_MecanimStateIs_hash_211, logic_uScript_MecanimStateIs_name_211, logic_uScript_MecanimStateIs_hostOnly_211);
        bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_211.Yes;
        bool test2 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_211.No;
        if ( test == true ) {
            Relay_SendSignal_244();
        }
        if ( test2 == true ) {
            Relay_In_210();
        }
     }
    
    /// <summary>
    /// Sends the signal configured for node 213 and ends the chain.
    /// </summary>
    private void Relay_SendSignal_213() {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_213.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_213, logic_uScriptAct_SendSignal_signalName_213);
    }
    
    /// <summary>
    /// Last check of the chain that starts at Relay_In_188. A match sends signal 213, and no match
    /// goes on to Relay_In_18.
    /// </summary>
    private void Relay_In_214() {
        logic_uScript_MecanimStateIs_hash_214 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_214.In(logic_uScript_MecanimStateIs_hash_214, logic_uScript_MecanimStateIs_name_214, logic_uScript_MecanimStateIs_hostOnly_214);
        bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_214.Yes;
        bool test2 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_214.No;
        if ( test == true ) {
            Relay_SendSignal_213();
        }
        if ( test2 == true ) {
            Relay_In_18();
        }
     }
    
    /// <summary>
    /// Sets the trigger chosen for the Right result of Relay_In_223.
    /// </summary>
    private void Relay_In_215() {
        logic_uScript_BossBaseStateSetTrigger_bossBase_215 = local_myBoss_BossBase;
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_215.In(logic_uScript_BossBaseStateSetTrigger_bossBase_215, logic_uScript_BossBaseStateSetTrigger_name_215, logic_uScript_BossBaseStateSetTrigger_hostOnly_215);
    }
    
    /// <summary>
    /// Sets the trigger chosen for the Left result of Relay_In_223.
    /// </summary>
    private void Relay_In_217() {
        logic_uScript_BossBaseStateSetTrigger_bossBase_217 = local_myBoss_BossBase;
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_217.In(logic_uScript_BossBaseStateSetTrigger_bossBase_217, logic_uScript_BossBaseStateSetTrigger_name_217, logic_uScript_BossBaseStateSetTrigger_hostOnly_217);
    }
    
    /// <summary>
    /// Compares local_signal with B. A match picks a turn side in Relay_In_223, and any other
    /// signal goes on to Relay_In_99.
    /// </summary>
    private void Relay_In_222() {
        logic_uScriptCon_CompareString_A_222 = local_signal_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_222.In(logic_uScriptCon_CompareString_A_222, logic_uScriptCon_CompareString_B_222);
        bool test = logic_uScriptCon_CompareString_uScriptCon_CompareString_222.Same;
        bool test2 = logic_uScriptCon_CompareString_uScriptCon_CompareString_222.Different;
        if ( test == true ) {
            Relay_In_223();
        }
        if ( test2 == true ) {
            Relay_In_99();
        }
     }
    
    /// <summary>
    /// Picks a turn side from the boss and the fixed targetDegree field, not from `target`. Left
    /// maps to trigger 217 and Right to 215.
    /// </summary>
    private void Relay_In_223() {
        logic_uScript_BossBaseSwitchRotationSide_bossBase_223 = local_myBoss_BossBase;
        logic_uScript_BossBaseSwitchRotationSide_uScript_BossBaseSwitchRotationSide_223.In(logic_uScript_BossBaseSwitchRotationSide_bossBase_223, logic_uScript_BossBaseSwitchRotationSide_targetDegree_223);
        bool test = logic_uScript_BossBaseSwitchRotationSide_uScript_BossBaseSwitchRotationSide_223.Left;
        bool test2 = logic_uScript_BossBaseSwitchRotationSide_uScript_BossBaseSwitchRotationSide_223.Right;
        if ( test == true ) {
            Relay_In_217();
        }
        if ( test2 == true ) {
            Relay_In_215();
        }
     }
    
    /// <summary>
    /// Logs local_atk1_cnt between the node's prefix and postfix, then chains to the log of
    /// local_atk2_cnt in Relay_In_225.
    /// </summary>
    private void Relay_In_224() {
        int index = 0;
        // Grows an empty target array to one slot so that slot 0 can be written. Array.Resize
        // keeps existing entries, so a longer array keeps its later items and they are passed to
        // the log too.
        if ( logic_uScriptAct_Log_Target_224.Length <= index) {
            System.Array.Resize(ref logic_uScriptAct_Log_Target_224, index + 1);
        }
        // The counter is boxed into slot 0, and only that slot is refreshed on each call.
        logic_uScriptAct_Log_Target_224[index++] = (System.Object) (local_atk1_cnt_System_Int32);
        logic_uScriptAct_Log_uScriptAct_Log_224.In(logic_uScriptAct_Log_Prefix_224, logic_uScriptAct_Log_Target_224, logic_uScriptAct_Log_Postfix_224);
        bool test = logic_uScriptAct_Log_uScriptAct_Log_224.Out;
        if ( test == true ) {
            Relay_In_225();
        }
     }
    
    /// <summary>
    /// Logs local_atk2_cnt in the same way, after the subtract node in Relay_In_134 has written it,
    /// then continues to Relay_In_226.
    /// </summary>
    private void Relay_In_225() {
        int index = 0;
        if ( logic_uScriptAct_Log_Target_225.Length <= index) {
            System.Array.Resize(ref logic_uScriptAct_Log_Target_225, index + 1);
        }
        // Slot 0 is overwritten with the current counter value; any other slots keep whatever they
        // held before.
        logic_uScriptAct_Log_Target_225[index++] = (System.Object) (local_atk2_cnt_System_Int32);
        logic_uScriptAct_Log_uScriptAct_Log_225.In(logic_uScriptAct_Log_Prefix_225, logic_uScriptAct_Log_Target_225, logic_uScriptAct_Log_Postfix_225);
        bool test = logic_uScriptAct_Log_uScriptAct_Log_225.Out;
        if ( test == true ) {
            Relay_In_226();
        }
     }
}
