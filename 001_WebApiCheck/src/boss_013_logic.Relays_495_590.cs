/*
 * Relays control between the nodes of a boss's visual script. Each Relay method copies shared
 * local variables into a node's input fields, calls the node, reads its output flags and then
 * calls the next relay for each flag that is set. A chain of animator-state checks, all fed the
 * same local_statehash, moves from one state name to the next until one matches. For the two
 * charge states, that match starts an effect, a timed loop and a trigger. Other relays compare
 * local_signal with fixed strings, search for a target in a pie-shaped area with a fallback
 * search, and spawn effects at the stored north, south, east and west positions. Delay nodes can
 * be entered through In, Stop or DrivenDelay, and all three lead to the same follow-up relays.
 */
using UnityEngine;
public partial class boss_013_logic : uScriptLogic
{
   private void Relay_SendSignal_495()
   {
      // Sends the stored signal name to the stored target object. The follow-up relay runs only if
      // the node raises Out, so a send that does not report Out ends the chain here.
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_495.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_495, logic_uScriptAct_SendSignal_signalName_495);
      bool test_0 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_495.Out;
      if (test_0 == true)
      {
         Relay_In_1092();
      }
   }

   private void Relay_In_497()
   {
      {
         // The animator state hash is copied in on every call, so the check always sees the
         // current value of local_statehash and not a value left from an earlier run.
         logic_uScript_MecanimStateIs_hash_497 = local_statehash_System_Int32;
      }
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_497.In(logic_uScript_MecanimStateIs_hash_497, logic_uScript_MecanimStateIs_name_497, logic_uScript_MecanimStateIs_hostOnly_497);
      bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_497.Yes;
      bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_497.No;
      // Both flags are tested with separate ifs, not if/else, so the relay follows whichever
      // output the node set. A match goes straight to the breath charge effect, and a miss moves
      // on to the next state name at Relay_In_501.
      if (test_0 == true)
      {
         Relay_In_504();
      }
      if (test_1 == true)
      {
         Relay_In_501();
      }
   }

   private void Relay_In_501()
   {
      {
         logic_uScript_MecanimStateIs_hash_501 = local_statehash_System_Int32;
      }
      // Second link of the state chain. It shares its Yes target, Relay_In_504, with Relay_In_497,
      // so either of two state names starts the same breath charge sequence.
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_501.In(logic_uScript_MecanimStateIs_hash_501, logic_uScript_MecanimStateIs_name_501, logic_uScript_MecanimStateIs_hostOnly_501);
      bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_501.Yes;
      bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_501.No;
      if (test_0 == true)
      {
         Relay_In_504();
      }
      // Example: a hash that matches neither the name in 497 nor the one here, but does match the
      // name in 517, travels 497 -> 501 -> 517 and ends in Relay_In_1186.
      if (test_1 == true)
      {
         Relay_In_517();
      }
   }

   private void Relay_In_503()
   {
      {
         // Reloads the wait time from local_side_loop before the node starts, so the breath loop
         // length follows the current value of that local each time the sequence runs.
         logic_uScript_DelayFixed_Duration_503 = local_side_loop_System_Single;
      }
      logic_uScript_DelayFixed_uScript_DelayFixed_503.In(logic_uScript_DelayFixed_Duration_503, logic_uScript_DelayFixed_SingleFrame_503, logic_uScript_DelayFixed_StopSignal_503);
      // Marks this delay as driven. Relay_DrivenDelay_503 later replaces the flag with whatever
      // the node's DrivenDelay() returns.
      logic_uScript_DelayFixed_DrivenDelay_503 = true;
      bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_503.AfterDelay;
      bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_503.Stopped;
      // AfterDelay destroys the charge effect and then fires a trigger. Stopped destroys the same
      // effect without the trigger, so the effect is removed on both exits.
      if (test_0 == true)
      {
         Relay_In_509();
      }
      if (test_1 == true)
      {
         Relay_In_512();
      }
   }

   private void Relay_Stop_503()
   {
      {
         // Stop takes the same arguments as In, so the duration is refreshed here too, and its
         // outputs lead to the same two relays as In.
         logic_uScript_DelayFixed_Duration_503 = local_side_loop_System_Single;
      }
      logic_uScript_DelayFixed_uScript_DelayFixed_503.Stop(logic_uScript_DelayFixed_Duration_503, logic_uScript_DelayFixed_SingleFrame_503, logic_uScript_DelayFixed_StopSignal_503);
      logic_uScript_DelayFixed_DrivenDelay_503 = true;
      bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_503.AfterDelay;
      bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_503.Stopped;
      if (test_0 == true)
      {
         Relay_In_509();
      }
      if (test_1 == true)
      {
         Relay_In_512();
      }
   }

   private void Relay_DrivenDelay_503()
   {
      {
         logic_uScript_DelayFixed_Duration_503 = local_side_loop_System_Single;
      }
      // Polls the running delay. The node's return value both updates the driven flag and decides
      // whether the outputs are read at all.
      logic_uScript_DelayFixed_DrivenDelay_503 = logic_uScript_DelayFixed_uScript_DelayFixed_503.DrivenDelay();
      // When DrivenDelay() returns false, neither follow-up relay runs on this call, even if an
      // output flag still holds a value from before.
      if (logic_uScript_DelayFixed_DrivenDelay_503 == true)
      {
         {
            if (logic_uScript_DelayFixed_uScript_DelayFixed_503.AfterDelay == true)
            {
               Relay_In_509();
            }
            if (logic_uScript_DelayFixed_uScript_DelayFixed_503.Stopped == true)
            {
               Relay_In_512();
            }
         }
      }
   }

   private void Relay_In_504()
   {
      {
         logic_uScript_BossBaseCreateBossEffect_bossBase_504 = local_BossBase_BossBase;
      }
      // Creates the effect named in name_504 on the boss and returns its body through the out
      // parameter.
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_504.In(logic_uScript_BossBaseCreateBossEffect_bossBase_504, logic_uScript_BossBaseCreateBossEffect_name_504, out logic_uScript_BossBaseCreateBossEffect_effectBody_504);
      {
         // The body is kept in local_p_breath_chg so that Relay_In_509 or Relay_In_512 can destroy
         // this exact effect when the delay ends. A later run of this relay overwrites the
         // reference.
         local_p_breath_chg_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_504;
      }
      bool test_0 = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_504.Out;
      if (test_0 == true)
      {
         // The loop delay starts only after creation reports Out.
         Relay_In_503();
      }
   }

   private void Relay_In_509()
   {
      {
         // Reads local_p_breath_chg at call time, so it destroys the body most recently stored by
         // Relay_In_504.
         logic_uScript_BossBaseDestroyBossEffect_effectBody_509 = local_p_breath_chg_BossEffectBody;
      }
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_509.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_509);
      bool test_0 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_509.Out;
      if (test_0 == true)
      {
         // The state trigger fires only after the destroy step reports Out.
         Relay_In_511();
      }
   }

   private void Relay_In_511()
   {
      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_511 = local_BossBase_BossBase;
      }
      // Sets the animator trigger named in name_511 on the boss. This ends the breath charge path,
      // and no further relay is called.
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_511.In(logic_uScript_BossBaseStateSetTrigger_bossBase_511, logic_uScript_BossBaseStateSetTrigger_name_511, logic_uScript_BossBaseStateSetTrigger_hostOnly_511);
   }

   private void Relay_In_512()
   {
      {
         // Stopped exit of the breath delay. It destroys the same effect as Relay_In_509 but sets
         // no trigger and calls nothing afterwards.
         logic_uScript_BossBaseDestroyBossEffect_effectBody_512 = local_p_breath_chg_BossEffectBody;
      }
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_512.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_512);
   }

   private void Relay_In_517()
   {
      {
         logic_uScript_MecanimStateIs_hash_517 = local_statehash_System_Int32;
      }
      // Third link of the state chain: a match goes to Relay_In_1186, and a miss goes to
      // Relay_In_518.
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_517.In(logic_uScript_MecanimStateIs_hash_517, logic_uScript_MecanimStateIs_name_517, logic_uScript_MecanimStateIs_hostOnly_517);
      bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_517.Yes;
      bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_517.No;
      if (test_0 == true)
      {
         Relay_In_1186();
      }
      if (test_1 == true)
      {
         Relay_In_518();
      }
   }

   private void Relay_In_518()
   {
      {
         // Fourth link. Like every check in the chain, it reloads local_statehash before testing.
         logic_uScript_MecanimStateIs_hash_518 = local_statehash_System_Int32;
      }
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_518.In(logic_uScript_MecanimStateIs_hash_518, logic_uScript_MecanimStateIs_name_518, logic_uScript_MecanimStateIs_hostOnly_518);
      bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_518.Yes;
      bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_518.No;
      // A match here goes to Relay_In_1220. A miss continues to Relay_In_524, so the hash has now
      // failed four names.
      if (test_0 == true)
      {
         Relay_In_1220();
      }
      if (test_1 == true)
      {
         Relay_In_524();
      }
   }

   private void Relay_In_521()
   {
      // Unlike the other delays in this file, no duration is copied in before the call, so this
      // node waits for whatever its Duration_521 field already holds.
      logic_uScript_DelayFixed_uScript_DelayFixed_521.In(logic_uScript_DelayFixed_Duration_521, logic_uScript_DelayFixed_SingleFrame_521, logic_uScript_DelayFixed_StopSignal_521);
      logic_uScript_DelayFixed_DrivenDelay_521 = true;
      bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_521.AfterDelay;
      bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_521.Stopped;
      // AfterDelay destroys the side breath effect and continues at Relay_In_1286. Stopped skips
      // the destroy and goes to Relay_In_1451.
      if (test_0 == true)
      {
         Relay_In_522();
      }
      if (test_1 == true)
      {
         Relay_In_1451();
      }
   }

   private void Relay_Stop_521()
   {
      // Stop leads to the same two relays as In and, like In, leaves Duration_521 unchanged.
      logic_uScript_DelayFixed_uScript_DelayFixed_521.Stop(logic_uScript_DelayFixed_Duration_521, logic_uScript_DelayFixed_SingleFrame_521, logic_uScript_DelayFixed_StopSignal_521);
      logic_uScript_DelayFixed_DrivenDelay_521 = true;
      bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_521.AfterDelay;
      bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_521.Stopped;
      if (test_0 == true)
      {
         Relay_In_522();
      }
      if (test_1 == true)
      {
         Relay_In_1451();
      }
   }

   private void Relay_DrivenDelay_521()
   {
      // Polls the delay. Outputs are read only while the node's DrivenDelay() returns true.
      logic_uScript_DelayFixed_DrivenDelay_521 = logic_uScript_DelayFixed_uScript_DelayFixed_521.DrivenDelay();
      if (logic_uScript_DelayFixed_DrivenDelay_521 == true)
      {
         {
            if (logic_uScript_DelayFixed_uScript_DelayFixed_521.AfterDelay == true)
            {
               Relay_In_522();
            }
            if (logic_uScript_DelayFixed_uScript_DelayFixed_521.Stopped == true)
            {
               Relay_In_1451();
            }
         }
      }
   }

   private void Relay_In_522()
   {
      {
         // Destroys the body held in local_p_sidebreath_maz2, read at call time.
         logic_uScript_BossBaseDestroyBossEffect_effectBody_522 = local_p_sidebreath_maz2_BossEffectBody;
      }
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_522.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_522);
      bool test_0 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_522.Out;
      if (test_0 == true)
      {
         // Relay_In_1286 runs only once the destroy step reports Out.
         Relay_In_1286();
      }
   }

   private void Relay_In_524()
   {
      {
         logic_uScript_MecanimStateIs_hash_524 = local_statehash_System_Int32;
      }
      // Fifth link: a match starts the rod charge sequence at Relay_In_529, and a miss moves on to
      // Relay_In_537.
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_524.In(logic_uScript_MecanimStateIs_hash_524, logic_uScript_MecanimStateIs_name_524, logic_uScript_MecanimStateIs_hostOnly_524);
      bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_524.Yes;
      bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_524.No;
      if (test_0 == true)
      {
         Relay_In_529();
      }
      if (test_1 == true)
      {
         Relay_In_537();
      }
   }

   private void Relay_In_527()
   {
      {
         // The rod charge loop length comes from local_lighting_rod_loop, which is reloaded on
         // each In, Stop and DrivenDelay call.
         logic_uScript_DelayFixed_Duration_527 = local_lighting_rod_loop_System_Single;
      }
      logic_uScript_DelayFixed_uScript_DelayFixed_527.In(logic_uScript_DelayFixed_Duration_527, logic_uScript_DelayFixed_SingleFrame_527, logic_uScript_DelayFixed_StopSignal_527);
      logic_uScript_DelayFixed_DrivenDelay_527 = true;
      bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_527.AfterDelay;
      bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_527.Stopped;
      // Same shape as the breath loop: AfterDelay destroys the rod effect and then sets a trigger,
      // while Stopped only destroys it.
      if (test_0 == true)
      {
         Relay_In_532();
      }
      if (test_1 == true)
      {
         Relay_In_533();
      }
   }

   private void Relay_Stop_527()
   {
      {
         // The Stop path refreshes the duration as well, so In and Stop always pass the same
         // current value to the node.
         logic_uScript_DelayFixed_Duration_527 = local_lighting_rod_loop_System_Single;
      }
      logic_uScript_DelayFixed_uScript_DelayFixed_527.Stop(logic_uScript_DelayFixed_Duration_527, logic_uScript_DelayFixed_SingleFrame_527, logic_uScript_DelayFixed_StopSignal_527);
      logic_uScript_DelayFixed_DrivenDelay_527 = true;
      bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_527.AfterDelay;
      bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_527.Stopped;
      if (test_0 == true)
      {
         Relay_In_532();
      }
      if (test_1 == true)
      {
         Relay_In_533();
      }
   }

   private void Relay_DrivenDelay_527()
   {
      {
         logic_uScript_DelayFixed_Duration_527 = local_lighting_rod_loop_System_Single;
      }
      // Polls the rod delay. The return value gates both output checks below.
      logic_uScript_DelayFixed_DrivenDelay_527 = logic_uScript_DelayFixed_uScript_DelayFixed_527.DrivenDelay();
      if (logic_uScript_DelayFixed_DrivenDelay_527 == true)
      {
         {
            if (logic_uScript_DelayFixed_uScript_DelayFixed_527.AfterDelay == true)
            {
               Relay_In_532();
            }
            if (logic_uScript_DelayFixed_uScript_DelayFixed_527.Stopped == true)
            {
               Relay_In_533();
            }
         }
      }
   }

   private void Relay_In_529()
   {
      {
         logic_uScript_BossBaseCreateBossEffect_bossBase_529 = local_BossBase_BossBase;
      }
      // Creates the rod charge effect named in name_529 on the boss.
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_529.In(logic_uScript_BossBaseCreateBossEffect_bossBase_529, logic_uScript_BossBaseCreateBossEffect_name_529, out logic_uScript_BossBaseCreateBossEffect_effectBody_529);
      {
         // Keeps the body so that Relay_In_532 or Relay_In_533 can remove this effect when the
         // loop delay exits.
         local_p_rod_chg_maz_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_529;
      }
      bool test_0 = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_529.Out;
      if (test_0 == true)
      {
         // The delay at 527 is started only if creation reports Out, so no loop runs for an effect
         // that was not reported created.
         Relay_In_527();
      }
   }

   private void Relay_In_532()
   {
      {
         logic_uScript_BossBaseDestroyBossEffect_effectBody_532 = local_p_rod_chg_maz_BossEffectBody;
      }
      // Destroys the rod charge body stored by Relay_In_529.
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_532.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_532);
      bool test_0 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_532.Out;
      if (test_0 == true)
      {
         // The trigger at 534 is set only after the destroy step reports Out.
         Relay_In_534();
      }
   }

   private void Relay_In_533()
   {
      {
         logic_uScript_BossBaseDestroyBossEffect_effectBody_533 = local_p_rod_chg_maz_BossEffectBody;
      }
      // Stopped exit of the rod loop. It removes the effect, sets no trigger and calls nothing
      // further.
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_533.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_533);
   }

   private void Relay_In_534()
   {
      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_534 = local_BossBase_BossBase;
      }
      // Sets the trigger named in name_534. This ends the rod charge path.
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_534.In(logic_uScript_BossBaseStateSetTrigger_bossBase_534, logic_uScript_BossBaseStateSetTrigger_name_534, logic_uScript_BossBaseStateSetTrigger_hostOnly_534);
   }

   private void Relay_In_537()
   {
      {
         logic_uScript_MecanimStateIs_hash_537 = local_statehash_System_Int32;
      }
      // Last link of the state chain. A match sends signal 626, and a miss goes to Relay_In_631,
      // which is therefore reached only when the hash has failed all six names.
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_537.In(logic_uScript_MecanimStateIs_hash_537, logic_uScript_MecanimStateIs_name_537, logic_uScript_MecanimStateIs_hostOnly_537);
      bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_537.Yes;
      bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_537.No;
      if (test_0 == true)
      {
         Relay_SendSignal_626();
      }
      if (test_1 == true)
      {
         Relay_In_631();
      }
   }

   private void Relay_In_540()
   {
      {
         // Copies the most recently stored signal string in before comparing it with the fixed
         // B_540.
         logic_uScriptCon_CompareString_A_540 = local_signal_System_String;
      }
      logic_uScriptCon_CompareString_uScriptCon_CompareString_540.In(logic_uScriptCon_CompareString_A_540, logic_uScriptCon_CompareString_B_540);
      bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_540.Same;
      bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_540.Different;
      // Same starts the target search at Relay_In_549, and any other string is handed to
      // Relay_In_484.
      if (test_0 == true)
      {
         Relay_In_549();
      }
      if (test_1 == true)
      {
         Relay_In_484();
      }
   }

   private void Relay_In_545()
   {
      {
         logic_uScript_BossBaseFindTargetPie_bossBase_545 = local_BossBase_BossBase;
      }
      {
         // The current target point is passed by ref, so the node starts from it and can overwrite
         // it.
         logic_uScript_BossBaseFindTargetPie_point_545 = target;
      }
      logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_545.In(logic_uScript_BossBaseFindTargetPie_bossBase_545, logic_uScript_BossBaseFindTargetPie_origin_545, logic_uScript_BossBaseFindTargetPie_degree_545, logic_uScript_BossBaseFindTargetPie_limit_545, logic_uScript_BossBaseFindTargetPie_related_545, logic_uScript_BossBaseFindTargetPie_doubleSide_545, logic_uScript_BossBaseFindTargetPie_hostOnly_545, ref logic_uScript_BossBaseFindTargetPie_point_545);
      {
         // The write-back happens whether or not a target was found, so target always takes the
         // point value the node left.
         target = logic_uScript_BossBaseFindTargetPie_point_545;
      }
      bool test_0 = logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_545.Found;
      bool test_1 = logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_545.NotFound;
      // Found and NotFound both lead to Relay_In_550. This fallback search therefore always ends
      // in the same trigger, and only its effect on target differs.
      if (test_0 == true)
      {
         Relay_In_550();
      }
      if (test_1 == true)
      {
         Relay_In_550();
      }
   }

   private void Relay_In_546()
   {
      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_546 = local_BossBase_BossBase;
      }
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_546.In(logic_uScript_BossBaseStateSetTrigger_bossBase_546, logic_uScript_BossBaseStateSetTrigger_name_546, logic_uScript_BossBaseStateSetTrigger_hostOnly_546);
   }

   private void Relay_In_549()
   {
      {
         logic_uScript_BossBaseFindTargetPie_bossBase_549 = local_BossBase_BossBase;
      }
      {
         // Seeds the first search with the current target point.
         logic_uScript_BossBaseFindTargetPie_point_549 = target;
      }
      // Runs the first pie search with its own origin, degree, limit, related and doubleSide
      // settings.
      logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_549.In(logic_uScript_BossBaseFindTargetPie_bossBase_549, logic_uScript_BossBaseFindTargetPie_origin_549, logic_uScript_BossBaseFindTargetPie_degree_549, logic_uScript_BossBaseFindTargetPie_limit_549, logic_uScript_BossBaseFindTargetPie_related_549, logic_uScript_BossBaseFindTargetPie_doubleSide_549, logic_uScript_BossBaseFindTargetPie_hostOnly_549, ref logic_uScript_BossBaseFindTargetPie_point_549);
      {
         target = logic_uScript_BossBaseFindTargetPie_point_549;
      }
      bool test_0 = logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_549.Found;
      bool test_1 = logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_549.NotFound;
      // On Found, this sets the trigger at 546. On NotFound, it retries with the search node at
      // 545, whose settings are held in separate fields and can differ from these.
      if (test_0 == true)
      {
         Relay_In_546();
      }
      if (test_1 == true)
      {
         Relay_In_545();
      }
   }

   private void Relay_In_550()
   {
      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_550 = local_BossBase_BossBase;
      }
      // Sets the trigger named in name_550. This ends both the Found and the NotFound paths of the
      // fallback search.
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_550.In(logic_uScript_BossBaseStateSetTrigger_bossBase_550, logic_uScript_BossBaseStateSetTrigger_name_550, logic_uScript_BossBaseStateSetTrigger_hostOnly_550);
   }

   private void Relay_SendSignal_552()
   {
      // Sends signal 552 and stops. Unlike Relay_SendSignal_495, it does not check Out or call any
      // further relay.
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_552.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_552, logic_uScriptAct_SendSignal_signalName_552);
   }

   private void Relay_In_560()
   {
      {
         // Reloads local_signal so that the comparison uses the latest received string.
         logic_uScriptCon_CompareString_A_560 = local_signal_System_String;
      }
      logic_uScriptCon_CompareString_uScriptCon_CompareString_560.In(logic_uScriptCon_CompareString_A_560, logic_uScriptCon_CompareString_B_560);
      bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_560.Same;
      bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_560.Different;
      // Same goes to Relay_True_1114, and any other value goes to Relay_In_600.
      if (test_0 == true)
      {
         Relay_True_1114();
      }
      if (test_1 == true)
      {
         Relay_In_600();
      }
   }

   private void Relay_In_561()
   {
      {
         logic_uScript_BossBaseCreateEffect_bossBase_561 = local_BossBase_BossBase;
      }
      {
         // The effect is placed at the stored north position and not only on the boss body.
         logic_uScript_BossBaseCreateEffect_position_561 = local_move_north_position_UnityEngine_Vector3;
      }
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_561.In(logic_uScript_BossBaseCreateEffect_bossBase_561, logic_uScript_BossBaseCreateEffect_name_561, logic_uScript_BossBaseCreateEffect_position_561, out logic_uScript_BossBaseCreateEffect_effectBody_561);
      {
         // Only this first north effect is kept, in local_rot_1. The body from Relay_In_564 stays
         // in that node's own field.
         local_rot_1_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_561;
      }
      bool test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_561.Out;
      if (test_0 == true)
      {
         Relay_In_564();
      }
   }

   private void Relay_In_562()
   {
      {
         // Reloads local_rodposi as the B side on each call, then compares it with the fixed
         // A_562.
         logic_uScriptCon_CompareInt_B_562 = local_rodposi_System_Int32;
      }
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_562.In(logic_uScriptCon_CompareInt_A_562, logic_uScriptCon_CompareInt_B_562);
      bool test_0 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_562.EqualTo;
      bool test_1 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_562.NotEqualTo;
      // If the values are equal, the frame delay at 571 runs before the north effects. If not,
      // control goes to Relay_In_595.
      if (test_0 == true)
      {
         Relay_In_571();
      }
      if (test_1 == true)
      {
         Relay_In_595();
      }
   }

   private void Relay_In_564()
   {
      {
         logic_uScript_BossBaseCreateEffect_bossBase_564 = local_BossBase_BossBase;
      }
      {
         // A second effect at the same north position. Its body is not copied to a local, and Out
         // continues at Relay_In_1693.
         logic_uScript_BossBaseCreateEffect_position_564 = local_move_north_position_UnityEngine_Vector3;
      }
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_564.In(logic_uScript_BossBaseCreateEffect_bossBase_564, logic_uScript_BossBaseCreateEffect_name_564, logic_uScript_BossBaseCreateEffect_position_564, out logic_uScript_BossBaseCreateEffect_effectBody_564);
      bool test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_564.Out;
      if (test_0 == true)
      {
         Relay_In_1693();
      }
   }

   private void Relay_In_570()
   {
      {
         // The wait time comes from local_rot_delay_time, which is shared with the delay at 590.
         // For example, a value of 0.5 is passed as Duration to both nodes.
         logic_uScript_DelayFixed_Duration_570 = local_rot_delay_time_System_Single;
      }
      logic_uScript_DelayFixed_uScript_DelayFixed_570.In(logic_uScript_DelayFixed_Duration_570, logic_uScript_DelayFixed_SingleFrame_570, logic_uScript_DelayFixed_StopSignal_570);
      logic_uScript_DelayFixed_DrivenDelay_570 = true;
      bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_570.AfterDelay;
      bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_570.Stopped;
      // AfterDelay spawns the south effects. Stopped sends signal 610 instead, so no south effect
      // is created on that path.
      if (test_0 == true)
      {
         Relay_In_576();
      }
      if (test_1 == true)
      {
         Relay_SendSignal_610();
      }
   }

   private void Relay_Stop_570()
   {
      {
         // The Stop path reloads local_rot_delay_time too, keeping it in step with In.
         logic_uScript_DelayFixed_Duration_570 = local_rot_delay_time_System_Single;
      }
      logic_uScript_DelayFixed_uScript_DelayFixed_570.Stop(logic_uScript_DelayFixed_Duration_570, logic_uScript_DelayFixed_SingleFrame_570, logic_uScript_DelayFixed_StopSignal_570);
      logic_uScript_DelayFixed_DrivenDelay_570 = true;
      bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_570.AfterDelay;
      bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_570.Stopped;
      if (test_0 == true)
      {
         Relay_In_576();
      }
      if (test_1 == true)
      {
         Relay_SendSignal_610();
      }
   }

   private void Relay_DrivenDelay_570()
   {
      {
         logic_uScript_DelayFixed_Duration_570 = local_rot_delay_time_System_Single;
      }
      // Outputs are read only while the node's DrivenDelay() returns true.
      logic_uScript_DelayFixed_DrivenDelay_570 = logic_uScript_DelayFixed_uScript_DelayFixed_570.DrivenDelay();
      if (logic_uScript_DelayFixed_DrivenDelay_570 == true)
      {
         {
            if (logic_uScript_DelayFixed_uScript_DelayFixed_570.AfterDelay == true)
            {
               Relay_In_576();
            }
            if (logic_uScript_DelayFixed_uScript_DelayFixed_570.Stopped == true)
            {
               Relay_SendSignal_610();
            }
         }
      }
   }

   private void Relay_In_571()
   {
      // Frame-based delay that takes both a duration and an fps value.
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_571.In(logic_uScript_DelayFixedFrame_Duration_571, logic_uScript_DelayFixedFrame_Fps_571, logic_uScript_DelayFixedFrame_SingleFrame_571, logic_uScript_DelayFixedFrame_StopSignal_571);
      logic_uScript_DelayFixedFrame_DrivenDelay_571 = true;
      bool test_0 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_571.AfterDelay;
      // Only AfterDelay is read here, so stopping this delay starts nothing. Reaching AfterDelay
      // starts the north effects at Relay_In_561.
      if (test_0 == true)
      {
         Relay_In_561();
      }
   }

   private void Relay_Stop_571()
   {
      // Stop passes the same four arguments as In and leads to the same single follow-up.
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_571.Stop(logic_uScript_DelayFixedFrame_Duration_571, logic_uScript_DelayFixedFrame_Fps_571, logic_uScript_DelayFixedFrame_SingleFrame_571, logic_uScript_DelayFixedFrame_StopSignal_571);
      logic_uScript_DelayFixedFrame_DrivenDelay_571 = true;
      bool test_0 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_571.AfterDelay;
      if (test_0 == true)
      {
         Relay_In_561();
      }
   }

   private void Relay_DrivenDelay_571()
   {
      // Polls the frame delay. Relay_In_561 runs only when the node's DrivenDelay() returns true
      // and AfterDelay is set.
      logic_uScript_DelayFixedFrame_DrivenDelay_571 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_571.DrivenDelay();
      if (logic_uScript_DelayFixedFrame_DrivenDelay_571 == true)
      {
         {
            if (logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_571.AfterDelay == true)
            {
               Relay_In_561();
            }
         }
      }
   }

   private void Relay_In_576()
   {
      {
         logic_uScript_BossBaseCreateEffect_bossBase_576 = local_BossBase_BossBase;
      }
      {
         // South counterpart of Relay_In_561, using the stored south position.
         logic_uScript_BossBaseCreateEffect_position_576 = local_move_south_position_UnityEngine_Vector3;
      }
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_576.In(logic_uScript_BossBaseCreateEffect_bossBase_576, logic_uScript_BossBaseCreateEffect_name_576, logic_uScript_BossBaseCreateEffect_position_576, out logic_uScript_BossBaseCreateEffect_effectBody_576);
      {
         // Keeps the first south effect in local_rot_2.
         local_rot_2_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_576;
      }
      bool test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_576.Out;
      if (test_0 == true)
      {
         Relay_In_577();
      }
   }

   private void Relay_In_577()
   {
      {
         logic_uScript_BossBaseCreateEffect_bossBase_577 = local_BossBase_BossBase;
      }
      {
         logic_uScript_BossBaseCreateEffect_position_577 = local_move_south_position_UnityEngine_Vector3;
      }
      // A second effect at the same south position. Its body is not kept in a local, and Out
      // continues at Relay_In_1694.
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_577.In(logic_uScript_BossBaseCreateEffect_bossBase_577, logic_uScript_BossBaseCreateEffect_name_577, logic_uScript_BossBaseCreateEffect_position_577, out logic_uScript_BossBaseCreateEffect_effectBody_577);
      bool test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_577.Out;
      if (test_0 == true)
      {
         Relay_In_1694();
      }
   }

   private void Relay_In_587()
   {
      {
         logic_uScript_BossBaseCreateEffect_bossBase_587 = local_BossBase_BossBase;
      }
      {
         // The second west effect. Its body is not kept, and Out continues at Relay_In_1695.
         logic_uScript_BossBaseCreateEffect_position_587 = local_move_west_position_UnityEngine_Vector3;
      }
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_587.In(logic_uScript_BossBaseCreateEffect_bossBase_587, logic_uScript_BossBaseCreateEffect_name_587, logic_uScript_BossBaseCreateEffect_position_587, out logic_uScript_BossBaseCreateEffect_effectBody_587);
      bool test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_587.Out;
      if (test_0 == true)
      {
         Relay_In_1695();
      }
   }

   private void Relay_In_588()
   {
      {
         logic_uScript_BossBaseCreateEffect_bossBase_588 = local_BossBase_BossBase;
      }
      {
         // The first west effect, reached after the delay at 590 reports AfterDelay.
         logic_uScript_BossBaseCreateEffect_position_588 = local_move_west_position_UnityEngine_Vector3;
      }
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_588.In(logic_uScript_BossBaseCreateEffect_bossBase_588, logic_uScript_BossBaseCreateEffect_name_588, logic_uScript_BossBaseCreateEffect_position_588, out logic_uScript_BossBaseCreateEffect_effectBody_588);
      {
         // Keeps the first west effect in local_rot_4 before the second west effect is created at
         // Relay_In_587.
         local_rot_4_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_588;
      }
      bool test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_588.Out;
      if (test_0 == true)
      {
         Relay_In_587();
      }
   }

   private void Relay_In_589()
   {
      {
         logic_uScript_BossBaseCreateEffect_bossBase_589 = local_BossBase_BossBase;
      }
      {
         // East effect at the stored east position.
         logic_uScript_BossBaseCreateEffect_position_589 = local_move_east_position_UnityEngine_Vector3;
      }
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_589.In(logic_uScript_BossBaseCreateEffect_bossBase_589, logic_uScript_BossBaseCreateEffect_name_589, logic_uScript_BossBaseCreateEffect_position_589, out logic_uScript_BossBaseCreateEffect_effectBody_589);
      {
         // Keeps the east effect in local_rot_3 before Out continues at Relay_In_592.
         local_rot_3_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_589;
      }
      bool test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_589.Out;
      if (test_0 == true)
      {
         Relay_In_592();
      }
   }

   private void Relay_In_590()
   {
      {
         // Uses the same local_rot_delay_time as the delay at 570, so changing that local changes
         // both waits.
         logic_uScript_DelayFixed_Duration_590 = local_rot_delay_time_System_Single;
      }
      logic_uScript_DelayFixed_uScript_DelayFixed_590.In(logic_uScript_DelayFixed_Duration_590, logic_uScript_DelayFixed_SingleFrame_590, logic_uScript_DelayFixed_StopSignal_590);
      logic_uScript_DelayFixed_DrivenDelay_590 = true;
      bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_590.AfterDelay;
      bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_590.Stopped;
      // AfterDelay spawns the west pair, first 588 and then 587. Stopped sends signal 611 instead.
      if (test_0 == true)
      {
         Relay_In_588();
      }
      if (test_1 == true)
      {
         Relay_SendSignal_611();
      }
   }

   private void Relay_Stop_590()
   {
      {
         // The Stop path reloads the shared delay time as well.
         logic_uScript_DelayFixed_Duration_590 = local_rot_delay_time_System_Single;
      }
      logic_uScript_DelayFixed_uScript_DelayFixed_590.Stop(logic_uScript_DelayFixed_Duration_590, logic_uScript_DelayFixed_SingleFrame_590, logic_uScript_DelayFixed_StopSignal_590);
      logic_uScript_DelayFixed_DrivenDelay_590 = true;
      bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_590.AfterDelay;
      bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_590.Stopped;
      if (test_0 == true)
      {
         Relay_In_588();
      }
      if (test_1 == true)
      {
         Relay_SendSignal_611();
      }
   }

   private void Relay_DrivenDelay_590()
   {
      {
         logic_uScript_DelayFixed_Duration_590 = local_rot_delay_time_System_Single;
      }
      // Polls the west delay. Its outputs are acted on only while the node's DrivenDelay() returns
      // true.
      logic_uScript_DelayFixed_DrivenDelay_590 = logic_uScript_DelayFixed_uScript_DelayFixed_590.DrivenDelay();
      if (logic_uScript_DelayFixed_DrivenDelay_590 == true)
      {
         {
            if (logic_uScript_DelayFixed_uScript_DelayFixed_590.AfterDelay == true)
            {
               Relay_In_588();
            }
            if (logic_uScript_DelayFixed_uScript_DelayFixed_590.Stopped == true)
            {
               Relay_SendSignal_611();
            }
         }
      }
   }
}
