/*
 * Holds the whole starting state of a boss graph built on uScriptLogic, and every member is a
 * field, so nothing here runs by itself. The first three fields wire the instance to its host
 * object and GUI listener. The local_ fields are graph-wide variables. The logic_ fields store the
 * inputs and outputs of individual graph nodes, and fields that share a numeric suffix belong to
 * the same node, such as the BossBaseGetLife fields ending in 188. The last two fields cache event
 * data. Any field without an initializer starts at the C# default: 0, 0f, false or null.
 */
using System;
using System.Collections;
using Math = System.Math;
using Array = System.Array;
using Enum = System.Enum;
using Random = UnityEngine.Random;

[FriendlyName("down","")]
[NodePath("Graphs")]
[Serializable()]
public partial class boss_016_logic : uScriptLogic
{


   /// <summary>
   /// A UnityEngine.GameObject reference that starts null. Unity overloads == for its objects, so a
   /// null comparison on this field is also true after the referenced object has been destroyed,
   /// not only before it is assigned.
   /// </summary>
   private UnityEngine.GameObject parentGameObject;
   /// <summary>
   /// Starts null. Until it is assigned, any member access through it throws a
   /// NullReferenceException, so code that uses the GUI listener has to run after it has been set.
   /// </summary>
   private uScript_GUI thisScriptsOnGuiListener;
   /// <summary>
   /// The explicit false matches the C# default for bool. It is the only flag among the three
   /// instance-wiring fields, and its value stays false until something assigns it.
   /// </summary>
   private bool m_RegisteredForEvents = false;


    //local variables
    private int local__atk_ID_System_Int32 = (int) 0;
    /// <summary>
    /// Starts null rather than as an empty Hashtable, so indexing it, reading Count or enumerating
    /// it before assignment throws a NullReferenceException. The file's other Hashtable fields,
    /// logic_uScript_HitEffectIs_hash_389 and event_UnityEngine_GameObject_Hash_387, also start
    /// null.
    /// </summary>
    private System.Collections.Hashtable local_390_System_Collections_Hashtable = (System.Collections.Hashtable) null;
    /// <summary>
    /// This field and local_711_System_Int32 are named only by a number and a type. Both start at
    /// 0, and nothing in their declarations ties them to a particular node group.
    /// </summary>
    private int local_427_System_Int32 = (int) 0;
    private int local_711_System_Int32 = (int) 0;
    /// <summary>
    /// Starts at 0f. The level-parameter group 809 declares separate act_wait floats for atk1
    /// (0.9f), atk2 (0.16f), atk3 (3f) and atk4 (0.9f). Those are different fields, so this one
    /// stays 0f until it is assigned.
    /// </summary>
    private float local_act_wait_System_Single = (float) 0;
    /// <summary>
    /// The overall counter and the counters for atk1 to atk4 are plain ints starting at 0, and
    /// nothing in the declarations bounds them. C# integer arithmetic is unchecked by default, so
    /// incrementing int.MaxValue (2,147,483,647) wraps to int.MinValue (-2,147,483,648) instead of
    /// throwing.
    /// </summary>
    private int local_atk_cnt_System_Int32 = (int) 0;
    private int local_atk1_cnt_System_Int32 = (int) 0;
    private int local_atk2_cnt_System_Int32 = (int) 0;
    private int local_atk3_cnt_System_Int32 = (int) 0;
    private int local_atk4_cnt_System_Int32 = (int) 0;
    /// <summary>
    /// The BossEffectBody slots start null. Calling an instance member on one before it is assigned
    /// throws a NullReferenceException, so a null slot is the state to expect for any effect that
    /// has not been stored yet.
    /// </summary>
    private BossEffectBody local_bos1_016_ef02_BossEffectBody = (BossEffectBody) null;
    /// <summary>
    /// This initializer has no cast, unlike its neighbours. Both forms give the same null
    /// reference. Each node group further down keeps its own BossBase field, so a value stored here
    /// does not fill any of them.
    /// </summary>
    private BossBase local_BossBase_BossBase = null;
    private int local_chg_atk_System_Int32 = (int) 0;
    /// <summary>
    /// Starts null. The PlayLoopSound handle in group 1202 and the four StopLoopSound handles in
    /// groups 1204, 1207, 1209 and 1210 are separate AudioSource fields, and all of them also start
    /// null.
    /// </summary>
    private UnityEngine.AudioSource local_chg_loop_UnityEngine_AudioSource = (UnityEngine.AudioSource) null;
    private bool local_chg_mode_System_Boolean = (bool) false;
    /// <summary>
    /// The down-related locals use three types: down_position is an int, down is a bool and
    /// down_time is a float. All start at their zero values. The level-parameter down_time_809 is a
    /// separate float that also starts at 0.
    /// </summary>
    private int local_down_position_System_Int32 = (int) 0;
    private bool local_down_System_Boolean = (bool) false;
    private float local_down_time_System_Single = (float) 0;
    /// <summary>
    /// Another effect slot that starts null. Its name is used exactly as declared, and nothing in
    /// the field itself links it to a particular creation node.
    /// </summary>
    private BossEffectBody local_eff_bo01_16_12_BossEffectBody = (BossEffectBody) null;
    /// <summary>
    /// Starts false. The logic_boss_016_first_contact_bossBase_1025 field further down is a
    /// BossBase reference, not a bool, so the two fields cannot stand in for each other.
    /// </summary>
    private bool local_first_contact_System_Boolean = (bool) false;
    /// <summary>
    /// Four numbered herald effect slots, herald1 to herald4, all starting null. Each is an
    /// independent field, so assigning one leaves the other three unchanged.
    /// </summary>
    private BossEffectBody local_herald1_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_herald2_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_herald3_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_herald4_BossEffectBody = (BossEffectBody) null;
    /// <summary>
    /// An int starting at 0. Like the attack counters, it has no declared bound, and unchecked
    /// addition past 2,147,483,647 would wrap to a negative value.
    /// </summary>
    private int local_hit_count_System_Int32 = (int) 0;
    /// <summary>
    /// Declared as an int, not a bool, so unlike local_down_System_Boolean it can hold more than
    /// two distinct values. It starts at 0.
    /// </summary>
    private int local_IsDown_System_Int32 = (int) 0;
    /// <summary>
    /// One of four independent target flags, with near_target, none_target and right_target
    /// declared further down. All four start false. Because they are separate bools, more than one
    /// can be true at the same time unless whatever assigns them clears the others.
    /// </summary>
    private bool local_left_target_System_Boolean = (bool) false;
    /// <summary>
    /// A float starting at 0. The BossBaseGetLife groups store life and maxLife as long. A float
    /// holds integers exactly only up to 16,777,216, so storing 16,777,217 in a float reads back as
    /// 16,777,216.
    /// </summary>
    private float local_life_System_Single = (float) 0;
    /// <summary>
    /// The only local bool that starts true. local_loop_on_2_System_Boolean, declared next, starts
    /// false, so the two loop flags begin in opposite states.
    /// </summary>
    private bool local_loop_on_1_System_Boolean = (bool) true;
    private bool local_loop_on_2_System_Boolean = (bool) false;
    /// <summary>
    /// Starts at 0, as do the level-parameter lucky_dmg_809 and the AddDamage input damage_722. All
    /// three are independent ints, so setting one does not change the others.
    /// </summary>
    private int local_lucky_dmg_System_Int32 = (int) 0;
    /// <summary>
    /// Eight m_tornado slots: tornado1 to tornado4, each with a _2 variant. All start null, and the
    /// names mix the number and the _2 suffix in different positions, so each must be referenced by
    /// its exact name.
    /// </summary>
    private BossEffectBody local_m_tornado1_2_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_m_tornado1_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_m_tornado2_2_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_m_tornado2_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_m_tornado3_2_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_m_tornado3_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_m_tornado4_2_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_m_tornado4_BossEffectBody = (BossEffectBody) null;
    private bool local_near_target_System_Boolean = (bool) false;
    private bool local_none_target_System_Boolean = (bool) false;
    /// <summary>
    /// The name contains a double underscore (chg__release). A reference must use that exact
    /// spelling, which differs from the single-underscore local_p_chg_BossEffectBody declared on
    /// the next line.
    /// </summary>
    private BossEffectBody local_p_chg__release_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_chg_BossEffectBody = (BossEffectBody) null;
    /// <summary>
    /// Six lg_current slots: L1 to L3 and R1 to R3. All start null, and each side and number is a
    /// separate field.
    /// </summary>
    private BossEffectBody local_p_lg_current_L1_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_lg_current_L2_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_lg_current_L3_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_lg_current_R1_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_lg_current_R2_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_lg_current_R3_BossEffectBody = (BossEffectBody) null;
    /// <summary>
    /// Six lg_twosword slots, L1 to L3 and R1 to R3, all starting null. They are distinct from the
    /// lg_current slots above despite the shared L and R numbering.
    /// </summary>
    private BossEffectBody local_p_s_lg_twosword_L1_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_s_lg_twosword_L2_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_s_lg_twosword_L3_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_s_lg_twosword_R1_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_s_lg_twosword_R2_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_s_lg_twosword_R3_BossEffectBody = (BossEffectBody) null;
    /// <summary>
    /// The side_twosword slots declared here are L1, L2, L3 and R3. The field named
    /// local_p_two_sword_sideR2_BossEffectBody, declared further down, follows a different naming
    /// pattern, so a search for the side_twosword prefix does not match it.
    /// </summary>
    private BossEffectBody local_p_s_side_twosword_L1_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_s_side_twosword_L2_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_s_side_twosword_L3_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_s_side_twosword_R3_BossEffectBody = (BossEffectBody) null;
    /// <summary>
    /// Six side_current slots, L1 to L3 and R1 to R3, all starting null. They parallel the
    /// lg_current set in naming but are independent fields.
    /// </summary>
    private BossEffectBody local_p_side_current_L1_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_side_current_L2_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_side_current_L3_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_side_current_R1_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_side_current_R2_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_side_current_R3_BossEffectBody = (BossEffectBody) null;
    /// <summary>
    /// Two sword_magic slots, one for L and one for R, both starting null.
    /// </summary>
    private BossEffectBody local_p_sword_magicL_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_sword_magicR_BossEffectBody = (BossEffectBody) null;
    /// <summary>
    /// The p_tornado slots cover tornado1 to tornado4, each with four variants: plain, _s, _2 and
    /// _2_s. That makes sixteen null fields from here through local_p_tornado4_s_BossEffectBody.
    /// </summary>
    private BossEffectBody local_p_tornado1_2_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_tornado1_2_s_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_tornado1_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_tornado1_s_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_tornado2_2_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_tornado2_2_s_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_tornado2_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_tornado2_s_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_tornado3_2_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_tornado3_2_s_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_tornado3_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_tornado3_s_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_tornado4_2_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_tornado4_2_s_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_tornado4_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_tornado4_s_BossEffectBody = (BossEffectBody) null;
    private BossEffectBody local_p_two_sword_sideR2_BossEffectBody = (BossEffectBody) null;
    private bool local_right_target_System_Boolean = (bool) false;
    /// <summary>
    /// Starts at 0. Each MecanimStateIs group below keeps its own hash int, and
    /// event_UnityEngine_GameObject_StateHash_45 is another separate int, so a value stored here is
    /// not shared with any of them.
    /// </summary>
    private int local_statehash_System_Int32 = (int) 0;
    /// <summary>
    /// Starts at 0f. The level-parameter swords_wait_809 is a separate float that also starts at 0.
    /// </summary>
    private float local_swords_wait_System_Single = (float) 0;
    /// <summary>
    /// A TerritoryBase reference that starts null. The CreateInhalationTerritory group 1074 and the
    /// DestroyTerritory groups 1075 and 1079 each keep their own TerritoryBase field, all starting
    /// null.
    /// </summary>
    private TerritoryBase local_territory1_TerritoryBase = (TerritoryBase) null;
    /// <summary>
    /// The only local float with a nonzero start, 2.5f. The f suffix makes the literal a float, so
    /// the (float) cast does not change the value.
    /// </summary>
    private float local_tornado_end_time_System_Single = (float) 2.5f;
    /// <summary>
    /// The name is spelled tornedo and must be used as it stands. It is an int starting at 0, while
    /// the level-parameter tornedo_wait_time_809 is a separate float starting at 0.9f.
    /// </summary>
    private int local_tornedo_System_Int32 = (int) 0;
    /// <summary>
    /// An int starting at 0. The level-parameter two_swords_loop_809 shares part of the name but is
    /// a float.
    /// </summary>
    private int local_two_swords_System_Int32 = (int) 0;
    /// <summary>
    /// A float starting at 0f, independent of the herald effect slots above.
    /// </summary>
    private float local_typhoon_herald_System_Single = (float) 0;
    /// <summary>
    /// A bool starting false, with no related field elsewhere in this declaration.
    /// </summary>
    private bool local_weak_root_pilot_System_Boolean = (bool) false;
    /// <summary>
    /// Seven GameObject connection fields, suffixed 1, 43, 44, 63, 167, 178 and 388. All start null
    /// and are independent references.
    /// </summary>
    private UnityEngine.GameObject owner_Connection_1 = null;
    private UnityEngine.GameObject owner_Connection_43 = null;
    private UnityEngine.GameObject owner_Connection_44 = null;
    private UnityEngine.GameObject owner_Connection_63 = null;
    private UnityEngine.GameObject owner_Connection_167 = null;
    private UnityEngine.GameObject owner_Connection_178 = null;
    private UnityEngine.GameObject owner_Connection_388 = null;


    /// <summary>
    /// The node groups from here on each hold their own BossBase field, starting null. Calls made
    /// through one group's reference before it is set would hit a null BossBase, even if other
    /// groups are already filled.
    /// </summary>
    private BossBase logic_uScript_GetBossBase_bossBase_2 = null;

    private BossBase logic_uScript_BossBaseStateTransition_bossBase_3 = null;

    /// <summary>
    /// The BossBaseStateSetInt groups start with different values: 4, 88 and 171 start at 0; 793
    /// does not exist. Group 80 starts at 7, 189 at 8, 293 at 15, 418 at 9, 581 at 14, 771 at 8,
    /// 788 at 7, 795 at 7 and 800 at 6.
    /// </summary>
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_4 = null;

    private int logic_uScript_BossBaseStateSetInt_value_4 = (int) 0;

    /// <summary>
    /// Vector3 is a Unity struct, so the two Vector3 fields in this GetPosture group hold their own
    /// values and start at (0,0,0) via Vector3.zero. The spelling forword is part of the name.
    /// GetPosture group 738 repeats the same four-field layout.
    /// </summary>
    private BossBase logic_uScript_BossBaseGetPosture_bossBase_6 = null;

    private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_position_6 = UnityEngine.Vector3.zero;

    private float logic_uScript_BossBaseGetPosture_rotation_6 = (float) 0;

    private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_forword_6 = UnityEngine.Vector3.zero;


    /// <summary>
    /// Each SetFloat group pairs a Value with a Target. Groups 10 and 13 hold 0f, group 11 holds
    /// 0.8f and group 12 holds 2.2f. Neither 0.8 nor 2.2 is exact in binary; 0.8f is stored as
    /// about 0.800000012.
    /// </summary>
    private float logic_uScriptAct_SetFloat_Value_10 = (float) 0f;
    private float logic_uScriptAct_SetFloat_Target_10 = (float) 0;
    private float logic_uScriptAct_SetFloat_Value_11 = (float) 0.8f;
    private float logic_uScriptAct_SetFloat_Target_11 = (float) 0;
    private float logic_uScriptAct_SetFloat_Value_12 = (float) 2.2f;
    private float logic_uScriptAct_SetFloat_Target_12 = (float) 0;
    private float logic_uScriptAct_SetFloat_Value_13 = (float) 0f;
    private float logic_uScriptAct_SetFloat_Target_13 = (float) 0;


    /// <summary>
    /// The ManualSwitch groups, with suffixes 17, 27, 425, 444, 460 and 766, each keep an int
    /// CurrentOutput starting at 0. Separate fields let each switch remember its own position.
    /// </summary>
    private int logic_uScriptCon_ManualSwitch_CurrentOutput_17 = 0;

    private int logic_uScriptCon_ManualSwitch_CurrentOutput_27 = 0;


    /// <summary>
    /// Another Vector3 field starting at (0,0,0). As a struct, it is stored by value rather than by
    /// reference.
    /// </summary>
    private UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_39 = UnityEngine.Vector3.zero;

    /// <summary>
    /// The GUILayoutButton groups, with suffixes 40, 308, 309, 314, 317, 320 and 323, each pair a
    /// Texture starting null with an int identifier starting at 0.
    /// </summary>
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_40 = (UnityEngine.Texture) null;
    private int logic_uScriptAct_GUILayoutButton_identifier_40 = (int) 0;


    /// <summary>
    /// Each MecanimStateIs group pairs an int hash starting at 0 with a hostOnly bool starting
    /// false. There are many such groups (48, 163, 221 and more), and none shares fields with
    /// another.
    /// </summary>
    private int logic_uScript_MecanimStateIs_hash_48 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_48 = (bool) false;


    /// <summary>
    /// Groups 51 and 52 hold both a Value and a Target, both 0. Groups such as 72, 93, 103, 111,
    /// 557, 562, 570 and 579 declare only a Target field.
    /// </summary>
    private int logic_uScriptAct_SetInt_Value_51 = (int) 0;
    private int logic_uScriptAct_SetInt_Target_51 = (int) 0;

    private int logic_uScriptAct_SetInt_Value_52 = (int) 0;
    private int logic_uScriptAct_SetInt_Target_52 = (int) 0;

    private float logic_uScriptAct_SetFloat_Target_53 = (float) 0;


    /// <summary>
    /// The GetCurrentWeak groups, with suffixes 54, 742, 1169 and 1180, each keep a BossBase
    /// reference and a string targetName. The strings are initialized rather than left null.
    /// </summary>
    private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_54 = null;

    private string logic_uScript_BossBaseGetCurrentWeak_targetName_54 = "";


    /// <summary>
    /// The MoveNextWeak groups 57, 1160 and 1184 each hold only a BossBase reference, starting
    /// null.
    /// </summary>
    private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_57 = null;


    private bool logic_uScriptAct_SetBool_Target_59 = (bool) false;


    /// <summary>
    /// Group 60 declares only a B operand, at 0. Elsewhere, CompareInt B starts at 1 in group 745,
    /// at 2 in group 778 and at 3 in groups 781 and 803; most other CompareInt fields start at 0.
    /// </summary>
    private int logic_uScriptCon_CompareInt_B_60 = (int) 0;


    private BossBase logic_uScript_BossBaseStateTransition_bossBase_69 = null;


    private BossBase logic_uScript_BossBaseStateTransition_bossBase_71 = null;


    private int logic_uScriptAct_SetInt_Target_72 = (int) 0;


    private int logic_uScriptCon_CompareInt_A_74 = (int) 0;

    private int logic_uScriptCon_CompareInt_B_74 = (int) 0;


    /// <summary>
    /// In each AddInt_v2 group, A has an explicit start, while IntResult and FloatResult have no
    /// initializer and so begin at 0 and 0f. A is 0 in groups 75, 82, 764 and 765; 35 in group 182;
    /// 15 in groups 193, 195 and 197; and 5 in groups 332, 391, 782 and 797.
    /// </summary>
    private int logic_uScriptAct_AddInt_v2_A_75 = (int) 0;

    private int logic_uScriptAct_AddInt_v2_IntResult_75;

    private float logic_uScriptAct_AddInt_v2_FloatResult_75;


    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_80 = null;

    private int logic_uScript_BossBaseStateSetInt_value_80 = (int) 7;

    private int logic_uScriptCon_CompareInt_A_81 = (int) 0;

    private int logic_uScriptCon_CompareInt_B_81 = (int) 0;


    private int logic_uScriptAct_AddInt_v2_A_82 = (int) 0;

    private int logic_uScriptAct_AddInt_v2_IntResult_82;

    private float logic_uScriptAct_AddInt_v2_FloatResult_82;


    /// <summary>
    /// The SendSignal groups hold a single GameObject objectToSignal each, starting null, and each
    /// suffix has its own field.
    /// </summary>
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_84 = null;


    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_88 = null;

    private int logic_uScript_BossBaseStateSetInt_value_88 = (int) 0;


    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_89 = null;


    /// <summary>
    /// In each SubtractInt group, A is explicit while IntResult and FloatResult default to 0 and
    /// 0f. A starts at 1 in groups 92, 101 and 121, and at 0 in groups 105, 108, 113, 117, 123 and
    /// 844.
    /// </summary>
    private int logic_uScriptAct_SubtractInt_A_92 = (int) 1;

    private int logic_uScriptAct_SubtractInt_IntResult_92;

    private float logic_uScriptAct_SubtractInt_FloatResult_92;


    private int logic_uScriptAct_SetInt_Target_93 = (int) 0;


    private int logic_uScriptAct_SubtractInt_A_101 = (int) 1;

    private int logic_uScriptAct_SubtractInt_IntResult_101;

    private float logic_uScriptAct_SubtractInt_FloatResult_101;


    private int logic_uScriptAct_SetInt_Target_103 = (int) 0;


    private int logic_uScriptAct_SubtractInt_A_105 = (int) 0;

    private int logic_uScriptAct_SubtractInt_IntResult_105;

    private float logic_uScriptAct_SubtractInt_FloatResult_105;


    private int logic_uScriptAct_SubtractInt_A_108 = (int) 0;

    private int logic_uScriptAct_SubtractInt_IntResult_108;

    private float logic_uScriptAct_SubtractInt_FloatResult_108;


    private int logic_uScriptAct_SetInt_Target_111 = (int) 0;


    private int logic_uScriptAct_SubtractInt_A_113 = (int) 0;

    private int logic_uScriptAct_SubtractInt_IntResult_113;

    private float logic_uScriptAct_SubtractInt_FloatResult_113;


    private int logic_uScriptAct_SubtractInt_A_117 = (int) 0;

    private int logic_uScriptAct_SubtractInt_IntResult_117;

    private float logic_uScriptAct_SubtractInt_FloatResult_117;


    private int logic_uScriptAct_SetInt_Value_120 = (int) 0;
    private int logic_uScriptAct_SetInt_Target_120 = (int) 0;


    private int logic_uScriptAct_SubtractInt_A_121 = (int) 1;

    private int logic_uScriptAct_SubtractInt_IntResult_121;

    private float logic_uScriptAct_SubtractInt_FloatResult_121;


    private int logic_uScriptAct_SubtractInt_A_123 = (int) 0;

    private int logic_uScriptAct_SubtractInt_IntResult_123;

    private float logic_uScriptAct_SubtractInt_FloatResult_123;


    /// <summary>
    /// This DelayFixed group declares only SingleFrame and DrivenDelay, both false, and no Duration
    /// field. The same holds for groups 459, 461, 715, 775, 813, 816, 829, 992, 1024, 1081 and
    /// 1082.
    /// </summary>
    private bool logic_uScript_DelayFixed_SingleFrame_140 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_140 = (bool) false;


    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_142 = null;


    /// <summary>
    /// The FindTargetNearest groups 147 and 462 each pair a BossBase reference with a hostOnly bool
    /// starting false.
    /// </summary>
    private BossBase logic_uScript_BossBaseFindTargetNearest_bossBase_147 = null;

    private bool logic_uScript_BossBaseFindTargetNearest_hostOnly_147 = (bool) false;


    private bool logic_uScriptAct_SetBool_Target_148 = (bool) false;


    private bool logic_uScriptAct_SetBool_Target_151 = (bool) false;

    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_152 = null;


    /// <summary>
    /// The CompareBool groups hold a single Bool operand. All of them start true except group 595,
    /// which starts false.
    /// </summary>
    private bool logic_uScriptCon_CompareBool_Bool_153 = (bool) true;

    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_155 = null;


    private int logic_uScript_MecanimStateIs_hash_163 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_163 = (bool) false;


    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_166 = null;


    /// <summary>
    /// RiseInterruption keeps its own GameObject objectToSignal, starting null, separate from every
    /// SendSignal field.
    /// </summary>
    private UnityEngine.GameObject logic_uScript_RiseInterruption_objectToSignal_169 = null;


    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_171 = null;

    private int logic_uScript_BossBaseStateSetInt_value_171 = (int) 0;


    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_175 = null;


    private int logic_uScriptAct_AddInt_v2_A_182 = (int) 35;

    private int logic_uScriptAct_AddInt_v2_IntResult_182;

    private float logic_uScriptAct_AddInt_v2_FloatResult_182;


    /// <summary>
    /// Groups 187 to 188 and 784 to 785 share this layout. A CompareFloat A of 1.1f, stored as
    /// about 1.10000002, sits next to GetLife outputs where life and maxLife are long and
    /// percentage is a float, all starting at zero.
    /// </summary>
    private float logic_uScriptCon_CompareFloat_A_187 = (float) 1.1f;

    private BossBase logic_uScript_BossBaseGetLife_bossBase_188 = null;

    private long logic_uScript_BossBaseGetLife_life_188 = (long) 0;

    private long logic_uScript_BossBaseGetLife_maxLife_188 = (long) 0;

    private float logic_uScript_BossBaseGetLife_percentage_188 = (float) 0;


    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_189 = null;

    private int logic_uScript_BossBaseStateSetInt_value_189 = (int) 8;

    private int logic_uScriptCon_CompareInt_A_190 = (int) 0;


    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_191 = null;


    private int logic_uScriptAct_AddInt_v2_A_193 = (int) 15;

    private int logic_uScriptAct_AddInt_v2_IntResult_193;

    private float logic_uScriptAct_AddInt_v2_FloatResult_193;


    private int logic_uScriptAct_AddInt_v2_A_195 = (int) 15;

    private int logic_uScriptAct_AddInt_v2_IntResult_195;

    private float logic_uScriptAct_AddInt_v2_FloatResult_195;


    private int logic_uScriptAct_AddInt_v2_A_197 = (int) 15;

    private int logic_uScriptAct_AddInt_v2_IntResult_197;

    private float logic_uScriptAct_AddInt_v2_FloatResult_197;


    /// <summary>
    /// The FindTargetPie groups 202 and 216 each pair a BossBase reference with doubleSide and
    /// hostOnly flags, both starting false.
    /// </summary>
    private BossBase logic_uScript_BossBaseFindTargetPie_bossBase_202 = null;

    private bool logic_uScript_BossBaseFindTargetPie_doubleSide_202 = (bool) false;

    private bool logic_uScript_BossBaseFindTargetPie_hostOnly_202 = (bool) false;


    private bool logic_uScriptAct_SetBool_Target_204 = (bool) false;


    private bool logic_uScriptAct_SetBool_Target_211 = (bool) false;

    private bool logic_uScriptAct_SetBool_Target_212 = (bool) false;


    private bool logic_uScriptAct_SetBool_Target_214 = (bool) false;

    private bool logic_uScriptAct_SetBool_Target_215 = (bool) false;


    private BossBase logic_uScript_BossBaseFindTargetPie_bossBase_216 = null;

    private bool logic_uScript_BossBaseFindTargetPie_doubleSide_216 = (bool) false;

    private bool logic_uScript_BossBaseFindTargetPie_hostOnly_216 = (bool) false;


    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_219 = null;


    private int logic_uScript_MecanimStateIs_hash_221 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_221 = (bool) false;


    /// <summary>
    /// The MoveTo inputs range0 and speed0 start at 0f, and Driven starts false. All four fields of
    /// the group are named with suffix 223.
    /// </summary>
    private BossBase logic_uScript_BossBaseMoveTo_bossBase0_223 = null;

    private float logic_uScript_BossBaseMoveTo_range0_223 = (float) 0;

    private float logic_uScript_BossBaseMoveTo_speed0_223 = (float) 0;

    private bool logic_uScript_BossBaseMoveTo_Driven_223 = (bool) false;


    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_226 = null;


    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_233 = null;


    private bool logic_uScriptCon_CompareBool_Bool_234 = (bool) true;

    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_236 = null;


    /// <summary>
    /// The FindTargetCircle groups 237 and 845 each keep a radius starting at 0f and a hostOnly
    /// flag starting false.
    /// </summary>
    private BossBase logic_uScript_BossBaseFindTargetCircle_bossBase_237 = null;

    private float logic_uScript_BossBaseFindTargetCircle_radius_237 = (float) 0;

    private bool logic_uScript_BossBaseFindTargetCircle_hostOnly_237 = (bool) false;


    private bool logic_uScriptAct_SetBool_Target_241 = (bool) false;


    private bool logic_uScriptAct_SetBool_Target_243 = (bool) false;


    private bool logic_uScriptAct_SetBool_Target_245 = (bool) false;


    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_247 = null;


    private int logic_uScript_MecanimStateIs_hash_250 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_250 = (bool) false;


    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_253 = null;


    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_256 = null;


    private int logic_uScript_MecanimStateIs_hash_259 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_259 = (bool) false;


    private int logic_uScript_MecanimStateIs_hash_262 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_262 = (bool) false;


    private int logic_uScript_MecanimStateIs_hash_266 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_266 = (bool) false;


    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_269 = null;


    private bool logic_uScriptCon_CompareBool_Bool_270 = (bool) true;


    private bool logic_uScriptCon_CompareBool_Bool_271 = (bool) true;

    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_273 = null;


    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_279 = null;


    private int logic_uScript_MecanimStateIs_hash_281 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_281 = (bool) false;


    private int logic_uScript_MecanimStateIs_hash_285 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_285 = (bool) false;


    private int logic_uScript_MecanimStateIs_hash_288 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_288 = (bool) false;


    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_291 = null;


    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_292 = null;


    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_293 = null;

    private int logic_uScript_BossBaseStateSetInt_value_293 = (int) 15;


    /// <summary>
    /// Among the DelayFixed groups that declare a Duration, the starting values are: 297 and 668 at
    /// 1; 553, 700 and 1016 at 2; 705, 708 and 990 at 5; 706 and 737 at 0.5f; 686 at 0.6f; and 1017
    /// and 1034 at 0.3f.
    /// </summary>
    private float logic_uScript_DelayFixed_Duration_297 = (float) 1;
    private bool logic_uScript_DelayFixed_SingleFrame_297 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_297 = (bool) false;


    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_298 = null;


    /// <summary>
    /// Group 306 is the only SetInt whose Value starts at 5, and group 560 starts at 2. Every other
    /// SetInt Value starts at 0, except group 407.
    /// </summary>
    private int logic_uScriptAct_SetInt_Value_306 = (int) 5;
    private int logic_uScriptAct_SetInt_Target_306 = (int) 0;

    private int logic_uScriptAct_SetInt_Value_307 = (int) 0;
    private int logic_uScriptAct_SetInt_Target_307 = (int) 0;

    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_308 = (UnityEngine.Texture) null;
    private int logic_uScriptAct_GUILayoutButton_identifier_308 = (int) 0;

    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_309 = (UnityEngine.Texture) null;
    private int logic_uScriptAct_GUILayoutButton_identifier_309 = (int) 0;


    /// <summary>
    /// The BossBaseStateTransition groups, including 310, 312, 316, 318, 321, 324 and later ones,
    /// each hold only their own BossBase reference, starting null.
    /// </summary>
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_310 = null;


    private BossBase logic_uScript_BossBaseStateTransition_bossBase_312 = null;

    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_314 = (UnityEngine.Texture) null;
    private int logic_uScriptAct_GUILayoutButton_identifier_314 = (int) 0;


    private BossBase logic_uScript_BossBaseStateTransition_bossBase_316 = null;

    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_317 = (UnityEngine.Texture) null;
    private int logic_uScriptAct_GUILayoutButton_identifier_317 = (int) 0;


    private BossBase logic_uScript_BossBaseStateTransition_bossBase_318 = null;

    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_320 = (UnityEngine.Texture) null;
    private int logic_uScriptAct_GUILayoutButton_identifier_320 = (int) 0;


    private BossBase logic_uScript_BossBaseStateTransition_bossBase_321 = null;

    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_323 = (UnityEngine.Texture) null;
    private int logic_uScriptAct_GUILayoutButton_identifier_323 = (int) 0;


    private BossBase logic_uScript_BossBaseStateTransition_bossBase_324 = null;


    private int logic_uScript_MecanimStateIs_hash_328 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_328 = (bool) false;


    private bool logic_uScriptCon_CompareBool_Bool_330 = (bool) true;

    private int logic_uScriptAct_AddInt_v2_A_332 = (int) 5;

    private int logic_uScriptAct_AddInt_v2_IntResult_332;

    private float logic_uScriptAct_AddInt_v2_FloatResult_332;


    private int logic_uScriptCon_CompareInt_A_334 = (int) 0;


    private int logic_uScriptAct_SetInt_Value_335 = (int) 0;
    private int logic_uScriptAct_SetInt_Target_335 = (int) 0;


    private bool logic_uScriptCon_CompareBool_Bool_341 = (bool) true;


    private int logic_uScript_MecanimStateIs_hash_344 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_344 = (bool) false;


    private bool logic_uScriptAct_SetBool_Target_346 = (bool) false;


    private int logic_uScriptAct_SetInt_Value_349 = (int) 0;
    private int logic_uScriptAct_SetInt_Target_349 = (int) 0;


    private bool logic_uScriptAct_SetBool_Target_352 = (bool) false;


    private BossBase logic_uScript_BossBaseStateTransition_bossBase_354 = null;


    private bool logic_uScriptCon_CompareBool_Bool_361 = (bool) true;


    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_363 = null;


    private int logic_uScript_MecanimStateIs_hash_365 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_365 = (bool) false;


    private int logic_uScript_MecanimStateIs_hash_367 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_367 = (bool) false;


    /// <summary>
    /// The DelayFixedFrame groups 369 and 370 declare only SingleFrame and DrivenDelay flags, both
    /// false, with no duration field.
    /// </summary>
    private bool logic_uScript_DelayFixedFrame_SingleFrame_369 = (bool) false;
    private bool logic_uScript_DelayFixedFrame_DrivenDelay_369 = (bool) false;


    private bool logic_uScript_DelayFixedFrame_SingleFrame_370 = (bool) false;
    private bool logic_uScript_DelayFixedFrame_DrivenDelay_370 = (bool) false;


    /// <summary>
    /// Each CreateBossEffect group pairs a BossBase input with a BossEffectBody output, both
    /// starting null. There are many such pairs, each with its own suffix.
    /// </summary>
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_371 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_371 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_372 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_372 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_375 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_375 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_378 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_378 = null;


    /// <summary>
    /// The DestroyBossEffect groups each hold one BossEffectBody, starting null, with no BossBase
    /// field of their own.
    /// </summary>
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_382 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_383 = null;


    /// <summary>
    /// HitEffectIs pairs a Hashtable starting null with a BossEffectBody starting null.
    /// </summary>
    private System.Collections.Hashtable logic_uScript_HitEffectIs_hash_389 = (System.Collections.Hashtable) null;

    private BossEffectBody logic_uScript_HitEffectIs_effectBody_389 = null;


    private int logic_uScriptAct_AddInt_v2_A_391 = (int) 5;

    private int logic_uScriptAct_AddInt_v2_IntResult_391;

    private float logic_uScriptAct_AddInt_v2_FloatResult_391;


    private int logic_uScriptAct_SetInt_Value_394 = (int) 0;
    private int logic_uScriptAct_SetInt_Target_394 = (int) 0;


    private int logic_uScript_MecanimStateIs_hash_397 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_397 = (bool) false;


    private int logic_uScript_MecanimStateIs_hash_399 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_399 = (bool) false;


    private int logic_uScript_MecanimStateIs_hash_401 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_401 = (bool) false;


    private int logic_uScript_MecanimStateIs_hash_403 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_403 = (bool) false;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_406 = null;


    /// <summary>
    /// A Value of -1, the only negative initializer among these fields. Its Target starts at 0.
    /// </summary>
    private int logic_uScriptAct_SetInt_Value_407 = (int) -1;
    private int logic_uScriptAct_SetInt_Target_407 = (int) 0;


    private bool logic_uScriptAct_SetBool_Target_413 = (bool) false;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_414 = null;


    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_418 = null;

    private int logic_uScript_BossBaseStateSetInt_value_418 = (int) 9;


    private int logic_uScriptAct_SetInt_Value_420 = (int) 0;
    private int logic_uScriptAct_SetInt_Target_420 = (int) 0;


    private bool logic_uScriptCon_CompareBool_Bool_421 = (bool) true;


    private int logic_uScriptCon_ManualSwitch_CurrentOutput_425 = 0;


    /// <summary>
    /// The ChoiceInt groups 426, 467 and 759 each give defaultValue an explicit 0 and leave result
    /// without an initializer, so result also starts at 0.
    /// </summary>
    private int logic_uScript_ChoiceInt_defaultValue_426 = (int) 0;

    private int logic_uScript_ChoiceInt_result_426;


    private BossBase logic_uScript_BossBaseStateTransition_bossBase_428 = null;


    private BossBase logic_uScript_BossBaseStateTransition_bossBase_429 = null;


    private BossBase logic_uScript_BossBaseStateTransition_bossBase_433 = null;


    private BossBase logic_uScript_BossBaseStateTransition_bossBase_435 = null;


    private BossBase logic_uScript_BossBaseStateTransition_bossBase_438 = null;


    private BossBase logic_uScript_BossBaseStateTransition_bossBase_440 = null;


    private bool logic_uScriptCon_CompareBool_Bool_443 = (bool) true;


    private int logic_uScriptCon_ManualSwitch_CurrentOutput_444 = 0;


    private BossBase logic_uScript_BossBaseStateTransition_bossBase_446 = null;


    private BossBase logic_uScript_BossBaseStateTransition_bossBase_448 = null;


    private BossBase logic_uScript_BossBaseStateTransition_bossBase_449 = null;


    private BossBase logic_uScript_BossBaseStateTransition_bossBase_450 = null;


    private bool logic_uScript_DelayFixed_SingleFrame_459 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_459 = (bool) false;


    private int logic_uScriptCon_ManualSwitch_CurrentOutput_460 = 0;


    private bool logic_uScript_DelayFixed_SingleFrame_461 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_461 = (bool) false;


    private BossBase logic_uScript_BossBaseFindTargetNearest_bossBase_462 = null;

    private bool logic_uScript_BossBaseFindTargetNearest_hostOnly_462 = (bool) false;


    private int logic_uScript_ChoiceInt_defaultValue_467 = (int) 0;

    private int logic_uScript_ChoiceInt_result_467;


    private int logic_uScript_MecanimStateIs_hash_469 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_469 = (bool) false;


    private int logic_uScript_MecanimStateIs_hash_471 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_471 = (bool) false;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_473 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_473 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_475 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_475 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_478 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_478 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_479 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_479 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_482 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_482 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_483 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_483 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_493 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_493 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_495 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_495 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_496 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_496 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_500 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_500 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_502 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_502 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_505 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_505 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_508 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_508 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_511 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_511 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_512 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_512 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_518 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_518 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_520 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_520 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_525 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_525 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_527 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_527 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_528 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_528 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_529 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_529 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_531 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_531 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_537 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_537 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_538 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_538 = null;


    private bool logic_uScriptCon_CompareBool_Bool_541 = (bool) true;


    private int logic_uScript_MecanimStateIs_hash_545 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_545 = (bool) false;


    private bool logic_uScriptAct_SetBool_Target_549 = (bool) false;


    private BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_550 = null;


    private bool logic_uScriptAct_SetBool_Target_551 = (bool) false;


    private float logic_uScript_DelayFixed_Duration_553 = (float) 2;
    private bool logic_uScript_DelayFixed_SingleFrame_553 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_553 = (bool) false;


    private bool logic_uScriptAct_SetBool_Target_556 = (bool) false;


    private int logic_uScriptAct_SetInt_Target_557 = (int) 0;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_558 = null;


    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_559 = null;


    private int logic_uScriptAct_SetInt_Value_560 = (int) 2;
    private int logic_uScriptAct_SetInt_Target_560 = (int) 0;


    /// <summary>
    /// Group 561 starts disabled with size and force at 0f, as does group 1168. Group 1182 starts
    /// enabled with size and force both at 100f.
    /// </summary>
    private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_561 = null;

    private bool logic_uScript_BossBaseSetInviolabilityArea_enable_561 = (bool) false;

    private float logic_uScript_BossBaseSetInviolabilityArea_size_561 = (float) 0;

    private float logic_uScript_BossBaseSetInviolabilityArea_force_561 = (float) 0;


    private int logic_uScriptAct_SetInt_Target_562 = (int) 0;


    private int logic_uScript_MecanimStateIs_hash_564 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_564 = (bool) false;


    private int logic_uScript_MecanimStateIs_hash_565 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_565 = (bool) false;


    private int logic_uScript_MecanimStateIs_hash_568 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_568 = (bool) false;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_569 = null;


    private int logic_uScriptAct_SetInt_Target_570 = (int) 0;


    private int logic_uScript_MecanimStateIs_hash_574 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_574 = (bool) false;


    private bool logic_uScriptAct_SetBool_Target_577 = (bool) false;


    private int logic_uScript_MecanimStateIs_hash_578 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_578 = (bool) false;


    private int logic_uScriptAct_SetInt_Target_579 = (int) 0;


    private int logic_uScript_MecanimStateIs_hash_580 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_580 = (bool) false;


    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_581 = null;

    private int logic_uScript_BossBaseStateSetInt_value_581 = (int) 14;


    private int logic_uScript_MecanimStateIs_hash_582 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_582 = (bool) false;


    private int logic_uScriptAct_SetInt_Value_592 = (int) 0;
    private int logic_uScriptAct_SetInt_Target_592 = (int) 0;


    /// <summary>
    /// One of the SetBool targets that start true. The others are 986, 1099, 1102, 1127, 1135,
    /// 1150, 1232 and 1233, and every other SetBool target starts false.
    /// </summary>
    private bool logic_uScriptAct_SetBool_Target_593 = (bool) true;


    /// <summary>
    /// The only CompareBool operand that starts false.
    /// </summary>
    private bool logic_uScriptCon_CompareBool_Bool_595 = (bool) false;


    private bool logic_uScriptAct_SetBool_Target_597 = (bool) false;


    private int logic_uScript_MecanimStateIs_hash_600 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_600 = (bool) false;


    private int logic_uScript_MecanimStateIs_hash_601 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_601 = (bool) false;


    /// <summary>
    /// SwitchRotationSideByDirection keeps only a BossBase reference, starting null.
    /// </summary>
    private BossBase logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_605 = null;


    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_606 = null;


    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_607 = null;


    /// <summary>
    /// RotateByDirectionTo starts with speed0 and permissible0 at 0f and with linear0 and Driven
    /// both false.
    /// </summary>
    private BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_608 = null;

    private float logic_uScript_BossBaseRotateByDirectionTo_speed0_608 = (float) 0;

    private float logic_uScript_BossBaseRotateByDirectionTo_permissible0_608 = (float) 0;

    private bool logic_uScript_BossBaseRotateByDirectionTo_linear0_608 = (bool) false;

    private bool logic_uScript_BossBaseRotateByDirectionTo_Driven_608 = (bool) false;


    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_612 = null;


    /// <summary>
    /// The SetRandomInt groups 615, 710 and 855 each declare a Min of 0 and a TargetInt of 0.
    /// </summary>
    private int logic_uScriptAct_SetRandomInt_Min_615 = (int) 0;
    private int logic_uScriptAct_SetRandomInt_TargetInt_615 = (int) 0;


    private int logic_uScriptCon_CompareInt_A_616 = (int) 0;


    /// <summary>
    /// The uScriptAct_Delay groups 617 and 656 are a different node type from DelayFixed, but they
    /// carry the same SingleFrame and DrivenDelay flags, starting false.
    /// </summary>
    private bool logic_uScriptAct_Delay_SingleFrame_617 = (bool) false;
    private bool logic_uScriptAct_Delay_DrivenDelay_617 = (bool) false;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_618 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_618 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_621 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_621 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_626 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_626 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_629 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_629 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_630 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_630 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_634 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_634 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_637 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_637 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_639 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_639 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_644 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_644 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_645 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_645 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_648 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_648 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_651 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_651 = null;


    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_654 = null;


    private bool logic_uScriptAct_Delay_SingleFrame_656 = (bool) false;
    private bool logic_uScriptAct_Delay_DrivenDelay_656 = (bool) false;


    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_657 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_659 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_659 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_661 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_661 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_663 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_663 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_665 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_665 = null;


    private float logic_uScript_DelayFixed_Duration_668 = (float) 1;
    private bool logic_uScript_DelayFixed_SingleFrame_668 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_668 = (bool) false;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_669 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_669 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_671 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_671 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_673 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_673 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_676 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_676 = null;


    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_677 = null;


    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_681 = null;


    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_683 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_685 = null;


    private float logic_uScript_DelayFixed_Duration_686 = (float) 0.6f;
    private bool logic_uScript_DelayFixed_SingleFrame_686 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_686 = (bool) false;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_690 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_693 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_693 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_695 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_695 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_697 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_697 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_699 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_699 = null;


    private float logic_uScript_DelayFixed_Duration_700 = (float) 2;
    private bool logic_uScript_DelayFixed_SingleFrame_700 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_700 = (bool) false;


    /// <summary>
    /// A starts at 2f, while FloatResult and IntResult have no initializer and begin at 0f and 0.
    /// </summary>
    private float logic_uScriptAct_MultiplyFloat_v2_A_701 = (float) 2f;

    private float logic_uScriptAct_MultiplyFloat_v2_FloatResult_701;

    private int logic_uScriptAct_MultiplyFloat_v2_IntResult_701;


    private float logic_uScript_DelayFixed_Duration_705 = (float) 5;
    private bool logic_uScript_DelayFixed_SingleFrame_705 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_705 = (bool) false;


    private float logic_uScript_DelayFixed_Duration_706 = (float) 0.5f;
    private bool logic_uScript_DelayFixed_SingleFrame_706 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_706 = (bool) false;


    private float logic_uScript_DelayFixed_Duration_708 = (float) 5;
    private bool logic_uScript_DelayFixed_SingleFrame_708 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_708 = (bool) false;


    private int logic_uScriptAct_SetRandomInt_Min_710 = (int) 0;
    private int logic_uScriptAct_SetRandomInt_TargetInt_710 = (int) 0;


    private int logic_uScriptCon_CompareInt_A_712 = (int) 0;


    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_713 = null;


    private bool logic_uScript_DelayFixed_SingleFrame_715 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_715 = (bool) false;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_716 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_719 = null;


    private BossBase logic_uScript_BossBaseStateTransition_bossBase_720 = null;


    /// <summary>
    /// AddDamage pairs a BossBase reference with an int damage starting at 0.
    /// </summary>
    private BossBase logic_uScript_BossBaseAddDamage_bossBase_722 = null;

    private int logic_uScript_BossBaseAddDamage_damage_722 = (int) 0;


    private BossBase logic_uScript_BossBaseStateTransition_bossBase_723 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_724 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_724 = null;


    private BossBase logic_uScript_BossBaseStateTransition_bossBase_725 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_729 = null;


    private BossBase logic_uScript_BossBaseStateTransition_bossBase_732 = null;


    private float logic_uScript_DelayFixed_Duration_737 = (float) 0.5f;
    private bool logic_uScript_DelayFixed_SingleFrame_737 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_737 = (bool) false;


    private BossBase logic_uScript_BossBaseGetPosture_bossBase_738 = null;

    private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_position_738 = UnityEngine.Vector3.zero;

    private float logic_uScript_BossBaseGetPosture_rotation_738 = (float) 0;

    private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_forword_738 = UnityEngine.Vector3.zero;


    private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_742 = null;

    private string logic_uScript_BossBaseGetCurrentWeak_targetName_742 = "";


    /// <summary>
    /// SetVortexEffect keeps two separate BossEffectBody inputs, modelEffect and effect, both null,
    /// plus a duration starting at 0f.
    /// </summary>
    private BossBase logic_uScript_SetVortexEffect_bossBase_744 = null;

    private BossEffectBody logic_uScript_SetVortexEffect_modelEffect_744 = null;

    private BossEffectBody logic_uScript_SetVortexEffect_effect_744 = null;

    private float logic_uScript_SetVortexEffect_duration_744 = (float) 0;


    /// <summary>
    /// Group 745 is the CompareInt whose B starts at 1, with A at 0.
    /// </summary>
    private int logic_uScriptCon_CompareInt_A_745 = (int) 0;

    private int logic_uScriptCon_CompareInt_B_745 = (int) 1;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_747 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_753 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_753 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_755 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_755 = null;


    private bool logic_uScriptAct_SetBool_Target_757 = (bool) false;


    private int logic_uScript_ChoiceInt_defaultValue_759 = (int) 0;

    private int logic_uScript_ChoiceInt_result_759;


    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_763 = null;


    private int logic_uScriptAct_AddInt_v2_A_764 = (int) 0;

    private int logic_uScriptAct_AddInt_v2_IntResult_764;

    private float logic_uScriptAct_AddInt_v2_FloatResult_764;


    private int logic_uScriptAct_AddInt_v2_A_765 = (int) 0;

    private int logic_uScriptAct_AddInt_v2_IntResult_765;

    private float logic_uScriptAct_AddInt_v2_FloatResult_765;


    private int logic_uScriptCon_ManualSwitch_CurrentOutput_766 = 0;


    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_770 = null;


    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_771 = null;

    private int logic_uScript_BossBaseStateSetInt_value_771 = (int) 8;


    private bool logic_uScript_DelayFixed_SingleFrame_775 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_775 = (bool) false;


    private int logic_uScriptCon_CompareInt_A_778 = (int) 0;

    private int logic_uScriptCon_CompareInt_B_778 = (int) 2;


    private int logic_uScriptCon_CompareInt_A_781 = (int) 0;

    private int logic_uScriptCon_CompareInt_B_781 = (int) 3;


    private int logic_uScriptAct_AddInt_v2_A_782 = (int) 5;

    private int logic_uScriptAct_AddInt_v2_IntResult_782;

    private float logic_uScriptAct_AddInt_v2_FloatResult_782;


    private float logic_uScriptCon_CompareFloat_A_784 = (float) 1.1f;

    private BossBase logic_uScript_BossBaseGetLife_bossBase_785 = null;

    private long logic_uScript_BossBaseGetLife_life_785 = (long) 0;

    private long logic_uScript_BossBaseGetLife_maxLife_785 = (long) 0;

    private float logic_uScript_BossBaseGetLife_percentage_785 = (float) 0;


    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_788 = null;

    private int logic_uScript_BossBaseStateSetInt_value_788 = (int) 7;

    private int logic_uScriptCon_CompareInt_A_789 = (int) 0;


    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_790 = null;


    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_795 = null;

    private int logic_uScript_BossBaseStateSetInt_value_795 = (int) 7;


    private int logic_uScriptAct_AddInt_v2_A_797 = (int) 5;

    private int logic_uScriptAct_AddInt_v2_IntResult_797;

    private float logic_uScriptAct_AddInt_v2_FloatResult_797;


    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_800 = null;

    private int logic_uScript_BossBaseStateSetInt_value_800 = (int) 6;


    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_801 = null;


    private int logic_uScriptCon_CompareInt_A_803 = (int) 0;

    private int logic_uScriptCon_CompareInt_B_803 = (int) 3;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_804 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_807 = null;


    /// <summary>
    /// The level-parameter group 809 holds ten values beside its BossBase reference. The nonzero
    /// starts are 0.9f for atk4, atk1 and tornedo_wait_time, 3f for atk3 and 0.16f for atk2; the
    /// rest start at 0.
    /// </summary>
    private BossBase logic_boss_016_level_param_BossBase_809 = null;

    /// <summary>
    /// The act_wait fields are declared in the order atk4, atk3, then later atk2 and atk1, so their
    /// position in the list does not follow the attack number.
    /// </summary>
    private float logic_boss_016_level_param_atk4_act_wait_809 = (float) 0.9f;
    private float logic_boss_016_level_param_atk3_act_wait_809 = (float) 3f;
    private float logic_boss_016_level_param_tornedo_wait_time_809 = (float) 0.9f;
    private int logic_boss_016_level_param_lucky_dmg_809 = (int) 0;
    private float logic_boss_016_level_param_down_time_809 = (float) 0;
    private float logic_boss_016_level_param_two_swords_loop_809 = (float) 0;
    private float logic_boss_016_level_param_atk_chg_loop_809 = (float) 0;
    private float logic_boss_016_level_param_swords_wait_809 = (float) 0;
    private float logic_boss_016_level_param_atk2_act_wait_809 = (float) 0.16f;
    private float logic_boss_016_level_param_atk1_act_wait_809 = (float) 0.9f;


    private bool logic_uScript_DelayFixed_SingleFrame_813 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_813 = (bool) false;


    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_815 = null;


    private bool logic_uScript_DelayFixed_SingleFrame_816 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_816 = (bool) false;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_817 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_820 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_822 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_824 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_825 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_827 = null;


    private bool logic_uScript_DelayFixed_SingleFrame_829 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_829 = (bool) false;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_830 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_832 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_835 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_837 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_838 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_841 = null;


    /// <summary>
    /// SetHitEffectEvent pairs a BossBase reference with a targetEffect BossEffectBody, both
    /// starting null.
    /// </summary>
    private BossBase logic_uScript_SetHitEffectEvent_bossBase_843 = null;

    private BossEffectBody logic_uScript_SetHitEffectEvent_targetEffect_843 = null;


    private int logic_uScriptAct_SubtractInt_A_844 = (int) 0;

    private int logic_uScriptAct_SubtractInt_IntResult_844;

    private float logic_uScriptAct_SubtractInt_FloatResult_844;


    private BossBase logic_uScript_BossBaseFindTargetCircle_bossBase_845 = null;

    private float logic_uScript_BossBaseFindTargetCircle_radius_845 = (float) 0;

    private bool logic_uScript_BossBaseFindTargetCircle_hostOnly_845 = (bool) false;


    private int logic_uScriptCon_CompareInt_A_853 = (int) 0;


    private int logic_uScriptAct_SetRandomInt_Min_855 = (int) 0;
    private int logic_uScriptAct_SetRandomInt_TargetInt_855 = (int) 0;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_856 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_856 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_858 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_858 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_862 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_862 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_863 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_863 = null;


    private int logic_uScriptCon_CompareInt_A_873 = (int) 0;


    /// <summary>
    /// CreateEffect groups (880, 885, 893 and others), CreateBossEffect groups and
    /// CreateModelEffect groups (901, 903 and others) are three separate node types, each holding
    /// its own BossBase and BossEffectBody pair.
    /// </summary>
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_880 = null;

    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_880 = null;


    /// <summary>
    /// SetShotModelEffectN2N keeps separate modelEffect and particleEffect references and an
    /// endTime starting at 0f. Groups 889, 904, 909, 935, 940, 953 and 961 repeat this layout.
    /// </summary>
    private BossBase logic_uScript_BossBaseSetShotModelEffectN2N_bossBase_882 = null;

    private BossEffectBody logic_uScript_BossBaseSetShotModelEffectN2N_modelEffect_882 = null;

    private BossEffectBody logic_uScript_BossBaseSetShotModelEffectN2N_particleEffect_882 = null;

    private float logic_uScript_BossBaseSetShotModelEffectN2N_endTime_882 = (float) 0;


    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_885 = null;

    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_885 = null;


    private BossBase logic_uScript_BossBaseSetShotModelEffectN2N_bossBase_889 = null;

    private BossEffectBody logic_uScript_BossBaseSetShotModelEffectN2N_modelEffect_889 = null;

    private BossEffectBody logic_uScript_BossBaseSetShotModelEffectN2N_particleEffect_889 = null;

    private float logic_uScript_BossBaseSetShotModelEffectN2N_endTime_889 = (float) 0;


    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_893 = null;

    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_893 = null;


    private BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_901 = null;

    private BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_901 = null;


    private BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_903 = null;

    private BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_903 = null;


    private BossBase logic_uScript_BossBaseSetShotModelEffectN2N_bossBase_904 = null;

    private BossEffectBody logic_uScript_BossBaseSetShotModelEffectN2N_modelEffect_904 = null;

    private BossEffectBody logic_uScript_BossBaseSetShotModelEffectN2N_particleEffect_904 = null;

    private float logic_uScript_BossBaseSetShotModelEffectN2N_endTime_904 = (float) 0;


    private BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_907 = null;

    private BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_907 = null;


    private BossBase logic_uScript_BossBaseSetShotModelEffectN2N_bossBase_909 = null;

    private BossEffectBody logic_uScript_BossBaseSetShotModelEffectN2N_modelEffect_909 = null;

    private BossEffectBody logic_uScript_BossBaseSetShotModelEffectN2N_particleEffect_909 = null;

    private float logic_uScript_BossBaseSetShotModelEffectN2N_endTime_909 = (float) 0;


    private BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_910 = null;

    private BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_910 = null;


    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_914 = null;

    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_914 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_915 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_916 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_918 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_920 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_921 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_925 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_927 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_930 = null;


    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_933 = null;

    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_933 = null;


    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_934 = null;

    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_934 = null;


    private BossBase logic_uScript_BossBaseSetShotModelEffectN2N_bossBase_935 = null;

    private BossEffectBody logic_uScript_BossBaseSetShotModelEffectN2N_modelEffect_935 = null;

    private BossEffectBody logic_uScript_BossBaseSetShotModelEffectN2N_particleEffect_935 = null;

    private float logic_uScript_BossBaseSetShotModelEffectN2N_endTime_935 = (float) 0;


    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_936 = null;

    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_936 = null;


    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_938 = null;

    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_938 = null;


    private BossBase logic_uScript_BossBaseSetShotModelEffectN2N_bossBase_940 = null;

    private BossEffectBody logic_uScript_BossBaseSetShotModelEffectN2N_modelEffect_940 = null;

    private BossEffectBody logic_uScript_BossBaseSetShotModelEffectN2N_particleEffect_940 = null;

    private float logic_uScript_BossBaseSetShotModelEffectN2N_endTime_940 = (float) 0;


    private BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_941 = null;

    private BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_941 = null;


    private BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_944 = null;

    private BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_944 = null;


    private BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_945 = null;

    private BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_945 = null;


    private BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_947 = null;

    private BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_947 = null;


    private BossBase logic_uScript_BossBaseSetShotModelEffectN2N_bossBase_953 = null;

    private BossEffectBody logic_uScript_BossBaseSetShotModelEffectN2N_modelEffect_953 = null;

    private BossEffectBody logic_uScript_BossBaseSetShotModelEffectN2N_particleEffect_953 = null;

    private float logic_uScript_BossBaseSetShotModelEffectN2N_endTime_953 = (float) 0;


    private BossBase logic_uScript_BossBaseSetShotModelEffectN2N_bossBase_961 = null;

    private BossEffectBody logic_uScript_BossBaseSetShotModelEffectN2N_modelEffect_961 = null;

    private BossEffectBody logic_uScript_BossBaseSetShotModelEffectN2N_particleEffect_961 = null;

    private float logic_uScript_BossBaseSetShotModelEffectN2N_endTime_961 = (float) 0;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_966 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_970 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_971 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_972 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_973 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_975 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_980 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_981 = null;


    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_982 = null;


    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_983 = null;


    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_984 = null;


    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_985 = null;


    private bool logic_uScriptAct_SetBool_Target_986 = (bool) true;


    private bool logic_uScriptAct_SetBool_Target_987 = (bool) false;


    private float logic_uScript_DelayFixed_Duration_990 = (float) 5;
    private bool logic_uScript_DelayFixed_SingleFrame_990 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_990 = (bool) false;


    private bool logic_uScript_DelayFixed_SingleFrame_992 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_992 = (bool) false;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_993 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_994 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_995 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_996 = null;


    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_1001 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1002 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1003 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1003 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1004 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1004 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1005 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1006 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1008 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1008 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1014 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1014 = null;


    private float logic_uScript_DelayFixed_Duration_1016 = (float) 2;
    private bool logic_uScript_DelayFixed_SingleFrame_1016 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_1016 = (bool) false;


    private float logic_uScript_DelayFixed_Duration_1017 = (float) 0.3f;
    private bool logic_uScript_DelayFixed_SingleFrame_1017 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_1017 = (bool) false;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1018 = null;


    private bool logic_uScript_DelayFixed_SingleFrame_1024 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_1024 = (bool) false;


    /// <summary>
    /// This group holds only a BossBase reference, starting null.
    /// </summary>
    private BossBase logic_boss_016_first_contact_bossBase_1025 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1027 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1029 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1032 = null;


    private float logic_uScript_DelayFixed_Duration_1034 = (float) 0.3f;
    private bool logic_uScript_DelayFixed_SingleFrame_1034 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_1034 = (bool) false;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1035 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1037 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1040 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1042 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1044 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1045 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1050 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1053 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1054 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1056 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1057 = null;


    private BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_1059 = null;

    private BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_1059 = null;


    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_1062 = null;

    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_1062 = null;


    /// <summary>
    /// CreateInhalationTerritory starts with radius and angle at 0f and its TerritoryBase output at
    /// null.
    /// </summary>
    private float logic_uScript_CreateInhalationTerritory_radius_1074 = (float) 0;

    private float logic_uScript_CreateInhalationTerritory_angle_1074 = (float) 0;

    private TerritoryBase logic_uScript_CreateInhalationTerritory_territory_1074 = null;


    /// <summary>
    /// DestroyTerritory groups 1075 and 1079 each hold their own TerritoryBase input, starting
    /// null.
    /// </summary>
    private TerritoryBase logic_uScript_DestroyTerritory_territory_1075 = null;


    private TerritoryBase logic_uScript_DestroyTerritory_territory_1079 = null;


    private bool logic_uScript_DelayFixed_SingleFrame_1081 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_1081 = (bool) false;


    private bool logic_uScript_DelayFixed_SingleFrame_1082 = (bool) false;
    private bool logic_uScript_DelayFixed_DrivenDelay_1082 = (bool) false;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1083 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1085 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1086 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1090 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1092 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1095 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1097 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1098 = null;


    private bool logic_uScriptAct_SetBool_Target_1099 = (bool) true;


    private bool logic_uScriptAct_SetBool_Target_1100 = (bool) false;


    private bool logic_uScriptAct_SetBool_Target_1101 = (bool) false;


    private bool logic_uScriptAct_SetBool_Target_1102 = (bool) true;


    private bool logic_uScriptCon_CompareBool_Bool_1108 = (bool) true;


    private bool logic_uScriptCon_CompareBool_Bool_1110 = (bool) true;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1111 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1114 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1116 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1118 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1119 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1123 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1124 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1125 = null;


    private bool logic_uScriptAct_SetBool_Target_1127 = (bool) true;


    private bool logic_uScriptAct_SetBool_Target_1128 = (bool) false;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1131 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1132 = null;


    private bool logic_uScriptAct_SetBool_Target_1135 = (bool) true;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1136 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1140 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1141 = null;


    private bool logic_uScriptCon_CompareBool_Bool_1143 = (bool) true;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1144 = null;


    private bool logic_uScriptCon_CompareBool_Bool_1149 = (bool) true;


    private bool logic_uScriptAct_SetBool_Target_1150 = (bool) true;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1151 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1154 = null;


    private int logic_uScript_MecanimStateIs_hash_1155 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_1155 = (bool) false;


    private int logic_uScript_MecanimStateIs_hash_1156 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_1156 = (bool) false;


    private int logic_uScript_MecanimStateIs_hash_1158 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_1158 = (bool) false;


    private int logic_uScript_MecanimStateIs_hash_1159 = (int) 0;

    private bool logic_uScript_MecanimStateIs_hostOnly_1159 = (bool) false;


    private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_1160 = null;


    private BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_1161 = null;


    private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_1168 = null;

    private bool logic_uScript_BossBaseSetInviolabilityArea_enable_1168 = (bool) false;

    private float logic_uScript_BossBaseSetInviolabilityArea_size_1168 = (float) 0;

    private float logic_uScript_BossBaseSetInviolabilityArea_force_1168 = (float) 0;


    private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_1169 = null;

    private string logic_uScript_BossBaseGetCurrentWeak_targetName_1169 = "";


    private BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_1179 = null;

    private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_1180 = null;

    private string logic_uScript_BossBaseGetCurrentWeak_targetName_1180 = "";


    private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_1182 = null;

    private bool logic_uScript_BossBaseSetInviolabilityArea_enable_1182 = (bool) true;

    private float logic_uScript_BossBaseSetInviolabilityArea_size_1182 = (float) 100f;

    private float logic_uScript_BossBaseSetInviolabilityArea_force_1182 = (float) 100f;


    private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_1184 = null;


    /// <summary>
    /// The only PlayLoopSound handle, starting null.
    /// </summary>
    private UnityEngine.AudioSource logic_uScript_PlayLoopSound_handle_1202 = (UnityEngine.AudioSource)null;


    /// <summary>
    /// There are four StopLoopSound handles (1204, 1207, 1209 and 1210) and one PlayLoopSound
    /// handle. Each is an independent AudioSource field starting null.
    /// </summary>
    private UnityEngine.AudioSource logic_uScript_StopLoopSound_handle_1204 = (UnityEngine.AudioSource) null;


    private UnityEngine.AudioSource logic_uScript_StopLoopSound_handle_1207 = (UnityEngine.AudioSource) null;


    private UnityEngine.AudioSource logic_uScript_StopLoopSound_handle_1209 = (UnityEngine.AudioSource) null;


    private UnityEngine.AudioSource logic_uScript_StopLoopSound_handle_1210 = (UnityEngine.AudioSource) null;


    /// <summary>
    /// The CreateBossEffect groups 1220, 1221, 1236 and 1241 follow the same BossBase and
    /// BossEffectBody layout as the earlier ones.
    /// </summary>
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1220 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1220 = null;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1221 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1221 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1225 = null;


    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1227 = null;


    private bool logic_uScriptAct_SetBool_Target_1232 = (bool) true;


    private bool logic_uScriptAct_SetBool_Target_1233 = (bool) true;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1236 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1236 = null;


    private bool logic_uScriptAct_SetBool_Target_1237 = (bool) false;


    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1241 = null;

    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1241 = null;


     //Event Listeners
     private int event_UnityEngine_GameObject_StateHash_45;

     /// <summary>
     /// Together with event_UnityEngine_GameObject_StateHash_45 declared just above, which has no
     /// initializer and so starts at 0, this Hashtable starts null and keeps the cached event data.
     /// </summary>
     private System.Collections.Hashtable event_UnityEngine_GameObject_Hash_387 = (System.Collections.Hashtable) null;
}
