/*
 * Declares the working state of the boss_010_logic graph: the node objects it drives, the inputs
 * each node is given, the flags each node reports, and the tuning numbers and positions the graph
 * starts from. A node's fields are tied together only by the numeric suffix they share, such as
 * _143, and not by where they sit in the list. Every value here comes from a field initializer.
 * Initializers run when an instance is created, before the empty constructor body, so all nodes
 * exist and hold these values as soon as the object does. Nothing here reads or changes a field
 * after that.
 */
using System;
using MsgPack;
using MsgPack.Serialization;

using System.Xml.Serialization;
using UnityEngine;

public partial class boss_010_logic : uScriptLogic
{
	/// <summary>
	/// Has no initializer, so it starts at (0,0,0), the default of the Vector3 struct. Unlike the
	/// private locals below it is public, so code outside the class can assign it, and its run-time
	/// value need not be this default.
	/// </summary>
	public UnityEngine.Vector3 target;
	/// <summary>
	/// target1, target2 and target3 all start at (2336, 0, -2009). Vector3 is a struct, so each
	/// field holds its own copy: writing target2.x leaves target1 and target3 as they were. If the
	/// three are meant to stay equal, an edit to the starting coordinates has to be made on all
	/// three lines.
	/// </summary>
	public UnityEngine.Vector3 target1 = new Vector3( 2336.0f, 0.0f, -2009.0f );
	public UnityEngine.Vector3 target2 = new Vector3( 2336.0f, 0.0f, -2009.0f );
	public UnityEngine.Vector3 target3 = new Vector3( 2336.0f, 0.0f, -2009.0f );

	#region Variables
	/// <summary>
	/// The graph's integer counter starts at 3. The SetInt nodes 72, 135, 157, 225 and 241 also
	/// carry the Value 3, so any of them writing here would restore this starting count. Every
	/// SubtractInt node carries B = 1, so from 3 three subtractions reach 0 and a fourth gives -1.
	/// The double underscore is part of the identifier and has to be kept when the field is
	/// referred to.
	/// </summary>
	private int local__atk_ID_System_Int32 = (int) 3;
	/// <summary>
	/// String locals start as string.Empty, not null. A read before any write therefore gets a real
	/// string object, and calling string members on it does not throw a NullReferenceException. The
	/// (string) cast changes nothing; string.Empty is already a string.
	/// </summary>
	private string local_23_System_String = (string) string.Empty;
	private string local_318_System_String = (string) string.Empty;
	/// <summary>
	/// The numbered Vector3 locals from 466 to 971 are written out as (0,0,0), which is the same as
	/// the struct default. Each one is a separate value, so a write to one never shows up in
	/// another, even when two of them end up holding equal coordinates.
	/// </summary>
	private UnityEngine.Vector3 local_466_UnityEngine_Vector3 = new Vector3( 0.0f, 0.0f, 0.0f );
	private string local_48_System_String = (string) string.Empty;
	private string local_517_System_String = (string) string.Empty;
	private string local_551_System_String = (string) string.Empty;
	private string local_860_System_String = (string) string.Empty;
	private string local_917_System_String = (string) string.Empty;
	private UnityEngine.Vector3 local_926_UnityEngine_Vector3 = new Vector3( 0.0f, 0.0f, 0.0f );
	private UnityEngine.Vector3 local_929_UnityEngine_Vector3 = new Vector3( 0.0f, 0.0f, 0.0f );
	private UnityEngine.Vector3 local_930_UnityEngine_Vector3 = new Vector3( 0.0f, 0.0f, 0.0f );
	private UnityEngine.Vector3 local_931_UnityEngine_Vector3 = new Vector3( 0.0f, 0.0f, 0.0f );
	private UnityEngine.Vector3 local_934_UnityEngine_Vector3 = new Vector3( 0.0f, 0.0f, 0.0f );
	private UnityEngine.Vector3 local_938_UnityEngine_Vector3 = new Vector3( 0.0f, 0.0f, 0.0f );
	private UnityEngine.Vector3 local_939_UnityEngine_Vector3 = new Vector3( 0.0f, 0.0f, 0.0f );
	private UnityEngine.Vector3 local_942_UnityEngine_Vector3 = new Vector3( 0.0f, 0.0f, 0.0f );
	private UnityEngine.Vector3 local_950_UnityEngine_Vector3 = new Vector3( 0.0f, 0.0f, 0.0f );
	private UnityEngine.Vector3 local_955_UnityEngine_Vector3 = new Vector3( 0.0f, 0.0f, 0.0f );
	private UnityEngine.Vector3 local_957_UnityEngine_Vector3 = new Vector3( 0.0f, 0.0f, 0.0f );
	private UnityEngine.Vector3 local_958_UnityEngine_Vector3 = new Vector3( 0.0f, 0.0f, 0.0f );
	private UnityEngine.Vector3 local_962_UnityEngine_Vector3 = new Vector3( 0.0f, 0.0f, 0.0f );
	private UnityEngine.Vector3 local_967_UnityEngine_Vector3 = new Vector3( 0.0f, 0.0f, 0.0f );
	private UnityEngine.Vector3 local_968_UnityEngine_Vector3 = new Vector3( 0.0f, 0.0f, 0.0f );
	private UnityEngine.Vector3 local_971_UnityEngine_Vector3 = new Vector3( 0.0f, 0.0f, 0.0f );
	/// <summary>
	/// Starts at 20. The CompareFloat nodes here use B thresholds of 16 (343, 361, 975) and 25
	/// (746, 792, 793, 795). If this value were given as A, then 20 is greater than 16 but less
	/// than 25, so at its starting value the two groups would take opposite branches. Raising it to
	/// 25 or above would make both groups see it as at least their B.
	/// </summary>
	private float local_ai_level_System_Single = (float) 20.0f;
	/// <summary>
	/// Loop counts for the arm, press and rote attacks are stored as floats: 1, 3 and 3. A float
	/// represents every whole number up to 2^24 exactly, so these values compare equal to their
	/// integer forms with no rounding, and a count such as 3 converts back to int without loss.
	/// </summary>
	private float local_atk_arm_loop_System_Single = (float) 1.0f;
	private float local_atk_press_loop_System_Single = (float) 3.0f;
	/// <summary>
	/// Set to 1000, the same number SetFloat 19 carries as its Value. A SetFloat 19 write into this
	/// field would leave it unchanged. The two are separate literals, though, so editing one does
	/// not update the other.
	/// </summary>
	private float local_atk_range_System_Single = (float) 1000.0f;
	private float local_atk_rote_loop_System_Single = (float) 3.0f;
	/// <summary>
	/// Wait values for attacks 1, 2, 3, 4 and 6 alternate between 2.0 and 3.5. There is no field
	/// for attack 5 in this list. Among the SetFloat nodes, 978, 986 and 987 carry 2, 3 and 2,
	/// while 5 and 7 carry 0.5 and 3.0. None of them reproduces 3.5, so a wait of 3.5 comes only
	/// from these initializers.
	/// </summary>
	private float local_atk1_act_wait_System_Single = (float) 2.0f;
	private float local_atk2_act_wait_System_Single = (float) 3.5f;
	private float local_atk3_act_wait_System_Single = (float) 2.0f;
	private float local_atk4_act_wait_System_Single = (float) 3.5f;
	private float local_atk6_act_wait_System_Single = (float) 3.5f;
	/// <summary>
	/// Starts at (2149, 0, -2511), exactly the Value held by SetVector3 654, so that node writing
	/// here would reproduce the start value. Worked offset: adding AddVector3 922's B of (-212, 0,
	/// 212) to this point gives (1937, 0, -2299), and adding AddVector3 935's B of (0, 0, -300)
	/// gives (2149, 0, -2811).
	/// </summary>
	private UnityEngine.Vector3 local_center_UnityEngine_Vector3 = new Vector3( 2149.0f, 0.0f, -2511.0f );
	/// <summary>
	/// Ten, stored as a float. Like the other tuning values in this region it is a plain field with
	/// no range check, so a zero or negative value written here would be kept as it is.
	/// </summary>
	private float local_down_time_System_Single = (float) 10.0f;
	private UnityEngine.Vector3 local_E_UnityEngine_Vector3 = new Vector3( 3644.0f, 0.0f, -3564.0f );
	/// <summary>
	/// fire_end is 3 and fire_speed is 30. The number 30 also appears as speed0 of
	/// RotateByDirectionTo 797 and as the Fps of every DelayFixedFrame node. Those are separate
	/// literals, so changing this field leaves them as they are.
	/// </summary>
	private float local_fire_end_System_Single = (float) 3.0f;
	private float local_fire_speed_System_Single = (float) 30.0f;
	/// <summary>
	/// Zero until written. A stored (0,0,0) looks the same as a written origin, so code that needs
	/// to know whether a first position has been recorded cannot tell that from this value alone.
	/// </summary>
	private UnityEngine.Vector3 local_first_camera_pos_UnityEngine_Vector3 = new Vector3( 0.0f, 0.0f, 0.0f );
	/// <summary>
	/// moveSpeed is 5. GetMoveSpeed 398, 401 and 405 declare only a to0 vector and an Out flag,
	/// with no speed input, so this number does not reach them through any initializer in this
	/// class.
	/// </summary>
	private float local_moveSpeed_System_Single = (float) 5.0f;
	private UnityEngine.Vector3 local_N_UnityEngine_Vector3 = new Vector3( 3600.0f, 0.0f, -700.0f );
	/// <summary>
	/// Starts at (0,0,0). GetBossNodePosture 932 and 936 both name the node R_seed_center, and 964
	/// names L_seed_center. Among the locals only this R form has a matching Pos field.
	/// </summary>
	private UnityEngine.Vector3 local_R_seed_center_Pos_UnityEngine_Vector3 = new Vector3( 0.0f, 0.0f, 0.0f );
	/// <summary>
	/// Two separate rotation values whose names differ only by an underscore: rot_speed is 1.0 and
	/// rotSpeed is 0.8. They are distinct fields, so a reference has to use the exact spelling to
	/// get the intended number. Renaming one to match the other would not compile while both exist.
	/// </summary>
	private float local_rot_speed_System_Single = (float) 1.0f;
	private float local_rotSpeed_System_Single = (float) 0.8f;
	private float local_seed_time_System_Single = (float) 3.0f;
	/// <summary>
	/// A Vector3 holds three floats in x, y and z. This one starts with all three at zero. The
	/// WaitTimeList input of every CreateBullet_Bomb node has the same Vector3 shape, so a value
	/// stored here fits those inputs with no conversion.
	/// </summary>
	private UnityEngine.Vector3 local_SeedWaitTimeList_UnityEngine_Vector3 = new Vector3( 0.0f, 0.0f, 0.0f );
	/// <summary>
	/// Holds a signal name. It is the only string local named with a word instead of a number, and
	/// it starts empty. Signal texts in this class are plain literals, so a value stored here can
	/// only equal a CompareString B field such as atk_sellect if every character, including case,
	/// is the same.
	/// </summary>
	private string local_signal_System_String = (string) string.Empty;
	/// <summary>
	/// special_loop is 3, the same as the press and rote loop counts above. Each is its own field,
	/// so changing one loop count does not change the others.
	/// </summary>
	private float local_special_loop_System_Single = (float) 3.0f;
	private UnityEngine.Vector3 local_W_UnityEngine_Vector3 = new Vector3( 616.0f, 0.0f, -571.0f );
	#endregion
	
	/// <summary>
	/// Node fields follow one pattern: logic_&lt;type&gt;_&lt;type&gt;_&lt;n&gt; is the node
	/// object, and the fields ending in the same _&lt;n&gt; are its inputs and outputs. The number
	/// ties them together, not their place in the list. When a node is removed or renumbered, every
	/// field with its suffix has to move with it. GetBossBase 4 declares only an Out flag and no
	/// inputs.
	/// </summary>
	uScript_GetBossBase logic_uScript_GetBossBase_uScript_GetBossBase_4 = new uScript_GetBossBase( );
	/// <summary>
	/// Output flags like this one start true. A flag read before its node has run therefore reads
	/// true, so a true value on its own does not show that the node has fired.
	/// </summary>
	bool logic_uScript_GetBossBase_Out_4 = true;
	/// <summary>
	/// SetFloat 5 carries 0.5 and SetFloat 7 carries 3.0. The casts turn double literals into
	/// floats. Both numbers are exact in binary, so no rounding happens in that narrowing.
	/// </summary>
	uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_5 = new uScriptAct_SetFloat( );
	float logic_uScriptAct_SetFloat_Value_5 = (float) 0.5;
	bool logic_uScriptAct_SetFloat_Out_5 = true;
	uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_7 = new uScriptAct_SetFloat( );
	float logic_uScriptAct_SetFloat_Value_7 = (float) 3.0;
	bool logic_uScriptAct_SetFloat_Out_7 = true;
	/// <summary>
	/// Sets the integer parameter named atk_ID, with hostOnly true. The same name is used by
	/// StateSetInt 115, 184, 188, 195, 213, 493, 512 and 862. The text has to match across all of
	/// them: an edit to one name alone would make that node set a different parameter from the
	/// rest.
	/// </summary>
	uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_13 = new uScript_BossBaseStateSetInt( );
	System.String logic_uScript_BossBaseStateSetInt_name_13 = (System.String) @"atk_ID";
	System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_13 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetInt_Out_13 = true;
	/// <summary>
	/// Carries 1000.0, which a float holds exactly. It is the same number as
	/// local_atk_range_System_Single's start value.
	/// </summary>
	uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_19 = new uScriptAct_SetFloat( );
	float logic_uScriptAct_SetFloat_Value_19 = (float) 1000.0;
	bool logic_uScriptAct_SetFloat_Out_19 = true;
	/// <summary>
	/// SetInt 20 declares no Value field, unlike SetInt 72. Its value is not fixed by any
	/// initializer here. SetInt 416, 422, 424, 500, 854 and 870 have the same shape.
	/// </summary>
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_20 = new uScriptAct_SetInt( );
	bool logic_uScriptAct_SetInt_Out_20 = true;
	/// <summary>
	/// Each Log node has Prefix, Target and Postfix inputs. Here Prefix and Postfix are
	/// String.Empty boxed as object, and Target is a zero-length array rather than null, so a loop
	/// over Target runs zero times. Log 1058 is the only Log node given a non-empty Prefix.
	/// </summary>
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_25 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_25 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_25 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_25 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_25 = true;
	/// <summary>
	/// A starts empty and B holds L_frontmainarm_4. Node 27 holds R_frontmainarm_4, and 319 and 320
	/// repeat the same pair. These two names are also the entries of the targetName arrays of
	/// SetTargetRangeCollected 656 and 878, so a rename has to be made in all of these places for
	/// the comparisons to keep matching.
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_26 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_26 = (System.String) System.String.Empty;
	System.String logic_uScriptCon_CompareString_B_26 = (System.String) @"L_frontmainarm_4";
	/// <summary>
	/// Same and Different both start true, so before the comparison has run neither flag tells
	/// which way it went. Every CompareString node here starts its pair the same way.
	/// </summary>
	bool logic_uScriptCon_CompareString_Same_26 = true;
	bool logic_uScriptCon_CompareString_Different_26 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_27 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_27 = (System.String) System.String.Empty;
	System.String logic_uScriptCon_CompareString_B_27 = (System.String) @"R_frontmainarm_4";
	bool logic_uScriptCon_CompareString_Same_27 = true;
	bool logic_uScriptCon_CompareString_Different_27 = true;
	/// <summary>
	/// Transition targets are state paths given as strings. 28 names root.dmgL, 29 names dmgR and
	/// 30 names down_1. Each string is passed as written, so it has to match a state name character
	/// for character. All three carry hostOnly true.
	/// </summary>
	uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_28 = new uScript_BossBaseStateTransition( );
	System.String logic_uScript_BossBaseStateTransition_name_28 = (System.String) @"root.dmgL";
	System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_28 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateTransition_Out_28 = true;
	uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_29 = new uScript_BossBaseStateTransition( );
	System.String logic_uScript_BossBaseStateTransition_name_29 = (System.String) @"dmgR";
	System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_29 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateTransition_Out_29 = true;
	uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_30 = new uScript_BossBaseStateTransition( );
	System.String logic_uScript_BossBaseStateTransition_name_30 = (System.String) @"down_1";
	System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_30 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateTransition_Out_30 = true;
	/// <summary>
	/// Transition 31 names root.dead. Unlike 28, 29 and 30 it declares no hostOnly field, so no
	/// host-only setting is fixed for it by an initializer here.
	/// </summary>
	uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_31 = new uScript_BossBaseStateTransition( );
	System.String logic_uScript_BossBaseStateTransition_name_31 = (System.String) @"root.dead";
	bool logic_uScript_BossBaseStateTransition_Out_31 = true;
	/// <summary>
	/// Six target names are given as literals. tail_6 and head are the B values of CompareString 49
	/// and 55, and L_lega_weak is the targetName of MoveNextWeak 56. The ground array is {1, 0} and
	/// the air array is {0, 1}: two entries each against six names. How entries map to names is
	/// decided by the node, not by these arrays.
	/// </summary>
	uScript_BossBaseSetTargetRangeCollected logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_32 = new uScript_BossBaseSetTargetRangeCollected( );
	System.String[] logic_uScript_BossBaseSetTargetRangeCollected_targetName_32 = new System.String[] {@"tail_6", @"head", @"R_lega_weak", @"R_arm_weak", @"L_arm_weak", @"L_lega_weak"};
	System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_ground_32 = new System.Int32[] {(System.Int32) 1, (System.Int32) 0};
	System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_air_32 = new System.Int32[] {(System.Int32) 0, (System.Int32) 1};
	bool logic_uScript_BossBaseSetTargetRangeCollected_Out_32 = true;
	/// <summary>
	/// The SetTrue and SetFalse inputs both start true. Which one takes effect is decided by the
	/// node, not by these fields. SetBool 196, 221, 362, 365, 558, 820, 825, 827, 829, 831 and 833
	/// start with the same pair.
	/// </summary>
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_38 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_38 = true;
	System.Boolean logic_uScriptAct_SetBool_SetTrue_38 = (System.Boolean) true;
	System.Boolean logic_uScriptAct_SetBool_SetFalse_38 = (System.Boolean) true;
	/// <summary>
	/// Raises the signal named stop. That text is the first entry of every StopSignal and
	/// stopSignals array in this class, and the only entry of DelayFixed 509, so the name has to
	/// stay identical in all of them. RiseInterruption 2184 carries the same name.
	/// </summary>
	uScript_RiseInterruption logic_uScript_RiseInterruption_uScript_RiseInterruption_39 = new uScript_RiseInterruption( );
	System.String logic_uScript_RiseInterruption_signalName_39 = (System.String) @"stop";
	bool logic_uScript_RiseInterruption_Out_39 = true;
	/// <summary>
	/// SetCameraFocus 40 and 43 are identical: position (0,0,0), zoom 1200, smooth and Immediate
	/// both true. The int literal 1200 is cast to float and is stored exactly.
	/// </summary>
	uScript_SetCameraFocus logic_uScript_SetCameraFocus_uScript_SetCameraFocus_40 = new uScript_SetCameraFocus( );
	UnityEngine.Vector3 logic_uScript_SetCameraFocus_position_40 = new Vector3( );
	System.Single logic_uScript_SetCameraFocus_zoom_40 = (float) 1200;
	System.Boolean logic_uScript_SetCameraFocus_smooth_40 = (System.Boolean) true;
	System.Boolean logic_uScript_SetCameraFocus_Immediate_40 = (System.Boolean) true;
	/// <summary>
	/// GetPosture 41, 471 and 665 declare only an Out flag, so nothing about what they read is
	/// fixed by initializers here.
	/// </summary>
	uScript_BossBaseGetPosture logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_41 = new uScript_BossBaseGetPosture( );
	bool logic_uScript_BossBaseGetPosture_Out_41 = true;
	uScript_SetCameraFocus logic_uScript_SetCameraFocus_uScript_SetCameraFocus_43 = new uScript_SetCameraFocus( );
	UnityEngine.Vector3 logic_uScript_SetCameraFocus_position_43 = new Vector3( );
	System.Single logic_uScript_SetCameraFocus_zoom_43 = (float) 1200;
	System.Boolean logic_uScript_SetCameraFocus_smooth_43 = (System.Boolean) true;
	System.Boolean logic_uScript_SetCameraFocus_Immediate_43 = (System.Boolean) true;
	/// <summary>
	/// GetCurrentWeak 45 declares only an Out flag. GetCurrentWeak 316, 501, 552, 861 and 916 have
	/// the same shape and are separate instances, so state held inside one is not shared with the
	/// others.
	/// </summary>
	uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_45 = new uScript_BossBaseGetCurrentWeak( );
	bool logic_uScript_BossBaseGetCurrentWeak_Out_45 = true;
	/// <summary>
	/// B is tail_6, the first name in the targetName arrays of SetTargetRangeCollected 32 and 52.
	/// Changing the name there without changing it here would stop this comparison from matching.
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_49 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_49 = (System.String) System.String.Empty;
	System.String logic_uScriptCon_CompareString_B_49 = (System.String) @"tail_6";
	bool logic_uScriptCon_CompareString_Same_49 = true;
	bool logic_uScriptCon_CompareString_Different_49 = true;
	/// <summary>
	/// Names root.bos1_005_02_idle1, with hostOnly true. This is the only transition whose path
	/// carries that numbered form. Other idle paths such as root.idle (57, 584) and root.re_idle
	/// (483) are separate strings.
	/// </summary>
	uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_50 = new uScript_BossBaseStateTransition( );
	System.String logic_uScript_BossBaseStateTransition_name_50 = (System.String) @"root.bos1_005_02_idle1";
	System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_50 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateTransition_Out_50 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_51 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_51 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_51 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_51 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_51 = true;
	/// <summary>
	/// Same six names as node 32, in the same order, but ground {1} and air {0} hold one entry each
	/// where 32 holds two. The two nodes are separate instances, so settings given to one do not
	/// carry over to the other.
	/// </summary>
	uScript_BossBaseSetTargetRangeCollected logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_52 = new uScript_BossBaseSetTargetRangeCollected( );
	System.String[] logic_uScript_BossBaseSetTargetRangeCollected_targetName_52 = new System.String[] {@"tail_6", @"head", @"R_lega_weak", @"R_arm_weak", @"L_arm_weak", @"L_lega_weak"};
	System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_ground_52 = new System.Int32[] {(System.Int32) 1};
	System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_air_52 = new System.Int32[] {(System.Int32) 0};
	bool logic_uScript_BossBaseSetTargetRangeCollected_Out_52 = true;
	/// <summary>
	/// enable starts true. SetInviolabilityArea 523 also starts true and 876 is declared as bool,
	/// the same type as System.Boolean. Node 532 declares no enable field at all.
	/// </summary>
	uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_54 = new uScript_BossBaseSetInviolabilityArea( );
	System.Boolean logic_uScript_BossBaseSetInviolabilityArea_enable_54 = (System.Boolean) true;
	bool logic_uScript_BossBaseSetInviolabilityArea_Out_54 = true;
	/// <summary>
	/// B is head, the second entry of the targetName arrays of nodes 32 and 52.
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_55 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_55 = (System.String) System.String.Empty;
	System.String logic_uScriptCon_CompareString_B_55 = (System.String) @"head";
	bool logic_uScriptCon_CompareString_Same_55 = true;
	bool logic_uScriptCon_CompareString_Different_55 = true;
	/// <summary>
	/// targetName is L_lega_weak, the last entry of the arrays of SetTargetRangeCollected 32 and
	/// 52. The other MoveNextWeak nodes either name L_frontmainarm_4 (481) or carry String.Empty
	/// (475, 556, 866, 914).
	/// </summary>
	uScript_BossBaseMoveNextWeak logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_56 = new uScript_BossBaseMoveNextWeak( );
	System.String logic_uScript_BossBaseMoveNextWeak_targetName_56 = (System.String) @"L_lega_weak";
	bool logic_uScript_BossBaseMoveNextWeak_Out_56 = true;
	/// <summary>
	/// Tests for the state path root.idle, the same path Transition 584 names. Both are literals,
	/// so a rename of that state has to touch both.
	/// </summary>
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_57 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_57 = (System.String) @"root.idle";
	bool logic_uScript_MecanimStateIs_Yes_57 = true;
	bool logic_uScript_MecanimStateIs_No_57 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_59 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_59 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_59 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_59 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_59 = true;
	/// <summary>
	/// Every SubtractInt node here carries B = 1 and declares no A. The value being reduced is not
	/// fixed by these fields. With an A of 3, one run gives 2, and three runs give 0.
	/// </summary>
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_61 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_61 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_61 = true;
	/// <summary>
	/// CompareInt 63 declares six outcome flags, all starting true, and no A or B. Node 347 fixes B
	/// = 70 and node 555 fixes A = 1. For an A of 3 and a B of 3, EqualTo, GreaterThanOrEqualTo and
	/// LessThanOrEqualTo would be the relations that hold.
	/// </summary>
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_63 = new uScriptCon_CompareInt( );
	bool logic_uScriptCon_CompareInt_GreaterThan_63 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_63 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_63 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_63 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_63 = true;
	bool logic_uScriptCon_CompareInt_LessThan_63 = true;
	/// <summary>
	/// B is action_wait_set, the same text SendSignal 474 sends. The two literals have to stay
	/// identical for this comparison to match that signal.
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_64 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_64 = (System.String) System.String.Empty;
	System.String logic_uScriptCon_CompareString_B_64 = (System.String) @"action_wait_set";
	bool logic_uScriptCon_CompareString_Same_64 = true;
	bool logic_uScriptCon_CompareString_Different_64 = true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_65 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_65 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_65 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_67 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_67 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_67 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_67 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_67 = true;
	/// <summary>
	/// AddInt_v2 69 declares only an Out flag, so its operands are not fixed here. AddInt_v2 99,
	/// 101, 154 and 176 have the same shape.
	/// </summary>
	uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_69 = new uScriptAct_AddInt_v2( );
	bool logic_uScriptAct_AddInt_v2_Out_69 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_70 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_70 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_70 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_70 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_70 = true;
	/// <summary>
	/// Carries 3, the start value of local__atk_ID_System_Int32. SetInt 135, 157, 225 and 241 carry
	/// the same 3.
	/// </summary>
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_72 = new uScriptAct_SetInt( );
	System.Int32 logic_uScriptAct_SetInt_Value_72 = (System.Int32) 3;
	bool logic_uScriptAct_SetInt_Out_72 = true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_73 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_73 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_73 = true;
	/// <summary>
	/// Sends atk_sellect. The same literal is sent by 97, 137, 174, 233 and 259 and is the B of
	/// CompareString 116. The text is used as written, so an edit to one copy only would leave it
	/// unequal to the others.
	/// </summary>
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_74 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_74 = "atk_sellect";
	bool logic_uScriptAct_SendSignal_Out_74 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_75 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_75 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_75 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_75 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_75 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_78 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_78 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_78 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_78 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_78 = true;
	/// <summary>
	/// SubtractInt 83 and 84 sit next to each other with identical settings. They are still two
	/// objects, so a count held by one is not seen by the other.
	/// </summary>
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_83 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_83 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_83 = true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_84 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_84 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_84 = true;
	uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_85 = new uScriptAct_SetFloat( );
	bool logic_uScriptAct_SetFloat_Out_85 = true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_87 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_87 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_87 = true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_88 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_88 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_88 = true;
	/// <summary>
	/// B is atk_cnt_set, the text sent by SendSignal 503, 525 and 857. All four literals have to
	/// agree for this comparison to match.
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_90 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_90 = (System.String) System.String.Empty;
	System.String logic_uScriptCon_CompareString_B_90 = (System.String) @"atk_cnt_set";
	bool logic_uScriptCon_CompareString_Same_90 = true;
	bool logic_uScriptCon_CompareString_Different_90 = true;
	uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_92 = new uScriptAct_SetFloat( );
	bool logic_uScriptAct_SetFloat_Out_92 = true;
	/// <summary>
	/// B is unit_search, the text sent by SendSignal 132 and 255.
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_94 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_94 = (System.String) System.String.Empty;
	System.String logic_uScriptCon_CompareString_B_94 = (System.String) @"unit_search";
	bool logic_uScriptCon_CompareString_Same_94 = true;
	bool logic_uScriptCon_CompareString_Different_94 = true;
	/// <summary>
	/// ManualSwitch 95, 113 and 226 declare no input or output fields, so everything about their
	/// state lives inside each switch object.
	/// </summary>
	uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_95 = new uScriptCon_ManualSwitch( );
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_97 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_97 = "atk_sellect";
	bool logic_uScriptAct_SendSignal_Out_97 = true;
	uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_99 = new uScriptAct_AddInt_v2( );
	bool logic_uScriptAct_AddInt_v2_Out_99 = true;
	uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_101 = new uScriptAct_AddInt_v2( );
	bool logic_uScriptAct_AddInt_v2_Out_101 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_102 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_102 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_102 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_102 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_102 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_104 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_104 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_104 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_104 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_104 = true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_106 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_106 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_106 = true;
	/// <summary>
	/// point starts at (0,0,0), and Found and NotFound both start true. Before the search has run,
	/// neither flag shows which outcome happened.
	/// </summary>
	uScript_BossBaseFindTargetNearest logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_110 = new uScript_BossBaseFindTargetNearest( );
	UnityEngine.Vector3 logic_uScript_BossBaseFindTargetNearest_point_110 = new Vector3( );
	bool logic_uScript_BossBaseFindTargetNearest_Found_110 = true;
	bool logic_uScript_BossBaseFindTargetNearest_NotFound_110 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_112 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_112 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_112 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_112 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_112 = true;
	uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_113 = new uScriptCon_ManualSwitch( );
	/// <summary>
	/// Another atk_ID setter, with hostOnly true. It is a separate instance from 13, so the two do
	/// not share state.
	/// </summary>
	uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_115 = new uScript_BossBaseStateSetInt( );
	System.String logic_uScript_BossBaseStateSetInt_name_115 = (System.String) @"atk_ID";
	System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_115 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetInt_Out_115 = true;
	/// <summary>
	/// B is atk_sellect, the text sent by SendSignal 74, 97, 137, 174, 233 and 259.
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_116 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_116 = (System.String) System.String.Empty;
	System.String logic_uScriptCon_CompareString_B_116 = (System.String) @"atk_sellect";
	bool logic_uScriptCon_CompareString_Same_116 = true;
	bool logic_uScriptCon_CompareString_Different_116 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_118 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_118 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_118 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_118 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_118 = true;
	uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_119 = new uScriptAct_SetFloat( );
	bool logic_uScriptAct_SetFloat_Out_119 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_120 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_120 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_120 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_120 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_120 = true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_123 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_123 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_123 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_125 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_125 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_125 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_125 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_125 = true;
	/// <summary>
	/// Sends check_unit_exist, the B of CompareString 168. The next node, 132, sends unit_search,
	/// the B of CompareString 94.
	/// </summary>
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_131 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_131 = "check_unit_exist";
	bool logic_uScriptAct_SendSignal_Out_131 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_132 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_132 = "unit_search";
	bool logic_uScriptAct_SendSignal_Out_132 = true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_134 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_134 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_134 = true;
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_135 = new uScriptAct_SetInt( );
	System.Int32 logic_uScriptAct_SetInt_Value_135 = (System.Int32) 3;
	bool logic_uScriptAct_SetInt_Out_135 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_137 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_137 = "atk_sellect";
	bool logic_uScriptAct_SendSignal_Out_137 = true;
	uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_138 = new uScriptAct_SetFloat( );
	bool logic_uScriptAct_SetFloat_Out_138 = true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_141 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_141 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_141 = true;
	/// <summary>
	/// Sets the trigger named right. The same name is set by 324, and left by 247 and 321. Each is
	/// a literal, so the trigger names must match the state machine's own spelling.
	/// </summary>
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_142 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_142 = (System.String) @"right";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_142 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_142 = true;
	/// <summary>
	/// A fixed delay of 0.1. That number has no exact binary form, so the float holds about
	/// 0.100000001. Its StopSignal array lists stop and coop_stop, and Immediate is true.
	/// </summary>
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_143 = new uScript_DelayFixed( );
	System.Single logic_uScript_DelayFixed_Duration_143 = (float) 0.1;
	System.String[] logic_uScript_DelayFixed_StopSignal_143 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_143 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_143 = true;
	bool logic_uScript_DelayFixed_Stopped_143 = true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_145 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_145 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_145 = true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_146 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_146 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_146 = true;
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_151 = new uScriptCon_CompareInt( );
	bool logic_uScriptCon_CompareInt_GreaterThan_151 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_151 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_151 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_151 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_151 = true;
	bool logic_uScriptCon_CompareInt_LessThan_151 = true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_152 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_152 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_152 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_153 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_153 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_153 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_153 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_153 = true;
	uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_154 = new uScriptAct_AddInt_v2( );
	bool logic_uScriptAct_AddInt_v2_Out_154 = true;
	/// <summary>
	/// Five choices, 1 to 5, each with weight 100. The two arrays line up by index, so an edit to
	/// one has to keep the other at the same length. If the weights are taken as relative shares,
	/// each choice gets 100 of 500, or 0.2.
	/// </summary>
	uScript_ChoiceInt logic_uScript_ChoiceInt_uScript_ChoiceInt_156 = new uScript_ChoiceInt( );
	System.Int32[] logic_uScript_ChoiceInt_list_156 = new System.Int32[] {(System.Int32) 1, (System.Int32) 2, (System.Int32) 3, (System.Int32) 4, (System.Int32) 5};
	System.Single[] logic_uScript_ChoiceInt_weight_156 = new System.Single[] {(float) 100, (float) 100, (float) 100, (float) 100, (float) 100};
	bool logic_uScript_ChoiceInt_Out_156 = true;
	/// <summary>
	/// Carries 3, like SetInt 72, 135, 225 and 241.
	/// </summary>
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_157 = new uScriptAct_SetInt( );
	System.Int32 logic_uScriptAct_SetInt_Value_157 = (System.Int32) 3;
	bool logic_uScriptAct_SetInt_Out_157 = true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_158 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_158 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_158 = true;
	/// <summary>
	/// CompareInt 159 has the same six flags as 63, all true, and fixes neither operand.
	/// </summary>
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_159 = new uScriptCon_CompareInt( );
	bool logic_uScriptCon_CompareInt_GreaterThan_159 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_159 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_159 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_159 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_159 = true;
	bool logic_uScriptCon_CompareInt_LessThan_159 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_163 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_163 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_163 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_163 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_163 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_164 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_164 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_164 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_164 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_164 = true;
	/// <summary>
	/// B is check_unit_exist, the text sent by SendSignal 131.
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_168 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_168 = (System.String) System.String.Empty;
	System.String logic_uScriptCon_CompareString_B_168 = (System.String) @"check_unit_exist";
	bool logic_uScriptCon_CompareString_Same_168 = true;
	bool logic_uScriptCon_CompareString_Different_168 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_169 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_169 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_169 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_169 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_169 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_170 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_170 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_170 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_170 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_170 = true;
	/// <summary>
	/// Sends atk_sellect again, the same literal as 74, 97, 137, 233 and 259.
	/// </summary>
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_174 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_174 = "atk_sellect";
	bool logic_uScriptAct_SendSignal_Out_174 = true;
	uScriptAct_AddInt_v2 logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_176 = new uScriptAct_AddInt_v2( );
	bool logic_uScriptAct_AddInt_v2_Out_176 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_177 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_177 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_177 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_177 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_177 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_179 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_179 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_179 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_179 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_179 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_181 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_181 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_181 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_181 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_181 = true;
	/// <summary>
	/// StateSetInt 184 and 188 both name atk_ID with hostOnly true. The value each one sets is not
	/// fixed by an initializer here.
	/// </summary>
	uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_184 = new uScript_BossBaseStateSetInt( );
	System.String logic_uScript_BossBaseStateSetInt_name_184 = (System.String) @"atk_ID";
	System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_184 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetInt_Out_184 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_185 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_185 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_185 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_185 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_185 = true;
	uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_188 = new uScript_BossBaseStateSetInt( );
	System.String logic_uScript_BossBaseStateSetInt_name_188 = (System.String) @"atk_ID";
	System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_188 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetInt_Out_188 = true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_191 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_191 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_191 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_193 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_193 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_193 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_193 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_193 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_194 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_194 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_194 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_194 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_194 = true;
	uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_195 = new uScript_BossBaseStateSetInt( );
	System.String logic_uScript_BossBaseStateSetInt_name_195 = (System.String) @"atk_ID";
	System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_195 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetInt_Out_195 = true;
	/// <summary>
	/// SetBool 196 starts with SetTrue and SetFalse both true, like SetBool 38.
	/// </summary>
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_196 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_196 = true;
	System.Boolean logic_uScriptAct_SetBool_SetTrue_196 = (System.Boolean) true;
	System.Boolean logic_uScriptAct_SetBool_SetFalse_196 = (System.Boolean) true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_198 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_198 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_198 = true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_199 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_199 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_199 = true;
	uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_200 = new uScriptAct_SetFloat( );
	bool logic_uScriptAct_SetFloat_Out_200 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_201 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_201 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_201 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_201 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_201 = true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_203 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_203 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_203 = true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_204 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_204 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_204 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_207 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_207 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_207 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_207 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_207 = true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_209 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_209 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_209 = true;
	uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_213 = new uScript_BossBaseStateSetInt( );
	System.String logic_uScript_BossBaseStateSetInt_name_213 = (System.String) @"atk_ID";
	System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_213 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetInt_Out_213 = true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_217 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_217 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_217 = true;
	/// <summary>
	/// CompareInt 218 declares no operands. Its flags start true like those of 63 and 159.
	/// </summary>
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_218 = new uScriptCon_CompareInt( );
	bool logic_uScriptCon_CompareInt_GreaterThan_218 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_218 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_218 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_218 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_218 = true;
	bool logic_uScriptCon_CompareInt_LessThan_218 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_219 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_219 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_219 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_219 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_219 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_220 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_220 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_220 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_220 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_220 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_221 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_221 = true;
	System.Boolean logic_uScriptAct_SetBool_SetTrue_221 = (System.Boolean) true;
	System.Boolean logic_uScriptAct_SetBool_SetFalse_221 = (System.Boolean) true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_223 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_223 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_223 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_223 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_223 = true;
	/// <summary>
	/// Carries 3, like SetInt 72.
	/// </summary>
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_225 = new uScriptAct_SetInt( );
	System.Int32 logic_uScriptAct_SetInt_Value_225 = (System.Int32) 3;
	bool logic_uScriptAct_SetInt_Out_225 = true;
	uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_226 = new uScriptCon_ManualSwitch( );
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_227 = new uScriptCon_CompareInt( );
	bool logic_uScriptCon_CompareInt_GreaterThan_227 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_227 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_227 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_227 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_227 = true;
	bool logic_uScriptCon_CompareInt_LessThan_227 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_228 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_228 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_228 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_228 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_228 = true;
	uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_230 = new uScriptAct_SetFloat( );
	bool logic_uScriptAct_SetFloat_Out_230 = true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_232 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_232 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_232 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_233 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_233 = "atk_sellect";
	bool logic_uScriptAct_SendSignal_Out_233 = true;
	/// <summary>
	/// B is check_unit_side, the text sent by SendSignal 913.
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_235 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_235 = (System.String) System.String.Empty;
	System.String logic_uScriptCon_CompareString_B_235 = (System.String) @"check_unit_side";
	bool logic_uScriptCon_CompareString_Same_235 = true;
	bool logic_uScriptCon_CompareString_Different_235 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_240 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_240 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_240 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_240 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_240 = true;
	/// <summary>
	/// SetInt 241 carries 3, matching the counter's start value.
	/// </summary>
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_241 = new uScriptAct_SetInt( );
	System.Int32 logic_uScriptAct_SetInt_Value_241 = (System.Int32) 3;
	bool logic_uScriptAct_SetInt_Out_241 = true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_242 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_242 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_242 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_244 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_244 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_244 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_244 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_244 = true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_245 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_245 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_245 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_245 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_245 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_247 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_247 = (System.String) @"left";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_247 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_247 = true;
	uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_249 = new uScriptAct_SubtractInt( );
	System.Int32 logic_uScriptAct_SubtractInt_B_249 = (System.Int32) 1;
	bool logic_uScriptAct_SubtractInt_Out_249 = true;
	/// <summary>
	/// The True and False inputs both start true, as in CompareBool 464 and 822.
	/// </summary>
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_250 = new uScriptCon_CompareBool( );
	System.Boolean logic_uScriptCon_CompareBool_True_250 = (System.Boolean) true;
	System.Boolean logic_uScriptCon_CompareBool_False_250 = (System.Boolean) true;
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_253 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_253 = (System.Object) System.String.Empty;
	System.Object[] logic_uScriptAct_Log_Target_253 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_253 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_253 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_255 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_255 = "unit_search";
	bool logic_uScriptAct_SendSignal_Out_255 = true;
	/// <summary>
	/// Tests root.atk_select. Nodes 262, 265 and 266 test root.atk_arm_select, root.atk_arm_L2 and
	/// root.atk_arm_R2. The L1 and R1 forms appear only as Transition targets (587, 591).
	/// </summary>
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_257 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_257 = (System.String) @"root.atk_select";
	bool logic_uScript_MecanimStateIs_Yes_257 = true;
	bool logic_uScript_MecanimStateIs_No_257 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_259 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_259 = "atk_sellect";
	bool logic_uScriptAct_SendSignal_Out_259 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_262 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_262 = (System.String) @"root.atk_arm_select";
	bool logic_uScript_MecanimStateIs_Yes_262 = true;
	bool logic_uScript_MecanimStateIs_No_262 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_265 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_265 = (System.String) @"root.atk_arm_L2";
	bool logic_uScript_MecanimStateIs_Yes_265 = true;
	bool logic_uScript_MecanimStateIs_No_265 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_266 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_266 = (System.String) @"root.atk_arm_R2";
	bool logic_uScript_MecanimStateIs_Yes_266 = true;
	bool logic_uScript_MecanimStateIs_No_266 = true;
	/// <summary>
	/// DelayFixed 268 declares no Duration field. DelayFixed 287, 293, 368, 369, 374, 375, 438,
	/// 482, 509, 576, 757, 763, 768, 771, 774, 777, 780 and 903 also lack one. Only 143, 329, 337,
	/// 381, 389, 455 and 459 fix a duration here.
	/// </summary>
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_268 = new uScript_DelayFixed( );
	System.String[] logic_uScript_DelayFixed_StopSignal_268 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_268 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_268 = true;
	bool logic_uScript_DelayFixed_Stopped_268 = true;
	/// <summary>
	/// Sets loop_end. The same trigger name is set by 286, 295, 383, 385, 387, 440, 575, 760 and
	/// 902, so all of these literals have to change together.
	/// </summary>
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_271 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_271 = (System.String) @"loop_end";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_271 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_271 = true;
	/// <summary>
	/// Tests root.atk_press_2. Transition 594 names root.atk_press_1, so the numbered states are
	/// separate strings to keep in step.
	/// </summary>
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_284 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_284 = (System.String) @"root.atk_press_2";
	bool logic_uScript_MecanimStateIs_Yes_284 = true;
	bool logic_uScript_MecanimStateIs_No_284 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_286 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_286 = (System.String) @"loop_end";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_286 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_286 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_287 = new uScript_DelayFixed( );
	System.String[] logic_uScript_DelayFixed_StopSignal_287 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_287 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_287 = true;
	bool logic_uScript_DelayFixed_Stopped_287 = true;
	/// <summary>
	/// Tests root.atk_rote_2, and node 304 tests root.atk_rote_3. Transition 597 names
	/// root.atk_rote_1.
	/// </summary>
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_291 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_291 = (System.String) @"root.atk_rote_2";
	bool logic_uScript_MecanimStateIs_Yes_291 = true;
	bool logic_uScript_MecanimStateIs_No_291 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_293 = new uScript_DelayFixed( );
	System.String[] logic_uScript_DelayFixed_StopSignal_293 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_293 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_293 = true;
	bool logic_uScript_DelayFixed_Stopped_293 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_295 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_295 = (System.String) @"loop_end";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_295 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_295 = true;
	/// <summary>
	/// Tests root.atk_seed_select. Nodes 300 and 302 test the R2 and L2 seed states, and 356 and
	/// 359 test R3 and L3.
	/// </summary>
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_297 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_297 = (System.String) @"root.atk_seed_select";
	bool logic_uScript_MecanimStateIs_Yes_297 = true;
	bool logic_uScript_MecanimStateIs_No_297 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_300 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_300 = (System.String) @"root.atk_seed_R2";
	bool logic_uScript_MecanimStateIs_Yes_300 = true;
	bool logic_uScript_MecanimStateIs_No_300 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_302 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_302 = (System.String) @"root.atk_seed_L2";
	bool logic_uScript_MecanimStateIs_Yes_302 = true;
	bool logic_uScript_MecanimStateIs_No_302 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_304 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_304 = (System.String) @"root.atk_rote_3";
	bool logic_uScript_MecanimStateIs_Yes_304 = true;
	bool logic_uScript_MecanimStateIs_No_304 = true;
	/// <summary>
	/// Duration 45 with Fps 30. If counted as frames at that rate, 45 / 30 = 1.5 seconds.
	/// DelayFixedFrame 673 uses the same pair. Both stop on stop or coop_stop.
	/// </summary>
	uScript_DelayFixedFrame logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_306 = new uScript_DelayFixedFrame( );
	System.Int32 logic_uScript_DelayFixedFrame_Duration_306 = (System.Int32) 45;
	System.Int32 logic_uScript_DelayFixedFrame_Fps_306 = (System.Int32) 30;
	System.String[] logic_uScript_DelayFixedFrame_StopSignal_306 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixedFrame_Immediate_306 = (System.Boolean) true;
	bool logic_uScript_DelayFixedFrame_AfterDelay_306 = true;
	bool logic_uScript_DelayFixedFrame_Stopped_306 = true;
	/// <summary>
	/// modelNodePath is attachnode, a literal, so it has to match the node name as written.
	/// </summary>
	uScript_SetTrackEffectToModel logic_uScript_SetTrackEffectToModel_uScript_SetTrackEffectToModel_307 = new uScript_SetTrackEffectToModel( );
	System.String logic_uScript_SetTrackEffectToModel_modelNodePath_307 = (System.String) @"attachnode";
	bool logic_uScript_SetTrackEffectToModel_Out_307 = true;
	/// <summary>
	/// Creates eff_bo01_10_08 at position (0,0,0). The position is a separate Vector3 from the
	/// effect positions of 764 to 778.
	/// </summary>
	uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_309 = new uScript_BossBaseCreateEffect( );
	System.String logic_uScript_BossBaseCreateEffect_name_309 = (System.String) @"eff_bo01_10_08";
	UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_309 = new Vector3( 0.0f, 0.0f, 0.0f );
	bool logic_uScript_BossBaseCreateEffect_Out_309 = true;
	/// <summary>
	/// GetCurrentWeak 316 sits beside CompareString 319 and 320, which test for L_frontmainarm_4
	/// and R_frontmainarm_4, the same pair as 26 and 27.
	/// </summary>
	uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_316 = new uScript_BossBaseGetCurrentWeak( );
	bool logic_uScript_BossBaseGetCurrentWeak_Out_316 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_319 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_319 = (System.String) System.String.Empty;
	System.String logic_uScriptCon_CompareString_B_319 = (System.String) @"L_frontmainarm_4";
	bool logic_uScriptCon_CompareString_Same_319 = true;
	bool logic_uScriptCon_CompareString_Different_319 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_320 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_320 = (System.String) System.String.Empty;
	System.String logic_uScriptCon_CompareString_B_320 = (System.String) @"R_frontmainarm_4";
	bool logic_uScriptCon_CompareString_Same_320 = true;
	bool logic_uScriptCon_CompareString_Different_320 = true;
	/// <summary>
	/// Trigger 321 sets left and 324 sets right, matching the pair 247 and 142.
	/// </summary>
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_321 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_321 = (System.String) @"left";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_321 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_321 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_324 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_324 = (System.String) @"right";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_324 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_324 = true;
	/// <summary>
	/// Creates p_mainseed_R. Node 341 creates p_mainseed_L. DelayFixed 329 and 337 both carry 1.7,
	/// and DestroyBossEffect 330, 333, 338 and 340 declare no name. Which effect they remove is
	/// therefore not fixed by these fields.
	/// </summary>
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_326 = new uScript_BossBaseCreateBossEffect( );
	System.String logic_uScript_BossBaseCreateBossEffect_name_326 = (System.String) @"p_mainseed_R";
	bool logic_uScript_BossBaseCreateBossEffect_Out_326 = true;
	/// <summary>
	/// 1.7 is not exact in binary; the float stores about 1.70000005.
	/// </summary>
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_329 = new uScript_DelayFixed( );
	System.Single logic_uScript_DelayFixed_Duration_329 = (float) 1.7;
	System.String[] logic_uScript_DelayFixed_StopSignal_329 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_329 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_329 = true;
	bool logic_uScript_DelayFixed_Stopped_329 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_330 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_330 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_333 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_333 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_337 = new uScript_DelayFixed( );
	System.Single logic_uScript_DelayFixed_Duration_337 = (float) 1.7;
	System.String[] logic_uScript_DelayFixed_StopSignal_337 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_337 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_337 = true;
	bool logic_uScript_DelayFixed_Stopped_337 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_338 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_338 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_340 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_340 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_341 = new uScript_BossBaseCreateBossEffect( );
	System.String logic_uScript_BossBaseCreateBossEffect_name_341 = (System.String) @"p_mainseed_L";
	bool logic_uScript_BossBaseCreateBossEffect_Out_341 = true;
	/// <summary>
	/// Creates m_atk_rote. It is the only CreateBossEffect here whose name begins with m_.
	/// </summary>
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_342 = new uScript_BossBaseCreateBossEffect( );
	System.String logic_uScript_BossBaseCreateBossEffect_name_342 = (System.String) @"m_atk_rote";
	bool logic_uScript_BossBaseCreateBossEffect_Out_342 = true;
	/// <summary>
	/// B is 16. For an A of 20, GreaterThan and GreaterThanOrEqualTo hold. For an A of exactly 16,
	/// EqualTo, GreaterThanOrEqualTo and LessThanOrEqualTo hold.
	/// </summary>
	uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_343 = new uScriptCon_CompareFloat( );
	System.Single logic_uScriptCon_CompareFloat_B_343 = (float) 16;
	bool logic_uScriptCon_CompareFloat_GreaterThan_343 = true;
	bool logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_343 = true;
	bool logic_uScriptCon_CompareFloat_EqualTo_343 = true;
	bool logic_uScriptCon_CompareFloat_NotEqualTo_343 = true;
	bool logic_uScriptCon_CompareFloat_LessThanOrEqualTo_343 = true;
	bool logic_uScriptCon_CompareFloat_LessThan_343 = true;
	/// <summary>
	/// Min 1 and Max 100. Whether 100 itself can come out depends on the node, so the share of
	/// results at or above 70 in CompareInt 347 is about 31 in 100 or 31 in 99.
	/// </summary>
	uScriptAct_SetRandomInt logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_345 = new uScriptAct_SetRandomInt( );
	System.Int32 logic_uScriptAct_SetRandomInt_Min_345 = (System.Int32) 1;
	System.Int32 logic_uScriptAct_SetRandomInt_Max_345 = (System.Int32) 100;
	bool logic_uScriptAct_SetRandomInt_Out_345 = true;
	/// <summary>
	/// B is 70, the only CompareInt threshold of that value. The others use 50 (749, 751, 755, 762)
	/// or fix A = 1.
	/// </summary>
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_347 = new uScriptCon_CompareInt( );
	System.Int32 logic_uScriptCon_CompareInt_B_347 = (System.Int32) 70;
	bool logic_uScriptCon_CompareInt_GreaterThan_347 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_347 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_347 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_347 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_347 = true;
	bool logic_uScriptCon_CompareInt_LessThan_347 = true;
	/// <summary>
	/// B is R_seed_patternA. Node 350 tests R_seed_patternB. These match the texts sent by 352 and
	/// 354, and by 353.
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_348 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_348 = (System.String) System.String.Empty;
	System.String logic_uScriptCon_CompareString_B_348 = (System.String) @"R_seed_patternA";
	bool logic_uScriptCon_CompareString_Same_348 = true;
	bool logic_uScriptCon_CompareString_Different_348 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_350 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_350 = (System.String) System.String.Empty;
	System.String logic_uScriptCon_CompareString_B_350 = (System.String) @"R_seed_patternB";
	bool logic_uScriptCon_CompareString_Same_350 = true;
	bool logic_uScriptCon_CompareString_Different_350 = true;
	/// <summary>
	/// Sends R_seed_patternA. Node 354 sends the identical text, so a receiver cannot tell from the
	/// name alone which of the two sent it.
	/// </summary>
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_352 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_352 = "R_seed_patternA";
	bool logic_uScriptAct_SendSignal_Out_352 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_353 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_353 = "R_seed_patternB";
	bool logic_uScriptAct_SendSignal_Out_353 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_354 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_354 = "R_seed_patternA";
	bool logic_uScriptAct_SendSignal_Out_354 = true;
	/// <summary>
	/// Sends L_seed_patternA, the B of CompareString 965.
	/// </summary>
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_355 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_355 = "L_seed_patternA";
	bool logic_uScriptAct_SendSignal_Out_355 = true;
	/// <summary>
	/// Tests root.atk_seed_R3, and 359 tests root.atk_seed_L3.
	/// </summary>
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_356 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_356 = (System.String) @"root.atk_seed_R3";
	bool logic_uScript_MecanimStateIs_Yes_356 = true;
	bool logic_uScript_MecanimStateIs_No_356 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_359 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_359 = (System.String) @"root.atk_seed_L3";
	bool logic_uScript_MecanimStateIs_Yes_359 = true;
	bool logic_uScript_MecanimStateIs_No_359 = true;
	/// <summary>
	/// B is 16, like 343 and 975.
	/// </summary>
	uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_361 = new uScriptCon_CompareFloat( );
	System.Single logic_uScriptCon_CompareFloat_B_361 = (float) 16;
	bool logic_uScriptCon_CompareFloat_GreaterThan_361 = true;
	bool logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_361 = true;
	bool logic_uScriptCon_CompareFloat_EqualTo_361 = true;
	bool logic_uScriptCon_CompareFloat_NotEqualTo_361 = true;
	bool logic_uScriptCon_CompareFloat_LessThanOrEqualTo_361 = true;
	bool logic_uScriptCon_CompareFloat_LessThan_361 = true;
	/// <summary>
	/// SetBool 362 and 365 start with both inputs true.
	/// </summary>
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_362 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_362 = true;
	System.Boolean logic_uScriptAct_SetBool_SetTrue_362 = (System.Boolean) true;
	System.Boolean logic_uScriptAct_SetBool_SetFalse_362 = (System.Boolean) true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_365 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_365 = true;
	System.Boolean logic_uScriptAct_SetBool_SetTrue_365 = (System.Boolean) true;
	System.Boolean logic_uScriptAct_SetBool_SetFalse_365 = (System.Boolean) true;
	/// <summary>
	/// Sends DR_seed_patternA, and 367 sends DR_seed_patternB. 370 and 371 repeat the pair, and 572
	/// and 579 repeat the A text.
	/// </summary>
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_366 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_366 = "DR_seed_patternA";
	bool logic_uScriptAct_SendSignal_Out_366 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_367 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_367 = "DR_seed_patternB";
	bool logic_uScriptAct_SendSignal_Out_367 = true;
	/// <summary>
	/// DelayFixed 368 and 369 have no Duration field here and stop on stop or coop_stop.
	/// </summary>
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_368 = new uScript_DelayFixed( );
	System.String[] logic_uScript_DelayFixed_StopSignal_368 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_368 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_368 = true;
	bool logic_uScript_DelayFixed_Stopped_368 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_369 = new uScript_DelayFixed( );
	System.String[] logic_uScript_DelayFixed_StopSignal_369 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_369 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_369 = true;
	bool logic_uScript_DelayFixed_Stopped_369 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_370 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_370 = "DR_seed_patternA";
	bool logic_uScriptAct_SendSignal_Out_370 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_371 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_371 = "DR_seed_patternB";
	bool logic_uScriptAct_SendSignal_Out_371 = true;
	/// <summary>
	/// Sends R_seed_patternA_herald, and 373 sends R_seed_patternB_herald. 573 repeats the A form
	/// and 380 sends the L form.
	/// </summary>
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_372 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_372 = "R_seed_patternA_herald";
	bool logic_uScriptAct_SendSignal_Out_372 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_373 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_373 = "R_seed_patternB_herald";
	bool logic_uScriptAct_SendSignal_Out_373 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_374 = new uScript_DelayFixed( );
	System.String[] logic_uScript_DelayFixed_StopSignal_374 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_374 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_374 = true;
	bool logic_uScript_DelayFixed_Stopped_374 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_375 = new uScript_DelayFixed( );
	System.String[] logic_uScript_DelayFixed_StopSignal_375 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_375 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_375 = true;
	bool logic_uScript_DelayFixed_Stopped_375 = true;
	/// <summary>
	/// 376 and 377 both send DHR_seed_patternA, and 378 and 379 both send DHR_seed_patternB. 574
	/// and 578 add two more copies of the A text.
	/// </summary>
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_376 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_376 = "DHR_seed_patternA";
	bool logic_uScriptAct_SendSignal_Out_376 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_377 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_377 = "DHR_seed_patternA";
	bool logic_uScriptAct_SendSignal_Out_377 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_378 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_378 = "DHR_seed_patternB";
	bool logic_uScriptAct_SendSignal_Out_378 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_379 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_379 = "DHR_seed_patternB";
	bool logic_uScriptAct_SendSignal_Out_379 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_380 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_380 = "L_seed_patternA_herald";
	bool logic_uScriptAct_SendSignal_Out_380 = true;
	/// <summary>
	/// A delay of 2. Being a whole number it is exact as a float, like 389, 455 and 459.
	/// </summary>
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_381 = new uScript_DelayFixed( );
	System.Single logic_uScript_DelayFixed_Duration_381 = (float) 2;
	System.String[] logic_uScript_DelayFixed_StopSignal_381 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_381 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_381 = true;
	bool logic_uScript_DelayFixed_Stopped_381 = true;
	/// <summary>
	/// Sends DHL_seed_patternA. Node 653 declares the same text as a verbatim string with a cast,
	/// and the two values are equal.
	/// </summary>
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_382 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_382 = "DHL_seed_patternA";
	bool logic_uScriptAct_SendSignal_Out_382 = true;
	/// <summary>
	/// 383, 385 and 387 each set loop_end and are separate objects with the same settings.
	/// </summary>
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_383 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_383 = (System.String) @"loop_end";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_383 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_383 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_385 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_385 = (System.String) @"loop_end";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_385 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_385 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_387 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_387 = (System.String) @"loop_end";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_387 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_387 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_389 = new uScript_DelayFixed( );
	System.Single logic_uScript_DelayFixed_Duration_389 = (float) 2;
	System.String[] logic_uScript_DelayFixed_StopSignal_389 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_389 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_389 = true;
	bool logic_uScript_DelayFixed_Stopped_389 = true;
	/// <summary>
	/// Tests root.atk_special_3, and 395 tests root.atk_special_4. 436, 442 and 453 test special_2,
	/// special_5 and special_1.
	/// </summary>
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_391 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_391 = (System.String) @"root.atk_special_3";
	bool logic_uScript_MecanimStateIs_Yes_391 = true;
	bool logic_uScript_MecanimStateIs_No_391 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_395 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_395 = (System.String) @"root.atk_special_4";
	bool logic_uScript_MecanimStateIs_Yes_395 = true;
	bool logic_uScript_MecanimStateIs_No_395 = true;
	/// <summary>
	/// to0 starts at (0,0,0) and stopSignals lists stop and coop_stop. Finished is the only output
	/// flag. MoveTo 404, 408 and 522 are set up the same way.
	/// </summary>
	uScript_BossBaseMoveTo logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_397 = new uScript_BossBaseMoveTo( );
	UnityEngine.Vector3 logic_uScript_BossBaseMoveTo_to0_397 = new Vector3( );
	System.String[] logic_uScript_BossBaseMoveTo_stopSignals_397 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_BossBaseMoveTo_Immediate_397 = (System.Boolean) true;
	bool logic_uScript_BossBaseMoveTo_Finished_397 = true;
	/// <summary>
	/// GetMoveSpeed 398, 401 and 405 each hold their own to0, starting at zero.
	/// </summary>
	uScript_BossBaseGetMoveSpeed logic_uScript_BossBaseGetMoveSpeed_uScript_BossBaseGetMoveSpeed_398 = new uScript_BossBaseGetMoveSpeed( );
	UnityEngine.Vector3 logic_uScript_BossBaseGetMoveSpeed_to0_398 = new Vector3( );
	bool logic_uScript_BossBaseGetMoveSpeed_Out_398 = true;
	uScript_BossBaseGetMoveSpeed logic_uScript_BossBaseGetMoveSpeed_uScript_BossBaseGetMoveSpeed_401 = new uScript_BossBaseGetMoveSpeed( );
	UnityEngine.Vector3 logic_uScript_BossBaseGetMoveSpeed_to0_401 = new Vector3( );
	bool logic_uScript_BossBaseGetMoveSpeed_Out_401 = true;
	uScript_BossBaseMoveTo logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_404 = new uScript_BossBaseMoveTo( );
	UnityEngine.Vector3 logic_uScript_BossBaseMoveTo_to0_404 = new Vector3( );
	System.String[] logic_uScript_BossBaseMoveTo_stopSignals_404 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_BossBaseMoveTo_Immediate_404 = (System.Boolean) true;
	bool logic_uScript_BossBaseMoveTo_Finished_404 = true;
	uScript_BossBaseGetMoveSpeed logic_uScript_BossBaseGetMoveSpeed_uScript_BossBaseGetMoveSpeed_405 = new uScript_BossBaseGetMoveSpeed( );
	UnityEngine.Vector3 logic_uScript_BossBaseGetMoveSpeed_to0_405 = new Vector3( );
	bool logic_uScript_BossBaseGetMoveSpeed_Out_405 = true;
	uScript_BossBaseMoveTo logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_408 = new uScript_BossBaseMoveTo( );
	UnityEngine.Vector3 logic_uScript_BossBaseMoveTo_to0_408 = new Vector3( );
	System.String[] logic_uScript_BossBaseMoveTo_stopSignals_408 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_BossBaseMoveTo_Immediate_408 = (System.Boolean) true;
	bool logic_uScript_BossBaseMoveTo_Finished_408 = true;
	/// <summary>
	/// SetInt 412, 415, 418, 421, 427 and 428 all carry 1. 416, 422 and 424 between them declare no
	/// Value.
	/// </summary>
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_412 = new uScriptAct_SetInt( );
	System.Int32 logic_uScriptAct_SetInt_Value_412 = (System.Int32) 1;
	bool logic_uScriptAct_SetInt_Out_412 = true;
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_415 = new uScriptAct_SetInt( );
	System.Int32 logic_uScriptAct_SetInt_Value_415 = (System.Int32) 1;
	bool logic_uScriptAct_SetInt_Out_415 = true;
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_416 = new uScriptAct_SetInt( );
	bool logic_uScriptAct_SetInt_Out_416 = true;
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_418 = new uScriptAct_SetInt( );
	System.Int32 logic_uScriptAct_SetInt_Value_418 = (System.Int32) 1;
	bool logic_uScriptAct_SetInt_Out_418 = true;
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_421 = new uScriptAct_SetInt( );
	System.Int32 logic_uScriptAct_SetInt_Value_421 = (System.Int32) 1;
	bool logic_uScriptAct_SetInt_Out_421 = true;
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_422 = new uScriptAct_SetInt( );
	bool logic_uScriptAct_SetInt_Out_422 = true;
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_424 = new uScriptAct_SetInt( );
	bool logic_uScriptAct_SetInt_Out_424 = true;
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_427 = new uScriptAct_SetInt( );
	System.Int32 logic_uScriptAct_SetInt_Value_427 = (System.Int32) 1;
	bool logic_uScriptAct_SetInt_Out_427 = true;
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_428 = new uScriptAct_SetInt( );
	System.Int32 logic_uScriptAct_SetInt_Value_428 = (System.Int32) 1;
	bool logic_uScriptAct_SetInt_Out_428 = true;
	/// <summary>
	/// CompareInt 432 and 434 declare no operands and start all six flags true.
	/// </summary>
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_432 = new uScriptCon_CompareInt( );
	bool logic_uScriptCon_CompareInt_GreaterThan_432 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_432 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_432 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_432 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_432 = true;
	bool logic_uScriptCon_CompareInt_LessThan_432 = true;
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_434 = new uScriptCon_CompareInt( );
	bool logic_uScriptCon_CompareInt_GreaterThan_434 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_434 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_434 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_434 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_434 = true;
	bool logic_uScriptCon_CompareInt_LessThan_434 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_436 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_436 = (System.String) @"root.atk_special_2";
	bool logic_uScript_MecanimStateIs_Yes_436 = true;
	bool logic_uScript_MecanimStateIs_No_436 = true;
	/// <summary>
	/// DelayFixed 438 has no Duration here. Its neighbour, trigger 440, sets loop_end.
	/// </summary>
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_438 = new uScript_DelayFixed( );
	System.String[] logic_uScript_DelayFixed_StopSignal_438 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_438 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_438 = true;
	bool logic_uScript_DelayFixed_Stopped_438 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_440 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_440 = (System.String) @"loop_end";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_440 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_440 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_442 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_442 = (System.String) @"root.atk_special_5";
	bool logic_uScript_MecanimStateIs_Yes_442 = true;
	bool logic_uScript_MecanimStateIs_No_442 = true;
	/// <summary>
	/// Duration 67 at Fps 30. Counted as frames, 67 / 30 is about 2.23 seconds. Node 448 uses 90,
	/// which comes to 3 seconds at the same rate.
	/// </summary>
	uScript_DelayFixedFrame logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_444 = new uScript_DelayFixedFrame( );
	System.Int32 logic_uScript_DelayFixedFrame_Duration_444 = (System.Int32) 67;
	System.Int32 logic_uScript_DelayFixedFrame_Fps_444 = (System.Int32) 30;
	System.String[] logic_uScript_DelayFixedFrame_StopSignal_444 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixedFrame_Immediate_444 = (System.Boolean) true;
	bool logic_uScript_DelayFixedFrame_AfterDelay_444 = true;
	bool logic_uScript_DelayFixedFrame_Stopped_444 = true;
	/// <summary>
	/// Creates p_atk_special. The numbered forms p_atk_special1 to 6 are created by 613, 614, 619,
	/// 622, 625 and 659.
	/// </summary>
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_445 = new uScript_BossBaseCreateBossEffect( );
	System.String logic_uScript_BossBaseCreateBossEffect_name_445 = (System.String) @"p_atk_special";
	bool logic_uScript_BossBaseCreateBossEffect_Out_445 = true;
	uScript_DelayFixedFrame logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_448 = new uScript_DelayFixedFrame( );
	System.Int32 logic_uScript_DelayFixedFrame_Duration_448 = (System.Int32) 90;
	System.Int32 logic_uScript_DelayFixedFrame_Fps_448 = (System.Int32) 30;
	System.String[] logic_uScript_DelayFixedFrame_StopSignal_448 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixedFrame_Immediate_448 = (System.Boolean) true;
	bool logic_uScript_DelayFixedFrame_AfterDelay_448 = true;
	bool logic_uScript_DelayFixedFrame_Stopped_448 = true;
	/// <summary>
	/// DestroyBossEffect 449 and 451 declare no name, like every DestroyBossEffect here.
	/// </summary>
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_449 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_449 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_451 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_451 = true;
	/// <summary>
	/// Tests root.atk_special_1, the same path Transition 605 names.
	/// </summary>
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_453 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_453 = (System.String) @"root.atk_special_1";
	bool logic_uScript_MecanimStateIs_Yes_453 = true;
	bool logic_uScript_MecanimStateIs_No_453 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_455 = new uScript_DelayFixed( );
	System.Single logic_uScript_DelayFixed_Duration_455 = (float) 2;
	System.String[] logic_uScript_DelayFixed_StopSignal_455 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_455 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_455 = true;
	bool logic_uScript_DelayFixed_Stopped_455 = true;
	/// <summary>
	/// Creates p_breath_herald, declared between DelayFixed 455 and 459, each carrying 2.
	/// </summary>
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_456 = new uScript_BossBaseCreateBossEffect( );
	System.String logic_uScript_BossBaseCreateBossEffect_name_456 = (System.String) @"p_breath_herald";
	bool logic_uScript_BossBaseCreateBossEffect_Out_456 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_459 = new uScript_DelayFixed( );
	System.Single logic_uScript_DelayFixed_Duration_459 = (float) 2;
	System.String[] logic_uScript_DelayFixed_StopSignal_459 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_459 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_459 = true;
	bool logic_uScript_DelayFixed_Stopped_459 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_460 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_460 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_462 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_462 = true;
	/// <summary>
	/// CompareBool 464 starts with True and False both true.
	/// </summary>
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_464 = new uScriptCon_CompareBool( );
	System.Boolean logic_uScriptCon_CompareBool_True_464 = (System.Boolean) true;
	System.Boolean logic_uScriptCon_CompareBool_False_464 = (System.Boolean) true;
	uScript_BossBaseGetPosture logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_471 = new uScript_BossBaseGetPosture( );
	bool logic_uScript_BossBaseGetPosture_Out_471 = true;
	/// <summary>
	/// Tests root.remove_2. Node 530 tests root.remove_1. The trigger that shares the text remove
	/// is set by 516, 814, 816 and 818.
	/// </summary>
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_473 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_473 = (System.String) @"root.remove_2";
	bool logic_uScript_MecanimStateIs_Yes_473 = true;
	bool logic_uScript_MecanimStateIs_No_473 = true;
	/// <summary>
	/// Sends action_wait_set, the B of CompareString 64.
	/// </summary>
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_474 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_474 = "action_wait_set";
	bool logic_uScriptAct_SendSignal_Out_474 = true;
	/// <summary>
	/// targetName is String.Empty here and in 556, 866 and 914, unlike 56 and 481, which name a
	/// target.
	/// </summary>
	uScript_BossBaseMoveNextWeak logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_475 = new uScript_BossBaseMoveNextWeak( );
	System.String logic_uScript_BossBaseMoveNextWeak_targetName_475 = (System.String) System.String.Empty;
	bool logic_uScript_BossBaseMoveNextWeak_Out_475 = true;
	/// <summary>
	/// Sets down_end. It is the only trigger with that name.
	/// </summary>
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_476 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_476 = (System.String) @"down_end";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_476 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_476 = true;
	/// <summary>
	/// GetRotateSpeed 479 holds its own to0, starting at zero. 781 and 790 are separate instances.
	/// </summary>
	uScript_BossBaseGetRotateSpeed logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_479 = new uScript_BossBaseGetRotateSpeed( );
	UnityEngine.Vector3 logic_uScript_BossBaseGetRotateSpeed_to0_479 = new Vector3( );
	bool logic_uScript_BossBaseGetRotateSpeed_Out_479 = true;
	/// <summary>
	/// Names L_frontmainarm_4, the first entry of the arrays of 656 and 878 and the B of
	/// CompareString 26 and 319.
	/// </summary>
	uScript_BossBaseMoveNextWeak logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_481 = new uScript_BossBaseMoveNextWeak( );
	System.String logic_uScript_BossBaseMoveNextWeak_targetName_481 = (System.String) @"L_frontmainarm_4";
	bool logic_uScript_BossBaseMoveNextWeak_Out_481 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_482 = new uScript_DelayFixed( );
	System.String[] logic_uScript_DelayFixed_StopSignal_482 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_482 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_482 = true;
	bool logic_uScript_DelayFixed_Stopped_482 = true;
	/// <summary>
	/// Tests root.re_idle, a separate path from root.idle.
	/// </summary>
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_483 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_483 = (System.String) @"root.re_idle";
	bool logic_uScript_MecanimStateIs_Yes_483 = true;
	bool logic_uScript_MecanimStateIs_No_483 = true;
	/// <summary>
	/// RotateByDirectionTo 492 starts to0 at zero and stops on stop or coop_stop. Unlike 797 it
	/// declares no speed.
	/// </summary>
	uScript_BossBaseRotateByDirectionTo logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_492 = new uScript_BossBaseRotateByDirectionTo( );
	UnityEngine.Vector3 logic_uScript_BossBaseRotateByDirectionTo_to0_492 = new Vector3( );
	System.String[] logic_uScript_BossBaseRotateByDirectionTo_stopSignals_492 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_BossBaseRotateByDirectionTo_Immediate_492 = (System.Boolean) true;
	bool logic_uScript_BossBaseRotateByDirectionTo_Finished_492 = true;
	uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_493 = new uScript_BossBaseStateSetInt( );
	System.String logic_uScript_BossBaseStateSetInt_name_493 = (System.String) @"atk_ID";
	System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_493 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetInt_Out_493 = true;
	/// <summary>
	/// Sets atk_end_loop, a different trigger name from loop_end. The two are not interchangeable.
	/// </summary>
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_494 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_494 = (System.String) @"atk_end_loop";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_494 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_494 = true;
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_500 = new uScriptAct_SetInt( );
	bool logic_uScriptAct_SetInt_Out_500 = true;
	uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_501 = new uScript_BossBaseGetCurrentWeak( );
	bool logic_uScript_BossBaseGetCurrentWeak_Out_501 = true;
	/// <summary>
	/// Sends atk_cnt_set, as do 525 and 857, matching CompareString 90.
	/// </summary>
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_503 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_503 = "atk_cnt_set";
	bool logic_uScriptAct_SendSignal_Out_503 = true;
	/// <summary>
	/// Tests root.down_3, and 524 tests root.down_2. Transition 30 names down_1 without the root.
	/// prefix.
	/// </summary>
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_505 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_505 = (System.String) @"root.down_3";
	bool logic_uScript_MecanimStateIs_Yes_505 = true;
	bool logic_uScript_MecanimStateIs_No_505 = true;
	/// <summary>
	/// Its StopSignal array holds only stop, while every other delay here also lists coop_stop.
	/// coop_stop is therefore not among the names this delay is given.
	/// </summary>
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_509 = new uScript_DelayFixed( );
	System.String[] logic_uScript_DelayFixed_StopSignal_509 = new System.String[] {@"stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_509 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_509 = true;
	bool logic_uScript_DelayFixed_Stopped_509 = true;
	uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_512 = new uScript_BossBaseStateSetInt( );
	System.String logic_uScript_BossBaseStateSetInt_name_512 = (System.String) @"atk_ID";
	System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_512 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetInt_Out_512 = true;
	/// <summary>
	/// Trigger 515 sets reboot, as do 538 and 540. Trigger 516 sets remove.
	/// </summary>
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_515 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_515 = (System.String) @"reboot";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_515 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_515 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_516 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_516 = (System.String) @"remove";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_516 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_516 = true;
	/// <summary>
	/// A and B both start at (0,0,0), so until one is written they hold equal values. 534 and 536
	/// are set up the same way.
	/// </summary>
	uScriptCon_CompareVector3 logic_uScriptCon_CompareVector3_uScriptCon_CompareVector3_519 = new uScriptCon_CompareVector3( );
	UnityEngine.Vector3 logic_uScriptCon_CompareVector3_A_519 = new Vector3( );
	UnityEngine.Vector3 logic_uScriptCon_CompareVector3_B_519 = new Vector3( );
	bool logic_uScriptCon_CompareVector3_Same_519 = true;
	bool logic_uScriptCon_CompareVector3_Different_519 = true;
	uScript_BossBaseMoveTo logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_522 = new uScript_BossBaseMoveTo( );
	UnityEngine.Vector3 logic_uScript_BossBaseMoveTo_to0_522 = new Vector3( );
	System.String[] logic_uScript_BossBaseMoveTo_stopSignals_522 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_BossBaseMoveTo_Immediate_522 = (System.Boolean) true;
	bool logic_uScript_BossBaseMoveTo_Finished_522 = true;
	uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_523 = new uScript_BossBaseSetInviolabilityArea( );
	System.Boolean logic_uScript_BossBaseSetInviolabilityArea_enable_523 = (System.Boolean) true;
	bool logic_uScript_BossBaseSetInviolabilityArea_Out_523 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_524 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_524 = (System.String) @"root.down_2";
	bool logic_uScript_MecanimStateIs_Yes_524 = true;
	bool logic_uScript_MecanimStateIs_No_524 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_525 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_525 = "atk_cnt_set";
	bool logic_uScriptAct_SendSignal_Out_525 = true;
	/// <summary>
	/// Tests root.atk_end, separate from the trigger texts loop_end and atk_end_loop.
	/// </summary>
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_526 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_526 = (System.String) @"root.atk_end";
	bool logic_uScript_MecanimStateIs_Yes_526 = true;
	bool logic_uScript_MecanimStateIs_No_526 = true;
	/// <summary>
	/// B is neck, as in 548, 865 and 918. neck is the only name in the arrays of
	/// SetTargetRangeCollected 800, 803 and 877.
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_527 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_527 = (System.String) System.String.Empty;
	System.String logic_uScriptCon_CompareString_B_527 = (System.String) @"neck";
	bool logic_uScriptCon_CompareString_Same_527 = true;
	bool logic_uScriptCon_CompareString_Different_527 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_530 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_530 = (System.String) @"root.remove_1";
	bool logic_uScript_MecanimStateIs_Yes_530 = true;
	bool logic_uScript_MecanimStateIs_No_530 = true;
	/// <summary>
	/// SetInviolabilityArea 532 declares no enable field, unlike 54, 523 and 876.
	/// </summary>
	uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_532 = new uScript_BossBaseSetInviolabilityArea( );
	bool logic_uScript_BossBaseSetInviolabilityArea_Out_532 = true;
	uScriptCon_CompareVector3 logic_uScriptCon_CompareVector3_uScriptCon_CompareVector3_534 = new uScriptCon_CompareVector3( );
	UnityEngine.Vector3 logic_uScriptCon_CompareVector3_A_534 = new Vector3( );
	UnityEngine.Vector3 logic_uScriptCon_CompareVector3_B_534 = new Vector3( );
	bool logic_uScriptCon_CompareVector3_Same_534 = true;
	bool logic_uScriptCon_CompareVector3_Different_534 = true;
	uScriptCon_CompareVector3 logic_uScriptCon_CompareVector3_uScriptCon_CompareVector3_536 = new uScriptCon_CompareVector3( );
	UnityEngine.Vector3 logic_uScriptCon_CompareVector3_A_536 = new Vector3( );
	UnityEngine.Vector3 logic_uScriptCon_CompareVector3_B_536 = new Vector3( );
	bool logic_uScriptCon_CompareVector3_Same_536 = true;
	bool logic_uScriptCon_CompareVector3_Different_536 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_538 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_538 = (System.String) @"reboot";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_538 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_538 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_540 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_540 = (System.String) @"reboot";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_540 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_540 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_548 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_548 = (System.String) System.String.Empty;
	System.String logic_uScriptCon_CompareString_B_548 = (System.String) @"neck";
	bool logic_uScriptCon_CompareString_Same_548 = true;
	bool logic_uScriptCon_CompareString_Different_548 = true;
	uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_552 = new uScript_BossBaseGetCurrentWeak( );
	bool logic_uScript_BossBaseGetCurrentWeak_Out_552 = true;
	/// <summary>
	/// A is fixed at 1 and B is not declared. With a B of 2, LessThan, LessThanOrEqualTo and
	/// NotEqualTo hold. 568 and 570 also fix A = 1.
	/// </summary>
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_555 = new uScriptCon_CompareInt( );
	System.Int32 logic_uScriptCon_CompareInt_A_555 = (System.Int32) 1;
	bool logic_uScriptCon_CompareInt_GreaterThan_555 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_555 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_555 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_555 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_555 = true;
	bool logic_uScriptCon_CompareInt_LessThan_555 = true;
	uScript_BossBaseMoveNextWeak logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_556 = new uScript_BossBaseMoveNextWeak( );
	System.String logic_uScript_BossBaseMoveNextWeak_targetName_556 = (System.String) System.String.Empty;
	bool logic_uScript_BossBaseMoveNextWeak_Out_556 = true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_558 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_558 = true;
	System.Boolean logic_uScriptAct_SetBool_SetTrue_558 = (System.Boolean) true;
	System.Boolean logic_uScriptAct_SetBool_SetFalse_558 = (System.Boolean) true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_559 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_559 = "atk_node_on";
	bool logic_uScriptAct_SendSignal_Out_559 = true;
	/// <summary>
	/// SetInt 564 carries 1 and 566 carries 2. 566 is the only SetInt here with the value 2.
	/// </summary>
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_564 = new uScriptAct_SetInt( );
	System.Int32 logic_uScriptAct_SetInt_Value_564 = (System.Int32) 1;
	bool logic_uScriptAct_SetInt_Out_564 = true;
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_566 = new uScriptAct_SetInt( );
	System.Int32 logic_uScriptAct_SetInt_Value_566 = (System.Int32) 2;
	bool logic_uScriptAct_SetInt_Out_566 = true;
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_568 = new uScriptCon_CompareInt( );
	System.Int32 logic_uScriptCon_CompareInt_A_568 = (System.Int32) 1;
	bool logic_uScriptCon_CompareInt_GreaterThan_568 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_568 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_568 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_568 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_568 = true;
	bool logic_uScriptCon_CompareInt_LessThan_568 = true;
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_570 = new uScriptCon_CompareInt( );
	System.Int32 logic_uScriptCon_CompareInt_A_570 = (System.Int32) 1;
	bool logic_uScriptCon_CompareInt_GreaterThan_570 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_570 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_570 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_570 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_570 = true;
	bool logic_uScriptCon_CompareInt_LessThan_570 = true;
	/// <summary>
	/// 572, 573 and 574 send DR_seed_patternA, R_seed_patternA_herald and DHR_seed_patternA, the
	/// same texts as 370, 372 and 376.
	/// </summary>
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_572 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_572 = "DR_seed_patternA";
	bool logic_uScriptAct_SendSignal_Out_572 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_573 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_573 = "R_seed_patternA_herald";
	bool logic_uScriptAct_SendSignal_Out_573 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_574 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_574 = "DHR_seed_patternA";
	bool logic_uScriptAct_SendSignal_Out_574 = true;
	/// <summary>
	/// Trigger 575 sets loop_end. DelayFixed 576 next to it has no Duration here.
	/// </summary>
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_575 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_575 = (System.String) @"loop_end";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_575 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_575 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_576 = new uScript_DelayFixed( );
	System.String[] logic_uScript_DelayFixed_StopSignal_576 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_576 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_576 = true;
	bool logic_uScript_DelayFixed_Stopped_576 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_578 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_578 = "DHR_seed_patternA";
	bool logic_uScriptAct_SendSignal_Out_578 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_579 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_579 = "DR_seed_patternA";
	bool logic_uScriptAct_SendSignal_Out_579 = true;
	/// <summary>
	/// A button node with a literal label, an empty tooltip and style, and a zero-length Options
	/// array. The label is non-ASCII text held as a UTF-16 C# string, so the source has to be saved
	/// in an encoding that keeps these characters. Each button from 582 to 604 is declared just
	/// before a StateTransition.
	/// </summary>
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_582 = new uScriptAct_GUILayoutButton( );
	System.String logic_uScriptAct_GUILayoutButton_Text_582 = (System.String) "リセットボタン";
	System.String logic_uScriptAct_GUILayoutButton_Tooltip_582 = (System.String) System.String.Empty;
	System.String logic_uScriptAct_GUILayoutButton_Style_582 = (System.String) System.String.Empty;
	UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_582 = new UnityEngine.GUILayoutOption[]{};
	bool logic_uScriptAct_GUILayoutButton_Out_582 = true;
	/// <summary>
	/// Names root.idle with hostOnly true, declared right after button 582.
	/// </summary>
	uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_584 = new uScript_BossBaseStateTransition( );
	System.String logic_uScript_BossBaseStateTransition_name_584 = (System.String) @"root.idle";
	System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_584 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateTransition_Out_584 = true;
	/// <summary>
	/// Button 586 is followed by Transition 587, which names root.atk_arm_L1.
	/// </summary>
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_586 = new uScriptAct_GUILayoutButton( );
	System.String logic_uScriptAct_GUILayoutButton_Text_586 = (System.String) "たたきつけ攻撃（左）";
	System.String logic_uScriptAct_GUILayoutButton_Tooltip_586 = (System.String) System.String.Empty;
	System.String logic_uScriptAct_GUILayoutButton_Style_586 = (System.String) System.String.Empty;
	UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_586 = new UnityEngine.GUILayoutOption[]{};
	bool logic_uScriptAct_GUILayoutButton_Out_586 = true;
	uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_587 = new uScript_BossBaseStateTransition( );
	System.String logic_uScript_BossBaseStateTransition_name_587 = (System.String) @"root.atk_arm_L1";
	System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_587 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateTransition_Out_587 = true;
	/// <summary>
	/// Button 589 is followed by Transition 591, which names root.atk_arm_R1.
	/// </summary>
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_589 = new uScriptAct_GUILayoutButton( );
	System.String logic_uScriptAct_GUILayoutButton_Text_589 = (System.String) "叩き付け（右）";
	System.String logic_uScriptAct_GUILayoutButton_Tooltip_589 = (System.String) System.String.Empty;
	System.String logic_uScriptAct_GUILayoutButton_Style_589 = (System.String) System.String.Empty;
	UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_589 = new UnityEngine.GUILayoutOption[]{};
	bool logic_uScriptAct_GUILayoutButton_Out_589 = true;
	uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_591 = new uScript_BossBaseStateTransition( );
	System.String logic_uScript_BossBaseStateTransition_name_591 = (System.String) @"root.atk_arm_R1";
	System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_591 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateTransition_Out_591 = true;
	/// <summary>
	/// Button 592 is followed by Transition 594, which names root.atk_press_1.
	/// </summary>
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_592 = new uScriptAct_GUILayoutButton( );
	System.String logic_uScriptAct_GUILayoutButton_Text_592 = (System.String) "両手バシーン攻撃";
	System.String logic_uScriptAct_GUILayoutButton_Tooltip_592 = (System.String) System.String.Empty;
	System.String logic_uScriptAct_GUILayoutButton_Style_592 = (System.String) System.String.Empty;
	UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_592 = new UnityEngine.GUILayoutOption[]{};
	bool logic_uScriptAct_GUILayoutButton_Out_592 = true;
	uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_594 = new uScript_BossBaseStateTransition( );
	System.String logic_uScript_BossBaseStateTransition_name_594 = (System.String) @"root.atk_press_1";
	System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_594 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateTransition_Out_594 = true;
	/// <summary>
	/// Button 595 is followed by Transition 597, which names root.atk_rote_1.
	/// </summary>
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_595 = new uScriptAct_GUILayoutButton( );
	System.String logic_uScriptAct_GUILayoutButton_Text_595 = (System.String) "回転攻撃";
	System.String logic_uScriptAct_GUILayoutButton_Tooltip_595 = (System.String) System.String.Empty;
	System.String logic_uScriptAct_GUILayoutButton_Style_595 = (System.String) System.String.Empty;
	UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_595 = new UnityEngine.GUILayoutOption[]{};
	bool logic_uScriptAct_GUILayoutButton_Out_595 = true;
	uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_597 = new uScript_BossBaseStateTransition( );
	System.String logic_uScript_BossBaseStateTransition_name_597 = (System.String) @"root.atk_rote_1";
	System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_597 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateTransition_Out_597 = true;
	/// <summary>
	/// Button 598 is followed by Transition 599, which names root.atk_seed_R1.
	/// </summary>
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_598 = new uScriptAct_GUILayoutButton( );
	System.String logic_uScriptAct_GUILayoutButton_Text_598 = (System.String) "タネ攻撃（右）";
	System.String logic_uScriptAct_GUILayoutButton_Tooltip_598 = (System.String) System.String.Empty;
	System.String logic_uScriptAct_GUILayoutButton_Style_598 = (System.String) System.String.Empty;
	UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_598 = new UnityEngine.GUILayoutOption[]{};
	bool logic_uScriptAct_GUILayoutButton_Out_598 = true;
	uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_599 = new uScript_BossBaseStateTransition( );
	System.String logic_uScript_BossBaseStateTransition_name_599 = (System.String) @"root.atk_seed_R1";
	System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_599 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateTransition_Out_599 = true;
	/// <summary>
	/// Button 601 is followed by Transition 602, which names root.atk_seed_L1.
	/// </summary>
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_601 = new uScriptAct_GUILayoutButton( );
	System.String logic_uScriptAct_GUILayoutButton_Text_601 = (System.String) "タネ攻撃（左）";
	System.String logic_uScriptAct_GUILayoutButton_Tooltip_601 = (System.String) System.String.Empty;
	System.String logic_uScriptAct_GUILayoutButton_Style_601 = (System.String) System.String.Empty;
	UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_601 = new UnityEngine.GUILayoutOption[]{};
	bool logic_uScriptAct_GUILayoutButton_Out_601 = true;
	uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_602 = new uScript_BossBaseStateTransition( );
	System.String logic_uScript_BossBaseStateTransition_name_602 = (System.String) @"root.atk_seed_L1";
	System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_602 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateTransition_Out_602 = true;
	/// <summary>
	/// Button 604 is followed by Transition 605, which names root.atk_special_1.
	/// </summary>
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_604 = new uScriptAct_GUILayoutButton( );
	System.String logic_uScriptAct_GUILayoutButton_Text_604 = (System.String) "くさい息";
	System.String logic_uScriptAct_GUILayoutButton_Tooltip_604 = (System.String) System.String.Empty;
	System.String logic_uScriptAct_GUILayoutButton_Style_604 = (System.String) System.String.Empty;
	UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_604 = new UnityEngine.GUILayoutOption[]{};
	bool logic_uScriptAct_GUILayoutButton_Out_604 = true;
	uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_605 = new uScript_BossBaseStateTransition( );
	System.String logic_uScript_BossBaseStateTransition_name_605 = (System.String) @"root.atk_special_1";
	System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_605 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateTransition_Out_605 = true;
	/// <summary>
	/// Instances of the boss_010_first_contact and boss_010_level_param classes, built along with
	/// the other nodes when this object is created. No input or output fields for them are declared
	/// here.
	/// </summary>
	boss_010_first_contact logic_boss_010_first_contact_boss_010_first_contact_607 = new boss_010_first_contact( );
	boss_010_level_param logic_boss_010_level_param_boss_010_level_param_609 = new boss_010_level_param( );
	/// <summary>
	/// p_atk_special1 to p_atk_special5 and special_center are each created by their own node.
	/// p_atk_special6 comes at 659.
	/// </summary>
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_613 = new uScript_BossBaseCreateBossEffect( );
	System.String logic_uScript_BossBaseCreateBossEffect_name_613 = (System.String) @"p_atk_special1";
	bool logic_uScript_BossBaseCreateBossEffect_Out_613 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_614 = new uScript_BossBaseCreateBossEffect( );
	System.String logic_uScript_BossBaseCreateBossEffect_name_614 = (System.String) @"p_atk_special2";
	bool logic_uScript_BossBaseCreateBossEffect_Out_614 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_619 = new uScript_BossBaseCreateBossEffect( );
	System.String logic_uScript_BossBaseCreateBossEffect_name_619 = (System.String) @"p_atk_special3";
	bool logic_uScript_BossBaseCreateBossEffect_Out_619 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_622 = new uScript_BossBaseCreateBossEffect( );
	System.String logic_uScript_BossBaseCreateBossEffect_name_622 = (System.String) @"p_atk_special4";
	bool logic_uScript_BossBaseCreateBossEffect_Out_622 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_625 = new uScript_BossBaseCreateBossEffect( );
	System.String logic_uScript_BossBaseCreateBossEffect_name_625 = (System.String) @"p_atk_special5";
	bool logic_uScript_BossBaseCreateBossEffect_Out_625 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_628 = new uScript_BossBaseCreateBossEffect( );
	System.String logic_uScript_BossBaseCreateBossEffect_name_628 = (System.String) @"special_center";
	bool logic_uScript_BossBaseCreateBossEffect_Out_628 = true;
	/// <summary>
	/// DestroyBossEffect 629 to 634, 641, 645 to 647, 650, 652, 662, 664 and 671 declare only Out
	/// flags.
	/// </summary>
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_629 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_629 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_630 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_630 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_631 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_631 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_632 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_632 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_633 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_633 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_634 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_634 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_641 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_641 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_645 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_645 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_646 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_646 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_647 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_647 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_650 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_650 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_652 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_652 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_653 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_653 = (System.String) @"DHL_seed_patternA";
	bool logic_uScriptAct_SendSignal_Out_653 = true;
	/// <summary>
	/// Value (2149, 0, -2511), equal to local_center_UnityEngine_Vector3's start value. Both are
	/// literals, so they have to be edited together to stay equal.
	/// </summary>
	uScriptAct_SetVector3 logic_uScriptAct_SetVector3_uScriptAct_SetVector3_654 = new uScriptAct_SetVector3( );
	UnityEngine.Vector3 logic_uScriptAct_SetVector3_Value_654 = new Vector3( 2149.0f, 0.0f, -2511.0f );
	bool logic_uScriptAct_SetVector3_Out_654 = true;
	/// <summary>
	/// Names L_frontmainarm_4 and R_frontmainarm_4, with ground {1} and air {0}. Node 878 repeats
	/// exactly these settings.
	/// </summary>
	uScript_BossBaseSetTargetRangeCollected logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_656 = new uScript_BossBaseSetTargetRangeCollected( );
	System.String[] logic_uScript_BossBaseSetTargetRangeCollected_targetName_656 = new System.String[] {@"L_frontmainarm_4", @"R_frontmainarm_4"};
	System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_ground_656 = new System.Int32[] {(System.Int32) 1};
	System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_air_656 = new System.Int32[] {(System.Int32) 0};
	bool logic_uScript_BossBaseSetTargetRangeCollected_Out_656 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_659 = new uScript_BossBaseCreateBossEffect( );
	System.String logic_uScript_BossBaseCreateBossEffect_name_659 = (System.String) @"p_atk_special6";
	bool logic_uScript_BossBaseCreateBossEffect_Out_659 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_662 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_662 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_664 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_664 = true;
	uScript_BossBaseGetPosture logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_665 = new uScript_BossBaseGetPosture( );
	bool logic_uScript_BossBaseGetPosture_Out_665 = true;
	/// <summary>
	/// RotateByDirectionTo 668 and 670 start to0 at zero and stop on stop or coop_stop.
	/// </summary>
	uScript_BossBaseRotateByDirectionTo logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_668 = new uScript_BossBaseRotateByDirectionTo( );
	UnityEngine.Vector3 logic_uScript_BossBaseRotateByDirectionTo_to0_668 = new Vector3( );
	System.String[] logic_uScript_BossBaseRotateByDirectionTo_stopSignals_668 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_BossBaseRotateByDirectionTo_Immediate_668 = (System.Boolean) true;
	bool logic_uScript_BossBaseRotateByDirectionTo_Finished_668 = true;
	uScript_BossBaseRotateByDirectionTo logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_670 = new uScript_BossBaseRotateByDirectionTo( );
	UnityEngine.Vector3 logic_uScript_BossBaseRotateByDirectionTo_to0_670 = new Vector3( );
	System.String[] logic_uScript_BossBaseRotateByDirectionTo_stopSignals_670 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_BossBaseRotateByDirectionTo_Immediate_670 = (System.Boolean) true;
	bool logic_uScript_BossBaseRotateByDirectionTo_Finished_670 = true;
	uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_671 = new uScript_BossBaseDestroyBossEffect( );
	bool logic_uScript_BossBaseDestroyBossEffect_Out_671 = true;
	uScript_DelayFixedFrame logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_673 = new uScript_DelayFixedFrame( );
	System.Int32 logic_uScript_DelayFixedFrame_Duration_673 = (System.Int32) 45;
	System.Int32 logic_uScript_DelayFixedFrame_Fps_673 = (System.Int32) 30;
	System.String[] logic_uScript_DelayFixedFrame_StopSignal_673 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixedFrame_Immediate_673 = (System.Boolean) true;
	bool logic_uScript_DelayFixedFrame_AfterDelay_673 = true;
	bool logic_uScript_DelayFixedFrame_Stopped_673 = true;
	/// <summary>
	/// B is Latk_fire, the text sent by SendSignal 752. Node 708 tests Ratk_fire, sent by 750.
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_677 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_677 = (System.String) System.String.Empty;
	System.String logic_uScriptCon_CompareString_B_677 = (System.String) @"Latk_fire";
	bool logic_uScriptCon_CompareString_Same_677 = true;
	bool logic_uScriptCon_CompareString_Different_677 = true;
	/// <summary>
	/// modelname is the five-letter literal empty, not String.Empty. The effect is eff_bo01_10_16
	/// from node L_frontmainarm_6, and target starts at zero. 691 and 706 repeat this. 723, 730 and
	/// 731 use R_frontmainarm_6.
	/// </summary>
	uScript_BossBaseCreateShotModelEffect logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_679 = new uScript_BossBaseCreateShotModelEffect( );
	System.String logic_uScript_BossBaseCreateShotModelEffect_modelname_679 = (System.String) @"empty";
	System.String logic_uScript_BossBaseCreateShotModelEffect_effectname_679 = (System.String) @"eff_bo01_10_16";
	System.String logic_uScript_BossBaseCreateShotModelEffect_nodeName_679 = (System.String) @"L_frontmainarm_6";
	UnityEngine.Vector3 logic_uScript_BossBaseCreateShotModelEffect_target_679 = new Vector3( );
	bool logic_uScript_BossBaseCreateShotModelEffect_Out_679 = true;
	/// <summary>
	/// FindTargetRandom 684, 692 and 702 sit with the L shots, and 712, 724 and 725 with the R
	/// shots. Each starts point at zero and both flags true.
	/// </summary>
	uScript_BossBaseFindTargetRandom logic_uScript_BossBaseFindTargetRandom_uScript_BossBaseFindTargetRandom_684 = new uScript_BossBaseFindTargetRandom( );
	UnityEngine.Vector3 logic_uScript_BossBaseFindTargetRandom_point_684 = new Vector3( );
	bool logic_uScript_BossBaseFindTargetRandom_Found_684 = true;
	bool logic_uScript_BossBaseFindTargetRandom_NotFound_684 = true;
	/// <summary>
	/// Lfire_maz is created by 687, 697 and 700, and Rfire_maz by 714, 718 and 719.
	/// </summary>
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_687 = new uScript_BossBaseCreateBossEffect( );
	System.String logic_uScript_BossBaseCreateBossEffect_name_687 = (System.String) @"Lfire_maz";
	bool logic_uScript_BossBaseCreateBossEffect_Out_687 = true;
	/// <summary>
	/// 3 frames at 30 fps comes to 0.1 seconds if counted that way. 705, 717 and 728 use the same
	/// pair.
	/// </summary>
	uScript_DelayFixedFrame logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_689 = new uScript_DelayFixedFrame( );
	System.Int32 logic_uScript_DelayFixedFrame_Duration_689 = (System.Int32) 3;
	System.Int32 logic_uScript_DelayFixedFrame_Fps_689 = (System.Int32) 30;
	System.String[] logic_uScript_DelayFixedFrame_StopSignal_689 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixedFrame_Immediate_689 = (System.Boolean) true;
	bool logic_uScript_DelayFixedFrame_AfterDelay_689 = true;
	bool logic_uScript_DelayFixedFrame_Stopped_689 = true;
	uScript_BossBaseCreateShotModelEffect logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_691 = new uScript_BossBaseCreateShotModelEffect( );
	System.String logic_uScript_BossBaseCreateShotModelEffect_modelname_691 = (System.String) @"empty";
	System.String logic_uScript_BossBaseCreateShotModelEffect_effectname_691 = (System.String) @"eff_bo01_10_16";
	System.String logic_uScript_BossBaseCreateShotModelEffect_nodeName_691 = (System.String) @"L_frontmainarm_6";
	UnityEngine.Vector3 logic_uScript_BossBaseCreateShotModelEffect_target_691 = new Vector3( );
	bool logic_uScript_BossBaseCreateShotModelEffect_Out_691 = true;
	uScript_BossBaseFindTargetRandom logic_uScript_BossBaseFindTargetRandom_uScript_BossBaseFindTargetRandom_692 = new uScript_BossBaseFindTargetRandom( );
	UnityEngine.Vector3 logic_uScript_BossBaseFindTargetRandom_point_692 = new Vector3( );
	bool logic_uScript_BossBaseFindTargetRandom_Found_692 = true;
	bool logic_uScript_BossBaseFindTargetRandom_NotFound_692 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_697 = new uScript_BossBaseCreateBossEffect( );
	System.String logic_uScript_BossBaseCreateBossEffect_name_697 = (System.String) @"Lfire_maz";
	bool logic_uScript_BossBaseCreateBossEffect_Out_697 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_700 = new uScript_BossBaseCreateBossEffect( );
	System.String logic_uScript_BossBaseCreateBossEffect_name_700 = (System.String) @"Lfire_maz";
	bool logic_uScript_BossBaseCreateBossEffect_Out_700 = true;
	uScript_BossBaseFindTargetRandom logic_uScript_BossBaseFindTargetRandom_uScript_BossBaseFindTargetRandom_702 = new uScript_BossBaseFindTargetRandom( );
	UnityEngine.Vector3 logic_uScript_BossBaseFindTargetRandom_point_702 = new Vector3( );
	bool logic_uScript_BossBaseFindTargetRandom_Found_702 = true;
	bool logic_uScript_BossBaseFindTargetRandom_NotFound_702 = true;
	uScript_DelayFixedFrame logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_705 = new uScript_DelayFixedFrame( );
	System.Int32 logic_uScript_DelayFixedFrame_Duration_705 = (System.Int32) 3;
	System.Int32 logic_uScript_DelayFixedFrame_Fps_705 = (System.Int32) 30;
	System.String[] logic_uScript_DelayFixedFrame_StopSignal_705 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixedFrame_Immediate_705 = (System.Boolean) true;
	bool logic_uScript_DelayFixedFrame_AfterDelay_705 = true;
	bool logic_uScript_DelayFixedFrame_Stopped_705 = true;
	uScript_BossBaseCreateShotModelEffect logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_706 = new uScript_BossBaseCreateShotModelEffect( );
	System.String logic_uScript_BossBaseCreateShotModelEffect_modelname_706 = (System.String) @"empty";
	System.String logic_uScript_BossBaseCreateShotModelEffect_effectname_706 = (System.String) @"eff_bo01_10_16";
	System.String logic_uScript_BossBaseCreateShotModelEffect_nodeName_706 = (System.String) @"L_frontmainarm_6";
	UnityEngine.Vector3 logic_uScript_BossBaseCreateShotModelEffect_target_706 = new Vector3( );
	bool logic_uScript_BossBaseCreateShotModelEffect_Out_706 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_708 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_708 = (System.String) System.String.Empty;
	System.String logic_uScriptCon_CompareString_B_708 = (System.String) @"Ratk_fire";
	bool logic_uScriptCon_CompareString_Same_708 = true;
	bool logic_uScriptCon_CompareString_Different_708 = true;
	uScript_BossBaseFindTargetRandom logic_uScript_BossBaseFindTargetRandom_uScript_BossBaseFindTargetRandom_712 = new uScript_BossBaseFindTargetRandom( );
	UnityEngine.Vector3 logic_uScript_BossBaseFindTargetRandom_point_712 = new Vector3( );
	bool logic_uScript_BossBaseFindTargetRandom_Found_712 = true;
	bool logic_uScript_BossBaseFindTargetRandom_NotFound_712 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_714 = new uScript_BossBaseCreateBossEffect( );
	System.String logic_uScript_BossBaseCreateBossEffect_name_714 = (System.String) @"Rfire_maz";
	bool logic_uScript_BossBaseCreateBossEffect_Out_714 = true;
	uScript_DelayFixedFrame logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_717 = new uScript_DelayFixedFrame( );
	System.Int32 logic_uScript_DelayFixedFrame_Duration_717 = (System.Int32) 3;
	System.Int32 logic_uScript_DelayFixedFrame_Fps_717 = (System.Int32) 30;
	System.String[] logic_uScript_DelayFixedFrame_StopSignal_717 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixedFrame_Immediate_717 = (System.Boolean) true;
	bool logic_uScript_DelayFixedFrame_AfterDelay_717 = true;
	bool logic_uScript_DelayFixedFrame_Stopped_717 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_718 = new uScript_BossBaseCreateBossEffect( );
	System.String logic_uScript_BossBaseCreateBossEffect_name_718 = (System.String) @"Rfire_maz";
	bool logic_uScript_BossBaseCreateBossEffect_Out_718 = true;
	uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_719 = new uScript_BossBaseCreateBossEffect( );
	System.String logic_uScript_BossBaseCreateBossEffect_name_719 = (System.String) @"Rfire_maz";
	bool logic_uScript_BossBaseCreateBossEffect_Out_719 = true;
	uScript_BossBaseCreateShotModelEffect logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_723 = new uScript_BossBaseCreateShotModelEffect( );
	System.String logic_uScript_BossBaseCreateShotModelEffect_modelname_723 = (System.String) @"empty";
	System.String logic_uScript_BossBaseCreateShotModelEffect_effectname_723 = (System.String) @"eff_bo01_10_16";
	System.String logic_uScript_BossBaseCreateShotModelEffect_nodeName_723 = (System.String) @"R_frontmainarm_6";
	UnityEngine.Vector3 logic_uScript_BossBaseCreateShotModelEffect_target_723 = new Vector3( );
	bool logic_uScript_BossBaseCreateShotModelEffect_Out_723 = true;
	uScript_BossBaseFindTargetRandom logic_uScript_BossBaseFindTargetRandom_uScript_BossBaseFindTargetRandom_724 = new uScript_BossBaseFindTargetRandom( );
	UnityEngine.Vector3 logic_uScript_BossBaseFindTargetRandom_point_724 = new Vector3( );
	bool logic_uScript_BossBaseFindTargetRandom_Found_724 = true;
	bool logic_uScript_BossBaseFindTargetRandom_NotFound_724 = true;
	uScript_BossBaseFindTargetRandom logic_uScript_BossBaseFindTargetRandom_uScript_BossBaseFindTargetRandom_725 = new uScript_BossBaseFindTargetRandom( );
	UnityEngine.Vector3 logic_uScript_BossBaseFindTargetRandom_point_725 = new Vector3( );
	bool logic_uScript_BossBaseFindTargetRandom_Found_725 = true;
	bool logic_uScript_BossBaseFindTargetRandom_NotFound_725 = true;
	uScript_DelayFixedFrame logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_728 = new uScript_DelayFixedFrame( );
	System.Int32 logic_uScript_DelayFixedFrame_Duration_728 = (System.Int32) 3;
	System.Int32 logic_uScript_DelayFixedFrame_Fps_728 = (System.Int32) 30;
	System.String[] logic_uScript_DelayFixedFrame_StopSignal_728 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixedFrame_Immediate_728 = (System.Boolean) true;
	bool logic_uScript_DelayFixedFrame_AfterDelay_728 = true;
	bool logic_uScript_DelayFixedFrame_Stopped_728 = true;
	uScript_BossBaseCreateShotModelEffect logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_730 = new uScript_BossBaseCreateShotModelEffect( );
	System.String logic_uScript_BossBaseCreateShotModelEffect_modelname_730 = (System.String) @"empty";
	System.String logic_uScript_BossBaseCreateShotModelEffect_effectname_730 = (System.String) @"eff_bo01_10_16";
	System.String logic_uScript_BossBaseCreateShotModelEffect_nodeName_730 = (System.String) @"R_frontmainarm_6";
	UnityEngine.Vector3 logic_uScript_BossBaseCreateShotModelEffect_target_730 = new Vector3( );
	bool logic_uScript_BossBaseCreateShotModelEffect_Out_730 = true;
	uScript_BossBaseCreateShotModelEffect logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_731 = new uScript_BossBaseCreateShotModelEffect( );
	System.String logic_uScript_BossBaseCreateShotModelEffect_modelname_731 = (System.String) @"empty";
	System.String logic_uScript_BossBaseCreateShotModelEffect_effectname_731 = (System.String) @"eff_bo01_10_16";
	System.String logic_uScript_BossBaseCreateShotModelEffect_nodeName_731 = (System.String) @"R_frontmainarm_6";
	UnityEngine.Vector3 logic_uScript_BossBaseCreateShotModelEffect_target_731 = new Vector3( );
	bool logic_uScript_BossBaseCreateShotModelEffect_Out_731 = true;
	/// <summary>
	/// SetRandomInt 745 and 754 use Min 1 and Max 100. CompareInt 749, 751, 755 and 762 compare
	/// against 50, so roughly half the results land on each side.
	/// </summary>
	uScriptAct_SetRandomInt logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_745 = new uScriptAct_SetRandomInt( );
	System.Int32 logic_uScriptAct_SetRandomInt_Min_745 = (System.Int32) 1;
	System.Int32 logic_uScriptAct_SetRandomInt_Max_745 = (System.Int32) 100;
	bool logic_uScriptAct_SetRandomInt_Out_745 = true;
	/// <summary>
	/// B is 25, as in 792, 793 and 795. An A of 20 would be LessThan.
	/// </summary>
	uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_746 = new uScriptCon_CompareFloat( );
	System.Single logic_uScriptCon_CompareFloat_B_746 = (float) 25;
	bool logic_uScriptCon_CompareFloat_GreaterThan_746 = true;
	bool logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_746 = true;
	bool logic_uScriptCon_CompareFloat_EqualTo_746 = true;
	bool logic_uScriptCon_CompareFloat_NotEqualTo_746 = true;
	bool logic_uScriptCon_CompareFloat_LessThanOrEqualTo_746 = true;
	bool logic_uScriptCon_CompareFloat_LessThan_746 = true;
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_749 = new uScriptCon_CompareInt( );
	System.Int32 logic_uScriptCon_CompareInt_B_749 = (System.Int32) 50;
	bool logic_uScriptCon_CompareInt_GreaterThan_749 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_749 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_749 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_749 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_749 = true;
	bool logic_uScriptCon_CompareInt_LessThan_749 = true;
	/// <summary>
	/// 750 sends Ratk_fire and 752 sends Latk_fire, matching CompareString 708 and 677.
	/// </summary>
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_750 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_750 = "Ratk_fire";
	bool logic_uScriptAct_SendSignal_Out_750 = true;
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_751 = new uScriptCon_CompareInt( );
	System.Int32 logic_uScriptCon_CompareInt_B_751 = (System.Int32) 50;
	bool logic_uScriptCon_CompareInt_GreaterThan_751 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_751 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_751 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_751 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_751 = true;
	bool logic_uScriptCon_CompareInt_LessThan_751 = true;
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_752 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_752 = "Latk_fire";
	bool logic_uScriptAct_SendSignal_Out_752 = true;
	uScriptAct_SetRandomInt logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_754 = new uScriptAct_SetRandomInt( );
	System.Int32 logic_uScriptAct_SetRandomInt_Min_754 = (System.Int32) 1;
	System.Int32 logic_uScriptAct_SetRandomInt_Max_754 = (System.Int32) 100;
	bool logic_uScriptAct_SetRandomInt_Out_754 = true;
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_755 = new uScriptCon_CompareInt( );
	System.Int32 logic_uScriptCon_CompareInt_B_755 = (System.Int32) 50;
	bool logic_uScriptCon_CompareInt_GreaterThan_755 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_755 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_755 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_755 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_755 = true;
	bool logic_uScriptCon_CompareInt_LessThan_755 = true;
	/// <summary>
	/// DelayFixed 757 and 763 have no Duration here.
	/// </summary>
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_757 = new uScript_DelayFixed( );
	System.String[] logic_uScript_DelayFixed_StopSignal_757 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_757 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_757 = true;
	bool logic_uScript_DelayFixed_Stopped_757 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_760 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_760 = (System.String) @"loop_end";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_760 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_760 = true;
	uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_762 = new uScriptCon_CompareInt( );
	System.Int32 logic_uScriptCon_CompareInt_B_762 = (System.Int32) 50;
	bool logic_uScriptCon_CompareInt_GreaterThan_762 = true;
	bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_762 = true;
	bool logic_uScriptCon_CompareInt_EqualTo_762 = true;
	bool logic_uScriptCon_CompareInt_NotEqualTo_762 = true;
	bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_762 = true;
	bool logic_uScriptCon_CompareInt_LessThan_762 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_763 = new uScript_DelayFixed( );
	System.String[] logic_uScript_DelayFixed_StopSignal_763 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_763 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_763 = true;
	bool logic_uScript_DelayFixed_Stopped_763 = true;
	/// <summary>
	/// eff_bo01_10_17 is created by 764, 766, 769, 772, 775 and 778, each with a zero position.
	/// DelayFixed 763, 768, 771, 774, 777 and 780 are declared between them.
	/// </summary>
	uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_764 = new uScript_BossBaseCreateEffect( );
	System.String logic_uScript_BossBaseCreateEffect_name_764 = (System.String) @"eff_bo01_10_17";
	UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_764 = new Vector3( );
	bool logic_uScript_BossBaseCreateEffect_Out_764 = true;
	uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_766 = new uScript_BossBaseCreateEffect( );
	System.String logic_uScript_BossBaseCreateEffect_name_766 = (System.String) @"eff_bo01_10_17";
	UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_766 = new Vector3( );
	bool logic_uScript_BossBaseCreateEffect_Out_766 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_768 = new uScript_DelayFixed( );
	System.String[] logic_uScript_DelayFixed_StopSignal_768 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_768 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_768 = true;
	bool logic_uScript_DelayFixed_Stopped_768 = true;
	uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_769 = new uScript_BossBaseCreateEffect( );
	System.String logic_uScript_BossBaseCreateEffect_name_769 = (System.String) @"eff_bo01_10_17";
	UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_769 = new Vector3( );
	bool logic_uScript_BossBaseCreateEffect_Out_769 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_771 = new uScript_DelayFixed( );
	System.String[] logic_uScript_DelayFixed_StopSignal_771 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_771 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_771 = true;
	bool logic_uScript_DelayFixed_Stopped_771 = true;
	uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_772 = new uScript_BossBaseCreateEffect( );
	System.String logic_uScript_BossBaseCreateEffect_name_772 = (System.String) @"eff_bo01_10_17";
	UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_772 = new Vector3( );
	bool logic_uScript_BossBaseCreateEffect_Out_772 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_774 = new uScript_DelayFixed( );
	System.String[] logic_uScript_DelayFixed_StopSignal_774 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_774 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_774 = true;
	bool logic_uScript_DelayFixed_Stopped_774 = true;
	uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_775 = new uScript_BossBaseCreateEffect( );
	System.String logic_uScript_BossBaseCreateEffect_name_775 = (System.String) @"eff_bo01_10_17";
	UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_775 = new Vector3( );
	bool logic_uScript_BossBaseCreateEffect_Out_775 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_777 = new uScript_DelayFixed( );
	System.String[] logic_uScript_DelayFixed_StopSignal_777 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_777 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_777 = true;
	bool logic_uScript_DelayFixed_Stopped_777 = true;
	uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_778 = new uScript_BossBaseCreateEffect( );
	System.String logic_uScript_BossBaseCreateEffect_name_778 = (System.String) @"eff_bo01_10_17";
	UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_778 = new Vector3( );
	bool logic_uScript_BossBaseCreateEffect_Out_778 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_780 = new uScript_DelayFixed( );
	System.String[] logic_uScript_DelayFixed_StopSignal_780 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_780 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_780 = true;
	bool logic_uScript_DelayFixed_Stopped_780 = true;
	/// <summary>
	/// GetRotateSpeed 781 and 790 each start to0 at zero.
	/// </summary>
	uScript_BossBaseGetRotateSpeed logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_781 = new uScript_BossBaseGetRotateSpeed( );
	UnityEngine.Vector3 logic_uScript_BossBaseGetRotateSpeed_to0_781 = new Vector3( );
	bool logic_uScript_BossBaseGetRotateSpeed_Out_781 = true;
	uScript_BossBaseRotateByDirectionTo logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_786 = new uScript_BossBaseRotateByDirectionTo( );
	UnityEngine.Vector3 logic_uScript_BossBaseRotateByDirectionTo_to0_786 = new Vector3( );
	System.String[] logic_uScript_BossBaseRotateByDirectionTo_stopSignals_786 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_BossBaseRotateByDirectionTo_Immediate_786 = (System.Boolean) true;
	bool logic_uScript_BossBaseRotateByDirectionTo_Finished_786 = true;
	uScript_BossBaseGetRotateSpeed logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_790 = new uScript_BossBaseGetRotateSpeed( );
	UnityEngine.Vector3 logic_uScript_BossBaseGetRotateSpeed_to0_790 = new Vector3( );
	bool logic_uScript_BossBaseGetRotateSpeed_Out_790 = true;
	uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_792 = new uScriptCon_CompareFloat( );
	System.Single logic_uScriptCon_CompareFloat_B_792 = (float) 25;
	bool logic_uScriptCon_CompareFloat_GreaterThan_792 = true;
	bool logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_792 = true;
	bool logic_uScriptCon_CompareFloat_EqualTo_792 = true;
	bool logic_uScriptCon_CompareFloat_NotEqualTo_792 = true;
	bool logic_uScriptCon_CompareFloat_LessThanOrEqualTo_792 = true;
	bool logic_uScriptCon_CompareFloat_LessThan_792 = true;
	uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_793 = new uScriptCon_CompareFloat( );
	System.Single logic_uScriptCon_CompareFloat_B_793 = (float) 25;
	bool logic_uScriptCon_CompareFloat_GreaterThan_793 = true;
	bool logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_793 = true;
	bool logic_uScriptCon_CompareFloat_EqualTo_793 = true;
	bool logic_uScriptCon_CompareFloat_NotEqualTo_793 = true;
	bool logic_uScriptCon_CompareFloat_LessThanOrEqualTo_793 = true;
	bool logic_uScriptCon_CompareFloat_LessThan_793 = true;
	uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_795 = new uScriptCon_CompareFloat( );
	System.Single logic_uScriptCon_CompareFloat_B_795 = (float) 25;
	bool logic_uScriptCon_CompareFloat_GreaterThan_795 = true;
	bool logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_795 = true;
	bool logic_uScriptCon_CompareFloat_EqualTo_795 = true;
	bool logic_uScriptCon_CompareFloat_NotEqualTo_795 = true;
	bool logic_uScriptCon_CompareFloat_LessThanOrEqualTo_795 = true;
	bool logic_uScriptCon_CompareFloat_LessThan_795 = true;
	/// <summary>
	/// speed0 is 30. It is the only RotateByDirectionTo here that fixes a speed.
	/// </summary>
	uScript_BossBaseRotateByDirectionTo logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_797 = new uScript_BossBaseRotateByDirectionTo( );
	UnityEngine.Vector3 logic_uScript_BossBaseRotateByDirectionTo_to0_797 = new Vector3( );
	System.Single logic_uScript_BossBaseRotateByDirectionTo_speed0_797 = (float) 30;
	System.String[] logic_uScript_BossBaseRotateByDirectionTo_stopSignals_797 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_BossBaseRotateByDirectionTo_Immediate_797 = (System.Boolean) true;
	bool logic_uScript_BossBaseRotateByDirectionTo_Finished_797 = true;
	/// <summary>
	/// Node 800 gives neck ground {1, 0} and air {0, 1}. Nodes 803 and 877 swap them to ground {0,
	/// 1} and air {1, 0}.
	/// </summary>
	uScript_BossBaseSetTargetRangeCollected logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_800 = new uScript_BossBaseSetTargetRangeCollected( );
	System.String[] logic_uScript_BossBaseSetTargetRangeCollected_targetName_800 = new System.String[] {@"neck"};
	System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_ground_800 = new System.Int32[] {(System.Int32) 1, (System.Int32) 0};
	System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_air_800 = new System.Int32[] {(System.Int32) 0, (System.Int32) 1};
	bool logic_uScript_BossBaseSetTargetRangeCollected_Out_800 = true;
	uScript_BossBaseSetTargetRangeCollected logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_803 = new uScript_BossBaseSetTargetRangeCollected( );
	System.String[] logic_uScript_BossBaseSetTargetRangeCollected_targetName_803 = new System.String[] {@"neck"};
	System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_ground_803 = new System.Int32[] {(System.Int32) 0, (System.Int32) 1};
	System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_air_803 = new System.Int32[] {(System.Int32) 1, (System.Int32) 0};
	bool logic_uScript_BossBaseSetTargetRangeCollected_Out_803 = true;
	/// <summary>
	/// Five frames at 30 fps is about 0.167 seconds. 805 to 807 match it, and 808 uses 9 frames, or
	/// 0.3 seconds.
	/// </summary>
	uScript_DelayFixedFrame logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_804 = new uScript_DelayFixedFrame( );
	System.Int32 logic_uScript_DelayFixedFrame_Duration_804 = (System.Int32) 5;
	System.Int32 logic_uScript_DelayFixedFrame_Fps_804 = (System.Int32) 30;
	System.String[] logic_uScript_DelayFixedFrame_StopSignal_804 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixedFrame_Immediate_804 = (System.Boolean) true;
	bool logic_uScript_DelayFixedFrame_AfterDelay_804 = true;
	bool logic_uScript_DelayFixedFrame_Stopped_804 = true;
	uScript_DelayFixedFrame logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_805 = new uScript_DelayFixedFrame( );
	System.Int32 logic_uScript_DelayFixedFrame_Duration_805 = (System.Int32) 5;
	System.Int32 logic_uScript_DelayFixedFrame_Fps_805 = (System.Int32) 30;
	System.String[] logic_uScript_DelayFixedFrame_StopSignal_805 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixedFrame_Immediate_805 = (System.Boolean) true;
	bool logic_uScript_DelayFixedFrame_AfterDelay_805 = true;
	bool logic_uScript_DelayFixedFrame_Stopped_805 = true;
	uScript_DelayFixedFrame logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_806 = new uScript_DelayFixedFrame( );
	System.Int32 logic_uScript_DelayFixedFrame_Duration_806 = (System.Int32) 5;
	System.Int32 logic_uScript_DelayFixedFrame_Fps_806 = (System.Int32) 30;
	System.String[] logic_uScript_DelayFixedFrame_StopSignal_806 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixedFrame_Immediate_806 = (System.Boolean) true;
	bool logic_uScript_DelayFixedFrame_AfterDelay_806 = true;
	bool logic_uScript_DelayFixedFrame_Stopped_806 = true;
	uScript_DelayFixedFrame logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_807 = new uScript_DelayFixedFrame( );
	System.Int32 logic_uScript_DelayFixedFrame_Duration_807 = (System.Int32) 5;
	System.Int32 logic_uScript_DelayFixedFrame_Fps_807 = (System.Int32) 30;
	System.String[] logic_uScript_DelayFixedFrame_StopSignal_807 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixedFrame_Immediate_807 = (System.Boolean) true;
	bool logic_uScript_DelayFixedFrame_AfterDelay_807 = true;
	bool logic_uScript_DelayFixedFrame_Stopped_807 = true;
	uScript_DelayFixedFrame logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_808 = new uScript_DelayFixedFrame( );
	System.Int32 logic_uScript_DelayFixedFrame_Duration_808 = (System.Int32) 9;
	System.Int32 logic_uScript_DelayFixedFrame_Fps_808 = (System.Int32) 30;
	System.String[] logic_uScript_DelayFixedFrame_StopSignal_808 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixedFrame_Immediate_808 = (System.Boolean) true;
	bool logic_uScript_DelayFixedFrame_AfterDelay_808 = true;
	bool logic_uScript_DelayFixedFrame_Stopped_808 = true;
	/// <summary>
	/// Tests root.atk_special_4_1, a separate path from root.atk_special_4.
	/// </summary>
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_810 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_810 = (System.String) @"root.atk_special_4_1";
	bool logic_uScript_MecanimStateIs_Yes_810 = true;
	bool logic_uScript_MecanimStateIs_No_810 = true;
	/// <summary>
	/// Sets turn_end. It is the only trigger with that name.
	/// </summary>
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_811 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_811 = (System.String) @"turn_end";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_811 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_811 = true;
	/// <summary>
	/// 814, 816 and 818 each set remove, like 516.
	/// </summary>
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_814 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_814 = (System.String) @"remove";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_814 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_814 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_816 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_816 = (System.String) @"remove";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_816 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_816 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_818 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_818 = (System.String) @"remove";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_818 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_818 = true;
	/// <summary>
	/// SetBool 820, 825, 827, 829, 831 and 833 all start with both inputs true.
	/// </summary>
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_820 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_820 = true;
	System.Boolean logic_uScriptAct_SetBool_SetTrue_820 = (System.Boolean) true;
	System.Boolean logic_uScriptAct_SetBool_SetFalse_820 = (System.Boolean) true;
	uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_822 = new uScriptCon_CompareBool( );
	System.Boolean logic_uScriptCon_CompareBool_True_822 = (System.Boolean) true;
	System.Boolean logic_uScriptCon_CompareBool_False_822 = (System.Boolean) true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_825 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_825 = true;
	System.Boolean logic_uScriptAct_SetBool_SetTrue_825 = (System.Boolean) true;
	System.Boolean logic_uScriptAct_SetBool_SetFalse_825 = (System.Boolean) true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_827 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_827 = true;
	System.Boolean logic_uScriptAct_SetBool_SetTrue_827 = (System.Boolean) true;
	System.Boolean logic_uScriptAct_SetBool_SetFalse_827 = (System.Boolean) true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_829 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_829 = true;
	System.Boolean logic_uScriptAct_SetBool_SetTrue_829 = (System.Boolean) true;
	System.Boolean logic_uScriptAct_SetBool_SetFalse_829 = (System.Boolean) true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_831 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_831 = true;
	System.Boolean logic_uScriptAct_SetBool_SetTrue_831 = (System.Boolean) true;
	System.Boolean logic_uScriptAct_SetBool_SetFalse_831 = (System.Boolean) true;
	uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_833 = new uScriptAct_SetBool( );
	bool logic_uScriptAct_SetBool_Out_833 = true;
	System.Boolean logic_uScriptAct_SetBool_SetTrue_833 = (System.Boolean) true;
	System.Boolean logic_uScriptAct_SetBool_SetFalse_833 = (System.Boolean) true;
	/// <summary>
	/// targetPosition starts at zero. Left and Right both start true.
	/// </summary>
	uScript_BossBaseSwitchRotationSideByDirection logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_834 = new uScript_BossBaseSwitchRotationSideByDirection( );
	UnityEngine.Vector3 logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_834 = new Vector3( );
	bool logic_uScript_BossBaseSwitchRotationSideByDirection_Left_834 = true;
	bool logic_uScript_BossBaseSwitchRotationSideByDirection_Right_834 = true;
	/// <summary>
	/// point starts at zero, and Found and NotFound both start true.
	/// </summary>
	uScript_BossBaseFindTargetTroop logic_uScript_BossBaseFindTargetTroop_uScript_BossBaseFindTargetTroop_835 = new uScript_BossBaseFindTargetTroop( );
	UnityEngine.Vector3 logic_uScript_BossBaseFindTargetTroop_point_835 = new Vector3( );
	bool logic_uScript_BossBaseFindTargetTroop_Found_835 = true;
	bool logic_uScript_BossBaseFindTargetTroop_NotFound_835 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_838 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_838 = (System.String) @"find_unit";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_838 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_838 = true;
	uScript_BossBaseRotateByDirectionTo logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_840 = new uScript_BossBaseRotateByDirectionTo( );
	UnityEngine.Vector3 logic_uScript_BossBaseRotateByDirectionTo_to0_840 = new Vector3( );
	System.String[] logic_uScript_BossBaseRotateByDirectionTo_stopSignals_840 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_BossBaseRotateByDirectionTo_Immediate_840 = (System.Boolean) true;
	bool logic_uScript_BossBaseRotateByDirectionTo_Finished_840 = true;
	/// <summary>
	/// ShakeCamera 842 to 847 each use offsetAmount 1, fadeTime 1 and Immediate true, and declare
	/// no Out flag.
	/// </summary>
	uScript_ShakeCamera logic_uScript_ShakeCamera_uScript_ShakeCamera_842 = new uScript_ShakeCamera( );
	System.Single logic_uScript_ShakeCamera_offsetAmount_842 = (float) 1;
	System.Single logic_uScript_ShakeCamera_fadeTime_842 = (float) 1;
	System.Boolean logic_uScript_ShakeCamera_Immediate_842 = (System.Boolean) true;
	uScript_ShakeCamera logic_uScript_ShakeCamera_uScript_ShakeCamera_843 = new uScript_ShakeCamera( );
	System.Single logic_uScript_ShakeCamera_offsetAmount_843 = (float) 1;
	System.Single logic_uScript_ShakeCamera_fadeTime_843 = (float) 1;
	System.Boolean logic_uScript_ShakeCamera_Immediate_843 = (System.Boolean) true;
	uScript_ShakeCamera logic_uScript_ShakeCamera_uScript_ShakeCamera_844 = new uScript_ShakeCamera( );
	System.Single logic_uScript_ShakeCamera_offsetAmount_844 = (float) 1;
	System.Single logic_uScript_ShakeCamera_fadeTime_844 = (float) 1;
	System.Boolean logic_uScript_ShakeCamera_Immediate_844 = (System.Boolean) true;
	uScript_ShakeCamera logic_uScript_ShakeCamera_uScript_ShakeCamera_845 = new uScript_ShakeCamera( );
	System.Single logic_uScript_ShakeCamera_offsetAmount_845 = (float) 1;
	System.Single logic_uScript_ShakeCamera_fadeTime_845 = (float) 1;
	System.Boolean logic_uScript_ShakeCamera_Immediate_845 = (System.Boolean) true;
	uScript_ShakeCamera logic_uScript_ShakeCamera_uScript_ShakeCamera_846 = new uScript_ShakeCamera( );
	System.Single logic_uScript_ShakeCamera_offsetAmount_846 = (float) 1;
	System.Single logic_uScript_ShakeCamera_fadeTime_846 = (float) 1;
	System.Boolean logic_uScript_ShakeCamera_Immediate_846 = (System.Boolean) true;
	uScript_ShakeCamera logic_uScript_ShakeCamera_uScript_ShakeCamera_847 = new uScript_ShakeCamera( );
	System.Single logic_uScript_ShakeCamera_offsetAmount_847 = (float) 1;
	System.Single logic_uScript_ShakeCamera_fadeTime_847 = (float) 1;
	System.Boolean logic_uScript_ShakeCamera_Immediate_847 = (System.Boolean) true;
	/// <summary>
	/// SetInt 851 carries 1. 854 declares no Value.
	/// </summary>
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_851 = new uScriptAct_SetInt( );
	System.Int32 logic_uScriptAct_SetInt_Value_851 = (System.Int32) 1;
	bool logic_uScriptAct_SetInt_Out_851 = true;
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_854 = new uScriptAct_SetInt( );
	bool logic_uScriptAct_SetInt_Out_854 = true;
	/// <summary>
	/// Names root.host_change, the same path MecanimStateIs 873 tests.
	/// </summary>
	uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_856 = new uScript_BossBaseStateTransition( );
	System.String logic_uScript_BossBaseStateTransition_name_856 = (System.String) @"root.host_change";
	System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_856 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateTransition_Out_856 = true;
	/// <summary>
	/// Declared as a verbatim string with a cast, but the value equals the plain atk_cnt_set of 503
	/// and 525.
	/// </summary>
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_857 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_857 = (System.String) @"atk_cnt_set";
	bool logic_uScriptAct_SendSignal_Out_857 = true;
	uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_861 = new uScript_BossBaseGetCurrentWeak( );
	bool logic_uScript_BossBaseGetCurrentWeak_Out_861 = true;
	/// <summary>
	/// Another atk_ID setter with hostOnly true.
	/// </summary>
	uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_862 = new uScript_BossBaseStateSetInt( );
	System.String logic_uScript_BossBaseStateSetInt_name_862 = (System.String) @"atk_ID";
	System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_862 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetInt_Out_862 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_865 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_865 = (System.String) System.String.Empty;
	System.String logic_uScriptCon_CompareString_B_865 = (System.String) @"neck";
	bool logic_uScriptCon_CompareString_Same_865 = true;
	bool logic_uScriptCon_CompareString_Different_865 = true;
	uScript_BossBaseMoveNextWeak logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_866 = new uScript_BossBaseMoveNextWeak( );
	System.String logic_uScript_BossBaseMoveNextWeak_targetName_866 = (System.String) System.String.Empty;
	bool logic_uScript_BossBaseMoveNextWeak_Out_866 = true;
	uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_870 = new uScriptAct_SetInt( );
	bool logic_uScriptAct_SetInt_Out_870 = true;
	uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_873 = new uScript_MecanimStateIs( );
	System.String logic_uScript_MecanimStateIs_name_873 = (System.String) @"root.host_change";
	bool logic_uScript_MecanimStateIs_Yes_873 = true;
	bool logic_uScript_MecanimStateIs_No_873 = true;
	uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_876 = new uScript_BossBaseSetInviolabilityArea( );
	bool logic_uScript_BossBaseSetInviolabilityArea_enable_876 = (System.Boolean) true;
	bool logic_uScript_BossBaseSetInviolabilityArea_Out_876 = true;
	/// <summary>
	/// Repeats the neck settings of 803: ground {0, 1}, air {1, 0}.
	/// </summary>
	uScript_BossBaseSetTargetRangeCollected logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_877 = new uScript_BossBaseSetTargetRangeCollected( );
	System.String[] logic_uScript_BossBaseSetTargetRangeCollected_targetName_877 = new System.String[] {@"neck"};
	System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_ground_877 = new System.Int32[] {(System.Int32) 0, (System.Int32) 1};
	System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_air_877 = new System.Int32[] {(System.Int32) 1, (System.Int32) 0};
	bool logic_uScript_BossBaseSetTargetRangeCollected_Out_877 = true;
	/// <summary>
	/// Repeats node 656: both front arm names, ground {1}, air {0}.
	/// </summary>
	uScript_BossBaseSetTargetRangeCollected logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_878 = new uScript_BossBaseSetTargetRangeCollected( );
	System.String[] logic_uScript_BossBaseSetTargetRangeCollected_targetName_878 = new System.String[] {@"L_frontmainarm_4", @"R_frontmainarm_4"};
	System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_ground_878 = new System.Int32[] {(System.Int32) 1};
	System.Int32[] logic_uScript_BossBaseSetTargetRangeCollected_air_878 = new System.Int32[] {(System.Int32) 0};
	bool logic_uScript_BossBaseSetTargetRangeCollected_Out_878 = true;
	uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_902 = new uScript_BossBaseStateSetTrigger( );
	System.String logic_uScript_BossBaseStateSetTrigger_name_902 = (System.String) @"loop_end";
	System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_902 = (System.Boolean) true;
	bool logic_uScript_BossBaseStateSetTrigger_Out_902 = true;
	uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_903 = new uScript_DelayFixed( );
	System.String[] logic_uScript_DelayFixed_StopSignal_903 = new System.String[] {@"stop", @"coop_stop"};
	System.Boolean logic_uScript_DelayFixed_Immediate_903 = (System.Boolean) true;
	bool logic_uScript_DelayFixed_AfterDelay_903 = true;
	bool logic_uScript_DelayFixed_Stopped_903 = true;
	/// <summary>
	/// Sends check_unit_side, the B of CompareString 235.
	/// </summary>
	uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_913 = new uScriptAct_SendSignal( );
	System.String logic_uScriptAct_SendSignal_signalName_913 = (System.String) @"check_unit_side";
	bool logic_uScriptAct_SendSignal_Out_913 = true;
	uScript_BossBaseMoveNextWeak logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_914 = new uScript_BossBaseMoveNextWeak( );
	System.String logic_uScript_BossBaseMoveNextWeak_targetName_914 = (System.String) System.String.Empty;
	bool logic_uScript_BossBaseMoveNextWeak_Out_914 = true;
	uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_916 = new uScript_BossBaseGetCurrentWeak( );
	bool logic_uScript_BossBaseGetCurrentWeak_Out_916 = true;
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_918 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_918 = (System.String) System.String.Empty;
	System.String logic_uScriptCon_CompareString_B_918 = (System.String) @"neck";
	bool logic_uScriptCon_CompareString_Same_918 = true;
	bool logic_uScriptCon_CompareString_Different_918 = true;
	/// <summary>
	/// AddVector3 922 to 925 start A at zero and give B the four sign mixes of (212, 0, 212). With
	/// A at (2149, 0, -2511), 925's B of (212, 0, -212) gives (2361, 0, -2723).
	/// </summary>
	uScriptAct_AddVector3_v2 logic_uScriptAct_AddVector3_v2_uScriptAct_AddVector3_v2_922 = new uScriptAct_AddVector3_v2( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_A_922 = new Vector3( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_B_922 = new Vector3( -212.0f, 0.0f, 212.0f );
	bool logic_uScriptAct_AddVector3_v2_Out_922 = true;
	uScriptAct_AddVector3_v2 logic_uScriptAct_AddVector3_v2_uScriptAct_AddVector3_v2_923 = new uScriptAct_AddVector3_v2( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_A_923 = new Vector3( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_B_923 = new Vector3( -212.0f, 0.0f, -212.0f );
	bool logic_uScriptAct_AddVector3_v2_Out_923 = true;
	uScriptAct_AddVector3_v2 logic_uScriptAct_AddVector3_v2_uScriptAct_AddVector3_v2_924 = new uScriptAct_AddVector3_v2( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_A_924 = new Vector3( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_B_924 = new Vector3( 212.0f, 0.0f, 212.0f );
	bool logic_uScriptAct_AddVector3_v2_Out_924 = true;
	uScriptAct_AddVector3_v2 logic_uScriptAct_AddVector3_v2_uScriptAct_AddVector3_v2_925 = new uScriptAct_AddVector3_v2( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_A_925 = new Vector3( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_B_925 = new Vector3( 212.0f, 0.0f, -212.0f );
	bool logic_uScriptAct_AddVector3_v2_Out_925 = true;
	/// <summary>
	/// NodeName is R_seed_center. No output flag is declared for this node.
	/// </summary>
	GetBossNodePosture logic_GetBossNodePosture_GetBossNodePosture_932 = new GetBossNodePosture( );
	System.String logic_GetBossNodePosture_NodeName_932 = (System.String) @"R_seed_center";
	uScriptAct_AddVector3_v2 logic_uScriptAct_AddVector3_v2_uScriptAct_AddVector3_v2_933 = new uScriptAct_AddVector3_v2( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_A_933 = new Vector3( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_B_933 = new Vector3( -212.0f, 0.0f, 212.0f );
	bool logic_uScriptAct_AddVector3_v2_Out_933 = true;
	/// <summary>
	/// 935, 937, 949 and 951 offset by 300 along one axis. The diagonal offsets of 212 have length
	/// √(212² + 212²) ≈ 299.8, close to 300.
	/// </summary>
	uScriptAct_AddVector3_v2 logic_uScriptAct_AddVector3_v2_uScriptAct_AddVector3_v2_935 = new uScriptAct_AddVector3_v2( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_A_935 = new Vector3( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_B_935 = new Vector3( 0.0f, 0.0f, -300.0f );
	bool logic_uScriptAct_AddVector3_v2_Out_935 = true;
	GetBossNodePosture logic_GetBossNodePosture_GetBossNodePosture_936 = new GetBossNodePosture( );
	System.String logic_GetBossNodePosture_NodeName_936 = (System.String) @"R_seed_center";
	uScriptAct_AddVector3_v2 logic_uScriptAct_AddVector3_v2_uScriptAct_AddVector3_v2_937 = new uScriptAct_AddVector3_v2( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_A_937 = new Vector3( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_B_937 = new Vector3( -300.0f, 0.0f, 0.0f );
	bool logic_uScriptAct_AddVector3_v2_Out_937 = true;
	uScriptAct_AddVector3_v2 logic_uScriptAct_AddVector3_v2_uScriptAct_AddVector3_v2_941 = new uScriptAct_AddVector3_v2( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_A_941 = new Vector3( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_B_941 = new Vector3( -212.0f, 0.0f, -212.0f );
	bool logic_uScriptAct_AddVector3_v2_Out_941 = true;
	uScriptAct_AddVector3_v2 logic_uScriptAct_AddVector3_v2_uScriptAct_AddVector3_v2_949 = new uScriptAct_AddVector3_v2( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_A_949 = new Vector3( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_B_949 = new Vector3( 0.0f, 0.0f, 300.0f );
	bool logic_uScriptAct_AddVector3_v2_Out_949 = true;
	uScriptAct_AddVector3_v2 logic_uScriptAct_AddVector3_v2_uScriptAct_AddVector3_v2_951 = new uScriptAct_AddVector3_v2( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_A_951 = new Vector3( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_B_951 = new Vector3( 300.0f, 0.0f, 0.0f );
	bool logic_uScriptAct_AddVector3_v2_Out_951 = true;
	uScriptAct_AddVector3_v2 logic_uScriptAct_AddVector3_v2_uScriptAct_AddVector3_v2_953 = new uScriptAct_AddVector3_v2( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_A_953 = new Vector3( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_B_953 = new Vector3( 212.0f, 0.0f, -212.0f );
	bool logic_uScriptAct_AddVector3_v2_Out_953 = true;
	uScriptAct_AddVector3_v2 logic_uScriptAct_AddVector3_v2_uScriptAct_AddVector3_v2_959 = new uScriptAct_AddVector3_v2( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_A_959 = new Vector3( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_B_959 = new Vector3( 212.0f, 0.0f, 212.0f );
	bool logic_uScriptAct_AddVector3_v2_Out_959 = true;
	uScriptAct_AddVector3_v2 logic_uScriptAct_AddVector3_v2_uScriptAct_AddVector3_v2_961 = new uScriptAct_AddVector3_v2( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_A_961 = new Vector3( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_B_961 = new Vector3( -212.0f, 0.0f, 212.0f );
	bool logic_uScriptAct_AddVector3_v2_Out_961 = true;
	uScriptAct_AddVector3_v2 logic_uScriptAct_AddVector3_v2_uScriptAct_AddVector3_v2_963 = new uScriptAct_AddVector3_v2( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_A_963 = new Vector3( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_B_963 = new Vector3( 212.0f, 0.0f, 212.0f );
	bool logic_uScriptAct_AddVector3_v2_Out_963 = true;
	/// <summary>
	/// Names L_seed_center, while 932 and 936 name R_seed_center.
	/// </summary>
	GetBossNodePosture logic_GetBossNodePosture_GetBossNodePosture_964 = new GetBossNodePosture( );
	System.String logic_GetBossNodePosture_NodeName_964 = (System.String) @"L_seed_center";
	/// <summary>
	/// B is L_seed_patternA, the text sent by SendSignal 355.
	/// </summary>
	uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_965 = new uScriptCon_CompareString( );
	System.String logic_uScriptCon_CompareString_A_965 = (System.String) System.String.Empty;
	System.String logic_uScriptCon_CompareString_B_965 = (System.String) @"L_seed_patternA";
	bool logic_uScriptCon_CompareString_Same_965 = true;
	bool logic_uScriptCon_CompareString_Different_965 = true;
	uScriptAct_AddVector3_v2 logic_uScriptAct_AddVector3_v2_uScriptAct_AddVector3_v2_966 = new uScriptAct_AddVector3_v2( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_A_966 = new Vector3( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_B_966 = new Vector3( -212.0f, 0.0f, -212.0f );
	bool logic_uScriptAct_AddVector3_v2_Out_966 = true;
	uScriptAct_AddVector3_v2 logic_uScriptAct_AddVector3_v2_uScriptAct_AddVector3_v2_970 = new uScriptAct_AddVector3_v2( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_A_970 = new Vector3( );
	UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_B_970 = new Vector3( 212.0f, 0.0f, -212.0f );
	bool logic_uScriptAct_AddVector3_v2_Out_970 = true;
	/// <summary>
	/// B is 16, like 343 and 361.
	/// </summary>
	uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_975 = new uScriptCon_CompareFloat( );
	System.Single logic_uScriptCon_CompareFloat_B_975 = (float) 16;
	bool logic_uScriptCon_CompareFloat_GreaterThan_975 = true;
	bool logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_975 = true;
	bool logic_uScriptCon_CompareFloat_EqualTo_975 = true;
	bool logic_uScriptCon_CompareFloat_NotEqualTo_975 = true;
	bool logic_uScriptCon_CompareFloat_LessThanOrEqualTo_975 = true;
	bool logic_uScriptCon_CompareFloat_LessThan_975 = true;
	/// <summary>
	/// AddFloat_v2 976 declares only an Out flag.
	/// </summary>
	uScriptAct_AddFloat_v2 logic_uScriptAct_AddFloat_v2_uScriptAct_AddFloat_v2_976 = new uScriptAct_AddFloat_v2( );
	bool logic_uScriptAct_AddFloat_v2_Out_976 = true;
	/// <summary>
	/// 978 carries 2, 986 carries 3 and 987 carries 2. 980 declares no Value.
	/// </summary>
	uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_978 = new uScriptAct_SetFloat( );
	System.Single logic_uScriptAct_SetFloat_Value_978 = (float) 2;
	bool logic_uScriptAct_SetFloat_Out_978 = true;
	uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_980 = new uScriptAct_SetFloat( );
	bool logic_uScriptAct_SetFloat_Out_980 = true;
	uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_986 = new uScriptAct_SetFloat( );
	System.Single logic_uScriptAct_SetFloat_Value_986 = (float) 3;
	bool logic_uScriptAct_SetFloat_Out_986 = true;
	uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_987 = new uScriptAct_SetFloat( );
	System.Single logic_uScriptAct_SetFloat_Value_987 = (float) 2;
	bool logic_uScriptAct_SetFloat_Out_987 = true;
	/// <summary>
	/// SetComponentsVector3 994 declares only an Out flag.
	/// </summary>
	uScriptAct_SetComponentsVector3 logic_uScriptAct_SetComponentsVector3_uScriptAct_SetComponentsVector3_994 = new uScriptAct_SetComponentsVector3( );
	bool logic_uScriptAct_SetComponentsVector3_Out_994 = true;
	/// <summary>
	/// A Bomb node with an empty ActivateSignal and zero EffectPos and WaitTimeList. 997, 1011 and
	/// 1045 declare no delay field.
	/// </summary>
	boss_010_CreateBullet_Bomb logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_997 = new boss_010_CreateBullet_Bomb( );
	System.String logic_boss_010_CreateBullet_Bomb_ActivateSignal_997 = string.Empty;
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_EffectPos_997 = new Vector3( );
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_WaitTimeList_997 = new Vector3( );
	/// <summary>
	/// delay 0.1. The other Bomb delays run 0.2, 0.3, 0.4, 0.7, 0.5 and 0.6 in declaration order,
	/// so declaration order is not delay order.
	/// </summary>
	boss_010_CreateBullet_Bomb logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_998 = new boss_010_CreateBullet_Bomb( );
	System.String logic_boss_010_CreateBullet_Bomb_ActivateSignal_998 = string.Empty;
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_EffectPos_998 = new Vector3( );
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_WaitTimeList_998 = new Vector3( );
	System.Single logic_boss_010_CreateBullet_Bomb_delay_998 = (float) 0.1;
	boss_010_CreateBullet_Bomb logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1002 = new boss_010_CreateBullet_Bomb( );
	System.String logic_boss_010_CreateBullet_Bomb_ActivateSignal_1002 = string.Empty;
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_EffectPos_1002 = new Vector3( );
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_WaitTimeList_1002 = new Vector3( );
	System.Single logic_boss_010_CreateBullet_Bomb_delay_1002 = (float) 0.2;
	boss_010_CreateBullet_Bomb logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1006 = new boss_010_CreateBullet_Bomb( );
	System.String logic_boss_010_CreateBullet_Bomb_ActivateSignal_1006 = string.Empty;
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_EffectPos_1006 = new Vector3( );
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_WaitTimeList_1006 = new Vector3( );
	System.Single logic_boss_010_CreateBullet_Bomb_delay_1006 = (float) 0.3;
	boss_010_CreateBullet_Bomb logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1011 = new boss_010_CreateBullet_Bomb( );
	System.String logic_boss_010_CreateBullet_Bomb_ActivateSignal_1011 = string.Empty;
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_EffectPos_1011 = new Vector3( );
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_WaitTimeList_1011 = new Vector3( );
	boss_010_CreateBullet_Bomb logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1015 = new boss_010_CreateBullet_Bomb( );
	System.String logic_boss_010_CreateBullet_Bomb_ActivateSignal_1015 = string.Empty;
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_EffectPos_1015 = new Vector3( );
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_WaitTimeList_1015 = new Vector3( );
	System.Single logic_boss_010_CreateBullet_Bomb_delay_1015 = (float) 0.1;
	boss_010_CreateBullet_Bomb logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1020 = new boss_010_CreateBullet_Bomb( );
	System.String logic_boss_010_CreateBullet_Bomb_ActivateSignal_1020 = string.Empty;
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_EffectPos_1020 = new Vector3( );
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_WaitTimeList_1020 = new Vector3( );
	System.Single logic_boss_010_CreateBullet_Bomb_delay_1020 = (float) 0.2;
	boss_010_CreateBullet_Bomb logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1024 = new boss_010_CreateBullet_Bomb( );
	System.String logic_boss_010_CreateBullet_Bomb_ActivateSignal_1024 = string.Empty;
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_EffectPos_1024 = new Vector3( );
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_WaitTimeList_1024 = new Vector3( );
	System.Single logic_boss_010_CreateBullet_Bomb_delay_1024 = (float) 0.3;
	boss_010_CreateBullet_Bomb logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1029 = new boss_010_CreateBullet_Bomb( );
	System.String logic_boss_010_CreateBullet_Bomb_ActivateSignal_1029 = string.Empty;
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_EffectPos_1029 = new Vector3( );
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_WaitTimeList_1029 = new Vector3( );
	System.Single logic_boss_010_CreateBullet_Bomb_delay_1029 = (float) 0.4;
	boss_010_CreateBullet_Bomb logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1031 = new boss_010_CreateBullet_Bomb( );
	System.String logic_boss_010_CreateBullet_Bomb_ActivateSignal_1031 = string.Empty;
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_EffectPos_1031 = new Vector3( );
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_WaitTimeList_1031 = new Vector3( );
	System.Single logic_boss_010_CreateBullet_Bomb_delay_1031 = (float) 0.7;
	boss_010_CreateBullet_Bomb logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1033 = new boss_010_CreateBullet_Bomb( );
	System.String logic_boss_010_CreateBullet_Bomb_ActivateSignal_1033 = string.Empty;
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_EffectPos_1033 = new Vector3( );
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_WaitTimeList_1033 = new Vector3( );
	System.Single logic_boss_010_CreateBullet_Bomb_delay_1033 = (float) 0.5;
	boss_010_CreateBullet_Bomb logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1040 = new boss_010_CreateBullet_Bomb( );
	System.String logic_boss_010_CreateBullet_Bomb_ActivateSignal_1040 = string.Empty;
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_EffectPos_1040 = new Vector3( );
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_WaitTimeList_1040 = new Vector3( );
	System.Single logic_boss_010_CreateBullet_Bomb_delay_1040 = (float) 0.6;
	boss_010_CreateBullet_Bomb logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1045 = new boss_010_CreateBullet_Bomb( );
	System.String logic_boss_010_CreateBullet_Bomb_ActivateSignal_1045 = string.Empty;
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_EffectPos_1045 = new Vector3( );
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_WaitTimeList_1045 = new Vector3( );
	boss_010_CreateBullet_Bomb logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1047 = new boss_010_CreateBullet_Bomb( );
	System.String logic_boss_010_CreateBullet_Bomb_ActivateSignal_1047 = string.Empty;
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_EffectPos_1047 = new Vector3( );
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_WaitTimeList_1047 = new Vector3( );
	System.Single logic_boss_010_CreateBullet_Bomb_delay_1047 = (float) 0.4;
	boss_010_CreateBullet_Bomb logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1049 = new boss_010_CreateBullet_Bomb( );
	System.String logic_boss_010_CreateBullet_Bomb_ActivateSignal_1049 = string.Empty;
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_EffectPos_1049 = new Vector3( );
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_WaitTimeList_1049 = new Vector3( );
	System.Single logic_boss_010_CreateBullet_Bomb_delay_1049 = (float) 0.1;
	boss_010_CreateBullet_Bomb logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1056 = new boss_010_CreateBullet_Bomb( );
	System.String logic_boss_010_CreateBullet_Bomb_ActivateSignal_1056 = string.Empty;
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_EffectPos_1056 = new Vector3( );
	UnityEngine.Vector3 logic_boss_010_CreateBullet_Bomb_WaitTimeList_1056 = new Vector3( );
	System.Single logic_boss_010_CreateBullet_Bomb_delay_1056 = (float) 0.2;
	/// <summary>
	/// The only Log node with a non-empty Prefix, the text test patternB.
	/// </summary>
	uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_1058 = new uScriptAct_Log( );
	System.Object logic_uScriptAct_Log_Prefix_1058 = (System.Object) @"test patternB";
	System.Object[] logic_uScriptAct_Log_Target_1058 = new System.Object[] {};
	System.Object logic_uScriptAct_Log_Postfix_1058 = (System.Object) System.String.Empty;
	bool logic_uScriptAct_Log_Out_1058 = true;
	/// <summary>
	/// Raises stop, like RiseInterruption 39.
	/// </summary>
	uScript_RiseInterruption logic_uScript_RiseInterruption_uScript_RiseInterruption_2184 = new uScript_RiseInterruption( );
	System.String logic_uScript_RiseInterruption_signalName_2184 = (System.String) @"stop";
	bool logic_uScript_RiseInterruption_Out_2184 = true;
	/// <summary>
	/// Both event strings start empty.
	/// </summary>
	System.String event_UnityEngine_GameObject_targetName_21 = (System.String) System.String.Empty;
	System.String event_UnityEngine_GameObject_Signal_229 = (System.String) System.String.Empty;


	/// <summary>
	/// The constructor does nothing. Every node and value above is created by its field
	/// initializer, which runs before this body.
	/// </summary>
	public boss_010_logic()
	{
	}
	
}
