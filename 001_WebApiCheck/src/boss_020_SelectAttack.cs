/*
 * Picks a boss attack id and a target point on each call of In, and reports the outcome through
 * the Success or Failed event. In copies its arguments into the external_ fields and starts with a
 * circle search of radius 2600. A miss falls back to a random search, which either forces id 6 or
 * raises Failed. A hit measures the distance from the boss's "mesh" node and runs a corner check;
 * the result sets normal or corner mode, which together with IsBarrier chooses one of three
 * weighted id lists. A ManualSwitch routes the chosen id to a branch that may refine the target
 * with a ray or close circle search, compares distances with fixed limits and sets NeedMove and
 * IsMovetoFront before Success. The relays pass state only through the local_ and external_
 * fields, and the posture and corner steps resume through their nodes' Out events.
 */
using UnityEngine;

[System.Serializable]
[NodePath("Graphs")]

[FriendlyName("boss_020_SelectAttack","")]
public class boss_020_SelectAttack : uScriptLogic
{
   
    /// <summary>
    /// Payload for Success and Failed. A fresh instance is filled from the external_ fields at the
    /// moment an event fires, so listeners see the id, point and flags as they stood when the chain
    /// reached its end.
    /// </summary>
    public class LogicEventArgs : System.EventArgs
    {
/// <summary>
/// Holds external_45 at the time of the event: the caller's point as overwritten by the 2600
/// circle, random or ray search. The 500-radius search keeps its own point, so it never changes
/// this value.
/// </summary>
public UnityEngine.Vector3 TargetPos;
/// <summary>
/// The id chosen by one of the weighted lists, or 6 on the random fallback. When Failed follows a
/// random-search miss, it is still the caller's atkID.
/// </summary>
public int atkID;
/// <summary>
/// Every Success path sets this just before the event, through SetBool node 32 or 54. Failed
/// reports whatever the field held before.
/// </summary>
public bool NeedMove;
/// <summary>
/// Only SetBool nodes 46, 50 and 74 set this. In does not reset it, so a run that skips those nodes
/// reports the value left by an earlier call, or false for a new instance.
/// </summary>
public bool IsMovetoFront;
}   
   // -------------------------------
   //             Variables
   // -------------------------------
   private Vector3 local_10_UnityEngine_Vector3 = new Vector3( (float) 0, (float) 0, (float) 0 );
   
   /// <summary>
   /// Mesh position reported by the second posture node. Only the ray branches read it; the first
   /// posture node fills local_10 for the circle-target distance.
   /// </summary>
   private Vector3 local_40_UnityEngine_Vector3 = new Vector3( (float) 0, (float) 0, (float) 0 );

   /// <summary>
   /// Shared by both distance nodes and every float compare. Relay_In_38 overwrites the
   /// circle-target distance, so compares that run after a ray hit see the boss-to-ray-point
   /// distance instead.
   /// </summary>
   private float local_Distance_System_Single = (float) 0;

   /// <summary>
   /// True when CheckBossOnCorner reported 0 and false otherwise. Switch outputs 1, 2 and 4 read it
   /// later to choose between searching further and ending with NeedMove false.
   /// </summary>
   private bool local_SelectAttack_IsNormalMode_System_Boolean = (bool) false;

   /// <summary>
   /// Raw corner Result, copied here by CheckBossOnCorner_Out_58 and compared with 0 in
   /// Relay_In_60.
   /// </summary>
   private int local_62_System_Int32 = (int) 0;
   


   // External Variable Declarations
   private BossBase external_36;
   /// <summary>
   /// The caller's IsBarrier. It is read only in Relay_In_17, where it picks between the two
   /// normal-mode weight lists.
   /// </summary>
   private bool external_18;
   /// <summary>
   /// Working attack id. It is seeded with the caller's atkID, overwritten by a choice node or by
   /// SetInt 6, and fed to the ManualSwitch as its current output.
   /// </summary>
   private int external_21;
   /// <summary>
   /// Working target point. It is seeded with the caller's TargetPos, passed by ref into the 2600,
   /// random and ray searches, and replaced by whatever point each one returns.
   /// </summary>
   private Vector3 external_45 = new Vector3( (float) 0, (float) 0, (float) 0 );
   /// <summary>
   /// Backs LogicEventArgs.NeedMove.
   /// </summary>
   private bool external_31 = (bool) false;
   /// <summary>
   /// Backs LogicEventArgs.IsMovetoFront.
   /// </summary>
   private bool external_75 = (bool) false;

   // Default Variables for Function Nodes
BossBase logic_uScript_BossBaseFindTargetRandom_bossBase_0 = (BossBase) null;
/// <summary>
/// Every search node in this graph is given hostOnly false.
/// </summary>
bool logic_uScript_BossBaseFindTargetRandom_hostOnly_0 = (bool) false;
/// <summary>
/// Seeded from external_45 in Relay_In_0, so the random search starts from the point the 2600
/// circle search left behind.
/// </summary>
Vector3 logic_uScript_BossBaseFindTargetRandom_point_0;
/// <summary>
/// These Found and NotFound fields stay true. Each relay compares the node's output with them, so a
/// branch runs when that output is set, and both branches run in written order if both are set.
/// </summary>
bool logic_uScript_BossBaseFindTargetRandom_Found_0 = (bool) true;
bool logic_uScript_BossBaseFindTargetRandom_NotFound_0 = (bool) true;
BossBase logic_uScript_BossBaseFindTargetCircle_bossBase_23 = (BossBase) null;
/// <summary>
/// Radius of the first search. A hit leads to the posture, distance and corner checks; a miss leads
/// to the random fallback.
/// </summary>
float logic_uScript_BossBaseFindTargetCircle_radius_23 = (float) 2600;
bool logic_uScript_BossBaseFindTargetCircle_hostOnly_23 = (bool) false;
Vector3 logic_uScript_BossBaseFindTargetCircle_point_23;
bool logic_uScript_BossBaseFindTargetCircle_Found_23 = (bool) true;
bool logic_uScript_BossBaseFindTargetCircle_NotFound_23 = (bool) true;
int logic_uScript_ChoiceInt_defaultValue_3 = (int) 0;
/// <summary>
/// Ids 1 to 5 for normal mode without a barrier. The ManualSwitch receives the picked id as its
/// current output.
/// </summary>
int[] logic_uScript_ChoiceInt_list_3 = new int[] {(int) 1,(int) 2,(int) 3,(int) 4,(int) 5};
/// <summary>
/// The five weights total 385. Id 3 carries the largest share (110) and id 5 the smallest (40).
/// </summary>
float[] logic_uScript_ChoiceInt_weight_3 = new float[] {(float) 70,(float) 75,(float) 110,(float) 90,(float) 40};
bool logic_uScript_ChoiceInt_Out_3 = (bool) true;
int logic_uScript_ChoiceInt_result_3;
/// <summary>
/// Overwritten with external_21 before every switch call, so this initial 0 is never what the
/// switch sees.
/// </summary>
int logic_uScriptCon_ManualSwitch_CurrentOutput_4 = (int) 0;
/// <summary>
/// A is the mesh position and B the circle-search point, both copied in by Relay_In_8 just before
/// the node runs.
/// </summary>
Vector3 logic_uScriptAct_GetVector3Distance_A_8 = new Vector3( (float) 0, (float) 0, (float) 0 );
Vector3 logic_uScriptAct_GetVector3Distance_B_8 = new Vector3( (float) 0, (float) 0, (float) 0 );
bool logic_uScriptAct_GetVector3Distance_Out_8 = (bool) true;
float logic_uScriptAct_GetVector3Distance_Distance_8;
BossBase logic_GetBossNodePosture_bossBase_9 = (BossBase) null;
/// <summary>
/// Both posture nodes ask for the same "mesh" node of the boss passed to In.
/// </summary>
string logic_GetBossNodePosture_NodeName_9 = "mesh";
Vector3 logic_GetBossNodePosture_Pos_9;
float logic_GetBossNodePosture_Rot_9;
float logic_uScriptCon_CompareFloat_A_16 = (float) 0;
float logic_uScriptCon_CompareFloat_B_16 = (float) 500;
bool logic_uScriptCon_CompareFloat_GreaterThan_16 = (bool) true;
bool logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_16 = (bool) true;
bool logic_uScriptCon_CompareFloat_EqualTo_16 = (bool) true;
bool logic_uScriptCon_CompareFloat_NotEqualTo_16 = (bool) true;
bool logic_uScriptCon_CompareFloat_LessThanOrEqualTo_16 = (bool) true;
bool logic_uScriptCon_CompareFloat_LessThan_16 = (bool) true;
bool logic_uScriptCon_CompareBool_Bool_17 = (bool) false;
bool logic_uScriptCon_CompareBool_True_17 = (bool) true;
bool logic_uScriptCon_CompareBool_False_17 = (bool) true;
float logic_uScriptCon_CompareFloat_A_20 = (float) 0;
/// <summary>
/// Upper limit on the ray path. Above 1600, IsMovetoFront and NeedMove both end true; up to 1600,
/// NeedMove ends false.
/// </summary>
float logic_uScriptCon_CompareFloat_B_20 = (float) 1600;
bool logic_uScriptCon_CompareFloat_GreaterThan_20 = (bool) true;
bool logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_20 = (bool) true;
bool logic_uScriptCon_CompareFloat_EqualTo_20 = (bool) true;
bool logic_uScriptCon_CompareFloat_NotEqualTo_20 = (bool) true;
bool logic_uScriptCon_CompareFloat_LessThanOrEqualTo_20 = (bool) true;
bool logic_uScriptCon_CompareFloat_LessThan_20 = (bool) true;
/// <summary>
/// Id forced when the 2600 circle search misses but the random search finds a target. This id never
/// goes through the ManualSwitch.
/// </summary>
int logic_uScriptAct_SetInt_Value_22 = (int) 6;
int logic_uScriptAct_SetInt_Target_22;
bool logic_uScriptAct_SetInt_Out_22 = (bool) true;
Vector3 logic_uScriptAct_SetVector3_Value_24 = new Vector3( (float) 2100, (float) 0, (float) -2100 );
Vector3 logic_uScriptAct_SetVector3_TargetVector3_24;
bool logic_uScriptAct_SetVector3_Out_24 = (bool) true;
float logic_uScriptCon_CompareFloat_A_29 = (float) 0;
/// <summary>
/// On switch output 3, a circle-target distance above 2000 raises Failed instead of Success.
/// </summary>
float logic_uScriptCon_CompareFloat_B_29 = (float) 2000;
bool logic_uScriptCon_CompareFloat_GreaterThan_29 = (bool) true;
bool logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_29 = (bool) true;
bool logic_uScriptCon_CompareFloat_EqualTo_29 = (bool) true;
bool logic_uScriptCon_CompareFloat_NotEqualTo_29 = (bool) true;
bool logic_uScriptCon_CompareFloat_LessThanOrEqualTo_29 = (bool) true;
bool logic_uScriptCon_CompareFloat_LessThan_29 = (bool) true;
object logic_uScriptAct_Log_Prefix_30 = "Distance: ";
object[] logic_uScriptAct_Log_Target_30 = new object[] {};
object logic_uScriptAct_Log_Postfix_30 = string.Empty;
bool logic_uScriptAct_Log_Out_30 = (bool) true;
bool logic_uScriptAct_SetBool_Target_32;
bool logic_uScriptAct_SetBool_Out_32 = (bool) true;
bool logic_uScriptAct_SetBool_SetTrue_32 = (bool) true;
bool logic_uScriptAct_SetBool_SetFalse_32 = (bool) true;
BossBase logic_uScript_BossBaseFindTargetRay_bossBase_33 = (BossBase) null;
/// <summary>
/// Ray settings for switch output 1 in normal mode: angle -45, width 400, double-sided, not
/// relative.
/// </summary>
float logic_uScript_BossBaseFindTargetRay_angle_33 = (float) -45;
float logic_uScript_BossBaseFindTargetRay_width_33 = (float) 400;
bool logic_uScript_BossBaseFindTargetRay_related_33 = (bool) false;
bool logic_uScript_BossBaseFindTargetRay_doubleSide_33 = (bool) true;
bool logic_uScript_BossBaseFindTargetRay_hostOnly_33 = (bool) false;
Vector3 logic_uScript_BossBaseFindTargetRay_point_33;
bool logic_uScript_BossBaseFindTargetRay_Found_33 = (bool) true;
bool logic_uScript_BossBaseFindTargetRay_NotFound_33 = (bool) true;
BossBase logic_uScript_BossBaseFindTargetRay_bossBase_34 = (BossBase) null;
/// <summary>
/// Same ray as node 33 but at angle 45, used by switch output 2.
/// </summary>
float logic_uScript_BossBaseFindTargetRay_angle_34 = (float) 45;
float logic_uScript_BossBaseFindTargetRay_width_34 = (float) 400;
bool logic_uScript_BossBaseFindTargetRay_related_34 = (bool) false;
bool logic_uScript_BossBaseFindTargetRay_doubleSide_34 = (bool) true;
bool logic_uScript_BossBaseFindTargetRay_hostOnly_34 = (bool) false;
Vector3 logic_uScript_BossBaseFindTargetRay_point_34;
bool logic_uScript_BossBaseFindTargetRay_Found_34 = (bool) true;
bool logic_uScript_BossBaseFindTargetRay_NotFound_34 = (bool) true;
float logic_uScriptCon_CompareFloat_A_37 = (float) 0;
/// <summary>
/// Lower limit on the ray path. At or below 300, IsMovetoFront is cleared but NeedMove still ends
/// true.
/// </summary>
float logic_uScriptCon_CompareFloat_B_37 = (float) 300;
bool logic_uScriptCon_CompareFloat_GreaterThan_37 = (bool) true;
bool logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_37 = (bool) true;
bool logic_uScriptCon_CompareFloat_EqualTo_37 = (bool) true;
bool logic_uScriptCon_CompareFloat_NotEqualTo_37 = (bool) true;
bool logic_uScriptCon_CompareFloat_LessThanOrEqualTo_37 = (bool) true;
bool logic_uScriptCon_CompareFloat_LessThan_37 = (bool) true;
Vector3 logic_uScriptAct_GetVector3Distance_A_38 = new Vector3( (float) 0, (float) 0, (float) 0 );
Vector3 logic_uScriptAct_GetVector3Distance_B_38 = new Vector3( (float) 0, (float) 0, (float) 0 );
bool logic_uScriptAct_GetVector3Distance_Out_38 = (bool) true;
float logic_uScriptAct_GetVector3Distance_Distance_38;
BossBase logic_GetBossNodePosture_bossBase_43 = (BossBase) null;
string logic_GetBossNodePosture_NodeName_43 = "mesh";
Vector3 logic_GetBossNodePosture_Pos_43;
float logic_GetBossNodePosture_Rot_43;
bool logic_uScriptAct_SetBool_Target_46;
bool logic_uScriptAct_SetBool_Out_46 = (bool) true;
bool logic_uScriptAct_SetBool_SetTrue_46 = (bool) true;
bool logic_uScriptAct_SetBool_SetFalse_46 = (bool) true;
float logic_uScriptCon_CompareFloat_A_49 = (float) 0;
/// <summary>
/// On switch output 3, within 2000: above 400 both flags end true; at or below 400, NeedMove ends
/// false.
/// </summary>
float logic_uScriptCon_CompareFloat_B_49 = (float) 400;
bool logic_uScriptCon_CompareFloat_GreaterThan_49 = (bool) true;
bool logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_49 = (bool) true;
bool logic_uScriptCon_CompareFloat_EqualTo_49 = (bool) true;
bool logic_uScriptCon_CompareFloat_NotEqualTo_49 = (bool) true;
bool logic_uScriptCon_CompareFloat_LessThanOrEqualTo_49 = (bool) true;
bool logic_uScriptCon_CompareFloat_LessThan_49 = (bool) true;
bool logic_uScriptAct_SetBool_Target_50;
bool logic_uScriptAct_SetBool_Out_50 = (bool) true;
bool logic_uScriptAct_SetBool_SetTrue_50 = (bool) true;
bool logic_uScriptAct_SetBool_SetFalse_50 = (bool) true;
float logic_uScriptCon_CompareFloat_A_53 = (float) 0;
float logic_uScriptCon_CompareFloat_B_53 = (float) 600;
bool logic_uScriptCon_CompareFloat_GreaterThan_53 = (bool) true;
bool logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_53 = (bool) true;
bool logic_uScriptCon_CompareFloat_EqualTo_53 = (bool) true;
bool logic_uScriptCon_CompareFloat_NotEqualTo_53 = (bool) true;
bool logic_uScriptCon_CompareFloat_LessThanOrEqualTo_53 = (bool) true;
bool logic_uScriptCon_CompareFloat_LessThan_53 = (bool) true;
bool logic_uScriptAct_SetBool_Target_54;
bool logic_uScriptAct_SetBool_Out_54 = (bool) true;
bool logic_uScriptAct_SetBool_SetTrue_54 = (bool) true;
bool logic_uScriptAct_SetBool_SetFalse_54 = (bool) true;
BossBase logic_CheckBossOnCorner_bossBase_58 = (BossBase) null;
/// <summary>
/// Limit handed to CheckBossOnCorner; its meaning lies in that node.
/// </summary>
float logic_CheckBossOnCorner_Limit_58 = (float) 700;
int logic_CheckBossOnCorner_Result_58;
int logic_uScriptCon_CompareInt_A_60 = (int) 0;
/// <summary>
/// Result 0 is the only value treated as normal mode.
/// </summary>
int logic_uScriptCon_CompareInt_B_60 = (int) 0;
bool logic_uScriptCon_CompareInt_GreaterThan_60 = (bool) true;
bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_60 = (bool) true;
bool logic_uScriptCon_CompareInt_EqualTo_60 = (bool) true;
bool logic_uScriptCon_CompareInt_NotEqualTo_60 = (bool) true;
bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_60 = (bool) true;
bool logic_uScriptCon_CompareInt_LessThan_60 = (bool) true;
int logic_uScript_ChoiceInt_defaultValue_61 = (int) 0;
int[] logic_uScript_ChoiceInt_list_61 = new int[] {(int) 1,(int) 2,(int) 3,(int) 4,(int) 5};
/// <summary>
/// Corner-mode weights total 345. Against the no-barrier list, ids 1 and 2 drop to 40 and 45, and
/// id 5 rises from 40 to 90.
/// </summary>
float[] logic_uScript_ChoiceInt_weight_61 = new float[] {(float) 40,(float) 45,(float) 100,(float) 70,(float) 90};
bool logic_uScript_ChoiceInt_Out_61 = (bool) true;
int logic_uScript_ChoiceInt_result_61;
/// <summary>
/// The two log texts name the mode taken. Each Log node's Out is what continues the chain to the
/// weight choice.
/// </summary>
object logic_uScriptAct_Log_Prefix_63 = "Normal Mode";
object[] logic_uScriptAct_Log_Target_63 = new object[] {};
object logic_uScriptAct_Log_Postfix_63 = string.Empty;
bool logic_uScriptAct_Log_Out_63 = (bool) true;
object logic_uScriptAct_Log_Prefix_64 = "On Corner Mode";
object[] logic_uScriptAct_Log_Target_64 = new object[] {};
object logic_uScriptAct_Log_Postfix_64 = string.Empty;
bool logic_uScriptAct_Log_Out_64 = (bool) true;
bool logic_uScriptAct_SetBool_Target_65;
bool logic_uScriptAct_SetBool_Out_65 = (bool) true;
bool logic_uScriptAct_SetBool_SetTrue_65 = (bool) true;
bool logic_uScriptAct_SetBool_SetFalse_65 = (bool) true;
bool logic_uScriptCon_CompareBool_Bool_67 = (bool) false;
bool logic_uScriptCon_CompareBool_True_67 = (bool) true;
bool logic_uScriptCon_CompareBool_False_67 = (bool) true;
bool logic_uScriptCon_CompareBool_Bool_69 = (bool) false;
bool logic_uScriptCon_CompareBool_True_69 = (bool) true;
bool logic_uScriptCon_CompareBool_False_69 = (bool) true;
bool logic_uScriptCon_CompareBool_Bool_71 = (bool) false;
bool logic_uScriptCon_CompareBool_True_71 = (bool) true;
bool logic_uScriptCon_CompareBool_False_71 = (bool) true;
int logic_uScript_ChoiceInt_defaultValue_73 = (int) 0;
int[] logic_uScript_ChoiceInt_list_73 = new int[] {(int) 1,(int) 2,(int) 3,(int) 4,(int) 5};
/// <summary>
/// Barrier weights total 430. Ids 4 and 5 carry 100 and 75, against 90 and 40 without a barrier.
/// </summary>
float[] logic_uScript_ChoiceInt_weight_73 = new float[] {(float) 70,(float) 75,(float) 110,(float) 100,(float) 75};
bool logic_uScript_ChoiceInt_Out_73 = (bool) true;
int logic_uScript_ChoiceInt_result_73;
bool logic_uScriptAct_SetBool_Target_74;
bool logic_uScriptAct_SetBool_Out_74 = (bool) true;
bool logic_uScriptAct_SetBool_SetTrue_74 = (bool) true;
bool logic_uScriptAct_SetBool_SetFalse_74 = (bool) true;
BossBase logic_uScript_BossBaseFindTargetCircle_bossBase_77 = (BossBase) null;
/// <summary>
/// Radius of the close search on switch output 4.
/// </summary>
float logic_uScript_BossBaseFindTargetCircle_radius_77 = (float) 500;
bool logic_uScript_BossBaseFindTargetCircle_hostOnly_77 = (bool) false;
/// <summary>
/// This search keeps its own point field, which persists between calls and is never copied to
/// external_45. Only its Found or NotFound outputs affect the result.
/// </summary>
Vector3 logic_uScript_BossBaseFindTargetCircle_point_77 = new Vector3( (float) 0, (float) 0, (float) 0 );
bool logic_uScript_BossBaseFindTargetCircle_Found_77 = (bool) true;
bool logic_uScript_BossBaseFindTargetCircle_NotFound_77 = (bool) true;

   // Object Declarations
   private uScript_BossBaseFindTargetRandom logic_uScript_BossBaseFindTargetRandom_uScript_BossBaseFindTargetRandom_0 = new uScript_BossBaseFindTargetRandom();
   private uScript_BossBaseFindTargetCircle logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_23 = new uScript_BossBaseFindTargetCircle();
   private uScript_ChoiceInt logic_uScript_ChoiceInt_uScript_ChoiceInt_3 = new uScript_ChoiceInt();
   private uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4 = new uScriptCon_ManualSwitch();
   private uScriptAct_GetVector3Distance logic_uScriptAct_GetVector3Distance_uScriptAct_GetVector3Distance_8 = new uScriptAct_GetVector3Distance();
   private GetBossNodePosture logic_GetBossNodePosture_GetBossNodePosture_9 = new GetBossNodePosture();
   private uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_16 = new uScriptCon_CompareFloat();
   private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_17 = new uScriptCon_CompareBool();
   private uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_20 = new uScriptCon_CompareFloat();
   private uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_22 = new uScriptAct_SetInt();
   private uScriptAct_SetVector3 logic_uScriptAct_SetVector3_uScriptAct_SetVector3_24 = new uScriptAct_SetVector3();
   private uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_29 = new uScriptCon_CompareFloat();
   private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_30 = new uScriptAct_Log();
   private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_32 = new uScriptAct_SetBool();
   private uScript_BossBaseFindTargetRay logic_uScript_BossBaseFindTargetRay_uScript_BossBaseFindTargetRay_33 = new uScript_BossBaseFindTargetRay();
   private uScript_BossBaseFindTargetRay logic_uScript_BossBaseFindTargetRay_uScript_BossBaseFindTargetRay_34 = new uScript_BossBaseFindTargetRay();
   private uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_37 = new uScriptCon_CompareFloat();
   private uScriptAct_GetVector3Distance logic_uScriptAct_GetVector3Distance_uScriptAct_GetVector3Distance_38 = new uScriptAct_GetVector3Distance();
   private GetBossNodePosture logic_GetBossNodePosture_GetBossNodePosture_43 = new GetBossNodePosture();
   private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_46 = new uScriptAct_SetBool();
   private uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_49 = new uScriptCon_CompareFloat();
   private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_50 = new uScriptAct_SetBool();
   private uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_53 = new uScriptCon_CompareFloat();
   private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_54 = new uScriptAct_SetBool();
   private CheckBossOnCorner logic_CheckBossOnCorner_CheckBossOnCorner_58 = new CheckBossOnCorner();
   private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_60 = new uScriptCon_CompareInt();
   private uScript_ChoiceInt logic_uScript_ChoiceInt_uScript_ChoiceInt_61 = new uScript_ChoiceInt();
   private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_63 = new uScriptAct_Log();
   private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_64 = new uScriptAct_Log();
   private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_65 = new uScriptAct_SetBool();
   private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_67 = new uScriptCon_CompareBool();
   private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_69 = new uScriptCon_CompareBool();
   private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_71 = new uScriptCon_CompareBool();
   private uScript_ChoiceInt logic_uScript_ChoiceInt_uScript_ChoiceInt_73 = new uScript_ChoiceInt();
   private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_74 = new uScriptAct_SetBool();
   private uScript_BossBaseFindTargetCircle logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_77 = new uScript_BossBaseFindTargetCircle();

   private GameObject parentGameObject = null;
   private uScript_GUI thisScriptsOnGuiListener = null;
   private bool m_RegisteredForEvents = false;

   public delegate void uScriptEventHandler(object sender, LogicEventArgs args);
   [FriendlyName("Success")]
   public event uScriptEventHandler Success;
   [FriendlyName("Failed")]
   public event uScriptEventHandler Failed;

   /// <summary>
   /// Subscribes to the six switch outputs and to the Out events of the two posture nodes and the
   /// corner node. These handlers are the only way the chain continues past those steps, so an In
   /// call made before Awake would stop at the first posture request.
   /// </summary>
   public void Awake()
   {
      // These three nodes are the only ones that get Unity lifecycle calls; every other node is
      // driven purely by the relays.
      logic_GetBossNodePosture_GetBossNodePosture_9.Awake();
      logic_GetBossNodePosture_GetBossNodePosture_43.Awake();
      logic_CheckBossOnCorner_CheckBossOnCorner_58.Awake();
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_4);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_4);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_4);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_4);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_4);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_4);
      logic_GetBossNodePosture_GetBossNodePosture_9.Out += new GetBossNodePosture.uScriptEventHandler(GetBossNodePosture_Out_9);
      logic_GetBossNodePosture_GetBossNodePosture_43.Out += new GetBossNodePosture.uScriptEventHandler(GetBossNodePosture_Out_43);
      logic_CheckBossOnCorner_CheckBossOnCorner_58.Out += new CheckBossOnCorner.uScriptEventHandler(CheckBossOnCorner_Out_58);
   }

   public void Start()
   {
      // Forwards Start to the posture and corner nodes after the listener sync.
      SyncUnityHooks();
      m_RegisteredForEvents = true;
      logic_GetBossNodePosture_GetBossNodePosture_9.Start();
      logic_GetBossNodePosture_GetBossNodePosture_43.Start();
      logic_CheckBossOnCorner_CheckBossOnCorner_58.Start();
   }
   public void OnEnable()
   {
      // Forwards OnEnable to the same three nodes.
      RegisterForUnityHooks();
      m_RegisteredForEvents = true;
      logic_GetBossNodePosture_GetBossNodePosture_9.OnEnable();
      logic_GetBossNodePosture_GetBossNodePosture_43.OnEnable();
      logic_CheckBossOnCorner_CheckBossOnCorner_58.OnEnable();
   }

   public void OnDisable()
   {
      // Forwards OnDisable to the three lifecycle nodes before clearing the registration flag.
      logic_GetBossNodePosture_GetBossNodePosture_9.OnDisable();
      logic_GetBossNodePosture_GetBossNodePosture_43.OnDisable();
      logic_CheckBossOnCorner_CheckBossOnCorner_58.OnDisable();
      UnregisterEventListeners();
      m_RegisteredForEvents = false;
   }

   // Update is called once per frame
   public void Update()
   {
      // Forwards the frame tick to the two posture nodes and the corner node.
      SyncEventListeners();
      logic_GetBossNodePosture_GetBossNodePosture_9.Update();
      logic_GetBossNodePosture_GetBossNodePosture_43.Update();
      logic_CheckBossOnCorner_CheckBossOnCorner_58.Update();
   }

   private void SyncUnityHooks()
   {
      SyncEventListeners();
   }

   private void RegisterForUnityHooks()
   {
      SyncEventListeners();
   }

   public override void SetParent(GameObject g)
   {
      // Keeps the owner and passes the same GameObject to every node instance in the graph,
      // including the ones that take no lifecycle calls.
      parentGameObject = g;
      logic_uScript_BossBaseFindTargetRandom_uScript_BossBaseFindTargetRandom_0.SetParent(g);
      logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_23.SetParent(g);
      logic_uScript_ChoiceInt_uScript_ChoiceInt_3.SetParent(g);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.SetParent(g);
      logic_uScriptAct_GetVector3Distance_uScriptAct_GetVector3Distance_8.SetParent(g);
      logic_GetBossNodePosture_GetBossNodePosture_9.SetParent(g);
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_16.SetParent(g);
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_17.SetParent(g);
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_20.SetParent(g);
      logic_uScriptAct_SetInt_uScriptAct_SetInt_22.SetParent(g);
      logic_uScriptAct_SetVector3_uScriptAct_SetVector3_24.SetParent(g);
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_29.SetParent(g);
      logic_uScriptAct_Log_uScriptAct_Log_30.SetParent(g);
      logic_uScriptAct_SetBool_uScriptAct_SetBool_32.SetParent(g);
      logic_uScript_BossBaseFindTargetRay_uScript_BossBaseFindTargetRay_33.SetParent(g);
      logic_uScript_BossBaseFindTargetRay_uScript_BossBaseFindTargetRay_34.SetParent(g);
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_37.SetParent(g);
      logic_uScriptAct_GetVector3Distance_uScriptAct_GetVector3Distance_38.SetParent(g);
      logic_GetBossNodePosture_GetBossNodePosture_43.SetParent(g);
      logic_uScriptAct_SetBool_uScriptAct_SetBool_46.SetParent(g);
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_49.SetParent(g);
      logic_uScriptAct_SetBool_uScriptAct_SetBool_50.SetParent(g);
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_53.SetParent(g);
      logic_uScriptAct_SetBool_uScriptAct_SetBool_54.SetParent(g);
      logic_CheckBossOnCorner_CheckBossOnCorner_58.SetParent(g);
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_60.SetParent(g);
      logic_uScript_ChoiceInt_uScript_ChoiceInt_61.SetParent(g);
      logic_uScriptAct_Log_uScriptAct_Log_63.SetParent(g);
      logic_uScriptAct_Log_uScriptAct_Log_64.SetParent(g);
      logic_uScriptAct_SetBool_uScriptAct_SetBool_65.SetParent(g);
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_67.SetParent(g);
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_69.SetParent(g);
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_71.SetParent(g);
      logic_uScript_ChoiceInt_uScript_ChoiceInt_73.SetParent(g);
      logic_uScriptAct_SetBool_uScriptAct_SetBool_74.SetParent(g);
      logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_77.SetParent(g);
   }

   private void UnregisterEventListeners()
   {
   }

   public void OnDestroy()
   {
      // Forwards OnDestroy and removes exactly the handlers added in Awake. Unsubscribing with a
      // new delegate works because delegates to the same method on the same instance compare
      // equal.
      logic_GetBossNodePosture_GetBossNodePosture_9.OnDestroy();
      logic_GetBossNodePosture_GetBossNodePosture_43.OnDestroy();
      logic_CheckBossOnCorner_CheckBossOnCorner_58.OnDestroy();
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_4);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_4);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_4);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_4);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_4);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_4);
      logic_GetBossNodePosture_GetBossNodePosture_9.Out -= new GetBossNodePosture.uScriptEventHandler(GetBossNodePosture_Out_9);
      logic_GetBossNodePosture_GetBossNodePosture_43.Out -= new GetBossNodePosture.uScriptEventHandler(GetBossNodePosture_Out_43);
      logic_CheckBossOnCorner_CheckBossOnCorner_58.Out -= new CheckBossOnCorner.uScriptEventHandler(CheckBossOnCorner_Out_58);
   }
   private void SyncEventListeners()
   {
   }

   /// <summary>
   /// Each switch handler ignores the sender and args and forwards to its matching Relay_OutputN_4.
   /// </summary>
   void uScriptCon_ManualSwitch_Output1_4(object o, System.EventArgs e)
   {
      Relay_Output1_4();
   }

   void uScriptCon_ManualSwitch_Output2_4(object o, System.EventArgs e)
   {
      Relay_Output2_4();
   }

   void uScriptCon_ManualSwitch_Output3_4(object o, System.EventArgs e)
   {
      Relay_Output3_4();
   }

   void uScriptCon_ManualSwitch_Output4_4(object o, System.EventArgs e)
   {
      Relay_Output4_4();
   }

   void uScriptCon_ManualSwitch_Output5_4(object o, System.EventArgs e)
   {
      Relay_Output5_4();
   }

   void uScriptCon_ManualSwitch_Output6_4(object o, System.EventArgs e)
   {
      Relay_Output6_4();
   }

   /// <summary>
   /// Copies the reported mesh position into local_10 before continuing, because Relay_In_8 reads
   /// that field and not the event args.
   /// </summary>
   void GetBossNodePosture_Out_9(object o, GetBossNodePosture.LogicEventArgs e)
   {
      logic_GetBossNodePosture_Pos_9 = e.Pos;
      logic_GetBossNodePosture_Rot_9 = e.Rot;
      local_10_UnityEngine_Vector3 = logic_GetBossNodePosture_Pos_9;
      Relay_Out_9();
   }

   /// <summary>
   /// Same as GetBossNodePosture_Out_9, but stores the position in local_40 for the ray-path
   /// distance in Relay_In_38.
   /// </summary>
   void GetBossNodePosture_Out_43(object o, GetBossNodePosture.LogicEventArgs e)
   {
      logic_GetBossNodePosture_Pos_43 = e.Pos;
      logic_GetBossNodePosture_Rot_43 = e.Rot;
      local_40_UnityEngine_Vector3 = logic_GetBossNodePosture_Pos_43;
      Relay_Out_43();
   }

   /// <summary>
   /// Keeps the corner Result in local_62, which Relay_In_60 compares with 0 to set the mode.
   /// </summary>
   void CheckBossOnCorner_Out_58(object o, CheckBossOnCorner.LogicEventArgs e)
   {
      logic_CheckBossOnCorner_Result_58 = e.Result;
      local_62_System_Int32 = logic_CheckBossOnCorner_Result_58;
      Relay_Out_58();
   }

   /// <summary>
   /// Entry point: stores the arguments in the external_ fields, runs the graph from the 2600
   /// circle search, then copies atkID and TargetPos back. Only changes made before Relay_In_23
   /// returns reach the ref arguments; Success and Failed carry the values current when they fire.
   /// For example, a caller passing atkID 0 gets 6 back when the circle search misses and the
   /// random search hits, since that path runs through plain calls.
   /// </summary>
   [FriendlyName("In", "")]
   public void In([FriendlyName("bossBase", "")] BossBase bossBase, [FriendlyName("IsBarrier", "")] bool IsBarrier, [FriendlyName("atkID", "")] ref int atkID, [FriendlyName("TargetPos", "")] ref Vector3 TargetPos)
   {
      
      external_36 = bossBase;
      external_18 = IsBarrier;
      external_21 = atkID;
      external_45 = TargetPos;
      // Every other step of the graph is reached from this call or from the node events it
      // triggers.
      Relay_In_23();
      atkID = external_21;
      TargetPos = external_45;
   }

   /// <summary>
   /// Fallback after the 2600 circle search misses. A random-search hit forces id 6 and sets both
   /// flags true before Success; a miss raises Failed with the caller's atkID still in place.
   /// </summary>
   private void Relay_In_0()
   {
      logic_uScript_BossBaseFindTargetRandom_bossBase_0 = external_36;
      logic_uScript_BossBaseFindTargetRandom_point_0 = external_45;

      logic_uScript_BossBaseFindTargetRandom_uScript_BossBaseFindTargetRandom_0.In(logic_uScript_BossBaseFindTargetRandom_bossBase_0, logic_uScript_BossBaseFindTargetRandom_hostOnly_0, ref logic_uScript_BossBaseFindTargetRandom_point_0);
      
      
      // The returned point is copied even on a miss, so Failed reports whatever point the search
      // left in its ref argument.
      external_45 = logic_uScript_BossBaseFindTargetRandom_point_0;
      
      
      {
         // Both tests can pass only if the node sets Found and NotFound together; then id 6 and
         // Success are handled first, and Failed is raised afterwards.
         bool test = logic_uScript_BossBaseFindTargetRandom_uScript_BossBaseFindTargetRandom_0.Found == logic_uScript_BossBaseFindTargetRandom_Found_0;
         bool test1 = logic_uScript_BossBaseFindTargetRandom_uScript_BossBaseFindTargetRandom_0.NotFound == logic_uScript_BossBaseFindTargetRandom_NotFound_0;
         if (test && test1)
         {
            Relay_In_22();
            Relay_Connection_6();
         }
         else
         if (test)
         {
            Relay_In_22();
         }
         else
         if (test1)
         {
            Relay_Connection_6();
         }
      }
      
   }

   /// <summary>
   /// Normal-mode choice without a barrier: the picked id replaces external_21 and goes to the
   /// switch on the node's Out.
   /// </summary>
   private void Relay_In_3()
   {
      logic_uScript_ChoiceInt_uScript_ChoiceInt_3.In(logic_uScript_ChoiceInt_list_3, logic_uScript_ChoiceInt_weight_3, logic_uScript_ChoiceInt_defaultValue_3, out logic_uScript_ChoiceInt_result_3);
      
      
      external_21 = logic_uScript_ChoiceInt_result_3;
      
      
      if(logic_uScript_ChoiceInt_uScript_ChoiceInt_3.Out == logic_uScript_ChoiceInt_Out_3)
      {
         Relay_In_4();
      }
      
   }

   /// <summary>
   /// Switch output 1: in normal mode it runs the -45 ray search; in corner mode it ends with
   /// NeedMove false and Success.
   /// </summary>
   private void Relay_Output1_4()
   {
      
      Relay_In_69();
   }

   /// <summary>
   /// Switch output 2: same as output 1 but with the ray at angle 45.
   /// </summary>
   private void Relay_Output2_4()
   {
      
      Relay_In_67();
   }

   /// <summary>
   /// Switch output 3 judges the circle-target distance from Relay_In_8 against the 2000 and 400
   /// limits.
   /// </summary>
   private void Relay_Output3_4()
   {
      
      Relay_In_29();
   }

   /// <summary>
   /// Switch output 4 clears IsMovetoFront, then checks for a target within radius 500.
   /// </summary>
   private void Relay_Output4_4()
   {
      
      Relay_False_74();
   }

   /// <summary>
   /// Switch output 5 needs no check: IsMovetoFront and NeedMove both end true, followed by
   /// Success.
   /// </summary>
   private void Relay_Output5_4()
   {
      
      Relay_True_46();
   }

   private void Relay_Output6_4()
   {
      
   }

   /// <summary>
   /// Feeds the working id to the ManualSwitch. Nothing continues from this method itself; the
   /// chain resumes in whichever uScriptCon_ManualSwitch_OutputN_4 handler the switch raises.
   /// </summary>
   private void Relay_In_4()
   {
      logic_uScriptCon_ManualSwitch_CurrentOutput_4 = external_21;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.In(logic_uScriptCon_ManualSwitch_CurrentOutput_4);
      
      
   }

   private void Relay_Connection_5()
   {
      
   }

   /// <summary>
   /// Raises Failed with a fresh args object. With no subscribers, nothing is reported and In still
   /// returns normally.
   /// </summary>
   private void Relay_Connection_6()
   {
      {
         if (Failed != null)
         {
            LogicEventArgs args = new LogicEventArgs();
            args.atkID = external_21;
            args.TargetPos = external_45;
            args.NeedMove = external_31;
            args.IsMovetoFront = external_75;
            Failed(this, args);
         }
      }
      
      
   }

   /// <summary>
   /// Measures from the mesh position (local_10) to the circle-search point (external_45) and
   /// stores the result in local_Distance. Switch output 3 later judges this value, unless the ray
   /// path overwrites it first.
   /// </summary>
   private void Relay_In_8()
   {
      logic_uScriptAct_GetVector3Distance_A_8 = local_10_UnityEngine_Vector3;
      logic_uScriptAct_GetVector3Distance_B_8 = external_45;

      logic_uScriptAct_GetVector3Distance_uScriptAct_GetVector3Distance_8.In(logic_uScriptAct_GetVector3Distance_A_8, logic_uScriptAct_GetVector3Distance_B_8, out logic_uScriptAct_GetVector3Distance_Distance_8);
      local_Distance_System_Single = logic_uScriptAct_GetVector3Distance_Distance_8;
      
      
      // On Out, logs the distance and moves on to the corner check.
      if(logic_uScriptAct_GetVector3Distance_uScriptAct_GetVector3Distance_8.Out == logic_uScriptAct_GetVector3Distance_Out_8)
      {
         Relay_In_30();
      }
      
   }

   private void Relay_Out_9()
   {
      Relay_In_8();
   }

   /// <summary>
   /// Requests the boss's "mesh" node from posture node 9. The chain continues only from
   /// GetBossNodePosture_Out_9, not from this method.
   /// </summary>
   private void Relay_In_9()
   {
      logic_GetBossNodePosture_bossBase_9 = external_36;

      logic_GetBossNodePosture_GetBossNodePosture_9.In(logic_GetBossNodePosture_bossBase_9, logic_GetBossNodePosture_NodeName_9);
      
   }

   private void Relay_In_16()
   {
      logic_uScriptCon_CompareFloat_A_16 = local_Distance_System_Single;

      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_16.In(logic_uScriptCon_CompareFloat_A_16, logic_uScriptCon_CompareFloat_B_16);
   }

   /// <summary>
   /// Normal mode only: IsBarrier true picks from the barrier list (node 73); false picks from the
   /// no-barrier list (node 3).
   /// </summary>
   private void Relay_In_17()
   {
      logic_uScriptCon_CompareBool_Bool_17 = external_18;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_17.In(logic_uScriptCon_CompareBool_Bool_17);
      
      
      {
         bool test = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_17.True == logic_uScriptCon_CompareBool_True_17;
         bool test1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_17.False == logic_uScriptCon_CompareBool_False_17;
         if (test && test1)
         {
            Relay_In_73();
            Relay_In_3();
         }
         else
         if (test)
         {
            Relay_In_73();
         }
         else
         if (test1)
         {
            Relay_In_3();
         }
      }
      
   }

   private void Relay_Connection_18()
   {
      
   }

   /// <summary>
   /// Reached only from Relay_In_37 when the ray-path distance is above 300. Above 1600, both flags
   /// end true; from just over 300 up to 1600, NeedMove ends false and IsMovetoFront keeps its
   /// earlier value. For example, 1000 goes to Relay_False_32 and 2000 goes to Relay_True_46.
   /// </summary>
   private void Relay_In_20()
   {
      logic_uScriptCon_CompareFloat_A_20 = local_Distance_System_Single;

      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_20.In(logic_uScriptCon_CompareFloat_A_20, logic_uScriptCon_CompareFloat_B_20);
      
      
      {
         bool test = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_20.GreaterThan == logic_uScriptCon_CompareFloat_GreaterThan_20;
         bool test1 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_20.LessThanOrEqualTo == logic_uScriptCon_CompareFloat_LessThanOrEqualTo_20;
         if (test && test1)
         {
            Relay_True_46();
            Relay_False_32();
         }
         else
         if (test)
         {
            Relay_True_46();
         }
         else
         if (test1)
         {
            Relay_False_32();
         }
      }
      
   }

   private void Relay_Connection_21()
   {
      
   }

   /// <summary>
   /// Sets id 6 for the random-target path, then sets IsMovetoFront true (node 50) and NeedMove
   /// true (node 54) in turn, and raises Success.
   /// </summary>
   private void Relay_In_22()
   {
      logic_uScriptAct_SetInt_uScriptAct_SetInt_22.In(logic_uScriptAct_SetInt_Value_22, out logic_uScriptAct_SetInt_Target_22);
      
      
      external_21 = logic_uScriptAct_SetInt_Target_22;
      
      
      if(logic_uScriptAct_SetInt_uScriptAct_SetInt_22.Out == logic_uScriptAct_SetInt_Out_22)
      {
         Relay_True_50();
      }
      
   }

   /// <summary>
   /// First step of every run: a circle search of radius 2600 seeded with the caller's TargetPos,
   /// whose returned point replaces external_45. A hit goes on to the mesh posture and distance; a
   /// miss goes to the random fallback.
   /// </summary>
   private void Relay_In_23()
   {
      logic_uScript_BossBaseFindTargetCircle_bossBase_23 = external_36;
      logic_uScript_BossBaseFindTargetCircle_point_23 = external_45;

      logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_23.In(logic_uScript_BossBaseFindTargetCircle_bossBase_23, logic_uScript_BossBaseFindTargetCircle_radius_23, logic_uScript_BossBaseFindTargetCircle_hostOnly_23, ref logic_uScript_BossBaseFindTargetCircle_point_23);
      
      
      external_45 = logic_uScript_BossBaseFindTargetCircle_point_23;
      
      
      {
         bool test = logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_23.Found == logic_uScript_BossBaseFindTargetCircle_Found_23;
         bool test1 = logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_23.NotFound == logic_uScript_BossBaseFindTargetCircle_NotFound_23;
         if (test && test1)
         {
            Relay_In_9();
            Relay_In_0();
         }
         else
         if (test)
         {
            Relay_In_9();
         }
         else
         if (test1)
         {
            Relay_In_0();
         }
      }
      
   }

   private void Relay_In_24()
   {
      logic_uScriptAct_SetVector3_uScriptAct_SetVector3_24.In(logic_uScriptAct_SetVector3_Value_24, out logic_uScriptAct_SetVector3_TargetVector3_24);
      
      
      external_45 = logic_uScriptAct_SetVector3_TargetVector3_24;
      
      
   }

   /// <summary>
   /// Raises Success. Every caller sets NeedMove just before, so that flag in the args always comes
   /// from this run.
   /// </summary>
   private void Relay_Connection_26()
   {
      {
         if (Success != null)
         {
            LogicEventArgs args = new LogicEventArgs();
            args.atkID = external_21;
            args.TargetPos = external_45;
            args.NeedMove = external_31;
            args.IsMovetoFront = external_75;
            Success(this, args);
         }
      }
      
      
   }

   /// <summary>
   /// Switch output 3. Above 2000, Failed is raised; at or below it, Relay_In_49 splits at 400. For
   /// example, 2500 fails, 1000 ends with both flags true, and 250 ends with NeedMove false.
   /// </summary>
   private void Relay_In_29()
   {
      logic_uScriptCon_CompareFloat_A_29 = local_Distance_System_Single;

      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_29.In(logic_uScriptCon_CompareFloat_A_29, logic_uScriptCon_CompareFloat_B_29);
      
      
      {
         bool test = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_29.GreaterThan == logic_uScriptCon_CompareFloat_GreaterThan_29;
         bool test1 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_29.LessThanOrEqualTo == logic_uScriptCon_CompareFloat_LessThanOrEqualTo_29;
         if (test && test1)
         {
            Relay_Connection_6();
            Relay_In_49();
         }
         else
         if (test)
         {
            Relay_Connection_6();
         }
         else
         if (test1)
         {
            Relay_In_49();
         }
      }
      
   }

   /// <summary>
   /// Writes the distance into slot 0 of the log target array. The array grows from empty to one
   /// element on the first call, and later calls reuse that slot. Logging then leads to the corner
   /// check.
   /// </summary>
   private void Relay_In_30()
   {
      int index0 = (int) 0;
      // The array starts empty, so without this resize the write below would throw on the first
      // run.
      if (logic_uScriptAct_Log_Target_30.Length <= index0) { System.Array.Resize (ref logic_uScriptAct_Log_Target_30, index0+1); }
      logic_uScriptAct_Log_Target_30[index0++] = local_Distance_System_Single;

      logic_uScriptAct_Log_uScriptAct_Log_30.In(logic_uScriptAct_Log_Prefix_30, logic_uScriptAct_Log_Target_30, logic_uScriptAct_Log_Postfix_30);
      
      
      if(logic_uScriptAct_Log_uScriptAct_Log_30.Out == logic_uScriptAct_Log_Out_30)
      {
         Relay_In_58();
      }
      
   }

   private void Relay_Connection_31()
   {
      
   }

   /// <summary>
   /// Sets NeedMove true and raises Success. Relay_True_46, Relay_False_46 and Relay_In_71 all end
   /// here.
   /// </summary>
   private void Relay_True_32()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_32.True(out logic_uScriptAct_SetBool_Target_32);
      
      
      external_31 = logic_uScriptAct_SetBool_Target_32;
      
      
      if(logic_uScriptAct_SetBool_uScriptAct_SetBool_32.Out == logic_uScriptAct_SetBool_Out_32)
      {
         Relay_Connection_26();
      }
      
   }

   /// <summary>
   /// Sets NeedMove false and raises Success. This is the end of the corner-mode, short-distance
   /// and close-search-miss branches.
   /// </summary>
   private void Relay_False_32()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_32.False(out logic_uScriptAct_SetBool_Target_32);
      
      
      external_31 = logic_uScriptAct_SetBool_Target_32;
      
      
      if(logic_uScriptAct_SetBool_uScriptAct_SetBool_32.Out == logic_uScriptAct_SetBool_Out_32)
      {
         Relay_Connection_26();
      }
      
   }

   /// <summary>
   /// Ray search at -45 seeded with external_45. The returned point replaces the target whether or
   /// not it hits. A hit measures from a fresh mesh position to that point; a miss sets both flags
   /// true and succeeds.
   /// </summary>
   private void Relay_In_33()
   {
      logic_uScript_BossBaseFindTargetRay_bossBase_33 = external_36;
      logic_uScript_BossBaseFindTargetRay_point_33 = external_45;

      logic_uScript_BossBaseFindTargetRay_uScript_BossBaseFindTargetRay_33.In(logic_uScript_BossBaseFindTargetRay_bossBase_33, logic_uScript_BossBaseFindTargetRay_angle_33, logic_uScript_BossBaseFindTargetRay_width_33, logic_uScript_BossBaseFindTargetRay_related_33, logic_uScript_BossBaseFindTargetRay_doubleSide_33, logic_uScript_BossBaseFindTargetRay_hostOnly_33, ref logic_uScript_BossBaseFindTargetRay_point_33);
      
      
      external_45 = logic_uScript_BossBaseFindTargetRay_point_33;
      
      
      {
         bool test = logic_uScript_BossBaseFindTargetRay_uScript_BossBaseFindTargetRay_33.Found == logic_uScript_BossBaseFindTargetRay_Found_33;
         bool test1 = logic_uScript_BossBaseFindTargetRay_uScript_BossBaseFindTargetRay_33.NotFound == logic_uScript_BossBaseFindTargetRay_NotFound_33;
         if (test && test1)
         {
            Relay_In_43();
            Relay_True_46();
         }
         else
         if (test)
         {
            Relay_In_43();
         }
         else
         if (test1)
         {
            Relay_True_46();
         }
      }
      
   }

   /// <summary>
   /// Same as Relay_In_33 but with the ray at angle 45 (switch output 2).
   /// </summary>
   private void Relay_In_34()
   {
      logic_uScript_BossBaseFindTargetRay_bossBase_34 = external_36;
      logic_uScript_BossBaseFindTargetRay_point_34 = external_45;

      logic_uScript_BossBaseFindTargetRay_uScript_BossBaseFindTargetRay_34.In(logic_uScript_BossBaseFindTargetRay_bossBase_34, logic_uScript_BossBaseFindTargetRay_angle_34, logic_uScript_BossBaseFindTargetRay_width_34, logic_uScript_BossBaseFindTargetRay_related_34, logic_uScript_BossBaseFindTargetRay_doubleSide_34, logic_uScript_BossBaseFindTargetRay_hostOnly_34, ref logic_uScript_BossBaseFindTargetRay_point_34);
      
      
      external_45 = logic_uScript_BossBaseFindTargetRay_point_34;
      
      
      {
         bool test = logic_uScript_BossBaseFindTargetRay_uScript_BossBaseFindTargetRay_34.Found == logic_uScript_BossBaseFindTargetRay_Found_34;
         bool test1 = logic_uScript_BossBaseFindTargetRay_uScript_BossBaseFindTargetRay_34.NotFound == logic_uScript_BossBaseFindTargetRay_NotFound_34;
         if (test && test1)
         {
            Relay_In_43();
            Relay_True_46();
         }
         else
         if (test)
         {
            Relay_In_43();
         }
         else
         if (test1)
         {
            Relay_True_46();
         }
      }
      
   }

   private void Relay_Connection_36()
   {
      
   }

   /// <summary>
   /// Splits the ray-path distance at 300. At or below 300, IsMovetoFront becomes false and
   /// NeedMove true; above it, Relay_In_20 applies the 1600 limit. For example, 200 ends with
   /// IsMovetoFront false and NeedMove true.
   /// </summary>
   private void Relay_In_37()
   {
      logic_uScriptCon_CompareFloat_A_37 = local_Distance_System_Single;

      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_37.In(logic_uScriptCon_CompareFloat_A_37, logic_uScriptCon_CompareFloat_B_37);
      
      
      {
         bool test = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_37.GreaterThan == logic_uScriptCon_CompareFloat_GreaterThan_37;
         bool test1 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_37.LessThanOrEqualTo == logic_uScriptCon_CompareFloat_LessThanOrEqualTo_37;
         if (test && test1)
         {
            Relay_In_20();
            Relay_False_46();
         }
         else
         if (test)
         {
            Relay_In_20();
         }
         else
         if (test1)
         {
            Relay_False_46();
         }
      }
      
   }

   /// <summary>
   /// Measures from local_40 to the ray point and overwrites local_Distance, so the circle-target
   /// distance from Relay_In_8 is lost for the rest of the run.
   /// </summary>
   private void Relay_In_38()
   {
      logic_uScriptAct_GetVector3Distance_A_38 = local_40_UnityEngine_Vector3;
      logic_uScriptAct_GetVector3Distance_B_38 = external_45;

      logic_uScriptAct_GetVector3Distance_uScriptAct_GetVector3Distance_38.In(logic_uScriptAct_GetVector3Distance_A_38, logic_uScriptAct_GetVector3Distance_B_38, out logic_uScriptAct_GetVector3Distance_Distance_38);
      local_Distance_System_Single = logic_uScriptAct_GetVector3Distance_Distance_38;
      
      
      if(logic_uScriptAct_GetVector3Distance_uScriptAct_GetVector3Distance_38.Out == logic_uScriptAct_GetVector3Distance_Out_38)
      {
         Relay_In_37();
      }
      
   }

   private void Relay_Out_43()
   {
      Relay_In_38();
   }

   /// <summary>
   /// Second posture request, used by both ray branches. It continues through
   /// GetBossNodePosture_Out_43.
   /// </summary>
   private void Relay_In_43()
   {
      logic_GetBossNodePosture_bossBase_43 = external_36;

      logic_GetBossNodePosture_GetBossNodePosture_43.In(logic_GetBossNodePosture_bossBase_43, logic_GetBossNodePosture_NodeName_43);
      
   }

   private void Relay_Connection_45()
   {
      
   }

   /// <summary>
   /// Sets IsMovetoFront true, then on the node's Out goes to Relay_True_32, so NeedMove also ends
   /// true.
   /// </summary>
   private void Relay_True_46()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_46.True(out logic_uScriptAct_SetBool_Target_46);
      
      
      external_75 = logic_uScriptAct_SetBool_Target_46;
      
      
      if(logic_uScriptAct_SetBool_uScriptAct_SetBool_46.Out == logic_uScriptAct_SetBool_Out_46)
      {
         Relay_True_32();
      }
      
   }

   /// <summary>
   /// Clears IsMovetoFront but still leads to Relay_True_32, so NeedMove ends true.
   /// </summary>
   private void Relay_False_46()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_46.False(out logic_uScriptAct_SetBool_Target_46);
      
      
      external_75 = logic_uScriptAct_SetBool_Target_46;
      
      
      if(logic_uScriptAct_SetBool_uScriptAct_SetBool_46.Out == logic_uScriptAct_SetBool_Out_46)
      {
         Relay_True_32();
      }
      
   }

   /// <summary>
   /// Runs only for switch output 3 distances of 2000 or less. Above 400, it goes to Relay_True_46;
   /// at or below 400, it goes to Relay_False_32.
   /// </summary>
   private void Relay_In_49()
   {
      logic_uScriptCon_CompareFloat_A_49 = local_Distance_System_Single;

      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_49.In(logic_uScriptCon_CompareFloat_A_49, logic_uScriptCon_CompareFloat_B_49);
      
      
      {
         bool test = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_49.GreaterThan == logic_uScriptCon_CompareFloat_GreaterThan_49;
         bool test1 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_49.LessThanOrEqualTo == logic_uScriptCon_CompareFloat_LessThanOrEqualTo_49;
         if (test && test1)
         {
            Relay_True_46();
            Relay_False_32();
         }
         else
         if (test)
         {
            Relay_True_46();
         }
         else
         if (test1)
         {
            Relay_False_32();
         }
      }
      
   }

   /// <summary>
   /// Part of the id-6 fallback: sets IsMovetoFront true before node 54 sets NeedMove.
   /// </summary>
   private void Relay_True_50()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_50.True(out logic_uScriptAct_SetBool_Target_50);
      
      
      external_75 = logic_uScriptAct_SetBool_Target_50;
      
      
      if(logic_uScriptAct_SetBool_uScriptAct_SetBool_50.Out == logic_uScriptAct_SetBool_Out_50)
      {
         Relay_True_54();
      }
      
   }

   private void Relay_False_50()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_50.False(out logic_uScriptAct_SetBool_Target_50);
      
      
      external_75 = logic_uScriptAct_SetBool_Target_50;
      
      
      if(logic_uScriptAct_SetBool_uScriptAct_SetBool_50.Out == logic_uScriptAct_SetBool_Out_50)
      {
         Relay_True_54();
      }
      
   }

   private void Relay_In_53()
   {
      logic_uScriptCon_CompareFloat_A_53 = local_Distance_System_Single;

      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_53.In(logic_uScriptCon_CompareFloat_A_53, logic_uScriptCon_CompareFloat_B_53);
   }

   /// <summary>
   /// Last step of the id-6 fallback: sets NeedMove true and raises Success.
   /// </summary>
   private void Relay_True_54()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_54.True(out logic_uScriptAct_SetBool_Target_54);
      
      
      external_31 = logic_uScriptAct_SetBool_Target_54;
      
      
      if(logic_uScriptAct_SetBool_uScriptAct_SetBool_54.Out == logic_uScriptAct_SetBool_Out_54)
      {
         Relay_Connection_26();
      }
      
   }

   private void Relay_False_54()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_54.False(out logic_uScriptAct_SetBool_Target_54);
      
      
      external_31 = logic_uScriptAct_SetBool_Target_54;
      
      
      if(logic_uScriptAct_SetBool_uScriptAct_SetBool_54.Out == logic_uScriptAct_SetBool_Out_54)
      {
         Relay_Connection_26();
      }
      
   }

   private void Relay_Out_58()
   {
      Relay_In_60();
   }

   /// <summary>
   /// Starts the corner check with limit 700. The result returns through CheckBossOnCorner_Out_58,
   /// not through this method.
   /// </summary>
   private void Relay_In_58()
   {
      logic_CheckBossOnCorner_bossBase_58 = external_36;

      logic_CheckBossOnCorner_CheckBossOnCorner_58.In(logic_CheckBossOnCorner_bossBase_58, logic_CheckBossOnCorner_Limit_58);
      
   }

   /// <summary>
   /// Result 0 leads to Relay_True_65 (normal mode); any other value leads to Relay_False_65
   /// (corner mode). For example, a Result of 2 takes the corner-mode weights.
   /// </summary>
   private void Relay_In_60()
   {
      logic_uScriptCon_CompareInt_A_60 = local_62_System_Int32;

      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_60.In(logic_uScriptCon_CompareInt_A_60, logic_uScriptCon_CompareInt_B_60);
      
      
      {
         bool test = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_60.EqualTo == logic_uScriptCon_CompareInt_EqualTo_60;
         bool test1 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_60.NotEqualTo == logic_uScriptCon_CompareInt_NotEqualTo_60;
         if (test && test1)
         {
            Relay_True_65();
            Relay_False_65();
         }
         else
         if (test)
         {
            Relay_True_65();
         }
         else
         if (test1)
         {
            Relay_False_65();
         }
      }
      
   }

   /// <summary>
   /// Corner-mode choice: the picked id replaces external_21 and goes to the switch, whatever the
   /// IsBarrier value.
   /// </summary>
   private void Relay_In_61()
   {
      logic_uScript_ChoiceInt_uScript_ChoiceInt_61.In(logic_uScript_ChoiceInt_list_61, logic_uScript_ChoiceInt_weight_61, logic_uScript_ChoiceInt_defaultValue_61, out logic_uScript_ChoiceInt_result_61);
      
      
      external_21 = logic_uScript_ChoiceInt_result_61;
      
      
      if(logic_uScript_ChoiceInt_uScript_ChoiceInt_61.Out == logic_uScript_ChoiceInt_Out_61)
      {
         Relay_In_4();
      }
      
   }

   /// <summary>
   /// Logs "Normal Mode", then lets IsBarrier pick the weight list.
   /// </summary>
   private void Relay_In_63()
   {
      logic_uScriptAct_Log_uScriptAct_Log_63.In(logic_uScriptAct_Log_Prefix_63, logic_uScriptAct_Log_Target_63, logic_uScriptAct_Log_Postfix_63);
      
      
      if(logic_uScriptAct_Log_uScriptAct_Log_63.Out == logic_uScriptAct_Log_Out_63)
      {
         Relay_In_17();
      }
      
   }

   /// <summary>
   /// Logs "On Corner Mode", then picks from the corner list.
   /// </summary>
   private void Relay_In_64()
   {
      logic_uScriptAct_Log_uScriptAct_Log_64.In(logic_uScriptAct_Log_Prefix_64, logic_uScriptAct_Log_Target_64, logic_uScriptAct_Log_Postfix_64);
      
      
      if(logic_uScriptAct_Log_uScriptAct_Log_64.Out == logic_uScriptAct_Log_Out_64)
      {
         Relay_In_61();
      }
      
   }

   /// <summary>
   /// Stores true in the mode flag that switch outputs 1, 2 and 4 read later. Which log follows
   /// depends on the node's SetTrue and SetFalse outputs, not on which of the two methods ran.
   /// </summary>
   private void Relay_True_65()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_65.True(out logic_uScriptAct_SetBool_Target_65);
      
      
      local_SelectAttack_IsNormalMode_System_Boolean = logic_uScriptAct_SetBool_Target_65;
      
      
      {
         bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_65.SetTrue == logic_uScriptAct_SetBool_SetTrue_65;
         bool test1 = logic_uScriptAct_SetBool_uScriptAct_SetBool_65.SetFalse == logic_uScriptAct_SetBool_SetFalse_65;
         if (test && test1)
         {
            Relay_In_63();
            Relay_In_64();
         }
         else
         if (test)
         {
            Relay_In_63();
         }
         else
         if (test1)
         {
            Relay_In_64();
         }
      }
      
   }

   /// <summary>
   /// Stores false in the mode flag and routes by the node's SetTrue and SetFalse outputs, just as
   /// Relay_True_65 does.
   /// </summary>
   private void Relay_False_65()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_65.False(out logic_uScriptAct_SetBool_Target_65);
      
      
      local_SelectAttack_IsNormalMode_System_Boolean = logic_uScriptAct_SetBool_Target_65;
      
      
      {
         bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_65.SetTrue == logic_uScriptAct_SetBool_SetTrue_65;
         bool test1 = logic_uScriptAct_SetBool_uScriptAct_SetBool_65.SetFalse == logic_uScriptAct_SetBool_SetFalse_65;
         if (test && test1)
         {
            Relay_In_63();
            Relay_In_64();
         }
         else
         if (test)
         {
            Relay_In_63();
         }
         else
         if (test1)
         {
            Relay_In_64();
         }
      }
      
   }

   /// <summary>
   /// Switch output 2: normal mode tries the 45 ray; corner mode ends at once with NeedMove false.
   /// </summary>
   private void Relay_In_67()
   {
      logic_uScriptCon_CompareBool_Bool_67 = local_SelectAttack_IsNormalMode_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_67.In(logic_uScriptCon_CompareBool_Bool_67);
      
      
      {
         bool test = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_67.True == logic_uScriptCon_CompareBool_True_67;
         bool test1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_67.False == logic_uScriptCon_CompareBool_False_67;
         if (test && test1)
         {
            Relay_In_34();
            Relay_False_32();
         }
         else
         if (test)
         {
            Relay_In_34();
         }
         else
         if (test1)
         {
            Relay_False_32();
         }
      }
      
   }

   /// <summary>
   /// Switch output 1: normal mode tries the -45 ray; corner mode ends at once with NeedMove false.
   /// </summary>
   private void Relay_In_69()
   {
      logic_uScriptCon_CompareBool_Bool_69 = local_SelectAttack_IsNormalMode_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_69.In(logic_uScriptCon_CompareBool_Bool_69);
      
      
      {
         bool test = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_69.True == logic_uScriptCon_CompareBool_True_69;
         bool test1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_69.False == logic_uScriptCon_CompareBool_False_69;
         if (test && test1)
         {
            Relay_In_33();
            Relay_False_32();
         }
         else
         if (test)
         {
            Relay_In_33();
         }
         else
         if (test1)
         {
            Relay_False_32();
         }
      }
      
   }

   /// <summary>
   /// Reached after a hit within radius 500. Normal mode ends with NeedMove true, and corner mode
   /// with NeedMove false. IsMovetoFront has already been cleared by Relay_False_74.
   /// </summary>
   private void Relay_In_71()
   {
      logic_uScriptCon_CompareBool_Bool_71 = local_SelectAttack_IsNormalMode_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_71.In(logic_uScriptCon_CompareBool_Bool_71);
      
      
      {
         bool test = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_71.True == logic_uScriptCon_CompareBool_True_71;
         bool test1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_71.False == logic_uScriptCon_CompareBool_False_71;
         if (test && test1)
         {
            Relay_True_32();
            Relay_False_32();
         }
         else
         if (test)
         {
            Relay_True_32();
         }
         else
         if (test1)
         {
            Relay_False_32();
         }
      }
      
   }

   /// <summary>
   /// Normal-mode choice with a barrier: the picked id replaces external_21 and goes to the switch.
   /// </summary>
   private void Relay_In_73()
   {
      logic_uScript_ChoiceInt_uScript_ChoiceInt_73.In(logic_uScript_ChoiceInt_list_73, logic_uScript_ChoiceInt_weight_73, logic_uScript_ChoiceInt_defaultValue_73, out logic_uScript_ChoiceInt_result_73);
      
      
      external_21 = logic_uScript_ChoiceInt_result_73;
      
      
      if(logic_uScript_ChoiceInt_uScript_ChoiceInt_73.Out == logic_uScript_ChoiceInt_Out_73)
      {
         Relay_In_4();
      }
      
   }

   private void Relay_True_74()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_74.True(out logic_uScriptAct_SetBool_Target_74);
      
      
      external_75 = logic_uScriptAct_SetBool_Target_74;
      
      
      if(logic_uScriptAct_SetBool_uScriptAct_SetBool_74.Out == logic_uScriptAct_SetBool_Out_74)
      {
         Relay_In_77();
      }
      
   }

   /// <summary>
   /// Clears IsMovetoFront for switch output 4, then runs the 500-radius search.
   /// </summary>
   private void Relay_False_74()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_74.False(out logic_uScriptAct_SetBool_Target_74);
      
      
      external_75 = logic_uScriptAct_SetBool_Target_74;
      
      
      if(logic_uScriptAct_SetBool_uScriptAct_SetBool_74.Out == logic_uScriptAct_SetBool_Out_74)
      {
         Relay_In_77();
      }
      
   }

   private void Relay_Connection_75()
   {
      
   }

   /// <summary>
   /// Close circle search on its own point field; external_45 stays as it was. A hit defers to the
   /// mode check in Relay_In_71; a miss ends with NeedMove false.
   /// </summary>
   private void Relay_In_77()
   {
      logic_uScript_BossBaseFindTargetCircle_bossBase_77 = external_36;

      logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_77.In(logic_uScript_BossBaseFindTargetCircle_bossBase_77, logic_uScript_BossBaseFindTargetCircle_radius_77, logic_uScript_BossBaseFindTargetCircle_hostOnly_77, ref logic_uScript_BossBaseFindTargetCircle_point_77);
      
      
      {
         bool test = logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_77.Found == logic_uScript_BossBaseFindTargetCircle_Found_77;
         bool test1 = logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_77.NotFound == logic_uScript_BossBaseFindTargetCircle_NotFound_77;
         if (test && test1)
         {
            Relay_In_71();
            Relay_False_32();
         }
         else
         if (test)
         {
            Relay_In_71();
         }
         else
         if (test1)
         {
            Relay_False_32();
         }
      }
      
   }

}
