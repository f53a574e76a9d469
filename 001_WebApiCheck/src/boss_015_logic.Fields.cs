/*
 * Holds the working state of one boss behaviour graph as fields. The trailing number in a field
 * name groups a node instance with the input values it reads and the outlet flags it reports, so
 * "node 204" below means the fields ending in _204. Many inputs are plain string names: signal
 * names, animator state paths, trigger and int parameter names, effect names and sound names.
 * Those strings only work when they match their counterparts letter for letter. The local_ fields,
 * the public target point and the two event_ fields are shared slots that many nodes can read and
 * overwrite. Each node gets its own instance and its own arrays, and the outlet flags declared
 * here start true.
 */
using System;
using System.Collections.Generic;
using System.Collections;  //Required for IEnumerator functions
using UnityEngine;  //Required for all Unity base script functions

[FriendlyName("down")]
[NodePath("Graphs")]
public partial class boss_015_logic : uScriptLogic
{
    /// <summary>
    /// Holds a value whose source is set elsewhere in the graph; starts empty, so any comparison
    /// made before it is filled sees the empty string.
    /// </summary>
    private System.String local_1056_System_String = string.Empty;
    private System.String local_1066_System_String = string.Empty;
    /// <summary>
    /// Since string.Empty is the starting value, a comparison that reads one of these slots before
    /// anything is written into it sees an empty A, and it takes its Different outlet against any
    /// non-empty B.
    /// </summary>
    private System.String local_55_System_String = string.Empty;
    private System.String local_67_System_String = string.Empty;
    /// <summary>
    /// Loop counts and per-attack wait times start at 1 except the fourth attack wait, which starts
    /// at 5; they are working values that the graph can overwrite.
    /// </summary>
    private System.Single local_atk_chg_loop_System_Single = (System.Single)1f;
    /// <summary>
    /// These wait fields share their names with fields of boss_015_level_param.LogicEventArgs
    /// (atk1_act_wait to atk4_act_wait, atk_chg_loop, two_swords_loop). That node fills its event
    /// by field name from the boss level row, so a value that comes from it arrives as 0 for a name
    /// the row lacks, not as the starting values set here.
    /// </summary>
    private System.Single local_atk1_act_wait_System_Single = (System.Single)1f;
    private System.Single local_atk2_act_wait_System_Single = (System.Single)1f;
    private System.Single local_atk3_act_wait_System_Single = (System.Single)1f;
    /// <summary>
    /// Starts five times longer than the other three attack waits.
    /// </summary>
    private System.Single local_atk4_act_wait_System_Single = (System.Single)5f;
    /// <summary>
    /// Arena centre used as the walk-back target; must stay equal to the value in
    /// logic_uScriptAct_SetVector3_Value_39, which resets to these same coordinates.
    /// </summary>
    private UnityEngine.Vector3 local_center_UnityEngine_Vector3 = new UnityEngine.Vector3(2149f, 0f, -2511f);
    /// <summary>
    /// Camera start point; shares the x of the arena centre's neighbourhood but not the z, so
    /// changing one does not move the other.
    /// </summary>
    private UnityEngine.Vector3 local_first_camera_pos_UnityEngine_Vector3 = new UnityEngine.Vector3(2100f, 0f, -2100f);
    private System.Single local_move_speed_System_Single = (System.Single)3f;
    /// <summary>
    /// Radius of the near circle in world units; 600 is under the 700 limit of the side pie
    /// searches, so a unit can be near yet still inside a side sector.
    /// </summary>
    private System.Single local_near_circle_System_Single = (System.Single)600f;
    /// <summary>
    /// Rotation speed is a fraction below 1, while move speed is 3; the two use separate scales.
    /// </summary>
    private System.Single local_rotate_speed_System_Single = (System.Single)0.6f;
    /// <summary>
    /// Working slot for a signal name, separate from event_UnityEngine_GameObject_Signal_179, which
    /// holds the name as delivered; writing one does not change the other.
    /// </summary>
    private System.String local_signal_System_String = string.Empty;
    /// <summary>
    /// Loop count for the two-sword attack. It starts at 1 and is a float even though it counts
    /// loops, so a value such as 2.5 copied in from the level-param event is kept as written rather
    /// than rounded.
    /// </summary>
    private System.Single local_two_swords_loop_System_Single = (System.Single)1f;
    /// <summary>
    /// Public so the inspector and other nodes can read the chosen point; starts at the origin
    /// until a search writes a position.
    /// </summary>
    public UnityEngine.Vector3 target = new Vector3(0f, 0f, 0f);
    /// <summary>
    /// Looks up the BossBase this graph acts on. boss_015_level_param.In takes a BossBase argument,
    /// so the lookup has to have produced one before that node runs.
    /// </summary>
    uScript_GetBossBase logic_uScript_GetBossBase_uScript_GetBossBase_2 = new uScript_GetBossBase();
    bool logic_uScript_GetBossBase_Out_2 = true;
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_3 = new uScript_BossBaseStateTransition();
    /// <summary>
    /// State names passed to transitions must match the animator state path exactly, including the
    /// "root." prefix.
    /// </summary>
    System.String logic_uScript_BossBaseStateTransition_name_3 = "root.dead";
    /// <summary>
    /// Every transition, trigger and int set in this graph passes hostOnly true, so in co-op only
    /// the host drives the boss state and others follow.
    /// </summary>
    System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_3 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateTransition_Out_3 = true;
    uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_4 = new uScript_BossBaseStateSetInt();
    /// <summary>
    /// "atk_ID" is written by many separate set-int nodes; all must use the same parameter name or
    /// the animator reads a stale value.
    /// </summary>
    System.String logic_uScript_BossBaseStateSetInt_name_4 = "atk_ID";
    System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_4 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetInt_Out_4 = true;
    /// <summary>
    /// Camera focus node whose inputs follow; the zoom and the smooth/immediate pair are set once
    /// here and are not shared with any other camera node.
    /// </summary>
    uScript_SetCameraFocus logic_uScript_SetCameraFocus_uScript_SetCameraFocus_5 = new uScript_SetCameraFocus();
    /// <summary>
    /// Starts at the zero vector. For scale, local_first_camera_pos (2100, 0, -2100) lies about 414
    /// units from the arena centre (2149, 0, -2511): 49 apart on x and 411 on z, and the square
    /// root of 49² + 411² = 171322 is about 413.9.
    /// </summary>
    UnityEngine.Vector3 logic_uScript_SetCameraFocus_position_5 = default(UnityEngine.Vector3);
    /// <summary>
    /// Zoom 1200 with both smooth and immediate set; the camera moves at once but eases toward the
    /// focus.
    /// </summary>
    System.Single logic_uScript_SetCameraFocus_zoom_5 = (System.Single)1200f;
    System.Boolean logic_uScript_SetCameraFocus_smooth_5 = (System.Boolean)true;
    System.Boolean logic_uScript_SetCameraFocus_Immediate_5 = (System.Boolean)true;
    uScript_BossBaseGetPosture logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_6 = new uScript_BossBaseGetPosture();
    bool logic_uScript_BossBaseGetPosture_Out_6 = true;
    /// <summary>
    /// Four SetFloat nodes, 10 to 13, declare no value field, unlike node 53, which carries 5.
    /// There are four of them, the same number as the per-attack wait floats atk1 to atk4.
    /// </summary>
    uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_10 = new uScriptAct_SetFloat();
    bool logic_uScriptAct_SetFloat_Out_10 = true;
    uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_11 = new uScriptAct_SetFloat();
    bool logic_uScriptAct_SetFloat_Out_11 = true;
    uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_12 = new uScriptAct_SetFloat();
    bool logic_uScriptAct_SetFloat_Out_12 = true;
    uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_13 = new uScriptAct_SetFloat();
    bool logic_uScriptAct_SetFloat_Out_13 = true;
    /// <summary>
    /// Test for the "action_wait_set" signal. A starts as the empty string, so before a signal name
    /// is copied in, this node compares "" with "action_wait_set" and reports Different.
    /// </summary>
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_15 = new uScriptCon_CompareString();
    System.String logic_uScriptCon_CompareString_A_15 = string.Empty;
    /// <summary>
    /// Signal names compared here must match the names sent by the SendSignal nodes exactly, since
    /// signals are matched as plain strings.
    /// </summary>
    System.String logic_uScriptCon_CompareString_B_15 = "action_wait_set";
    /// <summary>
    /// Both outlet flags start true, so anything that reads Same or Different before this node has
    /// run sees both set at once; the same holds for the other CompareString nodes.
    /// </summary>
    System.Boolean logic_uScriptCon_CompareString_Same_15 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareString_Different_15 = (System.Boolean)true;
    /// <summary>
    /// Manual switch nodes 17 and 27 are separate instances, as are 607, 626, 717 and 718, so
    /// flipping one switch leaves the others where they were.
    /// </summary>
    uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_17 = new uScriptCon_ManualSwitch();
    uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_27 = new uScriptCon_ManualSwitch();
    /// <summary>
    /// Test for "atk_cnt_set", the name carried by SendSignal 166 and 352. Both senders and this
    /// test must hold identical text for the test to take its Same outlet.
    /// </summary>
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_28 = new uScriptCon_CompareString();
    System.String logic_uScriptCon_CompareString_A_28 = string.Empty;
    System.String logic_uScriptCon_CompareString_B_28 = "atk_cnt_set";
    System.Boolean logic_uScriptCon_CompareString_Same_28 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareString_Different_28 = (System.Boolean)true;
    /// <summary>
    /// Log node with an empty prefix, an empty postfix and an empty target array, so it has nothing
    /// to print beyond what is written into these fields before it runs. Nodes 35, 96 to 125 and
    /// 183 are declared the same way.
    /// </summary>
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_29 = new uScriptAct_Log();
    System.Object logic_uScriptAct_Log_Prefix_29 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_29 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_29 = string.Empty;
    bool logic_uScriptAct_Log_Out_29 = true;
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_34 = new uScriptCon_CompareString();
    System.String logic_uScriptCon_CompareString_A_34 = string.Empty;
    /// <summary>
    /// "sellect" is spelled this way in every sender and receiver; correcting it in one place alone
    /// breaks the match.
    /// </summary>
    System.String logic_uScriptCon_CompareString_B_34 = "atk_sellect_near";
    System.Boolean logic_uScriptCon_CompareString_Same_34 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareString_Different_34 = (System.Boolean)true;
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_35 = new uScriptAct_Log();
    System.Object logic_uScriptAct_Log_Prefix_35 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_35 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_35 = string.Empty;
    bool logic_uScriptAct_Log_Out_35 = true;
    uScriptAct_SetVector3 logic_uScriptAct_SetVector3_uScriptAct_SetVector3_39 = new uScriptAct_SetVector3();
    /// <summary>
    /// Same coordinates as local_center_UnityEngine_Vector3; this node restores the centre to that
    /// value.
    /// </summary>
    UnityEngine.Vector3 logic_uScriptAct_SetVector3_Value_39 = new Vector3(2149f, 0f, -2511f);
    bool logic_uScriptAct_SetVector3_Out_39 = true;
    uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40 = new uScriptAct_GUILayoutButton();
    /// <summary>
    /// Debug button label; the button only draws through GUILayout during OnGUI.
    /// </summary>
    System.String logic_uScriptAct_GUILayoutButton_Text_40 = "リセットボタン";
    /// <summary>
    /// Tooltip and style are both empty, so the button has no tooltip text and no named style of
    /// its own.
    /// </summary>
    System.String logic_uScriptAct_GUILayoutButton_Tooltip_40 = string.Empty;
    System.String logic_uScriptAct_GUILayoutButton_Style_40 = string.Empty;
    /// <summary>
    /// An empty options array passes no GUILayout constraints, so the button is sized from its
    /// label text.
    /// </summary>
    UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_40 = new UnityEngine.GUILayoutOption[]{};
    bool logic_uScriptAct_GUILayoutButton_Out_40 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_48 = new uScript_MecanimStateIs();
    /// <summary>
    /// Idle state check used before choosing an attack; the name must match the animator path.
    /// </summary>
    System.String logic_uScript_MecanimStateIs_name_48 = "root.idle";
    bool logic_uScript_MecanimStateIs_Yes_48 = true;
    bool logic_uScript_MecanimStateIs_No_48 = true;
    /// <summary>
    /// SetInt nodes 51 and 52 declare no value field, unlike the reset nodes such as 72, 93 and
    /// 103, which carry 1.
    /// </summary>
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_51 = new uScriptAct_SetInt();
    bool logic_uScriptAct_SetInt_Out_51 = true;
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_52 = new uScriptAct_SetInt();
    bool logic_uScriptAct_SetInt_Out_52 = true;
    uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_53 = new uScriptAct_SetFloat();
    /// <summary>
    /// Wait value of 5, matching the starting fourth attack wait.
    /// </summary>
    System.Single logic_uScriptAct_SetFloat_Value_53 = (System.Single)5f;
    bool logic_uScriptAct_SetFloat_Out_53 = true;
    /// <summary>
    /// Reads the weak point currently in effect on the boss. Nodes 1051 and 1064 are further
    /// instances of the same query, and each of the three is declared next to a comparison against
    /// "root_pilot" (56, 1045, 1058).
    /// </summary>
    uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_54 = new uScript_BossBaseGetCurrentWeak();
    bool logic_uScript_BossBaseGetCurrentWeak_Out_54 = true;
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_56 = new uScriptCon_CompareString();
    System.String logic_uScriptCon_CompareString_A_56 = string.Empty;
    /// <summary>
    /// "root_pilot" is one of the five weak-point names; the same name appears first in every
    /// target range array below.
    /// </summary>
    System.String logic_uScriptCon_CompareString_B_56 = "root_pilot";
    System.Boolean logic_uScriptCon_CompareString_Same_56 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareString_Different_56 = (System.Boolean)true;
    /// <summary>
    /// Moves the boss on to another weak point. targetName starts empty here and in the twin nodes
    /// 1055 and 1061. The five names the target range arrays below use are "root_pilot", "L_toe",
    /// "R_toe", "L_arm_2" and "R_arm_2".
    /// </summary>
    uScript_BossBaseMoveNextWeak logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_57 = new uScript_BossBaseMoveNextWeak();
    System.String logic_uScript_BossBaseMoveNextWeak_targetName_57 = string.Empty;
    bool logic_uScript_BossBaseMoveNextWeak_Out_57 = true;
    /// <summary>
    /// SetTrue and SetFalse both start true on this node, as on the other SetBool nodes (148, 151,
    /// 238, 245 to 249, 275 to 279 and later ones), so neither flag shows which way the node last
    /// went until it has run.
    /// </summary>
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_59 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_59 = true;
    System.Boolean logic_uScriptAct_SetBool_SetTrue_59 = (System.Boolean)true;
    System.Boolean logic_uScriptAct_SetBool_SetFalse_59 = (System.Boolean)true;
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_60 = new uScriptCon_CompareInt();
    /// <summary>
    /// A is fixed at 1 here, so this comparison tests the other operand against 1.
    /// </summary>
    System.Int32 logic_uScriptCon_CompareInt_A_60 = (System.Int32)1;
    /// <summary>
    /// With A fixed at 1, B = 1 sets EqualTo, GreaterThanOrEqualTo and LessThanOrEqualTo. B = 0
    /// sets GreaterThan, GreaterThanOrEqualTo and NotEqualTo. B = 2 sets LessThan,
    /// LessThanOrEqualTo and NotEqualTo.
    /// </summary>
    System.Boolean logic_uScriptCon_CompareInt_GreaterThan_60 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_60 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_EqualTo_60 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_60 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_60 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThan_60 = (System.Boolean)true;
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_65 = new uScriptCon_CompareString();
    System.String logic_uScriptCon_CompareString_A_65 = string.Empty;
    /// <summary>
    /// Toe weak points map to foot damage states: "L_toe" with root.dmg_footL and "R_toe" with
    /// root.dmg_footR.
    /// </summary>
    System.String logic_uScriptCon_CompareString_B_65 = "L_toe";
    System.Boolean logic_uScriptCon_CompareString_Same_65 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareString_Different_65 = (System.Boolean)true;
    /// <summary>
    /// Right-toe counterpart of the "L_toe" test above; both names also appear in the target range
    /// arrays, where they are the second and third entries.
    /// </summary>
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_66 = new uScriptCon_CompareString();
    System.String logic_uScriptCon_CompareString_A_66 = string.Empty;
    System.String logic_uScriptCon_CompareString_B_66 = "R_toe";
    System.Boolean logic_uScriptCon_CompareString_Same_66 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareString_Different_66 = (System.Boolean)true;
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_69 = new uScript_BossBaseStateTransition();
    /// <summary>
    /// Left toe hit leads to the left foot damage state; the left-right pairing must stay
    /// consistent with the weak-point names.
    /// </summary>
    System.String logic_uScript_BossBaseStateTransition_name_69 = "root.dmg_footL";
    System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_69 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateTransition_Out_69 = true;
    /// <summary>
    /// Right-foot damage transition, the "R_toe" half of the toe-to-foot pairing; MecanimStateIs
    /// 534 checks for this same path, so the two strings must stay identical.
    /// </summary>
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_71 = new uScript_BossBaseStateTransition();
    System.String logic_uScript_BossBaseStateTransition_name_71 = "root.dmg_footR";
    System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_71 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateTransition_Out_71 = true;
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_72 = new uScriptAct_SetInt();
    /// <summary>
    /// Reset value of 1 used to restart a counter.
    /// </summary>
    System.Int32 logic_uScriptAct_SetInt_Value_72 = (System.Int32)1;
    bool logic_uScriptAct_SetInt_Out_72 = true;
    /// <summary>
    /// Declares neither A nor B here, unlike node 60 (A = 1) and node 204 (B = 3). Nodes 81, 192,
    /// 197, 522 and 525 are declared the same way, and all six of their outlet flags start true.
    /// </summary>
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_74 = new uScriptCon_CompareInt();
    System.Boolean logic_uScriptCon_CompareInt_GreaterThan_74 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_74 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_EqualTo_74 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_74 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_74 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThan_74 = (System.Boolean)true;
    uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_75 = new uScriptAct_AddInt_v2();
    /// <summary>
    /// Counters step by exactly 1; the thresholds below, such as 3, are counted in these steps.
    /// </summary>
    System.Int32 logic_uScriptAct_AddInt_v2_B_75 = (System.Int32)1;
    bool logic_uScriptAct_AddInt_v2_Out_75 = true;
    /// <summary>
    /// Another writer of the "atk_ID" animator int. The writers are nodes 4, 80, 88, 171, 188, 195,
    /// 209, 223, 347, 553 and 586, eleven in all, and they all name this one parameter.
    /// </summary>
    uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_80 = new uScript_BossBaseStateSetInt();
    System.String logic_uScript_BossBaseStateSetInt_name_80 = "atk_ID";
    System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_80 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetInt_Out_80 = true;
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_81 = new uScriptCon_CompareInt();
    System.Boolean logic_uScriptCon_CompareInt_GreaterThan_81 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_81 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_EqualTo_81 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_81 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_81 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThan_81 = (System.Boolean)true;
    uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_82 = new uScriptAct_AddInt_v2();
    System.Int32 logic_uScriptAct_AddInt_v2_B_82 = (System.Int32)1;
    bool logic_uScriptAct_AddInt_v2_Out_82 = true;
    /// <summary>
    /// One of four senders of "atk_sellect_near" (84, 89, 225, 281); the receiving test is
    /// CompareString 34, so renaming the signal means changing all five strings together.
    /// </summary>
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_84 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_84 = "atk_sellect_near";
    bool logic_uScriptAct_SendSignal_Out_84 = true;
    uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_88 = new uScript_BossBaseStateSetInt();
    System.String logic_uScript_BossBaseStateSetInt_name_88 = "atk_ID";
    System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_88 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetInt_Out_88 = true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_89 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_89 = "atk_sellect_near";
    bool logic_uScriptAct_SendSignal_Out_89 = true;
    uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_92 = new uScriptAct_SubtractInt();
    /// <summary>
    /// Counters count down by 1 here; with a start of 1 the value reaches 0 after one step.
    /// </summary>
    System.Int32 logic_uScriptAct_SubtractInt_B_92 = (System.Int32)1;
    bool logic_uScriptAct_SubtractInt_Out_92 = true;
    /// <summary>
    /// Resets a counter to 1, the same value carried by SetInt nodes 72, 103, 111 and 564. After a
    /// reset, one SubtractInt of 1 reaches 0 and one AddInt of 1 reaches 2.
    /// </summary>
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_93 = new uScriptAct_SetInt();
    System.Int32 logic_uScriptAct_SetInt_Value_93 = (System.Int32)1;
    bool logic_uScriptAct_SetInt_Out_93 = true;
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_96 = new uScriptAct_Log();
    System.Object logic_uScriptAct_Log_Prefix_96 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_96 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_96 = string.Empty;
    bool logic_uScriptAct_Log_Out_96 = true;
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_97 = new uScriptAct_Log();
    System.Object logic_uScriptAct_Log_Prefix_97 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_97 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_97 = string.Empty;
    bool logic_uScriptAct_Log_Out_97 = true;
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_98 = new uScriptAct_Log();
    System.Object logic_uScriptAct_Log_Prefix_98 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_98 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_98 = string.Empty;
    bool logic_uScriptAct_Log_Out_98 = true;
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_99 = new uScriptAct_Log();
    System.Object logic_uScriptAct_Log_Prefix_99 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_99 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_99 = string.Empty;
    bool logic_uScriptAct_Log_Out_99 = true;
    /// <summary>
    /// Eight SubtractInt nodes (92, 101, 105, 108, 113, 117, 121, 123) subtract 1 each. Starting
    /// from a reset value of 1, one subtraction gives 0 and a second gives -1, since plain int
    /// subtraction goes below zero.
    /// </summary>
    uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_101 = new uScriptAct_SubtractInt();
    System.Int32 logic_uScriptAct_SubtractInt_B_101 = (System.Int32)1;
    bool logic_uScriptAct_SubtractInt_Out_101 = true;
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_102 = new uScriptAct_Log();
    System.Object logic_uScriptAct_Log_Prefix_102 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_102 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_102 = string.Empty;
    bool logic_uScriptAct_Log_Out_102 = true;
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_103 = new uScriptAct_SetInt();
    System.Int32 logic_uScriptAct_SetInt_Value_103 = (System.Int32)1;
    bool logic_uScriptAct_SetInt_Out_103 = true;
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_104 = new uScriptAct_Log();
    System.Object logic_uScriptAct_Log_Prefix_104 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_104 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_104 = string.Empty;
    bool logic_uScriptAct_Log_Out_104 = true;
    uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_105 = new uScriptAct_SubtractInt();
    System.Int32 logic_uScriptAct_SubtractInt_B_105 = (System.Int32)1;
    bool logic_uScriptAct_SubtractInt_Out_105 = true;
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_106 = new uScriptAct_Log();
    System.Object logic_uScriptAct_Log_Prefix_106 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_106 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_106 = string.Empty;
    bool logic_uScriptAct_Log_Out_106 = true;
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_107 = new uScriptAct_Log();
    System.Object logic_uScriptAct_Log_Prefix_107 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_107 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_107 = string.Empty;
    bool logic_uScriptAct_Log_Out_107 = true;
    uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_108 = new uScriptAct_SubtractInt();
    System.Int32 logic_uScriptAct_SubtractInt_B_108 = (System.Int32)1;
    bool logic_uScriptAct_SubtractInt_Out_108 = true;
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_109 = new uScriptAct_Log();
    System.Object logic_uScriptAct_Log_Prefix_109 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_109 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_109 = string.Empty;
    bool logic_uScriptAct_Log_Out_109 = true;
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_111 = new uScriptAct_SetInt();
    System.Int32 logic_uScriptAct_SetInt_Value_111 = (System.Int32)1;
    bool logic_uScriptAct_SetInt_Out_111 = true;
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_112 = new uScriptAct_Log();
    System.Object logic_uScriptAct_Log_Prefix_112 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_112 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_112 = string.Empty;
    bool logic_uScriptAct_Log_Out_112 = true;
    uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_113 = new uScriptAct_SubtractInt();
    System.Int32 logic_uScriptAct_SubtractInt_B_113 = (System.Int32)1;
    bool logic_uScriptAct_SubtractInt_Out_113 = true;
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_114 = new uScriptAct_Log();
    System.Object logic_uScriptAct_Log_Prefix_114 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_114 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_114 = string.Empty;
    bool logic_uScriptAct_Log_Out_114 = true;
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_115 = new uScriptAct_Log();
    System.Object logic_uScriptAct_Log_Prefix_115 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_115 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_115 = string.Empty;
    bool logic_uScriptAct_Log_Out_115 = true;
    uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_117 = new uScriptAct_SubtractInt();
    System.Int32 logic_uScriptAct_SubtractInt_B_117 = (System.Int32)1;
    bool logic_uScriptAct_SubtractInt_Out_117 = true;
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_118 = new uScriptAct_Log();
    System.Object logic_uScriptAct_Log_Prefix_118 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_118 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_118 = string.Empty;
    bool logic_uScriptAct_Log_Out_118 = true;
    /// <summary>
    /// Unlike its neighbours 93, 103 and 111, this SetInt declares no fixed value.
    /// </summary>
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_120 = new uScriptAct_SetInt();
    bool logic_uScriptAct_SetInt_Out_120 = true;
    uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_121 = new uScriptAct_SubtractInt();
    System.Int32 logic_uScriptAct_SubtractInt_B_121 = (System.Int32)1;
    bool logic_uScriptAct_SubtractInt_Out_121 = true;
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_122 = new uScriptAct_Log();
    System.Object logic_uScriptAct_Log_Prefix_122 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_122 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_122 = string.Empty;
    bool logic_uScriptAct_Log_Out_122 = true;
    uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_123 = new uScriptAct_SubtractInt();
    System.Int32 logic_uScriptAct_SubtractInt_B_123 = (System.Int32)1;
    bool logic_uScriptAct_SubtractInt_Out_123 = true;
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_124 = new uScriptAct_Log();
    System.Object logic_uScriptAct_Log_Prefix_124 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_124 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_124 = string.Empty;
    bool logic_uScriptAct_Log_Out_124 = true;
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_125 = new uScriptAct_Log();
    System.Object logic_uScriptAct_Log_Prefix_125 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_125 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_125 = string.Empty;
    bool logic_uScriptAct_Log_Out_125 = true;
    /// <summary>
    /// Test for "unit_search", the name carried by SendSignal 155 and 270.
    /// </summary>
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_138 = new uScriptCon_CompareString();
    System.String logic_uScriptCon_CompareString_A_138 = string.Empty;
    System.String logic_uScriptCon_CompareString_B_138 = "unit_search";
    System.Boolean logic_uScriptCon_CompareString_Same_138 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareString_Different_138 = (System.Boolean)true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_140 = new uScript_DelayFixed();
    /// <summary>
    /// Search poll delay of 0.1 s; stops early on either "stop" or "coop_stop", so both end the
    /// search loop.
    /// </summary>
    System.Single logic_uScript_DelayFixed_Duration_140 = (System.Single)0.1f;
    /// <summary>
    /// The stop list pairs "stop" with "coop_stop" throughout the graph, so a co-op stop interrupts
    /// every delay, move and rotation.
    /// </summary>
    System.String[] logic_uScript_DelayFixed_StopSignal_140 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_140 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_140 = true;
    bool logic_uScript_DelayFixed_Stopped_140 = true;
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_142 = new uScript_BossBaseStateSetTrigger();
    /// <summary>
    /// Trigger fired once a unit is found, letting the animator leave its search state.
    /// </summary>
    System.String logic_uScript_BossBaseStateSetTrigger_name_142 = "find_unit";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_142 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_142 = true;
    /// <summary>
    /// Test for "check_unit_exist", the name carried by SendSignal 152 and 267.
    /// </summary>
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_144 = new uScriptCon_CompareString();
    System.String logic_uScriptCon_CompareString_A_144 = string.Empty;
    System.String logic_uScriptCon_CompareString_B_144 = "check_unit_exist";
    System.Boolean logic_uScriptCon_CompareString_Same_144 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareString_Different_144 = (System.Boolean)true;
    /// <summary>
    /// Nearest-unit search. Its point field starts at the zero vector, and Found and NotFound both
    /// start true, so the flags say nothing about a search until this node has run; node 720 is a
    /// second, independent instance.
    /// </summary>
    uScript_BossBaseFindTargetNearest logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_147 = new uScript_BossBaseFindTargetNearest();
    UnityEngine.Vector3 logic_uScript_BossBaseFindTargetNearest_point_147 = default(UnityEngine.Vector3);
    bool logic_uScript_BossBaseFindTargetNearest_Found_147 = true;
    bool logic_uScript_BossBaseFindTargetNearest_NotFound_147 = true;
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_148 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_148 = true;
    System.Boolean logic_uScriptAct_SetBool_SetTrue_148 = (System.Boolean)true;
    System.Boolean logic_uScriptAct_SetBool_SetFalse_148 = (System.Boolean)true;
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_151 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_151 = true;
    System.Boolean logic_uScriptAct_SetBool_SetTrue_151 = (System.Boolean)true;
    System.Boolean logic_uScriptAct_SetBool_SetFalse_151 = (System.Boolean)true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_152 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_152 = "check_unit_exist";
    bool logic_uScriptAct_SendSignal_Out_152 = true;
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_153 = new uScriptCon_CompareBool();
    System.Boolean logic_uScriptCon_CompareBool_True_153 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareBool_False_153 = (System.Boolean)true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_155 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_155 = "unit_search";
    bool logic_uScriptAct_SendSignal_Out_155 = true;
    /// <summary>
    /// Checks for the "root.atk_select" state. The animator path spells "select" while the attack
    /// signal names spell "sellect", so the two spellings are not interchangeable.
    /// </summary>
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_163 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_163 = "root.atk_select";
    bool logic_uScript_MecanimStateIs_Yes_163 = true;
    bool logic_uScript_MecanimStateIs_No_163 = true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_166 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_166 = "atk_cnt_set";
    bool logic_uScriptAct_SendSignal_Out_166 = true;
    uScript_RiseInterruption logic_uScript_RiseInterruption_uScript_RiseInterruption_169 = new uScript_RiseInterruption();
    /// <summary>
    /// Raising the "stop" interruption ends every delay and move listening for that signal.
    /// </summary>
    System.String logic_uScript_RiseInterruption_signalName_169 = "stop";
    /// <summary>
    /// This node raises "stop" alone; "coop_stop", the second entry of each stop list in this
    /// class, is not raised by it.
    /// </summary>
    bool logic_uScript_RiseInterruption_Out_169 = true;
    uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_171 = new uScript_BossBaseStateSetInt();
    System.String logic_uScript_BossBaseStateSetInt_name_171 = "atk_ID";
    System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_171 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetInt_Out_171 = true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_175 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_175 = "atk_node_on";
    bool logic_uScriptAct_SendSignal_Out_175 = true;
    /// <summary>
    /// Test for "atk_sellect_middle", carried by SendSignal 189, 194, 203 and 282; like the near
    /// signal, it keeps the "sellect" spelling.
    /// </summary>
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_181 = new uScriptCon_CompareString();
    System.String logic_uScriptCon_CompareString_A_181 = string.Empty;
    System.String logic_uScriptCon_CompareString_B_181 = "atk_sellect_middle";
    System.Boolean logic_uScriptCon_CompareString_Same_181 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareString_Different_181 = (System.Boolean)true;
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_183 = new uScriptAct_Log();
    System.Object logic_uScriptAct_Log_Prefix_183 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_183 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_183 = string.Empty;
    bool logic_uScriptAct_Log_Out_183 = true;
    uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_188 = new uScript_BossBaseStateSetInt();
    System.String logic_uScript_BossBaseStateSetInt_name_188 = "atk_ID";
    System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_188 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetInt_Out_188 = true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_189 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_189 = "atk_sellect_middle";
    bool logic_uScriptAct_SendSignal_Out_189 = true;
    uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_190 = new uScriptAct_AddInt_v2();
    System.Int32 logic_uScriptAct_AddInt_v2_B_190 = (System.Int32)1;
    bool logic_uScriptAct_AddInt_v2_Out_190 = true;
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_192 = new uScriptCon_CompareInt();
    System.Boolean logic_uScriptCon_CompareInt_GreaterThan_192 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_192 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_EqualTo_192 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_192 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_192 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThan_192 = (System.Boolean)true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_194 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_194 = "atk_sellect_middle";
    bool logic_uScriptAct_SendSignal_Out_194 = true;
    uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_195 = new uScript_BossBaseStateSetInt();
    System.String logic_uScript_BossBaseStateSetInt_name_195 = "atk_ID";
    System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_195 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetInt_Out_195 = true;
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_197 = new uScriptCon_CompareInt();
    System.Boolean logic_uScriptCon_CompareInt_GreaterThan_197 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_197 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_EqualTo_197 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_197 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_197 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThan_197 = (System.Boolean)true;
    uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_198 = new uScriptAct_AddInt_v2();
    System.Int32 logic_uScriptAct_AddInt_v2_B_198 = (System.Int32)1;
    bool logic_uScriptAct_AddInt_v2_Out_198 = true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_203 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_203 = "atk_sellect_middle";
    bool logic_uScriptAct_SendSignal_Out_203 = true;
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_204 = new uScriptCon_CompareInt();
    /// <summary>
    /// Threshold of 3 for attack counters; with steps of 1 from a start of 1, the third increment
    /// reaches 4 and passes a greater-than test, or the second reaches 3 for greater-or-equal.
    /// </summary>
    System.Int32 logic_uScriptCon_CompareInt_B_204 = (System.Int32)3;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThan_204 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_204 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_EqualTo_204 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_204 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_204 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThan_204 = (System.Boolean)true;
    uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_206 = new uScriptAct_AddInt_v2();
    System.Int32 logic_uScriptAct_AddInt_v2_B_206 = (System.Int32)1;
    bool logic_uScriptAct_AddInt_v2_Out_206 = true;
    uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_209 = new uScript_BossBaseStateSetInt();
    System.String logic_uScript_BossBaseStateSetInt_name_209 = "atk_ID";
    System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_209 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetInt_Out_209 = true;
    /// <summary>
    /// Life query declared next to CompareFloat 214, which holds the 0.7 threshold; node 222
    /// repeats the query beside CompareFloat 221.
    /// </summary>
    uScript_BossBaseGetLife logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_211 = new uScript_BossBaseGetLife();
    bool logic_uScript_BossBaseGetLife_Out_211 = true;
    uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_214 = new uScriptCon_CompareFloat();
    /// <summary>
    /// Life is compared against 0.7, a fraction of full life, so the boss changes attack choice
    /// once it drops under or over 70 percent.
    /// </summary>
    System.Single logic_uScriptCon_CompareFloat_B_214 = (System.Single)0.7f;
    System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_214 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_214 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareFloat_EqualTo_214 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_214 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_214 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareFloat_LessThan_214 = (System.Boolean)true;
    uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_216 = new uScriptAct_AddInt_v2();
    System.Int32 logic_uScriptAct_AddInt_v2_B_216 = (System.Int32)1;
    bool logic_uScriptAct_AddInt_v2_Out_216 = true;
    uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_221 = new uScriptCon_CompareFloat();
    /// <summary>
    /// Same 0.7 life threshold as above; the two checks must move together or the phases disagree.
    /// </summary>
    System.Single logic_uScriptCon_CompareFloat_B_221 = (System.Single)0.7f;
    System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_221 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_221 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareFloat_EqualTo_221 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_221 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_221 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareFloat_LessThan_221 = (System.Boolean)true;
    uScript_BossBaseGetLife logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_222 = new uScript_BossBaseGetLife();
    bool logic_uScript_BossBaseGetLife_Out_222 = true;
    uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_223 = new uScript_BossBaseStateSetInt();
    System.String logic_uScript_BossBaseStateSetInt_name_223 = "atk_ID";
    System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_223 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetInt_Out_223 = true;
    /// <summary>
    /// Second attack-count threshold of 3, besides nodes 204 and 394. They are three separate
    /// fields, so changing one leaves the other two at 3.
    /// </summary>
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_224 = new uScriptCon_CompareInt();
    System.Int32 logic_uScriptCon_CompareInt_B_224 = (System.Int32)3;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThan_224 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_224 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_EqualTo_224 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_224 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_224 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThan_224 = (System.Boolean)true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_225 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_225 = "atk_sellect_near";
    bool logic_uScriptAct_SendSignal_Out_225 = true;
    /// <summary>
    /// The class has eleven AddInt_v2 nodes, all with B = 1: 75, 82, 190, 198, 206, 216, 227, 229,
    /// 231, 392 and 520.
    /// </summary>
    uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_227 = new uScriptAct_AddInt_v2();
    System.Int32 logic_uScriptAct_AddInt_v2_B_227 = (System.Int32)1;
    bool logic_uScriptAct_AddInt_v2_Out_227 = true;
    uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_229 = new uScriptAct_AddInt_v2();
    System.Int32 logic_uScriptAct_AddInt_v2_B_229 = (System.Int32)1;
    bool logic_uScriptAct_AddInt_v2_Out_229 = true;
    uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_231 = new uScriptAct_AddInt_v2();
    System.Int32 logic_uScriptAct_AddInt_v2_B_231 = (System.Int32)1;
    bool logic_uScriptAct_AddInt_v2_Out_231 = true;
    uScript_BossBaseFindTargetPie logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_236 = new uScript_BossBaseFindTargetPie();
    /// <summary>
    /// Left side sector: origin at -90 degrees, 50 degrees wide, up to 700 units, relative to the
    /// boss facing.
    /// </summary>
    System.Single logic_uScript_BossBaseFindTargetPie_origin_236 = (System.Single)(-90f);
    System.Single logic_uScript_BossBaseFindTargetPie_degree_236 = (System.Single)50f;
    /// <summary>
    /// Search limit of 700 units; a unit farther than this is reported as not found.
    /// </summary>
    System.Single logic_uScript_BossBaseFindTargetPie_limit_236 = (System.Single)700f;
    System.Boolean logic_uScript_BossBaseFindTargetPie_related_236 = (System.Boolean)true;
    /// <summary>
    /// The found position starts at the zero vector, so reading this field before a successful
    /// search gives the world origin, not a unit position; pie node 250 declares its point the same
    /// way.
    /// </summary>
    UnityEngine.Vector3 logic_uScript_BossBaseFindTargetPie_point_236 = default(UnityEngine.Vector3);
    bool logic_uScript_BossBaseFindTargetPie_Found_236 = true;
    bool logic_uScript_BossBaseFindTargetPie_NotFound_236 = true;
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_238 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_238 = true;
    System.Boolean logic_uScriptAct_SetBool_SetTrue_238 = (System.Boolean)true;
    System.Boolean logic_uScriptAct_SetBool_SetFalse_238 = (System.Boolean)true;
    /// <summary>
    /// Test for "check_side_unit", the name carried by SendSignal 309 and 322.
    /// </summary>
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_240 = new uScriptCon_CompareString();
    System.String logic_uScriptCon_CompareString_A_240 = string.Empty;
    System.String logic_uScriptCon_CompareString_B_240 = "check_side_unit";
    System.Boolean logic_uScriptCon_CompareString_Same_240 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareString_Different_240 = (System.Boolean)true;
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_245 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_245 = true;
    System.Boolean logic_uScriptAct_SetBool_SetTrue_245 = (System.Boolean)true;
    System.Boolean logic_uScriptAct_SetBool_SetFalse_245 = (System.Boolean)true;
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_246 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_246 = true;
    System.Boolean logic_uScriptAct_SetBool_SetTrue_246 = (System.Boolean)true;
    System.Boolean logic_uScriptAct_SetBool_SetFalse_246 = (System.Boolean)true;
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_248 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_248 = true;
    System.Boolean logic_uScriptAct_SetBool_SetTrue_248 = (System.Boolean)true;
    System.Boolean logic_uScriptAct_SetBool_SetFalse_248 = (System.Boolean)true;
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_249 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_249 = true;
    System.Boolean logic_uScriptAct_SetBool_SetTrue_249 = (System.Boolean)true;
    System.Boolean logic_uScriptAct_SetBool_SetFalse_249 = (System.Boolean)true;
    uScript_BossBaseFindTargetPie logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_250 = new uScript_BossBaseFindTargetPie();
    /// <summary>
    /// Right side sector mirrors the left one at +90 degrees with the same width and range, so both
    /// sides cover the same area.
    /// </summary>
    System.Single logic_uScript_BossBaseFindTargetPie_origin_250 = (System.Single)90f;
    System.Single logic_uScript_BossBaseFindTargetPie_degree_250 = (System.Single)50f;
    System.Single logic_uScript_BossBaseFindTargetPie_limit_250 = (System.Single)700f;
    System.Boolean logic_uScript_BossBaseFindTargetPie_related_250 = (System.Boolean)true;
    UnityEngine.Vector3 logic_uScript_BossBaseFindTargetPie_point_250 = default(UnityEngine.Vector3);
    bool logic_uScript_BossBaseFindTargetPie_Found_250 = true;
    bool logic_uScript_BossBaseFindTargetPie_NotFound_250 = true;
    /// <summary>
    /// Starts the walk; the matching closing trigger is "walk_end" at node 260, and both are
    /// separate parameters from the "root.center_walk" state that MecanimStateIs 255 checks.
    /// </summary>
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_253 = new uScript_BossBaseStateSetTrigger();
    System.String logic_uScript_BossBaseStateSetTrigger_name_253 = "walk_start";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_253 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_253 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_255 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_255 = "root.center_walk";
    bool logic_uScript_MecanimStateIs_Yes_255 = true;
    bool logic_uScript_MecanimStateIs_No_255 = true;
    /// <summary>
    /// to0 starts at the zero vector. That is far from the arena centre at (2149, 0, -2511): the
    /// square root of 2149² + 2511² = 10923322 is about 3305 units. A move run before to0 is
    /// written therefore heads for the world origin.
    /// </summary>
    uScript_BossBaseMoveTo logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_257 = new uScript_BossBaseMoveTo();
    UnityEngine.Vector3 logic_uScript_BossBaseMoveTo_to0_257 = default(UnityEngine.Vector3);
    /// <summary>
    /// Movement stops early on "stop" or "coop_stop", so a walk to the centre can end before
    /// arrival.
    /// </summary>
    System.String[] logic_uScript_BossBaseMoveTo_stopSignals_257 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_BossBaseMoveTo_Immediate_257 = (System.Boolean)true;
    bool logic_uScript_BossBaseMoveTo_Finished_257 = true;
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_260 = new uScript_BossBaseStateSetTrigger();
    /// <summary>
    /// Fired after the walk finishes so the animator leaves the centre walk state.
    /// </summary>
    System.String logic_uScript_BossBaseStateSetTrigger_name_260 = "walk_end";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_260 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_260 = true;
    /// <summary>
    /// Test for "check_range_unit", the name sent by SendSignal 771.
    /// </summary>
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_263 = new uScriptCon_CompareString();
    System.String logic_uScriptCon_CompareString_A_263 = string.Empty;
    System.String logic_uScriptCon_CompareString_B_263 = "check_range_unit";
    System.Boolean logic_uScriptCon_CompareString_Same_263 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareString_Different_263 = (System.Boolean)true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_267 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_267 = "check_unit_exist";
    bool logic_uScriptAct_SendSignal_Out_267 = true;
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_268 = new uScriptCon_CompareBool();
    System.Boolean logic_uScriptCon_CompareBool_True_268 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareBool_False_268 = (System.Boolean)true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_270 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_270 = "unit_search";
    bool logic_uScriptAct_SendSignal_Out_270 = true;
    /// <summary>
    /// Circle search with no radius field of its own. local_near_circle (600) is the circle size
    /// held in this class, and node 728 is a second, separate circle search.
    /// </summary>
    uScript_BossBaseFindTargetCircle logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_271 = new uScript_BossBaseFindTargetCircle();
    UnityEngine.Vector3 logic_uScript_BossBaseFindTargetCircle_point_271 = default(UnityEngine.Vector3);
    bool logic_uScript_BossBaseFindTargetCircle_Found_271 = true;
    bool logic_uScript_BossBaseFindTargetCircle_NotFound_271 = true;
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_275 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_275 = true;
    System.Boolean logic_uScriptAct_SetBool_SetTrue_275 = (System.Boolean)true;
    System.Boolean logic_uScriptAct_SetBool_SetFalse_275 = (System.Boolean)true;
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_277 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_277 = true;
    System.Boolean logic_uScriptAct_SetBool_SetTrue_277 = (System.Boolean)true;
    System.Boolean logic_uScriptAct_SetBool_SetFalse_277 = (System.Boolean)true;
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_279 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_279 = true;
    System.Boolean logic_uScriptAct_SetBool_SetTrue_279 = (System.Boolean)true;
    System.Boolean logic_uScriptAct_SetBool_SetFalse_279 = (System.Boolean)true;
    /// <summary>
    /// The near and middle selection signals are declared side by side. Each name has four senders
    /// in this class, and their receivers are CompareString 34 and CompareString 181.
    /// </summary>
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_281 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_281 = "atk_sellect_near";
    bool logic_uScriptAct_SendSignal_Out_281 = true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_282 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_282 = "atk_sellect_middle";
    bool logic_uScriptAct_SendSignal_Out_282 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_286 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_286 = "root.two_swords";
    bool logic_uScript_MecanimStateIs_Yes_286 = true;
    bool logic_uScript_MecanimStateIs_No_286 = true;
    /// <summary>
    /// "unit_beside" here and "unit_lg" at node 292 name the two two-sword variants. The matching
    /// state paths use "Beside" and "Longitudinal", and the matching effect names use "side" and
    /// "lg".
    /// </summary>
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_289 = new uScript_BossBaseStateSetTrigger();
    System.String logic_uScript_BossBaseStateSetTrigger_name_289 = "unit_beside";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_289 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_289 = true;
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_292 = new uScript_BossBaseStateSetTrigger();
    System.String logic_uScript_BossBaseStateSetTrigger_name_292 = "unit_lg";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_292 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_292 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_295 = new uScript_MecanimStateIs();
    /// <summary>
    /// This state name has a space after "atk_"; the lookup must keep that exact spelling to match
    /// the animator.
    /// </summary>
    System.String logic_uScript_MecanimStateIs_name_295 = "root.atk_ Longitudinal_2";
    bool logic_uScript_MecanimStateIs_Yes_295 = true;
    bool logic_uScript_MecanimStateIs_No_295 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_298 = new uScript_MecanimStateIs();
    /// <summary>
    /// Same space after "atk_" as the other Beside and Longitudinal states.
    /// </summary>
    System.String logic_uScript_MecanimStateIs_name_298 = "root.atk_ Beside_loop";
    bool logic_uScript_MecanimStateIs_Yes_298 = true;
    bool logic_uScript_MecanimStateIs_No_298 = true;
    /// <summary>
    /// Checks the general "root.atk_kick" state; MecanimStateIs 470 and 472 check the sided paths
    /// "root.atk_kick_R" and "root.atk_kick_L".
    /// </summary>
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_302 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_302 = "root.atk_kick";
    bool logic_uScript_MecanimStateIs_Yes_302 = true;
    bool logic_uScript_MecanimStateIs_No_302 = true;
    /// <summary>
    /// "unit_left" is set by nodes 305 and 325, and "unit_right" by nodes 315 and 321, so each side
    /// has two writers, and a rename must reach both.
    /// </summary>
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_305 = new uScript_BossBaseStateSetTrigger();
    System.String logic_uScript_BossBaseStateSetTrigger_name_305 = "unit_left";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_305 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_305 = true;
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_306 = new uScriptCon_CompareBool();
    System.Boolean logic_uScriptCon_CompareBool_True_306 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareBool_False_306 = (System.Boolean)true;
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_307 = new uScriptCon_CompareBool();
    System.Boolean logic_uScriptCon_CompareBool_True_307 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareBool_False_307 = (System.Boolean)true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_309 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_309 = "check_side_unit";
    bool logic_uScriptAct_SendSignal_Out_309 = true;
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_315 = new uScript_BossBaseStateSetTrigger();
    System.String logic_uScript_BossBaseStateSetTrigger_name_315 = "unit_right";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_315 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_315 = true;
    /// <summary>
    /// Checks "root.one_sword"; MecanimStateIs 404 and 406 check the second-stage paths
    /// "root.one_sword_L2" and "root.one_sword_R2".
    /// </summary>
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_317 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_317 = "root.one_sword";
    bool logic_uScript_MecanimStateIs_Yes_317 = true;
    bool logic_uScript_MecanimStateIs_No_317 = true;
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_321 = new uScript_BossBaseStateSetTrigger();
    System.String logic_uScript_BossBaseStateSetTrigger_name_321 = "unit_right";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_321 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_321 = true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_322 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_322 = "check_side_unit";
    bool logic_uScriptAct_SendSignal_Out_322 = true;
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_324 = new uScriptCon_CompareBool();
    System.Boolean logic_uScriptCon_CompareBool_True_324 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareBool_False_324 = (System.Boolean)true;
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_325 = new uScript_BossBaseStateSetTrigger();
    System.String logic_uScript_BossBaseStateSetTrigger_name_325 = "unit_left";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_325 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_325 = true;
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_329 = new uScriptCon_CompareBool();
    System.Boolean logic_uScriptCon_CompareBool_True_329 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareBool_False_329 = (System.Boolean)true;
    /// <summary>
    /// Checks the charge-loop state. The "loop_end" trigger is written by eight nodes (336, 432,
    /// 442, 447, 456, 467, 601, 985), and they all must keep that exact name.
    /// </summary>
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_334 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_334 = "root.atk_chg_loop";
    bool logic_uScript_MecanimStateIs_Yes_334 = true;
    bool logic_uScript_MecanimStateIs_No_334 = true;
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_336 = new uScript_BossBaseStateSetTrigger();
    System.String logic_uScript_BossBaseStateSetTrigger_name_336 = "loop_end";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_336 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_336 = true;
    /// <summary>
    /// Stop-aware delay that declares no Duration field, unlike 140 (0.1 s) or 776 (2 s); its stop
    /// list is its own array, separate from the others.
    /// </summary>
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_337 = new uScript_DelayFixed();
    System.String[] logic_uScript_DelayFixed_StopSignal_337 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_337 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_337 = true;
    bool logic_uScript_DelayFixed_Stopped_337 = true;
    /// <summary>
    /// The state path "root.atk_end" and the trigger "atk_end" (node 345) share a base name but are
    /// different animator items: one is a state, the other a trigger parameter.
    /// </summary>
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_342 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_342 = "root.atk_end";
    bool logic_uScript_MecanimStateIs_Yes_342 = true;
    bool logic_uScript_MecanimStateIs_No_342 = true;
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_345 = new uScript_BossBaseStateSetTrigger();
    System.String logic_uScript_BossBaseStateSetTrigger_name_345 = "atk_end";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_345 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_345 = true;
    /// <summary>
    /// The only sender of "action_wait_set" in this class; its receiver is CompareString 15.
    /// </summary>
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_346 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_346 = "action_wait_set";
    bool logic_uScriptAct_SendSignal_Out_346 = true;
    uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_347 = new uScript_BossBaseStateSetInt();
    System.String logic_uScript_BossBaseStateSetInt_name_347 = "atk_ID";
    System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_347 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetInt_Out_347 = true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_351 = new uScript_DelayFixed();
    System.String[] logic_uScript_DelayFixed_StopSignal_351 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_351 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_351 = true;
    bool logic_uScript_DelayFixed_Stopped_351 = true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_352 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_352 = "atk_cnt_set";
    bool logic_uScriptAct_SendSignal_Out_352 = true;
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_360 = new uScriptAct_SetInt();
    bool logic_uScriptAct_SetInt_Out_360 = true;
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_361 = new uScriptAct_SetInt();
    bool logic_uScriptAct_SetInt_Out_361 = true;
    /// <summary>
    /// Test button labelled 二刀攻撃（横）, "two-sword attack (side)"; the Beside start state at
    /// transition 364 is the matching side attack.
    /// </summary>
    uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_362 = new uScriptAct_GUILayoutButton();
    System.String logic_uScriptAct_GUILayoutButton_Text_362 = "二刀攻撃（横）";
    System.String logic_uScriptAct_GUILayoutButton_Tooltip_362 = string.Empty;
    System.String logic_uScriptAct_GUILayoutButton_Style_362 = string.Empty;
    UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_362 = new UnityEngine.GUILayoutOption[]{};
    bool logic_uScriptAct_GUILayoutButton_Out_362 = true;
    /// <summary>
    /// Labelled 二刀攻撃（縦）, "two-sword attack (vertical)"; transition 366 targets the first
    /// Longitudinal state.
    /// </summary>
    uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_363 = new uScriptAct_GUILayoutButton();
    System.String logic_uScriptAct_GUILayoutButton_Text_363 = "二刀攻撃（縦）";
    System.String logic_uScriptAct_GUILayoutButton_Tooltip_363 = string.Empty;
    System.String logic_uScriptAct_GUILayoutButton_Style_363 = string.Empty;
    UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_363 = new UnityEngine.GUILayoutOption[]{};
    bool logic_uScriptAct_GUILayoutButton_Out_363 = true;
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_364 = new uScript_BossBaseStateTransition();
    /// <summary>
    /// Transition target keeps the space after "atk_" to match the animator state.
    /// </summary>
    System.String logic_uScript_BossBaseStateTransition_name_364 = "root.atk_ Beside_start";
    System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_364 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateTransition_Out_364 = true;
    /// <summary>
    /// Keeps the same space after "atk_" as the Beside states. It names the first Longitudinal
    /// state, while MecanimStateIs 295 checks the second.
    /// </summary>
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_366 = new uScript_BossBaseStateTransition();
    System.String logic_uScript_BossBaseStateTransition_name_366 = "root.atk_ Longitudinal_1";
    System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_366 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateTransition_Out_366 = true;
    /// <summary>
    /// Labelled キック（右）, "kick (right)"; transition 370 names "root.atk_kick_R", and button 371,
    /// "kick (left)", sits beside transition 372 with "root.atk_kick_L".
    /// </summary>
    uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_368 = new uScriptAct_GUILayoutButton();
    System.String logic_uScriptAct_GUILayoutButton_Text_368 = "キック（右）";
    System.String logic_uScriptAct_GUILayoutButton_Tooltip_368 = string.Empty;
    System.String logic_uScriptAct_GUILayoutButton_Style_368 = string.Empty;
    UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_368 = new UnityEngine.GUILayoutOption[]{};
    bool logic_uScriptAct_GUILayoutButton_Out_368 = true;
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_370 = new uScript_BossBaseStateTransition();
    System.String logic_uScript_BossBaseStateTransition_name_370 = "root.atk_kick_R";
    System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_370 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateTransition_Out_370 = true;
    uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_371 = new uScriptAct_GUILayoutButton();
    System.String logic_uScriptAct_GUILayoutButton_Text_371 = "キック（左）";
    System.String logic_uScriptAct_GUILayoutButton_Tooltip_371 = string.Empty;
    System.String logic_uScriptAct_GUILayoutButton_Style_371 = string.Empty;
    UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_371 = new UnityEngine.GUILayoutOption[]{};
    bool logic_uScriptAct_GUILayoutButton_Out_371 = true;
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_372 = new uScript_BossBaseStateTransition();
    System.String logic_uScript_BossBaseStateTransition_name_372 = "root.atk_kick_L";
    System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_372 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateTransition_Out_372 = true;
    /// <summary>
    /// Labelled 一刀攻撃（右）, "one-sword attack (right)"; button 375 is the left version, and
    /// transitions 376 and 378 name "root.one_sword_R" and "root.one_sword_L".
    /// </summary>
    uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_374 = new uScriptAct_GUILayoutButton();
    System.String logic_uScriptAct_GUILayoutButton_Text_374 = "一刀攻撃（右）";
    System.String logic_uScriptAct_GUILayoutButton_Tooltip_374 = string.Empty;
    System.String logic_uScriptAct_GUILayoutButton_Style_374 = string.Empty;
    UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_374 = new UnityEngine.GUILayoutOption[]{};
    bool logic_uScriptAct_GUILayoutButton_Out_374 = true;
    uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_375 = new uScriptAct_GUILayoutButton();
    System.String logic_uScriptAct_GUILayoutButton_Text_375 = "一刀攻撃（左）";
    System.String logic_uScriptAct_GUILayoutButton_Tooltip_375 = string.Empty;
    System.String logic_uScriptAct_GUILayoutButton_Style_375 = string.Empty;
    UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_375 = new UnityEngine.GUILayoutOption[]{};
    bool logic_uScriptAct_GUILayoutButton_Out_375 = true;
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_376 = new uScript_BossBaseStateTransition();
    System.String logic_uScript_BossBaseStateTransition_name_376 = "root.one_sword_R";
    System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_376 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateTransition_Out_376 = true;
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_378 = new uScript_BossBaseStateTransition();
    System.String logic_uScript_BossBaseStateTransition_name_378 = "root.one_sword_L";
    System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_378 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateTransition_Out_378 = true;
    /// <summary>
    /// Labelled 必殺技１, "special move 1"; button 381 reads "special move 2".
    /// </summary>
    uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_380 = new uScriptAct_GUILayoutButton();
    System.String logic_uScriptAct_GUILayoutButton_Text_380 = "必殺技１";
    System.String logic_uScriptAct_GUILayoutButton_Tooltip_380 = string.Empty;
    System.String logic_uScriptAct_GUILayoutButton_Style_380 = string.Empty;
    UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_380 = new UnityEngine.GUILayoutOption[]{};
    bool logic_uScriptAct_GUILayoutButton_Out_380 = true;
    uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_381 = new uScriptAct_GUILayoutButton();
    System.String logic_uScriptAct_GUILayoutButton_Text_381 = "必殺技２";
    System.String logic_uScriptAct_GUILayoutButton_Tooltip_381 = string.Empty;
    System.String logic_uScriptAct_GUILayoutButton_Style_381 = string.Empty;
    UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_381 = new UnityEngine.GUILayoutOption[]{};
    bool logic_uScriptAct_GUILayoutButton_Out_381 = true;
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_382 = new uScript_BossBaseStateTransition();
    /// <summary>
    /// Both special-move buttons transition to the same state, root.atk_chg.
    /// </summary>
    System.String logic_uScript_BossBaseStateTransition_name_382 = "root.atk_chg";
    System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_382 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateTransition_Out_382 = true;
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_384 = new uScript_BossBaseStateTransition();
    System.String logic_uScript_BossBaseStateTransition_name_384 = "root.atk_chg";
    System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_384 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateTransition_Out_384 = true;
    /// <summary>
    /// Start of the charge-shot sequence. MecanimStateIs 765 and 767 check the loop and end states,
    /// and "chg_end" (nodes 769 and 774) is the trigger name that follows them.
    /// </summary>
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_388 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_388 = "root.atk_chg_shoot_start";
    bool logic_uScript_MecanimStateIs_Yes_388 = true;
    bool logic_uScript_MecanimStateIs_No_388 = true;
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_390 = new uScriptCon_CompareBool();
    System.Boolean logic_uScriptCon_CompareBool_True_390 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareBool_False_390 = (System.Boolean)true;
    uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_392 = new uScriptAct_AddInt_v2();
    System.Int32 logic_uScriptAct_AddInt_v2_B_392 = (System.Int32)1;
    bool logic_uScriptAct_AddInt_v2_Out_392 = true;
    /// <summary>
    /// Third threshold of 3, besides nodes 204 and 224. With AddInt 392 stepping by 1 from a reset
    /// of 1, the count goes 1 → 2 → 3 → 4, so GreaterThan first holds on the third add.
    /// </summary>
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_394 = new uScriptCon_CompareInt();
    System.Int32 logic_uScriptCon_CompareInt_B_394 = (System.Int32)3;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThan_394 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_394 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_EqualTo_394 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_394 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_394 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThan_394 = (System.Boolean)true;
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_395 = new uScriptAct_SetInt();
    bool logic_uScriptAct_SetInt_Out_395 = true;
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_401 = new uScriptCon_CompareBool();
    System.Boolean logic_uScriptCon_CompareBool_True_401 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareBool_False_401 = (System.Boolean)true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_404 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_404 = "root.one_sword_L2";
    bool logic_uScript_MecanimStateIs_Yes_404 = true;
    bool logic_uScript_MecanimStateIs_No_404 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_406 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_406 = "root.one_sword_R2";
    bool logic_uScript_MecanimStateIs_Yes_406 = true;
    bool logic_uScript_MecanimStateIs_No_406 = true;
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_409 = new uScriptCon_CompareBool();
    System.Boolean logic_uScriptCon_CompareBool_True_409 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareBool_False_409 = (System.Boolean)true;
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_412 = new uScriptCon_CompareBool();
    System.Boolean logic_uScriptCon_CompareBool_True_412 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareBool_False_412 = (System.Boolean)true;
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_414 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_414 = true;
    System.Boolean logic_uScriptAct_SetBool_SetTrue_414 = (System.Boolean)true;
    System.Boolean logic_uScriptAct_SetBool_SetFalse_414 = (System.Boolean)true;
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_417 = new uScriptAct_SetInt();
    bool logic_uScriptAct_SetInt_Out_417 = true;
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_420 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_420 = true;
    System.Boolean logic_uScriptAct_SetBool_SetTrue_420 = (System.Boolean)true;
    System.Boolean logic_uScriptAct_SetBool_SetFalse_420 = (System.Boolean)true;
    /// <summary>
    /// Sends the boss back to "root.idle", the state MecanimStateIs 48 tests for, so the two
    /// strings must stay identical.
    /// </summary>
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_422 = new uScript_BossBaseStateTransition();
    System.String logic_uScript_BossBaseStateTransition_name_422 = "root.idle";
    System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_422 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateTransition_Out_422 = true;
    /// <summary>
    /// Level-parameter reader. Its Out event carries atk1 to atk4 waits, atk_chg_loop,
    /// two_swords_loop, down_time and swords_wait in one go. The first six of those share names
    /// with local float fields here, and a name missing from the boss row arrives as 0.
    /// </summary>
    boss_015_level_param logic_boss_015_level_param_boss_015_level_param_426 = new boss_015_level_param();
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_430 = new uScriptCon_CompareBool();
    System.Boolean logic_uScriptCon_CompareBool_True_430 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareBool_False_430 = (System.Boolean)true;
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_432 = new uScript_BossBaseStateSetTrigger();
    System.String logic_uScript_BossBaseStateSetTrigger_name_432 = "loop_end";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_432 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_432 = true;
    uScriptAct_SetRandomInt logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_434 = new uScriptAct_SetRandomInt();
    /// <summary>
    /// Random value drawn up to 100 and compared against 50 below, giving a roughly even split
    /// between two effect variants.
    /// </summary>
    System.Int32 logic_uScriptAct_SetRandomInt_Max_434 = (System.Int32)100;
    bool logic_uScriptAct_SetRandomInt_Out_434 = true;
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_436 = new uScriptCon_CompareInt();
    /// <summary>
    /// Split point of 50 for the random value drawn above.
    /// </summary>
    System.Int32 logic_uScriptCon_CompareInt_B_436 = (System.Int32)50;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThan_436 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_436 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_EqualTo_436 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_436 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_436 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThan_436 = (System.Boolean)true;
    /// <summary>
    /// Plain and "blizzard" versions of the lg two-sword effect (437, 440); the side attack has the
    /// same pair at 468 and 469, and each pair sits next to a random draw split at 50.
    /// </summary>
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_437 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_437 = "m_two_sword_lg";
    bool logic_uScript_BossBaseCreateBossEffect_Out_437 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_440 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_440 = "m_two_sword_blizzard_lg";
    bool logic_uScript_BossBaseCreateBossEffect_Out_440 = true;
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_442 = new uScript_BossBaseStateSetTrigger();
    System.String logic_uScript_BossBaseStateSetTrigger_name_442 = "loop_end";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_442 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_442 = true;
    uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_445 = new uScriptAct_Delay();
    /// <summary>
    /// Five second hold before the loop is ended.
    /// </summary>
    System.Single logic_uScriptAct_Delay_Duration_445 = (System.Single)5f;
    /// <summary>
    /// A plain uScriptAct_Delay declares no stop-signal list, so, unlike the DelayFixed nodes,
    /// nothing here lists "stop" or "coop_stop" for it; node 463 is its 5 s twin.
    /// </summary>
    System.Boolean logic_uScriptAct_Delay_Immediate_445 = (System.Boolean)true;
    bool logic_uScriptAct_Delay_AfterDelay_445 = true;
    bool logic_uScriptAct_Delay_Stopped_445 = true;
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_447 = new uScript_BossBaseStateSetTrigger();
    System.String logic_uScript_BossBaseStateSetTrigger_name_447 = "loop_end";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_447 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_447 = true;
    /// <summary>
    /// Effect-removal node with no name field. Nodes 448, 450, 466, 505, 507, 510, 511, 541, 549,
    /// 576, 584, 946, 947 and 963 are all parameterless here, so no field in this class chooses
    /// which effect they remove.
    /// </summary>
    uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_448 = new uScript_BossBaseDestroyBossEffect();
    bool logic_uScript_BossBaseDestroyBossEffect_Out_448 = true;
    uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_450 = new uScript_BossBaseDestroyBossEffect();
    bool logic_uScript_BossBaseDestroyBossEffect_Out_450 = true;
    uScriptAct_SetRandomInt logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_453 = new uScriptAct_SetRandomInt();
    System.Int32 logic_uScriptAct_SetRandomInt_Max_453 = (System.Int32)100;
    bool logic_uScriptAct_SetRandomInt_Out_453 = true;
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_456 = new uScript_BossBaseStateSetTrigger();
    System.String logic_uScript_BossBaseStateSetTrigger_name_456 = "loop_end";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_456 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_456 = true;
    /// <summary>
    /// Same split point of 50 as node 436, declared beside the random draw at 453; the draws at 943
    /// and 954 are declared in the same pattern with comparisons 944 and 952.
    /// </summary>
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_460 = new uScriptCon_CompareInt();
    System.Int32 logic_uScriptCon_CompareInt_B_460 = (System.Int32)50;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThan_460 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_460 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_EqualTo_460 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_460 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_460 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThan_460 = (System.Boolean)true;
    uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_463 = new uScriptAct_Delay();
    System.Single logic_uScriptAct_Delay_Duration_463 = (System.Single)5f;
    System.Boolean logic_uScriptAct_Delay_Immediate_463 = (System.Boolean)true;
    bool logic_uScriptAct_Delay_AfterDelay_463 = true;
    bool logic_uScriptAct_Delay_Stopped_463 = true;
    uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_466 = new uScript_BossBaseDestroyBossEffect();
    bool logic_uScript_BossBaseDestroyBossEffect_Out_466 = true;
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_467 = new uScript_BossBaseStateSetTrigger();
    System.String logic_uScript_BossBaseStateSetTrigger_name_467 = "loop_end";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_467 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_467 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_468 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_468 = "m_two_sword_blizzard_side";
    bool logic_uScript_BossBaseCreateBossEffect_Out_468 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_469 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_469 = "m_two_sword_side";
    bool logic_uScript_BossBaseCreateBossEffect_Out_469 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_470 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_470 = "root.atk_kick_R";
    bool logic_uScript_MecanimStateIs_Yes_470 = true;
    bool logic_uScript_MecanimStateIs_No_470 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_472 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_472 = "root.atk_kick_L";
    bool logic_uScript_MecanimStateIs_Yes_472 = true;
    bool logic_uScript_MecanimStateIs_No_472 = true;
    uScript_DelayFixedFrame logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_474 = new uScript_DelayFixedFrame();
    /// <summary>
    /// 65 frames at 30 fps is about 2.17 seconds; the delay is counted in fixed frames, not real
    /// frames.
    /// </summary>
    System.Int32 logic_uScript_DelayFixedFrame_Duration_474 = (System.Int32)65;
    System.Int32 logic_uScript_DelayFixedFrame_Fps_474 = (System.Int32)30;
    System.String[] logic_uScript_DelayFixedFrame_StopSignal_474 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixedFrame_Immediate_474 = (System.Boolean)true;
    bool logic_uScript_DelayFixedFrame_AfterDelay_474 = true;
    bool logic_uScript_DelayFixedFrame_Stopped_474 = true;
    /// <summary>
    /// Twin of node 474 with the same 65 frames at 30 fps. Editing one timing leaves the other at
    /// 65, so the left and right sides can drift apart.
    /// </summary>
    uScript_DelayFixedFrame logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_475 = new uScript_DelayFixedFrame();
    System.Int32 logic_uScript_DelayFixedFrame_Duration_475 = (System.Int32)65;
    System.Int32 logic_uScript_DelayFixedFrame_Fps_475 = (System.Int32)30;
    System.String[] logic_uScript_DelayFixedFrame_StopSignal_475 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixedFrame_Immediate_475 = (System.Boolean)true;
    bool logic_uScript_DelayFixedFrame_AfterDelay_475 = true;
    bool logic_uScript_DelayFixedFrame_Stopped_475 = true;
    /// <summary>
    /// Kick effects for the right (476) and left (477) feet, declared beside the kick state checks
    /// 470 and 472 and the 65-frame delays.
    /// </summary>
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_476 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_476 = "p_kick_R";
    bool logic_uScript_BossBaseCreateBossEffect_Out_476 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_477 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_477 = "p_kick_L";
    bool logic_uScript_BossBaseCreateBossEffect_Out_477 = true;
    /// <summary>
    /// Effect name spelled "nomal", as is "m_nomal_sword_R" at node 497; the lookup needs that
    /// exact text.
    /// </summary>
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_480 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_480 = "m_nomal_sword_L";
    bool logic_uScript_BossBaseCreateBossEffect_Out_480 = true;
    /// <summary>
    /// Generic effect node declared beside track node 486. The same "eff_bo01_15_13" name is
    /// created again by node 492, which has its own track node 496.
    /// </summary>
    uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_483 = new uScript_BossBaseCreateEffect();
    System.String logic_uScript_BossBaseCreateEffect_name_483 = "eff_bo01_15_13";
    UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_483 = new Vector3(0f, 0f, 0f);
    bool logic_uScript_BossBaseCreateEffect_Out_483 = true;
    uScript_SetTrackEffectToModel logic_uScript_SetTrackEffectToModel_uScript_SetTrackEffectToModel_486 = new uScript_SetTrackEffectToModel();
    /// <summary>
    /// The effect follows the model node at this path; renaming the node in the model breaks the
    /// tracking.
    /// </summary>
    System.String logic_uScript_SetTrackEffectToModel_modelNodePath_486 = "scale/attachnode";
    bool logic_uScript_SetTrackEffectToModel_Out_486 = true;
    uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_492 = new uScript_BossBaseCreateEffect();
    System.String logic_uScript_BossBaseCreateEffect_name_492 = "eff_bo01_15_13";
    UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_492 = new Vector3(0f, 0f, 0f);
    bool logic_uScript_BossBaseCreateEffect_Out_492 = true;
    uScript_SetTrackEffectToModel logic_uScript_SetTrackEffectToModel_uScript_SetTrackEffectToModel_496 = new uScript_SetTrackEffectToModel();
    System.String logic_uScript_SetTrackEffectToModel_modelNodePath_496 = "scale/attachnode";
    bool logic_uScript_SetTrackEffectToModel_Out_496 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_497 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_497 = "m_nomal_sword_R";
    bool logic_uScript_BossBaseCreateBossEffect_Out_497 = true;
    /// <summary>
    /// Charge effect; its release counterpart is "p_chg_ release" at node 502.
    /// </summary>
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_499 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_499 = "p_chg";
    bool logic_uScript_BossBaseCreateBossEffect_Out_499 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_502 = new uScript_BossBaseCreateBossEffect();
    /// <summary>
    /// Effect name contains a space after "chg_"; the effect lookup needs that exact text.
    /// </summary>
    System.String logic_uScript_BossBaseCreateBossEffect_name_502 = "p_chg_ release";
    bool logic_uScript_BossBaseCreateBossEffect_Out_502 = true;
    uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_505 = new uScript_BossBaseDestroyBossEffect();
    bool logic_uScript_BossBaseDestroyBossEffect_Out_505 = true;
    uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_507 = new uScript_BossBaseDestroyBossEffect();
    bool logic_uScript_BossBaseDestroyBossEffect_Out_507 = true;
    uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_510 = new uScript_BossBaseDestroyBossEffect();
    bool logic_uScript_BossBaseDestroyBossEffect_Out_510 = true;
    uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_511 = new uScript_BossBaseDestroyBossEffect();
    bool logic_uScript_BossBaseDestroyBossEffect_Out_511 = true;
    /// <summary>
    /// Hit-effect checks 517, 519, 526 and 527 declare no effect name field, so what each one tests
    /// is not fixed by a field here.
    /// </summary>
    uScript_HitEffectIs logic_uScript_HitEffectIs_uScript_HitEffectIs_517 = new uScript_HitEffectIs();
    bool logic_uScript_HitEffectIs_Yes_517 = true;
    bool logic_uScript_HitEffectIs_No_517 = true;
    uScript_HitEffectIs logic_uScript_HitEffectIs_uScript_HitEffectIs_519 = new uScript_HitEffectIs();
    bool logic_uScript_HitEffectIs_Yes_519 = true;
    bool logic_uScript_HitEffectIs_No_519 = true;
    /// <summary>
    /// AddInt 520 steps by 1 and is declared beside CompareInt 522 and 525, neither of which
    /// declares an operand.
    /// </summary>
    uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_520 = new uScriptAct_AddInt_v2();
    System.Int32 logic_uScriptAct_AddInt_v2_B_520 = (System.Int32)1;
    bool logic_uScriptAct_AddInt_v2_Out_520 = true;
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_522 = new uScriptCon_CompareInt();
    System.Boolean logic_uScriptCon_CompareInt_GreaterThan_522 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_522 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_EqualTo_522 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_522 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_522 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThan_522 = (System.Boolean)true;
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_525 = new uScriptCon_CompareInt();
    System.Boolean logic_uScriptCon_CompareInt_GreaterThan_525 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_525 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_EqualTo_525 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_525 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_525 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThan_525 = (System.Boolean)true;
    uScript_HitEffectIs logic_uScript_HitEffectIs_uScript_HitEffectIs_526 = new uScript_HitEffectIs();
    bool logic_uScript_HitEffectIs_Yes_526 = true;
    bool logic_uScript_HitEffectIs_No_526 = true;
    uScript_HitEffectIs logic_uScript_HitEffectIs_uScript_HitEffectIs_527 = new uScript_HitEffectIs();
    bool logic_uScript_HitEffectIs_Yes_527 = true;
    bool logic_uScript_HitEffectIs_No_527 = true;
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_529 = new uScriptAct_SetInt();
    bool logic_uScriptAct_SetInt_Out_529 = true;
    /// <summary>
    /// Damage-state checks for both feet and both arms; the paths match transitions 69, 71, 620 and
    /// 622 letter for letter.
    /// </summary>
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_532 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_532 = "root.dmg_footL";
    bool logic_uScript_MecanimStateIs_Yes_532 = true;
    bool logic_uScript_MecanimStateIs_No_532 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_534 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_534 = "root.dmg_footR";
    bool logic_uScript_MecanimStateIs_Yes_534 = true;
    bool logic_uScript_MecanimStateIs_No_534 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_536 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_536 = "root.dmg_armL";
    bool logic_uScript_MecanimStateIs_Yes_536 = true;
    bool logic_uScript_MecanimStateIs_No_536 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_538 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_538 = "root.dmg_armR";
    bool logic_uScript_MecanimStateIs_Yes_538 = true;
    bool logic_uScript_MecanimStateIs_No_538 = true;
    uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_541 = new uScript_BossBaseDestroyBossEffect();
    bool logic_uScript_BossBaseDestroyBossEffect_Out_541 = true;
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_542 = new uScriptAct_SetInt();
    bool logic_uScriptAct_SetInt_Out_542 = true;
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_548 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_548 = true;
    System.Boolean logic_uScriptAct_SetBool_SetTrue_548 = (System.Boolean)true;
    System.Boolean logic_uScriptAct_SetBool_SetFalse_548 = (System.Boolean)true;
    uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_549 = new uScript_BossBaseDestroyBossEffect();
    bool logic_uScript_BossBaseDestroyBossEffect_Out_549 = true;
    uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_553 = new uScript_BossBaseStateSetInt();
    System.String logic_uScript_BossBaseStateSetInt_name_553 = "atk_ID";
    System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_553 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetInt_Out_553 = true;
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_555 = new uScriptAct_SetInt();
    bool logic_uScriptAct_SetInt_Out_555 = true;
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_556 = new uScriptCon_CompareBool();
    System.Boolean logic_uScriptCon_CompareBool_True_556 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareBool_False_556 = (System.Boolean)true;
    /// <summary>
    /// First-stage down states in four directions; a "_2" set is checked at 594 to 597 and a "_4"
    /// set at 1040 to 1044.
    /// </summary>
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_560 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_560 = "root.down_front_1";
    bool logic_uScript_MecanimStateIs_Yes_560 = true;
    bool logic_uScript_MecanimStateIs_No_560 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_561 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_561 = "root.down_right_1";
    bool logic_uScript_MecanimStateIs_Yes_561 = true;
    bool logic_uScript_MecanimStateIs_No_561 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_562 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_562 = "root.down_left_1";
    bool logic_uScript_MecanimStateIs_Yes_562 = true;
    bool logic_uScript_MecanimStateIs_No_562 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_563 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_563 = "root.down_back_1";
    bool logic_uScript_MecanimStateIs_Yes_563 = true;
    bool logic_uScript_MecanimStateIs_No_563 = true;
    /// <summary>
    /// SetInt nodes 564, 566, 569 and 571 carry 1, 2, 3 and 4, the same four values that ChoiceInt
    /// 608 draws from.
    /// </summary>
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_564 = new uScriptAct_SetInt();
    System.Int32 logic_uScriptAct_SetInt_Value_564 = (System.Int32)1;
    bool logic_uScriptAct_SetInt_Out_564 = true;
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_566 = new uScriptAct_SetInt();
    System.Int32 logic_uScriptAct_SetInt_Value_566 = (System.Int32)2;
    bool logic_uScriptAct_SetInt_Out_566 = true;
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_569 = new uScriptAct_SetInt();
    System.Int32 logic_uScriptAct_SetInt_Value_569 = (System.Int32)3;
    bool logic_uScriptAct_SetInt_Out_569 = true;
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_571 = new uScriptAct_SetInt();
    System.Int32 logic_uScriptAct_SetInt_Value_571 = (System.Int32)4;
    bool logic_uScriptAct_SetInt_Out_571 = true;
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_572 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_572 = true;
    System.Boolean logic_uScriptAct_SetBool_SetTrue_572 = (System.Boolean)true;
    System.Boolean logic_uScriptAct_SetBool_SetFalse_572 = (System.Boolean)true;
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_575 = new uScriptAct_SetInt();
    bool logic_uScriptAct_SetInt_Out_575 = true;
    uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_576 = new uScript_BossBaseDestroyBossEffect();
    bool logic_uScript_BossBaseDestroyBossEffect_Out_576 = true;
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_579 = new uScriptCon_CompareBool();
    System.Boolean logic_uScriptCon_CompareBool_True_579 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareBool_False_579 = (System.Boolean)true;
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_583 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_583 = true;
    System.Boolean logic_uScriptAct_SetBool_SetTrue_583 = (System.Boolean)true;
    System.Boolean logic_uScriptAct_SetBool_SetFalse_583 = (System.Boolean)true;
    uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_584 = new uScript_BossBaseDestroyBossEffect();
    bool logic_uScript_BossBaseDestroyBossEffect_Out_584 = true;
    uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_586 = new uScript_BossBaseStateSetInt();
    System.String logic_uScript_BossBaseStateSetInt_name_586 = "atk_ID";
    System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_586 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetInt_Out_586 = true;
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_593 = new uScriptAct_SetInt();
    bool logic_uScriptAct_SetInt_Out_593 = true;
    /// <summary>
    /// Second-stage down states, declared in the order front, left, right, back, unlike the front,
    /// right, left, back order of the first-stage set; only the names tie them to the animator.
    /// </summary>
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_594 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_594 = "root.down_front_2";
    bool logic_uScript_MecanimStateIs_Yes_594 = true;
    bool logic_uScript_MecanimStateIs_No_594 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_595 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_595 = "root.down_left_2";
    bool logic_uScript_MecanimStateIs_Yes_595 = true;
    bool logic_uScript_MecanimStateIs_No_595 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_596 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_596 = "root.down_right_2";
    bool logic_uScript_MecanimStateIs_Yes_596 = true;
    bool logic_uScript_MecanimStateIs_No_596 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_597 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_597 = "root.down_back_2";
    bool logic_uScript_MecanimStateIs_Yes_597 = true;
    bool logic_uScript_MecanimStateIs_No_597 = true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_599 = new uScript_DelayFixed();
    System.String[] logic_uScript_DelayFixed_StopSignal_599 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_599 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_599 = true;
    bool logic_uScript_DelayFixed_Stopped_599 = true;
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_601 = new uScript_BossBaseStateSetTrigger();
    System.String logic_uScript_BossBaseStateSetTrigger_name_601 = "loop_end";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_601 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_601 = true;
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_603 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_603 = true;
    System.Boolean logic_uScriptAct_SetBool_SetTrue_603 = (System.Boolean)true;
    System.Boolean logic_uScriptAct_SetBool_SetFalse_603 = (System.Boolean)true;
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_605 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_605 = true;
    System.Boolean logic_uScriptAct_SetBool_SetTrue_605 = (System.Boolean)true;
    System.Boolean logic_uScriptAct_SetBool_SetFalse_605 = (System.Boolean)true;
    uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_607 = new uScriptCon_ManualSwitch();
    uScript_ChoiceInt logic_uScript_ChoiceInt_uScript_ChoiceInt_608 = new uScript_ChoiceInt();
    /// <summary>
    /// Four down directions chosen with equal weight 100 each, so each has a one in four chance.
    /// </summary>
    System.Int32[] logic_uScript_ChoiceInt_list_608 = new System.Int32[]{(System.Int32)1, (System.Int32)2, (System.Int32)3, (System.Int32)4};
    /// <summary>
    /// Weights must stay the same length as the list; each entry pairs with the value at the same
    /// index.
    /// </summary>
    System.Single[] logic_uScript_ChoiceInt_weight_608 = new System.Single[]{(System.Single)100f, (System.Single)100f, (System.Single)100f, (System.Single)100f};
    bool logic_uScript_ChoiceInt_Out_608 = true;
    /// <summary>
    /// Direct transitions into the four first-stage down states, using the same paths that
    /// MecanimStateIs 560 to 563 test.
    /// </summary>
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_610 = new uScript_BossBaseStateTransition();
    System.String logic_uScript_BossBaseStateTransition_name_610 = "root.down_front_1";
    System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_610 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateTransition_Out_610 = true;
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_611 = new uScript_BossBaseStateTransition();
    System.String logic_uScript_BossBaseStateTransition_name_611 = "root.down_right_1";
    System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_611 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateTransition_Out_611 = true;
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_615 = new uScript_BossBaseStateTransition();
    System.String logic_uScript_BossBaseStateTransition_name_615 = "root.down_left_1";
    System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_615 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateTransition_Out_615 = true;
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_617 = new uScript_BossBaseStateTransition();
    System.String logic_uScript_BossBaseStateTransition_name_617 = "root.down_back_1";
    System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_617 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateTransition_Out_617 = true;
    /// <summary>
    /// Arm weak-point tests; "R_arm_2" and "L_arm_2" are the fifth and fourth names in the target
    /// range arrays.
    /// </summary>
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_618 = new uScriptCon_CompareString();
    System.String logic_uScriptCon_CompareString_A_618 = string.Empty;
    System.String logic_uScriptCon_CompareString_B_618 = "R_arm_2";
    System.Boolean logic_uScriptCon_CompareString_Same_618 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareString_Different_618 = (System.Boolean)true;
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_619 = new uScriptCon_CompareString();
    System.String logic_uScriptCon_CompareString_A_619 = string.Empty;
    System.String logic_uScriptCon_CompareString_B_619 = "L_arm_2";
    System.Boolean logic_uScriptCon_CompareString_Same_619 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareString_Different_619 = (System.Boolean)true;
    /// <summary>
    /// Arm damage transitions to "root.dmg_armL" and, at 622, "root.dmg_armR"; MecanimStateIs 536
    /// and 538 check these same paths.
    /// </summary>
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_620 = new uScript_BossBaseStateTransition();
    System.String logic_uScript_BossBaseStateTransition_name_620 = "root.dmg_armL";
    System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_620 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateTransition_Out_620 = true;
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_622 = new uScript_BossBaseStateTransition();
    System.String logic_uScript_BossBaseStateTransition_name_622 = "root.dmg_armR";
    System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_622 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateTransition_Out_622 = true;
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_625 = new uScriptCon_CompareBool();
    System.Boolean logic_uScriptCon_CompareBool_True_625 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareBool_False_625 = (System.Boolean)true;
    uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_626 = new uScriptCon_ManualSwitch();
    /// <summary>
    /// Four directional death transitions (628 to 632), separate from the plain "root.dead" at node
    /// 3; CompareInt 633 with B = 50 is declared alongside them.
    /// </summary>
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_628 = new uScript_BossBaseStateTransition();
    System.String logic_uScript_BossBaseStateTransition_name_628 = "root.dead_back";
    System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_628 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateTransition_Out_628 = true;
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_630 = new uScript_BossBaseStateTransition();
    System.String logic_uScript_BossBaseStateTransition_name_630 = "root.dead_front";
    System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_630 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateTransition_Out_630 = true;
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_631 = new uScript_BossBaseStateTransition();
    System.String logic_uScript_BossBaseStateTransition_name_631 = "root.dead_right";
    System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_631 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateTransition_Out_631 = true;
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_632 = new uScript_BossBaseStateTransition();
    System.String logic_uScript_BossBaseStateTransition_name_632 = "root.dead_left";
    System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_632 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateTransition_Out_632 = true;
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_633 = new uScriptCon_CompareInt();
    /// <summary>
    /// Split of 50 on a 100 range, deciding between two death directions.
    /// </summary>
    System.Int32 logic_uScriptCon_CompareInt_B_633 = (System.Int32)50;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThan_633 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_633 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_EqualTo_633 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_633 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_633 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThan_633 = (System.Boolean)true;
    /// <summary>
    /// Test for "magic_p_create"; its Same outlet is the only branch that matches that exact name.
    /// </summary>
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_635 = new uScriptCon_CompareString();
    System.String logic_uScriptCon_CompareString_A_635 = string.Empty;
    System.String logic_uScriptCon_CompareString_B_635 = "magic_p_create";
    System.Boolean logic_uScriptCon_CompareString_Same_635 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareString_Different_635 = (System.Boolean)true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_637 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_637 = "m_magic_near";
    bool logic_uScript_BossBaseCreateBossEffect_Out_637 = true;
    /// <summary>
    /// First of eight CreateEffect nodes (640, 641, 647, 651, 653, 656, 659, 663) that all name
    /// "eff_bo01_15_11" at the zero position. They are separate instances, so each can be placed or
    /// timed on its own.
    /// </summary>
    uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_640 = new uScript_BossBaseCreateEffect();
    System.String logic_uScript_BossBaseCreateEffect_name_640 = "eff_bo01_15_11";
    UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_640 = new Vector3(0f, 0f, 0f);
    bool logic_uScript_BossBaseCreateEffect_Out_640 = true;
    uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_641 = new uScript_BossBaseCreateEffect();
    System.String logic_uScript_BossBaseCreateEffect_name_641 = "eff_bo01_15_11";
    UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_641 = new Vector3(0f, 0f, 0f);
    bool logic_uScript_BossBaseCreateEffect_Out_641 = true;
    uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_647 = new uScript_BossBaseCreateEffect();
    System.String logic_uScript_BossBaseCreateEffect_name_647 = "eff_bo01_15_11";
    UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_647 = new Vector3(0f, 0f, 0f);
    bool logic_uScript_BossBaseCreateEffect_Out_647 = true;
    uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_651 = new uScript_BossBaseCreateEffect();
    System.String logic_uScript_BossBaseCreateEffect_name_651 = "eff_bo01_15_11";
    UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_651 = new Vector3(0f, 0f, 0f);
    bool logic_uScript_BossBaseCreateEffect_Out_651 = true;
    uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_653 = new uScript_BossBaseCreateEffect();
    System.String logic_uScript_BossBaseCreateEffect_name_653 = "eff_bo01_15_11";
    UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_653 = new Vector3(0f, 0f, 0f);
    bool logic_uScript_BossBaseCreateEffect_Out_653 = true;
    uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_656 = new uScript_BossBaseCreateEffect();
    System.String logic_uScript_BossBaseCreateEffect_name_656 = "eff_bo01_15_11";
    UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_656 = new Vector3(0f, 0f, 0f);
    bool logic_uScript_BossBaseCreateEffect_Out_656 = true;
    uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_659 = new uScript_BossBaseCreateEffect();
    System.String logic_uScript_BossBaseCreateEffect_name_659 = "eff_bo01_15_11";
    UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_659 = new Vector3(0f, 0f, 0f);
    bool logic_uScript_BossBaseCreateEffect_Out_659 = true;
    uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_663 = new uScript_BossBaseCreateEffect();
    System.String logic_uScript_BossBaseCreateEffect_name_663 = "eff_bo01_15_11";
    UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_663 = new Vector3(0f, 0f, 0f);
    bool logic_uScript_BossBaseCreateEffect_Out_663 = true;
    /// <summary>
    /// Ring-magic tests: "magic_ring_near" is sent by SendSignal 672, and "magic_ring_far" is
    /// tested at 667 and sent by 671.
    /// </summary>
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_665 = new uScriptCon_CompareString();
    System.String logic_uScriptCon_CompareString_A_665 = string.Empty;
    System.String logic_uScriptCon_CompareString_B_665 = "magic_ring_near";
    System.Boolean logic_uScriptCon_CompareString_Same_665 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareString_Different_665 = (System.Boolean)true;
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_667 = new uScriptCon_CompareString();
    System.String logic_uScriptCon_CompareString_A_667 = string.Empty;
    System.String logic_uScriptCon_CompareString_B_667 = "magic_ring_far";
    System.Boolean logic_uScriptCon_CompareString_Same_667 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareString_Different_667 = (System.Boolean)true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_670 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_670 = "m_magic_far";
    bool logic_uScript_BossBaseCreateBossEffect_Out_670 = true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_671 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_671 = "magic_ring_far";
    bool logic_uScriptAct_SendSignal_Out_671 = true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_672 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_672 = "magic_ring_near";
    bool logic_uScriptAct_SendSignal_Out_672 = true;
    /// <summary>
    /// Eight m_magic effects (m_magic1 to m_magic8) and eight p_magic effects are declared in mixed
    /// order between nodes 673 and 710; only the name string ties each node to its effect.
    /// </summary>
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_673 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_673 = "m_magic1";
    bool logic_uScript_BossBaseCreateBossEffect_Out_673 = true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_674 = new uScript_DelayFixed();
    /// <summary>
    /// Each magic step waits 0.4 s; eight steps give about 3.2 seconds in total, matching the 3.2 s
    /// delay declared further down.
    /// </summary>
    System.Single logic_uScript_DelayFixed_Duration_674 = (System.Single)0.4f;
    System.String[] logic_uScript_DelayFixed_StopSignal_674 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_674 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_674 = true;
    bool logic_uScript_DelayFixed_Stopped_674 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_675 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_675 = "p_magic8";
    bool logic_uScript_BossBaseCreateBossEffect_Out_675 = true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_677 = new uScript_DelayFixed();
    System.Single logic_uScript_DelayFixed_Duration_677 = (System.Single)0.4f;
    System.String[] logic_uScript_DelayFixed_StopSignal_677 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_677 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_677 = true;
    bool logic_uScript_DelayFixed_Stopped_677 = true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_678 = new uScript_DelayFixed();
    System.Single logic_uScript_DelayFixed_Duration_678 = (System.Single)0.4f;
    System.String[] logic_uScript_DelayFixed_StopSignal_678 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_678 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_678 = true;
    bool logic_uScript_DelayFixed_Stopped_678 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_683 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_683 = "p_magic2";
    bool logic_uScript_BossBaseCreateBossEffect_Out_683 = true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_684 = new uScript_DelayFixed();
    System.Single logic_uScript_DelayFixed_Duration_684 = (System.Single)0.4f;
    System.String[] logic_uScript_DelayFixed_StopSignal_684 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_684 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_684 = true;
    bool logic_uScript_DelayFixed_Stopped_684 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_685 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_685 = "p_magic7";
    bool logic_uScript_BossBaseCreateBossEffect_Out_685 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_686 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_686 = "m_magic5";
    bool logic_uScript_BossBaseCreateBossEffect_Out_686 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_687 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_687 = "p_magic3";
    bool logic_uScript_BossBaseCreateBossEffect_Out_687 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_688 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_688 = "p_magic4";
    bool logic_uScript_BossBaseCreateBossEffect_Out_688 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_692 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_692 = "p_magic5";
    bool logic_uScript_BossBaseCreateBossEffect_Out_692 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_693 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_693 = "m_magic7";
    bool logic_uScript_BossBaseCreateBossEffect_Out_693 = true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_695 = new uScript_DelayFixed();
    System.Single logic_uScript_DelayFixed_Duration_695 = (System.Single)0.4f;
    System.String[] logic_uScript_DelayFixed_StopSignal_695 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_695 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_695 = true;
    bool logic_uScript_DelayFixed_Stopped_695 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_696 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_696 = "m_magic8";
    bool logic_uScript_BossBaseCreateBossEffect_Out_696 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_699 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_699 = "m_magic2";
    bool logic_uScript_BossBaseCreateBossEffect_Out_699 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_700 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_700 = "m_magic6";
    bool logic_uScript_BossBaseCreateBossEffect_Out_700 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_703 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_703 = "m_magic4";
    bool logic_uScript_BossBaseCreateBossEffect_Out_703 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_705 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_705 = "p_magic1";
    bool logic_uScript_BossBaseCreateBossEffect_Out_705 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_706 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_706 = "m_magic3";
    bool logic_uScript_BossBaseCreateBossEffect_Out_706 = true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_708 = new uScript_DelayFixed();
    System.Single logic_uScript_DelayFixed_Duration_708 = (System.Single)0.4f;
    System.String[] logic_uScript_DelayFixed_StopSignal_708 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_708 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_708 = true;
    bool logic_uScript_DelayFixed_Stopped_708 = true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_709 = new uScript_DelayFixed();
    System.Single logic_uScript_DelayFixed_Duration_709 = (System.Single)0.4f;
    System.String[] logic_uScript_DelayFixed_StopSignal_709 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_709 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_709 = true;
    bool logic_uScript_DelayFixed_Stopped_709 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_710 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_710 = "p_magic6";
    bool logic_uScript_BossBaseCreateBossEffect_Out_710 = true;
    /// <summary>
    /// Test for "magic_blizzard", the name carried by SendSignal 714.
    /// </summary>
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_712 = new uScriptCon_CompareString();
    System.String logic_uScriptCon_CompareString_A_712 = string.Empty;
    System.String logic_uScriptCon_CompareString_B_712 = "magic_blizzard";
    System.Boolean logic_uScriptCon_CompareString_Same_712 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareString_Different_712 = (System.Boolean)true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_714 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_714 = "magic_blizzard";
    bool logic_uScriptAct_SendSignal_Out_714 = true;
    /// <summary>
    /// Short 0.1 s stop-aware delays (715, 716, 719), the same length as the search delay 140 and
    /// node 945.
    /// </summary>
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_715 = new uScript_DelayFixed();
    System.Single logic_uScript_DelayFixed_Duration_715 = (System.Single)0.1f;
    System.String[] logic_uScript_DelayFixed_StopSignal_715 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_715 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_715 = true;
    bool logic_uScript_DelayFixed_Stopped_715 = true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_716 = new uScript_DelayFixed();
    System.Single logic_uScript_DelayFixed_Duration_716 = (System.Single)0.1f;
    System.String[] logic_uScript_DelayFixed_StopSignal_716 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_716 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_716 = true;
    bool logic_uScript_DelayFixed_Stopped_716 = true;
    uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_717 = new uScriptCon_ManualSwitch();
    uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_718 = new uScriptCon_ManualSwitch();
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_719 = new uScript_DelayFixed();
    System.Single logic_uScript_DelayFixed_Duration_719 = (System.Single)0.1f;
    System.String[] logic_uScript_DelayFixed_StopSignal_719 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_719 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_719 = true;
    bool logic_uScript_DelayFixed_Stopped_719 = true;
    uScript_BossBaseFindTargetNearest logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_720 = new uScript_BossBaseFindTargetNearest();
    UnityEngine.Vector3 logic_uScript_BossBaseFindTargetNearest_point_720 = default(UnityEngine.Vector3);
    bool logic_uScript_BossBaseFindTargetNearest_Found_720 = true;
    bool logic_uScript_BossBaseFindTargetNearest_NotFound_720 = true;
    uScript_BossBaseFindTargetCircle logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_728 = new uScript_BossBaseFindTargetCircle();
    UnityEngine.Vector3 logic_uScript_BossBaseFindTargetCircle_point_728 = default(UnityEngine.Vector3);
    bool logic_uScript_BossBaseFindTargetCircle_Found_728 = true;
    bool logic_uScript_BossBaseFindTargetCircle_NotFound_728 = true;
    uScript_ChoiceInt logic_uScript_ChoiceInt_uScript_ChoiceInt_729 = new uScript_ChoiceInt();
    /// <summary>
    /// Three choices, skipping 3, each with weight 100, so each has a one in three chance.
    /// </summary>
    System.Int32[] logic_uScript_ChoiceInt_list_729 = new System.Int32[]{(System.Int32)1, (System.Int32)2, (System.Int32)4};
    System.Single[] logic_uScript_ChoiceInt_weight_729 = new System.Single[]{(System.Single)100f, (System.Single)100f, (System.Single)100f};
    bool logic_uScript_ChoiceInt_Out_729 = true;
    uScript_ChoiceInt logic_uScript_ChoiceInt_uScript_ChoiceInt_730 = new uScript_ChoiceInt();
    /// <summary>
    /// Three choices, skipping 2, each with weight 100, so each has a one in three chance.
    /// </summary>
    System.Int32[] logic_uScript_ChoiceInt_list_730 = new System.Int32[]{(System.Int32)1, (System.Int32)3, (System.Int32)4};
    System.Single[] logic_uScript_ChoiceInt_weight_730 = new System.Single[]{(System.Single)100f, (System.Single)100f, (System.Single)100f};
    bool logic_uScript_ChoiceInt_Out_730 = true;
    /// <summary>
    /// The two three-value choices each leave out one of the four down values: node 729 drops 3 and
    /// node 730 drops 2, while node 608 keeps all four.
    /// </summary>
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_731 = new uScriptAct_SetInt();
    bool logic_uScriptAct_SetInt_Out_731 = true;
    /// <summary>
    /// Eight p_ring effects and eight p_Lring effects are declared out of numeric order; the names,
    /// not the field order, decide which effect is created.
    /// </summary>
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_732 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_732 = "p_ring1";
    bool logic_uScript_BossBaseCreateBossEffect_Out_732 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_734 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_734 = "p_ring2";
    bool logic_uScript_BossBaseCreateBossEffect_Out_734 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_737 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_737 = "p_ring3";
    bool logic_uScript_BossBaseCreateBossEffect_Out_737 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_738 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_738 = "p_ring4";
    bool logic_uScript_BossBaseCreateBossEffect_Out_738 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_740 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_740 = "p_ring5";
    bool logic_uScript_BossBaseCreateBossEffect_Out_740 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_743 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_743 = "p_ring6";
    bool logic_uScript_BossBaseCreateBossEffect_Out_743 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_744 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_744 = "p_ring7";
    bool logic_uScript_BossBaseCreateBossEffect_Out_744 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_747 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_747 = "p_ring8";
    bool logic_uScript_BossBaseCreateBossEffect_Out_747 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_752 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_752 = "p_Lring1";
    bool logic_uScript_BossBaseCreateBossEffect_Out_752 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_753 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_753 = "p_Lring4";
    bool logic_uScript_BossBaseCreateBossEffect_Out_753 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_754 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_754 = "p_Lring6";
    bool logic_uScript_BossBaseCreateBossEffect_Out_754 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_755 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_755 = "p_Lring2";
    bool logic_uScript_BossBaseCreateBossEffect_Out_755 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_756 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_756 = "p_Lring3";
    bool logic_uScript_BossBaseCreateBossEffect_Out_756 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_757 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_757 = "p_Lring7";
    bool logic_uScript_BossBaseCreateBossEffect_Out_757 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_758 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_758 = "p_Lring8";
    bool logic_uScript_BossBaseCreateBossEffect_Out_758 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_760 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_760 = "p_Lring5";
    bool logic_uScript_BossBaseCreateBossEffect_Out_760 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_765 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_765 = "root.atk_chg_shoot_loop";
    bool logic_uScript_MecanimStateIs_Yes_765 = true;
    bool logic_uScript_MecanimStateIs_No_765 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_767 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_767 = "root.atk_chg_shoot_end";
    bool logic_uScript_MecanimStateIs_Yes_767 = true;
    bool logic_uScript_MecanimStateIs_No_767 = true;
    /// <summary>
    /// "chg_end" is written by nodes 769 and 774; both must keep the same trigger name for the
    /// animator to see it.
    /// </summary>
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_769 = new uScript_BossBaseStateSetTrigger();
    System.String logic_uScript_BossBaseStateSetTrigger_name_769 = "chg_end";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_769 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_769 = true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_771 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_771 = "check_range_unit";
    bool logic_uScriptAct_SendSignal_Out_771 = true;
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_773 = new uScriptCon_CompareBool();
    System.Boolean logic_uScriptCon_CompareBool_True_773 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareBool_False_773 = (System.Boolean)true;
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_774 = new uScript_BossBaseStateSetTrigger();
    System.String logic_uScript_BossBaseStateSetTrigger_name_774 = "chg_end";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_774 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_774 = true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_776 = new uScript_DelayFixed();
    /// <summary>
    /// Two second wait before the charge end is triggered.
    /// </summary>
    System.Single logic_uScript_DelayFixed_Duration_776 = (System.Single)2f;
    System.String[] logic_uScript_DelayFixed_StopSignal_776 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_776 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_776 = true;
    bool logic_uScript_DelayFixed_Stopped_776 = true;
    /// <summary>
    /// Sword magic and invocation effects for both hands (778, 782, 788, 790), each side named by a
    /// trailing L or R.
    /// </summary>
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_778 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_778 = "p_sword_magicL";
    bool logic_uScript_BossBaseCreateBossEffect_Out_778 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_782 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_782 = "p_sword_invocationR";
    bool logic_uScript_BossBaseCreateBossEffect_Out_782 = true;
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_787 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_787 = true;
    System.Boolean logic_uScriptAct_SetBool_SetTrue_787 = (System.Boolean)true;
    System.Boolean logic_uScriptAct_SetBool_SetFalse_787 = (System.Boolean)true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_788 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_788 = "p_sword_magicR";
    bool logic_uScript_BossBaseCreateBossEffect_Out_788 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_790 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_790 = "p_sword_invocationL";
    bool logic_uScript_BossBaseCreateBossEffect_Out_790 = true;
    /// <summary>
    /// A 1 s delay, set apart from the 0.4 s steps, the 1.5 s delay at 793 and the 3.2 s delay at
    /// 792.
    /// </summary>
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_791 = new uScript_DelayFixed();
    System.Single logic_uScript_DelayFixed_Duration_791 = (System.Single)1f;
    System.String[] logic_uScript_DelayFixed_StopSignal_791 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_791 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_791 = true;
    bool logic_uScript_DelayFixed_Stopped_791 = true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_792 = new uScript_DelayFixed();
    /// <summary>
    /// 3.2 s equals eight steps of 0.4 s.
    /// </summary>
    System.Single logic_uScript_DelayFixed_Duration_792 = (System.Single)3.2f;
    System.String[] logic_uScript_DelayFixed_StopSignal_792 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_792 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_792 = true;
    bool logic_uScript_DelayFixed_Stopped_792 = true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_793 = new uScript_DelayFixed();
    System.Single logic_uScript_DelayFixed_Duration_793 = (System.Single)1.5f;
    System.String[] logic_uScript_DelayFixed_StopSignal_793 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_793 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_793 = true;
    bool logic_uScript_DelayFixed_Stopped_793 = true;
    /// <summary>
    /// Six two-sword side effects, L1 to L3 and R1 to R3; six SetHitEffectEvent nodes, 814 to 819,
    /// are declared right after them.
    /// </summary>
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_794 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_794 = "p_two_sword_sideL1";
    bool logic_uScript_BossBaseCreateBossEffect_Out_794 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_796 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_796 = "p_two_sword_sideL2";
    bool logic_uScript_BossBaseCreateBossEffect_Out_796 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_799 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_799 = "p_two_sword_sideL3";
    bool logic_uScript_BossBaseCreateBossEffect_Out_799 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_800 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_800 = "p_two_sword_sideR1";
    bool logic_uScript_BossBaseCreateBossEffect_Out_800 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_803 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_803 = "p_two_sword_sideR2";
    bool logic_uScript_BossBaseCreateBossEffect_Out_803 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_804 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_804 = "p_two_sword_sideR3";
    bool logic_uScript_BossBaseCreateBossEffect_Out_804 = true;
    /// <summary>
    /// First of six hit-event nodes declared after the side set. They declare no effect name, so
    /// which effect each one binds to is not fixed by a field here.
    /// </summary>
    uScript_SetHitEffectEvent logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_814 = new uScript_SetHitEffectEvent();
    bool logic_uScript_SetHitEffectEvent_Out_814 = true;
    uScript_SetHitEffectEvent logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_815 = new uScript_SetHitEffectEvent();
    bool logic_uScript_SetHitEffectEvent_Out_815 = true;
    uScript_SetHitEffectEvent logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_816 = new uScript_SetHitEffectEvent();
    bool logic_uScript_SetHitEffectEvent_Out_816 = true;
    uScript_SetHitEffectEvent logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_817 = new uScript_SetHitEffectEvent();
    bool logic_uScript_SetHitEffectEvent_Out_817 = true;
    uScript_SetHitEffectEvent logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_818 = new uScript_SetHitEffectEvent();
    bool logic_uScript_SetHitEffectEvent_Out_818 = true;
    uScript_SetHitEffectEvent logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_819 = new uScript_SetHitEffectEvent();
    bool logic_uScript_SetHitEffectEvent_Out_819 = true;
    /// <summary>
    /// The same six side names with an "_n" suffix, kept as separate nodes, so a change to a base
    /// name such as "p_two_sword_sideL1" has to be copied to its "_n" twin by hand.
    /// </summary>
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_828 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_828 = "p_two_sword_sideR2_n";
    bool logic_uScript_BossBaseCreateBossEffect_Out_828 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_830 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_830 = "p_two_sword_sideL1_n";
    bool logic_uScript_BossBaseCreateBossEffect_Out_830 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_831 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_831 = "p_two_sword_sideR3_n";
    bool logic_uScript_BossBaseCreateBossEffect_Out_831 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_835 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_835 = "p_two_sword_sideL2_n";
    bool logic_uScript_BossBaseCreateBossEffect_Out_835 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_837 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_837 = "p_two_sword_sideL3_n";
    bool logic_uScript_BossBaseCreateBossEffect_Out_837 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_840 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_840 = "p_two_sword_sideR1_n";
    bool logic_uScript_BossBaseCreateBossEffect_Out_840 = true;
    /// <summary>
    /// The lg set follows the side set's layout: L1 to L3 and R1 to R3 here, "_n" twins at 862 to
    /// 873, and six hit-event nodes at 876 to 885.
    /// </summary>
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_843 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_843 = "p_two_sword_lgR2";
    bool logic_uScript_BossBaseCreateBossEffect_Out_843 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_846 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_846 = "p_two_sword_lgL1";
    bool logic_uScript_BossBaseCreateBossEffect_Out_846 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_847 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_847 = "p_two_sword_lgR3";
    bool logic_uScript_BossBaseCreateBossEffect_Out_847 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_853 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_853 = "p_two_sword_lgL2";
    bool logic_uScript_BossBaseCreateBossEffect_Out_853 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_855 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_855 = "p_two_sword_lgL3";
    bool logic_uScript_BossBaseCreateBossEffect_Out_855 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_860 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_860 = "p_two_sword_lgR1";
    bool logic_uScript_BossBaseCreateBossEffect_Out_860 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_862 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_862 = "p_two_sword_lgR1_n";
    bool logic_uScript_BossBaseCreateBossEffect_Out_862 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_863 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_863 = "p_two_sword_lgL2_n";
    bool logic_uScript_BossBaseCreateBossEffect_Out_863 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_864 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_864 = "p_two_sword_lgR3_n";
    bool logic_uScript_BossBaseCreateBossEffect_Out_864 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_866 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_866 = "p_two_sword_lgL1_n";
    bool logic_uScript_BossBaseCreateBossEffect_Out_866 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_872 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_872 = "p_two_sword_lgR2_n";
    bool logic_uScript_BossBaseCreateBossEffect_Out_872 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_873 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_873 = "p_two_sword_lgL3_n";
    bool logic_uScript_BossBaseCreateBossEffect_Out_873 = true;
    uScript_SetHitEffectEvent logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_876 = new uScript_SetHitEffectEvent();
    bool logic_uScript_SetHitEffectEvent_Out_876 = true;
    uScript_SetHitEffectEvent logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_878 = new uScript_SetHitEffectEvent();
    bool logic_uScript_SetHitEffectEvent_Out_878 = true;
    uScript_SetHitEffectEvent logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_879 = new uScript_SetHitEffectEvent();
    bool logic_uScript_SetHitEffectEvent_Out_879 = true;
    uScript_SetHitEffectEvent logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_883 = new uScript_SetHitEffectEvent();
    bool logic_uScript_SetHitEffectEvent_Out_883 = true;
    uScript_SetHitEffectEvent logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_884 = new uScript_SetHitEffectEvent();
    bool logic_uScript_SetHitEffectEvent_Out_884 = true;
    uScript_SetHitEffectEvent logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_885 = new uScript_SetHitEffectEvent();
    bool logic_uScript_SetHitEffectEvent_Out_885 = true;
    /// <summary>
    /// Eight hit-effect checks (902 to 909), separate from the four at 517, 519, 526 and 527.
    /// </summary>
    uScript_HitEffectIs logic_uScript_HitEffectIs_uScript_HitEffectIs_902 = new uScript_HitEffectIs();
    bool logic_uScript_HitEffectIs_Yes_902 = true;
    bool logic_uScript_HitEffectIs_No_902 = true;
    uScript_HitEffectIs logic_uScript_HitEffectIs_uScript_HitEffectIs_903 = new uScript_HitEffectIs();
    bool logic_uScript_HitEffectIs_Yes_903 = true;
    bool logic_uScript_HitEffectIs_No_903 = true;
    uScript_HitEffectIs logic_uScript_HitEffectIs_uScript_HitEffectIs_904 = new uScript_HitEffectIs();
    bool logic_uScript_HitEffectIs_Yes_904 = true;
    bool logic_uScript_HitEffectIs_No_904 = true;
    uScript_HitEffectIs logic_uScript_HitEffectIs_uScript_HitEffectIs_905 = new uScript_HitEffectIs();
    bool logic_uScript_HitEffectIs_Yes_905 = true;
    bool logic_uScript_HitEffectIs_No_905 = true;
    uScript_HitEffectIs logic_uScript_HitEffectIs_uScript_HitEffectIs_906 = new uScript_HitEffectIs();
    bool logic_uScript_HitEffectIs_Yes_906 = true;
    bool logic_uScript_HitEffectIs_No_906 = true;
    uScript_HitEffectIs logic_uScript_HitEffectIs_uScript_HitEffectIs_907 = new uScript_HitEffectIs();
    bool logic_uScript_HitEffectIs_Yes_907 = true;
    bool logic_uScript_HitEffectIs_No_907 = true;
    uScript_HitEffectIs logic_uScript_HitEffectIs_uScript_HitEffectIs_908 = new uScript_HitEffectIs();
    bool logic_uScript_HitEffectIs_Yes_908 = true;
    bool logic_uScript_HitEffectIs_No_908 = true;
    uScript_HitEffectIs logic_uScript_HitEffectIs_uScript_HitEffectIs_909 = new uScript_HitEffectIs();
    bool logic_uScript_HitEffectIs_Yes_909 = true;
    bool logic_uScript_HitEffectIs_No_909 = true;
    /// <summary>
    /// Parameterless node. Nodes 1053, 1057 and 2233 are three more instances, each declared near a
    /// target-range set or a weak-point move.
    /// </summary>
    uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_911 = new uScript_BossBaseSetInviolabilityArea();
    bool logic_uScript_BossBaseSetInviolabilityArea_Out_911 = true;
    uScript_BossBaseSetTargetRangeCollected logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_915 = new uScript_BossBaseSetTargetRangeCollected();
    /// <summary>
    /// Name, ground and air arrays must have the same length, five here; each index pairs the weak
    /// point with its ranges.
    /// </summary>
    System.String[] logic_uScript_BossBaseSetTargetRangeCollected_targetName_915 = new System.String[]{"root_pilot", "L_toe", "R_toe", "L_arm_2", "R_arm_2"};
    /// <summary>
    /// All five weak points have ground range 1 and air range 0 in this set.
    /// </summary>
    System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_ground_915 = new System.Int32[]{(System.Int32)1, (System.Int32)1, (System.Int32)1, (System.Int32)1, (System.Int32)1};
    /// <summary>
    /// Air ranges are 0 for all five names in this set and in sets 1050, 1063 and 2236.
    /// </summary>
    System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_air_915 = new System.Int32[]{(System.Int32)0, (System.Int32)0, (System.Int32)0, (System.Int32)0, (System.Int32)0};
    bool logic_uScript_BossBaseSetTargetRangeCollected_Out_915 = true;
    /// <summary>
    /// Test for "magic_herald", the name carried by SendSignal 941.
    /// </summary>
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_917 = new uScriptCon_CompareString();
    System.String logic_uScriptCon_CompareString_A_917 = string.Empty;
    System.String logic_uScriptCon_CompareString_B_917 = "magic_herald";
    System.Boolean logic_uScriptCon_CompareString_Same_917 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareString_Different_917 = (System.Boolean)true;
    /// <summary>
    /// Eight herald effects, p_herald1 to p_herald8, are declared interleaved with seven stop-aware
    /// delays (920, 924, 928, 931, 934, 937, 940), none of which declares a Duration field.
    /// </summary>
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_918 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_918 = "p_herald1";
    bool logic_uScript_BossBaseCreateBossEffect_Out_918 = true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_920 = new uScript_DelayFixed();
    System.String[] logic_uScript_DelayFixed_StopSignal_920 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_920 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_920 = true;
    bool logic_uScript_DelayFixed_Stopped_920 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_921 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_921 = "p_herald2";
    bool logic_uScript_BossBaseCreateBossEffect_Out_921 = true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_924 = new uScript_DelayFixed();
    System.String[] logic_uScript_DelayFixed_StopSignal_924 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_924 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_924 = true;
    bool logic_uScript_DelayFixed_Stopped_924 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_925 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_925 = "p_herald3";
    bool logic_uScript_BossBaseCreateBossEffect_Out_925 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_926 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_926 = "p_herald4";
    bool logic_uScript_BossBaseCreateBossEffect_Out_926 = true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_928 = new uScript_DelayFixed();
    System.String[] logic_uScript_DelayFixed_StopSignal_928 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_928 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_928 = true;
    bool logic_uScript_DelayFixed_Stopped_928 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_929 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_929 = "p_herald5";
    bool logic_uScript_BossBaseCreateBossEffect_Out_929 = true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_931 = new uScript_DelayFixed();
    System.String[] logic_uScript_DelayFixed_StopSignal_931 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_931 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_931 = true;
    bool logic_uScript_DelayFixed_Stopped_931 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_933 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_933 = "p_herald6";
    bool logic_uScript_BossBaseCreateBossEffect_Out_933 = true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_934 = new uScript_DelayFixed();
    System.String[] logic_uScript_DelayFixed_StopSignal_934 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_934 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_934 = true;
    bool logic_uScript_DelayFixed_Stopped_934 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_936 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_936 = "p_herald7";
    bool logic_uScript_BossBaseCreateBossEffect_Out_936 = true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_937 = new uScript_DelayFixed();
    System.String[] logic_uScript_DelayFixed_StopSignal_937 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_937 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_937 = true;
    bool logic_uScript_DelayFixed_Stopped_937 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_939 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_939 = "p_herald8";
    bool logic_uScript_BossBaseCreateBossEffect_Out_939 = true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_940 = new uScript_DelayFixed();
    System.String[] logic_uScript_DelayFixed_StopSignal_940 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_940 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_940 = true;
    bool logic_uScript_DelayFixed_Stopped_940 = true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_941 = new uScriptAct_SendSignal();
    System.String logic_uScriptAct_SendSignal_signalName_941 = "magic_herald";
    bool logic_uScriptAct_SendSignal_Out_941 = true;
    uScriptAct_SetRandomInt logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_943 = new uScriptAct_SetRandomInt();
    System.Int32 logic_uScriptAct_SetRandomInt_Max_943 = (System.Int32)100;
    bool logic_uScriptAct_SetRandomInt_Out_943 = true;
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_944 = new uScriptCon_CompareInt();
    System.Int32 logic_uScriptCon_CompareInt_B_944 = (System.Int32)50;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThan_944 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_944 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_EqualTo_944 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_944 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_944 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThan_944 = (System.Boolean)true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_945 = new uScript_DelayFixed();
    System.Single logic_uScript_DelayFixed_Duration_945 = (System.Single)0.1f;
    System.String[] logic_uScript_DelayFixed_StopSignal_945 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_945 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_945 = true;
    bool logic_uScript_DelayFixed_Stopped_945 = true;
    uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_946 = new uScript_BossBaseDestroyBossEffect();
    bool logic_uScript_BossBaseDestroyBossEffect_Out_946 = true;
    uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_947 = new uScript_BossBaseDestroyBossEffect();
    bool logic_uScript_BossBaseDestroyBossEffect_Out_947 = true;
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_952 = new uScriptCon_CompareInt();
    System.Int32 logic_uScriptCon_CompareInt_B_952 = (System.Int32)50;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThan_952 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_952 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_EqualTo_952 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_952 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_952 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareInt_LessThan_952 = (System.Boolean)true;
    uScriptAct_SetRandomInt logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_954 = new uScriptAct_SetRandomInt();
    System.Int32 logic_uScriptAct_SetRandomInt_Max_954 = (System.Int32)100;
    bool logic_uScriptAct_SetRandomInt_Out_954 = true;
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_955 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_955 = true;
    System.Boolean logic_uScriptAct_SetBool_SetTrue_955 = (System.Boolean)true;
    System.Boolean logic_uScriptAct_SetBool_SetFalse_955 = (System.Boolean)true;
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_957 = new uScriptCon_CompareBool();
    System.Boolean logic_uScriptCon_CompareBool_True_957 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareBool_False_957 = (System.Boolean)true;
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_960 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_960 = true;
    System.Boolean logic_uScriptAct_SetBool_SetTrue_960 = (System.Boolean)true;
    System.Boolean logic_uScriptAct_SetBool_SetFalse_960 = (System.Boolean)true;
    uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_961 = new uScriptAct_Delay();
    /// <summary>
    /// Six second delays, longer than the five second loop holds above.
    /// </summary>
    System.Single logic_uScriptAct_Delay_Duration_961 = (System.Single)6f;
    System.Boolean logic_uScriptAct_Delay_Immediate_961 = (System.Boolean)true;
    bool logic_uScriptAct_Delay_AfterDelay_961 = true;
    bool logic_uScriptAct_Delay_Stopped_961 = true;
    /// <summary>
    /// Twin of the 6 s delay at 961. Like it, it declares no stop-signal list.
    /// </summary>
    uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_962 = new uScriptAct_Delay();
    System.Single logic_uScriptAct_Delay_Duration_962 = (System.Single)6f;
    System.Boolean logic_uScriptAct_Delay_Immediate_962 = (System.Boolean)true;
    bool logic_uScriptAct_Delay_AfterDelay_962 = true;
    bool logic_uScriptAct_Delay_Stopped_962 = true;
    uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_963 = new uScript_BossBaseDestroyBossEffect();
    bool logic_uScript_BossBaseDestroyBossEffect_Out_963 = true;
    /// <summary>
    /// Closing trigger for a turn. "turn_L" (973) and "turn_R" (978) are the starting triggers, and
    /// MecanimStateIs 967 and 982 test "root.turnL" and "root.turnR"; the trigger names carry an
    /// underscore, the state paths do not.
    /// </summary>
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_965 = new uScript_BossBaseStateSetTrigger();
    System.String logic_uScript_BossBaseStateSetTrigger_name_965 = "turn_end";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_965 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_965 = true;
    /// <summary>
    /// Rotation node whose to0 target starts at the zero vector and whose "stop"/"coop_stop" list
    /// is its own array.
    /// </summary>
    uScript_BossBaseRotateByDirectionTo logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_966 = new uScript_BossBaseRotateByDirectionTo();
    UnityEngine.Vector3 logic_uScript_BossBaseRotateByDirectionTo_to0_966 = default(UnityEngine.Vector3);
    System.String[] logic_uScript_BossBaseRotateByDirectionTo_stopSignals_966 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_BossBaseRotateByDirectionTo_Immediate_966 = (System.Boolean)true;
    bool logic_uScript_BossBaseRotateByDirectionTo_Finished_966 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_967 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_967 = "root.turnL";
    bool logic_uScript_MecanimStateIs_Yes_967 = true;
    bool logic_uScript_MecanimStateIs_No_967 = true;
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_973 = new uScript_BossBaseStateSetTrigger();
    System.String logic_uScript_BossBaseStateSetTrigger_name_973 = "turn_L";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_973 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_973 = true;
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_978 = new uScript_BossBaseStateSetTrigger();
    System.String logic_uScript_BossBaseStateSetTrigger_name_978 = "turn_R";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_978 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_978 = true;
    /// <summary>
    /// Chooses Left or Right from a target position. That position starts at the zero vector, and
    /// both outlet flags start true until the node runs.
    /// </summary>
    uScript_BossBaseSwitchRotationSideByDirection logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_979 = new uScript_BossBaseSwitchRotationSideByDirection();
    UnityEngine.Vector3 logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_979 = default(UnityEngine.Vector3);
    bool logic_uScript_BossBaseSwitchRotationSideByDirection_Left_979 = true;
    bool logic_uScript_BossBaseSwitchRotationSideByDirection_Right_979 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_982 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_982 = "root.turnR";
    bool logic_uScript_MecanimStateIs_Yes_982 = true;
    bool logic_uScript_MecanimStateIs_No_982 = true;
    /// <summary>
    /// Instance of boss_015_first_contact, a graph node that adds nothing to BossFirstContactLogic.
    /// </summary>
    boss_015_first_contact logic_boss_015_first_contact_boss_015_first_contact_983 = new boss_015_first_contact();
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_985 = new uScript_BossBaseStateSetTrigger();
    System.String logic_uScript_BossBaseStateSetTrigger_name_985 = "loop_end";
    System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_985 = (System.Boolean)true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_985 = true;
    uScriptAct_SubtractFloat logic_uScriptAct_SubtractFloat_uScriptAct_SubtractFloat_996 = new uScriptAct_SubtractFloat();
    /// <summary>
    /// Subtracts 1 from a float value.
    /// </summary>
    System.Single logic_uScriptAct_SubtractFloat_B_996 = (System.Single)1f;
    bool logic_uScriptAct_SubtractFloat_Out_996 = true;
    uScriptAct_DivideFloat logic_uScriptAct_DivideFloat_uScriptAct_DivideFloat_999 = new uScriptAct_DivideFloat();
    /// <summary>
    /// 2 divided by 8 gives 0.25.
    /// </summary>
    System.Single logic_uScriptAct_DivideFloat_A_999 = (System.Single)2f;
    System.Single logic_uScriptAct_DivideFloat_B_999 = (System.Single)8f;
    bool logic_uScriptAct_DivideFloat_Out_999 = true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_1000 = new uScript_DelayFixed();
    System.String[] logic_uScript_DelayFixed_StopSignal_1000 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_1000 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_1000 = true;
    bool logic_uScript_DelayFixed_Stopped_1000 = true;
    /// <summary>
    /// Right sword effect group: boss effect "m_sword_R", attach-node tracking at 1004 and generic
    /// effect "eff_bo01_15_05" at 1006. The left group at 1010 to 1013 repeats it with "m_sword_L".
    /// </summary>
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1002 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_1002 = "m_sword_R";
    bool logic_uScript_BossBaseCreateBossEffect_Out_1002 = true;
    uScript_SetTrackEffectToModel logic_uScript_SetTrackEffectToModel_uScript_SetTrackEffectToModel_1004 = new uScript_SetTrackEffectToModel();
    System.String logic_uScript_SetTrackEffectToModel_modelNodePath_1004 = "scale/attachnode";
    bool logic_uScript_SetTrackEffectToModel_Out_1004 = true;
    uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1006 = new uScript_BossBaseCreateEffect();
    System.String logic_uScript_BossBaseCreateEffect_name_1006 = "eff_bo01_15_05";
    UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_1006 = new Vector3(0f, 0f, 0f);
    bool logic_uScript_BossBaseCreateEffect_Out_1006 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1010 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_1010 = "m_sword_L";
    bool logic_uScript_BossBaseCreateBossEffect_Out_1010 = true;
    uScript_SetTrackEffectToModel logic_uScript_SetTrackEffectToModel_uScript_SetTrackEffectToModel_1012 = new uScript_SetTrackEffectToModel();
    System.String logic_uScript_SetTrackEffectToModel_modelNodePath_1012 = "scale/attachnode";
    bool logic_uScript_SetTrackEffectToModel_Out_1012 = true;
    uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1013 = new uScript_BossBaseCreateEffect();
    System.String logic_uScript_BossBaseCreateEffect_name_1013 = "eff_bo01_15_05";
    UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_1013 = new Vector3(0f, 0f, 0f);
    bool logic_uScript_BossBaseCreateEffect_Out_1013 = true;
    /// <summary>
    /// Two 2 s stop-aware delays (1019, 1020), the same length as node 776.
    /// </summary>
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_1019 = new uScript_DelayFixed();
    System.Single logic_uScript_DelayFixed_Duration_1019 = (System.Single)2f;
    System.String[] logic_uScript_DelayFixed_StopSignal_1019 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_1019 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_1019 = true;
    bool logic_uScript_DelayFixed_Stopped_1019 = true;
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_1020 = new uScript_DelayFixed();
    System.Single logic_uScript_DelayFixed_Duration_1020 = (System.Single)2f;
    System.String[] logic_uScript_DelayFixed_StopSignal_1020 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixed_Immediate_1020 = (System.Boolean)true;
    bool logic_uScript_DelayFixed_AfterDelay_1020 = true;
    bool logic_uScript_DelayFixed_Stopped_1020 = true;
    /// <summary>
    /// Three freeze stages per side: p_dmg_freeze1_L to p_dmg_freeze3_L here, and p_dmg_freeze1_R
    /// to p_dmg_freeze3_R at 1030 to 1032.
    /// </summary>
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1021 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_1021 = "p_dmg_freeze1_L";
    bool logic_uScript_BossBaseCreateBossEffect_Out_1021 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1024 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_1024 = "p_dmg_freeze2_L";
    bool logic_uScript_BossBaseCreateBossEffect_Out_1024 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1026 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_1026 = "p_dmg_freeze3_L";
    bool logic_uScript_BossBaseCreateBossEffect_Out_1026 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1030 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_1030 = "p_dmg_freeze1_R";
    bool logic_uScript_BossBaseCreateBossEffect_Out_1030 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1031 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_1031 = "p_dmg_freeze2_R";
    bool logic_uScript_BossBaseCreateBossEffect_Out_1031 = true;
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1032 = new uScript_BossBaseCreateBossEffect();
    System.String logic_uScript_BossBaseCreateBossEffect_name_1032 = "p_dmg_freeze3_R";
    bool logic_uScript_BossBaseCreateBossEffect_Out_1032 = true;
    uScript_ShakeCamera logic_uScript_ShakeCamera_uScript_ShakeCamera_1033 = new uScript_ShakeCamera();
    /// <summary>
    /// Shake offset of 3 fading over 1 second.
    /// </summary>
    System.Single logic_uScript_ShakeCamera_offsetAmount_1033 = (System.Single)3f;
    System.Single logic_uScript_ShakeCamera_fadeTime_1033 = (System.Single)1f;
    System.Boolean logic_uScript_ShakeCamera_Immediate_1033 = (System.Boolean)true;
    /// <summary>
    /// Twin of the shake at 1033 with the same offset 3 and 1 s fade; the two are separate fields.
    /// </summary>
    uScript_ShakeCamera logic_uScript_ShakeCamera_uScript_ShakeCamera_1034 = new uScript_ShakeCamera();
    System.Single logic_uScript_ShakeCamera_offsetAmount_1034 = (System.Single)3f;
    System.Single logic_uScript_ShakeCamera_fadeTime_1034 = (System.Single)1f;
    System.Boolean logic_uScript_ShakeCamera_Immediate_1034 = (System.Boolean)true;
    uScript_DelayFixedFrame logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1037 = new uScript_DelayFixedFrame();
    /// <summary>
    /// 20 frames at 30 fps is about 0.67 seconds.
    /// </summary>
    System.Int32 logic_uScript_DelayFixedFrame_Duration_1037 = (System.Int32)20;
    System.Int32 logic_uScript_DelayFixedFrame_Fps_1037 = (System.Int32)30;
    System.String[] logic_uScript_DelayFixedFrame_StopSignal_1037 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixedFrame_Immediate_1037 = (System.Boolean)true;
    bool logic_uScript_DelayFixedFrame_AfterDelay_1037 = true;
    bool logic_uScript_DelayFixedFrame_Stopped_1037 = true;
    /// <summary>
    /// Twin of the 20-frame delay at 1037; at 30 fps both last 20 / 30 ≈ 0.67 s.
    /// </summary>
    uScript_DelayFixedFrame logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1038 = new uScript_DelayFixedFrame();
    System.Int32 logic_uScript_DelayFixedFrame_Duration_1038 = (System.Int32)20;
    System.Int32 logic_uScript_DelayFixedFrame_Fps_1038 = (System.Int32)30;
    System.String[] logic_uScript_DelayFixedFrame_StopSignal_1038 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixedFrame_Immediate_1038 = (System.Boolean)true;
    bool logic_uScript_DelayFixedFrame_AfterDelay_1038 = true;
    bool logic_uScript_DelayFixedFrame_Stopped_1038 = true;
    /// <summary>
    /// Fourth-stage down states in four directions, following the "_1" and "_2" sets checked
    /// earlier.
    /// </summary>
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1040 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_1040 = "root.down_left_4";
    bool logic_uScript_MecanimStateIs_Yes_1040 = true;
    bool logic_uScript_MecanimStateIs_No_1040 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1041 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_1041 = "root.down_front_4";
    bool logic_uScript_MecanimStateIs_Yes_1041 = true;
    bool logic_uScript_MecanimStateIs_No_1041 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1043 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_1043 = "root.down_right_4";
    bool logic_uScript_MecanimStateIs_Yes_1043 = true;
    bool logic_uScript_MecanimStateIs_No_1043 = true;
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1044 = new uScript_MecanimStateIs();
    System.String logic_uScript_MecanimStateIs_name_1044 = "root.down_back_4";
    bool logic_uScript_MecanimStateIs_Yes_1044 = true;
    bool logic_uScript_MecanimStateIs_No_1044 = true;
    /// <summary>
    /// Third test against "root_pilot", alongside 56 and 1058; these are three separate strings.
    /// </summary>
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_1045 = new uScriptCon_CompareString();
    System.String logic_uScriptCon_CompareString_A_1045 = string.Empty;
    System.String logic_uScriptCon_CompareString_B_1045 = "root_pilot";
    System.Boolean logic_uScriptCon_CompareString_Same_1045 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareString_Different_1045 = (System.Boolean)true;
    uScript_BossBaseSetTargetRangeCollected logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_1050 = new uScript_BossBaseSetTargetRangeCollected();
    System.String[] logic_uScript_BossBaseSetTargetRangeCollected_targetName_1050 = new System.String[]{"root_pilot", "L_toe", "R_toe", "L_arm_2", "R_arm_2"};
    /// <summary>
    /// Same five weak points but with "root_pilot" ground range set to 0, taking it out of ground
    /// range while the other four keep 1.
    /// </summary>
    System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_ground_1050 = new System.Int32[]{(System.Int32)0, (System.Int32)1, (System.Int32)1, (System.Int32)1, (System.Int32)1};
    System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_air_1050 = new System.Int32[]{(System.Int32)0, (System.Int32)0, (System.Int32)0, (System.Int32)0, (System.Int32)0};
    bool logic_uScript_BossBaseSetTargetRangeCollected_Out_1050 = true;
    uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_1051 = new uScript_BossBaseGetCurrentWeak();
    bool logic_uScript_BossBaseGetCurrentWeak_Out_1051 = true;
    uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_1053 = new uScript_BossBaseSetInviolabilityArea();
    bool logic_uScript_BossBaseSetInviolabilityArea_Out_1053 = true;
    uScript_BossBaseMoveNextWeak logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_1055 = new uScript_BossBaseMoveNextWeak();
    System.String logic_uScript_BossBaseMoveNextWeak_targetName_1055 = string.Empty;
    bool logic_uScript_BossBaseMoveNextWeak_Out_1055 = true;
    uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_1057 = new uScript_BossBaseSetInviolabilityArea();
    bool logic_uScript_BossBaseSetInviolabilityArea_Out_1057 = true;
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_1058 = new uScriptCon_CompareString();
    System.String logic_uScriptCon_CompareString_A_1058 = string.Empty;
    System.String logic_uScriptCon_CompareString_B_1058 = "root_pilot";
    System.Boolean logic_uScriptCon_CompareString_Same_1058 = (System.Boolean)true;
    System.Boolean logic_uScriptCon_CompareString_Different_1058 = (System.Boolean)true;
    uScript_BossBaseMoveNextWeak logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_1061 = new uScript_BossBaseMoveNextWeak();
    System.String logic_uScript_BossBaseMoveNextWeak_targetName_1061 = string.Empty;
    bool logic_uScript_BossBaseMoveNextWeak_Out_1061 = true;
    uScript_BossBaseSetTargetRangeCollected logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_1063 = new uScript_BossBaseSetTargetRangeCollected();
    System.String[] logic_uScript_BossBaseSetTargetRangeCollected_targetName_1063 = new System.String[]{"root_pilot", "L_toe", "R_toe", "L_arm_2", "R_arm_2"};
    /// <summary>
    /// Repeats the set with "root_pilot" at 0; must stay in step with the array above.
    /// </summary>
    System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_ground_1063 = new System.Int32[]{(System.Int32)0, (System.Int32)1, (System.Int32)1, (System.Int32)1, (System.Int32)1};
    System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_air_1063 = new System.Int32[]{(System.Int32)0, (System.Int32)0, (System.Int32)0, (System.Int32)0, (System.Int32)0};
    bool logic_uScript_BossBaseSetTargetRangeCollected_Out_1063 = true;
    uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_1064 = new uScript_BossBaseGetCurrentWeak();
    bool logic_uScript_BossBaseGetCurrentWeak_Out_1064 = true;
    /// <summary>
    /// One-shot sounds. Most names appear on two nodes ("nt_bat_234", 235, 237, 238, 240, 242 and
    /// 243 twice each), "nt_bat_241" appears on eight (1088 to 1095), and "nt_bat_239" is the loop
    /// sound at 1080.
    /// </summary>
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1070 = new uScript_PlaySound();
    System.String logic_uScript_PlaySound_name_1070 = "nt_bat_234";
    System.Boolean logic_uScript_PlaySound_Immediate_1070 = (System.Boolean)true;
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1071 = new uScript_PlaySound();
    System.String logic_uScript_PlaySound_name_1071 = "nt_bat_234";
    System.Boolean logic_uScript_PlaySound_Immediate_1071 = (System.Boolean)true;
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1072 = new uScript_PlaySound();
    System.String logic_uScript_PlaySound_name_1072 = "nt_bat_238";
    System.Boolean logic_uScript_PlaySound_Immediate_1072 = (System.Boolean)true;
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1073 = new uScript_PlaySound();
    System.String logic_uScript_PlaySound_name_1073 = "nt_bat_238";
    System.Boolean logic_uScript_PlaySound_Immediate_1073 = (System.Boolean)true;
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1074 = new uScript_PlaySound();
    System.String logic_uScript_PlaySound_name_1074 = "nt_bat_237";
    System.Boolean logic_uScript_PlaySound_Immediate_1074 = (System.Boolean)true;
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1075 = new uScript_PlaySound();
    System.String logic_uScript_PlaySound_name_1075 = "nt_bat_235";
    System.Boolean logic_uScript_PlaySound_Immediate_1075 = (System.Boolean)true;
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1076 = new uScript_PlaySound();
    System.String logic_uScript_PlaySound_name_1076 = "nt_bat_242";
    System.Boolean logic_uScript_PlaySound_Immediate_1076 = (System.Boolean)true;
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1077 = new uScript_PlaySound();
    System.String logic_uScript_PlaySound_name_1077 = "nt_bat_242";
    System.Boolean logic_uScript_PlaySound_Immediate_1077 = (System.Boolean)true;
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1078 = new uScript_PlaySound();
    System.String logic_uScript_PlaySound_name_1078 = "nt_bat_237";
    System.Boolean logic_uScript_PlaySound_Immediate_1078 = (System.Boolean)true;
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1079 = new uScript_PlaySound();
    System.String logic_uScript_PlaySound_name_1079 = "nt_bat_235";
    System.Boolean logic_uScript_PlaySound_Immediate_1079 = (System.Boolean)true;
    /// <summary>
    /// Looping sound "nt_bat_239". The stop nodes 1082 and 1085 declare no sound name, so the loop
    /// they end is not chosen by a field here.
    /// </summary>
    uScript_PlayLoopSound logic_uScript_PlayLoopSound_uScript_PlayLoopSound_1080 = new uScript_PlayLoopSound();
    System.String logic_uScript_PlayLoopSound_name_1080 = "nt_bat_239";
    System.Boolean logic_uScript_PlayLoopSound_Immediate_1080 = (System.Boolean)true;
    uScript_StopLoopSound logic_uScript_StopLoopSound_uScript_StopLoopSound_1082 = new uScript_StopLoopSound();
    System.Boolean logic_uScript_StopLoopSound_Immediate_1082 = (System.Boolean)true;
    uScript_StopLoopSound logic_uScript_StopLoopSound_uScript_StopLoopSound_1085 = new uScript_StopLoopSound();
    System.Boolean logic_uScript_StopLoopSound_Immediate_1085 = (System.Boolean)true;
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1086 = new uScript_PlaySound();
    System.String logic_uScript_PlaySound_name_1086 = "nt_bat_240";
    System.Boolean logic_uScript_PlaySound_Immediate_1086 = (System.Boolean)true;
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1087 = new uScript_PlaySound();
    System.String logic_uScript_PlaySound_name_1087 = "nt_bat_240";
    System.Boolean logic_uScript_PlaySound_Immediate_1087 = (System.Boolean)true;
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1088 = new uScript_PlaySound();
    System.String logic_uScript_PlaySound_name_1088 = "nt_bat_241";
    System.Boolean logic_uScript_PlaySound_Immediate_1088 = (System.Boolean)true;
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1089 = new uScript_PlaySound();
    System.String logic_uScript_PlaySound_name_1089 = "nt_bat_241";
    System.Boolean logic_uScript_PlaySound_Immediate_1089 = (System.Boolean)true;
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1090 = new uScript_PlaySound();
    System.String logic_uScript_PlaySound_name_1090 = "nt_bat_241";
    System.Boolean logic_uScript_PlaySound_Immediate_1090 = (System.Boolean)true;
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1091 = new uScript_PlaySound();
    System.String logic_uScript_PlaySound_name_1091 = "nt_bat_241";
    System.Boolean logic_uScript_PlaySound_Immediate_1091 = (System.Boolean)true;
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1092 = new uScript_PlaySound();
    System.String logic_uScript_PlaySound_name_1092 = "nt_bat_241";
    System.Boolean logic_uScript_PlaySound_Immediate_1092 = (System.Boolean)true;
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1093 = new uScript_PlaySound();
    System.String logic_uScript_PlaySound_name_1093 = "nt_bat_241";
    System.Boolean logic_uScript_PlaySound_Immediate_1093 = (System.Boolean)true;
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1094 = new uScript_PlaySound();
    System.String logic_uScript_PlaySound_name_1094 = "nt_bat_241";
    System.Boolean logic_uScript_PlaySound_Immediate_1094 = (System.Boolean)true;
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1095 = new uScript_PlaySound();
    System.String logic_uScript_PlaySound_name_1095 = "nt_bat_241";
    System.Boolean logic_uScript_PlaySound_Immediate_1095 = (System.Boolean)true;
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1096 = new uScript_PlaySound();
    System.String logic_uScript_PlaySound_name_1096 = "nt_bat_243";
    System.Boolean logic_uScript_PlaySound_Immediate_1096 = (System.Boolean)true;
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1097 = new uScript_PlaySound();
    System.String logic_uScript_PlaySound_name_1097 = "nt_bat_243";
    System.Boolean logic_uScript_PlaySound_Immediate_1097 = (System.Boolean)true;
    uScript_DelayFixedFrame logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1099 = new uScript_DelayFixedFrame();
    /// <summary>
    /// One frame at 30 fps is about 0.033 s, used to wait one fixed step.
    /// </summary>
    System.Int32 logic_uScript_DelayFixedFrame_Duration_1099 = (System.Int32)1;
    System.Int32 logic_uScript_DelayFixedFrame_Fps_1099 = (System.Int32)30;
    System.String[] logic_uScript_DelayFixedFrame_StopSignal_1099 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixedFrame_Immediate_1099 = (System.Boolean)true;
    bool logic_uScript_DelayFixedFrame_AfterDelay_1099 = true;
    bool logic_uScript_DelayFixedFrame_Stopped_1099 = true;
    /// <summary>
    /// Twin of the one-frame delay at 1099, with its own stop list.
    /// </summary>
    uScript_DelayFixedFrame logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1100 = new uScript_DelayFixedFrame();
    System.Int32 logic_uScript_DelayFixedFrame_Duration_1100 = (System.Int32)1;
    System.Int32 logic_uScript_DelayFixedFrame_Fps_1100 = (System.Int32)30;
    System.String[] logic_uScript_DelayFixedFrame_StopSignal_1100 = new System.String[]{"stop", "coop_stop"};
    System.Boolean logic_uScript_DelayFixedFrame_Immediate_1100 = (System.Boolean)true;
    bool logic_uScript_DelayFixedFrame_AfterDelay_1100 = true;
    bool logic_uScript_DelayFixedFrame_Stopped_1100 = true;
    uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_2233 = new uScript_BossBaseSetInviolabilityArea();
    bool logic_uScript_BossBaseSetInviolabilityArea_Out_2233 = true;
    uScript_BossBaseSetTargetRangeCollected logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_2236 = new uScript_BossBaseSetTargetRangeCollected();
    System.String[] logic_uScript_BossBaseSetTargetRangeCollected_targetName_2236 = new System.String[]{"root_pilot", "L_toe", "R_toe", "L_arm_2", "R_arm_2"};
    /// <summary>
    /// Restores ground range 1 for all five weak points, undoing the sets that removed
    /// "root_pilot".
    /// </summary>
    System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_ground_2236 = new System.Int32[]{(System.Int32)1, (System.Int32)1, (System.Int32)1, (System.Int32)1, (System.Int32)1};
    /// <summary>
    /// Air ranges stay 0 for all five names, as in the earlier sets.
    /// </summary>
    System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_air_2236 = new System.Int32[]{(System.Int32)0, (System.Int32)0, (System.Int32)0, (System.Int32)0, (System.Int32)0};
    bool logic_uScript_BossBaseSetTargetRangeCollected_Out_2236 = true;
    /// <summary>
    /// Holds the target name delivered by an incoming event; empty until the first event arrives.
    /// </summary>
    System.String event_UnityEngine_GameObject_targetName_64 = string.Empty;
    /// <summary>
    /// Holds the last received signal name; signal comparisons read from it, so it is empty before
    /// any signal.
    /// </summary>
    System.String event_UnityEngine_GameObject_Signal_179 = string.Empty;
}
