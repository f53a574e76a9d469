/*
 * Holds the starting state of a boss behaviour graph as private fields on a class derived from
 * uScriptLogic: an event-registration flag, a parent object, a GUI listener, named local_
 * variables, owner_Connection objects and logic_ parameter slots. Fields that share a trailing
 * number form one group, such as the BossBase, position, rotation and forword fields ending in _6.
 * Each initializer is a literal, a cast literal, a string, null, default(T) or a zero Vector3.
 * None of them reads another field, so moving a declaration never changes any starting value.
 */
using System;

[System.Serializable]
[FriendlyNameAttribute("Untitled", "")]
[NodePath("Graphs")]
public partial class boss_012_logic : uScriptLogic
{
   /// <summary>
   /// Starts false, the same value a bool field gets with no initializer, so a new instance reports
   /// that it has not registered. Writing the literal keeps that starting state visible when the
   /// line is edited. As a private field it can be reached only from code inside this class or its
   /// nested types.
   /// </summary>
   private bool m_RegisteredForEvents = false;

   #region Variables
   /// <summary>
   /// Has no initializer, so as a reference-type field it starts null. Any use before it is
   /// assigned must expect null.
   /// </summary>
   private UnityEngine.GameObject parentGameObject;
   /// <summary>
   /// Also has no initializer. It starts null if uScript_GUI is a class, or zero-filled if it is a
   /// struct.
   /// </summary>
   private uScript_GUI thisScriptsOnGuiListener;
   /// <summary>
   /// Each local_ field ends in the .NET type it is declared with (System_Int32, System_Single,
   /// System_Boolean, BossEffectBody, UnityEngine_AudioSource), so the suffix can be trusted when
   /// scanning the list. This one is an int that starts at 0.
   /// </summary>
   private int local__atk_ID_System_Int32 = (int)0;
   /// <summary>
   /// Most float locals start at 0, like this one. Those that do not are local_537 (100), local_557
   /// (0.5), local_783 (20), act_wait (7), ai_level (5), the six attack waits (20), down_time (10)
   /// and turn_rot_speed (5). Anything that reads one of the zero-start floats before a write gets
   /// 0.0f.
   /// </summary>
   private float local_1024_System_Single = (float)0;
   private float local_1229_System_Single = (float)0;
   /// <summary>
   /// default(BossEffectBody) is null if BossEffectBody is a class, or an all-zero value if it is a
   /// struct. Every BossEffectBody field in this list starts this way, local or logic_.
   /// </summary>
   private BossEffectBody local_1360_BossEffectBody = default(BossEffectBody);
   private float local_1379_System_Single = (float)0;
   private float local_1384_System_Single = (float)0;
   private float local_1386_System_Single = (float)0;
   private float local_1454_System_Single = (float)0;
   private float local_1460_System_Single = (float)0;
   private float local_1466_System_Single = (float)0;
   private float local_183_System_Single = (float)0;
   private float local_190_System_Single = (float)0;
   private float local_296_System_Single = (float)0;
   private float local_298_System_Single = (float)0;
   private float local_300_System_Single = (float)0;
   private float local_344_System_Single = (float)0;
   /// <summary>
   /// Every int local in this list starts at 0, including the counters below. Code that counts up
   /// from one of them must treat 0 as "no events yet".
   /// </summary>
   private int local_439_System_Int32 = (int)0;
   private float local_464_System_Single = (float)0;
   private float local_525_System_Single = (float)0;
   /// <summary>
   /// (float)100 is exact in single precision, and this is one of the few float locals that does
   /// not start at 0. A read before any write sees 100.
   /// </summary>
   private float local_537_System_Single = (float)100;
   private float local_546_System_Single = (float)0;
   private float local_553_System_Single = (float)0;
   /// <summary>
   /// 0.5 is 2 to the power -1, so (float)0.5 is stored exactly and an equality test against 0.5f
   /// holds at start. Values such as 0.2 or 1.3 are not exact, so the same test would not be
   /// reliable for them.
   /// </summary>
   private float local_557_System_Single = (float)0.5;
   private int local_564_System_Int32 = (int)0;
   private float local_597_System_Single = (float)0;
   private BossEffectBody local_602_BossEffectBody = default(BossEffectBody);
   private float local_679_System_Single = (float)0;
   private float local_688_System_Single = (float)0;
   private float local_690_System_Single = (float)0;
   private float local_760_System_Single = (float)0;
   private float local_763_System_Single = (float)0;
   private float local_765_System_Single = (float)0;
   /// <summary>
   /// Starts at 20, the same starting value as the six attack wait fields further down. Changing
   /// one of these initializers leaves the others unchanged.
   /// </summary>
   private float local_783_System_Single = (float)20;
   private float local_789_System_Single = (float)0;
   private float local_793_System_Single = (float)0;
   private float local_794_System_Single = (float)0;
   private float local_804_System_Single = (float)0;
   private float local_814_System_Single = (float)0;
   private float local_816_System_Single = (float)0;
   private float local_820_System_Single = (float)0;
   private int local_892_System_Int32 = (int)0;
   /// <summary>
   /// Starts at 7, lower than the attack waits that start at 20, so at construction these fields do
   /// not share a single wait value.
   /// </summary>
   private float local_act_wait_System_Single = (float)7;
   /// <summary>
   /// Declared float even though it starts at a whole number, 5, so it can hold levels such as 5.5.
   /// When it is compared with an int, C# widens the int to float; for example, 5 compared with
   /// 5.0f is equal.
   /// </summary>
   private float local_ai_level_System_Single = (float)5;
   private int local_atk_cnt_System_Int32 = (int)0;
   /// <summary>
   /// atk1, atk2, atk3 and atk4 waits all start at 20, and so do atk5a and atk6 below, which makes
   /// six attack wait fields at 20. Each is its own field, so changing one initializer does not
   /// change the others.
   /// </summary>
   private float local_atk1_act_wait_System_Single = (float)20;
   private float local_atk2_act_wait_System_Single = (float)20;
   private float local_atk3_act_wait_System_Single = (float)20;
   private float local_atk4_act_wait_System_Single = (float)20;
   /// <summary>
   /// The atk4, atk5 and atk6 counters all start at 0, like local_atk_cnt and local_land_atk_cnt. A
   /// fresh instance therefore shows no counts for any of them.
   /// </summary>
   private int local_atk4_cnt_System_Int32 = (int)0;
   private int local_atk5_cnt_System_Int32 = (int)0;
   private float local_atk5a_act_wait_System_Single = (float)20;
   private float local_atk6_act_wait_System_Single = (float)20;
   private int local_atk6_cnt_System_Int32 = (int)0;
   /// <summary>
   /// The boss reference kept as a graph variable starts at its type default. It stays separate
   /// from the many logic_..._bossBase fields, each of which also starts at default.
   /// </summary>
   private BossBase local_BossBase_BossBase = default(BossBase);
   /// <summary>
   /// Starts at 10. The level_param group ending in _1021 below has its own down_time field, which
   /// starts at 0.
   /// </summary>
   private float local_down_time_System_Single = (float)10;
   /// <summary>
   /// Each bool local in this list starts false, including land_mode, loop_on, mega_on, the four
   /// special _on flags, style_land and weak_waist.
   /// </summary>
   private bool local_first_special_System_Boolean = (bool)false;
   /// <summary>
   /// Declared int rather than bool despite the Is prefix, so it can hold values other than 0 and
   /// 1. It starts at 0.
   /// </summary>
   private int local_IsDown_System_Int32 = (int)0;
   private int local_land_atk_cnt_System_Int32 = (int)0;
   private bool local_land_mode_System_Boolean = (bool)false;
   /// <summary>
   /// AudioSource is a Unity component class, so default(UnityEngine.AudioSource) is null. Both
   /// audio-source locals, this one and local_loop_sound, start null, and a member call on either
   /// before assignment throws NullReferenceException.
   /// </summary>
   private UnityEngine.AudioSource local_last_special_loop_UnityEngine_AudioSource = default(UnityEngine.AudioSource);
   private bool local_loop_on_System_Boolean = (bool)false;
   private UnityEngine.AudioSource local_loop_sound_UnityEngine_AudioSource = default(UnityEngine.AudioSource);
   private BossEffectBody local_m_special_BossEffectBody = default(BossEffectBody);
   private bool local_mega_on_System_Boolean = (bool)false;
   private BossEffectBody local_p_breath_chg_BossEffectBody = default(BossEffectBody);
   private BossEffectBody local_p_breath_chg1_BossEffectBody = default(BossEffectBody);
   private BossEffectBody local_p_breath_chg2_BossEffectBody = default(BossEffectBody);
   private BossEffectBody local_p_breath_chg3_BossEffectBody = default(BossEffectBody);
   private BossEffectBody local_p_special_chg_BossEffectBody = default(BossEffectBody);
   private BossEffectBody local_p_special_chg2_BossEffectBody = default(BossEffectBody);
   private BossEffectBody local_p_special_mouth_BossEffectBody = default(BossEffectBody);
   /// <summary>
   /// Both ints start at 0. The special-effect fields around them are BossEffectBody slots at their
   /// type default.
   /// </summary>
   private int local_special_chg_cnt_System_Int32 = (int)0;
   private int local_special_System_Int32 = (int)0;
   /// <summary>
   /// special1 to special4 each pair a BossEffectBody with an _on flag. All four start as a default
   /// body with a false flag, so no pair starts with its flag raised.
   /// </summary>
   private BossEffectBody local_special1_BossEffectBody = default(BossEffectBody);
   private bool local_special1_on_System_Boolean = (bool)false;
   private BossEffectBody local_special2_BossEffectBody = default(BossEffectBody);
   private bool local_special2_on_System_Boolean = (bool)false;
   private BossEffectBody local_special3_BossEffectBody = default(BossEffectBody);
   private bool local_special3_on_System_Boolean = (bool)false;
   private BossEffectBody local_special4_BossEffectBody = default(BossEffectBody);
   private bool local_special4_on_System_Boolean = (bool)false;
   /// <summary>
   /// Starts at 0, which is also the starting value of every logic_uScript_MecanimStateIs_hash
   /// field. Before either side is written, an equality test between this field and any of those
   /// hashes is true.
   /// </summary>
   private int local_statehash_System_Int32 = (int)0;
   private bool local_style_land_System_Boolean = (bool)false;
   /// <summary>
   /// Starts at 5, the same value as the speed0 field of the RotateByDirectionTo group ending in
   /// _1225. The two are separate fields.
   /// </summary>
   private float local_turn_rot_speed_System_Single = (float)5;
   private bool local_weak_waist_System_Boolean = (bool)false;
   /// <summary>
   /// Six owner_Connection GameObjects (numbers 1, 41, 119, 230, 674 and 1383) all start null,
   /// because GameObject is a class.
   /// </summary>
   private UnityEngine.GameObject owner_Connection_1 = null;
   private UnityEngine.GameObject owner_Connection_41 = null;
   private UnityEngine.GameObject owner_Connection_119 = null;
   private UnityEngine.GameObject owner_Connection_230 = null;
   private UnityEngine.GameObject owner_Connection_674 = null;
   private UnityEngine.GameObject owner_Connection_1383 = null;
   /// <summary>
   /// logic_ fields follow the pattern kind_parameter_number, so the fields ending in _2, _3 and _4
   /// belong to three different groups. Each group keeps its own BossBase slot, and setting one
   /// slot does not set the others.
   /// </summary>
   BossBase logic_uScript_GetBossBase_bossBase_2 = default(BossBase);
   BossBase logic_uScript_BossBaseStateTransition_bossBase_3 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetInt_bossBase_4 = default(BossBase);
   /// <summary>
   /// This value, and the value fields in the StateSetInt groups ending in _76, _92 and _98, start
   /// at 0. The groups ending in _251, _672, _1367 and _1418 start at 5, 7, 2 and 5.
   /// </summary>
   int logic_uScript_BossBaseStateSetInt_value_4 = (int)0;
   BossBase logic_uScript_BossBaseGetPosture_bossBase_6 = default(BossBase);
   /// <summary>
   /// new UnityEngine.Vector3() calls the struct's parameterless constructor and gives (0, 0, 0).
   /// The position and forword vectors of group _6 therefore start at the origin, and rotation
   /// starts at 0.
   /// </summary>
   UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_position_6 = new UnityEngine.Vector3();
   float logic_uScript_BossBaseGetPosture_rotation_6 = (float)0;
   UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_forword_6 = new UnityEngine.Vector3();
   /// <summary>
   /// Group _9 is the only SetFloat pair here with a nonzero Value, 0.5; its Target starts at 0. In
   /// groups _13 to _17, and in the Target field of group _264, every SetFloat field starts at 0.
   /// </summary>
   float logic_uScriptAct_SetFloat_Value_9 = (float)0.5;
   float logic_uScriptAct_SetFloat_Target_9 = (float)0;
   float logic_uScriptAct_SetFloat_Value_13 = (float)0;
   float logic_uScriptAct_SetFloat_Target_13 = (float)0;
   float logic_uScriptAct_SetFloat_Value_14 = (float)0;
   float logic_uScriptAct_SetFloat_Target_14 = (float)0;
   float logic_uScriptAct_SetFloat_Value_15 = (float)0;
   float logic_uScriptAct_SetFloat_Target_15 = (float)0;
   float logic_uScriptAct_SetFloat_Value_16 = (float)0;
   float logic_uScriptAct_SetFloat_Target_16 = (float)0;
   float logic_uScriptAct_SetFloat_Value_17 = (float)0;
   float logic_uScriptAct_SetFloat_Target_17 = (float)0;
   /// <summary>
   /// Initialized with a bare 0 instead of (int)0. Both give the same int, and the ManualSwitch
   /// fields in groups _34 and _74 start the same way.
   /// </summary>
   int logic_uScriptCon_ManualSwitch_CurrentOutput_21 = 0;
   int logic_uScriptCon_ManualSwitch_CurrentOutput_34 = 0;
   /// <summary>
   /// Each SubtractInt group (48, 51, 54, 56, 63, 65) declares an int A, an int result and a float
   /// result, all starting at 0. The result is kept in both types, so a reader of FloatResult sees
   /// 0.0f at start.
   /// </summary>
   int logic_uScriptAct_SubtractInt_A_48 = (int)0;
   int logic_uScriptAct_SubtractInt_IntResult_48 = (int)0;
   float logic_uScriptAct_SubtractInt_FloatResult_48 = (float)0;
   int logic_uScriptAct_SetInt_Target_50 = (int)0;
   int logic_uScriptAct_SubtractInt_A_51 = (int)0;
   int logic_uScriptAct_SubtractInt_IntResult_51 = (int)0;
   float logic_uScriptAct_SubtractInt_FloatResult_51 = (float)0;
   int logic_uScriptAct_SubtractInt_A_54 = (int)0;
   int logic_uScriptAct_SubtractInt_IntResult_54 = (int)0;
   float logic_uScriptAct_SubtractInt_FloatResult_54 = (float)0;
   int logic_uScriptAct_SubtractInt_A_56 = (int)0;
   int logic_uScriptAct_SubtractInt_IntResult_56 = (int)0;
   float logic_uScriptAct_SubtractInt_FloatResult_56 = (float)0;
   int logic_uScriptAct_SetInt_Target_60 = (int)0;
   int logic_uScriptAct_SubtractInt_A_63 = (int)0;
   int logic_uScriptAct_SubtractInt_IntResult_63 = (int)0;
   float logic_uScriptAct_SubtractInt_FloatResult_63 = (float)0;
   int logic_uScriptAct_SubtractInt_A_65 = (int)0;
   int logic_uScriptAct_SubtractInt_IntResult_65 = (int)0;
   float logic_uScriptAct_SubtractInt_FloatResult_65 = (float)0;
   int logic_uScriptAct_SetInt_Target_69 = (int)0;
   int logic_uScriptCon_ManualSwitch_CurrentOutput_74 = 0;
   /// <summary>
   /// Each AddInt group (75, 81, 97) keeps an int result and a float result, both 0 at start.
   /// </summary>
   int logic_uScriptAct_AddInt_IntResult_75 = (int)0;
   float logic_uScriptAct_AddInt_FloatResult_75 = (float)0;
   BossBase logic_uScript_BossBaseStateSetInt_bossBase_76 = default(BossBase);
   int logic_uScript_BossBaseStateSetInt_value_76 = (int)0;
   /// <summary>
   /// For group _80, both defaultValue and result start at 0, so a read of result before any write
   /// returns the same value as defaultValue.
   /// </summary>
   int logic_uScript_ChoiceInt_defaultValue_80 = (int)0;
   int logic_uScript_ChoiceInt_result_80 = (int)0;
   int logic_uScriptAct_AddInt_IntResult_81 = (int)0;
   float logic_uScriptAct_AddInt_FloatResult_81 = (float)0;
   /// <summary>
   /// Each SendSignal objectToSignal field starts null, because GameObject is a class. Groups _83,
   /// _88 and _95 appear here, and more follow further down.
   /// </summary>
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_83 = default(UnityEngine.GameObject);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_88 = default(UnityEngine.GameObject);
   /// <summary>
   /// With the starting values A = 0 and B = 1, A is less than B. The same holds for groups _91,
   /// _96, _648, _828 and _871, which also start with A at 0 and B at 1.
   /// </summary>
   int logic_uScriptCon_CompareInt_A_90 = (int)0;
   int logic_uScriptCon_CompareInt_B_90 = (int)1;
   int logic_uScriptCon_CompareInt_A_91 = (int)0;
   int logic_uScriptCon_CompareInt_B_91 = (int)1;
   BossBase logic_uScript_BossBaseStateSetInt_bossBase_92 = default(BossBase);
   int logic_uScript_BossBaseStateSetInt_value_92 = (int)0;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_95 = default(UnityEngine.GameObject);
   int logic_uScriptCon_CompareInt_A_96 = (int)0;
   int logic_uScriptCon_CompareInt_B_96 = (int)1;
   int logic_uScriptAct_AddInt_IntResult_97 = (int)0;
   float logic_uScriptAct_AddInt_FloatResult_97 = (float)0;
   BossBase logic_uScript_BossBaseStateSetInt_bossBase_98 = default(BossBase);
   int logic_uScript_BossBaseStateSetInt_value_98 = (int)0;
   /// <summary>
   /// Each SetVector3 target (101, 104, 109, 112, 114) starts at (0, 0, 0) through the
   /// parameterless Vector3 constructor.
   /// </summary>
   UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_101 = new UnityEngine.Vector3();
   UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_104 = new UnityEngine.Vector3();
   UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_109 = new UnityEngine.Vector3();
   UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_112 = new UnityEngine.Vector3();
   UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_114 = new UnityEngine.Vector3();
   /// <summary>
   /// Texture is a Unity class, so each GUILayoutButton Texture starts null, and each identifier
   /// starts at 0. At construction every button group holds the same pair of values: null and 0.
   /// </summary>
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_115 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_115 = 0;
   BossBase logic_uScript_BossBaseStateTransition_bossBase_116 = default(BossBase);
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_121 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_121 = 0;
   BossBase logic_uScript_BossBaseStateTransition_bossBase_123 = default(BossBase);
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_124 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_124 = 0;
   BossBase logic_uScript_BossBaseStateTransition_bossBase_126 = default(BossBase);
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_127 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_127 = 0;
   BossBase logic_uScript_BossBaseStateTransition_bossBase_129 = default(BossBase);
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_130 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_130 = 0;
   BossBase logic_uScript_BossBaseStateTransition_bossBase_131 = default(BossBase);
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_133 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_133 = 0;
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_134 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_134 = 0;
   BossBase logic_uScript_BossBaseStateTransition_bossBase_135 = default(BossBase);
   BossBase logic_uScript_BossBaseStateTransition_bossBase_137 = default(BossBase);
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_139 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_139 = 0;
   /// <summary>
   /// MecanimStateIs groups pair a hash that starts at 0 with a hostOnly flag. Groups 141, 147,
   /// 151, 179, 184, 186, 234, 243, 244, 480, 529, 591, 613 and 1053 start hostOnly at true; every
   /// other MecanimStateIs group starts it at false.
   /// </summary>
   int logic_uScript_MecanimStateIs_hash_141 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_141 = (bool)true;
   /// <summary>
   /// Duration 2 is exact in float. Group _148 uses 2.5, which is also exact because it is 2 plus 2
   /// to the power -1. Both groups start SingleFrame and DrivenDelay at false.
   /// </summary>
   float logic_uScript_DelayFixed_Duration_143 = (float)2;
   bool logic_uScript_DelayFixed_SingleFrame_143 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_143 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_145 = default(BossBase);
   int logic_uScript_MecanimStateIs_hash_147 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_147 = (bool)true;
   float logic_uScript_DelayFixed_Duration_148 = (float)2.5;
   bool logic_uScript_DelayFixed_SingleFrame_148 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_148 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_151 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_151 = (bool)true;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_152 = default(BossBase);
   /// <summary>
   /// Group _214 declares only its two DelayFixed flags, both false, unlike groups _143 and _148,
   /// which also carry a Duration.
   /// </summary>
   BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_154 = default(BossBase);
   BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_157 = default(BossBase);
   /// <summary>
   /// Group _157 starts enabled with size 6.5 and force 2, both exact in float. Group _161 starts
   /// with size and force at 0, and group _280 uses size 4.5, which is 2 less than 6.5, with the
   /// same force of 2.
   /// </summary>
   bool logic_uScript_BossBaseSetInviolabilityArea_enable_157 = (bool)true;
   float logic_uScript_BossBaseSetInviolabilityArea_size_157 = (float)6.5;
   float logic_uScript_BossBaseSetInviolabilityArea_force_157 = (float)2;
   BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_161 = default(BossBase);
   float logic_uScript_BossBaseSetInviolabilityArea_size_161 = (float)0;
   float logic_uScript_BossBaseSetInviolabilityArea_force_161 = (float)0;
   /// <summary>
   /// SetBool targets start at different values: _166 at true and _168 at false. The bool literal
   /// is not the same from one SetBool group to the next.
   /// </summary>
   bool logic_uScriptAct_SetBool_Target_166 = (bool)true;
   bool logic_uScriptAct_SetBool_Target_168 = (bool)false;
   BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_170 = default(BossBase);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_172 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_172 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_175 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_177 = default(BossEffectBody);
   int logic_uScript_MecanimStateIs_hash_179 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_179 = (bool)true;
   BossBase logic_uScript_BossBaseGetMoveSpeed_bossBase_181 = default(BossBase);
   float logic_uScript_BossBaseGetMoveSpeed_speed_181 = (float)0;
   int logic_uScript_MecanimStateIs_hash_184 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_184 = (bool)true;
   int logic_uScript_MecanimStateIs_hash_186 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_186 = (bool)true;
   BossBase logic_uScript_BossBaseCreateShotModelEffect_bossBase_188 = default(BossBase);
   /// <summary>
   /// ShotModelEffect _188 has an endTime of 0.5, the same value as Duration in DelayFixed group
   /// _191. Both are exact in float because 0.5 is a power of two.
   /// </summary>
   float logic_uScript_BossBaseCreateShotModelEffect_endTime_188 = (float)0.5;
   float logic_uScript_DelayFixed_Duration_191 = (float)0.5;
   bool logic_uScript_DelayFixed_SingleFrame_191 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_191 = (bool)false;
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_192 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_192 = default(BossEffectBody);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_196 = default(UnityEngine.GameObject);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_197 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_197 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_200 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_203 = default(BossEffectBody);
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_204 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_204 = 0;
   BossBase logic_uScript_BossBaseStateTransition_bossBase_205 = default(BossBase);
   /// <summary>
   /// SetInt Value starts at 1 in group _207 and at 2 in group _208, and both Targets start at 0.
   /// </summary>
   int logic_uScriptAct_SetInt_Value_207 = (int)1;
   int logic_uScriptAct_SetInt_Target_207 = (int)0;
   int logic_uScriptAct_SetInt_Value_208 = (int)2;
   int logic_uScriptAct_SetInt_Target_208 = (int)0;
   BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_212 = default(BossBase);
   bool logic_uScript_DelayFixed_SingleFrame_214 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_214 = (bool)false;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_215 = default(UnityEngine.GameObject);
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_221 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_221 = 0;
   BossBase logic_uScript_BossBaseStateTransition_bossBase_222 = default(BossBase);
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_224 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_224 = 0;
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_225 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_225 = 0;
   BossBase logic_uScript_BossBaseStateTransition_bossBase_227 = default(BossBase);
   BossBase logic_uScript_BossBaseStateTransition_bossBase_229 = default(BossBase);
   /// <summary>
   /// This is one of the few fields without an initializer. As an int field it still starts at 0,
   /// the same as the hash fields it sits among.
   /// </summary>
   int event_UnityEngine_GameObject_StateHash_231;
   int logic_uScript_MecanimStateIs_hash_234 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_234 = (bool)true;
   bool logic_uScript_DelayFixed_SingleFrame_235 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_235 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_239 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_239 = (bool)false;
   BossBase logic_uScript_BossBaseFindTargetNearest_bossBase_240 = default(BossBase);
   bool logic_uScript_BossBaseFindTargetNearest_hostOnly_240 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_243 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_243 = (bool)true;
   int logic_uScript_MecanimStateIs_hash_244 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_244 = (bool)true;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_245 = default(BossBase);
   BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_247 = default(BossBase);
   /// <summary>
   /// 1.3 has no exact binary form, so (float)1.3 stores the nearest single-precision value, which
   /// differs from 1.3 by less than a ten-millionth. Groups _615, _866, _881, _886 and _891 start
   /// at the same 1.3.
   /// </summary>
   float logic_uScript_BossBaseRotateByDirectionTo_permissible0_247 = (float)1.3;
   bool logic_uScript_BossBaseRotateByDirectionTo_linear0_247 = (bool)false;
   bool logic_uScript_BossBaseRotateByDirectionTo_Driven_247 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_250 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_250 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetInt_bossBase_251 = default(BossBase);
   /// <summary>
   /// Starts at 5, like the value field of group _1418. Group _672 starts at 7 and group _1367 at
   /// 2.
   /// </summary>
   int logic_uScript_BossBaseStateSetInt_value_251 = (int)5;
   bool logic_uScriptAct_SetBool_Target_255 = (bool)false;
   /// <summary>
   /// SetInt group _257 starts with a Value of 35, the largest starting SetInt value in this list.
   /// </summary>
   int logic_uScriptAct_SetInt_Value_257 = (int)35;
   int logic_uScriptAct_SetInt_Target_257 = (int)0;
   int logic_uScriptAct_SetInt_Value_263 = (int)1;
   int logic_uScriptAct_SetInt_Target_263 = (int)0;
   float logic_uScriptAct_SetFloat_Target_264 = (float)0;
   BossBase logic_uScript_BossBaseMoveToCurb_bossBase0_265 = default(BossBase);
   /// <summary>
   /// MoveToCurb group _265 uses range 0.5 and speed 1.5, both exact in float. MoveTo group _1370
   /// starts with the same pair.
   /// </summary>
   float logic_uScript_BossBaseMoveToCurb_range0_265 = (float)0.5;
   float logic_uScript_BossBaseMoveToCurb_speed0_265 = (float)1.5;
   bool logic_uScript_BossBaseMoveToCurb_Driven_265 = (bool)false;
   UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_266 = default(UnityEngine.Texture);
   int logic_uScriptAct_GUILayoutButton_identifier_266 = 0;
   BossBase logic_uScript_BossBaseStateTransition_bossBase_267 = default(BossBase);
   bool logic_uScriptCon_CompareBool_Bool_269 = (bool)true;
   BossBase logic_uScript_BossBaseStateTransition_bossBase_271 = default(BossBase);
   BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_272 = default(BossBase);
   /// <summary>
   /// The target name "head" appears in GetCurrentWeak groups 272, 822, 1399 and 1408, and "body"
   /// in groups 283 and 1385. Each is a separate literal, so changing a target name means editing
   /// every one of these fields.
   /// </summary>
   System.String logic_uScript_BossBaseGetCurrentWeak_targetName_272 = "head";
   BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_275 = default(BossBase);
   bool logic_uScriptAct_SetBool_Target_277 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_278 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_278 = (bool)false;
   BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_280 = default(BossBase);
   float logic_uScript_BossBaseSetInviolabilityArea_size_280 = (float)4.5;
   float logic_uScript_BossBaseSetInviolabilityArea_force_280 = (float)2;
   BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_282 = default(BossBase);
   BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_283 = default(BossBase);
   System.String logic_uScript_BossBaseGetCurrentWeak_targetName_283 = "body";
   int logic_uScript_MecanimStateIs_hash_285 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_285 = (bool)false;
   int logic_uScriptCon_CompareInt_B_286 = (int)1;
   /// <summary>
   /// GetComponentsVector3 groups keep X, Y and Z as three separate floats, all starting at 0. For
   /// example, the vector (0, 0, 0) splits into 0, 0 and 0.
   /// </summary>
   float logic_uScriptAct_GetComponentsVector3_X_291 = (float)0;
   float logic_uScriptAct_GetComponentsVector3_Y_291 = (float)0;
   float logic_uScriptAct_GetComponentsVector3_Z_291 = (float)0;
   float logic_uScriptAct_SetComponentsVector3_X_297 = (float)0;
   float logic_uScriptAct_SetComponentsVector3_Y_297 = (float)0;
   float logic_uScriptAct_SetComponentsVector3_Z_297 = (float)0;
   /// <summary>
   /// In group _297 the three components and the output vector all start at zero, so at
   /// construction the output already equals the vector built from those components.
   /// </summary>
   UnityEngine.Vector3 logic_uScriptAct_SetComponentsVector3_OutputVector3_297 = new UnityEngine.Vector3();
   BossBase logic_uScript_BossBaseGetPosture_bossBase_299 = default(BossBase);
   UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_position_299 = new UnityEngine.Vector3();
   float logic_uScript_BossBaseGetPosture_rotation_299 = (float)0;
   UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_forword_299 = new UnityEngine.Vector3();
   BossBase logic_uScript_BossBaseMoveTo_bossBase0_301 = default(BossBase);
   float logic_uScript_BossBaseMoveTo_range0_301 = (float)0.5;
   /// <summary>
   /// MoveTo group _301 starts with range 0.5 and speed 4.2. 4.2 is not exact in float, while 0.5
   /// is.
   /// </summary>
   float logic_uScript_BossBaseMoveTo_speed0_301 = (float)4.2;
   bool logic_uScript_BossBaseMoveTo_Driven_301 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_303 = default(BossBase);
   int logic_uScript_MecanimStateIs_hash_305 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_305 = (bool)false;
   BossBase logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_307 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_310 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_313 = default(BossBase);
   int logic_uScript_MecanimStateIs_hash_317 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_317 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_318 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_318 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_321 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_323 = default(BossBase);
   BossBase logic_uScript_BossBaseFindTargetPie_bossBase_324 = default(BossBase);
   /// <summary>
   /// origin 0.866 is not exactly representable, so (float)0.866 is a few billionths below 0.866.
   /// limit 22 is exact. This group starts doubleSide at true, while FindTargetPie groups _910 and
   /// _914 start it at false.
   /// </summary>
   float logic_uScript_BossBaseFindTargetPie_origin_324 = (float)0.866;
   float logic_uScript_BossBaseFindTargetPie_limit_324 = (float)22;
   bool logic_uScript_BossBaseFindTargetPie_doubleSide_324 = (bool)true;
   bool logic_uScript_BossBaseFindTargetPie_hostOnly_324 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_326 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_326 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_329 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_329 = (bool)false;
   /// <summary>
   /// Groups _333 and _338 both wait 0.8. Like 0.2, 0.3 and 0.67 further down, 0.8 is rounded to
   /// the nearest float rather than stored exactly.
   /// </summary>
   float logic_uScript_DelayFixed_Duration_333 = (float)0.8;
   bool logic_uScript_DelayFixed_SingleFrame_333 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_333 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_334 = default(BossBase);
   int logic_uScript_MecanimStateIs_hash_335 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_335 = (bool)false;
   float logic_uScript_DelayFixed_Duration_338 = (float)0.8;
   bool logic_uScript_DelayFixed_SingleFrame_338 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_338 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_340 = default(BossBase);
   BossBase logic_uScript_BossBaseGetLife_bossBase_342 = default(BossBase);
   /// <summary>
   /// life and maxLife are 64-bit integers while percentage is a float, and all three start at 0.
   /// GetLife group _1293 declares the same three fields.
   /// </summary>
   System.Int64 logic_uScript_BossBaseGetLife_life_342 = (long)0;
   System.Int64 logic_uScript_BossBaseGetLife_maxLife_342 = (long)0;
   float logic_uScript_BossBaseGetLife_percentage_342 = (float)0;
   /// <summary>
   /// CompareFloat A starts at 0 here and in group _1298.
   /// </summary>
   float logic_uScriptCon_CompareFloat_A_345 = (float)0;
   int logic_uScript_MecanimStateIs_hash_346 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_346 = (bool)false;
   BossBase logic_uScript_BossBaseFindTargetNearest_bossBase_349 = default(BossBase);
   bool logic_uScript_BossBaseFindTargetNearest_hostOnly_349 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_350 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_350 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_351 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_351 = (bool)false;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_354 = default(UnityEngine.GameObject);
   int logic_uScript_MecanimStateIs_hash_357 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_357 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_359 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_361 = default(BossBase);
   int logic_uScript_MecanimStateIs_hash_363 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_363 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_365 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_365 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_367 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_367 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_369 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_369 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_370 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_370 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_371 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_371 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_372 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_372 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_378 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_378 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_379 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_379 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_380 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_380 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_381 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_381 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_383 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_383 = default(BossEffectBody);
   /// <summary>
   /// DelayFixed group _409 waits 0.2, and group _423 waits 0.17, a difference of 0.03.
   /// </summary>
   bool logic_uScript_DelayFixed_SingleFrame_387 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_387 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_390 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_390 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_391 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_391 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_393 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_393 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_395 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_395 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_397 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_397 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_398 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_398 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_400 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_400 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_402 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_402 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_406 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_406 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_407 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_407 = (bool)false;
   float logic_uScript_DelayFixed_Duration_409 = (float)0.2;
   bool logic_uScript_DelayFixed_SingleFrame_409 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_409 = (bool)false;
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_411 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_413 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_416 = default(BossEffectBody);
   int logic_uScript_MecanimStateIs_hash_417 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_417 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_420 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_420 = default(BossEffectBody);
   float logic_uScript_DelayFixed_Duration_423 = (float)0.17;
   bool logic_uScript_DelayFixed_SingleFrame_423 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_423 = (bool)false;
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_425 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_427 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_429 = default(BossEffectBody);
   int logic_uScript_MecanimStateIs_hash_432 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_432 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_435 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_435 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_436 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_437 = default(BossEffectBody);
   /// <summary>
   /// TargetInt is declared as System.Int32, which is the same type as int. It starts at 0, below
   /// the Min of 1. Groups _563 and _894 start with the same Min of 1 and target of 0.
   /// </summary>
   int logic_uScriptAct_SetRandomInt_Min_438 = (int)1;
   System.Int32 logic_uScriptAct_SetRandomInt_TargetInt_438 = (int)0;
   int logic_uScriptCon_CompareInt_A_440 = (int)0;
   BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_441 = default(BossBase);
   /// <summary>
   /// Group _441 starts with speed 8.55 and permissible 0.721. That is the smallest permissible
   /// value among the RotateByDirectionTo groups; the others start at 1.3 or 1.7.
   /// </summary>
   float logic_uScript_BossBaseRotateByDirectionTo_speed0_441 = (float)8.55;
   float logic_uScript_BossBaseRotateByDirectionTo_permissible0_441 = (float)0.721;
   bool logic_uScript_BossBaseRotateByDirectionTo_linear0_441 = (bool)false;
   bool logic_uScript_BossBaseRotateByDirectionTo_Driven_441 = (bool)false;
   BossBase logic_uScript_BossBaseCreateShotModelEffect_bossBase_444 = default(BossBase);
   /// <summary>
   /// ShotModelEffect group _444 has an endTime of 0.78, the same as group _545. The other
   /// ShotModelEffect groups start at 0.5, 0.84, 0.91, 0.98, 0.62 and 1.
   /// </summary>
   float logic_uScript_BossBaseCreateShotModelEffect_endTime_444 = (float)0.78;
   int logic_uScript_MecanimStateIs_hash_448 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_448 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_449 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_449 = (bool)false;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_451 = default(UnityEngine.GameObject);
   int logic_uScript_MecanimStateIs_hash_453 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_453 = (bool)false;
   BossBase logic_uScript_BossBaseGetRotateSpeed_bossBase_457 = default(BossBase);
   float logic_uScript_BossBaseGetRotateSpeed_speed_457 = (float)0;
   BossBase logic_uScript_BossBaseMoveTo_bossBase0_459 = default(BossBase);
   /// <summary>
   /// MoveTo groups _459, _474 and _680 all start with range 1 and speed 4, and group _606 uses
   /// range 1 with speed 3.
   /// </summary>
   float logic_uScript_BossBaseMoveTo_range0_459 = (float)1;
   float logic_uScript_BossBaseMoveTo_speed0_459 = (float)4;
   bool logic_uScript_BossBaseMoveTo_Driven_459 = (bool)false;
   BossBase logic_uScript_BossBaseGetMoveSpeed_bossBase_462 = default(BossBase);
   float logic_uScript_BossBaseGetMoveSpeed_speed_462 = (float)0;
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_467 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_470 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_470 = default(BossEffectBody);
   int logic_uScript_MecanimStateIs_hash_472 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_472 = (bool)false;
   BossBase logic_uScript_BossBaseMoveTo_bossBase0_474 = default(BossBase);
   float logic_uScript_BossBaseMoveTo_range0_474 = (float)1;
   float logic_uScript_BossBaseMoveTo_speed0_474 = (float)4;
   bool logic_uScript_BossBaseMoveTo_Driven_474 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_478 = default(BossBase);
   int logic_uScript_MecanimStateIs_hash_480 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_480 = (bool)true;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_483 = default(UnityEngine.GameObject);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_485 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_489 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_491 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_491 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_492 = default(BossEffectBody);
   /// <summary>
   /// Group _493 waits 1.35, the longest DelayFixed duration in this list apart from groups _143
   /// (2) and _148 (2.5).
   /// </summary>
   float logic_uScript_DelayFixed_Duration_493 = (float)1.35;
   bool logic_uScript_DelayFixed_SingleFrame_493 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_493 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_495 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_495 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_497 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_498 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_498 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_499 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_499 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_500 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_500 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_501 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_501 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_502 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_502 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_503 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_503 = default(BossEffectBody);
   int logic_uScriptAct_SetInt_Target_514 = (int)0;
   int logic_uScriptAct_SetInt_Target_516 = (int)0;
   int logic_uScriptCon_CompareInt_A_517 = (int)0;
   BossBase logic_uScript_BossBaseCreateShotModelEffect_bossBase_520 = default(BossBase);
   /// <summary>
   /// Group _520 has an endTime of 0.91, which is 0.04 more than the 0.87 Duration of DelayFixed
   /// group _523 declared below it.
   /// </summary>
   float logic_uScript_BossBaseCreateShotModelEffect_endTime_520 = (float)0.91;
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_522 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_522 = default(BossEffectBody);
   float logic_uScript_DelayFixed_Duration_523 = (float)0.87;
   bool logic_uScript_DelayFixed_SingleFrame_523 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_523 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_527 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_527 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_529 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_529 = (bool)true;
   int logic_uScriptCon_CompareInt_A_531 = (int)0;
   bool logic_uScript_DelayFixed_SingleFrame_532 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_532 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_533 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_533 = (bool)false;
   int logic_uScriptCon_CompareInt_A_535 = (int)0;
   BossBase logic_uScript_BossBaseCreateShotModelEffect_bossBase_536 = default(BossBase);
   /// <summary>
   /// Group _536 has an endTime of 0.98. Delay groups _540 and _543 wait 0.74 and 0.96, so their
   /// starting durations differ by 0.22.
   /// </summary>
   float logic_uScript_BossBaseCreateShotModelEffect_endTime_536 = (float)0.98;
   float logic_uScript_DelayFixed_Duration_540 = (float)0.74;
   bool logic_uScript_DelayFixed_SingleFrame_540 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_540 = (bool)false;
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_541 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_541 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_542 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_542 = default(BossEffectBody);
   float logic_uScript_DelayFixed_Duration_543 = (float)0.96;
   bool logic_uScript_DelayFixed_SingleFrame_543 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_543 = (bool)false;
   BossBase logic_uScript_BossBaseCreateShotModelEffect_bossBase_545 = default(BossBase);
   float logic_uScript_BossBaseCreateShotModelEffect_endTime_545 = (float)0.78;
   BossBase logic_uScript_BossBaseCreateShotModelEffect_bossBase_550 = default(BossBase);
   float logic_uScript_BossBaseCreateShotModelEffect_endTime_550 = (float)0.84;
   /// <summary>
   /// DelayFixed group _551 waits 0.56 and group _560 waits 0.58. ShotModelEffect group _555
   /// between them has an endTime of 0.62.
   /// </summary>
   float logic_uScript_DelayFixed_Duration_551 = (float)0.56;
   bool logic_uScript_DelayFixed_SingleFrame_551 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_551 = (bool)false;
   BossBase logic_uScript_BossBaseCreateShotModelEffect_bossBase_555 = default(BossBase);
   float logic_uScript_BossBaseCreateShotModelEffect_endTime_555 = (float)0.62;
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_556 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_556 = default(BossEffectBody);
   float logic_uScript_DelayFixed_Duration_560 = (float)0.58;
   bool logic_uScript_DelayFixed_SingleFrame_560 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_560 = (bool)false;
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_561 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_561 = default(BossEffectBody);
   int logic_uScriptAct_SetRandomInt_Min_563 = (int)1;
   System.Int32 logic_uScriptAct_SetRandomInt_TargetInt_563 = (int)0;
   int logic_uScriptCon_CompareInt_A_565 = (int)0;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_582 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_582 = default(BossEffectBody);
   int logic_uScript_MecanimStateIs_hash_585 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_585 = (bool)false;
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_588 = default(BossEffectBody);
   int logic_uScript_MecanimStateIs_hash_591 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_591 = (bool)true;
   BossBase logic_uScript_BossBaseCreateShotModelEffect_bossBase_592 = default(BossBase);
   /// <summary>
   /// endTime 1 for group _592 equals the Duration of 1 in DelayFixed group _599. A whole-number
   /// float like 1 is stored exactly.
   /// </summary>
   float logic_uScript_BossBaseCreateShotModelEffect_endTime_592 = (float)1;
   bool logic_uScript_DelayFixed_SingleFrame_596 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_596 = (bool)false;
   float logic_uScript_DelayFixed_Duration_599 = (float)1;
   bool logic_uScript_DelayFixed_SingleFrame_599 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_599 = (bool)false;
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_600 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_603 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_603 = default(BossEffectBody);
   int logic_uScript_MecanimStateIs_hash_604 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_604 = (bool)false;
   BossBase logic_uScript_BossBaseMoveTo_bossBase0_606 = default(BossBase);
   float logic_uScript_BossBaseMoveTo_range0_606 = (float)1;
   float logic_uScript_BossBaseMoveTo_speed0_606 = (float)3;
   bool logic_uScript_BossBaseMoveTo_Driven_606 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_610 = default(BossBase);
   int logic_uScript_MecanimStateIs_hash_613 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_613 = (bool)true;
   BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_615 = default(BossBase);
   /// <summary>
   /// Group _615 starts with speed 7 and permissible 1.3. Group _1225 uses speed 5 with permissible
   /// 1.7, the value group _950 also starts with.
   /// </summary>
   float logic_uScript_BossBaseRotateByDirectionTo_speed0_615 = (float)7;
   float logic_uScript_BossBaseRotateByDirectionTo_permissible0_615 = (float)1.3;
   bool logic_uScript_BossBaseRotateByDirectionTo_linear0_615 = (bool)false;
   bool logic_uScript_BossBaseRotateByDirectionTo_Driven_615 = (bool)false;
   BossBase logic_uScript_BossBaseGetRotateSpeed_bossBase_616 = default(BossBase);
   float logic_uScript_BossBaseGetRotateSpeed_speed_616 = (float)0;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_620 = default(UnityEngine.GameObject);
   int logic_uScript_MecanimStateIs_hash_624 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_624 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_628 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_628 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_631 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_631 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_635 = default(BossEffectBody);
   /// <summary>
   /// Group _636 waits 0.8, the same as groups _333 and _338.
   /// </summary>
   float logic_uScript_DelayFixed_Duration_636 = (float)0.8;
   bool logic_uScript_DelayFixed_SingleFrame_636 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_636 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_637 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_639 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_642 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_645 = default(BossEffectBody);
   int logic_uScript_MecanimStateIs_hash_646 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_646 = (bool)false;
   int logic_uScriptCon_CompareInt_A_648 = (int)0;
   int logic_uScriptCon_CompareInt_B_648 = (int)1;
   int logic_uScriptCon_CompareInt_A_659 = (int)0;
   int logic_uScriptAct_SetInt_Target_660 = (int)0;
   int logic_uScriptAct_SetInt_Target_663 = (int)0;
   int logic_uScriptCon_CompareInt_A_664 = (int)0;
   int logic_uScriptAct_SetInt_Target_667 = (int)0;
   int logic_uScript_MecanimStateIs_hash_668 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_668 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_671 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_671 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetInt_bossBase_672 = default(BossBase);
   /// <summary>
   /// StateSetInt group _672 starts at 7, the highest starting StateSetInt value in this list.
   /// </summary>
   int logic_uScript_BossBaseStateSetInt_value_672 = (int)7;
   bool logic_uScriptCon_CompareBool_Bool_677 = (bool)false;
   BossBase logic_uScript_BossBaseMoveTo_bossBase0_680 = default(BossBase);
   float logic_uScript_BossBaseMoveTo_range0_680 = (float)1;
   float logic_uScript_BossBaseMoveTo_speed0_680 = (float)4;
   bool logic_uScript_BossBaseMoveTo_Driven_680 = (bool)false;
   float logic_uScriptAct_GetComponentsVector3_X_682 = (float)0;
   float logic_uScriptAct_GetComponentsVector3_Y_682 = (float)0;
   float logic_uScriptAct_GetComponentsVector3_Z_682 = (float)0;
   float logic_uScriptAct_SetComponentsVector3_X_686 = (float)0;
   float logic_uScriptAct_SetComponentsVector3_Y_686 = (float)0;
   float logic_uScriptAct_SetComponentsVector3_Z_686 = (float)0;
   UnityEngine.Vector3 logic_uScriptAct_SetComponentsVector3_OutputVector3_686 = new UnityEngine.Vector3();
   BossBase logic_uScript_BossBaseGetPosture_bossBase_687 = default(BossBase);
   UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_position_687 = new UnityEngine.Vector3();
   float logic_uScript_BossBaseGetPosture_rotation_687 = (float)0;
   UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_forword_687 = new UnityEngine.Vector3();
   bool logic_uScriptCon_CompareBool_Bool_693 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_698 = (bool)false;
   BossBase logic_uScript_BossBaseStateTransition_bossBase_699 = default(BossBase);
   bool logic_uScriptAct_SetBool_Target_703 = (bool)false;
   BossBase logic_uScript_BossBaseStateTransition_bossBase_705 = default(BossBase);
   bool logic_uScriptCon_CompareBool_Bool_706 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_709 = (bool)false;
   BossBase logic_uScript_BossBaseStateTransition_bossBase_714 = default(BossBase);
   bool logic_uScriptAct_SetBool_Target_715 = (bool)false;
   BossBase logic_uScript_BossBaseStateTransition_bossBase_717 = default(BossBase);
   bool logic_uScriptCon_CompareBool_Bool_725 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_731 = (bool)true;
   bool logic_uScriptCon_CompareBool_Bool_732 = (bool)true;
   BossBase logic_uScript_BossBaseStateTransition_bossBase_735 = default(BossBase);
   BossBase logic_uScript_BossBaseStateTransition_bossBase_736 = default(BossBase);
   BossBase logic_uScript_BossBaseStateTransition_bossBase_737 = default(BossBase);
   BossBase logic_uScript_BossBaseStateTransition_bossBase_740 = default(BossBase);
   bool logic_uScriptCon_CompareBool_Bool_744 = (bool)true;
   bool logic_uScriptCon_CompareBool_Bool_748 = (bool)true;
   bool logic_uScriptCon_CompareBool_Bool_750 = (bool)true;
   BossBase logic_uScript_BossBaseStateTransition_bossBase_751 = default(BossBase);
   BossBase logic_uScript_BossBaseStateTransition_bossBase_752 = default(BossBase);
   BossBase logic_uScript_BossBaseStateTransition_bossBase_755 = default(BossBase);
   BossBase logic_uScript_BossBaseStateTransition_bossBase_756 = default(BossBase);
   BossBase logic_uScript_BossBaseGetPosture_bossBase_759 = default(BossBase);
   UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_position_759 = new UnityEngine.Vector3();
   float logic_uScript_BossBaseGetPosture_rotation_759 = (float)0;
   UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_forword_759 = new UnityEngine.Vector3();
   float logic_uScriptAct_GetComponentsVector3_X_762 = (float)0;
   float logic_uScriptAct_GetComponentsVector3_Y_762 = (float)0;
   float logic_uScriptAct_GetComponentsVector3_Z_762 = (float)0;
   BossBase logic_uScript_BossBaseMoveTo_bossBase0_766 = default(BossBase);
   float logic_uScript_BossBaseMoveTo_range0_766 = (float)0.5;
   float logic_uScript_BossBaseMoveTo_speed0_766 = (float)2;
   bool logic_uScript_BossBaseMoveTo_Driven_766 = (bool)false;
   float logic_uScriptAct_SetComponentsVector3_X_768 = (float)0;
   float logic_uScriptAct_SetComponentsVector3_Y_768 = (float)0;
   float logic_uScriptAct_SetComponentsVector3_Z_768 = (float)0;
   UnityEngine.Vector3 logic_uScriptAct_SetComponentsVector3_OutputVector3_768 = new UnityEngine.Vector3();
   bool logic_uScriptAct_SetBool_Target_771 = (bool)true;
   /// <summary>
   /// The N2N endTimes for groups 772, 774, 776, 778 and 780 start at 0.2, 0.32, 0.44, 0.68 and
   /// 0.91. The gaps between them are 0.12, 0.12, 0.24 and 0.23.
   /// </summary>
   BossBase logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_772 = default(BossBase);
   float logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_772 = (float)0.2;
   BossBase logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_774 = default(BossBase);
   float logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_774 = (float)0.32;
   BossBase logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_776 = default(BossBase);
   float logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_776 = (float)0.44;
   BossBase logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_778 = default(BossBase);
   float logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_778 = (float)0.68;
   BossBase logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_780 = default(BossBase);
   float logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_780 = (float)0.91;
   /// <summary>
   /// DelayFixed groups 782, 786, 790, 797, 801, 813 and 815 each wait 0.2, and group _819 waits
   /// 0.3. 0.2 is stored as the nearest float, which is slightly above 0.2.
   /// </summary>
   float logic_uScript_DelayFixed_Duration_782 = (float)0.2;
   bool logic_uScript_DelayFixed_SingleFrame_782 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_782 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_784 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_784 = default(BossEffectBody);
   float logic_uScript_DelayFixed_Duration_786 = (float)0.2;
   bool logic_uScript_DelayFixed_SingleFrame_786 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_786 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_788 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_788 = default(BossEffectBody);
   float logic_uScript_DelayFixed_Duration_790 = (float)0.2;
   bool logic_uScript_DelayFixed_SingleFrame_790 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_790 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_792 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_792 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_795 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_795 = default(BossEffectBody);
   float logic_uScript_DelayFixed_Duration_797 = (float)0.2;
   bool logic_uScript_DelayFixed_SingleFrame_797 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_797 = (bool)false;
   BossBase logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_798 = default(BossBase);
   /// <summary>
   /// N2N groups _798 and _799 both have an endTime of 0.2, the same as group _772. Group _810 uses
   /// 0.5, and group _821 uses 0.9.
   /// </summary>
   float logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_798 = (float)0.2;
   BossBase logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_799 = default(BossBase);
   float logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_799 = (float)0.2;
   float logic_uScript_DelayFixed_Duration_801 = (float)0.2;
   bool logic_uScript_DelayFixed_SingleFrame_801 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_801 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_802 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_802 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_805 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_805 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_810 = default(BossBase);
   float logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_810 = (float)0.5;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_812 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_812 = default(BossEffectBody);
   float logic_uScript_DelayFixed_Duration_813 = (float)0.2;
   bool logic_uScript_DelayFixed_SingleFrame_813 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_813 = (bool)false;
   float logic_uScript_DelayFixed_Duration_815 = (float)0.2;
   bool logic_uScript_DelayFixed_SingleFrame_815 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_815 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_818 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_818 = default(BossEffectBody);
   float logic_uScript_DelayFixed_Duration_819 = (float)0.3;
   bool logic_uScript_DelayFixed_SingleFrame_819 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_819 = (bool)false;
   BossBase logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_821 = default(BossBase);
   float logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_821 = (float)0.9;
   BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_822 = default(BossBase);
   System.String logic_uScript_BossBaseGetCurrentWeak_targetName_822 = "head";
   BossBase logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_826 = default(BossBase);
   int logic_uScriptCon_CompareInt_A_828 = (int)0;
   int logic_uScriptCon_CompareInt_B_828 = (int)1;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_831 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_834 = default(BossBase);
   BossBase logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_837 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_838 = default(BossBase);
   int logic_uScriptCon_CompareInt_A_840 = (int)0;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_843 = default(BossBase);
   BossBase logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_846 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_847 = default(BossBase);
   int logic_uScriptCon_CompareInt_A_849 = (int)0;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_852 = default(BossBase);
   BossBase logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_855 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_856 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_859 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_860 = default(BossBase);
   int logic_uScript_MecanimStateIs_hash_862 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_862 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_864 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_864 = (bool)false;
   BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_866 = default(BossBase);
   float logic_uScript_BossBaseRotateByDirectionTo_permissible0_866 = (float)1.3;
   bool logic_uScript_BossBaseRotateByDirectionTo_linear0_866 = (bool)false;
   bool logic_uScript_BossBaseRotateByDirectionTo_Driven_866 = (bool)false;
   int logic_uScriptCon_CompareInt_A_871 = (int)0;
   int logic_uScriptCon_CompareInt_B_871 = (int)1;
   int logic_uScriptCon_CompareInt_A_872 = (int)0;
   int logic_uScriptCon_CompareInt_A_873 = (int)0;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_875 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_880 = default(BossBase);
   BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_881 = default(BossBase);
   float logic_uScript_BossBaseRotateByDirectionTo_permissible0_881 = (float)1.3;
   bool logic_uScript_BossBaseRotateByDirectionTo_linear0_881 = (bool)false;
   bool logic_uScript_BossBaseRotateByDirectionTo_Driven_881 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_885 = default(BossBase);
   BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_886 = default(BossBase);
   float logic_uScript_BossBaseRotateByDirectionTo_permissible0_886 = (float)1.3;
   bool logic_uScript_BossBaseRotateByDirectionTo_linear0_886 = (bool)false;
   bool logic_uScript_BossBaseRotateByDirectionTo_Driven_886 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_890 = default(BossBase);
   BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_891 = default(BossBase);
   float logic_uScript_BossBaseRotateByDirectionTo_permissible0_891 = (float)1.3;
   bool logic_uScript_BossBaseRotateByDirectionTo_linear0_891 = (bool)false;
   bool logic_uScript_BossBaseRotateByDirectionTo_Driven_891 = (bool)false;
   int logic_uScriptCon_CompareInt_A_893 = (int)0;
   int logic_uScriptAct_SetRandomInt_Min_894 = (int)1;
   System.Int32 logic_uScriptAct_SetRandomInt_TargetInt_894 = (int)0;
   /// <summary>
   /// The DelayFixedFrame SingleFrame fields use a bare false, while DrivenDelay uses (bool)false.
   /// The two forms give the same value.
   /// </summary>
   bool logic_uScript_DelayFixedFrame_SingleFrame_895 = false;
   bool logic_uScript_DelayFixedFrame_DrivenDelay_895 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_897 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_899 = default(BossBase);
   int logic_uScriptAct_SetInt_Target_900 = (int)0;
   bool logic_uScript_DelayFixedFrame_SingleFrame_905 = false;
   bool logic_uScript_DelayFixedFrame_DrivenDelay_905 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_907 = (bool)false;
   BossBase logic_uScript_BossBaseFindTargetPie_bossBase_910 = default(BossBase);
   bool logic_uScript_BossBaseFindTargetPie_doubleSide_910 = (bool)false;
   bool logic_uScript_BossBaseFindTargetPie_hostOnly_910 = (bool)false;
   BossBase logic_uScript_BossBaseFindTargetPie_bossBase_914 = default(BossBase);
   bool logic_uScript_BossBaseFindTargetPie_doubleSide_914 = (bool)false;
   bool logic_uScript_BossBaseFindTargetPie_hostOnly_914 = (bool)false;
   bool logic_uScript_DelayFixedFrame_SingleFrame_919 = false;
   bool logic_uScript_DelayFixedFrame_DrivenDelay_919 = (bool)false;
   bool logic_uScript_DelayFixedFrame_SingleFrame_920 = false;
   bool logic_uScript_DelayFixedFrame_DrivenDelay_920 = (bool)false;
   bool logic_uScript_DelayFixedFrame_SingleFrame_921 = false;
   bool logic_uScript_DelayFixedFrame_DrivenDelay_921 = (bool)false;
   bool logic_uScript_DelayFixedFrame_SingleFrame_922 = false;
   bool logic_uScript_DelayFixedFrame_DrivenDelay_922 = (bool)false;
   bool logic_uScript_DelayFixedFrame_SingleFrame_923 = false;
   bool logic_uScript_DelayFixedFrame_DrivenDelay_923 = (bool)false;
   bool logic_uScript_DelayFixedFrame_SingleFrame_924 = false;
   bool logic_uScript_DelayFixedFrame_DrivenDelay_924 = (bool)false;
   bool logic_uScript_DelayFixedFrame_SingleFrame_925 = false;
   bool logic_uScript_DelayFixedFrame_DrivenDelay_925 = (bool)false;
   bool logic_uScript_DelayFixedFrame_SingleFrame_926 = false;
   bool logic_uScript_DelayFixedFrame_DrivenDelay_926 = (bool)false;
   bool logic_uScript_DelayFixedFrame_SingleFrame_927 = false;
   bool logic_uScript_DelayFixedFrame_DrivenDelay_927 = (bool)false;
   bool logic_uScript_DelayFixedFrame_SingleFrame_928 = false;
   bool logic_uScript_DelayFixedFrame_DrivenDelay_928 = (bool)false;
   bool logic_uScript_DelayFixedFrame_SingleFrame_929 = false;
   bool logic_uScript_DelayFixedFrame_DrivenDelay_929 = (bool)false;
   bool logic_uScript_DelayFixedFrame_SingleFrame_930 = false;
   bool logic_uScript_DelayFixedFrame_DrivenDelay_930 = (bool)false;
   bool logic_uScript_DelayFixedFrame_SingleFrame_934 = false;
   bool logic_uScript_DelayFixedFrame_DrivenDelay_934 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_939 = default(BossBase);
   BossBase logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_940 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_943 = default(BossBase);
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_944 = default(BossBase);
   int logic_uScript_MecanimStateIs_hash_947 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_947 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_948 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_948 = (bool)false;
   BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_950 = default(BossBase);
   float logic_uScript_BossBaseRotateByDirectionTo_permissible0_950 = (float)1.7;
   bool logic_uScript_BossBaseRotateByDirectionTo_linear0_950 = (bool)false;
   bool logic_uScript_BossBaseRotateByDirectionTo_Driven_950 = (bool)false;
   BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_951 = default(BossBase);
   int logic_uScript_MecanimStateIs_hash_955 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_955 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_957 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_957 = default(BossEffectBody);
   bool logic_uScript_DelayFixedFrame_SingleFrame_961 = false;
   bool logic_uScript_DelayFixedFrame_DrivenDelay_961 = (bool)false;
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_962 = default(BossEffectBody);
   int logic_uScript_MecanimStateIs_hash_966 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_966 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_967 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_967 = (bool)false;
   BossBase logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_970 = default(BossBase);
   BossBase logic_uScript_BossBaseStateTransition_bossBase_973 = default(BossBase);
   BossBase logic_uScript_BossBaseStateTransition_bossBase_975 = default(BossBase);
   bool logic_uScriptAct_SetBool_Target_978 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_979 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_979 = (bool)false;
   /// <summary>
   /// MoveBack group _981 declares only a BossBase and a Driven flag that starts false.
   /// </summary>
   BossBase logic_uScript_BossBaseMoveBack_bossBase0_981 = default(BossBase);
   bool logic_uScript_BossBaseMoveBack_Driven_981 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_984 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_984 = (bool)false;
   BossBase logic_uScript_BossBaseMoveTo_bossBase0_985 = default(BossBase);
   /// <summary>
   /// Group _985 sets range 1. Unlike the other MoveTo groups, it declares no speed field.
   /// </summary>
   float logic_uScript_BossBaseMoveTo_range0_985 = (float)1;
   bool logic_uScript_BossBaseMoveTo_Driven_985 = (bool)false;
   bool logic_uScript_DelayFixedFrame_SingleFrame_988 = false;
   bool logic_uScript_DelayFixedFrame_DrivenDelay_988 = (bool)false;
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_996 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_996 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_999 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_999 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1001 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1001 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1003 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1003 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1005 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1005 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1007 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1007 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1009 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1009 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1011 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1011 = default(BossEffectBody);
   bool logic_uScriptAct_SetBool_Target_1013 = (bool)true;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1014 = default(UnityEngine.GameObject);
   bool logic_uScript_DelayFixed_SingleFrame_1018 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1018 = (bool)false;
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1019 = default(BossEffectBody);
   /// <summary>
   /// The level_param group ending in _1021 keeps a BossBase and ten float fields, from ai_level2
   /// to atk4_chg. All ten start at 0, so before any write they differ from the locals with the
   /// same stems, such as local_down_time at 10.
   /// </summary>
   BossBase logic_boss_012_level_param_BossBase_1021 = default(BossBase);
   float logic_boss_012_level_param_ai_level2_1021 = (float)0;
   float logic_boss_012_level_param_special_chg_time_1021 = (float)0;
   float logic_boss_012_level_param_anti_dragon_time_1021 = (float)0;
   float logic_boss_012_level_param_special_chg_short_1021 = (float)0;
   float logic_boss_012_level_param_down_time_1021 = (float)0;
   float logic_boss_012_level_param_atk3_chg_1021 = (float)0;
   float logic_boss_012_level_param_atk1_chg_1021 = (float)0;
   float logic_boss_012_level_param_idle1_atk_wait_1021 = (float)0;
   float logic_boss_012_level_param_atk5_chg_1021 = (float)0;
   float logic_boss_012_level_param_atk4_chg_1021 = (float)0;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1027 = default(UnityEngine.GameObject);
   bool logic_uScriptCon_CompareBool_Bool_1029 = (bool)false;
   /// <summary>
   /// SetInt group _1030 starts with a Value of 1, and group _1054 starts with 3.
   /// </summary>
   int logic_uScriptAct_SetInt_Value_1030 = (int)1;
   int logic_uScriptAct_SetInt_Target_1030 = (int)0;
   /// <summary>
   /// first_contact group _1032 and episode group _1033 each keep their own BossBase slot at its
   /// type default.
   /// </summary>
   BossBase logic_boss_012_first_contact_bossBase_1032 = default(BossBase);
   BossBase logic_boss_012_episode_BossBase_1033 = default(BossBase);
   int logic_uScriptAct_SetInt_Target_1036 = (int)0;
   bool logic_uScript_DelayFixed_SingleFrame_1038 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1038 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_1039 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1039 = (bool)false;
   /// <summary>
   /// Each CreateModelEffect group from _1040 onward pairs a BossBase with a BossEffectBody, and
   /// both start at their type defaults.
   /// </summary>
   BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_1040 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_1040 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_1042 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_1042 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_1044 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_1044 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_1046 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_1046 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_1048 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_1048 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_1050 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_1050 = default(BossEffectBody);
   int logic_uScript_MecanimStateIs_hash_1053 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_1053 = (bool)true;
   int logic_uScriptAct_SetInt_Value_1054 = (int)3;
   int logic_uScriptAct_SetInt_Target_1054 = (int)0;
   bool logic_uScript_DelayFixed_SingleFrame_1064 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1064 = (bool)false;
   BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_1065 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_1065 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_1070 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_1070 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_1073 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_1073 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_1076 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1076 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_1077 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_1079 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_1081 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1081 = (bool)false;
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_1084 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_1084 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_1085 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_1085 = default(BossEffectBody);
   bool logic_uScriptAct_SetBool_Target_1087 = (bool)false;
   BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_1092 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_1092 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_1094 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1094 = (bool)false;
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_1096 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_1096 = default(BossEffectBody);
   bool logic_uScriptAct_SetBool_Target_1099 = (bool)false;
   BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_1102 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_1102 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_1104 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1104 = (bool)false;
   /// <summary>
   /// DelayFixed groups _1105, _1111 and _1114 wait 0.67, 0.29 and 0.51. The groups around them
   /// declare only their two flags.
   /// </summary>
   float logic_uScript_DelayFixed_Duration_1105 = (float)0.67;
   bool logic_uScript_DelayFixed_SingleFrame_1105 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1105 = (bool)false;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1107 = default(UnityEngine.GameObject);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1108 = default(UnityEngine.GameObject);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1109 = default(UnityEngine.GameObject);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1110 = default(UnityEngine.GameObject);
   float logic_uScript_DelayFixed_Duration_1111 = (float)0.29;
   bool logic_uScript_DelayFixed_SingleFrame_1111 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1111 = (bool)false;
   float logic_uScript_DelayFixed_Duration_1114 = (float)0.51;
   bool logic_uScript_DelayFixed_SingleFrame_1114 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1114 = (bool)false;
   int logic_uScriptAct_SetInt_Target_1116 = (int)0;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1117 = default(UnityEngine.GameObject);
   bool logic_uScriptAct_SetBool_Target_1118 = (bool)false;
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_1148 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_1148 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_1152 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_1152 = default(BossEffectBody);
   bool logic_uScriptAct_SetBool_Target_1156 = (bool)false;
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1157 = default(BossEffectBody);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1167 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_1169 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_1169 = default(BossEffectBody);
   bool logic_uScriptAct_SetBool_Target_1172 = (bool)false;
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1174 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_1176 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_1176 = default(BossEffectBody);
   bool logic_uScriptAct_SetBool_Target_1179 = (bool)false;
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1181 = default(BossEffectBody);
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_1183 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_1183 = default(BossEffectBody);
   bool logic_uScriptAct_SetBool_Target_1186 = (bool)false;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1188 = default(UnityEngine.GameObject);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1189 = default(UnityEngine.GameObject);
   bool logic_uScript_DelayFixed_SingleFrame_1190 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1190 = (bool)false;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1191 = default(UnityEngine.GameObject);
   bool logic_uScript_DelayFixed_SingleFrame_1192 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1192 = (bool)false;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1193 = default(UnityEngine.GameObject);
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1194 = default(BossEffectBody);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1206 = default(UnityEngine.GameObject);
   int logic_uScript_MecanimStateIs_hash_1208 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_1208 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_1209 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_1209 = (bool)false;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1211 = default(UnityEngine.GameObject);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1213 = default(UnityEngine.GameObject);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1215 = default(UnityEngine.GameObject);
   bool logic_uScript_DelayFixed_SingleFrame_1216 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1216 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_1219 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_1219 = (bool)false;
   bool logic_uScript_DelayFixedFrame_SingleFrame_1220 = false;
   bool logic_uScript_DelayFixedFrame_DrivenDelay_1220 = (bool)false;
   BossBase logic_uScript_BossBaseMoveToCurb_bossBase0_1221 = default(BossBase);
   /// <summary>
   /// MoveToCurb group _1221 sets range 0.5, the same range as group _265. Unlike group _265, it
   /// declares no speed field.
   /// </summary>
   float logic_uScript_BossBaseMoveToCurb_range0_1221 = (float)0.5;
   bool logic_uScript_BossBaseMoveToCurb_Driven_1221 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_1224 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_1224 = (bool)false;
   BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1225 = default(BossBase);
   float logic_uScript_BossBaseRotateByDirectionTo_speed0_1225 = (float)5;
   float logic_uScript_BossBaseRotateByDirectionTo_permissible0_1225 = (float)1.7;
   bool logic_uScript_BossBaseRotateByDirectionTo_linear0_1225 = (bool)false;
   bool logic_uScript_BossBaseRotateByDirectionTo_Driven_1225 = (bool)false;
   BossBase logic_uScript_BossBaseGetRotateSpeed_bossBase_1226 = default(BossBase);
   float logic_uScript_BossBaseGetRotateSpeed_speed_1226 = (float)0;
   int logic_uScript_MecanimStateIs_hash_1233 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_1233 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_1235 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_1235 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_1236 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_1236 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_1237 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_1237 = (bool)false;
   /// <summary>
   /// SetInt group _1239 starts with a Value of 5, while its Target starts at 0.
   /// </summary>
   int logic_uScriptAct_SetInt_Value_1239 = (int)5;
   int logic_uScriptAct_SetInt_Target_1239 = (int)0;
   int logic_uScript_MecanimStateIs_hash_1242 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_1242 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_1243 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_1243 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_1244 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_1244 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_1245 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_1245 = (bool)false;
   /// <summary>
   /// Every PlayLoopSound and StopLoopSound handle starts null, because AudioSource is a class. The
   /// play handles are 1247, 1253 and 1259, and the stop handles are 1249, 1252, 1256, 1258, 1261
   /// and 1444.
   /// </summary>
   UnityEngine.AudioSource logic_uScript_PlayLoopSound_handle_1247 = default(UnityEngine.AudioSource);
   UnityEngine.AudioSource logic_uScript_StopLoopSound_handle_1249 = default(UnityEngine.AudioSource);
   UnityEngine.AudioSource logic_uScript_StopLoopSound_handle_1252 = default(UnityEngine.AudioSource);
   UnityEngine.AudioSource logic_uScript_PlayLoopSound_handle_1253 = default(UnityEngine.AudioSource);
   UnityEngine.AudioSource logic_uScript_StopLoopSound_handle_1256 = default(UnityEngine.AudioSource);
   UnityEngine.AudioSource logic_uScript_StopLoopSound_handle_1258 = default(UnityEngine.AudioSource);
   UnityEngine.AudioSource logic_uScript_PlayLoopSound_handle_1259 = default(UnityEngine.AudioSource);
   UnityEngine.AudioSource logic_uScript_StopLoopSound_handle_1261 = default(UnityEngine.AudioSource);
   BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_1288 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_1288 = default(BossEffectBody);
   bool logic_uScript_DelayFixedFrame_SingleFrame_1290 = false;
   bool logic_uScript_DelayFixedFrame_DrivenDelay_1290 = (bool)false;
   bool logic_uScript_DelayFixedFrame_SingleFrame_1291 = false;
   bool logic_uScript_DelayFixedFrame_DrivenDelay_1291 = (bool)false;
   BossBase logic_uScript_BossBaseGetLife_bossBase_1293 = default(BossBase);
   System.Int64 logic_uScript_BossBaseGetLife_life_1293 = (long)0;
   System.Int64 logic_uScript_BossBaseGetLife_maxLife_1293 = (long)0;
   float logic_uScript_BossBaseGetLife_percentage_1293 = (float)0;
   bool logic_uScriptAct_SetBool_Target_1297 = (bool)false;
   float logic_uScriptCon_CompareFloat_A_1298 = (float)0;
   bool logic_uScriptAct_SetBool_Target_1300 = (bool)false;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1302 = default(UnityEngine.GameObject);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1303 = default(UnityEngine.GameObject);
   bool logic_uScriptAct_SetBool_Target_1306 = (bool)false;
   BossBase logic_uScript_BossBaseStateTransition_bossBase_1307 = default(BossBase);
   bool logic_uScriptAct_SetBool_Target_1309 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_1313 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_1314 = (bool)false;
   BossBase logic_uScript_BossBaseCreateModelEffect_bossBase_1316 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateModelEffect_effectBody_1316 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_1332 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1332 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_1333 = (bool)true;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1335 = default(UnityEngine.GameObject);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1339 = default(UnityEngine.GameObject);
   bool logic_uScriptCon_CompareBool_Bool_1341 = (bool)true;
   bool logic_uScript_DelayFixed_SingleFrame_1342 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1342 = (bool)false;
   bool logic_uScript_DelayFixed_SingleFrame_1344 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1344 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_1345 = (bool)true;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1347 = default(UnityEngine.GameObject);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1348 = default(UnityEngine.GameObject);
   bool logic_uScriptCon_CompareBool_Bool_1349 = (bool)true;
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1350 = default(BossEffectBody);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1353 = default(UnityEngine.GameObject);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1354 = default(UnityEngine.GameObject);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1355 = default(UnityEngine.GameObject);
   BossBase logic_uScript_BossBaseCreateEffect_bossBase_1356 = default(BossBase);
   BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_1356 = default(BossEffectBody);
   bool logic_uScript_DelayFixed_SingleFrame_1359 = (bool)false;
   bool logic_uScript_DelayFixed_DrivenDelay_1359 = (bool)false;
   BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_1361 = default(BossEffectBody);
   /// <summary>
   /// Group _1362 starts disabled with size 0 and force 0. Group _157 is the only other
   /// SetInviolabilityArea group with an enable field, and it starts at true.
   /// </summary>
   BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_1362 = default(BossBase);
   bool logic_uScript_BossBaseSetInviolabilityArea_enable_1362 = (bool)false;
   float logic_uScript_BossBaseSetInviolabilityArea_size_1362 = (float)0;
   float logic_uScript_BossBaseSetInviolabilityArea_force_1362 = (float)0;
   BossBase logic_uScript_BossBaseGetPosture_bossBase_1364 = default(BossBase);
   UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_position_1364 = new UnityEngine.Vector3();
   float logic_uScript_BossBaseGetPosture_rotation_1364 = (float)0;
   UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_forword_1364 = new UnityEngine.Vector3();
   float logic_uScriptAct_SetComponentsVector3_X_1365 = (float)0;
   float logic_uScriptAct_SetComponentsVector3_Y_1365 = (float)0;
   float logic_uScriptAct_SetComponentsVector3_Z_1365 = (float)0;
   UnityEngine.Vector3 logic_uScriptAct_SetComponentsVector3_OutputVector3_1365 = new UnityEngine.Vector3();
   BossBase logic_uScript_BossBaseStateSetInt_bossBase_1367 = default(BossBase);
   /// <summary>
   /// StateSetInt group _1367 starts at 2, between the 0 of groups _4, _76, _92 and _98 and the 5
   /// of groups _251 and _1418.
   /// </summary>
   int logic_uScript_BossBaseStateSetInt_value_1367 = (int)2;
   BossBase logic_uScript_BossBaseMoveTo_bossBase0_1370 = default(BossBase);
   float logic_uScript_BossBaseMoveTo_range0_1370 = (float)0.5;
   float logic_uScript_BossBaseMoveTo_speed0_1370 = (float)1.5;
   bool logic_uScript_BossBaseMoveTo_Driven_1370 = (bool)false;
   BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_1372 = default(BossBase);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1375 = default(UnityEngine.GameObject);
   bool logic_uScriptCon_CompareBool_Bool_1376 = (bool)true;
   /// <summary>
   /// The RiseInterruption object starts null, the same as every SendSignal objectToSignal field.
   /// </summary>
   UnityEngine.GameObject logic_uScript_RiseInterruption_objectToSignal_1377 = default(UnityEngine.GameObject);
   BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_1385 = default(BossBase);
   System.String logic_uScript_BossBaseGetCurrentWeak_targetName_1385 = "body";
   float logic_uScriptAct_GetComponentsVector3_X_1389 = (float)0;
   float logic_uScriptAct_GetComponentsVector3_Y_1389 = (float)0;
   float logic_uScriptAct_GetComponentsVector3_Z_1389 = (float)0;
   BossBase logic_uScript_BossBaseStateTransition_bossBase_1392 = default(BossBase);
   bool logic_uScriptAct_SetBool_Target_1395 = (bool)false;
   BossBase logic_uScript_BossBaseStateTransition_bossBase_1396 = default(BossBase);
   BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_1398 = default(BossBase);
   BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_1399 = default(BossBase);
   System.String logic_uScript_BossBaseGetCurrentWeak_targetName_1399 = "head";
   BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_1405 = default(BossBase);
   BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_1408 = default(BossBase);
   System.String logic_uScript_BossBaseGetCurrentWeak_targetName_1408 = "head";
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1411 = default(UnityEngine.GameObject);
   /// <summary>
   /// SetInt values here start at 4, 2, 1, -1 and 4 for groups 1414, 1415, 1422, 1425 and 1426. Two
   /// groups share the value 4.
   /// </summary>
   int logic_uScriptAct_SetInt_Value_1414 = (int)4;
   int logic_uScriptAct_SetInt_Target_1414 = (int)0;
   int logic_uScriptAct_SetInt_Value_1415 = (int)2;
   int logic_uScriptAct_SetInt_Target_1415 = (int)0;
   BossBase logic_uScript_BossBaseStateSetInt_bossBase_1418 = default(BossBase);
   int logic_uScript_BossBaseStateSetInt_value_1418 = (int)5;
   int logic_uScriptAct_SetInt_Value_1422 = (int)1;
   int logic_uScriptAct_SetInt_Target_1422 = (int)0;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1424 = default(UnityEngine.GameObject);
   /// <summary>
   /// (int)-1 applies the cast to the literal -1. This is the only negative starting value among
   /// the SetInt Value fields.
   /// </summary>
   int logic_uScriptAct_SetInt_Value_1425 = (int)-1;
   int logic_uScriptAct_SetInt_Target_1425 = (int)0;
   int logic_uScriptAct_SetInt_Value_1426 = (int)4;
   int logic_uScriptAct_SetInt_Target_1426 = (int)0;
   int logic_uScript_MecanimStateIs_hash_1427 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_1427 = (bool)false;
   int logic_uScript_MecanimStateIs_hash_1429 = 0;
   bool logic_uScript_MecanimStateIs_hostOnly_1429 = (bool)false;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1431 = default(UnityEngine.GameObject);
   bool logic_uScriptAct_SetBool_Target_1437 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_1439 = (bool)true;
   bool logic_uScriptCon_CompareBool_Bool_1441 = (bool)false;
   /// <summary>
   /// StopLoopSound handle _1444 starts null, like every other loop-sound handle.
   /// </summary>
   UnityEngine.AudioSource logic_uScript_StopLoopSound_handle_1444 = default(UnityEngine.AudioSource);
   bool logic_uScriptAct_SetBool_Target_1446 = (bool)false;
   bool logic_uScriptCon_CompareBool_Bool_1448 = (bool)true;
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1449 = default(UnityEngine.GameObject);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1450 = default(UnityEngine.GameObject);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1451 = default(UnityEngine.GameObject);
   UnityEngine.GameObject logic_uScriptAct_SendSignal_objectToSignal_1452 = default(UnityEngine.GameObject);
   /// <summary>
   /// MoveTo group _1455 starts with range 0.5 and speed 3, and group _766 starts with range 0.5
   /// and speed 2.
   /// </summary>
   BossBase logic_uScript_BossBaseMoveTo_bossBase0_1455 = default(BossBase);
   float logic_uScript_BossBaseMoveTo_range0_1455 = (float)0.5;
   float logic_uScript_BossBaseMoveTo_speed0_1455 = (float)3;
   bool logic_uScript_BossBaseMoveTo_Driven_1455 = (bool)false;
   BossBase logic_uScript_BossBaseGetPosture_bossBase_1456 = default(BossBase);
   UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_position_1456 = new UnityEngine.Vector3();
   float logic_uScript_BossBaseGetPosture_rotation_1456 = (float)0;
   UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_forword_1456 = new UnityEngine.Vector3();
   /// <summary>
   /// SetComponentsVector3 group _1458 starts X, Y, Z and the output at zero, like groups _297,
   /// _686, _768 and _1365.
   /// </summary>
   float logic_uScriptAct_SetComponentsVector3_X_1458 = (float)0;
   float logic_uScriptAct_SetComponentsVector3_Y_1458 = (float)0;
   float logic_uScriptAct_SetComponentsVector3_Z_1458 = (float)0;
   UnityEngine.Vector3 logic_uScriptAct_SetComponentsVector3_OutputVector3_1458 = new UnityEngine.Vector3();
   /// <summary>
   /// GetComponentsVector3 group _1461 starts X, Y and Z at 0, like groups _291, _682, _762 and
   /// _1389.
   /// </summary>
   float logic_uScriptAct_GetComponentsVector3_X_1461 = (float)0;
   float logic_uScriptAct_GetComponentsVector3_Y_1461 = (float)0;
   float logic_uScriptAct_GetComponentsVector3_Z_1461 = (float)0;
   bool logic_uScriptAct_SetBool_Target_1467 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_1470 = (bool)false;
   bool logic_uScriptAct_SetBool_Target_1472 = (bool)false;
   /// <summary>
   /// The last field, CompareBool _1473, starts true, as do CompareBool groups _269, _731, _732,
   /// _744, _748, _750, _1333, _1341, _1345, _1349, _1376 and _1448. CompareBool groups _677, _693,
   /// _706, _725, _1029 and _1441 start false.
   /// </summary>
   bool logic_uScriptCon_CompareBool_Bool_1473 = (bool)true;
   #endregion
}
