/*
 * Declares the per-instance state of boss_021_logic, a serializable partial class deriving from
 * uScriptLogic. The state is a parent GameObject and a uScript_GUI listener reference, an
 * event-registration flag, a block of local_ variables, six owner_Connection_ GameObject slots and
 * a long run of logic_ fields. Each logic_ name joins a type-like name, a parameter name and a
 * numeric suffix, and fields that share a suffix form one group of settings. All fields but the
 * first two carry explicit initializers, so every new instance starts from the same zeros, falses,
 * default(T) values, zero vectors or listed constants. None of the fields has an access modifier,
 * so C# makes each one private to boss_021_logic.
 */
using System;
using UnityEngine;

[NodePath("Graphs")]

[FriendlyName("Untitled", "")]
[System.Serializable]
public partial class boss_021_logic : uScriptLogic
{
/// <summary>
/// No initializer here, so this holds null until something assigns it, because
/// UnityEngine.GameObject is a class. Through the using UnityEngine directive, the plain GameObject
/// type used by the owner_Connection_ fields below is this same type.
/// </summary>
private UnityEngine.GameObject parentGameObject;
    
    /// <summary>
    /// Also has no initializer, so it holds default(uScript_GUI) until assigned. Any code that
    /// reads it before assignment must handle that default.
    /// </summary>
    private uScript_GUI thisScriptsOnGuiListener;
    /// <summary>
    /// The explicit false matches the value C# gives a bool field anyway, so removing the
    /// initializer would not change behaviour. Each new instance starts unregistered.
    /// </summary>
    private bool m_RegisteredForEvents = false;
    
   /// <summary>
   /// The local_ fields follow the alphabetical order of their names in lowercase, with digits
   /// compared as characters. That is why local_1008 sits between local_100 and local_107: "1008"
   /// sorts before "107" because '0' comes before '7'. The trailing part of each name matches the
   /// declared type, for example System_Int32 for int and System_Boolean for bool. The (int) and
   /// (bool) casts are identity conversions and change no value.
   /// </summary>
   int local_100_System_Int32 = (int)0;
   int local_1008_System_Int32 = (int)0;
   int local_107_System_Int32 = (int)0;
   /// <summary>
   /// There are sixteen numbered bool locals, local_498 through local_743, and every one starts
   /// false. They keep the string order of their numbers, so 702 follows 576.
   /// </summary>
   bool local_498_System_Boolean = (bool)false;
   bool local_506_System_Boolean = (bool)false;
   bool local_509_System_Boolean = (bool)false;
   bool local_529_System_Boolean = (bool)false;
   bool local_534_System_Boolean = (bool)false;
   bool local_541_System_Boolean = (bool)false;
   bool local_550_System_Boolean = (bool)false;
   bool local_576_System_Boolean = (bool)false;
   bool local_702_System_Boolean = (bool)false;
   bool local_710_System_Boolean = (bool)false;
   bool local_719_System_Boolean = (bool)false;
   bool local_722_System_Boolean = (bool)false;
   bool local_727_System_Boolean = (bool)false;
   bool local_728_System_Boolean = (bool)false;
   bool local_735_System_Boolean = (bool)false;
   bool local_743_System_Boolean = (bool)false;
   /// <summary>
   /// This int sorts after local_743 and before local_action_end_wait_time because '7' comes before
   /// 'a'. It starts at 0.
   /// </summary>
   int local_773_System_Int32 = (int)0;
   /// <summary>
   /// System.Single is the C# float type, so assigning (float)0 needs no further conversion. Every
   /// System.Single local in this block starts at 0.
   /// </summary>
   System.Single local_action_end_wait_time_System_Single = (float)0;
   /// <summary>
   /// Under the lowercase ordering, '_' (0x5F) comes before 'l' (0x6C) and 'r' (0x72). That places
   /// atk01_chg_time ahead of atk01L and atk01R, even though an ordinal comparison would put the
   /// capital L first.
   /// </summary>
   System.Single local_atk01_chg_time_System_Single = (float)0;
   System.Single local_atk01L_chg_time_System_Single = (float)0;
   System.Single local_atk01R_chg_time_System_Single = (float)0;
   System.Single local_atk02_chg_time_System_Single = (float)0;
   System.Single local_atk03_chg_time_System_Single = (float)0;
   /// <summary>
   /// The order here follows the same rule. "atk04" precedes "atkid" because '0' &lt; 'i',
   /// "atkid_before" precedes "atkid_system" because 'b' &lt; 's', and "atkid" precedes "atktype"
   /// because 'i' &lt; 't'. All four ints start at 0.
   /// </summary>
   int local_atk04_atktype_System_Int32 = (int)0;
   int local_atkID_Before_System_Int32 = (int)0;
   int local_atkID_System_Int32 = (int)0;
   int local_atktype_System_Int32 = (int)0;
   /// <summary>
   /// default(BossBase) yields null if BossBase is a class and an all-zero value if it is a struct.
   /// The same rule applies to every default(BossEffectBody) and
   /// default(BossObject_01_0014_RapidGun) slot in this block.
   /// </summary>
   BossBase local_bossbase_BossBase = default(BossBase);
   /// <summary>
   /// Four numbered BossFire slots, 1 to 4. Each starts at default(BossEffectBody).
   /// </summary>
   BossEffectBody local_BossFire_1_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_BossFire_2_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_BossFire_3_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_BossFire_4_BossEffectBody = default(BossEffectBody);
   /// <summary>
   /// The cannon_break and cannon_smoke groups each hold six slots, covering L and R crossed with
   /// center, left and right. Within each group they are ordered Lcenter, Lleft, Lright, Rcenter,
   /// Rleft, Rright because 'c' &lt; 'l' &lt; 'r' in lowercase.
   /// </summary>
   BossEffectBody local_cannon_break_Lcenter_eff_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_cannon_break_Lleft_eff_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_cannon_break_Lright_eff_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_cannon_break_Rcenter_eff_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_cannon_break_Rleft_eff_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_cannon_break_Rright_eff_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_cannon_smoke_Lcenter_eff_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_cannon_smoke_Lleft_eff_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_cannon_smoke_Lright_eff_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_cannon_smoke_Rcenter_eff_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_cannon_smoke_Rleft_eff_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_cannon_smoke_Rright_eff_BossEffectBody = default(BossEffectBody);
   /// <summary>
   /// This int starts at 0. It shares its name stem with
   /// logic_boss_021_level_param_difficulty_easy_1142, which also starts at 0.
   /// </summary>
   int local_difficulty_easy_System_Int32 = (int)0;
   /// <summary>
   /// Three numbered down_smoke slots. local_down_time follows them because "down_s" sorts before
   /// "down_t".
   /// </summary>
   BossEffectBody local_down_smoke_1_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_down_smoke_2_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_down_smoke_3_BossEffectBody = default(BossEffectBody);
   System.Single local_down_time_System_Single = (float)0;
   /// <summary>
   /// Fifteen fire slots: center, left and right, each with p1 through p5. All start at
   /// default(BossEffectBody).
   /// </summary>
   BossEffectBody local_fire_center_p1_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_fire_center_p2_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_fire_center_p3_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_fire_center_p4_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_fire_center_p5_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_fire_left_p1_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_fire_left_p2_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_fire_left_p3_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_fire_left_p4_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_fire_left_p5_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_fire_right_p1_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_fire_right_p2_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_fire_right_p3_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_fire_right_p4_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_fire_right_p5_BossEffectBody = default(BossEffectBody);
   /// <summary>
   /// This sorts before the HeadLaser fields because "has" precedes "hea". Like the logic_ hash
   /// fields below, it starts at 0.
   /// </summary>
   int local_hash_System_Int32 = (int)0;
   /// <summary>
   /// The numbered HeadLaser_yocho_1 to _3 come before HeadLaser_yocho_BossEffectBody because
   /// digits sort before 'b'. HeadLaserCharge comes after them all because '_' sorts before 'c'.
   /// </summary>
   BossEffectBody local_HeadLaser_yocho_1_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_HeadLaser_yocho_2_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_HeadLaser_yocho_3_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_HeadLaser_yocho_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_HeadLaserCharge_BossEffectBody = default(BossEffectBody);
   /// <summary>
   /// These four state bools all start false. IsWaitCountDown sorts after is_PilotAttack because
   /// the lowercase "is_" precedes "isw".
   /// </summary>
   bool local_is_dead_System_Boolean = (bool)false;
   bool local_is_down_System_Boolean = (bool)false;
   bool local_is_PilotAttack_System_Boolean = (bool)false;
   bool local_IsWaitCountDown_System_Boolean = (bool)false;
   /// <summary>
   /// The three L_frontcannon slots hold BossObject_01_0014_RapidGun values rather than
   /// BossEffectBody values. They start at that type's default, and the three R_frontcannon slots
   /// below mirror them.
   /// </summary>
   BossObject_01_0014_RapidGun local_L_frontcannon_center_BossObject_01_0014_RapidGun = default(BossObject_01_0014_RapidGun);
   BossObject_01_0014_RapidGun local_L_frontcannon_left_BossObject_01_0014_RapidGun = default(BossObject_01_0014_RapidGun);
   BossObject_01_0014_RapidGun local_L_frontcannon_right_BossObject_01_0014_RapidGun = default(BossObject_01_0014_RapidGun);
   /// <summary>
   /// The L_rapidgun_break flag sorts ahead of the Lcenter, Lleft and Lright cannon_break flags
   /// because "l_" precedes "lc". All four start false.
   /// </summary>
   bool local_L_rapidgun_break_System_Boolean = (bool)false;
   bool local_Lcenter_cannon_break_System_Boolean = (bool)false;
   bool local_Lleft_cannon_break_System_Boolean = (bool)false;
   bool local_Lright_cannon_break_System_Boolean = (bool)false;
   /// <summary>
   /// pilot_run_smoke precedes the PilotAttack fields because '_' sorts before 'a'.
   /// </summary>
   BossEffectBody local_pilot_run_smoke_BossEffectBody = default(BossEffectBody);
   /// <summary>
   /// The PilotAttack counters and timers start at 0: AttackTimes and MaxTimes are ints, and
   /// ChgTime and EndWaitTime are floats. pilotattack_Charge falls between AttackTimes and ChgTime
   /// because "attacktimes" &lt; "charge" &lt; "chgtime" in lowercase.
   /// </summary>
   int local_PilotAttack_AttackTimes_System_Int32 = (int)0;
   BossEffectBody local_pilotattack_Charge_BossEffectBody = default(BossEffectBody);
   System.Single local_PilotAttack_ChgTime_System_Single = (float)0;
   BossEffectBody local_pilotattack_end_smoke_BossEffectBody = default(BossEffectBody);
   System.Single local_PilotAttack_EndWaitTime_System_Single = (float)0;
   int local_PilotAttack_MaxTimes_System_Int32 = (int)0;
   BossEffectBody local_PilotFire_BossEffectBody = default(BossEffectBody);
   /// <summary>
   /// The R_ names follow the same ordering rule: R_frontcannon, then R_rapidgun_break, then
   /// rapidgun_smoke, then Rcenter, because "r_f" &lt; "r_r" &lt; "ra" &lt; "rc".
   /// </summary>
   BossObject_01_0014_RapidGun local_R_frontcannon_center_BossObject_01_0014_RapidGun = default(BossObject_01_0014_RapidGun);
   BossObject_01_0014_RapidGun local_R_frontcannon_left_BossObject_01_0014_RapidGun = default(BossObject_01_0014_RapidGun);
   BossObject_01_0014_RapidGun local_R_frontcannon_right_BossObject_01_0014_RapidGun = default(BossObject_01_0014_RapidGun);
   bool local_R_rapidgun_break_System_Boolean = (bool)false;
   BossEffectBody local_rapidgun_smoke_left_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_rapidgun_smoke_right_BossEffectBody = default(BossEffectBody);
   bool local_Rcenter_cannon_break_System_Boolean = (bool)false;
   bool local_Rleft_cannon_break_System_Boolean = (bool)false;
   bool local_Rright_cannon_break_System_Boolean = (bool)false;
   /// <summary>
   /// Both spatk ints start at 0. "cnt" sorts before "id".
   /// </summary>
   int local_spatk_cnt_System_Int32 = (int)0;
   int local_spatk_id_System_Int32 = (int)0;
   /// <summary>
   /// This starts false. The field logic_boss_021_SelectAttack_UnlockPilotAttack_1043 shares its
   /// name stem and also starts false.
   /// </summary>
   bool local_UnlockPilotAttack_System_Boolean = (bool)false;
   /// <summary>
   /// Both wait times start at 0, with AfterAttack before BeforeAttack because 'a' &lt; 'b'.
   /// </summary>
   System.Single local_WaitTime_AfterAttack_System_Single = (float)0;
   System.Single local_WaitTime_BeforeAttack_System_Single = (float)0;
   /// <summary>
   /// wall_ sorts before WindBlow_ because "wal" &lt; "win". WindBlow_L and WindBlow_R sort before
   /// WindblowPer because '_' precedes 'p'.
   /// </summary>
   BossEffectBody local_wall_l_eff_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_wall_r_eff_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_WindBlow_L_eff_BossEffectBody = default(BossEffectBody);
   BossEffectBody local_WindBlow_R_eff_BossEffectBody = default(BossEffectBody);
   /// <summary>
   /// Both percentage ints start at 0. Same-stem fields
   /// logic_boss_021_level_param_WindblowPer_OnArm_1142 and _OnFoot_1142 also start at 0.
   /// </summary>
   int local_WindblowPer_OnArm_System_Int32 = (int)0;
   int local_WindblowPer_OnFoot_System_Int32 = (int)0;
   /// <summary>
   /// Six owner_Connection_ slots, numbered 5, 7, 12, 54, 114 and 590 in ascending order. Each is
   /// explicitly set to null, which matches the default for a GameObject field.
   /// </summary>
   GameObject owner_Connection_5 = null;
   GameObject owner_Connection_7 = null;
   GameObject owner_Connection_12 = null;
   GameObject owner_Connection_54 = null;
   GameObject owner_Connection_114 = null;
   GameObject owner_Connection_590 = null;
   /// <summary>
   /// From here the logic_ fields appear in ascending order of their numeric suffix, from 1 up to
   /// 1204. A suffix can carry one field or several, such as Texture_8 with identifier_8. The field
   /// event_UnityEngine_GameObject_StateHash_10 at the end is the only field after this point that
   /// falls outside that order.
   /// </summary>
   BossBase logic_uScript_BossBaseFinishFirstContact_bossBase_1 = default(BossBase);
   BossBase logic_uScript_GetBossBase_bossBase_2 = default(BossBase);
   /// <summary>
   /// There are seventeen GUILayoutButton groups: 8, 34, 36, 37, 38, 64, 69, 85, 86, 134, 400, 401,
   /// 976, 978, 1030, 1123 and 1124. Each pairs a Texture that starts null, since
   /// UnityEngine.Texture is a class, with an identifier that starts at 0, so no two groups differ
   /// by identifier until one is assigned.
   /// </summary>
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_8 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_8 = (int)0;
   /// <summary>
   /// Every MecanimStateIs group in this class pairs a hash that starts at 0 with a hostOnly flag
   /// that starts false. The same holds for groups 23 through 856 below.
   /// </summary>
   int logic_uScript_MecanimStateIs_hash_13 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_13 = (bool)false;
   /// <summary>
   /// The literal 0.2 is a double that the cast narrows to the nearest float, 0.200000003. A test
   /// that compares this field with the double 0.2 will therefore not find them equal. The other
   /// Duration values, 0.5, 2, 3, 1, 4 and 1.5, are exact in float.
   /// </summary>
   float logic_uScript_DelayFixed_Duration_15 = (float)0.2;
   /// <summary>
   /// Every DelayFixed group that has a Duration field sets SingleFrame to true: suffixes 15, 25,
   /// 27, 44, 72, 78, 154 and 864. DrivenDelay starts false in every DelayFixed group of the class.
   /// </summary>
   bool logic_uScript_DelayFixed_SingleFrame_15 = (bool)true;
   bool logic_uScript_DelayFixed_DrivenDelay_15 = (bool)false;
   /// <summary>
   /// StateSetTrigger groups, such as this one and 32, 41 and 45, hold only a bossBase field, which
   /// starts at default(BossBase).
   /// </summary>
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_21 = default(BossBase);
   int logic_uScript_MecanimStateIs_hash_23 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_23 = (bool)false;
   float logic_uScript_DelayFixed_Duration_25 = (float)0.5;
   bool logic_uScript_DelayFixed_SingleFrame_25 = (bool)true;
   bool logic_uScript_DelayFixed_DrivenDelay_25 = (bool)false;
   /// <summary>
   /// With 2, Duration_27 is the largest of the first four delays, which run 0.2, 0.5, 2 and 3 for
   /// suffixes 15, 25, 27 and 44.
   /// </summary>
   float logic_uScript_DelayFixed_Duration_27 = (float)2;
   bool logic_uScript_DelayFixed_SingleFrame_27 = (bool)true;
   bool logic_uScript_DelayFixed_DrivenDelay_27 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_29 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_29 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_32 = default(BossBase);
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_34 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_34 = (int)0;
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_36 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_36 = (int)0;
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_37 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_37 = (int)0;
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_38 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_38 = (int)0;
   int logic_uScript_MecanimStateIs_hash_40 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_40 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_41 = default(BossBase);
   float logic_uScript_DelayFixed_Duration_44 = (float)3;
   bool logic_uScript_DelayFixed_SingleFrame_44 = (bool)true;
   bool logic_uScript_DelayFixed_DrivenDelay_44 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_45 = default(BossBase);
   /// <summary>
   /// The StateTransition groups 46, 47, 48, 66, 68 and 592 each hold only a bossBase field,
   /// starting at default(BossBase).
   /// </summary>
   BossBase logic_uScript_BossBaseStateTransition_bossBase_46 = default(BossBase);
   BossBase logic_uScript_BossBaseStateTransition_bossBase_47 = default(BossBase);
   BossBase logic_uScript_BossBaseStateTransition_bossBase_48 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_50 = default(BossBase);
   int logic_uScript_MecanimStateIs_hash_51 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_51 = (bool)false;
   /// <summary>
   /// The SendSignal groups each hold one objectToSignal GameObject that starts null. These include
   /// 55, 149, 243, 484 to 489, 658, 677, 771, 867, 919, 930, 931, 986, 1014, 1016, 1046, 1097,
   /// 1117, 1118, 1125, 1126, 1168 and 1181.
   /// </summary>
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_55 = default(UnityEngine.GameObject);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_59 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_60 = default(BossBase);
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_64 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_64 = (int)0;
   BossBase logic_uScript_BossBaseStateTransition_bossBase_66 = default(BossBase);
   BossBase logic_uScript_BossBaseStateTransition_bossBase_68 = default(BossBase);
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_69 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_69 = (int)0;
   int logic_uScript_MecanimStateIs_hash_70 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_70 = (bool)false;
   float logic_uScript_DelayFixed_Duration_72 = (float)1;
   bool logic_uScript_DelayFixed_SingleFrame_72 = (bool)true;
   bool logic_uScript_DelayFixed_DrivenDelay_72 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_74 = default(BossBase);
   int logic_uScript_MecanimStateIs_hash_76 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_76 = (bool)false;
   /// <summary>
   /// At 4, Duration_78 is the largest Duration value declared in this class.
   /// </summary>
   float logic_uScript_DelayFixed_Duration_78 = (float)4;
   bool logic_uScript_DelayFixed_SingleFrame_78 = (bool)true;
   bool logic_uScript_DelayFixed_DrivenDelay_78 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_82 = default(BossBase);
   /// <summary>
   /// Most SetBool Target fields start false. Only suffixes 172, 1145 and 1200 start true, and
   /// these are starting values only.
   /// </summary>
   bool logic_uScriptAct_SetBool_Target_84 = (bool)false;
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_85 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_85 = (int)0;
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_86 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_86 = (int)0;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_94 = default(BossBase);
   /// <summary>
   /// SetRandomInt groups 99, 106 and 772 set Min to 1. Group 873 instead sets Max to 2 and has no
   /// Min field, while 992 and 999 declare only TargetInt. Every TargetInt starts at 0.
   /// </summary>
   int logic_uScriptAct_SetRandomInt_Min_99 = (int)1;
   int logic_uScriptAct_SetRandomInt_TargetInt_99 = (int)0;
   /// <summary>
   /// CompareInt A values differ by group: 101 holds 1, 108 holds 2, 163 holds 0, 164 holds 1, 275
   /// holds 0, and 888, 895 and 900 hold 1, 2 and 0.
   /// </summary>
   int logic_uScriptCon_CompareInt_A_101 = (int)1;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_103 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_105 = default(BossBase);
   int logic_uScriptAct_SetRandomInt_Min_106 = (int)1;
   int logic_uScriptAct_SetRandomInt_TargetInt_106 = (int)0;
   int logic_uScriptCon_CompareInt_A_108 = (int)2;
   /// <summary>
   /// SetPosition appears for suffixes 111 and 1182, each with only a bossBase field.
   /// </summary>
   BossBase logic_uScript_BossBaseSetPosition_bossBase_111 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_116 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_120 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_122 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_125 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_127 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_129 = default(BossBase);
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_134 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_134 = (int)0;
   /// <summary>
   /// SetInt groups 135, 159, 834, 879 and 967 declare both Value and Target, all 0. Groups 160,
   /// 362, 837, 971, 975, 981, 984 and 994 declare only Target, also 0.
   /// </summary>
   int logic_uScriptAct_SetInt_Value_135 = (int)0;
   int logic_uScriptAct_SetInt_Target_135 = (int)0;
   /// <summary>
   /// Every CreateBossEffect group pairs a bossBase with an effectBody, and both start at their
   /// type's default.
   /// </summary>
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_145 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_145 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_146 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_146 = default(BossEffectBody);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_149 = default(UnityEngine.GameObject);
   int logic_uScript_MecanimStateIs_hash_151 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_151 = (bool)false;
   /// <summary>
   /// MoveNextWeak appears for suffixes 153 and 335, with only a bossBase field.
   /// </summary>
   BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_153 = default(BossBase);
   float logic_uScript_DelayFixed_Duration_154 = (float)1.5;
   bool logic_uScript_DelayFixed_SingleFrame_154 = (bool)true;
   bool logic_uScript_DelayFixed_DrivenDelay_154 = (bool)false;
   int logic_uScriptAct_SetInt_Value_159 = (int)0;
   int logic_uScriptAct_SetInt_Target_159 = (int)0;
   int logic_uScriptAct_SetInt_Target_160 = (int)0;
   int logic_uScriptCon_CompareInt_A_163 = (int)0;
   int logic_uScriptCon_CompareInt_A_164 = (int)1;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_167 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_169 = default(BossBase);
   bool logic_uScriptAct_SetBool_Target_172 = (bool)true;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_174 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_176 = default(BossBase);
   bool logic_uScriptAct_SetBool_Target_177 = (bool)false;
   /// <summary>
   /// CompareBool starting values are mixed: this one is true, while 351 is false and 352 is true.
   /// A group's starting value cannot be inferred from its neighbours.
   /// </summary>
   bool logic_uScriptCon_CompareBool_Bool_179 = (bool)true;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_182 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_182 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_187 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_187 = default(BossEffectBody);
   bool logic_uScriptAct_SetBool_Target_188 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_193 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_193 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_194 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_194 = default(BossEffectBody);
   bool logic_uScriptAct_SetBool_Target_195 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_200 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_200 = default(BossEffectBody);
   bool logic_uScriptAct_SetBool_Target_202 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_203 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_203 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_206 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_206 = default(BossEffectBody);
   bool logic_uScriptAct_SetBool_Target_209 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_212 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_212 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_215 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_215 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_216 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_216 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_217 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_217 = default(BossEffectBody);
   bool logic_uScriptAct_SetBool_Target_218 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_221 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_222 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_222 = default(BossEffectBody);
   /// <summary>
   /// This DelayFixed group, like 240, 259 and many later suffixes, has no Duration field, only
   /// SingleFrame and DrivenDelay. Groups 246, 368, 607, 631, 633, 641, 651 and 652 set SingleFrame
   /// true, and the other Duration-less groups set it false.
   /// </summary>
   bool logic_uScript_DelayFixed_SingleFrame_239 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_239 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_240 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_240 = (bool)false;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_243 = default(UnityEngine.GameObject);
   bool logic_uScript_DelayFixed_SingleFrame_246 = (bool)true;
   bool logic_uScript_DelayFixed_DrivenDelay_246 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_247 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_247 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_251 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_251 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_254 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_254 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_258 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_258 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_259 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_259 = (bool)false;
   /// <summary>
   /// Unlike CreateBossEffect, each DestroyBossEffect group declares only an effectBody field and
   /// no bossBase. Each effectBody starts at default(BossEffectBody).
   /// </summary>
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_260 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_265 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_266 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_267 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_268 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_268 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_269 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_269 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_272 = default(BossEffectBody);
   int logic_uScriptCon_CompareInt_A_275 = (int)0;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_279 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_279 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_280 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_280 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_282 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_282 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_286 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_286 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_288 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_288 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_292 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_292 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_297 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_297 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_298 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_298 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_301 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_301 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_303 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_303 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_306 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_308 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_309 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_312 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_314 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_316 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_318 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_319 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_322 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_324 = default(BossEffectBody);
   int logic_uScript_MecanimStateIs_hash_327 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_327 = (bool)false;
   BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_331 = default(BossBase);
   /// <summary>
   /// default(string) is null, not an empty string, so each GetCurrentWeak targetName (331, 1027,
   /// 1045 and 1070) starts null. Reading its Length before assignment would throw a
   /// NullReferenceException.
   /// </summary>
   string logic_uScript_BossBaseGetCurrentWeak_targetName_331 = default(string);
   BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_335 = default(BossBase);
   bool logic_uScriptCon_CompareBool_Bool_351 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_352 = (bool)true;
   bool logic_uScriptCon_CompareBool_Bool_355 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_357 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_359 = (bool)false;
   int logic_uScriptAct_SetInt_Target_362 = (int)0;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_365 = default(BossBase);
   bool logic_uScript_DelayFixed_SingleFrame_368 = (bool)true;
   bool logic_uScript_DelayFixed_DrivenDelay_368 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_370 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_370 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_372 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_372 = (bool)false;
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_373 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_377 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_377 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_381 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_382 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_382 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_383 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_383 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_385 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_385 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_387 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_387 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_391 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_391 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_394 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_396 = default(BossBase);
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_400 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_400 = (int)0;
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_401 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_401 = (int)0;
   bool logic_uScript_DelayFixed_SingleFrame_402 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_402 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_403 = (bool)true;
   bool logic_uScriptCon_CompareBool_Bool_405 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_408 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_409 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_411 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_414 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_415 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_415 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_417 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_417 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_419 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_419 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_421 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_421 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_422 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_422 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_424 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_424 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_427 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_427 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_429 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_429 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_430 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_430 = default(BossEffectBody);
   bool logic_uScriptCon_CompareBool_Bool_433 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_436 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_438 = (bool)false;
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_439 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_442 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_443 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_446 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_448 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_450 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_452 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_455 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_457 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_458 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_461 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_463 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_466 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_467 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_468 = default(BossEffectBody);
   /// <summary>
   /// Each RiseInterruption group (469, 490, 591, 1184, 1185 and 1199) holds one objectToSignal
   /// GameObject that starts null.
   /// </summary>
   UnityEngine.GameObject logic_uScript_RiseInterruption_objectToSignal_469 = default(UnityEngine.GameObject);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_474 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_474 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_476 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_481 = default(BossBase);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_483 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_483 = default(BossEffectBody);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_484 = default(UnityEngine.GameObject);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_485 = default(UnityEngine.GameObject);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_486 = default(UnityEngine.GameObject);
   bool logic_uScriptCon_CompareBool_Bool_488 = (bool)false;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_489 = default(UnityEngine.GameObject);
   UnityEngine.GameObject logic_uScript_RiseInterruption_objectToSignal_490 = default(UnityEngine.GameObject);
   /// <summary>
   /// The GetPosture group 491 starts with a zero position, a zero rotation and a zero forword
   /// vector, because default(Vector3) has x, y and z all 0.
   /// </summary>
   BossBase logic_uScript_BossBaseGetPosture_bossBase_491 = default(BossBase);
   UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_position_491 = default(UnityEngine.Vector3);
   System.Single logic_uScript_BossBaseGetPosture_rotation_491 = (float)0;
   UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_forword_491 = default(UnityEngine.Vector3);
   /// <summary>
   /// There are sixteen BossBase014GetWeakActivity groups: 496, 505, 512, 528, 537, 547, 551, 566,
   /// 692, 697, 703, 709, 726, 731, 733 and 737. Each active flag starts false.
   /// </summary>
   BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_496 = default(BossBase);
   bool logic_uScript_BossBase014GetWeakActivity_active_496 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_499 = (bool)true;
   bool logic_uScriptAct_SetBool_Target_500 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_504 = (bool)true;
   BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_505 = default(BossBase);
   bool logic_uScript_BossBase014GetWeakActivity_active_505 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_507 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_510 = (bool)true;
   BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_512 = default(BossBase);
   bool logic_uScript_BossBase014GetWeakActivity_active_512 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_513 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_516 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_516 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_519 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_519 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_520 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_520 = default(BossEffectBody);
   bool logic_uScriptCon_CompareBool_Bool_527 = (bool)false;
   BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_528 = default(BossBase);
   bool logic_uScript_BossBase014GetWeakActivity_active_528 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_530 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_531 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_531 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_532 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_532 = default(BossEffectBody);
   bool logic_uScriptCon_CompareBool_Bool_535 = (bool)false;
   BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_537 = default(BossBase);
   bool logic_uScript_BossBase014GetWeakActivity_active_537 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_540 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_545 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_546 = (bool)false;
   BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_547 = default(BossBase);
   bool logic_uScript_BossBase014GetWeakActivity_active_547 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_549 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_549 = default(BossEffectBody);
   BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_551 = default(BossBase);
   bool logic_uScript_BossBase014GetWeakActivity_active_551 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_552 = (bool)false;
   /// <summary>
   /// BossBase014SetActiveRapidGun value flags alternate by group. Groups 555, 573 and 579 start
   /// true, and 559, 562 and 577 start false. Every instance field starts at
   /// default(BossObject_01_0014_RapidGun).
   /// </summary>
   BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_555 = default(BossObject_01_0014_RapidGun);
   bool logic_uScript_BossBase014SetActiveRapidGun_value_555 = (bool)true;
   BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_559 = default(BossObject_01_0014_RapidGun);
   bool logic_uScript_BossBase014SetActiveRapidGun_value_559 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_560 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_561 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_561 = default(BossEffectBody);
   BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_562 = default(BossObject_01_0014_RapidGun);
   bool logic_uScript_BossBase014SetActiveRapidGun_value_562 = (bool)false;
   BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_566 = default(BossBase);
   bool logic_uScript_BossBase014GetWeakActivity_active_566 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_568 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_568 = default(BossEffectBody);
   bool logic_uScriptAct_SetBool_Target_569 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_570 = (bool)false;
   BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_573 = default(BossObject_01_0014_RapidGun);
   bool logic_uScript_BossBase014SetActiveRapidGun_value_573 = (bool)true;
   BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_577 = default(BossObject_01_0014_RapidGun);
   bool logic_uScript_BossBase014SetActiveRapidGun_value_577 = (bool)false;
   BossObject_01_0014_RapidGun logic_uScript_BossBase014SetActiveRapidGun_instance_579 = default(BossObject_01_0014_RapidGun);
   bool logic_uScript_BossBase014SetActiveRapidGun_value_579 = (bool)true;
   /// <summary>
   /// SetTargetRange groups 580 and 585 start with both ground and air false. Group 583 declares
   /// only bossBase.
   /// </summary>
   BossBase logic_uScript_BossBaseSetTargetRange_bossBase_580 = default(BossBase);
   bool logic_uScript_BossBaseSetTargetRange_ground_580 = (bool)false;
   bool logic_uScript_BossBaseSetTargetRange_air_580 = (bool)false;
   BossBase logic_uScript_BossBaseSetTargetRange_bossBase_583 = default(BossBase);
   BossBase logic_uScript_BossBaseSetTargetRange_bossBase_585 = default(BossBase);
   bool logic_uScript_BossBaseSetTargetRange_ground_585 = (bool)false;
   bool logic_uScript_BossBaseSetTargetRange_air_585 = (bool)false;
   UnityEngine.GameObject logic_uScript_RiseInterruption_objectToSignal_591 = default(UnityEngine.GameObject);
   BossBase logic_uScript_BossBaseStateTransition_bossBase_592 = default(BossBase);
   bool logic_uScriptCon_CompareBool_Bool_595 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_596 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_596 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_598 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_598 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_599 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_599 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_601 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_601 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_606 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_606 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_607 = (bool)true;
   bool logic_uScript_DelayFixed_DrivenDelay_607 = (bool)false;
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_608 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_609 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_611 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_611 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_612 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_612 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_616 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_616 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_618 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_620 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_620 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_621 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_621 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_623 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_623 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_625 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_625 = default(BossEffectBody);
   int logic_uScript_MecanimStateIs_hash_627 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_627 = (bool)false;
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_629 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_631 = (bool)true;
   bool logic_uScript_DelayFixed_DrivenDelay_631 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_633 = (bool)true;
   bool logic_uScript_DelayFixed_DrivenDelay_633 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_634 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_634 = default(BossEffectBody);
   int logic_uScript_MecanimStateIs_hash_637 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_637 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_638 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_638 = (bool)false;
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_639 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_641 = (bool)true;
   bool logic_uScript_DelayFixed_DrivenDelay_641 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_644 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_644 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_645 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_646 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_646 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_648 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_648 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_651 = (bool)true;
   bool logic_uScript_DelayFixed_DrivenDelay_651 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_652 = (bool)true;
   bool logic_uScript_DelayFixed_DrivenDelay_652 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_655 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_655 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_656 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_656 = default(BossEffectBody);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_658 = default(UnityEngine.GameObject);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_659 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_660 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_661 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_661 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_663 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_663 = default(BossEffectBody);
   int logic_uScript_MecanimStateIs_hash_664 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_664 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_668 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_668 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_669 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_669 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_672 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_672 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_673 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_673 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_675 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_676 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_676 = (bool)false;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_677 = default(UnityEngine.GameObject);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_680 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_680 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_681 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_682 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_682 = (bool)false;
   BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_692 = default(BossBase);
   bool logic_uScript_BossBase014GetWeakActivity_active_692 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_694 = (bool)false;
   BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_697 = default(BossBase);
   bool logic_uScript_BossBase014GetWeakActivity_active_697 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_698 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_699 = (bool)false;
   BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_703 = default(BossBase);
   bool logic_uScript_BossBase014GetWeakActivity_active_703 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_707 = (bool)true;
   bool logic_uScriptCon_CompareBool_Bool_708 = (bool)false;
   BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_709 = default(BossBase);
   bool logic_uScript_BossBase014GetWeakActivity_active_709 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_711 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_717 = (bool)true;
   bool logic_uScriptAct_SetBool_Target_718 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_720 = (bool)true;
   bool logic_uScriptCon_CompareBool_Bool_721 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_723 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_724 = (bool)false;
   BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_726 = default(BossBase);
   bool logic_uScript_BossBase014GetWeakActivity_active_726 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_729 = (bool)false;
   BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_731 = default(BossBase);
   bool logic_uScript_BossBase014GetWeakActivity_active_731 = (bool)false;
   BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_733 = default(BossBase);
   bool logic_uScript_BossBase014GetWeakActivity_active_733 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_736 = (bool)false;
   BossBase logic_uScript_BossBase014GetWeakActivity_bossBase_737 = default(BossBase);
   bool logic_uScript_BossBase014GetWeakActivity_active_737 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_739 = (bool)true;
   bool logic_uScriptCon_CompareBool_Bool_742 = (bool)false;
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_745 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_746 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_748 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_749 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_750 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_751 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_752 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_753 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_755 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_757 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_758 = default(BossEffectBody);
   int logic_uScript_MecanimStateIs_hash_760 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_760 = (bool)false;
   /// <summary>
   /// The first_contact group holds only a bossBase field, starting at default(BossBase).
   /// </summary>
   BossBase logic_boss_021_first_contact_bossBase_764 = default(BossBase);
   bool logic_uScriptAct_SetBool_Target_765 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_766 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_769 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_769 = (bool)false;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_771 = default(UnityEngine.GameObject);
   int logic_uScriptAct_SetRandomInt_Min_772 = (int)1;
   int logic_uScriptAct_SetRandomInt_TargetInt_772 = (int)0;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_776 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_776 = default(BossEffectBody);
   /// <summary>
   /// FindTargetRandom uses the same hostOnly name as the MecanimStateIs groups, and it too starts
   /// false.
   /// </summary>
   BossBase logic_uScript_BossBaseFindTargetRandom_bossBase_780 = default(BossBase);
   bool logic_uScript_BossBaseFindTargetRandom_hostOnly_780 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_782 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_782 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_786 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_786 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_788 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_788 = (bool)false;
   /// <summary>
   /// CreateEffect groups 789 and 797 use a different name from CreateBossEffect but have the same
   /// bossBase and effectBody pair.
   /// </summary>
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_789 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_789 = default(BossEffectBody);
   /// <summary>
   /// new Vector3(0, 0, 0) gives the same value as default(Vector3), so both SetVector3 targets,
   /// 791 and 792, start at the origin. The (float) casts change nothing.
   /// </summary>
   UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_791 = new Vector3( (float)0, (float)0, (float)0 );
   UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_792 = new Vector3( (float)0, (float)0, (float)0 );
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_795 = default(BossBase);
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_797 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_797 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_799 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_803 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_803 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_805 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_805 = (bool)false;
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_807 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_808 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_808 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_810 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_810 = default(BossEffectBody);
   /// <summary>
   /// The ManualSwitch CurrentOutput fields, 812, 814 and 1001, are initialised to 0 without a
   /// cast. The value matches the cast-style int fields.
   /// </summary>
   int logic_uScriptCon_ManualSwitch_CurrentOutput_812 = 0;
   int logic_uScriptCon_ManualSwitch_CurrentOutput_814 = 0;
   /// <summary>
   /// There are six SpreadHeadLaser groups: 817, 819, 822, 825, 830 and 832. Each pairs a bossBase
   /// with a yochoEffectBody, both starting at their defaults.
   /// </summary>
   BossBase logic_boss_021_SpreadHeadLaser_bossBase_817 = default(BossBase);
   BossEffectBody logic_boss_021_SpreadHeadLaser_yochoEffectBody_817 = default(BossEffectBody);
   BossBase logic_boss_021_SpreadHeadLaser_bossBase_819 = default(BossBase);
   BossEffectBody logic_boss_021_SpreadHeadLaser_yochoEffectBody_819 = default(BossEffectBody);
   BossBase logic_boss_021_SpreadHeadLaser_bossBase_822 = default(BossBase);
   BossEffectBody logic_boss_021_SpreadHeadLaser_yochoEffectBody_822 = default(BossEffectBody);
   BossBase logic_boss_021_SpreadHeadLaser_bossBase_825 = default(BossBase);
   BossEffectBody logic_boss_021_SpreadHeadLaser_yochoEffectBody_825 = default(BossEffectBody);
   BossBase logic_boss_021_SpreadHeadLaser_bossBase_830 = default(BossBase);
   BossEffectBody logic_boss_021_SpreadHeadLaser_yochoEffectBody_830 = default(BossEffectBody);
   BossBase logic_boss_021_SpreadHeadLaser_bossBase_832 = default(BossBase);
   BossEffectBody logic_boss_021_SpreadHeadLaser_yochoEffectBody_832 = default(BossEffectBody);
   int logic_uScriptAct_SetInt_Value_834 = (int)0;
   int logic_uScriptAct_SetInt_Target_834 = (int)0;
   /// <summary>
   /// Both SetFloat groups, 836 and 841, start with Value 1 and Target 0. Both numbers are exact in
   /// float.
   /// </summary>
   System.Single logic_uScriptAct_SetFloat_Value_836 = (float)1;
   System.Single logic_uScriptAct_SetFloat_Target_836 = (float)0;
   int logic_uScriptAct_SetInt_Target_837 = (int)0;
   System.Single logic_uScriptAct_SetFloat_Value_841 = (float)1;
   System.Single logic_uScriptAct_SetFloat_Target_841 = (float)0;
   bool logic_uScriptCon_CompareBool_Bool_843 = (bool)false;
   /// <summary>
   /// FireMissileCustomized groups declare different fields. 844 has IsClockwise false, 846 and 848
   /// have only bossBase, 903 has MoveZ 0, 907 has MoveX 0, and 914 has MoveZ 0 with IsClockwise
   /// true.
   /// </summary>
   BossBase logic_boss_021_FireMissileCustomized_bossBase_844 = default(BossBase);
   bool logic_boss_021_FireMissileCustomized_IsClockwise_844 = (bool)false;
   BossBase logic_boss_021_FireMissileCustomized_bossBase_846 = default(BossBase);
   BossBase logic_boss_021_FireMissileCustomized_bossBase_848 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_850 = default(BossBase);
   int logic_uScript_MecanimStateIs_hash_852 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_852 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_853 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_853 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_854 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_854 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_855 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_855 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_856 = (int)0;
   bool logic_uScript_MecanimStateIs_hostOnly_856 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_862 = default(BossBase);
   float logic_uScript_DelayFixed_Duration_864 = (float)3;
   bool logic_uScript_DelayFixed_SingleFrame_864 = (bool)true;
   bool logic_uScript_DelayFixed_DrivenDelay_864 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_865 = default(BossBase);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_867 = default(UnityEngine.GameObject);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_868 = default(BossBase);
   /// <summary>
   /// The PilotAttack group 871 starts its AttackTimes at 0.
   /// </summary>
   BossBase logic_boss_021_PilotAttack_bossBase_871 = default(BossBase);
   int logic_boss_021_PilotAttack_AttackTimes_871 = (int)0;
   int logic_uScriptAct_SetRandomInt_Max_873 = (int)2;
   int logic_uScriptAct_SetRandomInt_TargetInt_873 = (int)0;
   int logic_uScriptAct_SetInt_Value_879 = (int)0;
   int logic_uScriptAct_SetInt_Target_879 = (int)0;
   /// <summary>
   /// The five PilotAttackCharge groups, 881, 882, 891, 899 and 924, each start with chgTime 0 and
   /// FireEffectBody at default(BossEffectBody).
   /// </summary>
   BossBase logic_boss_021_PilotAttackCharge_bossBase_881 = default(BossBase);
   System.Single logic_boss_021_PilotAttackCharge_chgTime_881 = (float)0;
   BossEffectBody logic_boss_021_PilotAttackCharge_FireEffectBody_881 = default(BossEffectBody);
   BossBase logic_boss_021_PilotAttackCharge_bossBase_882 = default(BossBase);
   System.Single logic_boss_021_PilotAttackCharge_chgTime_882 = (float)0;
   BossEffectBody logic_boss_021_PilotAttackCharge_FireEffectBody_882 = default(BossEffectBody);
   int logic_uScriptCon_CompareInt_A_888 = (int)1;
   BossBase logic_boss_021_PilotAttackCharge_bossBase_891 = default(BossBase);
   System.Single logic_boss_021_PilotAttackCharge_chgTime_891 = (float)0;
   BossEffectBody logic_boss_021_PilotAttackCharge_FireEffectBody_891 = default(BossEffectBody);
   int logic_uScriptCon_CompareInt_A_895 = (int)2;
   BossBase logic_boss_021_PilotAttackCharge_bossBase_899 = default(BossBase);
   System.Single logic_boss_021_PilotAttackCharge_chgTime_899 = (float)0;
   BossEffectBody logic_boss_021_PilotAttackCharge_FireEffectBody_899 = default(BossEffectBody);
   int logic_uScriptCon_CompareInt_A_900 = (int)0;
   BossBase logic_boss_021_FireMissileCustomized_bossBase_903 = default(BossBase);
   System.Single logic_boss_021_FireMissileCustomized_MoveZ_903 = (float)0;
   bool logic_uScriptCon_CompareBool_Bool_904 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_906 = (bool)false;
   BossBase logic_boss_021_FireMissileCustomized_bossBase_907 = default(BossBase);
   System.Single logic_boss_021_FireMissileCustomized_MoveX_907 = (float)0;
   bool logic_uScriptCon_CompareBool_Bool_908 = (bool)false;
   BossBase logic_boss_021_FireMissileCustomized_bossBase_914 = default(BossBase);
   System.Single logic_boss_021_FireMissileCustomized_MoveZ_914 = (float)0;
   bool logic_boss_021_FireMissileCustomized_IsClockwise_914 = (bool)true;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_916 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_917 = default(BossBase);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_919 = default(UnityEngine.GameObject);
   bool logic_uScript_DelayFixed_SingleFrame_923 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_923 = (bool)false;
   BossBase logic_boss_021_PilotAttackCharge_bossBase_924 = default(BossBase);
   System.Single logic_boss_021_PilotAttackCharge_chgTime_924 = (float)0;
   BossEffectBody logic_boss_021_PilotAttackCharge_FireEffectBody_924 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_928 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_928 = default(BossEffectBody);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_930 = default(UnityEngine.GameObject);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_931 = default(UnityEngine.GameObject);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_936 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_936 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_939 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_939 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_941 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_941 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_944 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_944 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_947 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_947 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_951 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_957 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_958 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_959 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_960 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_962 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_965 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_965 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_966 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_966 = (bool)false;
   int logic_uScriptAct_SetInt_Value_967 = (int)0;
   int logic_uScriptAct_SetInt_Target_967 = (int)0;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_970 = default(BossBase);
   int logic_uScriptAct_SetInt_Target_971 = (int)0;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_973 = default(BossBase);
   int logic_uScriptAct_SetInt_Target_975 = (int)0;
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_976 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_976 = (int)0;
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_978 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_978 = (int)0;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_979 = default(BossBase);
   int logic_uScriptAct_SetInt_Target_981 = (int)0;
   int logic_uScriptAct_SetInt_Target_984 = (int)0;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_986 = default(UnityEngine.GameObject);
   int logic_uScriptAct_SetRandomInt_TargetInt_992 = (int)0;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_993 = default(BossBase);
   int logic_uScriptAct_SetInt_Target_994 = (int)0;
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_997 = default(BossEffectBody);
   int logic_uScriptAct_SetRandomInt_TargetInt_999 = (int)0;
   int logic_uScriptCon_ManualSwitch_CurrentOutput_1001 = 0;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1005 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1005 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1006 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1007 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1007 = default(BossEffectBody);
   /// <summary>
   /// Group 1011 is the only CompareInt group that sets B to a large constant: it starts with A 1
   /// and B 2000. Group 1074 is the other one with a B field, starting at A 0 and B 1.
   /// </summary>
   int logic_uScriptCon_CompareInt_A_1011 = (int)1;
   int logic_uScriptCon_CompareInt_B_1011 = (int)2000;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_1013 = default(BossBase);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1014 = default(UnityEngine.GameObject);
   bool logic_uScript_DelayFixed_SingleFrame_1015 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1015 = (bool)false;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1016 = default(UnityEngine.GameObject);
   bool logic_uScriptAct_SetBool_Target_1017 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_1019 = (bool)true;
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1022 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1023 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_1027 = default(BossBase);
   string logic_uScript_BossBaseGetCurrentWeak_targetName_1027 = default(string);
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_1030 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_1030 = (int)0;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_1032 = default(BossBase);
   bool logic_uScript_DelayFixed_SingleFrame_1037 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1037 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_1040 = (bool)false;
   BossBase logic_boss_021_SelectAttack_bossBase_1043 = default(BossBase);
   bool logic_boss_021_SelectAttack_UnlockPilotAttack_1043 = (bool)false;
   /// <summary>
   /// This is the only string field in the class with a non-null starting value. The GetCurrentWeak
   /// targetName strings all start null.
   /// </summary>
   string logic_boss_021_SelectAttack_SignalName_1043 = "SelfdestructSubC";
   BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_1045 = default(BossBase);
   string logic_uScript_BossBaseGetCurrentWeak_targetName_1045 = default(string);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1046 = default(UnityEngine.GameObject);
   bool logic_uScriptAct_SetBool_Target_1049 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_1051 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_1053 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_1056 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_1059 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_1060 = (bool)true;
   /// <summary>
   /// The WeakTrackPilot groups, 1064, 1076, 1078, 1092 and 1095, each hold only a bossBase field.
   /// </summary>
   BossBase logic_uScript_BossBase021WeakTrackPilot_bossBase_1064 = default(BossBase);
   BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_1070 = default(BossBase);
   string logic_uScript_BossBaseGetCurrentWeak_targetName_1070 = default(string);
   int logic_uScriptCon_CompareInt_A_1074 = (int)0;
   int logic_uScriptCon_CompareInt_B_1074 = (int)1;
   BossBase logic_uScript_BossBase021WeakTrackPilot_bossBase_1076 = default(BossBase);
   BossBase logic_uScript_BossBase021WeakTrackPilot_bossBase_1078 = default(BossBase);
   bool logic_uScriptAct_SetBool_Target_1079 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_1082 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_1083 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1083 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_1084 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_1087 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_1088 = default(BossBase);
   bool logic_uScriptAct_SetBool_Target_1091 = (bool)false;
   BossBase logic_uScript_BossBase021WeakTrackPilot_bossBase_1092 = default(BossBase);
   BossBase logic_uScript_BossBase021WeakTrackPilot_bossBase_1095 = default(BossBase);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1097 = default(UnityEngine.GameObject);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1099 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1100 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1102 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1104 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1107 = default(BossEffectBody);
   /// <summary>
   /// The windblow groups 1108 and 1110 hold only a bossBase field.
   /// </summary>
   BossBase logic_boss_021_windblow_bossBase_1108 = default(BossBase);
   BossBase logic_boss_021_windblow_bossBase_1110 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1115 = default(BossEffectBody);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1117 = default(UnityEngine.GameObject);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1118 = default(UnityEngine.GameObject);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_1120 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_1121 = default(BossBase);
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_1123 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_1123 = (int)0;
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_1124 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_1124 = (int)0;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1125 = default(UnityEngine.GameObject);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1126 = default(UnityEngine.GameObject);
   bool logic_uScriptCon_CompareBool_Bool_1138 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_1140 = (bool)false;
   /// <summary>
   /// The level_param group 1142 has a bossBase plus thirteen value fields, all starting at 0.
   /// Several share name stems with local_ fields, such as atk01_chg_time, action_end_wait_time and
   /// down_time. Here atk01R is declared before atk01L, the reverse of the local_ ordering.
   /// </summary>
   BossBase logic_boss_021_level_param_bossBase_1142 = default(BossBase);
   System.Single logic_boss_021_level_param_atk01_chg_time_1142 = (float)0;
   System.Single logic_boss_021_level_param_atk01R_chg_time_1142 = (float)0;
   System.Single logic_boss_021_level_param_atk01L_chg_time_1142 = (float)0;
   System.Single logic_boss_021_level_param_atk02_chg_time_1142 = (float)0;
   System.Single logic_boss_021_level_param_atk03_chg_time_1142 = (float)0;
   System.Single logic_boss_021_level_param_atk05_chg_time_1142 = (float)0;
   int logic_boss_021_level_param_atk05_max_count_1142 = (int)0;
   System.Single logic_boss_021_level_param_atk05_end_wait_time_1142 = (float)0;
   int logic_boss_021_level_param_WindblowPer_OnArm_1142 = (int)0;
   int logic_boss_021_level_param_WindblowPer_OnFoot_1142 = (int)0;
   System.Single logic_boss_021_level_param_action_end_wait_time_1142 = (float)0;
   System.Single logic_boss_021_level_param_down_time_1142 = (float)0;
   int logic_boss_021_level_param_difficulty_easy_1142 = (int)0;
   bool logic_uScriptAct_SetBool_Target_1145 = (bool)true;
   bool logic_uScriptAct_SetBool_Target_1147 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1151 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1151 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1152 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1155 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1156 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_1158 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1158 = (bool)false;
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1159 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_1161 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1161 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_1162 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1162 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_1164 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1164 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_1166 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1166 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_1167 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1167 = (bool)false;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1168 = default(UnityEngine.GameObject);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1171 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1173 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1175 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1178 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_1179 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1179 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_1180 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1180 = (bool)false;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1181 = default(UnityEngine.GameObject);
   BossBase logic_uScript_BossBaseSetPosition_bossBase_1182 = default(BossBase);
   UnityEngine.GameObject logic_uScript_RiseInterruption_objectToSignal_1184 = default(UnityEngine.GameObject);
   UnityEngine.GameObject logic_uScript_RiseInterruption_objectToSignal_1185 = default(UnityEngine.GameObject);
   bool logic_uScriptCon_CompareBool_Bool_1186 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_1189 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_1190 = (bool)false;
   /// <summary>
   /// The BodyAttack groups 1193, 1195 and 1197 all start with maxHeight and time at 0. Only 1193
   /// sets Driven to true.
   /// </summary>
   BossBase logic_uScript_BossBase021BodyAttack_bossBase_1193 = default(BossBase);
   System.Single logic_uScript_BossBase021BodyAttack_maxHeight_1193 = (float)0;
   System.Single logic_uScript_BossBase021BodyAttack_time_1193 = (float)0;
   bool logic_uScript_BossBase021BodyAttack_Driven_1193 = (bool)true;
   BossBase logic_uScript_BossBase021BodyAttack_bossBase_1195 = default(BossBase);
   System.Single logic_uScript_BossBase021BodyAttack_maxHeight_1195 = (float)0;
   System.Single logic_uScript_BossBase021BodyAttack_time_1195 = (float)0;
   bool logic_uScript_BossBase021BodyAttack_Driven_1195 = (bool)false;
   BossBase logic_uScript_BossBase021BodyAttack_bossBase_1197 = default(BossBase);
   System.Single logic_uScript_BossBase021BodyAttack_maxHeight_1197 = (float)0;
   System.Single logic_uScript_BossBase021BodyAttack_time_1197 = (float)0;
   bool logic_uScript_BossBase021BodyAttack_Driven_1197 = (bool)false;
   UnityEngine.GameObject logic_uScript_RiseInterruption_objectToSignal_1199 = default(UnityEngine.GameObject);
   bool logic_uScriptAct_SetBool_Target_1200 = (bool)true;
   bool logic_uScriptAct_SetBool_Target_1204 = (bool)false;
   /// <summary>
   /// As the last field, this breaks the ascending suffix order, since 10 follows 1204. It is also
   /// the only field with the event_ prefix, and it starts at 0, like every hash field in the
   /// class.
   /// </summary>
   int event_UnityEngine_GameObject_StateHash_10 = (int)0;
}
