/*
 * Declares the starting state of the boss_014 graph as field initializers and contains no methods:
 * for each numbered node there is one node object, followed by the settings it is given and the
 * flags it reports. Families include debug buttons, animator state checks, triggers and
 * transitions, timed delays, signal senders with the string compares that match them, random rolls
 * with thresholds, target searches, and effect, bomb, rapid-gun and weak-part nodes. Many nodes
 * are linked only by equal string literals, so linked strings must be edited as a set. No
 * initializer reads another field, so the order they run in changes no value.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

public partial class boss_014_logic : uScriptLogic
{
	/// <summary>
	/// Node state for the boss_014 graph. Each node is its own instance with its inputs and output
	/// flags declared beside it, so two nodes of the same type and settings, such as the many 0.5
	/// delays, do not share these fields.
	/// </summary>
	private string local_150_System_String = string.Empty;
	/// <summary>
	/// The (string) cast on a literal that is already a string does nothing, so this is an ordinary
	/// string field like local_150 just above. Neither field is readonly, so the class can
	/// overwrite either one after construction.
	/// </summary>
	private string local_492_System_String = (string)"";

	/// <summary>
	/// Starts at the zero vector, the same value the camera position of node 777 gets from new
	/// Vector3().
	/// </summary>
	private UnityEngine.Vector3 local_780_UnityEngine_Vector3 = new Vector3( (float)0, (float)0, (float)0 );
	/// <summary>
	/// This local is named after a signal rather than a node number, unlike locals 150, 492 and
	/// 780, so nothing in its name ties it to a single node. Like every local here, it is private
	/// and writable.
	/// </summary>
	private string local_signal_System_String = (string)"";
	/// <summary>
	/// Node 1 is the only uScript_BossBaseFinishFirstContact in the class. Unlike node 2 just after
	/// it, it has no Out flag declared beside it. It is also a separate object from the
	/// boss_014_first_contact instance that node 291 builds later in the list.
	/// </summary>
	uScript_BossBaseFinishFirstContact logic_uScript_BossBaseFinishFirstContact_uScript_BossBaseFinishFirstContact_1 = new uScript_BossBaseFinishFirstContact( );
	/// <summary>
	/// Node 2 is the only uScript_GetBossBase node here. Its one declared flag is Out, with no
	/// found and not-found pair like the target searches have, so these fields offer no separate
	/// branch for the case where no boss is returned.
	/// </summary>
	uScript_GetBossBase logic_uScript_GetBossBase_uScript_GetBossBase_2 = new uScript_GetBossBase( );
	/// <summary>
	/// Every output flag in this class starts as true. A flag read before its node has run
	/// therefore reads true, so its value alone shows neither that the node fired nor which branch
	/// it took.
	/// </summary>
	bool logic_uScript_GetBossBase_Out_2 = true;
	/// <summary>
	/// This is the first of twelve debug buttons: 8, 34, 36, 37, 39, 92, 97, 115, 116, 170, 609 and
	/// 610. Seven captions, atk01, atk01R, atk01L, atk04, atk02, atk03 and atk05, are the attack
	/// parts of the paths that transitions 47, 48, 49, 50, 94, 96 and 169 request. No field joins a
	/// button to its transition, so renaming an attack leaves the caption as it was.
	/// </summary>
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_8 = new uScriptAct_GUILayoutButton( );
	/// <summary>
	/// Button captions are plain display strings. A caption that matches a trigger name, as on node
	/// 39, is a separate literal from that trigger's name.
	/// </summary>
	string logic_uScriptAct_GUILayoutButton_Text_8 = "atk01";
	string logic_uScriptAct_GUILayoutButton_Tooltip_8 = string.Empty;
	string logic_uScriptAct_GUILayoutButton_Style_8 = string.Empty;
	/// <summary>
	/// An empty array rather than null, so the node receives a valid list with no options. Each
	/// button owns its own array, so adding an option here affects this button alone.
	/// </summary>
	UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_8 = new UnityEngine.GUILayoutOption[]{  };
	bool logic_uScriptAct_GUILayoutButton_Out_8 = true;
	/// <summary>
	/// This is the first of twenty MecanimStateIs nodes. Every one of their paths is a complete
	/// literal that begins with "root.". A change to that prefix therefore means editing all twenty
	/// literals, plus the eight transition paths that use the same prefix.
	/// </summary>
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_13 = new uScript_MecanimStateIs( );
	/// <summary>
	/// Checks "_2", a different state from the "_1" that transition 47 enters. Nodes 23 and 29
	/// check the "_2" states of the L and R variants in the same way.
	/// </summary>
	string logic_uScript_MecanimStateIs_name_13 = "root.bos1_014_02_atk01_2";
	/// <summary>
	/// Yes and No both start true. Until the check has run, the pair does not say which state
	/// holds.
	/// </summary>
	bool logic_uScript_MecanimStateIs_Yes_13 = true;
	bool logic_uScript_MecanimStateIs_No_13 = true;
	/// <summary>
	/// Node 15 declares no Duration field, and neither do delays 25, 27, 45, 100, 108 and 210.
	/// Every other DelayFixed here declares one. The wait of these seven cannot be read or tuned
	/// among these fields, whereas nodes 67 and 89, otherwise the same shape, carry an explicit
	/// 0.5.
	/// </summary>
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_15 = new uScript_DelayFixed( );
	/// <summary>
	/// Each delay owns its own stop-list array, so editing one list leaves every other delay
	/// untouched. This list names both "stop" and "coop_stop". The entries are plain string
	/// literals, so a misspelling compiles without complaint. They must match the "stop" raised by
	/// interruption nodes 725, 762 and 876.
	/// </summary>
	string[] logic_uScript_DelayFixed_StopSignal_15 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_15 = true;
	bool logic_uScript_DelayFixed_AfterDelay_15 = true;
	bool logic_uScript_DelayFixed_Stopped_15 = true;
	/// <summary>
	/// Trigger 21 and check 23 both name the atk01L variant. Trigger 32 with check 29, and trigger
	/// 46 with check 13, form the same pairs for atk01R and plain atk01. In each pair the check
	/// tests a _2 state and the trigger ends in _chg_end_trigger. Renaming a variant means editing
	/// its trigger name, its state path and its button caption together, because each is a separate
	/// literal.
	/// </summary>
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_21 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_21 = "atk01L_chg_end_trigger";
	/// <summary>
	/// Every trigger and transition in this class is declared with hostOnly true, so they all
	/// follow one rule. Setting one of them to false makes that node the only exception.
	/// </summary>
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_21 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_21 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_23 = new uScript_MecanimStateIs( );
	string logic_uScript_MecanimStateIs_name_23 = "root.bos1_014_02_atk01L_2";
	bool logic_uScript_MecanimStateIs_Yes_23 = true;
	bool logic_uScript_MecanimStateIs_No_23 = true;
	/// <summary>
	/// Delays 25 and 27 are declared back to back with identical fields and values: both stop names
	/// and no Duration. Nothing in their declarations tells their roles apart, so only the node
	/// number shows which one a change should touch.
	/// </summary>
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_25 = new uScript_DelayFixed( );
	string[] logic_uScript_DelayFixed_StopSignal_25 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_25 = true;
	bool logic_uScript_DelayFixed_AfterDelay_25 = true;
	bool logic_uScript_DelayFixed_Stopped_25 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_27 = new uScript_DelayFixed( );
	string[] logic_uScript_DelayFixed_StopSignal_27 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_27 = true;
	bool logic_uScript_DelayFixed_AfterDelay_27 = true;
	bool logic_uScript_DelayFixed_Stopped_27 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_29 = new uScript_MecanimStateIs( );
	string logic_uScript_MecanimStateIs_name_29 = "root.bos1_014_02_atk01R_2";
	bool logic_uScript_MecanimStateIs_Yes_29 = true;
	bool logic_uScript_MecanimStateIs_No_29 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_32 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_32 = "atk01R_chg_end_trigger";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_32 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_32 = true;
	/// <summary>
	/// Buttons 34 and 36 carry the R and L captions, and button 8 carries plain atk01. Their
	/// captions line up with transitions 48, 49 and 47 by spelling alone. The captions drop the
	/// root.bos1_014_02_ prefix and the _1 step at the end of those paths.
	/// </summary>
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_34 = new uScriptAct_GUILayoutButton( );
	string logic_uScriptAct_GUILayoutButton_Text_34 = "atk01R";
	string logic_uScriptAct_GUILayoutButton_Tooltip_34 = string.Empty;
	string logic_uScriptAct_GUILayoutButton_Style_34 = string.Empty;
	UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_34 = new UnityEngine.GUILayoutOption[]{  };
	bool logic_uScriptAct_GUILayoutButton_Out_34 = true;
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_36 = new uScriptAct_GUILayoutButton( );
	string logic_uScriptAct_GUILayoutButton_Text_36 = "atk01L";
	string logic_uScriptAct_GUILayoutButton_Tooltip_36 = string.Empty;
	string logic_uScriptAct_GUILayoutButton_Style_36 = string.Empty;
	UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_36 = new UnityEngine.GUILayoutOption[]{  };
	bool logic_uScriptAct_GUILayoutButton_Out_36 = true;
	/// <summary>
	/// Caption atk04 matches transition 50, whose path ends in bos1_014_02_atk04 with no _1 step.
	/// Transition 169 and checks 466 and 472 give atk04 and atk05 the same unnumbered form. These
	/// two attacks therefore cannot be reached by appending a step number, the way the atk01, atk02
	/// and atk03 paths can.
	/// </summary>
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_37 = new uScriptAct_GUILayoutButton( );
	string logic_uScriptAct_GUILayoutButton_Text_37 = "atk04";
	string logic_uScriptAct_GUILayoutButton_Tooltip_37 = string.Empty;
	string logic_uScriptAct_GUILayoutButton_Style_37 = string.Empty;
	UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_37 = new UnityEngine.GUILayoutOption[]{  };
	bool logic_uScriptAct_GUILayoutButton_Out_37 = true;
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_39 = new uScriptAct_GUILayoutButton( );
	string logic_uScriptAct_GUILayoutButton_Text_39 = "atk10_add_trigger";
	string logic_uScriptAct_GUILayoutButton_Tooltip_39 = string.Empty;
	string logic_uScriptAct_GUILayoutButton_Style_39 = string.Empty;
	UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_39 = new UnityEngine.GUILayoutOption[]{  };
	bool logic_uScriptAct_GUILayoutButton_Out_39 = true;
	/// <summary>
	/// Tests "root.wait_idle", a path outside the bos1_014_02 naming that the attack states use.
	/// Trigger 42, declared next, sets "wait_end_trigger". The two share the word wait, but one is
	/// a state path and the other a trigger name, so renaming either leaves the other untouched.
	/// </summary>
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_41 = new uScript_MecanimStateIs( );
	string logic_uScript_MecanimStateIs_name_41 = "root.wait_idle";
	bool logic_uScript_MecanimStateIs_Yes_41 = true;
	bool logic_uScript_MecanimStateIs_No_41 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_42 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_42 = "wait_end_trigger";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_42 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_42 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_45 = new uScript_DelayFixed( );
	string[] logic_uScript_DelayFixed_StopSignal_45 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_45 = true;
	bool logic_uScript_DelayFixed_AfterDelay_45 = true;
	bool logic_uScript_DelayFixed_Stopped_45 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_46 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_46 = "atk01_chg_end_trigger";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_46 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_46 = true;
	/// <summary>
	/// This is the first of eight transitions: 47, 48, 49, 50, 94, 96, 169 and 877. Every
	/// transition path starts with "root.". Every trigger name in the class contains "trigger" and
	/// has no such prefix, so no transition literal can equal a trigger literal.
	/// </summary>
	uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_47 = new uScript_BossBaseStateTransition( );
	/// <summary>
	/// This is the path that state check 948 tests. Both use the full "root." prefix, and the two
	/// must change together.
	/// </summary>
	string logic_uScript_BossBaseStateTransition_name_47 = "root.bos1_014_02_atk01_1";
	bool logic_uScript_BossBaseStateTransition_hostOnly_47 = true;
	bool logic_uScript_BossBaseStateTransition_Out_47 = true;
	uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_48 = new uScript_BossBaseStateTransition( );
	/// <summary>
	/// This is the same path that state check 969 tests.
	/// </summary>
	string logic_uScript_BossBaseStateTransition_name_48 = "root.bos1_014_02_atk01R_1";
	bool logic_uScript_BossBaseStateTransition_hostOnly_48 = true;
	bool logic_uScript_BossBaseStateTransition_Out_48 = true;
	uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_49 = new uScript_BossBaseStateTransition( );
	/// <summary>
	/// This is the same path that state check 963 tests.
	/// </summary>
	string logic_uScript_BossBaseStateTransition_name_49 = "root.bos1_014_02_atk01L_1";
	bool logic_uScript_BossBaseStateTransition_hostOnly_49 = true;
	bool logic_uScript_BossBaseStateTransition_Out_49 = true;
	uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_50 = new uScript_BossBaseStateTransition( );
	/// <summary>
	/// This is the same path that state check 466 tests.
	/// </summary>
	string logic_uScript_BossBaseStateTransition_name_50 = "root.bos1_014_02_atk04";
	bool logic_uScript_BossBaseStateTransition_hostOnly_50 = true;
	bool logic_uScript_BossBaseStateTransition_Out_50 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_52 = new uScript_BossBaseStateSetTrigger( );
	/// <summary>
	/// "atk10_add_trigger" is set by two separate nodes, 52 and 85, and it is also the caption of
	/// debug button 39. Each node holds its own copy of the string.
	/// </summary>
	string logic_uScript_BossBaseStateSetTrigger_name_52 = "atk10_add_trigger";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_52 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_52 = true;
	/// <summary>
	/// Tests the state "root.target_select". Senders 57 and 65 send the bare signal
	/// "target_select", which compare 59 matches. The state path and the signal share a word but
	/// are separate literals, so renaming the signal leaves this state check as it is, and the
	/// reverse holds too.
	/// </summary>
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_53 = new uScript_MecanimStateIs( );
	string logic_uScript_MecanimStateIs_name_53 = "root.target_select";
	bool logic_uScript_MecanimStateIs_Yes_53 = true;
	bool logic_uScript_MecanimStateIs_No_53 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_57 = new uScriptAct_SendSignal( );
	/// <summary>
	/// Sends "target_select", the text that compare 59 holds in its B field. The sender and the
	/// compare hold separate literals, so a rename has to be made in both.
	/// </summary>
	string logic_uScriptAct_SendSignal_signalName_57 = "target_select";
	bool logic_uScriptAct_SendSignal_Out_57 = true;
	/// <summary>
	/// Each of the twenty CompareString nodes, from 59 to 729, has B set to a literal and A set to
	/// string.Empty, so the fixed text always sits in B. Moving a literal into A instead would give
	/// that compare a different layout from the other nineteen.
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_59 = new uScriptCon_CompareString( );
	string logic_uScriptCon_CompareString_A_59 = string.Empty;
	/// <summary>
	/// Must equal the name sent by nodes 57 and 65. The literals are independent, so a typo in one
	/// of them is not caught by the compiler.
	/// </summary>
	string logic_uScriptCon_CompareString_B_59 = "target_select";
	/// <summary>
	/// Same and Different both start true. The pair only carries meaning after a comparison has
	/// run.
	/// </summary>
	bool logic_uScriptCon_CompareString_Same_59 = true;
	bool logic_uScriptCon_CompareString_Different_59 = true;
	uScript_BossBaseFindTargetPie logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_60 = new uScript_BossBaseFindTargetPie( );
	/// <summary>
	/// Origin is -90 with width 90. Nodes 69, 77 and 560 use origin 90 with the same width, the
	/// mirror of this sector across zero. Nodes 79 and 558 repeat this origin of -90.
	/// </summary>
	float logic_uScript_BossBaseFindTargetPie_origin_60 = -90f;
	float logic_uScript_BossBaseFindTargetPie_degree_60 = 90f;
	/// <summary>
	/// All seven pie searches, 60, 69, 77, 79, 83, 558 and 560, set related to true and point to
	/// the zero vector. They differ only in origin, in degree and, for node 83, in limit. Vector3
	/// is a struct, so each point field holds its own copy, and setting one leaves the other six at
	/// zero.
	/// </summary>
	bool logic_uScript_BossBaseFindTargetPie_related_60 = true;
	UnityEngine.Vector3 logic_uScript_BossBaseFindTargetPie_point_60 = new Vector3( (float)0, (float)0, (float)0 );
	/// <summary>
	/// Found and NotFound both start true. Before the search has run, neither flag says whether a
	/// target exists.
	/// </summary>
	bool logic_uScript_BossBaseFindTargetPie_Found_60 = true;
	bool logic_uScript_BossBaseFindTargetPie_NotFound_60 = true;
	/// <summary>
	/// The start triggers for the atk01 family are 63 for L, 68 for R and 568 for plain atk01. Each
	/// ends in _trigger, while the charge-end triggers 21, 32 and 46 end in _chg_end_trigger, so a
	/// start name and its end name differ only by that middle part. A search for atk01L_ finds both
	/// 63 and 21, along with the atk01L state paths.
	/// </summary>
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_63 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_63 = "atk01L_trigger";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_63 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_63 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_65 = new uScriptAct_SendSignal( );
	/// <summary>
	/// A second sender of "target_select". It must stay spelled like node 57 and the B field of
	/// compare 59.
	/// </summary>
	string logic_uScriptAct_SendSignal_signalName_65 = "target_select";
	bool logic_uScriptAct_SendSignal_Out_65 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_67 = new uScript_DelayFixed( );
	/// <summary>
	/// The same 0.5 as node 89. Change the two together if both waits are to stay equal.
	/// </summary>
	float logic_uScript_DelayFixed_Duration_67 = 0.5f;
	string[] logic_uScript_DelayFixed_StopSignal_67 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_67 = true;
	bool logic_uScript_DelayFixed_AfterDelay_67 = true;
	bool logic_uScript_DelayFixed_Stopped_67 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_68 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_68 = "atk01R_trigger";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_68 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_68 = true;
	/// <summary>
	/// Nodes 69 and 77 are exact duplicates field for field: origin 90, width 90, related true and
	/// a zero point. Each is its own instance with its own fields, so a change to the width of one
	/// leaves its twin at 90 unless both are edited.
	/// </summary>
	uScript_BossBaseFindTargetPie logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_69 = new uScript_BossBaseFindTargetPie( );
	float logic_uScript_BossBaseFindTargetPie_origin_69 = 90f;
	float logic_uScript_BossBaseFindTargetPie_degree_69 = 90f;
	bool logic_uScript_BossBaseFindTargetPie_related_69 = true;
	UnityEngine.Vector3 logic_uScript_BossBaseFindTargetPie_point_69 = new Vector3( (float)0, (float)0, (float)0 );
	bool logic_uScript_BossBaseFindTargetPie_Found_69 = true;
	bool logic_uScript_BossBaseFindTargetPie_NotFound_69 = true;
	/// <summary>
	/// This is the only SetRandomBool in the class. It carries an Out flag but no field for the
	/// value it draws. Compare 75, declared next, has only True and False flags, so the drawn bool
	/// is not held in any field among these declarations.
	/// </summary>
	uScriptAct_SetRandomBool logic_uScriptAct_SetRandomBool_uScriptAct_SetRandomBool_73 = new uScriptAct_SetRandomBool( );
	bool logic_uScriptAct_SetRandomBool_Out_73 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_75 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_75 = true;
	bool logic_uScriptCon_CompareBool_False_75 = true;
	uScript_BossBaseFindTargetPie logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_77 = new uScript_BossBaseFindTargetPie( );
	float logic_uScript_BossBaseFindTargetPie_origin_77 = 90f;
	float logic_uScript_BossBaseFindTargetPie_degree_77 = 90f;
	bool logic_uScript_BossBaseFindTargetPie_related_77 = true;
	UnityEngine.Vector3 logic_uScript_BossBaseFindTargetPie_point_77 = new Vector3( (float)0, (float)0, (float)0 );
	bool logic_uScript_BossBaseFindTargetPie_Found_77 = true;
	bool logic_uScript_BossBaseFindTargetPie_NotFound_77 = true;
	uScript_BossBaseFindTargetPie logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_79 = new uScript_BossBaseFindTargetPie( );
	float logic_uScript_BossBaseFindTargetPie_origin_79 = -90f;
	float logic_uScript_BossBaseFindTargetPie_degree_79 = 90f;
	bool logic_uScript_BossBaseFindTargetPie_related_79 = true;
	UnityEngine.Vector3 logic_uScript_BossBaseFindTargetPie_point_79 = new Vector3( (float)0, (float)0, (float)0 );
	bool logic_uScript_BossBaseFindTargetPie_Found_79 = true;
	bool logic_uScript_BossBaseFindTargetPie_NotFound_79 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_82 = new uScriptCon_CompareString( );
	string logic_uScriptCon_CompareString_A_82 = string.Empty;
	/// <summary>
	/// Matches the "add_shot_target" sent by node 90. Both strings have to change together.
	/// </summary>
	string logic_uScriptCon_CompareString_B_82 = "add_shot_target";
	bool logic_uScriptCon_CompareString_Same_82 = true;
	bool logic_uScriptCon_CompareString_Different_82 = true;
	uScript_BossBaseFindTargetPie logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_83 = new uScript_BossBaseFindTargetPie( );
	/// <summary>
	/// A narrower width of 60 with a limit of 500, and no origin field among these values. The
	/// other searches are all 90 wide.
	/// </summary>
	float logic_uScript_BossBaseFindTargetPie_degree_83 = 60f;
	/// <summary>
	/// 500f uses an f suffix, while the rapid-gun limits are written (float)450. Both forms give a
	/// float holding the exact whole number, so the two styles differ in no value. The limits are
	/// separate fields, so tuning this search's 500 leaves all six guns at 450.
	/// </summary>
	float logic_uScript_BossBaseFindTargetPie_limit_83 = 500f;
	bool logic_uScript_BossBaseFindTargetPie_related_83 = true;
	UnityEngine.Vector3 logic_uScript_BossBaseFindTargetPie_point_83 = new Vector3( (float)0, (float)0, (float)0 );
	bool logic_uScript_BossBaseFindTargetPie_Found_83 = true;
	bool logic_uScript_BossBaseFindTargetPie_NotFound_83 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_85 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_85 = "atk10_add_trigger";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_85 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_85 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_89 = new uScript_DelayFixed( );
	/// <summary>
	/// 0.5f here and on node 67, and the (float)0.5 used by delays 953, 965 and 975, store the same
	/// value, because one half is exact in binary. A search for 0.5f finds only the first two of
	/// these five waits.
	/// </summary>
	float logic_uScript_DelayFixed_Duration_89 = 0.5f;
	string[] logic_uScript_DelayFixed_StopSignal_89 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_89 = true;
	bool logic_uScript_DelayFixed_AfterDelay_89 = true;
	bool logic_uScript_DelayFixed_Stopped_89 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_90 = new uScriptAct_SendSignal( );
	/// <summary>
	/// Must stay equal to the B field of compare 82.
	/// </summary>
	string logic_uScriptAct_SendSignal_signalName_90 = "add_shot_target";
	bool logic_uScriptAct_SendSignal_Out_90 = true;
	/// <summary>
	/// Captions atk02 and atk03, on buttons 92 and 97, match transitions 94 and 96, whose paths end
	/// in atk02_1 and atk03_1. As with the atk01 buttons, each caption leaves out the step number
	/// that its path carries.
	/// </summary>
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_92 = new uScriptAct_GUILayoutButton( );
	string logic_uScriptAct_GUILayoutButton_Text_92 = "atk02";
	string logic_uScriptAct_GUILayoutButton_Tooltip_92 = string.Empty;
	string logic_uScriptAct_GUILayoutButton_Style_92 = string.Empty;
	UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_92 = new UnityEngine.GUILayoutOption[]{  };
	bool logic_uScriptAct_GUILayoutButton_Out_92 = true;
	uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_94 = new uScript_BossBaseStateTransition( );
	/// <summary>
	/// This is the same path that state check 979 tests.
	/// </summary>
	string logic_uScript_BossBaseStateTransition_name_94 = "root.bos1_014_02_atk02_1";
	bool logic_uScript_BossBaseStateTransition_hostOnly_94 = true;
	bool logic_uScript_BossBaseStateTransition_Out_94 = true;
	uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_96 = new uScript_BossBaseStateTransition( );
	/// <summary>
	/// This is the same path that state check 1006 tests.
	/// </summary>
	string logic_uScript_BossBaseStateTransition_name_96 = "root.bos1_014_02_atk03_1";
	bool logic_uScript_BossBaseStateTransition_hostOnly_96 = true;
	bool logic_uScript_BossBaseStateTransition_Out_96 = true;
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_97 = new uScriptAct_GUILayoutButton( );
	string logic_uScriptAct_GUILayoutButton_Text_97 = "atk03";
	string logic_uScriptAct_GUILayoutButton_Tooltip_97 = string.Empty;
	string logic_uScriptAct_GUILayoutButton_Style_97 = string.Empty;
	UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_97 = new UnityEngine.GUILayoutOption[]{  };
	bool logic_uScriptAct_GUILayoutButton_Out_97 = true;
	/// <summary>
	/// Check 98 tests atk02_2 and check 104 tests atk03_2. The atk01, atk01L and atk01R variants
	/// are checked only at _1 (948, 963 and 969) and at _2 (13, 23 and 29) in this class. Adding a
	/// later step for them therefore means adding new checks rather than editing existing ones.
	/// </summary>
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_98 = new uScript_MecanimStateIs( );
	string logic_uScript_MecanimStateIs_name_98 = "root.bos1_014_02_atk02_2";
	bool logic_uScript_MecanimStateIs_Yes_98 = true;
	bool logic_uScript_MecanimStateIs_No_98 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_100 = new uScript_DelayFixed( );
	string[] logic_uScript_DelayFixed_StopSignal_100 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_100 = true;
	bool logic_uScript_DelayFixed_AfterDelay_100 = true;
	bool logic_uScript_DelayFixed_Stopped_100 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_102 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_102 = "atk02_chg_end_trigger";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_102 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_102 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_104 = new uScript_MecanimStateIs( );
	string logic_uScript_MecanimStateIs_name_104 = "root.bos1_014_02_atk03_2";
	bool logic_uScript_MecanimStateIs_Yes_104 = true;
	bool logic_uScript_MecanimStateIs_No_104 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_105 = new uScript_BossBaseStateSetTrigger( );
	/// <summary>
	/// Ends atk03 through its "_easy" trigger, while node 124 holds the plain
	/// "atk03_chg_end_trigger". Node 112 and node 102 form the same easy and plain pair for atk02,
	/// so a renamed trigger has to change in both members of its pair.
	/// </summary>
	string logic_uScript_BossBaseStateSetTrigger_name_105 = "atk03_chg_end_easy_trigger";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_105 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_105 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_108 = new uScript_DelayFixed( );
	string[] logic_uScript_DelayFixed_StopSignal_108 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_108 = true;
	bool logic_uScript_DelayFixed_AfterDelay_108 = true;
	bool logic_uScript_DelayFixed_Stopped_108 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_112 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_112 = "atk02_chg_end_easy_trigger";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_112 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_112 = true;
	/// <summary>
	/// This is the first of the SetBool nodes. Each is declared with only the Out, SetTrue and
	/// SetFalse flags and no field for the variable it writes, so these declarations do not say
	/// which bool a SetBool changes.
	/// </summary>
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_114 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_114 = true;
	bool logic_uScriptAct_SetBool_SetTrue_114 = true;
	bool logic_uScriptAct_SetBool_SetFalse_114 = true;
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_115 = new uScriptAct_GUILayoutButton( );
	/// <summary>
	/// The difficulty buttons are set_difficulty_normal and set_difficulty_easy. Like the other
	/// debug buttons, each has an empty Tooltip, an empty Style and its own empty options array.
	/// </summary>
	string logic_uScriptAct_GUILayoutButton_Text_115 = "set_difficulty_normal";
	string logic_uScriptAct_GUILayoutButton_Tooltip_115 = string.Empty;
	string logic_uScriptAct_GUILayoutButton_Style_115 = string.Empty;
	UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_115 = new UnityEngine.GUILayoutOption[]{  };
	bool logic_uScriptAct_GUILayoutButton_Out_115 = true;
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_116 = new uScriptAct_GUILayoutButton( );
	string logic_uScriptAct_GUILayoutButton_Text_116 = "set_difficulty_easy";
	string logic_uScriptAct_GUILayoutButton_Tooltip_116 = string.Empty;
	string logic_uScriptAct_GUILayoutButton_Style_116 = string.Empty;
	UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_116 = new UnityEngine.GUILayoutOption[]{  };
	bool logic_uScriptAct_GUILayoutButton_Out_116 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_124 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_124 = "atk03_chg_end_trigger";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_124 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_124 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_126 = new uScriptAct_SendSignal( );
	/// <summary>
	/// One of two senders of "left_side_atk". Node 127 holds its own copy of the string, and both
	/// copies must keep the spelling that compare 130 expects.
	/// </summary>
	string logic_uScriptAct_SendSignal_signalName_126 = "left_side_atk";
	bool logic_uScriptAct_SendSignal_Out_126 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_127 = new uScriptAct_SendSignal( );
	string logic_uScriptAct_SendSignal_signalName_127 = "left_side_atk";
	bool logic_uScriptAct_SendSignal_Out_127 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_128 = new uScriptAct_SendSignal( );
	/// <summary>
	/// One of two senders of "right_side_atk", with node 129. Compare 133 expects this exact
	/// spelling.
	/// </summary>
	string logic_uScriptAct_SendSignal_signalName_128 = "right_side_atk";
	bool logic_uScriptAct_SendSignal_Out_128 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_129 = new uScriptAct_SendSignal( );
	string logic_uScriptAct_SendSignal_signalName_129 = "right_side_atk";
	bool logic_uScriptAct_SendSignal_Out_129 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_130 = new uScriptCon_CompareString( );
	string logic_uScriptCon_CompareString_A_130 = string.Empty;
	/// <summary>
	/// Matches "left_side_atk", which two separate senders, nodes 126 and 127, both send.
	/// </summary>
	string logic_uScriptCon_CompareString_B_130 = "left_side_atk";
	bool logic_uScriptCon_CompareString_Same_130 = true;
	bool logic_uScriptCon_CompareString_Different_130 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_133 = new uScriptCon_CompareString( );
	string logic_uScriptCon_CompareString_A_133 = string.Empty;
	/// <summary>
	/// Matches "right_side_atk", which nodes 128 and 129 both send.
	/// </summary>
	string logic_uScriptCon_CompareString_B_133 = "right_side_atk";
	bool logic_uScriptCon_CompareString_Same_133 = true;
	bool logic_uScriptCon_CompareString_Different_133 = true;
	/// <summary>
	/// Rolls and thresholds are declared in adjacent pairs: 134 with 136, 141 with 143, 182 with
	/// 184, 372 with 373, and 563 with 561. All five rolls have Max 100 and no minimum field here,
	/// and every threshold sits in B. Max is written as a bare 100 while the thresholds are cast
	/// with (int); both are plain ints, and the cast changes nothing.
	/// </summary>
	uScriptAct_SetRandomInt logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_134 = new uScriptAct_SetRandomInt( );
	int logic_uScriptAct_SetRandomInt_Max_134 = 100;
	bool logic_uScriptAct_SetRandomInt_Out_134 = true;
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_136 = new uScriptCon_CompareInt( );
	/// <summary>
	/// Rolls are drawn up to a maximum of 100, and a threshold of 50 splits them about evenly.
	/// Which side the value 50 itself lands on depends on the output taken, because EqualTo is
	/// reported separately.
	/// </summary>
	int logic_uScriptCon_CompareInt_B_136 = (int)50;
	/// <summary>
	/// All six relation flags start true. Before the first compare, every relation appears to hold
	/// at once, including opposites such as GreaterThan and LessThan.
	/// </summary>
	bool logic_uScriptCon_CompareInt_GreaterThan_136 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_136 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_136 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_136 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_136 = true;
	bool logic_uScriptCon_CompareInt_LessThan_136 = true;
	/// <summary>
	/// The start triggers follow one pattern across attacks: atk01 (568), atk02 (140), atk03 (138),
	/// atk04 (375) and atk05 (178), each spelled atkNN_trigger, plus the L and R forms on 63 and
	/// 68. A search for _trigger alone also finds the charge-end, damage, down and dead triggers,
	/// so search for the full name.
	/// </summary>
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_138 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_138 = "atk03_trigger";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_138 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_138 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_140 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_140 = "atk02_trigger";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_140 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_140 = true;
	uScriptAct_SetRandomInt logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_141 = new uScriptAct_SetRandomInt( );
	int logic_uScriptAct_SetRandomInt_Max_141 = 100;
	bool logic_uScriptAct_SetRandomInt_Out_141 = true;
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_143 = new uScriptCon_CompareInt( );
	/// <summary>
	/// This is the same even split as node 136, with a maximum of 100 and a threshold of 50.
	/// </summary>
	int logic_uScriptCon_CompareInt_B_143 = (int)50;
	bool logic_uScriptCon_CompareInt_GreaterThan_143 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_143 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_143 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_143 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_143 = true;
	bool logic_uScriptCon_CompareInt_LessThan_143 = true;
	/// <summary>
	/// Unity treats y as up, so this position of (3276, 0, -983) lies at height zero, and raising
	/// or lowering it means changing the middle value. Node 146 is the only SetPosition in the
	/// class, so no other field repeats these coordinates.
	/// </summary>
	uScript_BossBaseSetPosition logic_uScript_BossBaseSetPosition_uScript_BossBaseSetPosition_146 = new uScript_BossBaseSetPosition( );
	/// <summary>
	/// The three coordinates are integer literals cast to float, so the position is a whole number
	/// of units on each axis.
	/// </summary>
	UnityEngine.Vector3 logic_uScript_BossBaseSetPosition_position_146 = new Vector3( (float)3276, (float)0, (float)-983 );
	bool logic_uScript_BossBaseSetPosition_Out_146 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_151 = new uScript_BossBaseStateSetTrigger( );
	/// <summary>
	/// The dmg_L triggers come in _center, _left and _right forms (nodes 151, 155 and 157), and so
	/// do the dmg_R triggers (160, 164 and 162). The dmg_M pair on nodes 738 and 747 has only _left
	/// and _right.
	/// </summary>
	string logic_uScript_BossBaseStateSetTrigger_name_151 = "dmg_L_add_trigger_center";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_151 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_151 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_153 = new uScriptCon_CompareString( );
	string logic_uScriptCon_CompareString_A_153 = string.Empty;
	/// <summary>
	/// "L_fronthand_cannon" is also queried by weak-activity nodes 781 and 1084.
	/// </summary>
	string logic_uScriptCon_CompareString_B_153 = "L_fronthand_cannon";
	bool logic_uScriptCon_CompareString_Same_153 = true;
	bool logic_uScriptCon_CompareString_Different_153 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_154 = new uScriptCon_CompareString( );
	string logic_uScriptCon_CompareString_A_154 = string.Empty;
	/// <summary>
	/// "L_lefthand_cannon" is also queried by weak-activity nodes 790 and 1074.
	/// </summary>
	string logic_uScriptCon_CompareString_B_154 = "L_lefthand_cannon";
	bool logic_uScriptCon_CompareString_Same_154 = true;
	bool logic_uScriptCon_CompareString_Different_154 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_155 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_155 = "dmg_L_add_trigger_left";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_155 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_155 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_157 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_157 = "dmg_L_add_trigger_right";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_157 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_157 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_159 = new uScriptCon_CompareString( );
	string logic_uScriptCon_CompareString_A_159 = string.Empty;
	/// <summary>
	/// "L_righthand_cannon" is also queried by weak-activity nodes 797 and 1050.
	/// </summary>
	string logic_uScriptCon_CompareString_B_159 = "L_righthand_cannon";
	bool logic_uScriptCon_CompareString_Same_159 = true;
	bool logic_uScriptCon_CompareString_Different_159 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_160 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_160 = "dmg_R_add_trigger_center";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_160 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_160 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_162 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_162 = "dmg_R_add_trigger_right";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_162 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_162 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_164 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_164 = "dmg_R_add_trigger_left";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_164 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_164 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_165 = new uScriptCon_CompareString( );
	string logic_uScriptCon_CompareString_A_165 = string.Empty;
	/// <summary>
	/// "R_fronthand_cannon" is also queried by weak-activity nodes 813 and 1082.
	/// </summary>
	string logic_uScriptCon_CompareString_B_165 = "R_fronthand_cannon";
	bool logic_uScriptCon_CompareString_Same_165 = true;
	bool logic_uScriptCon_CompareString_Different_165 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_167 = new uScriptCon_CompareString( );
	string logic_uScriptCon_CompareString_A_167 = string.Empty;
	/// <summary>
	/// "R_righthand_cannon" is also queried by weak-activity nodes 832 and 1089.
	/// </summary>
	string logic_uScriptCon_CompareString_B_167 = "R_righthand_cannon";
	bool logic_uScriptCon_CompareString_Same_167 = true;
	bool logic_uScriptCon_CompareString_Different_167 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_168 = new uScriptCon_CompareString( );
	string logic_uScriptCon_CompareString_A_168 = string.Empty;
	/// <summary>
	/// "R_lefthand_cannon" is also queried by weak-activity nodes 822 and 1057.
	/// </summary>
	string logic_uScriptCon_CompareString_B_168 = "R_lefthand_cannon";
	bool logic_uScriptCon_CompareString_Same_168 = true;
	bool logic_uScriptCon_CompareString_Different_168 = true;
	uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_169 = new uScript_BossBaseStateTransition( );
	/// <summary>
	/// This is the same path that state check 472 tests.
	/// </summary>
	string logic_uScript_BossBaseStateTransition_name_169 = "root.bos1_014_02_atk05";
	bool logic_uScript_BossBaseStateTransition_hostOnly_169 = true;
	bool logic_uScript_BossBaseStateTransition_Out_169 = true;
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_170 = new uScriptAct_GUILayoutButton( );
	string logic_uScriptAct_GUILayoutButton_Text_170 = "atk05";
	string logic_uScriptAct_GUILayoutButton_Tooltip_170 = string.Empty;
	string logic_uScriptAct_GUILayoutButton_Style_170 = string.Empty;
	UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_170 = new UnityEngine.GUILayoutOption[]{  };
	bool logic_uScriptAct_GUILayoutButton_Out_170 = true;
	/// <summary>
	/// SetInt 172 declares only Out, like 181 and 215, while 216, 551, 553 and 555 also declare a
	/// Value. For the first three, the value written is not fixed among these fields, so the
	/// integers they store cannot be read from these declarations.
	/// </summary>
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_172 = new uScriptAct_SetInt( );
	bool logic_uScriptAct_SetInt_Out_172 = true;
	uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_175 = new uScriptAct_AddInt_v2( );
	/// <summary>
	/// Adds exactly 1, so the limit of 3 on compare 177 is met with EqualTo on the way up. For
	/// example, from 0 the counter reaches 1, 2 and then 3. A step of 2 would go 0, 2, 4, jumping
	/// past 3 and leaving only GreaterThan true.
	/// </summary>
	int logic_uScriptAct_AddInt_v2_B_175 = (int)1;
	bool logic_uScriptAct_AddInt_v2_Out_175 = true;
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_177 = new uScriptCon_CompareInt( );
	/// <summary>
	/// The limit of 3 is reached on the third step of node 175 when counting starts at 0. Raising
	/// the limit by one adds one step.
	/// </summary>
	int logic_uScriptCon_CompareInt_B_177 = (int)3;
	/// <summary>
	/// Worked through with B at 3. A counter at 2 gives LessThan, LessThanOrEqualTo and NotEqualTo.
	/// At 3 it gives EqualTo, GreaterThanOrEqualTo and LessThanOrEqualTo. At 4 it gives
	/// GreaterThan, GreaterThanOrEqualTo and NotEqualTo. GreaterThanOrEqualTo holds at 3 and every
	/// value above it, so it catches the limit whatever the step size.
	/// </summary>
	bool logic_uScriptCon_CompareInt_GreaterThan_177 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_177 = true;
	/// <summary>
	/// 6.765 is given to the thousandth, finer than any other delay here. Keep that precision when
	/// retiming it.
	/// </summary>
	bool logic_uScriptCon_CompareInt_EqualTo_177 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_177 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_177 = true;
	bool logic_uScriptCon_CompareInt_LessThan_177 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_178 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_178 = "atk05_trigger";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_178 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_178 = true;
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_181 = new uScriptAct_SetInt( );
	bool logic_uScriptAct_SetInt_Out_181 = true;
	uScriptAct_SetRandomInt logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_182 = new uScriptAct_SetRandomInt( );
	int logic_uScriptAct_SetRandomInt_Max_182 = 100;
	bool logic_uScriptAct_SetRandomInt_Out_182 = true;
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_184 = new uScriptCon_CompareInt( );
	/// <summary>
	/// A threshold of 70 against a maximum of 100 gives about a 70 to 30 split between the lower
	/// and higher outputs, unlike the even 50 splits of the other rolls.
	/// </summary>
	int logic_uScriptCon_CompareInt_B_184 = (int)70;
	/// <summary>
	/// With B at 70, a value of 69 gives LessThan, 70 gives EqualTo and both or-equal relations,
	/// and 71 gives GreaterThan. So 70 joins the lower side through LessThanOrEqualTo and the upper
	/// side through GreaterThanOrEqualTo. The relation that is read decides where the boundary
	/// falls.
	/// </summary>
	bool logic_uScriptCon_CompareInt_GreaterThan_184 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_184 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_184 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_184 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_184 = true;
	bool logic_uScriptCon_CompareInt_LessThan_184 = true;
	/// <summary>
	/// Each boss_014_logic builds its own boss_014_level_param instance through this initializer.
	/// </summary>
	boss_014_level_param logic_boss_014_level_param_boss_014_level_param_185 = new boss_014_level_param( );
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_194 = new uScript_BossBaseCreateBossEffect( );
	/// <summary>
	/// "wall_l_eff" is also created by nodes 954, 967, 1005, 1015 and 1022. The name is a plain
	/// string in six separate nodes, so a rename must reach all six.
	/// </summary>
	string logic_uScript_BossBaseCreateBossEffect_name_194 = "wall_l_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_194 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_195 = new uScript_BossBaseCreateBossEffect( );
	/// <summary>
	/// "wall_r_eff" is also created by nodes 958, 976, 986, 990 and 998. All six copies must keep
	/// one spelling.
	/// </summary>
	string logic_uScript_BossBaseCreateBossEffect_name_195 = "wall_r_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_195 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_196 = new uScriptCon_CompareString( );
	string logic_uScriptCon_CompareString_A_196 = string.Empty;
	/// <summary>
	/// Matches "wall_eff_create" as sent by node 198. The state that node 200 checks,
	/// "root.wall_eff_create", is a separate Mecanim path and does not follow a rename of the
	/// signal.
	/// </summary>
	string logic_uScriptCon_CompareString_B_196 = "wall_eff_create";
	bool logic_uScriptCon_CompareString_Same_196 = true;
	bool logic_uScriptCon_CompareString_Different_196 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_198 = new uScriptAct_SendSignal( );
	string logic_uScriptAct_SendSignal_signalName_198 = "wall_eff_create";
	bool logic_uScriptAct_SendSignal_Out_198 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_200 = new uScript_MecanimStateIs( );
	string logic_uScript_MecanimStateIs_name_200 = "root.wall_eff_create";
	bool logic_uScript_MecanimStateIs_Yes_200 = true;
	bool logic_uScript_MecanimStateIs_No_200 = true;
	/// <summary>
	/// wall_leg_left_eff and wall_leg_right_eff are each created once, on 204 and 207, while
	/// wall_l_eff and wall_r_eff have six creators each. The short l and r of those names and the
	/// spelled-out left and right here are different literals. A search for wall_l_eff therefore
	/// does not find the leg effects.
	/// </summary>
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_204 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_204 = "wall_leg_left_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_204 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_207 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_207 = "wall_leg_right_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_207 = true;
	/// <summary>
	/// Nodes 209 and 493 are the only MoveNextWeak nodes. Both start targetName from the same
	/// literal, and the (string) cast on it does nothing. Neither field is readonly.
	/// </summary>
	uScript_BossBaseMoveNextWeak logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_209 = new uScript_BossBaseMoveNextWeak( );
	string logic_uScript_BossBaseMoveNextWeak_targetName_209 = (string)"";
	bool logic_uScript_BossBaseMoveNextWeak_Out_209 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_210 = new uScript_DelayFixed( );
	/// <summary>
	/// This list holds only "stop", unlike most delays in this class, so "coop_stop" is not among
	/// the names listed to end it early. Adding "coop_stop" here would make it listen for that name
	/// as well.
	/// </summary>
	string[] logic_uScript_DelayFixed_StopSignal_210 = new string[]{  "stop"};
	bool logic_uScript_DelayFixed_Immediate_210 = true;
	bool logic_uScript_DelayFixed_AfterDelay_210 = true;
	bool logic_uScript_DelayFixed_Stopped_210 = true;
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_215 = new uScriptAct_SetInt( );
	bool logic_uScriptAct_SetInt_Out_215 = true;
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_216 = new uScriptAct_SetInt( );
	/// <summary>
	/// Sets the value 1, the same constant that compares 219 and 220 test against.
	/// </summary>
	int logic_uScriptAct_SetInt_Value_216 = (int)1;
	bool logic_uScriptAct_SetInt_Out_216 = true;
	/// <summary>
	/// Compares 219, 220, 413 and 415 share a B of 1, but each keeps its own six relation flags. A
	/// result read from one of them therefore says nothing about the other three.
	/// </summary>
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_219 = new uScriptCon_CompareInt( );
	int logic_uScriptCon_CompareInt_B_219 = (int)1;
	/// <summary>
	/// Against B of 1, a value of 0 gives LessThan, 1 gives EqualTo and 2 gives GreaterThan. A
	/// value of 1, the constant node 216 holds, is the EqualTo case: both or-equal relations hold,
	/// and both strict ones fail.
	/// </summary>
	bool logic_uScriptCon_CompareInt_GreaterThan_219 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_219 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_219 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_219 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_219 = true;
	bool logic_uScriptCon_CompareInt_LessThan_219 = true;
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_220 = new uScriptCon_CompareInt( );
	int logic_uScriptCon_CompareInt_B_220 = (int)1;
	bool logic_uScriptCon_CompareInt_GreaterThan_220 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_220 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_220 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_220 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_220 = true;
	bool logic_uScriptCon_CompareInt_LessThan_220 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_223 = new uScript_BossBaseStateSetTrigger( );
	/// <summary>
	/// "stand_dead_trigger" is declared again on node 603, and "down_dead_trigger" on both node 225
	/// and node 605. Each pair must keep a single spelling.
	/// </summary>
	string logic_uScript_BossBaseStateSetTrigger_name_223 = "stand_dead_trigger";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_223 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_223 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_225 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_225 = "down_dead_trigger";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_225 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_225 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_228 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_228 = true;
	bool logic_uScriptAct_SetBool_SetTrue_228 = true;
	bool logic_uScriptAct_SetBool_SetFalse_228 = true;
	/// <summary>
	/// down_start_trigger and down_end_trigger, on 230 and 232, make up the down family of trigger
	/// names together with down_dead_trigger on 225 and 605. The stand_dead_trigger on 223 and 603
	/// shares only the word dead, so a search for down_ will not find it.
	/// </summary>
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_230 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_230 = "down_start_trigger";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_230 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_230 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_232 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_232 = "down_end_trigger";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_232 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_232 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_233 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_233 = true;
	bool logic_uScriptAct_SetBool_SetTrue_233 = true;
	bool logic_uScriptAct_SetBool_SetFalse_233 = true;
	/// <summary>
	/// This is the first CompareBool after node 75. Each CompareBool carries only True and False
	/// flags and no field for the bool it tests, so the value each one reads is not fixed in these
	/// declarations.
	/// </summary>
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_235 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_235 = true;
	bool logic_uScriptCon_CompareBool_False_235 = true;
	/// <summary>
	/// Each cannon has one break effect and one smoke effect, in the forms cannon_break_X_eff and
	/// cannon_smoke_X_eff: Lcenter on 238 and 243, Lleft on 249 and 250, Lright on 259 and 256,
	/// Rcenter on 271 and 272, Rright on 273 and 262, and Rleft on 278 and 268. Each break name
	/// appears only once in the class.
	/// </summary>
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_238 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_238 = "cannon_break_Lcenter_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_238 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_243 = new uScript_BossBaseCreateBossEffect( );
	/// <summary>
	/// "cannon_smoke_Lcenter_eff" is also created by node 801. The same pairing holds for Lleft
	/// (250 and 804), Lright (256 and 805), Rcenter (272 and 816), Rleft (268 and 817) and Rright
	/// (262 and 834).
	/// </summary>
	string logic_uScript_BossBaseCreateBossEffect_name_243 = "cannon_smoke_Lcenter_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_243 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_244 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_244 = true;
	bool logic_uScriptAct_SetBool_SetTrue_244 = true;
	bool logic_uScriptAct_SetBool_SetFalse_244 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_249 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_249 = "cannon_break_Lleft_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_249 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_250 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_250 = "cannon_smoke_Lleft_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_250 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_251 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_251 = true;
	bool logic_uScriptAct_SetBool_SetTrue_251 = true;
	bool logic_uScriptAct_SetBool_SetFalse_251 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_256 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_256 = "cannon_smoke_Lright_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_256 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_258 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_258 = true;
	bool logic_uScriptAct_SetBool_SetTrue_258 = true;
	bool logic_uScriptAct_SetBool_SetFalse_258 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_259 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_259 = "cannon_break_Lright_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_259 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_262 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_262 = "cannon_smoke_Rright_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_262 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_265 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_265 = true;
	bool logic_uScriptAct_SetBool_SetTrue_265 = true;
	bool logic_uScriptAct_SetBool_SetFalse_265 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_268 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_268 = "cannon_smoke_Rleft_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_268 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_271 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_271 = "cannon_break_Rcenter_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_271 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_272 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_272 = "cannon_smoke_Rcenter_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_272 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_273 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_273 = "cannon_break_Rright_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_273 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_274 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_274 = true;
	bool logic_uScriptAct_SetBool_SetTrue_274 = true;
	bool logic_uScriptAct_SetBool_SetFalse_274 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_277 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_277 = true;
	bool logic_uScriptAct_SetBool_SetTrue_277 = true;
	bool logic_uScriptAct_SetBool_SetFalse_277 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_278 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_278 = "cannon_break_Rleft_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_278 = true;
	/// <summary>
	/// Each boss_014_logic builds its own boss_014_first_contact instance, separate from the
	/// uScript_BossBaseFinishFirstContact node declared at the top.
	/// </summary>
	boss_014_first_contact logic_boss_014_first_contact_boss_014_first_contact_291 = new boss_014_first_contact( );
	/// <summary>
	/// This is the first of many DestroyBossEffect nodes. Each declares only its Out flag and,
	/// unlike the CreateBossEffect nodes, has no name field. Which effect a destroy removes is
	/// therefore not written here and cannot be found by searching for an effect name.
	/// </summary>
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_293 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_293 = true;
	/// <summary>
	/// Six SetBool nodes, 296, 297, 300, 301, 302 and 306, are declared in one run with nothing
	/// between them. Like every SetBool here, none names a target variable, so the run's order says
	/// nothing about which bools they write.
	/// </summary>
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_296 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_296 = true;
	bool logic_uScriptAct_SetBool_SetTrue_296 = true;
	bool logic_uScriptAct_SetBool_SetFalse_296 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_297 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_297 = true;
	bool logic_uScriptAct_SetBool_SetTrue_297 = true;
	bool logic_uScriptAct_SetBool_SetFalse_297 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_300 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_300 = true;
	bool logic_uScriptAct_SetBool_SetTrue_300 = true;
	bool logic_uScriptAct_SetBool_SetFalse_300 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_301 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_301 = true;
	bool logic_uScriptAct_SetBool_SetTrue_301 = true;
	bool logic_uScriptAct_SetBool_SetFalse_301 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_302 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_302 = true;
	bool logic_uScriptAct_SetBool_SetTrue_302 = true;
	bool logic_uScriptAct_SetBool_SetFalse_302 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_306 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_306 = true;
	bool logic_uScriptAct_SetBool_SetTrue_306 = true;
	bool logic_uScriptAct_SetBool_SetFalse_306 = true;
	/// <summary>
	/// Five DestroyBossEffect nodes, 308 to 312, follow in a row. None of them has a name field, so
	/// the effects they remove cannot be matched to creators by reading these fields.
	/// </summary>
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_308 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_308 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_309 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_309 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_310 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_310 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_311 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_311 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_312 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_312 = true;
	uScript_BossBase014CreateRapidGun logic_uScript_BossBase014CreateRapidGun_uScript_BossBase014CreateRapidGun_318 = new uScript_BossBase014CreateRapidGun( );
	/// <summary>
	/// The six gun node names follow the form side_frontcannon_position, with L and R sides and
	/// right, center and left positions. They share the frontcannon spelling with
	/// L_frontcannon_weak and R_frontcannon_weak, but the bombs use fronthand_cannon_mzr. A search
	/// for frontcannon therefore finds the guns and the weak parts but no bombs.
	/// </summary>
	string logic_uScript_BossBase014CreateRapidGun_nodeName_318 = "L_frontcannon_right";
	/// <summary>
	/// All six rapid guns, three per side, share an interval of 0.15 and a limit of 450. Tuning one
	/// gun or one side alone makes it differ from its mirror.
	/// </summary>
	float logic_uScript_BossBase014CreateRapidGun_interval_318 = (float)0.15;
	float logic_uScript_BossBase014CreateRapidGun_limit_318 = (float)450;
	bool logic_uScript_BossBase014CreateRapidGun_Out_318 = true;
	uScript_BossBase014CreateRapidGun logic_uScript_BossBase014CreateRapidGun_uScript_BossBase014CreateRapidGun_323 = new uScript_BossBase014CreateRapidGun( );
	string logic_uScript_BossBase014CreateRapidGun_nodeName_323 = "L_frontcannon_center";
	/// <summary>
	/// (float)0.15 converts the double 0.15 to the nearest float, which is slightly above 0.15,
	/// while (float)450 is exact. Each gun casts the same literal, so all six intervals hold
	/// bit-identical floats and still compare equal to each other.
	/// </summary>
	float logic_uScript_BossBase014CreateRapidGun_interval_323 = (float)0.15;
	float logic_uScript_BossBase014CreateRapidGun_limit_323 = (float)450;
	bool logic_uScript_BossBase014CreateRapidGun_Out_323 = true;
	uScript_BossBase014CreateRapidGun logic_uScript_BossBase014CreateRapidGun_uScript_BossBase014CreateRapidGun_326 = new uScript_BossBase014CreateRapidGun( );
	string logic_uScript_BossBase014CreateRapidGun_nodeName_326 = "L_frontcannon_left";
	float logic_uScript_BossBase014CreateRapidGun_interval_326 = (float)0.15;
	float logic_uScript_BossBase014CreateRapidGun_limit_326 = (float)450;
	bool logic_uScript_BossBase014CreateRapidGun_Out_326 = true;
	uScript_BossBase014CreateRapidGun logic_uScript_BossBase014CreateRapidGun_uScript_BossBase014CreateRapidGun_331 = new uScript_BossBase014CreateRapidGun( );
	string logic_uScript_BossBase014CreateRapidGun_nodeName_331 = "R_frontcannon_right";
	float logic_uScript_BossBase014CreateRapidGun_interval_331 = (float)0.15;
	float logic_uScript_BossBase014CreateRapidGun_limit_331 = (float)450;
	bool logic_uScript_BossBase014CreateRapidGun_Out_331 = true;
	uScript_BossBase014CreateRapidGun logic_uScript_BossBase014CreateRapidGun_uScript_BossBase014CreateRapidGun_334 = new uScript_BossBase014CreateRapidGun( );
	string logic_uScript_BossBase014CreateRapidGun_nodeName_334 = "R_frontcannon_left";
	float logic_uScript_BossBase014CreateRapidGun_interval_334 = (float)0.15;
	float logic_uScript_BossBase014CreateRapidGun_limit_334 = (float)450;
	bool logic_uScript_BossBase014CreateRapidGun_Out_334 = true;
	uScript_BossBase014CreateRapidGun logic_uScript_BossBase014CreateRapidGun_uScript_BossBase014CreateRapidGun_335 = new uScript_BossBase014CreateRapidGun( );
	string logic_uScript_BossBase014CreateRapidGun_nodeName_335 = "R_frontcannon_center";
	float logic_uScript_BossBase014CreateRapidGun_interval_335 = (float)0.15;
	float logic_uScript_BossBase014CreateRapidGun_limit_335 = (float)450;
	bool logic_uScript_BossBase014CreateRapidGun_Out_335 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_336 = new uScriptAct_SendSignal( );
	string logic_uScriptAct_SendSignal_signalName_336 = "atk3_bomshot";
	bool logic_uScriptAct_SendSignal_Out_336 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_337 = new uScriptCon_CompareString( );
	string logic_uScriptCon_CompareString_A_337 = string.Empty;
	/// <summary>
	/// Matches "atk3_bomshot", which both node 336 and node 1019 send.
	/// </summary>
	string logic_uScriptCon_CompareString_B_337 = "atk3_bomshot";
	bool logic_uScriptCon_CompareString_Same_337 = true;
	bool logic_uScriptCon_CompareString_Different_337 = true;
	uScript_BossBase014CreateBomb logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_339 = new uScript_BossBase014CreateBomb( );
	string logic_uScript_BossBase014CreateBomb_nodeName_339 = "L_fronthand_cannon_mzr";
	/// <summary>
	/// Each L-side muzzle fires bombs at speeds 10, 20 and 30. The right-hand muzzle does so
	/// through nodes 350, 351 and 344, and the left-hand through nodes 353, 359 and 360. Keep the
	/// three steps when retuning one muzzle so the sides stay alike.
	/// </summary>
	float logic_uScript_BossBase014CreateBomb_speed_339 = (float)10;
	/// <summary>
	/// Every small bomb on the three L muzzles sets delayBomb to 1 and has no isBig field. The four
	/// head-cannon bombs, 475, 476, 477 and 481, set isBig and have no delayBomb field. Moving a
	/// bomb between the two groups means adding and removing fields, not only changing a value.
	/// </summary>
	float logic_uScript_BossBase014CreateBomb_delayBomb_339 = (float)1;
	bool logic_uScript_BossBase014CreateBomb_Out_339 = true;
	uScript_BossBase014CreateBomb logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_341 = new uScript_BossBase014CreateBomb( );
	/// <summary>
	/// This bomb names "L_fronthand_cannon_mzr", the same muzzle node as the other front-hand bombs.
	/// Its string differs from the weak-part name compared and queried elsewhere in this class.
	/// </summary>
	string logic_uScript_BossBase014CreateBomb_nodeName_341 = "L_fronthand_cannon_mzr";
	float logic_uScript_BossBase014CreateBomb_speed_341 = (float)20;
	float logic_uScript_BossBase014CreateBomb_delayBomb_341 = (float)1;
	bool logic_uScript_BossBase014CreateBomb_Out_341 = true;
	uScript_BossBase014CreateBomb logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_342 = new uScript_BossBase014CreateBomb( );
	string logic_uScript_BossBase014CreateBomb_nodeName_342 = "L_fronthand_cannon_mzr";
	float logic_uScript_BossBase014CreateBomb_speed_342 = (float)30;
	float logic_uScript_BossBase014CreateBomb_delayBomb_342 = (float)1;
	bool logic_uScript_BossBase014CreateBomb_Out_342 = true;
	/// <summary>
	/// The fronthand muzzle has six bombs, 339, 341, 342, 343, 365 and 369, at speeds 10, 20, 30,
	/// 20, 30 and 10, so each speed appears twice there. The righthand and lefthand muzzles have
	/// three bombs each, one per speed, so the fronthand muzzle holds half of the twelve small
	/// bombs.
	/// </summary>
	uScript_BossBase014CreateBomb logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_343 = new uScript_BossBase014CreateBomb( );
	string logic_uScript_BossBase014CreateBomb_nodeName_343 = "L_fronthand_cannon_mzr";
	float logic_uScript_BossBase014CreateBomb_speed_343 = (float)20;
	float logic_uScript_BossBase014CreateBomb_delayBomb_343 = (float)1;
	bool logic_uScript_BossBase014CreateBomb_Out_343 = true;
	/// <summary>
	/// All twelve small bombs name an L_ muzzle: six on fronthand, three on righthand (344, 350 and
	/// 351) and three on lefthand (353, 359 and 360). Each muzzle name ends in _mzr, which the
	/// weak-part names compared at 153, 154 and 159 do not.
	/// </summary>
	uScript_BossBase014CreateBomb logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_344 = new uScript_BossBase014CreateBomb( );
	string logic_uScript_BossBase014CreateBomb_nodeName_344 = "L_righthand_cannon_mzr";
	float logic_uScript_BossBase014CreateBomb_speed_344 = (float)30;
	float logic_uScript_BossBase014CreateBomb_delayBomb_344 = (float)1;
	bool logic_uScript_BossBase014CreateBomb_Out_344 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_348 = new uScript_DelayFixed( );
	/// <summary>
	/// Four bomb delays, nodes 348, 355, 357 and 361, share 0.56. Changing one alone gives that
	/// volley a different spacing from the rest.
	/// </summary>
	float logic_uScript_DelayFixed_Duration_348 = (float)0.56;
	string[] logic_uScript_DelayFixed_StopSignal_348 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_348 = true;
	bool logic_uScript_DelayFixed_AfterDelay_348 = true;
	bool logic_uScript_DelayFixed_Stopped_348 = true;
	uScript_BossBase014CreateBomb logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_350 = new uScript_BossBase014CreateBomb( );
	string logic_uScript_BossBase014CreateBomb_nodeName_350 = "L_righthand_cannon_mzr";
	float logic_uScript_BossBase014CreateBomb_speed_350 = (float)10;
	float logic_uScript_BossBase014CreateBomb_delayBomb_350 = (float)1;
	bool logic_uScript_BossBase014CreateBomb_Out_350 = true;
	uScript_BossBase014CreateBomb logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_351 = new uScript_BossBase014CreateBomb( );
	string logic_uScript_BossBase014CreateBomb_nodeName_351 = "L_righthand_cannon_mzr";
	float logic_uScript_BossBase014CreateBomb_speed_351 = (float)20;
	float logic_uScript_BossBase014CreateBomb_delayBomb_351 = (float)1;
	bool logic_uScript_BossBase014CreateBomb_Out_351 = true;
	uScript_BossBase014CreateBomb logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_353 = new uScript_BossBase014CreateBomb( );
	string logic_uScript_BossBase014CreateBomb_nodeName_353 = "L_lefthand_cannon_mzr";
	float logic_uScript_BossBase014CreateBomb_speed_353 = (float)10;
	float logic_uScript_BossBase014CreateBomb_delayBomb_353 = (float)1;
	bool logic_uScript_BossBase014CreateBomb_Out_353 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_355 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_355 = (float)0.56;
	string[] logic_uScript_DelayFixed_StopSignal_355 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_355 = true;
	bool logic_uScript_DelayFixed_AfterDelay_355 = true;
	bool logic_uScript_DelayFixed_Stopped_355 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_357 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_357 = (float)0.56;
	string[] logic_uScript_DelayFixed_StopSignal_357 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_357 = true;
	bool logic_uScript_DelayFixed_AfterDelay_357 = true;
	bool logic_uScript_DelayFixed_Stopped_357 = true;
	uScript_BossBase014CreateBomb logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_359 = new uScript_BossBase014CreateBomb( );
	string logic_uScript_BossBase014CreateBomb_nodeName_359 = "L_lefthand_cannon_mzr";
	float logic_uScript_BossBase014CreateBomb_speed_359 = (float)20;
	float logic_uScript_BossBase014CreateBomb_delayBomb_359 = (float)1;
	bool logic_uScript_BossBase014CreateBomb_Out_359 = true;
	uScript_BossBase014CreateBomb logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_360 = new uScript_BossBase014CreateBomb( );
	string logic_uScript_BossBase014CreateBomb_nodeName_360 = "L_lefthand_cannon_mzr";
	float logic_uScript_BossBase014CreateBomb_speed_360 = (float)30;
	float logic_uScript_BossBase014CreateBomb_delayBomb_360 = (float)1;
	bool logic_uScript_BossBase014CreateBomb_Out_360 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_361 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_361 = (float)0.56;
	string[] logic_uScript_DelayFixed_StopSignal_361 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_361 = true;
	bool logic_uScript_DelayFixed_AfterDelay_361 = true;
	bool logic_uScript_DelayFixed_Stopped_361 = true;
	uScript_BossBase014CreateBomb logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_365 = new uScript_BossBase014CreateBomb( );
	string logic_uScript_BossBase014CreateBomb_nodeName_365 = "L_fronthand_cannon_mzr";
	float logic_uScript_BossBase014CreateBomb_speed_365 = (float)30;
	float logic_uScript_BossBase014CreateBomb_delayBomb_365 = (float)1;
	bool logic_uScript_BossBase014CreateBomb_Out_365 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_367 = new uScript_DelayFixed( );
	/// <summary>
	/// (float)0.52 stores the nearest float to 0.52, not 0.52 itself, because 0.52 has no exact
	/// binary form. The four 0.56 delays cast the same literal, so they hold bit-identical floats.
	/// Apart from the 0.5 waits, the only waits below 0.6 are these 0.56 delays, this 0.52 and the
	/// 0.49 on node 585.
	/// </summary>
	float logic_uScript_DelayFixed_Duration_367 = (float)0.52;
	/// <summary>
	/// Only "stop" is listed for this 0.52 delay, as on node 210. "coop_stop" is not among its stop
	/// names.
	/// </summary>
	string[] logic_uScript_DelayFixed_StopSignal_367 = new string[]{  "stop"};
	bool logic_uScript_DelayFixed_Immediate_367 = true;
	bool logic_uScript_DelayFixed_AfterDelay_367 = true;
	bool logic_uScript_DelayFixed_Stopped_367 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_368 = new uScript_DelayFixed( );
	/// <summary>
	/// 2.21 here lists both stop names, while the close value 2.47 on node 571 lists only stop. A
	/// duration copied from one delay to another does not bring its stop list with it, so check the
	/// list as well.
	/// </summary>
	float logic_uScript_DelayFixed_Duration_368 = (float)2.21;
	string[] logic_uScript_DelayFixed_StopSignal_368 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_368 = true;
	bool logic_uScript_DelayFixed_AfterDelay_368 = true;
	bool logic_uScript_DelayFixed_Stopped_368 = true;
	uScript_BossBase014CreateBomb logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_369 = new uScript_BossBase014CreateBomb( );
	string logic_uScript_BossBase014CreateBomb_nodeName_369 = "L_fronthand_cannon_mzr";
	float logic_uScript_BossBase014CreateBomb_speed_369 = (float)10;
	float logic_uScript_BossBase014CreateBomb_delayBomb_369 = (float)1;
	bool logic_uScript_BossBase014CreateBomb_Out_369 = true;
	uScriptAct_SetRandomInt logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_372 = new uScriptAct_SetRandomInt( );
	int logic_uScriptAct_SetRandomInt_Max_372 = 100;
	bool logic_uScriptAct_SetRandomInt_Out_372 = true;
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_373 = new uScriptCon_CompareInt( );
	/// <summary>
	/// This is the same even split as node 136, with a maximum of 100 and a threshold of 50.
	/// </summary>
	int logic_uScriptCon_CompareInt_B_373 = (int)50;
	bool logic_uScriptCon_CompareInt_GreaterThan_373 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_373 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_373 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_373 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_373 = true;
	bool logic_uScriptCon_CompareInt_LessThan_373 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_375 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_375 = "atk04_trigger";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_375 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_375 = true;
	/// <summary>
	/// wall_back_eff_2 is declared here, well before wall_back_eff_1 on node 652. Their suffixes do
	/// not follow node order, and each is created only once, so find either by its name string.
	/// </summary>
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_379 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_379 = "wall_back_eff_2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_379 = true;
	/// <summary>
	/// atk2_flame writes the attack number as 2, as the atk2_yocho effects do, while the state
	/// paths write it as atk02. The signal and the state names are separate literals, so a search
	/// for atk02 will not find this signal.
	/// </summary>
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_381 = new uScriptAct_SendSignal( );
	string logic_uScriptAct_SendSignal_signalName_381 = "atk2_flame";
	bool logic_uScriptAct_SendSignal_Out_381 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_383 = new uScriptCon_CompareString( );
	string logic_uScriptCon_CompareString_A_383 = string.Empty;
	/// <summary>
	/// Matches "atk2_flame", which both node 381 and node 1000 send.
	/// </summary>
	string logic_uScriptCon_CompareString_B_383 = "atk2_flame";
	bool logic_uScriptCon_CompareString_Same_383 = true;
	bool logic_uScriptCon_CompareString_Different_383 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_384 = new uScript_DelayFixed( );
	/// <summary>
	/// 0.625 is five eighths and is stored exactly as a float, as are 0.5, 1.25, 2.5, 4.5 and 11.5
	/// elsewhere. Values such as 0.56 or 6.765 have no exact binary form and are stored rounded.
	/// </summary>
	float logic_uScript_DelayFixed_Duration_384 = (float)0.625;
	/// <summary>
	/// Only "stop" is listed for this 0.625 delay. "coop_stop" does not appear in its list.
	/// </summary>
	string[] logic_uScript_DelayFixed_StopSignal_384 = new string[]{  "stop"};
	bool logic_uScript_DelayFixed_Immediate_384 = true;
	bool logic_uScript_DelayFixed_AfterDelay_384 = true;
	bool logic_uScript_DelayFixed_Stopped_384 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_385 = new uScript_BossBaseCreateBossEffect( );
	/// <summary>
	/// The fire_center effects p1 to p5 sit on nodes 385, 389, 392, 396 and 407. On the left and
	/// right sides the declaration order differs from p1 to p5, so go by the name string, not by
	/// position.
	/// </summary>
	string logic_uScript_BossBaseCreateBossEffect_name_385 = "fire_center_p1";
	bool logic_uScript_BossBaseCreateBossEffect_Out_385 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_389 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_389 = "fire_center_p2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_389 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_392 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_392 = "fire_center_p3";
	bool logic_uScript_BossBaseCreateBossEffect_Out_392 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_396 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_396 = "fire_center_p4";
	bool logic_uScript_BossBaseCreateBossEffect_Out_396 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_397 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_397 = (float)2.5;
	string[] logic_uScript_DelayFixed_StopSignal_397 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_397 = true;
	bool logic_uScript_DelayFixed_AfterDelay_397 = true;
	bool logic_uScript_DelayFixed_Stopped_397 = true;
	/// <summary>
	/// Five destroy nodes, 398, 403, 404, 405 and 410, are declared among the five fire_center
	/// effects, 385 to 407. None names an effect, so which fire each one removes is not written in
	/// these fields.
	/// </summary>
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_398 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_398 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_403 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_403 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_404 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_404 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_405 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_405 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_406 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_406 = (float)6.765;
	string[] logic_uScript_DelayFixed_StopSignal_406 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_406 = true;
	bool logic_uScript_DelayFixed_AfterDelay_406 = true;
	bool logic_uScript_DelayFixed_Stopped_406 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_407 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_407 = "fire_center_p5";
	bool logic_uScript_BossBaseCreateBossEffect_Out_407 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_410 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_410 = true;
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_413 = new uScriptCon_CompareInt( );
	/// <summary>
	/// Compares 413 and 415 also test against 1, so all four of these compares share the constant
	/// set by node 216.
	/// </summary>
	int logic_uScriptCon_CompareInt_B_413 = (int)1;
	bool logic_uScriptCon_CompareInt_GreaterThan_413 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_413 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_413 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_413 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_413 = true;
	bool logic_uScriptCon_CompareInt_LessThan_413 = true;
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_415 = new uScriptCon_CompareInt( );
	int logic_uScriptCon_CompareInt_B_415 = (int)1;
	bool logic_uScriptCon_CompareInt_GreaterThan_415 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_415 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_415 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_415 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_415 = true;
	bool logic_uScriptCon_CompareInt_LessThan_415 = true;
	/// <summary>
	/// The left fire effects are declared in the order p2, p4, p5, p1, p3 (nodes 419, 420, 422, 426
	/// and 428). The right ones are declared p3, p5, p4, p1, p2 (nodes 432, 437, 438, 441 and 443).
	/// Each side still holds all five names, so count by name when checking that a side is
	/// complete.
	/// </summary>
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_419 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_419 = "fire_left_p2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_419 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_420 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_420 = "fire_left_p4";
	bool logic_uScript_BossBaseCreateBossEffect_Out_420 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_422 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_422 = "fire_left_p5";
	bool logic_uScript_BossBaseCreateBossEffect_Out_422 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_426 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_426 = "fire_left_p1";
	bool logic_uScript_BossBaseCreateBossEffect_Out_426 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_428 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_428 = "fire_left_p3";
	bool logic_uScript_BossBaseCreateBossEffect_Out_428 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_432 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_432 = "fire_right_p3";
	bool logic_uScript_BossBaseCreateBossEffect_Out_432 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_437 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_437 = "fire_right_p5";
	bool logic_uScript_BossBaseCreateBossEffect_Out_437 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_438 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_438 = "fire_right_p4";
	bool logic_uScript_BossBaseCreateBossEffect_Out_438 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_441 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_441 = "fire_right_p1";
	bool logic_uScript_BossBaseCreateBossEffect_Out_441 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_443 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_443 = "fire_right_p2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_443 = true;
	/// <summary>
	/// Ten destroy nodes, 446 to 464, are declared in a row after the ten left and right fire
	/// effects. None names an effect, so their match to fire_left and fire_right is not written in
	/// these fields.
	/// </summary>
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_446 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_446 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_448 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_448 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_449 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_449 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_452 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_452 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_454 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_454 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_456 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_456 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_458 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_458 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_459 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_459 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_462 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_462 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_464 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_464 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_466 = new uScript_MecanimStateIs( );
	string logic_uScript_MecanimStateIs_name_466 = "root.bos1_014_02_atk04";
	bool logic_uScript_MecanimStateIs_Yes_466 = true;
	bool logic_uScript_MecanimStateIs_No_466 = true;
	uScript_BossBase014CreateMonsterBall logic_uScript_BossBase014CreateMonsterBall_uScript_BossBase014CreateMonsterBall_469 = new uScript_BossBase014CreateMonsterBall( );
	string logic_uScript_BossBase014CreateMonsterBall_nodeName_469 = "headcannon_mzr";
	float logic_uScript_BossBase014CreateMonsterBall_speed_469 = (float)30;
	/// <summary>
	/// The monster ball spawns from the same "headcannon_mzr" node as the big bombs, at speed 30
	/// with a spawn delay of 0.3.
	/// </summary>
	float logic_uScript_BossBase014CreateMonsterBall_delaySpawn_469 = (float)0.3;
	bool logic_uScript_BossBase014CreateMonsterBall_Out_469 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_472 = new uScript_MecanimStateIs( );
	string logic_uScript_MecanimStateIs_name_472 = "root.bos1_014_02_atk05";
	bool logic_uScript_MecanimStateIs_Yes_472 = true;
	bool logic_uScript_MecanimStateIs_No_472 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_474 = new uScript_DelayFixed( );
	/// <summary>
	/// Delays 474 and 480 both wait 1.25, an exact binary value, and both list stop and coop_stop,
	/// so the two are identical in every field. Delay 482 just after waits 1.19, only 0.06 shorter,
	/// in a separate field.
	/// </summary>
	float logic_uScript_DelayFixed_Duration_474 = (float)1.25;
	string[] logic_uScript_DelayFixed_StopSignal_474 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_474 = true;
	bool logic_uScript_DelayFixed_AfterDelay_474 = true;
	bool logic_uScript_DelayFixed_Stopped_474 = true;
	uScript_BossBase014CreateBomb logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_475 = new uScript_BossBase014CreateBomb( );
	string logic_uScript_BossBase014CreateBomb_nodeName_475 = "headcannon_mzr";
	float logic_uScript_BossBase014CreateBomb_speed_475 = (float)25;
	/// <summary>
	/// All four head-cannon bombs set isBig true. The first, node 475, is slower at 25 than the 30
	/// used by nodes 476, 477 and 481.
	/// </summary>
	bool logic_uScript_BossBase014CreateBomb_isBig_475 = true;
	bool logic_uScript_BossBase014CreateBomb_Out_475 = true;
	uScript_BossBase014CreateBomb logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_476 = new uScript_BossBase014CreateBomb( );
	string logic_uScript_BossBase014CreateBomb_nodeName_476 = "headcannon_mzr";
	float logic_uScript_BossBase014CreateBomb_speed_476 = (float)30;
	bool logic_uScript_BossBase014CreateBomb_isBig_476 = true;
	bool logic_uScript_BossBase014CreateBomb_Out_476 = true;
	uScript_BossBase014CreateBomb logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_477 = new uScript_BossBase014CreateBomb( );
	string logic_uScript_BossBase014CreateBomb_nodeName_477 = "headcannon_mzr";
	float logic_uScript_BossBase014CreateBomb_speed_477 = (float)30;
	bool logic_uScript_BossBase014CreateBomb_isBig_477 = true;
	bool logic_uScript_BossBase014CreateBomb_Out_477 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_479 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_479 = (float)5.77;
	string[] logic_uScript_DelayFixed_StopSignal_479 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_479 = true;
	bool logic_uScript_DelayFixed_AfterDelay_479 = true;
	bool logic_uScript_DelayFixed_Stopped_479 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_480 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_480 = (float)1.25;
	string[] logic_uScript_DelayFixed_StopSignal_480 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_480 = true;
	bool logic_uScript_DelayFixed_AfterDelay_480 = true;
	bool logic_uScript_DelayFixed_Stopped_480 = true;
	uScript_BossBase014CreateBomb logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_481 = new uScript_BossBase014CreateBomb( );
	string logic_uScript_BossBase014CreateBomb_nodeName_481 = "headcannon_mzr";
	float logic_uScript_BossBase014CreateBomb_speed_481 = (float)30;
	bool logic_uScript_BossBase014CreateBomb_isBig_481 = true;
	bool logic_uScript_BossBase014CreateBomb_Out_481 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_482 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_482 = (float)1.19;
	string[] logic_uScript_DelayFixed_StopSignal_482 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_482 = true;
	bool logic_uScript_DelayFixed_AfterDelay_482 = true;
	bool logic_uScript_DelayFixed_Stopped_482 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_485 = new uScriptCon_CompareString( );
	string logic_uScriptCon_CompareString_A_485 = string.Empty;
	/// <summary>
	/// Matches "atk5_spatk" as sent by node 486.
	/// </summary>
	string logic_uScriptCon_CompareString_B_485 = "atk5_spatk";
	bool logic_uScriptCon_CompareString_Same_485 = true;
	bool logic_uScriptCon_CompareString_Different_485 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_486 = new uScriptAct_SendSignal( );
	string logic_uScriptAct_SendSignal_signalName_486 = "atk5_spatk";
	bool logic_uScriptAct_SendSignal_Out_486 = true;
	/// <summary>
	/// Node 489 is the only GetCurrentWeak. It declares only Out, with no field for a result. The
	/// weak-part names compared just after it are body_pilot on 491, R_frontcannon_weak on 497 and
	/// L_frontcannon_weak on 500, each held in a B field, so a renamed weak part must be changed in
	/// those literals.
	/// </summary>
	uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_489 = new uScript_BossBaseGetCurrentWeak( );
	bool logic_uScript_BossBaseGetCurrentWeak_Out_489 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_491 = new uScriptCon_CompareString( );
	string logic_uScriptCon_CompareString_A_491 = string.Empty;
	/// <summary>
	/// "body_pilot" must equal the target name given to target-range nodes 865, 868, 870 and 892.
	/// Each holds its own literal.
	/// </summary>
	string logic_uScriptCon_CompareString_B_491 = "body_pilot";
	bool logic_uScriptCon_CompareString_Same_491 = true;
	bool logic_uScriptCon_CompareString_Different_491 = true;
	uScript_BossBaseMoveNextWeak logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_493 = new uScript_BossBaseMoveNextWeak( );
	string logic_uScript_BossBaseMoveNextWeak_targetName_493 = (string)"";
	bool logic_uScript_BossBaseMoveNextWeak_Out_493 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_496 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_496 = (float)3.53;
	string[] logic_uScript_DelayFixed_StopSignal_496 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_496 = true;
	bool logic_uScript_DelayFixed_AfterDelay_496 = true;
	bool logic_uScript_DelayFixed_Stopped_496 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_497 = new uScriptCon_CompareString( );
	string logic_uScriptCon_CompareString_A_497 = string.Empty;
	/// <summary>
	/// "R_frontcannon_weak" is also the name passed to weak-activity queries 836 and 1036.
	/// </summary>
	string logic_uScriptCon_CompareString_B_497 = "R_frontcannon_weak";
	bool logic_uScriptCon_CompareString_Same_497 = true;
	bool logic_uScriptCon_CompareString_Different_497 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_500 = new uScriptCon_CompareString( );
	string logic_uScriptCon_CompareString_A_500 = string.Empty;
	/// <summary>
	/// "L_frontcannon_weak" is also the name passed to weak-activity queries 851 and 1043.
	/// </summary>
	string logic_uScriptCon_CompareString_B_500 = "L_frontcannon_weak";
	bool logic_uScriptCon_CompareString_Same_500 = true;
	bool logic_uScriptCon_CompareString_Different_500 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_503 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_503 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_504 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_504 = true;
	bool logic_uScriptAct_SetBool_SetTrue_504 = true;
	bool logic_uScriptAct_SetBool_SetFalse_504 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_505 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_505 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_507 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_507 = true;
	bool logic_uScriptAct_SetBool_SetTrue_507 = true;
	bool logic_uScriptAct_SetBool_SetFalse_507 = true;
	/// <summary>
	/// Fifteen CompareBool nodes, 518 to 546, are declared in one run with no other node between
	/// them. None names the bool it tests, so the node numbers are the only way to tell them apart.
	/// </summary>
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_518 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_518 = true;
	bool logic_uScriptCon_CompareBool_False_518 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_519 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_519 = true;
	bool logic_uScriptCon_CompareBool_False_519 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_522 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_522 = true;
	bool logic_uScriptCon_CompareBool_False_522 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_523 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_523 = true;
	/// <summary>
	/// At 11.5 this is the longest fixed delay in the class. Its stop list names both "stop" and
	/// "coop_stop".
	/// </summary>
	bool logic_uScriptCon_CompareBool_False_523 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_526 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_526 = true;
	bool logic_uScriptCon_CompareBool_False_526 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_528 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_528 = true;
	bool logic_uScriptCon_CompareBool_False_528 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_530 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_530 = true;
	bool logic_uScriptCon_CompareBool_False_530 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_531 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_531 = true;
	bool logic_uScriptCon_CompareBool_False_531 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_534 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_534 = true;
	bool logic_uScriptCon_CompareBool_False_534 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_535 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_535 = true;
	bool logic_uScriptCon_CompareBool_False_535 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_539 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_539 = true;
	bool logic_uScriptCon_CompareBool_False_539 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_540 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_540 = true;
	bool logic_uScriptCon_CompareBool_False_540 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_542 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_542 = true;
	bool logic_uScriptCon_CompareBool_False_542 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_544 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_544 = true;
	bool logic_uScriptCon_CompareBool_False_544 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_546 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_546 = true;
	bool logic_uScriptCon_CompareBool_False_546 = true;
	/// <summary>
	/// Nodes 551, 553 and 555 hold the constants 1, 2 and 3, the same range that compares 624 and
	/// 625 can split with their fixed A of 1 and 2. A fourth value would need another compare,
	/// because two fixed thresholds separate at most three cases.
	/// </summary>
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_551 = new uScriptAct_SetInt( );
	int logic_uScriptAct_SetInt_Value_551 = (int)1;
	bool logic_uScriptAct_SetInt_Out_551 = true;
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_553 = new uScriptAct_SetInt( );
	int logic_uScriptAct_SetInt_Value_553 = (int)2;
	bool logic_uScriptAct_SetInt_Out_553 = true;
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_555 = new uScriptAct_SetInt( );
	int logic_uScriptAct_SetInt_Value_555 = (int)3;
	bool logic_uScriptAct_SetInt_Out_555 = true;
	/// <summary>
	/// Searches 558 and 560 are declared back to back, one at origin -90 and one at 90, and both
	/// are 90 wide. Their origins differ by exactly 180, and changing one of them alone breaks that
	/// difference.
	/// </summary>
	uScript_BossBaseFindTargetPie logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_558 = new uScript_BossBaseFindTargetPie( );
	float logic_uScript_BossBaseFindTargetPie_origin_558 = -90f;
	float logic_uScript_BossBaseFindTargetPie_degree_558 = 90f;
	bool logic_uScript_BossBaseFindTargetPie_related_558 = true;
	UnityEngine.Vector3 logic_uScript_BossBaseFindTargetPie_point_558 = new Vector3( (float)0, (float)0, (float)0 );
	bool logic_uScript_BossBaseFindTargetPie_Found_558 = true;
	bool logic_uScript_BossBaseFindTargetPie_NotFound_558 = true;
	uScript_BossBaseFindTargetPie logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_560 = new uScript_BossBaseFindTargetPie( );
	float logic_uScript_BossBaseFindTargetPie_origin_560 = 90f;
	float logic_uScript_BossBaseFindTargetPie_degree_560 = 90f;
	bool logic_uScript_BossBaseFindTargetPie_related_560 = true;
	UnityEngine.Vector3 logic_uScript_BossBaseFindTargetPie_point_560 = new Vector3( (float)0, (float)0, (float)0 );
	bool logic_uScript_BossBaseFindTargetPie_Found_560 = true;
	bool logic_uScript_BossBaseFindTargetPie_NotFound_560 = true;
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_561 = new uScriptCon_CompareInt( );
	/// <summary>
	/// This is the same even split as node 136, paired with the maximum of 100 on node 563.
	/// </summary>
	int logic_uScriptCon_CompareInt_B_561 = (int)50;
	bool logic_uScriptCon_CompareInt_GreaterThan_561 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_561 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_561 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_561 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_561 = true;
	bool logic_uScriptCon_CompareInt_LessThan_561 = true;
	uScriptAct_SetRandomInt logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_563 = new uScriptAct_SetRandomInt( );
	int logic_uScriptAct_SetRandomInt_Max_563 = 100;
	bool logic_uScriptAct_SetRandomInt_Out_563 = true;
	/// <summary>
	/// double_side_atk, sent by node 565 and matched by compare 567, is the third side signal after
	/// left_side_atk and right_side_atk. It has one sender where the other two have two each, so a
	/// rename touches two literals here instead of three.
	/// </summary>
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_565 = new uScriptAct_SendSignal( );
	string logic_uScriptAct_SendSignal_signalName_565 = "double_side_atk";
	bool logic_uScriptAct_SendSignal_Out_565 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_567 = new uScriptCon_CompareString( );
	string logic_uScriptCon_CompareString_A_567 = string.Empty;
	/// <summary>
	/// Matches "double_side_atk" as sent by node 565.
	/// </summary>
	string logic_uScriptCon_CompareString_B_567 = "double_side_atk";
	bool logic_uScriptCon_CompareString_Same_567 = true;
	bool logic_uScriptCon_CompareString_Different_567 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_568 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_568 = "atk01_trigger";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_568 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_568 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_571 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_571 = (float)2.47;
	/// <summary>
	/// Only "stop" is listed for this 2.47 delay, so "coop_stop" alone is not one of its named stop
	/// signals.
	/// </summary>
	string[] logic_uScript_DelayFixed_StopSignal_571 = new string[]{  "stop"};
	bool logic_uScript_DelayFixed_Immediate_571 = true;
	bool logic_uScript_DelayFixed_AfterDelay_571 = true;
	bool logic_uScript_DelayFixed_Stopped_571 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_573 = new uScript_BossBaseCreateBossEffect( );
	/// <summary>
	/// "pilot_run_smoke" also appears on node 580. Both nodes hold their own literal, and the two
	/// must stay equal.
	/// </summary>
	string logic_uScript_BossBaseCreateBossEffect_name_573 = "pilot_run_smoke";
	bool logic_uScript_BossBaseCreateBossEffect_Out_573 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_575 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_575 = (float)2.31;
	string[] logic_uScript_DelayFixed_StopSignal_575 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_575 = true;
	bool logic_uScript_DelayFixed_AfterDelay_575 = true;
	bool logic_uScript_DelayFixed_Stopped_575 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_576 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_576 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_580 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_580 = "pilot_run_smoke";
	bool logic_uScript_BossBaseCreateBossEffect_Out_580 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_584 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_584 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_585 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_585 = (float)0.49;
	/// <summary>
	/// Only "stop" is listed for this 0.49 delay, like node 586 that follows it.
	/// </summary>
	string[] logic_uScript_DelayFixed_StopSignal_585 = new string[]{  "stop"};
	bool logic_uScript_DelayFixed_Immediate_585 = true;
	bool logic_uScript_DelayFixed_AfterDelay_585 = true;
	bool logic_uScript_DelayFixed_Stopped_585 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_586 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_586 = (float)3.76;
	/// <summary>
	/// Only "stop" is listed for this 3.76 delay, matching node 585.
	/// </summary>
	string[] logic_uScript_DelayFixed_StopSignal_586 = new string[]{  "stop"};
	bool logic_uScript_DelayFixed_Immediate_586 = true;
	bool logic_uScript_DelayFixed_AfterDelay_586 = true;
	bool logic_uScript_DelayFixed_Stopped_586 = true;
	/// <summary>
	/// The down smoke effects are declared in the order 3, 2, 1 on nodes 588, 590 and 594, the
	/// reverse of their name suffixes. Three destroy nodes, 598, 599 and 600, follow them. Find a
	/// given smoke effect by its name rather than by its position.
	/// </summary>
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_588 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_588 = "down_smoke_3";
	bool logic_uScript_BossBaseCreateBossEffect_Out_588 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_590 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_590 = "down_smoke_2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_590 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_594 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_594 = "down_smoke_1";
	bool logic_uScript_BossBaseCreateBossEffect_Out_594 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_598 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_598 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_599 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_599 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_600 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_600 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_603 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_603 = "stand_dead_trigger";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_603 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_603 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_605 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_605 = "down_dead_trigger";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_605 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_605 = true;
	/// <summary>
	/// The captions down_dead and dead belong to the last two debug buttons declared. They echo
	/// down_dead_trigger and stand_dead_trigger only in part, and no field joins a button to a
	/// trigger, so renaming a trigger leaves these captions unchanged.
	/// </summary>
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_609 = new uScriptAct_GUILayoutButton( );
	string logic_uScriptAct_GUILayoutButton_Text_609 = "down_dead";
	string logic_uScriptAct_GUILayoutButton_Tooltip_609 = string.Empty;
	string logic_uScriptAct_GUILayoutButton_Style_609 = string.Empty;
	UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_609 = new UnityEngine.GUILayoutOption[]{  };
	bool logic_uScriptAct_GUILayoutButton_Out_609 = true;
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_610 = new uScriptAct_GUILayoutButton( );
	string logic_uScriptAct_GUILayoutButton_Text_610 = "dead";
	string logic_uScriptAct_GUILayoutButton_Tooltip_610 = string.Empty;
	string logic_uScriptAct_GUILayoutButton_Style_610 = string.Empty;
	UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_610 = new UnityEngine.GUILayoutOption[]{  };
	bool logic_uScriptAct_GUILayoutButton_Out_610 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_611 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_611 = (float)1.5;
	/// <summary>
	/// Only "stop" is listed for this 1.5 delay. "coop_stop" does not appear.
	/// </summary>
	string[] logic_uScript_DelayFixed_StopSignal_611 = new string[]{  "stop"};
	bool logic_uScript_DelayFixed_Immediate_611 = true;
	bool logic_uScript_DelayFixed_AfterDelay_611 = true;
	bool logic_uScript_DelayFixed_Stopped_611 = true;
	/// <summary>
	/// Six CompareBool nodes, 612 to 623, are declared in one run just before integer compares 624
	/// and 625, which take a fixed A. As with every CompareBool here, none has a field naming the
	/// bool it reads.
	/// </summary>
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_612 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_612 = true;
	bool logic_uScriptCon_CompareBool_False_612 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_614 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_614 = true;
	bool logic_uScriptCon_CompareBool_False_614 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_617 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_617 = true;
	bool logic_uScriptCon_CompareBool_False_617 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_618 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_618 = true;
	bool logic_uScriptCon_CompareBool_False_618 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_620 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_620 = true;
	bool logic_uScriptCon_CompareBool_False_620 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_623 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_623 = true;
	bool logic_uScriptCon_CompareBool_False_623 = true;
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_624 = new uScriptCon_CompareInt( );
	/// <summary>
	/// A is the fixed operand of this compare, the reverse of the other integer compares in this
	/// class, where B is fixed. The outputs therefore read from the constant's side. If the other
	/// value is 2, then 1 is the smaller, so LessThan and LessThanOrEqualTo hold and GreaterThan
	/// does not.
	/// </summary>
	int logic_uScriptCon_CompareInt_A_624 = (int)1;
	bool logic_uScriptCon_CompareInt_GreaterThan_624 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_624 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_624 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_624 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_624 = true;
	bool logic_uScriptCon_CompareInt_LessThan_624 = true;
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_625 = new uScriptCon_CompareInt( );
	/// <summary>
	/// A is fixed at 2. Against a value of 1, 2 or 3 this compare gives GreaterThan, EqualTo or
	/// LessThan in turn. Node 624, with A at 1, only separates 1 from the rest, so the two compares
	/// read together tell all three values apart.
	/// </summary>
	int logic_uScriptCon_CompareInt_A_625 = (int)2;
	bool logic_uScriptCon_CompareInt_GreaterThan_625 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_625 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_625 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_625 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_625 = true;
	bool logic_uScriptCon_CompareInt_LessThan_625 = true;
	/// <summary>
	/// Every SetActiveRapidGun that declares a value sets it to true: twenty-four of them do, and
	/// none declares false. The other eighteen, such as 735, 739 and 840, declare no value field,
	/// so what they apply is not fixed in these declarations.
	/// </summary>
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_629 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_629 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_629 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_631 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_631 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_631 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_634 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_634 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_634 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_637 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_637 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_637 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_638 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_638 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_638 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_639 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_639 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_639 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_640 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_640 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_640 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_641 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_641 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_641 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_642 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_642 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_642 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_645 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_645 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_645 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_648 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_648 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_648 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_651 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_651 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_651 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_652 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_652 = "wall_back_eff_1";
	bool logic_uScript_BossBaseCreateBossEffect_Out_652 = true;
	/// <summary>
	/// The atk2_yocho effects come in center, left and right sets of three, numbered 01 to 03. The
	/// center and left sets are declared 01, 02, 03, but the right set is declared 03, 02, 01 on
	/// nodes 667, 669 and 670, so position in the list does not give the number.
	/// </summary>
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_655 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_655 = "atk2_yocho_center_01";
	bool logic_uScript_BossBaseCreateBossEffect_Out_655 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_657 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_657 = "atk2_yocho_center_02";
	bool logic_uScript_BossBaseCreateBossEffect_Out_657 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_659 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_659 = "atk2_yocho_center_03";
	bool logic_uScript_BossBaseCreateBossEffect_Out_659 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_661 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_661 = "atk2_yocho_left_01";
	bool logic_uScript_BossBaseCreateBossEffect_Out_661 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_662 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_662 = "atk2_yocho_left_02";
	bool logic_uScript_BossBaseCreateBossEffect_Out_662 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_664 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_664 = "atk2_yocho_left_03";
	bool logic_uScript_BossBaseCreateBossEffect_Out_664 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_667 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_667 = "atk2_yocho_right_03";
	bool logic_uScript_BossBaseCreateBossEffect_Out_667 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_669 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_669 = "atk2_yocho_right_02";
	bool logic_uScript_BossBaseCreateBossEffect_Out_669 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_670 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_670 = "atk2_yocho_right_01";
	bool logic_uScript_BossBaseCreateBossEffect_Out_670 = true;
	/// <summary>
	/// The atk3_yocho center effects are declared 01, 02, 03 on nodes 673, 676 and 678, and the
	/// right ones 03, 01, 02 on nodes 682, 683 and 684. These names differ from atk2_yocho only in
	/// the attack digit, so a search for yocho_right finds both attacks' effects, six nodes in all.
	/// </summary>
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_673 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_673 = "atk3_yocho_center_01";
	bool logic_uScript_BossBaseCreateBossEffect_Out_673 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_676 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_676 = "atk3_yocho_center_02";
	bool logic_uScript_BossBaseCreateBossEffect_Out_676 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_678 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_678 = "atk3_yocho_center_03";
	bool logic_uScript_BossBaseCreateBossEffect_Out_678 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_682 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_682 = "atk3_yocho_right_03";
	bool logic_uScript_BossBaseCreateBossEffect_Out_682 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_683 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_683 = "atk3_yocho_right_01";
	bool logic_uScript_BossBaseCreateBossEffect_Out_683 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_684 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_684 = "atk3_yocho_right_02";
	bool logic_uScript_BossBaseCreateBossEffect_Out_684 = true;
	/// <summary>
	/// Five CompareBool nodes, 685 to 694, follow the yocho effects in one run. Like the others,
	/// they declare only True and False, so none names the bool it reads.
	/// </summary>
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_685 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_685 = true;
	bool logic_uScriptCon_CompareBool_False_685 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_688 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_688 = true;
	bool logic_uScriptCon_CompareBool_False_688 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_690 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_690 = true;
	bool logic_uScriptCon_CompareBool_False_690 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_692 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_692 = true;
	bool logic_uScriptCon_CompareBool_False_692 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_694 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_694 = true;
	bool logic_uScriptCon_CompareBool_False_694 = true;
	/// <summary>
	/// Fifteen DestroyBossEffect nodes, 695 to 724, are declared in one run. This is the same count
	/// as the atk2_yocho and atk3_yocho effects before them. No destroy names an effect, so that
	/// equal count is the only link visible in these fields.
	/// </summary>
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_695 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_695 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_698 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_698 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_699 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_699 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_702 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_702 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_704 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_704 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_706 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_706 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_708 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_708 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_711 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_711 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_713 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_713 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_714 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_714 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_717 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_717 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_719 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_719 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_722 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_722 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_723 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_723 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_724 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_724 = true;
	uScript_RiseInterruption logic_uScript_RiseInterruption_uScript_RiseInterruption_725 = new uScript_RiseInterruption( );
	/// <summary>
	/// Raises "stop", the name that every delay's stop list contains and that the event field at
	/// the end of the class holds. Renaming it here alone would leave the delays listing a name
	/// this node no longer raises.
	/// </summary>
	string logic_uScript_RiseInterruption_signalName_725 = "stop";
	bool logic_uScript_RiseInterruption_Out_725 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_727 = new uScriptCon_CompareString( );
	string logic_uScriptCon_CompareString_A_727 = string.Empty;
	/// <summary>
	/// Matches "rapidgun_right_break", which both node 756 and node 758 send.
	/// </summary>
	string logic_uScriptCon_CompareString_B_727 = "rapidgun_right_break";
	bool logic_uScriptCon_CompareString_Same_727 = true;
	bool logic_uScriptCon_CompareString_Different_727 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_729 = new uScriptCon_CompareString( );
	string logic_uScriptCon_CompareString_A_729 = string.Empty;
	/// <summary>
	/// Matches "rapidgun_left_break", which both node 757 and node 761 send.
	/// </summary>
	string logic_uScriptCon_CompareString_B_729 = "rapidgun_left_break";
	bool logic_uScriptCon_CompareString_Same_729 = true;
	bool logic_uScriptCon_CompareString_Different_729 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_730 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_730 = true;
	bool logic_uScriptAct_SetBool_SetTrue_730 = true;
	bool logic_uScriptAct_SetBool_SetFalse_730 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_735 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_735 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_736 = new uScript_BossBaseCreateBossEffect( );
	/// <summary>
	/// "rapidgun_smoke_left" is also created by node 853, and "rapidgun_smoke_right" by both node
	/// 749 and node 846.
	/// </summary>
	string logic_uScript_BossBaseCreateBossEffect_name_736 = "rapidgun_smoke_left";
	bool logic_uScript_BossBaseCreateBossEffect_Out_736 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_738 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_738 = "dmg_M_add_trigger_left";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_738 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_738 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_739 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_739 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_741 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_741 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_744 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_744 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_746 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_746 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_747 = new uScript_BossBaseStateSetTrigger( );
	string logic_uScript_BossBaseStateSetTrigger_name_747 = "dmg_M_add_trigger_right";
	bool logic_uScript_BossBaseStateSetTrigger_hostOnly_747 = true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_747 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_749 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_749 = "rapidgun_smoke_right";
	bool logic_uScript_BossBaseCreateBossEffect_Out_749 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_750 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_750 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_755 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_755 = true;
	bool logic_uScriptAct_SetBool_SetTrue_755 = true;
	bool logic_uScriptAct_SetBool_SetFalse_755 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_756 = new uScriptAct_SendSignal( );
	string logic_uScriptAct_SendSignal_signalName_756 = "rapidgun_right_break";
	bool logic_uScriptAct_SendSignal_Out_756 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_757 = new uScriptAct_SendSignal( );
	string logic_uScriptAct_SendSignal_signalName_757 = "rapidgun_left_break";
	bool logic_uScriptAct_SendSignal_Out_757 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_758 = new uScriptAct_SendSignal( );
	/// <summary>
	/// A second sender of "rapidgun_right_break", a separate copy of the string held by node 756.
	/// </summary>
	string logic_uScriptAct_SendSignal_signalName_758 = "rapidgun_right_break";
	bool logic_uScriptAct_SendSignal_Out_758 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_760 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_760 = true;
	bool logic_uScriptCon_CompareBool_False_760 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_761 = new uScriptAct_SendSignal( );
	/// <summary>
	/// A second sender of "rapidgun_left_break", a separate copy of the string held by node 757.
	/// </summary>
	string logic_uScriptAct_SendSignal_signalName_761 = "rapidgun_left_break";
	bool logic_uScriptAct_SendSignal_Out_761 = true;
	uScript_RiseInterruption logic_uScript_RiseInterruption_uScript_RiseInterruption_762 = new uScript_RiseInterruption( );
	/// <summary>
	/// Raises the same "stop" as node 725. The spelling must stay equal to the entry in every
	/// delay's stop list.
	/// </summary>
	string logic_uScript_RiseInterruption_signalName_762 = "stop";
	bool logic_uScript_RiseInterruption_Out_762 = true;
	/// <summary>
	/// Six SetActiveRapidGun nodes, 763 to 770, are declared in a row, each with only Out and no
	/// value. Six is also the number of rapid guns created on nodes 318 to 335, but no field here
	/// ties a setter to a gun.
	/// </summary>
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_763 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_763 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_765 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_765 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_767 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_767 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_768 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_768 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_769 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_769 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_770 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_770 = true;
	/// <summary>
	/// Node 776 is the only GetPosture in the class. It declares only Out, so the posture it reads
	/// has no field here.
	/// </summary>
	uScript_BossBaseGetPosture logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_776 = new uScript_BossBaseGetPosture( );
	bool logic_uScript_BossBaseGetPosture_Out_776 = true;
	/// <summary>
	/// Node 777 is the only SetCameraFocus. Its zoom of 1200 is a whole number stored exactly as a
	/// float, and the (bool) casts on smooth and Immediate do nothing to a bool literal. This
	/// Immediate is a separate field from the delays' Immediate flags, despite the shared name.
	/// </summary>
	uScript_SetCameraFocus logic_uScript_SetCameraFocus_uScript_SetCameraFocus_777 = new uScript_SetCameraFocus( );
	/// <summary>
	/// new Vector3() yields the zero vector, the same value the pie-search point fields spell out
	/// in full.
	/// </summary>
	UnityEngine.Vector3 logic_uScript_SetCameraFocus_position_777 = new Vector3( );
	float logic_uScript_SetCameraFocus_zoom_777 = (float)1200;
	bool logic_uScript_SetCameraFocus_smooth_777 = (bool)true;
	bool logic_uScript_SetCameraFocus_Immediate_777 = (bool)true;
	/// <summary>
	/// This is the first of sixteen GetWeakActivity queries. Eight names are each queried twice:
	/// the L and R fronthand, lefthand and righthand cannons, plus L_frontcannon_weak and
	/// R_frontcannon_weak. Every query holds its own name literal, so a weak part renamed in one
	/// query keeps its old name in the other.
	/// </summary>
	uScript_BossBase014GetWeakActivity logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_781 = new uScript_BossBase014GetWeakActivity( );
	string logic_uScript_BossBase014GetWeakActivity_name_781 = "L_fronthand_cannon";
	bool logic_uScript_BossBase014GetWeakActivity_Out_781 = true;
	/// <summary>
	/// Queries 781, 790, 797, 813, 822 and 832, one per hand cannon, are each declared beside a
	/// CompareBool and a SetBool: 784 with 785, 789 with 792, 795 with 798, 812 with 815, 820 with
	/// 825, and 830 with 831. The queries declare only Out, so the activity they report is not kept
	/// in a field here.
	/// </summary>
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_784 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_784 = true;
	bool logic_uScriptCon_CompareBool_False_784 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_785 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_785 = true;
	bool logic_uScriptAct_SetBool_SetTrue_785 = true;
	bool logic_uScriptAct_SetBool_SetFalse_785 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_789 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_789 = true;
	bool logic_uScriptCon_CompareBool_False_789 = true;
	uScript_BossBase014GetWeakActivity logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_790 = new uScript_BossBase014GetWeakActivity( );
	string logic_uScript_BossBase014GetWeakActivity_name_790 = "L_lefthand_cannon";
	bool logic_uScript_BossBase014GetWeakActivity_Out_790 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_792 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_792 = true;
	bool logic_uScriptAct_SetBool_SetTrue_792 = true;
	bool logic_uScriptAct_SetBool_SetFalse_792 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_795 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_795 = true;
	bool logic_uScriptCon_CompareBool_False_795 = true;
	uScript_BossBase014GetWeakActivity logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_797 = new uScript_BossBase014GetWeakActivity( );
	string logic_uScript_BossBase014GetWeakActivity_name_797 = "L_righthand_cannon";
	bool logic_uScript_BossBase014GetWeakActivity_Out_797 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_798 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_798 = true;
	bool logic_uScriptAct_SetBool_SetTrue_798 = true;
	bool logic_uScriptAct_SetBool_SetFalse_798 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_801 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_801 = "cannon_smoke_Lcenter_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_801 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_804 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_804 = "cannon_smoke_Lleft_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_804 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_805 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_805 = "cannon_smoke_Lright_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_805 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_812 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_812 = true;
	bool logic_uScriptCon_CompareBool_False_812 = true;
	uScript_BossBase014GetWeakActivity logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_813 = new uScript_BossBase014GetWeakActivity( );
	string logic_uScript_BossBase014GetWeakActivity_name_813 = "R_fronthand_cannon";
	bool logic_uScript_BossBase014GetWeakActivity_Out_813 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_815 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_815 = true;
	bool logic_uScriptAct_SetBool_SetTrue_815 = true;
	bool logic_uScriptAct_SetBool_SetFalse_815 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_816 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_816 = "cannon_smoke_Rcenter_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_816 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_817 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_817 = "cannon_smoke_Rleft_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_817 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_820 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_820 = true;
	bool logic_uScriptCon_CompareBool_False_820 = true;
	uScript_BossBase014GetWeakActivity logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_822 = new uScript_BossBase014GetWeakActivity( );
	string logic_uScript_BossBase014GetWeakActivity_name_822 = "R_lefthand_cannon";
	bool logic_uScript_BossBase014GetWeakActivity_Out_822 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_825 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_825 = true;
	bool logic_uScriptAct_SetBool_SetTrue_825 = true;
	bool logic_uScriptAct_SetBool_SetFalse_825 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_830 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_830 = true;
	bool logic_uScriptCon_CompareBool_False_830 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_831 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_831 = true;
	bool logic_uScriptAct_SetBool_SetTrue_831 = true;
	bool logic_uScriptAct_SetBool_SetFalse_831 = true;
	uScript_BossBase014GetWeakActivity logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_832 = new uScript_BossBase014GetWeakActivity( );
	string logic_uScript_BossBase014GetWeakActivity_name_832 = "R_righthand_cannon";
	bool logic_uScript_BossBase014GetWeakActivity_Out_832 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_834 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_834 = "cannon_smoke_Rright_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_834 = true;
	/// <summary>
	/// The R_frontcannon_weak group, 836 to 847, and the L_frontcannon_weak group, 851 to 864,
	/// declare the same set of nodes. Each has one weak query, one CompareBool, one SetBool, one
	/// rapidgun_smoke effect and three SetActiveRapidGun nodes without a value field. A change to
	/// one side's set leaves the other side's unchanged unless it is repeated there.
	/// </summary>
	uScript_BossBase014GetWeakActivity logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_836 = new uScript_BossBase014GetWeakActivity( );
	string logic_uScript_BossBase014GetWeakActivity_name_836 = "R_frontcannon_weak";
	bool logic_uScript_BossBase014GetWeakActivity_Out_836 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_837 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_837 = true;
	bool logic_uScriptCon_CompareBool_False_837 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_840 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_840 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_844 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_844 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_845 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_845 = true;
	bool logic_uScriptAct_SetBool_SetTrue_845 = true;
	bool logic_uScriptAct_SetBool_SetFalse_845 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_846 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_846 = "rapidgun_smoke_right";
	bool logic_uScript_BossBaseCreateBossEffect_Out_846 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_847 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_847 = true;
	uScript_BossBase014GetWeakActivity logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_851 = new uScript_BossBase014GetWeakActivity( );
	string logic_uScript_BossBase014GetWeakActivity_name_851 = "L_frontcannon_weak";
	bool logic_uScript_BossBase014GetWeakActivity_Out_851 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_853 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_853 = "rapidgun_smoke_left";
	bool logic_uScript_BossBaseCreateBossEffect_Out_853 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_854 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_854 = true;
	bool logic_uScriptAct_SetBool_SetTrue_854 = true;
	bool logic_uScriptAct_SetBool_SetFalse_854 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_855 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_855 = true;
	bool logic_uScriptCon_CompareBool_False_855 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_858 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_858 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_862 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_862 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_864 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_864 = true;
	uScript_BossBaseSetTargetRange logic_uScript_BossBaseSetTargetRange_uScript_BossBaseSetTargetRange_865 = new uScript_BossBaseSetTargetRange( );
	/// <summary>
	/// One of four target-range nodes that name "body_pilot". All four and compare 491 share this
	/// spelling.
	/// </summary>
	string logic_uScript_BossBaseSetTargetRange_targetName_865 = "body_pilot";
	bool logic_uScript_BossBaseSetTargetRange_Out_865 = true;
	uScript_BossBaseSetTargetRange logic_uScript_BossBaseSetTargetRange_uScript_BossBaseSetTargetRange_868 = new uScript_BossBaseSetTargetRange( );
	string logic_uScript_BossBaseSetTargetRange_targetName_868 = "body_pilot";
	/// <summary>
	/// Node 868 sets both ground and air for "body_pilot". Nodes 865, 870 and 892 name the same
	/// target but carry neither field.
	/// </summary>
	bool logic_uScript_BossBaseSetTargetRange_ground_868 = true;
	bool logic_uScript_BossBaseSetTargetRange_air_868 = true;
	bool logic_uScript_BossBaseSetTargetRange_Out_868 = true;
	uScript_BossBaseSetTargetRange logic_uScript_BossBaseSetTargetRange_uScript_BossBaseSetTargetRange_870 = new uScript_BossBaseSetTargetRange( );
	string logic_uScript_BossBaseSetTargetRange_targetName_870 = "body_pilot";
	bool logic_uScript_BossBaseSetTargetRange_Out_870 = true;
	uScript_RiseInterruption logic_uScript_RiseInterruption_uScript_RiseInterruption_876 = new uScript_RiseInterruption( );
	/// <summary>
	/// A third node raising "stop". It must keep the spelling shared with nodes 725 and 762 and
	/// with the delays' stop lists.
	/// </summary>
	string logic_uScript_RiseInterruption_signalName_876 = "stop";
	bool logic_uScript_RiseInterruption_Out_876 = true;
	uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_877 = new uScript_BossBaseStateTransition( );
	/// <summary>
	/// The transition target "root.coop_restart" is the same path that state check 1114 tests. If
	/// either string drifts, the check tests a different state from the one this transition asks
	/// for.
	/// </summary>
	string logic_uScript_BossBaseStateTransition_name_877 = "root.coop_restart";
	bool logic_uScript_BossBaseStateTransition_hostOnly_877 = true;
	bool logic_uScript_BossBaseStateTransition_Out_877 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_880 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_880 = true;
	bool logic_uScriptCon_CompareBool_False_880 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_887 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_887 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_889 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_889 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_889 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_890 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_890 = true;
	bool logic_uScriptAct_SetBool_SetTrue_890 = true;
	bool logic_uScriptAct_SetBool_SetFalse_890 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_891 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_891 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_891 = true;
	uScript_BossBaseSetTargetRange logic_uScript_BossBaseSetTargetRange_uScript_BossBaseSetTargetRange_892 = new uScript_BossBaseSetTargetRange( );
	string logic_uScript_BossBaseSetTargetRange_targetName_892 = "body_pilot";
	bool logic_uScript_BossBaseSetTargetRange_Out_892 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_895 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_895 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_895 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_896 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_896 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_901 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_901 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_904 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_904 = true;
	bool logic_uScriptAct_SetBool_SetTrue_904 = true;
	bool logic_uScriptAct_SetBool_SetFalse_904 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_905 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_905 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_907 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_907 = true;
	bool logic_uScriptAct_SetBool_SetTrue_907 = true;
	bool logic_uScriptAct_SetBool_SetFalse_907 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_908 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_908 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_909 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_909 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_911 = new uScript_BossBase014SetActiveRapidGun( );
	/// <summary>
	/// true written without a cast is the same value as the (bool)true on the neighbouring
	/// SetActiveRapidGun nodes.
	/// </summary>
	bool logic_uScript_BossBase014SetActiveRapidGun_value_911 = true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_911 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_912 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_912 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_915 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_915 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_916 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_916 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_917 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_917 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_917 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_918 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_918 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_918 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_920 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_920 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_921 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_921 = true;
	bool logic_uScriptAct_SetBool_SetTrue_921 = true;
	bool logic_uScriptAct_SetBool_SetFalse_921 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_923 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_923 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_928 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_928 = true;
	/// <summary>
	/// Four SetBool nodes, 930, 932, 933 and 934, are declared in a row just before monster-ball
	/// check 936. Like every SetBool here, none names a target variable, so the fields do not show
	/// which bools they write.
	/// </summary>
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_930 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_930 = true;
	bool logic_uScriptAct_SetBool_SetTrue_930 = true;
	bool logic_uScriptAct_SetBool_SetFalse_930 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_932 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_932 = true;
	bool logic_uScriptAct_SetBool_SetTrue_932 = true;
	bool logic_uScriptAct_SetBool_SetFalse_932 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_933 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_933 = true;
	bool logic_uScriptAct_SetBool_SetTrue_933 = true;
	bool logic_uScriptAct_SetBool_SetFalse_933 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_934 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_934 = true;
	bool logic_uScriptAct_SetBool_SetTrue_934 = true;
	bool logic_uScriptAct_SetBool_SetFalse_934 = true;
	/// <summary>
	/// Node 936 is the only CanUseMonsterBall in the class, and node 469 is the only
	/// CreateMonsterBall. Nothing in this check's fields depends on the ball's speed of 30 or its
	/// spawn delay of 0.3.
	/// </summary>
	uScript_BossBase014CanUseMonsterBall logic_uScript_BossBase014CanUseMonsterBall_uScript_BossBase014CanUseMonsterBall_936 = new uScript_BossBase014CanUseMonsterBall( );
	/// <summary>
	/// OK and NG both start true, like every output here. Only a completed check makes them tell
	/// the two cases apart.
	/// </summary>
	bool logic_uScript_BossBase014CanUseMonsterBall_OK_936 = true;
	bool logic_uScript_BossBase014CanUseMonsterBall_NG_936 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_938 = new uScript_MecanimStateIs( );
	string logic_uScript_MecanimStateIs_name_938 = "root.bos1_014_02_atk02_3";
	/// <summary>
	/// The atk02 and atk03 attacks also have "_3" and "_4" states, checked by nodes 938, 941, 940
	/// and 943, beyond the "_1" and "_2" states that the transitions and the charge-end checks use.
	/// </summary>
	bool logic_uScript_MecanimStateIs_Yes_938 = true;
	bool logic_uScript_MecanimStateIs_No_938 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_940 = new uScript_MecanimStateIs( );
	string logic_uScript_MecanimStateIs_name_940 = "root.bos1_014_02_atk03_3";
	bool logic_uScript_MecanimStateIs_Yes_940 = true;
	bool logic_uScript_MecanimStateIs_No_940 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_941 = new uScript_MecanimStateIs( );
	string logic_uScript_MecanimStateIs_name_941 = "root.bos1_014_02_atk02_4";
	bool logic_uScript_MecanimStateIs_Yes_941 = true;
	bool logic_uScript_MecanimStateIs_No_941 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_943 = new uScript_MecanimStateIs( );
	string logic_uScript_MecanimStateIs_name_943 = "root.bos1_014_02_atk03_4";
	bool logic_uScript_MecanimStateIs_Yes_943 = true;
	bool logic_uScript_MecanimStateIs_No_943 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_948 = new uScript_MecanimStateIs( );
	string logic_uScript_MecanimStateIs_name_948 = "root.bos1_014_02_atk01_1";
	bool logic_uScript_MecanimStateIs_Yes_948 = true;
	bool logic_uScript_MecanimStateIs_No_948 = true;
	/// <summary>
	/// Delays 949, 962 and 973 each wait 0.76 and are declared next to the _1 checks for atk01,
	/// atk01L and atk01R (948, 963 and 969). Delays 953, 965 and 975 each wait 0.5 near them. The
	/// three variants repeat one timing, so retiming one variant alone makes it differ from the
	/// other two.
	/// </summary>
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_949 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_949 = (float)0.76;
	string[] logic_uScript_DelayFixed_StopSignal_949 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_949 = true;
	bool logic_uScript_DelayFixed_AfterDelay_949 = true;
	bool logic_uScript_DelayFixed_Stopped_949 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_950 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_950 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_951 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_951 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_953 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_953 = (float)0.5;
	string[] logic_uScript_DelayFixed_StopSignal_953 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_953 = true;
	bool logic_uScript_DelayFixed_AfterDelay_953 = true;
	bool logic_uScript_DelayFixed_Stopped_953 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_954 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_954 = "wall_l_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_954 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_958 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_958 = "wall_r_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_958 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_960 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_960 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_962 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_962 = (float)0.76;
	string[] logic_uScript_DelayFixed_StopSignal_962 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_962 = true;
	bool logic_uScript_DelayFixed_AfterDelay_962 = true;
	bool logic_uScript_DelayFixed_Stopped_962 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_963 = new uScript_MecanimStateIs( );
	string logic_uScript_MecanimStateIs_name_963 = "root.bos1_014_02_atk01L_1";
	bool logic_uScript_MecanimStateIs_Yes_963 = true;
	bool logic_uScript_MecanimStateIs_No_963 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_965 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_965 = (float)0.5;
	string[] logic_uScript_DelayFixed_StopSignal_965 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_965 = true;
	bool logic_uScript_DelayFixed_AfterDelay_965 = true;
	bool logic_uScript_DelayFixed_Stopped_965 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_967 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_967 = "wall_l_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_967 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_969 = new uScript_MecanimStateIs( );
	string logic_uScript_MecanimStateIs_name_969 = "root.bos1_014_02_atk01R_1";
	bool logic_uScript_MecanimStateIs_Yes_969 = true;
	bool logic_uScript_MecanimStateIs_No_969 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_971 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_971 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_973 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_973 = (float)0.76;
	string[] logic_uScript_DelayFixed_StopSignal_973 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_973 = true;
	bool logic_uScript_DelayFixed_AfterDelay_973 = true;
	bool logic_uScript_DelayFixed_Stopped_973 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_975 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_975 = (float)0.5;
	string[] logic_uScript_DelayFixed_StopSignal_975 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_975 = true;
	bool logic_uScript_DelayFixed_AfterDelay_975 = true;
	bool logic_uScript_DelayFixed_Stopped_975 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_976 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_976 = "wall_r_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_976 = true;
	/// <summary>
	/// Check 979 on atk02_1 is declared just before a run of wall_r_eff creators (986, 990 and 998)
	/// and the atk2_flame sender 1000. Check 1006 on atk03_1 is declared before the wall_l_eff
	/// creators 1015 and 1022 and the atk3_bomshot sender 1019. Declaration order is the only tie
	/// here, since no field names which check a later node follows.
	/// </summary>
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_979 = new uScript_MecanimStateIs( );
	string logic_uScript_MecanimStateIs_name_979 = "root.bos1_014_02_atk02_1";
	bool logic_uScript_MecanimStateIs_Yes_979 = true;
	bool logic_uScript_MecanimStateIs_No_979 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_980 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_980 = (float)1.5;
	string[] logic_uScript_DelayFixed_StopSignal_980 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_980 = true;
	bool logic_uScript_DelayFixed_AfterDelay_980 = true;
	bool logic_uScript_DelayFixed_Stopped_980 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_981 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_981 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_983 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_983 = (float)4.5;
	string[] logic_uScript_DelayFixed_StopSignal_983 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_983 = true;
	bool logic_uScript_DelayFixed_AfterDelay_983 = true;
	bool logic_uScript_DelayFixed_Stopped_983 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_986 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_986 = "wall_r_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_986 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_987 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_987 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_988 = new uScript_DelayFixed( );
	/// <summary>
	/// (float)11.5 is stored exactly, because 11.5 is 1011.1 in binary. The 10.3 on node 993 and
	/// the 4.2 on node 994 have no exact binary form and are stored rounded.
	/// </summary>
	float logic_uScript_DelayFixed_Duration_988 = (float)11.5;
	/// <summary>
	/// The list names both stop signals, like all of the long wall-effect waits around it.
	/// </summary>
	string[] logic_uScript_DelayFixed_StopSignal_988 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_988 = true;
	bool logic_uScript_DelayFixed_AfterDelay_988 = true;
	bool logic_uScript_DelayFixed_Stopped_988 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_990 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_990 = "wall_r_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_990 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_993 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_993 = (float)10.3;
	string[] logic_uScript_DelayFixed_StopSignal_993 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_993 = true;
	bool logic_uScript_DelayFixed_AfterDelay_993 = true;
	bool logic_uScript_DelayFixed_Stopped_993 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_994 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_994 = (float)4.2;
	string[] logic_uScript_DelayFixed_StopSignal_994 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_994 = true;
	bool logic_uScript_DelayFixed_AfterDelay_994 = true;
	bool logic_uScript_DelayFixed_Stopped_994 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_997 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_997 = (float)5.5;
	string[] logic_uScript_DelayFixed_StopSignal_997 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_997 = true;
	bool logic_uScript_DelayFixed_AfterDelay_997 = true;
	bool logic_uScript_DelayFixed_Stopped_997 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_998 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_998 = "wall_r_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_998 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1000 = new uScriptAct_SendSignal( );
	/// <summary>
	/// A second sender of "atk2_flame". It must match node 381 and the B field of compare 383.
	/// </summary>
	string logic_uScriptAct_SendSignal_signalName_1000 = "atk2_flame";
	bool logic_uScriptAct_SendSignal_Out_1000 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1001 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1001 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1002 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1002 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_1003 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_1003 = (float)4.66;
	string[] logic_uScript_DelayFixed_StopSignal_1003 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_1003 = true;
	bool logic_uScript_DelayFixed_AfterDelay_1003 = true;
	bool logic_uScript_DelayFixed_Stopped_1003 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1005 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_1005 = "wall_l_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_1005 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1006 = new uScript_MecanimStateIs( );
	string logic_uScript_MecanimStateIs_name_1006 = "root.bos1_014_02_atk03_1";
	bool logic_uScript_MecanimStateIs_Yes_1006 = true;
	bool logic_uScript_MecanimStateIs_No_1006 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_1010 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_1010 = (float)1.6;
	string[] logic_uScript_DelayFixed_StopSignal_1010 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_1010 = true;
	bool logic_uScript_DelayFixed_AfterDelay_1010 = true;
	bool logic_uScript_DelayFixed_Stopped_1010 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_1011 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_1011 = (float)6.3;
	string[] logic_uScript_DelayFixed_StopSignal_1011 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_1011 = true;
	bool logic_uScript_DelayFixed_AfterDelay_1011 = true;
	bool logic_uScript_DelayFixed_Stopped_1011 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_1014 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_1014 = (float)7.5;
	string[] logic_uScript_DelayFixed_StopSignal_1014 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_1014 = true;
	bool logic_uScript_DelayFixed_AfterDelay_1014 = true;
	bool logic_uScript_DelayFixed_Stopped_1014 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1015 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_1015 = "wall_l_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_1015 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1017 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1017 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_1018 = new uScript_DelayFixed( );
	/// <summary>
	/// 4.5 appears here and on node 983, one declared after check 1006 and the other after check
	/// 979. They are separate fields holding the same exact value, so retiming one leaves the other
	/// at 4.5.
	/// </summary>
	float logic_uScript_DelayFixed_Duration_1018 = (float)4.5;
	string[] logic_uScript_DelayFixed_StopSignal_1018 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_1018 = true;
	bool logic_uScript_DelayFixed_AfterDelay_1018 = true;
	bool logic_uScript_DelayFixed_Stopped_1018 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1019 = new uScriptAct_SendSignal( );
	/// <summary>
	/// A second sender of "atk3_bomshot". It must match node 336 and the B field of compare 337.
	/// </summary>
	string logic_uScriptAct_SendSignal_signalName_1019 = "atk3_bomshot";
	bool logic_uScriptAct_SendSignal_Out_1019 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1022 = new uScript_BossBaseCreateBossEffect( );
	string logic_uScript_BossBaseCreateBossEffect_name_1022 = "wall_l_eff";
	bool logic_uScript_BossBaseCreateBossEffect_Out_1022 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1023 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1023 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_1024 = new uScript_DelayFixed( );
	float logic_uScript_DelayFixed_Duration_1024 = (float)3.3;
	string[] logic_uScript_DelayFixed_StopSignal_1024 = new string[]{  "stop", "coop_stop"};
	bool logic_uScript_DelayFixed_Immediate_1024 = true;
	bool logic_uScript_DelayFixed_AfterDelay_1024 = true;
	bool logic_uScript_DelayFixed_Stopped_1024 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_1027 = new uScriptAct_Log( );
	/// <summary>
	/// The log text is carried in Postfix. Prefix is empty and Target has no entries, so the
	/// postfix is the only text supplied.
	/// </summary>
	object logic_uScriptAct_Log_Prefix_1027 = string.Empty;
	object[] logic_uScriptAct_Log_Target_1027 = new object[]{  };
	object logic_uScriptAct_Log_Postfix_1027 = "wall_r";
	bool logic_uScriptAct_Log_Out_1027 = true;
	/// <summary>
	/// Logs 1027 and 1028 print wall_r and wall_l, the effect names wall_r_eff and wall_l_eff
	/// without their _eff ending. They are separate literals, so renaming an effect does not change
	/// its log text.
	/// </summary>
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_1028 = new uScriptAct_Log( );
	object logic_uScriptAct_Log_Prefix_1028 = string.Empty;
	object[] logic_uScriptAct_Log_Target_1028 = new object[]{  };
	object logic_uScriptAct_Log_Postfix_1028 = "wall_l";
	bool logic_uScriptAct_Log_Out_1028 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_1029 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_1029 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_1029 = true;
	/// <summary>
	/// ball is the whole text of log 1030. The class has six Log nodes, 1027, 1028, 1030, 1064,
	/// 1116 and 2276, and each holds its text in its own Postfix literal. None of them changes when
	/// an effect, signal or node with a similar name is renamed.
	/// </summary>
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_1030 = new uScriptAct_Log( );
	object logic_uScriptAct_Log_Prefix_1030 = string.Empty;
	object[] logic_uScriptAct_Log_Target_1030 = new object[]{  };
	object logic_uScriptAct_Log_Postfix_1030 = "ball";
	bool logic_uScriptAct_Log_Out_1030 = true;
	uScript_BossBase014GetWeakActivity logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_1036 = new uScript_BossBase014GetWeakActivity( );
	string logic_uScript_BossBase014GetWeakActivity_name_1036 = "R_frontcannon_weak";
	bool logic_uScript_BossBase014GetWeakActivity_Out_1036 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1038 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_1038 = true;
	bool logic_uScriptCon_CompareBool_False_1038 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_1042 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_1042 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_1042 = true;
	uScript_BossBase014GetWeakActivity logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_1043 = new uScript_BossBase014GetWeakActivity( );
	string logic_uScript_BossBase014GetWeakActivity_name_1043 = "L_frontcannon_weak";
	bool logic_uScript_BossBase014GetWeakActivity_Out_1043 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1044 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_1044 = true;
	bool logic_uScriptAct_SetBool_SetTrue_1044 = true;
	bool logic_uScriptAct_SetBool_SetFalse_1044 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1045 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_1045 = true;
	bool logic_uScriptAct_SetBool_SetTrue_1045 = true;
	bool logic_uScriptAct_SetBool_SetFalse_1045 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_1049 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_1049 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_1049 = true;
	uScript_BossBase014GetWeakActivity logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_1050 = new uScript_BossBase014GetWeakActivity( );
	string logic_uScript_BossBase014GetWeakActivity_name_1050 = "L_righthand_cannon";
	bool logic_uScript_BossBase014GetWeakActivity_Out_1050 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1054 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_1054 = true;
	bool logic_uScriptCon_CompareBool_False_1054 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1055 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_1055 = true;
	bool logic_uScriptCon_CompareBool_False_1055 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_1056 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_1056 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_1056 = true;
	uScript_BossBase014GetWeakActivity logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_1057 = new uScript_BossBase014GetWeakActivity( );
	string logic_uScript_BossBase014GetWeakActivity_name_1057 = "R_lefthand_cannon";
	bool logic_uScript_BossBase014GetWeakActivity_Out_1057 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1059 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_1059 = true;
	bool logic_uScriptAct_SetBool_SetTrue_1059 = true;
	bool logic_uScriptAct_SetBool_SetFalse_1059 = true;
	/// <summary>
	/// rapidgun_right is a plain log literal. It is not the rapidgun_right_break signal of nodes
	/// 756 and 758, and it is not the rapidgun_smoke_right effect of nodes 749 and 846. A search
	/// for rapidgun_right finds this log, both break senders and compare 727, but not the smoke
	/// effects.
	/// </summary>
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_1064 = new uScriptAct_Log( );
	object logic_uScriptAct_Log_Prefix_1064 = string.Empty;
	object[] logic_uScriptAct_Log_Target_1064 = new object[]{  };
	object logic_uScriptAct_Log_Postfix_1064 = "rapidgun_right";
	bool logic_uScriptAct_Log_Out_1064 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1065 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_1065 = true;
	bool logic_uScriptCon_CompareBool_False_1065 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1066 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_1066 = true;
	bool logic_uScriptAct_SetBool_SetTrue_1066 = true;
	bool logic_uScriptAct_SetBool_SetFalse_1066 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1068 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_1068 = true;
	bool logic_uScriptCon_CompareBool_False_1068 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1069 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_1069 = true;
	bool logic_uScriptCon_CompareBool_False_1069 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1071 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_1071 = true;
	bool logic_uScriptAct_SetBool_SetTrue_1071 = true;
	bool logic_uScriptAct_SetBool_SetFalse_1071 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1072 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_1072 = true;
	bool logic_uScriptAct_SetBool_SetTrue_1072 = true;
	bool logic_uScriptAct_SetBool_SetFalse_1072 = true;
	uScript_BossBase014GetWeakActivity logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_1074 = new uScript_BossBase014GetWeakActivity( );
	string logic_uScript_BossBase014GetWeakActivity_name_1074 = "L_lefthand_cannon";
	bool logic_uScript_BossBase014GetWeakActivity_Out_1074 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_1075 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_1075 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_1075 = true;
	uScript_BossBase014SetActiveRapidGun logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_1078 = new uScript_BossBase014SetActiveRapidGun( );
	bool logic_uScript_BossBase014SetActiveRapidGun_value_1078 = (bool)true;
	bool logic_uScript_BossBase014SetActiveRapidGun_Out_1078 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1080 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_1080 = true;
	bool logic_uScriptAct_SetBool_SetTrue_1080 = true;
	bool logic_uScriptAct_SetBool_SetFalse_1080 = true;
	uScript_BossBase014GetWeakActivity logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_1082 = new uScript_BossBase014GetWeakActivity( );
	string logic_uScript_BossBase014GetWeakActivity_name_1082 = "R_fronthand_cannon";
	bool logic_uScript_BossBase014GetWeakActivity_Out_1082 = true;
	uScript_BossBase014GetWeakActivity logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_1084 = new uScript_BossBase014GetWeakActivity( );
	string logic_uScript_BossBase014GetWeakActivity_name_1084 = "L_fronthand_cannon";
	bool logic_uScript_BossBase014GetWeakActivity_Out_1084 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1088 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_1088 = true;
	bool logic_uScriptAct_SetBool_SetTrue_1088 = true;
	bool logic_uScriptAct_SetBool_SetFalse_1088 = true;
	uScript_BossBase014GetWeakActivity logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_1089 = new uScript_BossBase014GetWeakActivity( );
	string logic_uScript_BossBase014GetWeakActivity_name_1089 = "R_righthand_cannon";
	bool logic_uScript_BossBase014GetWeakActivity_Out_1089 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1091 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_1091 = true;
	bool logic_uScriptCon_CompareBool_False_1091 = true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1095 = new uScriptCon_CompareBool( );
	bool logic_uScriptCon_CompareBool_True_1095 = true;
	bool logic_uScriptCon_CompareBool_False_1095 = true;
	/// <summary>
	/// Eleven DestroyBossEffect nodes, 1099 to 1112, are declared in a row just before coop_restart
	/// check 1114. None names an effect, so which effects they remove cannot be read from these
	/// fields.
	/// </summary>
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1099 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1099 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1100 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1100 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1102 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1102 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1103 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1103 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1104 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1104 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1105 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1105 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1106 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1106 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1107 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1107 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1109 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1109 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1111 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1111 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1112 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1112 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1114 = new uScript_MecanimStateIs( );
	/// <summary>
	/// Must name the same state as transition 877. The log node 1116 beside it carries the text
	/// "restart end".
	/// </summary>
	string logic_uScript_MecanimStateIs_name_1114 = "root.coop_restart";
	bool logic_uScript_MecanimStateIs_Yes_1114 = true;
	bool logic_uScript_MecanimStateIs_No_1114 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_1116 = new uScriptAct_Log( );
	object logic_uScriptAct_Log_Prefix_1116 = string.Empty;
	object[] logic_uScriptAct_Log_Target_1116 = new object[]{  };
	/// <summary>
	/// Plain log text. Its Prefix is empty and its Target array has no entries, so this postfix is
	/// the only text supplied.
	/// </summary>
	object logic_uScriptAct_Log_Postfix_1116 = "restart end";
	bool logic_uScriptAct_Log_Out_1116 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_2276 = new uScriptAct_Log( );
	object logic_uScriptAct_Log_Prefix_2276 = string.Empty;
	object[] logic_uScriptAct_Log_Target_2276 = new object[]{  };
	/// <summary>
	/// "uScript_Delay" is a plain string. It refers to no delay node.
	/// </summary>
	object logic_uScriptAct_Log_Postfix_2276 = "uScript_Delay";
	bool logic_uScriptAct_Log_Out_2276 = true;

	/// <summary>
	/// Holds "stop", the same string the interruption nodes raise and every delay lists. All of
	/// these copies must change together or not at all.
	/// </summary>
	private string event_UnityEngine_GameObject_Signal_55 = "stop";
	/// <summary>
	/// This is the second of the two event fields. Like Signal_55 above, it is private and not
	/// readonly. These two are the only fields named with an event_ prefix rather than logic_ or
	/// local_, and the (string) cast on the literal does nothing.
	/// </summary>
	private string event_UnityEngine_GameObject_targetName_148 = (string)"";
}
