/*
 * Holds the whole per-instance state of a boss behaviour graph. First come tuning values: attack
 * wait times, counts, speeds, a range and a target position. Then, for each graph node, one node
 * object with its own numbered parameter fields and outlet flags. Because every member is an
 * instance field of the partial class, all parts of the class share one set of node objects,
 * parameters and flags. Strings link the nodes together: Mecanim state paths checked by state
 * nodes, trigger and transition names, effect names, and signal names that SendSignal nodes emit
 * and CompareString nodes match. Every field has an initializer, so each new instance starts from
 * the same configuration, with every outlet flag true and every unset Vector3 at the origin.
 */
using System;
using UnityEngine;

public partial class boss_005_logic : uScriptLogic
{
    /// <summary>
    /// Starts at 3. That value is in the 631 choice list {1, 2, 3} but not in the 633 list {4, 5,
    /// 6}. Its name matches "atk_ID", the only name written by the eleven BossBaseStateSetInt nodes
    /// declared below.
    /// </summary>
    private int local__atk_ID_System_Int32 = 3;
    /// <summary>
    /// Holds the same text as CompareString B_484, B_684 and B_780, and as the first entry of every
    /// targetName array below. Renaming the part in one place leaves the others comparing against
    /// the old text, so change them together.
    /// </summary>
    private string local_466_System_String = "tail_6";
    private string local_683_System_String = string.Empty;
    private string local_791_System_String = string.Empty;
    /// <summary>
    /// At 1000 it equals the constant in SetFloat node 397. It is also larger than the 700 limit
    /// given to both FindTargetPie nodes. A change here does not touch either of those literals.
    /// </summary>
    private float local_atk_range_System_Single = 1000f;
    /// <summary>
    /// Attack timing table, one group per attack. Act waits are 2 for atk1 and atk3 and 3.5 for
    /// atk2, atk4, atk5b and atk6. Loop waits are 3 for every attack except atk3, whose loop wait
    /// is 2. atk5 alone is split into an a and a b variant.
    /// </summary>
    private float local_atk1_act_wait_System_Single = 2f;
    /// <summary>
    /// Starts at 1. Every SubtractInt node below has B = 1, so one subtraction applied to this
    /// starting value gives 0, and a second gives -1.
    /// </summary>
    private int local_atk1_cnt_System_Int32 = 1;
    private float local_atk1_loop_wait_System_Single = 3f;
    private float local_atk2_act_wait_System_Single = 3.5f;
    /// <summary>
    /// Has the same value, 3, as atk2_loop_wait just below, but it is a separate field. The
    /// additional-action timing for atk2 can therefore be tuned without shifting the loop wait.
    /// </summary>
    private float local_atk2_add_action_loop_System_Single = 3f;
    /// <summary>
    /// Starts at 1, like atk1_cnt. The two counters are independent fields, so resetting or
    /// decrementing one leaves the other untouched.
    /// </summary>
    private int local_atk2_cnt_System_Int32 = 1;
    private float local_atk2_loop_wait_System_Single = 3f;
    private float local_atk3_act_wait_System_Single = 2f;
    /// <summary>
    /// atk3 is the only attack with a third timing value, a charge wait of 2, alongside its act and
    /// loop waits. Its wording echoes trigger 251 "atk3_charge_loop_end" and Mecanim state 257
    /// "fly_mode.atk3_wing_charge_loop".
    /// </summary>
    private float local_atk3_charge_wait_System_Single = 2f;
    private float local_atk3_loop_wait_System_Single = 2f;
    /// <summary>
    /// Starts at 1. Among the SetInt nodes, 241, 247 and 342 carry the constant 1 and 243 and 357
    /// carry 2. Nodes 242, 348 and 436 declare no value.
    /// </summary>
    private int local_atk3_type_System_Int32 = 1;
    private float local_atk4_act_wait_System_Single = 3.5f;
    private float local_atk4_loop_wait_System_Single = 3f;
    /// <summary>
    /// atk5a keeps only a loop wait. atk5b, declared next, keeps both an act wait and a loop wait,
    /// so the two atk5 variants cannot share one pair of timing fields.
    /// </summary>
    private float local_atk5a_loop_wait_System_Single = 3f;
    private float local_atk5b_act_wait_System_Single = 3.5f;
    private float local_atk5b_loop_wait_System_Single = 3f;
    private float local_atk6_act_wait_System_Single = 3.5f;
    private float local_atk6_loop_wait_System_Single = 3f;
    /// <summary>
    /// At 10 it is the largest timing value among these locals. Every act or loop wait is 3.5 or
    /// less.
    /// </summary>
    private float local_down_time_System_Single = 10f;
    /// <summary>
    /// Each instance gets its own two-element array from the initializer. Changing an element on
    /// one instance therefore does not alter the pattern seen by another instance.
    /// </summary>
    private int[] local_feather_pattern_System_Int32Array = new int[]{1, 2};
    /// <summary>
    /// Starts at the origin, as do the position parameters of both SetCameraFocus nodes (667 and
    /// 671). None of them holds a useful point until something assigns it.
    /// </summary>
    private UnityEngine.Vector3 local_first_camera_pos_UnityEngine_Vector3 = new UnityEngine.Vector3(0f, 0f, 0f);
    /// <summary>
    /// This per-instance speed of 5 is kept apart from the fixed speeds written into the movement
    /// nodes further down. Those are 25 for both MoveDirection steps and MoveBack 425, and 15 for
    /// MoveForward 434.
    /// </summary>
    private float local_moveSpeed_System_Single = 5f;
    private float local_rotSpeed_System_Single = 0.8f;
    private string local_signal_System_String = "atk3_shot";
    /// <summary>
    /// Stored as a literal, not derived from any of the state-path strings declared here. Editing
    /// those strings therefore leaves this value as it is.
    /// </summary>
    private int local_statehash_System_Int32 = -1614964489;
    /// <summary>
    /// The only public field in this declaration set, so code outside the class can read or replace
    /// it. It starts at the same coordinates held by SetVector3 node 179, and the two must be
    /// edited together to stay equal.
    /// </summary>
    public UnityEngine.Vector3 target = new Vector3(2336f, 0f, -2009f);
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_2 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_2 = "fly_mode.search_idle2";
    /// <summary>
    /// Outlet flags, like every bool outlet in this declaration set, start true. Any read made
    /// before the node's first run sees true, not false.
    /// </summary>
    bool logic_uScript_MecanimStateIs_Yes_2 = true;
    bool logic_uScript_MecanimStateIs_No_2 = true;
    //owner nodes
    uScript_GetBossBase logic_uScript_GetBossBase_uScript_GetBossBase_5 = new uScript_GetBossBase();
    /// <summary>
    /// The single GetBossBase node has only an outlet flag here; no input parameter is declared for
    /// it.
    /// </summary>
    bool logic_uScript_GetBossBase_Out_5 = true;
    //owner nodes
    uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_9 = new uScriptCon_ManualSwitch();
    //owner nodes
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_11 = new uScriptCon_CompareInt();
    /// <summary>
    /// CompareInt node 11 exposes one flag for each of the six relations: greater,
    /// greater-or-equal, equal, not-equal, less-or-equal and less. Like nodes 13, 144, 284, 285 and
    /// 405, it declares no B operand. Only nodes 700 and 709 fix B, both to 70.
    /// </summary>
    bool logic_uScriptCon_CompareInt_GreaterThan_11 = true;
    bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_11 = true;
    bool logic_uScriptCon_CompareInt_EqualTo_11 = true;
    bool logic_uScriptCon_CompareInt_NotEqualTo_11 = true;
    bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_11 = true;
    bool logic_uScriptCon_CompareInt_LessThan_11 = true;
    //owner nodes
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_13 = new uScriptCon_CompareInt();
    bool logic_uScriptCon_CompareInt_GreaterThan_13 = true;
    bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_13 = true;
    bool logic_uScriptCon_CompareInt_EqualTo_13 = true;
    bool logic_uScriptCon_CompareInt_NotEqualTo_13 = true;
    bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_13 = true;
    bool logic_uScriptCon_CompareInt_LessThan_13 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_15 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_15 = "fly_atkSelect";
    bool logic_uScriptAct_SendSignal_Out_15 = true;
    //owner nodes
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_16 = new uScriptCon_CompareString();
    String logic_uScriptCon_CompareString_A_16 = string.Empty;
    /// <summary>
    /// The fixed B side of this comparison. A starts empty and differs from B until it is given the
    /// incoming text. Keep B identical to the name the fly_atkSelect senders use.
    /// </summary>
    String logic_uScriptCon_CompareString_B_16 = "fly_atkSelect";
    bool logic_uScriptCon_CompareString_Same_16 = true;
    bool logic_uScriptCon_CompareString_Different_16 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_17 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_17 = "fly_atkSelect";
    bool logic_uScriptAct_SendSignal_Out_17 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_18 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_18 = "fly_mode.atk1_turn2R";
    /// <summary>
    /// The right and left turn states for atk1 are checked by separate nodes (18 and 19), each with
    /// its own Yes/No flags. A rename in the state machine must be made in both strings.
    /// </summary>
    bool logic_uScript_MecanimStateIs_Yes_18 = true;
    bool logic_uScript_MecanimStateIs_No_18 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_19 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_19 = "fly_mode.atk1_turn2L";
    bool logic_uScript_MecanimStateIs_Yes_19 = true;
    bool logic_uScript_MecanimStateIs_No_19 = true;
    //owner nodes
    uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_21 = new uScriptAct_SetFloat();
    //pro
    Single logic_uScriptAct_SetFloat_Value_21 = 0.5f;
    bool logic_uScriptAct_SetFloat_Out_21 = true;
    //owner nodes
    uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_23 = new uScriptAct_SetFloat();
    //pro
    Single logic_uScriptAct_SetFloat_Value_23 = 3f;
    bool logic_uScriptAct_SetFloat_Out_23 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_25 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_25 = "fly_mode.atk2_move2F";
    bool logic_uScript_MecanimStateIs_Yes_25 = true;
    bool logic_uScript_MecanimStateIs_No_25 = true;
    //owner nodes
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_31 = new uScriptCon_CompareString();
    String logic_uScriptCon_CompareString_A_31 = string.Empty;
    /// <summary>
    /// Matches the name sent by SendSignal nodes 296 and 722. The text must stay identical on both
    /// sides.
    /// </summary>
    String logic_uScriptCon_CompareString_B_31 = "check_side_unit";
    bool logic_uScriptCon_CompareString_Same_31 = true;
    bool logic_uScriptCon_CompareString_Different_31 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_34 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_34 = "turn_right";
    /// <summary>
    /// Every hostOnly field in this declaration set is true. StateTransition 558 ("root.dead") is
    /// the only trigger, SetInt, SetBool or transition node here that has no hostOnly field.
    /// </summary>
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_34 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_34 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_36 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_36 = "turn_left";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_36 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_36 = true;
    //owner nodes
    uScript_BossBaseSwitchRotationSideByDirection logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_38 = new uScript_BossBaseSwitchRotationSideByDirection();
    /// <summary>
    /// The target position for SwitchRotationSideByDirection 38 starts at the origin, as does the
    /// one for node 175. A side chosen before a real position is assigned is chosen against (0, 0,
    /// 0).
    /// </summary>
    Vector3 logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_38 = new Vector3();
    bool logic_uScript_BossBaseSwitchRotationSideByDirection_Left_38 = true;
    bool logic_uScript_BossBaseSwitchRotationSideByDirection_Right_38 = true;
    //owner nodes
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_41 = new uScriptCon_CompareString();
    String logic_uScriptCon_CompareString_A_41 = string.Empty;
    /// <summary>
    /// Matches the name sent by SendSignal nodes 189 and 368.
    /// </summary>
    String logic_uScriptCon_CompareString_B_41 = "check_rot_near_unit";
    bool logic_uScriptCon_CompareString_Same_41 = true;
    bool logic_uScriptCon_CompareString_Different_41 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_45 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_45 = "fly_mode.atk2_2_loop";
    bool logic_uScript_MecanimStateIs_Yes_45 = true;
    bool logic_uScript_MecanimStateIs_No_45 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_49 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_49 = "atk2_addAtk";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_49 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_49 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_53 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_53 = "atk2_end";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_53 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_53 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_56 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_56 = "fly_mode.atk2_4_loop";
    bool logic_uScript_MecanimStateIs_Yes_56 = true;
    bool logic_uScript_MecanimStateIs_No_56 = true;
    //owner nodes
    uScriptAct_Break logic_uScriptAct_Break_uScriptAct_Break_58 = new uScriptAct_Break();
    //pro
    System.Object logic_uScriptAct_Break_LogOuput_58 = "Unknown Signal";
    bool logic_uScriptAct_Break_AfterDelay_58 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_64 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_64 = "fly_atkSelect";
    bool logic_uScriptAct_SendSignal_Out_64 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_65 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_65 = "battle_start";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_65 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_65 = true;
    //owner nodes
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_67 = new uScript_DelayFixed();
    //pro
    String[] logic_uScript_DelayFixed_StopSignal_67 = new String[]{ "stop", "coop_stop" };
    /// <summary>
    /// A DelayFixed node carries three outlet flags: Immediate, AfterDelay and Stopped. All start
    /// true, like the other outlets.
    /// </summary>
    bool logic_uScript_DelayFixed_Immediate_67 = true;
    bool logic_uScript_DelayFixed_AfterDelay_67 = true;
    bool logic_uScript_DelayFixed_Stopped_67 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_69 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_69 = "atk_loop_end";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_69 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_69 = true;
    //owner nodes
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_70 = new uScript_DelayFixed();
    //pro
    String[] logic_uScript_DelayFixed_StopSignal_70 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_DelayFixed_Immediate_70 = true;
    bool logic_uScript_DelayFixed_AfterDelay_70 = true;
    bool logic_uScript_DelayFixed_Stopped_70 = true;
    //owner nodes
    uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_72 = new uScript_BossBaseStateSetInt();
    //pro
    String logic_uScript_BossBaseStateSetInt_name_72 = "atk_ID";
    bool logic_uScript_BossBaseStateSetInt_hostOnly_72 = true;
    bool logic_uScript_BossBaseStateSetInt_Out_72 = true;
    //owner nodes
    uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_76 = new uScript_BossBaseStateSetInt();
    //pro
    String logic_uScript_BossBaseStateSetInt_name_76 = "atk_ID";
    bool logic_uScript_BossBaseStateSetInt_hostOnly_76 = true;
    bool logic_uScript_BossBaseStateSetInt_Out_76 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_78 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_78 = "fly_mode.atk_wait";
    bool logic_uScript_MecanimStateIs_Yes_78 = true;
    bool logic_uScript_MecanimStateIs_No_78 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_80 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_80 = "atk_wait_end";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_80 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_80 = true;
    //owner nodes
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_83 = new uScript_DelayFixed();
    //pro
    String[] logic_uScript_DelayFixed_StopSignal_83 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_DelayFixed_Immediate_83 = true;
    bool logic_uScript_DelayFixed_AfterDelay_83 = true;
    bool logic_uScript_DelayFixed_Stopped_83 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_86 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_86 = "fly_mode.atk1_move2B";
    bool logic_uScript_MecanimStateIs_Yes_86 = true;
    bool logic_uScript_MecanimStateIs_No_86 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_89 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_89 = "move_end";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_89 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_89 = true;
    //owner nodes
    uScript_BossBaseRotateByDirectionTo logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_94 = new uScript_BossBaseRotateByDirectionTo();
    /// <summary>
    /// The RotateByDirectionTo destination starts at the origin. Rotation toward it before a real
    /// point is written aims at (0, 0, 0).
    /// </summary>
    Vector3 logic_uScript_BossBaseRotateByDirectionTo_to0_94 = new Vector3();
    /// <summary>
    /// Node 94's stop list, like every stop list declared here, contains "stop". That is the signal
    /// name held by RiseInterruption 666.
    /// </summary>
    String[] logic_uScript_BossBaseRotateByDirectionTo_stopSignals_94 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_BossBaseRotateByDirectionTo_Immediate_94 = true;
    bool logic_uScript_BossBaseRotateByDirectionTo_Finished_94 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_98 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_98 = "turn_end";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_98 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_98 = true;
    //owner nodes
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_99 = new uScriptCon_CompareString();
    String logic_uScriptCon_CompareString_A_99 = string.Empty;
    /// <summary>
    /// Matches the name sent by SendSignal nodes 101 and 371.
    /// </summary>
    String logic_uScriptCon_CompareString_B_99 = "rot_target";
    bool logic_uScriptCon_CompareString_Same_99 = true;
    bool logic_uScriptCon_CompareString_Different_99 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_101 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_101 = "rot_target";
    bool logic_uScriptAct_SendSignal_Out_101 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_103 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_103 = "fly_mode.atk2_turn2R";
    bool logic_uScript_MecanimStateIs_Yes_103 = true;
    bool logic_uScript_MecanimStateIs_No_103 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_104 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_104 = "fly_mode.atk2_turn2L";
    bool logic_uScript_MecanimStateIs_Yes_104 = true;
    bool logic_uScript_MecanimStateIs_No_104 = true;
    //owner nodes
    uScript_BossBaseMoveTo logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_109 = new uScript_BossBaseMoveTo();
    /// <summary>
    /// The MoveTo destinations of nodes 109, 147 and 440 each start at the origin as separate
    /// Vector3 values. Assigning one leaves the others at (0, 0, 0).
    /// </summary>
    Vector3 logic_uScript_BossBaseMoveTo_to0_109 = new Vector3();
    String[] logic_uScript_BossBaseMoveTo_stopSignals_109 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_BossBaseMoveTo_Immediate_109 = true;
    bool logic_uScript_BossBaseMoveTo_Finished_109 = true;
    //owner nodes
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_110 = new uScriptCon_CompareString();
    String logic_uScriptCon_CompareString_A_110 = string.Empty;
    /// <summary>
    /// Matches the name sent by SendSignal nodes 116 and 374.
    /// </summary>
    String logic_uScriptCon_CompareString_B_110 = "move_target";
    bool logic_uScriptCon_CompareString_Same_110 = true;
    bool logic_uScriptCon_CompareString_Different_110 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_113 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_113 = "move_end";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_113 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_113 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_116 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_116 = "move_target";
    bool logic_uScriptAct_SendSignal_Out_116 = true;
    //owner nodes
    uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_118 = new uScriptAct_SubtractInt();
    //pro
    Int32 logic_uScriptAct_SubtractInt_B_118 = 1;
    bool logic_uScriptAct_SubtractInt_Out_118 = true;
    //owner nodes
    uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_119 = new uScriptAct_SubtractInt();
    //pro
    Int32 logic_uScriptAct_SubtractInt_B_119 = 1;
    bool logic_uScriptAct_SubtractInt_Out_119 = true;
    //owner nodes
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_124 = new uScriptCon_CompareString();
    String logic_uScriptCon_CompareString_A_124 = string.Empty;
    /// <summary>
    /// Matches the name sent by SendSignal nodes 137, 329, 656 and 796. Four senders share this one
    /// comparison string.
    /// </summary>
    String logic_uScriptCon_CompareString_B_124 = "atk_cnt_set";
    bool logic_uScriptCon_CompareString_Same_124 = true;
    bool logic_uScriptCon_CompareString_Different_124 = true;
    //owner nodes
    uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_125 = new uScriptCon_ManualSwitch();
    //owner nodes
    uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_128 = new uScriptAct_SubtractInt();
    //pro
    Int32 logic_uScriptAct_SubtractInt_B_128 = 1;
    bool logic_uScriptAct_SubtractInt_Out_128 = true;
    //owner nodes
    uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_131 = new uScriptAct_SubtractInt();
    //pro
    Int32 logic_uScriptAct_SubtractInt_B_131 = 1;
    bool logic_uScriptAct_SubtractInt_Out_131 = true;
    //owner nodes
    uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_133 = new uScriptAct_SubtractInt();
    //pro
    Int32 logic_uScriptAct_SubtractInt_B_133 = 1;
    bool logic_uScriptAct_SubtractInt_Out_133 = true;
    //owner nodes
    uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_134 = new uScriptAct_SubtractInt();
    //pro
    Int32 logic_uScriptAct_SubtractInt_B_134 = 1;
    bool logic_uScriptAct_SubtractInt_Out_134 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_137 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_137 = "atk_cnt_set";
    bool logic_uScriptAct_SendSignal_Out_137 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_140 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_140 = "fly_atkSelect";
    bool logic_uScriptAct_SendSignal_Out_140 = true;
    //owner nodes
    uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_141 = new uScript_BossBaseStateSetInt();
    //pro
    String logic_uScript_BossBaseStateSetInt_name_141 = "atk_ID";
    bool logic_uScript_BossBaseStateSetInt_hostOnly_141 = true;
    bool logic_uScript_BossBaseStateSetInt_Out_141 = true;
    //owner nodes
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_144 = new uScriptCon_CompareInt();
    bool logic_uScriptCon_CompareInt_GreaterThan_144 = true;
    bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_144 = true;
    bool logic_uScriptCon_CompareInt_EqualTo_144 = true;
    bool logic_uScriptCon_CompareInt_NotEqualTo_144 = true;
    bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_144 = true;
    bool logic_uScriptCon_CompareInt_LessThan_144 = true;
    //owner nodes
    uScript_BossBaseMoveTo logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_147 = new uScript_BossBaseMoveTo();
    /// <summary>
    /// A second MoveTo destination, separate from node 109's, also starting at the origin.
    /// </summary>
    Vector3 logic_uScript_BossBaseMoveTo_to0_147 = new Vector3();
    String[] logic_uScript_BossBaseMoveTo_stopSignals_147 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_BossBaseMoveTo_Immediate_147 = true;
    bool logic_uScript_BossBaseMoveTo_Finished_147 = true;
    //owner nodes
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_151 = new uScript_DelayFixed();
    //pro
    String[] logic_uScript_DelayFixed_StopSignal_151 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_DelayFixed_Immediate_151 = true;
    bool logic_uScript_DelayFixed_AfterDelay_151 = true;
    bool logic_uScript_DelayFixed_Stopped_151 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_154 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_154 = "fly_mode.atk3_2_loop";
    bool logic_uScript_MecanimStateIs_Yes_154 = true;
    bool logic_uScript_MecanimStateIs_No_154 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_156 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_156 = "atk_loop_end";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_156 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_156 = true;
    //owner nodes
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_158 = new uScript_DelayFixed();
    //pro
    Single logic_uScript_DelayFixed_Duration_158 = 0.1f;
    String[] logic_uScript_DelayFixed_StopSignal_158 = new String[]{ "stop" };
    bool logic_uScript_DelayFixed_Immediate_158 = true;
    bool logic_uScript_DelayFixed_AfterDelay_158 = true;
    bool logic_uScript_DelayFixed_Stopped_158 = true;
    //owner nodes
    uScript_BossBaseMoveBack logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_159 = new uScript_BossBaseMoveBack();
    //pro
    Single logic_uScript_BossBaseMoveBack_time0_159 = 3f;
    String[] logic_uScript_BossBaseMoveBack_stopSignals_159 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_BossBaseMoveBack_Immediate_159 = true;
    bool logic_uScript_BossBaseMoveBack_Finished_159 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_160 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_160 = "fly_mode.atk3_move2F_center";
    bool logic_uScript_MecanimStateIs_Yes_160 = true;
    bool logic_uScript_MecanimStateIs_No_160 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_164 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_164 = "move_end";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_164 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_164 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_166 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_166 = "fly_mode.atk3_turn2L";
    bool logic_uScript_MecanimStateIs_Yes_166 = true;
    bool logic_uScript_MecanimStateIs_No_166 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_167 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_167 = "fly_mode.atk3_turn2R";
    bool logic_uScript_MecanimStateIs_Yes_167 = true;
    bool logic_uScript_MecanimStateIs_No_167 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_170 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_170 = "turn_left";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_170 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_170 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_172 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_172 = "turn_right";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_172 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_172 = true;
    //owner nodes
    uScript_BossBaseSwitchRotationSideByDirection logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_175 = new uScript_BossBaseSwitchRotationSideByDirection();
    Vector3 logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_175 = new Vector3();
    bool logic_uScript_BossBaseSwitchRotationSideByDirection_Left_175 = true;
    bool logic_uScript_BossBaseSwitchRotationSideByDirection_Right_175 = true;
    //owner nodes
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_178 = new uScriptCon_CompareString();
    String logic_uScriptCon_CompareString_A_178 = string.Empty;
    /// <summary>
    /// Matches the name sent by SendSignal node 191.
    /// </summary>
    String logic_uScriptCon_CompareString_B_178 = "check_rot_near_center";
    bool logic_uScriptCon_CompareString_Same_178 = true;
    bool logic_uScriptCon_CompareString_Different_178 = true;
    //owner nodes
    uScriptAct_SetVector3 logic_uScriptAct_SetVector3_uScriptAct_SetVector3_179 = new uScriptAct_SetVector3();
    //pro
    Vector3 logic_uScriptAct_SetVector3_Value_179 = new Vector3(2336f, 0f, -2009f);
    bool logic_uScriptAct_SetVector3_Out_179 = true;
    //owner nodes
    uScript_BossBaseFindTargetNearest logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_180 = new uScript_BossBaseFindTargetNearest();
    /// <summary>
    /// Both FindTargetNearest nodes, 180 and 741, keep their found point in a field that starts at
    /// the origin. A read before a successful search yields (0, 0, 0).
    /// </summary>
    Vector3 logic_uScript_BossBaseFindTargetNearest_point_180 = new Vector3();
    bool logic_uScript_BossBaseFindTargetNearest_Found_180 = true;
    bool logic_uScript_BossBaseFindTargetNearest_NotFound_180 = true;
    //owner nodes
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_185 = new uScriptAct_SetBool();
    /// <summary>
    /// The SetBool nodes (185, 186, 269, 453, 454, 455, 457, 474, 476, 478, 627) declare no value
    /// field. They carry only an Out flag plus SetTrue and SetFalse flags.
    /// </summary>
    bool logic_uScriptAct_SetBool_Out_185 = true;
    bool logic_uScriptAct_SetBool_SetTrue_185 = true;
    bool logic_uScriptAct_SetBool_SetFalse_185 = true;
    //owner nodes
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_186 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_186 = true;
    bool logic_uScriptAct_SetBool_SetTrue_186 = true;
    bool logic_uScriptAct_SetBool_SetFalse_186 = true;
    //owner nodes
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_187 = new uScriptCon_CompareString();
    String logic_uScriptCon_CompareString_A_187 = string.Empty;
    /// <summary>
    /// Matches the name sent by SendSignal nodes 283 and 291.
    /// </summary>
    String logic_uScriptCon_CompareString_B_187 = "check_unit_exist";
    bool logic_uScriptCon_CompareString_Same_187 = true;
    bool logic_uScriptCon_CompareString_Different_187 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_188 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_188 = "fly_mode.atk1_rotSelect_near";
    bool logic_uScript_MecanimStateIs_Yes_188 = true;
    bool logic_uScript_MecanimStateIs_No_188 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_189 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_189 = "check_rot_near_unit";
    bool logic_uScriptAct_SendSignal_Out_189 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_190 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_190 = "fly_mode.atk3_rotSelect_center";
    bool logic_uScript_MecanimStateIs_Yes_190 = true;
    bool logic_uScript_MecanimStateIs_No_190 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_191 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_191 = "check_rot_near_center";
    bool logic_uScriptAct_SendSignal_Out_191 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_193 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_193 = "fly_mode.atk2_rotSelect_near";
    bool logic_uScript_MecanimStateIs_Yes_193 = true;
    bool logic_uScript_MecanimStateIs_No_193 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_195 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_195 = "fly_mode.atk1_2_loop";
    bool logic_uScript_MecanimStateIs_Yes_195 = true;
    bool logic_uScript_MecanimStateIs_No_195 = true;
    //owner nodes
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_196 = new uScript_DelayFixed();
    //pro
    String[] logic_uScript_DelayFixed_StopSignal_196 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_DelayFixed_Immediate_196 = true;
    bool logic_uScript_DelayFixed_AfterDelay_196 = true;
    bool logic_uScript_DelayFixed_Stopped_196 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_200 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_200 = "atk_loop_end";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_200 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_200 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_204 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_204 = "fly_mode.atk3_move2F_center";
    bool logic_uScript_MecanimStateIs_Yes_204 = true;
    bool logic_uScript_MecanimStateIs_No_204 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_210 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_210 = "fly_mode.atk3_turn2R_2";
    bool logic_uScript_MecanimStateIs_Yes_210 = true;
    bool logic_uScript_MecanimStateIs_No_210 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_211 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_211 = "fly_mode.atk3_turn2L_2";
    bool logic_uScript_MecanimStateIs_Yes_211 = true;
    bool logic_uScript_MecanimStateIs_No_211 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_213 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_213 = "check_rot_near_front";
    bool logic_uScriptAct_SendSignal_Out_213 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_214 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_214 = "fly_mode.atk3_rotSelect_front";
    bool logic_uScript_MecanimStateIs_Yes_214 = true;
    bool logic_uScript_MecanimStateIs_No_214 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_215 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_215 = "turn_right";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_215 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_215 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_217 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_217 = "turn_left";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_217 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_217 = true;
    //owner nodes
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_222 = new uScriptCon_CompareString();
    String logic_uScriptCon_CompareString_A_222 = string.Empty;
    String logic_uScriptCon_CompareString_B_222 = "check_rot_near_front";
    bool logic_uScriptCon_CompareString_Same_222 = true;
    bool logic_uScriptCon_CompareString_Different_222 = true;
    //owner nodes
    uScript_BossBaseSwitchRotationSide logic_uScript_BossBaseSwitchRotationSide_uScript_BossBaseSwitchRotationSide_223 = new uScript_BossBaseSwitchRotationSide();
    //pro
    Single logic_uScript_BossBaseSwitchRotationSide_targetDegree_223 = 225f;
    bool logic_uScript_BossBaseSwitchRotationSide_Left_223 = true;
    bool logic_uScript_BossBaseSwitchRotationSide_Right_223 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_224 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_224 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_224 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_224 = string.Empty;
    bool logic_uScriptAct_Log_Out_224 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_225 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_225 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_225 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_225 = string.Empty;
    bool logic_uScriptAct_Log_Out_225 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_226 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_226 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_226 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_226 = string.Empty;
    bool logic_uScriptAct_Log_Out_226 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_227 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_227 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_227 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_227 = string.Empty;
    bool logic_uScriptAct_Log_Out_227 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_228 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_228 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_228 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_228 = string.Empty;
    bool logic_uScriptAct_Log_Out_228 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_229 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_229 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_229 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_229 = string.Empty;
    bool logic_uScriptAct_Log_Out_229 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_230 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_230 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_230 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_230 = string.Empty;
    bool logic_uScriptAct_Log_Out_230 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_231 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_231 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_231 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_231 = string.Empty;
    bool logic_uScriptAct_Log_Out_231 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_232 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_232 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_232 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_232 = string.Empty;
    bool logic_uScriptAct_Log_Out_232 = true;
    //owner nodes
    uScript_BossBaseRotateTo logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_233 = new uScript_BossBaseRotateTo();
    //pro
    Single logic_uScript_BossBaseRotateTo_to0_233 = 225f;
    String[] logic_uScript_BossBaseRotateTo_stopSignals_233 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_BossBaseRotateTo_Immediate_233 = true;
    bool logic_uScript_BossBaseRotateTo_Finished_233 = true;
    //owner nodes
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_234 = new uScriptCon_CompareString();
    String logic_uScriptCon_CompareString_A_234 = string.Empty;
    /// <summary>
    /// Matches the name sent by SendSignal node 244.
    /// </summary>
    String logic_uScriptCon_CompareString_B_234 = "rot_front";
    bool logic_uScriptCon_CompareString_Same_234 = true;
    bool logic_uScriptCon_CompareString_Different_234 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_240 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_240 = "turn_end";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_240 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_240 = true;
    //owner nodes
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_241 = new uScriptAct_SetInt();
    //pro
    Int32 logic_uScriptAct_SetInt_Value_241 = 1;
    bool logic_uScriptAct_SetInt_Out_241 = true;
    //owner nodes
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_242 = new uScriptAct_SetInt();
    bool logic_uScriptAct_SetInt_Out_242 = true;
    //owner nodes
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_243 = new uScriptAct_SetInt();
    //pro
    Int32 logic_uScriptAct_SetInt_Value_243 = 2;
    bool logic_uScriptAct_SetInt_Out_243 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_244 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_244 = "rot_front";
    bool logic_uScriptAct_SendSignal_Out_244 = true;
    //owner nodes
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_247 = new uScriptAct_SetInt();
    //pro
    Int32 logic_uScriptAct_SetInt_Value_247 = 1;
    bool logic_uScriptAct_SetInt_Out_247 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_251 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_251 = "atk3_charge_loop_end";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_251 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_251 = true;
    //owner nodes
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_256 = new uScript_DelayFixed();
    //pro
    String[] logic_uScript_DelayFixed_StopSignal_256 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_DelayFixed_Immediate_256 = true;
    bool logic_uScript_DelayFixed_AfterDelay_256 = true;
    bool logic_uScript_DelayFixed_Stopped_256 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_257 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_257 = "fly_mode.atk3_wing_charge_loop";
    bool logic_uScript_MecanimStateIs_Yes_257 = true;
    bool logic_uScript_MecanimStateIs_No_257 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_258 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_258 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_258 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_258 = string.Empty;
    bool logic_uScriptAct_Log_Out_258 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_260 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_260 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_260 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_260 = string.Empty;
    bool logic_uScriptAct_Log_Out_260 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_261 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_261 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_261 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_261 = string.Empty;
    bool logic_uScriptAct_Log_Out_261 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_262 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_262 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_262 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_262 = string.Empty;
    bool logic_uScriptAct_Log_Out_262 = true;
    //owner nodes
    uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_263 = new uScript_BossBaseStateSetInt();
    //pro
    String logic_uScript_BossBaseStateSetInt_name_263 = "atk_ID";
    bool logic_uScript_BossBaseStateSetInt_hostOnly_263 = true;
    bool logic_uScript_BossBaseStateSetInt_Out_263 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_267 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_267 = "land_mode.search_idle1";
    bool logic_uScript_MecanimStateIs_Yes_267 = true;
    bool logic_uScript_MecanimStateIs_No_267 = true;
    //owner nodes
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_269 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_269 = true;
    bool logic_uScriptAct_SetBool_SetTrue_269 = true;
    bool logic_uScriptAct_SetBool_SetFalse_269 = true;
    //owner nodes
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_270 = new uScript_DelayFixed();
    //pro
    Single logic_uScript_DelayFixed_Duration_270 = 0.1f;
    /// <summary>
    /// Node 270 shares node 158's 0.1 duration and its stop list of "stop" alone.
    /// </summary>
    String[] logic_uScript_DelayFixed_StopSignal_270 = new String[]{ "stop" };
    bool logic_uScript_DelayFixed_Immediate_270 = true;
    bool logic_uScript_DelayFixed_AfterDelay_270 = true;
    bool logic_uScript_DelayFixed_Stopped_270 = true;
    //owner nodes
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_273 = new uScriptCon_CompareString();
    String logic_uScriptCon_CompareString_A_273 = string.Empty;
    /// <summary>
    /// Matches the name sent by six SendSignal nodes: 277, 278, 287, 299, 301 and 400.
    /// </summary>
    String logic_uScriptCon_CompareString_B_273 = "land_atkSelect";
    bool logic_uScriptCon_CompareString_Same_273 = true;
    bool logic_uScriptCon_CompareString_Different_273 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_275 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_275 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_275 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_275 = string.Empty;
    bool logic_uScriptAct_Log_Out_275 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_277 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_277 = "land_atkSelect";
    bool logic_uScriptAct_SendSignal_Out_277 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_278 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_278 = "land_atkSelect";
    bool logic_uScriptAct_SendSignal_Out_278 = true;
    //owner nodes
    uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_279 = new uScript_BossBaseStateSetInt();
    //pro
    String logic_uScript_BossBaseStateSetInt_name_279 = "atk_ID";
    bool logic_uScript_BossBaseStateSetInt_hostOnly_279 = true;
    bool logic_uScript_BossBaseStateSetInt_Out_279 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_283 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_283 = "check_unit_exist";
    bool logic_uScriptAct_SendSignal_Out_283 = true;
    //owner nodes
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_284 = new uScriptCon_CompareInt();
    bool logic_uScriptCon_CompareInt_GreaterThan_284 = true;
    bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_284 = true;
    bool logic_uScriptCon_CompareInt_EqualTo_284 = true;
    bool logic_uScriptCon_CompareInt_NotEqualTo_284 = true;
    bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_284 = true;
    bool logic_uScriptCon_CompareInt_LessThan_284 = true;
    //owner nodes
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_285 = new uScriptCon_CompareInt();
    bool logic_uScriptCon_CompareInt_GreaterThan_285 = true;
    bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_285 = true;
    bool logic_uScriptCon_CompareInt_EqualTo_285 = true;
    bool logic_uScriptCon_CompareInt_NotEqualTo_285 = true;
    bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_285 = true;
    bool logic_uScriptCon_CompareInt_LessThan_285 = true;
    //owner nodes
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_286 = new uScriptCon_CompareBool();
    bool logic_uScriptCon_CompareBool_True_286 = true;
    bool logic_uScriptCon_CompareBool_False_286 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_287 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_287 = "land_atkSelect";
    bool logic_uScriptAct_SendSignal_Out_287 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_291 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_291 = "check_unit_exist";
    bool logic_uScriptAct_SendSignal_Out_291 = true;
    //owner nodes
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_294 = new uScriptCon_CompareBool();
    bool logic_uScriptCon_CompareBool_True_294 = true;
    bool logic_uScriptCon_CompareBool_False_294 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_295 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_295 = "fly_atkSelect";
    bool logic_uScriptAct_SendSignal_Out_295 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_296 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_296 = "check_side_unit";
    bool logic_uScriptAct_SendSignal_Out_296 = true;
    //owner nodes
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_298 = new uScriptCon_CompareBool();
    bool logic_uScriptCon_CompareBool_True_298 = true;
    bool logic_uScriptCon_CompareBool_False_298 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_299 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_299 = "land_atkSelect";
    bool logic_uScriptAct_SendSignal_Out_299 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_301 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_301 = "land_atkSelect";
    bool logic_uScriptAct_SendSignal_Out_301 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_303 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_303 = "land_mode.atk4_targetSelect_side";
    bool logic_uScript_MecanimStateIs_Yes_303 = true;
    bool logic_uScript_MecanimStateIs_No_303 = true;
    //owner nodes
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_307 = new uScriptCon_CompareBool();
    bool logic_uScriptCon_CompareBool_True_307 = true;
    bool logic_uScriptCon_CompareBool_False_307 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_309 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_309 = "target_R";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_309 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_309 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_312 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_312 = "target_L";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_312 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_312 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_314 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_314 = "land_mode.atk4_R_1";
    bool logic_uScript_MecanimStateIs_Yes_314 = true;
    bool logic_uScript_MecanimStateIs_No_314 = true;
    //owner nodes
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_316 = new uScript_DelayFixed();
    //pro
    String[] logic_uScript_DelayFixed_StopSignal_316 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_DelayFixed_Immediate_316 = true;
    bool logic_uScript_DelayFixed_AfterDelay_316 = true;
    bool logic_uScript_DelayFixed_Stopped_316 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_317 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_317 = "atk_loop_end";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_317 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_317 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_321 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_321 = "land_mode.atk4_L_1";
    bool logic_uScript_MecanimStateIs_Yes_321 = true;
    bool logic_uScript_MecanimStateIs_No_321 = true;
    //owner nodes
    uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_324 = new uScript_BossBaseStateSetInt();
    //pro
    String logic_uScript_BossBaseStateSetInt_name_324 = "atk_ID";
    bool logic_uScript_BossBaseStateSetInt_hostOnly_324 = true;
    bool logic_uScript_BossBaseStateSetInt_Out_324 = true;
    //owner nodes
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_326 = new uScript_DelayFixed();
    //pro
    String[] logic_uScript_DelayFixed_StopSignal_326 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_DelayFixed_Immediate_326 = true;
    bool logic_uScript_DelayFixed_AfterDelay_326 = true;
    bool logic_uScript_DelayFixed_Stopped_326 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_329 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_329 = "atk_cnt_set";
    bool logic_uScriptAct_SendSignal_Out_329 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_330 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_330 = "land_mode.atk_wait";
    bool logic_uScript_MecanimStateIs_Yes_330 = true;
    bool logic_uScript_MecanimStateIs_No_330 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_333 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_333 = "atk_wait_end";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_333 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_333 = true;
    //owner nodes
    uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_335 = new uScriptAct_SubtractInt();
    //pro
    Int32 logic_uScriptAct_SubtractInt_B_335 = 1;
    bool logic_uScriptAct_SubtractInt_Out_335 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_336 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_336 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_336 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_336 = string.Empty;
    bool logic_uScriptAct_Log_Out_336 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_337 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_337 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_337 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_337 = string.Empty;
    bool logic_uScriptAct_Log_Out_337 = true;
    //owner nodes
    uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_340 = new uScriptAct_SubtractInt();
    //pro
    Int32 logic_uScriptAct_SubtractInt_B_340 = 1;
    bool logic_uScriptAct_SubtractInt_Out_340 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_341 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_341 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_341 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_341 = string.Empty;
    bool logic_uScriptAct_Log_Out_341 = true;
    //owner nodes
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_342 = new uScriptAct_SetInt();
    //pro
    Int32 logic_uScriptAct_SetInt_Value_342 = 1;
    bool logic_uScriptAct_SetInt_Out_342 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_344 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_344 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_344 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_344 = string.Empty;
    bool logic_uScriptAct_Log_Out_344 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_345 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_345 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_345 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_345 = string.Empty;
    bool logic_uScriptAct_Log_Out_345 = true;
    //owner nodes
    uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_347 = new uScriptAct_SubtractInt();
    //pro
    Int32 logic_uScriptAct_SubtractInt_B_347 = 1;
    bool logic_uScriptAct_SubtractInt_Out_347 = true;
    //owner nodes
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_348 = new uScriptAct_SetInt();
    bool logic_uScriptAct_SetInt_Out_348 = true;
    //owner nodes
    uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_350 = new uScriptAct_SubtractInt();
    //pro
    Int32 logic_uScriptAct_SubtractInt_B_350 = 1;
    bool logic_uScriptAct_SubtractInt_Out_350 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_351 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_351 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_351 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_351 = string.Empty;
    bool logic_uScriptAct_Log_Out_351 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_352 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_352 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_352 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_352 = string.Empty;
    bool logic_uScriptAct_Log_Out_352 = true;
    //owner nodes
    uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_355 = new uScriptAct_SubtractInt();
    //pro
    Int32 logic_uScriptAct_SubtractInt_B_355 = 1;
    bool logic_uScriptAct_SubtractInt_Out_355 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_356 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_356 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_356 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_356 = string.Empty;
    bool logic_uScriptAct_Log_Out_356 = true;
    //owner nodes
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_357 = new uScriptAct_SetInt();
    //pro
    Int32 logic_uScriptAct_SetInt_Value_357 = 2;
    bool logic_uScriptAct_SetInt_Out_357 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_358 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_358 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_358 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_358 = string.Empty;
    bool logic_uScriptAct_Log_Out_358 = true;
    //owner nodes
    uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_360 = new uScriptAct_SubtractInt();
    //pro
    Int32 logic_uScriptAct_SubtractInt_B_360 = 1;
    bool logic_uScriptAct_SubtractInt_Out_360 = true;
    //owner nodes
    uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_361 = new uScript_BossBaseStateSetInt();
    //pro
    String logic_uScript_BossBaseStateSetInt_name_361 = "atk_ID";
    bool logic_uScript_BossBaseStateSetInt_hostOnly_361 = true;
    bool logic_uScript_BossBaseStateSetInt_Out_361 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_367 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_367 = "land_mode.atk5_rotSelect_near";
    bool logic_uScript_MecanimStateIs_Yes_367 = true;
    bool logic_uScript_MecanimStateIs_No_367 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_368 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_368 = "check_rot_near_unit";
    bool logic_uScriptAct_SendSignal_Out_368 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_370 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_370 = "land_mode.atk5_turn1R";
    bool logic_uScript_MecanimStateIs_Yes_370 = true;
    bool logic_uScript_MecanimStateIs_No_370 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_371 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_371 = "rot_target";
    bool logic_uScriptAct_SendSignal_Out_371 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_372 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_372 = "land_mode.atk5_turn1L";
    bool logic_uScript_MecanimStateIs_Yes_372 = true;
    bool logic_uScript_MecanimStateIs_No_372 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_374 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_374 = "move_target";
    bool logic_uScriptAct_SendSignal_Out_374 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_375 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_375 = "land_mode.atk5_move1";
    bool logic_uScript_MecanimStateIs_Yes_375 = true;
    bool logic_uScript_MecanimStateIs_No_375 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_380 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_380 = "land_mode.atk5_2_loop";
    bool logic_uScript_MecanimStateIs_Yes_380 = true;
    bool logic_uScript_MecanimStateIs_No_380 = true;
    //owner nodes
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_382 = new uScript_DelayFixed();
    //pro
    String[] logic_uScript_DelayFixed_StopSignal_382 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_DelayFixed_Immediate_382 = true;
    bool logic_uScript_DelayFixed_AfterDelay_382 = true;
    bool logic_uScript_DelayFixed_Stopped_382 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_383 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_383 = "atk_loop_end";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_383 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_383 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_386 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_386 = "land_mode.atk5_addAtkSelect";
    bool logic_uScript_MecanimStateIs_Yes_386 = true;
    bool logic_uScript_MecanimStateIs_No_386 = true;
    //owner nodes
    uScript_BossBaseStateSetBool logic_uScript_BossBaseStateSetBool_uScript_BossBaseStateSetBool_392 = new uScript_BossBaseStateSetBool();
    //pro
    String logic_uScript_BossBaseStateSetBool_name_392 = "atk5_addAtk";
    bool logic_uScript_BossBaseStateSetBool_hostOnly_392 = true;
    bool logic_uScript_BossBaseStateSetBool_Out_392 = true;
    //owner nodes
    uScript_BossBaseStateSetBool logic_uScript_BossBaseStateSetBool_uScript_BossBaseStateSetBool_393 = new uScript_BossBaseStateSetBool();
    //pro
    String logic_uScript_BossBaseStateSetBool_name_393 = "atk5_addAtk";
    Boolean logic_uScript_BossBaseStateSetBool_value_393 = true;
    bool logic_uScript_BossBaseStateSetBool_hostOnly_393 = true;
    bool logic_uScript_BossBaseStateSetBool_Out_393 = true;
    //owner nodes
    uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_397 = new uScriptAct_SetFloat();
    //pro
    Single logic_uScriptAct_SetFloat_Value_397 = 1000f;
    bool logic_uScriptAct_SetFloat_Out_397 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_400 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_400 = "land_atkSelect";
    bool logic_uScriptAct_SendSignal_Out_400 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_402 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_402 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_402 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_402 = string.Empty;
    bool logic_uScriptAct_Log_Out_402 = true;
    //owner nodes
    uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_404 = new uScript_BossBaseStateSetInt();
    //pro
    String logic_uScript_BossBaseStateSetInt_name_404 = "atk_ID";
    bool logic_uScript_BossBaseStateSetInt_hostOnly_404 = true;
    bool logic_uScript_BossBaseStateSetInt_Out_404 = true;
    //owner nodes
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_405 = new uScriptCon_CompareInt();
    bool logic_uScriptCon_CompareInt_GreaterThan_405 = true;
    bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_405 = true;
    bool logic_uScriptCon_CompareInt_EqualTo_405 = true;
    bool logic_uScriptCon_CompareInt_NotEqualTo_405 = true;
    bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_405 = true;
    bool logic_uScriptCon_CompareInt_LessThan_405 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_408 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_408 = "land_mode.atk6_2_loop";
    bool logic_uScript_MecanimStateIs_Yes_408 = true;
    bool logic_uScript_MecanimStateIs_No_408 = true;
    //owner nodes
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_412 = new uScript_DelayFixed();
    //pro
    String[] logic_uScript_DelayFixed_StopSignal_412 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_DelayFixed_Immediate_412 = true;
    bool logic_uScript_DelayFixed_AfterDelay_412 = true;
    bool logic_uScript_DelayFixed_Stopped_412 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_413 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_413 = "atk_loop_end";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_413 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_413 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_414 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_414 = "land_mode.atk4_stepR_2";
    bool logic_uScript_MecanimStateIs_Yes_414 = true;
    bool logic_uScript_MecanimStateIs_No_414 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_415 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_415 = "land_mode.atk4_stepL_2";
    bool logic_uScript_MecanimStateIs_Yes_415 = true;
    bool logic_uScript_MecanimStateIs_No_415 = true;
    //owner nodes
    uScript_BossBaseMoveDirection logic_uScript_BossBaseMoveDirection_uScript_BossBaseMoveDirection_416 = new uScript_BossBaseMoveDirection();
    //pro
    Single logic_uScript_BossBaseMoveDirection_time0_416 = 0.5f;
    /// <summary>
    /// The direction of node 416 is (1, 0, 0) and that of node 419 is (-1, 0, 0). The two side
    /// steps are exact mirror images and differ in no other parameter.
    /// </summary>
    Vector3 logic_uScript_BossBaseMoveDirection_direction0_416 = new Vector3(1f,0f,0f);
    Single logic_uScript_BossBaseMoveDirection_speed0_416 = 25f;
    bool logic_uScript_BossBaseMoveDirection_related_416 = true;
    String[] logic_uScript_BossBaseMoveDirection_stopSignals_416 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_BossBaseMoveDirection_Immediate_416 = true;
    bool logic_uScript_BossBaseMoveDirection_Finished_416 = true;
    //owner nodes
    uScript_BossBaseMoveDirection logic_uScript_BossBaseMoveDirection_uScript_BossBaseMoveDirection_419 = new uScript_BossBaseMoveDirection();
    //pro
    Single logic_uScript_BossBaseMoveDirection_time0_419 = 0.5f;
    Vector3 logic_uScript_BossBaseMoveDirection_direction0_419 = new Vector3(-1f,0f,0f);
    Single logic_uScript_BossBaseMoveDirection_speed0_419 = 25f;
    bool logic_uScript_BossBaseMoveDirection_related_419 = true;
    String[] logic_uScript_BossBaseMoveDirection_stopSignals_419 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_BossBaseMoveDirection_Immediate_419 = true;
    bool logic_uScript_BossBaseMoveDirection_Finished_419 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_422 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_422 = "step_end";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_422 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_422 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_424 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_424 = "land_mode.atk5_stepB_2";
    bool logic_uScript_MecanimStateIs_Yes_424 = true;
    bool logic_uScript_MecanimStateIs_No_424 = true;
    //owner nodes
    uScript_BossBaseMoveBack logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_425 = new uScript_BossBaseMoveBack();
    //pro
    Single logic_uScript_BossBaseMoveBack_time0_425 = 0.5f;
    Single logic_uScript_BossBaseMoveBack_speed0_425 = 25f;
    String[] logic_uScript_BossBaseMoveBack_stopSignals_425 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_BossBaseMoveBack_Immediate_425 = true;
    bool logic_uScript_BossBaseMoveBack_Finished_425 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_432 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_432 = "land_mode.atk5_4";
    bool logic_uScript_MecanimStateIs_Yes_432 = true;
    bool logic_uScript_MecanimStateIs_No_432 = true;
    //owner nodes
    uScript_BossBaseMoveForward logic_uScript_BossBaseMoveForward_uScript_BossBaseMoveForward_434 = new uScript_BossBaseMoveForward();
    //pro
    Single logic_uScript_BossBaseMoveForward_time0_434 = 1f;
    Single logic_uScript_BossBaseMoveForward_speed0_434 = 15f;
    String[] logic_uScript_BossBaseMoveForward_stopSignals_434 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_BossBaseMoveForward_Immediate_434 = true;
    bool logic_uScript_BossBaseMoveForward_Finished_434 = true;
    //owner nodes
    uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_436 = new uScriptAct_SetInt();
    bool logic_uScriptAct_SetInt_Out_436 = true;
    //owner nodes
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_437 = new uScriptCon_CompareString();
    String logic_uScriptCon_CompareString_A_437 = string.Empty;
    /// <summary>
    /// Matches the name sent by SendSignal node 447.
    /// </summary>
    String logic_uScriptCon_CompareString_B_437 = "move_target_point";
    bool logic_uScriptCon_CompareString_Same_437 = true;
    bool logic_uScriptCon_CompareString_Different_437 = true;
    //owner nodes
    uScript_BossBaseMoveTo logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_440 = new uScript_BossBaseMoveTo();
    /// <summary>
    /// A third MoveTo destination, for node 440, starting at the origin and independent of those of
    /// 109 and 147.
    /// </summary>
    Vector3 logic_uScript_BossBaseMoveTo_to0_440 = new Vector3();
    String[] logic_uScript_BossBaseMoveTo_stopSignals_440 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_BossBaseMoveTo_Immediate_440 = true;
    bool logic_uScript_BossBaseMoveTo_Finished_440 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_441 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_441 = "move_end";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_441 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_441 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_447 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_447 = "move_target_point";
    bool logic_uScriptAct_SendSignal_Out_447 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_449 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_449 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_449 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_449 = string.Empty;
    bool logic_uScriptAct_Log_Out_449 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_450 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_450 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_450 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_450 = string.Empty;
    bool logic_uScriptAct_Log_Out_450 = true;
    //owner nodes
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_453 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_453 = true;
    bool logic_uScriptAct_SetBool_SetTrue_453 = true;
    bool logic_uScriptAct_SetBool_SetFalse_453 = true;
    //owner nodes
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_454 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_454 = true;
    bool logic_uScriptAct_SetBool_SetTrue_454 = true;
    bool logic_uScriptAct_SetBool_SetFalse_454 = true;
    //owner nodes
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_455 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_455 = true;
    bool logic_uScriptAct_SetBool_SetTrue_455 = true;
    bool logic_uScriptAct_SetBool_SetFalse_455 = true;
    //owner nodes
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_457 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_457 = true;
    bool logic_uScriptAct_SetBool_SetTrue_457 = true;
    bool logic_uScriptAct_SetBool_SetFalse_457 = true;
    //owner nodes
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_461 = new uScript_DelayFixed();
    //pro
    String[] logic_uScript_DelayFixed_StopSignal_461 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_DelayFixed_Immediate_461 = true;
    bool logic_uScript_DelayFixed_AfterDelay_461 = true;
    bool logic_uScript_DelayFixed_Stopped_461 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_463 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_463 = "land_mode.atk5_2_loop_b";
    bool logic_uScript_MecanimStateIs_Yes_463 = true;
    bool logic_uScript_MecanimStateIs_No_463 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_468 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_468 = "fly_mode.atk3_3";
    bool logic_uScript_MecanimStateIs_Yes_468 = true;
    bool logic_uScript_MecanimStateIs_No_468 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_472 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_472 = "fly_mode.atk1_3";
    bool logic_uScript_MecanimStateIs_Yes_472 = true;
    bool logic_uScript_MecanimStateIs_No_472 = true;
    //owner nodes
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_474 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_474 = true;
    bool logic_uScriptAct_SetBool_SetTrue_474 = true;
    bool logic_uScriptAct_SetBool_SetFalse_474 = true;
    //owner nodes
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_476 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_476 = true;
    bool logic_uScriptAct_SetBool_SetTrue_476 = true;
    bool logic_uScriptAct_SetBool_SetFalse_476 = true;
    //owner nodes
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_478 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_478 = true;
    bool logic_uScriptAct_SetBool_SetTrue_478 = true;
    bool logic_uScriptAct_SetBool_SetFalse_478 = true;
    //owner nodes
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_479 = new uScriptCon_CompareBool();
    bool logic_uScriptCon_CompareBool_True_479 = true;
    bool logic_uScriptCon_CompareBool_False_479 = true;
    //owner nodes
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_481 = new uScript_BossBaseStateTransition();
    //pro
    String logic_uScript_BossBaseStateTransition_name_481 = "fly_down";
    bool logic_uScript_BossBaseStateTransition_hostOnly_481 = true;
    bool logic_uScript_BossBaseStateTransition_Out_481 = true;
    //owner nodes
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_484 = new uScriptCon_CompareString();
    String logic_uScriptCon_CompareString_A_484 = string.Empty;
    /// <summary>
    /// Same "tail_6" text as local_466, B_684 and B_780.
    /// </summary>
    String logic_uScriptCon_CompareString_B_484 = "tail_6";
    bool logic_uScriptCon_CompareString_Same_484 = true;
    bool logic_uScriptCon_CompareString_Different_484 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_485 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_485 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_485 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_485 = string.Empty;
    bool logic_uScriptAct_Log_Out_485 = true;
    //owner nodes
    uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_486 = new uScript_BossBaseSetInviolabilityArea();
    //pro
    Boolean logic_uScript_BossBaseSetInviolabilityArea_enable_486 = true;
    bool logic_uScript_BossBaseSetInviolabilityArea_Out_486 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_489 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_489 = "fly_mode.atk3_land";
    bool logic_uScript_MecanimStateIs_Yes_489 = true;
    bool logic_uScript_MecanimStateIs_No_489 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_490 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_490 = "fly_mode.atk3_wing_charge_out";
    bool logic_uScript_MecanimStateIs_Yes_490 = true;
    bool logic_uScript_MecanimStateIs_No_490 = true;
    //owner nodes
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_492 = new uScript_DelayFixed();
    //pro
    Single logic_uScript_DelayFixed_Duration_492 = 3f;
    String[] logic_uScript_DelayFixed_StopSignal_492 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_DelayFixed_Immediate_492 = true;
    bool logic_uScript_DelayFixed_AfterDelay_492 = true;
    bool logic_uScript_DelayFixed_Stopped_492 = true;
    //owner nodes
    uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_495 = new uScript_BossBaseSetInviolabilityArea();
    bool logic_uScript_BossBaseSetInviolabilityArea_Out_495 = true;
    //owner nodes
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_496 = new uScriptCon_CompareString();
    String logic_uScriptCon_CompareString_A_496 = string.Empty;
    /// <summary>
    /// The four part names compared here all end in _weak, and the break transitions follow in
    /// nodes 501 to 506. The arm comparisons run R then L (498, 499), while the arm transitions run
    /// L then R (504, 506), so pair them by name, not by node order.
    /// </summary>
    String logic_uScriptCon_CompareString_B_496 = "L_lega_weak";
    bool logic_uScriptCon_CompareString_Same_496 = true;
    bool logic_uScriptCon_CompareString_Different_496 = true;
    //owner nodes
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_497 = new uScriptCon_CompareString();
    String logic_uScriptCon_CompareString_A_497 = string.Empty;
    String logic_uScriptCon_CompareString_B_497 = "R_lega_weak";
    bool logic_uScriptCon_CompareString_Same_497 = true;
    bool logic_uScriptCon_CompareString_Different_497 = true;
    //owner nodes
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_498 = new uScriptCon_CompareString();
    String logic_uScriptCon_CompareString_A_498 = string.Empty;
    String logic_uScriptCon_CompareString_B_498 = "R_arm_weak";
    bool logic_uScriptCon_CompareString_Same_498 = true;
    bool logic_uScriptCon_CompareString_Different_498 = true;
    //owner nodes
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_499 = new uScriptCon_CompareString();
    String logic_uScriptCon_CompareString_A_499 = string.Empty;
    String logic_uScriptCon_CompareString_B_499 = "L_arm_weak";
    bool logic_uScriptCon_CompareString_Same_499 = true;
    bool logic_uScriptCon_CompareString_Different_499 = true;
    //owner nodes
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_501 = new uScript_BossBaseStateTransition();
    //pro
    String logic_uScript_BossBaseStateTransition_name_501 = "break_L_leg";
    bool logic_uScript_BossBaseStateTransition_hostOnly_501 = true;
    bool logic_uScript_BossBaseStateTransition_Out_501 = true;
    //owner nodes
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_502 = new uScript_BossBaseStateTransition();
    //pro
    String logic_uScript_BossBaseStateTransition_name_502 = "break_R_leg";
    bool logic_uScript_BossBaseStateTransition_hostOnly_502 = true;
    bool logic_uScript_BossBaseStateTransition_Out_502 = true;
    //owner nodes
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_504 = new uScript_BossBaseStateTransition();
    //pro
    String logic_uScript_BossBaseStateTransition_name_504 = "break_L_arm";
    bool logic_uScript_BossBaseStateTransition_hostOnly_504 = true;
    bool logic_uScript_BossBaseStateTransition_Out_504 = true;
    //owner nodes
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_506 = new uScript_BossBaseStateTransition();
    //pro
    String logic_uScript_BossBaseStateTransition_name_506 = "break_R_arm";
    bool logic_uScript_BossBaseStateTransition_hostOnly_506 = true;
    bool logic_uScript_BossBaseStateTransition_Out_506 = true;
    //owner nodes
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_508 = new uScript_BossBaseStateTransition();
    //pro
    String logic_uScript_BossBaseStateTransition_name_508 = "down";
    bool logic_uScript_BossBaseStateTransition_hostOnly_508 = true;
    bool logic_uScript_BossBaseStateTransition_Out_508 = true;
    //owner nodes
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_510 = new uScript_BossBaseCreateBossEffect();
    //pro
    String logic_uScript_BossBaseCreateBossEffect_name_510 = "atk2_add_impact_eff";
    bool logic_uScript_BossBaseCreateBossEffect_Out_510 = true;
    //owner nodes
    uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_511 = new uScript_BossBaseDestroyBossEffect();
    bool logic_uScript_BossBaseDestroyBossEffect_Out_511 = true;
    //owner nodes
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_519 = new uScript_BossBaseCreateBossEffect();
    //pro
    String logic_uScript_BossBaseCreateBossEffect_name_519 = "atk1_charge_R_eff";
    bool logic_uScript_BossBaseCreateBossEffect_Out_519 = true;
    //owner nodes
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_522 = new uScript_BossBaseCreateBossEffect();
    //pro
    String logic_uScript_BossBaseCreateBossEffect_name_522 = "atk1_charge_L_eff";
    bool logic_uScript_BossBaseCreateBossEffect_Out_522 = true;
    //owner nodes
    uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_528 = new uScript_BossBaseDestroyBossEffect();
    bool logic_uScript_BossBaseDestroyBossEffect_Out_528 = true;
    //owner nodes
    uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_529 = new uScript_BossBaseDestroyBossEffect();
    bool logic_uScript_BossBaseDestroyBossEffect_Out_529 = true;
    //owner nodes
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_533 = new uScript_BossBaseCreateBossEffect();
    //pro
    String logic_uScript_BossBaseCreateBossEffect_name_533 = "atk3_charge_eff";
    bool logic_uScript_BossBaseCreateBossEffect_Out_533 = true;
    //owner nodes
    uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_539 = new uScript_BossBaseDestroyBossEffect();
    bool logic_uScript_BossBaseDestroyBossEffect_Out_539 = true;
    //owner nodes
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_540 = new uScript_BossBaseCreateBossEffect();
    //pro
    String logic_uScript_BossBaseCreateBossEffect_name_540 = "atk6_charge_eff";
    bool logic_uScript_BossBaseCreateBossEffect_Out_540 = true;
    //owner nodes
    uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_545 = new uScript_BossBaseDestroyBossEffect();
    bool logic_uScript_BossBaseDestroyBossEffect_Out_545 = true;
    //pro
    String event_UnityEngine_GameObject_Signal_39 = string.Empty;
    //owner nodes
    boss_005_first_contact logic_boss_005_first_contact_boss_005_first_contact_548 = new boss_005_first_contact();
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_551 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_551 = "fly_mode.atk3_land_wait";
    bool logic_uScript_MecanimStateIs_Yes_551 = true;
    bool logic_uScript_MecanimStateIs_No_551 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_555 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_555 = "wait_end";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_555 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_555 = true;
    //owner nodes
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_556 = new uScript_DelayFixed();
    //pro
    Single logic_uScript_DelayFixed_Duration_556 = 2f;
    String[] logic_uScript_DelayFixed_StopSignal_556 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_DelayFixed_Immediate_556 = true;
    bool logic_uScript_DelayFixed_AfterDelay_556 = true;
    bool logic_uScript_DelayFixed_Stopped_556 = true;
    //owner nodes
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_558 = new uScript_BossBaseStateTransition();
    //pro
    String logic_uScript_BossBaseStateTransition_name_558 = "root.dead";
    bool logic_uScript_BossBaseStateTransition_Out_558 = true;
    //owner nodes
    uScript_BossBaseSetTargetRangeCollected logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_559 = new uScript_BossBaseSetTargetRangeCollected();
    //pro
    String[] logic_uScript_BossBaseSetTargetRangeCollected_targetName_559 = new String[]{ "tail_6", "head", "R_lega_weak", "R_arm_weak", "L_arm_weak", "L_lega_weak" };
    Int32[] logic_uScript_BossBaseSetTargetRangeCollected_ground_559 = new Int32[]{ 1, 0 };
    Int32[] logic_uScript_BossBaseSetTargetRangeCollected_air_559 = new Int32[]{ 0, 1 };
    bool logic_uScript_BossBaseSetTargetRangeCollected_Out_559 = true;
    //owner nodes
    uScript_BossBaseSetTargetRangeCollected logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_561 = new uScript_BossBaseSetTargetRangeCollected();
    //pro
    String[] logic_uScript_BossBaseSetTargetRangeCollected_targetName_561 = new String[]{ "tail_6", "head", "R_lega_weak", "R_arm_weak", "L_arm_weak", "L_lega_weak" };
    /// <summary>
    /// One-entry form: ground {1} and air {0}, against six target names. The other one-entry nodes,
    /// 568, 689 and 749, hold exactly these values.
    /// </summary>
    Int32[] logic_uScript_BossBaseSetTargetRangeCollected_ground_561 = new Int32[]{ 1 };
    Int32[] logic_uScript_BossBaseSetTargetRangeCollected_air_561 = new Int32[]{ 0 };
    bool logic_uScript_BossBaseSetTargetRangeCollected_Out_561 = true;
    //owner nodes
    uScript_BossBaseSetTargetRangeCollected logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_565 = new uScript_BossBaseSetTargetRangeCollected();
    //pro
    String[] logic_uScript_BossBaseSetTargetRangeCollected_targetName_565 = new String[]{ "tail_6", "head", "R_lega_weak", "R_arm_weak", "L_arm_weak", "L_lega_weak" };
    Int32[] logic_uScript_BossBaseSetTargetRangeCollected_ground_565 = new Int32[]{ 1, 0 };
    Int32[] logic_uScript_BossBaseSetTargetRangeCollected_air_565 = new Int32[]{ 0, 1 };
    bool logic_uScript_BossBaseSetTargetRangeCollected_Out_565 = true;
    //owner nodes
    uScript_BossBaseSetTargetRangeCollected logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_568 = new uScript_BossBaseSetTargetRangeCollected();
    //pro
    String[] logic_uScript_BossBaseSetTargetRangeCollected_targetName_568 = new String[]{ "tail_6", "head", "R_lega_weak", "R_arm_weak", "L_arm_weak", "L_lega_weak" };
    Int32[] logic_uScript_BossBaseSetTargetRangeCollected_ground_568 = new Int32[]{ 1 };
    Int32[] logic_uScript_BossBaseSetTargetRangeCollected_air_568 = new Int32[]{ 0 };
    bool logic_uScript_BossBaseSetTargetRangeCollected_Out_568 = true;
    //owner nodes
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_572 = new uScript_BossBaseStateTransition();
    //pro
    String logic_uScript_BossBaseStateTransition_name_572 = "down";
    bool logic_uScript_BossBaseStateTransition_hostOnly_572 = true;
    bool logic_uScript_BossBaseStateTransition_Out_572 = true;
    //owner nodes
    uScript_BossBaseFindTargetPie logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_575 = new uScript_BossBaseFindTargetPie();
    //pro
    Single logic_uScript_BossBaseFindTargetPie_origin_575 = 90f;
    Single logic_uScript_BossBaseFindTargetPie_degree_575 = 50f;
    Single logic_uScript_BossBaseFindTargetPie_limit_575 = 700f;
    bool logic_uScript_BossBaseFindTargetPie_related_575 = true;
    Vector3 logic_uScript_BossBaseFindTargetPie_point_575 = new Vector3();
    bool logic_uScript_BossBaseFindTargetPie_Found_575 = true;
    bool logic_uScript_BossBaseFindTargetPie_NotFound_575 = true;
    //owner nodes
    uScript_BossBaseFindTargetPie logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_576 = new uScript_BossBaseFindTargetPie();
    //pro
    Single logic_uScript_BossBaseFindTargetPie_origin_576 = -90f;
    Single logic_uScript_BossBaseFindTargetPie_degree_576 = 50f;
    Single logic_uScript_BossBaseFindTargetPie_limit_576 = 700f;
    bool logic_uScript_BossBaseFindTargetPie_related_576 = true;
    Vector3 logic_uScript_BossBaseFindTargetPie_point_576 = new Vector3();
    bool logic_uScript_BossBaseFindTargetPie_Found_576 = true;
    bool logic_uScript_BossBaseFindTargetPie_NotFound_576 = true;
    //owner nodes
    boss_005_level_param logic_boss_005_level_param_boss_005_level_param_577 = new boss_005_level_param();
    //pro
    String event_UnityEngine_GameObject_targetName_464 = string.Empty;
    //owner nodes
    uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_601 = new uScriptCon_ManualSwitch();
    //owner nodes
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_603 = new uScriptCon_CompareString();
    String logic_uScriptCon_CompareString_A_603 = string.Empty;
    /// <summary>
    /// Matches the name sent by SendSignal nodes 619 and 621.
    /// </summary>
    String logic_uScriptCon_CompareString_B_603 = "action_wait_set";
    bool logic_uScriptCon_CompareString_Same_603 = true;
    bool logic_uScriptCon_CompareString_Different_603 = true;
    //owner nodes
    uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_606 = new uScriptAct_SetFloat();
    bool logic_uScriptAct_SetFloat_Out_606 = true;
    //owner nodes
    uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_607 = new uScriptAct_SetFloat();
    bool logic_uScriptAct_SetFloat_Out_607 = true;
    //owner nodes
    uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_609 = new uScriptAct_SetFloat();
    bool logic_uScriptAct_SetFloat_Out_609 = true;
    //owner nodes
    uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_614 = new uScriptAct_SetFloat();
    bool logic_uScriptAct_SetFloat_Out_614 = true;
    //owner nodes
    uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_615 = new uScriptAct_SetFloat();
    bool logic_uScriptAct_SetFloat_Out_615 = true;
    //owner nodes
    uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_616 = new uScriptAct_SetFloat();
    bool logic_uScriptAct_SetFloat_Out_616 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_619 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_619 = "action_wait_set";
    bool logic_uScriptAct_SendSignal_Out_619 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_621 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_621 = "action_wait_set";
    bool logic_uScriptAct_SendSignal_Out_621 = true;
    //owner nodes
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_627 = new uScriptAct_SetBool();
    bool logic_uScriptAct_SetBool_Out_627 = true;
    bool logic_uScriptAct_SetBool_SetTrue_627 = true;
    bool logic_uScriptAct_SetBool_SetFalse_627 = true;
    //owner nodes
    uScript_ChoiceInt logic_uScript_ChoiceInt_uScript_ChoiceInt_631 = new uScript_ChoiceInt();
    //pro
    Int32[] logic_uScript_ChoiceInt_list_631 = new Int32[]{ 1, 2, 3 };
    Single[] logic_uScript_ChoiceInt_weight_631 = new Single[]{ 100f, 100f, 100f };
    bool logic_uScript_ChoiceInt_Out_631 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_632 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_632 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_632 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_632 = string.Empty;
    bool logic_uScriptAct_Log_Out_632 = true;
    //owner nodes
    uScript_ChoiceInt logic_uScript_ChoiceInt_uScript_ChoiceInt_633 = new uScript_ChoiceInt();
    //pro
    Int32[] logic_uScript_ChoiceInt_list_633 = new Int32[]{ 4, 5, 6 };
    /// <summary>
    /// By index, 4 and 5 carry 100 each and 6 carries 500. Of the 700 total weight, 6 holds 500,
    /// about 71 percent if the weights are relative, and five times the weight of either other
    /// value.
    /// </summary>
    Single[] logic_uScript_ChoiceInt_weight_633 = new Single[]{ 100f, 100f, 500f };
    bool logic_uScript_ChoiceInt_Out_633 = true;
    //owner nodes
    uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_635 = new uScriptCon_ManualSwitch();
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_636 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_636 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_636 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_636 = string.Empty;
    bool logic_uScriptAct_Log_Out_636 = true;
    //owner nodes
    uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_637 = new uScript_BossBaseSetInviolabilityArea();
    //pro
    Boolean logic_uScript_BossBaseSetInviolabilityArea_enable_637 = true;
    bool logic_uScript_BossBaseSetInviolabilityArea_Out_637 = true;
    //owner nodes
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_638 = new uScript_DelayFixed();
    //pro
    String[] logic_uScript_DelayFixed_StopSignal_638 = new String[]{ "stop" };
    bool logic_uScript_DelayFixed_Immediate_638 = true;
    bool logic_uScript_DelayFixed_AfterDelay_638 = true;
    bool logic_uScript_DelayFixed_Stopped_638 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_639 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_639 = "root.down";
    bool logic_uScript_MecanimStateIs_Yes_639 = true;
    bool logic_uScript_MecanimStateIs_No_639 = true;
    //owner nodes
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_646 = new uScriptCon_CompareBool();
    bool logic_uScriptCon_CompareBool_True_646 = true;
    bool logic_uScriptCon_CompareBool_False_646 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_648 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_648 = "root.fly_down";
    bool logic_uScript_MecanimStateIs_Yes_648 = true;
    bool logic_uScript_MecanimStateIs_No_648 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_650 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_650 = "down_end";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_650 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_650 = true;
    //owner nodes
    uScript_BossBaseMoveNextWeak logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_651 = new uScript_BossBaseMoveNextWeak();
    //pro
    String logic_uScript_BossBaseMoveNextWeak_targetName_651 = "L_lega_weak";
    bool logic_uScript_BossBaseMoveNextWeak_Out_651 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_654 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_654 = "root.reboot";
    bool logic_uScript_MecanimStateIs_Yes_654 = true;
    bool logic_uScript_MecanimStateIs_No_654 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_656 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_656 = "atk_cnt_set";
    bool logic_uScriptAct_SendSignal_Out_656 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_658 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_658 = "reboot_end";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_658 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_658 = true;
    //owner nodes
    uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_659 = new uScript_BossBaseStateSetInt();
    //pro
    String logic_uScript_BossBaseStateSetInt_name_659 = "atk_ID";
    bool logic_uScript_BossBaseStateSetInt_hostOnly_659 = true;
    bool logic_uScript_BossBaseStateSetInt_Out_659 = true;
    //owner nodes
    uScript_RiseInterruption logic_uScript_RiseInterruption_uScript_RiseInterruption_666 = new uScript_RiseInterruption();
    //pro
    String logic_uScript_RiseInterruption_signalName_666 = "stop";
    bool logic_uScript_RiseInterruption_Out_666 = true;
    //owner nodes
    uScript_SetCameraFocus logic_uScript_SetCameraFocus_uScript_SetCameraFocus_667 = new uScript_SetCameraFocus();
    Vector3 logic_uScript_SetCameraFocus_position_667 = new Vector3();
    /// <summary>
    /// SetCameraFocus 667 and 671 carry identical settings: position at the origin, zoom 1200,
    /// smooth on, Immediate flag true. They are still separate objects, so tuning one leaves the
    /// other unchanged.
    /// </summary>
    Single logic_uScript_SetCameraFocus_zoom_667 = 1200f;
    Boolean logic_uScript_SetCameraFocus_smooth_667 = true;
    Boolean logic_uScript_SetCameraFocus_Immediate_667 = true;
    //owner nodes
    uScript_BossBaseGetPosture logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_668 = new uScript_BossBaseGetPosture();
    /// <summary>
    /// GetPosture declares only an outlet flag among these fields.
    /// </summary>
    bool logic_uScript_BossBaseGetPosture_Out_668 = true;
    //owner nodes
    uScript_SetCameraFocus logic_uScript_SetCameraFocus_uScript_SetCameraFocus_671 = new uScript_SetCameraFocus();
    Vector3 logic_uScript_SetCameraFocus_position_671 = new Vector3();
    Single logic_uScript_SetCameraFocus_zoom_671 = 1200f;
    Boolean logic_uScript_SetCameraFocus_smooth_671 = true;
    Boolean logic_uScript_SetCameraFocus_Immediate_671 = true;
    //owner nodes
    uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_676 = new uScript_BossBaseCreateBossEffect();
    //pro
    String logic_uScript_BossBaseCreateBossEffect_name_676 = "atk2_add_bomb_eff";
    bool logic_uScript_BossBaseCreateBossEffect_Out_676 = true;
    //owner nodes
    uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_679 = new uScript_BossBaseGetCurrentWeak();
    /// <summary>
    /// The two GetCurrentWeak nodes, 679 and 779, each have only an Out flag here. The "tail_6"
    /// comparisons 684 and 780 are numbered right after them.
    /// </summary>
    bool logic_uScript_BossBaseGetCurrentWeak_Out_679 = true;
    //owner nodes
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_684 = new uScriptCon_CompareString();
    String logic_uScriptCon_CompareString_A_684 = string.Empty;
    String logic_uScriptCon_CompareString_B_684 = "tail_6";
    bool logic_uScriptCon_CompareString_Same_684 = true;
    bool logic_uScriptCon_CompareString_Different_684 = true;
    //owner nodes
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_685 = new uScript_BossBaseStateTransition();
    //pro
    String logic_uScript_BossBaseStateTransition_name_685 = "root.bos1_005_02_idle1";
    bool logic_uScript_BossBaseStateTransition_hostOnly_685 = true;
    bool logic_uScript_BossBaseStateTransition_Out_685 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_687 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_687 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_687 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_687 = string.Empty;
    bool logic_uScriptAct_Log_Out_687 = true;
    //owner nodes
    uScript_BossBaseSetTargetRangeCollected logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_689 = new uScript_BossBaseSetTargetRangeCollected();
    //pro
    String[] logic_uScript_BossBaseSetTargetRangeCollected_targetName_689 = new String[]{ "tail_6", "head", "R_lega_weak", "R_arm_weak", "L_arm_weak", "L_lega_weak" };
    Int32[] logic_uScript_BossBaseSetTargetRangeCollected_ground_689 = new Int32[]{ 1 };
    Int32[] logic_uScript_BossBaseSetTargetRangeCollected_air_689 = new Int32[]{ 0 };
    bool logic_uScript_BossBaseSetTargetRangeCollected_Out_689 = true;
    //owner nodes
    uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_691 = new uScriptCon_CompareFloat();
    bool logic_uScriptCon_CompareFloat_GreaterThan_691 = true;
    bool logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_691 = true;
    bool logic_uScriptCon_CompareFloat_EqualTo_691 = true;
    bool logic_uScriptCon_CompareFloat_NotEqualTo_691 = true;
    bool logic_uScriptCon_CompareFloat_LessThanOrEqualTo_691 = true;
    bool logic_uScriptCon_CompareFloat_LessThan_691 = true;
    //owner nodes
    uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_694 = new uScript_BossBaseSetInviolabilityArea();
    //pro
    Boolean logic_uScript_BossBaseSetInviolabilityArea_enable_694 = true;
    bool logic_uScript_BossBaseSetInviolabilityArea_Out_694 = true;
    //owner nodes
    uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_697 = new uScript_BossBaseSetInviolabilityArea();
    //pro
    Boolean logic_uScript_BossBaseSetInviolabilityArea_enable_697 = true;
    bool logic_uScript_BossBaseSetInviolabilityArea_Out_697 = true;
    //owner nodes
    uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_698 = new uScriptCon_CompareFloat();
    bool logic_uScriptCon_CompareFloat_GreaterThan_698 = true;
    bool logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_698 = true;
    bool logic_uScriptCon_CompareFloat_EqualTo_698 = true;
    bool logic_uScriptCon_CompareFloat_NotEqualTo_698 = true;
    bool logic_uScriptCon_CompareFloat_LessThanOrEqualTo_698 = true;
    bool logic_uScriptCon_CompareFloat_LessThan_698 = true;
    //owner nodes
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_700 = new uScriptCon_CompareInt();
    //pro
    Int32 logic_uScriptCon_CompareInt_B_700 = 70;
    bool logic_uScriptCon_CompareInt_GreaterThan_700 = true;
    bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_700 = true;
    bool logic_uScriptCon_CompareInt_EqualTo_700 = true;
    bool logic_uScriptCon_CompareInt_NotEqualTo_700 = true;
    bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_700 = true;
    bool logic_uScriptCon_CompareInt_LessThan_700 = true;
    //owner nodes
    uScriptAct_SetRandomInt logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_702 = new uScriptAct_SetRandomInt();
    //pro
    Int32 logic_uScriptAct_SetRandomInt_Max_702 = 100;
    bool logic_uScriptAct_SetRandomInt_Out_702 = true;
    //owner nodes
    uScript_BossBase005CreateBomb logic_uScript_BossBase005CreateBomb_uScript_BossBase005CreateBomb_704 = new uScript_BossBase005CreateBomb();
    //pro
    String logic_uScript_BossBase005CreateBomb_nodeName_704 = "bos1_005_Emitter_01";
    /// <summary>
    /// The two bomb nodes use different emitters, 01 here and 02 in node 707. Speeds are 18 and 23,
    /// delayPressage is 5 and 3, and both share a delayBomb of 3.
    /// </summary>
    Single logic_uScript_BossBase005CreateBomb_speed_704 = 18f;
    Single logic_uScript_BossBase005CreateBomb_delayPressage_704 = 5f;
    Single logic_uScript_BossBase005CreateBomb_delayBomb_704 = 3f;
    bool logic_uScript_BossBase005CreateBomb_Out_704 = true;
    //owner nodes
    uScript_BossBase005CreateBomb logic_uScript_BossBase005CreateBomb_uScript_BossBase005CreateBomb_707 = new uScript_BossBase005CreateBomb();
    //pro
    String logic_uScript_BossBase005CreateBomb_nodeName_707 = "bos1_005_Emitter_02";
    Single logic_uScript_BossBase005CreateBomb_speed_707 = 23f;
    Single logic_uScript_BossBase005CreateBomb_delayPressage_707 = 3f;
    Single logic_uScript_BossBase005CreateBomb_delayBomb_707 = 3f;
    bool logic_uScript_BossBase005CreateBomb_Out_707 = true;
    //owner nodes
    uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_709 = new uScriptCon_CompareInt();
    //pro
    Int32 logic_uScriptCon_CompareInt_B_709 = 70;
    bool logic_uScriptCon_CompareInt_GreaterThan_709 = true;
    bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_709 = true;
    bool logic_uScriptCon_CompareInt_EqualTo_709 = true;
    bool logic_uScriptCon_CompareInt_NotEqualTo_709 = true;
    bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_709 = true;
    bool logic_uScriptCon_CompareInt_LessThan_709 = true;
    //owner nodes
    uScriptAct_SetRandomInt logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_710 = new uScriptAct_SetRandomInt();
    //pro
    Int32 logic_uScriptAct_SetRandomInt_Max_710 = 100;
    bool logic_uScriptAct_SetRandomInt_Out_710 = true;
    //owner nodes
    boss_005_feather logic_boss_005_feather_boss_005_feather_713 = new boss_005_feather();
    //pro
    Single logic_boss_005_feather_DelayFeatherPhase_713 = 3.5f;
    Single logic_boss_005_feather_DelayFeather_713 = 0.1f;
    Single logic_boss_005_feather_DelayBomb_713 = 0.2f;
    //owner nodes
    uScript_ChoiceInt logic_uScript_ChoiceInt_uScript_ChoiceInt_716 = new uScript_ChoiceInt();
    //pro
    Int32[] logic_uScript_ChoiceInt_list_716 = new Int32[]{  };
    Single[] logic_uScript_ChoiceInt_weight_716 = new Single[]{ 100f, 100f };
    bool logic_uScript_ChoiceInt_Out_716 = true;
    //owner nodes
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_719 = new uScriptAct_Log();
    //pro
    System.Object logic_uScriptAct_Log_Prefix_719 = string.Empty;
    System.Object[] logic_uScriptAct_Log_Target_719 = new System.Object[]{};
    System.Object logic_uScriptAct_Log_Postfix_719 = string.Empty;
    bool logic_uScriptAct_Log_Out_719 = true;
    //owner nodes
    uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_721 = new uScript_BossBaseStateSetInt();
    //pro
    String logic_uScript_BossBaseStateSetInt_name_721 = "atk_ID";
    bool logic_uScript_BossBaseStateSetInt_hostOnly_721 = true;
    bool logic_uScript_BossBaseStateSetInt_Out_721 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_722 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_722 = "check_side_unit";
    bool logic_uScriptAct_SendSignal_Out_722 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_724 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_724 = "land_mode.atk5_targetSelect";
    bool logic_uScript_MecanimStateIs_Yes_724 = true;
    bool logic_uScript_MecanimStateIs_No_724 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_726 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_726 = "target_L";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_726 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_726 = true;
    //owner nodes
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_729 = new uScriptCon_CompareBool();
    bool logic_uScriptCon_CompareBool_True_729 = true;
    bool logic_uScriptCon_CompareBool_False_729 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_732 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_732 = "target_R";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_732 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_732 = true;
    //owner nodes
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_733 = new uScriptCon_CompareBool();
    bool logic_uScriptCon_CompareBool_True_733 = true;
    bool logic_uScriptCon_CompareBool_False_733 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_736 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_736 = "target_other";
    /// <summary>
    /// "target_other" occurs once, on node 736. "target_other_b" on node 758 is a distinct name.
    /// </summary>
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_736 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_736 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_737 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_737 = "land_mode.atk5_stepR_2";
    bool logic_uScript_MecanimStateIs_Yes_737 = true;
    bool logic_uScript_MecanimStateIs_No_737 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_738 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_738 = "land_mode.atk5_stepL_2";
    bool logic_uScript_MecanimStateIs_Yes_738 = true;
    bool logic_uScript_MecanimStateIs_No_738 = true;
    //owner nodes
    uScript_BossBaseFindTargetNearest logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_741 = new uScript_BossBaseFindTargetNearest();
    Vector3 logic_uScript_BossBaseFindTargetNearest_point_741 = new Vector3();
    bool logic_uScript_BossBaseFindTargetNearest_Found_741 = true;
    bool logic_uScript_BossBaseFindTargetNearest_NotFound_741 = true;
    //owner nodes
    uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_742 = new uScript_DelayFixed();
    //pro
    Single logic_uScript_DelayFixed_Duration_742 = 0.1f;
    String[] logic_uScript_DelayFixed_StopSignal_742 = new String[]{ "stop", "coop_stop" };
    bool logic_uScript_DelayFixed_Immediate_742 = true;
    bool logic_uScript_DelayFixed_AfterDelay_742 = true;
    bool logic_uScript_DelayFixed_Stopped_742 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_743 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_743 = "root.dbg_landStart";
    bool logic_uScript_MecanimStateIs_Yes_743 = true;
    bool logic_uScript_MecanimStateIs_No_743 = true;
    //owner nodes
    uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_746 = new uScript_BossBaseSetInviolabilityArea();
    //pro
    Boolean logic_uScript_BossBaseSetInviolabilityArea_enable_746 = true;
    bool logic_uScript_BossBaseSetInviolabilityArea_Out_746 = true;
    //owner nodes
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_748 = new uScript_BossBaseStateTransition();
    //pro
    String logic_uScript_BossBaseStateTransition_name_748 = "root.bos1_005_02_idle1";
    bool logic_uScript_BossBaseStateTransition_hostOnly_748 = true;
    bool logic_uScript_BossBaseStateTransition_Out_748 = true;
    //owner nodes
    uScript_BossBaseSetTargetRangeCollected logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_749 = new uScript_BossBaseSetTargetRangeCollected();
    //pro
    String[] logic_uScript_BossBaseSetTargetRangeCollected_targetName_749 = new String[]{ "tail_6", "head", "R_lega_weak", "R_arm_weak", "L_arm_weak", "L_lega_weak" };
    Int32[] logic_uScript_BossBaseSetTargetRangeCollected_ground_749 = new Int32[]{ 1 };
    Int32[] logic_uScript_BossBaseSetTargetRangeCollected_air_749 = new Int32[]{ 0 };
    bool logic_uScript_BossBaseSetTargetRangeCollected_Out_749 = true;
    //owner nodes
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_753 = new uScript_BossBaseStateTransition();
    //pro
    String logic_uScript_BossBaseStateTransition_name_753 = "root.bos1_005_02_idle1";
    bool logic_uScript_BossBaseStateTransition_hostOnly_753 = true;
    bool logic_uScript_BossBaseStateTransition_Out_753 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_754 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_754 = "land_mode.atk5_rotSelect_near_b";
    bool logic_uScript_MecanimStateIs_Yes_754 = true;
    bool logic_uScript_MecanimStateIs_No_754 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_756 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_756 = "land_mode.atk5_turn1L_b";
    bool logic_uScript_MecanimStateIs_Yes_756 = true;
    bool logic_uScript_MecanimStateIs_No_756 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_757 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_757 = "land_mode.atk5_turn1R_b";
    bool logic_uScript_MecanimStateIs_Yes_757 = true;
    bool logic_uScript_MecanimStateIs_No_757 = true;
    //owner nodes
    uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_758 = new uScript_BossBaseStateSetTrigger();
    //pro
    String logic_uScript_BossBaseStateSetTrigger_name_758 = "target_other_b";
    bool logic_uScript_BossBaseStateSetTrigger_hostOnly_758 = true;
    bool logic_uScript_BossBaseStateSetTrigger_Out_758 = true;
    //owner nodes
    uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_761 = new uScriptCon_CompareFloat();
    bool logic_uScriptCon_CompareFloat_GreaterThan_761 = true;
    bool logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_761 = true;
    bool logic_uScriptCon_CompareFloat_EqualTo_761 = true;
    bool logic_uScriptCon_CompareFloat_NotEqualTo_761 = true;
    bool logic_uScriptCon_CompareFloat_LessThanOrEqualTo_761 = true;
    bool logic_uScriptCon_CompareFloat_LessThan_761 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_762 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_762 = "land_mode.atk5_move1_b";
    bool logic_uScript_MecanimStateIs_Yes_762 = true;
    bool logic_uScript_MecanimStateIs_No_762 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_763 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_763 = "land_mode.atk6_turn1R";
    bool logic_uScript_MecanimStateIs_Yes_763 = true;
    bool logic_uScript_MecanimStateIs_No_763 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_765 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_765 = "land_mode.atk6_turn1L";
    bool logic_uScript_MecanimStateIs_Yes_765 = true;
    bool logic_uScript_MecanimStateIs_No_765 = true;
    //owner nodes
    uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_766 = new uScript_MecanimStateIs();
    //pro
    String logic_uScript_MecanimStateIs_name_766 = "land_mode.atk6_rotSelect_near";
    bool logic_uScript_MecanimStateIs_Yes_766 = true;
    bool logic_uScript_MecanimStateIs_No_766 = true;
    //owner nodes
    uScript_StopLoopSound logic_uScript_StopLoopSound_uScript_StopLoopSound_768 = new uScript_StopLoopSound();
    /// <summary>
    /// StopLoopSound declares only its Immediate flag, with no sound name.
    /// </summary>
    Boolean logic_uScript_StopLoopSound_Immediate_768 = true;
    //owner nodes
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_770 = new uScript_PlaySound();
    //pro
    String logic_uScript_PlaySound_name_770 = "nt_bat_118";
    Boolean logic_uScript_PlaySound_Immediate_770 = true;
    //owner nodes
    uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_773 = new uScript_PlaySound();
    //pro
    String logic_uScript_PlaySound_name_773 = "nt_bat_121";
    Boolean logic_uScript_PlaySound_Immediate_773 = true;
    //owner nodes
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_775 = new uScriptCon_CompareBool();
    bool logic_uScriptCon_CompareBool_True_775 = true;
    bool logic_uScriptCon_CompareBool_False_775 = true;
    //owner nodes
    uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_779 = new uScript_BossBaseGetCurrentWeak();
    bool logic_uScript_BossBaseGetCurrentWeak_Out_779 = true;
    //owner nodes
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_780 = new uScriptCon_CompareString();
    String logic_uScriptCon_CompareString_A_780 = string.Empty;
    String logic_uScriptCon_CompareString_B_780 = "tail_6";
    bool logic_uScriptCon_CompareString_Same_780 = true;
    bool logic_uScriptCon_CompareString_Different_780 = true;
    //owner nodes
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_781 = new uScript_BossBaseStateTransition();
    //pro
    String logic_uScript_BossBaseStateTransition_name_781 = "search_idle1_ch";
    bool logic_uScript_BossBaseStateTransition_hostOnly_781 = true;
    bool logic_uScript_BossBaseStateTransition_Out_781 = true;
    //owner nodes
    uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_783 = new uScript_BossBaseStateTransition();
    //pro
    String logic_uScript_BossBaseStateTransition_name_783 = "search_idle2_ch";
    bool logic_uScript_BossBaseStateTransition_hostOnly_783 = true;
    bool logic_uScript_BossBaseStateTransition_Out_783 = true;
    //owner nodes
    uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_787 = new uScript_BossBaseSetInviolabilityArea();
    /// <summary>
    /// Like node 495, this SetInviolabilityArea node declares no enable field, unlike the five
    /// nodes that set it true.
    /// </summary>
    bool logic_uScript_BossBaseSetInviolabilityArea_Out_787 = true;
    //owner nodes
    uScript_BossBaseSetTargetRangeCollected logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_788 = new uScript_BossBaseSetTargetRangeCollected();
    //pro
    String[] logic_uScript_BossBaseSetTargetRangeCollected_targetName_788 = new String[]{ "tail_6", "head", "R_lega_weak", "R_arm_weak", "L_arm_weak", "L_lega_weak" };
    /// <summary>
    /// Two-entry form, ground {1, 0} and air {0, 1}, the same as nodes 559 and 565.
    /// </summary>
    Int32[] logic_uScript_BossBaseSetTargetRangeCollected_ground_788 = new Int32[]{ 1, 0 };
    Int32[] logic_uScript_BossBaseSetTargetRangeCollected_air_788 = new Int32[]{ 0, 1 };
    bool logic_uScript_BossBaseSetTargetRangeCollected_Out_788 = true;
    //owner nodes
    uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_794 = new uScript_BossBaseStateSetInt();
    //pro
    String logic_uScript_BossBaseStateSetInt_name_794 = "atk_ID";
    bool logic_uScript_BossBaseStateSetInt_hostOnly_794 = true;
    bool logic_uScript_BossBaseStateSetInt_Out_794 = true;
    //owner nodes
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_796 = new uScriptAct_SendSignal();
    //pro
    String logic_uScriptAct_SendSignal_signalName_796 = "atk_cnt_set";
    bool logic_uScriptAct_SendSignal_Out_796 = true;
    //owner nodes
    uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_797 = new uScriptCon_CompareString();
    String logic_uScriptCon_CompareString_A_797 = string.Empty;
    /// <summary>
    /// "head" is the second name in every targetName array. No other CompareString here uses it.
    /// </summary>
    String logic_uScriptCon_CompareString_B_797 = "head";
    bool logic_uScriptCon_CompareString_Same_797 = true;
    bool logic_uScriptCon_CompareString_Different_797 = true;
    //owner nodes
    uScript_BossBaseMoveNextWeak logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_798 = new uScript_BossBaseMoveNextWeak();
    //pro
    String logic_uScript_BossBaseMoveNextWeak_targetName_798 = "L_lega_weak";
    bool logic_uScript_BossBaseMoveNextWeak_Out_798 = true;

    
}
