/*
 * Relay methods of the boss_009_logic uScriptLogic class that drive nodes of a boss behaviour
 * graph. Each one copies current local values (the BossBase, a target point, speeds, counters,
 * flags, an animator state hash) into its node's input fields, invokes the node, then calls the
 * next relay for whichever output came out true. Every relay first bumps the shared relayCallCount
 * and only runs while the value it read is below MaxRelayCallCount. Nothing in these methods
 * lowers that counter, so a cycle of relays calling one another stops at the limit with a warning.
 * Most relays then ask CheckDebugBreak whether to pause, passing themselves as the continuation.
 * Nodes that take time, the move and rotate nodes, have In, Cancel and Driven entry points that
 * share one set of fields and a Driven flag.
 */
using UnityEngine;
using System;


[FriendlyNameAttribute("Untitled", "")]
[NodePath("Graphs")]
public partial class boss_009_logic 
	: uScriptLogic
{
	/// <summary>
	/// Runs state transition node 594 on the boss held in local_BossBase_BossBase. When the node
	/// reports Out, it continues into Relay_In_1852; otherwise the chain stops here.
	/// </summary>
	private void Relay_In_594()
	{
		// Holds the counter value as it was before this call. The field itself is bumped in the
		// same statement.
		int logic_uScriptCon_CompareBool_CallCount;
		// Worked example: with relayCallCount at 4 and MaxRelayCallCount at 5, the local gets 4
		// and the field becomes 5, and 4 < 5 lets this call run. The next relay reads 5, fails the
		// test and only logs the warning. The counter is raised even when the test fails.
		relayCallCount = (logic_uScriptCon_CompareBool_CallCount = relayCallCount) + 1;
		if ( logic_uScriptCon_CompareBool_CallCount < MaxRelayCallCount )
		{
			// Logged before the break check, so it is written again every time the method is
			// re-entered through its continuation.
			uScriptDebug.Log("[Detox.ScriptEditor.LogicNode] root.fly_dmg 0", uScriptDebug.Type.Debug);
			// If CheckDebugBreak returns true, the method leaves before any node input is written.
			// The delegate points back at this same method, so invoking it repeats everything,
			// including another counter increment.
			if (CheckDebugBreak("b438eee2-359a-4bb4-8aa2-4a146e924f7a", "State_Transition", new ContinueExecution(Relay_In_594)))
			{
	return;
			}
			// The boss reference is copied into the node's own input field on every call, so a
			// BossBase assigned since the last run is picked up. The name and hostOnly inputs are
			// passed from their fields unchanged.
			logic_uScript_BossBaseStateTransition_bossBase_594 = local_BossBase_BossBase;
			logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_594.In(logic_uScript_BossBaseStateTransition_bossBase_594, logic_uScript_BossBaseStateTransition_name_594, logic_uScript_BossBaseStateTransition_hostOnly_594);
			// Out is read only after In returns. If it is false, no further relay is called.
			bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_594_b_true = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_594.Out;
			if ( logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_594_b_true == true )
			{
			Relay_In_1852();
			return;
			}
		}
		else
		{
		// Reached once the shared counter has hit the limit. The node is skipped entirely and the
		// chain ends here with only this warning.
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"State Transition"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Same shape as Relay_In_594, but with node 596's own fields and break id. Both transitions
	/// lead to Relay_In_1852 on success.
	/// </summary>
	private void Relay_In_596()
	{
		int logic_uScriptCon_CompareBool_CallCount;
		relayCallCount = (logic_uScriptCon_CompareBool_CallCount = relayCallCount) + 1;
		if ( logic_uScriptCon_CompareBool_CallCount < MaxRelayCallCount )
		{
			uScriptDebug.Log("[Detox.ScriptEditor.LogicNode] root.flymode_break_left", uScriptDebug.Type.Debug);
			if (CheckDebugBreak("9b89fb2a-7bd7-4c27-863a-bf641311bf88", "State_Transition", new ContinueExecution(Relay_In_596)))
			{
	return;
			}
			// Node 596 keeps its own copy of the boss input, separate from node 594's, so it needs
			// its own refresh here.
			logic_uScript_BossBaseStateTransition_bossBase_596 = local_BossBase_BossBase;
			logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_596.In(logic_uScript_BossBaseStateTransition_bossBase_596, logic_uScript_BossBaseStateTransition_name_596, logic_uScript_BossBaseStateTransition_hostOnly_596);
			bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_596_b_true = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_596.Out;
			if ( logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_596_b_true == true )
			{
			Relay_In_1852();
			return;
			}
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"State Transition"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Compare Bool on local_land_mode_System_Boolean: true goes to Relay_In_1457 and false to
	/// Relay_In_592. Unlike the state transitions, it logs nothing before its break check.
	/// </summary>
	private void Relay_In_597()
	{
		int logic_uScriptCon_CompareBool_CallCount;
		relayCallCount = (logic_uScriptCon_CompareBool_CallCount = relayCallCount) + 1;
		if ( logic_uScriptCon_CompareBool_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("5cacbf9f-e005-4c82-8562-a30dd98cc30c", "Compare_Bool", new ContinueExecution(Relay_In_597)))
			{
	return;
			}
			// The flag is copied into the node's input right before the test. The branch taken
			// therefore reflects its value at this moment, including any write made by
			// Relay_True_603 or Relay_False_603.
			logic_uScriptCon_CompareBool_Bool_597 = local_land_mode_System_Boolean;
			logic_uScriptCon_CompareBool_uScriptCon_CompareBool_597.In(logic_uScriptCon_CompareBool_Bool_597);
			bool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_597_b_true = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_597.True;
			bool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_597_b_false = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_597.False;
			// True and False are tested one after another rather than as if/else, and neither
			// branch returns. The True chain therefore runs to completion before False is looked
			// at.
			if ( logic_uScriptCon_CompareBool_uScriptCon_CompareBool_597_b_true == true )
			{
			Relay_In_1457();
			}
			if ( logic_uScriptCon_CompareBool_uScriptCon_CompareBool_597_b_false == true )
			{
			Relay_In_592();
			}
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"Compare Bool"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// First level of a two-level branch. If local_style_land is true, Relay_In_590 runs. If it is
	/// false, Relay_In_597 tests local_land_mode next, giving Relay_In_1457 when only land_mode is
	/// set and Relay_In_592 when neither flag is set.
	/// </summary>
	private void Relay_In_602()
	{
		int logic_uScriptCon_CompareBool_CallCount;
		relayCallCount = (logic_uScriptCon_CompareBool_CallCount = relayCallCount) + 1;
		if ( logic_uScriptCon_CompareBool_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("27932191-6c94-4959-8d2d-f16a48dbad47", "Compare_Bool", new ContinueExecution(Relay_In_602)))
			{
	return;
			}
			// Only the Bool input is refreshed. The node object and its outputs are reused across
			// calls.
			logic_uScriptCon_CompareBool_Bool_602 = local_style_land_System_Boolean;
			logic_uScriptCon_CompareBool_uScriptCon_CompareBool_602.In(logic_uScriptCon_CompareBool_Bool_602);
			bool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_602_b_true = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_602.True;
			bool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_602_b_false = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_602.False;
			if ( logic_uScriptCon_CompareBool_uScriptCon_CompareBool_602_b_true == true )
			{
			Relay_In_590();
			}
			if ( logic_uScriptCon_CompareBool_uScriptCon_CompareBool_602_b_false == true )
			{
			Relay_In_597();
			}
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"Compare Bool"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Set Bool node 603 through its True input. The node writes its result to Target_603 through
	/// an out parameter, and that value becomes local_land_mode_System_Boolean, the flag
	/// Relay_In_597 later tests.
	/// </summary>
	private void Relay_True_603()
	{
		int logic_uScriptAct_SetBool_CallCount;
		relayCallCount = (logic_uScriptAct_SetBool_CallCount = relayCallCount) + 1;
		if ( logic_uScriptAct_SetBool_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("9c46ee85-8d52-4985-9505-11fdc8b04eb4", "Set_Bool", new ContinueExecution(Relay_True_603)))
			{
	return;
			}
			// The out value must be copied to the local on the next line. Writing only Target_603
			// would leave local_land_mode unchanged for later comparisons.
			logic_uScriptAct_SetBool_uScriptAct_SetBool_603.True(out logic_uScriptAct_SetBool_Target_603);
			local_land_mode_System_Boolean = logic_uScriptAct_SetBool_Target_603;
			bool logic_uScriptAct_SetBool_uScriptAct_SetBool_603_Out = logic_uScriptAct_SetBool_uScriptAct_SetBool_603.Out;
			if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_603_Out == true )
			{
			// Both Set Bool entries continue into Relay_True_1862, whichever value was written.
			Relay_True_1862();
			return;
			}
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"Set Bool"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Mirror of Relay_True_603 that calls False on the same node object. It shares that method's
	/// break id and fields because both are inputs of one node.
	/// </summary>
	private void Relay_False_603()
	{
		int logic_uScriptAct_SetBool_CallCount;
		relayCallCount = (logic_uScriptAct_SetBool_CallCount = relayCallCount) + 1;
		if ( logic_uScriptAct_SetBool_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("9c46ee85-8d52-4985-9505-11fdc8b04eb4", "Set_Bool", new ContinueExecution(Relay_False_603)))
			{
	return;
			}
			logic_uScriptAct_SetBool_uScriptAct_SetBool_603.False(out logic_uScriptAct_SetBool_Target_603);
			local_land_mode_System_Boolean = logic_uScriptAct_SetBool_Target_603;
			bool logic_uScriptAct_SetBool_uScriptAct_SetBool_603_Out = logic_uScriptAct_SetBool_uScriptAct_SetBool_603.Out;
			if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_603_Out == true )
			{
			Relay_True_1862();
			return;
			}
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"Set Bool"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Click event of button node 604. After the counter and break checks, it hands straight on to
	/// Relay_In_605 without touching the button's fields.
	/// </summary>
	private void Relay_OnButtonClicked_604()
	{
		int logic_uScriptAct_GUILayoutButton_CallCount;
		relayCallCount = (logic_uScriptAct_GUILayoutButton_CallCount = relayCallCount) + 1;
		if ( logic_uScriptAct_GUILayoutButton_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("4c5d08b5-9182-4042-a1ae-290b32abde74", "GUILayout_Button", new ContinueExecution(Relay_OnButtonClicked_604)))
			{
	return;
			}
			// The click leads to state transition 605, which has no follow-up, so a click ends
			// after that transition request.
			Relay_In_605();
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"GUILayout Button"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Button-down event of node 604. Only the counter and break check run here, and no other relay
	/// is called.
	/// </summary>
	private void Relay_OnButtonDown_604()
	{
		int logic_uScriptAct_GUILayoutButton_CallCount;
		relayCallCount = (logic_uScriptAct_GUILayoutButton_CallCount = relayCallCount) + 1;
		if ( logic_uScriptAct_GUILayoutButton_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("4c5d08b5-9182-4042-a1ae-290b32abde74", "GUILayout_Button", new ContinueExecution(Relay_OnButtonDown_604)))
			{
	return;
			}
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"GUILayout Button"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Button-held event of node 604. Like the down event, it only counts against the limit and
	/// checks for a break.
	/// </summary>
	private void Relay_OnButtonHeld_604()
	{
		int logic_uScriptAct_GUILayoutButton_CallCount;
		relayCallCount = (logic_uScriptAct_GUILayoutButton_CallCount = relayCallCount) + 1;
		if ( logic_uScriptAct_GUILayoutButton_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("4c5d08b5-9182-4042-a1ae-290b32abde74", "GUILayout_Button", new ContinueExecution(Relay_OnButtonHeld_604)))
			{
	return;
			}
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"GUILayout Button"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Button-up event of node 604, with the same counter-and-break-only body as the down and held
	/// events.
	/// </summary>
	private void Relay_OnButtonUp_604()
	{
		int logic_uScriptAct_GUILayoutButton_CallCount;
		relayCallCount = (logic_uScriptAct_GUILayoutButton_CallCount = relayCallCount) + 1;
		if ( logic_uScriptAct_GUILayoutButton_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("4c5d08b5-9182-4042-a1ae-290b32abde74", "GUILayout_Button", new ContinueExecution(Relay_OnButtonUp_604)))
			{
	return;
			}
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"GUILayout Button"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Drives button node 604 with its text, texture, tooltip, style, layout options and
	/// identifier. None of these are refreshed from locals, so the fields' current contents are
	/// passed as they are.
	/// </summary>
	private void Relay_In_604()
	{
		int logic_uScriptAct_GUILayoutButton_CallCount;
		relayCallCount = (logic_uScriptAct_GUILayoutButton_CallCount = relayCallCount) + 1;
		if ( logic_uScriptAct_GUILayoutButton_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("4c5d08b5-9182-4042-a1ae-290b32abde74", "GUILayout_Button", new ContinueExecution(Relay_In_604)))
			{
	return;
			}
			logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_604.In(logic_uScriptAct_GUILayoutButton_Text_604, logic_uScriptAct_GUILayoutButton_Texture_604, logic_uScriptAct_GUILayoutButton_Tooltip_604, logic_uScriptAct_GUILayoutButton_Style_604, logic_uScriptAct_GUILayoutButton_Options_604, logic_uScriptAct_GUILayoutButton_identifier_604);
			bool logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_604_Out = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_604.Out;
			// When the node reports Out, the chain moves on to Relay_In_792.
			if ( logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_604_Out == true )
			{
			Relay_In_792();
			return;
			}
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"GUILayout Button"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// State transition node 605, called by Relay_OnButtonClicked_604. No output is read after In,
	/// so the chain ends after the transition request.
	/// </summary>
	private void Relay_In_605()
	{
		int logic_uScriptAct_GUILayoutButton_CallCount;
		relayCallCount = (logic_uScriptAct_GUILayoutButton_CallCount = relayCallCount) + 1;
		if ( logic_uScriptAct_GUILayoutButton_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("0abb9b08-ad06-4bf4-aa6d-012116057acd", "State_Transition", new ContinueExecution(Relay_In_605)))
			{
	return;
			}
			// The boss input is refreshed from the local before each transition, as in 594 and
			// 596.
			logic_uScript_BossBaseStateTransition_bossBase_605 = local_BossBase_BossBase;
			logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_605.In(logic_uScript_BossBaseStateTransition_bossBase_605, logic_uScript_BossBaseStateTransition_name_605, logic_uScript_BossBaseStateTransition_hostOnly_605);
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"State Transition"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// First of three Mecanim State Is checks on local_statehash_System_Int32, each against its own
	/// name field. Yes goes to Relay_In_712; no moves on to Relay_In_616 for the next name.
	/// </summary>
	private void Relay_In_610()
	{
		int logic_uScriptCon_CompareBool_CallCount;
		relayCallCount = (logic_uScriptCon_CompareBool_CallCount = relayCallCount) + 1;
		if ( logic_uScriptCon_CompareBool_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("29dcccb8-7761-4362-85fc-8bf51f7ec122", "Mecanim_State_Is", new ContinueExecution(Relay_In_610)))
			{
	return;
			}
			// Only the hash is refreshed from the local. The name and hostOnly inputs come from
			// the node's own fields.
			logic_uScript_MecanimStateIs_hash_610 = local_statehash_System_Int32;
			logic_uScript_MecanimStateIs_uScript_MecanimStateIs_610.In(logic_uScript_MecanimStateIs_hash_610, logic_uScript_MecanimStateIs_name_610, logic_uScript_MecanimStateIs_hostOnly_610);
			bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_610_b_yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_610.Yes;
			bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_610_b_no = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_610.No;
			// Yes and no are separate tests, so the yes chain finishes before no is checked.
			if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_610_b_yes == true )
			{
			Relay_In_712();
			}
			if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_610_b_no == true )
			{
			Relay_In_616();
			}
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"Mecanim State Is"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Starts move node 614 toward local_center_UnityEngine_Vector3 at
	/// local_move_speed_System_Single. If the node already reports Finished after In, the chain
	/// continues to Relay_In_662 at once; otherwise Relay_Driven_614 is the path that can still
	/// reach it.
	/// </summary>
	private void Relay_In_614()
	{
		int logic_uScriptAct_MoveTo_CallCount;
		relayCallCount = (logic_uScriptAct_MoveTo_CallCount = relayCallCount) + 1;
		if ( logic_uScriptAct_MoveTo_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("09d4d27e-1992-4d9c-8d04-f39499fac927", "Move_To__Deprecated_", new ContinueExecution(Relay_In_614)))
			{
	return;
			}
			// Boss, target point and speed are re-read from locals on each of In, Cancel and
			// Driven. A change to local_center or local_move_speed therefore reaches the node the
			// next time any of them runs. Range and stopSignals stay as set in their fields.
			logic_uScript_BossBaseMoveTo_bossBase0_614 = local_BossBase_BossBase;
			logic_uScript_BossBaseMoveTo_to0_614 = local_center_UnityEngine_Vector3;
			logic_uScript_BossBaseMoveTo_speed0_614 = local_move_speed_System_Single;
			logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_614.In(logic_uScript_BossBaseMoveTo_bossBase0_614, logic_uScript_BossBaseMoveTo_to0_614, logic_uScript_BossBaseMoveTo_range0_614, logic_uScript_BossBaseMoveTo_speed0_614, logic_uScript_BossBaseMoveTo_stopSignals_614);
			// The flag is set to true after In. Relay_Driven_614 later overwrites it with whatever
			// the node's Driven() returns.
			logic_uScript_BossBaseMoveTo_Driven_614 = true;
			bool logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_614_Finished = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_614.Finished;
			if ( logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_614_Finished == true )
			{
			Relay_In_662();
			return;
			}
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"Move To (Deprecated)"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Cancel input of the same move node, given the same freshly refreshed arguments as In. It
	/// sets the Driven flag and checks Finished the same way, so a cancel that leaves the node
	/// Finished also leads to Relay_In_662.
	/// </summary>
	private void Relay_Cancel_614()
	{
		int logic_uScriptAct_MoveTo_CallCount;
		relayCallCount = (logic_uScriptAct_MoveTo_CallCount = relayCallCount) + 1;
		if ( logic_uScriptAct_MoveTo_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("09d4d27e-1992-4d9c-8d04-f39499fac927", "Move_To__Deprecated_", new ContinueExecution(Relay_Cancel_614)))
			{
	return;
			}
			logic_uScript_BossBaseMoveTo_bossBase0_614 = local_BossBase_BossBase;
			logic_uScript_BossBaseMoveTo_to0_614 = local_center_UnityEngine_Vector3;
			logic_uScript_BossBaseMoveTo_speed0_614 = local_move_speed_System_Single;
			logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_614.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_614, logic_uScript_BossBaseMoveTo_to0_614, logic_uScript_BossBaseMoveTo_range0_614, logic_uScript_BossBaseMoveTo_speed0_614, logic_uScript_BossBaseMoveTo_stopSignals_614);
			logic_uScript_BossBaseMoveTo_Driven_614 = true;
			bool logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_614_Finished = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_614.Finished;
			if ( logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_614_Finished == true )
			{
			Relay_In_662();
			return;
			}
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"Move To (Deprecated)"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Update entry for move node 614. It has no debug-break check but still counts against
	/// relayCallCount.
	/// </summary>
	private void Relay_Driven_614()
	{
		int logic_uScriptAct_MoveTo_CallCount;
		relayCallCount = (logic_uScriptAct_MoveTo_CallCount = relayCallCount) + 1;
		if ( logic_uScriptAct_MoveTo_CallCount < MaxRelayCallCount )
		{
			logic_uScript_BossBaseMoveTo_bossBase0_614 = local_BossBase_BossBase;
			logic_uScript_BossBaseMoveTo_to0_614 = local_center_UnityEngine_Vector3;
			logic_uScript_BossBaseMoveTo_speed0_614 = local_move_speed_System_Single;
			// The Driven() result replaces the flag. When it is false, Finished is not read and
			// the method ends without a follow-up.
			logic_uScript_BossBaseMoveTo_Driven_614 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_614.Driven();
			if (logic_uScript_BossBaseMoveTo_Driven_614)
			{
				bool logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_614_Finished = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_614.Finished;
				if ( logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_614_Finished == true )
				{
				Relay_In_662();
				return;
				}
			}
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"Move To (Deprecated)"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Second state check on the same hash. Yes starts the move in Relay_In_614; no falls through
	/// to Relay_In_625.
	/// </summary>
	private void Relay_In_616()
	{
		int logic_uScriptCon_CompareBool_CallCount;
		relayCallCount = (logic_uScriptCon_CompareBool_CallCount = relayCallCount) + 1;
		if ( logic_uScriptCon_CompareBool_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("1f84e14b-d719-4624-bd39-87badabcbb76", "Mecanim_State_Is", new ContinueExecution(Relay_In_616)))
			{
	return;
			}
			logic_uScript_MecanimStateIs_hash_616 = local_statehash_System_Int32;
			logic_uScript_MecanimStateIs_uScript_MecanimStateIs_616.In(logic_uScript_MecanimStateIs_hash_616, logic_uScript_MecanimStateIs_name_616, logic_uScript_MecanimStateIs_hostOnly_616);
			bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_616_b_yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_616.Yes;
			bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_616_b_no = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_616.No;
			if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_616_b_yes == true )
			{
			Relay_In_614();
			}
			if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_616_b_no == true )
			{
			Relay_In_625();
			}
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"Mecanim State Is"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Starts rotate node 619 with local_special_chg_UnityEngine_Vector3 as its to input and
	/// local_620_System_Single as its speed. Permissible, linear and stopSignals come from their
	/// fields. No output is read afterwards, so nothing follows from this relay.
	/// </summary>
	private void Relay_In_619()
	{
		int logic_uScriptAct_RotateToByDirection_CallCount;
		relayCallCount = (logic_uScriptAct_RotateToByDirection_CallCount = relayCallCount) + 1;
		if ( logic_uScriptAct_RotateToByDirection_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("a5d5a53e-3e9a-4a3a-9e66-3ee77a5e13e4", "Rotate_By_Direction_To", new ContinueExecution(Relay_In_619)))
			{
	return;
			}
			logic_uScript_BossBaseRotateByDirectionTo_bossBase0_619 = local_BossBase_BossBase;
			logic_uScript_BossBaseRotateByDirectionTo_to0_619 = local_special_chg_UnityEngine_Vector3;
			logic_uScript_BossBaseRotateByDirectionTo_speed0_619 = local_620_System_Single;
			logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_619.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_619, logic_uScript_BossBaseRotateByDirectionTo_to0_619, logic_uScript_BossBaseRotateByDirectionTo_speed0_619, logic_uScript_BossBaseRotateByDirectionTo_permissible0_619, logic_uScript_BossBaseRotateByDirectionTo_linear0_619, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_619);
			// Set to true after In, like the move node. Relay_Driven_619 replaces it with the
			// node's Driven() result.
			logic_uScript_BossBaseRotateByDirectionTo_Driven_619 = true;
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"Rotate By Direction To"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Cancel input of rotate node 619, with the same refreshed inputs as In. Like In, it only sets
	/// the Driven flag and calls no further relay.
	/// </summary>
	private void Relay_Cancel_619()
	{
		int logic_uScriptAct_RotateToByDirection_CallCount;
		relayCallCount = (logic_uScriptAct_RotateToByDirection_CallCount = relayCallCount) + 1;
		if ( logic_uScriptAct_RotateToByDirection_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("a5d5a53e-3e9a-4a3a-9e66-3ee77a5e13e4", "Rotate_By_Direction_To", new ContinueExecution(Relay_Cancel_619)))
			{
	return;
			}
			logic_uScript_BossBaseRotateByDirectionTo_bossBase0_619 = local_BossBase_BossBase;
			logic_uScript_BossBaseRotateByDirectionTo_to0_619 = local_special_chg_UnityEngine_Vector3;
			logic_uScript_BossBaseRotateByDirectionTo_speed0_619 = local_620_System_Single;
			logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_619.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_619, logic_uScript_BossBaseRotateByDirectionTo_to0_619, logic_uScript_BossBaseRotateByDirectionTo_speed0_619, logic_uScript_BossBaseRotateByDirectionTo_permissible0_619, logic_uScript_BossBaseRotateByDirectionTo_linear0_619, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_619);
			logic_uScript_BossBaseRotateByDirectionTo_Driven_619 = true;
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"Rotate By Direction To"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Update entry for rotate node 619: no break check, inputs refreshed, and the Driven() result
	/// stored. Whether that result is true or false, the method ends without calling another relay.
	/// </summary>
	private void Relay_Driven_619()
	{
		int logic_uScriptAct_RotateToByDirection_CallCount;
		relayCallCount = (logic_uScriptAct_RotateToByDirection_CallCount = relayCallCount) + 1;
		if ( logic_uScriptAct_RotateToByDirection_CallCount < MaxRelayCallCount )
		{
			logic_uScript_BossBaseRotateByDirectionTo_bossBase0_619 = local_BossBase_BossBase;
			logic_uScript_BossBaseRotateByDirectionTo_to0_619 = local_special_chg_UnityEngine_Vector3;
			logic_uScript_BossBaseRotateByDirectionTo_speed0_619 = local_620_System_Single;
			logic_uScript_BossBaseRotateByDirectionTo_Driven_619 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_619.Driven();
			if (logic_uScript_BossBaseRotateByDirectionTo_Driven_619)
			{
			return;
			}
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"Rotate By Direction To"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Sends the signal named by signalName_623 to objectToSignal_623, both taken from fields as
	/// they stand. When Out is set, it continues to Relay_SendSignal_77.
	/// </summary>
	private void Relay_SendSignal_623()
	{
		int logic_uScriptAct_SendSignal_CallCount;
		relayCallCount = (logic_uScriptAct_SendSignal_CallCount = relayCallCount) + 1;
		if ( logic_uScriptAct_SendSignal_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("9d81a891-f379-4313-9aaa-ae4f71c208c2", "Send_Signal", new ContinueExecution(Relay_SendSignal_623)))
			{
	return;
			}
			logic_uScriptAct_SendSignal_uScriptAct_SendSignal_623.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_623, logic_uScriptAct_SendSignal_signalName_623);
			bool logic_uScriptAct_SendSignal_uScriptAct_SendSignal_623_Out = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_623.Out;
			if ( logic_uScriptAct_SendSignal_uScriptAct_SendSignal_623_Out == true )
			{
			Relay_SendSignal_77();
			return;
			}
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"Send Signal"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Third state check on the same hash. Yes sends signal 627; no goes to Relay_In_458. Across
	/// 610, 616 and 625, the first name that matches decides the branch, and Relay_In_458 runs only
	/// when none of the three matched.
	/// </summary>
	private void Relay_In_625()
	{
		int logic_uScriptCon_CompareBool_CallCount;
		relayCallCount = (logic_uScriptCon_CompareBool_CallCount = relayCallCount) + 1;
		if ( logic_uScriptCon_CompareBool_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("f7a2a2ad-97ac-4445-9faa-534a3a6cf739", "Mecanim_State_Is", new ContinueExecution(Relay_In_625)))
			{
	return;
			}
			logic_uScript_MecanimStateIs_hash_625 = local_statehash_System_Int32;
			logic_uScript_MecanimStateIs_uScript_MecanimStateIs_625.In(logic_uScript_MecanimStateIs_hash_625, logic_uScript_MecanimStateIs_name_625, logic_uScript_MecanimStateIs_hostOnly_625);
			bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_625_b_yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_625.Yes;
			bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_625_b_no = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_625.No;
			if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_625_b_yes == true )
			{
			Relay_SendSignal_627();
			}
			if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_625_b_no == true )
			{
			Relay_In_458();
			}
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"Mecanim State Is"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Signal node 627, reached when Relay_In_625 matches its state name. It is followed by
	/// Relay_In_713 when Out is set.
	/// </summary>
	private void Relay_SendSignal_627()
	{
		int logic_uScriptAct_SendSignal_CallCount;
		relayCallCount = (logic_uScriptAct_SendSignal_CallCount = relayCallCount) + 1;
		if ( logic_uScriptAct_SendSignal_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("8c499cfd-36d3-4ecf-bfe6-9f7c365c879d", "Send_Signal", new ContinueExecution(Relay_SendSignal_627)))
			{
	return;
			}
			logic_uScriptAct_SendSignal_uScriptAct_SendSignal_627.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_627, logic_uScriptAct_SendSignal_signalName_627);
			bool logic_uScriptAct_SendSignal_uScriptAct_SendSignal_627_Out = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_627.Out;
			if ( logic_uScriptAct_SendSignal_uScriptAct_SendSignal_627_Out == true )
			{
			Relay_In_713();
			return;
			}
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"Send Signal"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Compare Int node 633. A_633 is held in its field and not refreshed here; B_633 is refreshed
	/// from local_atk_cnt_System_Int32. GreaterThan leads to Relay_In_360 and LessThanOrEqualTo to
	/// Relay_In_1811, tested as two separate ifs.
	/// </summary>
	private void Relay_In_633()
	{
		int logic_uScriptCon_CompareInt_CallCount;
		relayCallCount = (logic_uScriptCon_CompareInt_CallCount = relayCallCount) + 1;
		if ( logic_uScriptCon_CompareInt_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("1521f887-0084-4bee-b0f7-d4179efd7e45", "Compare_Int", new ContinueExecution(Relay_In_633)))
			{
	return;
			}
			logic_uScriptCon_CompareInt_B_633 = local_atk_cnt_System_Int32;
			// Because only B is refreshed, the branch depends on local_atk_cnt against whatever
			// A_633 currently holds.
			logic_uScriptCon_CompareInt_uScriptCon_CompareInt_633.In(logic_uScriptCon_CompareInt_A_633, logic_uScriptCon_CompareInt_B_633);
			bool logic_uScriptCon_CompareInt_uScriptCon_CompareInt_633_b_greaterThan = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_633.GreaterThan;
			bool logic_uScriptCon_CompareInt_uScriptCon_CompareInt_633_b_lessThanOrEqualTo = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_633.LessThanOrEqualTo;
			if ( logic_uScriptCon_CompareInt_uScriptCon_CompareInt_633_b_greaterThan == true )
			{
			Relay_In_360();
			}
			if ( logic_uScriptCon_CompareInt_uScriptCon_CompareInt_633_b_lessThanOrEqualTo == true )
			{
			Relay_In_1811();
			}
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"Compare Int"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Same comparison pattern as Relay_In_633, on local_land_atk_cnt_System_Int32, the counter
	/// Relay_In_642 writes. GreaterThan fires the state trigger in Relay_In_638; LessThanOrEqualTo
	/// goes to Relay_In_1813.
	/// </summary>
	private void Relay_In_635()
	{
		int logic_uScriptCon_CompareInt_CallCount;
		relayCallCount = (logic_uScriptCon_CompareInt_CallCount = relayCallCount) + 1;
		if ( logic_uScriptCon_CompareInt_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("1ee7b7fd-79b6-403b-8888-08ef46f5c64a", "Compare_Int", new ContinueExecution(Relay_In_635)))
			{
	return;
			}
			// B is re-read on every call, so a new value stored by Relay_In_642 takes effect on
			// the next comparison.
			logic_uScriptCon_CompareInt_B_635 = local_land_atk_cnt_System_Int32;
			logic_uScriptCon_CompareInt_uScriptCon_CompareInt_635.In(logic_uScriptCon_CompareInt_A_635, logic_uScriptCon_CompareInt_B_635);
			bool logic_uScriptCon_CompareInt_uScriptCon_CompareInt_635_b_greaterThan = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_635.GreaterThan;
			bool logic_uScriptCon_CompareInt_uScriptCon_CompareInt_635_b_lessThanOrEqualTo = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_635.LessThanOrEqualTo;
			if ( logic_uScriptCon_CompareInt_uScriptCon_CompareInt_635_b_greaterThan == true )
			{
			Relay_In_638();
			}
			if ( logic_uScriptCon_CompareInt_uScriptCon_CompareInt_635_b_lessThanOrEqualTo == true )
			{
			Relay_In_1813();
			}
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"Compare Int"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Sets the trigger named by name_638 on the boss state, with the boss re-read from
	/// local_BossBase_BossBase. There is no output to follow, so the chain ends after the call.
	/// </summary>
	private void Relay_In_638()
	{
		int logic_uScriptAct_SetTriggerOnBossBaseState_CallCount;
		relayCallCount = (logic_uScriptAct_SetTriggerOnBossBaseState_CallCount = relayCallCount) + 1;
		if ( logic_uScriptAct_SetTriggerOnBossBaseState_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("aa1b970d-c2a1-4ef4-b1a4-c2f82ae4ce9e", "State_Set_Trigger", new ContinueExecution(Relay_In_638)))
			{
	return;
			}
			logic_uScript_BossBaseStateSetTrigger_bossBase_638 = local_BossBase_BossBase;
			logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_638.In(logic_uScript_BossBaseStateSetTrigger_bossBase_638, logic_uScript_BossBaseStateSetTrigger_name_638, logic_uScript_BossBaseStateSetTrigger_hostOnly_638);
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"State Set Trigger"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Same as Relay_In_638, but for node 639 with its own name and hostOnly fields. It also ends
	/// the chain after the call.
	/// </summary>
	private void Relay_In_639()
	{
		int logic_uScriptAct_SetTriggerOnBossBaseState_CallCount;
		relayCallCount = (logic_uScriptAct_SetTriggerOnBossBaseState_CallCount = relayCallCount) + 1;
		if ( logic_uScriptAct_SetTriggerOnBossBaseState_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("1c0842d2-550b-4691-9e79-d084ed34293a", "State_Set_Trigger", new ContinueExecution(Relay_In_639)))
			{
	return;
			}
			logic_uScript_BossBaseStateSetTrigger_bossBase_639 = local_BossBase_BossBase;
			logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_639.In(logic_uScript_BossBaseStateSetTrigger_bossBase_639, logic_uScript_BossBaseStateSetTrigger_name_639, logic_uScript_BossBaseStateSetTrigger_hostOnly_639);
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"State Set Trigger"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Set Int node 642 passes Value_642 through the node into Target_642 and then into
	/// local_land_atk_cnt_System_Int32, which Relay_In_635 compares on its next run. Out continues
	/// to Relay_In_643.
	/// </summary>
	private void Relay_In_642()
	{
		int logic_uScriptAct_SetInt_CallCount;
		relayCallCount = (logic_uScriptAct_SetInt_CallCount = relayCallCount) + 1;
		if ( logic_uScriptAct_SetInt_CallCount < MaxRelayCallCount )
		{
			if (CheckDebugBreak("1e4838d2-3bd8-4240-99d1-31ba0b1d88a2", "Set_Int", new ContinueExecution(Relay_In_642)))
			{
	return;
			}
			// The local is updated from the out parameter only after In returns. Without the copy
			// on the next line, the counter read by Relay_In_635 would keep its old value.
			logic_uScriptAct_SetInt_uScriptAct_SetInt_642.In(logic_uScriptAct_SetInt_Value_642, out logic_uScriptAct_SetInt_Target_642);
			local_land_atk_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_642;
			bool logic_uScriptAct_SetInt_uScriptAct_SetInt_642_Out = logic_uScriptAct_SetInt_uScriptAct_SetInt_642.Out;
			if ( logic_uScriptAct_SetInt_uScriptAct_SetInt_642_Out == true )
			{
			Relay_In_643();
			return;
			}
		}
		else
		{
		uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at "+"Set Int"+".  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}
}
