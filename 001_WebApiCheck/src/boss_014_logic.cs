using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
#pragma warning disable 219
using Hashtable = System.Collections.Hashtable;
using ArrayList = System.Collections.ArrayList;

[NodePath("Graphs")]

[FriendlyName("Untitled", "")]
[System.Serializable]
public partial class boss_014_logic : uScriptLogic
{
   /// <summary>
   /// Although the class is marked Serializable, Unity's serializer skips private fields that lack
   /// SerializeField. So this reference, like every private field below, gets no saved value and
   /// starts null until assigned at run time.
   /// </summary>
   private UnityEngine.GameObject parentGameObject;
   /// <summary>
   /// A uScript_GUI reference held apart from the numbered groups; it is null on a new instance.
   /// </summary>
   private uScript_GUI thisScriptsOnGuiListener;
   /// <summary>
   /// Starts false on every new instance because it has no initializer, so code that checks it sees
   /// the not-yet-registered state first.
   /// </summary>
   private bool m_RegisteredForEvents;
   /// <summary>
   /// These numbered booleans, and the ones from local_74 to local_861 further down, carry no
   /// descriptive name, only a number; each starts false.
   /// </summary>
   private bool local_1048_System_Boolean;
   private bool local_1058_System_Boolean;
   private bool local_1067_System_Boolean;
   private bool local_1070_System_Boolean;
   private bool local_1077_System_Boolean;
   private bool local_1079_System_Boolean;
   private bool local_1086_System_Boolean;
   private bool local_1097_System_Boolean;
   /// <summary>
   /// Numbered ints that all start at 0. Their numbers each sit next to a SetRandomInt and
   /// CompareInt pair further down: 135 between 134 and 136, 142 between 141 and 143, 183 between
   /// 182 and 184, 374 after 372 and 373, and 562 between 561 and 563. This helps when tracing
   /// related groups by number.
   /// </summary>
   private int local_135_System_Int32;
   private int local_142_System_Int32;
   private int local_183_System_Int32;
   private int local_374_System_Int32;
   private int local_562_System_Int32;
   /// <summary>
   /// local_74 lies between SetRandomBool_73 and CompareBool_75 by number; like the other numbered
   /// booleans it starts false.
   /// </summary>
   private bool local_74_System_Boolean;
   private bool local_783_System_Boolean;
   private bool local_791_System_Boolean;
   private bool local_794_System_Boolean;
   private bool local_814_System_Boolean;
   private bool local_819_System_Boolean;
   private bool local_826_System_Boolean;
   private bool local_835_System_Boolean;
   private bool local_861_System_Boolean;
   /// <summary>
   /// These six float times, together with local_difficulty_easy and local_down_time, each have a
   /// twin with the same name and type in the level_param group numbered 185. Each starts at 0f, so
   /// anything that reads one before it is assigned gets zero.
   /// </summary>
   private float local_action_end_wait_time_System_Single;
   private float local_atk01_chg_time_System_Single;
   /// <summary>
   /// The L and R variants are separate floats from the plain atk01 time, so setting one leaves the
   /// other two at whatever they held, which is 0f on a new instance.
   /// </summary>
   private float local_atk01L_chg_time_System_Single;
   private float local_atk01R_chg_time_System_Single;
   private float local_atk02_chg_time_System_Single;
   private float local_atk03_chg_time_System_Single;
   /// <summary>
   /// The one BossBase field with a local_ prefix. The many logic_..._bossBase_N fields below are
   /// distinct fields of the same type, so each of those stays null until it is assigned on its
   /// own.
   /// </summary>
   private BossBase local_bossbase_BossBase;
   /// <summary>
   /// Six break-effect slots, one per position named by side (L or R) and place (left, center,
   /// right). They match by name the six smoke slots that follow, the six per-cannon break flags,
   /// and the six front-cannon references further down.
   /// </summary>
   private BossEffectBody local_cannon_break_Lcenter_eff_BossEffectBody;
   private BossEffectBody local_cannon_break_Lleft_eff_BossEffectBody;
   private BossEffectBody local_cannon_break_Lright_eff_BossEffectBody;
   private BossEffectBody local_cannon_break_Rcenter_eff_BossEffectBody;
   private BossEffectBody local_cannon_break_Rleft_eff_BossEffectBody;
   private BossEffectBody local_cannon_break_Rright_eff_BossEffectBody;
   /// <summary>
   /// Smoke counterparts to the six break-effect slots above, with the same six side and place
   /// names; all start null.
   /// </summary>
   private BossEffectBody local_cannon_smoke_Lcenter_eff_BossEffectBody;
   private BossEffectBody local_cannon_smoke_Lleft_eff_BossEffectBody;
   private BossEffectBody local_cannon_smoke_Lright_eff_BossEffectBody;
   private BossEffectBody local_cannon_smoke_Rcenter_eff_BossEffectBody;
   private BossEffectBody local_cannon_smoke_Rleft_eff_BossEffectBody;
   private BossEffectBody local_cannon_smoke_Rright_eff_BossEffectBody;
   /// <summary>
   /// Declared as an int rather than a bool, so it can hold more than two values; its twin
   /// difficulty_easy_185 in the level_param group has the same int type and starts at 0 as well.
   /// </summary>
   private int local_difficulty_easy_System_Int32;
   /// <summary>
   /// Three numbered down-smoke slots kept as separate fields rather than in a collection, so each
   /// is reached by its own name; all are null until assigned.
   /// </summary>
   private BossEffectBody local_down_smoke_1_BossEffectBody;
   private BossEffectBody local_down_smoke_2_BossEffectBody;
   private BossEffectBody local_down_smoke_3_BossEffectBody;
   /// <summary>
   /// A float starting at 0f that shares its name with down_time_185; local_is_down below is a
   /// separate bool, so the two are not tied to each other by their declarations.
   /// </summary>
   private float local_down_time_System_Single;
   /// <summary>
   /// Fifteen fire-effect slots: three places (center, left, right) times five numbered points p1
   /// to p5, each in its own field and each null until assigned.
   /// </summary>
   private BossEffectBody local_fire_center_p1_BossEffectBody;
   private BossEffectBody local_fire_center_p2_BossEffectBody;
   private BossEffectBody local_fire_center_p3_BossEffectBody;
   private BossEffectBody local_fire_center_p4_BossEffectBody;
   private BossEffectBody local_fire_center_p5_BossEffectBody;
   private BossEffectBody local_fire_left_p1_BossEffectBody;
   private BossEffectBody local_fire_left_p2_BossEffectBody;
   private BossEffectBody local_fire_left_p3_BossEffectBody;
   private BossEffectBody local_fire_left_p4_BossEffectBody;
   private BossEffectBody local_fire_left_p5_BossEffectBody;
   private BossEffectBody local_fire_right_p1_BossEffectBody;
   private BossEffectBody local_fire_right_p2_BossEffectBody;
   private BossEffectBody local_fire_right_p3_BossEffectBody;
   private BossEffectBody local_fire_right_p4_BossEffectBody;
   private BossEffectBody local_fire_right_p5_BossEffectBody;
   /// <summary>
   /// An int starting at 0, the same type as the MecanimStateIs hash slots below and the event
   /// StateHash field at the end.
   /// </summary>
   private int local_hash_System_Int32;
   /// <summary>
   /// Starts false on every new instance, so the boss counts as not down until something sets it.
   /// </summary>
   private bool local_is_down_System_Boolean;
   /// <summary>
   /// Left-side rapid guns at three places. With the three right-side ones below they make six
   /// references, the same count as the CreateRapidGun instance slots numbered 318, 323, 326, 331,
   /// 334 and 335.
   /// </summary>
   private BossObject_01_0014_RapidGun local_L_frontcannon_center_BossObject_01_0014_RapidGun;
   private BossObject_01_0014_RapidGun local_L_frontcannon_left_BossObject_01_0014_RapidGun;
   private BossObject_01_0014_RapidGun local_L_frontcannon_right_BossObject_01_0014_RapidGun;
   /// <summary>
   /// A per-side rapid-gun break flag, separate from the three per-cannon break flags that follow
   /// for the same side; all four start false, and setting one does not change the others.
   /// </summary>
   private bool local_L_rapidgun_break_System_Boolean;
   private bool local_Lcenter_cannon_break_System_Boolean;
   private bool local_Lleft_cannon_break_System_Boolean;
   private bool local_Lright_cannon_break_System_Boolean;
   /// <summary>
   /// A single effect slot with no left or right twin, unlike the rapid-gun smoke pair just below.
   /// </summary>
   private BossEffectBody local_pilot_run_smoke_BossEffectBody;
   private BossObject_01_0014_RapidGun local_R_frontcannon_center_BossObject_01_0014_RapidGun;
   private BossObject_01_0014_RapidGun local_R_frontcannon_left_BossObject_01_0014_RapidGun;
   private BossObject_01_0014_RapidGun local_R_frontcannon_right_BossObject_01_0014_RapidGun;
   /// <summary>
   /// Right-side counterpart of local_L_rapidgun_break, followed by the right-side per-cannon
   /// flags; all start false.
   /// </summary>
   private bool local_R_rapidgun_break_System_Boolean;
   /// <summary>
   /// Two rapid-gun smoke slots, one per side, each null until assigned.
   /// </summary>
   private BossEffectBody local_rapidgun_smoke_left_BossEffectBody;
   private BossEffectBody local_rapidgun_smoke_right_BossEffectBody;
   private bool local_Rcenter_cannon_break_System_Boolean;
   private bool local_Rleft_cannon_break_System_Boolean;
   private bool local_Rright_cannon_break_System_Boolean;
   /// <summary>
   /// Two ints that start at 0. Their declarations set no bound, so any limit on the count has to
   /// come from the code that changes them, and Int32 itself wraps past 2,147,483,647 in an
   /// unchecked context.
   /// </summary>
   private int local_spatk_cnt_System_Int32;
   private int local_spatk_id_System_Int32;
   /// <summary>
   /// Six wall-effect slots: two numbered back effects, a left, a right and one for each leg; all
   /// start null.
   /// </summary>
   private BossEffectBody local_wall_back_eff_1_BossEffectBody;
   private BossEffectBody local_wall_back_eff_2_BossEffectBody;
   private BossEffectBody local_wall_l_eff_BossEffectBody;
   private BossEffectBody local_wall_leg_left_eff_BossEffectBody;
   private BossEffectBody local_wall_leg_right_eff_BossEffectBody;
   private BossEffectBody local_wall_r_eff_BossEffectBody;
   /// <summary>
   /// Six GameObject references numbered 5, 7, 12, 56, 149 and 875, using the same numbering style
   /// as the logic_ groups; each is null until assigned.
   /// </summary>
   private UnityEngine.GameObject owner_Connection_5;
   private UnityEngine.GameObject owner_Connection_7;
   private UnityEngine.GameObject owner_Connection_12;
   private UnityEngine.GameObject owner_Connection_56;
   private UnityEngine.GameObject owner_Connection_149;
   private UnityEngine.GameObject owner_Connection_875;
   /// <summary>
   /// The numbered groups start here. Every field ending in the same number belongs together; for
   /// example, Duration_15, SingleFrame_15 and DrivenDelay_15 form one DelayFixed group, and
   /// hash_13 and hostOnly_13 one MecanimStateIs group.
   /// </summary>
   private BossBase logic_uScript_BossBaseFinishFirstContact_bossBase_1;
   private BossBase logic_uScript_GetBossBase_bossBase_2;
   /// <summary>
   /// Button groups come as a Texture and an int identifier sharing one number, twelve pairs in all
   /// (8, 34, 36, 37, 39, 92, 97, 115, 116, 170, 609, 610). The textures start null and the
   /// identifiers at 0, so every unassigned button group holds identifier 0.
   /// </summary>
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_8;
   private int logic_uScriptAct_GUILayoutButton_identifier_8;
   /// <summary>
   /// MecanimStateIs groups pair an int hash with a hostOnly flag. With no initializer the hash is
   /// 0 and hostOnly is false, so an unset group holds hash 0 rather than a real state hash.
   /// </summary>
   private int logic_uScript_MecanimStateIs_hash_13;
   private bool logic_uScript_MecanimStateIs_hostOnly_13;
   /// <summary>
   /// The first DelayFixed group: a float Duration plus two flags, SingleFrame and DrivenDelay.
   /// Duration starts at 0f and both flags start false.
   /// </summary>
   private float logic_uScript_DelayFixed_Duration_15;
   private bool logic_uScript_DelayFixed_SingleFrame_15;
   private bool logic_uScript_DelayFixed_DrivenDelay_15;
   /// <summary>
   /// StateSetTrigger and StateTransition groups each hold only a BossBase reference. Because every
   /// group number is its own field, assigning the reference in one group leaves all the others
   /// null.
   /// </summary>
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_21;
   private int logic_uScript_MecanimStateIs_hash_23;
   private bool logic_uScript_MecanimStateIs_hostOnly_23;
   private float logic_uScript_DelayFixed_Duration_25;
   private bool logic_uScript_DelayFixed_SingleFrame_25;
   private bool logic_uScript_DelayFixed_DrivenDelay_25;
   private float logic_uScript_DelayFixed_Duration_27;
   private bool logic_uScript_DelayFixed_SingleFrame_27;
   private bool logic_uScript_DelayFixed_DrivenDelay_27;
   private int logic_uScript_MecanimStateIs_hash_29;
   private bool logic_uScript_MecanimStateIs_hostOnly_29;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_32;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_34;
   private int logic_uScriptAct_GUILayoutButton_identifier_34;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_36;
   private int logic_uScriptAct_GUILayoutButton_identifier_36;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_37;
   private int logic_uScriptAct_GUILayoutButton_identifier_37;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_39;
   private int logic_uScriptAct_GUILayoutButton_identifier_39;
   private int logic_uScript_MecanimStateIs_hash_41;
   private bool logic_uScript_MecanimStateIs_hostOnly_41;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_42;
   private float logic_uScript_DelayFixed_Duration_45;
   private bool logic_uScript_DelayFixed_SingleFrame_45;
   private bool logic_uScript_DelayFixed_DrivenDelay_45;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_46;
   /// <summary>
   /// Four StateTransition groups with consecutive numbers 47 to 50, each its own BossBase field.
   /// </summary>
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_47;
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_48;
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_49;
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_50;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_52;
   private int logic_uScript_MecanimStateIs_hash_53;
   private bool logic_uScript_MecanimStateIs_hostOnly_53;
   /// <summary>
   /// SendSignal groups, like the three RiseInterruption groups further down, hold a single
   /// GameObject to signal, null until assigned.
   /// </summary>
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_57;
   /// <summary>
   /// FindTargetPie groups hold a BossBase, a float limit and two flags, doubleSide and hostOnly.
   /// Groups 60, 69, 77, 79, 558 and 560 follow this shape, while group 83 has a float origin in
   /// place of limit.
   /// </summary>
   private BossBase logic_uScript_BossBaseFindTargetPie_bossBase_60;
   private float logic_uScript_BossBaseFindTargetPie_limit_60;
   private bool logic_uScript_BossBaseFindTargetPie_doubleSide_60;
   private bool logic_uScript_BossBaseFindTargetPie_hostOnly_60;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_63;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_65;
   /// <summary>
   /// From this DelayFixed group on, most groups declare only the SingleFrame and DrivenDelay
   /// flags. Only 100, 108 and 210 also declare a float Duration, so no Duration field exists to
   /// look up for the others.
   /// </summary>
   private bool logic_uScript_DelayFixed_SingleFrame_67;
   private bool logic_uScript_DelayFixed_DrivenDelay_67;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_68;
   private BossBase logic_uScript_BossBaseFindTargetPie_bossBase_69;
   private float logic_uScript_BossBaseFindTargetPie_limit_69;
   private bool logic_uScript_BossBaseFindTargetPie_doubleSide_69;
   private bool logic_uScript_BossBaseFindTargetPie_hostOnly_69;
   /// <summary>
   /// A bool target for a random setter, numbered 73, next to the CompareBool slot numbered 75;
   /// both start false.
   /// </summary>
   private bool logic_uScriptAct_SetRandomBool_TargetBool_73;
   private bool logic_uScriptCon_CompareBool_Bool_75;
   private BossBase logic_uScript_BossBaseFindTargetPie_bossBase_77;
   private float logic_uScript_BossBaseFindTargetPie_limit_77;
   private bool logic_uScript_BossBaseFindTargetPie_doubleSide_77;
   private bool logic_uScript_BossBaseFindTargetPie_hostOnly_77;
   private BossBase logic_uScript_BossBaseFindTargetPie_bossBase_79;
   private float logic_uScript_BossBaseFindTargetPie_limit_79;
   private bool logic_uScript_BossBaseFindTargetPie_doubleSide_79;
   private bool logic_uScript_BossBaseFindTargetPie_hostOnly_79;
   private BossBase logic_uScript_BossBaseFindTargetPie_bossBase_83;
   /// <summary>
   /// Group 83 declares origin as a float where the other FindTargetPie groups declare limit; like
   /// limit it starts at 0f.
   /// </summary>
   private float logic_uScript_BossBaseFindTargetPie_origin_83;
   private bool logic_uScript_BossBaseFindTargetPie_doubleSide_83;
   private bool logic_uScript_BossBaseFindTargetPie_hostOnly_83;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_85;
   private bool logic_uScript_DelayFixed_SingleFrame_89;
   private bool logic_uScript_DelayFixed_DrivenDelay_89;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_90;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_92;
   private int logic_uScriptAct_GUILayoutButton_identifier_92;
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_94;
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_96;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_97;
   private int logic_uScriptAct_GUILayoutButton_identifier_97;
   private int logic_uScript_MecanimStateIs_hash_98;
   private bool logic_uScript_MecanimStateIs_hostOnly_98;
   private float logic_uScript_DelayFixed_Duration_100;
   private bool logic_uScript_DelayFixed_SingleFrame_100;
   private bool logic_uScript_DelayFixed_DrivenDelay_100;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_102;
   private int logic_uScript_MecanimStateIs_hash_104;
   private bool logic_uScript_MecanimStateIs_hostOnly_104;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_105;
   private float logic_uScript_DelayFixed_Duration_108;
   private bool logic_uScript_DelayFixed_SingleFrame_108;
   private bool logic_uScript_DelayFixed_DrivenDelay_108;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_112;
   /// <summary>
   /// SetBool groups hold a single bool Target that starts false; there are many, spread from 114
   /// to 1088, each its own field.
   /// </summary>
   private bool logic_uScriptAct_SetBool_Target_114;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_115;
   private int logic_uScriptAct_GUILayoutButton_identifier_115;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_116;
   private int logic_uScriptAct_GUILayoutButton_identifier_116;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_124;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_126;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_127;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_128;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_129;
   /// <summary>
   /// SetRandomInt groups hold an int Min and an int TargetInt, both 0 on a new instance. Groups
   /// 134, 141, 182, 372 and 563 each sit beside a CompareInt group numbered one or two away.
   /// </summary>
   private int logic_uScriptAct_SetRandomInt_Min_134;
   private int logic_uScriptAct_SetRandomInt_TargetInt_134;
   /// <summary>
   /// CompareInt groups here declare an A operand and start at 0; the numbers are 136, 143, 177,
   /// 184, 219, 220, 373, 413, 415 and 561.
   /// </summary>
   private int logic_uScriptCon_CompareInt_A_136;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_138;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_140;
   private int logic_uScriptAct_SetRandomInt_Min_141;
   private int logic_uScriptAct_SetRandomInt_TargetInt_141;
   private int logic_uScriptCon_CompareInt_A_143;
   /// <summary>
   /// A single BossBase reference for the SetPosition group numbered 146, null until assigned.
   /// </summary>
   private BossBase logic_uScript_BossBaseSetPosition_bossBase_146;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_151;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_155;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_157;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_160;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_162;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_164;
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_169;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_170;
   private int logic_uScriptAct_GUILayoutButton_identifier_170;
   /// <summary>
   /// SetInt groups 172, 181 and 215 declare both a Value and a Target, while groups 216, 551, 553
   /// and 555 declare only a Target; all start at 0.
   /// </summary>
   private int logic_uScriptAct_SetInt_Value_172;
   private int logic_uScriptAct_SetInt_Target_172;
   /// <summary>
   /// The AddInt_v2 group keeps one input A and two results of different types. If the same sum is
   /// written to both, the float keeps it exactly only up to 16,777,216 in magnitude; at 16,777,217
   /// the float rounds to 16,777,216 while the int stays exact.
   /// </summary>
   private int logic_uScriptAct_AddInt_v2_A_175;
   private int logic_uScriptAct_AddInt_v2_IntResult_175;
   private float logic_uScriptAct_AddInt_v2_FloatResult_175;
   private int logic_uScriptCon_CompareInt_A_177;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_178;
   private int logic_uScriptAct_SetInt_Value_181;
   private int logic_uScriptAct_SetInt_Target_181;
   private int logic_uScriptAct_SetRandomInt_Min_182;
   private int logic_uScriptAct_SetRandomInt_TargetInt_182;
   private int logic_uScriptCon_CompareInt_A_184;
   /// <summary>
   /// The level_param group keeps a BossBase and eight tuning values: seven floats and the int
   /// difficulty_easy. Each of the eight matches a local_ field by name and type, which makes this
   /// group the place to look when tracing where those local values could come from.
   /// </summary>
   private BossBase logic_boss_014_level_param_bossBase_185;
   private float logic_boss_014_level_param_atk01L_chg_time_185;
   private int logic_boss_014_level_param_difficulty_easy_185;
   private float logic_boss_014_level_param_down_time_185;
   private float logic_boss_014_level_param_atk03_chg_time_185;
   private float logic_boss_014_level_param_action_end_wait_time_185;
   private float logic_boss_014_level_param_atk01_chg_time_185;
   private float logic_boss_014_level_param_atk02_chg_time_185;
   private float logic_boss_014_level_param_atk01R_chg_time_185;
   /// <summary>
   /// CreateBossEffect groups pair a BossBase with a BossEffectBody slot, and DestroyBossEffect
   /// groups hold only a BossEffectBody. Both kinds start null, so an unassigned group holds no
   /// effect reference.
   /// </summary>
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_194;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_194;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_195;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_195;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_198;
   private int logic_uScript_MecanimStateIs_hash_200;
   private bool logic_uScript_MecanimStateIs_hostOnly_200;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_204;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_204;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_207;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_207;
   /// <summary>
   /// A MoveNextWeak group holding one BossBase; a second MoveNextWeak group appears at 493.
   /// </summary>
   private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_209;
   private float logic_uScript_DelayFixed_Duration_210;
   private bool logic_uScript_DelayFixed_SingleFrame_210;
   private bool logic_uScript_DelayFixed_DrivenDelay_210;
   private int logic_uScriptAct_SetInt_Value_215;
   private int logic_uScriptAct_SetInt_Target_215;
   private int logic_uScriptAct_SetInt_Target_216;
   /// <summary>
   /// Two CompareInt A operands with consecutive numbers 219 and 220, each 0 until assigned.
   /// </summary>
   private int logic_uScriptCon_CompareInt_A_219;
   private int logic_uScriptCon_CompareInt_A_220;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_223;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_225;
   private bool logic_uScriptAct_SetBool_Target_228;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_230;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_232;
   private bool logic_uScriptAct_SetBool_Target_233;
   private bool logic_uScriptCon_CompareBool_Bool_235;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_238;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_238;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_243;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_243;
   private bool logic_uScriptAct_SetBool_Target_244;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_249;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_249;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_250;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_250;
   private bool logic_uScriptAct_SetBool_Target_251;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_256;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_256;
   private bool logic_uScriptAct_SetBool_Target_258;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_259;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_259;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_262;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_262;
   private bool logic_uScriptAct_SetBool_Target_265;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_268;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_268;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_271;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_271;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_272;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_272;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_273;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_273;
   private bool logic_uScriptAct_SetBool_Target_274;
   private bool logic_uScriptAct_SetBool_Target_277;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_278;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_278;
   /// <summary>
   /// A BossBase slot for a node type named after this boss, like the level_param group numbered
   /// 185; null until assigned.
   /// </summary>
   private BossBase logic_boss_014_first_contact_bossBase_291;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_293;
   private bool logic_uScriptAct_SetBool_Target_296;
   private bool logic_uScriptAct_SetBool_Target_297;
   private bool logic_uScriptAct_SetBool_Target_300;
   private bool logic_uScriptAct_SetBool_Target_301;
   private bool logic_uScriptAct_SetBool_Target_302;
   private bool logic_uScriptAct_SetBool_Target_306;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_308;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_309;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_310;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_311;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_312;
   /// <summary>
   /// Six CreateRapidGun groups, each a BossBase plus a RapidGun instance slot. Their count matches
   /// the six local front-cannon references, and every instance slot is null until assigned.
   /// </summary>
   private BossBase logic_uScript_BossBase014CreateRapidGun_bossBase_318;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014CreateRapidGun_instance_318;
   private BossBase logic_uScript_BossBase014CreateRapidGun_bossBase_323;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014CreateRapidGun_instance_323;
   private BossBase logic_uScript_BossBase014CreateRapidGun_bossBase_326;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014CreateRapidGun_instance_326;
   private BossBase logic_uScript_BossBase014CreateRapidGun_bossBase_331;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014CreateRapidGun_instance_331;
   private BossBase logic_uScript_BossBase014CreateRapidGun_bossBase_334;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014CreateRapidGun_instance_334;
   private BossBase logic_uScript_BossBase014CreateRapidGun_bossBase_335;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014CreateRapidGun_instance_335;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_336;
   /// <summary>
   /// CreateBomb groups 339 to 369 hold a BossBase and an isBig flag that starts false. The later
   /// groups 475, 476, 477 and 481 hold a float delayBomb instead, starting at 0f.
   /// </summary>
   private BossBase logic_uScript_BossBase014CreateBomb_bossBase_339;
   private bool logic_uScript_BossBase014CreateBomb_isBig_339;
   private BossBase logic_uScript_BossBase014CreateBomb_bossBase_341;
   private bool logic_uScript_BossBase014CreateBomb_isBig_341;
   private BossBase logic_uScript_BossBase014CreateBomb_bossBase_342;
   private bool logic_uScript_BossBase014CreateBomb_isBig_342;
   private BossBase logic_uScript_BossBase014CreateBomb_bossBase_343;
   private bool logic_uScript_BossBase014CreateBomb_isBig_343;
   private BossBase logic_uScript_BossBase014CreateBomb_bossBase_344;
   private bool logic_uScript_BossBase014CreateBomb_isBig_344;
   private bool logic_uScript_DelayFixed_SingleFrame_348;
   private bool logic_uScript_DelayFixed_DrivenDelay_348;
   private BossBase logic_uScript_BossBase014CreateBomb_bossBase_350;
   private bool logic_uScript_BossBase014CreateBomb_isBig_350;
   private BossBase logic_uScript_BossBase014CreateBomb_bossBase_351;
   private bool logic_uScript_BossBase014CreateBomb_isBig_351;
   private BossBase logic_uScript_BossBase014CreateBomb_bossBase_353;
   private bool logic_uScript_BossBase014CreateBomb_isBig_353;
   private bool logic_uScript_DelayFixed_SingleFrame_355;
   private bool logic_uScript_DelayFixed_DrivenDelay_355;
   private bool logic_uScript_DelayFixed_SingleFrame_357;
   private bool logic_uScript_DelayFixed_DrivenDelay_357;
   private BossBase logic_uScript_BossBase014CreateBomb_bossBase_359;
   private bool logic_uScript_BossBase014CreateBomb_isBig_359;
   private BossBase logic_uScript_BossBase014CreateBomb_bossBase_360;
   private bool logic_uScript_BossBase014CreateBomb_isBig_360;
   private bool logic_uScript_DelayFixed_SingleFrame_361;
   private bool logic_uScript_DelayFixed_DrivenDelay_361;
   private BossBase logic_uScript_BossBase014CreateBomb_bossBase_365;
   private bool logic_uScript_BossBase014CreateBomb_isBig_365;
   private bool logic_uScript_DelayFixed_SingleFrame_367;
   private bool logic_uScript_DelayFixed_DrivenDelay_367;
   private bool logic_uScript_DelayFixed_SingleFrame_368;
   private bool logic_uScript_DelayFixed_DrivenDelay_368;
   private BossBase logic_uScript_BossBase014CreateBomb_bossBase_369;
   private bool logic_uScript_BossBase014CreateBomb_isBig_369;
   private int logic_uScriptAct_SetRandomInt_Min_372;
   private int logic_uScriptAct_SetRandomInt_TargetInt_372;
   private int logic_uScriptCon_CompareInt_A_373;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_375;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_379;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_379;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_381;
   private bool logic_uScript_DelayFixed_SingleFrame_384;
   private bool logic_uScript_DelayFixed_DrivenDelay_384;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_385;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_385;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_389;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_389;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_392;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_392;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_396;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_396;
   private bool logic_uScript_DelayFixed_SingleFrame_397;
   private bool logic_uScript_DelayFixed_DrivenDelay_397;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_398;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_403;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_404;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_405;
   private bool logic_uScript_DelayFixed_SingleFrame_406;
   private bool logic_uScript_DelayFixed_DrivenDelay_406;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_407;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_407;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_410;
   private int logic_uScriptCon_CompareInt_A_413;
   private int logic_uScriptCon_CompareInt_A_415;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_419;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_419;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_420;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_420;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_422;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_422;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_426;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_426;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_428;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_428;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_432;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_432;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_437;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_437;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_438;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_438;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_441;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_441;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_443;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_443;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_446;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_448;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_449;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_452;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_454;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_456;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_458;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_459;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_462;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_464;
   private int logic_uScript_MecanimStateIs_hash_466;
   private bool logic_uScript_MecanimStateIs_hostOnly_466;
   /// <summary>
   /// The CreateMonsterBall group keeps only a BossBase; the CanUseMonsterBall group at 936 has the
   /// same shape.
   /// </summary>
   private BossBase logic_uScript_BossBase014CreateMonsterBall_bossBase_469;
   private int logic_uScript_MecanimStateIs_hash_472;
   private bool logic_uScript_MecanimStateIs_hostOnly_472;
   private bool logic_uScript_DelayFixed_SingleFrame_474;
   private bool logic_uScript_DelayFixed_DrivenDelay_474;
   private BossBase logic_uScript_BossBase014CreateBomb_bossBase_475;
   /// <summary>
   /// delayBomb is a float and starts at 0f; each of the four delayBomb groups has its own field,
   /// so setting one does not change the others.
   /// </summary>
   private float logic_uScript_BossBase014CreateBomb_delayBomb_475;
   private BossBase logic_uScript_BossBase014CreateBomb_bossBase_476;
   private float logic_uScript_BossBase014CreateBomb_delayBomb_476;
   private BossBase logic_uScript_BossBase014CreateBomb_bossBase_477;
   private float logic_uScript_BossBase014CreateBomb_delayBomb_477;
   private bool logic_uScript_DelayFixed_SingleFrame_479;
   private bool logic_uScript_DelayFixed_DrivenDelay_479;
   private bool logic_uScript_DelayFixed_SingleFrame_480;
   private bool logic_uScript_DelayFixed_DrivenDelay_480;
   private BossBase logic_uScript_BossBase014CreateBomb_bossBase_481;
   private float logic_uScript_BossBase014CreateBomb_delayBomb_481;
   private bool logic_uScript_DelayFixed_SingleFrame_482;
   private bool logic_uScript_DelayFixed_DrivenDelay_482;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_486;
   private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_489;
   /// <summary>
   /// The only string field; it starts null, so a read before assignment yields null.
   /// </summary>
   private string logic_uScript_BossBaseGetCurrentWeak_targetName_489;
   private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_493;
   private bool logic_uScript_DelayFixed_SingleFrame_496;
   private bool logic_uScript_DelayFixed_DrivenDelay_496;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_503;
   private bool logic_uScriptAct_SetBool_Target_504;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_505;
   private bool logic_uScriptAct_SetBool_Target_507;
   /// <summary>
   /// CompareBool groups hold a single bool that starts false. They come in runs at 518 to 546, 612
   /// to 623 and 685 to 694, with others scattered up to 1095.
   /// </summary>
   private bool logic_uScriptCon_CompareBool_Bool_518;
   private bool logic_uScriptCon_CompareBool_Bool_519;
   private bool logic_uScriptCon_CompareBool_Bool_522;
   private bool logic_uScriptCon_CompareBool_Bool_523;
   private bool logic_uScriptCon_CompareBool_Bool_526;
   private bool logic_uScriptCon_CompareBool_Bool_528;
   private bool logic_uScriptCon_CompareBool_Bool_530;
   private bool logic_uScriptCon_CompareBool_Bool_531;
   private bool logic_uScriptCon_CompareBool_Bool_534;
   private bool logic_uScriptCon_CompareBool_Bool_535;
   private bool logic_uScriptCon_CompareBool_Bool_539;
   private bool logic_uScriptCon_CompareBool_Bool_540;
   private bool logic_uScriptCon_CompareBool_Bool_542;
   private bool logic_uScriptCon_CompareBool_Bool_544;
   private bool logic_uScriptCon_CompareBool_Bool_546;
   private int logic_uScriptAct_SetInt_Target_551;
   private int logic_uScriptAct_SetInt_Target_553;
   private int logic_uScriptAct_SetInt_Target_555;
   private BossBase logic_uScript_BossBaseFindTargetPie_bossBase_558;
   private float logic_uScript_BossBaseFindTargetPie_limit_558;
   private bool logic_uScript_BossBaseFindTargetPie_doubleSide_558;
   private bool logic_uScript_BossBaseFindTargetPie_hostOnly_558;
   private BossBase logic_uScript_BossBaseFindTargetPie_bossBase_560;
   private float logic_uScript_BossBaseFindTargetPie_limit_560;
   private bool logic_uScript_BossBaseFindTargetPie_doubleSide_560;
   private bool logic_uScript_BossBaseFindTargetPie_hostOnly_560;
   private int logic_uScriptCon_CompareInt_A_561;
   private int logic_uScriptAct_SetRandomInt_Min_563;
   private int logic_uScriptAct_SetRandomInt_TargetInt_563;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_565;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_568;
   private bool logic_uScript_DelayFixed_SingleFrame_571;
   private bool logic_uScript_DelayFixed_DrivenDelay_571;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_573;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_573;
   private bool logic_uScript_DelayFixed_SingleFrame_575;
   private bool logic_uScript_DelayFixed_DrivenDelay_575;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_576;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_580;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_580;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_584;
   private bool logic_uScript_DelayFixed_SingleFrame_585;
   private bool logic_uScript_DelayFixed_DrivenDelay_585;
   private bool logic_uScript_DelayFixed_SingleFrame_586;
   private bool logic_uScript_DelayFixed_DrivenDelay_586;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_588;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_588;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_590;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_590;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_594;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_594;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_598;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_599;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_600;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_603;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_605;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_609;
   private int logic_uScriptAct_GUILayoutButton_identifier_609;
   private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_610;
   private int logic_uScriptAct_GUILayoutButton_identifier_610;
   private bool logic_uScript_DelayFixed_SingleFrame_611;
   private bool logic_uScript_DelayFixed_DrivenDelay_611;
   private bool logic_uScriptCon_CompareBool_Bool_612;
   private bool logic_uScriptCon_CompareBool_Bool_614;
   private bool logic_uScriptCon_CompareBool_Bool_617;
   private bool logic_uScriptCon_CompareBool_Bool_618;
   private bool logic_uScriptCon_CompareBool_Bool_620;
   private bool logic_uScriptCon_CompareBool_Bool_623;
   /// <summary>
   /// CompareInt groups 624 and 625 declare a B operand, while the other CompareInt groups here
   /// declare A; both start at 0.
   /// </summary>
   private int logic_uScriptCon_CompareInt_B_624;
   private int logic_uScriptCon_CompareInt_B_625;
   /// <summary>
   /// SetActiveRapidGun groups hold a RapidGun instance. Those numbered 735 to 864 also carry a
   /// bool value that starts false, while the groups before and after that range declare only the
   /// instance.
   /// </summary>
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_629;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_631;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_634;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_637;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_638;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_639;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_640;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_641;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_642;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_645;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_648;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_651;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_652;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_652;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_655;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_655;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_657;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_657;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_659;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_659;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_661;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_661;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_662;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_662;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_664;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_664;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_667;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_667;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_669;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_669;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_670;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_670;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_673;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_673;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_676;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_676;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_678;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_678;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_682;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_682;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_683;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_683;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_684;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_684;
   private bool logic_uScriptCon_CompareBool_Bool_685;
   private bool logic_uScriptCon_CompareBool_Bool_688;
   private bool logic_uScriptCon_CompareBool_Bool_690;
   private bool logic_uScriptCon_CompareBool_Bool_692;
   private bool logic_uScriptCon_CompareBool_Bool_694;
   /// <summary>
   /// DestroyBossEffect groups 695 to 724 form the densest run of effect slots; each BossEffectBody
   /// is a separate field and null until assigned.
   /// </summary>
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_695;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_698;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_699;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_702;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_704;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_706;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_708;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_711;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_713;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_714;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_717;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_719;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_722;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_723;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_724;
   /// <summary>
   /// The first of three RiseInterruption groups (725, 762, 876), each holding one GameObject to
   /// signal.
   /// </summary>
   private UnityEngine.GameObject logic_uScript_RiseInterruption_objectToSignal_725;
   private bool logic_uScriptAct_SetBool_Target_730;
   /// <summary>
   /// From here the SetActiveRapidGun groups pair the instance with a bool value, so each such
   /// group carries two fields sharing one number.
   /// </summary>
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_735;
   private bool logic_uScript_BossBase014SetActiveRapidGun_value_735;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_736;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_736;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_738;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_739;
   private bool logic_uScript_BossBase014SetActiveRapidGun_value_739;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_741;
   private bool logic_uScript_BossBase014SetActiveRapidGun_value_741;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_744;
   private bool logic_uScript_BossBase014SetActiveRapidGun_value_744;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_746;
   private bool logic_uScript_BossBase014SetActiveRapidGun_value_746;
   private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_747;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_749;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_749;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_750;
   private bool logic_uScript_BossBase014SetActiveRapidGun_value_750;
   private bool logic_uScriptAct_SetBool_Target_755;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_756;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_757;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_758;
   private bool logic_uScriptCon_CompareBool_Bool_760;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_761;
   private UnityEngine.GameObject logic_uScript_RiseInterruption_objectToSignal_762;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_763;
   private bool logic_uScript_BossBase014SetActiveRapidGun_value_763;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_765;
   private bool logic_uScript_BossBase014SetActiveRapidGun_value_765;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_767;
   private bool logic_uScript_BossBase014SetActiveRapidGun_value_767;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_768;
   private bool logic_uScript_BossBase014SetActiveRapidGun_value_768;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_769;
   private bool logic_uScript_BossBase014SetActiveRapidGun_value_769;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_770;
   private bool logic_uScript_BossBase014SetActiveRapidGun_value_770;
   /// <summary>
   /// GetPosture keeps a BossBase, a Vector3 position, a float rotation and a Vector3 forword. Both
   /// vectors start at (0, 0, 0), so a forword read before assignment has zero length and its
   /// normalized form in Unity is also zero, giving no direction.
   /// </summary>
   private BossBase logic_uScript_BossBaseGetPosture_bossBase_776;
   private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_position_776;
   private float logic_uScript_BossBaseGetPosture_rotation_776;
   private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_forword_776;
   /// <summary>
   /// GetWeakActivity groups pair a BossBase with an active flag that starts false. There are
   /// sixteen such groups: eight from 781 to 851 and eight from 1036 to 1089.
   /// </summary>
   private BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_781;
   private bool logic_uScript_BossBase014GetWeakActivity_active_781;
   /// <summary>
   /// CompareBool 784 and SetBool 785 sit right after GetWeakActivity 781, the first of several
   /// runs where a GetWeakActivity, CompareBool and SetBool group carry neighbouring numbers.
   /// </summary>
   private bool logic_uScriptCon_CompareBool_Bool_784;
   private bool logic_uScriptAct_SetBool_Target_785;
   private bool logic_uScriptCon_CompareBool_Bool_789;
   private BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_790;
   private bool logic_uScript_BossBase014GetWeakActivity_active_790;
   private bool logic_uScriptAct_SetBool_Target_792;
   private bool logic_uScriptCon_CompareBool_Bool_795;
   private BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_797;
   private bool logic_uScript_BossBase014GetWeakActivity_active_797;
   private bool logic_uScriptAct_SetBool_Target_798;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_801;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_801;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_804;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_804;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_805;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_805;
   private bool logic_uScriptCon_CompareBool_Bool_812;
   private BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_813;
   private bool logic_uScript_BossBase014GetWeakActivity_active_813;
   private bool logic_uScriptAct_SetBool_Target_815;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_816;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_816;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_817;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_817;
   private bool logic_uScriptCon_CompareBool_Bool_820;
   private BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_822;
   private bool logic_uScript_BossBase014GetWeakActivity_active_822;
   private bool logic_uScriptAct_SetBool_Target_825;
   private bool logic_uScriptCon_CompareBool_Bool_830;
   private bool logic_uScriptAct_SetBool_Target_831;
   private BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_832;
   private bool logic_uScript_BossBase014GetWeakActivity_active_832;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_834;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_834;
   private BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_836;
   private bool logic_uScript_BossBase014GetWeakActivity_active_836;
   private bool logic_uScriptCon_CompareBool_Bool_837;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_840;
   private bool logic_uScript_BossBase014SetActiveRapidGun_value_840;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_844;
   private bool logic_uScript_BossBase014SetActiveRapidGun_value_844;
   private bool logic_uScriptAct_SetBool_Target_845;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_846;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_846;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_847;
   private bool logic_uScript_BossBase014SetActiveRapidGun_value_847;
   private BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_851;
   private bool logic_uScript_BossBase014GetWeakActivity_active_851;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_853;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_853;
   private bool logic_uScriptAct_SetBool_Target_854;
   private bool logic_uScriptCon_CompareBool_Bool_855;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_858;
   private bool logic_uScript_BossBase014SetActiveRapidGun_value_858;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_862;
   private bool logic_uScript_BossBase014SetActiveRapidGun_value_862;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_864;
   private bool logic_uScript_BossBase014SetActiveRapidGun_value_864;
   /// <summary>
   /// SetTargetRange groups 865, 870 and 892 hold ground and air flags, both false until set, while
   /// group 868 declares only the BossBase.
   /// </summary>
   private BossBase logic_uScript_BossBaseSetTargetRange_bossBase_865;
   private bool logic_uScript_BossBaseSetTargetRange_ground_865;
   private bool logic_uScript_BossBaseSetTargetRange_air_865;
   private BossBase logic_uScript_BossBaseSetTargetRange_bossBase_868;
   private BossBase logic_uScript_BossBaseSetTargetRange_bossBase_870;
   private bool logic_uScript_BossBaseSetTargetRange_ground_870;
   private bool logic_uScript_BossBaseSetTargetRange_air_870;
   private UnityEngine.GameObject logic_uScript_RiseInterruption_objectToSignal_876;
   private BossBase logic_uScript_BossBaseStateTransition_bossBase_877;
   private bool logic_uScriptCon_CompareBool_Bool_880;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_887;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_889;
   private bool logic_uScriptAct_SetBool_Target_890;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_891;
   private BossBase logic_uScript_BossBaseSetTargetRange_bossBase_892;
   private bool logic_uScript_BossBaseSetTargetRange_ground_892;
   private bool logic_uScript_BossBaseSetTargetRange_air_892;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_895;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_896;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_901;
   private bool logic_uScriptAct_SetBool_Target_904;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_905;
   private bool logic_uScriptAct_SetBool_Target_907;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_908;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_909;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_911;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_912;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_915;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_916;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_917;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_918;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_920;
   private bool logic_uScriptAct_SetBool_Target_921;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_923;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_928;
   private bool logic_uScriptAct_SetBool_Target_930;
   private bool logic_uScriptAct_SetBool_Target_932;
   private bool logic_uScriptAct_SetBool_Target_933;
   private bool logic_uScriptAct_SetBool_Target_934;
   /// <summary>
   /// A single BossBase for the CanUseMonsterBall group, separate from the CreateMonsterBall group
   /// at 469.
   /// </summary>
   private BossBase logic_uScript_BossBase014CanUseMonsterBall_bossBase_936;
   /// <summary>
   /// Another run of MecanimStateIs hash and hostOnly pairs (938 to 948). Each hash is 0 and each
   /// hostOnly false until assigned, as with the earlier pairs.
   /// </summary>
   private int logic_uScript_MecanimStateIs_hash_938;
   private bool logic_uScript_MecanimStateIs_hostOnly_938;
   private int logic_uScript_MecanimStateIs_hash_940;
   private bool logic_uScript_MecanimStateIs_hostOnly_940;
   private int logic_uScript_MecanimStateIs_hash_941;
   private bool logic_uScript_MecanimStateIs_hostOnly_941;
   private int logic_uScript_MecanimStateIs_hash_943;
   private bool logic_uScript_MecanimStateIs_hostOnly_943;
   private int logic_uScript_MecanimStateIs_hash_948;
   private bool logic_uScript_MecanimStateIs_hostOnly_948;
   private bool logic_uScript_DelayFixed_SingleFrame_949;
   private bool logic_uScript_DelayFixed_DrivenDelay_949;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_950;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_951;
   private bool logic_uScript_DelayFixed_SingleFrame_953;
   private bool logic_uScript_DelayFixed_DrivenDelay_953;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_954;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_954;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_958;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_958;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_960;
   private bool logic_uScript_DelayFixed_SingleFrame_962;
   private bool logic_uScript_DelayFixed_DrivenDelay_962;
   private int logic_uScript_MecanimStateIs_hash_963;
   private bool logic_uScript_MecanimStateIs_hostOnly_963;
   private bool logic_uScript_DelayFixed_SingleFrame_965;
   private bool logic_uScript_DelayFixed_DrivenDelay_965;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_967;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_967;
   private int logic_uScript_MecanimStateIs_hash_969;
   private bool logic_uScript_MecanimStateIs_hostOnly_969;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_971;
   private bool logic_uScript_DelayFixed_SingleFrame_973;
   private bool logic_uScript_DelayFixed_DrivenDelay_973;
   private bool logic_uScript_DelayFixed_SingleFrame_975;
   private bool logic_uScript_DelayFixed_DrivenDelay_975;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_976;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_976;
   private int logic_uScript_MecanimStateIs_hash_979;
   private bool logic_uScript_MecanimStateIs_hostOnly_979;
   private bool logic_uScript_DelayFixed_SingleFrame_980;
   private bool logic_uScript_DelayFixed_DrivenDelay_980;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_981;
   private bool logic_uScript_DelayFixed_SingleFrame_983;
   private bool logic_uScript_DelayFixed_DrivenDelay_983;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_986;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_986;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_987;
   private bool logic_uScript_DelayFixed_SingleFrame_988;
   private bool logic_uScript_DelayFixed_DrivenDelay_988;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_990;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_990;
   private bool logic_uScript_DelayFixed_SingleFrame_993;
   private bool logic_uScript_DelayFixed_DrivenDelay_993;
   private bool logic_uScript_DelayFixed_SingleFrame_994;
   private bool logic_uScript_DelayFixed_DrivenDelay_994;
   private bool logic_uScript_DelayFixed_SingleFrame_997;
   private bool logic_uScript_DelayFixed_DrivenDelay_997;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_998;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_998;
   /// <summary>
   /// SendSignal groups 1000 and 1019 each hold their own GameObject; setting one leaves the other
   /// null.
   /// </summary>
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1000;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1001;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1002;
   private bool logic_uScript_DelayFixed_SingleFrame_1003;
   private bool logic_uScript_DelayFixed_DrivenDelay_1003;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1005;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1005;
   private int logic_uScript_MecanimStateIs_hash_1006;
   private bool logic_uScript_MecanimStateIs_hostOnly_1006;
   private bool logic_uScript_DelayFixed_SingleFrame_1010;
   private bool logic_uScript_DelayFixed_DrivenDelay_1010;
   private bool logic_uScript_DelayFixed_SingleFrame_1011;
   private bool logic_uScript_DelayFixed_DrivenDelay_1011;
   private bool logic_uScript_DelayFixed_SingleFrame_1014;
   private bool logic_uScript_DelayFixed_DrivenDelay_1014;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1015;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1015;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1017;
   private bool logic_uScript_DelayFixed_SingleFrame_1018;
   private bool logic_uScript_DelayFixed_DrivenDelay_1018;
   private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1019;
   private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1022;
   private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1022;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1023;
   private bool logic_uScript_DelayFixed_SingleFrame_1024;
   private bool logic_uScript_DelayFixed_DrivenDelay_1024;
   /// <summary>
   /// SetActiveRapidGun groups from 889 onward declare only an instance and no value flag, unlike
   /// the 735 to 864 range.
   /// </summary>
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_1029;
   private BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_1036;
   private bool logic_uScript_BossBase014GetWeakActivity_active_1036;
   private bool logic_uScriptCon_CompareBool_Bool_1038;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_1042;
   private BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_1043;
   private bool logic_uScript_BossBase014GetWeakActivity_active_1043;
   private bool logic_uScriptAct_SetBool_Target_1044;
   private bool logic_uScriptAct_SetBool_Target_1045;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_1049;
   private BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_1050;
   private bool logic_uScript_BossBase014GetWeakActivity_active_1050;
   private bool logic_uScriptCon_CompareBool_Bool_1054;
   private bool logic_uScriptCon_CompareBool_Bool_1055;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_1056;
   private BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_1057;
   private bool logic_uScript_BossBase014GetWeakActivity_active_1057;
   private bool logic_uScriptAct_SetBool_Target_1059;
   private bool logic_uScriptCon_CompareBool_Bool_1065;
   private bool logic_uScriptAct_SetBool_Target_1066;
   private bool logic_uScriptCon_CompareBool_Bool_1068;
   private bool logic_uScriptCon_CompareBool_Bool_1069;
   private bool logic_uScriptAct_SetBool_Target_1071;
   private bool logic_uScriptAct_SetBool_Target_1072;
   /// <summary>
   /// GetWeakActivity 1074 and the SetActiveRapidGun groups 1075 and 1078 carry neighbouring
   /// numbers; local_1077 and local_1079 fall between them.
   /// </summary>
   private BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_1074;
   private bool logic_uScript_BossBase014GetWeakActivity_active_1074;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_1075;
   private BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_1078;
   private bool logic_uScriptAct_SetBool_Target_1080;
   private BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_1082;
   private bool logic_uScript_BossBase014GetWeakActivity_active_1082;
   private BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_1084;
   private bool logic_uScript_BossBase014GetWeakActivity_active_1084;
   private bool logic_uScriptAct_SetBool_Target_1088;
   private BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_1089;
   private bool logic_uScript_BossBase014GetWeakActivity_active_1089;
   private bool logic_uScriptCon_CompareBool_Bool_1091;
   private bool logic_uScriptCon_CompareBool_Bool_1095;
   /// <summary>
   /// The last run of DestroyBossEffect slots, 1099 to 1112, each null until assigned.
   /// </summary>
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1099;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1100;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1102;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1103;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1104;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1105;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1106;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1107;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1109;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1111;
   private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1112;
   /// <summary>
   /// The final MecanimStateIs pair; as with every other pair, the hash starts at 0 and hostOnly at
   /// false.
   /// </summary>
   private int logic_uScript_MecanimStateIs_hash_1114;
   private bool logic_uScript_MecanimStateIs_hostOnly_1114;
   /// <summary>
   /// An int starting at 0 and typed like the hash fields above. Its number 10 falls between the
   /// button group 8 and the MecanimStateIs group 13 near the top.
   /// </summary>
   private int event_UnityEngine_GameObject_StateHash_10;
}
