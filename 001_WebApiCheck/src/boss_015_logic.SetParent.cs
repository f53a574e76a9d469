/*
 * Attaches one GameObject to the boss_015_logic instance and to each logic node field named in
 * SetParent, so that the whole set of nodes is bound to the same object. The override first stores
 * the argument in parentGameObject. It then forwards that same argument to the SetParent of each
 * node field in turn, and finally copies parentGameObject into seven owner_Connection fields.
 * parentGameObject is the state shared across these steps: it is written first and read last, so
 * the closing assignments rely on the first statement having already run. Nothing is returned, and
 * the node calls run in the order they are written.
 */
using UnityEngine;

#pragma warning disable 0219
#pragma warning disable 0414

public partial class boss_015_logic : uScriptLogic
{
    /// <summary>
    /// Overrides the uScriptLogic member, so a caller holding the base type still reaches this
    /// body. g is not checked: a null g is stored in parentGameObject, passed as is to every node
    /// call below, and copied into the owner_Connection fields. A second call with another object
    /// repeats every step and overwrites each field this method writes, so the most recent call
    /// wins. The effect is only in these fields and in whatever each node's own SetParent does with
    /// g.
    /// </summary>
    public override void SetParent(GameObject g)
    {
        // This must stay the first statement. The owner_Connection assignments at the end read
        // parentGameObject, not g, so they pick up the new object only because it is already
        // stored here. If this line moved below them, they would receive the value left by an
        // earlier call instead. Example: calling with A and then with B leaves parentGameObject
        // and all seven owner_Connection fields at B only while this line runs first.
        parentGameObject = g;

        // From here on, each node field receives the very g argument rather than parentGameObject;
        // the two are equal at this point. GameObject is a reference type, so every node is handed
        // the one object, not a copy. The method walks no collection; it reaches only the fields
        // written out by name. A node field left out of this list is therefore not given g by this
        // method.
        logic_uScript_GetBossBase_uScript_GetBossBase_2.SetParent(g);
        // First BossBaseStateTransition field; many more of this type appear further down, several
        // of them alternating with GUILayoutButton fields. Each is reached only through its own
        // line. Adding a transition node to the class therefore also means adding its SetParent
        // call here, or this method will not hand it g.
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_3.SetParent(g);
        // BossBaseStateSetInt fields recur through the list (for example 4, 80, 88, 171, 553, 586)
        // rather than sitting together. Searching by type name is the reliable way to confirm that
        // each one has its call.
        logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_4.SetParent(g);
        logic_uScript_SetCameraFocus_uScript_SetCameraFocus_5.SetParent(g);
        // The only BossBaseGetPosture field called here. Like the GetBossBase and SetCameraFocus
        // fields just above it, it appears once and receives g by this single line.
        logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_6.SetParent(g);
        // Four SetFloat fields (suffixes 10 to 13) are handed g back to back, and a fifth (53)
        // follows later. Each is a distinct field with its own call, so dropping one line leaves
        // just that field without g from this method.
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_10.SetParent(g);
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_11.SetParent(g);
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_12.SetParent(g);
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_13.SetParent(g);
        // CompareString fields appear all through the list under many suffixes. This method treats
        // these condition nodes no differently from the action nodes, giving each the same g in
        // written order.
        logic_uScriptCon_CompareString_uScriptCon_CompareString_15.SetParent(g);
        // First of six ManualSwitch fields called here (17, 27, 607, 626, 717, 718). This body
        // writes nothing into a switch beyond this call. A second call to SetParent therefore
        // changes a switch only through whatever its own SetParent does with g.
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_17.SetParent(g);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_27.SetParent(g);
        logic_uScriptCon_CompareString_uScriptCon_CompareString_28.SetParent(g);
        // Log fields are attached here the same way. Many more follow with suffixes from 96 to
        // 125, interleaved with SetInt and SubtractInt fields, and each is called exactly once in
        // this method.
        logic_uScriptAct_Log_uScriptAct_Log_29.SetParent(g);
        logic_uScriptCon_CompareString_uScriptCon_CompareString_34.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_35.SetParent(g);
        // The only SetVector3 field in the list; it receives g like its neighbours.
        logic_uScriptAct_SetVector3_uScriptAct_SetVector3_39.SetParent(g);
        // First of nine GUILayoutButton fields. The other eight (362 to 381) sit among the
        // BossBaseStateTransition fields further down. All nine get the same g as the boss nodes,
        // so they are tied to the same object.
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.SetParent(g);
        // MecanimStateIs fields are spread over the whole list, from suffix 48 to 1044, with runs
        // of four at 560 to 563 and 594 to 597. Each is given g only by its own named call.
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_48.SetParent(g);
        logic_uScriptAct_SetInt_uScriptAct_SetInt_51.SetParent(g);
        logic_uScriptAct_SetInt_uScriptAct_SetInt_52.SetParent(g);
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_53.SetParent(g);
        // GetCurrentWeak (54) here and MoveNextWeak (57) two lines down are the first of three
        // fields of each type. Their other copies (1051 and 1064, 1055 and 1061) appear near the
        // end of the list and are called the same way.
        logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_54.SetParent(g);
        logic_uScriptCon_CompareString_uScriptCon_CompareString_56.SetParent(g);
        logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_57.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_59.SetParent(g);
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_60.SetParent(g);
        logic_uScriptCon_CompareString_uScriptCon_CompareString_65.SetParent(g);
        logic_uScriptCon_CompareString_uScriptCon_CompareString_66.SetParent(g);
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_69.SetParent(g);
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_71.SetParent(g);
        logic_uScriptAct_SetInt_uScriptAct_SetInt_72.SetParent(g);
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_74.SetParent(g);
        // AddInt_v2 fields appear here and repeatedly below (82, 190, 198, 206, 216, 227, 229,
        // 231, 392, 520). Each receives g by its own line, and this method performs no addition
        // itself.
        logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_75.SetParent(g);
        logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_80.SetParent(g);
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_81.SetParent(g);
        logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_82.SetParent(g);
        // SendSignal fields recur from here up to suffix 941. This method sends nothing itself; it
        // only forwards g to each of them in the order listed.
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_84.SetParent(g);
        logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_88.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_89.SetParent(g);
        // SubtractInt fields (92 through 123) alternate with Log and SetInt fields in this
        // stretch. The interleaving is only the written order, and each field gets the same g
        // whatever its place.
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_92.SetParent(g);
        logic_uScriptAct_SetInt_uScriptAct_SetInt_93.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_96.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_97.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_98.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_99.SetParent(g);
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_101.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_102.SetParent(g);
        logic_uScriptAct_SetInt_uScriptAct_SetInt_103.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_104.SetParent(g);
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_105.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_106.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_107.SetParent(g);
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_108.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_109.SetParent(g);
        logic_uScriptAct_SetInt_uScriptAct_SetInt_111.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_112.SetParent(g);
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_113.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_114.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_115.SetParent(g);
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_117.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_118.SetParent(g);
        logic_uScriptAct_SetInt_uScriptAct_SetInt_120.SetParent(g);
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_121.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_122.SetParent(g);
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_123.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_124.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_125.SetParent(g);
        logic_uScriptCon_CompareString_uScriptCon_CompareString_138.SetParent(g);
        // First DelayFixed field; many more follow, mostly between BossBaseCreateBossEffect
        // fields. This body starts no timer; the call only passes the object along.
        logic_uScript_DelayFixed_uScript_DelayFixed_140.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_142.SetParent(g);
        logic_uScriptCon_CompareString_uScriptCon_CompareString_144.SetParent(g);
        // Three pairs of target-finding fields are attached over the list: FindTargetNearest (147,
        // 720), FindTargetPie (236, 250) and FindTargetCircle (271, 728). Each member of a pair
        // has its own call.
        logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_147.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_148.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_151.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_152.SetParent(g);
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_153.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_155.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_163.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_166.SetParent(g);
        // The only RiseInterruption field in this method, attached like the others.
        logic_uScript_RiseInterruption_uScript_RiseInterruption_169.SetParent(g);
        logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_171.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_175.SetParent(g);
        logic_uScriptCon_CompareString_uScriptCon_CompareString_181.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_183.SetParent(g);
        logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_188.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_189.SetParent(g);
        logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_190.SetParent(g);
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_192.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_194.SetParent(g);
        logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_195.SetParent(g);
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_197.SetParent(g);
        logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_198.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_203.SetParent(g);
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_204.SetParent(g);
        logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_206.SetParent(g);
        logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_209.SetParent(g);
        // The two BossBaseGetLife fields (211, 222) and the two CompareFloat fields (214, 221)
        // alternate in written order. Both members of each pair receive g.
        logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_211.SetParent(g);
        logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_214.SetParent(g);
        logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_216.SetParent(g);
        logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_221.SetParent(g);
        logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_222.SetParent(g);
        logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_223.SetParent(g);
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_224.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_225.SetParent(g);
        logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_227.SetParent(g);
        logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_229.SetParent(g);
        logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_231.SetParent(g);
        logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_236.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_238.SetParent(g);
        logic_uScriptCon_CompareString_uScriptCon_CompareString_240.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_245.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_246.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_248.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_249.SetParent(g);
        logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_250.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_253.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_255.SetParent(g);
        // The only BossBaseMoveTo field in the list.
        logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_257.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_260.SetParent(g);
        logic_uScriptCon_CompareString_uScriptCon_CompareString_263.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_267.SetParent(g);
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_268.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_270.SetParent(g);
        logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_271.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_275.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_277.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_279.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_281.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_282.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_286.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_289.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_292.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_295.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_298.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_302.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_305.SetParent(g);
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_306.SetParent(g);
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_307.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_309.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_315.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_317.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_321.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_322.SetParent(g);
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_324.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_325.SetParent(g);
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_329.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_334.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_336.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_337.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_342.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_345.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_346.SetParent(g);
        logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_347.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_351.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_352.SetParent(g);
        logic_uScriptAct_SetInt_uScriptAct_SetInt_360.SetParent(g);
        logic_uScriptAct_SetInt_uScriptAct_SetInt_361.SetParent(g);
        // From here to suffix 384, the remaining GUILayoutButton fields alternate with
        // BossBaseStateTransition fields. Each button and each transition is a separate field, so
        // deleting one line leaves only that field without g from this method.
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_362.SetParent(g);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_363.SetParent(g);
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_364.SetParent(g);
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_366.SetParent(g);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_368.SetParent(g);
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_370.SetParent(g);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_371.SetParent(g);
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_372.SetParent(g);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_374.SetParent(g);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_375.SetParent(g);
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_376.SetParent(g);
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_378.SetParent(g);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_380.SetParent(g);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_381.SetParent(g);
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_382.SetParent(g);
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_384.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_388.SetParent(g);
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_390.SetParent(g);
        logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_392.SetParent(g);
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_394.SetParent(g);
        logic_uScriptAct_SetInt_uScriptAct_SetInt_395.SetParent(g);
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_401.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_404.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_406.SetParent(g);
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_409.SetParent(g);
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_412.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_414.SetParent(g);
        logic_uScriptAct_SetInt_uScriptAct_SetInt_417.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_420.SetParent(g);
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_422.SetParent(g);
        // A field whose type name is built from boss_015_level_param gets g through the same
        // SetParent call as the library nodes. This method makes no distinction between it and the
        // rest.
        logic_boss_015_level_param_boss_015_level_param_426.SetParent(g);
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_430.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_432.SetParent(g);
        // First of four SetRandomInt fields (434, 453, 943, 954). This method draws no number
        // itself; it just hands each of them g.
        logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_434.SetParent(g);
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_436.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_437.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_440.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_442.SetParent(g);
        // First of four uScriptAct_Delay fields (445, 463, 961, 962). This type is separate from
        // DelayFixed and DelayFixedFrame, so each of the three kinds must be checked on its own
        // when fields are added.
        logic_uScriptAct_Delay_uScriptAct_Delay_445.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_447.SetParent(g);
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_448.SetParent(g);
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_450.SetParent(g);
        logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_453.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_456.SetParent(g);
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_460.SetParent(g);
        logic_uScriptAct_Delay_uScriptAct_Delay_463.SetParent(g);
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_466.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_467.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_468.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_469.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_470.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_472.SetParent(g);
        // First of six DelayFixedFrame fields (474, 475, 1037, 1038, 1099, 1100). They are
        // attached in adjacent pairs spread over the list.
        logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_474.SetParent(g);
        logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_475.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_476.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_477.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_480.SetParent(g);
        // BossBaseCreateEffect is a different type from BossBaseCreateBossEffect; twelve fields of
        // this type are called here, each by its own line. A text search for either type name does
        // not match the other, so the two must be checked separately.
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_483.SetParent(g);
        // First of four SetTrackEffectToModel fields (486, 496, 1004, 1012). In the list, each
        // sits next to a BossBaseCreateEffect field, and both get the same g.
        logic_uScript_SetTrackEffectToModel_uScript_SetTrackEffectToModel_486.SetParent(g);
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_492.SetParent(g);
        logic_uScript_SetTrackEffectToModel_uScript_SetTrackEffectToModel_496.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_497.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_499.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_502.SetParent(g);
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_505.SetParent(g);
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_507.SetParent(g);
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_510.SetParent(g);
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_511.SetParent(g);
        // HitEffectIs fields: four here (517, 519, 526, 527) and eight more (902 to 909) further
        // down, twelve in all, each given g.
        logic_uScript_HitEffectIs_uScript_HitEffectIs_517.SetParent(g);
        logic_uScript_HitEffectIs_uScript_HitEffectIs_519.SetParent(g);
        logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_520.SetParent(g);
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_522.SetParent(g);
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_525.SetParent(g);
        logic_uScript_HitEffectIs_uScript_HitEffectIs_526.SetParent(g);
        logic_uScript_HitEffectIs_uScript_HitEffectIs_527.SetParent(g);
        logic_uScriptAct_SetInt_uScriptAct_SetInt_529.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_532.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_534.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_536.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_538.SetParent(g);
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_541.SetParent(g);
        logic_uScriptAct_SetInt_uScriptAct_SetInt_542.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_548.SetParent(g);
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_549.SetParent(g);
        logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_553.SetParent(g);
        logic_uScriptAct_SetInt_uScriptAct_SetInt_555.SetParent(g);
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_556.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_560.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_561.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_562.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_563.SetParent(g);
        logic_uScriptAct_SetInt_uScriptAct_SetInt_564.SetParent(g);
        logic_uScriptAct_SetInt_uScriptAct_SetInt_566.SetParent(g);
        logic_uScriptAct_SetInt_uScriptAct_SetInt_569.SetParent(g);
        logic_uScriptAct_SetInt_uScriptAct_SetInt_571.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_572.SetParent(g);
        logic_uScriptAct_SetInt_uScriptAct_SetInt_575.SetParent(g);
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_576.SetParent(g);
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_579.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_583.SetParent(g);
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_584.SetParent(g);
        logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_586.SetParent(g);
        logic_uScriptAct_SetInt_uScriptAct_SetInt_593.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_594.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_595.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_596.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_597.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_599.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_601.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_603.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_605.SetParent(g);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_607.SetParent(g);
        // First of three ChoiceInt fields (608, 729, 730); the other two sit side by side further
        // down.
        logic_uScript_ChoiceInt_uScript_ChoiceInt_608.SetParent(g);
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_610.SetParent(g);
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_611.SetParent(g);
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_615.SetParent(g);
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_617.SetParent(g);
        logic_uScriptCon_CompareString_uScriptCon_CompareString_618.SetParent(g);
        logic_uScriptCon_CompareString_uScriptCon_CompareString_619.SetParent(g);
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_620.SetParent(g);
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_622.SetParent(g);
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_625.SetParent(g);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_626.SetParent(g);
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_628.SetParent(g);
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_630.SetParent(g);
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_631.SetParent(g);
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_632.SetParent(g);
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_633.SetParent(g);
        logic_uScriptCon_CompareString_uScriptCon_CompareString_635.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_637.SetParent(g);
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_640.SetParent(g);
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_641.SetParent(g);
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_647.SetParent(g);
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_651.SetParent(g);
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_653.SetParent(g);
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_656.SetParent(g);
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_659.SetParent(g);
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_663.SetParent(g);
        logic_uScriptCon_CompareString_uScriptCon_CompareString_665.SetParent(g);
        logic_uScriptCon_CompareString_uScriptCon_CompareString_667.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_670.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_671.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_672.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_673.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_674.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_675.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_677.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_678.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_683.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_684.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_685.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_686.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_687.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_688.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_692.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_693.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_695.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_696.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_699.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_700.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_703.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_705.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_706.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_708.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_709.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_710.SetParent(g);
        logic_uScriptCon_CompareString_uScriptCon_CompareString_712.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_714.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_715.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_716.SetParent(g);
        // The last two ManualSwitch fields (717, 718) are attached one after the other between
        // DelayFixed fields.
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_717.SetParent(g);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_718.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_719.SetParent(g);
        logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_720.SetParent(g);
        logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_728.SetParent(g);
        logic_uScript_ChoiceInt_uScript_ChoiceInt_729.SetParent(g);
        logic_uScript_ChoiceInt_uScript_ChoiceInt_730.SetParent(g);
        logic_uScriptAct_SetInt_uScriptAct_SetInt_731.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_732.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_734.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_737.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_738.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_740.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_743.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_744.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_747.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_752.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_753.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_754.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_755.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_756.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_757.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_758.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_760.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_765.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_767.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_769.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_771.SetParent(g);
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_773.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_774.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_776.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_778.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_782.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_787.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_788.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_790.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_791.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_792.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_793.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_794.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_796.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_799.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_800.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_803.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_804.SetParent(g);
        // Twelve SetHitEffectEvent fields are called, in two runs of six: 814 to 819 here and 876
        // to 885 below. No other node type appears inside either run.
        logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_814.SetParent(g);
        logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_815.SetParent(g);
        logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_816.SetParent(g);
        logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_817.SetParent(g);
        logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_818.SetParent(g);
        logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_819.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_828.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_830.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_831.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_835.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_837.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_840.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_843.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_846.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_847.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_853.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_855.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_860.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_862.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_863.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_864.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_866.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_872.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_873.SetParent(g);
        logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_876.SetParent(g);
        logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_878.SetParent(g);
        logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_879.SetParent(g);
        logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_883.SetParent(g);
        logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_884.SetParent(g);
        logic_uScript_SetHitEffectEvent_uScript_SetHitEffectEvent_885.SetParent(g);
        logic_uScript_HitEffectIs_uScript_HitEffectIs_902.SetParent(g);
        logic_uScript_HitEffectIs_uScript_HitEffectIs_903.SetParent(g);
        logic_uScript_HitEffectIs_uScript_HitEffectIs_904.SetParent(g);
        logic_uScript_HitEffectIs_uScript_HitEffectIs_905.SetParent(g);
        logic_uScript_HitEffectIs_uScript_HitEffectIs_906.SetParent(g);
        logic_uScript_HitEffectIs_uScript_HitEffectIs_907.SetParent(g);
        logic_uScript_HitEffectIs_uScript_HitEffectIs_908.SetParent(g);
        logic_uScript_HitEffectIs_uScript_HitEffectIs_909.SetParent(g);
        // First of four BossBaseSetInviolabilityArea fields (911, 1053, 1057, 2233). Their number
        // is matched by four BossBaseSetTargetRangeCollected fields (915, 1050, 1063, 2236), the
        // first of which follows directly.
        logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_911.SetParent(g);
        logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_915.SetParent(g);
        logic_uScriptCon_CompareString_uScriptCon_CompareString_917.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_918.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_920.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_921.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_924.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_925.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_926.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_928.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_929.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_931.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_933.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_934.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_936.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_937.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_939.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_940.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_941.SetParent(g);
        logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_943.SetParent(g);
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_944.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_945.SetParent(g);
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_946.SetParent(g);
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_947.SetParent(g);
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_952.SetParent(g);
        logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_954.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_955.SetParent(g);
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_957.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_960.SetParent(g);
        logic_uScriptAct_Delay_uScriptAct_Delay_961.SetParent(g);
        logic_uScriptAct_Delay_uScriptAct_Delay_962.SetParent(g);
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_963.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_965.SetParent(g);
        // The only BossBaseRotateByDirectionTo field. A few lines below is the only
        // BossBaseSwitchRotationSideByDirection field, and both are attached like the rest.
        logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_966.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_967.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_973.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_978.SetParent(g);
        logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_979.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_982.SetParent(g);
        // A second field whose type is named after another boss_015 class (first_contact) receives
        // g here, in the middle of the library node calls.
        logic_boss_015_first_contact_boss_015_first_contact_983.SetParent(g);
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_985.SetParent(g);
        // SubtractFloat (996) and DivideFloat (999) are the only fields of their types in the
        // list. No arithmetic runs here; each only receives g.
        logic_uScriptAct_SubtractFloat_uScriptAct_SubtractFloat_996.SetParent(g);
        logic_uScriptAct_DivideFloat_uScriptAct_DivideFloat_999.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_1000.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1002.SetParent(g);
        logic_uScript_SetTrackEffectToModel_uScript_SetTrackEffectToModel_1004.SetParent(g);
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1006.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1010.SetParent(g);
        logic_uScript_SetTrackEffectToModel_uScript_SetTrackEffectToModel_1012.SetParent(g);
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1013.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_1019.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_1020.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1021.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1024.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1026.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1030.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1031.SetParent(g);
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1032.SetParent(g);
        // Two ShakeCamera fields (1033, 1034) receive g back to back.
        logic_uScript_ShakeCamera_uScript_ShakeCamera_1033.SetParent(g);
        logic_uScript_ShakeCamera_uScript_ShakeCamera_1034.SetParent(g);
        logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1037.SetParent(g);
        logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1038.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1040.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1041.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1043.SetParent(g);
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1044.SetParent(g);
        logic_uScriptCon_CompareString_uScriptCon_CompareString_1045.SetParent(g);
        logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_1050.SetParent(g);
        logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_1051.SetParent(g);
        logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_1053.SetParent(g);
        logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_1055.SetParent(g);
        logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_1057.SetParent(g);
        logic_uScriptCon_CompareString_uScriptCon_CompareString_1058.SetParent(g);
        logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_1061.SetParent(g);
        logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_1063.SetParent(g);
        logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_1064.SetParent(g);
        // First of twenty-two PlaySound fields: ten here (1070 to 1079) and twelve after the
        // loop-sound fields (1086 to 1097).
        logic_uScript_PlaySound_uScript_PlaySound_1070.SetParent(g);
        logic_uScript_PlaySound_uScript_PlaySound_1071.SetParent(g);
        logic_uScript_PlaySound_uScript_PlaySound_1072.SetParent(g);
        logic_uScript_PlaySound_uScript_PlaySound_1073.SetParent(g);
        logic_uScript_PlaySound_uScript_PlaySound_1074.SetParent(g);
        logic_uScript_PlaySound_uScript_PlaySound_1075.SetParent(g);
        logic_uScript_PlaySound_uScript_PlaySound_1076.SetParent(g);
        logic_uScript_PlaySound_uScript_PlaySound_1077.SetParent(g);
        logic_uScript_PlaySound_uScript_PlaySound_1078.SetParent(g);
        logic_uScript_PlaySound_uScript_PlaySound_1079.SetParent(g);
        // The single PlayLoopSound field (1080) and the two StopLoopSound fields (1082, 1085) are
        // attached between the two PlaySound runs. This body plays and stops nothing.
        logic_uScript_PlayLoopSound_uScript_PlayLoopSound_1080.SetParent(g);
        logic_uScript_StopLoopSound_uScript_StopLoopSound_1082.SetParent(g);
        logic_uScript_StopLoopSound_uScript_StopLoopSound_1085.SetParent(g);
        logic_uScript_PlaySound_uScript_PlaySound_1086.SetParent(g);
        logic_uScript_PlaySound_uScript_PlaySound_1087.SetParent(g);
        logic_uScript_PlaySound_uScript_PlaySound_1088.SetParent(g);
        logic_uScript_PlaySound_uScript_PlaySound_1089.SetParent(g);
        logic_uScript_PlaySound_uScript_PlaySound_1090.SetParent(g);
        logic_uScript_PlaySound_uScript_PlaySound_1091.SetParent(g);
        logic_uScript_PlaySound_uScript_PlaySound_1092.SetParent(g);
        logic_uScript_PlaySound_uScript_PlaySound_1093.SetParent(g);
        logic_uScript_PlaySound_uScript_PlaySound_1094.SetParent(g);
        logic_uScript_PlaySound_uScript_PlaySound_1095.SetParent(g);
        logic_uScript_PlaySound_uScript_PlaySound_1096.SetParent(g);
        logic_uScript_PlaySound_uScript_PlaySound_1097.SetParent(g);
        logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1099.SetParent(g);
        logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1100.SetParent(g);
        // The last two node calls, for suffixes 2233 and 2236, come after the final
        // DelayFixedFrame pair. They are ordinary fields of the SetInviolabilityArea and
        // SetTargetRangeCollected types and need these lines like the others.
        logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_2233.SetParent(g);
        logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_2236.SetParent(g);
        // The owner_Connection fields are filled from parentGameObject, which the first statement
        // set to g, so each ends up holding the same reference as g. Example: after
        // SetParent(boss) all seven fields refer to boss; after SetParent(null) all seven are
        // null. They are written after every node call, so they are the last fields this method
        // changes.
        owner_Connection_1 = parentGameObject;
        owner_Connection_43 = parentGameObject;
        owner_Connection_44 = parentGameObject;
        owner_Connection_63 = parentGameObject;
        owner_Connection_167 = parentGameObject;
        owner_Connection_178 = parentGameObject;
        // Last of the seven owner_Connection assignments (suffixes 1, 43, 44, 63, 167, 178, 516).
        // A new owner_Connection field added to the class needs its own line here to be set by
        // this method.
        owner_Connection_516 = parentGameObject;
    }
}
