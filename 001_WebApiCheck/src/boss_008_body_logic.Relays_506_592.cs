/*
 * Runs a boss made of a body and two hands (bodyBoss, leftBoss, rightBoss) as a chain of relay
 * methods. Each relay copies its inputs into per-node fields, calls one action or condition node,
 * and then calls the next relay according to the output flag that node raised. Shared locals carry
 * state between chains. local_signal_System_String selects a branch.
 * local_Rhand_live_System_Single and local_Lhand_live_System_Single decide which hands get
 * triggers or transitions. The *_return_pos vectors hold a hand position read in one relay for an
 * effect placed in the next. Timed nodes come as In, Stop or Cancel, and Driven relays: In arms
 * the node, and the Driven relay polls it and continues once it reports completion.
 */
using UnityEngine;


public partial class boss_008_body_logic : uScriptLogic
{
    //All hands died, start leap
    private void Relay_In_506()
    {
// Sets a state trigger on the body and then checks the hands. If the trigger node does not raise
// Out, neither hand check runs.
logic_uScript_BossBaseStateSetTrigger_bossBase_506 = bodyBoss;
logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_506.In(logic_uScript_BossBaseStateSetTrigger_bossBase_506, logic_uScript_BossBaseStateSetTrigger_name_506, logic_uScript_BossBaseStateSetTrigger_hostOnly_506);
if ( logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_506.Out == true )
    {
        Relay_In_541();
    }
    }
    /// <summary>
    /// Triggers the right hand, then falls through to the left-hand check in Relay_In_544. That is
    /// also where the not-equal branch of Relay_In_541 goes, so both right-hand outcomes end at the
    /// left check, provided this trigger raises Out.
    /// </summary>
    private void Relay_In_508()
    {
logic_uScript_BossBaseStateSetTrigger_bossBase_508 = rightBoss;
logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_508.In(logic_uScript_BossBaseStateSetTrigger_bossBase_508, logic_uScript_BossBaseStateSetTrigger_name_508, logic_uScript_BossBaseStateSetTrigger_hostOnly_508);
if ( logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_508.Out == true )
    {
        Relay_In_544();
    }
    }
    private void Relay_In_510()
    {
// Dispatches on the last stored signal name. A match with B_510 starts the body and hand trigger
// sequence in Relay_In_506, and any other value passes to Relay_In_733 for the next comparison.
logic_uScriptCon_CompareString_A_510 = local_signal_System_String;
logic_uScriptCon_CompareString_uScriptCon_CompareString_510.In(logic_uScriptCon_CompareString_A_510, logic_uScriptCon_CompareString_B_510);
if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_510.Same == true )
    {
        Relay_In_506();
    }
if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_510.Different == true )
    {
        Relay_In_733();
    }
    }
    private void Relay_SendSignal_511()
    {
// Each SendSignal relay sends its stored signal name to its stored target and goes on to one fixed
// next relay only when Out is raised. The target and name fields are not assigned in these relays,
// so they keep whatever values they held before the call.
logic_uScriptAct_SendSignal_uScriptAct_SendSignal_511.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_511, logic_uScriptAct_SendSignal_signalName_511);
if ( logic_uScriptAct_SendSignal_uScriptAct_SendSignal_511.Out == true )
    {
        Relay_In_784();
    }
    }
    private void Relay_SendSignal_512()
    {
logic_uScriptAct_SendSignal_uScriptAct_SendSignal_512.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_512, logic_uScriptAct_SendSignal_signalName_512);
if ( logic_uScriptAct_SendSignal_uScriptAct_SendSignal_512.Out == true )
    {
        Relay_In_789();
    }
    }
    private void Relay_SendSignal_513()
    {
logic_uScriptAct_SendSignal_uScriptAct_SendSignal_513.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_513, logic_uScriptAct_SendSignal_signalName_513);
if ( logic_uScriptAct_SendSignal_uScriptAct_SendSignal_513.Out == true )
    {
        Relay_In_153();
    }
    }
    private void Relay_SendSignal_514()
    {
logic_uScriptAct_SendSignal_uScriptAct_SendSignal_514.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_514, logic_uScriptAct_SendSignal_signalName_514);
if ( logic_uScriptAct_SendSignal_uScriptAct_SendSignal_514.Out == true )
    {
        Relay_In_151();
    }
    }
    private void Relay_SendSignal_515()
    {
logic_uScriptAct_SendSignal_uScriptAct_SendSignal_515.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_515, logic_uScriptAct_SendSignal_signalName_515);
if ( logic_uScriptAct_SendSignal_uScriptAct_SendSignal_515.Out == true )
    {
        Relay_In_394();
    }
    }
    private void Relay_SendSignal_516()
    {
logic_uScriptAct_SendSignal_uScriptAct_SendSignal_516.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_516, logic_uScriptAct_SendSignal_signalName_516);
if ( logic_uScriptAct_SendSignal_uScriptAct_SendSignal_516.Out == true )
    {
        Relay_In_449();
    }
    }
    private void Relay_SendSignal_517()
    {
logic_uScriptAct_SendSignal_uScriptAct_SendSignal_517.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_517, logic_uScriptAct_SendSignal_signalName_517);
if ( logic_uScriptAct_SendSignal_uScriptAct_SendSignal_517.Out == true )
    {
        Relay_In_608();
    }
    }
    private void Relay_SendSignal_518()
    {
// Ends its chain: no relay follows this signal, whatever Out reports.
logic_uScriptAct_SendSignal_uScriptAct_SendSignal_518.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_518, logic_uScriptAct_SendSignal_signalName_518);
    }
    private void Relay_In_520()
    {
// Transitions the right hand and then runs the left-hand check. Relay_In_527 routes through here
// only when the right hand's value matched its constant.
logic_uScript_BossBaseStateTransition_bossBase_520 = rightBoss;
logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_520.In(logic_uScript_BossBaseStateTransition_bossBase_520, logic_uScript_BossBaseStateTransition_name_520, logic_uScript_BossBaseStateTransition_hostOnly_520);
if ( logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_520.Out == true )
    {
        Relay_In_528();
    }
    }
    private void Relay_In_521()
    {
// Mirrors the trigger sequence of Relay_In_506 with state transitions instead of triggers. The
// body goes first, then Relay_In_527 decides for the right hand and Relay_In_528 for the left.
logic_uScript_BossBaseStateTransition_bossBase_521 = bodyBoss;
logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_521.In(logic_uScript_BossBaseStateTransition_bossBase_521, logic_uScript_BossBaseStateTransition_name_521, logic_uScript_BossBaseStateTransition_hostOnly_521);
if ( logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_521.Out == true )
    {
        Relay_In_527();
    }
    }
    private void Relay_In_523()
    {
logic_uScript_BossBaseStateTransition_bossBase_523 = leftBoss;
// Last step of the transition sequence. The left-hand transition's output is not tested, so
// nothing follows it.
logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_523.In(logic_uScript_BossBaseStateTransition_bossBase_523, logic_uScript_BossBaseStateTransition_name_523, logic_uScript_BossBaseStateTransition_hostOnly_523);
    }
    private void Relay_In_527()
    {
// Compares the right hand's live value with B_527. When equal, the right hand is transitioned
// first and the left check follows from there; otherwise the left check runs directly. Example:
// with the right value equal and the left value not equal to their constants, only the body and
// the right hand transition.
logic_uScriptCon_CompareFloat_A_527 = local_Rhand_live_System_Single;
logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_527.In(logic_uScriptCon_CompareFloat_A_527, logic_uScriptCon_CompareFloat_B_527);
if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_527.EqualTo == true )
    {
        Relay_In_520();
    }
if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_527.NotEqualTo == true )
    {
        Relay_In_528();
    }
    }
    private void Relay_In_528()
    {
// Left-hand check for the transition sequence. A value different from B_528 simply ends the chain,
// because no NotEqualTo branch is handled.
logic_uScriptCon_CompareFloat_A_528 = local_Lhand_live_System_Single;
logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_528.In(logic_uScriptCon_CompareFloat_A_528, logic_uScriptCon_CompareFloat_B_528);
if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_528.EqualTo == true )
    {
        Relay_In_523();
    }
    }
    private void Relay_In_529()
    {
// Triggers the left hand as the final step of the Relay_In_531 sequence. Its Out flag is not
// tested.
logic_uScript_BossBaseStateSetTrigger_bossBase_529 = leftBoss;
logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_529.In(logic_uScript_BossBaseStateSetTrigger_bossBase_529, logic_uScript_BossBaseStateSetTrigger_name_529, logic_uScript_BossBaseStateSetTrigger_hostOnly_529);
    }
    private void Relay_In_531()
    {
// Triggers the body, then runs the same right-then-left checks as Relay_In_541 and Relay_In_544.
// It ends in its own trigger relays (532 and 529), each with its own name and hostOnly fields.
logic_uScript_BossBaseStateSetTrigger_bossBase_531 = bodyBoss;
logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_531.In(logic_uScript_BossBaseStateSetTrigger_bossBase_531, logic_uScript_BossBaseStateSetTrigger_name_531, logic_uScript_BossBaseStateSetTrigger_hostOnly_531);
if ( logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_531.Out == true )
    {
        Relay_In_537();
    }
    }
    private void Relay_In_532()
    {
// Right-hand trigger for the Relay_In_531 sequence. On Out it continues to the left check in
// Relay_In_539, just as the not-equal branch of Relay_In_537 does.
logic_uScript_BossBaseStateSetTrigger_bossBase_532 = rightBoss;
logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_532.In(logic_uScript_BossBaseStateSetTrigger_bossBase_532, logic_uScript_BossBaseStateSetTrigger_name_532, logic_uScript_BossBaseStateSetTrigger_hostOnly_532);
if ( logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_532.Out == true )
    {
        Relay_In_539();
    }
    }
    private void Relay_In_535()
    {
// Second signal dispatch. A match with B_535 starts the Relay_In_531 trigger sequence, and
// anything else passes to Relay_In_767.
logic_uScriptCon_CompareString_A_535 = local_signal_System_String;
logic_uScriptCon_CompareString_uScriptCon_CompareString_535.In(logic_uScriptCon_CompareString_A_535, logic_uScriptCon_CompareString_B_535);
if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_535.Same == true )
    {
        Relay_In_531();
    }
if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_535.Different == true )
    {
        Relay_In_767();
    }
    }
    private void Relay_In_537()
    {
// Example: a right value equal to B_537 runs Relay_In_532 and then Relay_In_539. A different value
// skips the right-hand trigger and goes straight to Relay_In_539.
logic_uScriptCon_CompareFloat_A_537 = local_Rhand_live_System_Single;
logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_537.In(logic_uScriptCon_CompareFloat_A_537, logic_uScriptCon_CompareFloat_B_537);
if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_537.EqualTo == true )
    {
        Relay_In_532();
    }
if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_537.NotEqualTo == true )
    {
        Relay_In_539();
    }
    }
    private void Relay_In_539()
    {
// Only an equal left value continues, to the left-hand trigger. Otherwise the sequence stops after
// the body and any right-hand trigger.
logic_uScriptCon_CompareFloat_A_539 = local_Lhand_live_System_Single;
logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_539.In(logic_uScriptCon_CompareFloat_A_539, logic_uScriptCon_CompareFloat_B_539);
if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_539.EqualTo == true )
    {
        Relay_In_529();
    }
    }
    // Check if dead
    private void Relay_In_541()
    {
// Reads local_Rhand_live_System_Single at call time, so a SetFloat relay that wrote a live value
// earlier in the same pass is already visible here. The equal branch goes to the right-hand
// trigger, which reaches Relay_In_544 only if it raises Out; the not-equal branch goes straight to
// Relay_In_544.
logic_uScriptCon_CompareFloat_A_541 = local_Rhand_live_System_Single;
logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_541.In(logic_uScriptCon_CompareFloat_A_541, logic_uScriptCon_CompareFloat_B_541);
if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_541.EqualTo == true )
    {
        Relay_In_508();
    }
if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_541.NotEqualTo == true )
    {
        Relay_In_544();
    }
    }
    // Check if dead
    private void Relay_In_544()
    {
// Only the equal case continues, to Relay_In_504. Example: right equal and left equal runs
// Relay_In_508 then Relay_In_504; right not equal and left equal runs Relay_In_504 alone.
logic_uScriptCon_CompareFloat_A_544 = local_Lhand_live_System_Single;
logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_544.In(logic_uScriptCon_CompareFloat_A_544, logic_uScriptCon_CompareFloat_B_544);
if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_544.EqualTo == true )
    {
        Relay_In_504();
    }
    }
    private void Relay_In_546()
    {
// Unlike the other hand checks, the equal branch for the right hand goes to Relay_In_477 and never
// returns to a left check. So Relay_In_548 runs only when the right value differs from B_546.
logic_uScriptCon_CompareFloat_A_546 = local_Rhand_live_System_Single;
logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_546.In(logic_uScriptCon_CompareFloat_A_546, logic_uScriptCon_CompareFloat_B_546);
if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_546.EqualTo == true )
    {
        Relay_In_477();
    }
if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_546.NotEqualTo == true )
    {
        Relay_In_548();
    }
    }
    private void Relay_In_548()
    {
// With the right check before it, this gives three outcomes: right equal goes to Relay_In_477,
// left equal goes to Relay_In_479, and neither goes to Relay_In_659.
logic_uScriptCon_CompareFloat_A_548 = local_Lhand_live_System_Single;
logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_548.In(logic_uScriptCon_CompareFloat_A_548, logic_uScriptCon_CompareFloat_B_548);
if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_548.EqualTo == true )
    {
        Relay_In_479();
    }
if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_548.NotEqualTo == true )
    {
        Relay_In_659();
    }
    }
    private void Relay_In_549()
    {
// Rotates the left hand toward the value in local_553_System_Single at the speed in
// local_hand_rotSpeed_System_Single. Both are copied into the node's input fields again on every
// In, Cancel and Driven call.
logic_uScript_BossBaseRotateTo_bossBase0_549 = leftBoss;
logic_uScript_BossBaseRotateTo_to0_549 = local_553_System_Single;
logic_uScript_BossBaseRotateTo_speed0_549 = local_hand_rotSpeed_System_Single;
logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_549.In(logic_uScript_BossBaseRotateTo_bossBase0_549, logic_uScript_BossBaseRotateTo_to0_549, logic_uScript_BossBaseRotateTo_speed0_549, logic_uScript_BossBaseRotateTo_permissible0_549, logic_uScript_BossBaseRotateTo_linear0_549, logic_uScript_BossBaseRotateTo_stopSignals_549);
// Marks the rotation as driven. Relay_Driven_549 later replaces this flag with the node's own
// Driven() result.
logic_uScript_BossBaseRotateTo_Driven_549 = true;
// If Finished is already set on this first call, the follow-up signal goes out at once rather than
// on a later Driven poll.
if ( logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_549.Finished == true )
    {
        Relay_SendSignal_557();
    }
    }
    private void Relay_Cancel_549()
    {
logic_uScript_BossBaseRotateTo_bossBase0_549 = leftBoss;
logic_uScript_BossBaseRotateTo_to0_549 = local_553_System_Single;
logic_uScript_BossBaseRotateTo_speed0_549 = local_hand_rotSpeed_System_Single;
// Cancel passes the same inputs and applies the same Finished test as In, so a cancel that reports
// Finished still sends Relay_SendSignal_557.
logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_549.Cancel(logic_uScript_BossBaseRotateTo_bossBase0_549, logic_uScript_BossBaseRotateTo_to0_549, logic_uScript_BossBaseRotateTo_speed0_549, logic_uScript_BossBaseRotateTo_permissible0_549, logic_uScript_BossBaseRotateTo_linear0_549, logic_uScript_BossBaseRotateTo_stopSignals_549);
logic_uScript_BossBaseRotateTo_Driven_549 = true;
if ( logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_549.Finished == true )
    {
        Relay_SendSignal_557();
    }
    }
    private void Relay_Driven_549()
    {
logic_uScript_BossBaseRotateTo_bossBase0_549 = leftBoss;
logic_uScript_BossBaseRotateTo_to0_549 = local_553_System_Single;
logic_uScript_BossBaseRotateTo_speed0_549 = local_hand_rotSpeed_System_Single;
// The signal fires only when Driven() returns true and Finished is set in the same poll. When
// Driven() returns false, the Finished output is not acted on.
logic_uScript_BossBaseRotateTo_Driven_549 = logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_549.Driven();
if (logic_uScript_BossBaseRotateTo_Driven_549 && logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_549.Finished == true )
    {
        Relay_SendSignal_557();
    }
    }
    private void Relay_In_551()
    {
// Sets an integer state on the body, then the right hand, then the left hand, each step gated on
// the previous Out before Relay_In_607 runs. Each node has its own name and value fields, so the
// three parts may receive different values.
logic_uScript_BossBaseStateSetInt_bossBase_551 = bodyBoss;
logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_551.In(logic_uScript_BossBaseStateSetInt_bossBase_551, logic_uScript_BossBaseStateSetInt_name_551, logic_uScript_BossBaseStateSetInt_value_551, logic_uScript_BossBaseStateSetInt_hostOnly_551);
if ( logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_551.Out == true )
    {
        Relay_In_555();
    }
    }
    private void Relay_In_554()
    {
logic_uScript_BossBaseStateSetInt_bossBase_554 = leftBoss;
logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_554.In(logic_uScript_BossBaseStateSetInt_bossBase_554, logic_uScript_BossBaseStateSetInt_name_554, logic_uScript_BossBaseStateSetInt_value_554, logic_uScript_BossBaseStateSetInt_hostOnly_554);
if ( logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_554.Out == true )
    {
        Relay_In_607();
    }
    }
    private void Relay_In_555()
    {
logic_uScript_BossBaseStateSetInt_bossBase_555 = rightBoss;
logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_555.In(logic_uScript_BossBaseStateSetInt_bossBase_555, logic_uScript_BossBaseStateSetInt_name_555, logic_uScript_BossBaseStateSetInt_value_555, logic_uScript_BossBaseStateSetInt_hostOnly_555);
if ( logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_555.Out == true )
    {
        Relay_In_554();
    }
    }
    private void Relay_SendSignal_557()
    {
// Continues after the left-hand rotation. It sends a signal, waits in Relay_In_564, and then sends
// the closing signal in Relay_SendSignal_562.
logic_uScriptAct_SendSignal_uScriptAct_SendSignal_557.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_557, logic_uScriptAct_SendSignal_signalName_557);
if ( logic_uScriptAct_SendSignal_uScriptAct_SendSignal_557.Out == true )
    {
        Relay_In_564();
    }
    }
    private void Relay_In_558()
    {
// Tests whether the current animation state hash is one of the names in names_558. Only a match
// continues, into the body, right, left integer sequence; no match ends the chain.
logic_uScript_MecanimStateIsEither_hash_558 = local_statehash_System_Int32;
logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_558.In(logic_uScript_MecanimStateIsEither_hash_558, logic_uScript_MecanimStateIsEither_names_558, logic_uScript_MecanimStateIsEither_hostOnly_558);
if ( logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_558.Yes == true )
    {
        Relay_In_551();
    }
    }
    private void Relay_SendSignal_562()
    {
// Closing signal of the rotate-and-wait sequence; nothing follows it.
logic_uScriptAct_SendSignal_uScriptAct_SendSignal_562.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_562, logic_uScriptAct_SendSignal_signalName_562);
    }
    private void Relay_In_564()
    {
// The wait length is copied from local_act_wait_System_Single on In, Stop and Driven calls.
// Relay_In_570 and Relay_In_589 instead use only their stored duration fields.
logic_uScript_DelayFixed_Duration_564 = local_act_wait_System_Single;
logic_uScript_DelayFixed_uScript_DelayFixed_564.In(logic_uScript_DelayFixed_Duration_564, logic_uScript_DelayFixed_SingleFrame_564, logic_uScript_DelayFixed_StopSignal_564);
// Set true so the delay is polled through Relay_DrivenDelay_564. AfterDelay is still tested here
// in case the node reports it on this first call.
logic_uScript_DelayFixed_DrivenDelay_564 = true;
if ( logic_uScript_DelayFixed_uScript_DelayFixed_564.AfterDelay == true )
    {
        Relay_SendSignal_562();
    }
    }
    private void Relay_Stop_564()
    {
logic_uScript_DelayFixed_Duration_564 = local_act_wait_System_Single;
// Stopping also tests AfterDelay, so Relay_SendSignal_562 is sent if the node raises it on stop.
logic_uScript_DelayFixed_uScript_DelayFixed_564.Stop(logic_uScript_DelayFixed_Duration_564, logic_uScript_DelayFixed_SingleFrame_564, logic_uScript_DelayFixed_StopSignal_564);
logic_uScript_DelayFixed_DrivenDelay_564 = true;
if ( logic_uScript_DelayFixed_uScript_DelayFixed_564.AfterDelay == true )
    {
        Relay_SendSignal_562();
    }
    }
    private void Relay_DrivenDelay_564()
    {
logic_uScript_DelayFixed_Duration_564 = local_act_wait_System_Single;
// Polls the delay. The closing signal is sent only when DrivenDelay() returns true and AfterDelay
// is set in the same poll.
logic_uScript_DelayFixed_DrivenDelay_564 = logic_uScript_DelayFixed_uScript_DelayFixed_564.DrivenDelay();
if (logic_uScript_DelayFixed_DrivenDelay_564 && logic_uScript_DelayFixed_uScript_DelayFixed_564.AfterDelay == true )
    {
        Relay_SendSignal_562();
    }
    }
    private void Relay_In_566()
    {
// Three-way routing on the animation state hash. A match here starts the left-hand sequence in
// Relay_In_578; otherwise Relay_In_588 tests a second set of names and falls back to Relay_In_558.
// Example: a hash matching only names_588 runs Relay_In_853, and a hash matching none reaches
// Relay_In_558.
logic_uScript_MecanimStateIsEither_hash_566 = local_statehash_System_Int32;
logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_566.In(logic_uScript_MecanimStateIsEither_hash_566, logic_uScript_MecanimStateIsEither_names_566, logic_uScript_MecanimStateIsEither_hostOnly_566);
if ( logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_566.Yes == true )
    {
        Relay_In_578();
    }
if ( logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_566.No == true )
    {
        Relay_In_588();
    }
    }
    private void Relay_In_567()
    {
// Sets the left hand's visibility from visible_567; no relay follows.
logic_uScript_BossBaseSetVisible_bossBase_567 = leftBoss;
logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_567.In(logic_uScript_BossBaseSetVisible_bossBase_567, logic_uScript_BossBaseSetVisible_visible_567);
    }
    // Left hand create effect at left hand pos
    private void Relay_In_568()
    {
// Uses the position that Relay_In_578 stored just before in the same pass, so that relay must run
// first for the effect to appear at the current hand position.
logic_uScript_BossBaseCreateEffect_bossBase_568 = leftBoss;
logic_uScript_BossBaseCreateEffect_position_568 = local_Lhand_return_pos_UnityEngine_Vector3;
logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_568.In(logic_uScript_BossBaseCreateEffect_bossBase_568, logic_uScript_BossBaseCreateEffect_name_568, logic_uScript_BossBaseCreateEffect_position_568, out logic_uScript_BossBaseCreateEffect_effectBody_568);
if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_568.Out == true )
    {
        Relay_In_570();
    }
    }
    private void Relay_In_570()
    {
// Holds the sequence for the stored duration before the left hand's visibility changes. It is
// polled like Relay_In_564, but without reading a shared duration.
logic_uScript_DelayFixed_uScript_DelayFixed_570.In(logic_uScript_DelayFixed_Duration_570, logic_uScript_DelayFixed_SingleFrame_570, logic_uScript_DelayFixed_StopSignal_570);
logic_uScript_DelayFixed_DrivenDelay_570 = true;
if ( logic_uScript_DelayFixed_uScript_DelayFixed_570.AfterDelay == true )
    {
        Relay_In_571();
    }
    }
    private void Relay_Stop_570()
    {
logic_uScript_DelayFixed_uScript_DelayFixed_570.Stop(logic_uScript_DelayFixed_Duration_570, logic_uScript_DelayFixed_SingleFrame_570, logic_uScript_DelayFixed_StopSignal_570);
logic_uScript_DelayFixed_DrivenDelay_570 = true;
if ( logic_uScript_DelayFixed_uScript_DelayFixed_570.AfterDelay == true )
    {
        Relay_In_571();
    }
    }
    private void Relay_DrivenDelay_570()
    {
logic_uScript_DelayFixed_DrivenDelay_570 = logic_uScript_DelayFixed_uScript_DelayFixed_570.DrivenDelay();
if (logic_uScript_DelayFixed_DrivenDelay_570 && logic_uScript_DelayFixed_uScript_DelayFixed_570.AfterDelay == true )
    {
        Relay_In_571();
    }
    }
    private void Relay_In_571()
    {
// After the delay, sets the left hand's visibility, then records the new live value and plays the
// return transition.
logic_uScript_BossBaseSetVisible_bossBase_571 = leftBoss;
logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_571.In(logic_uScript_BossBaseSetVisible_bossBase_571, logic_uScript_BossBaseSetVisible_visible_571);
if ( logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_571.Out == true )
    {
        Relay_In_573();
    }
    }
    private void Relay_In_573()
    {
// Copies the SetFloat result into local_Lhand_live_System_Single before Out is tested, so the
// shared live value changes even if Out is not raised. Hand checks such as Relay_In_528,
// Relay_In_539, Relay_In_544 and Relay_In_548 compare this value.
logic_uScriptAct_SetFloat_uScriptAct_SetFloat_573.In(logic_uScriptAct_SetFloat_Value_573, out logic_uScriptAct_SetFloat_Target_573 );
local_Lhand_live_System_Single = logic_uScriptAct_SetFloat_Target_573;
if ( logic_uScriptAct_SetFloat_uScriptAct_SetFloat_573.Out == true )
    {
        Relay_In_575();
    }
    }
    // Left boss return back
    private void Relay_In_575()
    {
// Ends the effect, hide and reset sequence. The transition's output is not tested.
logic_uScript_BossBaseStateTransition_bossBase_575 = leftBoss;
logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_575.In(logic_uScript_BossBaseStateTransition_bossBase_575, logic_uScript_BossBaseStateTransition_name_575, logic_uScript_BossBaseStateTransition_hostOnly_575);
    }
    // Get left hand pos
    private void Relay_In_578()
    {
// Only the position output is kept, in local_Lhand_return_pos_UnityEngine_Vector3. Relay_In_592
// writes the same field, so whichever runs last sets where the next left-hand effect is placed.
logic_uScript_BossBaseGetNodePosture_uScript_BossBaseGetNodePosture_578.In(logic_uScript_BossBaseGetNodePosture_node_578, out logic_uScript_BossBaseGetNodePosture_position_578, out logic_uScript_BossBaseGetNodePosture_rotation_578 );
local_Lhand_return_pos_UnityEngine_Vector3 = logic_uScript_BossBaseGetNodePosture_position_578;
if ( logic_uScript_BossBaseGetNodePosture_uScript_BossBaseGetNodePosture_578.Out == true )
    {
        Relay_In_568();
    }
    }
    // Left boss animation back to normal
    private void Relay_In_579()
    {
// Continues to Relay_In_677 once the transition reports Out.
logic_uScript_BossBaseStateTransition_bossBase_579 = leftBoss;
logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_579.In(logic_uScript_BossBaseStateTransition_bossBase_579, logic_uScript_BossBaseStateTransition_name_579, logic_uScript_BossBaseStateTransition_hostOnly_579);
if ( logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_579.Out == true )
    {
        Relay_In_677();
    }
    }
    private void Relay_In_580()
    {
// Same ordering as Relay_In_573: the left live value is written before Out is tested. This time it
// is part of the visibility, reset and transition sequence started by Relay_In_583.
logic_uScriptAct_SetFloat_uScriptAct_SetFloat_580.In(logic_uScriptAct_SetFloat_Value_580, out logic_uScriptAct_SetFloat_Target_580 );
local_Lhand_live_System_Single = logic_uScriptAct_SetFloat_Target_580;
if ( logic_uScriptAct_SetFloat_uScriptAct_SetFloat_580.Out == true )
    {
        Relay_In_579();
    }
    }
    private void Relay_In_583()
    {
// Sets the left hand's visibility from visible_583 and, on Out, resets its live value and
// transitions it back.
logic_uScript_BossBaseSetVisible_bossBase_583 = leftBoss;
logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_583.In(logic_uScript_BossBaseSetVisible_bossBase_583, logic_uScript_BossBaseSetVisible_visible_583);
if ( logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_583.Out == true )
    {
        Relay_In_580();
    }
    }
    // Create Right Effect
    private void Relay_In_585()
    {
// Right-hand counterpart of Relay_In_568. It places the effect at the position saved by
// Relay_In_586 and continues to Relay_In_854 instead of into a delay.
logic_uScript_BossBaseCreateEffect_bossBase_585 = rightBoss;
logic_uScript_BossBaseCreateEffect_position_585 = local_Rhand_return_pos_UnityEngine_Vector3;
logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_585.In(logic_uScript_BossBaseCreateEffect_bossBase_585, logic_uScript_BossBaseCreateEffect_name_585, logic_uScript_BossBaseCreateEffect_position_585, out logic_uScript_BossBaseCreateEffect_effectBody_585);
if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_585.Out == true )
    {
        Relay_In_854();
    }
    }
    // Right hand get position
    private void Relay_In_586()
    {
// Stores only the position output, in local_Rhand_return_pos_UnityEngine_Vector3, which
// Relay_In_585 reads next.
logic_uScript_BossBaseGetNodePosture_uScript_BossBaseGetNodePosture_586.In(logic_uScript_BossBaseGetNodePosture_node_586, out logic_uScript_BossBaseGetNodePosture_position_586, out logic_uScript_BossBaseGetNodePosture_rotation_586 );
local_Rhand_return_pos_UnityEngine_Vector3 = logic_uScript_BossBaseGetNodePosture_position_586;
if ( logic_uScript_BossBaseGetNodePosture_uScript_BossBaseGetNodePosture_586.Out == true )
    {
        Relay_In_585();
    }
    }
    private void Relay_In_588()
    {
// Second animation-state test. A match goes to Relay_In_853, and no match falls to the names in
// Relay_In_558, which ends the chain if that test also fails.
logic_uScript_MecanimStateIsEither_hash_588 = local_statehash_System_Int32;
logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_588.In(logic_uScript_MecanimStateIsEither_hash_588, logic_uScript_MecanimStateIsEither_names_588, logic_uScript_MecanimStateIsEither_hostOnly_588);
if ( logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_588.Yes == true )
    {
        Relay_In_853();
    }
if ( logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_588.No == true )
    {
        Relay_In_558();
    }
    }
    private void Relay_In_589()
    {
// Waits for the stored duration and then continues to Relay_In_856. The Stop and DrivenDelay
// relays below follow the same polling rules as the other delays.
logic_uScript_DelayFixed_uScript_DelayFixed_589.In(logic_uScript_DelayFixed_Duration_589, logic_uScript_DelayFixed_SingleFrame_589, logic_uScript_DelayFixed_StopSignal_589);
logic_uScript_DelayFixed_DrivenDelay_589 = true;
if ( logic_uScript_DelayFixed_uScript_DelayFixed_589.AfterDelay == true )
    {
        Relay_In_856();
    }
    }
    private void Relay_Stop_589()
    {
logic_uScript_DelayFixed_uScript_DelayFixed_589.Stop(logic_uScript_DelayFixed_Duration_589, logic_uScript_DelayFixed_SingleFrame_589, logic_uScript_DelayFixed_StopSignal_589);
logic_uScript_DelayFixed_DrivenDelay_589 = true;
if ( logic_uScript_DelayFixed_uScript_DelayFixed_589.AfterDelay == true )
    {
        Relay_In_856();
    }
    }
    private void Relay_DrivenDelay_589()
    {
logic_uScript_DelayFixed_DrivenDelay_589 = logic_uScript_DelayFixed_uScript_DelayFixed_589.DrivenDelay();
if (logic_uScript_DelayFixed_DrivenDelay_589 && logic_uScript_DelayFixed_uScript_DelayFixed_589.AfterDelay == true )
    {
        Relay_In_856();
    }
    }
    private void Relay_In_592()
    {
// Overwrites the same left-hand return position that Relay_In_578 uses, then continues to
// Relay_In_595 on Out.
logic_uScript_BossBaseGetNodePosture_uScript_BossBaseGetNodePosture_592.In(logic_uScript_BossBaseGetNodePosture_node_592, out logic_uScript_BossBaseGetNodePosture_position_592, out logic_uScript_BossBaseGetNodePosture_rotation_592 );
local_Lhand_return_pos_UnityEngine_Vector3 = logic_uScript_BossBaseGetNodePosture_position_592;
if ( logic_uScript_BossBaseGetNodePosture_uScript_BossBaseGetNodePosture_592.Out == true )
    {
        Relay_In_595();
    }
    }
}
