/*
 * Holds the whole working state of a uScript graph for a boss, declared as private fields of a
 * class that derives from uScriptLogic. The fields fall into four groups: a few bookkeeping
 * references (registration flag, parent GameObject, GUI listener), named local_ values shared
 * across the graph, five owner_Connection GameObjects, and logic_ fields whose shared numeric
 * suffix ties together the inputs and outputs of one node, such as a hash paired with a hostOnly
 * flag. The type declares no methods, so every value starts at its initializer or the C# default
 * (0, 0f, false, null, Vector3.zero) until something assigns it. Unity's serializer skips private
 * fields that lack [SerializeField], so the [Serializable] attribute alone does not make Unity
 * save any of these values with a scene or asset.
 */
using System;
using UnityEngine;

[FriendlyName("Untitled", "")]
[NodePath("Graphs")]
[Serializable]
public partial class boss_005_logic : uScriptLogic
{
	/// <summary>
	/// Starts false. Being a bool, it can record only whether registration has happened, not how
	/// many times, so a second registration cannot be detected from this field.
	/// </summary>
	private bool m_RegisteredForEvents = false;
	/// <summary>
	/// Null until assigned. Unity overloads == for its objects, so once the GameObject is destroyed
	/// this field compares equal to null even though it still holds the reference.
	/// </summary>
	private GameObject parentGameObject;
	
	/// <summary>
	/// Null until assigned. Any member access through it before then throws NullReferenceException.
	/// </summary>
	private uScript_GUI thisScriptsOnGuiListener;
	
	/// <summary>
	/// The explicit (int)0 equals the C# default for int, so removing the initializer would not
	/// change the starting value. The same holds for every local_ initializer below.
	/// </summary>
	private int local_701_System_Int32 = (int)0;
	private int local_711_System_Int32 = (int)0;
	/// <summary>
	/// A float starting at 0f. Unlike the int locals, it can hold fractional values, for example
	/// 1.5f.
	/// </summary>
	private float local_act_wait_System_Single = (float)0;
	/// <summary>
	/// Assigning (BossEffectBody)null compiles only because BossEffectBody is a reference or
	/// nullable type. All six BossEffectBody locals (the two atk1 charges, the two atk2 adds, atk3
	/// and atk6) start null.
	/// </summary>
	private BossEffectBody local_atk1_charge_L_eff_BossEffectBody = (BossEffectBody)null;
	private BossEffectBody local_atk1_charge_R_eff_BossEffectBody = (BossEffectBody)null;
	private BossEffectBody local_atk2_add_bomb_eff_BossEffectBody = (BossEffectBody)null;
	private BossEffectBody local_atk2_add_impact_eff_BossEffectBody = (BossEffectBody)null;
	private BossEffectBody local_atk3_charge_eff_BossEffectBody = (BossEffectBody)null;
	/// <summary>
	/// The four attack counters (atk3, atk4, atk5, atk6) each start at 0. In C#'s default unchecked
	/// context, subtracting 1 from int.MinValue (−2,147,483,648) wraps to int.MaxValue
	/// (2,147,483,647) instead of throwing.
	/// </summary>
	private int local_atk3_cnt_System_Int32 = (int)0;
	private int local_atk4_cnt_System_Int32 = (int)0;
	private int local_atk5_cnt_System_Int32 = (int)0;
	/// <summary>
	/// Starts at 0f, kept separately from local_act_wait_System_Single, so assigning one leaves the
	/// other unchanged.
	/// </summary>
	private float local_atk5a_act_wait_System_Single = (float)0;
	private BossEffectBody local_atk6_charge_eff_BossEffectBody = (BossEffectBody)null;
	private int local_atk6_cnt_System_Int32 = (int)0;
	/// <summary>
	/// Starts false. local_charge_mode, the three target flags and local_weak_head are five
	/// independent bools.
	/// </summary>
	private bool local_charge_mode_System_Boolean = (bool)false;
	/// <summary>
	/// The left, right and none target flags are separate bools. Nothing in their types keeps
	/// exactly one of them true, and all three start false together.
	/// </summary>
	private bool local_left_target_System_Boolean = (bool)false;
	/// <summary>
	/// Null until assigned. Every BossBase field in this class, including the node inputs below,
	/// likewise starts null.
	/// </summary>
	private BossBase local_myBoss_BossBase = (BossBase)null;
	private bool local_none_target_System_Boolean = (bool)false;
	/// <summary>
	/// Null until assigned. Like any UnityEngine.Object, a destroyed AudioSource compares equal to
	/// null under Unity's overloaded ==.
	/// </summary>
	private AudioSource local_nt_bat_112_UnityEngine_AudioSource = (AudioSource)null;
	private bool local_right_target_System_Boolean = (bool)false;
	private bool local_weak_head_System_Boolean = (bool)false;
	//owner nodes
	private GameObject owner_Connection_4 = null;
	/// <summary>
	/// The five owner_Connection GameObjects (4, 42, 59, 465, 777) all start null. They are
	/// separate references, so they may point at different objects or the same one.
	/// </summary>
	private GameObject owner_Connection_42 = null;
	private GameObject owner_Connection_59 = null;
	private GameObject owner_Connection_465 = null;
	private GameObject owner_Connection_777 = null;
	
	/// <summary>
	/// A node's int hash and its hostOnly flag share the suffix 2. Each MecanimStateIs group in
	/// this class pairs the two fields this way, starting at 0 and false.
	/// </summary>
	private int logic_uScript_MecanimStateIs_hash_2;
	private bool logic_uScript_MecanimStateIs_hostOnly_2;
	/// <summary>
	/// Starts null. It has the same type as local_myBoss_BossBase but is a separate field, so
	/// assigning one does not update the other.
	/// </summary>
	private BossBase logic_uScript_GetBossBase_bossBase_5;
	/// <summary>
	/// A switch output index that starts at 0. The other ManualSwitch outputs (125, 601, 635) are
	/// independent ints that also start at 0.
	/// </summary>
	private int logic_uScriptCon_ManualSwitch_CurrentOutput_9;
	/// <summary>
	/// Both operands start at 0, so until either is assigned, A and B are equal.
	/// </summary>
	private int logic_uScriptCon_CompareInt_A_11;
	private int logic_uScriptCon_CompareInt_B_11;
	private int logic_uScriptCon_CompareInt_A_13;
	private int logic_uScriptCon_CompareInt_B_13;
	/// <summary>
	/// A SendSignal target that starts null. Each SendSignal group in this class holds one
	/// GameObject under its own suffix.
	/// </summary>
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_15;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_17;
	private int logic_uScript_MecanimStateIs_hash_18;
	private bool logic_uScript_MecanimStateIs_hostOnly_18;
	private int logic_uScript_MecanimStateIs_hash_19;
	private bool logic_uScript_MecanimStateIs_hostOnly_19;
	/// <summary>
	/// A SetFloat target that starts at 0f. Groups 21, 23 and 397 declare only Target, while groups
	/// 606 to 616 also declare a Value.
	/// </summary>
	private float logic_uScriptAct_SetFloat_Target_21;
	private float logic_uScriptAct_SetFloat_Target_23;
	private int logic_uScript_MecanimStateIs_hash_25;
	private bool logic_uScript_MecanimStateIs_hostOnly_25;
	/// <summary>
	/// StateSetTrigger groups hold only a BossBase, with no value field, unlike StateSetInt and
	/// StateSetBool, which carry a value next to it.
	/// </summary>
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_34;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_36;
	/// <summary>
	/// SwitchRotationSideByDirection groups (38 and 175) hold only a BossBase.
	/// </summary>
	private BossBase logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_38;
	private int logic_uScript_MecanimStateIs_hash_45;
	private bool logic_uScript_MecanimStateIs_hostOnly_45;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_49;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_53;
	private int logic_uScript_MecanimStateIs_hash_56;
	private bool logic_uScript_MecanimStateIs_hostOnly_56;
	/// <summary>
	/// A float that starts at 0f.
	/// </summary>
	private float logic_uScriptAct_Break_breakTime_58;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_64;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_65;
	/// <summary>
	/// DelayFixed groups normally hold a float Duration and two bools. Groups 158, 270, 492, 556
	/// and 742 declare only SingleFrame and DrivenDelay, with no Duration field.
	/// </summary>
	private float logic_uScript_DelayFixed_Duration_67;
	private bool logic_uScript_DelayFixed_SingleFrame_67;
	private bool logic_uScript_DelayFixed_DrivenDelay_67;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_69;
	private float logic_uScript_DelayFixed_Duration_70;
	private bool logic_uScript_DelayFixed_SingleFrame_70;
	private bool logic_uScript_DelayFixed_DrivenDelay_70;
	/// <summary>
	/// A StateSetInt group pairs a BossBase with an int value. The value starts at 0 and is
	/// separate from the BossBase reference.
	/// </summary>
	private BossBase logic_uScript_BossBaseStateSetInt_bossBase_72;
	private int logic_uScript_BossBaseStateSetInt_value_72;
	private BossBase logic_uScript_BossBaseStateSetInt_bossBase_76;
	private int logic_uScript_BossBaseStateSetInt_value_76;
	private int logic_uScript_MecanimStateIs_hash_78;
	private bool logic_uScript_MecanimStateIs_hostOnly_78;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_80;
	private float logic_uScript_DelayFixed_Duration_83;
	private bool logic_uScript_DelayFixed_SingleFrame_83;
	private bool logic_uScript_DelayFixed_DrivenDelay_83;
	private int logic_uScript_MecanimStateIs_hash_86;
	private bool logic_uScript_MecanimStateIs_hostOnly_86;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_89;
	/// <summary>
	/// RotateByDirectionTo takes a BossBase, two floats (speed, permissible) and two bools (linear,
	/// Driven), all starting at null, 0f or false.
	/// </summary>
	private BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_94;
	private float logic_uScript_BossBaseRotateByDirectionTo_speed0_94;
	private float logic_uScript_BossBaseRotateByDirectionTo_permissible0_94;
	private bool logic_uScript_BossBaseRotateByDirectionTo_linear0_94;
	private bool logic_uScript_BossBaseRotateByDirectionTo_Driven_94;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_98;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_101;
	private int logic_uScript_MecanimStateIs_hash_103;
	private bool logic_uScript_MecanimStateIs_hostOnly_103;
	private int logic_uScript_MecanimStateIs_hash_104;
	private bool logic_uScript_MecanimStateIs_hostOnly_104;
	/// <summary>
	/// MoveTo groups (109, 147, 440) each hold a BossBase, float range and speed, and a Driven
	/// bool.
	/// </summary>
	private BossBase logic_uScript_BossBaseMoveTo_bossBase0_109;
	private float logic_uScript_BossBaseMoveTo_range0_109;
	private float logic_uScript_BossBaseMoveTo_speed0_109;
	private bool logic_uScript_BossBaseMoveTo_Driven_109;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_113;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_116;
	/// <summary>
	/// SubtractInt groups keep the same result as both int and float. A float holds every integer
	/// exactly only up to 16,777,216, so an IntResult of 16,777,217 would read back as 16,777,216
	/// from FloatResult.
	/// </summary>
	private int logic_uScriptAct_SubtractInt_A_118;
	private int logic_uScriptAct_SubtractInt_IntResult_118;
	private float logic_uScriptAct_SubtractInt_FloatResult_118;
	private int logic_uScriptAct_SubtractInt_A_119;
	private int logic_uScriptAct_SubtractInt_IntResult_119;
	private float logic_uScriptAct_SubtractInt_FloatResult_119;
	private int logic_uScriptCon_ManualSwitch_CurrentOutput_125;
	private int logic_uScriptAct_SubtractInt_A_128;
	/// <summary>
	/// Suffixes 118, 119, 128, 131, 133 and 134 each form their own A, IntResult and FloatResult
	/// triple. No storage is shared between them.
	/// </summary>
	private int logic_uScriptAct_SubtractInt_IntResult_128;
	private float logic_uScriptAct_SubtractInt_FloatResult_128;
	private int logic_uScriptAct_SubtractInt_A_131;
	private int logic_uScriptAct_SubtractInt_IntResult_131;
	private float logic_uScriptAct_SubtractInt_FloatResult_131;
	private int logic_uScriptAct_SubtractInt_A_133;
	private int logic_uScriptAct_SubtractInt_IntResult_133;
	private float logic_uScriptAct_SubtractInt_FloatResult_133;
	private int logic_uScriptAct_SubtractInt_A_134;
	private int logic_uScriptAct_SubtractInt_IntResult_134;
	private float logic_uScriptAct_SubtractInt_FloatResult_134;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_137;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_140;
	/// <summary>
	/// A BossBase with an int value, starting null and 0. Same StateSetInt layout as group 72.
	/// </summary>
	private BossBase logic_uScript_BossBaseStateSetInt_bossBase_141;
	private int logic_uScript_BossBaseStateSetInt_value_141;
	private int logic_uScriptCon_CompareInt_A_144;
	private int logic_uScriptCon_CompareInt_B_144;
	private BossBase logic_uScript_BossBaseMoveTo_bossBase0_147;
	private float logic_uScript_BossBaseMoveTo_range0_147;
	private float logic_uScript_BossBaseMoveTo_speed0_147;
	private bool logic_uScript_BossBaseMoveTo_Driven_147;
	private float logic_uScript_DelayFixed_Duration_151;
	private bool logic_uScript_DelayFixed_SingleFrame_151;
	private bool logic_uScript_DelayFixed_DrivenDelay_151;
	private int logic_uScript_MecanimStateIs_hash_154;
	private bool logic_uScript_MecanimStateIs_hostOnly_154;
	/// <summary>
	/// Another CompareInt pair that starts equal at 0 and 0.
	/// </summary>
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_156;
	private bool logic_uScript_DelayFixed_SingleFrame_158;
	private bool logic_uScript_DelayFixed_DrivenDelay_158;
	/// <summary>
	/// This MoveBack group has a float speed. MoveBack group 425 declares only a BossBase and
	/// Driven, with no speed.
	/// </summary>
	private BossBase logic_uScript_BossBaseMoveBack_bossBase0_159;
	private float logic_uScript_BossBaseMoveBack_speed0_159;
	private bool logic_uScript_BossBaseMoveBack_Driven_159;
	private int logic_uScript_MecanimStateIs_hash_160;
	private bool logic_uScript_MecanimStateIs_hostOnly_160;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_164;
	private int logic_uScript_MecanimStateIs_hash_166;
	private bool logic_uScript_MecanimStateIs_hostOnly_166;
	private int logic_uScript_MecanimStateIs_hash_167;
	private bool logic_uScript_MecanimStateIs_hostOnly_167;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_170;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_172;
	/// <summary>
	/// The MoveBack speed starts at 0f.
	/// </summary>
	private BossBase logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_175;
	/// <summary>
	/// Vector3 is a struct in UnityEngine, so assigning this field copies the three components. It
	/// starts at (0, 0, 0).
	/// </summary>
	private Vector3 logic_uScriptAct_SetVector3_TargetVector3_179;
	/// <summary>
	/// FindTargetNearest groups (180 and 741) pair a BossBase with a hostOnly bool that starts
	/// false.
	/// </summary>
	private BossBase logic_uScript_BossBaseFindTargetNearest_bossBase_180;
	private bool logic_uScript_BossBaseFindTargetNearest_hostOnly_180;
	/// <summary>
	/// SetBool targets start false. Suffixes 185, 186, 269, 453, 454, 455, 457, 474, 476, 478 and
	/// 627 are each a separate bool.
	/// </summary>
	private bool logic_uScriptAct_SetBool_Target_185;
	private bool logic_uScriptAct_SetBool_Target_186;
	private int logic_uScript_MecanimStateIs_hash_188;
	private bool logic_uScript_MecanimStateIs_hostOnly_188;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_189;
	private int logic_uScript_MecanimStateIs_hash_190;
	private bool logic_uScript_MecanimStateIs_hostOnly_190;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_191;
	private int logic_uScript_MecanimStateIs_hash_193;
	private bool logic_uScript_MecanimStateIs_hostOnly_193;
	private int logic_uScript_MecanimStateIs_hash_195;
	private bool logic_uScript_MecanimStateIs_hostOnly_195;
	private float logic_uScript_DelayFixed_Duration_196;
	private bool logic_uScript_DelayFixed_SingleFrame_196;
	private bool logic_uScript_DelayFixed_DrivenDelay_196;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_200;
	private int logic_uScript_MecanimStateIs_hash_204;
	private bool logic_uScript_MecanimStateIs_hostOnly_204;
	private int logic_uScript_MecanimStateIs_hash_210;
	private bool logic_uScript_MecanimStateIs_hostOnly_210;
	private int logic_uScript_MecanimStateIs_hash_211;
	private bool logic_uScript_MecanimStateIs_hostOnly_211;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_213;
	private int logic_uScript_MecanimStateIs_hash_214;
	private bool logic_uScript_MecanimStateIs_hostOnly_214;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_215;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_217;
	/// <summary>
	/// SwitchRotationSide holds only a BossBase, with no direction input, unlike groups 38 and 175.
	/// </summary>
	private BossBase logic_uScript_BossBaseSwitchRotationSide_bossBase_223;
	/// <summary>
	/// RotateTo has the same five-field layout as RotateByDirectionTo group 94.
	/// </summary>
	private BossBase logic_uScript_BossBaseRotateTo_bossBase0_233;
	private float logic_uScript_BossBaseRotateTo_speed0_233;
	private float logic_uScript_BossBaseRotateTo_permissible0_233;
	private bool logic_uScript_BossBaseRotateTo_linear0_233;
	private bool logic_uScript_BossBaseRotateTo_Driven_233;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_240;
	/// <summary>
	/// SetInt groups 241, 243, 247, 342 and 357 declare only Target. Groups 242, 348 and 436 also
	/// declare a Value.
	/// </summary>
	private int logic_uScriptAct_SetInt_Target_241;
	/// <summary>
	/// Value and Target are separate ints, both starting at 0, so they are equal until one is
	/// assigned.
	/// </summary>
	private int logic_uScriptAct_SetInt_Value_242;
	private int logic_uScriptAct_SetInt_Target_242;
	private int logic_uScriptAct_SetInt_Target_243;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_244;
	private int logic_uScriptAct_SetInt_Target_247;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_251;
	private float logic_uScript_DelayFixed_Duration_256;
	private bool logic_uScript_DelayFixed_SingleFrame_256;
	private bool logic_uScript_DelayFixed_DrivenDelay_256;
	private int logic_uScript_MecanimStateIs_hash_257;
	private bool logic_uScript_MecanimStateIs_hostOnly_257;
	private BossBase logic_uScript_BossBaseStateSetInt_bossBase_263;
	private int logic_uScript_BossBaseStateSetInt_value_263;
	private int logic_uScript_MecanimStateIs_hash_267;
	private bool logic_uScript_MecanimStateIs_hostOnly_267;
	private bool logic_uScriptAct_SetBool_Target_269;
	private bool logic_uScript_DelayFixed_SingleFrame_270;
	private bool logic_uScript_DelayFixed_DrivenDelay_270;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_277;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_278;
	private BossBase logic_uScript_BossBaseStateSetInt_bossBase_279;
	private int logic_uScript_BossBaseStateSetInt_value_279;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_283;
	private int logic_uScriptCon_CompareInt_A_284;
	private int logic_uScriptCon_CompareInt_B_284;
	private int logic_uScriptCon_CompareInt_A_285;
	private int logic_uScriptCon_CompareInt_B_285;
	/// <summary>
	/// A CompareBool input that starts false. Each CompareBool suffix (286, 294, 298, 307, 479,
	/// 646, 729, 733, 775) is a separate bool.
	/// </summary>
	private bool logic_uScriptCon_CompareBool_Bool_286;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_287;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_291;
	private bool logic_uScriptCon_CompareBool_Bool_294;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_295;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_296;
	private bool logic_uScriptCon_CompareBool_Bool_298;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_299;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_301;
	private int logic_uScript_MecanimStateIs_hash_303;
	private bool logic_uScript_MecanimStateIs_hostOnly_303;
	private bool logic_uScriptCon_CompareBool_Bool_307;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_309;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_312;
	private int logic_uScript_MecanimStateIs_hash_314;
	private bool logic_uScript_MecanimStateIs_hostOnly_314;
	private float logic_uScript_DelayFixed_Duration_316;
	private bool logic_uScript_DelayFixed_SingleFrame_316;
	private bool logic_uScript_DelayFixed_DrivenDelay_316;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_317;
	private int logic_uScript_MecanimStateIs_hash_321;
	private bool logic_uScript_MecanimStateIs_hostOnly_321;
	private BossBase logic_uScript_BossBaseStateSetInt_bossBase_324;
	private int logic_uScript_BossBaseStateSetInt_value_324;
	private float logic_uScript_DelayFixed_Duration_326;
	private bool logic_uScript_DelayFixed_SingleFrame_326;
	private bool logic_uScript_DelayFixed_DrivenDelay_326;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_329;
	private int logic_uScript_MecanimStateIs_hash_330;
	private bool logic_uScript_MecanimStateIs_hostOnly_330;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_333;
	/// <summary>
	/// Duration 0f, SingleFrame false and DrivenDelay false, the same starting values as the other
	/// complete DelayFixed groups.
	/// </summary>
	private int logic_uScriptAct_SubtractInt_A_335;
	private int logic_uScriptAct_SubtractInt_IntResult_335;
	private float logic_uScriptAct_SubtractInt_FloatResult_335;
	private int logic_uScriptAct_SubtractInt_A_340;
	private int logic_uScriptAct_SubtractInt_IntResult_340;
	private float logic_uScriptAct_SubtractInt_FloatResult_340;
	private int logic_uScriptAct_SetInt_Target_342;
	private int logic_uScriptAct_SubtractInt_A_347;
	private int logic_uScriptAct_SubtractInt_IntResult_347;
	private float logic_uScriptAct_SubtractInt_FloatResult_347;
	private int logic_uScriptAct_SetInt_Value_348;
	private int logic_uScriptAct_SetInt_Target_348;
	private int logic_uScriptAct_SubtractInt_A_350;
	private int logic_uScriptAct_SubtractInt_IntResult_350;
	private float logic_uScriptAct_SubtractInt_FloatResult_350;
	private int logic_uScriptAct_SubtractInt_A_355;
	private int logic_uScriptAct_SubtractInt_IntResult_355;
	private float logic_uScriptAct_SubtractInt_FloatResult_355;
	private int logic_uScriptAct_SetInt_Target_357;
	private int logic_uScriptAct_SubtractInt_A_360;
	private int logic_uScriptAct_SubtractInt_IntResult_360;
	private float logic_uScriptAct_SubtractInt_FloatResult_360;
	private BossBase logic_uScript_BossBaseStateSetInt_bossBase_361;
	private int logic_uScript_BossBaseStateSetInt_value_361;
	private int logic_uScript_MecanimStateIs_hash_367;
	private bool logic_uScript_MecanimStateIs_hostOnly_367;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_368;
	private int logic_uScript_MecanimStateIs_hash_370;
	private bool logic_uScript_MecanimStateIs_hostOnly_370;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_371;
	private int logic_uScript_MecanimStateIs_hash_372;
	private bool logic_uScript_MecanimStateIs_hostOnly_372;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_374;
	private int logic_uScript_MecanimStateIs_hash_375;
	private bool logic_uScript_MecanimStateIs_hostOnly_375;
	private int logic_uScript_MecanimStateIs_hash_380;
	private bool logic_uScript_MecanimStateIs_hostOnly_380;
	private float logic_uScript_DelayFixed_Duration_382;
	private bool logic_uScript_DelayFixed_SingleFrame_382;
	private bool logic_uScript_DelayFixed_DrivenDelay_382;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_383;
	private int logic_uScript_MecanimStateIs_hash_386;
	private bool logic_uScript_MecanimStateIs_hostOnly_386;
	/// <summary>
	/// StateSetBool group 392 pairs a BossBase with a bool value. Group 393 declares only the
	/// BossBase.
	/// </summary>
	private BossBase logic_uScript_BossBaseStateSetBool_bossBase_392;
	private bool logic_uScript_BossBaseStateSetBool_value_392;
	private BossBase logic_uScript_BossBaseStateSetBool_bossBase_393;
	private float logic_uScriptAct_SetFloat_Target_397;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_400;
	private BossBase logic_uScript_BossBaseStateSetInt_bossBase_404;
	private int logic_uScript_BossBaseStateSetInt_value_404;
	private int logic_uScriptCon_CompareInt_A_405;
	private int logic_uScriptCon_CompareInt_B_405;
	private int logic_uScript_MecanimStateIs_hash_408;
	private bool logic_uScript_MecanimStateIs_hostOnly_408;
	private float logic_uScript_DelayFixed_Duration_412;
	private bool logic_uScript_DelayFixed_SingleFrame_412;
	private bool logic_uScript_DelayFixed_DrivenDelay_412;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_413;
	private int logic_uScript_MecanimStateIs_hash_414;
	private bool logic_uScript_MecanimStateIs_hostOnly_414;
	private int logic_uScript_MecanimStateIs_hash_415;
	private bool logic_uScript_MecanimStateIs_hostOnly_415;
	/// <summary>
	/// MoveDirection groups (416 and 419) pair a BossBase with a Driven bool, with no float inputs.
	/// </summary>
	private BossBase logic_uScript_BossBaseMoveDirection_bossBase0_416;
	private bool logic_uScript_BossBaseMoveDirection_Driven_416;
	private BossBase logic_uScript_BossBaseMoveDirection_bossBase0_419;
	private bool logic_uScript_BossBaseMoveDirection_Driven_419;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_422;
	private int logic_uScript_MecanimStateIs_hash_424;
	private bool logic_uScript_MecanimStateIs_hostOnly_424;
	private BossBase logic_uScript_BossBaseMoveBack_bossBase0_425;
	private bool logic_uScript_BossBaseMoveBack_Driven_425;
	private int logic_uScript_MecanimStateIs_hash_432;
	private bool logic_uScript_MecanimStateIs_hostOnly_432;
	/// <summary>
	/// A GameObject that starts null, like every SendSignal target.
	/// </summary>
	private BossBase logic_uScript_BossBaseMoveForward_bossBase0_434;
	private bool logic_uScript_BossBaseMoveForward_Driven_434;
	private int logic_uScriptAct_SetInt_Value_436;
	private int logic_uScriptAct_SetInt_Target_436;
	private BossBase logic_uScript_BossBaseMoveTo_bossBase0_440;
	private float logic_uScript_BossBaseMoveTo_range0_440;
	/// <summary>
	/// Groups 335, 340, 347, 350, 355 and 360 repeat the SubtractInt triple, so each keeps its own
	/// A and results.
	/// </summary>
	private float logic_uScript_BossBaseMoveTo_speed0_440;
	private bool logic_uScript_BossBaseMoveTo_Driven_440;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_441;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_447;
	private bool logic_uScriptAct_SetBool_Target_453;
	private bool logic_uScriptAct_SetBool_Target_454;
	private bool logic_uScriptAct_SetBool_Target_455;
	private bool logic_uScriptAct_SetBool_Target_457;
	private float logic_uScript_DelayFixed_Duration_461;
	private bool logic_uScript_DelayFixed_SingleFrame_461;
	private bool logic_uScript_DelayFixed_DrivenDelay_461;
	private int logic_uScript_MecanimStateIs_hash_463;
	private bool logic_uScript_MecanimStateIs_hostOnly_463;
	/// <summary>
	/// Value and Target for suffix 348, both starting at 0.
	/// </summary>
	private int logic_uScript_MecanimStateIs_hash_468;
	private bool logic_uScript_MecanimStateIs_hostOnly_468;
	private int logic_uScript_MecanimStateIs_hash_472;
	private bool logic_uScript_MecanimStateIs_hostOnly_472;
	private bool logic_uScriptAct_SetBool_Target_474;
	private bool logic_uScriptAct_SetBool_Target_476;
	private bool logic_uScriptAct_SetBool_Target_478;
	private bool logic_uScriptCon_CompareBool_Bool_479;
	/// <summary>
	/// StateTransition groups hold only a BossBase, except group 558, which also has a hostOnly
	/// bool.
	/// </summary>
	private BossBase logic_uScript_BossBaseStateTransition_bossBase_481;
	/// <summary>
	/// SetInviolabilityArea groups hold a BossBase with float size and force. Groups 495 and 787
	/// add an enable bool, while 486, 637, 694, 697 and 746 have none.
	/// </summary>
	private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_486;
	private float logic_uScript_BossBaseSetInviolabilityArea_size_486;
	private float logic_uScript_BossBaseSetInviolabilityArea_force_486;
	private int logic_uScript_MecanimStateIs_hash_489;
	private bool logic_uScript_MecanimStateIs_hostOnly_489;
	private int logic_uScript_MecanimStateIs_hash_490;
	private bool logic_uScript_MecanimStateIs_hostOnly_490;
	private bool logic_uScript_DelayFixed_SingleFrame_492;
	private bool logic_uScript_DelayFixed_DrivenDelay_492;
	/// <summary>
	/// The enable bool starts false and is separate from the one in group 787.
	/// </summary>
	private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_495;
	private bool logic_uScript_BossBaseSetInviolabilityArea_enable_495;
	private float logic_uScript_BossBaseSetInviolabilityArea_size_495;
	private float logic_uScript_BossBaseSetInviolabilityArea_force_495;
	private BossBase logic_uScript_BossBaseStateTransition_bossBase_501;
	private BossBase logic_uScript_BossBaseStateTransition_bossBase_502;
	private BossBase logic_uScript_BossBaseStateTransition_bossBase_504;
	private BossBase logic_uScript_BossBaseStateTransition_bossBase_506;
	private BossBase logic_uScript_BossBaseStateTransition_bossBase_508;
	/// <summary>
	/// CreateBossEffect groups (510, 519, 522, 533, 540, 676) pair a BossBase with a
	/// BossEffectBody. Both start null and are separate from the six local effect fields.
	/// </summary>
	private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_510;
	private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_510;
	/// <summary>
	/// DestroyBossEffect groups hold only a BossEffectBody, starting null. They keep no BossBase.
	/// </summary>
	private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_511;
	private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_519;
	private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_519;
	private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_522;
	private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_522;
	private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_528;
	private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_529;
	private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_533;
	private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_533;
	private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_539;
	private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_540;
	private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_540;
	private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_545;
	/// <summary>
	/// A separate BossBase reference that starts null.
	/// </summary>
	private BossBase logic_boss_005_first_contact_bossBase_548;
	private int logic_uScript_MecanimStateIs_hash_551;
	private bool logic_uScript_MecanimStateIs_hostOnly_551;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_555;
	private bool logic_uScript_DelayFixed_SingleFrame_556;
	private bool logic_uScript_DelayFixed_DrivenDelay_556;
	private BossBase logic_uScript_BossBaseStateTransition_bossBase_558;
	/// <summary>
	/// The only hostOnly flag among the StateTransition groups. It starts false.
	/// </summary>
	private bool logic_uScript_BossBaseStateTransition_hostOnly_558;
	/// <summary>
	/// SetTargetRangeCollected groups (559, 561, 565, 568, 689, 749, 788) each hold only a
	/// BossBase.
	/// </summary>
	private BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_559;
	private BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_561;
	private BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_565;
	private BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_568;
	private BossBase logic_uScript_BossBaseStateTransition_bossBase_572;
	/// <summary>
	/// FindTargetPie groups (575 and 576) each add doubleSide and hostOnly bools to the BossBase,
	/// all starting false.
	/// </summary>
	private BossBase logic_uScript_BossBaseFindTargetPie_bossBase_575;
	private bool logic_uScript_BossBaseFindTargetPie_doubleSide_575;
	private bool logic_uScript_BossBaseFindTargetPie_hostOnly_575;
	private BossBase logic_uScript_BossBaseFindTargetPie_bossBase_576;
	private bool logic_uScript_BossBaseFindTargetPie_doubleSide_576;
	private bool logic_uScript_BossBaseFindTargetPie_hostOnly_576;
	/// <summary>
	/// Group 577 holds a BossBase, seventeen float parameters and one int array. The floats all
	/// start at 0f until assigned.
	/// </summary>
	private BossBase logic_boss_005_level_param_bossBase_577;
	/// <summary>
	/// Each attack has its own float action_wait and loop_wait, so changing one attack's value
	/// leaves the others at their current values.
	/// </summary>
	private float logic_boss_005_level_param_atk1_action_wait_577;
	private float logic_boss_005_level_param_atk1_loop_wait_577;
	private float logic_boss_005_level_param_atk2_action_wait_577;
	/// <summary>
	/// A float separate from the atk2 action_wait and loop_wait fields, starting at 0f.
	/// </summary>
	private float logic_boss_005_level_param_atk2_add_action_loop_577;
	private float logic_boss_005_level_param_atk2_loop_wait_577;
	private float logic_boss_005_level_param_atk3_action_wait_577;
	/// <summary>
	/// atk3 has a third float here besides its action and loop waits, starting at 0f.
	/// </summary>
	private float logic_boss_005_level_param_atk3_charge_wait_577;
	private float logic_boss_005_level_param_atk3_loop_wait_577;
	private float logic_boss_005_level_param_atk4_action_wait_577;
	private float logic_boss_005_level_param_atk4_loop_wait_577;
	/// <summary>
	/// Attack 5 has two parameter sets, a and b, each with its own action_wait and loop_wait
	/// floats.
	/// </summary>
	private float logic_boss_005_level_param_atk5_a_action_wait_577;
	private float logic_boss_005_level_param_atk5_a_loop_wait_577;
	private float logic_boss_005_level_param_atk5_b_action_wait_577;
	private float logic_boss_005_level_param_atk5_b_loop_wait_577;
	private float logic_boss_005_level_param_atk6_action_wait_577;
	private float logic_boss_005_level_param_atk6_loop_wait_577;
	/// <summary>
	/// A float starting at 0f, not tied to any numbered attack.
	/// </summary>
	private float logic_boss_005_level_param_down_time_577;
	/// <summary>
	/// A reference to an int array, null until assigned. Reading Length or any element before then
	/// throws NullReferenceException.
	/// </summary>
	private int[] logic_boss_005_level_param_feather_pattern_577;
	private int logic_uScriptCon_ManualSwitch_CurrentOutput_601;
	/// <summary>
	/// The SetFloat groups 606, 607, 609, 614, 615 and 616 each pair a Value with a Target, both
	/// starting at 0f.
	/// </summary>
	private float logic_uScriptAct_SetFloat_Value_606;
	private float logic_uScriptAct_SetFloat_Target_606;
	private float logic_uScriptAct_SetFloat_Value_607;
	private float logic_uScriptAct_SetFloat_Target_607;
	private float logic_uScriptAct_SetFloat_Value_609;
	private float logic_uScriptAct_SetFloat_Target_609;
	private float logic_uScriptAct_SetFloat_Value_614;
	private float logic_uScriptAct_SetFloat_Target_614;
	private float logic_uScriptAct_SetFloat_Value_615;
	private float logic_uScriptAct_SetFloat_Target_615;
	private float logic_uScriptAct_SetFloat_Value_616;
	private float logic_uScriptAct_SetFloat_Target_616;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_619;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_621;
	/// <summary>
	/// A separate SetBool target that starts false.
	/// </summary>
	private bool logic_uScriptAct_SetBool_Target_627;
	/// <summary>
	/// ChoiceInt groups (631, 633, 716) pair a defaultValue with a result. Both start at 0, so they
	/// match until either is assigned.
	/// </summary>
	private int logic_uScript_ChoiceInt_defaultValue_631;
	private int logic_uScript_ChoiceInt_result_631;
	private int logic_uScript_ChoiceInt_defaultValue_633;
	private int logic_uScript_ChoiceInt_result_633;
	private int logic_uScriptCon_ManualSwitch_CurrentOutput_635;
	private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_637;
	private float logic_uScript_BossBaseSetInviolabilityArea_size_637;
	private float logic_uScript_BossBaseSetInviolabilityArea_force_637;
	private float logic_uScript_DelayFixed_Duration_638;
	private bool logic_uScript_DelayFixed_SingleFrame_638;
	private bool logic_uScript_DelayFixed_DrivenDelay_638;
	private int logic_uScript_MecanimStateIs_hash_639;
	private bool logic_uScript_MecanimStateIs_hostOnly_639;
	private bool logic_uScriptCon_CompareBool_Bool_646;
	private int logic_uScript_MecanimStateIs_hash_648;
	private bool logic_uScript_MecanimStateIs_hostOnly_648;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_650;
	/// <summary>
	/// A complete DelayFixed group: float Duration with SingleFrame and DrivenDelay flags.
	/// </summary>
	private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_651;
	private int logic_uScript_MecanimStateIs_hash_654;
	private bool logic_uScript_MecanimStateIs_hostOnly_654;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_656;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_658;
	private BossBase logic_uScript_BossBaseStateSetInt_bossBase_659;
	private int logic_uScript_BossBaseStateSetInt_value_659;
	/// <summary>
	/// A GameObject that starts null. It is the only RiseInterruption group here, and it has the
	/// same field type as the SendSignal targets.
	/// </summary>
	private GameObject logic_uScript_RiseInterruption_objectToSignal_666;
	/// <summary>
	/// GetPosture group 668 holds a BossBase plus two Vector3 fields and a float. The Vector3
	/// fields copy by value and start at (0, 0, 0).
	/// </summary>
	private BossBase logic_uScript_BossBaseGetPosture_bossBase_668;
	private Vector3 logic_uScript_BossBaseGetPosture_position_668;
	/// <summary>
	/// A float starting at 0f, stored between the two Vector3 values of the same group.
	/// </summary>
	private float logic_uScript_BossBaseGetPosture_rotation_668;
	private Vector3 logic_uScript_BossBaseGetPosture_forword_668;
	private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_676;
	private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_676;
	private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_679;
	/// <summary>
	/// A string that is null until assigned. Comparing it with == against another string is valid
	/// while null, but reading .Length throws. The same applies to targetName in group 779.
	/// </summary>
	private string logic_uScript_BossBaseGetCurrentWeak_targetName_679;
	private BossBase logic_uScript_BossBaseStateTransition_bossBase_685;
	private BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_689;
	/// <summary>
	/// CompareFloat groups (691, 698, 761) hold float A and B, both starting at 0f, so they are
	/// equal until assigned.
	/// </summary>
	private float logic_uScriptCon_CompareFloat_A_691;
	private float logic_uScriptCon_CompareFloat_B_691;
	private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_694;
	private float logic_uScript_BossBaseSetInviolabilityArea_size_694;
	private float logic_uScript_BossBaseSetInviolabilityArea_force_694;
	private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_697;
	private float logic_uScript_BossBaseSetInviolabilityArea_size_697;
	private float logic_uScript_BossBaseSetInviolabilityArea_force_697;
	private float logic_uScriptCon_CompareFloat_A_698;
	private float logic_uScriptCon_CompareFloat_B_698;
	/// <summary>
	/// CompareInt groups 700 and 709 declare only A, unlike groups 11, 13, 144, 284, 285 and 405,
	/// which hold both A and B.
	/// </summary>
	private int logic_uScriptCon_CompareInt_A_700;
	/// <summary>
	/// SetRandomInt groups (702 and 710) hold an int Min and an int TargetInt, both starting at 0.
	/// </summary>
	private int logic_uScriptAct_SetRandomInt_Min_702;
	private int logic_uScriptAct_SetRandomInt_TargetInt_702;
	/// <summary>
	/// BossBase005CreateBomb groups (704 and 707) each hold only a BossBase.
	/// </summary>
	private BossBase logic_uScript_BossBase005CreateBomb_bossBase_704;
	private BossBase logic_uScript_BossBase005CreateBomb_bossBase_707;
	private int logic_uScriptCon_CompareInt_A_709;
	private int logic_uScriptAct_SetRandomInt_Min_710;
	private int logic_uScriptAct_SetRandomInt_TargetInt_710;
	/// <summary>
	/// Group 713 pairs a BossBase with an int Type that starts at 0.
	/// </summary>
	private BossBase logic_boss_005_feather_BossBase_713;
	private int logic_boss_005_feather_Type_713;
	private int logic_uScript_ChoiceInt_defaultValue_716;
	private int logic_uScript_ChoiceInt_result_716;
	private BossBase logic_uScript_BossBaseStateSetInt_bossBase_721;
	private int logic_uScript_BossBaseStateSetInt_value_721;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_722;
	/// <summary>
	/// Another hash and hostOnly pair, starting at 0 and false.
	/// </summary>
	private int logic_uScript_MecanimStateIs_hash_724;
	private bool logic_uScript_MecanimStateIs_hostOnly_724;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_726;
	private bool logic_uScriptCon_CompareBool_Bool_729;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_732;
	private bool logic_uScriptCon_CompareBool_Bool_733;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_736;
	private int logic_uScript_MecanimStateIs_hash_737;
	private bool logic_uScript_MecanimStateIs_hostOnly_737;
	private int logic_uScript_MecanimStateIs_hash_738;
	private bool logic_uScript_MecanimStateIs_hostOnly_738;
	/// <summary>
	/// hostOnly starts false, the same starting value as in FindTargetNearest group 180.
	/// </summary>
	private BossBase logic_uScript_BossBaseFindTargetNearest_bossBase_741;
	private bool logic_uScript_BossBaseFindTargetNearest_hostOnly_741;
	private bool logic_uScript_DelayFixed_SingleFrame_742;
	private bool logic_uScript_DelayFixed_DrivenDelay_742;
	private int logic_uScript_MecanimStateIs_hash_743;
	private bool logic_uScript_MecanimStateIs_hostOnly_743;
	private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_746;
	private float logic_uScript_BossBaseSetInviolabilityArea_size_746;
	private float logic_uScript_BossBaseSetInviolabilityArea_force_746;
	private BossBase logic_uScript_BossBaseStateTransition_bossBase_748;
	private BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_749;
	private BossBase logic_uScript_BossBaseStateTransition_bossBase_753;
	private int logic_uScript_MecanimStateIs_hash_754;
	private bool logic_uScript_MecanimStateIs_hostOnly_754;
	private int logic_uScript_MecanimStateIs_hash_756;
	private bool logic_uScript_MecanimStateIs_hostOnly_756;
	private int logic_uScript_MecanimStateIs_hash_757;
	private bool logic_uScript_MecanimStateIs_hostOnly_757;
	private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_758;
	private float logic_uScriptCon_CompareFloat_A_761;
	private float logic_uScriptCon_CompareFloat_B_761;
	private int logic_uScript_MecanimStateIs_hash_762;
	private bool logic_uScript_MecanimStateIs_hostOnly_762;
	private int logic_uScript_MecanimStateIs_hash_763;
	private bool logic_uScript_MecanimStateIs_hostOnly_763;
	private int logic_uScript_MecanimStateIs_hash_765;
	private bool logic_uScript_MecanimStateIs_hostOnly_765;
	private int logic_uScript_MecanimStateIs_hash_766;
	private bool logic_uScript_MecanimStateIs_hostOnly_766;
	/// <summary>
	/// An AudioSource that starts null. It is a different field from
	/// local_nt_bat_112_UnityEngine_AudioSource, so assigning one does not set the other.
	/// </summary>
	private AudioSource logic_uScript_StopLoopSound_handle_768;
	private bool logic_uScriptCon_CompareBool_Bool_775;
	/// <summary>
	/// The second GetCurrentWeak group, with its own BossBase and its own null-initialized string.
	/// </summary>
	private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_779;
	private string logic_uScript_BossBaseGetCurrentWeak_targetName_779;
	private BossBase logic_uScript_BossBaseStateTransition_bossBase_781;
	private BossBase logic_uScript_BossBaseStateTransition_bossBase_783;
	private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_787;
	/// <summary>
	/// Another MecanimStateIs pair, independent of every other hash field.
	/// </summary>
	private bool logic_uScript_BossBaseSetInviolabilityArea_enable_787;
	private float logic_uScript_BossBaseSetInviolabilityArea_size_787;
	private float logic_uScript_BossBaseSetInviolabilityArea_force_787;
	/// <summary>
	/// The last SetTargetRangeCollected group. It also holds only a BossBase.
	/// </summary>
	private BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_788;
	private BossBase logic_uScript_BossBaseStateSetInt_bossBase_794;
	private int logic_uScript_BossBaseStateSetInt_value_794;
	private GameObject logic_uScriptAct_SendSignal_objectToSignal_796;
	/// <summary>
	/// MoveNextWeak groups (651 and 798) each hold only a BossBase, starting null.
	/// </summary>
	private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_798;
	/// <summary>
	/// An int that starts at 0. It sits outside the logic_ and local_ groups and is the only field
	/// with the event_ prefix.
	/// </summary>
	private int event_UnityEngine_GameObject_StateHash_0;
} //boss_005_logic
