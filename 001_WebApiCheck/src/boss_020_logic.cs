/*
 * Holds the whole state of a boss behaviour graph derived from uScriptLogic, with no methods in
 * this part of the class. The local_ fields are shared variables: attack timings, wait times,
 * movement values, state flags and the BossEffectBody handles for barrier, breath, ice pillar and
 * whirling tide effects. The logic_ fields are parameter and result slots, grouped by the numeric
 * suffix they share, so each _355 or _528 field belongs with its siblings of the same number. The
 * owner_Connection and SendSignal fields hold GameObject references, and the MecanimStateIs and
 * StateSetTrigger groups tie the graph to the boss's animator state.
 */
using System;
[NodePathAttribute("Graphs")]
[FriendlyNameAttribute("boss_020_logic", "")]
[System.Serializable]
public partial class boss_020_logic : uScriptLogic
{
   /// <summary>
   /// This GameObject and the GUI listener below have no initializer, so both are null on a fresh
   /// instance until something assigns them.
   /// </summary>
   private UnityEngine.GameObject parentGameObject;
   private uScript_GUI thisScriptsOnGuiListener;
   /// <summary>
   /// Starts false, so a newly constructed instance is in the unregistered state. The explicit
   /// initializer only restates the C# default for bool.
   /// </summary>
   private bool m_RegisteredForEvents = false;
   
   // Local Variables
   private float local_165_System_Single = (float) 1.75;
   /// <summary>
   /// These two fields have no initializer, so C# gives them 0 and 0f, unlike the neighbouring
   /// locals that spell out their starting values.
   /// </summary>
   private int local_472_System_Int32;
   private float local_496_System_Single;
   /// <summary>
   /// Starts at 999, the same value that CreateIcePillar_Breath_413 carries in its ChargeTime
   /// field. The two are separate fields, so changing one leaves the other at 999.
   /// </summary>
   private float local_749_System_Single = (float) 999;
   /// <summary>
   /// Charge and wait times for attacks 1, 3, 4 and 5 all start at zero. The _355 level_param group
   /// holds a matching set with its own defaults: atk01 charge 0.5 and wait 1.5, the rest zero.
   /// Neither set has an attack-2 pair.
   /// </summary>
   private float local_atk1_chg_time_System_Single = (float) 0;
   private float local_atk1_wait_time_System_Single = (float) 0;
   private float local_atk3_chg_time_System_Single = (float) 0;
   private float local_atk3_wait_time_System_Single = (float) 0;
   private float local_atk4_chg_time_System_Single = (float) 0;
   private float local_atk4_wait_time_System_Single = (float) 0;
   private float local_atk5_chg_time_System_Single = (float) 0;
   private float local_atk5_wait_time_System_Single = (float) 0;
   /// <summary>
   /// Both attack ids start at 0. The node groups that also carry attack ids start elsewhere:
   /// SelectAttack_275 has atkID 6, and CheckBeforeAttack_522 has AtkID 3 with AtkID_Before 1. The
   /// start value therefore depends on which field is read.
   /// </summary>
   private int local_atkID_Before_System_Int32 = (int) 0;
   private int local_atkID_System_Int32 = (int) 0;
   /// <summary>
   /// Each BossEffectBody slot holds one effect instance and starts null. A reader that runs before
   /// the slot is filled sees null, not an effect.
   /// </summary>
   private BossEffectBody local_bossBarrier_BossEffectBody = null;
   /// <summary>
   /// The shared BossBase reference starts null, as does every per-group bossBase field in this
   /// class, each its own separate field.
   /// </summary>
   private BossBase local_BossBase_BossBase = null;
   /// <summary>
   /// Move distance and move time both start at zero. The BossMoveEasyEaseInOut_733 group keeps its
   /// own Range of 0 and Time of 0.1, separate from these.
   /// </summary>
   private float local_BossMoveDistance_System_Single = (float) 0;
   private float local_BossMoveTime_System_Single = (float) 0;
   /// <summary>
   /// The rotation speed starts at 0.5. The RotateByDirectionTo groups keep their own speeds: 0 in
   /// group 237 and 3.2 in group 423.
   /// </summary>
   private float local_BossRotSpeed_System_Single = (float) 0.5;
   private BossEffectBody local_BreathChargeEffect_BossEffectBody = null;
   private BossEffectBody local_DispelBreath_Attack_BossEffectBody = null;
   private BossEffectBody local_DispelBreath_BossEffectBody = null;
   private BossEffectBody local_IcePillarCharge_BossEffectBody = null;
   /// <summary>
   /// Every state flag from IsActive through IsNeedMove starts false. The SelectAttack_275 group
   /// holds its own NeedMove and IsMovetoFront, with NeedMove starting true, so the two need-move
   /// values differ until one is copied to the other.
   /// </summary>
   private bool local_IsActive_System_Boolean = (bool) false;
   private bool local_IsBarrier_System_Boolean = (bool) false;
   private bool local_IsBreathHard_System_Boolean = (bool) false;
   private bool local_IsDown_System_Boolean = (bool) false;
   private bool local_IsMovetoFront_System_Boolean = (bool) false;
   private bool local_IsNeedMove_System_Boolean = (bool) false;
   /// <summary>
   /// Back-move length and time start at zero. The BossMoveBackEasyEaseInOut_751 group holds a
   /// separate Time of 0.65 and a MoveLength of 0.
   /// </summary>
   private float local_MoveBackLength_System_Single = (float) 0;
   private float local_MoveBackTime_System_Single = (float) 0;
   private float local_MoveGoalRange_System_Single = (float) 0;
   /// <summary>
   /// Starts at 0, the same start value as every MecanimStateIs and MecanimStateIsEither hash field
   /// and the event state hash at the end of the class.
   /// </summary>
   private int local_statehash_System_Int32 = (int) 0;
   /// <summary>
   /// Before-attack and after-attack waits both start at 0.5. The down wait starts at 7, while the
   /// _355 level_param group holds its own down_time of 3, so the two down durations differ until
   /// one is assigned from the other.
   /// </summary>
   private float local_WaitTime_AfterAttack_System_Single = (float) 0.5;
   private float local_WaitTime_BeforeAttack_System_Single = (float) 0.5;
   private float local_WaitTime_Down_System_Single = (float) 7;
   /// <summary>
   /// Eight numbered whirling tide effect slots, 1 to 8, with a parallel set of eight model slots
   /// further down. The class also declares eight SetVortexEffect groups and eight
   /// CreateModelEffect groups. All sixteen slots start null.
   /// </summary>
   private BossEffectBody local_WhirlingTide_1_BossEffectBody = null;
   private BossEffectBody local_WhirlingTide_2_BossEffectBody = null;
   private BossEffectBody local_WhirlingTide_3_BossEffectBody = null;
   private BossEffectBody local_WhirlingTide_4_BossEffectBody = null;
   private BossEffectBody local_WhirlingTide_5_BossEffectBody = null;
   private BossEffectBody local_WhirlingTide_6_BossEffectBody = null;
   private BossEffectBody local_WhirlingTide_7_BossEffectBody = null;
   private BossEffectBody local_WhirlingTide_8_BossEffectBody = null;
   /// <summary>
   /// The whirling tide duration starts at 3, while both velocity angles and the velocity radius
   /// start at zero. Each SetVortexEffect group also keeps its own velocityAngle, velocityRadius
   /// and duration, separate from these.
   /// </summary>
   private float local_WhirlingTide_Duration_System_Single = (float) 3;
   private float local_WhirlingTide_VelocityAngle_System_Single = (float) 0;
   private float local_WhirlingTide_VelocityAngle2_System_Single = (float) 0;
   private float local_WhirlingTide_VelocityRadius_System_Single = (float) 0;
   /// <summary>
   /// The charge effect slot for the whirling tide starts null, like the numbered tide and model
   /// slots around it.
   /// </summary>
   private BossEffectBody local_WhirlingTideCharge_BossEffectBody = null;
   private BossEffectBody local_WhirlingTideModel_1_BossEffectBody = null;
   private BossEffectBody local_WhirlingTideModel_2_BossEffectBody = null;
   private BossEffectBody local_WhirlingTideModel_3_BossEffectBody = null;
   private BossEffectBody local_WhirlingTideModel_4_BossEffectBody = null;
   private BossEffectBody local_WhirlingTideModel_5_BossEffectBody = null;
   private BossEffectBody local_WhirlingTideModel_6_BossEffectBody = null;
   private BossEffectBody local_WhirlingTideModel_7_BossEffectBody = null;
   private BossEffectBody local_WhirlingTideModel_8_BossEffectBody = null;
   
   /// <summary>
   /// Six GameObject connection fields, numbered 3, 6, 7, 9, 10 and 13, all starting null.
   /// </summary>
   private UnityEngine.GameObject owner_Connection_3 = null;
   private UnityEngine.GameObject owner_Connection_6 = null;
   private UnityEngine.GameObject owner_Connection_7 = null;
   private UnityEngine.GameObject owner_Connection_9 = null;
   private UnityEngine.GameObject owner_Connection_10 = null;
   private UnityEngine.GameObject owner_Connection_13 = null;
   /// <summary>
   /// Each GUILayoutButton group pairs a texture, null in every group, with an integer identifier.
   /// Eight groups (14, 15, 16, 38, 41, 42, 43 and 678) take the distinct values 36 to 43. Groups
   /// 79, 188 and 194 start at 0 instead.
   /// </summary>
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_14 = null;
   private int logic_uScriptAct_GUILayoutButton_identifier_14 = (int) 36;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_15 = null;
   private int logic_uScriptAct_GUILayoutButton_identifier_15 = (int) 37;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_16 = null;
   private int logic_uScriptAct_GUILayoutButton_identifier_16 = (int) 38;
   /// <summary>
   /// Every SendSignal objectToSignal field in the class starts null. Each numbered group keeps its
   /// own target, so setting one does not affect the others.
   /// </summary>
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_17 = null;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_18 = null;
   /// <summary>
   /// Each SetString group has three flags (upper case, lower case, trim) plus a Target string. In
   /// every group, numbered 20, 22, 23, 25, 27, 30, 68 and 267, all three flags start false.
   /// </summary>
   private bool logic_uScriptAct_SetString_ToUpperCase_20 = (bool) false;
   private bool logic_uScriptAct_SetString_ToLowerCase_20 = (bool) false;
   private bool logic_uScriptAct_SetString_TrimWhitespace_20 = (bool) false;
   private string logic_uScriptAct_SetString_Target_20 = "";
   private bool logic_uScriptAct_SetString_ToUpperCase_22 = (bool) false;
   private bool logic_uScriptAct_SetString_ToLowerCase_22 = (bool) false;
   private bool logic_uScriptAct_SetString_TrimWhitespace_22 = (bool) false;
   private string logic_uScriptAct_SetString_Target_22 = "";
   private bool logic_uScriptAct_SetString_ToUpperCase_23 = (bool) false;
   private bool logic_uScriptAct_SetString_ToLowerCase_23 = (bool) false;
   private bool logic_uScriptAct_SetString_TrimWhitespace_23 = (bool) false;
   private string logic_uScriptAct_SetString_Target_23 = "";
   private bool logic_uScriptAct_SetString_ToUpperCase_25 = (bool) false;
   private bool logic_uScriptAct_SetString_ToLowerCase_25 = (bool) false;
   private bool logic_uScriptAct_SetString_TrimWhitespace_25 = (bool) false;
   private string logic_uScriptAct_SetString_Target_25 = "";
   private bool logic_uScriptAct_SetString_ToUpperCase_27 = (bool) false;
   private bool logic_uScriptAct_SetString_ToLowerCase_27 = (bool) false;
   private bool logic_uScriptAct_SetString_TrimWhitespace_27 = (bool) false;
   private string logic_uScriptAct_SetString_Target_27 = "";
   private bool logic_uScriptAct_SetString_ToUpperCase_30 = (bool) false;
   private bool logic_uScriptAct_SetString_ToLowerCase_30 = (bool) false;
   private bool logic_uScriptAct_SetString_TrimWhitespace_30 = (bool) false;
   private string logic_uScriptAct_SetString_Target_30 = "";
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_37 = null;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_38 = null;
   private int logic_uScriptAct_GUILayoutButton_identifier_38 = (int) 39;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_39 = null;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_40 = null;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_41 = null;
   private int logic_uScriptAct_GUILayoutButton_identifier_41 = (int) 40;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_42 = null;
   private int logic_uScriptAct_GUILayoutButton_identifier_42 = (int) 41;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_43 = null;
   private int logic_uScriptAct_GUILayoutButton_identifier_43 = (int) 42;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_44 = null;
   /// <summary>
   /// These three groups each hold only a BossBase reference, starting null: GetBossBase_45,
   /// first_contact_47 and BossBaseFinishFirstContact_49.
   /// </summary>
   private BossBase logic_uScript_GetBossBase_bossBase_45 = null;
   private BossBase logic_boss_020_first_contact_bossBase_47 = null;
   private BossBase logic_uScript_BossBaseFinishFirstContact_bossBase_49 = null;
   private bool logic_uScriptAct_SetString_ToUpperCase_68 = (bool) false;
   private bool logic_uScriptAct_SetString_ToLowerCase_68 = (bool) false;
   private bool logic_uScriptAct_SetString_TrimWhitespace_68 = (bool) false;
   private string logic_uScriptAct_SetString_Target_68 = "";
   /// <summary>
   /// Only SetInt groups 71 and 94 declare a Value field, starting at 0 and 1. Every SetInt Target
   /// field starts at 0, and SetInt groups 74, 101, 146, 148, 156, 157 and 159 have no Value field
   /// at all.
   /// </summary>
   private int logic_uScriptAct_SetInt_Value_71 = (int) 0;
   private int logic_uScriptAct_SetInt_Target_71 = 0;
   private int logic_uScriptAct_SetInt_Target_74 = 0;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_79 = null;
   private int logic_uScriptAct_GUILayoutButton_identifier_79 = 0;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_80 = null;
   /// <summary>
   /// The MecanimStateIs groups each pair a hash, starting 0, with a hostOnly flag. The flag is
   /// true in every group except 308.
   /// </summary>
   private int logic_uScript_MecanimStateIs_hash_81 = 0;
   private bool logic_uScript_MecanimStateIs_hostOnly_81 = (bool) true;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_82 = null;
   private int logic_uScript_MecanimStateIs_hash_84 = 0;
   private bool logic_uScript_MecanimStateIs_hostOnly_84 = (bool) true;
   /// <summary>
   /// DelayFixed_87 is the only DelayFixed group with a Duration of 0. Groups 137, 166 and 212
   /// declare 1.2, 0.5 and 5.5, and the rest have no Duration field.
   /// </summary>
   private float logic_uScript_DelayFixed_Duration_87 = (float) 0;
   private bool logic_uScript_DelayFixed_SingleFrame_87 = (bool) false;
   private bool logic_uScript_DelayFixed_DrivenDelay_87 = (bool) false;
   /// <summary>
   /// Each StateSetTrigger group carries only its own BossBase reference, starting null.
   /// </summary>
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_91 = null;
   private int logic_uScriptAct_SetInt_Value_94 = (int) 1;
   private int logic_uScriptAct_SetInt_Target_94 = 0;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_96 = null;
   /// <summary>
   /// The frame-delay group 98 has only the SingleFrame and DrivenDelay flags, both false, and no
   /// duration field.
   /// </summary>
   private bool logic_uScript_DelayFixedFrame_SingleFrame_98 = (bool) false;
   private bool logic_uScript_DelayFixedFrame_DrivenDelay_98 = (bool) false;
   /// <summary>
   /// The RiseInterruption groups 99 and 312 each hold one GameObject target, starting null.
   /// </summary>
   private UnityEngine.GameObject logic_uScript_RiseInterruption_objectToSignal_99 = null;
   private int logic_uScriptAct_SetInt_Target_101 = 0;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_103 = null;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_109 = null;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_110 = null;
   /// <summary>
   /// Every MecanimStateIsEither group, numbered 112, 161, 698, 720 and 724, starts with hash 0 and
   /// hostOnly true.
   /// </summary>
   private int logic_uScript_MecanimStateIsEither_hash_112 = 0;
   private bool logic_uScript_MecanimStateIsEither_hostOnly_112 = (bool) true;
   /// <summary>
   /// SetFloat Value defaults are 1 and 1 for groups 114 and 117, 0.5 for 123 and 130, 10 for 124,
   /// 0.15 for 128 and 1.2 for 131. Each Target field has no initializer and starts at 0f.
   /// </summary>
   private float logic_uScriptAct_SetFloat_Value_114 = (float) 1;
   private float logic_uScriptAct_SetFloat_Target_114;
   private float logic_uScriptAct_SetFloat_Value_117 = (float) 1;
   private float logic_uScriptAct_SetFloat_Target_117;
   /// <summary>
   /// Groups 120 and 121 declare Value without an initializer, so both start at 0f rather than at a
   /// configured number.
   /// </summary>
   private float logic_uScriptAct_SetFloat_Value_120;
   private float logic_uScriptAct_SetFloat_Target_120;
   private float logic_uScriptAct_SetFloat_Value_121;
   private float logic_uScriptAct_SetFloat_Target_121;
   private float logic_uScriptAct_SetFloat_Value_123 = (float) 0.5;
   private float logic_uScriptAct_SetFloat_Target_123;
   private float logic_uScriptAct_SetFloat_Value_124 = (float) 10;
   private float logic_uScriptAct_SetFloat_Target_124;
   /// <summary>
   /// Group 127, like many later SetFloat groups (277 through 672), declares only a Target field
   /// and no Value field.
   /// </summary>
   private float logic_uScriptAct_SetFloat_Target_127;
   private float logic_uScriptAct_SetFloat_Value_128 = (float) 0.15;
   private float logic_uScriptAct_SetFloat_Target_128;
   private float logic_uScriptAct_SetFloat_Value_130 = (float) 0.5;
   private float logic_uScriptAct_SetFloat_Target_130;
   private float logic_uScriptAct_SetFloat_Value_131 = (float) 1.2;
   private float logic_uScriptAct_SetFloat_Target_131;
   /// <summary>
   /// The 1.2 here equals the Value of SetFloat_131. The two are separate fields, so editing one
   /// does not change the other.
   /// </summary>
   private float logic_uScript_DelayFixed_Duration_137 = (float) 1.2;
   private bool logic_uScript_DelayFixed_SingleFrame_137 = (bool) false;
   private bool logic_uScript_DelayFixed_DrivenDelay_137 = (bool) false;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_139 = null;
   private int logic_uScriptAct_SetInt_Target_146 = 0;
   private int logic_uScriptAct_SetInt_Target_148 = 0;
   /// <summary>
   /// Every ManualSwitch CurrentOutput field, numbered 149, 152, 239, 473, 493 and 699, starts at
   /// 0.
   /// </summary>
   private int logic_uScriptCon_ManualSwitch_CurrentOutput_149 = 0;
   private int logic_uScriptCon_ManualSwitch_CurrentOutput_152 = 0;
   private int logic_uScriptAct_SetInt_Target_156 = 0;
   private int logic_uScriptAct_SetInt_Target_157 = 0;
   private int logic_uScriptAct_SetInt_Target_159 = 0;
   private int logic_uScript_MecanimStateIsEither_hash_161 = 0;
   private bool logic_uScript_MecanimStateIsEither_hostOnly_161 = (bool) true;
   /// <summary>
   /// This group pairs a BossBase reference with an endTime that starts at 0.
   /// </summary>
   private BossBase logic_uScript_BossBaseCreateShotModelEffect_bossBase_162 = null;
   private float logic_uScript_BossBaseCreateShotModelEffect_endTime_162 = (float) 0;
   private float logic_uScript_DelayFixed_Duration_166 = (float) 0.5;
   private bool logic_uScript_DelayFixed_SingleFrame_166 = (bool) false;
   private bool logic_uScript_DelayFixed_DrivenDelay_166 = (bool) false;
   /// <summary>
   /// Every BossBaseDestroyBossEffect group holds a single effectBody slot, starting null.
   /// </summary>
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_168 = null;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_171 = null;
   /// <summary>
   /// Most SetVector3 target fields start at (0, 0, 0). The exceptions are group 490 at z = -10,
   /// group 492 at z = -23 and group 524 at z = 22.7, all with x and y left at 0.
   /// </summary>
   private UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_172 = new UnityEngine.Vector3( (float) 0, (float) 0, (float) 0 );
   private bool logic_uScriptAct_SetBool_Target_174 = (bool) true;
   /// <summary>
   /// Both ice pillar groups start with a WaitTime of 0.8. Only group 178 declares an IsHorizontal
   /// flag, which starts false.
   /// </summary>
   private BossBase logic_boss_020_CreateIcePillar_Boss_bossBase_176 = null;
   private float logic_boss_020_CreateIcePillar_Boss_WaitTime_176 = (float) 0.8;
   private BossBase logic_boss_020_CreateIcePillar_Boss_bossBase_178 = null;
   private float logic_boss_020_CreateIcePillar_Boss_WaitTime_178 = (float) 0.8;
   private bool logic_boss_020_CreateIcePillar_Boss_IsHorizontal_178 = (bool) false;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_180 = null;
   /// <summary>
   /// These fields hold a position as a Vector3 and a rotation as a float, both starting zeroed.
   /// The ConvertPositionToXZ_187 group below keeps its own zeroed Vector3.
   /// </summary>
   private BossBase logic_GetBossNodePosture_bossBase_183 = null;
   private UnityEngine.Vector3 logic_GetBossNodePosture_Pos_183 = new UnityEngine.Vector3( (float) 0, (float) 0, (float) 0 );
   private float logic_GetBossNodePosture_Rot_183 = (float) 0;
   private bool logic_uScript_DelayFixed_SingleFrame_186 = (bool) false;
   private bool logic_uScript_DelayFixed_DrivenDelay_186 = (bool) false;
   private UnityEngine.Vector3 logic_ConvertPositionToXZ_Pos_XZ_187 = new UnityEngine.Vector3( (float) 0, (float) 0, (float) 0 );
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_188 = null;
   private int logic_uScriptAct_GUILayoutButton_identifier_188 = 0;
   /// <summary>
   /// SetBool targets start with mixed values. Groups 174, 190, 195, 290, 301, 325, 342 and 680
   /// start true, and groups 192, 262, 319, 322 and 340 start false.
   /// </summary>
   private bool logic_uScriptAct_SetBool_Target_190 = (bool) true;
   private bool logic_uScriptAct_SetBool_Target_192 = (bool) false;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_194 = null;
   private int logic_uScriptAct_GUILayoutButton_identifier_194 = 0;
   private bool logic_uScriptAct_SetBool_Target_195 = (bool) true;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_197 = null;
   /// <summary>
   /// Every CompareBool Bool field, numbered 199, 273, 304, 311, 439, 447, 454, 526 and 612, starts
   /// false.
   /// </summary>
   private bool logic_uScriptCon_CompareBool_Bool_199 = (bool) false;
   /// <summary>
   /// The BossBaseCreateBossEffect groups (202, 385, 397, 505, 702, 704 and 709) each pair a
   /// BossBase reference with an effectBody slot, and both start null.
   /// </summary>
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_202 = null;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_202 = null;
   /// <summary>
   /// The name Barrior is spelled as declared. This group holds a BossBase reference and a Driven
   /// flag that starts false.
   /// </summary>
   private BossBase logic_uScript_BossBase020Barrior_bossBase_204 = null;
   private bool logic_uScript_BossBase020Barrior_Driven_204 = (bool) false;
   private int logic_uScript_MecanimStateIs_hash_206 = 0;
   private bool logic_uScript_MecanimStateIs_hostOnly_206 = (bool) true;
   private int logic_uScript_MecanimStateIs_hash_208 = 0;
   private bool logic_uScript_MecanimStateIs_hostOnly_208 = (bool) true;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_210 = null;
   /// <summary>
   /// At 5.5, this is the largest Duration declared by any DelayFixed group in this class.
   /// </summary>
   private float logic_uScript_DelayFixed_Duration_212 = (float) 5.5;
   private bool logic_uScript_DelayFixed_SingleFrame_212 = (bool) false;
   private bool logic_uScript_DelayFixed_DrivenDelay_212 = (bool) false;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_228 = null;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_229 = null;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_230 = null;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_231 = null;
   private int logic_uScript_MecanimStateIs_hash_233 = 0;
   private bool logic_uScript_MecanimStateIs_hostOnly_233 = (bool) true;
   private int logic_uScript_MecanimStateIs_hash_235 = 0;
   private bool logic_uScript_MecanimStateIs_hostOnly_235 = (bool) true;
   /// <summary>
   /// Every value in this rotation group starts at zero or false: speed, permissible and the linear
   /// and Driven flags. Group 423 starts with speed 3.2 and permissible 1.6 and has no linear
   /// field.
   /// </summary>
   private BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_237 = null;
   private float logic_uScript_BossBaseRotateByDirectionTo_speed0_237 = (float) 0;
   private float logic_uScript_BossBaseRotateByDirectionTo_permissible0_237 = (float) 0;
   private bool logic_uScript_BossBaseRotateByDirectionTo_linear0_237 = (bool) false;
   private bool logic_uScript_BossBaseRotateByDirectionTo_Driven_237 = (bool) false;
   private int logic_uScriptCon_ManualSwitch_CurrentOutput_239 = 0;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_241 = null;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_242 = null;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_243 = null;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_246 = null;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_247 = null;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_251 = null;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_259 = null;
   private bool logic_uScriptAct_SetBool_Target_262 = (bool) false;
   private bool logic_uScriptAct_SetString_ToUpperCase_267 = (bool) false;
   private bool logic_uScriptAct_SetString_ToLowerCase_267 = (bool) false;
   private bool logic_uScriptAct_SetString_TrimWhitespace_267 = (bool) false;
   private string logic_uScriptAct_SetString_Target_267 = "";
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_269 = null;
   private bool logic_uScriptCon_CompareBool_Bool_273 = (bool) false;
   /// <summary>
   /// The attack selection group starts with IsBarrier false, atkID 6, NeedMove true and
   /// IsMovetoFront false. These are its own fields, separate from the shared locals.
   /// </summary>
   private BossBase logic_boss_020_SelectAttack_bossBase_275 = null;
   private bool logic_boss_020_SelectAttack_IsBarrier_275 = (bool) false;
   private int logic_boss_020_SelectAttack_atkID_275 = (int) 6;
   private bool logic_boss_020_SelectAttack_NeedMove_275 = (bool) true;
   private bool logic_boss_020_SelectAttack_IsMovetoFront_275 = (bool) false;
   private float logic_uScriptAct_SetFloat_Target_277;
   private float logic_uScriptAct_SetFloat_Target_281;
   private float logic_uScriptAct_SetFloat_Target_282;
   private float logic_uScriptAct_SetFloat_Target_284;
   private UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_286 = new UnityEngine.Vector3( (float) 0, (float) 0, (float) 0 );
   private bool logic_uScriptAct_SetBool_Target_290 = (bool) true;
   private UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_292 = new UnityEngine.Vector3( (float) 0, (float) 0, (float) 0 );
   private UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_295 = new UnityEngine.Vector3( (float) 0, (float) 0, (float) 0 );
   private UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_298 = new UnityEngine.Vector3( (float) 0, (float) 0, (float) 0 );
   private bool logic_uScriptAct_SetBool_Target_301 = (bool) true;
   private float logic_uScriptAct_SetFloat_Target_303;
   private bool logic_uScriptCon_CompareBool_Bool_304 = (bool) false;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_305 = null;
   /// <summary>
   /// This is the only MecanimStateIs group whose hostOnly flag starts false. Every other
   /// MecanimStateIs and MecanimStateIsEither group starts it true.
   /// </summary>
   private int logic_uScript_MecanimStateIs_hash_308 = 0;
   private bool logic_uScript_MecanimStateIs_hostOnly_308 = (bool) false;
   private bool logic_uScriptCon_CompareBool_Bool_311 = (bool) false;
   private UnityEngine.GameObject logic_uScript_RiseInterruption_objectToSignal_312 = null;
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_313 = null;
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_314 = null;
   private bool logic_uScriptAct_SetBool_Target_319 = (bool) false;
   private bool logic_uScriptAct_SetBool_Target_322 = (bool) false;
   private bool logic_uScript_DelayFixed_SingleFrame_323 = (bool) false;
   private bool logic_uScript_DelayFixed_DrivenDelay_323 = (bool) false;
   private bool logic_uScriptAct_SetBool_Target_325 = (bool) true;
   /// <summary>
   /// The MoveNextWeak groups 326 and 333 each hold only a BossBase reference. GetCurrentWeak_335
   /// adds a targetName string.
   /// </summary>
   private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_326 = null;
   /// <summary>
   /// Each GetPosture group, 332 and 503, holds a position, a rotation and a forward vector, all
   /// zeroed at start. The field name forword is spelled as declared.
   /// </summary>
   private BossBase logic_uScript_BossBaseGetPosture_bossBase_332 = null;
   private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_position_332 = new UnityEngine.Vector3( (float) 0, (float) 0, (float) 0 );
   private float logic_uScript_BossBaseGetPosture_rotation_332 = (float) 0;
   private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_forword_332 = new UnityEngine.Vector3( (float) 0, (float) 0, (float) 0 );
   private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_333 = null;
   private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_335 = null;
   private System.String logic_uScript_BossBaseGetCurrentWeak_targetName_335 = "";
   private bool logic_uScriptAct_SetBool_Target_340 = (bool) false;
   private bool logic_uScriptAct_SetBool_Target_342 = (bool) true;
   /// <summary>
   /// The level parameters start with atk01 charge 0.5 and wait 1.5, charge and wait 0 for attacks
   /// 3 to 5, IsHardMode false and down_time 3.
   /// </summary>
   private BossBase logic_boss_020_level_param_bossBase_355 = null;
   private float logic_boss_020_level_param_atk01_chg_time_355 = (float) 0.5;
   private float logic_boss_020_level_param_atk01_wait_time_355 = (float) 1.5;
   private float logic_boss_020_level_param_atk03_chg_time_355 = (float) 0;
   private float logic_boss_020_level_param_atk03_wait_time_355 = (float) 0;
   private float logic_boss_020_level_param_atk04_chg_time_355 = (float) 0;
   private float logic_boss_020_level_param_atk04_wait_time_355 = (float) 0;
   private float logic_boss_020_level_param_atk05_chg_time_355 = (float) 0;
   private float logic_boss_020_level_param_atk05_wait_time_355 = (float) 0;
   private bool logic_boss_020_level_param_IsHardMode_355 = (bool) false;
   private float logic_boss_020_level_param_down_time_355 = (float) 3;
   /// <summary>
   /// All six StateSetInt groups, numbered 366, 368, 371, 375, 376 and 381, start with value -1.
   /// </summary>
   private BossBase logic_uScript_BossBaseStateSetInt_bossBase_366 = null;
   private int logic_uScript_BossBaseStateSetInt_value_366 = (int) -1;
   private BossBase logic_uScript_BossBaseStateSetInt_bossBase_368 = null;
   private int logic_uScript_BossBaseStateSetInt_value_368 = (int) -1;
   private BossBase logic_uScript_BossBaseStateSetInt_bossBase_371 = null;
   private int logic_uScript_BossBaseStateSetInt_value_371 = (int) -1;
   private BossBase logic_uScript_BossBaseStateSetInt_bossBase_375 = null;
   private int logic_uScript_BossBaseStateSetInt_value_375 = (int) -1;
   private BossBase logic_uScript_BossBaseStateSetInt_bossBase_376 = null;
   private int logic_uScript_BossBaseStateSetInt_value_376 = (int) -1;
   private BossBase logic_uScript_BossBaseStateSetInt_bossBase_381 = null;
   private int logic_uScript_BossBaseStateSetInt_value_381 = (int) -1;
   private bool logic_uScript_DelayFixed_SingleFrame_382 = (bool) false;
   private bool logic_uScript_DelayFixed_DrivenDelay_382 = (bool) false;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_385 = null;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_385 = null;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_386 = null;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_395 = null;
   /// <summary>
   /// This group holds a BossBase reference and two effect slots, parent and child, all three
   /// starting null.
   /// </summary>
   private BossBase logic_uScript_SetTrackEffectToModel_bossBase_396 = null;
   private BossEffectBody logic_uScript_SetTrackEffectToModel_parent_396 = null;
   private BossEffectBody logic_uScript_SetTrackEffectToModel_child_396 = null;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_397 = null;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_397 = null;
   private BossBase logic_uScript_BossBaseCreateEffect_bossBase_400 = null;
   private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_400 = null;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_405 = null;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_406 = null;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_408 = null;
   /// <summary>
   /// The breath group starts with ChargeTime 999 and IsHard false. Its charge time matches the
   /// shared local_749 at 999, but the two are separate fields.
   /// </summary>
   private BossBase logic_boss_020_CreateIcePillar_Breath_bossBase_413 = null;
   private float logic_boss_020_CreateIcePillar_Breath_ChargeTime_413 = (float) 999;
   private bool logic_boss_020_CreateIcePillar_Breath_IsHard_413 = (bool) false;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_414 = null;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_415 = null;
   private bool logic_uScript_DelayFixed_SingleFrame_417 = (bool) false;
   private bool logic_uScript_DelayFixed_DrivenDelay_417 = (bool) false;
   private int logic_uScript_MecanimStateIs_hash_419 = 0;
   private bool logic_uScript_MecanimStateIs_hostOnly_419 = (bool) true;
   /// <summary>
   /// Speed 3.2 with a permissible value of 1.6. Unlike group 237, this group has no linear flag.
   /// </summary>
   private BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_423 = null;
   private float logic_uScript_BossBaseRotateByDirectionTo_speed0_423 = (float) 3.2;
   private float logic_uScript_BossBaseRotateByDirectionTo_permissible0_423 = (float) 1.6;
   private bool logic_uScript_BossBaseRotateByDirectionTo_Driven_423 = (bool) false;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_424 = null;
   private float logic_uScriptAct_SetFloat_Target_428;
   private float logic_uScriptAct_SetFloat_Target_429;
   private float logic_uScriptAct_SetFloat_Target_431;
   private float logic_uScriptAct_SetFloat_Target_433;
   private float logic_uScriptAct_SetFloat_Target_435;
   private float logic_uScriptAct_SetFloat_Target_437;
   private bool logic_uScriptCon_CompareBool_Bool_439 = (bool) false;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_441 = null;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_443 = null;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_446 = null;
   private bool logic_uScriptCon_CompareBool_Bool_447 = (bool) false;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_451 = null;
   private bool logic_uScriptCon_CompareBool_Bool_454 = (bool) false;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_455 = null;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_459 = null;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_460 = null;
   /// <summary>
   /// Ray target group 461 starts with related true, while group 462 starts with related false.
   /// Both start with hostOnly false.
   /// </summary>
   private BossBase logic_uScript_BossBaseFindTargetRay_bossBase_461 = null;
   private bool logic_uScript_BossBaseFindTargetRay_related_461 = (bool) true;
   private bool logic_uScript_BossBaseFindTargetRay_hostOnly_461 = (bool) false;
   private BossBase logic_uScript_BossBaseFindTargetRay_bossBase_462 = null;
   private bool logic_uScript_BossBaseFindTargetRay_related_462 = (bool) false;
   private bool logic_uScript_BossBaseFindTargetRay_hostOnly_462 = (bool) false;
   /// <summary>
   /// CompareInt_464 declares only A, set to 2. CompareInt_474 declares both A and B, and both
   /// start at 0.
   /// </summary>
   private int logic_uScriptCon_CompareInt_A_464 = (int) 2;
   /// <summary>
   /// The corner check stores its Result as an int that starts at 0.
   /// </summary>
   private BossBase logic_CheckBossOnCorner_bossBase_470 = null;
   private int logic_CheckBossOnCorner_Result_470 = (int) 0;
   private int logic_uScriptCon_ManualSwitch_CurrentOutput_473 = 0;
   private int logic_uScriptCon_CompareInt_A_474 = (int) 0;
   private int logic_uScriptCon_CompareInt_B_474 = (int) 0;
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_480 = null;
   /// <summary>
   /// These two vectors differ only in z: -10 for group 490 and -23 for group 492.
   /// </summary>
   private UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_490 = new UnityEngine.Vector3( (float) 0, (float) 0, (float) -10 );
   private UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_492 = new UnityEngine.Vector3( (float) 0, (float) 0, (float) -23 );
   private int logic_uScriptCon_ManualSwitch_CurrentOutput_493 = 0;
   /// <summary>
   /// The pie search starts with origin 0, limit 90, related true, doubleSide true and hostOnly
   /// false.
   /// </summary>
   private BossBase logic_uScript_BossBaseFindTargetPie_bossBase_500 = null;
   private float logic_uScript_BossBaseFindTargetPie_origin_500 = (float) 0;
   private float logic_uScript_BossBaseFindTargetPie_limit_500 = (float) 90;
   private bool logic_uScript_BossBaseFindTargetPie_related_500 = (bool) true;
   private bool logic_uScript_BossBaseFindTargetPie_doubleSide_500 = (bool) true;
   private bool logic_uScript_BossBaseFindTargetPie_hostOnly_500 = (bool) false;
   private UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_501 = new UnityEngine.Vector3( (float) 0, (float) 0, (float) 0 );
   private BossBase logic_uScript_BossBaseGetPosture_bossBase_503 = null;
   private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_position_503 = new UnityEngine.Vector3( (float) 0, (float) 0, (float) 0 );
   private float logic_uScript_BossBaseGetPosture_rotation_503 = (float) 0;
   private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_forword_503 = new UnityEngine.Vector3( (float) 0, (float) 0, (float) 0 );
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_505 = null;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_505 = null;
   private float logic_uScriptAct_SetFloat_Target_508;
   private float logic_uScriptAct_SetFloat_Target_509;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_511 = null;
   private float logic_uScriptAct_SetFloat_Target_513;
   private float logic_uScriptAct_SetFloat_Target_516;
   private float logic_uScriptAct_SetFloat_Target_517;
   /// <summary>
   /// The before-attack check starts with AtkID 3 and AtkID_Before 1. Both are separate from the
   /// shared atkID locals, which start at 0.
   /// </summary>
   private int logic_boss_020_CheckBeforeAttack_AtkID_522 = (int) 3;
   private int logic_boss_020_CheckBeforeAttack_AtkID_Before_522 = (int) 1;
   /// <summary>
   /// Starts at z = 22.7 with x and y at 0. It is the only positive-z default among the SetVector3
   /// fields.
   /// </summary>
   private UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_524 = new UnityEngine.Vector3( (float) 0, (float) 0, (float) 22.7 );
   private bool logic_uScriptCon_CompareBool_Bool_526 = (bool) false;
   /// <summary>
   /// Group 528 is the only SetVortexEffect group that declares a startAngle. Its velocityRadius
   /// starts at -0.5.
   /// </summary>
   private BossBase logic_uScript_SetVortexEffect_bossBase_528 = null;
   private BossEffectBody logic_uScript_SetVortexEffect_modelEffect_528 = null;
   private BossEffectBody logic_uScript_SetVortexEffect_effect_528 = null;
   private float logic_uScript_SetVortexEffect_startAngle_528 = (float) 0;
   private float logic_uScript_SetVortexEffect_startRadius_528 = (float) 0;
   private float logic_uScript_SetVortexEffect_velocityAngle_528 = (float) 0;
   private float logic_uScript_SetVortexEffect_velocityRadius_528 = (float) -0.5;
   private float logic_uScript_SetVortexEffect_duration_528 = (float) 0;
   /// <summary>
   /// The BossBaseCreateEffect groups, numbered 400, 529, 554, 564, 573, 619, 630, 641 and 660,
   /// each pair a BossBase reference with an effectBody slot, both starting null.
   /// </summary>
   private BossBase logic_uScript_BossBaseCreateEffect_bossBase_529 = null;
   private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_529 = null;
   private float logic_uScriptAct_SetFloat_Target_536;
   private float logic_uScriptAct_SetFloat_Target_538;
   private float logic_uScriptAct_SetFloat_Target_543;
   private BossBase logic_uScript_SetVortexEffect_bossBase_548 = null;
   private BossEffectBody logic_uScript_SetVortexEffect_modelEffect_548 = null;
   private BossEffectBody logic_uScript_SetVortexEffect_effect_548 = null;
   private float logic_uScript_SetVortexEffect_startRadius_548 = (float) 0;
   private float logic_uScript_SetVortexEffect_velocityAngle_548 = (float) 0;
   private float logic_uScript_SetVortexEffect_velocityRadius_548 = (float) -0.5;
   private float logic_uScript_SetVortexEffect_duration_548 = (float) 0;
   private BossBase logic_uScript_BossBaseCreateEffect_bossBase_554 = null;
   private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_554 = null;
   private BossBase logic_uScript_SetVortexEffect_bossBase_561 = null;
   private BossEffectBody logic_uScript_SetVortexEffect_modelEffect_561 = null;
   private BossEffectBody logic_uScript_SetVortexEffect_effect_561 = null;
   private float logic_uScript_SetVortexEffect_startRadius_561 = (float) 0;
   private float logic_uScript_SetVortexEffect_velocityAngle_561 = (float) 0;
   /// <summary>
   /// Vortex group 561 starts with velocityRadius 0.5, matching group 566. Groups 528 and 548 start
   /// at -0.5.
   /// </summary>
   private float logic_uScript_SetVortexEffect_velocityRadius_561 = (float) 0.5;
   private float logic_uScript_SetVortexEffect_duration_561 = (float) 0;
   private BossBase logic_uScript_BossBaseCreateEffect_bossBase_564 = null;
   private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_564 = null;
   private BossBase logic_uScript_SetVortexEffect_bossBase_566 = null;
   private BossEffectBody logic_uScript_SetVortexEffect_modelEffect_566 = null;
   private BossEffectBody logic_uScript_SetVortexEffect_effect_566 = null;
   private float logic_uScript_SetVortexEffect_startRadius_566 = (float) 0;
   private float logic_uScript_SetVortexEffect_velocityAngle_566 = (float) 0;
   private float logic_uScript_SetVortexEffect_velocityRadius_566 = (float) 0.5;
   private float logic_uScript_SetVortexEffect_duration_566 = (float) 0;
   private BossBase logic_uScript_BossBaseCreateEffect_bossBase_573 = null;
   private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_573 = null;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_579 = null;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_582 = null;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_584 = null;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_586 = null;
   /// <summary>
   /// There are eight BossBaseCreateModelEffect groups: 587, 591, 594, 597, 627, 631, 647 and 652.
   /// Each holds its own BossBase and effectBody slots, starting null.
   /// </summary>
   private BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_587 = null;
   private BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_587 = null;
   private BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_591 = null;
   private BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_591 = null;
   private BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_594 = null;
   private BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_594 = null;
   private BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_597 = null;
   private BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_597 = null;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_604 = null;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_605 = null;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_607 = null;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_609 = null;
   /// <summary>
   /// This group holds only a BossBase reference, starting null.
   /// </summary>
   private BossBase logic_uScript_BossBase020DestroyAllIcePillar_bossBase_611 = null;
   private bool logic_uScriptCon_CompareBool_Bool_612 = (bool) false;
   /// <summary>
   /// Vortex groups 616 and 624 both start with velocityRadius 1, twice the magnitude of the ±0.5
   /// used by the other groups.
   /// </summary>
   private BossBase logic_uScript_SetVortexEffect_bossBase_616 = null;
   private BossEffectBody logic_uScript_SetVortexEffect_modelEffect_616 = null;
   private BossEffectBody logic_uScript_SetVortexEffect_effect_616 = null;
   private float logic_uScript_SetVortexEffect_startRadius_616 = (float) 0;
   private float logic_uScript_SetVortexEffect_velocityAngle_616 = (float) 0;
   private float logic_uScript_SetVortexEffect_velocityRadius_616 = (float) 1;
   private float logic_uScript_SetVortexEffect_duration_616 = (float) 0;
   private BossBase logic_uScript_BossBaseCreateEffect_bossBase_619 = null;
   private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_619 = null;
   private BossBase logic_uScript_SetVortexEffect_bossBase_624 = null;
   private BossEffectBody logic_uScript_SetVortexEffect_modelEffect_624 = null;
   private BossEffectBody logic_uScript_SetVortexEffect_effect_624 = null;
   private float logic_uScript_SetVortexEffect_startRadius_624 = (float) 0;
   private float logic_uScript_SetVortexEffect_velocityAngle_624 = (float) 0;
   private float logic_uScript_SetVortexEffect_velocityRadius_624 = (float) 1;
   private float logic_uScript_SetVortexEffect_duration_624 = (float) 0;
   private BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_627 = null;
   private BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_627 = null;
   private BossBase logic_uScript_BossBaseCreateEffect_bossBase_630 = null;
   private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_630 = null;
   private BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_631 = null;
   private BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_631 = null;
   /// <summary>
   /// Groups 636 and 637 both start with startRadius 0.5 but move in opposite radial directions:
   /// group 636 starts at velocityRadius -0.5 and group 637 at 0.5.
   /// </summary>
   private BossBase logic_uScript_SetVortexEffect_bossBase_636 = null;
   private BossEffectBody logic_uScript_SetVortexEffect_modelEffect_636 = null;
   private BossEffectBody logic_uScript_SetVortexEffect_effect_636 = null;
   private float logic_uScript_SetVortexEffect_startRadius_636 = (float) 0.5;
   private float logic_uScript_SetVortexEffect_velocityAngle_636 = (float) 0;
   private float logic_uScript_SetVortexEffect_velocityRadius_636 = (float) -0.5;
   private float logic_uScript_SetVortexEffect_duration_636 = (float) 0;
   private BossBase logic_uScript_SetVortexEffect_bossBase_637 = null;
   private BossEffectBody logic_uScript_SetVortexEffect_modelEffect_637 = null;
   private BossEffectBody logic_uScript_SetVortexEffect_effect_637 = null;
   private float logic_uScript_SetVortexEffect_startRadius_637 = (float) 0.5;
   private float logic_uScript_SetVortexEffect_velocityAngle_637 = (float) 0;
   private float logic_uScript_SetVortexEffect_velocityRadius_637 = (float) 0.5;
   private float logic_uScript_SetVortexEffect_duration_637 = (float) 0;
   private BossBase logic_uScript_BossBaseCreateEffect_bossBase_641 = null;
   private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_641 = null;
   private BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_647 = null;
   private BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_647 = null;
   private BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_652 = null;
   private BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_652 = null;
   private BossBase logic_uScript_BossBaseCreateEffect_bossBase_660 = null;
   private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_660 = null;
   /// <summary>
   /// Delay group 670 declares only the SingleFrame and DrivenDelay flags, both false, and no
   /// Duration field.
   /// </summary>
   private bool logic_uScript_DelayFixed_SingleFrame_670 = (bool) false;
   private bool logic_uScript_DelayFixed_DrivenDelay_670 = (bool) false;
   private float logic_uScriptAct_SetFloat_Target_672;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_678 = null;
   /// <summary>
   /// This identifier starts at 43, the highest of the button identifiers in the 36 to 43 range.
   /// </summary>
   private int logic_uScriptAct_GUILayoutButton_identifier_678 = (int) 43;
   private bool logic_uScriptAct_SetBool_Target_680 = (bool) true;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_681 = null;
   /// <summary>
   /// These eight DestroyBossEffect slots (684, 686, 687, 689, 690, 692, 693 and 694) start null,
   /// like every other destroy group.
   /// </summary>
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_684 = null;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_686 = null;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_687 = null;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_689 = null;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_690 = null;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_692 = null;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_693 = null;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_694 = null;
   private int logic_uScript_MecanimStateIsEither_hash_698 = 0;
   private bool logic_uScript_MecanimStateIsEither_hostOnly_698 = (bool) true;
   private int logic_uScriptCon_ManualSwitch_CurrentOutput_699 = 0;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_702 = null;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_702 = null;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_704 = null;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_704 = null;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_709 = null;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_709 = null;
   /// <summary>
   /// Delay groups 711 to 731 each declare two false flags, except group 717, which declares only
   /// DrivenDelay.
   /// </summary>
   private bool logic_uScript_DelayFixed_SingleFrame_711 = (bool) false;
   private bool logic_uScript_DelayFixed_DrivenDelay_711 = (bool) false;
   private bool logic_uScript_DelayFixed_SingleFrame_712 = (bool) false;
   private bool logic_uScript_DelayFixed_DrivenDelay_712 = (bool) false;
   private bool logic_uScript_DelayFixed_SingleFrame_713 = (bool) false;
   private bool logic_uScript_DelayFixed_DrivenDelay_713 = (bool) false;
   private bool logic_uScript_DelayFixed_SingleFrame_715 = (bool) false;
   private bool logic_uScript_DelayFixed_DrivenDelay_715 = (bool) false;
   private bool logic_uScript_DelayFixed_DrivenDelay_717 = (bool) false;
   private int logic_uScript_MecanimStateIsEither_hash_720 = 0;
   private bool logic_uScript_MecanimStateIsEither_hostOnly_720 = (bool) true;
   private int logic_uScript_MecanimStateIs_hash_721 = 0;
   private bool logic_uScript_MecanimStateIs_hostOnly_721 = (bool) true;
   private int logic_uScript_MecanimStateIsEither_hash_724 = 0;
   private bool logic_uScript_MecanimStateIsEither_hostOnly_724 = (bool) true;
   private int logic_uScript_MecanimStateIs_hash_727 = 0;
   private bool logic_uScript_MecanimStateIs_hostOnly_727 = (bool) true;
   private bool logic_uScript_DelayFixed_SingleFrame_729 = (bool) false;
   private bool logic_uScript_DelayFixed_DrivenDelay_729 = (bool) false;
   private bool logic_uScript_DelayFixed_SingleFrame_731 = (bool) false;
   private bool logic_uScript_DelayFixed_DrivenDelay_731 = (bool) false;
   /// <summary>
   /// This ease move starts with Range 0 and Time 0.1, separate from the shared BossMoveDistance
   /// and BossMoveTime locals.
   /// </summary>
   private BossBase logic_BossMoveEasyEaseInOut_bossBase_733 = null;
   private float logic_BossMoveEasyEaseInOut_Range_733 = (float) 0;
   private float logic_BossMoveEasyEaseInOut_Time_733 = (float) 0.1;
   private int logic_uScript_MecanimStateIs_hash_737 = 0;
   private bool logic_uScript_MecanimStateIs_hostOnly_737 = (bool) true;
   /// <summary>
   /// GetRotateDegree_745 stores its degree as a float that starts at 0. The next compare group,
   /// 748, starts with A at 30.
   /// </summary>
   private BossBase logic_uScript_BossBaseGetRotateDegree_bossBase_745 = null;
   private float logic_uScript_BossBaseGetRotateDegree_degree_745 = (float) 0;
   private float logic_uScriptCon_CompareFloat_A_748 = (float) 30;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_750 = null;
   /// <summary>
   /// The back move starts with MoveLength 0 and Time 0.65, separate from the shared MoveBackLength
   /// and MoveBackTime locals.
   /// </summary>
   private BossBase logic_BossMoveBackEasyEaseInOut_bossBase_751 = null;
   private float logic_BossMoveBackEasyEaseInOut_MoveLength_751 = (float) 0;
   private float logic_BossMoveBackEasyEaseInOut_Time_751 = (float) 0.65;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1548 = null;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1550 = null;
   /// <summary>
   /// CompareFloat_1552 starts with A at 135, against 30 for group 748. Neither group declares a B
   /// field.
   /// </summary>
   private float logic_uScriptCon_CompareFloat_A_1552 = (float) 135;
   /// <summary>
   /// Starts at 0, the same start value as local_statehash and every Mecanim hash field in this
   /// class.
   /// </summary>
   private int event_UnityEngine_GameObject_StateHash_0 = 0;
}
