/*
 * Holds the whole state of one node graph as fields, and nothing else: every node is a field
 * created by its initializer, and the fields that share its number after the last underscore hold
 * its inputs and outlet flags. Constants here set animator trigger and int names, signal names
 * matched by string compares, delay lengths, effect and sound names, camera settings, weighted
 * picks and fixed world points. The local_ fields and the two event_ fields are shared slots that
 * many nodes can read or write. The constructor is empty, so all of this is in place as soon as
 * the object is built, with no call order to keep.
 */
using System;
using UnityEngine;


[FriendlyName("Untitled", "")]
[NodePath("Graphs")]
public partial class boss_018_logic : uScriptLogic
{
   /// <summary>
   /// Four string slots numbered like nodes, all starting empty. They have no inline default worth
   /// tuning, so whatever they hold at run time comes from writes made while the graph runs, not
   /// from this declaration.
   /// </summary>
   private string local_149_System_String = string.Empty;
   private string local_753_System_String = string.Empty;
   private string local_771_System_String = string.Empty;
   private string local_782_System_String = string.Empty;
   /// <summary>
   /// Starts at 1000, and node 127 writes the same 1000 back. Change both together, or the first
   /// pass and later passes will use different ranges.
   /// </summary>
   private float local_atk_range_System_Single = 1000f;
   /// <summary>
   /// Defaults to 2. It is used when a node reads this variable in place of a fixed duration.
   /// </summary>
   private float local_atk3_wait_time_System_Single = 2f;
   /// <summary>
   /// Starts at the world origin. A read before anything stores a camera position here gets (0, 0,
   /// 0), so a camera focus taken from it too early would point at the origin, not at the boss.
   /// </summary>
   private Vector3 local_first_camera_pos_UnityEngine_Vector3 = new Vector3( 0.0f, 0.0f, 0.0f);
   /// <summary>
   /// A signal name held in a variable, not a literal. Anything reading local_signal gets
   /// "atk3_shot" until some node overwrites it.
   /// </summary>
   private string local_signal_System_String = "atk3_shot";
   /// <summary>
   /// Two slots for weak-point names, both starting empty. The GetCurrentWeak nodes 721, 723, 730,
   /// 734, 739, 743, 773 and 779 carry no name constant of their own, and the string compares 725,
   /// 733 and 747 start with both sides empty.
   /// </summary>
   private string local_weak_System_String = string.Empty;
   private string local_weak2_System_String = string.Empty;
   /// <summary>
   /// The only public field among the graph variables, so other code can read or set it directly.
   /// It starts at the origin, and the same default is also written as new Vector3() for the
   /// per-node position inputs below.
   /// </summary>
   public Vector3 target = new Vector3( 0.0f, 0.0f, 0.0f);
   
   /// <summary>
   /// Node 4 takes no constant input. Its outlet flag starts true, like every Out, Finished, Found,
   /// Same and other outlet flag in this class.
   /// </summary>
   private uScript_GetBossBase logic_uScript_GetBossBase_uScript_GetBossBase_4 = new uScript_GetBossBase();
   private bool logic_uScript_GetBossBase_Out_4 = true;
   /// <summary>
   /// Node 6 is the first of the SetFloat nodes that carry a Value constant: 6, 7, 127, 281 and
   /// 718. Nodes 159, 160, 162, 167, 168 and 720 have no Value field.
   /// </summary>
   private uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_6 = new uScriptAct_SetFloat( );
   /// <summary>
   /// Default values written by these SetFloat nodes: 0.5 at node 6, 12 at node 7, 30 at node 281
   /// and 2 at node 718.
   /// </summary>
   private float logic_uScriptAct_SetFloat_Value_6 = (float) 0.5;
   private bool logic_uScriptAct_SetFloat_Out_6 = true;
   private uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_7 = new uScriptAct_SetFloat( );
   private float logic_uScriptAct_SetFloat_Value_7 = (float) 12;
   private bool logic_uScriptAct_SetFloat_Out_7 = true;
   /// <summary>
   /// The turn triggers come in right/left pairs: 10 and 12, 54 and 56, 74 and 76. Each pair sits
   /// next to a side check (nodes 14, 59 and 82), and renaming one trigger of a pair without its
   /// partner breaks only that side.
   /// </summary>
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_10 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_10 = "turn_right";
   /// <summary>
   /// Every trigger, int and transition in this graph sets hostOnly to true. Flip one to false and
   /// that call is no longer limited to host-only.
   /// </summary>
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_10 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_10 = true;
   /// <summary>
   /// Left partner of node 10. The animator must have a trigger spelled exactly "turn_left" for
   /// this node to have an effect.
   /// </summary>
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_12 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_12 = "turn_left";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_12 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_12 = true;
   /// <summary>
   /// Nodes 14 and 59 both start with a zero target position and have only two outlet flags, Left
   /// and Right, so each check resolves to one of two sides and there is no straight-ahead outlet.
   /// </summary>
   private uScript_BossBaseSwitchRotationSideByDirection logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_14 = new uScript_BossBaseSwitchRotationSideByDirection();
   private Vector3 logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_14 = new Vector3( );
   private bool logic_uScript_BossBaseSwitchRotationSideByDirection_Left_14 = true;
   private bool logic_uScript_BossBaseSwitchRotationSideByDirection_Right_14 = true;
   /// <summary>
   /// A starts empty and is meant to hold the incoming signal name. Every CompareString node in
   /// this class starts A empty in the same way.
   /// </summary>
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_17 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_17 = string.Empty;
   /// <summary>
   /// Each CompareString B value must be spelled exactly as the signal name sent elsewhere in this
   /// graph. A typo makes the compare fall to Different with no error.
   /// </summary>
   private string logic_uScriptCon_CompareString_B_17 = "check_rot_near_unit";
   private bool logic_uScriptCon_CompareString_Same_17 = true;
   private bool logic_uScriptCon_CompareString_Different_17 = true;
   /// <summary>
   /// Node 20 has no duration constant. Its log text and flag are the two fields declared just
   /// after it.
   /// </summary>
   private uScriptAct_Break logic_uScriptAct_Break_uScriptAct_Break_20 = new uScriptAct_Break( );
   /// <summary>
   /// Logged when an incoming signal matched none of the compares. Adding a new signal name without
   /// a compare for it will land here.
   /// </summary>
   private object logic_uScriptAct_Break_LogOuput_20 = "Unknown Signal";
   /// <summary>
   /// Defaults to true and is passed in when this node fires.
   /// </summary>
   private bool logic_uScriptAct_Break_AfterDelay_20 = (bool) true;
   /// <summary>
   /// The only node that fires "battle_start". The animator trigger must carry this exact name, or
   /// the node sets a trigger the animator does not read.
   /// </summary>
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_23 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_23 = "battle_start";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_23 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_23 = true;
   /// <summary>
   /// Target direction starts at zero. Node 27 has no linear flag, unlike node 225, the other
   /// RotateByDirectionTo node.
   /// </summary>
   private uScript_BossBaseRotateByDirectionTo logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_27 = new uScript_BossBaseRotateByDirectionTo();
   private Vector3 logic_uScript_BossBaseRotateByDirectionTo_to0_27 = new Vector3( );
   /// <summary>
   /// Both "stop" and "coop_stop" end this rotation early. Remove one and that interruption no
   /// longer cuts the turn short.
   /// </summary>
   private string[] logic_uScript_BossBaseRotateByDirectionTo_stopSignals_27 = new string[]{"stop","coop_stop"};
   /// <summary>
   /// Every Immediate field in this class is true, across delays, moves, rotations, shakes, camera
   /// focus and sounds, so none of them differs from the others on this setting.
   /// </summary>
   private bool logic_uScript_BossBaseRotateByDirectionTo_Immediate_27 = (bool) true;
   private bool logic_uScript_BossBaseRotateByDirectionTo_Finished_27 = true;
   /// <summary>
   /// "turn_end" is fired by nodes 31, 90 and 226, after the rotations 27, 83 and 225. Rename it in
   /// all three, or some turns will end without the animator seeing the trigger.
   /// </summary>
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_31 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_31 = "turn_end";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_31 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_31 = true;
   /// <summary>
   /// Matched against the incoming name, so any signal meant for this branch must be spelled
   /// "rot_target" exactly.
   /// </summary>
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_32 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_32 = string.Empty;
   private string logic_uScriptCon_CompareString_B_32 = "rot_target";
   private bool logic_uScriptCon_CompareString_Same_32 = true;
   private bool logic_uScriptCon_CompareString_Different_32 = true;
   /// <summary>
   /// Nodes 38, 140 and 295 are the three MoveTo nodes. All start with a zero destination and stop
   /// on "stop" or "coop_stop", and each has a "move_end" trigger declared close by (42, 141, 296).
   /// </summary>
   private uScript_BossBaseMoveTo logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_38 = new uScript_BossBaseMoveTo();
   private Vector3 logic_uScript_BossBaseMoveTo_to0_38 = new Vector3( );
   private string[] logic_uScript_BossBaseMoveTo_stopSignals_38 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_BossBaseMoveTo_Immediate_38 = (bool) true;
   private bool logic_uScript_BossBaseMoveTo_Finished_38 = true;
   /// <summary>
   /// Paired with the sender at node 234, which holds the same "move_target".
   /// </summary>
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_39 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_39 = string.Empty;
   private string logic_uScriptCon_CompareString_B_39 = "move_target";
   private bool logic_uScriptCon_CompareString_Same_39 = true;
   private bool logic_uScriptCon_CompareString_Different_39 = true;
   /// <summary>
   /// One of five "move_end" triggers: 42, 141, 296, 495 and 568. Three follow MoveTo nodes and two
   /// follow MoveBack nodes.
   /// </summary>
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_42 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_42 = "move_end";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_42 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_42 = true;
   /// <summary>
   /// A name shared by four senders (195, 364, 701, 702). Any rename has to touch this compare and
   /// all four of them.
   /// </summary>
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_49 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_49 = string.Empty;
   private string logic_uScriptCon_CompareString_B_49 = "atk_cnt_set";
   private bool logic_uScriptCon_CompareString_Same_49 = true;
   private bool logic_uScriptCon_CompareString_Different_49 = true;
   /// <summary>
   /// ManualSwitch nodes 50, 154, 171, 334, 337, 439 and 442 declare no constants and no outlet
   /// flags here, so each is only a node instance in this class.
   /// </summary>
   private uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_50 = new uScriptCon_ManualSwitch();
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_54 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_54 = "turn_left";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_54 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_54 = true;
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_56 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_56 = "turn_right";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_56 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_56 = true;
   private uScript_BossBaseSwitchRotationSideByDirection logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_59 = new uScript_BossBaseSwitchRotationSideByDirection();
   private Vector3 logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_59 = new Vector3( );
   private bool logic_uScript_BossBaseSwitchRotationSideByDirection_Left_59 = true;
   private bool logic_uScript_BossBaseSwitchRotationSideByDirection_Right_59 = true;
   /// <summary>
   /// One of three rotate checks with close names: "check_rot_near_unit" (17),
   /// "check_rot_near_center" (62) and "check_rot_near_front" (81). They differ only by suffix, so
   /// a typo can send a signal to a neighbour.
   /// </summary>
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_62 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_62 = string.Empty;
   private string logic_uScriptCon_CompareString_B_62 = "check_rot_near_center";
   private bool logic_uScriptCon_CompareString_Same_62 = true;
   private bool logic_uScriptCon_CompareString_Different_62 = true;
   private uScriptAct_SetVector3 logic_uScriptAct_SetVector3_uScriptAct_SetVector3_63 = new uScriptAct_SetVector3( );
   /// <summary>
   /// Fixed world position, separate from the two pairs above. Node 63 writes it whenever it fires,
   /// so edits here take effect only through that node.
   /// </summary>
   private Vector3 logic_uScriptAct_SetVector3_Value_63 = new Vector3( 2336.0f, 0.0f, -2009.0f);
   private bool logic_uScriptAct_SetVector3_Out_63 = true;
   /// <summary>
   /// Nodes 64 and 188 find the nearest target. Each starts its point at zero and has both a Found
   /// and a NotFound flag, so the graph can branch when there is no target.
   /// </summary>
   private uScript_BossBaseFindTargetNearest logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_64 = new uScript_BossBaseFindTargetNearest();
   private Vector3 logic_uScript_BossBaseFindTargetNearest_point_64 = new Vector3( );
   private bool logic_uScript_BossBaseFindTargetNearest_Found_64 = true;
   private bool logic_uScript_BossBaseFindTargetNearest_NotFound_64 = true;
   /// <summary>
   /// SetBool nodes 69, 70, 151, 210, 212, 551, 555, 589 and 594 each declare SetTrue and SetFalse
   /// flags, both starting true, next to their Out flag.
   /// </summary>
   private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_69 = new uScriptAct_SetBool( );
   private bool logic_uScriptAct_SetBool_Out_69 = true;
   private bool logic_uScriptAct_SetBool_SetTrue_69 = (bool) true;
   private bool logic_uScriptAct_SetBool_SetFalse_69 = (bool) true;
   private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_70 = new uScriptAct_SetBool( );
   private bool logic_uScriptAct_SetBool_Out_70 = true;
   private bool logic_uScriptAct_SetBool_SetTrue_70 = (bool) true;
   private bool logic_uScriptAct_SetBool_SetFalse_70 = (bool) true;
   /// <summary>
   /// Paired with the sender at node 108.
   /// </summary>
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_71 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_71 = string.Empty;
   private string logic_uScriptCon_CompareString_B_71 = "check_unit_exist";
   private bool logic_uScriptCon_CompareString_Same_71 = true;
   private bool logic_uScriptCon_CompareString_Different_71 = true;
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_74 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_74 = "turn_right";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_74 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_74 = true;
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_76 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_76 = "turn_left";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_76 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_76 = true;
   /// <summary>
   /// Third of the rotate checks with close names. This one sits next to node 82's side choice and
   /// node 83's turn to 225 degrees.
   /// </summary>
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_81 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_81 = string.Empty;
   private string logic_uScriptCon_CompareString_B_81 = "check_rot_near_front";
   private bool logic_uScriptCon_CompareString_Same_81 = true;
   private bool logic_uScriptCon_CompareString_Different_81 = true;
   private uScript_BossBaseSwitchRotationSide logic_uScript_BossBaseSwitchRotationSide_uScript_BossBaseSwitchRotationSide_82 = new uScript_BossBaseSwitchRotationSide();
   /// <summary>
   /// Must match node 83's target of 225. This node picks the turn side and node 83 performs the
   /// turn, so a mismatch turns one way but stops at another angle.
   /// </summary>
   private System.Single logic_uScript_BossBaseSwitchRotationSide_targetDegree_82 = (System.Single) 225;
   private bool logic_uScript_BossBaseSwitchRotationSide_Left_82 = true;
   private bool logic_uScript_BossBaseSwitchRotationSide_Right_82 = true;
   private uScript_BossBaseRotateTo logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_83 = new uScript_BossBaseRotateTo();
   /// <summary>
   /// Same 225 degrees as node 82. Change both together.
   /// </summary>
   private System.Single logic_uScript_BossBaseRotateTo_to0_83 = (System.Single) 225;
   private string[] logic_uScript_BossBaseRotateTo_stopSignals_83 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_BossBaseRotateTo_Immediate_83 = (bool) true;
   private bool logic_uScript_BossBaseRotateTo_Finished_83 = true;
   /// <summary>
   /// Matched against the incoming name. It shares "rot" with node 32's "rot_target", but the two
   /// are separate branches.
   /// </summary>
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_84 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_84 = string.Empty;
   private string logic_uScriptCon_CompareString_B_84 = "rot_front";
   private bool logic_uScriptCon_CompareString_Same_84 = true;
   private bool logic_uScriptCon_CompareString_Different_84 = true;
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_90 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_90 = "turn_end";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_90 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_90 = true;
   /// <summary>
   /// SetInt constants by value: 1 at nodes 91, 344, 351 and 628, 4 at node 350, 5 at nodes 357,
   /// 603 and 664. Node 136 has no constant.
   /// </summary>
   private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_91 = new uScriptAct_SetInt( );
   private int logic_uScriptAct_SetInt_Value_91 = (int) 1;
   private bool logic_uScriptAct_SetInt_Out_91 = true;
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_96 = new uScript_MecanimStateIs();
   /// <summary>
   /// State names carry the "root." prefix. They must match the animator path exactly or the check
   /// takes No.
   /// </summary>
   private System.String logic_uScript_MecanimStateIs_name_96 = "root.ready";
   private bool logic_uScript_MecanimStateIs_Yes_96 = true;
   private bool logic_uScript_MecanimStateIs_No_96 = true;
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_97 = new uScript_DelayFixed();
   /// <summary>
   /// 0.1 seconds between checks. Node 487 and node 488 use the same 0.1.
   /// </summary>
   private System.Single logic_uScript_DelayFixed_Duration_97 = (System.Single) 0.1;
   /// <summary>
   /// This delay lists only "stop", unlike the others, which also list "coop_stop". A "coop_stop"
   /// will not cancel it.
   /// </summary>
   private string[] logic_uScript_DelayFixed_StopSignal_97 = new string[]{"stop"};
   /// <summary>
   /// Node 97's two outlets, AfterDelay and Stopped, both start true, as they do on every
   /// DelayFixed node here.
   /// </summary>
   private bool logic_uScript_DelayFixed_Immediate_97 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_97 = true;
   private bool logic_uScript_DelayFixed_Stopped_97 = true;
   /// <summary>
   /// Node 100's A starts empty. The name to match sits in B just below.
   /// </summary>
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_100 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_100 = string.Empty;
   /// <summary>
   /// Compared with the name sent by nodes 103, 104, 112, 113, 130, 320, 597 and 656, which all
   /// send "atkSelect". Renaming here without renaming every sender leaves that path unreached.
   /// </summary>
   private string logic_uScriptCon_CompareString_B_100 = "atkSelect";
   private bool logic_uScriptCon_CompareString_Same_100 = true;
   private bool logic_uScriptCon_CompareString_Different_100 = true;
   /// <summary>
   /// First of seven "atkSelect" senders declared here: 103, 104, 112, 113, 130, 320, 597 and 656.
   /// That is eight nodes in all, and all of them must stay spelled as node 100 expects.
   /// </summary>
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_103 = new uScriptAct_SendSignal( );
   private string logic_uScriptAct_SendSignal_signalName_103 = "atkSelect";
   private bool logic_uScriptAct_SendSignal_Out_103 = true;
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_104 = new uScriptAct_SendSignal( );
   private string logic_uScriptAct_SendSignal_signalName_104 = "atkSelect";
   private bool logic_uScriptAct_SendSignal_Out_104 = true;
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_108 = new uScriptAct_SendSignal( );
   /// <summary>
   /// Must match node 71's compare string exactly.
   /// </summary>
   private string logic_uScriptAct_SendSignal_signalName_108 = "check_unit_exist";
   private bool logic_uScriptAct_SendSignal_Out_108 = true;
   /// <summary>
   /// CompareInt nodes 109, 110, 134, 321, 601, 648 and 650 declare no A or B constant. Only node
   /// 640 has a fixed B. Each has six outlet flags, one per relation, so for A 3 against B 1 the
   /// relations that hold are GreaterThan, GreaterThanOrEqualTo and NotEqualTo.
   /// </summary>
   private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_109 = new uScriptCon_CompareInt();
   private bool logic_uScriptCon_CompareInt_GreaterThan_109 = true;
   private bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_109 = true;
   private bool logic_uScriptCon_CompareInt_EqualTo_109 = true;
   private bool logic_uScriptCon_CompareInt_NotEqualTo_109 = true;
   private bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_109 = true;
   private bool logic_uScriptCon_CompareInt_LessThan_109 = true;
   private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_110 = new uScriptCon_CompareInt();
   private bool logic_uScriptCon_CompareInt_GreaterThan_110 = true;
   private bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_110 = true;
   private bool logic_uScriptCon_CompareInt_EqualTo_110 = true;
   private bool logic_uScriptCon_CompareInt_NotEqualTo_110 = true;
   private bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_110 = true;
   private bool logic_uScriptCon_CompareInt_LessThan_110 = true;
   /// <summary>
   /// CompareBool nodes 111 and 515 declare no input constant, only their True and False outlet
   /// flags.
   /// </summary>
   private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_111 = new uScriptCon_CompareBool();
   private bool logic_uScriptCon_CompareBool_True_111 = (bool) true;
   private bool logic_uScriptCon_CompareBool_False_111 = true;
   /// <summary>
   /// Two more "atkSelect" senders, identical to 103 and 104 in everything but the number.
   /// </summary>
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_112 = new uScriptAct_SendSignal( );
   private string logic_uScriptAct_SendSignal_signalName_112 = "atkSelect";
   private bool logic_uScriptAct_SendSignal_Out_112 = true;
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_113 = new uScriptAct_SendSignal( );
   private string logic_uScriptAct_SendSignal_signalName_113 = "atkSelect";
   private bool logic_uScriptAct_SendSignal_Out_113 = true;
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_117 = new uScript_DelayFixed();
   /// <summary>
   /// No Duration field on this delay, so its length comes from a wired variable, not a constant
   /// here. Nodes 238, 260, 286, 308, 323, 517, 528, 531, 610 and 619 are the same.
   /// </summary>
   private string[] logic_uScript_DelayFixed_StopSignal_117 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_117 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_117 = true;
   private bool logic_uScript_DelayFixed_Stopped_117 = true;
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_119 = new uScript_MecanimStateIs();
   /// <summary>
   /// Checked to tell whether the wait state is live before node 121 fires "atk_wait_end".
   /// </summary>
   private System.String logic_uScript_MecanimStateIs_name_119 = "root.action_wait";
   private bool logic_uScript_MecanimStateIs_Yes_119 = true;
   private bool logic_uScript_MecanimStateIs_No_119 = true;
   /// <summary>
   /// The only "atk_wait_end" trigger. The existing state check at node 119 stands in front of it.
   /// </summary>
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_121 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_121 = "atk_wait_end";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_121 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_121 = true;
   private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_122 = new uScript_BossBaseStateSetInt();
   /// <summary>
   /// Nodes 133, 184, 193, 204, 319, 367, 598, 655, 704 and 708 all write "atk_ID". The last one to
   /// run wins.
   /// </summary>
   private string logic_uScript_BossBaseStateSetInt_name_122 = "atk_ID";
   private bool logic_uScript_BossBaseStateSetInt_hostOnly_122 = (bool) true;
   private bool logic_uScript_BossBaseStateSetInt_Out_122 = true;
   /// <summary>
   /// Node 127 writes 1000, the same as local_atk_range's initial value.
   /// </summary>
   private uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_127 = new uScriptAct_SetFloat( );
   private float logic_uScriptAct_SetFloat_Value_127 = (float) 1000;
   private bool logic_uScriptAct_SetFloat_Out_127 = true;
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_130 = new uScriptAct_SendSignal( );
   private string logic_uScriptAct_SendSignal_signalName_130 = "atkSelect";
   private bool logic_uScriptAct_SendSignal_Out_130 = true;
   /// <summary>
   /// One of the "atk_ID" setters. None of them carries a value constant, so the ID written comes
   /// from elsewhere each time.
   /// </summary>
   private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_133 = new uScript_BossBaseStateSetInt();
   private string logic_uScript_BossBaseStateSetInt_name_133 = "atk_ID";
   private bool logic_uScript_BossBaseStateSetInt_hostOnly_133 = (bool) true;
   private bool logic_uScript_BossBaseStateSetInt_Out_133 = true;
   /// <summary>
   /// Declares only outlet flags. With no B constant, what it compares against is not fixed here.
   /// </summary>
   private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_134 = new uScriptCon_CompareInt();
   private bool logic_uScriptCon_CompareInt_GreaterThan_134 = true;
   private bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_134 = true;
   private bool logic_uScriptCon_CompareInt_EqualTo_134 = true;
   private bool logic_uScriptCon_CompareInt_NotEqualTo_134 = true;
   private bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_134 = true;
   private bool logic_uScriptCon_CompareInt_LessThan_134 = true;
   /// <summary>
   /// Node 136 is the only SetInt without a Value field, so unlike nodes 91, 344, 350 and the rest
   /// it writes no value fixed in this class.
   /// </summary>
   private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_136 = new uScriptAct_SetInt( );
   private bool logic_uScriptAct_SetInt_Out_136 = true;
   /// <summary>
   /// Paired with the sender at node 282. "move_target", "move_target_point" and
   /// "move_target_slide" are three separate names.
   /// </summary>
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_137 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_137 = string.Empty;
   private string logic_uScriptCon_CompareString_B_137 = "move_target_slide";
   private bool logic_uScriptCon_CompareString_Same_137 = true;
   private bool logic_uScriptCon_CompareString_Different_137 = true;
   /// <summary>
   /// Second MoveTo node, with the same zero destination and the same two stop names as node 38.
   /// </summary>
   private uScript_BossBaseMoveTo logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_140 = new uScript_BossBaseMoveTo();
   private Vector3 logic_uScript_BossBaseMoveTo_to0_140 = new Vector3( );
   private string[] logic_uScript_BossBaseMoveTo_stopSignals_140 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_BossBaseMoveTo_Immediate_140 = (bool) true;
   private bool logic_uScript_BossBaseMoveTo_Finished_140 = true;
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_141 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_141 = "move_end";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_141 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_141 = true;
   private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_151 = new uScriptAct_SetBool( );
   private bool logic_uScriptAct_SetBool_Out_151 = true;
   private bool logic_uScriptAct_SetBool_SetTrue_151 = (bool) true;
   private bool logic_uScriptAct_SetBool_SetFalse_151 = (bool) true;
   /// <summary>
   /// "L_leg" here and "R_leg" at node 502 form a pair of compares. Keep the two spellings in step
   /// with whatever sends them.
   /// </summary>
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_152 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_152 = string.Empty;
   private string logic_uScriptCon_CompareString_B_152 = "L_leg";
   private bool logic_uScriptCon_CompareString_Same_152 = true;
   private bool logic_uScriptCon_CompareString_Different_152 = true;
   private uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_154 = new uScriptCon_ManualSwitch();
   /// <summary>
   /// Paired with the sender at node 563.
   /// </summary>
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_156 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_156 = string.Empty;
   private string logic_uScriptCon_CompareString_B_156 = "action_wait_set";
   private bool logic_uScriptCon_CompareString_Same_156 = true;
   private bool logic_uScriptCon_CompareString_Different_156 = true;
   /// <summary>
   /// SetFloat nodes 159, 160, 162, 167 and 168 have no Value field, so the float each one writes
   /// is not fixed in this class.
   /// </summary>
   private uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_159 = new uScriptAct_SetFloat( );
   private bool logic_uScriptAct_SetFloat_Out_159 = true;
   private uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_160 = new uScriptAct_SetFloat( );
   private bool logic_uScriptAct_SetFloat_Out_160 = true;
   private uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_162 = new uScriptAct_SetFloat( );
   private bool logic_uScriptAct_SetFloat_Out_162 = true;
   private uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_167 = new uScriptAct_SetFloat( );
   private bool logic_uScriptAct_SetFloat_Out_167 = true;
   private uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_168 = new uScriptAct_SetFloat( );
   private bool logic_uScriptAct_SetFloat_Out_168 = true;
   private uScript_ChoiceInt logic_uScript_ChoiceInt_uScript_ChoiceInt_169 = new uScript_ChoiceInt();
   /// <summary>
   /// Weighted pick over attack IDs 1 to 6. Total weight is 580, so IDs 1, 2, 3 and 6 each get
   /// 100/580 (about 17.2%), ID 4 gets 50/580 (about 8.6%) and ID 5 gets 30/580 (about 5.2%). The
   /// list and weight arrays must stay the same length.
   /// </summary>
   private int[] logic_uScript_ChoiceInt_list_169 = new int[]{1, 2, 3, 4, 5, 6};
   /// <summary>
   /// Weights line up with the list above by index. Changing one entry shifts every share, because
   /// each share is that entry's weight over the 580 total.
   /// </summary>
   private float[] logic_uScript_ChoiceInt_weight_169 = new float[]{100f, 100f, 100f, 50f, 30f, 100f};
   /// <summary>
   /// The weighted pick over six IDs has a single Out flag. There is no per-ID outlet, so the
   /// chosen ID is the node's output, not a branch.
   /// </summary>
   private bool logic_uScript_ChoiceInt_Out_169 = true;
   private uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_171 = new uScriptCon_ManualSwitch();
   /// <summary>
   /// State names ending in "_loop" mark most checks here. This one, "root.down_2_loop", belongs to
   /// the down branch, next to transition node 712 ("down_1").
   /// </summary>
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_172 = new uScript_MecanimStateIs();
   private System.String logic_uScript_MecanimStateIs_name_172 = "root.down_2_loop";
   private bool logic_uScript_MecanimStateIs_Yes_172 = true;
   private bool logic_uScript_MecanimStateIs_No_172 = true;
   /// <summary>
   /// Nodes 174, 201 and 505 all raise "stop". None of the nodes here raises "coop_stop", though
   /// almost every stop list also names it.
   /// </summary>
   private uScript_RiseInterruption logic_uScript_RiseInterruption_uScript_RiseInterruption_174 = new uScript_RiseInterruption();
   /// <summary>
   /// Raises the "stop" signal that the stop-signal lists listen for, so every delay, move and
   /// rotation holding "stop" is cut short.
   /// </summary>
   private string logic_uScript_RiseInterruption_signalName_174 = "stop";
   private bool logic_uScript_RiseInterruption_Out_174 = true;
   /// <summary>
   /// Node 175's position starts at zero. Only zoom, smooth and Immediate are fixed, so where the
   /// camera points depends on what is stored in the position.
   /// </summary>
   private uScript_SetCameraFocus logic_uScript_SetCameraFocus_uScript_SetCameraFocus_175 = new uScript_SetCameraFocus();
   private Vector3 logic_uScript_SetCameraFocus_position_175 = new Vector3( );
   /// <summary>
   /// Nodes 175 and 179 both zoom to 900 and smooth the move. Change both to keep the framing the
   /// same.
   /// </summary>
   private System.Single logic_uScript_SetCameraFocus_zoom_175 = (System.Single) 900;
   private bool logic_uScript_SetCameraFocus_smooth_175 = (bool) true;
   private bool logic_uScript_SetCameraFocus_Immediate_175 = (bool) true;
   /// <summary>
   /// Node 176 has only its Out flag. It sits between the two camera focus nodes 175 and 179.
   /// </summary>
   private uScript_BossBaseGetPosture logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_176 = new uScript_BossBaseGetPosture();
   private bool logic_uScript_BossBaseGetPosture_Out_176 = true;
   private uScript_SetCameraFocus logic_uScript_SetCameraFocus_uScript_SetCameraFocus_179 = new uScript_SetCameraFocus();
   private Vector3 logic_uScript_SetCameraFocus_position_179 = new Vector3( );
   private System.Single logic_uScript_SetCameraFocus_zoom_179 = (System.Single) 900;
   private bool logic_uScript_SetCameraFocus_smooth_179 = (bool) true;
   private bool logic_uScript_SetCameraFocus_Immediate_179 = (bool) true;
   private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_184 = new uScript_BossBaseStateSetInt();
   private string logic_uScript_BossBaseStateSetInt_name_184 = "atk_ID";
   private bool logic_uScript_BossBaseStateSetInt_hostOnly_184 = (bool) true;
   private bool logic_uScript_BossBaseStateSetInt_Out_184 = true;
   /// <summary>
   /// Second nearest-target finder, set up exactly like node 64.
   /// </summary>
   private uScript_BossBaseFindTargetNearest logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_188 = new uScript_BossBaseFindTargetNearest();
   private Vector3 logic_uScript_BossBaseFindTargetNearest_point_188 = new Vector3( );
   private bool logic_uScript_BossBaseFindTargetNearest_Found_188 = true;
   private bool logic_uScript_BossBaseFindTargetNearest_NotFound_188 = true;
   private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_193 = new uScript_BossBaseStateSetInt();
   private string logic_uScript_BossBaseStateSetInt_name_193 = "atk_ID";
   private bool logic_uScript_BossBaseStateSetInt_hostOnly_193 = (bool) true;
   private bool logic_uScript_BossBaseStateSetInt_Out_193 = true;
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_195 = new uScriptAct_SendSignal( );
   /// <summary>
   /// Sender for the "atk_cnt_set" compare at node 49. Nodes 364, 701 and 702 send the same name.
   /// </summary>
   private string logic_uScriptAct_SendSignal_signalName_195 = "atk_cnt_set";
   private bool logic_uScriptAct_SendSignal_Out_195 = true;
   private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_199 = new uScript_BossBaseStateTransition();
   /// <summary>
   /// Forces the "ready" state, which node 96 then checks as "root.ready".
   /// </summary>
   private string logic_uScript_BossBaseStateTransition_name_199 = "ready";
   private bool logic_uScript_BossBaseStateTransition_hostOnly_199 = (bool) true;
   private bool logic_uScript_BossBaseStateTransition_Out_199 = true;
   /// <summary>
   /// Same "stop" interruption as node 174, on another node.
   /// </summary>
   private uScript_RiseInterruption logic_uScript_RiseInterruption_uScript_RiseInterruption_201 = new uScript_RiseInterruption();
   private string logic_uScript_RiseInterruption_signalName_201 = "stop";
   private bool logic_uScript_RiseInterruption_Out_201 = true;
   private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_204 = new uScript_BossBaseStateSetInt();
   private string logic_uScript_BossBaseStateSetInt_name_204 = "atk_ID";
   private bool logic_uScript_BossBaseStateSetInt_hostOnly_204 = (bool) true;
   private bool logic_uScript_BossBaseStateSetInt_Out_204 = true;
   /// <summary>
   /// Matched against the incoming name. It sits next to node 208's circle search of radius 500.
   /// </summary>
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_206 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_206 = string.Empty;
   private string logic_uScriptCon_CompareString_B_206 = "check_unit_near";
   private bool logic_uScriptCon_CompareString_Same_206 = true;
   private bool logic_uScriptCon_CompareString_Different_206 = true;
   private uScript_BossBaseFindTargetCircle logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_208 = new uScript_BossBaseFindTargetCircle();
   /// <summary>
   /// Radius 500. Node 687 searches the wider radius of 1000, so a target can count as found there
   /// but not here.
   /// </summary>
   private float logic_uScript_BossBaseFindTargetCircle_radius_208 = (float) 500;
   /// <summary>
   /// Circle search result point, starting at zero until a search fills it.
   /// </summary>
   private Vector3 logic_uScript_BossBaseFindTargetCircle_point_208 = new Vector3( );
   private bool logic_uScript_BossBaseFindTargetCircle_Found_208 = true;
   private bool logic_uScript_BossBaseFindTargetCircle_NotFound_208 = true;
   /// <summary>
   /// Another pair of SetBool nodes, 210 and 212, with the same flag defaults as node 69.
   /// </summary>
   private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_210 = new uScriptAct_SetBool( );
   private bool logic_uScriptAct_SetBool_Out_210 = true;
   private bool logic_uScriptAct_SetBool_SetTrue_210 = (bool) true;
   private bool logic_uScriptAct_SetBool_SetFalse_210 = (bool) true;
   private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_212 = new uScriptAct_SetBool( );
   private bool logic_uScriptAct_SetBool_Out_212 = true;
   private bool logic_uScriptAct_SetBool_SetTrue_212 = (bool) true;
   private bool logic_uScriptAct_SetBool_SetFalse_212 = (bool) true;
   /// <summary>
   /// Most step checks name a "_step_2_loop" state: atk1 here, atk3 at node 262, atk4 at node 485,
   /// plus the "_b_" forms at nodes 489 and 574.
   /// </summary>
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_217 = new uScript_MecanimStateIs();
   private System.String logic_uScript_MecanimStateIs_name_217 = "root.atk1_step_2_loop";
   private bool logic_uScript_MecanimStateIs_Yes_217 = true;
   private bool logic_uScript_MecanimStateIs_No_217 = true;
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_219 = new uScriptAct_SendSignal( );
   /// <summary>
   /// Matches node 227. Nodes 265, 274 and 486 send the same "step_target", so all four senders
   /// reach one handler.
   /// </summary>
   private string logic_uScriptAct_SendSignal_signalName_219 = "step_target";
   private bool logic_uScriptAct_SendSignal_Out_219 = true;
   /// <summary>
   /// The only RotateByDirectionTo node with a linear flag, set true. Node 27 has no such field.
   /// </summary>
   private uScript_BossBaseRotateByDirectionTo logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_225 = new uScript_BossBaseRotateByDirectionTo();
   private Vector3 logic_uScript_BossBaseRotateByDirectionTo_to0_225 = new Vector3( );
   private bool logic_uScript_BossBaseRotateByDirectionTo_linear0_225 = (bool) true;
   private string[] logic_uScript_BossBaseRotateByDirectionTo_stopSignals_225 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_BossBaseRotateByDirectionTo_Immediate_225 = (bool) true;
   private bool logic_uScript_BossBaseRotateByDirectionTo_Finished_225 = true;
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_226 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_226 = "turn_end";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_226 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_226 = true;
   /// <summary>
   /// Reached by four senders (219, 265, 274, 486), so one handler serves the atk1, atk3 and atk4
   /// step branches.
   /// </summary>
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_227 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_227 = string.Empty;
   private string logic_uScriptCon_CompareString_B_227 = "step_target";
   private bool logic_uScriptCon_CompareString_Same_227 = true;
   private bool logic_uScriptCon_CompareString_Different_227 = true;
   /// <summary>
   /// Node 228's direction starts at zero. It holds only that input and its Out flag.
   /// </summary>
   private uScript_BossBaseGetRotateSpeed logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_228 = new uScript_BossBaseGetRotateSpeed();
   private Vector3 logic_uScript_BossBaseGetRotateSpeed_to0_228 = new Vector3( );
   private bool logic_uScript_BossBaseGetRotateSpeed_Out_228 = true;
   /// <summary>
   /// Checks "root.atk1_move". Node 268 checks the matching "root.atk3_move".
   /// </summary>
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_233 = new uScript_MecanimStateIs();
   private System.String logic_uScript_MecanimStateIs_name_233 = "root.atk1_move";
   private bool logic_uScript_MecanimStateIs_Yes_233 = true;
   private bool logic_uScript_MecanimStateIs_No_233 = true;
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_234 = new uScriptAct_SendSignal( );
   /// <summary>
   /// Matches node 39's compare.
   /// </summary>
   private string logic_uScriptAct_SendSignal_signalName_234 = "move_target";
   private bool logic_uScriptAct_SendSignal_Out_234 = true;
   /// <summary>
   /// One of the DelayFixed nodes with no Duration field. Its two stop names match most other waits
   /// here.
   /// </summary>
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_238 = new uScript_DelayFixed();
   private string[] logic_uScript_DelayFixed_StopSignal_238 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_238 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_238 = true;
   private bool logic_uScript_DelayFixed_Stopped_238 = true;
   /// <summary>
   /// "atk_loop_end" is fired by six nodes: 239, 258, 304, 326, 608 and 614. A rename must reach
   /// every one of them and the animator trigger.
   /// </summary>
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_239 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_239 = "atk_loop_end";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_239 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_239 = true;
   /// <summary>
   /// Loop checks for the attack branches: atk1 at 241, atk2 at 261, atk3 at 278 and 756, atk4 at
   /// 330, atk5 at 604 and 615.
   /// </summary>
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_241 = new uScript_MecanimStateIs();
   private System.String logic_uScript_MecanimStateIs_name_241 = "root.atk1_2_loop";
   private bool logic_uScript_MecanimStateIs_Yes_241 = true;
   private bool logic_uScript_MecanimStateIs_No_241 = true;
   /// <summary>
   /// A boss_018_level_param node. Its In call reads sixteen values (fourteen floats, plus
   /// cancel_dmg and difficulty_easy as ints) from the boss's level row, under each field's own
   /// name, then raises Out once with all of them. With no handler on Out, it reads and delivers
   /// nothing.
   /// </summary>
   private boss_018_level_param logic_boss_018_level_param_boss_018_level_param_243 = new boss_018_level_param();
   /// <summary>
   /// Same "atk_loop_end" trigger as node 239.
   /// </summary>
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_258 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_258 = "atk_loop_end";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_258 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_258 = true;
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_260 = new uScript_DelayFixed();
   private string[] logic_uScript_DelayFixed_StopSignal_260 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_260 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_260 = true;
   private bool logic_uScript_DelayFixed_Stopped_260 = true;
   /// <summary>
   /// Checks the atk2 loop state, separate from node 241's atk1 loop check.
   /// </summary>
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_261 = new uScript_MecanimStateIs();
   private System.String logic_uScript_MecanimStateIs_name_261 = "root.atk2_2_loop";
   private bool logic_uScript_MecanimStateIs_Yes_261 = true;
   private bool logic_uScript_MecanimStateIs_No_261 = true;
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_262 = new uScript_MecanimStateIs();
   private System.String logic_uScript_MecanimStateIs_name_262 = "root.atk3_step_2_loop";
   private bool logic_uScript_MecanimStateIs_Yes_262 = true;
   private bool logic_uScript_MecanimStateIs_No_262 = true;
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_265 = new uScriptAct_SendSignal( );
   private string logic_uScriptAct_SendSignal_signalName_265 = "step_target";
   private bool logic_uScriptAct_SendSignal_Out_265 = true;
   private uScriptAct_SetVector3 logic_uScriptAct_SetVector3_uScriptAct_SetVector3_267 = new uScriptAct_SetVector3( );
   /// <summary>
   /// This point and node 272 share x 2373 and differ in z (-519 against -3803). Their midpoint is
   /// z -2161, 3284 units across.
   /// </summary>
   private Vector3 logic_uScriptAct_SetVector3_Value_267 = new Vector3( 2373.0f, 0.0f, -519.0f);
   private bool logic_uScriptAct_SetVector3_Out_267 = true;
   /// <summary>
   /// Paired with the atk1 move check at node 233, for the atk3 branch.
   /// </summary>
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_268 = new uScript_MecanimStateIs();
   private System.String logic_uScript_MecanimStateIs_name_268 = "root.atk3_move";
   private bool logic_uScript_MecanimStateIs_Yes_268 = true;
   private bool logic_uScript_MecanimStateIs_No_268 = true;
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_270 = new uScriptAct_SendSignal( );
   /// <summary>
   /// Matches node 292's compare. It differs from "move_target" only by suffix, so keep the two
   /// distinct.
   /// </summary>
   private string logic_uScriptAct_SendSignal_signalName_270 = "move_target_point";
   private bool logic_uScriptAct_SendSignal_Out_270 = true;
   private uScriptAct_SetVector3 logic_uScriptAct_SetVector3_uScriptAct_SetVector3_272 = new uScriptAct_SetVector3( );
   /// <summary>
   /// Paired with node 267 on the same x. Keep the two on one line if the movement between them is
   /// meant to be straight.
   /// </summary>
   private Vector3 logic_uScriptAct_SetVector3_Value_272 = new Vector3( 2373.0f, 0.0f, -3803.0f);
   private bool logic_uScriptAct_SetVector3_Out_272 = true;
   /// <summary>
   /// Third "step_target" sender, identical to node 265.
   /// </summary>
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_274 = new uScriptAct_SendSignal( );
   private string logic_uScriptAct_SendSignal_signalName_274 = "step_target";
   private bool logic_uScriptAct_SendSignal_Out_274 = true;
   /// <summary>
   /// The "2b" form of the atk3 step loop, next to node 262's "root.atk3_step_2_loop". The two
   /// names differ only by the letter b.
   /// </summary>
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_277 = new uScript_MecanimStateIs();
   private System.String logic_uScript_MecanimStateIs_name_277 = "root.atk3_step_2b_loop";
   private bool logic_uScript_MecanimStateIs_Yes_277 = true;
   private bool logic_uScript_MecanimStateIs_No_277 = true;
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_278 = new uScript_MecanimStateIs();
   /// <summary>
   /// Node 756 checks the same "root.atk3_2_loop" on a separate path.
   /// </summary>
   private System.String logic_uScript_MecanimStateIs_name_278 = "root.atk3_2_loop";
   private bool logic_uScript_MecanimStateIs_Yes_278 = true;
   private bool logic_uScript_MecanimStateIs_No_278 = true;
   /// <summary>
   /// Node 281 writes 30 when it runs.
   /// </summary>
   private uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_281 = new uScriptAct_SetFloat( );
   private float logic_uScriptAct_SetFloat_Value_281 = (float) 30;
   private bool logic_uScriptAct_SetFloat_Out_281 = true;
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_282 = new uScriptAct_SendSignal( );
   /// <summary>
   /// Matches node 137's compare.
   /// </summary>
   private string logic_uScriptAct_SendSignal_signalName_282 = "move_target_slide";
   private bool logic_uScriptAct_SendSignal_Out_282 = true;
   /// <summary>
   /// "root.atk3_4" has no "_loop" suffix, unlike node 311's "root.atk3_4b_loop", so it names a
   /// different animator state.
   /// </summary>
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_283 = new uScript_MecanimStateIs();
   private System.String logic_uScript_MecanimStateIs_name_283 = "root.atk3_4";
   private bool logic_uScript_MecanimStateIs_Yes_283 = true;
   private bool logic_uScript_MecanimStateIs_No_283 = true;
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_286 = new uScript_DelayFixed();
   private string[] logic_uScript_DelayFixed_StopSignal_286 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_286 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_286 = true;
   private bool logic_uScript_DelayFixed_Stopped_286 = true;
   /// <summary>
   /// The only "atk3_break" trigger. Node 314 fires "atk3_down_end" on the same atk3 branch.
   /// </summary>
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_288 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_288 = "atk3_break";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_288 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_288 = true;
   /// <summary>
   /// Paired with the sender at node 270.
   /// </summary>
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_292 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_292 = string.Empty;
   private string logic_uScriptCon_CompareString_B_292 = "move_target_point";
   private bool logic_uScriptCon_CompareString_Same_292 = true;
   private bool logic_uScriptCon_CompareString_Different_292 = true;
   /// <summary>
   /// Third MoveTo node, configured the same as nodes 38 and 140.
   /// </summary>
   private uScript_BossBaseMoveTo logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_295 = new uScript_BossBaseMoveTo();
   private Vector3 logic_uScript_BossBaseMoveTo_to0_295 = new Vector3( );
   private string[] logic_uScript_BossBaseMoveTo_stopSignals_295 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_BossBaseMoveTo_Immediate_295 = (bool) true;
   private bool logic_uScript_BossBaseMoveTo_Finished_295 = true;
   /// <summary>
   /// Fires "move_end" like nodes 42 and 141.
   /// </summary>
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_296 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_296 = "move_end";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_296 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_296 = true;
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_304 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_304 = "atk_loop_end";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_304 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_304 = true;
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_308 = new uScript_DelayFixed();
   private string[] logic_uScript_DelayFixed_StopSignal_308 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_308 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_308 = true;
   private bool logic_uScript_DelayFixed_Stopped_308 = true;
   /// <summary>
   /// The "4b" form of the atk3 state. Node 283 checks the plain "root.atk3_4".
   /// </summary>
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_311 = new uScript_MecanimStateIs();
   private System.String logic_uScript_MecanimStateIs_name_311 = "root.atk3_4b_loop";
   private bool logic_uScript_MecanimStateIs_Yes_311 = true;
   private bool logic_uScript_MecanimStateIs_No_311 = true;
   /// <summary>
   /// The only "atk3_down_end" trigger.
   /// </summary>
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_314 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_314 = "atk3_down_end";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_314 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_314 = true;
   private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_319 = new uScript_BossBaseStateSetInt();
   private string logic_uScript_BossBaseStateSetInt_name_319 = "atk_ID";
   private bool logic_uScript_BossBaseStateSetInt_hostOnly_319 = (bool) true;
   private bool logic_uScript_BossBaseStateSetInt_Out_319 = true;
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_320 = new uScriptAct_SendSignal( );
   private string logic_uScriptAct_SendSignal_signalName_320 = "atkSelect";
   private bool logic_uScriptAct_SendSignal_Out_320 = true;
   /// <summary>
   /// Another CompareInt with only outlet flags, the same as node 109.
   /// </summary>
   private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_321 = new uScriptCon_CompareInt();
   private bool logic_uScriptCon_CompareInt_GreaterThan_321 = true;
   private bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_321 = true;
   private bool logic_uScriptCon_CompareInt_EqualTo_321 = true;
   private bool logic_uScriptCon_CompareInt_NotEqualTo_321 = true;
   private bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_321 = true;
   private bool logic_uScriptCon_CompareInt_LessThan_321 = true;
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_323 = new uScript_DelayFixed();
   private string[] logic_uScript_DelayFixed_StopSignal_323 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_323 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_323 = true;
   private bool logic_uScript_DelayFixed_Stopped_323 = true;
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_326 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_326 = "atk_loop_end";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_326 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_326 = true;
   /// <summary>
   /// Atk4 loop check. Node 485 checks the atk4 step loop.
   /// </summary>
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_330 = new uScript_MecanimStateIs();
   private System.String logic_uScript_MecanimStateIs_name_330 = "root.atk4_2_loop";
   private bool logic_uScript_MecanimStateIs_Yes_330 = true;
   private bool logic_uScript_MecanimStateIs_No_330 = true;
   private uScript_ChoiceInt logic_uScript_ChoiceInt_uScript_ChoiceInt_331 = new uScript_ChoiceInt();
   /// <summary>
   /// Equal weights give IDs 1 and 2 a 50/50 split.
   /// </summary>
   private int[] logic_uScript_ChoiceInt_list_331 = new int[]{1, 2};
   /// <summary>
   /// 100 of 200 total weight each, so 1 and 2 each get 0.5. Changing one entry to 300 would give
   /// 300/400 = 0.75 to that ID.
   /// </summary>
   private float[] logic_uScript_ChoiceInt_weight_331 = new float[]{100f, 100f};
   private bool logic_uScript_ChoiceInt_Out_331 = true;
   /// <summary>
   /// ManualSwitch nodes 334 and 337 sit on either side of the mirrored points at nodes 335 and
   /// 340.
   /// </summary>
   private uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_334 = new uScriptCon_ManualSwitch();
   private uScriptAct_SetVector3 logic_uScriptAct_SetVector3_uScriptAct_SetVector3_335 = new uScriptAct_SetVector3( );
   /// <summary>
   /// This point and node 340 share y 0 and z -2147 and differ only in x (3887 against 414). Their
   /// midpoint is x 2150.5, which is 3473 units from either point.
   /// </summary>
   private Vector3 logic_uScriptAct_SetVector3_Value_335 = new Vector3( 3887.0f, 0.0f, -2147.0f);
   private bool logic_uScriptAct_SetVector3_Out_335 = true;
   private uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_337 = new uScriptCon_ManualSwitch();
   private uScriptAct_SetVector3 logic_uScriptAct_SetVector3_uScriptAct_SetVector3_340 = new uScriptAct_SetVector3( );
   /// <summary>
   /// Mirror of node 335 along x. Moving one without the other breaks the symmetry: the gap is 3473
   /// units now.
   /// </summary>
   private Vector3 logic_uScriptAct_SetVector3_Value_340 = new Vector3( 414.0f, 0.0f, -2147.0f);
   private bool logic_uScriptAct_SetVector3_Out_340 = true;
   /// <summary>
   /// Writes 1, the same value as nodes 91, 351 and 628.
   /// </summary>
   private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_344 = new uScriptAct_SetInt( );
   private int logic_uScriptAct_SetInt_Value_344 = (int) 1;
   private bool logic_uScriptAct_SetInt_Out_344 = true;
   private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_350 = new uScriptAct_SetInt( );
   /// <summary>
   /// Sets 4 where sibling nodes set 5, giving one fewer step from here.
   /// </summary>
   private int logic_uScriptAct_SetInt_Value_350 = (int) 4;
   private bool logic_uScriptAct_SetInt_Out_350 = true;
   private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_351 = new uScriptAct_SetInt( );
   private int logic_uScriptAct_SetInt_Value_351 = (int) 1;
   private bool logic_uScriptAct_SetInt_Out_351 = true;
   /// <summary>
   /// Writes 5, like nodes 603 and 664.
   /// </summary>
   private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_357 = new uScriptAct_SetInt( );
   private int logic_uScriptAct_SetInt_Value_357 = (int) 5;
   private bool logic_uScriptAct_SetInt_Out_357 = true;
   /// <summary>
   /// Same "atk_cnt_set" as node 195.
   /// </summary>
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_364 = new uScriptAct_SendSignal( );
   private string logic_uScriptAct_SendSignal_signalName_364 = "atk_cnt_set";
   private bool logic_uScriptAct_SendSignal_Out_364 = true;
   private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_367 = new uScript_BossBaseStateSetInt();
   private string logic_uScript_BossBaseStateSetInt_name_367 = "atk_ID";
   private bool logic_uScript_BossBaseStateSetInt_hostOnly_367 = (bool) true;
   private bool logic_uScript_BossBaseStateSetInt_Out_367 = true;
   /// <summary>
   /// Nodes 368 and 375 both create the "run" effect. Trigger 691 is also named "run", but that is
   /// an animator trigger, not an effect, and the two names are kept separate.
   /// </summary>
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_368 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_368 = "run";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_368 = true;
   /// <summary>
   /// Destroy nodes 371, 376, 382, 544 and 549 carry no effect name, only an Out flag.
   /// </summary>
   private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_371 = new uScript_BossBaseDestroyBossEffect();
   private bool logic_uScript_BossBaseDestroyBossEffect_Out_371 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_375 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_375 = "run";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_375 = true;
   private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_376 = new uScript_BossBaseDestroyBossEffect();
   private bool logic_uScript_BossBaseDestroyBossEffect_Out_376 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_380 = new uScript_BossBaseCreateBossEffect();
   /// <summary>
   /// "slide" is created here, and node 547 creates "slide_col" separately. The destroy nodes 371,
   /// 376, 382, 544 and 549 carry no name.
   /// </summary>
   private string logic_uScript_BossBaseCreateBossEffect_name_380 = "slide";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_380 = true;
   private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_382 = new uScript_BossBaseDestroyBossEffect();
   private bool logic_uScript_BossBaseDestroyBossEffect_Out_382 = true;
   /// <summary>
   /// Effect names follow a grid: set 1 has four entries (fish_1_1 to fish_1_4) and sets 2 and 3
   /// have three each. Every fish_X_Y has a fish_X_Y_eff and a fish_yocho_X_Y, which makes ten of
   /// each.
   /// </summary>
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_383 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_383 = "fish_yocho_1_1";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_383 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_386 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_386 = "fish_yocho_1_2";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_386 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_388 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_388 = "fish_yocho_1_3";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_388 = true;
   /// <summary>
   /// "root.atk4_3" has no loop suffix. It stands among the fish effect nodes that follow.
   /// </summary>
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_391 = new uScript_MecanimStateIs();
   private System.String logic_uScript_MecanimStateIs_name_391 = "root.atk4_3";
   private bool logic_uScript_MecanimStateIs_Yes_391 = true;
   private bool logic_uScript_MecanimStateIs_No_391 = true;
   /// <summary>
   /// fish_1_1 here and fish_1_1_eff at node 395 form a pair. Each fish name has such an "_eff"
   /// partner.
   /// </summary>
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_393 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_393 = "fish_1_1";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_393 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_395 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_395 = "fish_1_1_eff";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_395 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_397 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_397 = "fish_1_2_eff";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_397 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_398 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_398 = "fish_1_2";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_398 = true;
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_400 = new uScript_DelayFixed();
   /// <summary>
   /// Nodes 400, 409, 410, 414 and 427 each wait 0.3 seconds. Chained, five gaps put the last
   /// effect 1.5 seconds after the first.
   /// </summary>
   private System.Single logic_uScript_DelayFixed_Duration_400 = (System.Single) 0.3;
   private string[] logic_uScript_DelayFixed_StopSignal_400 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_400 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_400 = true;
   private bool logic_uScript_DelayFixed_Stopped_400 = true;
   /// <summary>
   /// Third entry of set 1. The partner "fish_1_3_eff" is at node 404.
   /// </summary>
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_401 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_401 = "fish_1_3";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_401 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_404 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_404 = "fish_1_3_eff";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_404 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_406 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_406 = "fish_1_4";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_406 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_407 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_407 = "fish_1_4_eff";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_407 = true;
   /// <summary>
   /// Same 0.3 seconds and stop names as node 400.
   /// </summary>
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_409 = new uScript_DelayFixed();
   private System.Single logic_uScript_DelayFixed_Duration_409 = (System.Single) 0.3;
   private string[] logic_uScript_DelayFixed_StopSignal_409 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_409 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_409 = true;
   private bool logic_uScript_DelayFixed_Stopped_409 = true;
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_410 = new uScript_DelayFixed();
   private System.Single logic_uScript_DelayFixed_Duration_410 = (System.Single) 0.3;
   private string[] logic_uScript_DelayFixed_StopSignal_410 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_410 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_410 = true;
   private bool logic_uScript_DelayFixed_Stopped_410 = true;
   /// <summary>
   /// Set 2 starts here with its "_eff" node, 413, and the plain "fish_2_1" follows at node 415.
   /// </summary>
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_413 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_413 = "fish_2_1_eff";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_413 = true;
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_414 = new uScript_DelayFixed();
   private System.Single logic_uScript_DelayFixed_Duration_414 = (System.Single) 0.3;
   private string[] logic_uScript_DelayFixed_StopSignal_414 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_414 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_414 = true;
   private bool logic_uScript_DelayFixed_Stopped_414 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_415 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_415 = "fish_2_1";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_415 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_417 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_417 = "fish_3_1";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_417 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_418 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_418 = "fish_3_1_eff";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_418 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_421 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_421 = "fish_2_2";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_421 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_423 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_423 = "fish_2_2_eff";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_423 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_424 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_424 = "fish_3_2_eff";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_424 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_425 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_425 = "fish_3_2";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_425 = true;
   /// <summary>
   /// The last of the five 0.3 second waits. It keeps the same stop names as the rest.
   /// </summary>
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_427 = new uScript_DelayFixed();
   private System.Single logic_uScript_DelayFixed_Duration_427 = (System.Single) 0.3;
   private string[] logic_uScript_DelayFixed_StopSignal_427 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_427 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_427 = true;
   private bool logic_uScript_DelayFixed_Stopped_427 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_432 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_432 = "fish_3_3_eff";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_432 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_433 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_433 = "fish_3_3";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_433 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_435 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_435 = "fish_2_3";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_435 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_437 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_437 = "fish_2_3_eff";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_437 = true;
   /// <summary>
   /// ManualSwitch 439 stands next to the second 50/50 pick at node 441.
   /// </summary>
   private uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_439 = new uScriptCon_ManualSwitch();
   private uScript_ChoiceInt logic_uScript_ChoiceInt_uScript_ChoiceInt_441 = new uScript_ChoiceInt();
   /// <summary>
   /// Same 50/50 split between 1 and 2 as node 331. The two are kept separate, so change them one
   /// at a time only on purpose.
   /// </summary>
   private int[] logic_uScript_ChoiceInt_list_441 = new int[]{1, 2};
   /// <summary>
   /// Each of the two weights is 100, so 1 and 2 are even, the same as node 331.
   /// </summary>
   private float[] logic_uScript_ChoiceInt_weight_441 = new float[]{100f, 100f};
   private bool logic_uScript_ChoiceInt_Out_441 = true;
   private uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_442 = new uScriptCon_ManualSwitch();
   /// <summary>
   /// Fourth yocho effect of set 1, matching fish_1_4 at node 406.
   /// </summary>
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_443 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_443 = "fish_yocho_1_4";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_443 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_445 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_445 = "fish_yocho_3_1";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_445 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_448 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_448 = "fish_yocho_2_2";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_448 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_451 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_451 = "fish_yocho_2_3";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_451 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_453 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_453 = "fish_yocho_2_1";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_453 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_454 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_454 = "fish_yocho_3_2";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_454 = true;
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_457 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_457 = "fish_yocho_3_3";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_457 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_459 = new uScriptAct_SubtractInt( );
   /// <summary>
   /// All SubtractInt nodes take 1 away per pass. Starting from 5, as set by nodes 357, 603 and
   /// 664, it takes five passes to reach 0.
   /// </summary>
   private int logic_uScriptAct_SubtractInt_B_459 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_459 = true;
   /// <summary>
   /// SubtractInt nodes 460 to 482 and 657 to 678 all subtract 1, thirty nodes in all. Node 751 is
   /// the only SubtractInt without a B constant.
   /// </summary>
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_460 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_460 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_460 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_461 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_461 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_461 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_462 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_462 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_462 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_463 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_463 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_463 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_466 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_466 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_466 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_469 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_469 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_469 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_470 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_470 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_470 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_471 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_471 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_471 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_472 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_472 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_472 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_473 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_473 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_473 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_474 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_474 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_474 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_475 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_475 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_475 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_476 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_476 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_476 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_477 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_477 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_477 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_478 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_478 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_478 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_479 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_479 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_479 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_480 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_480 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_480 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_481 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_481 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_481 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_482 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_482 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_482 = true;
   /// <summary>
   /// Atk4 step loop check. Node 486's "step_target" is declared next to it.
   /// </summary>
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_485 = new uScript_MecanimStateIs();
   private System.String logic_uScript_MecanimStateIs_name_485 = "root.atk4_step_2_loop";
   private bool logic_uScript_MecanimStateIs_Yes_485 = true;
   private bool logic_uScript_MecanimStateIs_No_485 = true;
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_486 = new uScriptAct_SendSignal( );
   private string logic_uScriptAct_SendSignal_signalName_486 = "step_target";
   private bool logic_uScriptAct_SendSignal_Out_486 = true;
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_487 = new uScript_DelayFixed();
   private System.Single logic_uScript_DelayFixed_Duration_487 = (System.Single) 0.1;
   private string[] logic_uScript_DelayFixed_StopSignal_487 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_487 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_487 = true;
   private bool logic_uScript_DelayFixed_Stopped_487 = true;
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_488 = new uScript_DelayFixed();
   private System.Single logic_uScript_DelayFixed_Duration_488 = (System.Single) 0.1;
   private string[] logic_uScript_DelayFixed_StopSignal_488 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_488 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_488 = true;
   private bool logic_uScript_DelayFixed_Stopped_488 = true;
   /// <summary>
   /// The "b" form of the atk3 step loop. Node 574 is the matching "root.atk1_b_step_2_loop".
   /// </summary>
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_489 = new uScript_MecanimStateIs();
   private System.String logic_uScript_MecanimStateIs_name_489 = "root.atk3_b_step_2_loop";
   private bool logic_uScript_MecanimStateIs_Yes_489 = true;
   private bool logic_uScript_MecanimStateIs_No_489 = true;
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_490 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_490 = string.Empty;
   private string logic_uScriptCon_CompareString_B_490 = "move_back_step";
   private bool logic_uScriptCon_CompareString_Same_490 = true;
   private bool logic_uScriptCon_CompareString_Different_490 = true;
   /// <summary>
   /// Node 492 backs off for 0.5 at speed 30. Nodes 492 and 567 are the only two MoveBack nodes,
   /// and they share every constant.
   /// </summary>
   private uScript_BossBaseMoveBack logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_492 = new uScript_BossBaseMoveBack();
   private System.Single logic_uScript_BossBaseMoveBack_time0_492 = (System.Single) 0.5;
   /// <summary>
   /// Move-back time 0.5 with speed 30. Node 567 uses the same pair, though it is reached by the
   /// "short" signal.
   /// </summary>
   private System.Single logic_uScript_BossBaseMoveBack_speed0_492 = (System.Single) 30;
   private string[] logic_uScript_BossBaseMoveBack_stopSignals_492 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_BossBaseMoveBack_Immediate_492 = (bool) true;
   private bool logic_uScript_BossBaseMoveBack_Finished_492 = true;
   /// <summary>
   /// "move_end" after the move-back at node 492.
   /// </summary>
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_495 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_495 = "move_end";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_495 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_495 = true;
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_497 = new uScriptAct_SendSignal( );
   /// <summary>
   /// Matches node 490. "move_back_step_short" at node 572 is a separate name, and node 566
   /// compares it.
   /// </summary>
   private string logic_uScriptAct_SendSignal_signalName_497 = "move_back_step";
   private bool logic_uScriptAct_SendSignal_Out_497 = true;
   /// <summary>
   /// Right-side partner of "L_leg" at node 152.
   /// </summary>
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_502 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_502 = string.Empty;
   private string logic_uScriptCon_CompareString_B_502 = "R_leg";
   private bool logic_uScriptCon_CompareString_Same_502 = true;
   private bool logic_uScriptCon_CompareString_Different_502 = true;
   /// <summary>
   /// Third "stop" raiser, set up like nodes 174 and 201.
   /// </summary>
   private uScript_RiseInterruption logic_uScript_RiseInterruption_uScript_RiseInterruption_505 = new uScript_RiseInterruption();
   private string logic_uScript_RiseInterruption_signalName_505 = "stop";
   private bool logic_uScript_RiseInterruption_Out_505 = true;
   /// <summary>
   /// The death names appear twice each: trigger 509 and transition 715 use "stand_dead", trigger
   /// 511 and transition 713 use "down_dead". A rename must cover both the trigger and the
   /// transition.
   /// </summary>
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_509 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_509 = "stand_dead";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_509 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_509 = true;
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_511 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_511 = "down_dead";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_511 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_511 = true;
   /// <summary>
   /// Second CompareBool, with the same flag defaults as node 111.
   /// </summary>
   private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_515 = new uScriptCon_CompareBool();
   private bool logic_uScriptCon_CompareBool_True_515 = (bool) true;
   private bool logic_uScriptCon_CompareBool_False_515 = true;
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_517 = new uScript_DelayFixed();
   private string[] logic_uScript_DelayFixed_StopSignal_517 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_517 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_517 = true;
   private bool logic_uScript_DelayFixed_Stopped_517 = true;
   /// <summary>
   /// The only "down_end" trigger, paired with the down branch at node 172 and transition node 712.
   /// </summary>
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_519 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_519 = "down_end";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_519 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_519 = true;
   /// <summary>
   /// Damage loops come as a pair: "root.dmgR_2_loop" here and "root.dmgL_2_loop" at node 537, with
   /// transitions "dmgR_1" (711) and "dmgL_1" (710).
   /// </summary>
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_523 = new uScript_MecanimStateIs();
   private System.String logic_uScript_MecanimStateIs_name_523 = "root.dmgR_2_loop";
   private bool logic_uScript_MecanimStateIs_Yes_523 = true;
   private bool logic_uScript_MecanimStateIs_No_523 = true;
   /// <summary>
   /// Nodes 526 and 530 both fire "dmg_end".
   /// </summary>
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_526 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_526 = "dmg_end";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_526 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_526 = true;
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_528 = new uScript_DelayFixed();
   private string[] logic_uScript_DelayFixed_StopSignal_528 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_528 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_528 = true;
   private bool logic_uScript_DelayFixed_Stopped_528 = true;
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_530 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_530 = "dmg_end";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_530 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_530 = true;
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_531 = new uScript_DelayFixed();
   private string[] logic_uScript_DelayFixed_StopSignal_531 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_531 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_531 = true;
   private bool logic_uScript_DelayFixed_Stopped_531 = true;
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_537 = new uScript_MecanimStateIs();
   private System.String logic_uScript_MecanimStateIs_name_537 = "root.dmgL_2_loop";
   private bool logic_uScript_MecanimStateIs_Yes_537 = true;
   private bool logic_uScript_MecanimStateIs_No_537 = true;
   /// <summary>
   /// MoveNextWeak nodes 539, 775 and 778 all start with an empty target name, so the name passed
   /// each time is not a constant here.
   /// </summary>
   private uScript_BossBaseMoveNextWeak logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_539 = new uScript_BossBaseMoveNextWeak();
   private string logic_uScript_BossBaseMoveNextWeak_targetName_539 = string.Empty;
   private bool logic_uScript_BossBaseMoveNextWeak_Out_539 = true;
   /// <summary>
   /// "atk2_smoke" is the only effect name here tied to atk2.
   /// </summary>
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_541 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_541 = "atk2_smoke";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_541 = true;
   private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_544 = new uScript_BossBaseDestroyBossEffect();
   private bool logic_uScript_BossBaseDestroyBossEffect_Out_544 = true;
   /// <summary>
   /// Collision partner of "slide", which node 380 creates.
   /// </summary>
   private uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_547 = new uScript_BossBaseCreateBossEffect();
   private string logic_uScript_BossBaseCreateBossEffect_name_547 = "slide_col";
   private bool logic_uScript_BossBaseCreateBossEffect_Out_547 = true;
   private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_549 = new uScript_BossBaseDestroyBossEffect();
   private bool logic_uScript_BossBaseDestroyBossEffect_Out_549 = true;
   private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_551 = new uScriptAct_SetBool( );
   private bool logic_uScriptAct_SetBool_Out_551 = true;
   private bool logic_uScriptAct_SetBool_SetTrue_551 = (bool) true;
   private bool logic_uScriptAct_SetBool_SetFalse_551 = (bool) true;
   /// <summary>
   /// Node 552 waits 1.2 seconds. The fixed waits here are 0.1, 0.3, 0.44, 0.5, 1, 1.2, 1.34 and
   /// 1.5 seconds.
   /// </summary>
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_552 = new uScript_DelayFixed();
   private System.Single logic_uScript_DelayFixed_Duration_552 = (System.Single) 1.2;
   private string[] logic_uScript_DelayFixed_StopSignal_552 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_552 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_552 = true;
   private bool logic_uScript_DelayFixed_Stopped_552 = true;
   private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_555 = new uScriptAct_SetBool( );
   private bool logic_uScriptAct_SetBool_Out_555 = true;
   private bool logic_uScriptAct_SetBool_SetTrue_555 = (bool) true;
   private bool logic_uScriptAct_SetBool_SetFalse_555 = (bool) true;
   /// <summary>
   /// 1.34 seconds, 0.14 longer than node 552's 1.2.
   /// </summary>
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_556 = new uScript_DelayFixed();
   private System.Single logic_uScript_DelayFixed_Duration_556 = (System.Single) 1.34;
   private string[] logic_uScript_DelayFixed_StopSignal_556 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_556 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_556 = true;
   private bool logic_uScript_DelayFixed_Stopped_556 = true;
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_563 = new uScriptAct_SendSignal( );
   /// <summary>
   /// Matches node 156's compare.
   /// </summary>
   private string logic_uScriptAct_SendSignal_signalName_563 = "action_wait_set";
   private bool logic_uScriptAct_SendSignal_Out_563 = true;
   /// <summary>
   /// Paired with sender 572. The name shares the "move_back_step" stem with node 490, so spell the
   /// "_short" suffix exactly.
   /// </summary>
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_566 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_566 = string.Empty;
   private string logic_uScriptCon_CompareString_B_566 = "move_back_step_short";
   private bool logic_uScriptCon_CompareString_Same_566 = true;
   private bool logic_uScriptCon_CompareString_Different_566 = true;
   /// <summary>
   /// Same 0.5 time and speed 30 as node 492.
   /// </summary>
   private uScript_BossBaseMoveBack logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_567 = new uScript_BossBaseMoveBack();
   private System.Single logic_uScript_BossBaseMoveBack_time0_567 = (System.Single) 0.5;
   private System.Single logic_uScript_BossBaseMoveBack_speed0_567 = (System.Single) 30;
   private string[] logic_uScript_BossBaseMoveBack_stopSignals_567 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_BossBaseMoveBack_Immediate_567 = (bool) true;
   private bool logic_uScript_BossBaseMoveBack_Finished_567 = true;
   /// <summary>
   /// "move_end" after the short move-back.
   /// </summary>
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_568 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_568 = "move_end";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_568 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_568 = true;
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_572 = new uScriptAct_SendSignal( );
   private string logic_uScriptAct_SendSignal_signalName_572 = "move_back_step_short";
   private bool logic_uScriptAct_SendSignal_Out_572 = true;
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_574 = new uScript_MecanimStateIs();
   private System.String logic_uScript_MecanimStateIs_name_574 = "root.atk1_b_step_2_loop";
   private bool logic_uScript_MecanimStateIs_Yes_574 = true;
   private bool logic_uScript_MecanimStateIs_No_574 = true;
   /// <summary>
   /// Log nodes 576, 578, 581, 583, 584, 586 and 649 all start with an empty prefix, postfix and
   /// target array, so their output depends on what is placed in them.
   /// </summary>
   private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_576 = new uScriptAct_Log( );
   private object logic_uScriptAct_Log_Prefix_576 = string.Empty;
   private object[] logic_uScriptAct_Log_Target_576 = new object[]{};
   private object logic_uScriptAct_Log_Postfix_576 = string.Empty;
   private bool logic_uScriptAct_Log_Out_576 = true;
   private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_578 = new uScriptAct_Log( );
   private object logic_uScriptAct_Log_Prefix_578 = string.Empty;
   private object[] logic_uScriptAct_Log_Target_578 = new object[]{};
   private object logic_uScriptAct_Log_Postfix_578 = string.Empty;
   private bool logic_uScriptAct_Log_Out_578 = true;
   private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_581 = new uScriptAct_Log( );
   private object logic_uScriptAct_Log_Prefix_581 = string.Empty;
   private object[] logic_uScriptAct_Log_Target_581 = new object[]{};
   private object logic_uScriptAct_Log_Postfix_581 = string.Empty;
   private bool logic_uScriptAct_Log_Out_581 = true;
   private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_583 = new uScriptAct_Log( );
   private object logic_uScriptAct_Log_Prefix_583 = string.Empty;
   private object[] logic_uScriptAct_Log_Target_583 = new object[]{};
   private object logic_uScriptAct_Log_Postfix_583 = string.Empty;
   private bool logic_uScriptAct_Log_Out_583 = true;
   private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_584 = new uScriptAct_Log( );
   private object logic_uScriptAct_Log_Prefix_584 = string.Empty;
   private object[] logic_uScriptAct_Log_Target_584 = new object[]{};
   private object logic_uScriptAct_Log_Postfix_584 = string.Empty;
   private bool logic_uScriptAct_Log_Out_584 = true;
   private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_586 = new uScriptAct_Log( );
   private object logic_uScriptAct_Log_Prefix_586 = string.Empty;
   private object[] logic_uScriptAct_Log_Target_586 = new object[]{};
   private object logic_uScriptAct_Log_Postfix_586 = string.Empty;
   private bool logic_uScriptAct_Log_Out_586 = true;
   private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_589 = new uScriptAct_SetBool( );
   private bool logic_uScriptAct_SetBool_Out_589 = true;
   private bool logic_uScriptAct_SetBool_SetTrue_589 = (bool) true;
   private bool logic_uScriptAct_SetBool_SetFalse_589 = (bool) true;
   /// <summary>
   /// A fixed one second wait, unlike the 0.1, 0.3 and 1.5 waits elsewhere.
   /// </summary>
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_590 = new uScript_DelayFixed();
   private System.Single logic_uScript_DelayFixed_Duration_590 = (System.Single) 1;
   private string[] logic_uScript_DelayFixed_StopSignal_590 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_590 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_590 = true;
   private bool logic_uScript_DelayFixed_Stopped_590 = true;
   /// <summary>
   /// "root.atk3_3b" has no loop suffix. It is the only "3b" state name here.
   /// </summary>
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_591 = new uScript_MecanimStateIs();
   private System.String logic_uScript_MecanimStateIs_name_591 = "root.atk3_3b";
   private bool logic_uScript_MecanimStateIs_Yes_591 = true;
   private bool logic_uScript_MecanimStateIs_No_591 = true;
   /// <summary>
   /// 0.44 seconds, the odd value among the short waits.
   /// </summary>
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_593 = new uScript_DelayFixed();
   private System.Single logic_uScript_DelayFixed_Duration_593 = (System.Single) 0.44;
   private string[] logic_uScript_DelayFixed_StopSignal_593 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_593 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_593 = true;
   private bool logic_uScript_DelayFixed_Stopped_593 = true;
   private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_594 = new uScriptAct_SetBool( );
   private bool logic_uScriptAct_SetBool_Out_594 = true;
   private bool logic_uScriptAct_SetBool_SetTrue_594 = (bool) true;
   private bool logic_uScriptAct_SetBool_SetFalse_594 = (bool) true;
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_597 = new uScriptAct_SendSignal( );
   private string logic_uScriptAct_SendSignal_signalName_597 = "atkSelect";
   private bool logic_uScriptAct_SendSignal_Out_597 = true;
   private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_598 = new uScript_BossBaseStateSetInt();
   private string logic_uScript_BossBaseStateSetInt_name_598 = "atk_ID";
   private bool logic_uScript_BossBaseStateSetInt_hostOnly_598 = (bool) true;
   private bool logic_uScript_BossBaseStateSetInt_Out_598 = true;
   private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_601 = new uScriptCon_CompareInt();
   private bool logic_uScriptCon_CompareInt_GreaterThan_601 = true;
   private bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_601 = true;
   private bool logic_uScriptCon_CompareInt_EqualTo_601 = true;
   private bool logic_uScriptCon_CompareInt_NotEqualTo_601 = true;
   private bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_601 = true;
   private bool logic_uScriptCon_CompareInt_LessThan_601 = true;
   /// <summary>
   /// Writes 5, matching nodes 357 and 664. With a SubtractInt taking 1 per pass, it reaches 0
   /// after five passes.
   /// </summary>
   private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_603 = new uScriptAct_SetInt( );
   private int logic_uScriptAct_SetInt_Value_603 = (int) 5;
   private bool logic_uScriptAct_SetInt_Out_603 = true;
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_604 = new uScript_MecanimStateIs();
   private System.String logic_uScript_MecanimStateIs_name_604 = "root.atk5_2_loop";
   private bool logic_uScript_MecanimStateIs_Yes_604 = true;
   private bool logic_uScript_MecanimStateIs_No_604 = true;
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_608 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_608 = "atk_loop_end";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_608 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_608 = true;
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_610 = new uScript_DelayFixed();
   private string[] logic_uScript_DelayFixed_StopSignal_610 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_610 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_610 = true;
   private bool logic_uScript_DelayFixed_Stopped_610 = true;
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_614 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_614 = "atk_loop_end";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_614 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_614 = true;
   /// <summary>
   /// A second atk5 loop check, separate from node 604's "root.atk5_2_loop".
   /// </summary>
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_615 = new uScript_MecanimStateIs();
   private System.String logic_uScript_MecanimStateIs_name_615 = "root.atk5_4_loop";
   private bool logic_uScript_MecanimStateIs_Yes_615 = true;
   private bool logic_uScript_MecanimStateIs_No_615 = true;
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_619 = new uScript_DelayFixed();
   private string[] logic_uScript_DelayFixed_StopSignal_619 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_619 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_619 = true;
   private bool logic_uScript_DelayFixed_Stopped_619 = true;
   private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_622 = new uScriptAct_GUILayoutButton();
   /// <summary>
   /// Debug buttons for atk1 to atk6 (nodes 622 to 626 and 770). Their labels echo the transition
   /// names at nodes 758 to 768.
   /// </summary>
   private string logic_uScriptAct_GUILayoutButton_Text_622 = "atk1";
   /// <summary>
   /// Each debug button has an empty tooltip and style and an empty options array.
   /// </summary>
   private string logic_uScriptAct_GUILayoutButton_Tooltip_622 = string.Empty;
   private string logic_uScriptAct_GUILayoutButton_Style_622 = string.Empty;
   private UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_622 = new UnityEngine.GUILayoutOption[]{};
   private bool logic_uScriptAct_GUILayoutButton_Out_622 = true;
   private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_623 = new uScriptAct_GUILayoutButton();
   private string logic_uScriptAct_GUILayoutButton_Text_623 = "atk2";
   private string logic_uScriptAct_GUILayoutButton_Tooltip_623 = string.Empty;
   private string logic_uScriptAct_GUILayoutButton_Style_623 = string.Empty;
   private UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_623 = new UnityEngine.GUILayoutOption[]{};
   private bool logic_uScriptAct_GUILayoutButton_Out_623 = true;
   private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_624 = new uScriptAct_GUILayoutButton();
   private string logic_uScriptAct_GUILayoutButton_Text_624 = "atk3";
   private string logic_uScriptAct_GUILayoutButton_Tooltip_624 = string.Empty;
   private string logic_uScriptAct_GUILayoutButton_Style_624 = string.Empty;
   private UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_624 = new UnityEngine.GUILayoutOption[]{};
   private bool logic_uScriptAct_GUILayoutButton_Out_624 = true;
   private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_625 = new uScriptAct_GUILayoutButton();
   private string logic_uScriptAct_GUILayoutButton_Text_625 = "atk4";
   private string logic_uScriptAct_GUILayoutButton_Tooltip_625 = string.Empty;
   private string logic_uScriptAct_GUILayoutButton_Style_625 = string.Empty;
   private UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_625 = new UnityEngine.GUILayoutOption[]{};
   private bool logic_uScriptAct_GUILayoutButton_Out_625 = true;
   private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_626 = new uScriptAct_GUILayoutButton();
   private string logic_uScriptAct_GUILayoutButton_Text_626 = "atk5";
   private string logic_uScriptAct_GUILayoutButton_Tooltip_626 = string.Empty;
   private string logic_uScriptAct_GUILayoutButton_Style_626 = string.Empty;
   private UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_626 = new UnityEngine.GUILayoutOption[]{};
   private bool logic_uScriptAct_GUILayoutButton_Out_626 = true;
   /// <summary>
   /// Writes 1, like nodes 91, 344 and 351.
   /// </summary>
   private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_628 = new uScriptAct_SetInt( );
   private int logic_uScriptAct_SetInt_Value_628 = (int) 1;
   private bool logic_uScriptAct_SetInt_Out_628 = true;
   /// <summary>
   /// Nodes 629 (Summon) and 633, 635, 637 (Return) declare only their Out flags. There are three
   /// Return nodes against one Summon.
   /// </summary>
   private uScript_BossBase018Summon logic_uScript_BossBase018Summon_uScript_BossBase018Summon_629 = new uScript_BossBase018Summon();
   private bool logic_uScript_BossBase018Summon_Out_629 = true;
   private uScript_ChoiceInt logic_uScript_ChoiceInt_uScript_ChoiceInt_631 = new uScript_ChoiceInt();
   /// <summary>
   /// Two entries with equal weight (100 each), so 1 and 0 are each picked half of the time if the
   /// pick is proportional.
   /// </summary>
   private int[] logic_uScript_ChoiceInt_list_631 = new int[]{1, 0};
   /// <summary>
   /// Weights 100 and 100 over a total of 200.
   /// </summary>
   private float[] logic_uScript_ChoiceInt_weight_631 = new float[]{100f, 100f};
   private bool logic_uScript_ChoiceInt_Out_631 = true;
   private uScript_BossBase018Return logic_uScript_BossBase018Return_uScript_BossBase018Return_633 = new uScript_BossBase018Return();
   private bool logic_uScript_BossBase018Return_Out_633 = true;
   private uScript_BossBase018Return logic_uScript_BossBase018Return_uScript_BossBase018Return_635 = new uScript_BossBase018Return();
   private bool logic_uScript_BossBase018Return_Out_635 = true;
   private uScript_BossBase018Return logic_uScript_BossBase018Return_uScript_BossBase018Return_637 = new uScript_BossBase018Return();
   private bool logic_uScript_BossBase018Return_Out_637 = true;
   private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_640 = new uScriptCon_CompareInt();
   /// <summary>
   /// Fixed right-hand value for this compare. Values above, equal or below 1 each take their own
   /// outlet.
   /// </summary>
   private System.Int32 logic_uScriptCon_CompareInt_B_640 = (int) 1;
   private bool logic_uScriptCon_CompareInt_GreaterThan_640 = true;
   private bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_640 = true;
   private bool logic_uScriptCon_CompareInt_EqualTo_640 = true;
   private bool logic_uScriptCon_CompareInt_NotEqualTo_640 = true;
   private bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_640 = true;
   private bool logic_uScriptCon_CompareInt_LessThan_640 = true;
   private uScript_ChoiceInt logic_uScript_ChoiceInt_uScript_ChoiceInt_641 = new uScript_ChoiceInt();
   /// <summary>
   /// Only ID 2 carries weight here, since 1 and 0 are weighted 0. If the pick is proportional to
   /// weight, it returns 2 every time. Raise a weight above 0 to let 1 or 0 be picked again.
   /// </summary>
   private int[] logic_uScript_ChoiceInt_list_641 = new int[]{1, 2, 0};
   /// <summary>
   /// Weights by index: 1 gets 0, 2 gets 100, 0 gets 0. The total is 100, all of it on ID 2.
   /// </summary>
   private float[] logic_uScript_ChoiceInt_weight_641 = new float[]{0f, 100f, 0f};
   private bool logic_uScript_ChoiceInt_Out_641 = true;
   /// <summary>
   /// A boss_018_first_contact node. Its _Start call stores the boss and sets a pending flag. Its
   /// next Update casts BossBehavior to BossBehaviorMecanimBase, calls finishFirstContact and
   /// raises Finished, so the boss's behavior must be of that type and Update must run. Two _Start
   /// calls before one Update end in one finish, using the later boss.
   /// </summary>
   private boss_018_first_contact logic_boss_018_first_contact_boss_018_first_contact_642 = new boss_018_first_contact();
   /// <summary>
   /// LongToInt nodes 646 and 754 declare only their Out flags.
   /// </summary>
   private uScriptAct_LongToInt logic_uScriptAct_LongToInt_uScriptAct_LongToInt_646 = new uScriptAct_LongToInt( );
   private bool logic_uScriptAct_LongToInt_Out_646 = true;
   /// <summary>
   /// Declares only outlet flags, like node 109.
   /// </summary>
   private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_648 = new uScriptCon_CompareInt();
   private bool logic_uScriptCon_CompareInt_GreaterThan_648 = true;
   private bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_648 = true;
   private bool logic_uScriptCon_CompareInt_EqualTo_648 = true;
   private bool logic_uScriptCon_CompareInt_NotEqualTo_648 = true;
   private bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_648 = true;
   private bool logic_uScriptCon_CompareInt_LessThan_648 = true;
   /// <summary>
   /// Log node 649 is set up the same as 576 and the other five.
   /// </summary>
   private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_649 = new uScriptAct_Log( );
   private object logic_uScriptAct_Log_Prefix_649 = string.Empty;
   private object[] logic_uScriptAct_Log_Target_649 = new object[]{};
   private object logic_uScriptAct_Log_Postfix_649 = string.Empty;
   private bool logic_uScriptAct_Log_Out_649 = true;
   private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_650 = new uScriptCon_CompareInt();
   private bool logic_uScriptCon_CompareInt_GreaterThan_650 = true;
   private bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_650 = true;
   private bool logic_uScriptCon_CompareInt_EqualTo_650 = true;
   private bool logic_uScriptCon_CompareInt_NotEqualTo_650 = true;
   private bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_650 = true;
   private bool logic_uScriptCon_CompareInt_LessThan_650 = true;
   /// <summary>
   /// Another "atk_ID" setter.
   /// </summary>
   private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_655 = new uScript_BossBaseStateSetInt();
   private string logic_uScript_BossBaseStateSetInt_name_655 = "atk_ID";
   private bool logic_uScript_BossBaseStateSetInt_hostOnly_655 = (bool) true;
   private bool logic_uScript_BossBaseStateSetInt_Out_655 = true;
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_656 = new uScriptAct_SendSignal( );
   private string logic_uScriptAct_SendSignal_signalName_656 = "atkSelect";
   private bool logic_uScriptAct_SendSignal_Out_656 = true;
   /// <summary>
   /// Subtracts 1 like the other B-constant SubtractInt nodes.
   /// </summary>
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_657 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_657 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_657 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_662 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_662 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_662 = true;
   /// <summary>
   /// Third SetInt writing 5, with 357 and 603.
   /// </summary>
   private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_664 = new uScriptAct_SetInt( );
   private int logic_uScriptAct_SetInt_Value_664 = (int) 5;
   private bool logic_uScriptAct_SetInt_Out_664 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_665 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_665 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_665 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_666 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_666 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_666 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_668 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_668 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_668 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_669 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_669 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_669 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_672 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_672 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_672 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_673 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_673 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_673 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_675 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_675 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_675 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_678 = new uScriptAct_SubtractInt( );
   private int logic_uScriptAct_SubtractInt_B_678 = (int) 1;
   private bool logic_uScriptAct_SubtractInt_Out_678 = true;
   private uScript_ShakeCamera logic_uScript_ShakeCamera_uScript_ShakeCamera_679 = new uScript_ShakeCamera();
   /// <summary>
   /// Weaker but longer than the others: offset 3, fading over 5 seconds, against offset 6 or 5
   /// over 0.5 seconds.
   /// </summary>
   private System.Single logic_uScript_ShakeCamera_offsetAmount_679 = (System.Single) 3;
   private System.Single logic_uScript_ShakeCamera_fadeTime_679 = (System.Single) 5;
   private bool logic_uScript_ShakeCamera_Immediate_679 = (bool) true;
   private uScript_ShakeCamera logic_uScript_ShakeCamera_uScript_ShakeCamera_680 = new uScript_ShakeCamera();
   /// <summary>
   /// Nodes 680 to 683 use offset 6 and nodes 684 to 686 use offset 5, all fading in 0.5 seconds.
   /// </summary>
   private System.Single logic_uScript_ShakeCamera_offsetAmount_680 = (System.Single) 6;
   private System.Single logic_uScript_ShakeCamera_fadeTime_680 = (System.Single) 0.5;
   private bool logic_uScript_ShakeCamera_Immediate_680 = (bool) true;
   private uScript_ShakeCamera logic_uScript_ShakeCamera_uScript_ShakeCamera_681 = new uScript_ShakeCamera();
   private System.Single logic_uScript_ShakeCamera_offsetAmount_681 = (System.Single) 6;
   private System.Single logic_uScript_ShakeCamera_fadeTime_681 = (System.Single) 0.5;
   private bool logic_uScript_ShakeCamera_Immediate_681 = (bool) true;
   private uScript_ShakeCamera logic_uScript_ShakeCamera_uScript_ShakeCamera_682 = new uScript_ShakeCamera();
   private System.Single logic_uScript_ShakeCamera_offsetAmount_682 = (System.Single) 6;
   private System.Single logic_uScript_ShakeCamera_fadeTime_682 = (System.Single) 0.5;
   private bool logic_uScript_ShakeCamera_Immediate_682 = (bool) true;
   private uScript_ShakeCamera logic_uScript_ShakeCamera_uScript_ShakeCamera_683 = new uScript_ShakeCamera();
   private System.Single logic_uScript_ShakeCamera_offsetAmount_683 = (System.Single) 6;
   private System.Single logic_uScript_ShakeCamera_fadeTime_683 = (System.Single) 0.5;
   private bool logic_uScript_ShakeCamera_Immediate_683 = (bool) true;
   private uScript_ShakeCamera logic_uScript_ShakeCamera_uScript_ShakeCamera_684 = new uScript_ShakeCamera();
   private System.Single logic_uScript_ShakeCamera_offsetAmount_684 = (System.Single) 5;
   private System.Single logic_uScript_ShakeCamera_fadeTime_684 = (System.Single) 0.5;
   private bool logic_uScript_ShakeCamera_Immediate_684 = (bool) true;
   private uScript_ShakeCamera logic_uScript_ShakeCamera_uScript_ShakeCamera_685 = new uScript_ShakeCamera();
   private System.Single logic_uScript_ShakeCamera_offsetAmount_685 = (System.Single) 5;
   private System.Single logic_uScript_ShakeCamera_fadeTime_685 = (System.Single) 0.5;
   private bool logic_uScript_ShakeCamera_Immediate_685 = (bool) true;
   private uScript_ShakeCamera logic_uScript_ShakeCamera_uScript_ShakeCamera_686 = new uScript_ShakeCamera();
   private System.Single logic_uScript_ShakeCamera_offsetAmount_686 = (System.Single) 5;
   private System.Single logic_uScript_ShakeCamera_fadeTime_686 = (System.Single) 0.5;
   private bool logic_uScript_ShakeCamera_Immediate_686 = (bool) true;
   private uScript_BossBaseFindTargetCircle logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_687 = new uScript_BossBaseFindTargetCircle();
   /// <summary>
   /// Twice node 208's radius. This matches local_atk_range's default of 1000 but is not read from
   /// it.
   /// </summary>
   private float logic_uScript_BossBaseFindTargetCircle_radius_687 = (float) 1000;
   /// <summary>
   /// Written with explicit zeros, where node 208's point uses new Vector3(). Both start at the
   /// origin.
   /// </summary>
   private Vector3 logic_uScript_BossBaseFindTargetCircle_point_687 = new Vector3( 0.0f, 0.0f, 0.0f);
   private bool logic_uScript_BossBaseFindTargetCircle_Found_687 = true;
   private bool logic_uScript_BossBaseFindTargetCircle_NotFound_687 = true;
   /// <summary>
   /// "not_run" and "run" (node 691) are separate animator triggers, so the animator needs both
   /// names.
   /// </summary>
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_689 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_689 = "not_run";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_689 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_689 = true;
   private uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_691 = new uScript_BossBaseStateSetTrigger();
   private string logic_uScript_BossBaseStateSetTrigger_name_691 = "run";
   private bool logic_uScript_BossBaseStateSetTrigger_hostOnly_691 = (bool) true;
   private bool logic_uScript_BossBaseStateSetTrigger_Out_691 = true;
   private uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_693 = new uScript_BossBaseSetInviolabilityArea();
   /// <summary>
   /// Nodes 693 and 698 enable the area. Node 696 has no enable constant here.
   /// </summary>
   private bool logic_uScript_BossBaseSetInviolabilityArea_enable_693 = (bool) true;
   private bool logic_uScript_BossBaseSetInviolabilityArea_Out_693 = true;
   /// <summary>
   /// Only node 696 has no enable field, unlike 693 and 698.
   /// </summary>
   private uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_696 = new uScript_BossBaseSetInviolabilityArea();
   private bool logic_uScript_BossBaseSetInviolabilityArea_Out_696 = true;
   private uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_698 = new uScript_BossBaseSetInviolabilityArea();
   private bool logic_uScript_BossBaseSetInviolabilityArea_enable_698 = (bool) true;
   private bool logic_uScript_BossBaseSetInviolabilityArea_Out_698 = true;
   /// <summary>
   /// Half a second, the same length as the move-back time of nodes 492 and 567.
   /// </summary>
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_699 = new uScript_DelayFixed();
   private System.Single logic_uScript_DelayFixed_Duration_699 = (System.Single) 0.5;
   private string[] logic_uScript_DelayFixed_StopSignal_699 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_699 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_699 = true;
   private bool logic_uScript_DelayFixed_Stopped_699 = true;
   /// <summary>
   /// Nodes 701 and 702 send "atk_cnt_set" like 195 and 364.
   /// </summary>
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_701 = new uScriptAct_SendSignal( );
   private string logic_uScriptAct_SendSignal_signalName_701 = "atk_cnt_set";
   private bool logic_uScriptAct_SendSignal_Out_701 = true;
   private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_702 = new uScriptAct_SendSignal( );
   private string logic_uScriptAct_SendSignal_signalName_702 = "atk_cnt_set";
   private bool logic_uScriptAct_SendSignal_Out_702 = true;
   /// <summary>
   /// Nodes 704 and 708 write "atk_ID" like the others, with no constant value.
   /// </summary>
   private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_704 = new uScript_BossBaseStateSetInt();
   private string logic_uScript_BossBaseStateSetInt_name_704 = "atk_ID";
   private bool logic_uScript_BossBaseStateSetInt_hostOnly_704 = (bool) true;
   private bool logic_uScript_BossBaseStateSetInt_Out_704 = true;
   private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_708 = new uScript_BossBaseStateSetInt();
   private string logic_uScript_BossBaseStateSetInt_name_708 = "atk_ID";
   private bool logic_uScript_BossBaseStateSetInt_hostOnly_708 = (bool) true;
   private bool logic_uScript_BossBaseStateSetInt_Out_708 = true;
   /// <summary>
   /// Damage transitions for both sides. "dmgL_1" and "dmgR_1" (node 711) must match animator state
   /// names.
   /// </summary>
   private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_710 = new uScript_BossBaseStateTransition();
   private string logic_uScript_BossBaseStateTransition_name_710 = "dmgL_1";
   private bool logic_uScript_BossBaseStateTransition_hostOnly_710 = (bool) true;
   private bool logic_uScript_BossBaseStateTransition_Out_710 = true;
   private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_711 = new uScript_BossBaseStateTransition();
   private string logic_uScript_BossBaseStateTransition_name_711 = "dmgR_1";
   private bool logic_uScript_BossBaseStateTransition_hostOnly_711 = (bool) true;
   private bool logic_uScript_BossBaseStateTransition_Out_711 = true;
   /// <summary>
   /// The only transition into "down_1". Node 172 checks "root.down_2_loop" on the same branch.
   /// </summary>
   private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_712 = new uScript_BossBaseStateTransition();
   private string logic_uScript_BossBaseStateTransition_name_712 = "down_1";
   private bool logic_uScript_BossBaseStateTransition_hostOnly_712 = (bool) true;
   private bool logic_uScript_BossBaseStateTransition_Out_712 = true;
   private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_713 = new uScript_BossBaseStateTransition();
   private string logic_uScript_BossBaseStateTransition_name_713 = "down_dead";
   private bool logic_uScript_BossBaseStateTransition_hostOnly_713 = (bool) true;
   private bool logic_uScript_BossBaseStateTransition_Out_713 = true;
   private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_715 = new uScript_BossBaseStateTransition();
   private string logic_uScript_BossBaseStateTransition_name_715 = "stand_dead";
   private bool logic_uScript_BossBaseStateTransition_hostOnly_715 = (bool) true;
   private bool logic_uScript_BossBaseStateTransition_Out_715 = true;
   /// <summary>
   /// Writes 2, the same as local_atk3_wait_time's initial value.
   /// </summary>
   private uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_718 = new uScriptAct_SetFloat( );
   private float logic_uScriptAct_SetFloat_Value_718 = (float) 2;
   private bool logic_uScriptAct_SetFloat_Out_718 = true;
   /// <summary>
   /// A SetFloat with no Value constant, like nodes 159 to 168.
   /// </summary>
   private uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_720 = new uScriptAct_SetFloat( );
   private bool logic_uScriptAct_SetFloat_Out_720 = true;
   /// <summary>
   /// GetCurrentWeak nodes 721, 723, 730, 734, 739, 743, 773 and 779 declare no input constant,
   /// only an Out flag.
   /// </summary>
   private uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_721 = new uScript_BossBaseGetCurrentWeak();
   private bool logic_uScript_BossBaseGetCurrentWeak_Out_721 = true;
   private uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_723 = new uScript_BossBaseGetCurrentWeak();
   private bool logic_uScript_BossBaseGetCurrentWeak_Out_723 = true;
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_725 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_725 = string.Empty;
   /// <summary>
   /// B starts empty and is filled by the wired value before the compare runs. Nodes 733 and 747
   /// are the same.
   /// </summary>
   private string logic_uScriptCon_CompareString_B_725 = string.Empty;
   private bool logic_uScriptCon_CompareString_Same_725 = true;
   private bool logic_uScriptCon_CompareString_Different_725 = true;
   /// <summary>
   /// Same shape as node 721: an Out flag only.
   /// </summary>
   private uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_730 = new uScript_BossBaseGetCurrentWeak();
   private bool logic_uScript_BossBaseGetCurrentWeak_Out_730 = true;
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_733 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_733 = string.Empty;
   private string logic_uScriptCon_CompareString_B_733 = string.Empty;
   private bool logic_uScriptCon_CompareString_Same_733 = true;
   private bool logic_uScriptCon_CompareString_Different_733 = true;
   private uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_734 = new uScript_BossBaseGetCurrentWeak();
   private bool logic_uScript_BossBaseGetCurrentWeak_Out_734 = true;
   private uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_739 = new uScript_BossBaseGetCurrentWeak();
   private bool logic_uScript_BossBaseGetCurrentWeak_Out_739 = true;
   private uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_743 = new uScript_BossBaseGetCurrentWeak();
   private bool logic_uScript_BossBaseGetCurrentWeak_Out_743 = true;
   /// <summary>
   /// Third compare with both sides empty, the same as nodes 725 and 733.
   /// </summary>
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_747 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_747 = string.Empty;
   private string logic_uScriptCon_CompareString_B_747 = string.Empty;
   private bool logic_uScriptCon_CompareString_Same_747 = true;
   private bool logic_uScriptCon_CompareString_Different_747 = true;
   /// <summary>
   /// The debug label's text starts empty, so it shows nothing fixed here. Node 750 builds a label
   /// text with the prefix "ATK3キャンセル残り ".
   /// </summary>
   private uScriptAct_GUILayoutLabel logic_uScriptAct_GUILayoutLabel_uScriptAct_GUILayoutLabel_748 = new uScriptAct_GUILayoutLabel();
   private string logic_uScriptAct_GUILayoutLabel_Text_748 = string.Empty;
   private string logic_uScriptAct_GUILayoutLabel_Tooltip_748 = string.Empty;
   private string logic_uScriptAct_GUILayoutLabel_Style_748 = string.Empty;
   private UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutLabel_Options_748 = new UnityEngine.GUILayoutOption[]{};
   private bool logic_uScriptAct_GUILayoutLabel_Out_748 = true;
   private uScriptAct_Concatenate logic_uScriptAct_Concatenate_uScriptAct_Concatenate_750 = new uScriptAct_Concatenate();
   /// <summary>
   /// Prefix for the text built by this Concatenate. B is filled at run time, and Separator is
   /// empty, so the parts are joined with nothing between them.
   /// </summary>
   private System.Object[] logic_uScriptAct_Concatenate_A_750 = new System.Object[ ] { "ATK3キャンセル残り " };
   /// <summary>
   /// B starts as an empty array. The A prefix ends in a space, so a value appended after it is set
   /// off by one space even though Separator is empty.
   /// </summary>
   private object[] logic_uScriptAct_Concatenate_B_750 = new object[]{};
   private string logic_uScriptAct_Concatenate_Separator_750 = string.Empty;
   private bool logic_uScriptAct_Concatenate_Out_750 = true;
   private uScriptAct_SubtractInt logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_751 = new uScriptAct_SubtractInt( );
   /// <summary>
   /// No B constant here, unlike the other SubtractInt nodes. The amount to subtract arrives wired.
   /// </summary>
   private bool logic_uScriptAct_SubtractInt_Out_751 = true;
   /// <summary>
   /// Second LongToInt, matching node 646.
   /// </summary>
   private uScriptAct_LongToInt logic_uScriptAct_LongToInt_uScriptAct_LongToInt_754 = new uScriptAct_LongToInt( );
   private bool logic_uScriptAct_LongToInt_Out_754 = true;
   private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_756 = new uScript_MecanimStateIs();
   private System.String logic_uScript_MecanimStateIs_name_756 = "root.atk3_2_loop";
   private bool logic_uScript_MecanimStateIs_Yes_756 = true;
   private bool logic_uScript_MecanimStateIs_No_756 = true;
   /// <summary>
   /// Debug transitions use mixed names: "atk1_step_1", "atk3_step_1" and "atk4_step_1" go to step
   /// states, while "atk2_1", "atk5_1" and "atk6" do not. Each must match its animator state
   /// exactly.
   /// </summary>
   private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_758 = new uScript_BossBaseStateTransition();
   private string logic_uScript_BossBaseStateTransition_name_758 = "atk1_step_1";
   private bool logic_uScript_BossBaseStateTransition_hostOnly_758 = (bool) true;
   private bool logic_uScript_BossBaseStateTransition_Out_758 = true;
   private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_760 = new uScript_BossBaseStateTransition();
   private string logic_uScript_BossBaseStateTransition_name_760 = "atk2_1";
   private bool logic_uScript_BossBaseStateTransition_hostOnly_760 = (bool) true;
   private bool logic_uScript_BossBaseStateTransition_Out_760 = true;
   private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_763 = new uScript_BossBaseStateTransition();
   private string logic_uScript_BossBaseStateTransition_name_763 = "atk3_step_1";
   private bool logic_uScript_BossBaseStateTransition_hostOnly_763 = (bool) true;
   private bool logic_uScript_BossBaseStateTransition_Out_763 = true;
   private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_764 = new uScript_BossBaseStateTransition();
   private string logic_uScript_BossBaseStateTransition_name_764 = "atk4_step_1";
   private bool logic_uScript_BossBaseStateTransition_hostOnly_764 = (bool) true;
   private bool logic_uScript_BossBaseStateTransition_Out_764 = true;
   private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_767 = new uScript_BossBaseStateTransition();
   private string logic_uScript_BossBaseStateTransition_name_767 = "atk5_1";
   private bool logic_uScript_BossBaseStateTransition_hostOnly_767 = (bool) true;
   private bool logic_uScript_BossBaseStateTransition_Out_767 = true;
   private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_768 = new uScript_BossBaseStateTransition();
   private string logic_uScript_BossBaseStateTransition_name_768 = "atk6";
   private bool logic_uScript_BossBaseStateTransition_hostOnly_768 = (bool) true;
   private bool logic_uScript_BossBaseStateTransition_Out_768 = true;
   /// <summary>
   /// Sixth debug button, matching transition node 768's "atk6".
   /// </summary>
   private uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_770 = new uScriptAct_GUILayoutButton();
   private string logic_uScriptAct_GUILayoutButton_Text_770 = "atk6";
   private string logic_uScriptAct_GUILayoutButton_Tooltip_770 = string.Empty;
   private string logic_uScriptAct_GUILayoutButton_Style_770 = string.Empty;
   private UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_770 = new UnityEngine.GUILayoutOption[]{};
   private bool logic_uScriptAct_GUILayoutButton_Out_770 = true;
   private uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_773 = new uScript_BossBaseGetCurrentWeak();
   private bool logic_uScript_BossBaseGetCurrentWeak_Out_773 = true;
   /// <summary>
   /// Nodes 775 and 778 start with an empty target name, like node 539.
   /// </summary>
   private uScript_BossBaseMoveNextWeak logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_775 = new uScript_BossBaseMoveNextWeak();
   private string logic_uScript_BossBaseMoveNextWeak_targetName_775 = string.Empty;
   private bool logic_uScript_BossBaseMoveNextWeak_Out_775 = true;
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_777 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_777 = string.Empty;
   /// <summary>
   /// Compared against the current weak point name returned by the preceding GetCurrentWeak. Node
   /// 780 checks the same "head".
   /// </summary>
   private string logic_uScriptCon_CompareString_B_777 = "head";
   private bool logic_uScriptCon_CompareString_Same_777 = true;
   private bool logic_uScriptCon_CompareString_Different_777 = true;
   private uScript_BossBaseMoveNextWeak logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_778 = new uScript_BossBaseMoveNextWeak();
   private string logic_uScript_BossBaseMoveNextWeak_targetName_778 = string.Empty;
   private bool logic_uScript_BossBaseMoveNextWeak_Out_778 = true;
   /// <summary>
   /// Declared next to the second "head" compare at node 780, as node 773 is next to node 777.
   /// </summary>
   private uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_779 = new uScript_BossBaseGetCurrentWeak();
   private bool logic_uScript_BossBaseGetCurrentWeak_Out_779 = true;
   private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_780 = new uScriptCon_CompareString();
   private string logic_uScriptCon_CompareString_A_780 = string.Empty;
   private string logic_uScriptCon_CompareString_B_780 = "head";
   private bool logic_uScriptCon_CompareString_Same_780 = true;
   private bool logic_uScriptCon_CompareString_Different_780 = true;
   private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_785 = new uScript_PlaySound();
   /// <summary>
   /// Nodes 785 to 788, 797 and 798 play "nt_bat_290". Nodes 789, 791, 793, 795, 800, 802 and 804
   /// play "nt_bat_291".
   /// </summary>
   private string logic_uScript_PlaySound_name_785 = "nt_bat_290";
   private bool logic_uScript_PlaySound_Immediate_785 = (bool) true;
   private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_786 = new uScript_PlaySound();
   private string logic_uScript_PlaySound_name_786 = "nt_bat_290";
   private bool logic_uScript_PlaySound_Immediate_786 = (bool) true;
   private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_787 = new uScript_PlaySound();
   private string logic_uScript_PlaySound_name_787 = "nt_bat_290";
   private bool logic_uScript_PlaySound_Immediate_787 = (bool) true;
   private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_788 = new uScript_PlaySound();
   private string logic_uScript_PlaySound_name_788 = "nt_bat_290";
   private bool logic_uScript_PlaySound_Immediate_788 = (bool) true;
   private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_789 = new uScript_PlaySound();
   private string logic_uScript_PlaySound_name_789 = "nt_bat_291";
   private bool logic_uScript_PlaySound_Immediate_789 = (bool) true;
   /// <summary>
   /// The 1.5 second delays between sounds are nodes 790, 792, 794, 796, 799, 801 and 803, seven in
   /// all.
   /// </summary>
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_790 = new uScript_DelayFixed();
   /// <summary>
   /// Every delay between these sounds lasts 1.5 seconds. With five such gaps, a full chain runs
   /// 7.5 seconds.
   /// </summary>
   private System.Single logic_uScript_DelayFixed_Duration_790 = (System.Single) 1.5;
   private string[] logic_uScript_DelayFixed_StopSignal_790 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_790 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_790 = true;
   private bool logic_uScript_DelayFixed_Stopped_790 = true;
   /// <summary>
   /// Plays "nt_bat_291", one of seven nodes that use that name.
   /// </summary>
   private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_791 = new uScript_PlaySound();
   private string logic_uScript_PlaySound_name_791 = "nt_bat_291";
   private bool logic_uScript_PlaySound_Immediate_791 = (bool) true;
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_792 = new uScript_DelayFixed();
   private System.Single logic_uScript_DelayFixed_Duration_792 = (System.Single) 1.5;
   private string[] logic_uScript_DelayFixed_StopSignal_792 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_792 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_792 = true;
   private bool logic_uScript_DelayFixed_Stopped_792 = true;
   private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_793 = new uScript_PlaySound();
   private string logic_uScript_PlaySound_name_793 = "nt_bat_291";
   private bool logic_uScript_PlaySound_Immediate_793 = (bool) true;
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_794 = new uScript_DelayFixed();
   private System.Single logic_uScript_DelayFixed_Duration_794 = (System.Single) 1.5;
   private string[] logic_uScript_DelayFixed_StopSignal_794 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_794 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_794 = true;
   private bool logic_uScript_DelayFixed_Stopped_794 = true;
   private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_795 = new uScript_PlaySound();
   private string logic_uScript_PlaySound_name_795 = "nt_bat_291";
   private bool logic_uScript_PlaySound_Immediate_795 = (bool) true;
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_796 = new uScript_DelayFixed();
   private System.Single logic_uScript_DelayFixed_Duration_796 = (System.Single) 1.5;
   private string[] logic_uScript_DelayFixed_StopSignal_796 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_796 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_796 = true;
   private bool logic_uScript_DelayFixed_Stopped_796 = true;
   private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_797 = new uScript_PlaySound();
   private string logic_uScript_PlaySound_name_797 = "nt_bat_290";
   private bool logic_uScript_PlaySound_Immediate_797 = (bool) true;
   private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_798 = new uScript_PlaySound();
   private string logic_uScript_PlaySound_name_798 = "nt_bat_290";
   private bool logic_uScript_PlaySound_Immediate_798 = (bool) true;
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_799 = new uScript_DelayFixed();
   private System.Single logic_uScript_DelayFixed_Duration_799 = (System.Single) 1.5;
   private string[] logic_uScript_DelayFixed_StopSignal_799 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_799 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_799 = true;
   private bool logic_uScript_DelayFixed_Stopped_799 = true;
   private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_800 = new uScript_PlaySound();
   private string logic_uScript_PlaySound_name_800 = "nt_bat_291";
   private bool logic_uScript_PlaySound_Immediate_800 = (bool) true;
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_801 = new uScript_DelayFixed();
   private System.Single logic_uScript_DelayFixed_Duration_801 = (System.Single) 1.5;
   private string[] logic_uScript_DelayFixed_StopSignal_801 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_801 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_801 = true;
   private bool logic_uScript_DelayFixed_Stopped_801 = true;
   private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_802 = new uScript_PlaySound();
   private string logic_uScript_PlaySound_name_802 = "nt_bat_291";
   private bool logic_uScript_PlaySound_Immediate_802 = (bool) true;
   private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_803 = new uScript_DelayFixed();
   private System.Single logic_uScript_DelayFixed_Duration_803 = (System.Single) 1.5;
   private string[] logic_uScript_DelayFixed_StopSignal_803 = new string[]{"stop","coop_stop"};
   private bool logic_uScript_DelayFixed_Immediate_803 = (bool) true;
   private bool logic_uScript_DelayFixed_AfterDelay_803 = true;
   private bool logic_uScript_DelayFixed_Stopped_803 = true;
   private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_804 = new uScript_PlaySound();
   private string logic_uScript_PlaySound_name_804 = "nt_bat_291";
   private bool logic_uScript_PlaySound_Immediate_804 = (bool) true;
   /// <summary>
   /// AccumulationDamage nodes 1576, 1579 and 1588 declare only their Out flags.
   /// </summary>
   private uScript_BossBaseAccumulationDamage logic_uScript_BossBaseAccumulationDamage_uScript_BossBaseAccumulationDamage_1576 = new uScript_BossBaseAccumulationDamage();
   private bool logic_uScript_BossBaseAccumulationDamage_Out_1576 = true;
   private uScript_BossBaseAccumulationDamage logic_uScript_BossBaseAccumulationDamage_uScript_BossBaseAccumulationDamage_1579 = new uScript_BossBaseAccumulationDamage();
   private bool logic_uScript_BossBaseAccumulationDamage_Out_1579 = true;
   private uScript_BossBaseAccumulationDamage logic_uScript_BossBaseAccumulationDamage_uScript_BossBaseAccumulationDamage_1588 = new uScript_BossBaseAccumulationDamage();
   private bool logic_uScript_BossBaseAccumulationDamage_Out_1588 = true;
   /// <summary>
   /// Holds the signal name from the incoming event. The string compares read it as A.
   /// </summary>
   System.String event_UnityEngine_GameObject_Signal_15 = string.Empty;
   /// <summary>
   /// Starts empty. It is one of two event fields, next to the signal name slot for event 15.
   /// </summary>
   System.String event_UnityEngine_GameObject_targetName_147 = string.Empty;
    /// <summary>
    /// No setup here. Every node is built by its field initializer.
    /// </summary>
    public boss_018_logic()
    {
    }
   
}
