#pragma warning disable 0162
#pragma warning disable 0219
#pragma warning disable 0414
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public partial class boss_014_logic : uScriptLogic
{

   /// <summary>
   /// Creates the Rleft smoke effect from the boss base and the node's own name field. It is
   /// reached from Relay_In_278 after the Rleft break effect, so break comes before smoke.
   /// Relay_In_311 later destroys whatever local_cannon_smoke_Rleft_eff_BossEffectBody holds.
   /// </summary>
   private void Relay_In_268()
   {

      {
         {
            // The inner braces only scope the input copy. The boss base is re-read from the shared
            // local on every call, so a change to local_bossbase_BossBase is seen by the next
            // relay that runs.
            logic_uScript_BossBaseCreateBossEffect_bossBase_268 = local_bossbase_BossBase;
         }
         logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_268.In(logic_uScript_BossBaseCreateBossEffect_bossBase_268, logic_uScript_BossBaseCreateBossEffect_name_268, out logic_uScript_BossBaseCreateBossEffect_effectBody_268);
         // The out value is stored before Out is tested, so this local is overwritten even when
         // the chain stops here.
         local_cannon_smoke_Rleft_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_268;
         // Only a true Out continues to Relay_True_277, which sets the Rleft break flag.
         if ( logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_268.Out == true )
         {
            Relay_True_277();
         }
      }
   }

   /// <summary>
   /// Starts the Rcenter chain: the break effect is created here, then the smoke effect in
   /// Relay_In_272, then Relay_True_274 sets the Rcenter flag and hands off to Relay_In_695.
   /// </summary>
   private void Relay_In_271()
   {

      {
         {
            logic_uScript_BossBaseCreateBossEffect_bossBase_271 = local_bossbase_BossBase;
         }
         logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_271.In(logic_uScript_BossBaseCreateBossEffect_bossBase_271, logic_uScript_BossBaseCreateBossEffect_name_271, out logic_uScript_BossBaseCreateBossEffect_effectBody_271);
         local_cannon_break_Rcenter_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_271;
         if ( logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_271.Out == true )
         {
            Relay_In_272();
         }
      }
   }

   /// <summary>
   /// Stores the Rcenter smoke effect that Relay_In_310 destroys later in the teardown chain. If
   /// this relay has not run, that teardown receives whatever the local held before.
   /// </summary>
   private void Relay_In_272()
   {

      {
         {
            logic_uScript_BossBaseCreateBossEffect_bossBase_272 = local_bossbase_BossBase;
         }
         logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_272.In(logic_uScript_BossBaseCreateBossEffect_bossBase_272, logic_uScript_BossBaseCreateBossEffect_name_272, out logic_uScript_BossBaseCreateBossEffect_effectBody_272);
         local_cannon_smoke_Rcenter_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_272;
         if ( logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_272.Out == true )
         {
            Relay_True_274();
         }
      }
   }

   /// <summary>
   /// Creates the Rright break effect and goes straight to Relay_In_262. Unlike the Rleft and
   /// Rcenter chains, it creates no smoke effect and sets no flag.
   /// </summary>
   private void Relay_In_273()
   {

      {
         {
            logic_uScript_BossBaseCreateBossEffect_bossBase_273 = local_bossbase_BossBase;
         }
         logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_273.In(logic_uScript_BossBaseCreateBossEffect_bossBase_273, logic_uScript_BossBaseCreateBossEffect_name_273, out logic_uScript_BossBaseCreateBossEffect_effectBody_273);
         local_cannon_break_Rright_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_273;
         if ( logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_273.Out == true )
         {
            Relay_In_262();
         }
      }
   }

   /// <summary>
   /// Writes true to the Rcenter break flag. Relay_True_306 and Relay_False_306 write the same
   /// local, so the flag holds the value from whichever of them ran last.
   /// </summary>
   private void Relay_True_274()
   {

      {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_274.True(out logic_uScriptAct_SetBool_Target_274);
         local_Rcenter_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_274;
         if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_274.Out == true )
         {
            Relay_In_695();
         }
      }
   }

   /// <summary>
   /// Uses the same node, the same target local and the same successor, Relay_In_695, as
   /// Relay_True_274. Only the stored value differs.
   /// </summary>
   private void Relay_False_274()
   {

      {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_274.False(out logic_uScriptAct_SetBool_Target_274);
         local_Rcenter_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_274;
         if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_274.Out == true )
         {
            Relay_In_695();
         }
      }
   }

   /// <summary>
   /// Sets the Rleft flag and continues to Relay_In_714. local_Rleft_cannon_break_System_Boolean is
   /// also written by node 302 in the teardown chain.
   /// </summary>
   private void Relay_True_277()
   {

      {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_277.True(out logic_uScriptAct_SetBool_Target_277);
         local_Rleft_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_277;
         if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_277.Out == true )
         {
            Relay_In_714();
         }
      }
   }

   private void Relay_False_277()
   {

      {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_277.False(out logic_uScriptAct_SetBool_Target_277);
         local_Rleft_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_277;
         if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_277.Out == true )
         {
            Relay_In_714();
         }
      }
   }

   /// <summary>
   /// Starts the Rleft chain: the break effect is created here, then Relay_In_268 creates the smoke
   /// effect, then Relay_True_277 sets the flag.
   /// </summary>
   private void Relay_In_278()
   {

      {
         {
            logic_uScript_BossBaseCreateBossEffect_bossBase_278 = local_bossbase_BossBase;
         }
         logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_278.In(logic_uScript_BossBaseCreateBossEffect_bossBase_278, logic_uScript_BossBaseCreateBossEffect_name_278, out logic_uScript_BossBaseCreateBossEffect_effectBody_278);
         local_cannon_break_Rleft_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_278;
         if ( logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_278.Out == true )
         {
            Relay_In_268();
         }
      }
   }

   /// <summary>
   /// Forwards straight to Relay_In_1 without reading or writing any state.
   /// </summary>
   private void Relay_Finished_291()
   {
      Relay_In_1();
   }

   /// <summary>
   /// Passes the boss base to the boss_014_first_contact node's _Start. No Out flag is read, so
   /// nothing further runs in this call.
   /// </summary>
   private void Relay__Start_291()
   {

      {
         {
            logic_boss_014_first_contact_bossBase_291 = local_bossbase_BossBase;
         }
         logic_boss_014_first_contact_boss_014_first_contact_291._Start(logic_boss_014_first_contact_bossBase_291);
      }
   }

   /// <summary>
   /// This is the second step of the teardown chain. Tracing from Relay_True_300: the Lcenter flag
   /// is set, the Lcenter smoke is destroyed here, then Relay_False_301 clears Lleft and
   /// Relay_In_308 destroys the Lleft smoke. The same pattern continues through Lright, Rcenter,
   /// Rleft and Rright, ending at Relay_False_504.
   /// </summary>
   private void Relay_In_293()
   {

      {
         {
            // The effect body is read from the shared local at call time, so it must already hold
            // the effect created earlier.
            logic_uScript_BossBaseDestroyBossEffect_effectBody_293 = local_cannon_smoke_Lcenter_eff_BossEffectBody;
         }
         logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_293.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_293);
         // A false Out stops the teardown, leaving later flags untouched and later smoke effects
         // alive.
         if ( logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_293.Out == true )
         {
            Relay_False_301();
         }
      }
   }

   /// <summary>
   /// Both branches of node 296 continue to Relay_In_309. Entering here or at Relay_False_296
   /// therefore destroys the Lright smoke and runs the rest of the teardown; only the stored Lright
   /// flag differs.
   /// </summary>
   private void Relay_True_296()
   {

      {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_296.True(out logic_uScriptAct_SetBool_Target_296);
         local_Lright_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_296;
         if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_296.Out == true )
         {
            Relay_In_309();
         }
      }
   }

   private void Relay_False_296()
   {

      {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_296.False(out logic_uScriptAct_SetBool_Target_296);
         local_Lright_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_296;
         if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_296.Out == true )
         {
            Relay_In_309();
         }
      }
   }

   /// <summary>
   /// Writes the Rright flag and reaches Relay_In_312, the last destroy in the chain.
   /// </summary>
   private void Relay_True_297()
   {

      {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_297.True(out logic_uScriptAct_SetBool_Target_297);
         local_Rright_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_297;
         if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_297.Out == true )
         {
            Relay_In_312();
         }
      }
   }

   private void Relay_False_297()
   {

      {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_297.False(out logic_uScriptAct_SetBool_Target_297);
         local_Rright_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_297;
         if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_297.Out == true )
         {
            Relay_In_312();
         }
      }
   }

   /// <summary>
   /// Starts the teardown at the Lcenter cannon. True and false both lead to Relay_In_293, which
   /// destroys the Lcenter smoke.
   /// </summary>
   private void Relay_True_300()
   {

      {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_300.True(out logic_uScriptAct_SetBool_Target_300);
         local_Lcenter_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_300;
         if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_300.Out == true )
         {
            Relay_In_293();
         }
      }
   }

   private void Relay_False_300()
   {

      {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_300.False(out logic_uScriptAct_SetBool_Target_300);
         local_Lcenter_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_300;
         if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_300.Out == true )
         {
            Relay_In_293();
         }
      }
   }

   /// <summary>
   /// Entering at True rather than False still destroys the Lleft smoke and runs the rest of the
   /// chain; only the flag value differs.
   /// </summary>
   private void Relay_True_301()
   {

      {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_301.True(out logic_uScriptAct_SetBool_Target_301);
         local_Lleft_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_301;
         if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_301.Out == true )
         {
            Relay_In_308();
         }
      }
   }

   private void Relay_False_301()
   {

      {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_301.False(out logic_uScriptAct_SetBool_Target_301);
         local_Lleft_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_301;
         if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_301.Out == true )
         {
            Relay_In_308();
         }
      }
   }

   /// <summary>
   /// Writes the Rleft flag shared with node 277, then Relay_In_311 destroys the Rleft smoke
   /// created by Relay_In_268.
   /// </summary>
   private void Relay_True_302()
   {

      {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_302.True(out logic_uScriptAct_SetBool_Target_302);
         local_Rleft_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_302;
         if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_302.Out == true )
         {
            Relay_In_311();
         }
      }
   }

   private void Relay_False_302()
   {

      {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_302.False(out logic_uScriptAct_SetBool_Target_302);
         local_Rleft_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_302;
         if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_302.Out == true )
         {
            Relay_In_311();
         }
      }
   }

   /// <summary>
   /// Writes the Rcenter flag shared with node 274, then Relay_In_310 destroys the Rcenter smoke
   /// created by Relay_In_272.
   /// </summary>
   private void Relay_True_306()
   {

      {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_306.True(out logic_uScriptAct_SetBool_Target_306);
         local_Rcenter_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_306;
         if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_306.Out == true )
         {
            Relay_In_310();
         }
      }
   }

   private void Relay_False_306()
   {

      {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_306.False(out logic_uScriptAct_SetBool_Target_306);
         local_Rcenter_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_306;
         if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_306.Out == true )
         {
            Relay_In_310();
         }
      }
   }

   /// <summary>
   /// Destroys the Lleft smoke, then clears the Lright flag through Relay_False_296.
   /// </summary>
   private void Relay_In_308()
   {

      {
         {
            logic_uScript_BossBaseDestroyBossEffect_effectBody_308 = local_cannon_smoke_Lleft_eff_BossEffectBody;
         }
         logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_308.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_308);
         if ( logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_308.Out == true )
         {
            Relay_False_296();
         }
      }
   }

   /// <summary>
   /// Destroys the Lright smoke, then clears the Rcenter flag through Relay_False_306.
   /// </summary>
   private void Relay_In_309()
   {

      {
         {
            logic_uScript_BossBaseDestroyBossEffect_effectBody_309 = local_cannon_smoke_Lright_eff_BossEffectBody;
         }
         logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_309.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_309);
         if ( logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_309.Out == true )
         {
            Relay_False_306();
         }
      }
   }

   /// <summary>
   /// Destroys the Rcenter smoke, then clears the Rleft flag through Relay_False_302.
   /// </summary>
   private void Relay_In_310()
   {

      {
         {
            logic_uScript_BossBaseDestroyBossEffect_effectBody_310 = local_cannon_smoke_Rcenter_eff_BossEffectBody;
         }
         logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_310.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_310);
         if ( logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_310.Out == true )
         {
            Relay_False_302();
         }
      }
   }

   /// <summary>
   /// Destroys the Rleft smoke, then clears the Rright flag through Relay_False_297.
   /// </summary>
   private void Relay_In_311()
   {

      {
         {
            logic_uScript_BossBaseDestroyBossEffect_effectBody_311 = local_cannon_smoke_Rleft_eff_BossEffectBody;
         }
         logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_311.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_311);
         if ( logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_311.Out == true )
         {
            Relay_False_297();
         }
      }
   }

   /// <summary>
   /// Performs the last destroy of the chain, the Rright smoke, then calls Relay_False_504.
   /// </summary>
   private void Relay_In_312()
   {

      {
         {
            logic_uScript_BossBaseDestroyBossEffect_effectBody_312 = local_cannon_smoke_Rright_eff_BossEffectBody;
         }
         logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_312.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_312);
         if ( logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_312.Out == true )
         {
            Relay_False_504();
         }
      }
   }

   /// <summary>
   /// Creates the first of six rapid guns. They are created in the order L right, L center, L left,
   /// R left, R center, R right (nodes 318, 323, 326, 334, 335, 331), then Relay_In_638 runs. Each
   /// node takes the boss base plus its own nodeName, interval and limit fields, so the guns differ
   /// only through those fields.
   /// </summary>
   private void Relay_In_318()
   {

      {
         {
            logic_uScript_BossBase014CreateRapidGun_bossBase_318 = local_bossbase_BossBase;
         }
         logic_uScript_BossBase014CreateRapidGun_uScript_BossBase014CreateRapidGun_318.In(logic_uScript_BossBase014CreateRapidGun_bossBase_318, logic_uScript_BossBase014CreateRapidGun_nodeName_318, logic_uScript_BossBase014CreateRapidGun_interval_318, logic_uScript_BossBase014CreateRapidGun_limit_318, out logic_uScript_BossBase014CreateRapidGun_instance_318);
         // The instance is stored before Out is tested, so this gun local is replaced even if the
         // chain stops here.
         local_L_frontcannon_right_BossObject_01_0014_RapidGun = logic_uScript_BossBase014CreateRapidGun_instance_318;
         if ( logic_uScript_BossBase014CreateRapidGun_uScript_BossBase014CreateRapidGun_318.Out == true )
         {
            Relay_In_323();
         }
      }
   }

   /// <summary>
   /// Continues to Relay_In_326 only on a true Out, so one failed creation skips every later gun.
   /// </summary>
   private void Relay_In_323()
   {

      {
         {
            logic_uScript_BossBase014CreateRapidGun_bossBase_323 = local_bossbase_BossBase;
         }
         logic_uScript_BossBase014CreateRapidGun_uScript_BossBase014CreateRapidGun_323.In(logic_uScript_BossBase014CreateRapidGun_bossBase_323, logic_uScript_BossBase014CreateRapidGun_nodeName_323, logic_uScript_BossBase014CreateRapidGun_interval_323, logic_uScript_BossBase014CreateRapidGun_limit_323, out logic_uScript_BossBase014CreateRapidGun_instance_323);
         local_L_frontcannon_center_BossObject_01_0014_RapidGun = logic_uScript_BossBase014CreateRapidGun_instance_323;
         if ( logic_uScript_BossBase014CreateRapidGun_uScript_BossBase014CreateRapidGun_323.Out == true )
         {
            Relay_In_326();
         }
      }
   }

   private void Relay_In_326()
   {

      {
         {
            logic_uScript_BossBase014CreateRapidGun_bossBase_326 = local_bossbase_BossBase;
         }
         logic_uScript_BossBase014CreateRapidGun_uScript_BossBase014CreateRapidGun_326.In(logic_uScript_BossBase014CreateRapidGun_bossBase_326, logic_uScript_BossBase014CreateRapidGun_nodeName_326, logic_uScript_BossBase014CreateRapidGun_interval_326, logic_uScript_BossBase014CreateRapidGun_limit_326, out logic_uScript_BossBase014CreateRapidGun_instance_326);
         local_L_frontcannon_left_BossObject_01_0014_RapidGun = logic_uScript_BossBase014CreateRapidGun_instance_326;
         if ( logic_uScript_BossBase014CreateRapidGun_uScript_BossBase014CreateRapidGun_326.Out == true )
         {
            Relay_In_334();
         }
      }
   }

   /// <summary>
   /// Creates the last gun; its true Out leads to Relay_In_638.
   /// </summary>
   private void Relay_In_331()
   {

      {
         {
            logic_uScript_BossBase014CreateRapidGun_bossBase_331 = local_bossbase_BossBase;
         }
         logic_uScript_BossBase014CreateRapidGun_uScript_BossBase014CreateRapidGun_331.In(logic_uScript_BossBase014CreateRapidGun_bossBase_331, logic_uScript_BossBase014CreateRapidGun_nodeName_331, logic_uScript_BossBase014CreateRapidGun_interval_331, logic_uScript_BossBase014CreateRapidGun_limit_331, out logic_uScript_BossBase014CreateRapidGun_instance_331);
         local_R_frontcannon_right_BossObject_01_0014_RapidGun = logic_uScript_BossBase014CreateRapidGun_instance_331;
         if ( logic_uScript_BossBase014CreateRapidGun_uScript_BossBase014CreateRapidGun_331.Out == true )
         {
            Relay_In_638();
         }
      }
   }

   /// <summary>
   /// Switches from the L side to the R side. The R order starts at left, while the L order starts
   /// at right.
   /// </summary>
   private void Relay_In_334()
   {

      {
         {
            logic_uScript_BossBase014CreateRapidGun_bossBase_334 = local_bossbase_BossBase;
         }
         logic_uScript_BossBase014CreateRapidGun_uScript_BossBase014CreateRapidGun_334.In(logic_uScript_BossBase014CreateRapidGun_bossBase_334, logic_uScript_BossBase014CreateRapidGun_nodeName_334, logic_uScript_BossBase014CreateRapidGun_interval_334, logic_uScript_BossBase014CreateRapidGun_limit_334, out logic_uScript_BossBase014CreateRapidGun_instance_334);
         local_R_frontcannon_left_BossObject_01_0014_RapidGun = logic_uScript_BossBase014CreateRapidGun_instance_334;
         if ( logic_uScript_BossBase014CreateRapidGun_uScript_BossBase014CreateRapidGun_334.Out == true )
         {
            Relay_In_335();
         }
      }
   }

   private void Relay_In_335()
   {

      {
         {
            logic_uScript_BossBase014CreateRapidGun_bossBase_335 = local_bossbase_BossBase;
         }
         logic_uScript_BossBase014CreateRapidGun_uScript_BossBase014CreateRapidGun_335.In(logic_uScript_BossBase014CreateRapidGun_bossBase_335, logic_uScript_BossBase014CreateRapidGun_nodeName_335, logic_uScript_BossBase014CreateRapidGun_interval_335, logic_uScript_BossBase014CreateRapidGun_limit_335, out logic_uScript_BossBase014CreateRapidGun_instance_335);
         local_R_frontcannon_center_BossObject_01_0014_RapidGun = logic_uScript_BossBase014CreateRapidGun_instance_335;
         if ( logic_uScript_BossBase014CreateRapidGun_uScript_BossBase014CreateRapidGun_335.Out == true )
         {
            Relay_In_331();
         }
      }
   }

   /// <summary>
   /// Sends the node's signal-name field to its target-object field. No Out flag is read, so
   /// nothing follows.
   /// </summary>
   private void Relay_SendSignal_336()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_336.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_336, logic_uScriptAct_SendSignal_signalName_336 );
   }

   /// <summary>
   /// Compares local_signal_System_String with the node's B field. Both flags are read before
   /// either call, so if both were true Relay_In_367 would run first and Relay_In_383 second. If
   /// neither is true, nothing follows.
   /// </summary>
   private void Relay_In_337()
   {

      {
         {
            logic_uScriptCon_CompareString_A_337 = local_signal_System_String;
         }
         logic_uScriptCon_CompareString_uScriptCon_CompareString_337.In(logic_uScriptCon_CompareString_A_337, logic_uScriptCon_CompareString_B_337);
         bool same = logic_uScriptCon_CompareString_uScriptCon_CompareString_337.Same;
         bool different = logic_uScriptCon_CompareString_uScriptCon_CompareString_337.Different;
         if ( same == true )
         {
            Relay_In_367();
         }
         if ( different == true )
         {
            Relay_In_383();
         }
      }
   }

   /// <summary>
   /// Spawns a bomb from the boss base using this node's nodeName, speed, delayBomb and isBig
   /// fields, then starts the fixed delay in Relay_In_361. The bomb relays chain as 339→361→523,
   /// 343→355→526, 353→357→535 and 359→348→539. Nodes 341, 342, 344, 350 and 351 go straight to
   /// their next relay with no delay.
   /// </summary>
   private void Relay_In_339()
   {

      {
         {
            logic_uScript_BossBase014CreateBomb_bossBase_339 = local_bossbase_BossBase;
         }
         // No output is captured, so the spawned bomb is not kept in any local.
         logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_339.In(logic_uScript_BossBase014CreateBomb_bossBase_339, logic_uScript_BossBase014CreateBomb_nodeName_339, logic_uScript_BossBase014CreateBomb_speed_339, logic_uScript_BossBase014CreateBomb_delayBomb_339, logic_uScript_BossBase014CreateBomb_isBig_339);
         if ( logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_339.Out == true )
         {
            Relay_In_361();
         }
      }
   }

   private void Relay_In_341()
   {

      {
         {
            logic_uScript_BossBase014CreateBomb_bossBase_341 = local_bossbase_BossBase;
         }
         logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_341.In(logic_uScript_BossBase014CreateBomb_bossBase_341, logic_uScript_BossBase014CreateBomb_nodeName_341, logic_uScript_BossBase014CreateBomb_speed_341, logic_uScript_BossBase014CreateBomb_delayBomb_341, logic_uScript_BossBase014CreateBomb_isBig_341);
         if ( logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_341.Out == true )
         {
            Relay_In_534();
         }
      }
   }

   private void Relay_In_342()
   {

      {
         {
            logic_uScript_BossBase014CreateBomb_bossBase_342 = local_bossbase_BossBase;
         }
         logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_342.In(logic_uScript_BossBase014CreateBomb_bossBase_342, logic_uScript_BossBase014CreateBomb_nodeName_342, logic_uScript_BossBase014CreateBomb_speed_342, logic_uScript_BossBase014CreateBomb_delayBomb_342, logic_uScript_BossBase014CreateBomb_isBig_342);
         if ( logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_342.Out == true )
         {
            Relay_In_540();
         }
      }
   }

   private void Relay_In_343()
   {

      {
         {
            logic_uScript_BossBase014CreateBomb_bossBase_343 = local_bossbase_BossBase;
         }
         logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_343.In(logic_uScript_BossBase014CreateBomb_bossBase_343, logic_uScript_BossBase014CreateBomb_nodeName_343, logic_uScript_BossBase014CreateBomb_speed_343, logic_uScript_BossBase014CreateBomb_delayBomb_343, logic_uScript_BossBase014CreateBomb_isBig_343);
         if ( logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_343.Out == true )
         {
            Relay_In_355();
         }
      }
   }

   private void Relay_In_344()
   {

      {
         {
            logic_uScript_BossBase014CreateBomb_bossBase_344 = local_bossbase_BossBase;
         }
         logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_344.In(logic_uScript_BossBase014CreateBomb_bossBase_344, logic_uScript_BossBase014CreateBomb_nodeName_344, logic_uScript_BossBase014CreateBomb_speed_344, logic_uScript_BossBase014CreateBomb_delayBomb_344, logic_uScript_BossBase014CreateBomb_isBig_344);
         if ( logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_344.Out == true )
         {
            Relay_In_528();
         }
      }
   }

   /// <summary>
   /// Passes the Duration, SingleFrame and StopSignal fields to the fixed-delay node. If the node
   /// reports AfterDelay on this very call, Relay_In_539 runs at once. Otherwise the continuation
   /// depends on Relay_DrivenDelay_348.
   /// </summary>
   private void Relay_In_348()
   {
      logic_uScript_DelayFixed_uScript_DelayFixed_348.In( logic_uScript_DelayFixed_Duration_348, logic_uScript_DelayFixed_SingleFrame_348, logic_uScript_DelayFixed_StopSignal_348 );
      // This flag is raised after every In or Stop call. Relay_DrivenDelay_348 overwrites it with
      // the node's return value before testing it, so only that return value gates the
      // continuation there.
      logic_uScript_DelayFixed_DrivenDelay_348 = true;
      if ( logic_uScript_DelayFixed_uScript_DelayFixed_348.AfterDelay == true )
      {
         Relay_In_539();
      }
   }

   /// <summary>
   /// Stop goes through the same AfterDelay test as In, so stopping can still fire Relay_In_539
   /// when the node reports AfterDelay.
   /// </summary>
   private void Relay_Stop_348()
   {
      logic_uScript_DelayFixed_uScript_DelayFixed_348.Stop( logic_uScript_DelayFixed_Duration_348, logic_uScript_DelayFixed_SingleFrame_348, logic_uScript_DelayFixed_StopSignal_348 );
      logic_uScript_DelayFixed_DrivenDelay_348 = true;
      if ( logic_uScript_DelayFixed_uScript_DelayFixed_348.AfterDelay == true )
      {
         Relay_In_539();
      }
   }

   /// <summary>
   /// Continues only when both the DrivenDelay result and AfterDelay are true. For example, a true
   /// result with AfterDelay false stores true in the field but does not call Relay_In_539.
   /// </summary>
   private void Relay_DrivenDelay_348()
   {
      logic_uScript_DelayFixed_DrivenDelay_348 = logic_uScript_DelayFixed_uScript_DelayFixed_348.DrivenDelay( );
      if ( logic_uScript_DelayFixed_DrivenDelay_348 == true && logic_uScript_DelayFixed_uScript_DelayFixed_348.AfterDelay == true )
      {
         Relay_In_539();
      }
   }

   /// <summary>
   /// Spawns a bomb with node 350's fields and continues to Relay_In_519 without a delay.
   /// </summary>
   private void Relay_In_350()
   {

      {
         {
            logic_uScript_BossBase014CreateBomb_bossBase_350 = local_bossbase_BossBase;
         }
         logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_350.In(logic_uScript_BossBase014CreateBomb_bossBase_350, logic_uScript_BossBase014CreateBomb_nodeName_350, logic_uScript_BossBase014CreateBomb_speed_350, logic_uScript_BossBase014CreateBomb_delayBomb_350, logic_uScript_BossBase014CreateBomb_isBig_350);
         if ( logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_350.Out == true )
         {
            Relay_In_519();
         }
      }
   }

   /// <summary>
   /// Spawns a bomb with node 351's fields and continues to Relay_In_522 without a delay.
   /// </summary>
   private void Relay_In_351()
   {

      {
         {
            logic_uScript_BossBase014CreateBomb_bossBase_351 = local_bossbase_BossBase;
         }
         logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_351.In(logic_uScript_BossBase014CreateBomb_bossBase_351, logic_uScript_BossBase014CreateBomb_nodeName_351, logic_uScript_BossBase014CreateBomb_speed_351, logic_uScript_BossBase014CreateBomb_delayBomb_351, logic_uScript_BossBase014CreateBomb_isBig_351);
         if ( logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_351.Out == true )
         {
            Relay_In_522();
         }
      }
   }

   /// <summary>
   /// Spawns a bomb with node 353's fields, then waits on the fixed delay in Relay_In_357.
   /// </summary>
   private void Relay_In_353()
   {

      {
         {
            logic_uScript_BossBase014CreateBomb_bossBase_353 = local_bossbase_BossBase;
         }
         logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_353.In(logic_uScript_BossBase014CreateBomb_bossBase_353, logic_uScript_BossBase014CreateBomb_nodeName_353, logic_uScript_BossBase014CreateBomb_speed_353, logic_uScript_BossBase014CreateBomb_delayBomb_353, logic_uScript_BossBase014CreateBomb_isBig_353);
         if ( logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_353.Out == true )
         {
            Relay_In_357();
         }
      }
   }

   /// <summary>
   /// Follows the same delay pattern as node 348 and continues to Relay_In_526 when AfterDelay is
   /// reported.
   /// </summary>
   private void Relay_In_355()
   {
      logic_uScript_DelayFixed_uScript_DelayFixed_355.In( logic_uScript_DelayFixed_Duration_355, logic_uScript_DelayFixed_SingleFrame_355, logic_uScript_DelayFixed_StopSignal_355 );
      logic_uScript_DelayFixed_DrivenDelay_355 = true;
      if ( logic_uScript_DelayFixed_uScript_DelayFixed_355.AfterDelay == true )
      {
         Relay_In_526();
      }
   }

   /// <summary>
   /// Stopping node 355 reaches Relay_In_526 through the same AfterDelay test as its In path.
   /// </summary>
   private void Relay_Stop_355()
   {
      logic_uScript_DelayFixed_uScript_DelayFixed_355.Stop( logic_uScript_DelayFixed_Duration_355, logic_uScript_DelayFixed_SingleFrame_355, logic_uScript_DelayFixed_StopSignal_355 );
      logic_uScript_DelayFixed_DrivenDelay_355 = true;
      if ( logic_uScript_DelayFixed_uScript_DelayFixed_355.AfterDelay == true )
      {
         Relay_In_526();
      }
   }

   /// <summary>
   /// The field is overwritten by DrivenDelay(), and both it and AfterDelay must be true to reach
   /// Relay_In_526.
   /// </summary>
   private void Relay_DrivenDelay_355()
   {
      logic_uScript_DelayFixed_DrivenDelay_355 = logic_uScript_DelayFixed_uScript_DelayFixed_355.DrivenDelay( );
      if ( logic_uScript_DelayFixed_DrivenDelay_355 == true && logic_uScript_DelayFixed_uScript_DelayFixed_355.AfterDelay == true )
      {
         Relay_In_526();
      }
   }

   /// <summary>
   /// Follows the same delay pattern as node 348 and continues to Relay_In_535 when AfterDelay is
   /// reported.
   /// </summary>
   private void Relay_In_357()
   {
      logic_uScript_DelayFixed_uScript_DelayFixed_357.In( logic_uScript_DelayFixed_Duration_357, logic_uScript_DelayFixed_SingleFrame_357, logic_uScript_DelayFixed_StopSignal_357 );
      logic_uScript_DelayFixed_DrivenDelay_357 = true;
      if ( logic_uScript_DelayFixed_uScript_DelayFixed_357.AfterDelay == true )
      {
         Relay_In_535();
      }
   }

   /// <summary>
   /// Stopping node 357 reaches Relay_In_535 through the same AfterDelay test as its In path.
   /// </summary>
   private void Relay_Stop_357()
   {
      logic_uScript_DelayFixed_uScript_DelayFixed_357.Stop( logic_uScript_DelayFixed_Duration_357, logic_uScript_DelayFixed_SingleFrame_357, logic_uScript_DelayFixed_StopSignal_357 );
      logic_uScript_DelayFixed_DrivenDelay_357 = true;
      if ( logic_uScript_DelayFixed_uScript_DelayFixed_357.AfterDelay == true )
      {
         Relay_In_535();
      }
   }

   /// <summary>
   /// Both the DrivenDelay() result and AfterDelay must be true to reach Relay_In_535.
   /// </summary>
   private void Relay_DrivenDelay_357()
   {
      logic_uScript_DelayFixed_DrivenDelay_357 = logic_uScript_DelayFixed_uScript_DelayFixed_357.DrivenDelay( );
      if ( logic_uScript_DelayFixed_DrivenDelay_357 == true && logic_uScript_DelayFixed_uScript_DelayFixed_357.AfterDelay == true )
      {
         Relay_In_535();
      }
   }

   /// <summary>
   /// Spawns a bomb with node 359's fields, then starts the fixed delay in Relay_In_348.
   /// </summary>
   private void Relay_In_359()
   {

      {
         {
            logic_uScript_BossBase014CreateBomb_bossBase_359 = local_bossbase_BossBase;
         }
         logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_359.In(logic_uScript_BossBase014CreateBomb_bossBase_359, logic_uScript_BossBase014CreateBomb_nodeName_359, logic_uScript_BossBase014CreateBomb_speed_359, logic_uScript_BossBase014CreateBomb_delayBomb_359, logic_uScript_BossBase014CreateBomb_isBig_359);
         if ( logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_359.Out == true )
         {
            Relay_In_348();
         }
      }
   }

   /// <summary>
   /// Spawns a bomb with node 360's fields. No Out is tested and no relay follows, so control
   /// returns after the spawn.
   /// </summary>
   private void Relay_In_360()
   {

      {
         {
            logic_uScript_BossBase014CreateBomb_bossBase_360 = local_bossbase_BossBase;
         }
         logic_uScript_BossBase014CreateBomb_uScript_BossBase014CreateBomb_360.In(logic_uScript_BossBase014CreateBomb_bossBase_360, logic_uScript_BossBase014CreateBomb_nodeName_360, logic_uScript_BossBase014CreateBomb_speed_360, logic_uScript_BossBase014CreateBomb_delayBomb_360, logic_uScript_BossBase014CreateBomb_isBig_360);
      }
   }

   /// <summary>
   /// Follows the same delay pattern as node 348 and continues to Relay_In_523 when AfterDelay is
   /// reported.
   /// </summary>
   private void Relay_In_361()
   {
      logic_uScript_DelayFixed_uScript_DelayFixed_361.In( logic_uScript_DelayFixed_Duration_361, logic_uScript_DelayFixed_SingleFrame_361, logic_uScript_DelayFixed_StopSignal_361 );
      logic_uScript_DelayFixed_DrivenDelay_361 = true;
      if ( logic_uScript_DelayFixed_uScript_DelayFixed_361.AfterDelay == true )
      {
         Relay_In_523();
      }
   }

   /// <summary>
   /// Stopping node 361 also fires Relay_In_523 when the node reports AfterDelay, the same as its
   /// In path.
   /// </summary>
   private void Relay_Stop_361()
   {
      logic_uScript_DelayFixed_uScript_DelayFixed_361.Stop( logic_uScript_DelayFixed_Duration_361, logic_uScript_DelayFixed_SingleFrame_361, logic_uScript_DelayFixed_StopSignal_361 );
      logic_uScript_DelayFixed_DrivenDelay_361 = true;
      if ( logic_uScript_DelayFixed_uScript_DelayFixed_361.AfterDelay == true )
      {
         Relay_In_523();
      }
   }


}
