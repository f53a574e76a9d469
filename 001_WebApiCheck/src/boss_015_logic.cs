/*
 * Holds the private state of boss_015_logic, a graph class derived from uScriptLogic. The state
 * includes GameObject and BossBase references, int counters, float timers and bool flags named
 * local_*, BossEffectBody and AudioSource handles, and many groups of logic_* fields that share a
 * numeric suffix. No field has an initializer and nothing here assigns one, so each starts at its
 * C# default (0, 0f, false, null, or a zero Vector3) until assigned. All fields are private, so
 * only code inside boss_015_logic can read or write them. The class is marked [Serializable], but
 * Unity's serializer skips private fields without [SerializeField], so Unity saves none of these
 * values with a scene or prefab.
 */
using UnityEngine;
using System;
using System.Collections;

[FriendlyName("down", "")]
[NodePath("Graphs")]

[Serializable]
public partial class boss_015_logic : uScriptLogic
{
    /// <summary>
    /// A UnityEngine.GameObject reference that starts null. Unity overloads == for
    /// UnityEngine.Object, so after the object is destroyed this field compares equal to null even
    /// though the reference is still set.
    /// </summary>
    private UnityEngine.GameObject parentGameObject;
    private uScript_GUI thisScriptsOnGuiListener;
    /// <summary>
    /// A single yes/no flag that starts false, not a counter. Setting it true a second time leaves
    /// no trace of how many times it was set.
    /// </summary>
    private bool m_RegisteredForEvents;
    /// <summary>
    /// Starts at 0 like every int field here, so a read before the first assignment yields 0 rather
    /// than an error.
    /// </summary>
    private int local__atk_ID_System_Int32;
    /// <summary>
    /// A non-generic Hashtable. Keys and values are typed object, so int or float values stored in
    /// it are boxed and must be cast back when read. Its indexer returns null for a missing key
    /// instead of throwing.
    /// </summary>
    private System.Collections.Hashtable local_518_System_Collections_Hashtable;
    private int local_609_System_Int32;
    /// <summary>
    /// A float (System.Single) keeps about seven significant digits. It starts at 0f.
    /// </summary>
    private float local_act_wait_System_Single;
    /// <summary>
    /// This is the first of five int counters, local_atk_cnt and local_atk1 to local_atk4_cnt,
    /// which are independent and each start at 0. C# int arithmetic is unchecked by default, so
    /// adding 1 to 2,147,483,647 wraps to -2,147,483,648 instead of throwing.
    /// </summary>
    private int local_atk_cnt_System_Int32;
    private int local_atk1_cnt_System_Int32;
    private int local_atk2_cnt_System_Int32;
    private int local_atk3_cnt_System_Int32;
    private int local_atk4_cnt_System_Int32;
    private int local_blizzard_int_System_Int32;
    /// <summary>
    /// A BossBase reference that starts null. Many logic_*_bossBase_N fields below have the same
    /// type but are separate fields, so assigning this one leaves each of them null until it is set
    /// on its own.
    /// </summary>
    private BossBase local_BossBase_BossBase;
    private int local_chg_atk_System_Int32;
    /// <summary>
    /// An AudioSource is a UnityEngine component, so the destroyed-object null comparison rule
    /// noted for parentGameObject applies to this field as well.
    /// </summary>
    private UnityEngine.AudioSource local_chg_loop_UnityEngine_AudioSource;
    /// <summary>
    /// A bool that starts false and is separate from the int field local_chg_atk declared above it.
    /// </summary>
    private bool local_chg_mode_System_Boolean;
    private int local_down_position_System_Int32;
    /// <summary>
    /// This bool is unrelated to the int field local_IsDown_System_Int32 declared further down. The
    /// two can hold contradictory values, because nothing declared here keeps them in step.
    /// </summary>
    private bool local_down_System_Boolean;
    /// <summary>
    /// A float timer that starts at 0f. Several logic_boss_015_level_param_*_426 floats below have
    /// similar names, but no declaration links them to it.
    /// </summary>
    private float local_down_time_System_Single;
    /// <summary>
    /// The first of three BossEffectBody references whose names contain eff_bo01_15. All three
    /// start null.
    /// </summary>
    private BossEffectBody local_eff_bo01_15_05_BossEffectBody;
    private BossEffectBody local_eff_bo01_15_13_BossEffectBody;
    private BossEffectBody local_eff_bo01_15_13_L_BossEffectBody;
    /// <summary>
    /// Starts false, so code that reads it before any assignment takes the false path.
    /// </summary>
    private bool local_first_contact_System_Boolean;
    /// <summary>
    /// Both local_heald and local_herald_time are floats that start at 0f. Their similar names do
    /// not tie them together.
    /// </summary>
    private float local_heald_System_Single;
    private float local_herald_time_System_Single;
    private int local_hit_count_System_Int32;
    /// <summary>
    /// An int, not a bool, even though its name reads like a flag. Any int value is possible, not
    /// just 0 and 1.
    /// </summary>
    private int local_IsDown_System_Int32;
    /// <summary>
    /// This is one of four separate target bools, together with local_near_target,
    /// local_none_target and local_right_target. Nothing declared here keeps them mutually
    /// exclusive, so several can be true at once.
    /// </summary>
    private bool local_left_target_System_Boolean;
    /// <summary>
    /// Held as a float, whereas the BossBaseGetLife groups below store life and maxLife as long.
    /// Copying a long into this field can round it, because a float holds every integer exactly
    /// only up to 16,777,216.
    /// </summary>
    private float local_life_System_Single;
    /// <summary>
    /// This begins a run of BossEffectBody references, including the eight fields local_magic1 to
    /// local_magic8. Each is its own reference and starts null.
    /// </summary>
    private BossEffectBody local_m_magic_far_BossEffectBody;
    private BossEffectBody local_m_magic_near_BossEffectBody;
    private BossEffectBody local_m_nomal_sword_L_BossEffectBody;
    private BossEffectBody local_m_nomal_sword_R_BossEffectBody;
    private BossEffectBody local_m_sword_L_BossEffectBody;
    private BossEffectBody local_m_sword_R_BossEffectBody;
    private BossEffectBody local_m_two_sword_blizzard_lg_BossEffectBody;
    private BossEffectBody local_m_two_sword_blizzard_side_BossEffectBody;
    private BossEffectBody local_magic1_BossEffectBody;
    private BossEffectBody local_magic2_BossEffectBody;
    private BossEffectBody local_magic3_BossEffectBody;
    private BossEffectBody local_magic4_BossEffectBody;
    private BossEffectBody local_magic5_BossEffectBody;
    private BossEffectBody local_magic6_BossEffectBody;
    private BossEffectBody local_magic7_BossEffectBody;
    private BossEffectBody local_magic8_BossEffectBody;
    /// <summary>
    /// Starts false and is independent of the other three target bools.
    /// </summary>
    private bool local_near_target_System_Boolean;
    private bool local_none_target_System_Boolean;
    /// <summary>
    /// The name contains a double underscore before "release". Code must use the identifier exactly
    /// as spelled here.
    /// </summary>
    private BossEffectBody local_p_chg__release_BossEffectBody;
    private BossEffectBody local_p_chg_BossEffectBody;
    private BossEffectBody local_p_sword_magicL_BossEffectBody;
    private BossEffectBody local_p_sword_magicR_BossEffectBody;
    /// <summary>
    /// This starts six BossEffectBody fields named p_two_sword_side, L1 to L3 and R1 to R3. They
    /// are distinct references, and each starts null.
    /// </summary>
    private BossEffectBody local_p_two_sword_sideL1_BossEffectBody;
    private BossEffectBody local_p_two_sword_sideL2_BossEffectBody;
    private BossEffectBody local_p_two_sword_sideL3_BossEffectBody;
    private BossEffectBody local_p_two_sword_sideR1_BossEffectBody;
    private BossEffectBody local_p_two_sword_sideR2_BossEffectBody;
    private BossEffectBody local_p_two_sword_sideR3_BossEffectBody;
    private bool local_right_target_System_Boolean;
    /// <summary>
    /// A plain int that starts at 0. The name says hash, but 0 can also be a legitimate value, so 0
    /// alone does not prove the field was never assigned.
    /// </summary>
    private int local_statehash_System_Int32;
    private float local_swords_wait_System_Single;
    /// <summary>
    /// An int rather than a bool, so it can count or index past 1.
    /// </summary>
    private int local_two_swords_System_Int32;
    private bool local_weak_root_pilot_System_Boolean;
    /// <summary>
    /// This begins seven owner_Connection_N GameObject fields that differ only in their numeric
    /// suffix. Each starts null independently and can hold a different object or the same one.
    /// </summary>
    private UnityEngine.GameObject owner_Connection_1;
    private UnityEngine.GameObject owner_Connection_43;
    private UnityEngine.GameObject owner_Connection_44;
    private UnityEngine.GameObject owner_Connection_63;
    private UnityEngine.GameObject owner_Connection_167;
    private UnityEngine.GameObject owner_Connection_178;
    private UnityEngine.GameObject owner_Connection_516;
    /// <summary>
    /// This is the first of many BossBase fields named after the uScript_BossBase* actions. Each
    /// field holds its own reference and starts null.
    /// </summary>
    private BossBase logic_uScript_GetBossBase_bossBase_2;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_3;
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_4;
    /// <summary>
    /// An int that starts at 0. It is declared next to
    /// logic_uScript_BossBaseStateSetInt_bossBase_4, and the two form one pair by their shared
    /// suffix.
    /// </summary>
    private int logic_uScript_BossBaseStateSetInt_value_4;
    private BossBase logic_uScript_BossBaseGetPosture_bossBase_6;
    /// <summary>
    /// The suffix-6 group holds two Vector3 values, position and forword (spelled as declared),
    /// plus a float rotation. Vector3 is a struct, so copying one into another field copies its x,
    /// y and z values, and later changes to either copy do not reach the other.
    /// </summary>
    private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_position_6;
    private float logic_uScript_BossBaseGetPosture_rotation_6;
    private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_forword_6;
    /// <summary>
    /// This starts four SetFloat pairs (suffixes 10 to 13), each with its own Value and Target
    /// floats starting at 0f.
    /// </summary>
    private float logic_uScriptAct_SetFloat_Value_10;
    private float logic_uScriptAct_SetFloat_Target_10;
    private float logic_uScriptAct_SetFloat_Value_11;
    private float logic_uScriptAct_SetFloat_Target_11;
    private float logic_uScriptAct_SetFloat_Value_12;
    private float logic_uScriptAct_SetFloat_Target_12;
    private float logic_uScriptAct_SetFloat_Value_13;
    private float logic_uScriptAct_SetFloat_Target_13;
    /// <summary>
    /// The ManualSwitch CurrentOutput fields are plain ints that start at 0, so they have no
    /// built-in bound on which output numbers are valid.
    /// </summary>
    private int logic_uScriptCon_ManualSwitch_CurrentOutput_17;
    private int logic_uScriptCon_ManualSwitch_CurrentOutput_27;
    /// <summary>
    /// A Vector3 struct field that starts as (0, 0, 0), never null.
    /// </summary>
    private UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_39;
    /// <summary>
    /// The GUILayoutButton groups each pair a Texture reference, which starts null, with an int
    /// identifier, which starts at 0.
    /// </summary>
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_40;
    private int logic_uScriptAct_GUILayoutButton_identifier_40;
    /// <summary>
    /// Each MecanimStateIs group pairs an int hash with a bool hostOnly. There are many such
    /// groups, each a separate pair that starts at 0 and false.
    /// </summary>
    private int logic_uScript_MecanimStateIs_hash_48;
    private bool logic_uScript_MecanimStateIs_hostOnly_48;
    private int logic_uScriptAct_SetInt_Value_51;
    private int logic_uScriptAct_SetInt_Target_51;
    private int logic_uScriptAct_SetInt_Value_52;
    private int logic_uScriptAct_SetInt_Target_52;
    /// <summary>
    /// Only a Target float is declared under suffix 53, with no matching Value field.
    /// </summary>
    private float logic_uScriptAct_SetFloat_Target_53;
    private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_54;
    /// <summary>
    /// A string field starts null, not empty. Reading its Length or calling another instance member
    /// on it before assignment throws a NullReferenceException.
    /// </summary>
    private string logic_uScript_BossBaseGetCurrentWeak_targetName_54;
    private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_57;
    /// <summary>
    /// The SetBool Target fields are separate bools, each starting false, and they are declared
    /// under many different suffixes.
    /// </summary>
    private bool logic_uScriptAct_SetBool_Target_59;
    /// <summary>
    /// The CompareInt groups declare A, B or both as ints. Where only one operand is declared for a
    /// suffix, only that side is stored as a field.
    /// </summary>
    private int logic_uScriptCon_CompareInt_B_60;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_69;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_71;
    private int logic_uScriptAct_SetInt_Target_72;
    private int logic_uScriptCon_CompareInt_A_74;
    private int logic_uScriptCon_CompareInt_B_74;
    /// <summary>
    /// Each AddInt_v2 group stores its result twice, IntResult as int and FloatResult as float. The
    /// two agree exactly only while the value stays within ±16,777,216; beyond that, the float can
    /// differ by rounding, for example 16,777,217 stored as a float reads back as 16,777,216.
    /// </summary>
    private int logic_uScriptAct_AddInt_v2_A_75;
    private int logic_uScriptAct_AddInt_v2_IntResult_75;
    private float logic_uScriptAct_AddInt_v2_FloatResult_75;
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_80;
    private int logic_uScript_BossBaseStateSetInt_value_80;
    private int logic_uScriptCon_CompareInt_A_81;
    private int logic_uScriptCon_CompareInt_B_81;
    private int logic_uScriptAct_AddInt_v2_A_82;
    private int logic_uScriptAct_AddInt_v2_IntResult_82;
    private float logic_uScriptAct_AddInt_v2_FloatResult_82;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_84;
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_88;
    private int logic_uScript_BossBaseStateSetInt_value_88;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_89;
    /// <summary>
    /// The SubtractInt groups keep the same pair of result fields as AddInt_v2, an int IntResult
    /// and a float FloatResult. The same float rounding limit applies.
    /// </summary>
    private int logic_uScriptAct_SubtractInt_A_92;
    private int logic_uScriptAct_SubtractInt_IntResult_92;
    private float logic_uScriptAct_SubtractInt_FloatResult_92;
    private int logic_uScriptAct_SetInt_Target_93;
    private int logic_uScriptAct_SubtractInt_A_101;
    private int logic_uScriptAct_SubtractInt_IntResult_101;
    private float logic_uScriptAct_SubtractInt_FloatResult_101;
    private int logic_uScriptAct_SetInt_Target_103;
    private int logic_uScriptAct_SubtractInt_A_105;
    private int logic_uScriptAct_SubtractInt_IntResult_105;
    private float logic_uScriptAct_SubtractInt_FloatResult_105;
    private int logic_uScriptAct_SubtractInt_A_108;
    private int logic_uScriptAct_SubtractInt_IntResult_108;
    private float logic_uScriptAct_SubtractInt_FloatResult_108;
    private int logic_uScriptAct_SetInt_Target_111;
    private int logic_uScriptAct_SubtractInt_A_113;
    private int logic_uScriptAct_SubtractInt_IntResult_113;
    private float logic_uScriptAct_SubtractInt_FloatResult_113;
    private int logic_uScriptAct_SubtractInt_A_117;
    private int logic_uScriptAct_SubtractInt_IntResult_117;
    private float logic_uScriptAct_SubtractInt_FloatResult_117;
    private int logic_uScriptAct_SetInt_Value_120;
    private int logic_uScriptAct_SetInt_Target_120;
    private int logic_uScriptAct_SubtractInt_A_121;
    private int logic_uScriptAct_SubtractInt_IntResult_121;
    private float logic_uScriptAct_SubtractInt_FloatResult_121;
    private int logic_uScriptAct_SubtractInt_A_123;
    private int logic_uScriptAct_SubtractInt_IntResult_123;
    private float logic_uScriptAct_SubtractInt_FloatResult_123;
    /// <summary>
    /// The DelayFixed groups declare SingleFrame and DrivenDelay bools, both starting false. Some
    /// suffixes also declare a float Duration, which starts at 0f.
    /// </summary>
    private bool logic_uScript_DelayFixed_SingleFrame_140;
    private bool logic_uScript_DelayFixed_DrivenDelay_140;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_142;
    /// <summary>
    /// A BossBase field paired with no option fields, because no other field carries the suffix 147
    /// except the hostOnly bool on the next line.
    /// </summary>
    private BossBase logic_uScript_BossBaseFindTargetNearest_bossBase_147;
    private bool logic_uScript_BossBaseFindTargetNearest_hostOnly_147;
    private bool logic_uScriptAct_SetBool_Target_148;
    private bool logic_uScriptAct_SetBool_Target_151;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_152;
    private bool logic_uScriptCon_CompareBool_Bool_153;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_155;
    private int logic_uScript_MecanimStateIs_hash_163;
    private bool logic_uScript_MecanimStateIs_hostOnly_163;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_166;
    private UnityEngine.GameObject logic_uScript_RiseInterruption_objectToSignal_169;
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_171;
    private int logic_uScript_BossBaseStateSetInt_value_171;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_175;
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_188;
    private int logic_uScript_BossBaseStateSetInt_value_188;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_189;
    private int logic_uScriptAct_AddInt_v2_A_190;
    private int logic_uScriptAct_AddInt_v2_IntResult_190;
    private float logic_uScriptAct_AddInt_v2_FloatResult_190;
    private int logic_uScriptCon_CompareInt_A_192;
    private int logic_uScriptCon_CompareInt_B_192;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_194;
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_195;
    private int logic_uScript_BossBaseStateSetInt_value_195;
    private int logic_uScriptCon_CompareInt_A_197;
    private int logic_uScriptCon_CompareInt_B_197;
    private int logic_uScriptAct_AddInt_v2_A_198;
    private int logic_uScriptAct_AddInt_v2_IntResult_198;
    private float logic_uScriptAct_AddInt_v2_FloatResult_198;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_203;
    private int logic_uScriptCon_CompareInt_A_204;
    private int logic_uScriptAct_AddInt_v2_A_206;
    private int logic_uScriptAct_AddInt_v2_IntResult_206;
    private float logic_uScriptAct_AddInt_v2_FloatResult_206;
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_209;
    private int logic_uScript_BossBaseStateSetInt_value_209;
    private BossBase logic_uScript_BossBaseGetLife_bossBase_211;
    /// <summary>
    /// Life and maxLife are 64-bit long, so values past int's 2,147,483,647 fit, while percentage
    /// is a float. In C#, dividing one long by another truncates toward zero, so 150 divided by 200
    /// gives 0 unless one operand is converted to a floating type first.
    /// </summary>
    private long logic_uScript_BossBaseGetLife_life_211;
    private long logic_uScript_BossBaseGetLife_maxLife_211;
    private float logic_uScript_BossBaseGetLife_percentage_211;
    /// <summary>
    /// A float compared with == must match exactly, so a value computed as 0.1f + 0.2f need not
    /// equal a literal 0.3f.
    /// </summary>
    private float logic_uScriptCon_CompareFloat_A_214;
    private int logic_uScriptAct_AddInt_v2_A_216;
    private int logic_uScriptAct_AddInt_v2_IntResult_216;
    private float logic_uScriptAct_AddInt_v2_FloatResult_216;
    private float logic_uScriptCon_CompareFloat_A_221;
    /// <summary>
    /// A second BossBaseGetLife group with the same long, long, float layout as the suffix-211
    /// group. The two groups are distinct fields and do not share values.
    /// </summary>
    private BossBase logic_uScript_BossBaseGetLife_bossBase_222;
    private long logic_uScript_BossBaseGetLife_life_222;
    private long logic_uScript_BossBaseGetLife_maxLife_222;
    private float logic_uScript_BossBaseGetLife_percentage_222;
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_223;
    private int logic_uScript_BossBaseStateSetInt_value_223;
    private int logic_uScriptCon_CompareInt_A_224;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_225;
    private int logic_uScriptAct_AddInt_v2_A_227;
    private int logic_uScriptAct_AddInt_v2_IntResult_227;
    private float logic_uScriptAct_AddInt_v2_FloatResult_227;
    private int logic_uScriptAct_AddInt_v2_A_229;
    private int logic_uScriptAct_AddInt_v2_IntResult_229;
    private float logic_uScriptAct_AddInt_v2_FloatResult_229;
    private int logic_uScriptAct_AddInt_v2_A_231;
    private int logic_uScriptAct_AddInt_v2_IntResult_231;
    private float logic_uScriptAct_AddInt_v2_FloatResult_231;
    /// <summary>
    /// The FindTargetPie groups each hold a BossBase and two bools, doubleSide and hostOnly, which
    /// both start false.
    /// </summary>
    private BossBase logic_uScript_BossBaseFindTargetPie_bossBase_236;
    private bool logic_uScript_BossBaseFindTargetPie_doubleSide_236;
    private bool logic_uScript_BossBaseFindTargetPie_hostOnly_236;
    private bool logic_uScriptAct_SetBool_Target_238;
    private bool logic_uScriptAct_SetBool_Target_245;
    private bool logic_uScriptAct_SetBool_Target_246;
    private bool logic_uScriptAct_SetBool_Target_248;
    private bool logic_uScriptAct_SetBool_Target_249;
    private BossBase logic_uScript_BossBaseFindTargetPie_bossBase_250;
    private bool logic_uScript_BossBaseFindTargetPie_doubleSide_250;
    private bool logic_uScript_BossBaseFindTargetPie_hostOnly_250;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_253;
    private int logic_uScript_MecanimStateIs_hash_255;
    private bool logic_uScript_MecanimStateIs_hostOnly_255;
    /// <summary>
    /// The MoveTo group holds range0 and speed0 floats, which start at 0f, and a Driven bool, which
    /// starts false.
    /// </summary>
    private BossBase logic_uScript_BossBaseMoveTo_bossBase0_257;
    private float logic_uScript_BossBaseMoveTo_range0_257;
    private float logic_uScript_BossBaseMoveTo_speed0_257;
    private bool logic_uScript_BossBaseMoveTo_Driven_257;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_260;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_267;
    private bool logic_uScriptCon_CompareBool_Bool_268;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_270;
    /// <summary>
    /// The FindTargetCircle groups hold a float radius, which starts at 0f, and a hostOnly bool.
    /// </summary>
    private BossBase logic_uScript_BossBaseFindTargetCircle_bossBase_271;
    private float logic_uScript_BossBaseFindTargetCircle_radius_271;
    private bool logic_uScript_BossBaseFindTargetCircle_hostOnly_271;
    private bool logic_uScriptAct_SetBool_Target_275;
    private bool logic_uScriptAct_SetBool_Target_277;
    private bool logic_uScriptAct_SetBool_Target_279;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_281;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_282;
    private int logic_uScript_MecanimStateIs_hash_286;
    private bool logic_uScript_MecanimStateIs_hostOnly_286;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_289;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_292;
    private int logic_uScript_MecanimStateIs_hash_295;
    private bool logic_uScript_MecanimStateIs_hostOnly_295;
    private int logic_uScript_MecanimStateIs_hash_298;
    private bool logic_uScript_MecanimStateIs_hostOnly_298;
    private int logic_uScript_MecanimStateIs_hash_302;
    private bool logic_uScript_MecanimStateIs_hostOnly_302;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_305;
    private bool logic_uScriptCon_CompareBool_Bool_306;
    private bool logic_uScriptCon_CompareBool_Bool_307;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_309;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_315;
    private int logic_uScript_MecanimStateIs_hash_317;
    private bool logic_uScript_MecanimStateIs_hostOnly_317;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_321;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_322;
    private bool logic_uScriptCon_CompareBool_Bool_324;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_325;
    private bool logic_uScriptCon_CompareBool_Bool_329;
    private int logic_uScript_MecanimStateIs_hash_334;
    private bool logic_uScript_MecanimStateIs_hostOnly_334;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_336;
    private float logic_uScript_DelayFixed_Duration_337;
    private bool logic_uScript_DelayFixed_SingleFrame_337;
    private bool logic_uScript_DelayFixed_DrivenDelay_337;
    private int logic_uScript_MecanimStateIs_hash_342;
    private bool logic_uScript_MecanimStateIs_hostOnly_342;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_345;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_346;
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_347;
    private int logic_uScript_BossBaseStateSetInt_value_347;
    private float logic_uScript_DelayFixed_Duration_351;
    private bool logic_uScript_DelayFixed_SingleFrame_351;
    private bool logic_uScript_DelayFixed_DrivenDelay_351;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_352;
    private int logic_uScriptAct_SetInt_Value_360;
    private int logic_uScriptAct_SetInt_Target_360;
    private int logic_uScriptAct_SetInt_Value_361;
    private int logic_uScriptAct_SetInt_Target_361;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_362;
    private int logic_uScriptAct_GUILayoutButton_identifier_362;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_363;
    private int logic_uScriptAct_GUILayoutButton_identifier_363;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_364;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_366;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_368;
    private int logic_uScriptAct_GUILayoutButton_identifier_368;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_370;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_371;
    private int logic_uScriptAct_GUILayoutButton_identifier_371;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_372;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_374;
    private int logic_uScriptAct_GUILayoutButton_identifier_374;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_375;
    private int logic_uScriptAct_GUILayoutButton_identifier_375;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_376;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_378;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_380;
    private int logic_uScriptAct_GUILayoutButton_identifier_380;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_381;
    private int logic_uScriptAct_GUILayoutButton_identifier_381;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_382;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_384;
    private int logic_uScript_MecanimStateIs_hash_388;
    private bool logic_uScript_MecanimStateIs_hostOnly_388;
    private bool logic_uScriptCon_CompareBool_Bool_390;
    private int logic_uScriptAct_AddInt_v2_A_392;
    private int logic_uScriptAct_AddInt_v2_IntResult_392;
    private float logic_uScriptAct_AddInt_v2_FloatResult_392;
    private int logic_uScriptCon_CompareInt_A_394;
    private int logic_uScriptAct_SetInt_Value_395;
    private int logic_uScriptAct_SetInt_Target_395;
    private bool logic_uScriptCon_CompareBool_Bool_401;
    private int logic_uScript_MecanimStateIs_hash_404;
    private bool logic_uScript_MecanimStateIs_hostOnly_404;
    private int logic_uScript_MecanimStateIs_hash_406;
    private bool logic_uScript_MecanimStateIs_hostOnly_406;
    private bool logic_uScriptCon_CompareBool_Bool_409;
    private bool logic_uScriptCon_CompareBool_Bool_412;
    private bool logic_uScriptAct_SetBool_Target_414;
    private int logic_uScriptAct_SetInt_Value_417;
    private int logic_uScriptAct_SetInt_Target_417;
    private bool logic_uScriptAct_SetBool_Target_420;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_422;
    /// <summary>
    /// The suffix-426 group pairs one BossBase with eight floats for attack waits, down time, loop
    /// lengths and swords wait. Local fields above have similar names, such as local_act_wait,
    /// local_down_time and local_swords_wait, but these declarations do not copy values between
    /// them.
    /// </summary>
    private BossBase logic_boss_015_level_param_BossBase_426;
    private float logic_boss_015_level_param_atk3_act_wait_426;
    private float logic_boss_015_level_param_down_time_426;
    private float logic_boss_015_level_param_atk4_act_wait_426;
    private float logic_boss_015_level_param_atk2_act_wait_426;
    private float logic_boss_015_level_param_two_swords_loop_426;
    private float logic_boss_015_level_param_atk_chg_loop_426;
    private float logic_boss_015_level_param_atk1_act_wait_426;
    private float logic_boss_015_level_param_swords_wait_426;
    private bool logic_uScriptCon_CompareBool_Bool_430;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_432;
    /// <summary>
    /// Only Min and TargetInt are declared for this SetRandomInt group, and both start at 0.
    /// </summary>
    private int logic_uScriptAct_SetRandomInt_Min_434;
    private int logic_uScriptAct_SetRandomInt_TargetInt_434;
    private int logic_uScriptCon_CompareInt_A_436;
    /// <summary>
    /// Each CreateBossEffect group pairs a BossBase with a BossEffectBody under a shared suffix.
    /// There are dozens of these pairs, and each pair's effectBody is a distinct field.
    /// </summary>
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_437;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_437;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_440;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_440;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_442;
    /// <summary>
    /// The uScriptAct_Delay groups use the same SingleFrame and DrivenDelay bool pair as the
    /// uScript_DelayFixed groups, but under a different prefix. They are separate fields.
    /// </summary>
    private bool logic_uScriptAct_Delay_SingleFrame_445;
    private bool logic_uScriptAct_Delay_DrivenDelay_445;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_447;
    /// <summary>
    /// The DestroyBossEffect fields hold just a BossEffectBody, with no BossBase alongside, unlike
    /// the CreateBossEffect pairs.
    /// </summary>
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_448;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_450;
    private int logic_uScriptAct_SetRandomInt_Min_453;
    private int logic_uScriptAct_SetRandomInt_TargetInt_453;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_456;
    private int logic_uScriptCon_CompareInt_A_460;
    private bool logic_uScriptAct_Delay_SingleFrame_463;
    private bool logic_uScriptAct_Delay_DrivenDelay_463;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_466;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_467;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_468;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_468;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_469;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_469;
    private int logic_uScript_MecanimStateIs_hash_470;
    private bool logic_uScript_MecanimStateIs_hostOnly_470;
    private int logic_uScript_MecanimStateIs_hash_472;
    private bool logic_uScript_MecanimStateIs_hostOnly_472;
    /// <summary>
    /// The DelayFixedFrame groups are a third family of delay fields, with the same two bools. They
    /// start false.
    /// </summary>
    private bool logic_uScript_DelayFixedFrame_SingleFrame_474;
    private bool logic_uScript_DelayFixedFrame_DrivenDelay_474;
    private bool logic_uScript_DelayFixedFrame_SingleFrame_475;
    private bool logic_uScript_DelayFixedFrame_DrivenDelay_475;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_476;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_476;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_477;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_477;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_480;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_480;
    /// <summary>
    /// CreateEffect groups use the same BossBase and BossEffectBody layout as CreateBossEffect
    /// groups, but under a different name. The two families are separate fields.
    /// </summary>
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_483;
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_483;
    /// <summary>
    /// Each SetTrackEffectToModel group holds a BossBase and two BossEffectBody fields, parent and
    /// child. Both start null and are independent references.
    /// </summary>
    private BossBase logic_uScript_SetTrackEffectToModel_bossBase_486;
    private BossEffectBody logic_uScript_SetTrackEffectToModel_parent_486;
    private BossEffectBody logic_uScript_SetTrackEffectToModel_child_486;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_492;
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_492;
    private BossBase logic_uScript_SetTrackEffectToModel_bossBase_496;
    private BossEffectBody logic_uScript_SetTrackEffectToModel_parent_496;
    private BossEffectBody logic_uScript_SetTrackEffectToModel_child_496;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_497;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_497;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_499;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_499;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_502;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_502;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_505;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_507;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_510;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_511;
    /// <summary>
    /// Each HitEffectIs group pairs its own Hashtable with a BossEffectBody. Hashtable is a
    /// reference type, so assigning one table to several of these fields makes them all share the
    /// same table rather than copy it.
    /// </summary>
    private System.Collections.Hashtable logic_uScript_HitEffectIs_hash_517;
    private BossEffectBody logic_uScript_HitEffectIs_effectBody_517;
    private System.Collections.Hashtable logic_uScript_HitEffectIs_hash_519;
    private BossEffectBody logic_uScript_HitEffectIs_effectBody_519;
    private int logic_uScriptAct_AddInt_v2_A_520;
    private int logic_uScriptAct_AddInt_v2_IntResult_520;
    private float logic_uScriptAct_AddInt_v2_FloatResult_520;
    /// <summary>
    /// Two CompareInt groups at suffixes 522 and 525 each store both operands A and B as separate
    /// ints.
    /// </summary>
    private int logic_uScriptCon_CompareInt_A_522;
    private int logic_uScriptCon_CompareInt_B_522;
    private int logic_uScriptCon_CompareInt_A_525;
    private int logic_uScriptCon_CompareInt_B_525;
    private System.Collections.Hashtable logic_uScript_HitEffectIs_hash_526;
    private BossEffectBody logic_uScript_HitEffectIs_effectBody_526;
    private System.Collections.Hashtable logic_uScript_HitEffectIs_hash_527;
    private BossEffectBody logic_uScript_HitEffectIs_effectBody_527;
    private int logic_uScriptAct_SetInt_Value_529;
    private int logic_uScriptAct_SetInt_Target_529;
    private int logic_uScript_MecanimStateIs_hash_532;
    private bool logic_uScript_MecanimStateIs_hostOnly_532;
    private int logic_uScript_MecanimStateIs_hash_534;
    private bool logic_uScript_MecanimStateIs_hostOnly_534;
    private int logic_uScript_MecanimStateIs_hash_536;
    private bool logic_uScript_MecanimStateIs_hostOnly_536;
    private int logic_uScript_MecanimStateIs_hash_538;
    private bool logic_uScript_MecanimStateIs_hostOnly_538;
    /// <summary>
    /// A single BossEffectBody field for a DestroyBossEffect group, starting null.
    /// </summary>
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_541;
    private int logic_uScriptAct_SetInt_Value_542;
    private int logic_uScriptAct_SetInt_Target_542;
    private bool logic_uScriptAct_SetBool_Target_548;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_549;
    /// <summary>
    /// The StateSetInt groups each pair a BossBase with an int value that starts at 0.
    /// </summary>
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_553;
    private int logic_uScript_BossBaseStateSetInt_value_553;
    private int logic_uScriptAct_SetInt_Value_555;
    private int logic_uScriptAct_SetInt_Target_555;
    private bool logic_uScriptCon_CompareBool_Bool_556;
    private int logic_uScript_MecanimStateIs_hash_560;
    private bool logic_uScript_MecanimStateIs_hostOnly_560;
    private int logic_uScript_MecanimStateIs_hash_561;
    private bool logic_uScript_MecanimStateIs_hostOnly_561;
    private int logic_uScript_MecanimStateIs_hash_562;
    private bool logic_uScript_MecanimStateIs_hostOnly_562;
    private int logic_uScript_MecanimStateIs_hash_563;
    private bool logic_uScript_MecanimStateIs_hostOnly_563;
    /// <summary>
    /// Four SetInt groups (suffixes 564, 566, 569 and 571) declare only a Target int, with no Value
    /// field.
    /// </summary>
    private int logic_uScriptAct_SetInt_Target_564;
    private int logic_uScriptAct_SetInt_Target_566;
    private int logic_uScriptAct_SetInt_Target_569;
    private int logic_uScriptAct_SetInt_Target_571;
    private bool logic_uScriptAct_SetBool_Target_572;
    private int logic_uScriptAct_SetInt_Value_575;
    private int logic_uScriptAct_SetInt_Target_575;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_576;
    private bool logic_uScriptCon_CompareBool_Bool_579;
    private bool logic_uScriptAct_SetBool_Target_583;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_584;
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_586;
    private int logic_uScript_BossBaseStateSetInt_value_586;
    private int logic_uScriptAct_SetInt_Value_593;
    private int logic_uScriptAct_SetInt_Target_593;
    /// <summary>
    /// Four consecutive MecanimStateIs groups, suffixes 594 to 597, each with its own hash and
    /// hostOnly fields.
    /// </summary>
    private int logic_uScript_MecanimStateIs_hash_594;
    private bool logic_uScript_MecanimStateIs_hostOnly_594;
    private int logic_uScript_MecanimStateIs_hash_595;
    private bool logic_uScript_MecanimStateIs_hostOnly_595;
    private int logic_uScript_MecanimStateIs_hash_596;
    private bool logic_uScript_MecanimStateIs_hostOnly_596;
    private int logic_uScript_MecanimStateIs_hash_597;
    private bool logic_uScript_MecanimStateIs_hostOnly_597;
    /// <summary>
    /// This DelayFixed group declares a float Duration, which starts at 0f, alongside its two
    /// bools.
    /// </summary>
    private float logic_uScript_DelayFixed_Duration_599;
    private bool logic_uScript_DelayFixed_SingleFrame_599;
    private bool logic_uScript_DelayFixed_DrivenDelay_599;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_601;
    private bool logic_uScriptAct_SetBool_Target_603;
    private bool logic_uScriptAct_SetBool_Target_605;
    /// <summary>
    /// Another ManualSwitch output stored as a plain int that starts at 0.
    /// </summary>
    private int logic_uScriptCon_ManualSwitch_CurrentOutput_607;
    /// <summary>
    /// The ChoiceInt groups hold a defaultValue and a result, both ints starting at 0. Equal values
    /// in the two fields do not show whether a result was ever written.
    /// </summary>
    private int logic_uScript_ChoiceInt_defaultValue_608;
    private int logic_uScript_ChoiceInt_result_608;
    /// <summary>
    /// Six BossBaseStateTransition fields follow, each a separate BossBase reference starting null.
    /// </summary>
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_610;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_611;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_615;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_617;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_620;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_622;
    /// <summary>
    /// One of the many CompareBool groups, each of which stores a single bool operand that starts
    /// false.
    /// </summary>
    private bool logic_uScriptCon_CompareBool_Bool_625;
    private int logic_uScriptCon_ManualSwitch_CurrentOutput_626;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_628;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_630;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_631;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_632;
    private int logic_uScriptCon_CompareInt_A_633;
    /// <summary>
    /// This begins a long run of CreateBossEffect and CreateEffect groups, each an independent
    /// BossBase and BossEffectBody pair.
    /// </summary>
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_637;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_637;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_640;
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_640;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_641;
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_641;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_647;
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_647;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_651;
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_651;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_653;
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_653;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_656;
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_656;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_659;
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_659;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_663;
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_663;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_670;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_670;
    /// <summary>
    /// Two SendSignal groups, each holding only a GameObject target that starts null.
    /// </summary>
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_671;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_672;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_673;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_673;
    private bool logic_uScript_DelayFixed_SingleFrame_674;
    private bool logic_uScript_DelayFixed_DrivenDelay_674;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_675;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_675;
    private bool logic_uScript_DelayFixed_SingleFrame_677;
    private bool logic_uScript_DelayFixed_DrivenDelay_677;
    private bool logic_uScript_DelayFixed_SingleFrame_678;
    private bool logic_uScript_DelayFixed_DrivenDelay_678;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_683;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_683;
    private bool logic_uScript_DelayFixed_SingleFrame_684;
    private bool logic_uScript_DelayFixed_DrivenDelay_684;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_685;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_685;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_686;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_686;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_687;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_687;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_688;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_688;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_692;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_692;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_693;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_693;
    private bool logic_uScript_DelayFixed_SingleFrame_695;
    private bool logic_uScript_DelayFixed_DrivenDelay_695;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_696;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_696;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_699;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_699;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_700;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_700;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_703;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_703;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_705;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_705;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_706;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_706;
    private bool logic_uScript_DelayFixed_SingleFrame_708;
    private bool logic_uScript_DelayFixed_DrivenDelay_708;
    private bool logic_uScript_DelayFixed_SingleFrame_709;
    private bool logic_uScript_DelayFixed_DrivenDelay_709;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_710;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_710;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_714;
    private bool logic_uScript_DelayFixed_SingleFrame_715;
    private bool logic_uScript_DelayFixed_DrivenDelay_715;
    private bool logic_uScript_DelayFixed_SingleFrame_716;
    private bool logic_uScript_DelayFixed_DrivenDelay_716;
    /// <summary>
    /// Two more ManualSwitch outputs, each an int starting at 0 and independent of the others.
    /// </summary>
    private int logic_uScriptCon_ManualSwitch_CurrentOutput_717;
    private int logic_uScriptCon_ManualSwitch_CurrentOutput_718;
    private bool logic_uScript_DelayFixed_SingleFrame_719;
    private bool logic_uScript_DelayFixed_DrivenDelay_719;
    /// <summary>
    /// A second FindTargetNearest group, separate from the suffix-147 one, with its own hostOnly
    /// bool.
    /// </summary>
    private BossBase logic_uScript_BossBaseFindTargetNearest_bossBase_720;
    private bool logic_uScript_BossBaseFindTargetNearest_hostOnly_720;
    /// <summary>
    /// A second FindTargetCircle group, with its own radius float starting at 0f.
    /// </summary>
    private BossBase logic_uScript_BossBaseFindTargetCircle_bossBase_728;
    private float logic_uScript_BossBaseFindTargetCircle_radius_728;
    private bool logic_uScript_BossBaseFindTargetCircle_hostOnly_728;
    /// <summary>
    /// Two ChoiceInt groups at suffixes 729 and 730, each with its own default and result ints.
    /// </summary>
    private int logic_uScript_ChoiceInt_defaultValue_729;
    private int logic_uScript_ChoiceInt_result_729;
    private int logic_uScript_ChoiceInt_defaultValue_730;
    private int logic_uScript_ChoiceInt_result_730;
    private int logic_uScriptAct_SetInt_Value_731;
    private int logic_uScriptAct_SetInt_Target_731;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_732;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_732;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_734;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_734;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_737;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_737;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_738;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_738;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_740;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_740;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_743;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_743;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_744;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_744;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_747;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_747;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_752;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_752;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_753;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_753;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_754;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_754;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_755;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_755;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_756;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_756;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_757;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_757;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_758;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_758;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_760;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_760;
    private int logic_uScript_MecanimStateIs_hash_765;
    private bool logic_uScript_MecanimStateIs_hostOnly_765;
    private int logic_uScript_MecanimStateIs_hash_767;
    private bool logic_uScript_MecanimStateIs_hostOnly_767;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_769;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_771;
    private bool logic_uScriptCon_CompareBool_Bool_773;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_774;
    private bool logic_uScript_DelayFixed_SingleFrame_776;
    private bool logic_uScript_DelayFixed_DrivenDelay_776;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_778;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_778;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_782;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_782;
    private bool logic_uScriptAct_SetBool_Target_787;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_788;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_788;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_790;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_790;
    private bool logic_uScript_DelayFixed_SingleFrame_791;
    private bool logic_uScript_DelayFixed_DrivenDelay_791;
    private bool logic_uScript_DelayFixed_SingleFrame_792;
    private bool logic_uScript_DelayFixed_DrivenDelay_792;
    private bool logic_uScript_DelayFixed_SingleFrame_793;
    private bool logic_uScript_DelayFixed_DrivenDelay_793;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_794;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_794;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_796;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_796;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_799;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_799;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_800;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_800;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_803;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_803;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_804;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_804;
    /// <summary>
    /// Six SetHitEffectEvent groups (suffixes 814 to 819) each pair a BossBase with a targetEffect
    /// BossEffectBody. Each targetEffect is its own field.
    /// </summary>
    private BossBase logic_uScript_SetHitEffectEvent_bossBase_814;
    private BossEffectBody logic_uScript_SetHitEffectEvent_targetEffect_814;
    private BossBase logic_uScript_SetHitEffectEvent_bossBase_815;
    private BossEffectBody logic_uScript_SetHitEffectEvent_targetEffect_815;
    private BossBase logic_uScript_SetHitEffectEvent_bossBase_816;
    private BossEffectBody logic_uScript_SetHitEffectEvent_targetEffect_816;
    private BossBase logic_uScript_SetHitEffectEvent_bossBase_817;
    private BossEffectBody logic_uScript_SetHitEffectEvent_targetEffect_817;
    private BossBase logic_uScript_SetHitEffectEvent_bossBase_818;
    private BossEffectBody logic_uScript_SetHitEffectEvent_targetEffect_818;
    private BossBase logic_uScript_SetHitEffectEvent_bossBase_819;
    private BossEffectBody logic_uScript_SetHitEffectEvent_targetEffect_819;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_828;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_828;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_830;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_830;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_831;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_831;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_835;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_835;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_837;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_837;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_840;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_840;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_843;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_843;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_846;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_846;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_847;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_847;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_853;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_853;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_855;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_855;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_860;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_860;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_862;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_862;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_863;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_863;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_864;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_864;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_866;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_866;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_872;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_872;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_873;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_873;
    /// <summary>
    /// A second run of six SetHitEffectEvent groups, at suffixes 876, 878, 879, 883, 884 and 885,
    /// with the same layout.
    /// </summary>
    private BossBase logic_uScript_SetHitEffectEvent_bossBase_876;
    private BossEffectBody logic_uScript_SetHitEffectEvent_targetEffect_876;
    private BossBase logic_uScript_SetHitEffectEvent_bossBase_878;
    private BossEffectBody logic_uScript_SetHitEffectEvent_targetEffect_878;
    private BossBase logic_uScript_SetHitEffectEvent_bossBase_879;
    private BossEffectBody logic_uScript_SetHitEffectEvent_targetEffect_879;
    private BossBase logic_uScript_SetHitEffectEvent_bossBase_883;
    private BossEffectBody logic_uScript_SetHitEffectEvent_targetEffect_883;
    private BossBase logic_uScript_SetHitEffectEvent_bossBase_884;
    private BossEffectBody logic_uScript_SetHitEffectEvent_targetEffect_884;
    private BossBase logic_uScript_SetHitEffectEvent_bossBase_885;
    private BossEffectBody logic_uScript_SetHitEffectEvent_targetEffect_885;
    /// <summary>
    /// Eight HitEffectIs groups at suffixes 902 to 909 each hold a Hashtable and a BossEffectBody.
    /// Each Hashtable field is independent and starts null, not as an empty table.
    /// </summary>
    private System.Collections.Hashtable logic_uScript_HitEffectIs_hash_902;
    private BossEffectBody logic_uScript_HitEffectIs_effectBody_902;
    private System.Collections.Hashtable logic_uScript_HitEffectIs_hash_903;
    private BossEffectBody logic_uScript_HitEffectIs_effectBody_903;
    private System.Collections.Hashtable logic_uScript_HitEffectIs_hash_904;
    private BossEffectBody logic_uScript_HitEffectIs_effectBody_904;
    private System.Collections.Hashtable logic_uScript_HitEffectIs_hash_905;
    private BossEffectBody logic_uScript_HitEffectIs_effectBody_905;
    private System.Collections.Hashtable logic_uScript_HitEffectIs_hash_906;
    private BossEffectBody logic_uScript_HitEffectIs_effectBody_906;
    private System.Collections.Hashtable logic_uScript_HitEffectIs_hash_907;
    private BossEffectBody logic_uScript_HitEffectIs_effectBody_907;
    private System.Collections.Hashtable logic_uScript_HitEffectIs_hash_908;
    private BossEffectBody logic_uScript_HitEffectIs_effectBody_908;
    private System.Collections.Hashtable logic_uScript_HitEffectIs_hash_909;
    private BossEffectBody logic_uScript_HitEffectIs_effectBody_909;
    /// <summary>
    /// The SetInviolabilityArea groups hold an enable bool, which starts false, and size and force
    /// floats, which start at 0f.
    /// </summary>
    private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_911;
    private bool logic_uScript_BossBaseSetInviolabilityArea_enable_911;
    private float logic_uScript_BossBaseSetInviolabilityArea_size_911;
    private float logic_uScript_BossBaseSetInviolabilityArea_force_911;
    /// <summary>
    /// The SetTargetRangeCollected groups hold only a BossBase reference.
    /// </summary>
    private BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_915;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_918;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_918;
    /// <summary>
    /// This starts a chain of CreateBossEffect groups interleaved with DelayFixed groups. Each
    /// DelayFixed group declares its own Duration float, which starts at 0f.
    /// </summary>
    private float logic_uScript_DelayFixed_Duration_920;
    private bool logic_uScript_DelayFixed_SingleFrame_920;
    private bool logic_uScript_DelayFixed_DrivenDelay_920;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_921;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_921;
    private float logic_uScript_DelayFixed_Duration_924;
    private bool logic_uScript_DelayFixed_SingleFrame_924;
    private bool logic_uScript_DelayFixed_DrivenDelay_924;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_925;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_925;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_926;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_926;
    private float logic_uScript_DelayFixed_Duration_928;
    private bool logic_uScript_DelayFixed_SingleFrame_928;
    private bool logic_uScript_DelayFixed_DrivenDelay_928;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_929;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_929;
    private float logic_uScript_DelayFixed_Duration_931;
    private bool logic_uScript_DelayFixed_SingleFrame_931;
    private bool logic_uScript_DelayFixed_DrivenDelay_931;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_933;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_933;
    private float logic_uScript_DelayFixed_Duration_934;
    private bool logic_uScript_DelayFixed_SingleFrame_934;
    private bool logic_uScript_DelayFixed_DrivenDelay_934;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_936;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_936;
    private float logic_uScript_DelayFixed_Duration_937;
    private bool logic_uScript_DelayFixed_SingleFrame_937;
    private bool logic_uScript_DelayFixed_DrivenDelay_937;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_939;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_939;
    private float logic_uScript_DelayFixed_Duration_940;
    private bool logic_uScript_DelayFixed_SingleFrame_940;
    private bool logic_uScript_DelayFixed_DrivenDelay_940;
    /// <summary>
    /// A SendSignal target GameObject that starts null.
    /// </summary>
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_941;
    /// <summary>
    /// A SetRandomInt group with its own Min and TargetInt, both starting at 0. Separate from the
    /// groups at suffixes 434, 453 and 954.
    /// </summary>
    private int logic_uScriptAct_SetRandomInt_Min_943;
    private int logic_uScriptAct_SetRandomInt_TargetInt_943;
    private int logic_uScriptCon_CompareInt_A_944;
    private bool logic_uScript_DelayFixed_SingleFrame_945;
    private bool logic_uScript_DelayFixed_DrivenDelay_945;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_946;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_947;
    /// <summary>
    /// This CompareInt group declares only the A operand, so only that side is kept as a field.
    /// </summary>
    private int logic_uScriptCon_CompareInt_A_952;
    private int logic_uScriptAct_SetRandomInt_Min_954;
    private int logic_uScriptAct_SetRandomInt_TargetInt_954;
    private bool logic_uScriptAct_SetBool_Target_955;
    private bool logic_uScriptCon_CompareBool_Bool_957;
    private bool logic_uScriptAct_SetBool_Target_960;
    /// <summary>
    /// Two uScriptAct_Delay groups at suffixes 961 and 962, each with its own SingleFrame and
    /// DrivenDelay bools.
    /// </summary>
    private bool logic_uScriptAct_Delay_SingleFrame_961;
    private bool logic_uScriptAct_Delay_DrivenDelay_961;
    private bool logic_uScriptAct_Delay_SingleFrame_962;
    private bool logic_uScriptAct_Delay_DrivenDelay_962;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_963;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_965;
    /// <summary>
    /// The RotateByDirectionTo group holds speed0 and permissible0 floats plus linear0 and Driven
    /// bools, all starting at their defaults of 0f and false.
    /// </summary>
    private BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_966;
    private float logic_uScript_BossBaseRotateByDirectionTo_speed0_966;
    private float logic_uScript_BossBaseRotateByDirectionTo_permissible0_966;
    private bool logic_uScript_BossBaseRotateByDirectionTo_linear0_966;
    private bool logic_uScript_BossBaseRotateByDirectionTo_Driven_966;
    private int logic_uScript_MecanimStateIs_hash_967;
    private bool logic_uScript_MecanimStateIs_hostOnly_967;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_973;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_978;
    /// <summary>
    /// Holds only a BossBase, with no option fields declared under suffix 979.
    /// </summary>
    private BossBase logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_979;
    private int logic_uScript_MecanimStateIs_hash_982;
    private bool logic_uScript_MecanimStateIs_hostOnly_982;
    /// <summary>
    /// A BossBase field whose name includes boss_015_first_contact. It is separate from the bool
    /// local_first_contact_System_Boolean.
    /// </summary>
    private BossBase logic_boss_015_first_contact_bossBase_983;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_985;
    /// <summary>
    /// The SubtractFloat group stores FloatResult as a float and IntResult as an int. In C#,
    /// converting a float to int truncates toward zero, so 2.9f becomes 2 and -2.9f becomes -2.
    /// </summary>
    private float logic_uScriptAct_SubtractFloat_A_996;
    private float logic_uScriptAct_SubtractFloat_FloatResult_996;
    private int logic_uScriptAct_SubtractFloat_IntResult_996;
    /// <summary>
    /// DivideFloat keeps a float result and an int result. Float division by 0f yields Infinity or
    /// NaN rather than throwing, and converting those to int gives an unspecified value in an
    /// unchecked context.
    /// </summary>
    private float logic_uScriptAct_DivideFloat_FloatResult_999;
    private int logic_uScriptAct_DivideFloat_IntResult_999;
    /// <summary>
    /// This DelayFixed group declares a float Duration that starts at 0f.
    /// </summary>
    private float logic_uScript_DelayFixed_Duration_1000;
    private bool logic_uScript_DelayFixed_SingleFrame_1000;
    private bool logic_uScript_DelayFixed_DrivenDelay_1000;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1002;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1002;
    /// <summary>
    /// SetTrackEffectToModel and CreateEffect groups repeat here at suffixes 1002 to 1013, each
    /// with its own independent references.
    /// </summary>
    private BossBase logic_uScript_SetTrackEffectToModel_bossBase_1004;
    private BossEffectBody logic_uScript_SetTrackEffectToModel_parent_1004;
    private BossEffectBody logic_uScript_SetTrackEffectToModel_child_1004;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_1006;
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_1006;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1010;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1010;
    private BossBase logic_uScript_SetTrackEffectToModel_bossBase_1012;
    private BossEffectBody logic_uScript_SetTrackEffectToModel_parent_1012;
    private BossEffectBody logic_uScript_SetTrackEffectToModel_child_1012;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_1013;
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_1013;
    private bool logic_uScript_DelayFixed_SingleFrame_1019;
    private bool logic_uScript_DelayFixed_DrivenDelay_1019;
    private bool logic_uScript_DelayFixed_SingleFrame_1020;
    private bool logic_uScript_DelayFixed_DrivenDelay_1020;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1021;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1021;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1024;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1024;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1026;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1026;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1030;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1030;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1031;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1031;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1032;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1032;
    /// <summary>
    /// Two DelayFixedFrame groups at suffixes 1037 and 1038 with their own bool pairs.
    /// </summary>
    private bool logic_uScript_DelayFixedFrame_SingleFrame_1037;
    private bool logic_uScript_DelayFixedFrame_DrivenDelay_1037;
    private bool logic_uScript_DelayFixedFrame_SingleFrame_1038;
    private bool logic_uScript_DelayFixedFrame_DrivenDelay_1038;
    /// <summary>
    /// Four MecanimStateIs groups at suffixes 1040, 1041, 1043 and 1044, each separate from the
    /// earlier ones.
    /// </summary>
    private int logic_uScript_MecanimStateIs_hash_1040;
    private bool logic_uScript_MecanimStateIs_hostOnly_1040;
    private int logic_uScript_MecanimStateIs_hash_1041;
    private bool logic_uScript_MecanimStateIs_hostOnly_1041;
    private int logic_uScript_MecanimStateIs_hash_1043;
    private bool logic_uScript_MecanimStateIs_hostOnly_1043;
    private int logic_uScript_MecanimStateIs_hash_1044;
    private bool logic_uScript_MecanimStateIs_hostOnly_1044;
    /// <summary>
    /// These SetTargetRangeCollected, GetCurrentWeak, SetInviolabilityArea and MoveNextWeak groups
    /// repeat the layouts of earlier groups under new suffixes, so none shares storage with its
    /// earlier counterpart.
    /// </summary>
    private BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_1050;
    private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_1051;
    /// <summary>
    /// Another string field that starts null rather than empty.
    /// </summary>
    private string logic_uScript_BossBaseGetCurrentWeak_targetName_1051;
    private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_1053;
    private bool logic_uScript_BossBaseSetInviolabilityArea_enable_1053;
    private float logic_uScript_BossBaseSetInviolabilityArea_size_1053;
    private float logic_uScript_BossBaseSetInviolabilityArea_force_1053;
    private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_1055;
    private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_1057;
    private bool logic_uScript_BossBaseSetInviolabilityArea_enable_1057;
    private float logic_uScript_BossBaseSetInviolabilityArea_size_1057;
    private float logic_uScript_BossBaseSetInviolabilityArea_force_1057;
    private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_1061;
    private BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_1063;
    private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_1064;
    private string logic_uScript_BossBaseGetCurrentWeak_targetName_1064;
    /// <summary>
    /// Three more AudioSource fields, one PlayLoopSound handle and two StopLoopSound handles, each
    /// separate from local_chg_loop_UnityEngine_AudioSource. Assigning a source to one field leaves
    /// the others unchanged.
    /// </summary>
    private UnityEngine.AudioSource logic_uScript_PlayLoopSound_handle_1080;
    private UnityEngine.AudioSource logic_uScript_StopLoopSound_handle_1082;
    private UnityEngine.AudioSource logic_uScript_StopLoopSound_handle_1085;
    /// <summary>
    /// Two DelayFixedFrame groups at suffixes 1099 and 1100, each with SingleFrame and DrivenDelay
    /// bools starting false.
    /// </summary>
    private bool logic_uScript_DelayFixedFrame_SingleFrame_1099;
    private bool logic_uScript_DelayFixedFrame_DrivenDelay_1099;
    private bool logic_uScript_DelayFixedFrame_SingleFrame_1100;
    private bool logic_uScript_DelayFixedFrame_DrivenDelay_1100;
    /// <summary>
    /// A SetInviolabilityArea group under suffix 2233, with the same enable, size and force layout
    /// as the groups at 911, 1053 and 1057.
    /// </summary>
    private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_2233;
    private bool logic_uScript_BossBaseSetInviolabilityArea_enable_2233;
    private float logic_uScript_BossBaseSetInviolabilityArea_size_2233;
    private float logic_uScript_BossBaseSetInviolabilityArea_force_2233;
    private BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_2236;
    /// <summary>
    /// An int that starts at 0, declared apart from the MecanimStateIs hash fields and from
    /// local_statehash_System_Int32.
    /// </summary>
    private int event_UnityEngine_GameObject_StateHash_45;
    /// <summary>
    /// A further Hashtable reference, distinct from local_518 and the HitEffectIs tables. It starts
    /// null, and, like those tables, it returns null for a missing key and stores values as object.
    /// </summary>
    private System.Collections.Hashtable event_UnityEngine_GameObject_Hash_515;
}
