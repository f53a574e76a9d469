/*
 * Routes the events and button presses of a three-part boss through chains of small action nodes.
 * The parts are the shared references bodyBoss, leftBoss and rightBoss. Each relay copies its
 * inputs into the node's fields, calls the node, and then follows the node's output flags to the
 * next relay. Adapters with the (object, EventArgs) signature forward node events to parameterless
 * relays. GUILayout buttons are laid out one after another, and their clicks start
 * state-transition chains over body, right and left. Delay relays and Mecanim checks read shared
 * wait values and the state hash that the enter and leave handlers store.
 */
using System;
using UnityEngine;


public partial class boss_008_body_logic : uScriptLogic
{
/// <summary>
/// Each adapter ignores the sender and event arguments and calls the relay with the same suffix.
/// All reaction logic therefore lives in the relays.
/// </summary>
private void uScriptAct_GUILayoutButton_OnButtonUp_113(object o, System.EventArgs e) { Relay_OnButtonUp_113(); }
private void uScriptAct_GUILayoutButton_OnButtonClicked_117(object o, System.EventArgs e) { Relay_OnButtonClicked_117(); }
private void uScriptAct_GUILayoutButton_OnButtonDown_117(object o, System.EventArgs e) { Relay_OnButtonDown_117(); }
private void uScriptAct_GUILayoutButton_OnButtonHeld_117(object o, System.EventArgs e) { Relay_OnButtonHeld_117(); }
private void uScriptAct_GUILayoutButton_OnButtonUp_117(object o, System.EventArgs e) { Relay_OnButtonUp_117(); }
private void uScriptAct_GUILayoutButton_OnButtonClicked_126(object o, System.EventArgs e) { Relay_OnButtonClicked_126(); }
private void uScriptAct_GUILayoutButton_OnButtonDown_126(object o, System.EventArgs e) { Relay_OnButtonDown_126(); }
private void uScriptAct_GUILayoutButton_OnButtonHeld_126(object o, System.EventArgs e) { Relay_OnButtonHeld_126(); }
private void uScriptAct_GUILayoutButton_OnButtonUp_126(object o, System.EventArgs e) { Relay_OnButtonUp_126(); }
private void uScriptAct_GUILayoutButton_OnButtonClicked_130(object o, System.EventArgs e) { Relay_OnButtonClicked_130(); }
private void uScriptAct_GUILayoutButton_OnButtonDown_130(object o, System.EventArgs e) { Relay_OnButtonDown_130(); }
private void uScriptAct_GUILayoutButton_OnButtonHeld_130(object o, System.EventArgs e) { Relay_OnButtonHeld_130(); }
private void uScriptAct_GUILayoutButton_OnButtonUp_130(object o, System.EventArgs e) { Relay_OnButtonUp_130(); }
private void uScriptAct_GUILayoutButton_OnButtonClicked_162(object o, System.EventArgs e) { Relay_OnButtonClicked_162(); }
private void uScriptAct_GUILayoutButton_OnButtonDown_162(object o, System.EventArgs e) { Relay_OnButtonDown_162(); }
private void uScriptAct_GUILayoutButton_OnButtonHeld_162(object o, System.EventArgs e) { Relay_OnButtonHeld_162(); }
private void uScriptAct_GUILayoutButton_OnButtonUp_162(object o, System.EventArgs e) { Relay_OnButtonUp_162(); }
/// <summary>
/// The manual switch has six outputs, and each one is wired to its own relay. Which output fires is
/// decided inside the switch node, not here.
/// </summary>
private void uScriptCon_ManualSwitch_Output1_308(object o, System.EventArgs e) { Relay_Output1_308(); }
private void uScriptCon_ManualSwitch_Output2_308(object o, System.EventArgs e) { Relay_Output2_308(); }
private void uScriptCon_ManualSwitch_Output3_308(object o, System.EventArgs e) { Relay_Output3_308(); }
private void uScriptCon_ManualSwitch_Output4_308(object o, System.EventArgs e) { Relay_Output4_308(); }
private void uScriptCon_ManualSwitch_Output5_308(object o, System.EventArgs e) { Relay_Output5_308(); }
private void uScriptCon_ManualSwitch_Output6_308(object o, System.EventArgs e) { Relay_Output6_308(); }
/// <summary>
/// Initialization runs only the level-parameter node for the body. Relay_Out_47, which starts the
/// set-position node, is not called from this relay.
/// </summary>
void Relay_OnInitializeHandler_0() { Relay_In_47(); }
/// <summary>
/// The first contact with the boss goes straight to Relay_True_495, with no setup step in between.
/// </summary>
void Relay_OnFirstContactHandler_0() { Relay_True_495(); }
/// <summary>
/// The start, update and end relays have empty bodies, so raising those events has no effect in
/// this class.
/// </summary>
void Relay_OnStartHandler_0() {
}
void Relay_OnUpdateHandler_0() {
}
/// <summary>
/// The death event hands off to Relay_In_665.
/// </summary>
void Relay_OnDeadHandler_0() { Relay_In_665(); }
void Relay_OnEndHandler_0() {
}
/// <summary>
/// When the first-contact node finishes, control passes to Relay_In_494.
/// </summary>
void Relay_Finished_2()
{
Relay_In_494();
}

/// <summary>
/// Fills the node's input fields from the shared boss references and local_hard_mode_System_Single
/// before calling _Start, so the node sees their current values. The head input receives bodyBoss.
/// </summary>
void Relay__Start_2()
{
logic_boss_008_first_contact_head_bossBase_2 = bodyBoss;
logic_boss_008_first_contact_hard_mode_2 = local_hard_mode_System_Single;
logic_boss_008_first_contact_Lhand_bossBase_2 = leftBoss;
logic_boss_008_first_contact_Rhand_bossBase_2 = rightBoss;
logic_boss_008_first_contact_boss_008_first_contact_2._Start( logic_boss_008_first_contact_head_bossBase_2, logic_boss_008_first_contact_hard_mode_2, logic_boss_008_first_contact_Lhand_bossBase_2, logic_boss_008_first_contact_Rhand_bossBase_2 );
}

/// <summary>
/// The hash is stored before Relay_In_137 runs, so any relay reached from there reads the state
/// just entered.
/// </summary>
void Relay_OnEnterHandler_3()
{
local_statehash_System_Int32 = event_UnityEngine_GameObject_StateHash_3;
Relay_In_137();
}
/// <summary>
/// Leaving overwrites the shared hash with the value the leave event carries and starts nothing
/// else. Relay_In_55, 62 and 65 then compare against that value until the next enter event.
/// </summary>
void Relay_OnLeaveHandler_3()
{
local_statehash_System_Int32 = event_UnityEngine_GameObject_StateHash_3;
}
/// <summary>
/// First of three inviolability-area steps: body, then left, then right, then Relay_In_880. Each
/// step runs only if the previous node's Out is true. A false Out stops the chain, and the later
/// parts are left as they were.
/// </summary>
void Relay_In_5()
{
logic_uScript_BossBaseSetInviolabilityArea_bossBase_5 = bodyBoss;
logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_5.In( logic_uScript_BossBaseSetInviolabilityArea_bossBase_5, logic_uScript_BossBaseSetInviolabilityArea_enable_5, logic_uScript_BossBaseSetInviolabilityArea_size_5, logic_uScript_BossBaseSetInviolabilityArea_force_5 );
bool test_0 = logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_5.Out;
if ( test_0 == true )
{
Relay_In_9();
}
}

/// <summary>
/// Second step, for leftBoss. Enable, size and force come from this node's own fields, not from the
/// body step.
/// </summary>
void Relay_In_9()
{
logic_uScript_BossBaseSetInviolabilityArea_bossBase_9 = leftBoss;
logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_9.In( logic_uScript_BossBaseSetInviolabilityArea_bossBase_9, logic_uScript_BossBaseSetInviolabilityArea_enable_9, logic_uScript_BossBaseSetInviolabilityArea_size_9, logic_uScript_BossBaseSetInviolabilityArea_force_9 );
bool test_0 = logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_9.Out;
if ( test_0 == true )
{
Relay_In_10();
}
}

/// <summary>
/// Last area step, for rightBoss. Only when it reports Out does the chain move on to Relay_In_880.
/// </summary>
void Relay_In_10()
{
logic_uScript_BossBaseSetInviolabilityArea_bossBase_10 = rightBoss;
logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_10.In( logic_uScript_BossBaseSetInviolabilityArea_bossBase_10, logic_uScript_BossBaseSetInviolabilityArea_enable_10, logic_uScript_BossBaseSetInviolabilityArea_size_10, logic_uScript_BossBaseSetInviolabilityArea_force_10 );
bool test_0 = logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_10.Out;
if ( test_0 == true )
{
Relay_In_880();
}
}

/// <summary>
/// The set-position node's End output leads to Relay_In_367.
/// </summary>
void Relay_End_11()
{
Relay_In_367();
}
/// <summary>
/// Passes the left, right and body references in that order, which differs from the body-first
/// order used by Relay__Start_2.
/// </summary>
void Relay__Start_11()
{
logic_boss_008_set_position_bossBase_left_11 = leftBoss;
logic_boss_008_set_position_bossBase_right_11 = rightBoss;
logic_boss_008_set_position_bossBase_body_11 = bodyBoss;
logic_boss_008_set_position_boss_008_set_position_11._Start( logic_boss_008_set_position_bossBase_left_11, logic_boss_008_set_position_bossBase_right_11, logic_boss_008_set_position_bossBase_body_11 );
}

/// <summary>
/// A click on button 17 runs the transition chain Relay_In_21 (body), Relay_In_23 (right),
/// Relay_In_24 (left).
/// </summary>
void Relay_OnButtonClicked_17()
{
Relay_In_21();
}
/// <summary>
/// The down, held and up relays of this button are empty; only a click leads anywhere.
/// </summary>
void Relay_OnButtonDown_17()
{
}
void Relay_OnButtonHeld_17()
{
}
void Relay_OnButtonUp_17()
{
}
/// <summary>
/// Draws button 17 and, if its Out is true, draws button 19. The buttons are chained this way in a
/// fixed order: 17, 19, 44, 40, 70, then Relay_In_109. If any button's Out is false, every button
/// after it is skipped for that pass.
/// </summary>
void Relay_In_17()
{
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_17.In( logic_uScriptAct_GUILayoutButton_Text_17, logic_uScriptAct_GUILayoutButton_Texture_17, logic_uScriptAct_GUILayoutButton_Tooltip_17, logic_uScriptAct_GUILayoutButton_Style_17, logic_uScriptAct_GUILayoutButton_Options_17, logic_uScriptAct_GUILayoutButton_identifier_17 );
bool test_0 = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_17.Out;
if ( test_0 == true )
{
Relay_In_19();
}
}

/// <summary>
/// A click on button 19 runs Relay_In_31 (body), Relay_In_32 (right), Relay_In_27 (left).
/// </summary>
void Relay_OnButtonClicked_19()
{
Relay_In_31();
}
void Relay_OnButtonDown_19()
{
}
void Relay_OnButtonHeld_19()
{
}
void Relay_OnButtonUp_19()
{
}
/// <summary>
/// Second button in the layout chain; when it reports Out, layout continues with button 44.
/// </summary>
void Relay_In_19()
{
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_19.In( logic_uScriptAct_GUILayoutButton_Text_19, logic_uScriptAct_GUILayoutButton_Texture_19, logic_uScriptAct_GUILayoutButton_Tooltip_19, logic_uScriptAct_GUILayoutButton_Style_19, logic_uScriptAct_GUILayoutButton_Options_19, logic_uScriptAct_GUILayoutButton_identifier_19 );
bool test_0 = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_19.Out;
if ( test_0 == true )
{
Relay_In_44();
}
}

/// <summary>
/// Body step of button 17's chain. The body transitions to name_21 with hostOnly_21, and the right
/// hand follows only if Out is true.
/// </summary>
void Relay_In_21()
{
logic_uScript_BossBaseStateTransition_bossBase_21 = bodyBoss;
logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_21.In( logic_uScript_BossBaseStateTransition_bossBase_21, logic_uScript_BossBaseStateTransition_name_21, logic_uScript_BossBaseStateTransition_hostOnly_21 );
bool test_0 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_21.Out;
if ( test_0 == true )
{
Relay_In_23();
}
}

/// <summary>
/// Right-hand step. If this transition does not report Out, the left hand is never asked to
/// transition.
/// </summary>
void Relay_In_23()
{
logic_uScript_BossBaseStateTransition_bossBase_23 = rightBoss;
logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_23.In( logic_uScript_BossBaseStateTransition_bossBase_23, logic_uScript_BossBaseStateTransition_name_23, logic_uScript_BossBaseStateTransition_hostOnly_23 );
bool test_0 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_23.Out;
if ( test_0 == true )
{
Relay_In_24();
}
}

/// <summary>
/// Final left-hand step. Its Out is not read, so the chain ends here whatever the result.
/// </summary>
void Relay_In_24()
{
logic_uScript_BossBaseStateTransition_bossBase_24 = leftBoss;
logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_24.In( logic_uScript_BossBaseStateTransition_bossBase_24, logic_uScript_BossBaseStateTransition_name_24, logic_uScript_BossBaseStateTransition_hostOnly_24 );
}

/// <summary>
/// Final step of button 19's chain. Like the other left-hand steps shown, it reads no output.
/// </summary>
void Relay_In_27()
{
logic_uScript_BossBaseStateTransition_bossBase_27 = leftBoss;
logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_27.In( logic_uScript_BossBaseStateTransition_bossBase_27, logic_uScript_BossBaseStateTransition_name_27, logic_uScript_BossBaseStateTransition_hostOnly_27 );
}

/// <summary>
/// Body step of button 19's chain; it leads to Relay_In_32 only when Out is true.
/// </summary>
void Relay_In_31()
{
logic_uScript_BossBaseStateTransition_bossBase_31 = bodyBoss;
logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_31.In( logic_uScript_BossBaseStateTransition_bossBase_31, logic_uScript_BossBaseStateTransition_name_31, logic_uScript_BossBaseStateTransition_hostOnly_31 );
bool test_0 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_31.Out;
if ( test_0 == true )
{
Relay_In_32();
}
}

/// <summary>
/// This right-hand step passes on to Relay_In_27 only if the body and right transitions both
/// reported Out.
/// </summary>
void Relay_In_32()
{
logic_uScript_BossBaseStateTransition_bossBase_32 = rightBoss;
logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_32.In( logic_uScript_BossBaseStateTransition_bossBase_32, logic_uScript_BossBaseStateTransition_name_32, logic_uScript_BossBaseStateTransition_hostOnly_32 );
bool test_0 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_32.Out;
if ( test_0 == true )
{
Relay_In_27();
}
}

/// <summary>
/// Final left-hand step of button 40's chain, reached through Relay_In_39.
/// </summary>
void Relay_In_33()
{
logic_uScript_BossBaseStateTransition_bossBase_33 = leftBoss;
logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_33.In( logic_uScript_BossBaseStateTransition_bossBase_33, logic_uScript_BossBaseStateTransition_name_33, logic_uScript_BossBaseStateTransition_hostOnly_33 );
}

/// <summary>
/// Final left-hand step of button 44's chain, reached through Relay_In_45.
/// </summary>
void Relay_In_34()
{
logic_uScript_BossBaseStateTransition_bossBase_34 = leftBoss;
logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_34.In( logic_uScript_BossBaseStateTransition_bossBase_34, logic_uScript_BossBaseStateTransition_name_34, logic_uScript_BossBaseStateTransition_hostOnly_34 );
}

/// <summary>
/// Right-hand step of button 40's chain. It goes on to the left hand (Relay_In_33) only on Out.
/// </summary>
void Relay_In_39()
{
logic_uScript_BossBaseStateTransition_bossBase_39 = rightBoss;
logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_39.In( logic_uScript_BossBaseStateTransition_bossBase_39, logic_uScript_BossBaseStateTransition_name_39, logic_uScript_BossBaseStateTransition_hostOnly_39 );
bool test_0 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_39.Out;
if ( test_0 == true )
{
Relay_In_33();
}
}

/// <summary>
/// A click on button 40 runs Relay_In_46 (body), Relay_In_39 (right), Relay_In_33 (left).
/// </summary>
void Relay_OnButtonClicked_40()
{
Relay_In_46();
}
void Relay_OnButtonDown_40()
{
}
void Relay_OnButtonHeld_40()
{
}
void Relay_OnButtonUp_40()
{
}
/// <summary>
/// Button 40 comes after button 44 in the layout chain, and when it reports Out, button 70 is drawn
/// next.
/// </summary>
void Relay_In_40()
{
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.In( logic_uScriptAct_GUILayoutButton_Text_40, logic_uScriptAct_GUILayoutButton_Texture_40, logic_uScriptAct_GUILayoutButton_Tooltip_40, logic_uScriptAct_GUILayoutButton_Style_40, logic_uScriptAct_GUILayoutButton_Options_40, logic_uScriptAct_GUILayoutButton_identifier_40 );
bool test_0 = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.Out;
if ( test_0 == true )
{
Relay_In_70();
}
}

/// <summary>
/// Body step of button 44's chain. On Out it passes to Relay_In_45 for the right hand.
/// </summary>
void Relay_In_41()
{
logic_uScript_BossBaseStateTransition_bossBase_41 = bodyBoss;
logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_41.In( logic_uScript_BossBaseStateTransition_bossBase_41, logic_uScript_BossBaseStateTransition_name_41, logic_uScript_BossBaseStateTransition_hostOnly_41 );
bool test_0 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_41.Out;
if ( test_0 == true )
{
Relay_In_45();
}
}

/// <summary>
/// A click on button 44 runs Relay_In_41 (body), Relay_In_45 (right), Relay_In_34 (left).
/// </summary>
void Relay_OnButtonClicked_44()
{
Relay_In_41();
}
void Relay_OnButtonDown_44()
{
}
void Relay_OnButtonHeld_44()
{
}
void Relay_OnButtonUp_44()
{
}
/// <summary>
/// Button 44 is drawn after button 19. On Out it draws button 40, so layout order does not follow
/// the numeric suffixes.
/// </summary>
void Relay_In_44()
{
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_44.In( logic_uScriptAct_GUILayoutButton_Text_44, logic_uScriptAct_GUILayoutButton_Texture_44, logic_uScriptAct_GUILayoutButton_Tooltip_44, logic_uScriptAct_GUILayoutButton_Style_44, logic_uScriptAct_GUILayoutButton_Options_44, logic_uScriptAct_GUILayoutButton_identifier_44 );
bool test_0 = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_44.Out;
if ( test_0 == true )
{
Relay_In_40();
}
}

/// <summary>
/// Right-hand step of button 44's chain; the left-hand step Relay_In_34 runs only on Out.
/// </summary>
void Relay_In_45()
{
logic_uScript_BossBaseStateTransition_bossBase_45 = rightBoss;
logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_45.In( logic_uScript_BossBaseStateTransition_bossBase_45, logic_uScript_BossBaseStateTransition_name_45, logic_uScript_BossBaseStateTransition_hostOnly_45 );
bool test_0 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_45.Out;
if ( test_0 == true )
{
Relay_In_34();
}
}

/// <summary>
/// Body step of button 40's chain. On Out it moves to the right hand through Relay_In_39.
/// </summary>
void Relay_In_46()
{
logic_uScript_BossBaseStateTransition_bossBase_46 = bodyBoss;
logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_46.In( logic_uScript_BossBaseStateTransition_bossBase_46, logic_uScript_BossBaseStateTransition_name_46, logic_uScript_BossBaseStateTransition_hostOnly_46 );
bool test_0 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_46.Out;
if ( test_0 == true )
{
Relay_In_39();
}
}

/// <summary>
/// The level-parameter node's Out output starts the set-position node through Relay__Start_11.
/// </summary>
void Relay_Out_47()
{
Relay__Start_11();
}
/// <summary>
/// Only the body is passed to the level-parameter node, and no output flag is read afterward.
/// </summary>
void Relay_In_47()
{
logic_boss_008_level_param_bossBase_body_47 = bodyBoss;
logic_boss_008_level_param_boss_008_level_param_47.In( logic_boss_008_level_param_bossBase_body_47 );
}

/// <summary>
/// Copies local_Rhand_atk1_loop_wait_System_Single into the duration, starts the delay, and sets
/// the driven flag true so Relay_DrivenDelay_54 will read outputs. AfterDelay leads to
/// Relay_SendSignal_511 and Stopped to Relay_In_784. Both flags are tested in turn, so if both were
/// true, the signal relay would run first, then 784.
/// </summary>
void Relay_In_54()
{
logic_uScript_DelayFixed_Duration_54 = local_Rhand_atk1_loop_wait_System_Single;
logic_uScript_DelayFixed_uScript_DelayFixed_54.In( logic_uScript_DelayFixed_Duration_54, logic_uScript_DelayFixed_SingleFrame_54, logic_uScript_DelayFixed_StopSignal_54 );
logic_uScript_DelayFixed_DrivenDelay_54 = true;
bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_54.AfterDelay;
bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_54.Stopped;
if ( test_0 == true )
{
Relay_SendSignal_511();
}
if ( test_1 == true )
{
Relay_In_784();
}
}

/// <summary>
/// Same as Relay_In_54 but calls Stop. The same branching follows, so a stop can still send signal
/// 511 if AfterDelay reads true.
/// </summary>
void Relay_Stop_54()
{
logic_uScript_DelayFixed_Duration_54 = local_Rhand_atk1_loop_wait_System_Single;
logic_uScript_DelayFixed_uScript_DelayFixed_54.Stop( logic_uScript_DelayFixed_Duration_54, logic_uScript_DelayFixed_SingleFrame_54, logic_uScript_DelayFixed_StopSignal_54 );
logic_uScript_DelayFixed_DrivenDelay_54 = true;
bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_54.AfterDelay;
bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_54.Stopped;
if ( test_0 == true )
{
Relay_SendSignal_511();
}
if ( test_1 == true )
{
Relay_In_784();
}
}

/// <summary>
/// Stores the result of DrivenDelay() in the driven flag. When it returns false, the outputs are
/// not read on this call, and the flag stays false until Relay_In_54 or Relay_Stop_54 sets it true
/// again.
/// </summary>
void Relay_DrivenDelay_54()
{
logic_uScript_DelayFixed_Duration_54 = local_Rhand_atk1_loop_wait_System_Single;
logic_uScript_DelayFixed_DrivenDelay_54 = logic_uScript_DelayFixed_uScript_DelayFixed_54.DrivenDelay();
if ( logic_uScript_DelayFixed_DrivenDelay_54 == true )
{
bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_54.AfterDelay;
bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_54.Stopped;
if ( test_0 == true )
{
Relay_SendSignal_511();
}
if ( test_1 == true )
{
Relay_In_784();
}
}
}

/// <summary>
/// First of three chained Mecanim checks on the stored hash. A match goes to Relay_In_788;
/// otherwise the check moves on to Relay_In_62. For example, a hash found only in names_62 goes 55,
/// then 62, then Relay_In_61.
/// </summary>
void Relay_In_55()
{
logic_uScript_MecanimStateIsEither_hash_55 = local_statehash_System_Int32;
logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_55.In( logic_uScript_MecanimStateIsEither_hash_55, logic_uScript_MecanimStateIsEither_names_55, logic_uScript_MecanimStateIsEither_hostOnly_55 );
bool test_0 = logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_55.Yes;
bool test_1 = logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_55.No;
if ( test_0 == true )
{
Relay_In_788();
}
if ( test_1 == true )
{
Relay_In_62();
}
}

/// <summary>
/// Left-hand counterpart of delay 54, using local_Lhand_atk1_loop_wait_System_Single. AfterDelay
/// sends signal 512, and Stopped leads to Relay_In_789.
/// </summary>
void Relay_In_56()
{
logic_uScript_DelayFixed_Duration_56 = local_Lhand_atk1_loop_wait_System_Single;
logic_uScript_DelayFixed_uScript_DelayFixed_56.In( logic_uScript_DelayFixed_Duration_56, logic_uScript_DelayFixed_SingleFrame_56, logic_uScript_DelayFixed_StopSignal_56 );
logic_uScript_DelayFixed_DrivenDelay_56 = true;
bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_56.AfterDelay;
bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_56.Stopped;
if ( test_0 == true )
{
Relay_SendSignal_512();
}
if ( test_1 == true )
{
Relay_In_789();
}
}

/// <summary>
/// The stop path branches exactly like Relay_In_56.
/// </summary>
void Relay_Stop_56()
{
logic_uScript_DelayFixed_Duration_56 = local_Lhand_atk1_loop_wait_System_Single;
logic_uScript_DelayFixed_uScript_DelayFixed_56.Stop( logic_uScript_DelayFixed_Duration_56, logic_uScript_DelayFixed_SingleFrame_56, logic_uScript_DelayFixed_StopSignal_56 );
logic_uScript_DelayFixed_DrivenDelay_56 = true;
bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_56.AfterDelay;
bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_56.Stopped;
if ( test_0 == true )
{
Relay_SendSignal_512();
}
if ( test_1 == true )
{
Relay_In_789();
}
}

/// <summary>
/// If DrivenDelay() returns false, this call skips both outputs and leaves the flag false.
/// </summary>
void Relay_DrivenDelay_56()
{
logic_uScript_DelayFixed_Duration_56 = local_Lhand_atk1_loop_wait_System_Single;
logic_uScript_DelayFixed_DrivenDelay_56 = logic_uScript_DelayFixed_uScript_DelayFixed_56.DrivenDelay();
if ( logic_uScript_DelayFixed_DrivenDelay_56 == true )
{
bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_56.AfterDelay;
bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_56.Stopped;
if ( test_0 == true )
{
Relay_SendSignal_512();
}
if ( test_1 == true )
{
Relay_In_789();
}
}
}

/// <summary>
/// Delay driven by local_Lhand_atk2_loop_wait_System_Single. AfterDelay sends signal 514, and
/// Stopped leads to Relay_In_151.
/// </summary>
void Relay_In_59()
{
logic_uScript_DelayFixed_Duration_59 = local_Lhand_atk2_loop_wait_System_Single;
logic_uScript_DelayFixed_uScript_DelayFixed_59.In( logic_uScript_DelayFixed_Duration_59, logic_uScript_DelayFixed_SingleFrame_59, logic_uScript_DelayFixed_StopSignal_59 );
logic_uScript_DelayFixed_DrivenDelay_59 = true;
bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_59.AfterDelay;
bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_59.Stopped;
if ( test_0 == true )
{
Relay_SendSignal_514();
}
if ( test_1 == true )
{
Relay_In_151();
}
}

/// <summary>
/// The stop path uses the same wait value and the same two branches as Relay_In_59.
/// </summary>
void Relay_Stop_59()
{
logic_uScript_DelayFixed_Duration_59 = local_Lhand_atk2_loop_wait_System_Single;
logic_uScript_DelayFixed_uScript_DelayFixed_59.Stop( logic_uScript_DelayFixed_Duration_59, logic_uScript_DelayFixed_SingleFrame_59, logic_uScript_DelayFixed_StopSignal_59 );
logic_uScript_DelayFixed_DrivenDelay_59 = true;
bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_59.AfterDelay;
bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_59.Stopped;
if ( test_0 == true )
{
Relay_SendSignal_514();
}
if ( test_1 == true )
{
Relay_In_151();
}
}

/// <summary>
/// Each call copies the current wait into the duration field before polling, then reads outputs
/// only while DrivenDelay() returns true.
/// </summary>
void Relay_DrivenDelay_59()
{
logic_uScript_DelayFixed_Duration_59 = local_Lhand_atk2_loop_wait_System_Single;
logic_uScript_DelayFixed_DrivenDelay_59 = logic_uScript_DelayFixed_uScript_DelayFixed_59.DrivenDelay();
if ( logic_uScript_DelayFixed_DrivenDelay_59 == true )
{
bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_59.AfterDelay;
bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_59.Stopped;
if ( test_0 == true )
{
Relay_SendSignal_514();
}
if ( test_1 == true )
{
Relay_In_151();
}
}
}

/// <summary>
/// Delay driven by local_Rhand_atk2_loop_wait_System_Single. Only AfterDelay is read, which leads
/// to signal 513. A Stopped result has no follow-on relay here.
/// </summary>
void Relay_In_61()
{
logic_uScript_DelayFixed_Duration_61 = local_Rhand_atk2_loop_wait_System_Single;
logic_uScript_DelayFixed_uScript_DelayFixed_61.In( logic_uScript_DelayFixed_Duration_61, logic_uScript_DelayFixed_SingleFrame_61, logic_uScript_DelayFixed_StopSignal_61 );
logic_uScript_DelayFixed_DrivenDelay_61 = true;
bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_61.AfterDelay;
if ( test_0 == true )
{
Relay_SendSignal_513();
}
}

/// <summary>
/// Stopping this delay can lead only to signal 513, because no Stopped branch exists.
/// </summary>
void Relay_Stop_61()
{
logic_uScript_DelayFixed_Duration_61 = local_Rhand_atk2_loop_wait_System_Single;
logic_uScript_DelayFixed_uScript_DelayFixed_61.Stop( logic_uScript_DelayFixed_Duration_61, logic_uScript_DelayFixed_SingleFrame_61, logic_uScript_DelayFixed_StopSignal_61 );
logic_uScript_DelayFixed_DrivenDelay_61 = true;
bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_61.AfterDelay;
if ( test_0 == true )
{
Relay_SendSignal_513();
}
}

/// <summary>
/// Like the other driven relays, but only AfterDelay is checked after a true result.
/// </summary>
void Relay_DrivenDelay_61()
{
logic_uScript_DelayFixed_Duration_61 = local_Rhand_atk2_loop_wait_System_Single;
logic_uScript_DelayFixed_DrivenDelay_61 = logic_uScript_DelayFixed_uScript_DelayFixed_61.DrivenDelay();
if ( logic_uScript_DelayFixed_DrivenDelay_61 == true )
{
bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_61.AfterDelay;
if ( test_0 == true )
{
Relay_SendSignal_513();
}
}
}

/// <summary>
/// Second Mecanim check, reached when names_55 did not match. A match starts delay 61, and no match
/// falls through to Relay_In_65.
/// </summary>
void Relay_In_62()
{
logic_uScript_MecanimStateIsEither_hash_62 = local_statehash_System_Int32;
logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_62.In( logic_uScript_MecanimStateIsEither_hash_62, logic_uScript_MecanimStateIsEither_names_62, logic_uScript_MecanimStateIsEither_hostOnly_62 );
bool test_0 = logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_62.Yes;
bool test_1 = logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_62.No;
if ( test_0 == true )
{
Relay_In_61();
}
if ( test_1 == true )
{
Relay_In_65();
}
}

/// <summary>
/// Last check in the cascade. A match starts delay 59, and otherwise Relay_In_164 runs, so every
/// hash outside all three name sets ends there.
/// </summary>
void Relay_In_65()
{
logic_uScript_MecanimStateIsEither_hash_65 = local_statehash_System_Int32;
logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_65.In( logic_uScript_MecanimStateIsEither_hash_65, logic_uScript_MecanimStateIsEither_names_65, logic_uScript_MecanimStateIsEither_hostOnly_65 );
bool test_0 = logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_65.Yes;
bool test_1 = logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_65.No;
if ( test_0 == true )
{
Relay_In_59();
}
if ( test_1 == true )
{
Relay_In_164();
}
}

/// <summary>
/// Unlike delays 54 to 61, no local wait is copied in; the duration is whatever Duration_68 already
/// holds. AfterDelay sends signal 518.
/// </summary>
void Relay_In_68()
{
logic_uScript_DelayFixed_uScript_DelayFixed_68.In( logic_uScript_DelayFixed_Duration_68, logic_uScript_DelayFixed_SingleFrame_68, logic_uScript_DelayFixed_StopSignal_68 );
logic_uScript_DelayFixed_DrivenDelay_68 = true;
bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_68.AfterDelay;
if ( test_0 == true )
{
Relay_SendSignal_518();
}
}

/// <summary>
/// Stopping delay 68 reads only AfterDelay, so it can still send signal 518.
/// </summary>
void Relay_Stop_68()
{
logic_uScript_DelayFixed_uScript_DelayFixed_68.Stop( logic_uScript_DelayFixed_Duration_68, logic_uScript_DelayFixed_SingleFrame_68, logic_uScript_DelayFixed_StopSignal_68 );
logic_uScript_DelayFixed_DrivenDelay_68 = true;
bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_68.AfterDelay;
if ( test_0 == true )
{
Relay_SendSignal_518();
}
}

/// <summary>
/// Polls delay 68 and sends signal 518 once AfterDelay is true, as long as DrivenDelay() keeps
/// returning true.
/// </summary>
void Relay_DrivenDelay_68()
{
logic_uScript_DelayFixed_DrivenDelay_68 = logic_uScript_DelayFixed_uScript_DelayFixed_68.DrivenDelay();
if ( logic_uScript_DelayFixed_DrivenDelay_68 == true )
{
bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_68.AfterDelay;
if ( test_0 == true )
{
Relay_SendSignal_518();
}
}
}

/// <summary>
/// Final left-hand step of button 70's chain; no output is read afterward.
/// </summary>
void Relay_In_69()
{
logic_uScript_BossBaseStateTransition_bossBase_69 = leftBoss;
logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_69.In( logic_uScript_BossBaseStateTransition_bossBase_69, logic_uScript_BossBaseStateTransition_name_69, logic_uScript_BossBaseStateTransition_hostOnly_69 );
}

/// <summary>
/// A click on button 70 runs Relay_In_72 (body), Relay_In_75 (right), Relay_In_69 (left).
/// </summary>
void Relay_OnButtonClicked_70()
{
Relay_In_72();
}
void Relay_OnButtonDown_70()
{
}
void Relay_OnButtonHeld_70()
{
}
void Relay_OnButtonUp_70()
{
}
/// <summary>
/// Last button in the shown layout chain. When it reports Out, layout continues at Relay_In_109.
/// </summary>
void Relay_In_70()
{
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_70.In( logic_uScriptAct_GUILayoutButton_Text_70, logic_uScriptAct_GUILayoutButton_Texture_70, logic_uScriptAct_GUILayoutButton_Tooltip_70, logic_uScriptAct_GUILayoutButton_Style_70, logic_uScriptAct_GUILayoutButton_Options_70, logic_uScriptAct_GUILayoutButton_identifier_70 );
bool test_0 = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_70.Out;
if ( test_0 == true )
{
Relay_In_109();
}
}

/// <summary>
/// Body step of button 70's chain; the right-hand step runs only on Out.
/// </summary>
void Relay_In_72()
{
logic_uScript_BossBaseStateTransition_bossBase_72 = bodyBoss;
logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_72.In( logic_uScript_BossBaseStateTransition_bossBase_72, logic_uScript_BossBaseStateTransition_name_72, logic_uScript_BossBaseStateTransition_hostOnly_72 );
bool test_0 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_72.Out;
if ( test_0 == true )
{
Relay_In_75();
}
}

/// <summary>
/// Right-hand step. On Out it runs the final left-hand transition, Relay_In_69.
/// </summary>
void Relay_In_75()
{
logic_uScript_BossBaseStateTransition_bossBase_75 = rightBoss;
logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_75.In( logic_uScript_BossBaseStateTransition_bossBase_75, logic_uScript_BossBaseStateTransition_name_75, logic_uScript_BossBaseStateTransition_hostOnly_75 );
bool test_0 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_75.Out;
if ( test_0 == true )
{
Relay_In_69();
}
}

/// <summary>
/// Transitions the left hand and, on Out, starts delay 68. That delay can then send signal 518.
/// </summary>
void Relay_In_76()
{
logic_uScript_BossBaseStateTransition_bossBase_76 = leftBoss;
logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_76.In( logic_uScript_BossBaseStateTransition_bossBase_76, logic_uScript_BossBaseStateTransition_name_76, logic_uScript_BossBaseStateTransition_hostOnly_76 );
bool test_0 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_76.Out;
if ( test_0 == true )
{
Relay_In_68();
}
}

}
