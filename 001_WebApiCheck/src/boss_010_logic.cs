/*
 * Holds all field state of a uScriptLogic subclass and declares no methods: scene object links,
 * the input and output slots of graph nodes, and graph-wide working variables. Most fields are
 * grouped by a trailing number, so fields ending in the same number usually go together; for
 * example, _41 covers bossBase, position, rotation and forword. Changing one field of a group
 * means checking its siblings. Every value comes from a field initializer, and C# runs these in
 * declaration order when an instance is built, before any constructor body. Only SeedWaitTime_L,
 * SeedWaitTime_R1 and SeedWaitTime_R2 are public; every other field is private, including those
 * written with no access modifier.
 */
using UnityEngine;
using System;

[System.Serializable]
[FriendlyNameAttribute("Untitled", "")]
[NodePath("Graphs")]

public partial class boss_010_logic : uScriptLogic
{
    /// <summary>
    /// Starts as null, which is also what C# gives a reference field with no initializer, so the
    /// explicit = null changes nothing at construction.
    /// </summary>
    private GameObject parentGameObject = null;
    /// <summary>
    /// Assigning null in the initializer compiles only if uScript_GUI is a reference or nullable
    /// type, so an instance starts with no listener object held here.
    /// </summary>
    private uScript_GUI thisScriptsOnGuiListener = null;
    /// <summary>
    /// A plain flag that starts false. It has no access modifier, so it is private like the fields
    /// around it.
    /// </summary>
    bool m_RegisteredForEvents = false;

    
    
    /// <summary>
    /// Six GameObject links, told apart only by their numeric suffix. GameObject is a Unity
    /// reference type, so each starts null until something assigns it.
    /// </summary>
    private GameObject owner_Connection_3 = null;
    private GameObject owner_Connection_9 = null;
    private GameObject owner_Connection_22 = null;
    private GameObject owner_Connection_563 = null;
    private GameObject owner_Connection_581 = null;
    private GameObject owner_Connection_859 = null;
    //Logic ----------------
    private BossBase logic_uScript_GetBossBase_bossBase_4 = new BossBase( );
    /// <summary>
    /// The (float) casts on integer literals only fix the literal's type. These SetFloat targets
    /// start at 0.
    /// </summary>
    private float logic_uScriptAct_SetFloat_Target_5 = (float) 0;
    private float logic_uScriptAct_SetFloat_Target_7 = (float) 0;
    /// <summary>
    /// StateSetInt groups pair a BossBase with an int value. The value fields of every StateSetInt
    /// group start at 0: 13, 115, 184, 188, 195, 213, 493, 512 and 862.
    /// </summary>
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_13 = new BossBase( );
    private int logic_uScript_BossBaseStateSetInt_value_13 = (int) 0;
    private float logic_uScriptAct_SetFloat_Target_19 = (float) 0;
    /// <summary>
    /// The Value and Target of SetInt group 20 both start at 0, so the two agree until either is
    /// written.
    /// </summary>
    private int logic_uScriptAct_SetInt_Value_20 = (int) 0;
    private int logic_uScriptAct_SetInt_Target_20 = (int) 0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_28 = new BossBase( );
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_29 = new BossBase( );
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_30 = new BossBase( );
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_31 = new BossBase( );
    /// <summary>
    /// Starts false, the opposite of the hostOnly flags in the MecanimStateIs groups, which all
    /// start true.
    /// </summary>
    private bool logic_uScript_BossBaseStateTransition_hostOnly_31 = (bool) false;
    private BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_32 = new BossBase( );
    private bool logic_uScriptAct_SetBool_Target_38 = (bool) false;
    /// <summary>
    /// A GameObject slot that starts null, the same as every objectToSignal field in this class.
    /// </summary>
    private GameObject logic_uScript_RiseInterruption_objectToSignal_39 = default(GameObject);
    private BossBase logic_uScript_BossBaseGetPosture_bossBase_41 = new BossBase( );
    /// <summary>
    /// This field has no access modifier, so it is private. Vector3 is a struct, and new Vector3( )
    /// yields (0, 0, 0). The posture outputs of group 41 therefore start at a zero position,
    /// rotation 0 and a zero forword vector. Groups 471 and 665 repeat this layout.
    /// </summary>
    UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_position_41 = new Vector3( );
    float logic_uScript_BossBaseGetPosture_rotation_41 = (float) 0;
    UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_forword_41 = new Vector3( );
    private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_45 = new BossBase( );
    /// <summary>
    /// Each GetCurrentWeak group starts its targetName at the literal "Name": 45, 316, 501, 552,
    /// 861 and 916. Code that reads it before any write sees that literal, not an empty string.
    /// </summary>
    private string logic_uScript_BossBaseGetCurrentWeak_targetName_45 = "Name";
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_50 = new BossBase( );
    private BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_52 = new BossBase( );
    private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_54 = new BossBase( );
    /// <summary>
    /// Size and force start at 0 here and in groups 523 and 876. Group 532 alone adds an enable
    /// flag.
    /// </summary>
    private float logic_uScript_BossBaseSetInviolabilityArea_size_54 = (float) 0;
    private float logic_uScript_BossBaseSetInviolabilityArea_force_54 = (float) 0;
    private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_56 = new BossBase( );
    /// <summary>
    /// Every MecanimStateIs group in this class starts with hash 0 and hostOnly true. int and
    /// System.Int32 are the same type, as are bool and System.Boolean, so the mixed spellings
    /// change nothing.
    /// </summary>
    private int logic_uScript_MecanimStateIs_hash_57 = (int) 0;
    private bool logic_uScript_MecanimStateIs_hostOnly_57 = (bool) true;
    /// <summary>
    /// SubtractInt groups set A in the initializer. Their IntResult and FloatResult fields have no
    /// initializer, so C# starts them at 0 and 0f until they are assigned. In group 61, all three
    /// start at 0.
    /// </summary>
    private System.Int32 logic_uScriptAct_SubtractInt_A_61 = (int) 0;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_61;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_61;
    /// <summary>
    /// As initialized, A is 0 and B is 4, so A is below B until either field changes.
    /// </summary>
    private System.Int32 logic_uScriptCon_CompareInt_A_63 = (int) 0;
    private System.Int32 logic_uScriptCon_CompareInt_B_63 = (int) 4;
    /// <summary>
    /// A starts at the literal 7. Each SubtractInt group has its own A: 7, 20, 119, 156, 91, 50, 3,
    /// 190 and so on. None of them is shared between groups.
    /// </summary>
    private System.Int32 logic_uScriptAct_SubtractInt_A_65 = (int) 7;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_65;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_65;
    /// <summary>
    /// AddInt_v2 groups start both operands and both results at zero. For group 69, that means A =
    /// 0, B = 0, IntResult = 0 and FloatResult = 0f.
    /// </summary>
    private System.Int32 logic_uScriptAct_AddInt_v2_A_69 = (int) 0;
    private System.Int32 logic_uScriptAct_AddInt_v2_B_69 = (int) 0;
    private System.Int32 logic_uScriptAct_AddInt_v2_IntResult_69;
    private System.Single logic_uScriptAct_AddInt_v2_FloatResult_69;
    private int logic_uScriptAct_SetInt_Target_72 = (int) 0;
    /// <summary>
    /// SubtractInt A here is 20. As with every SubtractInt group, its results start at the C#
    /// defaults, so they read 0 and 0f before any write.
    /// </summary>
    private System.Int32 logic_uScriptAct_SubtractInt_A_73 = (int) 20;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_73;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_73;
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_74 = default(GameObject);
    private System.Int32 logic_uScriptAct_SubtractInt_A_83 = (int) 119;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_83;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_83;
    private System.Int32 logic_uScriptAct_SubtractInt_A_84 = (int) 156;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_84;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_84;
    /// <summary>
    /// The SetFloat Value and Target fields of groups 85, 92, 119, 138 and 200 start at 0.
    /// </summary>
    private float logic_uScriptAct_SetFloat_Value_85 = (float) 0;
    private float logic_uScriptAct_SetFloat_Target_85 = (float) 0;
    private System.Int32 logic_uScriptAct_SubtractInt_A_87 = (int) 91;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_87;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_87;
    private System.Int32 logic_uScriptAct_SubtractInt_A_88 = (int) 50;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_88;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_88;
    private float logic_uScriptAct_SetFloat_Value_92 = (float) 0;
    private float logic_uScriptAct_SetFloat_Target_92 = (float) 0;
    /// <summary>
    /// Starts at 0, as do the other ManualSwitch outputs, 113 and 226.
    /// </summary>
    private System.Int32 logic_uScriptCon_ManualSwitch_CurrentOutput_95 = 0;
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_97 = default(GameObject);
    private System.Int32 logic_uScriptAct_AddInt_v2_A_99 = (int) 0;
    private System.Int32 logic_uScriptAct_AddInt_v2_B_99 = (int) 0;
    private System.Int32 logic_uScriptAct_AddInt_v2_IntResult_99;
    private System.Single logic_uScriptAct_AddInt_v2_FloatResult_99;
    private System.Int32 logic_uScriptAct_AddInt_v2_A_101 = (int) 0;
    private System.Int32 logic_uScriptAct_AddInt_v2_B_101 = (int) 0;
    private System.Int32 logic_uScriptAct_AddInt_v2_IntResult_101;
    private System.Single logic_uScriptAct_AddInt_v2_FloatResult_101;
    private System.Int32 logic_uScriptAct_SubtractInt_A_106 = (int) 3;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_106;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_106;
    /// <summary>
    /// BossBaseFindTargetNearest keeps its own BossBase instance and a hostOnly flag that starts
    /// false.
    /// </summary>
    private BossBase logic_uScript_BossBaseFindTargetNearest_bossBase_110 = new BossBase( );
    private bool logic_uScript_BossBaseFindTargetNearest_hostOnly_110 = (bool) false;
    private int logic_uScriptCon_ManualSwitch_CurrentOutput_113 = 0;
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_115 = new BossBase( );
    private int logic_uScript_BossBaseStateSetInt_value_115 = (int) 0;
    private float logic_uScriptAct_SetFloat_Value_119 = (float) 0;
    private float logic_uScriptAct_SetFloat_Target_119 = (float) 0;
    private System.Int32 logic_uScriptAct_SubtractInt_A_123 = (int) 190;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_123;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_123;
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_131 = default(GameObject);
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_132 = default(GameObject);
    private System.Int32 logic_uScriptAct_SubtractInt_A_134 = (int) 222;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_134;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_134;
    private int logic_uScriptAct_SetInt_Target_135 = (int) 0;
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_137 = default(GameObject);
    private float logic_uScriptAct_SetFloat_Value_138 = (float) 0;
    private float logic_uScriptAct_SetFloat_Target_138 = (float) 0;
    private System.Int32 logic_uScriptAct_SubtractInt_A_141 = (int) 109;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_141;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_141;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_142 = new BossBase( );
    /// <summary>
    /// Group 143 has SingleFrame and DrivenDelay flags but no Duration field, unlike groups such as
    /// 268 and 287. Both of its flags start false.
    /// </summary>
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_143 = (bool) false;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_143 = (bool) false;
    private System.Int32 logic_uScriptAct_SubtractInt_A_145 = (int) 40;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_145;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_145;
    private System.Int32 logic_uScriptAct_SubtractInt_A_146 = (int) 80;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_146;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_146;
    /// <summary>
    /// As initialized, A is -10000 and B is 4, so A is well below B. A check of A against B on
    /// these starting values compares -10000 with 4.
    /// </summary>
    private System.Int32 logic_uScriptCon_CompareInt_A_151 = (int) -10000;
    private System.Int32 logic_uScriptCon_CompareInt_B_151 = (int) 4;
    /// <summary>
    /// A starts at 4, the same number as CompareInt_B_151 just above. The two are separate fields,
    /// so changing one does not change the other.
    /// </summary>
    private System.Int32 logic_uScriptAct_SubtractInt_A_152 = (int) 4;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_152;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_152;
    private System.Int32 logic_uScriptAct_AddInt_v2_A_154 = (int) 0;
    private System.Int32 logic_uScriptAct_AddInt_v2_B_154 = (int) 0;
    private System.Int32 logic_uScriptAct_AddInt_v2_IntResult_154;
    private System.Single logic_uScriptAct_AddInt_v2_FloatResult_154;
    private System.Int32 logic_uScriptAct_SubtractInt_A_158 = (int) 131;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_158;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_158;
    private System.Int32 logic_uScriptCon_CompareInt_A_159 = (int) 0;
    private System.Int32 logic_uScriptCon_CompareInt_B_159 = (int) 0;
    /// <summary>
    /// defaultValue starts at 0, but result starts at a fixed negative literal, not 0. Reading
    /// result before it is assigned returns that literal, not the default value.
    /// </summary>
    private int logic_uScript_ChoiceInt_defaultValue_156 = (int) 0;
    private int logic_uScript_ChoiceInt_result_156 = (int) -965785725;
    private int logic_uScriptAct_SetInt_Target_157 = (int) 0;
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_174 = default(GameObject);
    private System.Int32 logic_uScriptAct_AddInt_v2_A_176 = (int) 0;
    private System.Int32 logic_uScriptAct_AddInt_v2_B_176 = (int) 0;
    private System.Int32 logic_uScriptAct_AddInt_v2_IntResult_176;
    private System.Single logic_uScriptAct_AddInt_v2_FloatResult_176;
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_184 = new BossBase( );
    private int logic_uScript_BossBaseStateSetInt_value_184 = (int) 0;
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_188 = new BossBase( );
    private int logic_uScript_BossBaseStateSetInt_value_188 = (int) 0;
    private System.Int32 logic_uScriptAct_SubtractInt_A_191 = (int) 34;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_191;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_191;
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_195 = new BossBase( );
    private int logic_uScript_BossBaseStateSetInt_value_195 = (int) 0;
    /// <summary>
    /// This SetBool target starts true, unlike the one in group 38.
    /// </summary>
    private bool logic_uScriptAct_SetBool_Target_196 = (bool) true;
    private System.Int32 logic_uScriptAct_SubtractInt_A_198 = (int) 224;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_198;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_198;
    private System.Int32 logic_uScriptAct_SubtractInt_A_199 = (int) 256;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_199;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_199;
    private float logic_uScriptAct_SetFloat_Value_200 = (float) 0;
    private float logic_uScriptAct_SetFloat_Target_200 = (float) 0;
    private System.Int32 logic_uScriptAct_SubtractInt_A_203 = (int) 124;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_203;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_203;
    private System.Int32 logic_uScriptAct_SubtractInt_A_204 = (int) 130;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_204;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_204;
    private System.Int32 logic_uScriptAct_SubtractInt_A_209 = (int) 106;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_209;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_209;
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_213 = new BossBase( );
    private int logic_uScript_BossBaseStateSetInt_value_213 = (int) 0;
    private System.Int32 logic_uScriptAct_SubtractInt_A_217 = (int) 44;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_217;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_217;
    private System.Int32 logic_uScriptCon_CompareInt_A_218 = (int) 0;
    /// <summary>
    /// B starts at 47 while A starts at 0, so A begins below B.
    /// </summary>
    private System.Int32 logic_uScriptCon_CompareInt_B_218 = (int) 47;
    private bool logic_uScriptAct_SetBool_Target_221 = (bool) true;
    private int logic_uScriptAct_SetInt_Target_225 = (int) 0;
    private System.Int32 logic_uScriptCon_ManualSwitch_CurrentOutput_226 = 0;
    private System.Int32 logic_uScriptCon_CompareInt_A_227 = (int) 0;
    private System.Int32 logic_uScriptCon_CompareInt_B_227 = (int) 0;
    /// <summary>
    /// Group 230 is the only SetFloat group here whose Value and Target both start at 55 rather
    /// than 0.
    /// </summary>
    private float logic_uScriptAct_SetFloat_Value_230 = (float) 55;
    private float logic_uScriptAct_SetFloat_Target_230 = (float) 55;
    private System.Int32 logic_uScriptAct_SubtractInt_A_232 = (int) 15;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_232;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_232;
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_233 = default(GameObject);
    private int logic_uScriptAct_SetInt_Target_241 = (int) 0;
    private System.Int32 logic_uScriptAct_SubtractInt_A_242 = (int) 178;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_242;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_242;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_247 = new BossBase( );
    private System.Int32 logic_uScriptAct_SubtractInt_A_249 = (int) 45;
    private System.Int32 logic_uScriptAct_SubtractInt_IntResult_249;
    private System.Single logic_uScriptAct_SubtractInt_FloatResult_249;
    private System.Boolean logic_uScriptCon_CompareBool_Bool_250 = (bool) false;
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_255 = default(GameObject);
    /// <summary>
    /// Typed as System.Int32, the same type as the int used for group 57, so the two groups' hash
    /// fields are interchangeable in type.
    /// </summary>
    private System.Int32 logic_uScript_MecanimStateIs_hash_257 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_257 = (bool) true;
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_259 = default(GameObject);
    private System.Int32 logic_uScript_MecanimStateIs_hash_262 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_262 = (bool) true;
    private System.Int32 logic_uScript_MecanimStateIs_hash_265 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_265 = (bool) true;
    private System.Int32 logic_uScript_MecanimStateIs_hash_266 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_266 = (bool) true;
    /// <summary>
    /// A (float) cast of a double literal stores the nearest float. For example, 0.25 is exact, but
    /// 2.1 becomes about 2.0999999. Exact equality tests against such a duration may therefore not
    /// match the decimal text.
    /// </summary>
    private float logic_uScript_DelayFixed_Duration_268 = (float) 0.25;
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_268 = (bool) false;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_268 = (bool) false;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_271 = new BossBase( );
    private System.Int32 logic_uScript_MecanimStateIs_hash_284 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_284 = (bool) true;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_286 = new BossBase( );
    /// <summary>
    /// Groups 287 and 293 both start with a duration of 2.1, stored as the nearest float. Both of
    /// their flags start false.
    /// </summary>
    private float logic_uScript_DelayFixed_Duration_287 = (float) 2.1;
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_287 = (bool) false;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_287 = (bool) false;
    private int logic_uScript_MecanimStateIs_hash_291 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_291 = (bool) true;
    private float logic_uScript_DelayFixed_Duration_293 = (float) 2.1;
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_293 = (bool) false;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_293 = (bool) false;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_295 = new BossBase( );
    private System.Int32 logic_uScript_MecanimStateIs_hash_297 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_297 = (bool) true;
    private System.Int32 logic_uScript_MecanimStateIs_hash_300 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_300 = (bool) true;
    private System.Int32 logic_uScript_MecanimStateIs_hash_302 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_302 = (bool) true;
    private System.Int32 logic_uScript_MecanimStateIs_hash_304 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_304 = (bool) true;
    /// <summary>
    /// The DelayFixedFrame groups all start with SingleFrame true and DrivenDelay false.
    /// </summary>
    private System.Boolean logic_uScript_DelayFixedFrame_SingleFrame_306 = (bool) true;
    private System.Boolean logic_uScript_DelayFixedFrame_DrivenDelay_306 = (bool) false;
    private BossBase logic_uScript_SetTrackEffectToModel_bossBase_307 = new BossBase( );
    /// <summary>
    /// BossEffectBody fields initialized with default(...) hold that type's default value, which is
    /// null if BossEffectBody is a class. Parent and child start at that value.
    /// </summary>
    private BossEffectBody logic_uScript_SetTrackEffectToModel_parent_307 = default(BossEffectBody);
    private BossEffectBody logic_uScript_SetTrackEffectToModel_child_307 = default(BossEffectBody);
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_309 = new BossBase( );
    /// <summary>
    /// CreateEffect groups pair their own BossBase with an effectBody slot that starts at the
    /// type's default.
    /// </summary>
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_309 = default(BossEffectBody);
    private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_316 = new BossBase( );
    private string logic_uScript_BossBaseGetCurrentWeak_targetName_316 = "Name";
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_321 = new BossBase( );
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_324 = new BossBase( );
    /// <summary>
    /// CreateBossEffect groups also pair a fresh BossBase with an effectBody at its default.
    /// </summary>
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_326 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_326 = default(BossEffectBody);
    /// <summary>
    /// Group 329 starts SingleFrame true, unlike groups 143 and 389, which start it false.
    /// </summary>
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_329 = (bool) true;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_329 = (bool) false;
    /// <summary>
    /// DestroyBossEffect groups keep only an effectBody slot and no BossBase field, unlike the
    /// Create groups around them.
    /// </summary>
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_330 = default(BossEffectBody);
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_333 = default(BossEffectBody);
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_337 = (bool) true;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_337 = (bool) false;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_338 = default(BossEffectBody);
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_340 = default(BossEffectBody);
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_341 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_341 = default(BossEffectBody);
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_342 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_342 = default(BossEffectBody);
    /// <summary>
    /// CompareFloat groups keep only an A field, which starts at 0f. The same holds for 343, 361,
    /// 746, 792, 793, 795 and 975.
    /// </summary>
    private System.Single logic_uScriptCon_CompareFloat_A_343 = (float) 0;
    /// <summary>
    /// The random target starts at 0. Until it is written, it reads 0, not a random value.
    /// </summary>
    private System.Int32 logic_uScriptAct_SetRandomInt_TargetInt_345 =  (int ) 0;
    /// <summary>
    /// CompareInt group 347 has only an A field, which starts at 0.
    /// </summary>
    private System.Int32 logic_uScriptCon_CompareInt_A_347 = (int) 0;
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_352 = default(GameObject);
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_353 = default(GameObject);
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_354 = default(GameObject);
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_355 = default(GameObject);
    private System.Int32 logic_uScript_MecanimStateIs_hash_356 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_356 = (bool) true;
    private System.Int32 logic_uScript_MecanimStateIs_hash_359 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_359 = (bool) true;
    private System.Single logic_uScriptCon_CompareFloat_A_361 = (float) 0;
    private bool logic_uScriptAct_SetBool_Target_362 = (bool) false;
    private bool logic_uScriptAct_SetBool_Target_365 = (bool) true;
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_366 = default(GameObject);
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_367 = default(GameObject);
    /// <summary>
    /// Groups 368 and 369 both start at 0.5, which is exact in float.
    /// </summary>
    private System.Single logic_uScript_DelayFixed_Duration_368 = (float) 0.5;
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_368 = (bool) false;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_368 = (bool) false;
    private System.Single logic_uScript_DelayFixed_Duration_369 = (float) 0.5;
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_369 = (bool) false;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_369 = (bool) false;
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_370 = default(GameObject);
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_371 = default(GameObject);
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_372 = default(GameObject);
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_373 = default(GameObject);
    /// <summary>
    /// 0.2 has no exact float form, so groups 374 and 375 store the nearest float to it.
    /// </summary>
    private System.Single logic_uScript_DelayFixed_Duration_374 = (float) 0.2;
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_374 = (bool) false;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_374 = (bool) false;
    private System.Single logic_uScript_DelayFixed_Duration_375 = (float) 0.2;
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_375 = (bool) false;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_375 = (bool) false;
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_376 = default(GameObject);
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_377 = default(GameObject);
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_378 = default(GameObject);
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_379 = default(GameObject);
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_380 = default(GameObject);
    /// <summary>
    /// Group 381 starts SingleFrame true, like 329, 337 and 459, unlike the DelayFixed groups with
    /// an explicit Duration.
    /// </summary>
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_381 = (bool) true;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_381 = (bool) false;
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_382 = default(GameObject);
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_383 = new BossBase( );
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_385 = new BossBase( );
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_387 = new BossBase( );
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_389 = (bool) false;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_389 = (bool) false;
    private System.Int32 logic_uScript_MecanimStateIs_hash_391 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_391 = (bool) true;
    private System.Int32 logic_uScript_MecanimStateIs_hash_395 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_395 = (bool) true;
    /// <summary>
    /// MoveTo groups 397, 404, 408 and 522 start with range0 and speed0 at 0 and Driven false. Each
    /// group also has its own BossBase.
    /// </summary>
    private BossBase logic_uScript_BossBaseMoveTo_bossBase0_397 = new BossBase( );
    private float logic_uScript_BossBaseMoveTo_range0_397 = (float) 0;
    private float logic_uScript_BossBaseMoveTo_speed0_397 = (float) 0;
    private bool logic_uScript_BossBaseMoveTo_Driven_397 = (bool) false;
    /// <summary>
    /// Each GetMoveSpeed group has its own speed output, which starts at 0: 398, 401 and 405.
    /// </summary>
    private BossBase logic_uScript_BossBaseGetMoveSpeed_bossBase_398 = new BossBase( );
    private float logic_uScript_BossBaseGetMoveSpeed_speed_398 = (float) 0;
    private BossBase logic_uScript_BossBaseGetMoveSpeed_bossBase_401 = new BossBase( );
    private float logic_uScript_BossBaseGetMoveSpeed_speed_401 = (float) 0;
    private BossBase logic_uScript_BossBaseMoveTo_bossBase0_404 = new BossBase( );
    private float logic_uScript_BossBaseMoveTo_range0_404 = (float) 0;
    private float logic_uScript_BossBaseMoveTo_speed0_404 = (float) 0;
    private bool logic_uScript_BossBaseMoveTo_Driven_404 = (bool) false;
    private BossBase logic_uScript_BossBaseGetMoveSpeed_bossBase_405 = new BossBase( );
    private float logic_uScript_BossBaseGetMoveSpeed_speed_405 = (float) 0;
    private BossBase logic_uScript_BossBaseMoveTo_bossBase0_408 = new BossBase( );
    private float logic_uScript_BossBaseMoveTo_range0_408 = (float) 0;
    private float logic_uScript_BossBaseMoveTo_speed0_408 = (float) 0;
    private bool logic_uScript_BossBaseMoveTo_Driven_408 = (bool) false;
    /// <summary>
    /// SetInt targets, and where present SetInt values, start at 0 across groups 412 to 428.
    /// </summary>
    private int logic_uScriptAct_SetInt_Target_412 = (int) 0;
    private int logic_uScriptAct_SetInt_Target_415 = (int) 0;
    private int logic_uScriptAct_SetInt_Value_416 = (int) 0;
    private int logic_uScriptAct_SetInt_Target_416 = (int) 0;
    private int logic_uScriptAct_SetInt_Target_418 = (int) 0;
    private int logic_uScriptAct_SetInt_Target_421 = (int) 0;
    private int logic_uScriptAct_SetInt_Value_422 = (int) 0;
    private int logic_uScriptAct_SetInt_Target_422 = (int) 0;
    private int logic_uScriptAct_SetInt_Value_424 = (int) 0;
    private int logic_uScriptAct_SetInt_Target_424 = (int) 0;
    private int logic_uScriptAct_SetInt_Target_427 = (int) 0;
    private int logic_uScriptAct_SetInt_Target_428 = (int) 0;
    /// <summary>
    /// Both operands start at 0, so A and B are equal as initialized.
    /// </summary>
    private System.Int32 logic_uScriptCon_CompareInt_A_432 = (int) 0;
    private System.Int32 logic_uScriptCon_CompareInt_B_432 = (int) 0;
    private System.Int32 logic_uScriptCon_CompareInt_A_434 = (int) 0;
    /// <summary>
    /// B starts at 2 and A at 0, so A is below B until either changes.
    /// </summary>
    private System.Int32 logic_uScriptCon_CompareInt_B_434 = (int) 2;
    private System.Int32 logic_uScript_MecanimStateIs_hash_436 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_436 = (bool) true;
    /// <summary>
    /// Group 438 starts at 0.5, exact in float, with both flags false.
    /// </summary>
    private System.Single logic_uScript_DelayFixed_Duration_438 = (float) 0.5;
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_438 = (bool) false;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_438 = (bool) false;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_440 = new BossBase( );
    private System.Int32 logic_uScript_MecanimStateIs_hash_442 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_442 = (bool) true;
    private System.Boolean logic_uScript_DelayFixedFrame_SingleFrame_444 = (bool) true;
    private System.Boolean logic_uScript_DelayFixedFrame_DrivenDelay_444 = (bool) false;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_445 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_445 = default(BossEffectBody);
    private System.Boolean logic_uScript_DelayFixedFrame_SingleFrame_448 = (bool) true;
    private System.Boolean logic_uScript_DelayFixedFrame_DrivenDelay_448 = (bool) false;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_449 = default(BossEffectBody);
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_451 = default(BossEffectBody);
    private System.Int32 logic_uScript_MecanimStateIs_hash_453 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_453 = (bool) true;
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_455 = (bool) false;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_455 = (bool) false;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_456 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_456 = default(BossEffectBody);
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_459 = (bool) true;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_459 = (bool) false;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_460 = default(BossEffectBody);
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_462 = default(BossEffectBody);
    /// <summary>
    /// This CompareBool field starts false, as do those of groups 250 and 822.
    /// </summary>
    private System.Boolean logic_uScriptCon_CompareBool_Bool_464 = (bool) false;
    private BossBase logic_uScript_BossBaseGetPosture_bossBase_471 = new BossBase( );
    UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_position_471 = new Vector3( );
    float logic_uScript_BossBaseGetPosture_rotation_471 = (float) 0;
    UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_forword_471 = new Vector3( );
    private int logic_uScript_MecanimStateIs_hash_473 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_473 = (bool) true;
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_474 = default(GameObject);
    private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_475 = new BossBase( );
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_476 = new BossBase( );
    /// <summary>
    /// Group 482 stores the nearest float to 1.8, since that decimal is not exact in binary.
    /// </summary>
    private System.Single logic_uScript_DelayFixed_Duration_482 = (float) 1.8;
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_482 = (bool) false;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_482 = (bool) false;
    private System.Int32 logic_uScript_MecanimStateIs_hash_483 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_483 = (bool) true;
    /// <summary>
    /// GetRotateSpeed outputs start at 0 in groups 479, 781 and 790.
    /// </summary>
    private BossBase logic_uScript_BossBaseGetRotateSpeed_bossBase_479 = new BossBase( );
    private float logic_uScript_BossBaseGetRotateSpeed_speed_479 = (float) 0;
    private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_481 = new BossBase( );
    private BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_492 = new BossBase( );
    /// <summary>
    /// RotateByDirectionTo groups 492, 668, 670, 786 and 840 start with speed 180 and permissible
    /// 0.099, with linear and Driven false. 0.099 is stored as its nearest float.
    /// </summary>
    private float logic_uScript_BossBaseRotateByDirectionTo_speed0_492 = (float) 180;
    private float logic_uScript_BossBaseRotateByDirectionTo_permissible0_492 = (float) 0.099;
    private bool logic_uScript_BossBaseRotateByDirectionTo_linear0_492 = (bool) false;
    private bool logic_uScript_BossBaseRotateByDirectionTo_Driven_492 = (bool) false;
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_493 = new BossBase( );
    private int logic_uScript_BossBaseStateSetInt_value_493 = (int) 0;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_494 = new BossBase( );
    private int logic_uScriptAct_SetInt_Value_500 = (int) 0;
    private int logic_uScriptAct_SetInt_Target_500 = (int) 0;
    private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_501 = new BossBase( );
    private string logic_uScript_BossBaseGetCurrentWeak_targetName_501 = "Name";
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_503 = default(GameObject);
    private System.Int32 logic_uScript_MecanimStateIs_hash_505 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_505 = (bool) true;
    /// <summary>
    /// Group 509 stores the nearest float to 1.3.
    /// </summary>
    private System.Single logic_uScript_DelayFixed_Duration_509 = (float) 1.3;
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_509 = (bool) false;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_509 = (bool) false;
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_512 = new BossBase( );
    private int logic_uScript_BossBaseStateSetInt_value_512 = (int) 0;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_515 = new BossBase( );
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_516 = new BossBase( );
    private BossBase logic_uScript_BossBaseMoveTo_bossBase0_522 = new BossBase( );
    private float logic_uScript_BossBaseMoveTo_range0_522 = (float) 0;
    private float logic_uScript_BossBaseMoveTo_speed0_522 = (float) 0;
    private bool logic_uScript_BossBaseMoveTo_Driven_522 = (bool) false;
    private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_523 = new BossBase( );
    private float logic_uScript_BossBaseSetInviolabilityArea_size_523 = (float) 0;
    private float logic_uScript_BossBaseSetInviolabilityArea_force_523 = (float) 0;
    private int logic_uScript_MecanimStateIs_hash_524 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_524 = (bool) true;
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_525 = default(GameObject);
    private int logic_uScript_MecanimStateIs_hash_526 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_526 = (bool) true;
    private System.Int32 logic_uScript_MecanimStateIs_hash_530 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_530 = (bool) true;
    private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_532 = new BossBase( );
    /// <summary>
    /// The enable flag starts false. Size and force start at 0, like the other InviolabilityArea
    /// groups.
    /// </summary>
    private bool logic_uScript_BossBaseSetInviolabilityArea_enable_532 = (bool) false;
    private float logic_uScript_BossBaseSetInviolabilityArea_size_532 = (float) 0;
    private float logic_uScript_BossBaseSetInviolabilityArea_force_532 = (float) 0;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_538 = new BossBase( );
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_540 = new BossBase( );
    private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_552 = new BossBase( );
    private string logic_uScript_BossBaseGetCurrentWeak_targetName_552 = "Name";
    /// <summary>
    /// CompareInt groups 555, 568 and 570 keep only a B field, and each B starts at 0.
    /// </summary>
    private int logic_uScriptCon_CompareInt_B_555 = (int) 0;
    private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_556 = new BossBase( );
    private bool logic_uScriptAct_SetBool_Target_558 = (bool) false;
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_559 = default(GameObject);
    private int logic_uScriptAct_SetInt_Target_564 = (int) 0;
    private int logic_uScriptAct_SetInt_Target_566 = (int) 0;
    private int logic_uScriptCon_CompareInt_B_568 = (int) 0;
    private int logic_uScriptCon_CompareInt_B_570 = (int) 0;
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_572 = default(GameObject);
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_573 = default(GameObject);
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_574 = default(GameObject);
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_575 = new BossBase( );
    /// <summary>
    /// Group 576 starts at 1, which is exact in float.
    /// </summary>
    private float logic_uScript_DelayFixed_Duration_576 = (float) 1;
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_576 = (bool) false;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_576 = (bool) false;
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_578 = default(GameObject);
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_579 = default(GameObject);
    /// <summary>
    /// Each GUILayoutButton group starts with a null Texture and identifier 0. Each is declared
    /// just before a StateTransition BossBase: 582 with 584, 586 with 587, and so on up to 604 with
    /// 605.
    /// </summary>
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_582 = default(UnityEngine.Texture);
    private int logic_uScriptAct_GUILayoutButton_identifier_582 = (int) 0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_584 = new BossBase( );
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_586 = default(UnityEngine.Texture);
    private int logic_uScriptAct_GUILayoutButton_identifier_586 = (int) 0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_587 = new BossBase( );
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_589 = default(UnityEngine.Texture);
    private int logic_uScriptAct_GUILayoutButton_identifier_589 = (int) 0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_591 = new BossBase( );
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_592 = default(UnityEngine.Texture);
    private int logic_uScriptAct_GUILayoutButton_identifier_592 = (int) 0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_594 = new BossBase( );
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_595 = default(UnityEngine.Texture);
    private int logic_uScriptAct_GUILayoutButton_identifier_595 = (int) 0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_597 = new BossBase( );
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_598 = default(UnityEngine.Texture);
    private int logic_uScriptAct_GUILayoutButton_identifier_598 = (int) 0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_599 = new BossBase( );
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_601 = default(UnityEngine.Texture);
    private int logic_uScriptAct_GUILayoutButton_identifier_601 = (int) 0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_602 = new BossBase( );
    private UnityEngine.Texture logic_uScriptAct_GUILayoutButton_Texture_604 = default(UnityEngine.Texture);
    private int logic_uScriptAct_GUILayoutButton_identifier_604 = (int) 0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_605 = new BossBase( );
    /// <summary>
    /// A single BossBase slot for the first_contact node, built fresh at construction like the
    /// others.
    /// </summary>
    private BossBase logic_boss_010_first_contact_bossBase_607 = new BossBase( );
    /// <summary>
    /// Group 609 pairs one BossBase with seven float slots: seed_time, ai_level, down_time and four
    /// loop values. All seven start at 0.
    /// </summary>
    private BossBase logic_boss_010_level_param_BossBase_609 = new BossBase( );
    private float logic_boss_010_level_param_seed_time_609 = (float) 0;
    private float logic_boss_010_level_param_ai_level_609 = (float) 0;
    private float logic_boss_010_level_param_down_time_609 = (float) 0;
    private float logic_boss_010_level_param_atk_press_loop_609 = (float) 0;
    private float logic_boss_010_level_param_atk_arm_loop_609 = (float) 0;
    private float logic_boss_010_level_param_special_loop_609 = (float) 0;
    private float logic_boss_010_level_param_atk_rote_loop_609 = (float) 0;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_613 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_613 = default(BossEffectBody);
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_614 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_614 = default(BossEffectBody);
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_619 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_619 = default(BossEffectBody);
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_622 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_622 = default(BossEffectBody);
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_625 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_625 = default(BossEffectBody);
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_628 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_628 = default(BossEffectBody);
    /// <summary>
    /// A run of DestroyBossEffect slots, 629 to 652. Each holds only an effectBody at its default
    /// value.
    /// </summary>
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_629 = default(BossEffectBody);
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_630 = default(BossEffectBody);
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_631 = default(BossEffectBody);
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_632 = default(BossEffectBody);
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_633 = default(BossEffectBody);
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_634 = default(BossEffectBody);
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_641 = default(BossEffectBody);
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_645 = default(BossEffectBody);
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_646 = default(BossEffectBody);
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_647 = default(BossEffectBody);
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_650 = default(BossEffectBody);
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_652 = default(BossEffectBody);
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_653 = default(GameObject);
    /// <summary>
    /// Starts as the zero vector from new Vector3( ).
    /// </summary>
    private UnityEngine.Vector3 logic_uScriptAct_SetVector3_TargetVector3_654 = new Vector3( );
    /// <summary>
    /// SetTargetRangeCollected groups hold only a BossBase: 32, 52, 656, 800, 803, 877 and 878.
    /// </summary>
    private BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_656 = new BossBase( );
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_659 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_659 = default(BossEffectBody);
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_662 = default(BossEffectBody);
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_664 = default(BossEffectBody);
    private BossBase logic_uScript_BossBaseGetPosture_bossBase_665 = new BossBase( );
    UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_position_665 = new Vector3( );
    float logic_uScript_BossBaseGetPosture_rotation_665 = (float) 0;
    UnityEngine.Vector3 logic_uScript_BossBaseGetPosture_forword_665 = new Vector3( );
    private BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_668 = new BossBase( );
    private float logic_uScript_BossBaseRotateByDirectionTo_speed0_668 = (float) 180;
    private float logic_uScript_BossBaseRotateByDirectionTo_permissible0_668 = (float) 0.099;
    private bool logic_uScript_BossBaseRotateByDirectionTo_linear0_668 = (bool) false;
    private bool logic_uScript_BossBaseRotateByDirectionTo_Driven_668 = (bool) false;
    private BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_670 = new BossBase( );
    private float logic_uScript_BossBaseRotateByDirectionTo_speed0_670 = (float) 180;
    private float logic_uScript_BossBaseRotateByDirectionTo_permissible0_670 = (float) 0.099;
    private bool logic_uScript_BossBaseRotateByDirectionTo_linear0_670 = (bool) false;
    private bool logic_uScript_BossBaseRotateByDirectionTo_Driven_670 = (bool) false;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_671 = default(BossEffectBody);
    private System.Boolean logic_uScript_DelayFixedFrame_SingleFrame_673 = (bool) true;
    private System.Boolean logic_uScript_DelayFixedFrame_DrivenDelay_673 = (bool) false;
    private BossBase logic_uScript_BossBaseCreateShotModelEffect_bossBase_679 = new BossBase( );
    /// <summary>
    /// CreateShotModelEffect groups start with speed and endTime at 0. The same starting values
    /// appear in 691, 706, 723, 730 and 731.
    /// </summary>
    private float logic_uScript_BossBaseCreateShotModelEffect_speed_679 = (float) 0;
    private float logic_uScript_BossBaseCreateShotModelEffect_endTime_679 = (float) 0;
    /// <summary>
    /// All FindTargetRandom groups start hostOnly false, like FindTargetNearest 110 and
    /// FindTargetTroop 835.
    /// </summary>
    private BossBase logic_uScript_BossBaseFindTargetRandom_bossBase_684 = new BossBase( );
    private bool logic_uScript_BossBaseFindTargetRandom_hostOnly_684 = (bool) false;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_687 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_687 = default(BossEffectBody);
    private System.Boolean logic_uScript_DelayFixedFrame_SingleFrame_689 = (bool) true;
    private System.Boolean logic_uScript_DelayFixedFrame_DrivenDelay_689 = (bool) false;
    private BossBase logic_uScript_BossBaseCreateShotModelEffect_bossBase_691 = new BossBase( );
    private float logic_uScript_BossBaseCreateShotModelEffect_speed_691 = (float) 0;
    private float logic_uScript_BossBaseCreateShotModelEffect_endTime_691 = (float) 0;
    private BossBase logic_uScript_BossBaseFindTargetRandom_bossBase_692 = new BossBase( );
    private bool logic_uScript_BossBaseFindTargetRandom_hostOnly_692 = (bool) false;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_697 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_697 = default(BossEffectBody);
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_700 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_700 = default(BossEffectBody);
    private BossBase logic_uScript_BossBaseFindTargetRandom_bossBase_702 = new BossBase( );
    private bool logic_uScript_BossBaseFindTargetRandom_hostOnly_702 = (bool) false;
    private System.Boolean logic_uScript_DelayFixedFrame_SingleFrame_705 = (bool) true;
    private System.Boolean logic_uScript_DelayFixedFrame_DrivenDelay_705 = (bool) false;
    private BossBase logic_uScript_BossBaseCreateShotModelEffect_bossBase_706 = new BossBase( );
    private float logic_uScript_BossBaseCreateShotModelEffect_speed_706 = (float) 0;
    private float logic_uScript_BossBaseCreateShotModelEffect_endTime_706 = (float) 0;
    private BossBase logic_uScript_BossBaseFindTargetRandom_bossBase_712 = new BossBase( );
    private bool logic_uScript_BossBaseFindTargetRandom_hostOnly_712 = (bool) false;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_714 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_714 = default(BossEffectBody);
    private System.Boolean logic_uScript_DelayFixedFrame_SingleFrame_717 = (bool) true;
    private System.Boolean logic_uScript_DelayFixedFrame_DrivenDelay_717 = (bool) false;
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_718 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_718 = default(BossEffectBody);
    private BossBase logic_uScript_BossBaseCreateBossEffect_bossBase_719 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateBossEffect_effectBody_719 = default(BossEffectBody);
    private BossBase logic_uScript_BossBaseCreateShotModelEffect_bossBase_723 = new BossBase( );
    private float logic_uScript_BossBaseCreateShotModelEffect_speed_723 = (float) 0;
    private float logic_uScript_BossBaseCreateShotModelEffect_endTime_723 = (float) 0;
    private BossBase logic_uScript_BossBaseFindTargetRandom_bossBase_724 = new BossBase( );
    private bool logic_uScript_BossBaseFindTargetRandom_hostOnly_724 = (bool) false;
    private BossBase logic_uScript_BossBaseFindTargetRandom_bossBase_725 = new BossBase( );
    private bool logic_uScript_BossBaseFindTargetRandom_hostOnly_725 = (bool) false;
    private System.Boolean logic_uScript_DelayFixedFrame_SingleFrame_728 = (bool) true;
    private System.Boolean logic_uScript_DelayFixedFrame_DrivenDelay_728 = (bool) false;
    private BossBase logic_uScript_BossBaseCreateShotModelEffect_bossBase_730 = new BossBase( );
    private float logic_uScript_BossBaseCreateShotModelEffect_speed_730 = (float) 0;
    private float logic_uScript_BossBaseCreateShotModelEffect_endTime_730 = (float) 0;
    private BossBase logic_uScript_BossBaseCreateShotModelEffect_bossBase_731 = new BossBase( );
    private float logic_uScript_BossBaseCreateShotModelEffect_speed_731 = (float) 0;
    private float logic_uScript_BossBaseCreateShotModelEffect_endTime_731 = (float) 0;
    /// <summary>
    /// Random target fields 745 and 754 also start at 0 until written.
    /// </summary>
    private System.Int32 logic_uScriptAct_SetRandomInt_TargetInt_745 =  (int ) 0;
    private System.Single logic_uScriptCon_CompareFloat_A_746 = (float) 0;
    /// <summary>
    /// CompareInt groups 749, 751, 755 and 762 keep only an A field, and each starts at 0.
    /// </summary>
    private System.Int32 logic_uScriptCon_CompareInt_A_749 = (int) 0;
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_750 = default(GameObject);
    private System.Int32 logic_uScriptCon_CompareInt_A_751 = (int) 0;
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_752 = default(GameObject);
    private System.Int32 logic_uScriptAct_SetRandomInt_TargetInt_754 =  (int ) 0;
    private System.Int32 logic_uScriptCon_CompareInt_A_755 = (int) 0;
    /// <summary>
    /// Groups 757, 763, 768, 771, 774, 777 and 780 all start with a duration of 6, and their flags
    /// start false.
    /// </summary>
    private System.Single logic_uScript_DelayFixed_Duration_757 = (float) 6;
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_757 = (bool) false;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_757 = (bool) false;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_760 = new BossBase( );
    private System.Int32 logic_uScriptCon_CompareInt_A_762 = (int) 0;
    private System.Single logic_uScript_DelayFixed_Duration_763 = (float) 6;
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_763 = (bool) false;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_763 = (bool) false;
    /// <summary>
    /// The CreateEffect groups between these delays each own a separate BossBase and an effectBody
    /// at its default.
    /// </summary>
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_764 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_764 = default(BossEffectBody);
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_766 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_766 = default(BossEffectBody);
    private System.Single logic_uScript_DelayFixed_Duration_768 = (float) 6;
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_768 = (bool) false;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_768 = (bool) false;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_769 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_769 = default(BossEffectBody);
    private System.Single logic_uScript_DelayFixed_Duration_771 = (float) 6;
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_771 = (bool) false;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_771 = (bool) false;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_772 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_772 = default(BossEffectBody);
    private System.Single logic_uScript_DelayFixed_Duration_774 = (float) 6;
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_774 = (bool) false;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_774 = (bool) false;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_775 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_775 = default(BossEffectBody);
    private System.Single logic_uScript_DelayFixed_Duration_777 = (float) 6;
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_777 = (bool) false;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_777 = (bool) false;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_778 = new BossBase( );
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_778 = default(BossEffectBody);
    private System.Single logic_uScript_DelayFixed_Duration_780 = (float) 6;
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_780 = (bool) false;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_780 = (bool) false;
    private BossBase logic_uScript_BossBaseGetRotateSpeed_bossBase_781 = new BossBase( );
    private float logic_uScript_BossBaseGetRotateSpeed_speed_781 = (float) 0;
    private BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_786 = new BossBase( );
    private float logic_uScript_BossBaseRotateByDirectionTo_speed0_786 = (float) 180;
    private float logic_uScript_BossBaseRotateByDirectionTo_permissible0_786 = (float) 0.099;
    private bool logic_uScript_BossBaseRotateByDirectionTo_linear0_786 = (bool) false;
    private bool logic_uScript_BossBaseRotateByDirectionTo_Driven_786 = (bool) false;
    private float logic_uScriptAct_SetFloat_Target_787 = (float) 0;
    private BossBase logic_uScript_BossBaseGetRotateSpeed_bossBase_790 = new BossBase( );
    private float logic_uScript_BossBaseGetRotateSpeed_speed_790 = (float) 0;
    private System.Single logic_uScriptCon_CompareFloat_A_792 = (float) 0;
    private System.Single logic_uScriptCon_CompareFloat_A_793 = (float) 0;
    private System.Single logic_uScriptCon_CompareFloat_A_795 = (float) 0;
    private BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_797 = new BossBase( );
    /// <summary>
    /// Group 797 starts permissible at 2 and has no speed field, unlike the other
    /// RotateByDirectionTo groups, which start at 0.099 with speed 180.
    /// </summary>
    private float logic_uScript_BossBaseRotateByDirectionTo_permissible0_797 = (float) 2;
    private bool logic_uScript_BossBaseRotateByDirectionTo_linear0_797 = (bool) false;
    private bool logic_uScript_BossBaseRotateByDirectionTo_Driven_797 = (bool) false;
    private BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_800 = new BossBase( );
    private BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_803 = new BossBase( );
    /// <summary>
    /// SetBool target 809 starts true.
    /// </summary>
    private bool logic_uScriptAct_SetBool_Target_809 = (bool) true;
    private System.Boolean logic_uScript_DelayFixedFrame_SingleFrame_804 = (bool) true;
    private System.Boolean logic_uScript_DelayFixedFrame_DrivenDelay_804 = (bool) false;
    private System.Boolean logic_uScript_DelayFixedFrame_SingleFrame_805 = (bool) true;
    private System.Boolean logic_uScript_DelayFixedFrame_DrivenDelay_805 = (bool) false;
    /// <summary>
    /// Suffix 806 is used by both a SetBool target and a DelayFixedFrame pair, so a shared number
    /// does not always mean a single group. Check the field kind as well as the number.
    /// </summary>
    private bool logic_uScriptAct_SetBool_Target_806 = (bool) false;
    private System.Boolean logic_uScript_DelayFixedFrame_SingleFrame_806 = (bool) true;
    private System.Boolean logic_uScript_DelayFixedFrame_DrivenDelay_806 = (bool) false;
    private System.Boolean logic_uScript_DelayFixedFrame_SingleFrame_807 = (bool) true;
    private System.Boolean logic_uScript_DelayFixedFrame_DrivenDelay_807 = (bool) false;
    private System.Boolean logic_uScript_DelayFixedFrame_SingleFrame_808 = (bool) true;
    private System.Boolean logic_uScript_DelayFixedFrame_DrivenDelay_808 = (bool) false;
    private System.Int32 logic_uScript_MecanimStateIs_hash_810 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_810 = (bool) true;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_811 = new BossBase( );
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_814 = new BossBase( );
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_816 = new BossBase( );
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_818 = new BossBase( );
    /// <summary>
    /// SetBool targets 820 to 833 start with mixed values: 820, 829 and 833 false; 825, 827 and 831
    /// true.
    /// </summary>
    private bool logic_uScriptAct_SetBool_Target_820 = (bool) false;
    private System.Boolean logic_uScriptCon_CompareBool_Bool_822 = (bool) false;
    private bool logic_uScriptAct_SetBool_Target_825 = (bool) true;
    private bool logic_uScriptAct_SetBool_Target_827 = (bool) true;
    private bool logic_uScriptAct_SetBool_Target_829 = (bool) false;
    private bool logic_uScriptAct_SetBool_Target_831 = (bool) true;
    private bool logic_uScriptAct_SetBool_Target_833 = (bool) false;
    /// <summary>
    /// This group holds only a BossBase, like the MoveNextWeak and StateSetTrigger groups.
    /// </summary>
    private BossBase logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_834 = new BossBase( );
    private BossBase logic_uScript_BossBaseFindTargetTroop_bossBase_835 = new BossBase( );
    private bool logic_uScript_BossBaseFindTargetTroop_hostOnly_835 = (bool) false;
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_838 = new BossBase( );
    private BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_840 = new BossBase( );
    private float logic_uScript_BossBaseRotateByDirectionTo_speed0_840 = (float) 180;
    private float logic_uScript_BossBaseRotateByDirectionTo_permissible0_840 = (float) 0.099;
    private bool logic_uScript_BossBaseRotateByDirectionTo_linear0_840 = (bool) false;
    private bool logic_uScript_BossBaseRotateByDirectionTo_Driven_840 = (bool) false;
    private int logic_uScriptAct_SetInt_Target_851 = (int) 0;
    /// <summary>
    /// SetInt groups 851, 854 and 870 start at 0 in every field.
    /// </summary>
    private int logic_uScriptAct_SetInt_Value_854 = (int) 0;
    private int logic_uScriptAct_SetInt_Target_854 = (int) 0;
    private BossBase logic_uScript_BossBaseStateTransition_bossBase_856 = new BossBase( );
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_857 = default(GameObject);
    private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_861 = new BossBase( );
    private string logic_uScript_BossBaseGetCurrentWeak_targetName_861 = "Name";
    private BossBase logic_uScript_BossBaseStateSetInt_bossBase_862 = new BossBase( );
    private int logic_uScript_BossBaseStateSetInt_value_862 = (int) 0;
    private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_866 = new BossBase( );
    private int logic_uScriptAct_SetInt_Value_870 = (int) 0;
    private int logic_uScriptAct_SetInt_Target_870 = (int) 0;
    private int logic_uScript_MecanimStateIs_hash_873 = (int) 0;
    private System.Boolean logic_uScript_MecanimStateIs_hostOnly_873 = (bool) true;
    private BossBase logic_uScript_BossBaseSetInviolabilityArea_bossBase_876 = new BossBase( );
    private float logic_uScript_BossBaseSetInviolabilityArea_size_876 = (float) 0;
    private float logic_uScript_BossBaseSetInviolabilityArea_force_876 = (float) 0;
    private BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_877 = new BossBase( );
    private BossBase logic_uScript_BossBaseSetTargetRangeCollected_bossBase_878 = new BossBase( );
    private BossBase logic_uScript_BossBaseStateSetTrigger_bossBase_902 = new BossBase( );
    /// <summary>
    /// Group 903 stores the nearest float to 0.1.
    /// </summary>
    private System.Single logic_uScript_DelayFixed_Duration_903 = (float) 0.1;
    private System.Boolean logic_uScript_DelayFixed_SingleFrame_903 = (bool) false;
    private System.Boolean logic_uScript_DelayFixed_DrivenDelay_903 = (bool) false;
    private GameObject logic_uScriptAct_SendSignal_objectToSignal_913 = default(GameObject);
    private BossBase logic_uScript_BossBaseMoveNextWeak_bossBase_914 = new BossBase( );
    private BossBase logic_uScript_BossBaseGetCurrentWeak_bossBase_916 = new BossBase( );
    private string logic_uScript_BossBaseGetCurrentWeak_targetName_916 = "Name";
    /// <summary>
    /// AddVector3_v2 results have no access modifier, so they are private. Each starts as the zero
    /// vector.
    /// </summary>
    UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_Result_922 = new Vector3( );
    UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_Result_923 = new Vector3( );
    UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_Result_924 = new Vector3( );
    UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_Result_925 = new Vector3( );
    /// <summary>
    /// GetBossNodePosture groups 932, 936 and 964 start with a zero Pos vector and Rot 0.
    /// </summary>
    private BossBase logic_GetBossNodePosture_bossBase_932 = new BossBase( );
    UnityEngine.Vector3 logic_GetBossNodePosture_Pos_932 = new Vector3( );
    float logic_GetBossNodePosture_Rot_932 = (float) 0;
    UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_Result_933 = new Vector3( );
    UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_Result_935 = new Vector3( );
    private BossBase logic_GetBossNodePosture_bossBase_936 = new BossBase( );
    UnityEngine.Vector3 logic_GetBossNodePosture_Pos_936 = new Vector3( );
    float logic_GetBossNodePosture_Rot_936 = (float) 0;
    UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_Result_937 = new Vector3( );
    UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_Result_941 = new Vector3( );
    UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_Result_949 = new Vector3( );
    UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_Result_951 = new Vector3( );
    UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_Result_953 = new Vector3( );
    UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_Result_959 = new Vector3( );
    UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_Result_961 = new Vector3( );
    UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_Result_963 = new Vector3( );
    private BossBase logic_GetBossNodePosture_bossBase_964 = new BossBase( );
    UnityEngine.Vector3 logic_GetBossNodePosture_Pos_964 = new Vector3( );
    float logic_GetBossNodePosture_Rot_964 = (float) 0;
    UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_Result_966 = new Vector3( );
    UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_Result_970 = new Vector3( );
    private System.Single logic_uScriptCon_CompareFloat_A_975 = (float) 0;
    /// <summary>
    /// Both operands and both results of group 976 start at zero. The results get their 0f and 0
    /// from C# defaults, since they have no initializer.
    /// </summary>
    private System.Single logic_uScriptAct_AddFloat_v2_A_976 = (float) 0;
    private System.Single logic_uScriptAct_AddFloat_v2_B_976 = (float) 0;
    private System.Single logic_uScriptAct_AddFloat_v2_FloatResult_976;
    private System.Int32 logic_uScriptAct_AddFloat_v2_IntResult_976;
    private float logic_uScriptAct_SetFloat_Target_978 = (float) 0;
    private float logic_uScriptAct_SetFloat_Value_980 = (float) 0;
    private float logic_uScriptAct_SetFloat_Target_980 = (float) 0;
    private float logic_uScriptAct_SetFloat_Target_986 = (float) 0;
    private float logic_uScriptAct_SetFloat_Target_987 = (float) 0;
    /// <summary>
    /// X, Y and Z start at 0, and the output vector starts as the zero vector, so both forms agree
    /// at construction.
    /// </summary>
    private float logic_uScriptAct_SetComponentsVector3_X_994 = (float) 0;
    private float logic_uScriptAct_SetComponentsVector3_Y_994 = (float) 0;
    private float logic_uScriptAct_SetComponentsVector3_Z_994 = (float) 0;
    UnityEngine.Vector3 logic_uScriptAct_SetComponentsVector3_OutputVector3_994 = new Vector3( );
    /// <summary>
    /// Only CreateBullet_Bomb groups 997, 1011 and 1045 carry a delay field, each starting at 0.
    /// The other Bomb groups hold just a BossBase.
    /// </summary>
    private BossBase logic_boss_010_CreateBullet_Bomb_BossBase_997 = new BossBase( );
    private float logic_boss_010_CreateBullet_Bomb_delay_997 = (float) 0;
    private BossBase logic_boss_010_CreateBullet_Bomb_BossBase_998 = new BossBase( );
    private BossBase logic_boss_010_CreateBullet_Bomb_BossBase_1002 = new BossBase( );
    private BossBase logic_boss_010_CreateBullet_Bomb_BossBase_1006 = new BossBase( );
    private BossBase logic_boss_010_CreateBullet_Bomb_BossBase_1011 = new BossBase( );
    private float logic_boss_010_CreateBullet_Bomb_delay_1011 = (float) 0;
    private BossBase logic_boss_010_CreateBullet_Bomb_BossBase_1015 = new BossBase( );
    private BossBase logic_boss_010_CreateBullet_Bomb_BossBase_1020 = new BossBase( );
    private BossBase logic_boss_010_CreateBullet_Bomb_BossBase_1024 = new BossBase( );
    private BossBase logic_boss_010_CreateBullet_Bomb_BossBase_1029 = new BossBase( );
    private BossBase logic_boss_010_CreateBullet_Bomb_BossBase_1031 = new BossBase( );
    private BossBase logic_boss_010_CreateBullet_Bomb_BossBase_1033 = new BossBase( );
    private BossBase logic_boss_010_CreateBullet_Bomb_BossBase_1040 = new BossBase( );
    private BossBase logic_boss_010_CreateBullet_Bomb_BossBase_1045 = new BossBase( );
    private float logic_boss_010_CreateBullet_Bomb_delay_1045 = (float) 0;
    private BossBase logic_boss_010_CreateBullet_Bomb_BossBase_1047 = new BossBase( );
    private BossBase logic_boss_010_CreateBullet_Bomb_BossBase_1049 = new BossBase( );
    private BossBase logic_boss_010_CreateBullet_Bomb_BossBase_1056 = new BossBase( );
    /// <summary>
    /// A second RiseInterruption slot that starts null, separate from group 39.
    /// </summary>
    private GameObject logic_uScript_RiseInterruption_objectToSignal_2184 = default(GameObject);
    /// <summary>
    /// Starts at 0, the same as local_statehash below. The two are distinct fields.
    /// </summary>
    private int event_UnityEngine_GameObject_StateHash_0 = (int) 0;

    /// <summary>
    /// These three are the only public fields here and all start at 0. When Unity serializes an
    /// instance, public float fields of a serializable class are included, so values stored with it
    /// replace these initial zeros on load.
    /// </summary>
    public float SeedWaitTime_L = (float) 0;
    public float SeedWaitTime_R1 = (float) 0;
    public float SeedWaitTime_R2 = (float) 0;
    /// <summary>
    /// Fields named local_ plus a number carry no descriptive name. The int starts at 0 and the
    /// float ones at 0f.
    /// </summary>
    private int local_346_System_Int32 = (int) 0;
    private float local_430_System_Single = (float) 0;
    private float local_431_System_Single = (float) 0;
    private float local_469_System_Single = (float) 0;
    private float local_655_System_Single = (float) 0;
    private float local_666_System_Single = (float) 0;
    private float local_787_System_Single = (float) 0;
    /// <summary>
    /// Wait and seed-time floats start at 0.
    /// </summary>
    private float local_act_wait_System_Single = (float) 0;
    private float local_AddSeedTime_System_Single = (float) 0;
    /// <summary>
    /// The atk counters, including atk1 through atk6, all start at 0. They are private, so only
    /// members of this class can change them.
    /// </summary>
    private int local_atk_cnt_System_Int32 = (int) 0;
    private int local_atk1_cnt_System_Int32 = (int) 0;
    private int local_atk2_cnt_System_Int32 = (int) 0;
    private int local_atk3_cnt_System_Int32 = (int) 0;
    private int local_atk4_cnt_System_Int32 = (int) 0;
    private int local_atk5_cnt_System_Int32 = (int) 0;
    private float local_atk5a_act_wait_System_Single = (float) 0;
    private int local_atk6_cnt_System_Int32 = (int) 0;
    /// <summary>
    /// This field uses default(BossBase) rather than new BossBase( ). If BossBase is a class, it
    /// starts null while the node BossBase slots start as real objects.
    /// </summary>
    private BossBase local_BossBase_BossBase = default(BossBase);
    /// <summary>
    /// The fire and IsDown ints start at 0.
    /// </summary>
    private int local_fire_System_Int32 = (int) 0;
    private int local_IsDown_System_Int32 = (int) 0;
    /// <summary>
    /// The BossEffectBody locals all start at the type's default.
    /// </summary>
    private BossEffectBody local_L_seed_rote_BossEffectBody = default(BossEffectBody);
    private BossEffectBody local_m_rote_BossEffectBody = default(BossEffectBody);
    /// <summary>
    /// These booleans all start false, as do the seed pattern and weak flags further down.
    /// </summary>
    private bool local_none_target_System_Boolean = (bool) false;
    private bool local_north_set_System_Boolean = (bool) false;
    private BossEffectBody local_p_atk_special_BossEffectBody = default(BossEffectBody);
    private BossEffectBody local_p_atk_special1_BossEffectBody = default(BossEffectBody);
    private BossEffectBody local_p_atk_special2_BossEffectBody = default(BossEffectBody);
    private BossEffectBody local_p_atk_special3_BossEffectBody = default(BossEffectBody);
    private BossEffectBody local_p_atk_special4_BossEffectBody = default(BossEffectBody);
    private BossEffectBody local_p_atk_special5_BossEffectBody = default(BossEffectBody);
    private BossEffectBody local_p_atk_special6_BossEffectBody = default(BossEffectBody);
    private BossEffectBody local_p_breath_herald_BossEffectBody = default(BossEffectBody);
    private BossEffectBody local_p_rote_BossEffectBody = default(BossEffectBody);
    /// <summary>
    /// The three posi ints start at 0, so they are equal at construction.
    /// </summary>
    private int local_posi_E_System_Int32 = (int) 0;
    private int local_posi_N_System_Int32 = (int) 0;
    private int local_posi_W_System_Int32 = (int) 0;
    private bool local_R_seed_patternA_System_Boolean = (bool) false;
    private bool local_R_seed_patternB_System_Boolean = (bool) false;
    private BossEffectBody local_R_seed_rote_BossEffectBody = default(BossEffectBody);
    /// <summary>
    /// seed_a starts at 0.
    /// </summary>
    private int local_seed_a_System_Int32 = (int) 0;
    private BossEffectBody local_special_center_BossEffectBody = default(BossEffectBody);
    /// <summary>
    /// statehash starts at 0, matching the starting value of
    /// event_UnityEngine_GameObject_StateHash_0.
    /// </summary>
    private int local_statehash_System_Int32 = (int) 0;
    private bool local_weak_head_System_Boolean = (bool) false;
    private bool local_weak_waist_System_Boolean = (bool) false;

}
