/*
 * Holds the per-instance storage of a class derived from uScriptLogic. The storage covers a parent
 * GameObject, a GUI listener and an event-registration flag, then graph-wide variables, six owner
 * GameObject connections, the input and output ports of many graph nodes, and one event parameter.
 * Node fields follow the pattern logic_<node kind>_<port>_<number>, and fields that share a
 * trailing number are the ports of one node. No declaration has an initializer, so each field
 * holds its C# default (null, 0, 0f, false, Vector3.zero) until assigned. Every field is private
 * and none is marked SerializeField, so Unity's serializer does not persist them despite the
 * class-level System.Serializable attribute.
 */
using UnityEngine;

[System.Serializable]
[FriendlyName("Untitled", "")]
[NodePath("Graphs")]
public partial class boss_018_logic : uScriptLogic
{

   // Graph State

   private UnityEngine.GameObject parentGameObject;
   /// <summary>
   /// Starts null until a uScript_GUI reference is assigned. Unity accepts GUILayout calls, such as
   /// those made by the GUILayoutButton and GUILayoutLabel nodes declared further down, only during
   /// an OnGUI pass.
   /// </summary>
   private uScript_GUI thisScriptsOnGuiListener;
   /// <summary>
   /// Starts false. One bool covers the whole instance, so registering and unregistering have to
   /// update it together, or it no longer matches the real subscriptions.
   /// </summary>
   private bool m_RegisteredForEvents;

   // Local Variables

   private int local__atk_ID_System_Int32;
   /// <summary>
   /// One of two 64-bit locals, with local_645. A long holds values past the int limit of
   /// 2,147,483,647. That matches the long value ports of the AccumulationDamage nodes and the long
   /// Target ports of the LongToInt nodes.
   /// </summary>
   private long local_1592_System_Int64;
   /// <summary>
   /// The numbered int locals (632, 647, 752, 755) carry no meaning in their names. They are
   /// 32-bit, start at 0, and share their type with the IntResult outputs of the LongToInt and
   /// SubtractInt nodes.
   /// </summary>
   private int local_632_System_Int32;
   private long local_645_System_Int64;
   private int local_647_System_Int32;
   private int local_752_System_Int32;
   private int local_755_System_Int32;
   /// <summary>
   /// The timing values in this block are floats and read 0f until assigned.
   /// </summary>
   private float local_act_wait_System_Single;
   /// <summary>
   /// Per-attack values repeat one shape, a charge time, a wait time and a counter, with
   /// variations. atk3 has a down time instead of a wait time. atk4 adds a pattern int. atk5 splits
   /// its charge time into a and b. atk6 has no charge time.
   /// </summary>
   private float local_atk1_chg_time_System_Single;
   /// <summary>
   /// Counters are ints that start at 0. The SubtractInt nodes below each pair an int A input with
   /// an int IntResult, the same type as these counters.
   /// </summary>
   private int local_atk1_cnt_System_Int32;
   private float local_atk1_wait_time_System_Single;
   private float local_atk2_chg_time_System_Single;
   private int local_atk2_cnt_System_Int32;
   /// <summary>
   /// This field, like local_run, local_slide and local_slide_col below, is a BossEffectBody that
   /// starts null. The DestroyBossEffect nodes take only an effectBody and no BossBase, so an
   /// effect can be passed for removal only if its body was kept in a field such as these.
   /// </summary>
   private BossEffectBody local_atk2_smoke_BossEffectBody;
   private float local_atk2_wait_time_System_Single;
   private float local_atk3_chg_time_System_Single;
   private int local_atk3_cnt_System_Int32;
   /// <summary>
   /// Kept apart from the general local_down_time. Node 243 likewise exposes both atk03_down_time
   /// and down_time, so the two durations stay separate values.
   /// </summary>
   private float local_atk3_down_time_System_Single;
   private float local_atk4_chg_time_System_Single;
   private int local_atk4_cnt_System_Int32;
   /// <summary>
   /// An int pattern selector for attack 4. It shares its type with the ChoiceInt results and the
   /// ManualSwitch CurrentOutput fields, and reads 0 until assigned.
   /// </summary>
   private int local_atk4_ptn_System_Int32;
   private float local_atk4_wait_time_System_Single;
   /// <summary>
   /// Attack 5 alone keeps two charge times, a and b. Node 243 has matching atk05_chg_time_a and
   /// atk05_chg_time_b ports.
   /// </summary>
   private float local_atk5_chg_time_a_System_Single;
   private float local_atk5_chg_time_b_System_Single;
   private int local_atk5_cnt_System_Int32;
   private float local_atk5_wait_time_System_Single;
   private int local_atk6_cnt_System_Int32;
   private float local_atk6_wait_time_System_Single;
   /// <summary>
   /// Held as an int, like node 243's cancel_dmg port, while the AccumulationDamage values are
   /// long. Comparing this int with one of those longs widens it implicitly, but storing a long
   /// here needs an explicit narrowing conversion.
   /// </summary>
   private int local_cancel_dmg_System_Int32;
   /// <summary>
   /// Held as an int rather than a bool, matching node 243's difficulty_easy port. The CompareInt
   /// nodes are the int comparisons available among these fields.
   /// </summary>
   private int local_difficulty_easy_System_Int32;
   private float local_dmg_time_System_Single;
   private float local_down_time_System_Single;
   /// <summary>
   /// Starts false, so a fresh instance reads as not down until set. The SetBool node targets (69,
   /// 70, 100, 151, 210, 212, 551, 555, 589, 594) are bools of the same type.
   /// </summary>
   private bool local_isDown_System_Boolean;
   /// <summary>
   /// The speeds (move, rot, slide, step) are floats that start at 0f. The MoveTo and RotateTo
   /// nodes keep their own float speed ports, and float is a value type. Each port therefore holds
   /// its own copy, and changing this field later does not change a value already copied into a
   /// port.
   /// </summary>
   private float local_moveSpeed_System_Single;
   /// <summary>
   /// A BossBase reference that starts null. Many node ports below are separate BossBase fields,
   /// each null until given a reference. Copying a reference makes two fields point at one object,
   /// but reassigning this field later does not repoint those ports.
   /// </summary>
   private BossBase local_myBoss_BossBase;
   /// <summary>
   /// Starts false. The FindTargetNearest and FindTargetCircle nodes each carry a hostOnly flag but
   /// no bool result field, so no found or not-found outcome is stored on those nodes' own fields.
   /// </summary>
   private bool local_none_target_System_Boolean;
   private float local_rotSpeed_System_Single;
   private BossEffectBody local_run_BossEffectBody;
   private BossEffectBody local_slide_BossEffectBody;
   private BossEffectBody local_slide_col_BossEffectBody;
   /// <summary>
   /// An int course selector that reads 0 before any assignment, like the other ints here.
   /// </summary>
   private int local_slide_course_System_Int32;
   private float local_slideSpeed_System_Single;
   /// <summary>
   /// Holds an int state hash, the same type as Animator.StringToHash results, the hash ports of
   /// the MecanimStateIs nodes, and the StateHash event parameter at the end.
   /// </summary>
   private int local_statehash_System_Int32;
   private float local_stepSpeed_System_Single;

    // External Connections

   private UnityEngine.GameObject owner_Connection_3;
   /// <summary>
   /// The six owner connections (3, 18, 21, 148, 189, 621) are separate GameObject fields. Each is
   /// null until assigned, so each has to be set on its own even when all refer to the same object.
   /// </summary>
   private UnityEngine.GameObject owner_Connection_18;
   private UnityEngine.GameObject owner_Connection_21;
   private UnityEngine.GameObject owner_Connection_148;
   private UnityEngine.GameObject owner_Connection_189;
   private UnityEngine.GameObject owner_Connection_621;

   // Node Parameters

   private BossBase logic_uScript_GetBossBase_bossBase_4;
   /// <summary>
   /// SetFloat nodes come in two shapes. Nodes 6, 7, 127, 281 and 718 keep only a Target. Nodes
   /// 159, 160, 162, 167, 168 and 720 keep both a Value and a Target.
   /// </summary>
   private float logic_uScriptAct_SetFloat_Target_6;
   private float logic_uScriptAct_SetFloat_Target_7;
   /// <summary>
   /// StateSetTrigger nodes hold only a BossBase port, with no trigger name or id in a field. Only
   /// the trailing node number tells the many StateSetTrigger instances apart here.
   /// </summary>
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_10;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_12;
   private BossBase logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_14;
   /// <summary>
   /// The only Break node field, a float that reads 0f until set.
   /// </summary>
   private float logic_uScriptAct_Break_breakTime_20;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_23;
   /// <summary>
   /// Node 27 has speed, permissible, linear and Driven ports. The other RotateByDirectionTo node,
   /// 225, has no linear port. The rotation speed and the permissible tolerance are floats that
   /// start at 0f.
   /// </summary>
   private BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_27;
   private float logic_uScript_BossBaseRotateByDirectionTo_speed0_27;
   private float logic_uScript_BossBaseRotateByDirectionTo_permissible0_27;
   private bool logic_uScript_BossBaseRotateByDirectionTo_linear0_27;
   /// <summary>
   /// Driven bools appear on the motion nodes (MoveTo, RotateTo, RotateByDirectionTo, MoveBack),
   /// and DrivenDelay appears on the DelayFixed nodes. All of them start false.
   /// </summary>
   private bool logic_uScript_BossBaseRotateByDirectionTo_Driven_27;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_31;
   private BossBase logic_uScript_BossBaseMoveTo_bossBase0_38;
   /// <summary>
   /// Each MoveTo node (38, 140, 295) keeps its own range and speed pair. Both values read 0f until
   /// set and are independent of local_moveSpeed.
   /// </summary>
   private float logic_uScript_BossBaseMoveTo_range0_38;
   private float logic_uScript_BossBaseMoveTo_speed0_38;
   private bool logic_uScript_BossBaseMoveTo_Driven_38;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_42;
   /// <summary>
   /// CurrentOutput is an int that reads 0 by default. Each ManualSwitch node (50, 154, 171, 334,
   /// 337, 439, 442) keeps its own.
   /// </summary>
   private int logic_uScriptCon_ManualSwitch_CurrentOutput_50;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_54;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_56;
   private BossBase logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_59;
   /// <summary>
   /// Vector3 is a struct, so this field and the other TargetVector3 fields (267, 272, 335, 340)
   /// hold independent copies. Each defaults to (0, 0, 0), and assigning one leaves the others
   /// unchanged.
   /// </summary>
   private UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_63;
   /// <summary>
   /// The hostOnly flags on FindTargetNearest (64, 188) and FindTargetCircle (208, 687) start
   /// false.
   /// </summary>
   private BossBase logic_uScript_BossBaseFindTargetNearest_bossBase_64;
   private bool logic_uScript_BossBaseFindTargetNearest_hostOnly_64;
   private bool logic_uScriptAct_SetBool_Target_69;
   private bool logic_uScriptAct_SetBool_Target_70;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_74;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_76;
   private BossBase logic_uScript_BossBaseSwitchRotationSide_bossBase_82;
   private BossBase logic_uScript_BossBaseRotateTo_bossBase0_83;
   private float logic_uScript_BossBaseRotateTo_speed0_83;
   private float logic_uScript_BossBaseRotateTo_permissible0_83;
   private bool logic_uScript_BossBaseRotateTo_linear0_83;
   private bool logic_uScript_BossBaseRotateTo_Driven_83;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_90;
   private int logic_uScriptAct_SetInt_Target_91;
   /// <summary>
   /// Each MecanimStateIs node pairs an int hash with a hostOnly bool, starting at 0 and false.
   /// </summary>
   private int logic_uScript_MecanimStateIs_hash_96;
   private bool logic_uScript_MecanimStateIs_hostOnly_96;
   /// <summary>
   /// DelayFixed nodes appear with and without a Duration field. Nodes 97, 400, 409, 410, 414, 427,
   /// 487, 488, 552, 556, 590, 593, 699, 790, 792, 794, 796, 799, 801 and 803 keep only SingleFrame
   /// and DrivenDelay. Nodes 117, 238, 260, 286, 308, 323, 517, 528, 531, 610 and 619 also keep a
   /// float Duration that starts at 0f.
   /// </summary>
   private bool logic_uScript_DelayFixed_SingleFrame_97;
   private bool logic_uScript_DelayFixed_DrivenDelay_97;
   /// <summary>
   /// Each SendSignal node holds its own target GameObject, which starts null.
   /// </summary>
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_103;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_104;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_108;
   /// <summary>
   /// CompareInt nodes 109, 110, 134, 321, 601, 648 and 650 keep both operands A and B as fields.
   /// Node 640 keeps only A.
   /// </summary>
   private int logic_uScriptCon_CompareInt_A_109;
   private int logic_uScriptCon_CompareInt_B_109;
   private int logic_uScriptCon_CompareInt_A_110;
   private int logic_uScriptCon_CompareInt_B_110;
   /// <summary>
   /// One of two CompareBool inputs, with node 515. Each is false by default.
   /// </summary>
   private bool logic_uScriptCon_CompareBool_Bool_111;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_112;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_113;
   private float logic_uScript_DelayFixed_Duration_117;
   private bool logic_uScript_DelayFixed_SingleFrame_117;
   private bool logic_uScript_DelayFixed_DrivenDelay_117;
   private int logic_uScript_MecanimStateIs_hash_119;
   private bool logic_uScript_MecanimStateIs_hostOnly_119;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_121;
   /// <summary>
   /// StateSetInt nodes pair a BossBase port with an int value. An unassigned value port reads 0.
   /// </summary>
   private BossBase logic_uScript_BossBaseStateSetInt_bossBase_122;
   private int logic_uScript_BossBaseStateSetInt_value_122;
   private float logic_uScriptAct_SetFloat_Target_127;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_130;
   private BossBase logic_uScript_BossBaseStateSetInt_bossBase_133;
   private int logic_uScript_BossBaseStateSetInt_value_133;
   private int logic_uScriptCon_CompareInt_A_134;
   private int logic_uScriptCon_CompareInt_B_134;
   /// <summary>
   /// Node 136 is the only SetInt with a Value field. The other SetInt nodes (91, 344, 350, 351,
   /// 357, 603, 628, 664) keep just a Target.
   /// </summary>
   private int logic_uScriptAct_SetInt_Value_136;
   private int logic_uScriptAct_SetInt_Target_136;
   private BossBase logic_uScript_BossBaseMoveTo_bossBase0_140;
   private float logic_uScript_BossBaseMoveTo_range0_140;
   private float logic_uScript_BossBaseMoveTo_speed0_140;
   private bool logic_uScript_BossBaseMoveTo_Driven_140;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_141;
   private bool logic_uScriptAct_SetBool_Target_151;
   private int logic_uScriptCon_ManualSwitch_CurrentOutput_154;
   private float logic_uScriptAct_SetFloat_Value_159;
   private float logic_uScriptAct_SetFloat_Target_159;
   private float logic_uScriptAct_SetFloat_Value_160;
   private float logic_uScriptAct_SetFloat_Target_160;
   private float logic_uScriptAct_SetFloat_Value_162;
   private float logic_uScriptAct_SetFloat_Target_162;
   private float logic_uScriptAct_SetFloat_Value_167;
   private float logic_uScriptAct_SetFloat_Target_167;
   private float logic_uScriptAct_SetFloat_Value_168;
   private float logic_uScriptAct_SetFloat_Target_168;
   /// <summary>
   /// The ChoiceInt nodes (169, 331, 441, 631, 641) each keep a defaultValue and a result, both 0
   /// until set.
   /// </summary>
   private int logic_uScript_ChoiceInt_defaultValue_169;
   private int logic_uScript_ChoiceInt_result_169;
   private int logic_uScriptCon_ManualSwitch_CurrentOutput_171;
   private int logic_uScript_MecanimStateIs_hash_172;
   private bool logic_uScript_MecanimStateIs_hostOnly_172;
   /// <summary>
   /// RiseInterruption nodes (174, 201, 505) target a GameObject in the same way as SendSignal, and
   /// each is null by default.
   /// </summary>
   private UnityEngine.GameObject logic_uScript_RiseInterruption_objectToSignal_174;
   /// <summary>
   /// Node 176 keeps position and forword as Vector3 values but rotation as a single float rather
   /// than a Quaternion.
   /// </summary>
   private BossBase logic_uScript_BossBaseGetPosture_bossBase_176;
   private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_position_176;
   private float logic_uScript_BossBaseGetPosture_rotation_176;
   private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_forword_176;
   private BossBase logic_uScript_BossBaseStateSetInt_bossBase_184;
   private int logic_uScript_BossBaseStateSetInt_value_184;
   private BossBase logic_uScript_BossBaseFindTargetNearest_bossBase_188;
   private bool logic_uScript_BossBaseFindTargetNearest_hostOnly_188;
   private BossBase logic_uScript_BossBaseStateSetInt_bossBase_193;
   private int logic_uScript_BossBaseStateSetInt_value_193;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_195;
   /// <summary>
   /// StateTransition nodes (199, 710, 711, 712, 713, 715, 758, 760, 763, 764, 767, 768) hold only
   /// a BossBase port.
   /// </summary>
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_199;
   private UnityEngine.GameObject logic_uScript_RiseInterruption_objectToSignal_201;
   private BossBase logic_uScript_BossBaseStateSetInt_bossBase_204;
   private int logic_uScript_BossBaseStateSetInt_value_204;
   private BossBase logic_uScript_BossBaseFindTargetCircle_bossBase_208;
   private bool logic_uScript_BossBaseFindTargetCircle_hostOnly_208;
   private bool logic_uScriptAct_SetBool_Target_210;
   private bool logic_uScriptAct_SetBool_Target_212;
   private int logic_uScript_MecanimStateIs_hash_217;
   private bool logic_uScript_MecanimStateIs_hostOnly_217;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_219;
   private BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_225;
   private float logic_uScript_BossBaseRotateByDirectionTo_speed0_225;
   private float logic_uScript_BossBaseRotateByDirectionTo_permissible0_225;
   private bool logic_uScript_BossBaseRotateByDirectionTo_Driven_225;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_226;
   /// <summary>
   /// Node 228 exposes its speed as a float field next to its BossBase. Like every float here, it
   /// reads 0f until set.
   /// </summary>
   private BossBase logic_uScript_BossBaseGetRotateSpeed_bossBase_228;
   private float logic_uScript_BossBaseGetRotateSpeed_speed_228;
   private int logic_uScript_MecanimStateIs_hash_233;
   private bool logic_uScript_MecanimStateIs_hostOnly_233;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_234;
   private float logic_uScript_DelayFixed_Duration_238;
   private bool logic_uScript_DelayFixed_SingleFrame_238;
   private bool logic_uScript_DelayFixed_DrivenDelay_238;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_239;
   private int logic_uScript_MecanimStateIs_hash_241;
   private bool logic_uScript_MecanimStateIs_hostOnly_241;
   /// <summary>
   /// Node 243 gathers many tuning values on one node. Its port names line up with the locals
   /// above, such as atk01_chg_time with local_atk1_chg_time and cancel_dmg with local_cancel_dmg.
   /// atk03_wait_time, however, has no local of that name, and the ports are not ordered by attack
   /// number.
   /// </summary>
   private float logic_boss_018_level_param_atk01_wait_time_243;
   private float logic_boss_018_level_param_atk02_wait_time_243;
   private float logic_boss_018_level_param_dmg_time_243;
   private BossBase logic_boss_018_level_param_bossBase_243;
   private float logic_boss_018_level_param_atk04_wait_time_243;
   private float logic_boss_018_level_param_atk05_wait_time_243;
   private float logic_boss_018_level_param_atk03_wait_time_243;
   /// <summary>
   /// Besides bossBase, node 243's only non-float ports are the two ints cancel_dmg and
   /// difficulty_easy.
   /// </summary>
   private int logic_boss_018_level_param_cancel_dmg_243;
   private float logic_boss_018_level_param_atk05_chg_time_a_243;
   private float logic_boss_018_level_param_atk02_chg_time_243;
   private float logic_boss_018_level_param_atk03_chg_time_243;
   private float logic_boss_018_level_param_atk03_down_time_243;
   private float logic_boss_018_level_param_atk01_chg_time_243;
   private float logic_boss_018_level_param_atk04_chg_time_243;
   private float logic_boss_018_level_param_atk05_chg_time_b_243;
   private float logic_boss_018_level_param_down_time_243;
   private int logic_boss_018_level_param_difficulty_easy_243;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_258;
   private float logic_uScript_DelayFixed_Duration_260;
   private bool logic_uScript_DelayFixed_SingleFrame_260;
   private bool logic_uScript_DelayFixed_DrivenDelay_260;
   private int logic_uScript_MecanimStateIs_hash_261;
   private bool logic_uScript_MecanimStateIs_hostOnly_261;
   private int logic_uScript_MecanimStateIs_hash_262;
   private bool logic_uScript_MecanimStateIs_hostOnly_262;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_265;
   private UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_267;
   private int logic_uScript_MecanimStateIs_hash_268;
   private bool logic_uScript_MecanimStateIs_hostOnly_268;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_270;
   private UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_272;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_274;
   private int logic_uScript_MecanimStateIs_hash_277;
   private bool logic_uScript_MecanimStateIs_hostOnly_277;
   private int logic_uScript_MecanimStateIs_hash_278;
   private bool logic_uScript_MecanimStateIs_hostOnly_278;
   private float logic_uScriptAct_SetFloat_Target_281;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_282;
   private int logic_uScript_MecanimStateIs_hash_283;
   private bool logic_uScript_MecanimStateIs_hostOnly_283;
   private float logic_uScript_DelayFixed_Duration_286;
   private bool logic_uScript_DelayFixed_SingleFrame_286;
   private bool logic_uScript_DelayFixed_DrivenDelay_286;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_288;
   private BossBase logic_uScript_BossBaseMoveTo_bossBase0_295;
   private float logic_uScript_BossBaseMoveTo_range0_295;
   private float logic_uScript_BossBaseMoveTo_speed0_295;
   private bool logic_uScript_BossBaseMoveTo_Driven_295;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_296;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_304;
   private float logic_uScript_DelayFixed_Duration_308;
   private bool logic_uScript_DelayFixed_SingleFrame_308;
   private bool logic_uScript_DelayFixed_DrivenDelay_308;
   private int logic_uScript_MecanimStateIs_hash_311;
   private bool logic_uScript_MecanimStateIs_hostOnly_311;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_314;
   private BossBase logic_uScript_BossBaseStateSetInt_bossBase_319;
   private int logic_uScript_BossBaseStateSetInt_value_319;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_320;
   private int logic_uScriptCon_CompareInt_A_321;
   private int logic_uScriptCon_CompareInt_B_321;
   private float logic_uScript_DelayFixed_Duration_323;
   private bool logic_uScript_DelayFixed_SingleFrame_323;
   private bool logic_uScript_DelayFixed_DrivenDelay_323;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_326;
   private int logic_uScript_MecanimStateIs_hash_330;
   private bool logic_uScript_MecanimStateIs_hostOnly_330;
   private int logic_uScript_ChoiceInt_defaultValue_331;
   private int logic_uScript_ChoiceInt_result_331;
   private int logic_uScriptCon_ManualSwitch_CurrentOutput_334;
   private UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_335;
   private int logic_uScriptCon_ManualSwitch_CurrentOutput_337;
   private UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_340;
   private int logic_uScriptAct_SetInt_Target_344;
   private int logic_uScriptAct_SetInt_Target_350;
   private int logic_uScriptAct_SetInt_Target_351;
   private int logic_uScriptAct_SetInt_Target_357;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_364;
   private BossBase logic_uScript_BossBaseStateSetInt_bossBase_367;
   private int logic_uScript_BossBaseStateSetInt_value_367;
   /// <summary>
   /// Each CreateBossEffect node pairs a BossBase input with a BossEffectBody effectBody. Both read
   /// null until set.
   /// </summary>
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_368;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_368;
   /// <summary>
   /// There are five DestroyBossEffect nodes (371, 376, 382, 544, 549) against many more create
   /// nodes. Each destroy node takes only an effectBody.
   /// </summary>
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_371;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_375;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_375;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_376;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_380;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_380;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_382;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_383;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_383;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_386;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_386;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_388;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_388;
   private int logic_uScript_MecanimStateIs_hash_391;
   private bool logic_uScript_MecanimStateIs_hostOnly_391;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_393;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_393;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_395;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_395;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_397;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_397;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_398;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_398;
   private bool logic_uScript_DelayFixed_SingleFrame_400;
   private bool logic_uScript_DelayFixed_DrivenDelay_400;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_401;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_401;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_404;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_404;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_406;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_406;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_407;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_407;
   private bool logic_uScript_DelayFixed_SingleFrame_409;
   private bool logic_uScript_DelayFixed_DrivenDelay_409;
   private bool logic_uScript_DelayFixed_SingleFrame_410;
   private bool logic_uScript_DelayFixed_DrivenDelay_410;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_413;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_413;
   private bool logic_uScript_DelayFixed_SingleFrame_414;
   private bool logic_uScript_DelayFixed_DrivenDelay_414;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_415;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_415;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_417;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_417;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_418;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_418;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_421;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_421;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_423;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_423;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_424;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_424;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_425;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_425;
   private bool logic_uScript_DelayFixed_SingleFrame_427;
   private bool logic_uScript_DelayFixed_DrivenDelay_427;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_432;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_432;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_433;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_433;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_435;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_435;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_437;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_437;
   private int logic_uScriptCon_ManualSwitch_CurrentOutput_439;
   private int logic_uScript_ChoiceInt_defaultValue_441;
   private int logic_uScript_ChoiceInt_result_441;
   private int logic_uScriptCon_ManualSwitch_CurrentOutput_442;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_443;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_443;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_445;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_445;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_448;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_448;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_451;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_451;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_453;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_453;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_454;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_454;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_457;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_457;
   /// <summary>
   /// Each SubtractInt node keeps A together with both an int and a float result. Only node 751
   /// also keeps a B operand in a field.
   /// </summary>
   private int logic_uScriptAct_SubtractInt_A_459;
   private int logic_uScriptAct_SubtractInt_IntResult_459;
   private float logic_uScriptAct_SubtractInt_FloatResult_459;
   private int logic_uScriptAct_SubtractInt_A_460;
   private int logic_uScriptAct_SubtractInt_IntResult_460;
   private float logic_uScriptAct_SubtractInt_FloatResult_460;
   private int logic_uScriptAct_SubtractInt_A_461;
   private int logic_uScriptAct_SubtractInt_IntResult_461;
   private float logic_uScriptAct_SubtractInt_FloatResult_461;
   private int logic_uScriptAct_SubtractInt_A_462;
   private int logic_uScriptAct_SubtractInt_IntResult_462;
   private float logic_uScriptAct_SubtractInt_FloatResult_462;
   private int logic_uScriptAct_SubtractInt_A_463;
   private int logic_uScriptAct_SubtractInt_IntResult_463;
   private float logic_uScriptAct_SubtractInt_FloatResult_463;
   private int logic_uScriptAct_SubtractInt_A_466;
   private int logic_uScriptAct_SubtractInt_IntResult_466;
   private float logic_uScriptAct_SubtractInt_FloatResult_466;
   private int logic_uScriptAct_SubtractInt_A_469;
   private int logic_uScriptAct_SubtractInt_IntResult_469;
   private float logic_uScriptAct_SubtractInt_FloatResult_469;
   private int logic_uScriptAct_SubtractInt_A_470;
   private int logic_uScriptAct_SubtractInt_IntResult_470;
   private float logic_uScriptAct_SubtractInt_FloatResult_470;
   private int logic_uScriptAct_SubtractInt_A_471;
   private int logic_uScriptAct_SubtractInt_IntResult_471;
   private float logic_uScriptAct_SubtractInt_FloatResult_471;
   private int logic_uScriptAct_SubtractInt_A_472;
   private int logic_uScriptAct_SubtractInt_IntResult_472;
   private float logic_uScriptAct_SubtractInt_FloatResult_472;
   private int logic_uScriptAct_SubtractInt_A_473;
   private int logic_uScriptAct_SubtractInt_IntResult_473;
   private float logic_uScriptAct_SubtractInt_FloatResult_473;
   private int logic_uScriptAct_SubtractInt_A_474;
   private int logic_uScriptAct_SubtractInt_IntResult_474;
   private float logic_uScriptAct_SubtractInt_FloatResult_474;
   private int logic_uScriptAct_SubtractInt_A_475;
   private int logic_uScriptAct_SubtractInt_IntResult_475;
   private float logic_uScriptAct_SubtractInt_FloatResult_475;
   private int logic_uScriptAct_SubtractInt_A_476;
   private int logic_uScriptAct_SubtractInt_IntResult_476;
   private float logic_uScriptAct_SubtractInt_FloatResult_476;
   private int logic_uScriptAct_SubtractInt_A_477;
   private int logic_uScriptAct_SubtractInt_IntResult_477;
   private float logic_uScriptAct_SubtractInt_FloatResult_477;
   private int logic_uScriptAct_SubtractInt_A_478;
   private int logic_uScriptAct_SubtractInt_IntResult_478;
   private float logic_uScriptAct_SubtractInt_FloatResult_478;
   private int logic_uScriptAct_SubtractInt_A_479;
   private int logic_uScriptAct_SubtractInt_IntResult_479;
   private float logic_uScriptAct_SubtractInt_FloatResult_479;
   private int logic_uScriptAct_SubtractInt_A_480;
   private int logic_uScriptAct_SubtractInt_IntResult_480;
   private float logic_uScriptAct_SubtractInt_FloatResult_480;
   private int logic_uScriptAct_SubtractInt_A_481;
   private int logic_uScriptAct_SubtractInt_IntResult_481;
   private float logic_uScriptAct_SubtractInt_FloatResult_481;
   private int logic_uScriptAct_SubtractInt_A_482;
   private int logic_uScriptAct_SubtractInt_IntResult_482;
   private float logic_uScriptAct_SubtractInt_FloatResult_482;
   private int logic_uScript_MecanimStateIs_hash_485;
   private bool logic_uScript_MecanimStateIs_hostOnly_485;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_486;
   private bool logic_uScript_DelayFixed_SingleFrame_487;
   private bool logic_uScript_DelayFixed_DrivenDelay_487;
   private bool logic_uScript_DelayFixed_SingleFrame_488;
   private bool logic_uScript_DelayFixed_DrivenDelay_488;
   private int logic_uScript_MecanimStateIs_hash_489;
   private bool logic_uScript_MecanimStateIs_hostOnly_489;
   /// <summary>
   /// MoveBack nodes (492, 567) hold a BossBase and a Driven flag, with no distance or speed field.
   /// </summary>
   private BossBase logic_uScript_BossBaseMoveBack_bossBase0_492;
   private bool logic_uScript_BossBaseMoveBack_Driven_492;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_495;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_497;
   private UnityEngine.GameObject logic_uScript_RiseInterruption_objectToSignal_505;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_509;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_511;
   private bool logic_uScriptCon_CompareBool_Bool_515;
   private float logic_uScript_DelayFixed_Duration_517;
   private bool logic_uScript_DelayFixed_SingleFrame_517;
   private bool logic_uScript_DelayFixed_DrivenDelay_517;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_519;
   private int logic_uScript_MecanimStateIs_hash_523;
   private bool logic_uScript_MecanimStateIs_hostOnly_523;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_526;
   private float logic_uScript_DelayFixed_Duration_528;
   private bool logic_uScript_DelayFixed_SingleFrame_528;
   private bool logic_uScript_DelayFixed_DrivenDelay_528;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_530;
   private float logic_uScript_DelayFixed_Duration_531;
   private bool logic_uScript_DelayFixed_SingleFrame_531;
   private bool logic_uScript_DelayFixed_DrivenDelay_531;
   private int logic_uScript_MecanimStateIs_hash_537;
   private bool logic_uScript_MecanimStateIs_hostOnly_537;
   /// <summary>
   /// MoveNextWeak nodes (539, 775, 778) take only a BossBase. GetCurrentWeak nodes (721, 723, 730,
   /// 734, 739, 743, 773, 779) add a string targetName, which is null until set rather than an
   /// empty string.
   /// </summary>
   private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_539;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_541;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_541;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_544;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_547;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_547;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_549;
   private bool logic_uScriptAct_SetBool_Target_551;
   private bool logic_uScript_DelayFixed_SingleFrame_552;
   private bool logic_uScript_DelayFixed_DrivenDelay_552;
   private bool logic_uScriptAct_SetBool_Target_555;
   private bool logic_uScript_DelayFixed_SingleFrame_556;
   private bool logic_uScript_DelayFixed_DrivenDelay_556;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_563;
   private BossBase logic_uScript_BossBaseMoveBack_bossBase0_567;
   private bool logic_uScript_BossBaseMoveBack_Driven_567;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_568;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_572;
   private int logic_uScript_MecanimStateIs_hash_574;
   private bool logic_uScript_MecanimStateIs_hostOnly_574;
   private bool logic_uScriptAct_SetBool_Target_589;
   private bool logic_uScript_DelayFixed_SingleFrame_590;
   private bool logic_uScript_DelayFixed_DrivenDelay_590;
   private int logic_uScript_MecanimStateIs_hash_591;
   private bool logic_uScript_MecanimStateIs_hostOnly_591;
   private bool logic_uScript_DelayFixed_SingleFrame_593;
   private bool logic_uScript_DelayFixed_DrivenDelay_593;
   private bool logic_uScriptAct_SetBool_Target_594;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_597;
   private BossBase logic_uScript_BossBaseStateSetInt_bossBase_598;
   private int logic_uScript_BossBaseStateSetInt_value_598;
   private int logic_uScriptCon_CompareInt_A_601;
   private int logic_uScriptCon_CompareInt_B_601;
   private int logic_uScriptAct_SetInt_Target_603;
   private int logic_uScript_MecanimStateIs_hash_604;
   private bool logic_uScript_MecanimStateIs_hostOnly_604;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_608;
   private float logic_uScript_DelayFixed_Duration_610;
   private bool logic_uScript_DelayFixed_SingleFrame_610;
   private bool logic_uScript_DelayFixed_DrivenDelay_610;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_614;
   private int logic_uScript_MecanimStateIs_hash_615;
   private bool logic_uScript_MecanimStateIs_hostOnly_615;
   private float logic_uScript_DelayFixed_Duration_619;
   private bool logic_uScript_DelayFixed_SingleFrame_619;
   private bool logic_uScript_DelayFixed_DrivenDelay_619;
   /// <summary>
   /// GUILayoutButton nodes (622 to 626 and 770) each pair a Texture, null by default, with an int
   /// identifier that starts at 0. Buttons left unassigned therefore all carry identifier 0.
   /// </summary>
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_622;
   private int logic_uScriptAct_GUILayoutButton_identifier_622;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_623;
   private int logic_uScriptAct_GUILayoutButton_identifier_623;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_624;
   private int logic_uScriptAct_GUILayoutButton_identifier_624;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_625;
   private int logic_uScriptAct_GUILayoutButton_identifier_625;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_626;
   private int logic_uScriptAct_GUILayoutButton_identifier_626;
   private int logic_uScriptAct_SetInt_Target_628;
   /// <summary>
   /// The summon node keeps an int pattern that defaults to 0. Three separate Return nodes (633,
   /// 635, 637) each carry their own BossBase port.
   /// </summary>
   private BossBase logic_uScript_BossBase018Summon_bossBase_629;
   private int logic_uScript_BossBase018Summon_pattern_629;
   private int logic_uScript_ChoiceInt_defaultValue_631;
   private int logic_uScript_ChoiceInt_result_631;
   private BossBase logic_uScript_BossBase018Return_bossBase_633;
   private BossBase logic_uScript_BossBase018Return_bossBase_635;
   private BossBase logic_uScript_BossBase018Return_bossBase_637;
   private int logic_uScriptCon_CompareInt_A_640;
   private int logic_uScript_ChoiceInt_defaultValue_641;
   private int logic_uScript_ChoiceInt_result_641;
   /// <summary>
   /// A lone BossBase port, null until assigned.
   /// </summary>
   private BossBase logic_boss_018_first_contact_bossBase_642;
   /// <summary>
   /// LongToInt nodes (646, 754) take a long Target and yield an int IntResult. An int tops out at
   /// 2,147,483,647, so a long such as 3,000,000,000 cannot come through unchanged.
   /// </summary>
   private long logic_uScriptAct_LongToInt_Target_646;
   private int logic_uScriptAct_LongToInt_IntResult_646;
   private int logic_uScriptCon_CompareInt_A_648;
   private int logic_uScriptCon_CompareInt_B_648;
   private int logic_uScriptCon_CompareInt_A_650;
   private int logic_uScriptCon_CompareInt_B_650;
   private BossBase logic_uScript_BossBaseStateSetInt_bossBase_655;
   private int logic_uScript_BossBaseStateSetInt_value_655;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_656;
   private int logic_uScriptAct_SubtractInt_A_657;
   private int logic_uScriptAct_SubtractInt_IntResult_657;
   private float logic_uScriptAct_SubtractInt_FloatResult_657;
   private int logic_uScriptAct_SubtractInt_A_662;
   private int logic_uScriptAct_SubtractInt_IntResult_662;
   private float logic_uScriptAct_SubtractInt_FloatResult_662;
   private int logic_uScriptAct_SetInt_Target_664;
   private int logic_uScriptAct_SubtractInt_A_665;
   private int logic_uScriptAct_SubtractInt_IntResult_665;
   private float logic_uScriptAct_SubtractInt_FloatResult_665;
   private int logic_uScriptAct_SubtractInt_A_666;
   private int logic_uScriptAct_SubtractInt_IntResult_666;
   private float logic_uScriptAct_SubtractInt_FloatResult_666;
   private int logic_uScriptAct_SubtractInt_A_668;
   private int logic_uScriptAct_SubtractInt_IntResult_668;
   private float logic_uScriptAct_SubtractInt_FloatResult_668;
   private int logic_uScriptAct_SubtractInt_A_669;
   private int logic_uScriptAct_SubtractInt_IntResult_669;
   private float logic_uScriptAct_SubtractInt_FloatResult_669;
   private int logic_uScriptAct_SubtractInt_A_672;
   private int logic_uScriptAct_SubtractInt_IntResult_672;
   private float logic_uScriptAct_SubtractInt_FloatResult_672;
   private int logic_uScriptAct_SubtractInt_A_673;
   private int logic_uScriptAct_SubtractInt_IntResult_673;
   private float logic_uScriptAct_SubtractInt_FloatResult_673;
   private int logic_uScriptAct_SubtractInt_A_675;
   private int logic_uScriptAct_SubtractInt_IntResult_675;
   private float logic_uScriptAct_SubtractInt_FloatResult_675;
   private int logic_uScriptAct_SubtractInt_A_678;
   private int logic_uScriptAct_SubtractInt_IntResult_678;
   private float logic_uScriptAct_SubtractInt_FloatResult_678;
   private BossBase logic_uScript_BossBaseFindTargetCircle_bossBase_687;
   private bool logic_uScript_BossBaseFindTargetCircle_hostOnly_687;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_689;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_691;
   /// <summary>
   /// Nodes 693 and 698 keep size and force as floats. Node 696 also keeps an enable bool, which is
   /// false by default.
   /// </summary>
   private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_693;
   private float logic_uScript_BossBaseSetInviolabilityArea_size_693;
   private float logic_uScript_BossBaseSetInviolabilityArea_force_693;
   private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_696;
   private bool logic_uScript_BossBaseSetInviolabilityArea_enable_696;
   private float logic_uScript_BossBaseSetInviolabilityArea_size_696;
   private float logic_uScript_BossBaseSetInviolabilityArea_force_696;
   private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_698;
   private float logic_uScript_BossBaseSetInviolabilityArea_size_698;
   private float logic_uScript_BossBaseSetInviolabilityArea_force_698;
   private bool logic_uScript_DelayFixed_SingleFrame_699;
   private bool logic_uScript_DelayFixed_DrivenDelay_699;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_701;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_702;
   private BossBase logic_uScript_BossBaseStateSetInt_bossBase_704;
   private int logic_uScript_BossBaseStateSetInt_value_704;
   private BossBase logic_uScript_BossBaseStateSetInt_bossBase_708;
   private int logic_uScript_BossBaseStateSetInt_value_708;
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_710;
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_711;
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_712;
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_713;
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_715;
   private float logic_uScriptAct_SetFloat_Target_718;
   private float logic_uScriptAct_SetFloat_Value_720;
   private float logic_uScriptAct_SetFloat_Target_720;
   private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_721;
   private string logic_uScript_BossBaseGetCurrentWeak_targetName_721;
   private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_723;
   private string logic_uScript_BossBaseGetCurrentWeak_targetName_723;
   private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_730;
   private string logic_uScript_BossBaseGetCurrentWeak_targetName_730;
   private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_734;
   private string logic_uScript_BossBaseGetCurrentWeak_targetName_734;
   private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_739;
   private string logic_uScript_BossBaseGetCurrentWeak_targetName_739;
   private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_743;
   private string logic_uScript_BossBaseGetCurrentWeak_targetName_743;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutLabel_Texture_748;
   /// <summary>
   /// A string result field, null until assigned.
   /// </summary>
   private string logic_uScriptAct_Concatenate_Result_750;
   /// <summary>
   /// The only subtraction node whose A and B operands are both held as fields. Its int and float
   /// results sit side by side.
   /// </summary>
   private int logic_uScriptAct_SubtractInt_A_751;
   private int logic_uScriptAct_SubtractInt_B_751;
   private int logic_uScriptAct_SubtractInt_IntResult_751;
   private float logic_uScriptAct_SubtractInt_FloatResult_751;
   private long logic_uScriptAct_LongToInt_Target_754;
   private int logic_uScriptAct_LongToInt_IntResult_754;
   private int logic_uScript_MecanimStateIs_hash_756;
   private bool logic_uScript_MecanimStateIs_hostOnly_756;
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_758;
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_760;
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_763;
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_764;
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_767;
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_768;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_770;
   private int logic_uScriptAct_GUILayoutButton_identifier_770;
   private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_773;
   private string logic_uScript_BossBaseGetCurrentWeak_targetName_773;
   private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_775;
   private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_778;
   private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_779;
   private string logic_uScript_BossBaseGetCurrentWeak_targetName_779;
   /// <summary>
   /// This and the following DelayFixed nodes through 803 keep no Duration field, only their
   /// SingleFrame and DrivenDelay flags.
   /// </summary>
   private bool logic_uScript_DelayFixed_SingleFrame_790;
   private bool logic_uScript_DelayFixed_DrivenDelay_790;
   private bool logic_uScript_DelayFixed_SingleFrame_792;
   private bool logic_uScript_DelayFixed_DrivenDelay_792;
   private bool logic_uScript_DelayFixed_SingleFrame_794;
   private bool logic_uScript_DelayFixed_DrivenDelay_794;
   private bool logic_uScript_DelayFixed_SingleFrame_796;
   private bool logic_uScript_DelayFixed_DrivenDelay_796;
   private bool logic_uScript_DelayFixed_SingleFrame_799;
   private bool logic_uScript_DelayFixed_DrivenDelay_799;
   private bool logic_uScript_DelayFixed_SingleFrame_801;
   private bool logic_uScript_DelayFixed_DrivenDelay_801;
   private bool logic_uScript_DelayFixed_SingleFrame_803;
   private bool logic_uScript_DelayFixed_DrivenDelay_803;
   /// <summary>
   /// The AccumulationDamage nodes (1576, 1579, 1588) carry long values, wider than the int fields
   /// elsewhere. A value above 2,147,483,647 stays exact here but would not fit into an int field
   /// such as local_cancel_dmg.
   /// </summary>
   private BossBase logic_uScript_BossBaseAccumulationDamage_bossBase_1576;
   private long logic_uScript_BossBaseAccumulationDamage_value_1576;
   private BossBase logic_uScript_BossBaseAccumulationDamage_bossBase_1579;
   private long logic_uScript_BossBaseAccumulationDamage_value_1579;
   private BossBase logic_uScript_BossBaseAccumulationDamage_bossBase_1588;
   private long logic_uScript_BossBaseAccumulationDamage_value_1588;

   // Event Parameters

   private int event_UnityEngine_GameObject_StateHash_0;
}
