/*
 * Passes one GameObject, the owner of this boss logic graph, to the graph itself and to every node
 * object it holds. SetParent first stores the argument in parentGameObject, then hands the same
 * object to each logic_ field in turn through that field's own SetParent, and finally copies
 * parentGameObject into the owner_Connection fields. The steps share no state other than
 * parentGameObject. Only the last block reads it, and that block runs after the field is set. Any
 * node field added to the class has to be forwarded here as well, because nothing else in this
 * method reaches it.
 */
using UnityEngine;

public partial class boss_020_logic : uScriptLogic
{
   /// <summary>
   /// Overrides the uScriptLogic hook, so callers that hold the graph as its base type still reach
   /// this version. The method does the same work each time it is called. Calling it again with a
   /// different object repeats the whole sequence, and every node and owner_Connection field is
   /// pointed at the new object. With a GameObject G, parentGameObject becomes G, each node's
   /// SetParent receives G, and owner_Connection_3, _6, _7, _9, _10 and _13 all end up equal to G.
   /// A null g is not rejected here and is passed unchanged to every call and assignment.
   /// </summary>
   public override void SetParent(GameObject g) 
        {
             // The field is assigned before any node call, so it already holds g if a node's
             // SetParent throws part way through. The owner_Connection assignments at the end read
             // this field rather than g. Moving this line below them would copy the previous
             // parent into them instead of g.
             parentGameObject = g;
            // Each call dereferences its field, so every logic_ field must already hold an
            // instance when SetParent runs. A field that is still null raises
            // NullReferenceException at its call. That exception also skips every call after it
            // and the owner_Connection assignments.
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_14.SetParent(g);
            
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_15.SetParent(g);
            
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_16.SetParent(g);
            
            // The calls run strictly in the order written, and each finishes before the next
            // starts. If a node's SetParent depends on another node having been parented first,
            // its place in this list matters. Reordering is only a no-op when the nodes do not
            // depend on each other.
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_17.SetParent(g);
            
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_18.SetParent(g);
            
            logic_uScriptAct_SetString_uScriptAct_SetString_20.SetParent(g);
            
            logic_uScriptAct_SetString_uScriptAct_SetString_22.SetParent(g);
            
            logic_uScriptAct_SetString_uScriptAct_SetString_23.SetParent(g);
            
            logic_uScriptAct_SetString_uScriptAct_SetString_25.SetParent(g);
            
            logic_uScriptAct_SetString_uScriptAct_SetString_27.SetParent(g);
            
            logic_uScriptAct_SetString_uScriptAct_SetString_30.SetParent(g);
            
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_37.SetParent(g);
            
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_38.SetParent(g);
            
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_39.SetParent(g);
            
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_40.SetParent(g);
            
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_41.SetParent(g);
            
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_42.SetParent(g);
            
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_43.SetParent(g);
            
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_44.SetParent(g);
            
            // This node is parented before the nodes after it in the list, so a call further down
            // still sees it parented even if that call throws.
            logic_uScript_GetBossBase_uScript_GetBossBase_45.SetParent(g);
            
            // This field's type is part of the same boss_020 family as the class, yet it receives
            // g through the same SetParent call as every other node. No separate owner is set for
            // it.
            logic_boss_020_first_contact_boss_020_first_contact_47.SetParent(g);
            
            logic_uScript_BossBaseFinishFirstContact_uScript_BossBaseFinishFirstContact_49.SetParent(g);
            
            logic_uScriptCon_CompareString_uScriptCon_CompareString_50.SetParent(g);
            
            logic_uScriptCon_CompareString_uScriptCon_CompareString_53.SetParent(g);
            
            logic_uScriptCon_CompareString_uScriptCon_CompareString_59.SetParent(g);
            
            logic_uScriptCon_CompareString_uScriptCon_CompareString_61.SetParent(g);
            
            logic_uScriptCon_CompareString_uScriptCon_CompareString_63.SetParent(g);
            
            logic_uScriptCon_CompareString_uScriptCon_CompareString_65.SetParent(g);
            
            logic_uScriptAct_SetString_uScriptAct_SetString_68.SetParent(g);
            
            logic_uScriptAct_SetInt_uScriptAct_SetInt_71.SetParent(g);
            
            logic_uScriptAct_SetInt_uScriptAct_SetInt_74.SetParent(g);
            
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_79.SetParent(g);
            
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_80.SetParent(g);
            
            logic_uScript_MecanimStateIs_uScript_MecanimStateIs_81.SetParent(g);
            
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_82.SetParent(g);
            
            logic_uScript_MecanimStateIs_uScript_MecanimStateIs_84.SetParent(g);
            
            logic_uScript_DelayFixed_uScript_DelayFixed_87.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_88.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_89.SetParent(g);
            
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_91.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_92.SetParent(g);
            
            logic_uScriptAct_SetInt_uScriptAct_SetInt_94.SetParent(g);
            
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_96.SetParent(g);
            
            logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_98.SetParent(g);
            
            logic_uScript_RiseInterruption_uScript_RiseInterruption_99.SetParent(g);
            
            logic_uScriptAct_SetInt_uScriptAct_SetInt_101.SetParent(g);
            
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_103.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_105.SetParent(g);
            
            logic_uScriptCon_CompareString_uScriptCon_CompareString_106.SetParent(g);
            
            logic_uScriptCon_CompareString_uScriptCon_CompareString_107.SetParent(g);
            
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_109.SetParent(g);
            
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_110.SetParent(g);
            
            logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_112.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_114.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_117.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_120.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_121.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_123.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_124.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_127.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_128.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_130.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_131.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_134.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_135.SetParent(g);
            
            logic_uScript_DelayFixed_uScript_DelayFixed_137.SetParent(g);
            
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_139.SetParent(g);
            
            logic_uScriptAct_SetInt_uScriptAct_SetInt_146.SetParent(g);
            
            logic_uScriptAct_SetInt_uScriptAct_SetInt_148.SetParent(g);
            
            // The three ManualSwitch nodes in the list, this one, the one below it and one further
            // down, each get their own call. Parenting one of them does not parent the others.
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_149.SetParent(g);
            
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_152.SetParent(g);
            
            logic_uScriptAct_SetInt_uScriptAct_SetInt_156.SetParent(g);
            
            logic_uScriptAct_SetInt_uScriptAct_SetInt_157.SetParent(g);
            
            logic_uScriptAct_SetInt_uScriptAct_SetInt_159.SetParent(g);
            
            logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_161.SetParent(g);
            
            logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_162.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_164.SetParent(g);
            
            logic_uScript_DelayFixed_uScript_DelayFixed_166.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_168.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_171.SetParent(g);
            
            logic_uScriptAct_SetVector3_uScriptAct_SetVector3_172.SetParent(g);
            
            logic_uScriptAct_SetBool_uScriptAct_SetBool_174.SetParent(g);
            
            logic_boss_020_CreateIcePillar_Boss_boss_020_CreateIcePillar_Boss_176.SetParent(g);
            
            logic_boss_020_CreateIcePillar_Boss_boss_020_CreateIcePillar_Boss_178.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_180.SetParent(g);
            
            logic_GetBossNodePosture_GetBossNodePosture_183.SetParent(g);
            
            logic_uScript_DelayFixed_uScript_DelayFixed_186.SetParent(g);
            
            logic_ConvertPositionToXZ_ConvertPositionToXZ_187.SetParent(g);
            
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_188.SetParent(g);
            
            logic_uScriptAct_SetBool_uScriptAct_SetBool_190.SetParent(g);
            
            logic_uScriptAct_SetBool_uScriptAct_SetBool_192.SetParent(g);
            
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_194.SetParent(g);
            
            logic_uScriptAct_SetBool_uScriptAct_SetBool_195.SetParent(g);
            
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_197.SetParent(g);
            
            logic_uScriptCon_CompareBool_uScriptCon_CompareBool_199.SetParent(g);
            
            logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_202.SetParent(g);
            
            logic_uScript_BossBase020Barrior_uScript_BossBase020Barrior_204.SetParent(g);
            
            logic_uScript_MecanimStateIs_uScript_MecanimStateIs_206.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_207.SetParent(g);
            
            logic_uScript_MecanimStateIs_uScript_MecanimStateIs_208.SetParent(g);
            
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_210.SetParent(g);
            
            logic_uScript_DelayFixed_uScript_DelayFixed_212.SetParent(g);
            
            logic_uScriptCon_CompareString_uScriptCon_CompareString_216.SetParent(g);
            
            logic_uScriptCon_CompareString_uScriptCon_CompareString_218.SetParent(g);
            
            logic_uScriptCon_CompareString_uScriptCon_CompareString_220.SetParent(g);
            
            logic_uScriptCon_CompareString_uScriptCon_CompareString_222.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_226.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_228.SetParent(g);
            
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_229.SetParent(g);
            
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_230.SetParent(g);
            
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_231.SetParent(g);
            
            logic_uScript_MecanimStateIs_uScript_MecanimStateIs_233.SetParent(g);
            
            logic_uScript_MecanimStateIs_uScript_MecanimStateIs_235.SetParent(g);
            
            logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_237.SetParent(g);
            
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_239.SetParent(g);
            
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_241.SetParent(g);
            
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_242.SetParent(g);
            
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_243.SetParent(g);
            
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_246.SetParent(g);
            
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_247.SetParent(g);
            
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_251.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_253.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_254.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_255.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_257.SetParent(g);
            
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_259.SetParent(g);
            
            logic_uScriptAct_SetBool_uScriptAct_SetBool_262.SetParent(g);
            
            logic_uScriptAct_SetString_uScriptAct_SetString_267.SetParent(g);
            
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_269.SetParent(g);
            
            logic_uScriptCon_CompareString_uScriptCon_CompareString_271.SetParent(g);
            
            logic_uScriptCon_CompareBool_uScriptCon_CompareBool_273.SetParent(g);
            
            logic_boss_020_SelectAttack_boss_020_SelectAttack_275.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_277.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_281.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_282.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_284.SetParent(g);
            
            logic_uScriptAct_SetVector3_uScriptAct_SetVector3_286.SetParent(g);
            
            logic_uScriptAct_SetBool_uScriptAct_SetBool_290.SetParent(g);
            
            logic_uScriptAct_SetVector3_uScriptAct_SetVector3_292.SetParent(g);
            
            logic_uScriptAct_SetVector3_uScriptAct_SetVector3_295.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_296.SetParent(g);
            
            logic_uScriptAct_SetVector3_uScriptAct_SetVector3_298.SetParent(g);
            
            logic_uScriptAct_SetBool_uScriptAct_SetBool_301.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_303.SetParent(g);
            
            logic_uScriptCon_CompareBool_uScriptCon_CompareBool_304.SetParent(g);
            
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_305.SetParent(g);
            
            logic_uScript_MecanimStateIs_uScript_MecanimStateIs_308.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_310.SetParent(g);
            
            logic_uScriptCon_CompareBool_uScriptCon_CompareBool_311.SetParent(g);
            
            logic_uScript_RiseInterruption_uScript_RiseInterruption_312.SetParent(g);
            
            logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_313.SetParent(g);
            
            logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_314.SetParent(g);
            
            logic_uScriptAct_SetBool_uScriptAct_SetBool_319.SetParent(g);
            
            logic_uScriptAct_SetBool_uScriptAct_SetBool_322.SetParent(g);
            
            logic_uScript_DelayFixed_uScript_DelayFixed_323.SetParent(g);
            
            logic_uScriptAct_SetBool_uScriptAct_SetBool_325.SetParent(g);
            
            logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_326.SetParent(g);
            
            logic_uScript_SetCameraFocus_uScript_SetCameraFocus_329.SetParent(g);
            
            logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_332.SetParent(g);
            
            logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_333.SetParent(g);
            
            logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_335.SetParent(g);
            
            logic_uScriptCon_CompareString_uScriptCon_CompareString_336.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_337.SetParent(g);
            
            logic_uScriptAct_SetBool_uScriptAct_SetBool_340.SetParent(g);
            
            logic_uScriptAct_SetBool_uScriptAct_SetBool_342.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_344.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_345.SetParent(g);
            
            // Like the nodes around it, this one receives g directly rather than parentGameObject.
            // The two hold the same reference at this point, since the field was assigned from g
            // at the start.
            logic_boss_020_level_param_boss_020_level_param_355.SetParent(g);
            
            logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_366.SetParent(g);
            
            logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_368.SetParent(g);
            
            logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_371.SetParent(g);
            
            logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_375.SetParent(g);
            
            logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_376.SetParent(g);
            
            logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_381.SetParent(g);
            
            logic_uScript_DelayFixed_uScript_DelayFixed_382.SetParent(g);
            
            logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_385.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_386.SetParent(g);
            
            logic_uScript_PlaySound_uScript_PlaySound_388.SetParent(g);
            
            logic_uScript_PlaySound_uScript_PlaySound_389.SetParent(g);
            
            logic_uScript_PlaySound_uScript_PlaySound_390.SetParent(g);
            
            logic_uScriptCon_CompareString_uScriptCon_CompareString_392.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_395.SetParent(g);
            
            logic_uScript_SetTrackEffectToModel_uScript_SetTrackEffectToModel_396.SetParent(g);
            
            logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_397.SetParent(g);
            
            logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_400.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_405.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_406.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_408.SetParent(g);
            
            logic_boss_020_CreateIcePillar_Breath_boss_020_CreateIcePillar_Breath_413.SetParent(g);
            
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_414.SetParent(g);
            
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_415.SetParent(g);
            
            logic_uScript_PlaySound_uScript_PlaySound_416.SetParent(g);
            
            logic_uScript_DelayFixed_uScript_DelayFixed_417.SetParent(g);
            
            logic_uScript_PlaySound_uScript_PlaySound_418.SetParent(g);
            
            logic_uScript_MecanimStateIs_uScript_MecanimStateIs_419.SetParent(g);
            
            logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_423.SetParent(g);
            
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_424.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_428.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_429.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_431.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_433.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_435.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_437.SetParent(g);
            
            logic_uScriptCon_CompareBool_uScriptCon_CompareBool_439.SetParent(g);
            
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_441.SetParent(g);
            
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_443.SetParent(g);
            
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_446.SetParent(g);
            
            logic_uScriptCon_CompareBool_uScriptCon_CompareBool_447.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_448.SetParent(g);
            
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_451.SetParent(g);
            
            logic_uScriptCon_CompareBool_uScriptCon_CompareBool_454.SetParent(g);
            
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_455.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_457.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_459.SetParent(g);
            
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_460.SetParent(g);
            
            logic_uScript_BossBaseFindTargetRay_uScript_BossBaseFindTargetRay_461.SetParent(g);
            
            logic_uScript_BossBaseFindTargetRay_uScript_BossBaseFindTargetRay_462.SetParent(g);
            
            logic_uScriptCon_CompareInt_uScriptCon_CompareInt_464.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_467.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_469.SetParent(g);
            
            logic_CheckBossOnCorner_CheckBossOnCorner_470.SetParent(g);
            
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_473.SetParent(g);
            
            logic_uScriptCon_CompareInt_uScriptCon_CompareInt_474.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_475.SetParent(g);
            
            logic_uScriptCon_CompareString_uScriptCon_CompareString_477.SetParent(g);
            
            logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_480.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_481.SetParent(g);
            
            logic_uScriptAct_SetVector3_uScriptAct_SetVector3_490.SetParent(g);
            
            logic_uScriptAct_SetVector3_uScriptAct_SetVector3_492.SetParent(g);
            
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_493.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_497.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_499.SetParent(g);
            
            logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_500.SetParent(g);
            
            logic_uScriptAct_SetVector3_uScriptAct_SetVector3_501.SetParent(g);
            
            logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_503.SetParent(g);
            
            logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_505.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_506.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_508.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_509.SetParent(g);
            
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_511.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_513.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_514.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_516.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_517.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_520.SetParent(g);
            
            logic_boss_020_CheckBeforeAttack_boss_020_CheckBeforeAttack_522.SetParent(g);
            
            logic_uScriptAct_SetVector3_uScriptAct_SetVector3_524.SetParent(g);
            
            logic_uScriptCon_CompareBool_uScriptCon_CompareBool_526.SetParent(g);
            
            logic_uScript_SetVortexEffect_uScript_SetVortexEffect_528.SetParent(g);
            
            logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_529.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_536.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_538.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_543.SetParent(g);
            
            logic_uScript_SetVortexEffect_uScript_SetVortexEffect_548.SetParent(g);
            
            logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_554.SetParent(g);
            
            logic_uScript_SetVortexEffect_uScript_SetVortexEffect_561.SetParent(g);
            
            logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_564.SetParent(g);
            
            logic_uScript_SetVortexEffect_uScript_SetVortexEffect_566.SetParent(g);
            
            logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_573.SetParent(g);
            
            logic_uScriptAct_Log_uScriptAct_Log_578.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_579.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_582.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_584.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_586.SetParent(g);
            
            logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_587.SetParent(g);
            
            logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_591.SetParent(g);
            
            logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_594.SetParent(g);
            
            logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_597.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_604.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_605.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_607.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_609.SetParent(g);
            
            logic_uScript_BossBase020DestroyAllIcePillar_uScript_BossBase020DestroyAllIcePillar_611.SetParent(g);
            
            logic_uScriptCon_CompareBool_uScriptCon_CompareBool_612.SetParent(g);
            
            logic_uScript_SetVortexEffect_uScript_SetVortexEffect_616.SetParent(g);
            
            logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_619.SetParent(g);
            
            logic_uScript_SetVortexEffect_uScript_SetVortexEffect_624.SetParent(g);
            
            logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_627.SetParent(g);
            
            logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_630.SetParent(g);
            
            logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_631.SetParent(g);
            
            logic_uScript_SetVortexEffect_uScript_SetVortexEffect_636.SetParent(g);
            
            logic_uScript_SetVortexEffect_uScript_SetVortexEffect_637.SetParent(g);
            
            logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_641.SetParent(g);
            
            logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_647.SetParent(g);
            
            logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_652.SetParent(g);
            
            logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_660.SetParent(g);
            
            logic_uScript_DelayFixed_uScript_DelayFixed_670.SetParent(g);
            
            logic_uScript_PlaySound_uScript_PlaySound_671.SetParent(g);
            
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_672.SetParent(g);
            
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_678.SetParent(g);
            
            logic_uScriptAct_SetBool_uScriptAct_SetBool_680.SetParent(g);
            
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_681.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_684.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_686.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_687.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_689.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_690.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_692.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_693.SetParent(g);
            
            logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_694.SetParent(g);
            
            logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_698.SetParent(g);
            
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_699.SetParent(g);
            
            logic_uScript_PlaySound_uScript_PlaySound_701.SetParent(g);
            
            logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_702.SetParent(g);
            
            logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_704.SetParent(g);
            
            logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_709.SetParent(g);
            
            logic_uScript_PlaySound_uScript_PlaySound_710.SetParent(g);
            
            logic_uScript_DelayFixed_uScript_DelayFixed_711.SetParent(g);
            
            logic_uScript_DelayFixed_uScript_DelayFixed_712.SetParent(g);
            
            logic_uScript_DelayFixed_uScript_DelayFixed_713.SetParent(g);
            
            logic_uScript_DelayFixed_uScript_DelayFixed_715.SetParent(g);
            
            logic_uScript_DelayFixed_uScript_DelayFixed_717.SetParent(g);
            
            logic_uScript_PlaySound_uScript_PlaySound_719.SetParent(g);
            
            logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_720.SetParent(g);
            
            logic_uScript_MecanimStateIs_uScript_MecanimStateIs_721.SetParent(g);
            
            logic_uScript_PlaySound_uScript_PlaySound_723.SetParent(g);
            
            logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_724.SetParent(g);
            
            logic_uScript_PlaySound_uScript_PlaySound_726.SetParent(g);
            
            logic_uScript_MecanimStateIs_uScript_MecanimStateIs_727.SetParent(g);
            
            logic_uScript_DelayFixed_uScript_DelayFixed_729.SetParent(g);
            
            logic_uScript_PlaySound_uScript_PlaySound_730.SetParent(g);
            
            logic_uScript_DelayFixed_uScript_DelayFixed_731.SetParent(g);
            
            logic_uScript_PlaySound_uScript_PlaySound_732.SetParent(g);
            
            logic_BossMoveEasyEaseInOut_BossMoveEasyEaseInOut_733.SetParent(g);
            
            logic_uScript_PlaySound_uScript_PlaySound_734.SetParent(g);
            
            logic_uScript_PlaySound_uScript_PlaySound_736.SetParent(g);
            
            logic_uScript_MecanimStateIs_uScript_MecanimStateIs_737.SetParent(g);
            
            logic_uScript_PlaySound_uScript_PlaySound_738.SetParent(g);
            
            logic_uScript_PlaySound_uScript_PlaySound_739.SetParent(g);
            
            logic_uScript_PlaySound_uScript_PlaySound_740.SetParent(g);
            
            logic_uScript_PlaySound_uScript_PlaySound_741.SetParent(g);
            
            logic_uScript_PlaySound_uScript_PlaySound_742.SetParent(g);
            
            logic_uScript_PlaySound_uScript_PlaySound_743.SetParent(g);
            
            logic_uScript_PlaySound_uScript_PlaySound_744.SetParent(g);
            
            logic_uScript_BossBaseGetRotateDegree_uScript_BossBaseGetRotateDegree_745.SetParent(g);
            
            logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_748.SetParent(g);
            
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_750.SetParent(g);
            
            logic_BossMoveBackEasyEaseInOut_BossMoveBackEasyEaseInOut_751.SetParent(g);
            
            // The field suffixes jump here, but the code takes nothing from the numbers. The calls
            // run in the order of these lines, not by suffix value.
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1548.SetParent(g);
            
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1550.SetParent(g);
            
            // After this call returns without an exception, every node field listed above has been
            // handed g, and only the owner_Connection fields remain to be set.
            logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_1552.SetParent(g);
            
            // The owner_Connection fields are plain assignments, not SetParent calls, and they
            // copy the reference held in parentGameObject, which equals g here. They run last, so
            // if any node call above throws, all six keep whatever value they held before this
            // method ran.
            owner_Connection_3 = parentGameObject;
            owner_Connection_6 = parentGameObject;
            owner_Connection_7 = parentGameObject;
            owner_Connection_9 = parentGameObject;
            owner_Connection_10 = parentGameObject;
            // This is the last of the six owner_Connection assignments. Any further
            // owner_Connection field needs its own line here to receive the parent.
            owner_Connection_13 = parentGameObject;
        }
}
