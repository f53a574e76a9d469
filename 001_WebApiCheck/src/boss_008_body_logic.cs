/*
 * Declares the state of a serializable class derived from uScriptLogic: three public GameObject
 * references (body, left, right), each with a private *_previous field of the same type and a
 * public BossBase field, followed by a block of private local_* values and then hundreds of
 * private logic_* fields. The logic_* fields come in groups that share a numeric suffix, and each
 * group repeats a pattern such as BossBaseStateTransition, StateSetTrigger, DelayFixed,
 * MecanimStateIsEither, CompareFloat or SetFloat. Every numbered group has its own storage, so
 * editing one group's starting value leaves any other group of the same kind unchanged. Fields
 * without an initializer start at their type's default, which is null for references and zero or
 * false for numbers and bools. The initialized fields set the starting constants: delays, ranges,
 * forces, sizes, thresholds and hash values.
 */
using System;
[System.Serializable][NodePath("Graphs")][FriendlyNameAttribute("Untitled", "")]
public partial class boss_008_body_logic : uScriptLogic
{
    /// <summary>
    /// Has no initializer, so it is null until something assigns it. thisScriptsOnGuiListener on
    /// the next line is declared the same way.
    /// </summary>
    private UnityEngine.GameObject parentGameObject;
    private uScript_GUI thisScriptsOnGuiListener;
    /// <summary>
    /// Starts true, while every local_ bool in the block below starts false.
    /// </summary>
    private bool m_RegisteredForEvents = true;
    /// <summary>
    /// Under Unity's rules for a [System.Serializable] class, public fields such as body, left and
    /// right and their BossBase companions are the ones serialized by default. Private fields like
    /// body_previous are not serialized unless marked. body starts null.
    /// </summary>
    public UnityEngine.GameObject body = (UnityEngine.GameObject)null;
    /// <summary>
    /// Has the same type as body and also starts null, so the two hold equal values until one is
    /// assigned. left_previous and right_previous follow the same pattern for left and right.
    /// </summary>
    private UnityEngine.GameObject body_previous = (UnityEngine.GameObject)null;
    /// <summary>
    /// default(BossBase) gives the type's default value, which is null if BossBase is a class.
    /// leftBoss and rightBoss are initialized the same way.
    /// </summary>
    public BossBase bodyBoss = default(BossBase);
    public UnityEngine.GameObject left = (UnityEngine.GameObject)null;
    private UnityEngine.GameObject left_previous = (UnityEngine.GameObject)null;
    public BossBase leftBoss = default(BossBase);
    /// <summary>
    /// The private local_* fields hold per-instance working values. Their initializers set what a
    /// freshly built instance starts with. This float, like the two int fields named by number on
    /// the next lines, starts at zero.
    /// </summary>
    private float local_703_System_Single = (float)0;
    private int local_941_System_Int32 = (int)0;
    private int local_945_System_Int32 = (int)0;
    /// <summary>
    /// One of only two local_ numbers with a non-zero start; the other is local_moveSpeed at 1.5.
    /// Every other local_ int, long and float begins at 0.
    /// </summary>
    private float local_atk_range_System_Single = (float)10;
    /// <summary>
    /// Four separate BossEffectBody slots, each starting at the type default. An effect stored in
    /// one slot is not reachable through the other three.
    /// </summary>
    private BossEffectBody local_atk1_charge_BossEffectBody = default(BossEffectBody);
    private BossEffectBody local_atk2_lhand_charge_eff_BossEffectBody = default(BossEffectBody);
    private BossEffectBody local_atk3_l_charge_eff_BossEffectBody = default(BossEffectBody);
    private BossEffectBody local_atk3_r_charge_eff_BossEffectBody = default(BossEffectBody);
    /// <summary>
    /// Starts false, as do all the other local_ bools below, including the hand reborn, target and
    /// opning flags.
    /// </summary>
    private bool local_down_state_System_Boolean = (bool)false;
    private float local_down_time_System_Single = (float)0;
    private bool local_hand_reborn_System_Boolean = (bool)false;
    private bool local_head_down_System_Boolean = (bool)false;
    private bool local_lazer_eff_appear_System_Boolean = (bool)false;
    private bool local_left_target_System_Boolean = (bool)false;
    /// <summary>
    /// The only local_ int besides local_941, local_945 and local_statehash. All four start at 0.
    /// </summary>
    private int local_Lhand_appear_System_Int32 = (int)0;
    /// <summary>
    /// A float starting at 0. It has its own storage, separate from the identically suffixed
    /// Lhand_atk2_action_wait output of level_param group 47.
    /// </summary>
    private float local_Lhand_atk2_action_wait_System_Single = (float)0;
    private float local_Lhand_live_System_Single = (float)0;
    private bool local_Lhand_reborn_System_Boolean = (bool)false;
    /// <summary>
    /// local_life and local_maxlife are long, matching the long life and maxLife fields of the
    /// BossBaseGetLife groups 925 and 934, so values move between them without narrowing.
    /// local_percent is a float like those groups' percentage field.
    /// </summary>
    private long local_life_System_Int64 = (long)0;
    /// <summary>
    /// Lottery-box slots numbered 1 to 6. Six LotteryBoxCreate fields and six LotteryBoxLot groups
    /// are declared further down.
    /// </summary>
    private uScriptLotteryBox local_lotBox_1_uScriptLotteryBox = default(uScriptLotteryBox);
    private uScriptLotteryBox local_lotBox_2_uScriptLotteryBox = default(uScriptLotteryBox);
    private uScriptLotteryBox local_lotBox_3_uScriptLotteryBox = default(uScriptLotteryBox);
    private uScriptLotteryBox local_lotBox_4_uScriptLotteryBox = default(uScriptLotteryBox);
    private uScriptLotteryBox local_lotBox_5_uScriptLotteryBox = default(uScriptLotteryBox);
    private uScriptLotteryBox local_lotBox_6_uScriptLotteryBox = default(uScriptLotteryBox);
    private long local_maxlife_System_Int64 = (long)0;
    /// <summary>
    /// 1.5 is exactly representable as a float. It is the same value held in the Value fields of
    /// SetFloat groups 228 and 337.
    /// </summary>
    private float local_moveSpeed_System_Single = (float)1.5;
    private BossBase local_myBoss_BossBase = default(BossBase);
    private bool local_none_target_System_Boolean = (bool)false;
    private bool local_opning_System_Boolean = (bool)false;
    /// <summary>
    /// Starts at 0, so it reads as 0 percent until assigned.
    /// </summary>
    private float local_percent_System_Single = (float)0;
    private float local_Rhand_live_System_Single = (float)0;
    private bool local_Rhand_reborn_System_Boolean = (bool)false;
    private bool local_right_target_System_Boolean = (bool)false;
    /// <summary>
    /// An int starting at 0. It has the same type as the MecanimStateIsEither hash fields and the
    /// three event_*_StateHash fields at the end of the class.
    /// </summary>
    private int local_statehash_System_Int32 = (int)0;
    public UnityEngine.GameObject right = (UnityEngine.GameObject)null;
    private UnityEngine.GameObject right_previous = (UnityEngine.GameObject)null;
    public BossBase rightBoss = default(BossBase);
    /// <summary>
    /// Three owner_Connection GameObject fields (1, 18 and 240), each null at start.
    /// </summary>
    private UnityEngine.GameObject owner_Connection_1 = null;
    private UnityEngine.GameObject owner_Connection_18 = null;
    private UnityEngine.GameObject owner_Connection_240 = null;
    /// <summary>
    /// Group 2 of boss_008_first_contact holds three BossBase references named head, Lhand and
    /// Rhand, plus a hard_mode float starting at 0.
    /// </summary>
    private BossBase logic_boss_008_first_contact_head_bossBase_2;
    /// <summary>
    /// Has its own storage, separate from the hard_mode output of level_param group 47, although
    /// both are floats starting at 0.
    /// </summary>
    private float logic_boss_008_first_contact_hard_mode_2 = (float)0;
    private BossBase logic_boss_008_first_contact_Lhand_bossBase_2;
    private BossBase logic_boss_008_first_contact_Rhand_bossBase_2;
    /// <summary>
    /// BossBaseSetInviolabilityArea groups 5, 9 and 10 each carry their own BossBase, size and
    /// force. All three use force 300. The size is 2.57 for groups 5 and 9 but 2.5 for group 10, so
    /// tuning one group's area does not change the others.
    /// </summary>
    private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_5;
    /// <summary>
    /// The double literal 2.57 is cast to float, so the field stores the nearest single-precision
    /// value rather than exactly 2.57.
    /// </summary>
    private float logic_uScript_BossBaseSetInviolabilityArea_size_5 = (float)2.57;
    private float logic_uScript_BossBaseSetInviolabilityArea_force_5 = (float)300;
    private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_9;
    private float logic_uScript_BossBaseSetInviolabilityArea_size_9 = (float)2.57;
    private float logic_uScript_BossBaseSetInviolabilityArea_force_9 = (float)300;
    private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_10;
    /// <summary>
    /// 2.5 is exact in single precision, unlike the 2.57 used by groups 5 and 9.
    /// </summary>
    private float logic_uScript_BossBaseSetInviolabilityArea_size_10 = (float)2.5;
    private float logic_uScript_BossBaseSetInviolabilityArea_force_10 = (float)300;
    /// <summary>
    /// Group 11 of boss_008_set_position takes three BossBase inputs named left, right and body.
    /// They are distinct from the public leftBoss, rightBoss and bodyBoss fields, though they share
    /// the type.
    /// </summary>
    private BossBase logic_boss_008_set_position_bossBase_left_11;
    private BossBase logic_boss_008_set_position_bossBase_right_11;
    private BossBase logic_boss_008_set_position_bossBase_body_11;
    /// <summary>
    /// Sixteen uScriptAct_GUILayoutButton groups are declared: 17, 19, 40, 44, 70, 77, 83, 90, 95,
    /// 105, 109, 113, 117, 126, 130 and 162. Each is a Texture starting at null paired with an int
    /// identifier starting at 0.
    /// </summary>
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_17 = (UnityEngine.Texture)null;
    private int logic_uScriptAct_GUILayoutButton_identifier_17 = (int)0;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_19 = (UnityEngine.Texture)null;
    private int logic_uScriptAct_GUILayoutButton_identifier_19 = (int)0;
    /// <summary>
    /// Each BossBaseStateTransition group holds just one BossBase field with no initializer, so it
    /// starts at the type default. The suffix is the only thing that tells the groups apart.
    /// </summary>
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_21;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_23;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_24;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_27;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_31;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_32;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_33;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_34;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_39;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_40 = (UnityEngine.Texture)null;
    private int logic_uScriptAct_GUILayoutButton_identifier_40 = (int)0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_41;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_44 = (UnityEngine.Texture)null;
    private int logic_uScriptAct_GUILayoutButton_identifier_44 = (int)0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_45;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_46;
    /// <summary>
    /// Level_param group 47 pairs one BossBase named bossBase_body with seventeen float fields for
    /// waits, loop waits, down time, hand reborn time and life, rot speed and hard mode. All
    /// seventeen start at 0.
    /// </summary>
    private BossBase logic_boss_008_level_param_bossBase_body_47;
    private float logic_boss_008_level_param_head_atk_action_wait_47 = (float)0;
    private float logic_boss_008_level_param_spatk_loop_wait_47 = (float)0;
    private float logic_boss_008_level_param_head_atk_loop_wait_47 = (float)0;
    private float logic_boss_008_level_param_down_time_47 = (float)0;
    private float logic_boss_008_level_param_hand_reborn_time_47 = (float)0;
    private float logic_boss_008_level_param_hand_reborn_life_47 = (float)0;
    private float logic_boss_008_level_param_rot_speed_47 = (float)0;
    private float logic_boss_008_level_param_hard_mode_47 = (float)0;
    /// <summary>
    /// The Rhand and Lhand fields each come as an atk1 and atk2 pair of loop_wait and action_wait.
    /// That gives eight hand timing floats in this group, all starting at 0.
    /// </summary>
    private float logic_boss_008_level_param_Rhand_atk2_loop_wait_47 = (float)0;
    private float logic_boss_008_level_param_Rhand_atk2_action_wait_47 = (float)0;
    private float logic_boss_008_level_param_Rhand_atk1_action_wait_47 = (float)0;
    private float logic_boss_008_level_param_Rhand_atk1_loop_wait_47 = (float)0;
    private float logic_boss_008_level_param_Lhand_atk1_loop_wait_47 = (float)0;
    private float logic_boss_008_level_param_Lhand_atk2_loop_wait_47 = (float)0;
    private float logic_boss_008_level_param_spatk_action_wait_47 = (float)0;
    private float logic_boss_008_level_param_Lhand_atk1_action_wait_47 = (float)0;
    private float logic_boss_008_level_param_Lhand_atk2_action_wait_47 = (float)0;
    /// <summary>
    /// Every DelayFixed group in the class starts with SingleFrame and DrivenDelay false. Duration
    /// is declared only in some groups: 1 for 54 and 61, 2 for 56, 173 and 564, 0.1 for 59, 1.25
    /// for 687, 3.8 for 706, and 0 for 447 and 486.
    /// </summary>
    private float logic_uScript_DelayFixed_Duration_54 = (float)1;
    private bool logic_uScript_DelayFixed_SingleFrame_54 = (bool)false;
    private bool logic_uScript_DelayFixed_DrivenDelay_54 = (bool)false;
    /// <summary>
    /// This hash value appears in four MecanimStateIsEither groups: 55, 558, 697 and 718. Each copy
    /// is a separate field, so changing one leaves the other three as they are.
    /// </summary>
    private int logic_uScript_MecanimStateIsEither_hash_55 = (int)-2562261;
    /// <summary>
    /// hostOnly starts true in every MecanimStateIsEither group except 326, which starts false.
    /// </summary>
    private bool logic_uScript_MecanimStateIsEither_hostOnly_55 = (bool)true;
    private float logic_uScript_DelayFixed_Duration_56 = (float)2;
    private bool logic_uScript_DelayFixed_SingleFrame_56 = (bool)false;
    private bool logic_uScript_DelayFixed_DrivenDelay_56 = (bool)false;
    /// <summary>
    /// (float)0.1 stores the nearest single-precision value, which is slightly larger than 0.1.
    /// </summary>
    private float logic_uScript_DelayFixed_Duration_59 = (float)0.1;
    private bool logic_uScript_DelayFixed_SingleFrame_59 = (bool)false;
    private bool logic_uScript_DelayFixed_DrivenDelay_59 = (bool)false;
    private float logic_uScript_DelayFixed_Duration_61 = (float)1;
    private bool logic_uScript_DelayFixed_SingleFrame_61 = (bool)false;
    private bool logic_uScript_DelayFixed_DrivenDelay_61 = (bool)false;
    /// <summary>
    /// The same hash is repeated in group 764. The two fields are independent copies.
    /// </summary>
    private int logic_uScript_MecanimStateIsEither_hash_62 = (int)-958735045;
    private bool logic_uScript_MecanimStateIsEither_hostOnly_62 = (bool)true;
    /// <summary>
    /// The same hash is repeated in groups 566 and 726, three separate copies in all.
    /// </summary>
    private int logic_uScript_MecanimStateIsEither_hash_65 = (int)1397408266;
    private bool logic_uScript_MecanimStateIsEither_hostOnly_65 = (bool)true;
    /// <summary>
    /// DelayFixed group 68 declares SingleFrame and DrivenDelay but no Duration field. Groups 277,
    /// 394, 402, 449, 570, 589, 659, 664, 691 and 701 are declared the same way.
    /// </summary>
    private bool logic_uScript_DelayFixed_SingleFrame_68 = (bool)false;
    private bool logic_uScript_DelayFixed_DrivenDelay_68 = (bool)false;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_69;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_70 = (UnityEngine.Texture)null;
    private int logic_uScriptAct_GUILayoutButton_identifier_70 = (int)0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_72;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_75;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_76;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_77 = (UnityEngine.Texture)null;
    private int logic_uScriptAct_GUILayoutButton_identifier_77 = (int)0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_79;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_82;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_83 = (UnityEngine.Texture)null;
    private int logic_uScriptAct_GUILayoutButton_identifier_83 = (int)0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_85;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_87;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_88;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_90 = (UnityEngine.Texture)null;
    private int logic_uScriptAct_GUILayoutButton_identifier_90 = (int)0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_92;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_93;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_95 = (UnityEngine.Texture)null;
    private int logic_uScriptAct_GUILayoutButton_identifier_95 = (int)0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_96;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_97;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_100;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_102;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_104;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_105 = (UnityEngine.Texture)null;
    private int logic_uScriptAct_GUILayoutButton_identifier_105 = (int)0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_108;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_109 = (UnityEngine.Texture)null;
    private int logic_uScriptAct_GUILayoutButton_identifier_109 = (int)0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_111;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_113 = (UnityEngine.Texture)null;
    private int logic_uScriptAct_GUILayoutButton_identifier_113 = (int)0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_114;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_116;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_117 = (UnityEngine.Texture)null;
    private int logic_uScriptAct_GUILayoutButton_identifier_117 = (int)0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_118;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_119;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_123;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_125;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_126 = (UnityEngine.Texture)null;
    private int logic_uScriptAct_GUILayoutButton_identifier_126 = (int)0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_128;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_130 = (UnityEngine.Texture)null;
    private int logic_uScriptAct_GUILayoutButton_identifier_130 = (int)0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_131;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_132;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_133;
    /// <summary>
    /// The hash here occurs in no other group. The same holds for the hashes of groups 164, 192,
    /// 326, 352, 445, 685 and 713.
    /// </summary>
    private int logic_uScript_MecanimStateIsEither_hash_137 = (int)870042072;
    private bool logic_uScript_MecanimStateIsEither_hostOnly_137 = (bool)true;
    /// <summary>
    /// BossBaseCreateBossEffect groups 148, 166, 169, 681, 781 and 788 each pair a BossBase with a
    /// BossEffectBody field. Neither field is initialized.
    /// </summary>
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_148;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_148;
    /// <summary>
    /// BossBaseDestroyBossEffect groups 151, 172, 176, 784, 789 and 796 each hold only a
    /// BossEffectBody, with no BossBase beside it.
    /// </summary>
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_151;
    /// <summary>
    /// The only BossBase008CreateFlareBomb group, holding a single BossBase.
    /// </summary>
    private BossBase logic_uScript_BossBase008CreateFlareBomb_bossBase_153;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_157;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_158;
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_162 = (UnityEngine.Texture)null;
    private int logic_uScriptAct_GUILayoutButton_identifier_162 = (int)0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_163;
    private int logic_uScript_MecanimStateIsEither_hash_164 = (int)1349894574;
    private bool logic_uScript_MecanimStateIsEither_hostOnly_164 = (bool)true;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_166;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_166;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_169;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_169;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_172;
    /// <summary>
    /// Duration 2, the same as groups 56 and 564.
    /// </summary>
    private float logic_uScript_DelayFixed_Duration_173 = (float)2;
    private bool logic_uScript_DelayFixed_SingleFrame_173 = (bool)false;
    private bool logic_uScript_DelayFixed_DrivenDelay_173 = (bool)false;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_176;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_183;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_184;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_186;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_188;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_191;
    private int logic_uScript_MecanimStateIsEither_hash_192 = (int)-824197125;
    private bool logic_uScript_MecanimStateIsEither_hostOnly_192 = (bool)true;
    /// <summary>
    /// BossBaseStateSetTrigger groups, like StateTransition groups, hold one uninitialized BossBase
    /// each and nothing else.
    /// </summary>
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_194;
    /// <summary>
    /// FindTargetPie groups 195 and 289 both start with doubleSide and hostOnly true. In contrast,
    /// FindTargetNearest groups 262 and 304 and FindTargetTroop group 451 start with hostOnly
    /// false.
    /// </summary>
    private BossBase logic_uScript_BossBaseFindTargetPie_bossBase_195;
    private bool logic_uScript_BossBaseFindTargetPie_doubleSide_195 = (bool)true;
    private bool logic_uScript_BossBaseFindTargetPie_hostOnly_195 = (bool)true;
    /// <summary>
    /// BossBaseSwitchRotationSideByDirection groups 196, 299 and 346 each hold one BossBase.
    /// SwitchRotationSide group 286 has the same shape.
    /// </summary>
    private BossBase logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_196;
    /// <summary>
    /// RotateTo group 206 declares speed 0, permissible 10, and linear and Driven both false, but
    /// no target angle field. Group 549 has the same values and adds a to0 field starting at 0.
    /// </summary>
    private BossBase logic_uScript_BossBaseRotateTo_bossBase0_206;
    private float logic_uScript_BossBaseRotateTo_speed0_206 = (float)0;
    private float logic_uScript_BossBaseRotateTo_permissible0_206 = (float)10;
    private bool logic_uScript_BossBaseRotateTo_linear0_206 = (bool)false;
    private bool logic_uScript_BossBaseRotateTo_Driven_206 = (bool)false;
    /// <summary>
    /// SetBool groups declare only a Target field, whose starting value differs by group. 212, 218,
    /// 500, 650, 660, 798, 810, 849, 863, 935 and 937 start true. The rest start false.
    /// </summary>
    private bool logic_uScriptAct_SetBool_Target_212 = (bool)true;
    /// <summary>
    /// Every SendSignal objectToSignal field in the class starts null. The groups are 214, 245,
    /// 322, 327, 338, 353, 354, 511 to 518, 557, 562, 690, 723, 777 and 778.
    /// </summary>
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_214 = null;
    private bool logic_uScriptAct_SetBool_Target_218 = (bool)true;
    /// <summary>
    /// Value 1.5 with Target 0, the same pair as SetFloat group 337.
    /// </summary>
    private float logic_uScriptAct_SetFloat_Value_228 = (float)1.5;
    private float logic_uScriptAct_SetFloat_Target_228 = (float)0;
    private float logic_uScriptAct_SetFloat_Value_230 = (float)0;
    private float logic_uScriptAct_SetFloat_Target_230 = (float)0;
    /// <summary>
    /// MoveTo group 232 uses range 5 and speed 0. Group 312 uses range 0.5 and speed 0, so the two
    /// differ only in range.
    /// </summary>
    private BossBase logic_uScript_BossBaseMoveTo_bossBase0_232;
    private float logic_uScript_BossBaseMoveTo_range0_232 = (float)5;
    private float logic_uScript_BossBaseMoveTo_speed0_232 = (float)0;
    private bool logic_uScript_BossBaseMoveTo_Driven_232 = (bool)false;
    private float logic_uScriptAct_SetFloat_Value_235 = (float)0;
    private float logic_uScriptAct_SetFloat_Target_235 = (float)0;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_239;
    /// <summary>
    /// The only uScriptAct_Break field, a float starting at 5.
    /// </summary>
    private float logic_uScriptAct_Break_breakTime_241 = (float)5;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_245 = null;
    private float logic_uScriptAct_SetFloat_Value_249 = (float)0;
    private float logic_uScriptAct_SetFloat_Target_249 = (float)0;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_253;
    private bool logic_uScriptAct_SetBool_Target_258 = (bool)false;
    private bool logic_uScriptAct_SetBool_Target_259 = (bool)false;
    /// <summary>
    /// Starts as the zero vector, built from three explicit 0 components.
    /// </summary>
    private UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_261 = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
    private BossBase logic_uScript_BossBaseFindTargetNearest_bossBase_262;
    private bool logic_uScript_BossBaseFindTargetNearest_hostOnly_262 = (bool)false;
    private bool logic_uScriptAct_SetBool_Target_263 = (bool)false;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_266;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_267;
    /// <summary>
    /// Each uScriptCon_CompareBool group holds a single bool. 270, 501, 665, 795, 811 and 858 start
    /// true. 652, 817, 853, 854 and 856 start false.
    /// </summary>
    private bool logic_uScriptCon_CompareBool_Bool_270 = (bool)true;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_273;
    private bool logic_uScriptAct_SetBool_Target_274 = (bool)false;
    private bool logic_uScriptAct_SetBool_Target_276 = (bool)false;
    private bool logic_uScript_DelayFixed_SingleFrame_277 = (bool)false;
    private bool logic_uScript_DelayFixed_DrivenDelay_277 = (bool)false;
    private BossBase logic_uScript_BossBaseSwitchRotationSide_bossBase_286;
    private BossBase logic_uScript_BossBaseFindTargetPie_bossBase_289;
    private bool logic_uScript_BossBaseFindTargetPie_doubleSide_289 = (bool)true;
    private bool logic_uScript_BossBaseFindTargetPie_hostOnly_289 = (bool)true;
    /// <summary>
    /// RotateByDirectionTo group 298 declares speed, linear and Driven but no permissible field.
    /// Group 641 adds permissible, starting at 0, whereas RotateTo group 206 starts its permissible
    /// at 10.
    /// </summary>
    private BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_298;
    private float logic_uScript_BossBaseRotateByDirectionTo_speed0_298 = (float)0;
    private bool logic_uScript_BossBaseRotateByDirectionTo_linear0_298 = (bool)false;
    private bool logic_uScript_BossBaseRotateByDirectionTo_Driven_298 = (bool)false;
    private BossBase logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_299;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_302;
    private BossBase logic_uScript_BossBaseFindTargetNearest_bossBase_304;
    private bool logic_uScript_BossBaseFindTargetNearest_hostOnly_304 = (bool)false;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_306;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_307;
    /// <summary>
    /// The only ManualSwitch field, an int starting at 0.
    /// </summary>
    private int logic_uScriptCon_ManualSwitch_CurrentOutput_308 = 0;
    private BossBase logic_uScript_BossBaseMoveTo_bossBase0_312;
    private float logic_uScript_BossBaseMoveTo_range0_312 = (float)0.5;
    private float logic_uScript_BossBaseMoveTo_speed0_312 = (float)0;
    private bool logic_uScript_BossBaseMoveTo_Driven_312 = (bool)false;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_313;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_322 = null;
    /// <summary>
    /// SetInt groups 323, 494 and 750 start with Value 0 and Target 0. Group 409 starts with Value
    /// -1. Group 914 declares only a Target.
    /// </summary>
    private int logic_uScriptAct_SetInt_Value_323 = (int)0;
    private int logic_uScriptAct_SetInt_Target_323 = (int)0;
    private int logic_uScript_MecanimStateIsEither_hash_326 = (int)698056812;
    /// <summary>
    /// The one MecanimStateIsEither group whose hostOnly starts false.
    /// </summary>
    private bool logic_uScript_MecanimStateIsEither_hostOnly_326 = (bool)false;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_327 = null;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_328;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_331;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_333;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_334;
    private float logic_uScriptAct_SetFloat_Value_337 = (float)1.5;
    private float logic_uScriptAct_SetFloat_Target_337 = (float)0;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_338 = null;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_342;
    private BossBase logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_346;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_348;
    private int logic_uScript_MecanimStateIsEither_hash_352 = (int)-378508244;
    private bool logic_uScript_MecanimStateIsEither_hostOnly_352 = (bool)true;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_353 = null;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_354 = null;
    /// <summary>
    /// Declares a Target but no Value field. SetFloat groups 420, 424, 573, 580, 596 and 836 have
    /// the same shape.
    /// </summary>
    private float logic_uScriptAct_SetFloat_Target_357 = (float)0;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_358;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_359;
    /// <summary>
    /// BossBaseGetPosture groups 363, 367, 707, 709 and 909 each pair a BossBase with three fields:
    /// position (Vector3), rotation (float) and forword (Vector3). The fields start at the zero
    /// vector, 0 and the zero vector.
    /// </summary>
    private BossBase logic_uScript_BossBaseGetPosture_bossBase_363;
    private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_position_363 = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
    private float logic_uScript_BossBaseGetPosture_rotation_363 = (float)0;
    private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_forword_363 = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
    private BossBase logic_uScript_BossBaseGetPosture_bossBase_367;
    private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_position_367 = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
    private float logic_uScript_BossBaseGetPosture_rotation_367 = (float)0;
    private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_forword_367 = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_370;
    /// <summary>
    /// BossBaseStateSetInt values differ by group. Groups 371 and 554 start at -1, and groups 372,
    /// 375, 551 and 555 start at 0.
    /// </summary>
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_371;
    private int logic_uScript_BossBaseStateSetInt_value_371 = (int)-1;
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_372;
    private int logic_uScript_BossBaseStateSetInt_value_372 = (int)0;
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_375;
    private int logic_uScript_BossBaseStateSetInt_value_375 = (int)0;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_382;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_383;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_387;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_388;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_390;
    /// <summary>
    /// CompareInt groups 391, 603 and 757 declare only an A of 0. Group 406 declares A 0 and B 3.
    /// Group 753 declares only a B of 3. Groups 942 and 944 declare both A and B, each at 0.
    /// </summary>
    private int logic_uScriptCon_CompareInt_A_391 = (int)0;
    private bool logic_uScript_DelayFixed_SingleFrame_394 = (bool)false;
    private bool logic_uScript_DelayFixed_DrivenDelay_394 = (bool)false;
    private bool logic_uScript_DelayFixed_SingleFrame_402 = (bool)false;
    private bool logic_uScript_DelayFixed_DrivenDelay_402 = (bool)false;
    /// <summary>
    /// AddInt groups 404, 761 and 762 each keep two result fields, an int and a float, both
    /// starting at 0.
    /// </summary>
    private int logic_uScriptAct_AddInt_IntResult_404 = (int)0;
    private float logic_uScriptAct_AddInt_FloatResult_404 = (float)0;
    private int logic_uScriptCon_CompareInt_A_406 = (int)0;
    /// <summary>
    /// Group 406 compares against 3 from the start, the same B that group 753 uses.
    /// </summary>
    private int logic_uScriptCon_CompareInt_B_406 = (int)3;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_407;
    private int logic_uScriptAct_SetInt_Value_409 = (int)-1;
    private int logic_uScriptAct_SetInt_Target_409 = (int)0;
    /// <summary>
    /// The SetRandomInt TargetInt fields of groups 412 and 476 both start at 0.
    /// </summary>
    private int logic_uScriptAct_SetRandomInt_TargetInt_412 = (int)0;
    /// <summary>
    /// The CompareFloat groups declare an A operand, most starting at 0. Groups 541, 548, 614, 619,
    /// 630 and 770 start at 0.5. Groups 646, 667 and 671 start at 0.01, and group 774 starts at 10.
    /// </summary>
    private float logic_uScriptCon_CompareFloat_A_419 = (float)0;
    private float logic_uScriptAct_SetFloat_Target_420 = (float)0;
    private float logic_uScriptCon_CompareFloat_A_421 = (float)0;
    private float logic_uScriptAct_SetFloat_Target_424 = (float)0;
    private float logic_uScriptCon_CompareFloat_A_425 = (float)0;
    private float logic_uScriptAct_SetFloat_Value_427 = (float)0;
    private float logic_uScriptAct_SetFloat_Target_427 = (float)0;
    private float logic_uScriptCon_CompareFloat_A_430 = (float)0;
    private float logic_uScriptCon_CompareFloat_A_434 = (float)0;
    private float logic_uScriptAct_SetFloat_Value_440 = (float)0;
    private float logic_uScriptAct_SetFloat_Target_440 = (float)0;
    private float logic_uScriptAct_SetFloat_Value_441 = (float)0;
    private float logic_uScriptAct_SetFloat_Target_441 = (float)0;
    private int logic_uScript_MecanimStateIsEither_hash_445 = (int)-535607180;
    private bool logic_uScript_MecanimStateIsEither_hostOnly_445 = (bool)true;
    /// <summary>
    /// Group 447 has a Duration of 0, as does group 486.
    /// </summary>
    private float logic_uScript_DelayFixed_Duration_447 = (float)0;
    private bool logic_uScript_DelayFixed_SingleFrame_447 = (bool)false;
    private bool logic_uScript_DelayFixed_DrivenDelay_447 = (bool)false;
    private bool logic_uScript_DelayFixed_SingleFrame_449 = (bool)false;
    private bool logic_uScript_DelayFixed_DrivenDelay_449 = (bool)false;
    /// <summary>
    /// BossBaseCreateEffect groups 450, 457, 459, 568, 585, 595, 710 and 711 each pair a BossBase
    /// with a BossEffectBody. CreateModelEffect group 454 has the same shape.
    /// </summary>
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_450;
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_450;
    /// <summary>
    /// FindTargetTroop starts with hostOnly false, matching the FindTargetNearest groups rather
    /// than the FindTargetPie groups.
    /// </summary>
    private BossBase logic_uScript_BossBaseFindTargetTroop_bossBase_451;
    private bool logic_uScript_BossBaseFindTargetTroop_hostOnly_451 = (bool)false;
    private BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_454;
    private BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_454;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_457;
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_457;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_459;
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_459;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_462;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_463;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_464;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_468;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_469;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_470;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_472;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_473;
    private int logic_uScriptAct_SetRandomInt_TargetInt_476 = (int)0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_477;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_479;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_480;
    /// <summary>
    /// RiseInterruption groups 483 and 918 each hold one GameObject, starting null.
    /// </summary>
    private UnityEngine.GameObject logic_uScript_RiseInterruption_objectToSignal_483 = null;
    /// <summary>
    /// This hash is repeated in groups 588 and 749. The three fields are separate copies.
    /// </summary>
    private int logic_uScript_MecanimStateIsEither_hash_485 = (int)-1900759423;
    private bool logic_uScript_MecanimStateIsEither_hostOnly_485 = (bool)true;
    private float logic_uScript_DelayFixed_Duration_486 = (float)0;
    private bool logic_uScript_DelayFixed_SingleFrame_486 = (bool)false;
    private bool logic_uScript_DelayFixed_DrivenDelay_486 = (bool)false;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_489;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_491;
    private int logic_uScriptAct_SetInt_Value_494 = (int)0;
    private int logic_uScriptAct_SetInt_Target_494 = (int)0;
    private bool logic_uScriptAct_SetBool_Target_495 = (bool)false;
    private bool logic_uScriptAct_SetBool_Target_498 = (bool)false;
    private bool logic_uScriptAct_SetBool_Target_500 = (bool)true;
    private bool logic_uScriptCon_CompareBool_Bool_501 = (bool)true;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_504;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_506;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_508;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_511 = null;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_512 = null;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_513 = null;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_514 = null;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_515 = null;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_516 = null;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_517 = null;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_518 = null;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_520;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_521;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_523;
    private float logic_uScriptCon_CompareFloat_A_527 = (float)0;
    private float logic_uScriptCon_CompareFloat_A_528 = (float)0;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_529;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_531;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_532;
    private float logic_uScriptCon_CompareFloat_A_537 = (float)0;
    private float logic_uScriptCon_CompareFloat_A_539 = (float)0;
    /// <summary>
    /// 0.5 is exact in single precision, so no rounding enters this starting value.
    /// </summary>
    private float logic_uScriptCon_CompareFloat_A_541 = (float)0.5;
    private float logic_uScriptCon_CompareFloat_A_544 = (float)0;
    private float logic_uScriptCon_CompareFloat_A_546 = (float)0;
    private float logic_uScriptCon_CompareFloat_A_548 = (float)0.5;
    private BossBase logic_uScript_BossBaseRotateTo_bossBase0_549;
    private float logic_uScript_BossBaseRotateTo_to0_549 = (float)0;
    private float logic_uScript_BossBaseRotateTo_speed0_549 = (float)0;
    private float logic_uScript_BossBaseRotateTo_permissible0_549 = (float)10;
    private bool logic_uScript_BossBaseRotateTo_linear0_549 = (bool)false;
    private bool logic_uScript_BossBaseRotateTo_Driven_549 = (bool)false;
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_551;
    private int logic_uScript_BossBaseStateSetInt_value_551 = (int)0;
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_554;
    private int logic_uScript_BossBaseStateSetInt_value_554 = (int)-1;
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_555;
    private int logic_uScript_BossBaseStateSetInt_value_555 = (int)0;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_557 = null;
    private int logic_uScript_MecanimStateIsEither_hash_558 = (int)-2562261;
    private bool logic_uScript_MecanimStateIsEither_hostOnly_558 = (bool)true;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_562 = null;
    private float logic_uScript_DelayFixed_Duration_564 = (float)2;
    private bool logic_uScript_DelayFixed_SingleFrame_564 = (bool)false;
    private bool logic_uScript_DelayFixed_DrivenDelay_564 = (bool)false;
    private int logic_uScript_MecanimStateIsEither_hash_566 = (int)1397408266;
    private bool logic_uScript_MecanimStateIsEither_hostOnly_566 = (bool)true;
    /// <summary>
    /// BossBaseSetVisible groups 567, 829, 832 and 833 start with visible false, and groups 688 and
    /// 695 start with it true. Groups 571, 583 and 597 declare only a BossBase.
    /// </summary>
    private BossBase logic_uScript_BossBaseSetVisible_bossBase_567;
    private bool logic_uScript_BossBaseSetVisible_visible_567 = (bool)false;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_568;
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_568;
    private bool logic_uScript_DelayFixed_SingleFrame_570 = (bool)false;
    private bool logic_uScript_DelayFixed_DrivenDelay_570 = (bool)false;
    private BossBase logic_uScript_BossBaseSetVisible_bossBase_571;
    private float logic_uScriptAct_SetFloat_Target_573 = (float)0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_575;
    /// <summary>
    /// BossBaseGetNodePosture groups 578, 586, 592 and 607 hold a Transform node starting null,
    /// plus a Vector3 position and a float rotation. Unlike GetPosture groups, they have no forword
    /// field.
    /// </summary>
    private UnityEngine.Transform logic_uScript_BossBaseGetNodePosture_node_578 = null;
    private UnityEngine.Vector3 logic_uScript_BossBaseGetNodePosture_position_578 = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
    private float logic_uScript_BossBaseGetNodePosture_rotation_578 = (float)0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_579;
    private float logic_uScriptAct_SetFloat_Target_580 = (float)0;
    private BossBase logic_uScript_BossBaseSetVisible_bossBase_583;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_585;
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_585;
    private UnityEngine.Transform logic_uScript_BossBaseGetNodePosture_node_586 = null;
    private UnityEngine.Vector3 logic_uScript_BossBaseGetNodePosture_position_586 = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
    private float logic_uScript_BossBaseGetNodePosture_rotation_586 = (float)0;
    private int logic_uScript_MecanimStateIsEither_hash_588 = (int)-1900759423;
    private bool logic_uScript_MecanimStateIsEither_hostOnly_588 = (bool)true;
    private bool logic_uScript_DelayFixed_SingleFrame_589 = (bool)false;
    private bool logic_uScript_DelayFixed_DrivenDelay_589 = (bool)false;
    private UnityEngine.Transform logic_uScript_BossBaseGetNodePosture_node_592 = null;
    private UnityEngine.Vector3 logic_uScript_BossBaseGetNodePosture_position_592 = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
    private float logic_uScript_BossBaseGetNodePosture_rotation_592 = (float)0;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_595;
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_595;
    private float logic_uScriptAct_SetFloat_Target_596 = (float)0;
    private BossBase logic_uScript_BossBaseSetVisible_bossBase_597;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_601;
    private int logic_uScriptCon_CompareInt_A_603 = (int)0;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_605;
    private UnityEngine.Transform logic_uScript_BossBaseGetNodePosture_node_607 = null;
    private UnityEngine.Vector3 logic_uScript_BossBaseGetNodePosture_position_607 = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
    private float logic_uScript_BossBaseGetNodePosture_rotation_607 = (float)0;
    /// <summary>
    /// BossBaseMoveNextWeak groups 608 and 865 each hold one BossBase.
    /// </summary>
    private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_608;
    private float logic_uScriptCon_CompareFloat_A_611 = (float)0;
    private float logic_uScriptCon_CompareFloat_A_612 = (float)0;
    private float logic_uScriptCon_CompareFloat_A_614 = (float)0.5;
    private float logic_uScriptCon_CompareFloat_A_616 = (float)0;
    private float logic_uScriptCon_CompareFloat_A_618 = (float)0;
    private float logic_uScriptCon_CompareFloat_A_619 = (float)0.5;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_623;
    private float logic_uScriptCon_CompareFloat_A_625 = (float)0;
    private float logic_uScriptCon_CompareFloat_A_627 = (float)0;
    private float logic_uScriptCon_CompareFloat_A_630 = (float)0.5;
    private float logic_uScriptCon_CompareFloat_A_631 = (float)0;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_639;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_640;
    private BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_641;
    private float logic_uScript_BossBaseRotateByDirectionTo_speed0_641 = (float)0;
    private float logic_uScript_BossBaseRotateByDirectionTo_permissible0_641 = (float)0;
    private bool logic_uScript_BossBaseRotateByDirectionTo_linear0_641 = (bool)false;
    private bool logic_uScript_BossBaseRotateByDirectionTo_Driven_641 = (bool)false;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_644;
    /// <summary>
    /// (float)0.01 stores the nearest single-precision value, which is slightly below 0.01. Groups
    /// 667 and 671 use the same starting A.
    /// </summary>
    private float logic_uScriptCon_CompareFloat_A_646 = (float)0.01;
    private bool logic_uScriptAct_SetBool_Target_650 = (bool)true;
    private bool logic_uScriptCon_CompareBool_Bool_652 = (bool)false;
    private bool logic_uScriptAct_SetBool_Target_654 = (bool)false;
    /// <summary>
    /// The only AddVector3 group, with a Result that starts as the zero vector.
    /// </summary>
    private UnityEngine.Vector3 logic_uScriptAct_AddVector3_Result_656 = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
    private bool logic_uScript_DelayFixed_SingleFrame_659 = (bool)false;
    private bool logic_uScript_DelayFixed_DrivenDelay_659 = (bool)false;
    private bool logic_uScriptAct_SetBool_Target_660 = (bool)true;
    private bool logic_uScriptAct_SetBool_Target_663 = (bool)false;
    private bool logic_uScript_DelayFixed_SingleFrame_664 = (bool)false;
    private bool logic_uScript_DelayFixed_DrivenDelay_664 = (bool)false;
    private bool logic_uScriptCon_CompareBool_Bool_665 = (bool)true;
    private float logic_uScriptCon_CompareFloat_A_667 = (float)0.01;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_669;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_670;
    private float logic_uScriptCon_CompareFloat_A_671 = (float)0.01;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_673;
    /// <summary>
    /// BossBase008Resurrect groups 677 and 679 each hold one BossBase.
    /// </summary>
    private BossBase logic_uScript_BossBase008Resurrect_bossBase_677;
    private BossBase logic_uScript_BossBase008Resurrect_bossBase_679;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_681;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_681;
    private int logic_uScript_MecanimStateIsEither_hash_685 = (int)1719129757;
    private bool logic_uScript_MecanimStateIsEither_hostOnly_685 = (bool)true;
    /// <summary>
    /// 1.25 is exact in single precision.
    /// </summary>
    private float logic_uScript_DelayFixed_Duration_687 = (float)1.25;
    private bool logic_uScript_DelayFixed_SingleFrame_687 = (bool)false;
    private bool logic_uScript_DelayFixed_DrivenDelay_687 = (bool)false;
    private BossBase logic_uScript_BossBaseSetVisible_bossBase_688;
    private bool logic_uScript_BossBaseSetVisible_visible_688 = (bool)true;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_690 = null;
    private bool logic_uScript_DelayFixed_SingleFrame_691 = (bool)false;
    private bool logic_uScript_DelayFixed_DrivenDelay_691 = (bool)false;
    private BossBase logic_uScript_BossBaseSetVisible_bossBase_695;
    private bool logic_uScript_BossBaseSetVisible_visible_695 = (bool)true;
    private int logic_uScript_MecanimStateIsEither_hash_697 = (int)-2562261;
    private bool logic_uScript_MecanimStateIsEither_hostOnly_697 = (bool)true;
    private bool logic_uScript_DelayFixed_SingleFrame_701 = (bool)false;
    private bool logic_uScript_DelayFixed_DrivenDelay_701 = (bool)false;
    /// <summary>
    /// The longest Duration declared for any DelayFixed group here. (float)3.8 stores the nearest
    /// single-precision value, not exactly 3.8.
    /// </summary>
    private float logic_uScript_DelayFixed_Duration_706 = (float)3.8;
    private bool logic_uScript_DelayFixed_SingleFrame_706 = (bool)false;
    private bool logic_uScript_DelayFixed_DrivenDelay_706 = (bool)false;
    private BossBase logic_uScript_BossBaseGetPosture_bossBase_707;
    private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_position_707 = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
    private float logic_uScript_BossBaseGetPosture_rotation_707 = (float)0;
    private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_forword_707 = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
    /// <summary>
    /// DivideFloat groups 708 and 714 start with A at 1. Each keeps a float result and an int
    /// result, both starting at 0.
    /// </summary>
    private float logic_uScriptAct_DivideFloat_A_708 = (float)1;
    private float logic_uScriptAct_DivideFloat_FloatResult_708 = (float)0;
    private int logic_uScriptAct_DivideFloat_IntResult_708 = (int)0;
    private BossBase logic_uScript_BossBaseGetPosture_bossBase_709;
    private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_position_709 = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
    private float logic_uScript_BossBaseGetPosture_rotation_709 = (float)0;
    private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_forword_709 = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_710;
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_710;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_711;
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_711;
    private int logic_uScript_MecanimStateIsEither_hash_713 = (int)1593461043;
    private bool logic_uScript_MecanimStateIsEither_hostOnly_713 = (bool)true;
    private float logic_uScriptAct_DivideFloat_A_714 = (float)1;
    private float logic_uScriptAct_DivideFloat_FloatResult_714 = (float)0;
    private int logic_uScriptAct_DivideFloat_IntResult_714 = (int)0;
    private int logic_uScript_MecanimStateIsEither_hash_718 = (int)-2562261;
    private bool logic_uScript_MecanimStateIsEither_hostOnly_718 = (bool)true;
    /// <summary>
    /// SetFloat groups 719, 727, 806 and 807 start with Value -1. Every other SetFloat group that
    /// declares a Value uses 0 or 1.5.
    /// </summary>
    private float logic_uScriptAct_SetFloat_Value_719 = (float)-1;
    private float logic_uScriptAct_SetFloat_Target_719 = (float)0;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_723 = null;
    private int logic_uScript_MecanimStateIsEither_hash_726 = (int)1397408266;
    private bool logic_uScript_MecanimStateIsEither_hostOnly_726 = (bool)true;
    private float logic_uScriptAct_SetFloat_Value_727 = (float)-1;
    private float logic_uScriptAct_SetFloat_Target_727 = (float)0;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_728;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_729;
    private float logic_uScriptCon_CompareFloat_A_732 = (float)0;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_736;
    private float logic_uScriptCon_CompareFloat_A_737 = (float)0;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_740;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_746;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_748;
    private int logic_uScript_MecanimStateIsEither_hash_749 = (int)-1900759423;
    private bool logic_uScript_MecanimStateIsEither_hostOnly_749 = (bool)true;
    private int logic_uScriptAct_SetInt_Value_750 = (int)0;
    private int logic_uScriptAct_SetInt_Target_750 = (int)0;
    private int logic_uScriptCon_CompareInt_B_753 = (int)3;
    private int logic_uScriptCon_CompareInt_A_757 = (int)0;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_760;
    private int logic_uScriptAct_AddInt_IntResult_761 = (int)0;
    private float logic_uScriptAct_AddInt_FloatResult_761 = (float)0;
    private int logic_uScriptAct_AddInt_IntResult_762 = (int)0;
    private float logic_uScriptAct_AddInt_FloatResult_762 = (float)0;
    private int logic_uScript_MecanimStateIsEither_hash_764 = (int)-958735045;
    private bool logic_uScript_MecanimStateIsEither_hostOnly_764 = (bool)true;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_768;
    private float logic_uScriptCon_CompareFloat_A_770 = (float)0.5;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_772;
    /// <summary>
    /// The only CompareFloat A that starts at 10, the same number as local_atk_range's starting
    /// value.
    /// </summary>
    private float logic_uScriptCon_CompareFloat_A_774 = (float)10;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_775;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_777 = null;
    private UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_778 = null;
    /// <summary>
    /// Group 779 is the only CompareFloat group that declares a B field. It starts with A at -1
    /// below B at 0.
    /// </summary>
    private float logic_uScriptCon_CompareFloat_A_779 = (float)-1;
    private float logic_uScriptCon_CompareFloat_B_779 = (float)0;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_781;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_781;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_784;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_788;
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_788;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_789;
    private bool logic_uScriptAct_SetBool_Target_792 = (bool)false;
    private bool logic_uScriptCon_CompareBool_Bool_795 = (bool)true;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_796;
    private bool logic_uScriptAct_SetBool_Target_798 = (bool)true;
    private bool logic_uScriptAct_SetBool_Target_801 = (bool)false;
    private float logic_uScriptAct_SetFloat_Value_806 = (float)-1;
    private float logic_uScriptAct_SetFloat_Target_806 = (float)0;
    private float logic_uScriptAct_SetFloat_Value_807 = (float)-1;
    private float logic_uScriptAct_SetFloat_Target_807 = (float)0;
    private bool logic_uScriptAct_SetBool_Target_810 = (bool)true;
    private bool logic_uScriptCon_CompareBool_Bool_811 = (bool)true;
    private bool logic_uScriptCon_CompareBool_Bool_817 = (bool)false;
    private bool logic_uScriptAct_SetBool_Target_820 = (bool)false;
    /// <summary>
    /// BossBaseGetCurrentWeak groups 823 and 867 each pair a BossBase with a string targetName
    /// field.
    /// </summary>
    private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_823;
    private string logic_uScript_BossBaseGetCurrentWeak_targetName_823 = "";
    private BossBase logic_uScript_BossBaseSetVisible_bossBase_829;
    private bool logic_uScript_BossBaseSetVisible_visible_829 = (bool)false;
    private BossBase logic_uScript_BossBaseSetVisible_bossBase_832;
    private bool logic_uScript_BossBaseSetVisible_visible_832 = (bool)false;
    private BossBase logic_uScript_BossBaseSetVisible_bossBase_833;
    private bool logic_uScript_BossBaseSetVisible_visible_833 = (bool)false;
    private float logic_uScriptAct_SetFloat_Value_834 = (float)0;
    private float logic_uScriptAct_SetFloat_Target_834 = (float)0;
    private float logic_uScriptAct_SetFloat_Target_836 = (float)0;
    private float logic_uScriptAct_SetFloat_Value_838 = (float)0;
    private float logic_uScriptAct_SetFloat_Target_838 = (float)0;
    private float logic_uScriptAct_SetFloat_Value_839 = (float)0;
    private float logic_uScriptAct_SetFloat_Target_839 = (float)0;
    private bool logic_uScriptAct_SetBool_Target_849 = (bool)true;
    private bool logic_uScriptAct_SetBool_Target_851 = (bool)false;
    private bool logic_uScriptCon_CompareBool_Bool_853 = (bool)false;
    private bool logic_uScriptCon_CompareBool_Bool_854 = (bool)false;
    private bool logic_uScriptCon_CompareBool_Bool_856 = (bool)false;
    private bool logic_uScriptCon_CompareBool_Bool_858 = (bool)true;
    private bool logic_uScriptAct_SetBool_Target_863 = (bool)true;
    private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_865;
    private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_867;
    private string logic_uScript_BossBaseGetCurrentWeak_targetName_867 = "";
    /// <summary>
    /// There are six LotteryBoxCreate fields (874, 875, 876, 880, 882 and 886), matching the six
    /// local_lotBox slots in number.
    /// </summary>
    private uScriptLotteryBox logic_uScript_LotteryBoxCreate_lotteryBox_874;
    private uScriptLotteryBox logic_uScript_LotteryBoxCreate_lotteryBox_875;
    private uScriptLotteryBox logic_uScript_LotteryBoxCreate_lotteryBox_876;
    private uScriptLotteryBox logic_uScript_LotteryBoxCreate_lotteryBox_880;
    private uScriptLotteryBox logic_uScript_LotteryBoxCreate_lotteryBox_882;
    private uScriptLotteryBox logic_uScript_LotteryBoxCreate_lotteryBox_886;
    /// <summary>
    /// There are six LotteryBoxLot groups (890, 893, 896, 901, 902 and 905). Each pairs a lottery
    /// box with an int number starting at 0.
    /// </summary>
    private uScriptLotteryBox logic_uScript_LotteryBoxLot_lotteryBox_890;
    private int logic_uScript_LotteryBoxLot_number_890 = (int)0;
    private uScriptLotteryBox logic_uScript_LotteryBoxLot_lotteryBox_893;
    private int logic_uScript_LotteryBoxLot_number_893 = (int)0;
    private uScriptLotteryBox logic_uScript_LotteryBoxLot_lotteryBox_896;
    private int logic_uScript_LotteryBoxLot_number_896 = (int)0;
    private uScriptLotteryBox logic_uScript_LotteryBoxLot_lotteryBox_901;
    private int logic_uScript_LotteryBoxLot_number_901 = (int)0;
    private uScriptLotteryBox logic_uScript_LotteryBoxLot_lotteryBox_902;
    private int logic_uScript_LotteryBoxLot_number_902 = (int)0;
    private uScriptLotteryBox logic_uScript_LotteryBoxLot_lotteryBox_905;
    private int logic_uScript_LotteryBoxLot_number_905 = (int)0;
    private BossBase logic_uScript_BossBaseGetPosture_bossBase_909;
    private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_position_909 = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
    private float logic_uScript_BossBaseGetPosture_rotation_909 = (float)0;
    private UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_forword_909 = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
    private int logic_uScriptAct_SetInt_Target_914 = (int)0;
    private UnityEngine.GameObject logic_uScript_RiseInterruption_objectToSignal_918 = null;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_919;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_921;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_922;
    /// <summary>
    /// BossBaseGetLife groups 925 and 934 each keep life and maxLife as long and percentage as
    /// float. All start at 0.
    /// </summary>
    private BossBase logic_uScript_BossBaseGetLife_bossBase_925;
    private long logic_uScript_BossBaseGetLife_life_925 = (long)0;
    private long logic_uScript_BossBaseGetLife_maxLife_925 = (long)0;
    private float logic_uScript_BossBaseGetLife_percentage_925 = (float)0;
    private BossBase logic_uScript_BossBaseGetLife_bossBase_934;
    private long logic_uScript_BossBaseGetLife_life_934 = (long)0;
    private long logic_uScript_BossBaseGetLife_maxLife_934 = (long)0;
    private float logic_uScript_BossBaseGetLife_percentage_934 = (float)0;
    private bool logic_uScriptAct_SetBool_Target_935 = (bool)true;
    private bool logic_uScriptAct_SetBool_Target_937 = (bool)true;
    /// <summary>
    /// ConvertVariable groups 939 and 943 each hold six outputs, one per type: int, long, float,
    /// string, bool and Vector3. The numeric and bool outputs start at zero or false, and the
    /// Vector3 at the zero vector.
    /// </summary>
    private int logic_uScriptAct_ConvertVariable_IntValue_939 = (int)0;
    private long logic_uScriptAct_ConvertVariable_Int64Value_939 = (long)0;
    private float logic_uScriptAct_ConvertVariable_FloatValue_939 = (float)0;
    private string logic_uScriptAct_ConvertVariable_StringValue_939 = (string)"";
    private bool logic_uScriptAct_ConvertVariable_BooleanValue_939 = (bool)false;
    private UnityEngine.Vector3 logic_uScriptAct_ConvertVariable_Vector3Value_939 = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
    /// <summary>
    /// CompareInt groups 942 and 944 both start with A and B at 0, so the two operands begin equal.
    /// </summary>
    private int logic_uScriptCon_CompareInt_A_942 = (int)0;
    private int logic_uScriptCon_CompareInt_B_942 = (int)0;
    private int logic_uScriptAct_ConvertVariable_IntValue_943 = (int)0;
    private long logic_uScriptAct_ConvertVariable_Int64Value_943 = (long)0;
    private float logic_uScriptAct_ConvertVariable_FloatValue_943 = (float)0;
    private string logic_uScriptAct_ConvertVariable_StringValue_943 = (string)"";
    private bool logic_uScriptAct_ConvertVariable_BooleanValue_943 = (bool)false;
    private UnityEngine.Vector3 logic_uScriptAct_ConvertVariable_Vector3Value_943 = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
    private int logic_uScriptCon_CompareInt_A_944 = (int)0;
    private int logic_uScriptCon_CompareInt_B_944 = (int)0;
    /// <summary>
    /// Three event_UnityEngine_GameObject_StateHash ints, suffixed 3, 351 and 721, all starting at
    /// 0. Their type matches the int hash fields of the MecanimStateIsEither groups.
    /// </summary>
    private int event_UnityEngine_GameObject_StateHash_3 = (int)0;
    private int event_UnityEngine_GameObject_StateHash_351 = (int)0;
    private int event_UnityEngine_GameObject_StateHash_721 = (int)0;
} //END boss_008_body_logic
