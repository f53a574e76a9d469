/*
 * Holds the complete starting state of one boss behaviour graph as instance fields: tuning values,
 * scratch vectors and strings, one public target point, and a pre-built action or condition object
 * for each graph step, followed by the parameter fields that feed it and the boolean outlet flags
 * it reports through. Members of one step share a trailing number in their names, so the _140
 * delay, its duration and its outlets form one group. Every value comes from a field initializer,
 * so each new instance starts from identical settings. Signal, state, trigger and effect names are
 * plain literals that line up only when their text matches exactly.
 */
using UnityEngine;

public partial class boss_016_logic : uScriptLogic
{
	/// <summary>
	/// Scratch position that starts at (0, 0, 0). Anything that reads it before a write gets the
	/// world origin, not the point held in local_center, so a use as a destination needs an
	/// assignment first.
	/// </summary>
	private UnityEngine.Vector3 local_1076_UnityEngine_Vector3 = new UnityEngine.Vector3(0.000000f, 0.000000f, 0.000000f);
	/// <summary>
	/// Four scratch strings start as the empty string rather than null. String members such as
	/// Length or Equals can therefore be called on them before the first write without a null
	/// reference. An equality test against any non-empty signal name reports a difference until a
	/// value is stored.
	/// </summary>
	private string local_1163_System_String = "";
	private string local_1185_System_String = "";
	private string local_55_System_String = "";
	private string local_67_System_String = "";
	/// <summary>
	/// Second scratch vector, also at the origin until written. It is a separate field from
	/// local_1076, so writing one leaves the other at its last value.
	/// </summary>
	private UnityEngine.Vector3 local_734_UnityEngine_Vector3 = new UnityEngine.Vector3(0.000000f, 0.000000f, 0.000000f);
	private string local_736_System_String = "";
	/// <summary>
	/// Angle value of 180. Read as degrees, that is half a turn. The two target pies further down
	/// have origins of -90 and 90, which are also 180 apart, but no initializer links them to this
	/// field.
	/// </summary>
	private float local_angle_System_Single = 180.000000f;
	/// <summary>
	/// Wait and loop tuning for the attack steps, stored as bare floats with no unit. atk1, atk2
	/// and atk3 share 1.0 and atk4 uses 5.0, so atk4 is five times as long if all four are read in
	/// the same unit. atk_chg_loop also starts at 1.0.
	/// </summary>
	private float local_atk_chg_loop_System_Single = 1.000000f;
	private float local_atk1_act_wait_System_Single = 1.000000f;
	private float local_atk2_act_wait_System_Single = 1.000000f;
	private float local_atk3_act_wait_System_Single = 1.000000f;
	private float local_atk4_act_wait_System_Single = 5.000000f;
	/// <summary>
	/// Centre point (2149, 0, -2511), with zero height, so it lies on the y = 0 plane. The _39
	/// SetVector3 node holds the same three numbers in its own field. Neither initializer reads the
	/// other, so moving the centre means editing both literals.
	/// </summary>
	private UnityEngine.Vector3 local_center_UnityEngine_Vector3 = new UnityEngine.Vector3(2149.000000f, 0.000000f, -2511.000000f);
	/// <summary>
	/// Opening camera point (2100, 0, -2100). Its horizontal offset from local_center is (-49,
	/// 411), a distance of sqrt(49² + 411²) = sqrt(171322), about 414 units. The camera therefore
	/// starts near the centre, offset mostly along the z axis.
	/// </summary>
	private UnityEngine.Vector3 local_first_camera_pos_UnityEngine_Vector3 = new UnityEngine.Vector3(2100.000000f, 0.000000f, -2100.000000f);
	/// <summary>
	/// Speed factors stored without units: 2.0 for moving and 0.6 for rotating. Neither is derived
	/// from the other, so retuning one leaves the other as it is.
	/// </summary>
	private float local_move_speed_System_Single = 2.000000f;
	/// <summary>
	/// Two radii on one scale: near_circle 600 and redius 2000. The near value is 30 percent of the
	/// outer one (600 / 2000 = 0.3). The vortex start radius of the _744 node repeats the 2000 as a
	/// separate literal, so the two stay equal only if both are edited together.
	/// </summary>
	private float local_near_circle_System_Single = 600.000000f;
	private float local_redius_System_Single = 2000.000000f;
	private float local_rotate_speed_System_Single = 0.600000f;
	/// <summary>
	/// Holds a signal name as text and is empty until written. Signal names used elsewhere in the
	/// class, such as atk_sellect_near or check_unit_exist, are compared as exact strings. A value
	/// stored here matches only when its spelling and case are identical.
	/// </summary>
	private string local_signal_System_String = "";
	/// <summary>
	/// Special attack time 5.0 and tornedo wait 3.0. The 5.0 equals the fixed value of the _53
	/// SetFloat node, and the 3.0 equals the fixed duration of the _715 delay. Each number is its
	/// own literal, so changing one does not move the other.
	/// </summary>
	private float local_special_atk_time_System_Single = 5.000000f;
	private float local_tornedo_wait_time_System_Single = 3.000000f;
	private float local_two_swords_loop_System_Single = 1.000000f;
	/// <summary>
	/// The only public data field in the class, so outside code can read or replace it at any time.
	/// It starts at the origin, and a reader that runs before anything assigns it gets (0, 0, 0).
	/// </summary>
	public UnityEngine.Vector3 target = new UnityEngine.Vector3(0.000000f, 0.000000f, 0.000000f);
	/// <summary>
	/// Step object that fetches the boss base. Each step object is created once per logic instance
	/// by its initializer and reused afterwards, so any fields it keeps persist from one use to the
	/// next. Like every outlet flag in the class, its Out flag starts true; that initial value is a
	/// placeholder, not a result.
	/// </summary>
	private uScript_GetBossBase logic_uScript_GetBossBase_uScript_GetBossBase_2 = new uScript_GetBossBase();
	bool logic_uScript_GetBossBase_Out_2 = true;
	/// <summary>
	/// Transition to root.dead with hostOnly set. Every hostOnly flag in the class is initialised
	/// to true, on transitions, integer setters and triggers alike. Setting one to false would make
	/// that step the single exception.
	/// </summary>
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_3 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_3 = "root.dead";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_3 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_3 = true;
	/// <summary>
	/// Writes the integer parameter atk_ID. Twelve setter nodes name the same parameter: _4, _80,
	/// _88, _171, _189, _293, _418, _581, _771, _788, _795 and _800. Each holds its own copy of the
	/// text, so a rename must touch all twelve literals.
	/// </summary>
	private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_4 = new uScript_BossBaseStateSetInt();
	private System.String logic_uScript_BossBaseStateSetInt_name_4 = "atk_ID";
	private System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_4 = (bool)true;
	bool logic_uScript_BossBaseStateSetInt_Out_4 = true;
	/// <summary>
	/// Camera focus with zoom 1200 and both smoothing and Immediate on. Its position starts as
	/// default(Vector3), which is (0, 0, 0). A focus made before the position is set would aim at
	/// the origin rather than at local_first_camera_pos.
	/// </summary>
	private uScript_SetCameraFocus logic_uScript_SetCameraFocus_uScript_SetCameraFocus_5 = new uScript_SetCameraFocus();
	private UnityEngine.Vector3 logic_uScript_SetCameraFocus_position_5 = default(UnityEngine.Vector3);
	private System.Single logic_uScript_SetCameraFocus_zoom_5 = (float)1200;
	private System.Boolean logic_uScript_SetCameraFocus_smooth_5 = (bool)true;
	private System.Boolean logic_uScript_SetCameraFocus_Immediate_5 = (bool)true;
	/// <summary>
	/// Posture query. A second, independent instance exists as _738; because the two are separate
	/// objects, a result held by one is not visible through the other.
	/// </summary>
	private uScript_BossBaseGetPosture logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_6 = new uScript_BossBaseGetPosture();
	bool logic_uScript_BossBaseGetPosture_Out_6 = true;
	/// <summary>
	/// Four SetFloat steps, _10 to _13, declare no value field of their own, unlike _53, which
	/// fixes 5.0. Only their Out flags are set at construction.
	/// </summary>
	private uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_10 = new uScriptAct_SetFloat( ); 
	bool logic_uScriptAct_SetFloat_Out_10 = true;
	private uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_11 = new uScriptAct_SetFloat( ); 
	bool logic_uScriptAct_SetFloat_Out_11 = true;
	private uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_12 = new uScriptAct_SetFloat( ); 
	bool logic_uScriptAct_SetFloat_Out_12 = true;
	private uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_13 = new uScriptAct_SetFloat( ); 
	bool logic_uScriptAct_SetFloat_Out_13 = true;
	/// <summary>
	/// Compares a text A against the literal action_wait_set. A starts empty, so until A is
	/// assigned the comparison is between "" and that literal and comes out Different. The _292
	/// sender holds the same literal, and a typo in either one breaks the match. Same and Different
	/// both start true, so neither can be read as a result before the comparison runs.
	/// </summary>
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_15 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_15 = "";
	private System.String logic_uScriptCon_CompareString_B_15 = "action_wait_set";
	bool logic_uScriptCon_CompareString_Same_15 = true;
	bool logic_uScriptCon_CompareString_Different_15 = true;
	/// <summary>
	/// Manual switches declare no parameter fields. There are six in the class (_17, _27, _425,
	/// _444, _460 and _766), and each is a separate object.
	/// </summary>
	private uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_17 = new uScriptCon_ManualSwitch();
	private uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_27 = new uScriptCon_ManualSwitch();
	/// <summary>
	/// Matches atk_cnt_set, the literal also held by the _166 and _298 senders. The three fields
	/// carry the same text and must stay identical for a match.
	/// </summary>
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_28 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_28 = "";
	private System.String logic_uScriptCon_CompareString_B_28 = "atk_cnt_set";
	bool logic_uScriptCon_CompareString_Same_28 = true;
	bool logic_uScriptCon_CompareString_Different_28 = true;
	/// <summary>
	/// Log step whose prefix is the text 実行&gt; and whose postfix is empty. Target starts as a
	/// zero-length array, not null, so code that iterates it before assignment sees no items. All
	/// 26 log steps in the class use this same prefix, each in its own field.
	/// </summary>
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_29 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_29 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_29 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_29 = "";
	bool logic_uScriptAct_Log_Out_29 = true;
	/// <summary>
	/// Matches atk_sellect_near, spelled as shown. Five senders hold the identical literal: _84,
	/// _89, _191, _247 and _801. Any respelling must be applied to all six fields, or this compare
	/// reports Different.
	/// </summary>
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_34 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_34 = "";
	private System.String logic_uScriptCon_CompareString_B_34 = "atk_sellect_near";
	bool logic_uScriptCon_CompareString_Same_34 = true;
	bool logic_uScriptCon_CompareString_Different_34 = true;
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_35 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_35 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_35 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_35 = "";
	bool logic_uScriptAct_Log_Out_35 = true;
	/// <summary>
	/// Value fixed at (2149, 0, -2511), the same numbers as local_center. Vector3 is a struct, so
	/// this field holds its own copy, and writes to local_center leave it unchanged.
	/// </summary>
	private uScriptAct_SetVector3 logic_uScriptAct_SetVector3_uScriptAct_SetVector3_39 = new uScriptAct_SetVector3( ); 
	private UnityEngine.Vector3 logic_uScriptAct_SetVector3_Value_39 = new UnityEngine.Vector3(2149.000000f, 0.000000f, -2511.000000f);
	bool logic_uScriptAct_SetVector3_Out_39 = true;
	/// <summary>
	/// Layout button labelled リセットボタン, with empty tooltip and style. The options array has zero
	/// length, so no layout option such as a fixed width is passed with it.
	/// </summary>
	private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40 = new uScriptAct_GUILayoutButton();
	private System.String logic_uScriptAct_GUILayoutButton_Text_40 = (string)"リセットボタン";
	private System.String logic_uScriptAct_GUILayoutButton_Tooltip_40 = "";
	private System.String logic_uScriptAct_GUILayoutButton_Style_40 = "";
	private UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_40 = new UnityEngine.GUILayoutOption [] {};
	bool logic_uScriptAct_GUILayoutButton_Out_40 = true;
	/// <summary>
	/// Checks for root.idle. The root. prefix is part of the literal, and the _354 transition
	/// targets the same full name. Yes and No both start true, so they say nothing until the check
	/// runs.
	/// </summary>
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_48 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_48 = "root.idle";
	bool logic_uScript_MecanimStateIs_Yes_48 = true;
	bool logic_uScript_MecanimStateIs_No_48 = true;
	/// <summary>
	/// SetInt steps _51 and _52 fix no value. By contrast, _72, _93, _103, _111 and _557 fix 1, and
	/// _562, _570 and _579 fix 4, 3 and 2.
	/// </summary>
	private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_51 = new uScriptAct_SetInt( ); 
	bool logic_uScriptAct_SetInt_Out_51 = true;
	private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_52 = new uScriptAct_SetInt( ); 
	bool logic_uScriptAct_SetInt_Out_52 = true;
	/// <summary>
	/// SetFloat with a fixed value of 5, the same as local_special_atk_time and
	/// local_atk4_act_wait. The cast turns the integer literal 5 into 5.0f when the field is
	/// initialised.
	/// </summary>
	private uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_53 = new uScriptAct_SetFloat( ); 
	private System.Single logic_uScriptAct_SetFloat_Value_53 = (float)5;
	bool logic_uScriptAct_SetFloat_Out_53 = true;
	/// <summary>
	/// Reads the current weak point. There are four separate instances (_54, _742, _1169 and
	/// _1180), and each keeps its own Out flag.
	/// </summary>
	private uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_54 = new uScript_BossBaseGetCurrentWeak();
	bool logic_uScript_BossBaseGetCurrentWeak_Out_54 = true;
	/// <summary>
	/// Matches root_pilot. The same name is index 0 of every target-name array in the class and the
	/// literal of the _1165 and _1174 compares.
	/// </summary>
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_56 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_56 = "";
	private System.String logic_uScriptCon_CompareString_B_56 = "root_pilot";
	bool logic_uScriptCon_CompareString_Same_56 = true;
	bool logic_uScriptCon_CompareString_Different_56 = true;
	/// <summary>
	/// Moves to the next weak point. targetName starts as the empty string, and the other two such
	/// steps, _1160 and _1184, start empty as well.
	/// </summary>
	private uScript_BossBaseMoveNextWeak logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_57 = new uScript_BossBaseMoveNextWeak();
	private System.String logic_uScript_BossBaseMoveNextWeak_targetName_57 = "";
	bool logic_uScript_BossBaseMoveNextWeak_Out_57 = true;
	/// <summary>
	/// SetBool with three outlets: Out, SetTrue and SetFalse. All three start true, so before the
	/// step runs they do not tell which value was written.
	/// </summary>
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_59 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_59 = true;
	bool logic_uScriptAct_SetBool_SetTrue_59 = true;
	bool logic_uScriptAct_SetBool_SetFalse_59 = true;
	/// <summary>
	/// Integer compare whose A operand is fixed at 1, with no B field. The _190, _334 and _789
	/// compares do the opposite and fix B at 3. For example, with A = 1 and B = 3, LessThan,
	/// LessThanOrEqualTo and NotEqualTo would come out true and the other three false.
	/// </summary>
	private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_60 = new uScriptCon_CompareInt();
	private System.Int32 logic_uScriptCon_CompareInt_A_60 = (int)1;
	bool logic_uScriptCon_CompareInt_GreaterThan_60 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_60 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_60 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_60 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_60 = true;
	bool logic_uScriptCon_CompareInt_LessThan_60 = true;
	/// <summary>
	/// Matches the name L_toe, and the _66 compare matches R_toe. These are indices 1 and 2 of the
	/// target-name arrays, and the _749 and _730 compares repeat the same two literals.
	/// </summary>
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_65 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_65 = "";
	private System.String logic_uScriptCon_CompareString_B_65 = "L_toe";
	bool logic_uScriptCon_CompareString_Same_65 = true;
	bool logic_uScriptCon_CompareString_Different_65 = true;
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_66 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_66 = "";
	private System.String logic_uScriptCon_CompareString_B_66 = "R_toe";
	bool logic_uScriptCon_CompareString_Same_66 = true;
	bool logic_uScriptCon_CompareString_Different_66 = true;
	/// <summary>
	/// Transition to root.dmg_footL; _71 is the transition to root.dmg_footR. The _397 and _399
	/// state checks hold the same two names, so renaming a state means editing both its transition
	/// and its check.
	/// </summary>
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_69 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_69 = "root.dmg_footL";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_69 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_69 = true;
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_71 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_71 = "root.dmg_footR";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_71 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_71 = true;
	/// <summary>
	/// SetInt with value 1. A counter set here and then raised twice by a +1 step such as _75 reads
	/// 1 + 1 + 1 = 3. That is the B value fixed in the _190, _334 and _789 compares.
	/// </summary>
	private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_72 = new uScriptAct_SetInt( ); 
	private System.Int32 logic_uScriptAct_SetInt_Value_72 = (int)1;
	bool logic_uScriptAct_SetInt_Out_72 = true;
	/// <summary>
	/// Integer compare with neither operand fixed by an initializer. The _81, _745, _778, _781 and
	/// _803 compares are the same, so none of them has a constant here to retune.
	/// </summary>
	private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_74 = new uScriptCon_CompareInt();
	bool logic_uScriptCon_CompareInt_GreaterThan_74 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_74 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_74 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_74 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_74 = true;
	bool logic_uScriptCon_CompareInt_LessThan_74 = true;
	/// <summary>
	/// Adds a fixed 1. All twelve add steps in the class (_75, _82, _182, _193, _195, _197, _332,
	/// _391, _764, _765, _782 and _797) use B = 1, so each pass raises its operand by exactly one.
	/// </summary>
	private uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_75 = new uScriptAct_AddInt_v2();
	private System.Int32 logic_uScriptAct_AddInt_v2_B_75 = 1;
	bool logic_uScriptAct_AddInt_v2_Out_75 = true;
	private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_80 = new uScript_BossBaseStateSetInt();
	private System.String logic_uScript_BossBaseStateSetInt_name_80 = "atk_ID";
	private System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_80 = (bool)true;
	bool logic_uScript_BossBaseStateSetInt_Out_80 = true;
	private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_81 = new uScriptCon_CompareInt();
	bool logic_uScriptCon_CompareInt_GreaterThan_81 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_81 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_81 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_81 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_81 = true;
	bool logic_uScriptCon_CompareInt_LessThan_81 = true;
	private uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_82 = new uScriptAct_AddInt_v2();
	private System.Int32 logic_uScriptAct_AddInt_v2_B_82 = 1;
	bool logic_uScriptAct_AddInt_v2_Out_82 = true;
	/// <summary>
	/// Sends atk_sellect_near. The text must equal the B literal of the _34 compare for that
	/// compare to report Same.
	/// </summary>
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_84 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_84 = "atk_sellect_near";
	bool logic_uScriptAct_SendSignal_Out_84 = true;
	private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_88 = new uScript_BossBaseStateSetInt();
	private System.String logic_uScript_BossBaseStateSetInt_name_88 = "atk_ID";
	private System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_88 = (bool)true;
	bool logic_uScript_BossBaseStateSetInt_Out_88 = true;
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_89 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_89 = "atk_sellect_near";
	bool logic_uScriptAct_SendSignal_Out_89 = true;
	/// <summary>
	/// Subtracts a fixed 1. All nine subtract steps (_92, _101, _105, _108, _113, _117, _121, _123
	/// and _844) use B = 1. Starting from the 1 set by _93, one subtraction gives 0.
	/// </summary>
	private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_92 = new uScriptAct_SubtractInt();
	private System.Int32 logic_uScriptAct_SubtractInt_B_92 = 1;
	bool logic_uScriptAct_SubtractInt_Out_92 = true;
	private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_93 = new uScriptAct_SetInt( ); 
	private System.Int32 logic_uScriptAct_SetInt_Value_93 = (int)1;
	bool logic_uScriptAct_SetInt_Out_93 = true;
	/// <summary>
	/// Another log step with the shared prefix. The log steps from _96 to _125 are declared between
	/// subtract and set steps. Each has its own prefix, target and postfix fields, so editing one
	/// prefix leaves the others unchanged.
	/// </summary>
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_96 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_96 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_96 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_96 = "";
	bool logic_uScriptAct_Log_Out_96 = true;
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_97 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_97 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_97 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_97 = "";
	bool logic_uScriptAct_Log_Out_97 = true;
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_98 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_98 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_98 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_98 = "";
	bool logic_uScriptAct_Log_Out_98 = true;
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_99 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_99 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_99 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_99 = "";
	bool logic_uScriptAct_Log_Out_99 = true;
	private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_101 = new uScriptAct_SubtractInt();
	private System.Int32 logic_uScriptAct_SubtractInt_B_101 = 1;
	bool logic_uScriptAct_SubtractInt_Out_101 = true;
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_102 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_102 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_102 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_102 = "";
	bool logic_uScriptAct_Log_Out_102 = true;
	private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_103 = new uScriptAct_SetInt( ); 
	private System.Int32 logic_uScriptAct_SetInt_Value_103 = (int)1;
	bool logic_uScriptAct_SetInt_Out_103 = true;
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_104 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_104 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_104 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_104 = "";
	bool logic_uScriptAct_Log_Out_104 = true;
	private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_105 = new uScriptAct_SubtractInt();
	private System.Int32 logic_uScriptAct_SubtractInt_B_105 = 1;
	bool logic_uScriptAct_SubtractInt_Out_105 = true;
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_106 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_106 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_106 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_106 = "";
	bool logic_uScriptAct_Log_Out_106 = true;
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_107 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_107 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_107 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_107 = "";
	bool logic_uScriptAct_Log_Out_107 = true;
	private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_108 = new uScriptAct_SubtractInt();
	private System.Int32 logic_uScriptAct_SubtractInt_B_108 = 1;
	bool logic_uScriptAct_SubtractInt_Out_108 = true;
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_109 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_109 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_109 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_109 = "";
	bool logic_uScriptAct_Log_Out_109 = true;
	private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_111 = new uScriptAct_SetInt( ); 
	private System.Int32 logic_uScriptAct_SetInt_Value_111 = (int)1;
	bool logic_uScriptAct_SetInt_Out_111 = true;
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_112 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_112 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_112 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_112 = "";
	bool logic_uScriptAct_Log_Out_112 = true;
	private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_113 = new uScriptAct_SubtractInt();
	private System.Int32 logic_uScriptAct_SubtractInt_B_113 = 1;
	bool logic_uScriptAct_SubtractInt_Out_113 = true;
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_114 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_114 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_114 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_114 = "";
	bool logic_uScriptAct_Log_Out_114 = true;
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_115 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_115 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_115 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_115 = "";
	bool logic_uScriptAct_Log_Out_115 = true;
	private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_117 = new uScriptAct_SubtractInt();
	private System.Int32 logic_uScriptAct_SubtractInt_B_117 = 1;
	bool logic_uScriptAct_SubtractInt_Out_117 = true;
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_118 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_118 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_118 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_118 = "";
	bool logic_uScriptAct_Log_Out_118 = true;
	private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_120 = new uScriptAct_SetInt( ); 
	bool logic_uScriptAct_SetInt_Out_120 = true;
	private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_121 = new uScriptAct_SubtractInt();
	private System.Int32 logic_uScriptAct_SubtractInt_B_121 = 1;
	bool logic_uScriptAct_SubtractInt_Out_121 = true;
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_122 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_122 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_122 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_122 = "";
	bool logic_uScriptAct_Log_Out_122 = true;
	private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_123 = new uScriptAct_SubtractInt();
	private System.Int32 logic_uScriptAct_SubtractInt_B_123 = 1;
	bool logic_uScriptAct_SubtractInt_Out_123 = true;
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_124 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_124 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_124 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_124 = "";
	bool logic_uScriptAct_Log_Out_124 = true;
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_125 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_125 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_125 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_125 = "";
	bool logic_uScriptAct_Log_Out_125 = true;
	/// <summary>
	/// Matches unit_search, the literal held by the _155 sender.
	/// </summary>
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_138 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_138 = "";
	private System.String logic_uScriptCon_CompareString_B_138 = "unit_search";
	bool logic_uScriptCon_CompareString_Same_138 = true;
	bool logic_uScriptCon_CompareString_Different_138 = true;
	/// <summary>
	/// Fixed delay of 0.1. Its stop list holds stop and coop_stop, the same two names found in
	/// every delay, move and rotate stop list in the class. Each list is a separate array, so
	/// editing one does not change the others. AfterDelay and Stopped are separate outlets, and
	/// both start true.
	/// </summary>
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_140 = new uScript_DelayFixed();
	private System.Single logic_uScript_DelayFixed_Duration_140 = (float)0.100000;
	private System.String[] logic_uScript_DelayFixed_StopSignal_140 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_140 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_140 = true;
	bool logic_uScript_DelayFixed_Stopped_140 = true;
	/// <summary>
	/// Sets the find_unit trigger, host only. The name is a separate literal from the unit_search
	/// and check_unit_exist signals declared near it.
	/// </summary>
	private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_142 = new uScript_BossBaseStateSetTrigger();
	private System.String logic_uScript_BossBaseStateSetTrigger_name_142 = "find_unit";
	private System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_142 = (bool)true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_142 = true;
	/// <summary>
	/// Matches check_unit_exist, the text also held by the _152 and _233 senders.
	/// </summary>
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_144 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_144 = "";
	private System.String logic_uScriptCon_CompareString_B_144 = "check_unit_exist";
	bool logic_uScriptCon_CompareString_Same_144 = true;
	bool logic_uScriptCon_CompareString_Different_144 = true;
	/// <summary>
	/// Finds the nearest target. point starts at default(Vector3), which is (0, 0, 0), so until a
	/// search writes it the stored point is the origin. Found and NotFound both start true and mean
	/// nothing before a search. The second instance, _462, keeps its own point.
	/// </summary>
	private uScript_BossBaseFindTargetNearest logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_147 = new uScript_BossBaseFindTargetNearest();
	private UnityEngine.Vector3 logic_uScript_BossBaseFindTargetNearest_point_147 = default(UnityEngine.Vector3);
	bool logic_uScript_BossBaseFindTargetNearest_Found_147 = true;
	bool logic_uScript_BossBaseFindTargetNearest_NotFound_147 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_148 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_148 = true;
	bool logic_uScriptAct_SetBool_SetTrue_148 = true;
	bool logic_uScriptAct_SetBool_SetFalse_148 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_151 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_151 = true;
	bool logic_uScriptAct_SetBool_SetTrue_151 = true;
	bool logic_uScriptAct_SetBool_SetFalse_151 = true;
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_152 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_152 = "check_unit_exist";
	bool logic_uScriptAct_SendSignal_Out_152 = true;
	/// <summary>
	/// Bool compare with True and False outlets, both starting true. There are fifteen bool
	/// compares in all, from _153 to _1149, each its own object.
	/// </summary>
	private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_153 = new uScriptCon_CompareBool();
	bool logic_uScriptCon_CompareBool_True_153 = true;
	bool logic_uScriptCon_CompareBool_False_153 = true;
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_155 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_155 = "unit_search";
	bool logic_uScriptAct_SendSignal_Out_155 = true;
	/// <summary>
	/// Checks for root.atk_select. The atk_cnt_set sender _166 follows it in declaration order, but
	/// declaration order only sets the order of initialisation, not the order in which steps run.
	/// </summary>
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_163 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_163 = "root.atk_select";
	bool logic_uScript_MecanimStateIs_Yes_163 = true;
	bool logic_uScript_MecanimStateIs_No_163 = true;
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_166 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_166 = "atk_cnt_set";
	bool logic_uScriptAct_SendSignal_Out_166 = true;
	/// <summary>
	/// Raises an interruption named stop, which is also the first entry of every stop list in the
	/// class. The two coincide only while both literals are kept identical.
	/// </summary>
	private uScript_RiseInterruption logic_uScript_RiseInterruption_uScript_RiseInterruption_169 = new uScript_RiseInterruption();
	private System.String logic_uScript_RiseInterruption_signalName_169 = "stop";
	bool logic_uScript_RiseInterruption_Out_169 = true;
	private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_171 = new uScript_BossBaseStateSetInt();
	private System.String logic_uScript_BossBaseStateSetInt_name_171 = "atk_ID";
	private System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_171 = (bool)true;
	bool logic_uScript_BossBaseStateSetInt_Out_171 = true;
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_175 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_175 = "atk_node_on";
	bool logic_uScriptAct_SendSignal_Out_175 = true;
	/// <summary>
	/// Adds 1 with the same fixed step size as every other add in the class.
	/// </summary>
	private uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_182 = new uScriptAct_AddInt_v2();
	private System.Int32 logic_uScriptAct_AddInt_v2_B_182 = 1;
	bool logic_uScriptAct_AddInt_v2_Out_182 = true;
	/// <summary>
	/// Float compare with B fixed at 0.7, declared beside the _188 life query; _784 and _785 form
	/// an identical pair. An A of 0.65 falls on the LessThan side and 0.75 on the GreaterThan side.
	/// An A of exactly 0.7 satisfies EqualTo, though a computed value near 0.7 can differ in its
	/// last bit through float rounding.
	/// </summary>
	private uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_187 = new uScriptCon_CompareFloat();
	private System.Single logic_uScriptCon_CompareFloat_B_187 = (float)0.700000;
	bool logic_uScriptCon_CompareFloat_GreaterThan_187 = true;
	bool logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_187 = true;
	bool logic_uScriptCon_CompareFloat_EqualTo_187 = true;
	bool logic_uScriptCon_CompareFloat_NotEqualTo_187 = true;
	bool logic_uScriptCon_CompareFloat_LessThanOrEqualTo_187 = true;
	bool logic_uScriptCon_CompareFloat_LessThan_187 = true;
	private uScript_BossBaseGetLife logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_188 = new uScript_BossBaseGetLife();
	bool logic_uScript_BossBaseGetLife_Out_188 = true;
	private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_189 = new uScript_BossBaseStateSetInt();
	private System.String logic_uScript_BossBaseStateSetInt_name_189 = "atk_ID";
	private System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_189 = (bool)true;
	bool logic_uScript_BossBaseStateSetInt_Out_189 = true;
	/// <summary>
	/// Integer compare with B fixed at 3. An A of 2 gives LessThan, 3 gives EqualTo and 4 gives
	/// GreaterThan. The _334 and _789 compares carry the same B.
	/// </summary>
	private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_190 = new uScriptCon_CompareInt();
	private System.Int32 logic_uScriptCon_CompareInt_B_190 = (int)3;
	bool logic_uScriptCon_CompareInt_GreaterThan_190 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_190 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_190 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_190 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_190 = true;
	bool logic_uScriptCon_CompareInt_LessThan_190 = true;
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_191 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_191 = "atk_sellect_near";
	bool logic_uScriptAct_SendSignal_Out_191 = true;
	private uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_193 = new uScriptAct_AddInt_v2();
	private System.Int32 logic_uScriptAct_AddInt_v2_B_193 = 1;
	bool logic_uScriptAct_AddInt_v2_Out_193 = true;
	private uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_195 = new uScriptAct_AddInt_v2();
	private System.Int32 logic_uScriptAct_AddInt_v2_B_195 = 1;
	bool logic_uScriptAct_AddInt_v2_Out_195 = true;
	private uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_197 = new uScriptAct_AddInt_v2();
	private System.Int32 logic_uScriptAct_AddInt_v2_B_197 = 1;
	bool logic_uScriptAct_AddInt_v2_Out_197 = true;
	/// <summary>
	/// Pie-shaped target search with origin -90, degree 50, limit 700 and related on. The _216
	/// search is identical except that its origin is 90, so the two mirror each other if origin is
	/// an angle from one axis. The limit of 700 is 100 more than local_near_circle.
	/// </summary>
	private uScript_BossBaseFindTargetPie logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_202 = new uScript_BossBaseFindTargetPie();
	private System.Single logic_uScript_BossBaseFindTargetPie_origin_202 = (float)-90;
	private System.Single logic_uScript_BossBaseFindTargetPie_degree_202 = (float)50;
	private System.Single logic_uScript_BossBaseFindTargetPie_limit_202 = (float)700;
	private System.Boolean logic_uScript_BossBaseFindTargetPie_related_202 = (bool)true;
	private UnityEngine.Vector3 logic_uScript_BossBaseFindTargetPie_point_202 = default(UnityEngine.Vector3);
	bool logic_uScript_BossBaseFindTargetPie_Found_202 = true;
	bool logic_uScript_BossBaseFindTargetPie_NotFound_202 = true;
	/// <summary>
	/// SetBool steps _204, _211, _212, _214 and _215 follow the three-outlet pattern. Each is a
	/// separate object, so their outlet flags never affect one another.
	/// </summary>
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_204 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_204 = true;
	bool logic_uScriptAct_SetBool_SetTrue_204 = true;
	bool logic_uScriptAct_SetBool_SetFalse_204 = true;
	/// <summary>
	/// Matches check_side_unit, the text held by the _273 sender.
	/// </summary>
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_206 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_206 = "";
	private System.String logic_uScriptCon_CompareString_B_206 = "check_side_unit";
	bool logic_uScriptCon_CompareString_Same_206 = true;
	bool logic_uScriptCon_CompareString_Different_206 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_211 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_211 = true;
	bool logic_uScriptAct_SetBool_SetTrue_211 = true;
	bool logic_uScriptAct_SetBool_SetFalse_211 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_212 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_212 = true;
	bool logic_uScriptAct_SetBool_SetTrue_212 = true;
	bool logic_uScriptAct_SetBool_SetFalse_212 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_214 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_214 = true;
	bool logic_uScriptAct_SetBool_SetTrue_214 = true;
	bool logic_uScriptAct_SetBool_SetFalse_214 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_215 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_215 = true;
	bool logic_uScriptAct_SetBool_SetTrue_215 = true;
	bool logic_uScriptAct_SetBool_SetFalse_215 = true;
	private uScript_BossBaseFindTargetPie logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_216 = new uScript_BossBaseFindTargetPie();
	private System.Single logic_uScript_BossBaseFindTargetPie_origin_216 = (float)90;
	private System.Single logic_uScript_BossBaseFindTargetPie_degree_216 = (float)50;
	private System.Single logic_uScript_BossBaseFindTargetPie_limit_216 = (float)700;
	private System.Boolean logic_uScript_BossBaseFindTargetPie_related_216 = (bool)true;
	private UnityEngine.Vector3 logic_uScript_BossBaseFindTargetPie_point_216 = default(UnityEngine.Vector3);
	bool logic_uScript_BossBaseFindTargetPie_Found_216 = true;
	bool logic_uScript_BossBaseFindTargetPie_NotFound_216 = true;
	/// <summary>
	/// Sets walk_start; _226 sets walk_end and the _221 check names root.center_walk. The three are
	/// separate literals with no shared constant.
	/// </summary>
	private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_219 = new uScript_BossBaseStateSetTrigger();
	private System.String logic_uScript_BossBaseStateSetTrigger_name_219 = "walk_start";
	private System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_219 = (bool)true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_219 = true;
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_221 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_221 = "root.center_walk";
	bool logic_uScript_MecanimStateIs_Yes_221 = true;
	bool logic_uScript_MecanimStateIs_No_221 = true;
	/// <summary>
	/// Moves toward to0, which starts at the origin; a move started before to0 is assigned would
	/// head for (0, 0, 0), not local_center. Unlike the delays, this step has only a Finished
	/// outlet and no Stopped outlet, although it carries the same stop list.
	/// </summary>
	private uScript_BossBaseMoveTo logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_223 = new uScript_BossBaseMoveTo();
	private UnityEngine.Vector3 logic_uScript_BossBaseMoveTo_to0_223 = default(UnityEngine.Vector3);
	private System.String[] logic_uScript_BossBaseMoveTo_stopSignals_223 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_BossBaseMoveTo_Immediate_223 = (bool)true;
	bool logic_uScript_BossBaseMoveTo_Finished_223 = true;
	private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_226 = new uScript_BossBaseStateSetTrigger();
	private System.String logic_uScript_BossBaseStateSetTrigger_name_226 = "walk_end";
	private System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_226 = (bool)true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_226 = true;
	/// <summary>
	/// Matches check_range_unit, the text held by the _236 sender.
	/// </summary>
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_229 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_229 = "";
	private System.String logic_uScriptCon_CompareString_B_229 = "check_range_unit";
	bool logic_uScriptCon_CompareString_Same_229 = true;
	bool logic_uScriptCon_CompareString_Different_229 = true;
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_233 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_233 = "check_unit_exist";
	bool logic_uScriptAct_SendSignal_Out_233 = true;
	private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_234 = new uScriptCon_CompareBool();
	bool logic_uScriptCon_CompareBool_True_234 = true;
	bool logic_uScriptCon_CompareBool_False_234 = true;
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_236 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_236 = "check_range_unit";
	bool logic_uScriptAct_SendSignal_Out_236 = true;
	/// <summary>
	/// Circle search with no radius field; its only fixed field is the point, which starts at the
	/// origin. _845 is a second, independent circle search with its own point.
	/// </summary>
	private uScript_BossBaseFindTargetCircle logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_237 = new uScript_BossBaseFindTargetCircle();
	private UnityEngine.Vector3 logic_uScript_BossBaseFindTargetCircle_point_237 = default(UnityEngine.Vector3);
	bool logic_uScript_BossBaseFindTargetCircle_Found_237 = true;
	bool logic_uScript_BossBaseFindTargetCircle_NotFound_237 = true;
	/// <summary>
	/// SetBool steps _241, _243 and _245 start with all outlets true, like every SetBool in the
	/// class.
	/// </summary>
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_241 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_241 = true;
	bool logic_uScriptAct_SetBool_SetTrue_241 = true;
	bool logic_uScriptAct_SetBool_SetFalse_241 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_243 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_243 = true;
	bool logic_uScriptAct_SetBool_SetTrue_243 = true;
	bool logic_uScriptAct_SetBool_SetFalse_243 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_245 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_245 = true;
	bool logic_uScriptAct_SetBool_SetTrue_245 = true;
	bool logic_uScriptAct_SetBool_SetFalse_245 = true;
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_247 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_247 = "atk_sellect_near";
	bool logic_uScriptAct_SendSignal_Out_247 = true;
	/// <summary>
	/// Checks for root.two_swords. The float local_two_swords_loop shares the words but is a
	/// separate value that this string does not refer to.
	/// </summary>
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_250 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_250 = "root.two_swords";
	bool logic_uScript_MecanimStateIs_Yes_250 = true;
	bool logic_uScript_MecanimStateIs_No_250 = true;
	/// <summary>
	/// Sets the unit_beside trigger; _256 sets unit_lg. Trigger names carry no root. prefix, unlike
	/// the state names they sit beside.
	/// </summary>
	private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_253 = new uScript_BossBaseStateSetTrigger();
	private System.String logic_uScript_BossBaseStateSetTrigger_name_253 = "unit_beside";
	private System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_253 = (bool)true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_253 = true;
	private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_256 = new uScript_BossBaseStateSetTrigger();
	private System.String logic_uScript_BossBaseStateSetTrigger_name_256 = "unit_lg";
	private System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_256 = (bool)true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_256 = true;
	/// <summary>
	/// The state names root.atk_ Longitudinal_2 and root.atk_ Beside_loop contain a space after
	/// atk_. The _310 and _312 transitions use the same spacing, and a check matches only the exact
	/// text, so the space has to be kept.
	/// </summary>
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_259 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_259 = "root.atk_ Longitudinal_2";
	bool logic_uScript_MecanimStateIs_Yes_259 = true;
	bool logic_uScript_MecanimStateIs_No_259 = true;
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_262 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_262 = "root.atk_ Beside_loop";
	bool logic_uScript_MecanimStateIs_Yes_262 = true;
	bool logic_uScript_MecanimStateIs_No_262 = true;
	/// <summary>
	/// Checks for root.atk_kick. The _365 and _367 checks name the side-specific states
	/// root.atk_kick_R and root.atk_kick_L separately.
	/// </summary>
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_266 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_266 = "root.atk_kick";
	bool logic_uScript_MecanimStateIs_Yes_266 = true;
	bool logic_uScript_MecanimStateIs_No_266 = true;
	/// <summary>
	/// Sets unit_left; _279 sets unit_right. The two trigger names differ only in their last word.
	/// </summary>
	private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_269 = new uScript_BossBaseStateSetTrigger();
	private System.String logic_uScript_BossBaseStateSetTrigger_name_269 = "unit_left";
	private System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_269 = (bool)true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_269 = true;
	/// <summary>
	/// Bool compares _270 and _271 are declared together, but each keeps its own True and False
	/// outlets.
	/// </summary>
	private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_270 = new uScriptCon_CompareBool();
	bool logic_uScriptCon_CompareBool_True_270 = true;
	bool logic_uScriptCon_CompareBool_False_270 = true;
	private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_271 = new uScriptCon_CompareBool();
	bool logic_uScriptCon_CompareBool_True_271 = true;
	bool logic_uScriptCon_CompareBool_False_271 = true;
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_273 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_273 = "check_side_unit";
	bool logic_uScriptAct_SendSignal_Out_273 = true;
	private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_279 = new uScript_BossBaseStateSetTrigger();
	private System.String logic_uScript_BossBaseStateSetTrigger_name_279 = "unit_right";
	private System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_279 = (bool)true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_279 = true;
	/// <summary>
	/// Checks for root.tornado_1, the state the _321 transition also targets. The _344 check names
	/// root.tornado_2.
	/// </summary>
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_281 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_281 = "root.tornado_1";
	bool logic_uScript_MecanimStateIs_Yes_281 = true;
	bool logic_uScript_MecanimStateIs_No_281 = true;
	/// <summary>
	/// Checks for root.atk_chg_loop. The float local_atk_chg_loop shares the words but is not
	/// linked to this string.
	/// </summary>
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_285 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_285 = "root.atk_chg_loop";
	bool logic_uScript_MecanimStateIs_Yes_285 = true;
	bool logic_uScript_MecanimStateIs_No_285 = true;
	/// <summary>
	/// Checks the state root.atk_end, while the _291 trigger sets atk_end without the root. prefix.
	/// State names and trigger names are separate strings, and the prefix applies only to the state
	/// names.
	/// </summary>
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_288 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_288 = "root.atk_end";
	bool logic_uScript_MecanimStateIs_Yes_288 = true;
	bool logic_uScript_MecanimStateIs_No_288 = true;
	private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_291 = new uScript_BossBaseStateSetTrigger();
	private System.String logic_uScript_BossBaseStateSetTrigger_name_291 = "atk_end";
	private System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_291 = (bool)true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_291 = true;
	/// <summary>
	/// Sends action_wait_set, the literal the _15 compare tests for.
	/// </summary>
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_292 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_292 = "action_wait_set";
	bool logic_uScriptAct_SendSignal_Out_292 = true;
	private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_293 = new uScript_BossBaseStateSetInt();
	private System.String logic_uScript_BossBaseStateSetInt_name_293 = "atk_ID";
	private System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_293 = (bool)true;
	bool logic_uScript_BossBaseStateSetInt_Out_293 = true;
	/// <summary>
	/// Delay with no duration field of its own, unlike _140, which fixes 0.1; only its stop list
	/// and Immediate flag are set here. _553, _668, _686, _700, _705, _706, _708, _737, _990,
	/// _1016, _1017 and _1034 follow the same pattern.
	/// </summary>
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_297 = new uScript_DelayFixed();
	private System.String[] logic_uScript_DelayFixed_StopSignal_297 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_297 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_297 = true;
	bool logic_uScript_DelayFixed_Stopped_297 = true;
	/// <summary>
	/// Sends atk_cnt_set, the second of the two senders that pair with the _28 compare.
	/// </summary>
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_298 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_298 = "atk_cnt_set";
	bool logic_uScriptAct_SendSignal_Out_298 = true;
	/// <summary>
	/// SetInt steps _306 and _307 fix no value, so they are not tied to the 1 to 4 constants used
	/// elsewhere.
	/// </summary>
	private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_306 = new uScriptAct_SetInt( ); 
	bool logic_uScriptAct_SetInt_Out_306 = true;
	private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_307 = new uScriptAct_SetInt( ); 
	bool logic_uScriptAct_SetInt_Out_307 = true;
	/// <summary>
	/// Button labelled 二刀攻撃（横）, and _309 is labelled 二刀攻撃（縦）. The parentheses are full-width
	/// characters, so a text search using ASCII parentheses will not find these labels.
	/// </summary>
	private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_308 = new uScriptAct_GUILayoutButton();
	private System.String logic_uScriptAct_GUILayoutButton_Text_308 = (string)"二刀攻撃（横）";
	private System.String logic_uScriptAct_GUILayoutButton_Tooltip_308 = "";
	private System.String logic_uScriptAct_GUILayoutButton_Style_308 = "";
	private UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_308 = new UnityEngine.GUILayoutOption [] {};
	bool logic_uScriptAct_GUILayoutButton_Out_308 = true;
	private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_309 = new uScriptAct_GUILayoutButton();
	private System.String logic_uScriptAct_GUILayoutButton_Text_309 = (string)"二刀攻撃（縦）";
	private System.String logic_uScriptAct_GUILayoutButton_Tooltip_309 = "";
	private System.String logic_uScriptAct_GUILayoutButton_Style_309 = "";
	private UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_309 = new UnityEngine.GUILayoutOption [] {};
	bool logic_uScriptAct_GUILayoutButton_Out_309 = true;
	/// <summary>
	/// Transition to root.atk_ Beside_start; _312 is the transition to root.atk_ Longitudinal_1.
	/// Both keep the space after atk_ that the _259 and _262 checks also use.
	/// </summary>
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_310 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_310 = "root.atk_ Beside_start";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_310 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_310 = true;
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_312 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_312 = "root.atk_ Longitudinal_1";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_312 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_312 = true;
	/// <summary>
	/// Button キック（右） is declared beside the root.atk_kick_R transition, and button キック（左） beside
	/// root.atk_kick_L. The _365 and _367 checks test the same two state names.
	/// </summary>
	private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_314 = new uScriptAct_GUILayoutButton();
	private System.String logic_uScriptAct_GUILayoutButton_Text_314 = (string)"キック（右）";
	private System.String logic_uScriptAct_GUILayoutButton_Tooltip_314 = "";
	private System.String logic_uScriptAct_GUILayoutButton_Style_314 = "";
	private UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_314 = new UnityEngine.GUILayoutOption [] {};
	bool logic_uScriptAct_GUILayoutButton_Out_314 = true;
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_316 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_316 = "root.atk_kick_R";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_316 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_316 = true;
	private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_317 = new uScriptAct_GUILayoutButton();
	private System.String logic_uScriptAct_GUILayoutButton_Text_317 = (string)"キック（左）";
	private System.String logic_uScriptAct_GUILayoutButton_Tooltip_317 = "";
	private System.String logic_uScriptAct_GUILayoutButton_Style_317 = "";
	private UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_317 = new UnityEngine.GUILayoutOption [] {};
	bool logic_uScriptAct_GUILayoutButton_Out_317 = true;
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_318 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_318 = "root.atk_kick_L";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_318 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_318 = true;
	/// <summary>
	/// Button 一刀攻撃（右） is declared beside the transition to root.tornado_1, and button 必殺技１ beside
	/// the transition to root.atk_chg. Declaration order alone does not connect a button to a
	/// transition.
	/// </summary>
	private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_320 = new uScriptAct_GUILayoutButton();
	private System.String logic_uScriptAct_GUILayoutButton_Text_320 = (string)"一刀攻撃（右）";
	private System.String logic_uScriptAct_GUILayoutButton_Tooltip_320 = "";
	private System.String logic_uScriptAct_GUILayoutButton_Style_320 = "";
	private UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_320 = new UnityEngine.GUILayoutOption [] {};
	bool logic_uScriptAct_GUILayoutButton_Out_320 = true;
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_321 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_321 = "root.tornado_1";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_321 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_321 = true;
	private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_323 = new uScriptAct_GUILayoutButton();
	private System.String logic_uScriptAct_GUILayoutButton_Text_323 = (string)"必殺技１";
	private System.String logic_uScriptAct_GUILayoutButton_Tooltip_323 = "";
	private System.String logic_uScriptAct_GUILayoutButton_Style_323 = "";
	private UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_323 = new UnityEngine.GUILayoutOption [] {};
	bool logic_uScriptAct_GUILayoutButton_Out_323 = true;
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_324 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_324 = "root.atk_chg";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_324 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_324 = true;
	/// <summary>
	/// Checks for root.atk_chg_shoot_start; the _469 check names root.atk_chg_shoot_loop.
	/// </summary>
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_328 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_328 = "root.atk_chg_shoot_start";
	bool logic_uScript_MecanimStateIs_Yes_328 = true;
	bool logic_uScript_MecanimStateIs_No_328 = true;
	private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_330 = new uScriptCon_CompareBool();
	bool logic_uScriptCon_CompareBool_True_330 = true;
	bool logic_uScriptCon_CompareBool_False_330 = true;
	/// <summary>
	/// Adds 1 next to the _334 compare, whose B is 3. Starting from 0, three additions reach 3, the
	/// first value at which GreaterThanOrEqualTo holds against that B.
	/// </summary>
	private uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_332 = new uScriptAct_AddInt_v2();
	private System.Int32 logic_uScriptAct_AddInt_v2_B_332 = 1;
	bool logic_uScriptAct_AddInt_v2_Out_332 = true;
	private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_334 = new uScriptCon_CompareInt();
	private System.Int32 logic_uScriptCon_CompareInt_B_334 = (int)3;
	bool logic_uScriptCon_CompareInt_GreaterThan_334 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_334 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_334 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_334 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_334 = true;
	bool logic_uScriptCon_CompareInt_LessThan_334 = true;
	/// <summary>
	/// SetInt _335, like _349, fixes no value.
	/// </summary>
	private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_335 = new uScriptAct_SetInt( ); 
	bool logic_uScriptAct_SetInt_Out_335 = true;
	private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_341 = new uScriptCon_CompareBool();
	bool logic_uScriptCon_CompareBool_True_341 = true;
	bool logic_uScriptCon_CompareBool_False_341 = true;
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_344 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_344 = "root.tornado_2";
	bool logic_uScript_MecanimStateIs_Yes_344 = true;
	bool logic_uScript_MecanimStateIs_No_344 = true;
	/// <summary>
	/// SetBool steps _346 and _352 keep separate outlet flags.
	/// </summary>
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_346 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_346 = true;
	bool logic_uScriptAct_SetBool_SetTrue_346 = true;
	bool logic_uScriptAct_SetBool_SetFalse_346 = true;
	private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_349 = new uScriptAct_SetInt( ); 
	bool logic_uScriptAct_SetInt_Out_349 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_352 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_352 = true;
	bool logic_uScriptAct_SetBool_SetTrue_352 = true;
	bool logic_uScriptAct_SetBool_SetFalse_352 = true;
	/// <summary>
	/// Transition to root.idle, the same full name the _48 check tests.
	/// </summary>
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_354 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_354 = "root.idle";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_354 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_354 = true;
	private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_361 = new uScriptCon_CompareBool();
	bool logic_uScriptCon_CompareBool_True_361 = true;
	bool logic_uScriptCon_CompareBool_False_361 = true;
	/// <summary>
	/// Sets loop_end. Four triggers set this name (_363, _559, _677 and _1001), each with its own
	/// object and its own copy of the literal.
	/// </summary>
	private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_363 = new uScript_BossBaseStateSetTrigger();
	private System.String logic_uScript_BossBaseStateSetTrigger_name_363 = "loop_end";
	private System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_363 = (bool)true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_363 = true;
	/// <summary>
	/// Checks for root.atk_kick_R; _367 checks root.atk_kick_L. These are the names of the _316 and
	/// _318 transitions.
	/// </summary>
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_365 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_365 = "root.atk_kick_R";
	bool logic_uScript_MecanimStateIs_Yes_365 = true;
	bool logic_uScript_MecanimStateIs_No_365 = true;
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_367 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_367 = "root.atk_kick_L";
	bool logic_uScript_MecanimStateIs_Yes_367 = true;
	bool logic_uScript_MecanimStateIs_No_367 = true;
	/// <summary>
	/// Frame-based delay of 65 at a rate of 30. Read as frames at 30 per second, that is 65 / 30,
	/// about 2.17 seconds. The _370 delay is identical, so the two stay in step only if both are
	/// edited. Fps is an int, so a rate such as 29.97 cannot be expressed.
	/// </summary>
	private uScript_DelayFixedFrame logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_369 = new uScript_DelayFixedFrame();
	private System.Int32 logic_uScript_DelayFixedFrame_Duration_369 = (int)65;
	private System.Int32 logic_uScript_DelayFixedFrame_Fps_369 = (int)30;
	private System.String[] logic_uScript_DelayFixedFrame_StopSignal_369 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixedFrame_Immediate_369 = (bool)true;
	bool logic_uScript_DelayFixedFrame_AfterDelay_369 = true;
	bool logic_uScript_DelayFixedFrame_Stopped_369 = true;
	private uScript_DelayFixedFrame logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_370 = new uScript_DelayFixedFrame();
	private System.Int32 logic_uScript_DelayFixedFrame_Duration_370 = (int)65;
	private System.Int32 logic_uScript_DelayFixedFrame_Fps_370 = (int)30;
	private System.String[] logic_uScript_DelayFixedFrame_StopSignal_370 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixedFrame_Immediate_370 = (bool)true;
	bool logic_uScript_DelayFixedFrame_AfterDelay_370 = true;
	bool logic_uScript_DelayFixedFrame_Stopped_370 = true;
	/// <summary>
	/// Boss effects p_kick_R and p_kick_L, followed by p_chg and p_chg_ release. The last name has
	/// a space after the underscore, and the string is stored exactly as written.
	/// </summary>
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_371 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_371 = "p_kick_R";
	bool logic_uScript_BossBaseCreateBossEffect_Out_371 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_372 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_372 = "p_kick_L";
	bool logic_uScript_BossBaseCreateBossEffect_Out_372 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_375 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_375 = "p_chg";
	bool logic_uScript_BossBaseCreateBossEffect_Out_375 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_378 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_378 = "p_chg_ release";
	bool logic_uScript_BossBaseCreateBossEffect_Out_378 = true;
	/// <summary>
	/// Destroy steps declare no name field, so no initializer fixes which effect each one removes.
	/// Every destroy step in the class is its own object carrying only an Out flag.
	/// </summary>
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_382 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_382 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_383 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_383 = true;
	/// <summary>
	/// Hit-effect check with Yes and No outlets, both starting true.
	/// </summary>
	private uScript_HitEffectIs logic_uScript_HitEffectIs_uScript_HitEffectIs_389 = new uScript_HitEffectIs();
	bool logic_uScript_HitEffectIs_Yes_389 = true;
	bool logic_uScript_HitEffectIs_No_389 = true;
	/// <summary>
	/// Adds 1 at _391; the SetInt _394 beside it fixes no value.
	/// </summary>
	private uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_391 = new uScriptAct_AddInt_v2();
	private System.Int32 logic_uScriptAct_AddInt_v2_B_391 = 1;
	bool logic_uScriptAct_AddInt_v2_Out_391 = true;
	private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_394 = new uScriptAct_SetInt( ); 
	bool logic_uScriptAct_SetInt_Out_394 = true;
	/// <summary>
	/// State checks for root.dmg_footL, root.dmg_footR, root.dmg_armL and root.dmg_armR. Their
	/// names match the _69, _71, _438 and _440 transitions.
	/// </summary>
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_397 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_397 = "root.dmg_footL";
	bool logic_uScript_MecanimStateIs_Yes_397 = true;
	bool logic_uScript_MecanimStateIs_No_397 = true;
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_399 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_399 = "root.dmg_footR";
	bool logic_uScript_MecanimStateIs_Yes_399 = true;
	bool logic_uScript_MecanimStateIs_No_399 = true;
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_401 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_401 = "root.dmg_armL";
	bool logic_uScript_MecanimStateIs_Yes_401 = true;
	bool logic_uScript_MecanimStateIs_No_401 = true;
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_403 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_403 = "root.dmg_armR";
	bool logic_uScript_MecanimStateIs_Yes_403 = true;
	bool logic_uScript_MecanimStateIs_No_403 = true;
	/// <summary>
	/// Destroy _406, SetInt _407, SetBool _413 and destroy _414 are four independent objects with
	/// no fixed parameters apart from their outlets.
	/// </summary>
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_406 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_406 = true;
	private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_407 = new uScriptAct_SetInt( ); 
	bool logic_uScriptAct_SetInt_Out_407 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_413 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_413 = true;
	bool logic_uScriptAct_SetBool_SetTrue_413 = true;
	bool logic_uScriptAct_SetBool_SetFalse_413 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_414 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_414 = true;
	private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_418 = new uScript_BossBaseStateSetInt();
	private System.String logic_uScript_BossBaseStateSetInt_name_418 = "atk_ID";
	private System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_418 = (bool)true;
	bool logic_uScript_BossBaseStateSetInt_Out_418 = true;
	/// <summary>
	/// SetInt _420 fixes no value, and the bool compare _421 beside it has the usual two outlets.
	/// </summary>
	private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_420 = new uScriptAct_SetInt( ); 
	bool logic_uScriptAct_SetInt_Out_420 = true;
	private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_421 = new uScriptCon_CompareBool();
	bool logic_uScriptCon_CompareBool_True_421 = true;
	bool logic_uScriptCon_CompareBool_False_421 = true;
	private uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_425 = new uScriptCon_ManualSwitch();
	/// <summary>
	/// Picks from 1, 2, 3 and 4, with a weight of 100 each. The list and weight arrays are
	/// parallel, weight[i] belonging to list[i], so they must stay the same length. With equal
	/// weights read as relative, each value has 100 / 400 = 25 percent. Raising one weight to 200
	/// would give it 200 / 500 = 40 percent and each of the others 20 percent.
	/// </summary>
	private uScript_ChoiceInt logic_uScript_ChoiceInt_uScript_ChoiceInt_426 = new uScript_ChoiceInt();
	private System.Int32[] logic_uScript_ChoiceInt_list_426 = new System.Int32[] { 1, 2, 3, 4 };
	private System.Single[] logic_uScript_ChoiceInt_weight_426 = new System.Single[] { 100, 100, 100, 100 };
	bool logic_uScript_ChoiceInt_Out_426 = true;
	/// <summary>
	/// Four transitions, to root.down_front_1, down_right_1, down_left_1 and down_back_1, one for
	/// each direction. That is the same count as the entries in the _426 and _467 choice lists.
	/// </summary>
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_428 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_428 = "root.down_front_1";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_428 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_428 = true;
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_429 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_429 = "root.down_right_1";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_429 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_429 = true;
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_433 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_433 = "root.down_left_1";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_433 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_433 = true;
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_435 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_435 = "root.down_back_1";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_435 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_435 = true;
	/// <summary>
	/// Matches R_arm_2; _437 matches L_arm_2. These are indices 4 and 3 of the target-name arrays,
	/// and _721 repeats the L_arm_2 literal.
	/// </summary>
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_436 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_436 = "";
	private System.String logic_uScriptCon_CompareString_B_436 = "R_arm_2";
	bool logic_uScriptCon_CompareString_Same_436 = true;
	bool logic_uScriptCon_CompareString_Different_436 = true;
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_437 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_437 = "";
	private System.String logic_uScriptCon_CompareString_B_437 = "L_arm_2";
	bool logic_uScriptCon_CompareString_Same_437 = true;
	bool logic_uScriptCon_CompareString_Different_437 = true;
	/// <summary>
	/// Transition to root.dmg_armL; _440 goes to root.dmg_armR. The _401 and _403 checks carry the
	/// same names.
	/// </summary>
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_438 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_438 = "root.dmg_armL";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_438 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_438 = true;
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_440 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_440 = "root.dmg_armR";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_440 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_440 = true;
	/// <summary>
	/// Bool compare _443 and manual switch _444 are declared together but share no state.
	/// </summary>
	private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_443 = new uScriptCon_CompareBool();
	bool logic_uScriptCon_CompareBool_True_443 = true;
	bool logic_uScriptCon_CompareBool_False_443 = true;
	private uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_444 = new uScriptCon_ManualSwitch();
	/// <summary>
	/// Transitions to root.dead_back, dead_front, dead_right and dead_left. Together with root.dead
	/// in _3, five transition names in the class begin with root.dead.
	/// </summary>
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_446 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_446 = "root.dead_back";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_446 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_446 = true;
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_448 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_448 = "root.dead_front";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_448 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_448 = true;
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_449 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_449 = "root.dead_right";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_449 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_449 = true;
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_450 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_450 = "root.dead_left";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_450 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_450 = true;
	/// <summary>
	/// Matches p_current_lg; _454 matches p_current_side. The _654 and _657 senders hold these
	/// texts.
	/// </summary>
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_451 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_451 = "";
	private System.String logic_uScriptCon_CompareString_B_451 = "p_current_lg";
	bool logic_uScriptCon_CompareString_Same_451 = true;
	bool logic_uScriptCon_CompareString_Different_451 = true;
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_454 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_454 = "";
	private System.String logic_uScriptCon_CompareString_B_454 = "p_current_side";
	bool logic_uScriptCon_CompareString_Same_454 = true;
	bool logic_uScriptCon_CompareString_Different_454 = true;
	/// <summary>
	/// Matches trnedo_p1; _457 matches trnedo_p1_destroy. The _984 and _985 senders hold the same
	/// texts. These signal names are independent of the p_tornado effect names, so a rename in one
	/// set does not carry over to the other.
	/// </summary>
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_456 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_456 = "";
	private System.String logic_uScriptCon_CompareString_B_456 = "trnedo_p1";
	bool logic_uScriptCon_CompareString_Same_456 = true;
	bool logic_uScriptCon_CompareString_Different_456 = true;
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_457 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_457 = "";
	private System.String logic_uScriptCon_CompareString_B_457 = "trnedo_p1_destroy";
	bool logic_uScriptCon_CompareString_Same_457 = true;
	bool logic_uScriptCon_CompareString_Different_457 = true;
	/// <summary>
	/// Delays of 0.1 at _459 and _461. Seven delays in the class fix 0.1: _140, _459, _461, _775,
	/// _813, _992 and _1024.
	/// </summary>
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_459 = new uScript_DelayFixed();
	private System.Single logic_uScript_DelayFixed_Duration_459 = (float)0.100000;
	private System.String[] logic_uScript_DelayFixed_StopSignal_459 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_459 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_459 = true;
	bool logic_uScript_DelayFixed_Stopped_459 = true;
	private uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_460 = new uScriptCon_ManualSwitch();
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_461 = new uScript_DelayFixed();
	private System.Single logic_uScript_DelayFixed_Duration_461 = (float)0.100000;
	private System.String[] logic_uScript_DelayFixed_StopSignal_461 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_461 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_461 = true;
	bool logic_uScript_DelayFixed_Stopped_461 = true;
	/// <summary>
	/// Second nearest-target search. Its point and outlets are separate from those of _147.
	/// </summary>
	private uScript_BossBaseFindTargetNearest logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_462 = new uScript_BossBaseFindTargetNearest();
	private UnityEngine.Vector3 logic_uScript_BossBaseFindTargetNearest_point_462 = default(UnityEngine.Vector3);
	bool logic_uScript_BossBaseFindTargetNearest_Found_462 = true;
	bool logic_uScript_BossBaseFindTargetNearest_NotFound_462 = true;
	/// <summary>
	/// Same list and weights as _426, held in separate arrays, so editing one leaves the other's
	/// odds unchanged.
	/// </summary>
	private uScript_ChoiceInt logic_uScript_ChoiceInt_uScript_ChoiceInt_467 = new uScript_ChoiceInt();
	private System.Int32[] logic_uScript_ChoiceInt_list_467 = new System.Int32[] { 1, 2, 3, 4 };
	private System.Single[] logic_uScript_ChoiceInt_weight_467 = new System.Single[] { 100, 100, 100, 100 };
	bool logic_uScript_ChoiceInt_Out_467 = true;
	/// <summary>
	/// Checks for root.atk_chg_shoot_loop; _471 checks root.typhoon.
	/// </summary>
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_469 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_469 = "root.atk_chg_shoot_loop";
	bool logic_uScript_MecanimStateIs_Yes_469 = true;
	bool logic_uScript_MecanimStateIs_No_469 = true;
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_471 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_471 = "root.typhoon";
	bool logic_uScript_MecanimStateIs_Yes_471 = true;
	bool logic_uScript_MecanimStateIs_No_471 = true;
	/// <summary>
	/// Six boss effects, p_s_side_twosword_L1 to L3 and R1 to R3, declared L1, L2, L3, R1, R2, R3.
	/// The p_n_side, p_s_lg and p_n_lg groups that follow each use the same six suffixes in a
	/// different order. Field order only affects the order of initialisation.
	/// </summary>
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_473 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_473 = "p_s_side_twosword_L1";
	bool logic_uScript_BossBaseCreateBossEffect_Out_473 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_475 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_475 = "p_s_side_twosword_L2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_475 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_478 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_478 = "p_s_side_twosword_L3";
	bool logic_uScript_BossBaseCreateBossEffect_Out_478 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_479 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_479 = "p_s_side_twosword_R1";
	bool logic_uScript_BossBaseCreateBossEffect_Out_479 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_482 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_482 = "p_s_side_twosword_R2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_482 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_483 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_483 = "p_s_side_twosword_R3";
	bool logic_uScript_BossBaseCreateBossEffect_Out_483 = true;
	/// <summary>
	/// The p_n_side_twosword group is declared R2, L1, R3, L2, L3, R1. Each name appears once in
	/// the group.
	/// </summary>
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_493 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_493 = "p_n_side_twosword_R2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_493 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_495 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_495 = "p_n_side_twosword_L1";
	bool logic_uScript_BossBaseCreateBossEffect_Out_495 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_496 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_496 = "p_n_side_twosword_R3";
	bool logic_uScript_BossBaseCreateBossEffect_Out_496 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_500 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_500 = "p_n_side_twosword_L2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_500 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_502 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_502 = "p_n_side_twosword_L3";
	bool logic_uScript_BossBaseCreateBossEffect_Out_502 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_505 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_505 = "p_n_side_twosword_R1";
	bool logic_uScript_BossBaseCreateBossEffect_Out_505 = true;
	/// <summary>
	/// The p_s_lg_twosword group is declared R2, L1, R3, L2, L3, R1, with each suffix present once.
	/// </summary>
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_508 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_508 = "p_s_lg_twosword_R2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_508 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_511 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_511 = "p_s_lg_twosword_L1";
	bool logic_uScript_BossBaseCreateBossEffect_Out_511 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_512 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_512 = "p_s_lg_twosword_R3";
	bool logic_uScript_BossBaseCreateBossEffect_Out_512 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_518 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_518 = "p_s_lg_twosword_L2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_518 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_520 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_520 = "p_s_lg_twosword_L3";
	bool logic_uScript_BossBaseCreateBossEffect_Out_520 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_525 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_525 = "p_s_lg_twosword_R1";
	bool logic_uScript_BossBaseCreateBossEffect_Out_525 = true;
	/// <summary>
	/// The p_n_lg_twosword group is declared R1, L2, R3, L1, R2, L3, with each suffix present once.
	/// </summary>
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_527 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_527 = "p_n_lg_twosword_R1";
	bool logic_uScript_BossBaseCreateBossEffect_Out_527 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_528 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_528 = "p_n_lg_twosword_L2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_528 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_529 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_529 = "p_n_lg_twosword_R3";
	bool logic_uScript_BossBaseCreateBossEffect_Out_529 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_531 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_531 = "p_n_lg_twosword_L1";
	bool logic_uScript_BossBaseCreateBossEffect_Out_531 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_537 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_537 = "p_n_lg_twosword_R2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_537 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_538 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_538 = "p_n_lg_twosword_L3";
	bool logic_uScript_BossBaseCreateBossEffect_Out_538 = true;
	/// <summary>
	/// Bool compare _541 sits before the first of the down-state checks.
	/// </summary>
	private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_541 = new uScriptCon_CompareBool();
	bool logic_uScriptCon_CompareBool_True_541 = true;
	bool logic_uScriptCon_CompareBool_False_541 = true;
	/// <summary>
	/// Checks for root.down_right_1. The down-state checks cover front, back, left and right at
	/// stages 1, 2 and 4, twelve names in all.
	/// </summary>
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_545 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_545 = "root.down_right_1";
	bool logic_uScript_MecanimStateIs_Yes_545 = true;
	bool logic_uScript_MecanimStateIs_No_545 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_549 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_549 = true;
	bool logic_uScriptAct_SetBool_SetTrue_549 = true;
	bool logic_uScriptAct_SetBool_SetFalse_549 = true;
	/// <summary>
	/// Three parallel arrays, targetName, ground and air, where index i in each describes the same
	/// name. Here every name has ground 1 and air 0. Adding a name means adding an entry at the
	/// same index in all three arrays, keeping their lengths equal.
	/// </summary>
	private uScript_BossBaseSetTargetRangeCollected logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_550 = new uScript_BossBaseSetTargetRangeCollected();
	private System.String[] logic_uScript_BossBaseSetTargetRangeCollected_targetName_550 = new System.String[] { "root_pilot", "L_toe", "R_toe", "L_arm_2", "R_arm_2" };
	private System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_ground_550 = new System.Int32[] { 1, 1, 1, 1, 1 };
	private System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_air_550 = new System.Int32[] { 0, 0, 0, 0, 0 };
	bool logic_uScript_BossBaseSetTargetRangeCollected_Out_550 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_551 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_551 = true;
	bool logic_uScriptAct_SetBool_SetTrue_551 = true;
	bool logic_uScriptAct_SetBool_SetFalse_551 = true;
	/// <summary>
	/// Delay _553 sets only its stop list and Immediate flag, like the other delays without a
	/// duration field.
	/// </summary>
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_553 = new uScript_DelayFixed();
	private System.String[] logic_uScript_DelayFixed_StopSignal_553 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_553 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_553 = true;
	bool logic_uScript_DelayFixed_Stopped_553 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_556 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_556 = true;
	bool logic_uScriptAct_SetBool_SetTrue_556 = true;
	bool logic_uScriptAct_SetBool_SetFalse_556 = true;
	/// <summary>
	/// SetInt with value 1, one of five setters in the class that fix 1.
	/// </summary>
	private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_557 = new uScriptAct_SetInt( ); 
	private System.Int32 logic_uScriptAct_SetInt_Value_557 = (int)1;
	bool logic_uScriptAct_SetInt_Out_557 = true;
	/// <summary>
	/// Destroy _558, the loop_end trigger _559 and SetInt _560 are declared together; only the
	/// trigger has a fixed name.
	/// </summary>
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_558 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_558 = true;
	private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_559 = new uScript_BossBaseStateSetTrigger();
	private System.String logic_uScript_BossBaseStateSetTrigger_name_559 = "loop_end";
	private System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_559 = (bool)true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_559 = true;
	private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_560 = new uScriptAct_SetInt( ); 
	bool logic_uScriptAct_SetInt_Out_560 = true;
	/// <summary>
	/// Sets an inviolability area with no fixed parameters. The _1168 and _1182 steps are further
	/// independent instances.
	/// </summary>
	private uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_561 = new uScript_BossBaseSetInviolabilityArea();
	bool logic_uScript_BossBaseSetInviolabilityArea_Out_561 = true;
	/// <summary>
	/// SetInt with value 4. _570 fixes 3, _579 fixes 2 and _557 fixes 1, so together these four
	/// setters cover the same 1 to 4 as the _426 and _467 choice lists.
	/// </summary>
	private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_562 = new uScriptAct_SetInt( ); 
	private System.Int32 logic_uScriptAct_SetInt_Value_562 = (int)4;
	bool logic_uScriptAct_SetInt_Out_562 = true;
	/// <summary>
	/// Checks for root.down_back_2, then root.down_front_1 and root.down_left_2. Stage 2 names
	/// appear only in checks, not in transitions.
	/// </summary>
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_564 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_564 = "root.down_back_2";
	bool logic_uScript_MecanimStateIs_Yes_564 = true;
	bool logic_uScript_MecanimStateIs_No_564 = true;
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_565 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_565 = "root.down_front_1";
	bool logic_uScript_MecanimStateIs_Yes_565 = true;
	bool logic_uScript_MecanimStateIs_No_565 = true;
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_568 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_568 = "root.down_left_2";
	bool logic_uScript_MecanimStateIs_Yes_568 = true;
	bool logic_uScript_MecanimStateIs_No_568 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_569 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_569 = true;
	/// <summary>
	/// SetInt with value 3, the value between _562 (4) and _579 (2).
	/// </summary>
	private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_570 = new uScriptAct_SetInt( ); 
	private System.Int32 logic_uScriptAct_SetInt_Value_570 = (int)3;
	bool logic_uScriptAct_SetInt_Out_570 = true;
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_574 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_574 = "root.down_front_2";
	bool logic_uScript_MecanimStateIs_Yes_574 = true;
	bool logic_uScript_MecanimStateIs_No_574 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_577 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_577 = true;
	bool logic_uScriptAct_SetBool_SetTrue_577 = true;
	bool logic_uScriptAct_SetBool_SetFalse_577 = true;
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_578 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_578 = "root.down_back_1";
	bool logic_uScript_MecanimStateIs_Yes_578 = true;
	bool logic_uScript_MecanimStateIs_No_578 = true;
	private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_579 = new uScriptAct_SetInt( ); 
	private System.Int32 logic_uScriptAct_SetInt_Value_579 = (int)2;
	bool logic_uScriptAct_SetInt_Out_579 = true;
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_580 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_580 = "root.down_right_2";
	bool logic_uScript_MecanimStateIs_Yes_580 = true;
	bool logic_uScript_MecanimStateIs_No_580 = true;
	/// <summary>
	/// Another atk_ID setter, host only like all twelve.
	/// </summary>
	private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_581 = new uScript_BossBaseStateSetInt();
	private System.String logic_uScript_BossBaseStateSetInt_name_581 = "atk_ID";
	private System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_581 = (bool)true;
	bool logic_uScript_BossBaseStateSetInt_Out_581 = true;
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_582 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_582 = "root.down_left_1";
	bool logic_uScript_MecanimStateIs_Yes_582 = true;
	bool logic_uScript_MecanimStateIs_No_582 = true;
	/// <summary>
	/// SetInt _592, SetBool _593, bool compare _595 and SetBool _597 are independent objects with
	/// default outlets.
	/// </summary>
	private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_592 = new uScriptAct_SetInt( ); 
	bool logic_uScriptAct_SetInt_Out_592 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_593 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_593 = true;
	bool logic_uScriptAct_SetBool_SetTrue_593 = true;
	bool logic_uScriptAct_SetBool_SetFalse_593 = true;
	private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_595 = new uScriptCon_CompareBool();
	bool logic_uScriptCon_CompareBool_True_595 = true;
	bool logic_uScriptCon_CompareBool_False_595 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_597 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_597 = true;
	bool logic_uScriptAct_SetBool_SetTrue_597 = true;
	bool logic_uScriptAct_SetBool_SetFalse_597 = true;
	/// <summary>
	/// Checks for root.turnL; _601 checks root.turnR.
	/// </summary>
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_600 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_600 = "root.turnL";
	bool logic_uScript_MecanimStateIs_Yes_600 = true;
	bool logic_uScript_MecanimStateIs_No_600 = true;
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_601 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_601 = "root.turnR";
	bool logic_uScript_MecanimStateIs_Yes_601 = true;
	bool logic_uScript_MecanimStateIs_No_601 = true;
	/// <summary>
	/// Picks a rotation side from a direction. targetPosition starts at (0, 0, 0), so a call made
	/// before it is assigned measures against the origin. The Left and Right outlets both start
	/// true.
	/// </summary>
	private uScript_BossBaseSwitchRotationSideByDirection logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_605 = new uScript_BossBaseSwitchRotationSideByDirection();
	private UnityEngine.Vector3 logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_605 = default(UnityEngine.Vector3);
	bool logic_uScript_BossBaseSwitchRotationSideByDirection_Left_605 = true;
	bool logic_uScript_BossBaseSwitchRotationSideByDirection_Right_605 = true;
	/// <summary>
	/// _606 sets turnR and _607 sets turnL, the reverse of the order of the _600 and _601 checks.
	/// Suffix numbers do not pair a trigger with a check.
	/// </summary>
	private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_606 = new uScript_BossBaseStateSetTrigger();
	private System.String logic_uScript_BossBaseStateSetTrigger_name_606 = "turnR";
	private System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_606 = (bool)true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_606 = true;
	private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_607 = new uScript_BossBaseStateSetTrigger();
	private System.String logic_uScript_BossBaseStateSetTrigger_name_607 = "turnL";
	private System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_607 = (bool)true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_607 = true;
	/// <summary>
	/// Rotates toward to0, which starts at the origin. Like the move step, it has a Finished outlet
	/// and a stop list, but no Stopped outlet.
	/// </summary>
	private uScript_BossBaseRotateByDirectionTo logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_608 = new uScript_BossBaseRotateByDirectionTo();
	private UnityEngine.Vector3 logic_uScript_BossBaseRotateByDirectionTo_to0_608 = default(UnityEngine.Vector3);
	private System.String[] logic_uScript_BossBaseRotateByDirectionTo_stopSignals_608 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_BossBaseRotateByDirectionTo_Immediate_608 = (bool)true;
	bool logic_uScript_BossBaseRotateByDirectionTo_Finished_608 = true;
	/// <summary>
	/// Sets turn_end, a separate literal from the turnL and turnR triggers.
	/// </summary>
	private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_612 = new uScript_BossBaseStateSetTrigger();
	private System.String logic_uScript_BossBaseStateSetTrigger_name_612 = "turn_end";
	private System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_612 = (bool)true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_612 = true;
	/// <summary>
	/// Random integer with Max 100, next to a compare with B 50. If the value is drawn uniformly
	/// from 0 to 99, LessThan 50 holds for 50 of the 100 values, an even split. If 100 were
	/// included, it would be 50 of 101. _855 with _853 or _873 repeat the 100 and 50 pair.
	/// </summary>
	private uScriptAct_SetRandomInt logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_615 = new uScriptAct_SetRandomInt( ); 
	private System.Int32 logic_uScriptAct_SetRandomInt_Max_615 = (int)100;
	bool logic_uScriptAct_SetRandomInt_Out_615 = true;
	private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_616 = new uScriptCon_CompareInt();
	private System.Int32 logic_uScriptCon_CompareInt_B_616 = (int)50;
	bool logic_uScriptCon_CompareInt_GreaterThan_616 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_616 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_616 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_616 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_616 = true;
	bool logic_uScriptCon_CompareInt_LessThan_616 = true;
	/// <summary>
	/// Half-second delay of a different type from the uScript_DelayFixed steps: it has no stop list
	/// field, only Duration and Immediate. _656 is the same.
	/// </summary>
	private uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_617 = new uScriptAct_Delay( ); 
	private System.Single logic_uScriptAct_Delay_Duration_617 = (float)0.500000;
	private System.Boolean logic_uScriptAct_Delay_Immediate_617 = (bool)true;
	bool logic_uScriptAct_Delay_AfterDelay_617 = true;
	bool logic_uScriptAct_Delay_Stopped_617 = true;
	/// <summary>
	/// Six boss effects, p_lg_current_L1 to L3 and R1 to R3, each declared once.
	/// </summary>
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_618 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_618 = "p_lg_current_L1";
	bool logic_uScript_BossBaseCreateBossEffect_Out_618 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_621 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_621 = "p_lg_current_L2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_621 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_626 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_626 = "p_lg_current_L3";
	bool logic_uScript_BossBaseCreateBossEffect_Out_626 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_629 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_629 = "p_lg_current_R1";
	bool logic_uScript_BossBaseCreateBossEffect_Out_629 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_630 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_630 = "p_lg_current_R2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_630 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_634 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_634 = "p_lg_current_R3";
	bool logic_uScript_BossBaseCreateBossEffect_Out_634 = true;
	/// <summary>
	/// Six boss effects, p_side_current_L1 to L3 and R1 to R3. Their names share the current word
	/// with the p_current_side signal but are separate strings.
	/// </summary>
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_637 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_637 = "p_side_current_L1";
	bool logic_uScript_BossBaseCreateBossEffect_Out_637 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_639 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_639 = "p_side_current_L2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_639 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_644 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_644 = "p_side_current_L3";
	bool logic_uScript_BossBaseCreateBossEffect_Out_644 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_645 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_645 = "p_side_current_R1";
	bool logic_uScript_BossBaseCreateBossEffect_Out_645 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_648 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_648 = "p_side_current_R2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_648 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_651 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_651 = "p_side_current_R3";
	bool logic_uScript_BossBaseCreateBossEffect_Out_651 = true;
	/// <summary>
	/// Sends p_current_lg, the text tested by _451. _657 sends p_current_side, tested by _454.
	/// </summary>
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_654 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_654 = "p_current_lg";
	bool logic_uScriptAct_SendSignal_Out_654 = true;
	private uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_656 = new uScriptAct_Delay( ); 
	private System.Single logic_uScriptAct_Delay_Duration_656 = (float)0.500000;
	private System.Boolean logic_uScriptAct_Delay_Immediate_656 = (bool)true;
	bool logic_uScriptAct_Delay_AfterDelay_656 = true;
	bool logic_uScriptAct_Delay_Stopped_656 = true;
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_657 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_657 = "p_current_side";
	bool logic_uScriptAct_SendSignal_Out_657 = true;
	/// <summary>
	/// Effects p_tornado1 to p_tornado4. The same four names are declared again as _693 to _699,
	/// each in its own field.
	/// </summary>
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_659 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_659 = "p_tornado1";
	bool logic_uScript_BossBaseCreateBossEffect_Out_659 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_661 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_661 = "p_tornado2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_661 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_663 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_663 = "p_tornado3";
	bool logic_uScript_BossBaseCreateBossEffect_Out_663 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_665 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_665 = "p_tornado4";
	bool logic_uScript_BossBaseCreateBossEffect_Out_665 = true;
	/// <summary>
	/// Delay _668 sets only its stop list and Immediate flag.
	/// </summary>
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_668 = new uScript_DelayFixed();
	private System.String[] logic_uScript_DelayFixed_StopSignal_668 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_668 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_668 = true;
	bool logic_uScript_DelayFixed_Stopped_668 = true;
	/// <summary>
	/// End effects tornado1_end to tornado4_end. The same names are the targetNodeName values of
	/// the shot steps, so renaming them means editing those targets too. A second set is declared
	/// as _1004, _1003, _1008 and _1014.
	/// </summary>
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_669 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_669 = "tornado1_end";
	bool logic_uScript_BossBaseCreateBossEffect_Out_669 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_671 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_671 = "tornado2_end";
	bool logic_uScript_BossBaseCreateBossEffect_Out_671 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_673 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_673 = "tornado3_end";
	bool logic_uScript_BossBaseCreateBossEffect_Out_673 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_676 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_676 = "tornado4_end";
	bool logic_uScript_BossBaseCreateBossEffect_Out_676 = true;
	/// <summary>
	/// The loop_end trigger _677, chg_end _681 and special_atk1 _683 each hold their own literal.
	/// </summary>
	private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_677 = new uScript_BossBaseStateSetTrigger();
	private System.String logic_uScript_BossBaseStateSetTrigger_name_677 = "loop_end";
	private System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_677 = (bool)true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_677 = true;
	private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_681 = new uScript_BossBaseStateSetTrigger();
	private System.String logic_uScript_BossBaseStateSetTrigger_name_681 = "chg_end";
	private System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_681 = (bool)true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_681 = true;
	private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_683 = new uScript_BossBaseStateSetTrigger();
	private System.String logic_uScript_BossBaseStateSetTrigger_name_683 = "special_atk1";
	private System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_683 = (bool)true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_683 = true;
	/// <summary>
	/// Destroy _685, delay _686 and destroy _690 carry no names or durations.
	/// </summary>
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_685 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_685 = true;
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_686 = new uScript_DelayFixed();
	private System.String[] logic_uScript_DelayFixed_StopSignal_686 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_686 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_686 = true;
	bool logic_uScript_DelayFixed_Stopped_686 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_690 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_690 = true;
	/// <summary>
	/// Second set of p_tornado1 to p_tornado4 creators, independent of _659 to _665.
	/// </summary>
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_693 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_693 = "p_tornado1";
	bool logic_uScript_BossBaseCreateBossEffect_Out_693 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_695 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_695 = "p_tornado2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_695 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_697 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_697 = "p_tornado3";
	bool logic_uScript_BossBaseCreateBossEffect_Out_697 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_699 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_699 = "p_tornado4";
	bool logic_uScript_BossBaseCreateBossEffect_Out_699 = true;
	/// <summary>
	/// Delay _700 has only its stop list and Immediate flag fixed.
	/// </summary>
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_700 = new uScript_DelayFixed();
	private System.String[] logic_uScript_DelayFixed_StopSignal_700 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_700 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_700 = true;
	bool logic_uScript_DelayFixed_Stopped_700 = true;
	/// <summary>
	/// Multiplies by a fixed 0.25, a quarter: 3 becomes 0.75 and 2000 becomes 500. Because 0.25 is
	/// a power of two, the product is exact for any float in the normal range.
	/// </summary>
	private uScriptAct_MultiplyFloat_v2 logic_uScriptAct_MultiplyFloat_v2_uScriptAct_MultiplyFloat_v2_701 = new uScriptAct_MultiplyFloat_v2();
	private System.Single logic_uScriptAct_MultiplyFloat_v2_B_701 = (float)0.250000;
	bool logic_uScriptAct_MultiplyFloat_v2_Out_701 = true;
	/// <summary>
	/// Delays _705, _706 and _708 share the pattern of a stop list without a duration.
	/// </summary>
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_705 = new uScript_DelayFixed();
	private System.String[] logic_uScript_DelayFixed_StopSignal_705 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_705 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_705 = true;
	bool logic_uScript_DelayFixed_Stopped_705 = true;
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_706 = new uScript_DelayFixed();
	private System.String[] logic_uScript_DelayFixed_StopSignal_706 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_706 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_706 = true;
	bool logic_uScript_DelayFixed_Stopped_706 = true;
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_708 = new uScript_DelayFixed();
	private System.String[] logic_uScript_DelayFixed_StopSignal_708 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_708 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_708 = true;
	bool logic_uScript_DelayFixed_Stopped_708 = true;
	/// <summary>
	/// Random integer with Max 100, paired in declaration with the _712 compare with B 20. If the
	/// draw is uniform over 0 to 99, LessThan 20 holds for 20 of the 100 values.
	/// </summary>
	private uScriptAct_SetRandomInt logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_710 = new uScriptAct_SetRandomInt( ); 
	private System.Int32 logic_uScriptAct_SetRandomInt_Max_710 = (int)100;
	bool logic_uScriptAct_SetRandomInt_Out_710 = true;
	private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_712 = new uScriptCon_CompareInt();
	private System.Int32 logic_uScriptCon_CompareInt_B_712 = (int)20;
	bool logic_uScriptCon_CompareInt_GreaterThan_712 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_712 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_712 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_712 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_712 = true;
	bool logic_uScriptCon_CompareInt_LessThan_712 = true;
	/// <summary>
	/// Sets special_atk2, the second of two numbered special attack triggers.
	/// </summary>
	private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_713 = new uScript_BossBaseStateSetTrigger();
	private System.String logic_uScript_BossBaseStateSetTrigger_name_713 = "special_atk2";
	private System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_713 = (bool)true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_713 = true;
	/// <summary>
	/// Fixed delay of 3, the same number as local_tornedo_wait_time, but held as a separate
	/// literal.
	/// </summary>
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_715 = new uScript_DelayFixed();
	private System.Single logic_uScript_DelayFixed_Duration_715 = (float)3;
	private System.String[] logic_uScript_DelayFixed_StopSignal_715 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_715 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_715 = true;
	bool logic_uScript_DelayFixed_Stopped_715 = true;
	/// <summary>
	/// Destroy steps _716 and _719, each an independent object.
	/// </summary>
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_716 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_716 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_719 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_719 = true;
	/// <summary>
	/// The transitions named lucky_dmg_armL, lucky_dmg_armR, lucky_dmg_footR and lucky_dmg_footL
	/// carry no root. prefix, unlike every other transition name in the class. A search for
	/// root.lucky will not find them.
	/// </summary>
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_720 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_720 = "lucky_dmg_armL";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_720 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_720 = true;
	/// <summary>
	/// Matches L_arm_2, the same literal as _437.
	/// </summary>
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_721 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_721 = "";
	private System.String logic_uScriptCon_CompareString_B_721 = "L_arm_2";
	bool logic_uScriptCon_CompareString_Same_721 = true;
	bool logic_uScriptCon_CompareString_Different_721 = true;
	/// <summary>
	/// Adds damage; targetNodeName starts as the empty string.
	/// </summary>
	private uScript_BossBaseAddDamage logic_uScript_BossBaseAddDamage_uScript_BossBaseAddDamage_722 = new uScript_BossBaseAddDamage();
	private System.String logic_uScript_BossBaseAddDamage_targetNodeName_722 = "";
	bool logic_uScript_BossBaseAddDamage_Out_722 = true;
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_723 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_723 = "lucky_dmg_armR";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_723 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_723 = true;
	/// <summary>
	/// Creates the p_dmg boss effect.
	/// </summary>
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_724 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_724 = "p_dmg";
	bool logic_uScript_BossBaseCreateBossEffect_Out_724 = true;
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_725 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_725 = "lucky_dmg_footR";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_725 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_725 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_729 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_729 = true;
	/// <summary>
	/// Matches R_toe, repeating the _66 literal.
	/// </summary>
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_730 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_730 = "";
	private System.String logic_uScriptCon_CompareString_B_730 = "R_toe";
	bool logic_uScriptCon_CompareString_Same_730 = true;
	bool logic_uScriptCon_CompareString_Different_730 = true;
	private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_732 = new uScript_BossBaseStateTransition();
	private System.String logic_uScript_BossBaseStateTransition_name_732 = "lucky_dmg_footL";
	private System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_732 = (bool)true;
	bool logic_uScript_BossBaseStateTransition_Out_732 = true;
	/// <summary>
	/// Delay _737 has no fixed duration.
	/// </summary>
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_737 = new uScript_DelayFixed();
	private System.String[] logic_uScript_DelayFixed_StopSignal_737 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_737 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_737 = true;
	bool logic_uScript_DelayFixed_Stopped_737 = true;
	/// <summary>
	/// Second posture query _738 and weak-point query _742, each separate from its counterpart.
	/// </summary>
	private uScript_BossBaseGetPosture logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_738 = new uScript_BossBaseGetPosture();
	bool logic_uScript_BossBaseGetPosture_Out_738 = true;
	private uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_742 = new uScript_BossBaseGetCurrentWeak();
	bool logic_uScript_BossBaseGetCurrentWeak_Out_742 = true;
	/// <summary>
	/// Vortex that starts at angle 90 and radius 2000 (equal to local_redius) and changes by
	/// velocityAngle 3 and velocityRadius -10. If both rates apply per step, the radius reaches 0
	/// after 2000 / 10 = 200 steps, by which point the angle has moved 200 × 3 = 600 degrees, one
	/// and two-thirds turns. center starts at the origin.
	/// </summary>
	private uScript_SetVortexEffect logic_uScript_SetVortexEffect_uScript_SetVortexEffect_744 = new uScript_SetVortexEffect();
	private UnityEngine.Vector3 logic_uScript_SetVortexEffect_center_744 = default(UnityEngine.Vector3);
	private System.Single logic_uScript_SetVortexEffect_startAngle_744 = (float)90;
	private System.Single logic_uScript_SetVortexEffect_startRadius_744 = (float)2000;
	private System.Single logic_uScript_SetVortexEffect_velocityAngle_744 = (float)3;
	private System.Single logic_uScript_SetVortexEffect_velocityRadius_744 = (float)-10;
	bool logic_uScript_SetVortexEffect_Out_744 = true;
	/// <summary>
	/// Integer compare _745 with no fixed operands.
	/// </summary>
	private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_745 = new uScriptCon_CompareInt();
	bool logic_uScriptCon_CompareInt_GreaterThan_745 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_745 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_745 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_745 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_745 = true;
	bool logic_uScriptCon_CompareInt_LessThan_745 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_747 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_747 = true;
	/// <summary>
	/// Matches L_toe, repeating the _65 literal.
	/// </summary>
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_749 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_749 = "";
	private System.String logic_uScriptCon_CompareString_B_749 = "L_toe";
	bool logic_uScriptCon_CompareString_Same_749 = true;
	bool logic_uScriptCon_CompareString_Different_749 = true;
	/// <summary>
	/// _753 creates p_sword_magicR and _755 creates p_sword_magicL. _1220, _1221, _1236 and _1241
	/// repeat the two names, making six creation steps for two effect names.
	/// </summary>
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_753 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_753 = "p_sword_magicR";
	bool logic_uScript_BossBaseCreateBossEffect_Out_753 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_755 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_755 = "p_sword_magicL";
	bool logic_uScript_BossBaseCreateBossEffect_Out_755 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_757 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_757 = true;
	bool logic_uScriptAct_SetBool_SetTrue_757 = true;
	bool logic_uScriptAct_SetBool_SetFalse_757 = true;
	/// <summary>
	/// Picks from 1, 3 and 4 with equal weights, so 2 can never be chosen here. Read as relative
	/// weights, each value has 100 / 300, about 33 percent. The two arrays must keep the same
	/// length.
	/// </summary>
	private uScript_ChoiceInt logic_uScript_ChoiceInt_uScript_ChoiceInt_759 = new uScript_ChoiceInt();
	private System.Int32[] logic_uScript_ChoiceInt_list_759 = new System.Int32[] { 1, 3, 4 };
	private System.Single[] logic_uScript_ChoiceInt_weight_759 = new System.Single[] { 100, 100, 100 };
	bool logic_uScript_ChoiceInt_Out_759 = true;
	/// <summary>
	/// Matches atk_sellect_middle. Four senders hold the same text: _763, _770, _790 and _815.
	/// </summary>
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_762 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_762 = "";
	private System.String logic_uScriptCon_CompareString_B_762 = "atk_sellect_middle";
	bool logic_uScriptCon_CompareString_Same_762 = true;
	bool logic_uScriptCon_CompareString_Different_762 = true;
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_763 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_763 = "atk_sellect_middle";
	bool logic_uScriptAct_SendSignal_Out_763 = true;
	/// <summary>
	/// Add steps _764 and _765, both +1.
	/// </summary>
	private uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_764 = new uScriptAct_AddInt_v2();
	private System.Int32 logic_uScriptAct_AddInt_v2_B_764 = 1;
	bool logic_uScriptAct_AddInt_v2_Out_764 = true;
	private uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_765 = new uScriptAct_AddInt_v2();
	private System.Int32 logic_uScriptAct_AddInt_v2_B_765 = 1;
	bool logic_uScriptAct_AddInt_v2_Out_765 = true;
	private uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_766 = new uScriptCon_ManualSwitch();
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_770 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_770 = "atk_sellect_middle";
	bool logic_uScriptAct_SendSignal_Out_770 = true;
	/// <summary>
	/// atk_ID setter _771.
	/// </summary>
	private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_771 = new uScript_BossBaseStateSetInt();
	private System.String logic_uScript_BossBaseStateSetInt_name_771 = "atk_ID";
	private System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_771 = (bool)true;
	bool logic_uScript_BossBaseStateSetInt_Out_771 = true;
	/// <summary>
	/// Delay of 0.1 at _775.
	/// </summary>
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_775 = new uScript_DelayFixed();
	private System.Single logic_uScript_DelayFixed_Duration_775 = (float)0.100000;
	private System.String[] logic_uScript_DelayFixed_StopSignal_775 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_775 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_775 = true;
	bool logic_uScript_DelayFixed_Stopped_775 = true;
	/// <summary>
	/// Integer compares _778 and _781, neither with fixed operands.
	/// </summary>
	private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_778 = new uScriptCon_CompareInt();
	bool logic_uScriptCon_CompareInt_GreaterThan_778 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_778 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_778 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_778 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_778 = true;
	bool logic_uScriptCon_CompareInt_LessThan_778 = true;
	private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_781 = new uScriptCon_CompareInt();
	bool logic_uScriptCon_CompareInt_GreaterThan_781 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_781 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_781 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_781 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_781 = true;
	bool logic_uScriptCon_CompareInt_LessThan_781 = true;
	private uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_782 = new uScriptAct_AddInt_v2();
	private System.Int32 logic_uScriptAct_AddInt_v2_B_782 = 1;
	bool logic_uScriptAct_AddInt_v2_Out_782 = true;
	/// <summary>
	/// Float compare with B 0.7 and life query _785, a separate copy of the _187 and _188 pair.
	/// Retuning the threshold means editing both B fields.
	/// </summary>
	private uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_784 = new uScriptCon_CompareFloat();
	private System.Single logic_uScriptCon_CompareFloat_B_784 = (float)0.700000;
	bool logic_uScriptCon_CompareFloat_GreaterThan_784 = true;
	bool logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_784 = true;
	bool logic_uScriptCon_CompareFloat_EqualTo_784 = true;
	bool logic_uScriptCon_CompareFloat_NotEqualTo_784 = true;
	bool logic_uScriptCon_CompareFloat_LessThanOrEqualTo_784 = true;
	bool logic_uScriptCon_CompareFloat_LessThan_784 = true;
	private uScript_BossBaseGetLife logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_785 = new uScript_BossBaseGetLife();
	bool logic_uScript_BossBaseGetLife_Out_785 = true;
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_786 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_786 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_786 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_786 = "";
	bool logic_uScriptAct_Log_Out_786 = true;
	private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_788 = new uScript_BossBaseStateSetInt();
	private System.String logic_uScript_BossBaseStateSetInt_name_788 = "atk_ID";
	private System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_788 = (bool)true;
	bool logic_uScript_BossBaseStateSetInt_Out_788 = true;
	/// <summary>
	/// Integer compare with B fixed at 3, the third compare with this value after _190 and _334.
	/// </summary>
	private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_789 = new uScriptCon_CompareInt();
	private System.Int32 logic_uScriptCon_CompareInt_B_789 = (int)3;
	bool logic_uScriptCon_CompareInt_GreaterThan_789 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_789 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_789 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_789 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_789 = true;
	bool logic_uScriptCon_CompareInt_LessThan_789 = true;
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_790 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_790 = "atk_sellect_middle";
	bool logic_uScriptAct_SendSignal_Out_790 = true;
	private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_795 = new uScript_BossBaseStateSetInt();
	private System.String logic_uScript_BossBaseStateSetInt_name_795 = "atk_ID";
	private System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_795 = (bool)true;
	bool logic_uScript_BossBaseStateSetInt_Out_795 = true;
	private uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_797 = new uScriptAct_AddInt_v2();
	private System.Int32 logic_uScriptAct_AddInt_v2_B_797 = 1;
	bool logic_uScriptAct_AddInt_v2_Out_797 = true;
	/// <summary>
	/// atk_ID setter _800, followed by an atk_sellect_near sender.
	/// </summary>
	private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_800 = new uScript_BossBaseStateSetInt();
	private System.String logic_uScript_BossBaseStateSetInt_name_800 = "atk_ID";
	private System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_800 = (bool)true;
	bool logic_uScript_BossBaseStateSetInt_Out_800 = true;
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_801 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_801 = "atk_sellect_near";
	bool logic_uScriptAct_SendSignal_Out_801 = true;
	private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_803 = new uScriptCon_CompareInt();
	bool logic_uScriptCon_CompareInt_GreaterThan_803 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_803 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_803 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_803 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_803 = true;
	bool logic_uScriptCon_CompareInt_LessThan_803 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_804 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_804 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_807 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_807 = true;
	/// <summary>
	/// Owned instance of boss_016_level_param, created when this object is created. It is declared
	/// without companion parameter or outlet fields.
	/// </summary>
	private boss_016_level_param logic_boss_016_level_param_boss_016_level_param_809 = new boss_016_level_param();
	/// <summary>
	/// Delay of 0.1 at _813, followed by an atk_sellect_middle sender.
	/// </summary>
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_813 = new uScript_DelayFixed();
	private System.Single logic_uScript_DelayFixed_Duration_813 = (float)0.100000;
	private System.String[] logic_uScript_DelayFixed_StopSignal_813 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_813 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_813 = true;
	bool logic_uScript_DelayFixed_Stopped_813 = true;
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_815 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_815 = "atk_sellect_middle";
	bool logic_uScriptAct_SendSignal_Out_815 = true;
	/// <summary>
	/// Delay of 3.5, shared with _829. That is the longest fixed delay in the class, 35 times the
	/// 0.1 delays.
	/// </summary>
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_816 = new uScript_DelayFixed();
	private System.Single logic_uScript_DelayFixed_Duration_816 = (float)3.500000;
	private System.String[] logic_uScript_DelayFixed_StopSignal_816 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_816 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_816 = true;
	bool logic_uScript_DelayFixed_Stopped_816 = true;
	/// <summary>
	/// Destroy steps _817 to _827, all without fixed parameters.
	/// </summary>
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_817 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_817 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_820 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_820 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_822 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_822 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_824 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_824 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_825 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_825 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_827 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_827 = true;
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_829 = new uScript_DelayFixed();
	private System.Single logic_uScript_DelayFixed_Duration_829 = (float)3.500000;
	private System.String[] logic_uScript_DelayFixed_StopSignal_829 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_829 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_829 = true;
	bool logic_uScript_DelayFixed_Stopped_829 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_830 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_830 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_832 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_832 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_835 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_835 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_837 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_837 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_838 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_838 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_841 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_841 = true;
	/// <summary>
	/// Sets a hit-effect event. It has only an Out flag fixed here.
	/// </summary>
	private uScript_SetHitEffectEvent logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_843 = new uScript_SetHitEffectEvent();
	bool logic_uScript_SetHitEffectEvent_Out_843 = true;
	private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_844 = new uScriptAct_SubtractInt();
	private System.Int32 logic_uScriptAct_SubtractInt_B_844 = 1;
	bool logic_uScriptAct_SubtractInt_Out_844 = true;
	/// <summary>
	/// Second circle search. Its point starts at the origin, and its outlets are separate from
	/// those of _237.
	/// </summary>
	private uScript_BossBaseFindTargetCircle logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_845 = new uScript_BossBaseFindTargetCircle();
	private UnityEngine.Vector3 logic_uScript_BossBaseFindTargetCircle_point_845 = default(UnityEngine.Vector3);
	bool logic_uScript_BossBaseFindTargetCircle_Found_845 = true;
	bool logic_uScript_BossBaseFindTargetCircle_NotFound_845 = true;
	/// <summary>
	/// Log steps _850 to _852, all with the shared prefix.
	/// </summary>
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_850 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_850 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_850 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_850 = "";
	bool logic_uScriptAct_Log_Out_850 = true;
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_851 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_851 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_851 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_851 = "";
	bool logic_uScriptAct_Log_Out_851 = true;
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_852 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_852 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_852 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_852 = "";
	bool logic_uScriptAct_Log_Out_852 = true;
	/// <summary>
	/// Integer compare with B 50, the same threshold as _616 and _873.
	/// </summary>
	private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_853 = new uScriptCon_CompareInt();
	private System.Int32 logic_uScriptCon_CompareInt_B_853 = (int)50;
	bool logic_uScriptCon_CompareInt_GreaterThan_853 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_853 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_853 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_853 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_853 = true;
	bool logic_uScriptCon_CompareInt_LessThan_853 = true;
	private uScriptAct_SetRandomInt logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_855 = new uScriptAct_SetRandomInt( ); 
	private System.Int32 logic_uScriptAct_SetRandomInt_Max_855 = (int)100;
	bool logic_uScriptAct_SetRandomInt_Out_855 = true;
	/// <summary>
	/// Effects p_tornado1_2, p_tornado4_2, p_tornado3_2 and p_tornado2_2. Each _2 name is separate
	/// from its plain p_tornado counterpart.
	/// </summary>
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_856 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_856 = "p_tornado1_2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_856 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_858 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_858 = "p_tornado4_2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_858 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_862 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_862 = "p_tornado3_2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_862 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_863 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_863 = "p_tornado2_2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_863 = true;
	private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_873 = new uScriptCon_CompareInt();
	private System.Int32 logic_uScriptCon_CompareInt_B_873 = (int)50;
	bool logic_uScriptCon_CompareInt_GreaterThan_873 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_873 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_873 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_873 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_873 = true;
	bool logic_uScriptCon_CompareInt_LessThan_873 = true;
	/// <summary>
	/// Matches trnedo_p2; _879 matches trnedo_p2_destroy. The _983 and _982 senders hold the same
	/// texts.
	/// </summary>
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_876 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_876 = "";
	private System.String logic_uScriptCon_CompareString_B_876 = "trnedo_p2";
	bool logic_uScriptCon_CompareString_Same_876 = true;
	bool logic_uScriptCon_CompareString_Different_876 = true;
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_879 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_879 = "";
	private System.String logic_uScriptCon_CompareString_B_879 = "trnedo_p2_destroy";
	bool logic_uScriptCon_CompareString_Same_879 = true;
	bool logic_uScriptCon_CompareString_Different_879 = true;
	/// <summary>
	/// Creates eff_bo01_16_01 with a position of (0, 0, 0). Eight steps create this name: _880,
	/// _885, _893, _914, _933, _934, _936 and _938.
	/// </summary>
	private uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_880 = new uScript_BossBaseCreateEffect();
	private System.String logic_uScript_BossBaseCreateEffect_name_880 = "eff_bo01_16_01";
	private UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_880 = new UnityEngine.Vector3(0.000000f, 0.000000f, 0.000000f);
	bool logic_uScript_BossBaseCreateEffect_Out_880 = true;
	/// <summary>
	/// Shot from the tornado4 node to tornado4_end at speed 20. All eight shot steps use speed 20,
	/// so changing the speed means editing eight literals.
	/// </summary>
	private uScript_BossBaseSetShotModelEffectN2N logic_uScript_BossBaseSetShotModelEffectN2N_uScript_BossBaseSetShotModelEffectN2N_882 = new uScript_BossBaseSetShotModelEffectN2N();
	private System.String logic_uScript_BossBaseSetShotModelEffectN2N_startNodeName_882 = "tornado4";
	private System.String logic_uScript_BossBaseSetShotModelEffectN2N_targetNodeName_882 = "tornado4_end";
	private System.Single logic_uScript_BossBaseSetShotModelEffectN2N_speed_882 = (float)20;
	bool logic_uScript_BossBaseSetShotModelEffectN2N_Out_882 = true;
	private uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_885 = new uScript_BossBaseCreateEffect();
	private System.String logic_uScript_BossBaseCreateEffect_name_885 = "eff_bo01_16_01";
	private UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_885 = new UnityEngine.Vector3(0.000000f, 0.000000f, 0.000000f);
	bool logic_uScript_BossBaseCreateEffect_Out_885 = true;
	private uScript_BossBaseSetShotModelEffectN2N logic_uScript_BossBaseSetShotModelEffectN2N_uScript_BossBaseSetShotModelEffectN2N_889 = new uScript_BossBaseSetShotModelEffectN2N();
	private System.String logic_uScript_BossBaseSetShotModelEffectN2N_startNodeName_889 = "tornado2";
	private System.String logic_uScript_BossBaseSetShotModelEffectN2N_targetNodeName_889 = "tornado2_end";
	private System.Single logic_uScript_BossBaseSetShotModelEffectN2N_speed_889 = (float)20;
	bool logic_uScript_BossBaseSetShotModelEffectN2N_Out_889 = true;
	private uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_893 = new uScript_BossBaseCreateEffect();
	private System.String logic_uScript_BossBaseCreateEffect_name_893 = "eff_bo01_16_01";
	private UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_893 = new UnityEngine.Vector3(0.000000f, 0.000000f, 0.000000f);
	bool logic_uScript_BossBaseCreateEffect_Out_893 = true;
	/// <summary>
	/// Creates the model effect bos1_016_ef01 at (0, 0, 0). Eight steps create this name: _901,
	/// _903, _907, _910, _941, _944, _945 and _947.
	/// </summary>
	private uScript_BossBaseCreateModelEffect logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_901 = new uScript_BossBaseCreateModelEffect();
	private System.String logic_uScript_BossBaseCreateModelEffect_name_901 = "bos1_016_ef01";
	private UnityEngine.Vector3 logic_uScript_BossBaseCreateModelEffect_position_901 = new UnityEngine.Vector3(0.000000f, 0.000000f, 0.000000f);
	bool logic_uScript_BossBaseCreateModelEffect_Out_901 = true;
	private uScript_BossBaseCreateModelEffect logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_903 = new uScript_BossBaseCreateModelEffect();
	private System.String logic_uScript_BossBaseCreateModelEffect_name_903 = "bos1_016_ef01";
	private UnityEngine.Vector3 logic_uScript_BossBaseCreateModelEffect_position_903 = new UnityEngine.Vector3(0.000000f, 0.000000f, 0.000000f);
	bool logic_uScript_BossBaseCreateModelEffect_Out_903 = true;
	private uScript_BossBaseSetShotModelEffectN2N logic_uScript_BossBaseSetShotModelEffectN2N_uScript_BossBaseSetShotModelEffectN2N_904 = new uScript_BossBaseSetShotModelEffectN2N();
	private System.String logic_uScript_BossBaseSetShotModelEffectN2N_startNodeName_904 = "tornado3";
	private System.String logic_uScript_BossBaseSetShotModelEffectN2N_targetNodeName_904 = "tornado3_end";
	private System.Single logic_uScript_BossBaseSetShotModelEffectN2N_speed_904 = (float)20;
	bool logic_uScript_BossBaseSetShotModelEffectN2N_Out_904 = true;
	private uScript_BossBaseCreateModelEffect logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_907 = new uScript_BossBaseCreateModelEffect();
	private System.String logic_uScript_BossBaseCreateModelEffect_name_907 = "bos1_016_ef01";
	private UnityEngine.Vector3 logic_uScript_BossBaseCreateModelEffect_position_907 = new UnityEngine.Vector3(0.000000f, 0.000000f, 0.000000f);
	bool logic_uScript_BossBaseCreateModelEffect_Out_907 = true;
	private uScript_BossBaseSetShotModelEffectN2N logic_uScript_BossBaseSetShotModelEffectN2N_uScript_BossBaseSetShotModelEffectN2N_909 = new uScript_BossBaseSetShotModelEffectN2N();
	private System.String logic_uScript_BossBaseSetShotModelEffectN2N_startNodeName_909 = "tornado1";
	private System.String logic_uScript_BossBaseSetShotModelEffectN2N_targetNodeName_909 = "tornado1_end";
	private System.Single logic_uScript_BossBaseSetShotModelEffectN2N_speed_909 = (float)20;
	bool logic_uScript_BossBaseSetShotModelEffectN2N_Out_909 = true;
	private uScript_BossBaseCreateModelEffect logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_910 = new uScript_BossBaseCreateModelEffect();
	private System.String logic_uScript_BossBaseCreateModelEffect_name_910 = "bos1_016_ef01";
	private UnityEngine.Vector3 logic_uScript_BossBaseCreateModelEffect_position_910 = new UnityEngine.Vector3(0.000000f, 0.000000f, 0.000000f);
	bool logic_uScript_BossBaseCreateModelEffect_Out_910 = true;
	private uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_914 = new uScript_BossBaseCreateEffect();
	private System.String logic_uScript_BossBaseCreateEffect_name_914 = "eff_bo01_16_01";
	private UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_914 = new UnityEngine.Vector3(0.000000f, 0.000000f, 0.000000f);
	bool logic_uScript_BossBaseCreateEffect_Out_914 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_915 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_915 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_916 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_916 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_918 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_918 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_920 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_920 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_921 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_921 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_925 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_925 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_927 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_927 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_930 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_930 = true;
	private uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_933 = new uScript_BossBaseCreateEffect();
	private System.String logic_uScript_BossBaseCreateEffect_name_933 = "eff_bo01_16_01";
	private UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_933 = new UnityEngine.Vector3(0.000000f, 0.000000f, 0.000000f);
	bool logic_uScript_BossBaseCreateEffect_Out_933 = true;
	private uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_934 = new uScript_BossBaseCreateEffect();
	private System.String logic_uScript_BossBaseCreateEffect_name_934 = "eff_bo01_16_01";
	private UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_934 = new UnityEngine.Vector3(0.000000f, 0.000000f, 0.000000f);
	bool logic_uScript_BossBaseCreateEffect_Out_934 = true;
	/// <summary>
	/// Shot from tornado1_2 to tornado1_end. The _2 start nodes share their end nodes with the
	/// plain tornado starts, so the four end names serve two starts each.
	/// </summary>
	private uScript_BossBaseSetShotModelEffectN2N logic_uScript_BossBaseSetShotModelEffectN2N_uScript_BossBaseSetShotModelEffectN2N_935 = new uScript_BossBaseSetShotModelEffectN2N();
	private System.String logic_uScript_BossBaseSetShotModelEffectN2N_startNodeName_935 = "tornado1_2";
	private System.String logic_uScript_BossBaseSetShotModelEffectN2N_targetNodeName_935 = "tornado1_end";
	private System.Single logic_uScript_BossBaseSetShotModelEffectN2N_speed_935 = (float)20;
	bool logic_uScript_BossBaseSetShotModelEffectN2N_Out_935 = true;
	private uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_936 = new uScript_BossBaseCreateEffect();
	private System.String logic_uScript_BossBaseCreateEffect_name_936 = "eff_bo01_16_01";
	private UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_936 = new UnityEngine.Vector3(0.000000f, 0.000000f, 0.000000f);
	bool logic_uScript_BossBaseCreateEffect_Out_936 = true;
	private uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_938 = new uScript_BossBaseCreateEffect();
	private System.String logic_uScript_BossBaseCreateEffect_name_938 = "eff_bo01_16_01";
	private UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_938 = new UnityEngine.Vector3(0.000000f, 0.000000f, 0.000000f);
	bool logic_uScript_BossBaseCreateEffect_Out_938 = true;
	private uScript_BossBaseSetShotModelEffectN2N logic_uScript_BossBaseSetShotModelEffectN2N_uScript_BossBaseSetShotModelEffectN2N_940 = new uScript_BossBaseSetShotModelEffectN2N();
	private System.String logic_uScript_BossBaseSetShotModelEffectN2N_startNodeName_940 = "tornado3_2";
	private System.String logic_uScript_BossBaseSetShotModelEffectN2N_targetNodeName_940 = "tornado3_end";
	private System.Single logic_uScript_BossBaseSetShotModelEffectN2N_speed_940 = (float)20;
	bool logic_uScript_BossBaseSetShotModelEffectN2N_Out_940 = true;
	private uScript_BossBaseCreateModelEffect logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_941 = new uScript_BossBaseCreateModelEffect();
	private System.String logic_uScript_BossBaseCreateModelEffect_name_941 = "bos1_016_ef01";
	private UnityEngine.Vector3 logic_uScript_BossBaseCreateModelEffect_position_941 = new UnityEngine.Vector3(0.000000f, 0.000000f, 0.000000f);
	bool logic_uScript_BossBaseCreateModelEffect_Out_941 = true;
	private uScript_BossBaseCreateModelEffect logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_944 = new uScript_BossBaseCreateModelEffect();
	private System.String logic_uScript_BossBaseCreateModelEffect_name_944 = "bos1_016_ef01";
	private UnityEngine.Vector3 logic_uScript_BossBaseCreateModelEffect_position_944 = new UnityEngine.Vector3(0.000000f, 0.000000f, 0.000000f);
	bool logic_uScript_BossBaseCreateModelEffect_Out_944 = true;
	private uScript_BossBaseCreateModelEffect logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_945 = new uScript_BossBaseCreateModelEffect();
	private System.String logic_uScript_BossBaseCreateModelEffect_name_945 = "bos1_016_ef01";
	private UnityEngine.Vector3 logic_uScript_BossBaseCreateModelEffect_position_945 = new UnityEngine.Vector3(0.000000f, 0.000000f, 0.000000f);
	bool logic_uScript_BossBaseCreateModelEffect_Out_945 = true;
	private uScript_BossBaseCreateModelEffect logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_947 = new uScript_BossBaseCreateModelEffect();
	private System.String logic_uScript_BossBaseCreateModelEffect_name_947 = "bos1_016_ef01";
	private UnityEngine.Vector3 logic_uScript_BossBaseCreateModelEffect_position_947 = new UnityEngine.Vector3(0.000000f, 0.000000f, 0.000000f);
	bool logic_uScript_BossBaseCreateModelEffect_Out_947 = true;
	private uScript_BossBaseSetShotModelEffectN2N logic_uScript_BossBaseSetShotModelEffectN2N_uScript_BossBaseSetShotModelEffectN2N_953 = new uScript_BossBaseSetShotModelEffectN2N();
	private System.String logic_uScript_BossBaseSetShotModelEffectN2N_startNodeName_953 = "tornado4_2";
	private System.String logic_uScript_BossBaseSetShotModelEffectN2N_targetNodeName_953 = "tornado4_end";
	private System.Single logic_uScript_BossBaseSetShotModelEffectN2N_speed_953 = (float)20;
	bool logic_uScript_BossBaseSetShotModelEffectN2N_Out_953 = true;
	private uScript_BossBaseSetShotModelEffectN2N logic_uScript_BossBaseSetShotModelEffectN2N_uScript_BossBaseSetShotModelEffectN2N_961 = new uScript_BossBaseSetShotModelEffectN2N();
	private System.String logic_uScript_BossBaseSetShotModelEffectN2N_startNodeName_961 = "tornado2_2";
	private System.String logic_uScript_BossBaseSetShotModelEffectN2N_targetNodeName_961 = "tornado2_end";
	private System.Single logic_uScript_BossBaseSetShotModelEffectN2N_speed_961 = (float)20;
	bool logic_uScript_BossBaseSetShotModelEffectN2N_Out_961 = true;
	/// <summary>
	/// Destroy steps _966 to _981, each independent.
	/// </summary>
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_966 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_966 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_970 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_970 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_971 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_971 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_972 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_972 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_973 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_973 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_975 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_975 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_980 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_980 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_981 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_981 = true;
	/// <summary>
	/// Senders for trnedo_p2_destroy, trnedo_p2, trnedo_p1 and trnedo_p1_destroy, one for each of
	/// the four compares that test these texts.
	/// </summary>
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_982 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_982 = "trnedo_p2_destroy";
	bool logic_uScriptAct_SendSignal_Out_982 = true;
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_983 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_983 = "trnedo_p2";
	bool logic_uScriptAct_SendSignal_Out_983 = true;
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_984 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_984 = "trnedo_p1";
	bool logic_uScriptAct_SendSignal_Out_984 = true;
	private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_985 = new uScriptAct_SendSignal( ); 
	private System.String logic_uScriptAct_SendSignal_signalName_985 = "trnedo_p1_destroy";
	bool logic_uScriptAct_SendSignal_Out_985 = true;
	/// <summary>
	/// SetBool steps _986 and _987.
	/// </summary>
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_986 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_986 = true;
	bool logic_uScriptAct_SetBool_SetTrue_986 = true;
	bool logic_uScriptAct_SetBool_SetFalse_986 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_987 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_987 = true;
	bool logic_uScriptAct_SetBool_SetTrue_987 = true;
	bool logic_uScriptAct_SetBool_SetFalse_987 = true;
	/// <summary>
	/// Delay _990 has no duration field, and the _992 delay after it fixes 0.1.
	/// </summary>
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_990 = new uScript_DelayFixed();
	private System.String[] logic_uScript_DelayFixed_StopSignal_990 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_990 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_990 = true;
	bool logic_uScript_DelayFixed_Stopped_990 = true;
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_992 = new uScript_DelayFixed();
	private System.Single logic_uScript_DelayFixed_Duration_992 = (float)0.100000;
	private System.String[] logic_uScript_DelayFixed_StopSignal_992 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_992 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_992 = true;
	bool logic_uScript_DelayFixed_Stopped_992 = true;
	/// <summary>
	/// Destroy steps _993 to _996.
	/// </summary>
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_993 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_993 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_994 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_994 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_995 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_995 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_996 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_996 = true;
	/// <summary>
	/// The fourth loop_end trigger, host only.
	/// </summary>
	private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_1001 = new uScript_BossBaseStateSetTrigger();
	private System.String logic_uScript_BossBaseStateSetTrigger_name_1001 = "loop_end";
	private System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_1001 = (bool)true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_1001 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1002 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1002 = true;
	/// <summary>
	/// Second set of end effects, tornado2_end, tornado1_end, tornado3_end and tornado4_end,
	/// separate from _669 to _676.
	/// </summary>
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1003 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_1003 = "tornado2_end";
	bool logic_uScript_BossBaseCreateBossEffect_Out_1003 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1004 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_1004 = "tornado1_end";
	bool logic_uScript_BossBaseCreateBossEffect_Out_1004 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1005 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1005 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1006 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1006 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1008 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_1008 = "tornado3_end";
	bool logic_uScript_BossBaseCreateBossEffect_Out_1008 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1014 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_1014 = "tornado4_end";
	bool logic_uScript_BossBaseCreateBossEffect_Out_1014 = true;
	/// <summary>
	/// Delays _1016 and _1017 have no duration fields.
	/// </summary>
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_1016 = new uScript_DelayFixed();
	private System.String[] logic_uScript_DelayFixed_StopSignal_1016 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_1016 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_1016 = true;
	bool logic_uScript_DelayFixed_Stopped_1016 = true;
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_1017 = new uScript_DelayFixed();
	private System.String[] logic_uScript_DelayFixed_StopSignal_1017 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_1017 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_1017 = true;
	bool logic_uScript_DelayFixed_Stopped_1017 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1018 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1018 = true;
	/// <summary>
	/// Delay of 0.1 at _1024, the last of the seven 0.1 delays.
	/// </summary>
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_1024 = new uScript_DelayFixed();
	private System.Single logic_uScript_DelayFixed_Duration_1024 = (float)0.100000;
	private System.String[] logic_uScript_DelayFixed_StopSignal_1024 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_1024 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_1024 = true;
	bool logic_uScript_DelayFixed_Stopped_1024 = true;
	/// <summary>
	/// Owned instance of boss_016_first_contact, built with this object and declared without
	/// companion fields.
	/// </summary>
	private boss_016_first_contact logic_boss_016_first_contact_boss_016_first_contact_1025 = new boss_016_first_contact();
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1027 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1027 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1029 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1029 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1032 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1032 = true;
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_1034 = new uScript_DelayFixed();
	private System.String[] logic_uScript_DelayFixed_StopSignal_1034 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_1034 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_1034 = true;
	bool logic_uScript_DelayFixed_Stopped_1034 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1035 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1035 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1037 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1037 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1040 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1040 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1042 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1042 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1044 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1044 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1045 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1045 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1050 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1050 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1053 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1053 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1054 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1054 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1056 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1056 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1057 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1057 = true;
	/// <summary>
	/// Creates the model effect bos1_016_ef02, and _1062 creates eff_bo01_16_12. Both positions
	/// start at the origin.
	/// </summary>
	private uScript_BossBaseCreateModelEffect logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1059 = new uScript_BossBaseCreateModelEffect();
	private System.String logic_uScript_BossBaseCreateModelEffect_name_1059 = "bos1_016_ef02";
	private UnityEngine.Vector3 logic_uScript_BossBaseCreateModelEffect_position_1059 = new UnityEngine.Vector3(0.000000f, 0.000000f, 0.000000f);
	bool logic_uScript_BossBaseCreateModelEffect_Out_1059 = true;
	private uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1062 = new uScript_BossBaseCreateEffect();
	private System.String logic_uScript_BossBaseCreateEffect_name_1062 = "eff_bo01_16_12";
	private UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_1062 = new UnityEngine.Vector3(0.000000f, 0.000000f, 0.000000f);
	bool logic_uScript_BossBaseCreateEffect_Out_1062 = true;
	/// <summary>
	/// Creates an inhalation territory. Both position and direction start at default(Vector3). A
	/// zero direction has no length, so Vector3 normalisation of it gives zero rather than a unit
	/// vector.
	/// </summary>
	private uScript_CreateInhalationTerritory logic_uScript_CreateInhalationTerritory_uScript_CreateInhalationTerritory_1074 = new uScript_CreateInhalationTerritory();
	private UnityEngine.Vector3 logic_uScript_CreateInhalationTerritory_position_1074 = default(UnityEngine.Vector3);
	private UnityEngine.Vector3 logic_uScript_CreateInhalationTerritory_direction_1074 = default(UnityEngine.Vector3);
	bool logic_uScript_CreateInhalationTerritory_Out_1074 = true;
	/// <summary>
	/// Destroys a territory. _1079 is a second destroy step, independent of this one.
	/// </summary>
	private uScript_DestroyTerritory logic_uScript_DestroyTerritory_uScript_DestroyTerritory_1075 = new uScript_DestroyTerritory();
	bool logic_uScript_DestroyTerritory_Out_1075 = true;
	private uScript_DestroyTerritory logic_uScript_DestroyTerritory_uScript_DestroyTerritory_1079 = new uScript_DestroyTerritory();
	bool logic_uScript_DestroyTerritory_Out_1079 = true;
	/// <summary>
	/// Delays of 1 second at _1081 and _1082.
	/// </summary>
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_1081 = new uScript_DelayFixed();
	private System.Single logic_uScript_DelayFixed_Duration_1081 = (float)1;
	private System.String[] logic_uScript_DelayFixed_StopSignal_1081 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_1081 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_1081 = true;
	bool logic_uScript_DelayFixed_Stopped_1081 = true;
	private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_1082 = new uScript_DelayFixed();
	private System.Single logic_uScript_DelayFixed_Duration_1082 = (float)1;
	private System.String[] logic_uScript_DelayFixed_StopSignal_1082 = new System.String[] {"stop", "coop_stop"};
	private System.Boolean logic_uScript_DelayFixed_Immediate_1082 = (bool)true;
	bool logic_uScript_DelayFixed_AfterDelay_1082 = true;
	bool logic_uScript_DelayFixed_Stopped_1082 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1083 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1083 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1085 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1085 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1086 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1086 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1090 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1090 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1092 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1092 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1095 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1095 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1097 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1097 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1098 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1098 = true;
	/// <summary>
	/// SetBool steps _1099 to _1102.
	/// </summary>
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1099 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_1099 = true;
	bool logic_uScriptAct_SetBool_SetTrue_1099 = true;
	bool logic_uScriptAct_SetBool_SetFalse_1099 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1100 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_1100 = true;
	bool logic_uScriptAct_SetBool_SetTrue_1100 = true;
	bool logic_uScriptAct_SetBool_SetFalse_1100 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1101 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_1101 = true;
	bool logic_uScriptAct_SetBool_SetTrue_1101 = true;
	bool logic_uScriptAct_SetBool_SetFalse_1101 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1102 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_1102 = true;
	bool logic_uScriptAct_SetBool_SetTrue_1102 = true;
	bool logic_uScriptAct_SetBool_SetFalse_1102 = true;
	/// <summary>
	/// Bool compares _1108 and _1110.
	/// </summary>
	private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1108 = new uScriptCon_CompareBool();
	bool logic_uScriptCon_CompareBool_True_1108 = true;
	bool logic_uScriptCon_CompareBool_False_1108 = true;
	private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1110 = new uScriptCon_CompareBool();
	bool logic_uScriptCon_CompareBool_True_1110 = true;
	bool logic_uScriptCon_CompareBool_False_1110 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1111 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1111 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1114 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1114 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1116 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1116 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1118 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1118 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1119 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1119 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1123 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1123 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1124 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1124 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1125 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1125 = true;
	/// <summary>
	/// SetBool steps _1127 and _1128.
	/// </summary>
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1127 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_1127 = true;
	bool logic_uScriptAct_SetBool_SetTrue_1127 = true;
	bool logic_uScriptAct_SetBool_SetFalse_1127 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1128 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_1128 = true;
	bool logic_uScriptAct_SetBool_SetTrue_1128 = true;
	bool logic_uScriptAct_SetBool_SetFalse_1128 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1131 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1131 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1132 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1132 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1135 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_1135 = true;
	bool logic_uScriptAct_SetBool_SetTrue_1135 = true;
	bool logic_uScriptAct_SetBool_SetFalse_1135 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1136 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1136 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1140 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1140 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1141 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1141 = true;
	/// <summary>
	/// Bool compares _1143 and _1149, with SetBool _1150 between the destroys.
	/// </summary>
	private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1143 = new uScriptCon_CompareBool();
	bool logic_uScriptCon_CompareBool_True_1143 = true;
	bool logic_uScriptCon_CompareBool_False_1143 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1144 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1144 = true;
	private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1149 = new uScriptCon_CompareBool();
	bool logic_uScriptCon_CompareBool_True_1149 = true;
	bool logic_uScriptCon_CompareBool_False_1149 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1150 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_1150 = true;
	bool logic_uScriptAct_SetBool_SetTrue_1150 = true;
	bool logic_uScriptAct_SetBool_SetFalse_1150 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1151 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1151 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1154 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1154 = true;
	/// <summary>
	/// Checks for the stage-4 down states: right, left, back and front.
	/// </summary>
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1155 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_1155 = "root.down_right_4";
	bool logic_uScript_MecanimStateIs_Yes_1155 = true;
	bool logic_uScript_MecanimStateIs_No_1155 = true;
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1156 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_1156 = "root.down_left_4";
	bool logic_uScript_MecanimStateIs_Yes_1156 = true;
	bool logic_uScript_MecanimStateIs_No_1156 = true;
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1158 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_1158 = "root.down_back_4";
	bool logic_uScript_MecanimStateIs_Yes_1158 = true;
	bool logic_uScript_MecanimStateIs_No_1158 = true;
	private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1159 = new uScript_MecanimStateIs();
	private System.String logic_uScript_MecanimStateIs_name_1159 = "root.down_front_4";
	bool logic_uScript_MecanimStateIs_Yes_1159 = true;
	bool logic_uScript_MecanimStateIs_No_1159 = true;
	/// <summary>
	/// Moves to the next weak point; targetName starts empty.
	/// </summary>
	private uScript_BossBaseMoveNextWeak logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_1160 = new uScript_BossBaseMoveNextWeak();
	private System.String logic_uScript_BossBaseMoveNextWeak_targetName_1160 = "";
	bool logic_uScript_BossBaseMoveNextWeak_Out_1160 = true;
	/// <summary>
	/// Same five names as _550, but ground is 0 at index 0, root_pilot, and 1 elsewhere, while air
	/// stays all 0. _1179 holds the identical three arrays in its own fields.
	/// </summary>
	private uScript_BossBaseSetTargetRangeCollected logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_1161 = new uScript_BossBaseSetTargetRangeCollected();
	private System.String[] logic_uScript_BossBaseSetTargetRangeCollected_targetName_1161 = new System.String[] { "root_pilot", "L_toe", "R_toe", "L_arm_2", "R_arm_2" };
	private System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_ground_1161 = new System.Int32[] { 0, 1, 1, 1, 1 };
	private System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_air_1161 = new System.Int32[] { 0, 0, 0, 0, 0 };
	bool logic_uScript_BossBaseSetTargetRangeCollected_Out_1161 = true;
	/// <summary>
	/// Matches root_pilot, with _1174 doing the same; both repeat the _56 literal.
	/// </summary>
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_1165 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_1165 = "";
	private System.String logic_uScriptCon_CompareString_B_1165 = "root_pilot";
	bool logic_uScriptCon_CompareString_Same_1165 = true;
	bool logic_uScriptCon_CompareString_Different_1165 = true;
	/// <summary>
	/// Inviolability area _1168 and weak-point query _1169.
	/// </summary>
	private uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_1168 = new uScript_BossBaseSetInviolabilityArea();
	bool logic_uScript_BossBaseSetInviolabilityArea_Out_1168 = true;
	private uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_1169 = new uScript_BossBaseGetCurrentWeak();
	bool logic_uScript_BossBaseGetCurrentWeak_Out_1169 = true;
	private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_1174 = new uScriptCon_CompareString();
	private System.String logic_uScriptCon_CompareString_A_1174 = "";
	private System.String logic_uScriptCon_CompareString_B_1174 = "root_pilot";
	bool logic_uScriptCon_CompareString_Same_1174 = true;
	bool logic_uScriptCon_CompareString_Different_1174 = true;
	private uScript_BossBaseSetTargetRangeCollected logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_1179 = new uScript_BossBaseSetTargetRangeCollected();
	private System.String[] logic_uScript_BossBaseSetTargetRangeCollected_targetName_1179 = new System.String[] { "root_pilot", "L_toe", "R_toe", "L_arm_2", "R_arm_2" };
	private System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_ground_1179 = new System.Int32[] { 0, 1, 1, 1, 1 };
	private System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_air_1179 = new System.Int32[] { 0, 0, 0, 0, 0 };
	bool logic_uScript_BossBaseSetTargetRangeCollected_Out_1179 = true;
	private uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_1180 = new uScript_BossBaseGetCurrentWeak();
	bool logic_uScript_BossBaseGetCurrentWeak_Out_1180 = true;
	private uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_1182 = new uScript_BossBaseSetInviolabilityArea();
	bool logic_uScript_BossBaseSetInviolabilityArea_Out_1182 = true;
	private uScript_BossBaseMoveNextWeak logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_1184 = new uScript_BossBaseMoveNextWeak();
	private System.String logic_uScript_BossBaseMoveNextWeak_targetName_1184 = "";
	bool logic_uScript_BossBaseMoveNextWeak_Out_1184 = true;
	/// <summary>
	/// Sound steps declare a name and an Immediate flag but no Out flag, unlike the other steps.
	/// nt_bat_248 and nt_bat_234 each appear twice (_1186 and _1188, _1187 and _1189), as do
	/// nt_bat_243 and nt_bat_251.
	/// </summary>
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1186 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1186 = "nt_bat_248";
	private System.Boolean logic_uScript_PlaySound_Immediate_1186 = (bool)true;
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1187 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1187 = "nt_bat_234";
	private System.Boolean logic_uScript_PlaySound_Immediate_1187 = (bool)true;
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1188 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1188 = "nt_bat_248";
	private System.Boolean logic_uScript_PlaySound_Immediate_1188 = (bool)true;
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1189 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1189 = "nt_bat_234";
	private System.Boolean logic_uScript_PlaySound_Immediate_1189 = (bool)true;
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1190 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1190 = "nt_bat_243";
	private System.Boolean logic_uScript_PlaySound_Immediate_1190 = (bool)true;
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1191 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1191 = "nt_bat_243";
	private System.Boolean logic_uScript_PlaySound_Immediate_1191 = (bool)true;
	/// <summary>
	/// nt_bat_249 is the most repeated sound name: fourteen steps hold it (_1192 to _1201 and _1212
	/// to _1215).
	/// </summary>
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1192 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1192 = "nt_bat_249";
	private System.Boolean logic_uScript_PlaySound_Immediate_1192 = (bool)true;
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1193 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1193 = "nt_bat_249";
	private System.Boolean logic_uScript_PlaySound_Immediate_1193 = (bool)true;
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1194 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1194 = "nt_bat_249";
	private System.Boolean logic_uScript_PlaySound_Immediate_1194 = (bool)true;
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1195 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1195 = "nt_bat_249";
	private System.Boolean logic_uScript_PlaySound_Immediate_1195 = (bool)true;
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1196 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1196 = "nt_bat_249";
	private System.Boolean logic_uScript_PlaySound_Immediate_1196 = (bool)true;
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1197 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1197 = "nt_bat_249";
	private System.Boolean logic_uScript_PlaySound_Immediate_1197 = (bool)true;
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1198 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1198 = "nt_bat_249";
	private System.Boolean logic_uScript_PlaySound_Immediate_1198 = (bool)true;
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1199 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1199 = "nt_bat_249";
	private System.Boolean logic_uScript_PlaySound_Immediate_1199 = (bool)true;
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1200 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1200 = "nt_bat_249";
	private System.Boolean logic_uScript_PlaySound_Immediate_1200 = (bool)true;
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1201 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1201 = "nt_bat_249";
	private System.Boolean logic_uScript_PlaySound_Immediate_1201 = (bool)true;
	/// <summary>
	/// Starts the looping sound nt_bat_252. This is the one loop start; the four stop steps that
	/// follow (_1204, _1207, _1209 and _1210) have no name field.
	/// </summary>
	private uScript_PlayLoopSound logic_uScript_PlayLoopSound_uScript_PlayLoopSound_1202 = new uScript_PlayLoopSound();
	private System.String logic_uScript_PlayLoopSound_name_1202 = "nt_bat_252";
	private System.Boolean logic_uScript_PlayLoopSound_Immediate_1202 = (bool)true;
	private uScript_StopLoopSound logic_uScript_StopLoopSound_uScript_StopLoopSound_1204 = new uScript_StopLoopSound();
	private System.Boolean logic_uScript_StopLoopSound_Immediate_1204 = (bool)true;
	private uScript_StopLoopSound logic_uScript_StopLoopSound_uScript_StopLoopSound_1207 = new uScript_StopLoopSound();
	private System.Boolean logic_uScript_StopLoopSound_Immediate_1207 = (bool)true;
	private uScript_StopLoopSound logic_uScript_StopLoopSound_uScript_StopLoopSound_1209 = new uScript_StopLoopSound();
	private System.Boolean logic_uScript_StopLoopSound_Immediate_1209 = (bool)true;
	private uScript_StopLoopSound logic_uScript_StopLoopSound_uScript_StopLoopSound_1210 = new uScript_StopLoopSound();
	private System.Boolean logic_uScript_StopLoopSound_Immediate_1210 = (bool)true;
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1212 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1212 = "nt_bat_249";
	private System.Boolean logic_uScript_PlaySound_Immediate_1212 = (bool)true;
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1213 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1213 = "nt_bat_249";
	private System.Boolean logic_uScript_PlaySound_Immediate_1213 = (bool)true;
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1214 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1214 = "nt_bat_249";
	private System.Boolean logic_uScript_PlaySound_Immediate_1214 = (bool)true;
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1215 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1215 = "nt_bat_249";
	private System.Boolean logic_uScript_PlaySound_Immediate_1215 = (bool)true;
	/// <summary>
	/// nt_bat_250 appears once and nt_bat_251 twice.
	/// </summary>
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1216 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1216 = "nt_bat_250";
	private System.Boolean logic_uScript_PlaySound_Immediate_1216 = (bool)true;
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1217 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1217 = "nt_bat_251";
	private System.Boolean logic_uScript_PlaySound_Immediate_1217 = (bool)true;
	private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_1218 = new uScript_PlaySound();
	private System.String logic_uScript_PlaySound_name_1218 = "nt_bat_251";
	private System.Boolean logic_uScript_PlaySound_Immediate_1218 = (bool)true;
	/// <summary>
	/// Repeats of p_sword_magicL and p_sword_magicR at _1220 and _1221.
	/// </summary>
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1220 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_1220 = "p_sword_magicL";
	bool logic_uScript_BossBaseCreateBossEffect_Out_1220 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1221 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_1221 = "p_sword_magicR";
	bool logic_uScript_BossBaseCreateBossEffect_Out_1221 = true;
	/// <summary>
	/// Destroy steps _1225 and _1227.
	/// </summary>
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1225 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1225 = true;
	private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1227 = new uScript_BossBaseDestroyBossEffect();
	bool logic_uScript_BossBaseDestroyBossEffect_Out_1227 = true;
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_1230 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_1230 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_1230 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_1230 = "";
	bool logic_uScriptAct_Log_Out_1230 = true;
	/// <summary>
	/// SetBool steps _1232 and _1233.
	/// </summary>
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1232 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_1232 = true;
	bool logic_uScriptAct_SetBool_SetTrue_1232 = true;
	bool logic_uScriptAct_SetBool_SetFalse_1232 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1233 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_1233 = true;
	bool logic_uScriptAct_SetBool_SetTrue_1233 = true;
	bool logic_uScriptAct_SetBool_SetFalse_1233 = true;
	/// <summary>
	/// Creates p_sword_magicL. _1241 creates p_sword_magicR, with SetBool _1237 and log _1240
	/// declared between them.
	/// </summary>
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1236 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_1236 = "p_sword_magicL";
	bool logic_uScript_BossBaseCreateBossEffect_Out_1236 = true;
	private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1237 = new uScriptAct_SetBool( ); 
	bool logic_uScriptAct_SetBool_Out_1237 = true;
	bool logic_uScriptAct_SetBool_SetTrue_1237 = true;
	bool logic_uScriptAct_SetBool_SetFalse_1237 = true;
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_1240 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_1240 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_1240 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_1240 = "";
	bool logic_uScriptAct_Log_Out_1240 = true;
	private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1241 = new uScript_BossBaseCreateBossEffect();
	private System.String logic_uScript_BossBaseCreateBossEffect_name_1241 = "p_sword_magicR";
	bool logic_uScript_BossBaseCreateBossEffect_Out_1241 = true;
	/// <summary>
	/// Log steps _1244 and _1245, the last two of the 26 log steps, each with the shared prefix.
	/// </summary>
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_1244 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_1244 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_1244 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_1244 = "";
	bool logic_uScriptAct_Log_Out_1244 = true;
	private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_1245 = new uScriptAct_Log( ); 
	private System.Object logic_uScriptAct_Log_Prefix_1245 = (string)"実行>";
	private System.Object[] logic_uScriptAct_Log_Target_1245 = new System.Object [] {};
	private System.Object logic_uScriptAct_Log_Postfix_1245 = "";
	bool logic_uScriptAct_Log_Out_1245 = true;

	/// <summary>
	/// Event-data strings initialised with string.Empty, which has the same value as "". They start
	/// non-null, like the other string slots.
	/// </summary>
	private System.String event_UnityEngine_GameObject_targetName_64 = string.Empty;
	private System.String event_UnityEngine_GameObject_Signal_179 = string.Empty;




	/// <summary>
	/// Chains to the uScriptLogic constructor and does nothing else. In C#, the field initializers
	/// above run before the base constructor is entered, so every step object, array and default
	/// value of this class already exists when uScriptLogic's constructor executes.
	/// </summary>
	public boss_016_logic() : base()
	{

	}


}
