/*
 * Drives three BossBase references (leftBoss, rightBoss, bodyBoss) through relay methods. Each
 * relay copies fields into a node's inputs, calls one entry on that node (In, Cancel, Stop, True
 * or False), then directly calls the next relay for each output flag that came back raised.
 * Control therefore moves as nested calls, and one branch runs to its end before the next flag of
 * the same node is tested. Relays share state through local_ fields: local_Rhand_live and
 * local_Lhand_live choose which boss a later step reaches, delay timers write local_down_state for
 * the down-state test to read, and the hand_reborn flags pick a path. Delay and rotation nodes set
 * a Driven flag when entered, and their Relay_Driven methods continue the chain only when the node
 * reports the right output.
 */
using System;
using UnityEngine;
[FriendlyNameAttribute("Untitled", "")]
[NodePath("Graphs")]
public partial class boss_008_body_logic : uScriptLogic {
    /// <summary>
    /// Spawns an effect on leftBoss at local_Lhand_return_pos. The name input is the node's own
    /// field and is not set here. The chain continues to 589 only when the node raises Out.
    /// </summary>
    private void Relay_In_595() {
        // Pass-Thru
        logic_uScript_BossBaseCreateEffect_bossBase_595 = this.leftBoss;
        // Pass-Thru
        logic_uScript_BossBaseCreateEffect_position_595 = this.local_Lhand_return_pos_UnityEngine_Vector3;
        // uScript_BossBaseCreateEffect:In(bossBase:BossBase, name:System.String, position:UnityEngine.Vector3)
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_595.In(logic_uScript_BossBaseCreateEffect_bossBase_595, logic_uScript_BossBaseCreateEffect_name_595, logic_uScript_BossBaseCreateEffect_position_595, out logic_uScript_BossBaseCreateEffect_effectBody_595);
        // Out is read after In returns, so the decision reflects the call just made. A false Out
        // ends this branch with no further relay.
        bool test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_595.Out;
        if (test_0 == true) {
            this.Relay_In_589();
        }
    }
    
    /// <summary>
    /// Sets local_Rhand_live from the node's Value field. That field is later compared by 611, 614,
    /// 618, 627, 630, 646 and 671, so running this relay changes which branch those comparisons
    /// take.
    /// </summary>
    private void Relay_In_596() {
        // Set Value of Float
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_596.In(logic_uScriptAct_SetFloat_Value_596, out logic_uScriptAct_SetFloat_Target_596);
        // The copy happens before Out is tested, so local_Rhand_live is updated even if the chain
        // stops here.
        this.local_Rhand_live_System_Single = logic_uScriptAct_SetFloat_Target_596;
        bool test_0 = logic_uScriptAct_SetFloat_uScriptAct_SetFloat_596.Out;
        if (test_0 == true) {
            this.Relay_In_601();
        }
    }
    
    /// <summary>
    /// First step of a fixed rightBoss sequence. It sets visibility, then 596 writes
    /// local_Rhand_live, 601 transitions rightBoss's state and 679 resurrects it. Each step runs
    /// only if the previous node raised Out.
    /// </summary>
    private void Relay_In_597() {
        // Pass-Thru
        logic_uScript_BossBaseSetVisible_bossBase_597 = this.rightBoss;
        // uScript_BossBaseSetVisible:In(bossBase:BossBase, visible:System.Boolean)
        logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_597.In(logic_uScript_BossBaseSetVisible_bossBase_597, logic_uScript_BossBaseSetVisible_visible_597);
        bool test_0 = logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_597.Out;
        if (test_0 == true) {
            this.Relay_In_596();
        }
    }
    
    /// <summary>
    /// Transitions rightBoss with the node's stored name and hostOnly values. Because 596 runs
    /// first in the 597 chain, local_Rhand_live is already updated when this step is reached from
    /// there.
    /// </summary>
    private void Relay_In_601() {
        // Pass-Thru
        logic_uScript_BossBaseStateTransition_bossBase_601 = this.rightBoss;
        // uScript_BossBaseStateTransition:In(bossBase:BossBase, name:System.String, hostOnly:System.Boolean)
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_601.In(logic_uScript_BossBaseStateTransition_bossBase_601, logic_uScript_BossBaseStateTransition_name_601, logic_uScript_BossBaseStateTransition_hostOnly_601);
        bool test_0 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_601.Out;
        if (test_0 == true) {
            this.Relay_In_679();
        }
    }
    
    /// <summary>
    /// Branches on local__atk_ID against the node's B value. Equal fires a bodyBoss trigger in 605,
    /// and not equal hands off to 391. For example, with atk_ID 3 and B 3 only 605 runs, and with
    /// atk_ID 4 only 391 runs. Only A is refreshed from a field on each call; B keeps whatever the
    /// node field holds.
    /// </summary>
    private void Relay_In_603() {
        // Pass-Thru
        logic_uScriptCon_CompareInt_A_603 = this.local__atk_ID_System_Int32;
        // Compare Integer(A:System.Int32, B:System.Int32)
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_603.In(logic_uScriptCon_CompareInt_A_603, logic_uScriptCon_CompareInt_B_603);
        // Both output flags are copied into locals before either branch runs. The decision is
        // therefore fixed by this comparison even if the branch that runs first changes
        // local__atk_ID.
        bool test_0 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_603.EqualTo;
        bool test_1 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_603.NotEqualTo;
        if (test_0 == true) {
            this.Relay_In_605();
        }
        if (test_1 == true) {
            this.Relay_In_391();
        }
    }
    
    /// <summary>
    /// End of a chain: the trigger on bodyBoss is fired and no output is followed.
    /// </summary>
    private void Relay_In_605() {
        // Pass-Thru
        logic_uScript_BossBaseStateSetTrigger_bossBase_605 = this.bodyBoss;
        // uScript_BossBaseStateSetTrigger:In(bossBase:BossBase, name:System.String, hostOnly:System.Boolean)
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_605.In(logic_uScript_BossBaseStateSetTrigger_bossBase_605, logic_uScript_BossBaseStateSetTrigger_name_605, logic_uScript_BossBaseStateSetTrigger_hostOnly_605);
    }
    
    /// <summary>
    /// Reads the posture of the GameObject held in the node's own input field. Only the rotation
    /// output, a single float, is copied to local_553, and the chain then continues to 549 on Out.
    /// </summary>
    private void Relay_In_607() {
        // uScript_BossBaseGetNodePosture:In(node:UnityEngine.GameObject)
        logic_uScript_BossBaseGetNodePosture_uScript_BossBaseGetNodePosture_607.In(logic_uScript_BossBaseGetNodePosture_node_607, out logic_uScript_BossBaseGetNodePosture_position_607, out logic_uScript_BossBaseGetNodePosture_rotation_607);
        // local_553 is assigned whether or not Out is raised, so it holds the rotation from the
        // most recent call.
        this.local_553_System_Single = logic_uScript_BossBaseGetNodePosture_rotation_607;
        bool test_0 = logic_uScript_BossBaseGetNodePosture_uScript_BossBaseGetNodePosture_607.Out;
        if (test_0 == true) {
            this.Relay_In_549();
        }
    }
    
    /// <summary>
    /// Calls MoveNextWeak on bodyBoss with the node's targetName, then starts the 664 delay. On
    /// AfterDelay that delay writes false into local_down_state through 663.
    /// </summary>
    private void Relay_In_608() {
        // Pass-Thru
        logic_uScript_BossBaseMoveNextWeak_bossBase_608 = this.bodyBoss;
        // uScript_BossBaseMoveNextWeak:In(bossBase:BossBase, targetName:System.String)
        logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_608.In(logic_uScript_BossBaseMoveNextWeak_bossBase_608, logic_uScript_BossBaseMoveNextWeak_targetName_608);
        bool test_0 = logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_608.Out;
        if (test_0 == true) {
            this.Relay_In_664();
        }
    }
    
    /// <summary>
    /// Right-first check. If local_Rhand_live equals B, the chain goes to 331. Only when it differs
    /// does 612 test local_Lhand_live, which leads to 334 on a match. Example: with Rhand_live 0
    /// and B 0, only 331 runs and the left value is never examined.
    /// </summary>
    private void Relay_In_611() {
        // Pass-Thru
        logic_uScriptCon_CompareFloat_A_611 = this.local_Rhand_live_System_Single;
        // Compare Floats(A:System.Single, B:System.Single)
        logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_611.In(logic_uScriptCon_CompareFloat_A_611, logic_uScriptCon_CompareFloat_B_611);
        bool test_0 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_611.EqualTo;
        bool test_1 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_611.NotEqualTo;
        if (test_0 == true) {
            this.Relay_In_331();
        }
        if (test_1 == true) {
            this.Relay_In_612();
        }
    }
    
    /// <summary>
    /// Left half of the 611 check. It has no NotEqualTo branch, so a mismatch here ends the chain
    /// with nothing else run.
    /// </summary>
    private void Relay_In_612() {
        // Pass-Thru
        logic_uScriptCon_CompareFloat_A_612 = this.local_Lhand_live_System_Single;
        // Compare Floats(A:System.Single, B:System.Single)
        logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_612.In(logic_uScriptCon_CompareFloat_A_612, logic_uScriptCon_CompareFloat_B_612);
        bool test_0 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_612.EqualTo;
        if (test_0 == true) {
            this.Relay_In_334();
        }
    }
    
    /// <summary>
    /// Same right-then-left pattern as 611/612, but with its own B values. An equal right value
    /// goes to 328; otherwise 616 tests the left value and goes to 333 on a match.
    /// </summary>
    private void Relay_In_614() {
        // Pass-Thru
        logic_uScriptCon_CompareFloat_A_614 = this.local_Rhand_live_System_Single;
        // Compare Floats(A:System.Single, B:System.Single)
        logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_614.In(logic_uScriptCon_CompareFloat_A_614, logic_uScriptCon_CompareFloat_B_614);
        bool test_0 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_614.EqualTo;
        bool test_1 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_614.NotEqualTo;
        if (test_0 == true) {
            this.Relay_In_328();
        }
        if (test_1 == true) {
            this.Relay_In_616();
        }
    }
    
    /// <summary>
    /// Left half of the 614 check. A mismatch ends the chain.
    /// </summary>
    private void Relay_In_616() {
        // Pass-Thru
        logic_uScriptCon_CompareFloat_A_616 = this.local_Lhand_live_System_Single;
        // Compare Floats(A:System.Single, B:System.Single)
        logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_616.In(logic_uScriptCon_CompareFloat_A_616, logic_uScriptCon_CompareFloat_B_616);
        bool test_0 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_616.EqualTo;
        if (test_0 == true) {
            this.Relay_In_333();
        }
    }
    
    /// <summary>
    /// Third right-then-left pair. A right match goes to 359; otherwise 619 checks the left value
    /// and goes to 358 on a match.
    /// </summary>
    private void Relay_In_618() {
        // Pass-Thru
        logic_uScriptCon_CompareFloat_A_618 = this.local_Rhand_live_System_Single;
        // Compare Floats(A:System.Single, B:System.Single)
        logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_618.In(logic_uScriptCon_CompareFloat_A_618, logic_uScriptCon_CompareFloat_B_618);
        bool test_0 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_618.EqualTo;
        bool test_1 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_618.NotEqualTo;
        if (test_0 == true) {
            this.Relay_In_359();
        }
        if (test_1 == true) {
            this.Relay_In_619();
        }
    }
    
    /// <summary>
    /// Left half of the 618 check, reached only when the right value differed.
    /// </summary>
    private void Relay_In_619() {
        // Pass-Thru
        logic_uScriptCon_CompareFloat_A_619 = this.local_Lhand_live_System_Single;
        // Compare Floats(A:System.Single, B:System.Single)
        logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_619.In(logic_uScriptCon_CompareFloat_A_619, logic_uScriptCon_CompareFloat_B_619);
        bool test_0 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_619.EqualTo;
        if (test_0 == true) {
            this.Relay_In_358();
        }
    }
    
    /// <summary>
    /// Transitions leftBoss, then 627 checks local_Rhand_live and goes to 188 on a match. No
    /// left-value test follows in this chain.
    /// </summary>
    private void Relay_In_623() {
        // Pass-Thru
        logic_uScript_BossBaseStateTransition_bossBase_623 = this.leftBoss;
        // uScript_BossBaseStateTransition:In(bossBase:BossBase, name:System.String, hostOnly:System.Boolean)
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_623.In(logic_uScript_BossBaseStateTransition_bossBase_623, logic_uScript_BossBaseStateTransition_name_623, logic_uScript_BossBaseStateTransition_hostOnly_623);
        bool test_0 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_623.Out;
        if (test_0 == true) {
            this.Relay_In_627();
        }
    }
    
    /// <summary>
    /// Single left-value check with no mismatch path. A match continues to 183.
    /// </summary>
    private void Relay_In_625() {
        // Pass-Thru
        logic_uScriptCon_CompareFloat_A_625 = this.local_Lhand_live_System_Single;
        // Compare Floats(A:System.Single, B:System.Single)
        logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_625.In(logic_uScriptCon_CompareFloat_A_625, logic_uScriptCon_CompareFloat_B_625);
        bool test_0 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_625.EqualTo;
        if (test_0 == true) {
            this.Relay_In_183();
        }
    }
    
    /// <summary>
    /// Right-value check reached after the leftBoss transition in 623. On a mismatch the chain
    /// simply stops.
    /// </summary>
    private void Relay_In_627() {
        // Pass-Thru
        logic_uScriptCon_CompareFloat_A_627 = this.local_Rhand_live_System_Single;
        // Compare Floats(A:System.Single, B:System.Single)
        logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_627.In(logic_uScriptCon_CompareFloat_A_627, logic_uScriptCon_CompareFloat_B_627);
        bool test_0 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_627.EqualTo;
        if (test_0 == true) {
            this.Relay_In_188();
        }
    }
    
    /// <summary>
    /// Fourth right-then-left pair. A right match goes to 382; otherwise 631 checks the left value
    /// and goes to 383 on a match.
    /// </summary>
    private void Relay_In_630() {
        // Pass-Thru
        logic_uScriptCon_CompareFloat_A_630 = this.local_Rhand_live_System_Single;
        // Compare Floats(A:System.Single, B:System.Single)
        logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_630.In(logic_uScriptCon_CompareFloat_A_630, logic_uScriptCon_CompareFloat_B_630);
        bool test_0 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_630.EqualTo;
        bool test_1 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_630.NotEqualTo;
        if (test_0 == true) {
            this.Relay_In_382();
        }
        if (test_1 == true) {
            this.Relay_In_631();
        }
    }
    
    /// <summary>
    /// Left half of the 630 check. A mismatch ends the chain.
    /// </summary>
    private void Relay_In_631() {
        // Pass-Thru
        logic_uScriptCon_CompareFloat_A_631 = this.local_Lhand_live_System_Single;
        // Compare Floats(A:System.Single, B:System.Single)
        logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_631.In(logic_uScriptCon_CompareFloat_A_631, logic_uScriptCon_CompareFloat_B_631);
        bool test_0 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_631.EqualTo;
        if (test_0 == true) {
            this.Relay_In_383();
        }
    }
    
    /// <summary>
    /// Compares local_signal with the node's B string. Same starts the leftBoss rotation in 641,
    /// and Different goes to 319. Only A is refreshed from a field here.
    /// </summary>
    private void Relay_In_632() {
        // Pass-Thru
        logic_uScriptCon_CompareString_A_632 = this.local_signal_System_String;
        // ans = StrA.Equals(StrB)(A:System.String, B:System.String)
        logic_uScriptCon_CompareString_uScriptCon_CompareString_632.In(logic_uScriptCon_CompareString_A_632, logic_uScriptCon_CompareString_B_632);
        bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_632.Same;
        bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_632.Different;
        if (test_0 == true) {
            this.Relay_In_641();
        }
        if (test_1 == true) {
            this.Relay_In_319();
        }
    }
    
    /// <summary>
    /// Terminal trigger on rightBoss. It is reached from 646 only when local_Rhand_live matches.
    /// </summary>
    private void Relay_In_639() {
        // Pass-Thru
        logic_uScript_BossBaseStateSetTrigger_bossBase_639 = this.rightBoss;
        // uScript_BossBaseStateSetTrigger:In(bossBase:BossBase, name:System.String, hostOnly:System.Boolean)
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_639.In(logic_uScript_BossBaseStateSetTrigger_bossBase_639, logic_uScript_BossBaseStateSetTrigger_name_639, logic_uScript_BossBaseStateSetTrigger_hostOnly_639);
    }
    
    /// <summary>
    /// Fires a trigger on leftBoss once its rotation has finished. Out then chains to a bodyBoss
    /// trigger (644) and the right-value check (646), so the triggers fire in the order left, body,
    /// then right when every condition holds.
    /// </summary>
    private void Relay_In_640() {
        // Pass-Thru
        logic_uScript_BossBaseStateSetTrigger_bossBase_640 = this.leftBoss;
        // uScript_BossBaseStateSetTrigger:In(bossBase:BossBase, name:System.String, hostOnly:System.Boolean)
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_640.In(logic_uScript_BossBaseStateSetTrigger_bossBase_640, logic_uScript_BossBaseStateSetTrigger_name_640, logic_uScript_BossBaseStateSetTrigger_hostOnly_640);
        bool test_0 = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_640.Out;
        if (test_0 == true) {
            this.Relay_In_644();
        }
    }
    
    /// <summary>
    /// Starts rotating leftBoss toward target at local_hand_rotSpeed. All three inputs are
    /// refreshed from fields first. permissible0, linear0 and stopSignals keep the node's own field
    /// values.
    /// </summary>
    private void Relay_In_641() {
        // Pass-Thru
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_641 = this.leftBoss;
        // Pass-Thru
        logic_uScript_BossBaseRotateByDirectionTo_to0_641 = target;
        // Pass-Thru
        logic_uScript_BossBaseRotateByDirectionTo_speed0_641 = local_hand_rotSpeed_System_Single;
        // uScript_BossBaseRotateByDirectionTo:In(bossBase0:BossBase, to0:UnityEngine.GameObject, speed0:System.Single, permissible0:System.Single, linear0:System.Boolean, stopSignals:uScript_BossBaseRotateByDirectionTo+StopSignal [])
        logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_641.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_641, logic_uScript_BossBaseRotateByDirectionTo_to0_641, logic_uScript_BossBaseRotateByDirectionTo_speed0_641, logic_uScript_BossBaseRotateByDirectionTo_permissible0_641, logic_uScript_BossBaseRotateByDirectionTo_linear0_641, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_641);
        // Setting the Driven flag to true records that the rotation was started. Relay_Driven_641
        // later overwrites it with the node's own Driven() result.
        logic_uScript_BossBaseRotateByDirectionTo_Driven_641 = true;
        // If the node already reports Finished on this first call, 640 runs immediately, without
        // waiting for a later poll.
        bool test_0 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_641.Finished;
        if (test_0 == true) {
            this.Relay_In_640();
        }
    }
    
    /// <summary>
    /// Cancels the rotation using the same refreshed inputs. It still follows Finished to 640, so a
    /// cancel that leaves the node Finished continues the left, body, right trigger chain just as
    /// completion would.
    /// </summary>
    private void Relay_Cancel_641() {
        // Pass-Thru
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_641 = this.leftBoss;
        // Pass-Thru
        logic_uScript_BossBaseRotateByDirectionTo_to0_641 = target;
        // Pass-Thru
        logic_uScript_BossBaseRotateByDirectionTo_speed0_641 = local_hand_rotSpeed_System_Single;
        // uScript_BossBaseRotateByDirectionTo:Cancel(bossBase0:BossBase, to0:UnityEngine.GameObject, speed0:System.Single, permissible0:System.Single, linear0:System.Boolean, stopSignals:uScript_BossBaseRotateByDirectionTo+StopSignal [])
        logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_641.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_641, logic_uScript_BossBaseRotateByDirectionTo_to0_641, logic_uScript_BossBaseRotateByDirectionTo_speed0_641, logic_uScript_BossBaseRotateByDirectionTo_permissible0_641, logic_uScript_BossBaseRotateByDirectionTo_linear0_641, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_641);
        logic_uScript_BossBaseRotateByDirectionTo_Driven_641 = true;
        bool test_0 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_641.Finished;
        if (test_0 == true) {
            this.Relay_In_640();
        }
    }
    
    /// <summary>
    /// Polling step for the rotation. Inputs are refreshed first, so a changed target or
    /// local_hand_rotSpeed is passed to the node on each poll.
    /// </summary>
    private void Relay_Driven_641() {
        // Pass-Thru
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_641 = this.leftBoss;
        // Pass-Thru
        logic_uScript_BossBaseRotateByDirectionTo_to0_641 = target;
        // Pass-Thru
        logic_uScript_BossBaseRotateByDirectionTo_speed0_641 = local_hand_rotSpeed_System_Single;
        // The stored result replaces the true set in 265 or 281.
        logic_uScript_BossBaseRotateByDirectionTo_Driven_641 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_641.Driven();
        // Both conditions must hold on the same poll. A Finished node whose Driven() returned
        // false does not reach 640 from here.
        if ((logic_uScript_BossBaseRotateByDirectionTo_Driven_641 == true) && (logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_641.Finished)) {
            this.Relay_In_640();
        }
    }
    
    /// <summary>
    /// Fires the bodyBoss trigger in the middle of the left, body, right sequence, then checks the
    /// right value in 646.
    /// </summary>
    private void Relay_In_644() {
        // Pass-Thru
        logic_uScript_BossBaseStateSetTrigger_bossBase_644 = this.bodyBoss;
        // uScript_BossBaseStateSetTrigger:In(bossBase:BossBase, name:System.String, hostOnly:System.Boolean)
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_644.In(logic_uScript_BossBaseStateSetTrigger_bossBase_644, logic_uScript_BossBaseStateSetTrigger_name_644, logic_uScript_BossBaseStateSetTrigger_hostOnly_644);
        bool test_0 = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_644.Out;
        if (test_0 == true) {
            this.Relay_In_646();
        }
    }
    
    /// <summary>
    /// Final gate of the trigger sequence. rightBoss is triggered in 639 only when local_Rhand_live
    /// equals B; otherwise the sequence ends after the body trigger.
    /// </summary>
    private void Relay_In_646() {
        // Pass-Thru
        logic_uScriptCon_CompareFloat_A_646 = this.local_Rhand_live_System_Single;
        // Compare Floats(A:System.Single, B:System.Single)
        logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_646.In(logic_uScriptCon_CompareFloat_A_646, logic_uScriptCon_CompareFloat_B_646);
        bool test_0 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_646.EqualTo;
        if (test_0 == true) {
            this.Relay_In_639();
        }
    }
    
    /// <summary>
    /// Sets local_hand_reborn_first_time to true and continues to 750 when the node raises SetTrue.
    /// </summary>
    private void Relay_True_650() {
        // Pass-Thru
        logic_uScriptAct_SetBool_uScriptAct_SetBool_650.True(out logic_uScriptAct_SetBool_Target_650);
        this.local_hand_reborn_first_time_System_Boolean = logic_uScriptAct_SetBool_Target_650;
        bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_650.SetTrue;
        if (test_0 == true) {
            this.Relay_In_750();
        }
    }
    
    /// <summary>
    /// Writes false into local_hand_reborn_first_time. Like the True entry, it tests the node's
    /// SetTrue output, not an Out flag, before going to 750.
    /// </summary>
    private void Relay_False_650() {
        // Pass-Thru
        logic_uScriptAct_SetBool_uScriptAct_SetBool_650.False(out logic_uScriptAct_SetBool_Target_650);
        this.local_hand_reborn_first_time_System_Boolean = logic_uScriptAct_SetBool_Target_650;
        bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_650.SetTrue;
        if (test_0 == true) {
            this.Relay_In_750();
        }
    }
    
    /// <summary>
    /// Branches on local_hand_reborn: true continues at 901, false at 419. Node 654 is the relay
    /// shown writing this flag.
    /// </summary>
    private void Relay_In_652() {
        // Pass-Thru
        logic_uScriptCon_CompareBool_Bool_652 = this.local_hand_reborn_System_Boolean;
        // Compare Bool(Bool:System.Boolean)
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_652.In(logic_uScriptCon_CompareBool_Bool_652);
        bool test_0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_652.True;
        bool test_1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_652.False;
        if (test_0 == true) {
            this.Relay_In_901();
        }
        if (test_1 == true) {
            this.Relay_In_419();
        }
    }
    
    /// <summary>
    /// Sets local_hand_reborn to true and continues to 371 on Out. The True and False entries share
    /// node 654 and its Target field, so whichever ran last decides the value that 652 reads.
    /// </summary>
    private void Relay_True_654() {
        // Pass-Thru
        logic_uScriptAct_SetBool_uScriptAct_SetBool_654.True(out logic_uScriptAct_SetBool_Target_654);
        this.local_hand_reborn_System_Boolean = logic_uScriptAct_SetBool_Target_654;
        bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_654.Out;
        if (test_0 == true) {
            this.Relay_In_371();
        }
    }
    
    /// <summary>
    /// False entry of the same node. It writes false into local_hand_reborn and follows the same
    /// Out path to 371.
    /// </summary>
    private void Relay_False_654() {
        // Pass-Thru
        logic_uScriptAct_SetBool_uScriptAct_SetBool_654.False(out logic_uScriptAct_SetBool_Target_654);
        this.local_hand_reborn_System_Boolean = logic_uScriptAct_SetBool_Target_654;
        bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_654.Out;
        if (test_0 == true) {
            this.Relay_In_371();
        }
    }
    
    /// <summary>
    /// Fills the B array with local_thunder_pos, adds it to the node's A vector and stores the
    /// result in local_657 before moving on to 457.
    /// </summary>
    private void Relay_In_656() {
        {
            // The block fills only index 0. If B is empty, Resize grows it to length 1 and keeps
            // existing elements; a longer array keeps its later slots untouched. If the B field is
            // null, reading Length throws NullReferenceException.
            int index = 0;
            if (logic_uScriptAct_AddVector3_B_656.Length <= index) {
                System.Array.Resize(ref logic_uScriptAct_AddVector3_B_656, index + 1);
            }
            // Pass-Thru
            ref UnityEngine.Vector3 element = ref logic_uScriptAct_AddVector3_B_656[index++];
            element = local_thunder_pos_UnityEngine_Vector3;
        }
        // VectorA + VectorB = VectorResult(A:UnityEngine.Vector3, B:UnityEngine.Vector3 [])
        logic_uScriptAct_AddVector3_uScriptAct_AddVector3_656.In(logic_uScriptAct_AddVector3_A_656, logic_uScriptAct_AddVector3_B_656, out logic_uScriptAct_AddVector3_Result_656);
        // local_657 is assigned before Out is tested, so it holds the latest sum even when the
        // chain does not continue.
        this.local_657_UnityEngine_Vector3 = logic_uScriptAct_AddVector3_Result_656;
        bool test_0 = logic_uScriptAct_AddVector3_uScriptAct_AddVector3_656.Out;
        if (test_0 == true) {
            this.Relay_In_457();
        }
    }
    
    /// <summary>
    /// Fixed delay whose outputs each lead somewhere different. Immediate goes to True_810,
    /// AfterDelay sets local_down_state true through 660, and Stopped sets it false through 660.
    /// The three flags are tested independently in that order, so one call can run several paths if
    /// the node raises several.
    /// </summary>
    private void Relay_In_659() {
        // DelayFixed(Duration:System.Single, SingleFrame:System.Boolean, StopSignal:System.Boolean)
        logic_uScript_DelayFixed_uScript_DelayFixed_659.In(logic_uScript_DelayFixed_Duration_659, logic_uScript_DelayFixed_SingleFrame_659, logic_uScript_DelayFixed_StopSignal_659);
        // DrivenDelay is set true once the delay has been entered. Relay_DrivenDelay_659 replaces
        // it with the node's own DrivenDelay() result.
        logic_uScript_DelayFixed_DrivenDelay_659 = true;
        bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_659.Immediate;
        bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_659.AfterDelay;
        bool test_2 = logic_uScript_DelayFixed_uScript_DelayFixed_659.Stopped;
        if (test_0 == true) {
            this.Relay_True_810();
        }
        if (test_1 == true) {
            this.Relay_True_660();
        }
        if (test_2 == true) {
            this.Relay_False_660();
        }
    }
    
    /// <summary>
    /// Stop goes through the same output handling as In. A stop that raises Stopped writes false
    /// into local_down_state.
    /// </summary>
    private void Relay_Stop_659() {
        // DelayFixed(Duration:System.Single, SingleFrame:System.Boolean, StopSignal:System.Boolean)
        logic_uScript_DelayFixed_uScript_DelayFixed_659.Stop(logic_uScript_DelayFixed_Duration_659, logic_uScript_DelayFixed_SingleFrame_659, logic_uScript_DelayFixed_StopSignal_659);
        logic_uScript_DelayFixed_DrivenDelay_659 = true;
        bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_659.Immediate;
        bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_659.AfterDelay;
        bool test_2 = logic_uScript_DelayFixed_uScript_DelayFixed_659.Stopped;
        if (test_0 == true) {
            this.Relay_True_810();
        }
        if (test_1 == true) {
            this.Relay_True_660();
        }
        if (test_2 == true) {
            this.Relay_False_660();
        }
    }
    
    /// <summary>
    /// Polling step. The flags are examined only when DrivenDelay() returns true; a false return
    /// stores false and skips every branch.
    /// </summary>
    private void Relay_DrivenDelay_659() {
        logic_uScript_DelayFixed_DrivenDelay_659 = logic_uScript_DelayFixed_uScript_DelayFixed_659.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_659 == true) {
            bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_659.Immediate;
            bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_659.AfterDelay;
            bool test_2 = logic_uScript_DelayFixed_uScript_DelayFixed_659.Stopped;
            if (test_0 == true) {
                this.Relay_True_810();
            }
            if (test_1 == true) {
                this.Relay_True_660();
            }
            if (test_2 == true) {
                this.Relay_False_660();
            }
        }
    }
    
    /// <summary>
    /// True_660 and False_660 end their chains here. Their only effect is the value left in
    /// local_down_state, which 665 reads.
    /// </summary>
    private void Relay_True_660() {
        // Pass-Thru
        logic_uScriptAct_SetBool_uScriptAct_SetBool_660.True(out logic_uScriptAct_SetBool_Target_660);
        this.local_down_state_System_Boolean = logic_uScriptAct_SetBool_Target_660;
    }
    
    private void Relay_False_660() {
        // Pass-Thru
        logic_uScriptAct_SetBool_uScriptAct_SetBool_660.False(out logic_uScriptAct_SetBool_Target_660);
        this.local_down_state_System_Boolean = logic_uScriptAct_SetBool_Target_660;
    }
    
    /// <summary>
    /// Node 663 writes the same local_down_state field as 660, so whichever ran last decides the
    /// value. The 664 delay shown here reaches only the False entry.
    /// </summary>
    private void Relay_True_663() {
        // Pass-Thru
        logic_uScriptAct_SetBool_uScriptAct_SetBool_663.True(out logic_uScriptAct_SetBool_Target_663);
        this.local_down_state_System_Boolean = logic_uScriptAct_SetBool_Target_663;
    }
    
    private void Relay_False_663() {
        // Pass-Thru
        logic_uScriptAct_SetBool_uScriptAct_SetBool_663.False(out logic_uScriptAct_SetBool_Target_663);
        this.local_down_state_System_Boolean = logic_uScriptAct_SetBool_Target_663;
    }
    
    /// <summary>
    /// Delay started after bodyBoss moves in 608. Immediate goes to False_820, and AfterDelay
    /// writes false into local_down_state through 663. Unlike 659, no Stopped output is followed.
    /// </summary>
    private void Relay_In_664() {
        // DelayFixed(Duration:System.Single, SingleFrame:System.Boolean, StopSignal:System.Boolean)
        logic_uScript_DelayFixed_uScript_DelayFixed_664.In(logic_uScript_DelayFixed_Duration_664, logic_uScript_DelayFixed_SingleFrame_664, logic_uScript_DelayFixed_StopSignal_664);
        logic_uScript_DelayFixed_DrivenDelay_664 = true;
        bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_664.Immediate;
        bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_664.AfterDelay;
        if (test_0 == true) {
            this.Relay_False_820();
        }
        if (test_1 == true) {
            this.Relay_False_663();
        }
    }
    
    /// <summary>
    /// Stop shares the In handling for Immediate and AfterDelay, so a stop that raises either flag
    /// still reaches 820 or 663.
    /// </summary>
    private void Relay_Stop_664() {
        // DelayFixed(Duration:System.Single, SingleFrame:System.Boolean, StopSignal:System.Boolean)
        logic_uScript_DelayFixed_uScript_DelayFixed_664.Stop(logic_uScript_DelayFixed_Duration_664, logic_uScript_DelayFixed_SingleFrame_664, logic_uScript_DelayFixed_StopSignal_664);
        logic_uScript_DelayFixed_DrivenDelay_664 = true;
        bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_664.Immediate;
        bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_664.AfterDelay;
        if (test_0 == true) {
            this.Relay_False_820();
        }
        if (test_1 == true) {
            this.Relay_False_663();
        }
    }
    
    /// <summary>
    /// Polling step for 664. Its branches are tested only when DrivenDelay() returns true.
    /// </summary>
    private void Relay_DrivenDelay_664() {
        logic_uScript_DelayFixed_DrivenDelay_664 = logic_uScript_DelayFixed_uScript_DelayFixed_664.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_664 == true) {
            bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_664.Immediate;
            bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_664.AfterDelay;
            if (test_0 == true) {
                this.Relay_False_820();
            }
            if (test_1 == true) {
                this.Relay_False_663();
            }
        }
    }
    
    /// <summary>
    /// Branches on local_down_state. True transitions bodyBoss (670) and then checks the hand
    /// values; false goes to 521.
    /// </summary>
    private void Relay_In_665() {
        // Pass-Thru
        logic_uScriptCon_CompareBool_Bool_665 = this.local_down_state_System_Boolean;
        // Compare Bool(Bool:System.Boolean)
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_665.In(logic_uScriptCon_CompareBool_Bool_665);
        bool test_0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_665.True;
        bool test_1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_665.False;
        if (test_0 == true) {
            this.Relay_In_670();
        }
        if (test_1 == true) {
            this.Relay_In_521();
        }
    }
    
    private void Relay_In_667() {
        // Pass-Thru
        logic_uScriptCon_CompareFloat_A_667 = this.local_Lhand_live_System_Single;
        // Compare Floats(A:System.Single, B:System.Single)
        logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_667.In(logic_uScriptCon_CompareFloat_A_667, logic_uScriptCon_CompareFloat_B_667);
        bool test_0 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_667.EqualTo;
        if (test_0 == true) {
            this.Relay_In_669();
        }
    }
    
    /// <summary>
    /// Terminal transition on leftBoss, reached only when local_Lhand_live matches in 667.
    /// </summary>
    private void Relay_In_669() {
        // Pass-Thru
        logic_uScript_BossBaseStateTransition_bossBase_669 = this.leftBoss;
        // uScript_BossBaseStateTransition:In(bossBase:BossBase, name:System.String, hostOnly:System.Boolean)
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_669.In(logic_uScript_BossBaseStateTransition_bossBase_669, logic_uScript_BossBaseStateTransition_name_669, logic_uScript_BossBaseStateTransition_hostOnly_669);
    }
    
    /// <summary>
    /// Transitions bodyBoss first, so the body's state changes before either rightBoss or leftBoss
    /// is examined in 671.
    /// </summary>
    private void Relay_In_670() {
        // Pass-Thru
        logic_uScript_BossBaseStateTransition_bossBase_670 = this.bodyBoss;
        // uScript_BossBaseStateTransition:In(bossBase:BossBase, name:System.String, hostOnly:System.Boolean)
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_670.In(logic_uScript_BossBaseStateTransition_bossBase_670, logic_uScript_BossBaseStateTransition_name_670, logic_uScript_BossBaseStateTransition_hostOnly_670);
        bool test_0 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_670.Out;
        if (test_0 == true) {
            this.Relay_In_671();
        }
    }
    
    /// <summary>
    /// Right-value check after the body transition. Equal transitions rightBoss (673), which
    /// continues to 667; not equal jumps straight to 667. The left value is checked either way, so
    /// in one pass both can transition. Example: with both live values equal to their B values, the
    /// order is body, right, left.
    /// </summary>
    private void Relay_In_671() {
        // Pass-Thru
        logic_uScriptCon_CompareFloat_A_671 = this.local_Rhand_live_System_Single;
        // Compare Floats(A:System.Single, B:System.Single)
        logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_671.In(logic_uScriptCon_CompareFloat_A_671, logic_uScriptCon_CompareFloat_B_671);
        bool test_0 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_671.EqualTo;
        bool test_1 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_671.NotEqualTo;
        if (test_0 == true) {
            this.Relay_In_673();
        }
        if (test_1 == true) {
            this.Relay_In_667();
        }
    }
    
    /// <summary>
    /// Transitions rightBoss and then always hands on to the left-value check in 667 when Out is
    /// raised.
    /// </summary>
    private void Relay_In_673() {
        // Pass-Thru
        logic_uScript_BossBaseStateTransition_bossBase_673 = this.rightBoss;
        // uScript_BossBaseStateTransition:In(bossBase:BossBase, name:System.String, hostOnly:System.Boolean)
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_673.In(logic_uScript_BossBaseStateTransition_bossBase_673, logic_uScript_BossBaseStateTransition_name_673, logic_uScript_BossBaseStateTransition_hostOnly_673);
        bool test_0 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_673.Out;
        if (test_0 == true) {
            this.Relay_In_667();
        }
    }
    
    /// <summary>
    /// Resurrects leftBoss with the node's lifePercentage and continues to 858 on Out. 679 does the
    /// same for rightBoss but ends there.
    /// </summary>
    private void Relay_In_677() {
        // Pass-Thru
        logic_uScript_BossBase008Resurrect_bossBase_677 = this.leftBoss;
        // uScript_BossBase008Resurrect:In(bossBase:BossBase, lifePercentage:System.Single)
        logic_uScript_BossBase008Resurrect_uScript_BossBase008Resurrect_677.In(logic_uScript_BossBase008Resurrect_bossBase_677, logic_uScript_BossBase008Resurrect_lifePercentage_677);
        bool test_0 = logic_uScript_BossBase008Resurrect_uScript_BossBase008Resurrect_677.Out;
        if (test_0 == true) {
            this.Relay_In_858();
        }
    }
    
    private void Relay_In_679() {
        // Pass-Thru
        logic_uScript_BossBase008Resurrect_bossBase_679 = this.rightBoss;
        // uScript_BossBase008Resurrect:In(bossBase:BossBase, lifePercentage:System.Single)
        logic_uScript_BossBase008Resurrect_uScript_BossBase008Resurrect_679.In(logic_uScript_BossBase008Resurrect_bossBase_679, logic_uScript_BossBase008Resurrect_lifePercentage_679);
    }
    
    /// <summary>
    /// Creates a boss effect on leftBoss and keeps the returned effect body in
    /// local_atk2_lhand_charge_eff, so later relays can reach that instance. The field is written
    /// before Out is tested, then True_792 runs.
    /// </summary>
    private void Relay_In_681() {
        // Pass-Thru
        logic_uScript_BossBaseCreateBossEffect_bossBase_681 = this.leftBoss;
        // uScript_BossBaseCreateBossEffect:In(bossBase:BossBase, name:System.String)
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_681.In(logic_uScript_BossBaseCreateBossEffect_bossBase_681, logic_uScript_BossBaseCreateBossEffect_name_681, out logic_uScript_BossBaseCreateBossEffect_effectBody_681);
        this.local_atk2_lhand_charge_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_681;
        bool test_0 = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_681.Out;
        if (test_0 == true) {
            this.Relay_True_792();
        }
    }
    
    /// <summary>
    /// Tests local_statehash against the node's list of names. Yes sends signal 778, and No goes to
    /// 749. The hash is copied on every call, so it must hold the current state value before this
    /// relay runs.
    /// </summary>
    private void Relay_In_685() {
        // Pass-Thru
        logic_uScript_MecanimStateIsEither_hash_685 = local_statehash_System_Int32;
        // uScript_MecanimStateIsEither:In(hash:System.Int32, names:System.String [], hostOnly:System.Boolean)
        logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_685.In(logic_uScript_MecanimStateIsEither_hash_685, logic_uScript_MecanimStateIsEither_names_685, logic_uScript_MecanimStateIsEither_hostOnly_685);
        bool test_0 = logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_685.Yes;
        bool test_1 = logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_685.No;
        if (test_0 == true) {
            this.Relay_SendSignal_778();
        }
        if (test_1 == true) {
            this.Relay_In_749();
        }
    }
    
    /// <summary>
    /// Duration is copied from local_703 in In, Stop and DrivenDelay alike, so a change to
    /// local_703 during the wait is passed to the node on each call. Only AfterDelay is followed,
    /// leading to 707.
    /// </summary>
    private void Relay_In_687() {
        // Pass-Thru
        logic_uScript_DelayFixed_Duration_687 = local_703_System_Single;
        // DelayFixed(Duration:System.Single, SingleFrame:System.Boolean, StopSignal:System.Boolean)
        logic_uScript_DelayFixed_uScript_DelayFixed_687.In(logic_uScript_DelayFixed_Duration_687, logic_uScript_DelayFixed_SingleFrame_687, logic_uScript_DelayFixed_StopSignal_687);
        logic_uScript_DelayFixed_DrivenDelay_687 = true;
        bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_687.AfterDelay;
        if (test_0 == true) {
            this.Relay_In_707();
        }
    }
    
    private void Relay_Stop_687() {
        // Pass-Thru
        logic_uScript_DelayFixed_Duration_687 = local_703_System_Single;
        // DelayFixed(Duration:System.Single, SingleFrame:System.Boolean, StopSignal:System.Boolean)
        logic_uScript_DelayFixed_uScript_DelayFixed_687.Stop(logic_uScript_DelayFixed_Duration_687, logic_uScript_DelayFixed_SingleFrame_687, logic_uScript_DelayFixed_StopSignal_687);
        logic_uScript_DelayFixed_DrivenDelay_687 = true;
        bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_687.AfterDelay;
        if (test_0 == true) {
            this.Relay_In_707();
        }
    }
    
    /// <summary>
    /// Polling step. 707 runs only when DrivenDelay() returns true and AfterDelay is raised on the
    /// same poll.
    /// </summary>
    private void Relay_DrivenDelay_687() {
        // Pass-Thru
        logic_uScript_DelayFixed_Duration_687 = local_703_System_Single;
        logic_uScript_DelayFixed_DrivenDelay_687 = logic_uScript_DelayFixed_uScript_DelayFixed_687.DrivenDelay();
        if ((logic_uScript_DelayFixed_DrivenDelay_687 == true) && (logic_uScript_DelayFixed_uScript_DelayFixed_687.AfterDelay)) {
            this.Relay_In_707();
        }
    }
    
    /// <summary>
    /// Sets rightBoss visibility with the node's visible field, then sends signal 723 on Out.
    /// </summary>
    private void Relay_In_688() {
        // Pass-Thru
        logic_uScript_BossBaseSetVisible_bossBase_688 = this.rightBoss;
        // uScript_BossBaseSetVisible:In(bossBase:BossBase, visible:System.Boolean)
        logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_688.In(logic_uScript_BossBaseSetVisible_bossBase_688, logic_uScript_BossBaseSetVisible_visible_688);
        bool test_0 = logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_688.Out;
        if (test_0 == true) {
            this.Relay_SendSignal_723();
        }
    }
}
