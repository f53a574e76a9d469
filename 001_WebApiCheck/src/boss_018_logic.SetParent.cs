/*
 * Hands a single GameObject to the whole graph: the object passed in is stored as the class's
 * parent, then passed on to each node field by its own SetParent call, then copied into the six
 * owner_Connection fields. No state is read here beyond parentGameObject, which is written first
 * so that the later owner_Connection copies see the new object. The method replaces the base
 * implementation and does not call it, so every object that must learn the parent has to be listed
 * here. Calling it again re-runs every step with the newer object, so the last call wins.
 */
using UnityEngine;

public partial class boss_018_logic : uScriptLogic
{
    /// <summary>
    /// Overrides the base SetParent without calling base.SetParent, so any parent handling in the
    /// base class does not run through this path. The single argument g is the only input; nothing
    /// is returned, and the effect is spread over parentGameObject, each node field's own SetParent
    /// and the owner_Connection fields. No null check is made on g, so a null argument is stored
    /// and forwarded the same way as any other object.
    /// </summary>
    public override void SetParent(GameObject g)
    {
       // Stored before anything else because the owner_Connection assignments at the end copy
       // parentGameObject, not g. If this line moved below them, those fields would take the
       // previous parent instead of g.
       parentGameObject = g;
      // From here on, each node field gets the same g, in field-name order; the order matters only
      // if one node's SetParent reads another node's state. A node field left out of this list is
      // simply not told about g by this method.
      logic_uScript_GetBossBase_uScript_GetBossBase_4.SetParent(g);
      // The SetFloat nodes here, and at the other SetFloat fields below, get g like every other
      // node; the numeric suffix is part of the field name and is what tells two fields of the
      // same type apart.
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_6.SetParent(g);
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_7.SetParent(g);
      // This is the first of many BossBaseStateSetTrigger fields; each one gets its own call, so
      // giving the parent to one field does nothing for the others of the same type.
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_10.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_12.SetParent(g);
      // BossBaseSwitchRotationSideByDirection and, further down, BossBaseSwitchRotationSide are
      // separate types with separate fields, and each needs its own line here.
      logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_14.SetParent(g);
      // CompareString fields appear throughout the list at many suffixes; each one is forwarded g
      // on its own line, so a CompareString field added later needs its own matching call.
      logic_uScriptCon_CompareString_uScriptCon_CompareString_17.SetParent(g);
      // The Break node gets g the same way, by its own call.
      logic_uScriptAct_Break_uScriptAct_Break_20.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_23.SetParent(g);
      // Two BossBaseRotateByDirectionTo fields exist, suffixes 27 and 225; both are forwarded, the
      // second one much further down.
      logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_27.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_31.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_32.SetParent(g);
      // BossBaseMoveTo appears at suffixes 38, 140 and 295; each gets g in turn as its line is
      // reached.
      logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_38.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_39.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_42.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_49.SetParent(g);
      // ManualSwitch fields occur at several suffixes (50, 154, 171, 334, 337, 439, 442); each is
      // handed g by its own call, with none shared between them.
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_50.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_54.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_56.SetParent(g);
      logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_59.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_62.SetParent(g);
      logic_uScriptAct_SetVector3_uScriptAct_SetVector3_63.SetParent(g);
      // BossBaseFindTargetNearest fields, here and at suffix 188, receive the same g as the rest.
      logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_64.SetParent(g);
      // SetBool fields, starting here and recurring down to suffix 594, are forwarded g one by
      // one.
      logic_uScriptAct_SetBool_uScriptAct_SetBool_69.SetParent(g);
      logic_uScriptAct_SetBool_uScriptAct_SetBool_70.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_71.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_74.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_76.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_81.SetParent(g);
      logic_uScript_BossBaseSwitchRotationSide_uScript_BossBaseSwitchRotationSide_82.SetParent(g);
      logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_83.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_84.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_90.SetParent(g);
      // SetInt fields from this point on each get their own SetParent(g) call.
      logic_uScriptAct_SetInt_uScriptAct_SetInt_91.SetParent(g);
      // MecanimStateIs fields recur many times below; each is listed, so none is left without g.
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_96.SetParent(g);
      // DelayFixed fields are spread through the whole list rather than grouped; each sits in
      // field-name order among the others and gets the same g.
      logic_uScript_DelayFixed_uScript_DelayFixed_97.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_100.SetParent(g);
      // SendSignal fields, first seen here, are likewise scattered through the list, and each one
      // is called on its own.
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_103.SetParent(g);
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_104.SetParent(g);
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_108.SetParent(g);
      // CompareInt fields, starting here, are handed g the same way as the CompareString ones.
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_109.SetParent(g);
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_110.SetParent(g);
      // CompareBool fields exist at suffixes 111 and 515; both are forwarded g.
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_111.SetParent(g);
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_112.SetParent(g);
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_113.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_117.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_119.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_121.SetParent(g);
      // BossBaseStateSetInt fields, starting here, each get g from their own call.
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_122.SetParent(g);
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_127.SetParent(g);
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_130.SetParent(g);
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_133.SetParent(g);
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_134.SetParent(g);
      logic_uScriptAct_SetInt_uScriptAct_SetInt_136.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_137.SetParent(g);
      logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_140.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_141.SetParent(g);
      logic_uScriptAct_SetBool_uScriptAct_SetBool_151.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_152.SetParent(g);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_154.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_156.SetParent(g);
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_159.SetParent(g);
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_160.SetParent(g);
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_162.SetParent(g);
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_167.SetParent(g);
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_168.SetParent(g);
      // ChoiceInt fields at suffixes 169, 331, 441, 631 and 641 are each forwarded g on separate
      // lines.
      logic_uScript_ChoiceInt_uScript_ChoiceInt_169.SetParent(g);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_171.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_172.SetParent(g);
      // RiseInterruption appears at suffixes 174, 201 and 505; each field gets its own call.
      logic_uScript_RiseInterruption_uScript_RiseInterruption_174.SetParent(g);
      // SetCameraFocus appears twice, at 175 and 179, and both fields get g.
      logic_uScript_SetCameraFocus_uScript_SetCameraFocus_175.SetParent(g);
      // The BossBaseGetPosture field is handed g by this single call.
      logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_176.SetParent(g);
      logic_uScript_SetCameraFocus_uScript_SetCameraFocus_179.SetParent(g);
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_184.SetParent(g);
      logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_188.SetParent(g);
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_193.SetParent(g);
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_195.SetParent(g);
      // BossBaseStateTransition appears at suffix 199 here and again in a run further down; every
      // one of them is forwarded g.
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_199.SetParent(g);
      logic_uScript_RiseInterruption_uScript_RiseInterruption_201.SetParent(g);
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_204.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_206.SetParent(g);
      // BossBaseFindTargetCircle fields, here and at suffix 687, get the same g.
      logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_208.SetParent(g);
      logic_uScriptAct_SetBool_uScriptAct_SetBool_210.SetParent(g);
      logic_uScriptAct_SetBool_uScriptAct_SetBool_212.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_217.SetParent(g);
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_219.SetParent(g);
      logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_225.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_226.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_227.SetParent(g);
      // The BossBaseGetRotateSpeed field is handed g here.
      logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_228.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_233.SetParent(g);
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_234.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_238.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_239.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_241.SetParent(g);
      // This field is of a boss_018_level_param type rather than a shared node type, but it takes
      // g through the same SetParent call as the others.
      logic_boss_018_level_param_boss_018_level_param_243.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_258.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_260.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_261.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_262.SetParent(g);
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_265.SetParent(g);
      logic_uScriptAct_SetVector3_uScriptAct_SetVector3_267.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_268.SetParent(g);
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_270.SetParent(g);
      logic_uScriptAct_SetVector3_uScriptAct_SetVector3_272.SetParent(g);
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_274.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_277.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_278.SetParent(g);
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_281.SetParent(g);
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_282.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_283.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_286.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_288.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_292.SetParent(g);
      logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_295.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_296.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_304.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_308.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_311.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_314.SetParent(g);
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_319.SetParent(g);
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_320.SetParent(g);
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_321.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_323.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_326.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_330.SetParent(g);
      logic_uScript_ChoiceInt_uScript_ChoiceInt_331.SetParent(g);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_334.SetParent(g);
      logic_uScriptAct_SetVector3_uScriptAct_SetVector3_335.SetParent(g);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_337.SetParent(g);
      logic_uScriptAct_SetVector3_uScriptAct_SetVector3_340.SetParent(g);
      logic_uScriptAct_SetInt_uScriptAct_SetInt_344.SetParent(g);
      logic_uScriptAct_SetInt_uScriptAct_SetInt_350.SetParent(g);
      logic_uScriptAct_SetInt_uScriptAct_SetInt_351.SetParent(g);
      logic_uScriptAct_SetInt_uScriptAct_SetInt_357.SetParent(g);
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_364.SetParent(g);
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_367.SetParent(g);
      // From here the BossBaseCreateBossEffect and BossBaseDestroyBossEffect fields are
      // interleaved; each create field and each destroy field is a separate object and gets its
      // own SetParent(g).
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_368.SetParent(g);
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_371.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_375.SetParent(g);
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_376.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_380.SetParent(g);
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_382.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_383.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_386.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_388.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_391.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_393.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_395.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_397.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_398.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_400.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_401.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_404.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_406.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_407.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_409.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_410.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_413.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_414.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_415.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_417.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_418.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_421.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_423.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_424.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_425.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_427.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_432.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_433.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_435.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_437.SetParent(g);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_439.SetParent(g);
      logic_uScript_ChoiceInt_uScript_ChoiceInt_441.SetParent(g);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_442.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_443.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_445.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_448.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_451.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_453.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_454.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_457.SetParent(g);
      // A long run of SubtractInt fields starts here, with more below at suffixes 657 to 678 and
      // at 751; each one is forwarded g separately.
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_459.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_460.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_461.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_462.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_463.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_466.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_469.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_470.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_471.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_472.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_473.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_474.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_475.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_476.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_477.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_478.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_479.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_480.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_481.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_482.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_485.SetParent(g);
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_486.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_487.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_488.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_489.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_490.SetParent(g);
      // BossBaseMoveBack fields at 492 and 567 are each handed g.
      logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_492.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_495.SetParent(g);
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_497.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_502.SetParent(g);
      logic_uScript_RiseInterruption_uScript_RiseInterruption_505.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_509.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_511.SetParent(g);
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_515.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_517.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_519.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_523.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_526.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_528.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_530.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_531.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_537.SetParent(g);
      // BossBaseMoveNextWeak fields, here and at suffixes 775 and 778, get g one by one.
      logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_539.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_541.SetParent(g);
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_544.SetParent(g);
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_547.SetParent(g);
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_549.SetParent(g);
      logic_uScriptAct_SetBool_uScriptAct_SetBool_551.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_552.SetParent(g);
      logic_uScriptAct_SetBool_uScriptAct_SetBool_555.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_556.SetParent(g);
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_563.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_566.SetParent(g);
      logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_567.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_568.SetParent(g);
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_572.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_574.SetParent(g);
      // Log fields, from here and again at suffix 649, are handed g like every other node.
      logic_uScriptAct_Log_uScriptAct_Log_576.SetParent(g);
      logic_uScriptAct_Log_uScriptAct_Log_578.SetParent(g);
      logic_uScriptAct_Log_uScriptAct_Log_581.SetParent(g);
      logic_uScriptAct_Log_uScriptAct_Log_583.SetParent(g);
      logic_uScriptAct_Log_uScriptAct_Log_584.SetParent(g);
      logic_uScriptAct_Log_uScriptAct_Log_586.SetParent(g);
      logic_uScriptAct_SetBool_uScriptAct_SetBool_589.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_590.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_591.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_593.SetParent(g);
      logic_uScriptAct_SetBool_uScriptAct_SetBool_594.SetParent(g);
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_597.SetParent(g);
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_598.SetParent(g);
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_601.SetParent(g);
      logic_uScriptAct_SetInt_uScriptAct_SetInt_603.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_604.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_608.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_610.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_614.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_615.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_619.SetParent(g);
      // GUILayoutButton fields, here and at suffix 770, are forwarded g the same way as non-GUI
      // nodes.
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_622.SetParent(g);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_623.SetParent(g);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_624.SetParent(g);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_625.SetParent(g);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_626.SetParent(g);
      logic_uScriptAct_SetInt_uScriptAct_SetInt_628.SetParent(g);
      // BossBase018Summon is handed g by this one call; the three BossBase018Return fields that
      // follow each get their own.
      logic_uScript_BossBase018Summon_uScript_BossBase018Summon_629.SetParent(g);
      logic_uScript_ChoiceInt_uScript_ChoiceInt_631.SetParent(g);
      logic_uScript_BossBase018Return_uScript_BossBase018Return_633.SetParent(g);
      logic_uScript_BossBase018Return_uScript_BossBase018Return_635.SetParent(g);
      logic_uScript_BossBase018Return_uScript_BossBase018Return_637.SetParent(g);
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_640.SetParent(g);
      logic_uScript_ChoiceInt_uScript_ChoiceInt_641.SetParent(g);
      // This field is of a boss_018_first_contact type and, like the level_param field above,
      // takes g through its SetParent.
      logic_boss_018_first_contact_boss_018_first_contact_642.SetParent(g);
      // LongToInt fields at 646 and 754 are each forwarded g.
      logic_uScriptAct_LongToInt_uScriptAct_LongToInt_646.SetParent(g);
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_648.SetParent(g);
      logic_uScriptAct_Log_uScriptAct_Log_649.SetParent(g);
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_650.SetParent(g);
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_655.SetParent(g);
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_656.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_657.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_662.SetParent(g);
      logic_uScriptAct_SetInt_uScriptAct_SetInt_664.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_665.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_666.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_668.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_669.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_672.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_673.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_675.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_678.SetParent(g);
      // Eight ShakeCamera fields follow one after another, suffixes 679 to 686, each with its own
      // SetParent(g).
      logic_uScript_ShakeCamera_uScript_ShakeCamera_679.SetParent(g);
      logic_uScript_ShakeCamera_uScript_ShakeCamera_680.SetParent(g);
      logic_uScript_ShakeCamera_uScript_ShakeCamera_681.SetParent(g);
      logic_uScript_ShakeCamera_uScript_ShakeCamera_682.SetParent(g);
      logic_uScript_ShakeCamera_uScript_ShakeCamera_683.SetParent(g);
      logic_uScript_ShakeCamera_uScript_ShakeCamera_684.SetParent(g);
      logic_uScript_ShakeCamera_uScript_ShakeCamera_685.SetParent(g);
      logic_uScript_ShakeCamera_uScript_ShakeCamera_686.SetParent(g);
      logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_687.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_689.SetParent(g);
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_691.SetParent(g);
      // Three BossBaseSetInviolabilityArea fields, 693, 696 and 698, each get g here.
      logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_693.SetParent(g);
      logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_696.SetParent(g);
      logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_698.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_699.SetParent(g);
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_701.SetParent(g);
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_702.SetParent(g);
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_704.SetParent(g);
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_708.SetParent(g);
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_710.SetParent(g);
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_711.SetParent(g);
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_712.SetParent(g);
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_713.SetParent(g);
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_715.SetParent(g);
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_718.SetParent(g);
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_720.SetParent(g);
      // BossBaseGetCurrentWeak fields recur from here down to suffix 779; each one is forwarded g
      // separately.
      logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_721.SetParent(g);
      logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_723.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_725.SetParent(g);
      logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_730.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_733.SetParent(g);
      logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_734.SetParent(g);
      logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_739.SetParent(g);
      logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_743.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_747.SetParent(g);
      // The GUILayoutLabel and Concatenate fields get g the same way as the button nodes.
      logic_uScriptAct_GUILayoutLabel_uScriptAct_GUILayoutLabel_748.SetParent(g);
      logic_uScriptAct_Concatenate_uScriptAct_Concatenate_750.SetParent(g);
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_751.SetParent(g);
      logic_uScriptAct_LongToInt_uScriptAct_LongToInt_754.SetParent(g);
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_756.SetParent(g);
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_758.SetParent(g);
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_760.SetParent(g);
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_763.SetParent(g);
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_764.SetParent(g);
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_767.SetParent(g);
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_768.SetParent(g);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_770.SetParent(g);
      logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_773.SetParent(g);
      logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_775.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_777.SetParent(g);
      logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_778.SetParent(g);
      logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_779.SetParent(g);
      logic_uScriptCon_CompareString_uScriptCon_CompareString_780.SetParent(g);
      // The PlaySound fields, mixed with DelayFixed fields down to suffix 804, are each handed g
      // in the same field-name order.
      logic_uScript_PlaySound_uScript_PlaySound_785.SetParent(g);
      logic_uScript_PlaySound_uScript_PlaySound_786.SetParent(g);
      logic_uScript_PlaySound_uScript_PlaySound_787.SetParent(g);
      logic_uScript_PlaySound_uScript_PlaySound_788.SetParent(g);
      logic_uScript_PlaySound_uScript_PlaySound_789.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_790.SetParent(g);
      logic_uScript_PlaySound_uScript_PlaySound_791.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_792.SetParent(g);
      logic_uScript_PlaySound_uScript_PlaySound_793.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_794.SetParent(g);
      logic_uScript_PlaySound_uScript_PlaySound_795.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_796.SetParent(g);
      logic_uScript_PlaySound_uScript_PlaySound_797.SetParent(g);
      logic_uScript_PlaySound_uScript_PlaySound_798.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_799.SetParent(g);
      logic_uScript_PlaySound_uScript_PlaySound_800.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_801.SetParent(g);
      logic_uScript_PlaySound_uScript_PlaySound_802.SetParent(g);
      logic_uScript_DelayFixed_uScript_DelayFixed_803.SetParent(g);
      logic_uScript_PlaySound_uScript_PlaySound_804.SetParent(g);
      // The three BossBaseAccumulationDamage fields, suffixes 1576, 1579 and 1588, are the last
      // nodes to receive g.
      logic_uScript_BossBaseAccumulationDamage_uScript_BossBaseAccumulationDamage_1576.SetParent(g);
      logic_uScript_BossBaseAccumulationDamage_uScript_BossBaseAccumulationDamage_1579.SetParent(g);
      logic_uScript_BossBaseAccumulationDamage_uScript_BossBaseAccumulationDamage_1588.SetParent(g);
      // The owner_Connection fields are set only after all node calls, and they copy
      // parentGameObject, which now holds g. For example, SetParent(a) followed by SetParent(b)
      // leaves owner_Connection_3 and the other five owner fields at b.
      owner_Connection_3 = parentGameObject;
      owner_Connection_18 = parentGameObject;
      owner_Connection_21 = parentGameObject;
      owner_Connection_148 = parentGameObject;
      owner_Connection_189 = parentGameObject;
      // The last of the six owner fields; like the others it ends equal to g, including when g is
      // null.
      owner_Connection_621 = parentGameObject;

    }
}
