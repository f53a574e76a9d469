/*
 * Runs part of a boss encounter as chains of relay methods. Each relay copies shared fields of the
 * class into one node's input fields, calls that node, and then calls the next relay only when the
 * node raises an output flag. The shared fields include the boss reference, the current animator
 * state hash, target positions and stored effect bodies. Relays call each other directly, so a
 * whole chain, such as creating or destroying three effects, runs depth-first within the call that
 * started it. Effect bodies created here are kept in fields so the matching destroy chains can
 * later remove them by those same references. Move, rotate and delay nodes also have Driven relays
 * that poll the node again and continue only once it reports it is done.
 */
using UnityEngine;

public partial class boss_013_logic : uScriptLogic
{
   /// <summary>
   /// Second step of the chain started by Relay_In_793. It spawns the effect named by this node's
   /// name field on the shared boss, stores the returned body in local_m_flare_1_BossEffectBody,
   /// and calls Relay_SendSignal_1472 only when the node reports Out.
   /// </summary>
   private void Relay_In_789()
   {
      {
         // The boss is read from the shared field on every call rather than kept from an earlier
         // call, so any boss assigned since then is the one used.
         logic_uScript_BossBaseCreateBossEffect_bossBase_789 = this.local_BossBase_BossBase;
         this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_789.In(logic_uScript_BossBaseCreateBossEffect_bossBase_789, logic_uScript_BossBaseCreateBossEffect_name_789, out logic_uScript_BossBaseCreateBossEffect_effectBody_789);
         // An out parameter is always assigned by the callee, so this field is overwritten even
         // when Out stays false below.
         local_m_flare_1_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_789;
      }
      {
         bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_789.Out ;
         if (test == true)
         {
            Relay_SendSignal_1472();
         }
      }
   }
   
   /// <summary>
   /// Same pattern as Relay_In_789, reached from Relay_In_796. It stores its body in
   /// local_m_flare_2_BossEffectBody and continues to a different signal relay,
   /// Relay_SendSignal_1556.
   /// </summary>
   private void Relay_In_792()
   {
      {
         logic_uScript_BossBaseCreateBossEffect_bossBase_792 = this.local_BossBase_BossBase;
         this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_792.In(logic_uScript_BossBaseCreateBossEffect_bossBase_792, logic_uScript_BossBaseCreateBossEffect_name_792, out logic_uScript_BossBaseCreateBossEffect_effectBody_792);
         local_m_flare_2_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_792;
      }
      {
         bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_792.Out ;
         if (test == true)
         {
            Relay_SendSignal_1556();
         }
      }
   }
   
   /// <summary>
   /// Head of a two-effect chain. It creates an effect into local_p_flare_maz_BossEffectBody and
   /// then calls Relay_In_789, which creates the second flare and signals. If this node's Out is
   /// false, neither the second flare nor the signal happens.
   /// </summary>
   private void Relay_In_793()
   {
      {
         logic_uScript_BossBaseCreateBossEffect_bossBase_793 = this.local_BossBase_BossBase;
         this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_793.In(logic_uScript_BossBaseCreateBossEffect_bossBase_793, logic_uScript_BossBaseCreateBossEffect_name_793, out logic_uScript_BossBaseCreateBossEffect_effectBody_793);
         local_p_flare_maz_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_793;
      }
      {
         bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_793.Out ;
         if (test == true)
         {
            Relay_In_789();
         }
      }
   }
   
   /// <summary>
   /// Parallel head to Relay_In_793 that writes the same local_p_flare_maz_BossEffectBody field and
   /// then continues to Relay_In_792. Whichever of the two relays ran most recently decides which
   /// body that field holds.
   /// </summary>
   private void Relay_In_796()
   {
      {
         logic_uScript_BossBaseCreateBossEffect_bossBase_796 = this.local_BossBase_BossBase;
         this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_796.In(logic_uScript_BossBaseCreateBossEffect_bossBase_796, logic_uScript_BossBaseCreateBossEffect_name_796, out logic_uScript_BossBaseCreateBossEffect_effectBody_796);
         local_p_flare_maz_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_796;
      }
      {
         bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_796.Out ;
         if (test == true)
         {
            Relay_In_792();
         }
      }
   }
   
   /// <summary>
   /// First test of a state cascade. It checks the animator hash held in
   /// local_statehash_System_Int32 against this node's name: Yes moves the boss to the center
   /// through Relay_In_803, and No passes to the next test, Relay_In_807. The Yes and No flags are
   /// read separately, and Yes is handled first.
   /// </summary>
   private void Relay_In_799()
   {
      {
         // The hash is copied at call time, so the test uses whatever value was last stored in the
         // shared field. A value stored for an earlier state gives the answer for that earlier
         // state.
         logic_uScript_MecanimStateIs_hash_799 = this.local_statehash_System_Int32;
         this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_799.In(logic_uScript_MecanimStateIs_hash_799, logic_uScript_MecanimStateIs_name_799, logic_uScript_MecanimStateIs_hostOnly_799);
         bool test1 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_799.Yes ;
         bool test2 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_799.No ;
         if (test1 == true)
         {
            Relay_In_803();
         }
         if (test2 == true)
         {
            Relay_In_807();
         }
      }
   }
   
   /// <summary>
   /// Sets the animator trigger named by this node on the shared boss. No relay follows it, so the
   /// caller must start any continuation.
   /// </summary>
   private void Relay_In_801()
   {
      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_801 = this.local_BossBase_BossBase;
         this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_801.In(logic_uScript_BossBaseStateSetTrigger_bossBase_801, logic_uScript_BossBaseStateSetTrigger_name_801, logic_uScript_BossBaseStateSetTrigger_hostOnly_801);
      }
   }
   
   /// <summary>
   /// Starts moving the boss toward local_center_UnityEngine_Vector3 with this node's range, speed
   /// and stop-signal settings. If the move already reports Finished here, Relay_False_1996 runs in
   /// this same call; otherwise completion is picked up by Relay_Driven_803.
   /// </summary>
   private void Relay_In_803()
   {
      {
         logic_uScript_BossBaseMoveTo_bossBase0_803 = this.local_BossBase_BossBase;
         logic_uScript_BossBaseMoveTo_to0_803 = this.local_center_UnityEngine_Vector3;
         this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_803.In(logic_uScript_BossBaseMoveTo_bossBase0_803, logic_uScript_BossBaseMoveTo_to0_803, logic_uScript_BossBaseMoveTo_range0_803, logic_uScript_BossBaseMoveTo_speed0_803, logic_uScript_BossBaseMoveTo_stopSignals_803);
         // The flag is set to true on start. Relay_Driven_803 later replaces it with the node's
         // own Driven() result.
         logic_uScript_BossBaseMoveTo_Driven_803 = true;
      }
      {
         bool test = this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_803.Finished ;
         if (test == true)
         {
            Relay_False_1996();
         }
      }
   }
   
   /// <summary>
   /// Cancel gets the same inputs as In, read again from the shared fields. It still sends a
   /// Finished result on to Relay_False_1996, so cancelling can lead to the same follow-up as
   /// finishing the move.
   /// </summary>
   private void Relay_Cancel_803()
   {
      {
         logic_uScript_BossBaseMoveTo_bossBase0_803 = this.local_BossBase_BossBase;
         logic_uScript_BossBaseMoveTo_to0_803 = this.local_center_UnityEngine_Vector3;
         this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_803.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_803, logic_uScript_BossBaseMoveTo_to0_803, logic_uScript_BossBaseMoveTo_range0_803, logic_uScript_BossBaseMoveTo_speed0_803, logic_uScript_BossBaseMoveTo_stopSignals_803);
         logic_uScript_BossBaseMoveTo_Driven_803 = true;
      }
      {
         bool test = this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_803.Finished ;
         if (test == true)
         {
            Relay_False_1996();
         }
      }
   }
   
   /// <summary>
   /// Polling entry for the move. It re-reads the boss and target so the node sees their current
   /// values before Driven() is called.
   /// </summary>
   private void Relay_Driven_803()
   {
      {
         logic_uScript_BossBaseMoveTo_bossBase0_803 = this.local_BossBase_BossBase;
         logic_uScript_BossBaseMoveTo_to0_803 = this.local_center_UnityEngine_Vector3;
         logic_uScript_BossBaseMoveTo_Driven_803 = this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_803.Driven() ;
         // Both parts must hold. For example, if Driven() returns true while Finished is false,
         // this call does nothing, and the next poll tries again.
         bool test = logic_uScript_BossBaseMoveTo_Driven_803 && this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_803.Finished ;
         if (test == true)
         {
            Relay_False_1996();
         }
      }
   }
   
   /// <summary>
   /// Second test of the cascade. Yes turns the boss toward
   /// local_move_south_position_UnityEngine_Vector3 through Relay_In_810, and No continues with
   /// Relay_In_816.
   /// </summary>
   private void Relay_In_807()
   {
      {
         logic_uScript_MecanimStateIs_hash_807 = this.local_statehash_System_Int32;
         this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_807.In(logic_uScript_MecanimStateIs_hash_807, logic_uScript_MecanimStateIs_name_807, logic_uScript_MecanimStateIs_hostOnly_807);
         bool test1 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_807.Yes ;
         bool test2 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_807.No ;
         if (test1 == true)
         {
            Relay_In_810();
         }
         if (test2 == true)
         {
            Relay_In_816();
         }
      }
   }
   
   /// <summary>
   /// Sends this node's signal name to its target object. Unlike Relay_SendSignal_897, it reads no
   /// output flag, so the Yes branch of Relay_In_816 ends here.
   /// </summary>
   private void Relay_SendSignal_808()
   {
      this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_808.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_808, logic_uScriptAct_SendSignal_signalName_808 );
   }
   
   /// <summary>
   /// Asks the boss for a turning speed toward the south move position and stores it in
   /// local_812_System_Single. Relay_In_811 reads that field, so this relay must run first;
   /// otherwise the rotation would use whatever speed was stored before.
   /// </summary>
   private void Relay_In_810()
   {
      {
         logic_uScript_BossBaseGetRotateSpeed_bossBase_810 = this.local_BossBase_BossBase;
         logic_uScript_BossBaseGetRotateSpeed_to0_810 = this.local_move_south_position_UnityEngine_Vector3;
         this.logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_810.In(logic_uScript_BossBaseGetRotateSpeed_bossBase_810, logic_uScript_BossBaseGetRotateSpeed_to0_810, out logic_uScript_BossBaseGetRotateSpeed_speed_810);
         local_812_System_Single = logic_uScript_BossBaseGetRotateSpeed_speed_810;
      }
      {
         bool test = this.logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_810.Out ;
         if (test == true)
         {
            Relay_In_811();
         }
      }
   }
   
   /// <summary>
   /// Starts rotating the boss toward the same south position at the speed computed by
   /// Relay_In_810. It passes this node's permissible, linear and stop-signal settings as they are.
   /// No relay is attached to the rotation's completion.
   /// </summary>
   private void Relay_In_811()
   {
      {
         logic_uScript_BossBaseRotateByDirectionTo_bossBase0_811 = this.local_BossBase_BossBase;
         logic_uScript_BossBaseRotateByDirectionTo_to0_811 = this.local_move_south_position_UnityEngine_Vector3;
         logic_uScript_BossBaseRotateByDirectionTo_speed0_811 = this.local_812_System_Single;
         this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_811.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_811, logic_uScript_BossBaseRotateByDirectionTo_to0_811, logic_uScript_BossBaseRotateByDirectionTo_speed0_811, logic_uScript_BossBaseRotateByDirectionTo_permissible0_811, logic_uScript_BossBaseRotateByDirectionTo_linear0_811, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_811);
         logic_uScript_BossBaseRotateByDirectionTo_Driven_811 = true;
      }
   }
   
   /// <summary>
   /// Cancels the rotation, with inputs read again from the same shared fields that Relay_In_811
   /// uses, including the last computed speed.
   /// </summary>
   private void Relay_Cancel_811()
   {
      {
         logic_uScript_BossBaseRotateByDirectionTo_bossBase0_811 = this.local_BossBase_BossBase;
         logic_uScript_BossBaseRotateByDirectionTo_to0_811 = this.local_move_south_position_UnityEngine_Vector3;
         logic_uScript_BossBaseRotateByDirectionTo_speed0_811 = this.local_812_System_Single;
         this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_811.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_811, logic_uScript_BossBaseRotateByDirectionTo_to0_811, logic_uScript_BossBaseRotateByDirectionTo_speed0_811, logic_uScript_BossBaseRotateByDirectionTo_permissible0_811, logic_uScript_BossBaseRotateByDirectionTo_linear0_811, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_811);
         logic_uScript_BossBaseRotateByDirectionTo_Driven_811 = true;
      }
   }
   
   /// <summary>
   /// Polls the rotation node and stores its Driven() result. The branch on that result is empty,
   /// so in this class polling only updates the flag.
   /// </summary>
   private void Relay_Driven_811()
   {
      {
         logic_uScript_BossBaseRotateByDirectionTo_bossBase0_811 = this.local_BossBase_BossBase;
         logic_uScript_BossBaseRotateByDirectionTo_to0_811 = this.local_move_south_position_UnityEngine_Vector3;
         logic_uScript_BossBaseRotateByDirectionTo_speed0_811 = this.local_812_System_Single;
         logic_uScript_BossBaseRotateByDirectionTo_Driven_811 = this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_811.Driven() ;
         if (logic_uScript_BossBaseRotateByDirectionTo_Driven_811)
         {
         }
      }
   }
   
   /// <summary>
   /// Third test of the cascade: Yes sends signal 808, and No continues to Relay_In_895. With
   /// Relay_In_799, Relay_In_807, Relay_In_895 and Relay_In_894, this forms a chain in which each
   /// No passes the same stored hash to the next test. Relay_In_1561 is reached only through the No
   /// branches of all five tests.
   /// </summary>
   private void Relay_In_816()
   {
      {
         logic_uScript_MecanimStateIs_hash_816 = this.local_statehash_System_Int32;
         this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_816.In(logic_uScript_MecanimStateIs_hash_816, logic_uScript_MecanimStateIs_name_816, logic_uScript_MecanimStateIs_hostOnly_816);
         bool test1 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_816.Yes ;
         bool test2 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_816.No ;
         if (test1 == true)
         {
            Relay_SendSignal_808();
         }
         if (test2 == true)
         {
            Relay_In_895();
         }
      }
   }
   
   /// <summary>
   /// Starts a fixed-frame delay using this node's duration, frame rate, single-frame and
   /// stop-signal settings. It calls Relay_In_1153 at once only if AfterDelay is already set;
   /// otherwise Relay_DrivenDelay_817 must be called later to catch the end of the delay.
   /// </summary>
   private void Relay_In_817()
   {
      {
         this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_817.In(logic_uScript_DelayFixedFrame_Duration_817, logic_uScript_DelayFixedFrame_Fps_817, logic_uScript_DelayFixedFrame_SingleFrame_817, logic_uScript_DelayFixedFrame_StopSignal_817);
         logic_uScript_DelayFixedFrame_DrivenDelay_817 = true;
      }
      {
         bool test = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_817.AfterDelay ;
         if (test == true)
         {
            Relay_In_1153();
         }
      }
   }
   
   /// <summary>
   /// Stopping still reads AfterDelay, so this relay can reach Relay_In_1153 in the same call, just
   /// as starting the delay can.
   /// </summary>
   private void Relay_Stop_817()
   {
      {
         this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_817.Stop(logic_uScript_DelayFixedFrame_Duration_817, logic_uScript_DelayFixedFrame_Fps_817, logic_uScript_DelayFixedFrame_SingleFrame_817, logic_uScript_DelayFixedFrame_StopSignal_817);
         logic_uScript_DelayFixedFrame_DrivenDelay_817 = true;
      }
      {
         bool test = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_817.AfterDelay ;
         if (test == true)
         {
            Relay_In_1153();
         }
      }
   }
   
   /// <summary>
   /// Polling entry for the delay. Both DrivenDelay() and AfterDelay must be true; for example, a
   /// delay whose DrivenDelay() returns false does not continue on that call even if AfterDelay is
   /// set.
   /// </summary>
   private void Relay_DrivenDelay_817()
   {
      {
         logic_uScript_DelayFixedFrame_DrivenDelay_817 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_817.DrivenDelay() ;
         bool test = logic_uScript_DelayFixedFrame_DrivenDelay_817 && this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_817.AfterDelay ;
         if (test == true)
         {
            Relay_In_1153();
         }
      }
   }
   
   /// <summary>
   /// A second delay with the same structure as the 817 group, leading to Relay_In_1182. It has its
   /// own node instance and its own DrivenDelay flag.
   /// </summary>
   private void Relay_In_818()
   {
      {
         this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_818.In(logic_uScript_DelayFixedFrame_Duration_818, logic_uScript_DelayFixedFrame_Fps_818, logic_uScript_DelayFixedFrame_SingleFrame_818, logic_uScript_DelayFixedFrame_StopSignal_818);
         logic_uScript_DelayFixedFrame_DrivenDelay_818 = true;
      }
      {
         bool test = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_818.AfterDelay ;
         if (test == true)
         {
            Relay_In_1182();
         }
      }
   }
   
   /// <summary>
   /// Like Relay_Stop_817, this can reach Relay_In_1182 in the same call if AfterDelay is already
   /// set.
   /// </summary>
   private void Relay_Stop_818()
   {
      {
         this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_818.Stop(logic_uScript_DelayFixedFrame_Duration_818, logic_uScript_DelayFixedFrame_Fps_818, logic_uScript_DelayFixedFrame_SingleFrame_818, logic_uScript_DelayFixedFrame_StopSignal_818);
         logic_uScript_DelayFixedFrame_DrivenDelay_818 = true;
      }
      {
         bool test = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_818.AfterDelay ;
         if (test == true)
         {
            Relay_In_1182();
         }
      }
   }
   
   /// <summary>
   /// Continues only when DrivenDelay() and AfterDelay are both true on the same poll.
   /// </summary>
   private void Relay_DrivenDelay_818()
   {
      {
         logic_uScript_DelayFixedFrame_DrivenDelay_818 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_818.DrivenDelay() ;
         bool test = logic_uScript_DelayFixedFrame_DrivenDelay_818 && this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_818.AfterDelay ;
         if (test == true)
         {
            Relay_In_1182();
         }
      }
   }
   
   /// <summary>
   /// Picks which side's absorption effects to create from three boolean fields, checked in a fixed
   /// order: west first, then east (Relay_In_821), then north (Relay_In_824). For example, with
   /// west false and east true, the right-side chain from Relay_In_837 runs and north is never
   /// read.
   /// </summary>
   private void Relay_In_819()
   {
      {
         logic_uScriptCon_CompareBool_Bool_819 = this.local_west_pos_System_Boolean;
         this.logic_uScriptCon_CompareBool_uScriptCon_CompareBool_819.In(logic_uScriptCon_CompareBool_Bool_819);
         bool test1 = this.logic_uScriptCon_CompareBool_uScriptCon_CompareBool_819.True ;
         bool test2 = this.logic_uScriptCon_CompareBool_uScriptCon_CompareBool_819.False ;
         if (test1 == true)
         {
            Relay_In_827();
         }
         if (test2 == true)
         {
            Relay_In_821();
         }
      }
   }
   
   /// <summary>
   /// East check, reached only when west was false. True starts the right-side chain, and False
   /// passes on to the north check.
   /// </summary>
   private void Relay_In_821()
   {
      {
         logic_uScriptCon_CompareBool_Bool_821 = this.local_east_pos_System_Boolean;
         this.logic_uScriptCon_CompareBool_uScriptCon_CompareBool_821.In(logic_uScriptCon_CompareBool_Bool_821);
         bool test1 = this.logic_uScriptCon_CompareBool_uScriptCon_CompareBool_821.True ;
         bool test2 = this.logic_uScriptCon_CompareBool_uScriptCon_CompareBool_821.False ;
         if (test1 == true)
         {
            Relay_In_837();
         }
         if (test2 == true)
         {
            Relay_In_824();
         }
      }
   }
   
   /// <summary>
   /// Last check of the side choice. It has no False branch, so if west, east and north are all
   /// false, no effects are created and the chain ends here.
   /// </summary>
   private void Relay_In_824()
   {
      {
         logic_uScriptCon_CompareBool_Bool_824 = this.local_north_pos_System_Boolean;
         this.logic_uScriptCon_CompareBool_uScriptCon_CompareBool_824.In(logic_uScriptCon_CompareBool_Bool_824);
         bool test1 = this.logic_uScriptCon_CompareBool_uScriptCon_CompareBool_824.True ;
         if (test1 == true)
         {
            Relay_In_846();
         }
      }
   }
   
   /// <summary>
   /// Third and last left-side effect, stored in local_p_absorption_left3_BossEffectBody. On Out
   /// the chain hands off to Relay_In_1473.
   /// </summary>
   private void Relay_In_825()
   {
      {
         logic_uScript_BossBaseCreateBossEffect_bossBase_825 = this.local_BossBase_BossBase;
         this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_825.In(logic_uScript_BossBaseCreateBossEffect_bossBase_825, logic_uScript_BossBaseCreateBossEffect_name_825, out logic_uScript_BossBaseCreateBossEffect_effectBody_825);
         local_p_absorption_left3_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_825;
      }
      {
         bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_825.Out ;
         if (test == true)
         {
            Relay_In_1473();
         }
      }
   }
   
   /// <summary>
   /// Middle left-side step. It stores left2 and then creates left3 through Relay_In_825.
   /// </summary>
   private void Relay_In_826()
   {
      {
         logic_uScript_BossBaseCreateBossEffect_bossBase_826 = this.local_BossBase_BossBase;
         this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_826.In(logic_uScript_BossBaseCreateBossEffect_bossBase_826, logic_uScript_BossBaseCreateBossEffect_name_826, out logic_uScript_BossBaseCreateBossEffect_effectBody_826);
         local_p_absorption_left2_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_826;
      }
      {
         bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_826.Out ;
         if (test == true)
         {
            Relay_In_825();
         }
      }
   }
   
   /// <summary>
   /// Starts the left-side chain: left1 here, then left2 in Relay_In_826, then left3 in
   /// Relay_In_825. If Out is false at any step, the chain stops, and the later fields keep
   /// whatever bodies they held before.
   /// </summary>
   private void Relay_In_827()
   {
      {
         logic_uScript_BossBaseCreateBossEffect_bossBase_827 = this.local_BossBase_BossBase;
         this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_827.In(logic_uScript_BossBaseCreateBossEffect_bossBase_827, logic_uScript_BossBaseCreateBossEffect_name_827, out logic_uScript_BossBaseCreateBossEffect_effectBody_827);
         local_p_absorption_left1_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_827;
      }
      {
         bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_827.Out ;
         if (test == true)
         {
            Relay_In_826();
         }
      }
   }
   
   /// <summary>
   /// Right-side counterpart of the left chain: right1 here, then Relay_In_839 and Relay_In_842,
   /// ending at Relay_In_1474.
   /// </summary>
   private void Relay_In_837()
   {
      {
         logic_uScript_BossBaseCreateBossEffect_bossBase_837 = this.local_BossBase_BossBase;
         this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_837.In(logic_uScript_BossBaseCreateBossEffect_bossBase_837, logic_uScript_BossBaseCreateBossEffect_name_837, out logic_uScript_BossBaseCreateBossEffect_effectBody_837);
         local_p_absorption_right1_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_837;
      }
      {
         bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_837.Out ;
         if (test == true)
         {
            Relay_In_839();
         }
      }
   }
   
   /// <summary>
   /// Stores right2 and continues to the last right-side effect.
   /// </summary>
   private void Relay_In_839()
   {
      {
         logic_uScript_BossBaseCreateBossEffect_bossBase_839 = this.local_BossBase_BossBase;
         this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_839.In(logic_uScript_BossBaseCreateBossEffect_bossBase_839, logic_uScript_BossBaseCreateBossEffect_name_839, out logic_uScript_BossBaseCreateBossEffect_effectBody_839);
         local_p_absorption_right2_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_839;
      }
      {
         bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_839.Out ;
         if (test == true)
         {
            Relay_In_842();
         }
      }
   }
   
   /// <summary>
   /// Stores right3 and hands off to Relay_In_1474 when Out is set.
   /// </summary>
   private void Relay_In_842()
   {
      {
         logic_uScript_BossBaseCreateBossEffect_bossBase_842 = this.local_BossBase_BossBase;
         this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_842.In(logic_uScript_BossBaseCreateBossEffect_bossBase_842, logic_uScript_BossBaseCreateBossEffect_name_842, out logic_uScript_BossBaseCreateBossEffect_effectBody_842);
         local_p_absorption_right3_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_842;
      }
      {
         bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_842.Out ;
         if (test == true)
         {
            Relay_In_1474();
         }
      }
   }
   
   /// <summary>
   /// Front-side chain: front1 here, then Relay_In_848 and Relay_In_851, ending at Relay_In_1484.
   /// </summary>
   private void Relay_In_846()
   {
      {
         logic_uScript_BossBaseCreateBossEffect_bossBase_846 = this.local_BossBase_BossBase;
         this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_846.In(logic_uScript_BossBaseCreateBossEffect_bossBase_846, logic_uScript_BossBaseCreateBossEffect_name_846, out logic_uScript_BossBaseCreateBossEffect_effectBody_846);
         local_p_absorption_front1_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_846;
      }
      {
         bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_846.Out ;
         if (test == true)
         {
            Relay_In_848();
         }
      }
   }
   
   /// <summary>
   /// Stores front2 and continues to front3.
   /// </summary>
   private void Relay_In_848()
   {
      {
         logic_uScript_BossBaseCreateBossEffect_bossBase_848 = this.local_BossBase_BossBase;
         this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_848.In(logic_uScript_BossBaseCreateBossEffect_bossBase_848, logic_uScript_BossBaseCreateBossEffect_name_848, out logic_uScript_BossBaseCreateBossEffect_effectBody_848);
         local_p_absorption_front2_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_848;
      }
      {
         bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_848.Out ;
         if (test == true)
         {
            Relay_In_851();
         }
      }
   }
   
   /// <summary>
   /// Stores front3 and hands off to Relay_In_1484 when Out is set.
   /// </summary>
   private void Relay_In_851()
   {
      {
         logic_uScript_BossBaseCreateBossEffect_bossBase_851 = this.local_BossBase_BossBase;
         this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_851.In(logic_uScript_BossBaseCreateBossEffect_bossBase_851, logic_uScript_BossBaseCreateBossEffect_name_851, out logic_uScript_BossBaseCreateBossEffect_effectBody_851);
         local_p_absorption_front3_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_851;
      }
      {
         bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_851.Out ;
         if (test == true)
         {
            Relay_In_1484();
         }
      }
   }
   
   /// <summary>
   /// Destroys the body in local_absorption_before_BossEffectBody, then the right-side bodies in
   /// order: right1 in Relay_In_863, right2 in Relay_In_867 and right3 in Relay_In_864, before
   /// Relay_In_1493. It reads the fields as they are when called, so it acts on the bodies stored
   /// by the most recent create chain.
   /// </summary>
   private void Relay_In_853()
   {
      {
         logic_uScript_BossBaseDestroyBossEffect_effectBody_853 = this.local_absorption_before_BossEffectBody;
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_853.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_853);
      }
      {
         bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_853.Out ;
         if (test == true)
         {
            Relay_In_863();
         }
      }
   }
   
   /// <summary>
   /// Begins like Relay_In_853 by destroying the same absorption_before body. It then tears down
   /// the front side, front1, front2 and front3, ending at Relay_In_1492.
   /// </summary>
   private void Relay_In_855()
   {
      {
         logic_uScript_BossBaseDestroyBossEffect_effectBody_855 = this.local_absorption_before_BossEffectBody;
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_855.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_855);
      }
      {
         bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_855.Out ;
         if (test == true)
         {
            Relay_In_873();
         }
      }
   }
   
   /// <summary>
   /// Destroys left2 and continues to left3. It is reached from Relay_In_861.
   /// </summary>
   private void Relay_In_857()
   {
      {
         logic_uScript_BossBaseDestroyBossEffect_effectBody_857 = this.local_p_absorption_left2_BossEffectBody;
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_857.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_857);
      }
      {
         bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_857.Out ;
         if (test == true)
         {
            Relay_In_860();
         }
      }
   }
   
   /// <summary>
   /// Last left-side teardown step. It destroys left3 and hands off to Relay_In_1491.
   /// </summary>
   private void Relay_In_860()
   {
      {
         logic_uScript_BossBaseDestroyBossEffect_effectBody_860 = this.local_p_absorption_left3_BossEffectBody;
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_860.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_860);
      }
      {
         bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_860.Out ;
         if (test == true)
         {
            Relay_In_1491();
         }
      }
   }
   
   /// <summary>
   /// Left-side teardown. Unlike the right and front teardowns, it does not start by destroying
   /// absorption_before. It removes left1 here, then left2 in Relay_In_857 and left3 in
   /// Relay_In_860, ending at Relay_In_1491.
   /// </summary>
   private void Relay_In_861()
   {
      {
         logic_uScript_BossBaseDestroyBossEffect_effectBody_861 = this.local_p_absorption_left1_BossEffectBody;
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_861.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_861);
      }
      {
         bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_861.Out ;
         if (test == true)
         {
            Relay_In_857();
         }
      }
   }
   
   /// <summary>
   /// First right-side teardown step, reached after absorption_before is destroyed in Relay_In_853.
   /// </summary>
   private void Relay_In_863()
   {
      {
         logic_uScript_BossBaseDestroyBossEffect_effectBody_863 = this.local_p_absorption_right1_BossEffectBody;
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_863.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_863);
      }
      {
         bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_863.Out ;
         if (test == true)
         {
            Relay_In_867();
         }
      }
   }
   
   /// <summary>
   /// Destroys right3, the last right-side body; it is reached from Relay_In_867 after right2. The
   /// relay numbers here do not follow the teardown order.
   /// </summary>
   private void Relay_In_864()
   {
      {
         logic_uScript_BossBaseDestroyBossEffect_effectBody_864 = this.local_p_absorption_right3_BossEffectBody;
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_864.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_864);
      }
      {
         bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_864.Out ;
         if (test == true)
         {
            Relay_In_1493();
         }
      }
   }
   
   /// <summary>
   /// Destroys right2, then calls Relay_In_864 for right3.
   /// </summary>
   private void Relay_In_867()
   {
      {
         logic_uScript_BossBaseDestroyBossEffect_effectBody_867 = this.local_p_absorption_right2_BossEffectBody;
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_867.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_867);
      }
      {
         bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_867.Out ;
         if (test == true)
         {
            Relay_In_864();
         }
      }
   }
   
   /// <summary>
   /// Destroys front3 as the last front step and hands off to Relay_In_1492.
   /// </summary>
   private void Relay_In_868()
   {
      {
         logic_uScript_BossBaseDestroyBossEffect_effectBody_868 = this.local_p_absorption_front3_BossEffectBody;
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_868.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_868);
      }
      {
         bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_868.Out ;
         if (test == true)
         {
            Relay_In_1492();
         }
      }
   }
   
   /// <summary>
   /// Destroys front2, then calls Relay_In_868 for front3.
   /// </summary>
   private void Relay_In_870()
   {
      {
         logic_uScript_BossBaseDestroyBossEffect_effectBody_870 = this.local_p_absorption_front2_BossEffectBody;
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_870.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_870);
      }
      {
         bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_870.Out ;
         if (test == true)
         {
            Relay_In_868();
         }
      }
   }
   
   /// <summary>
   /// First front-side teardown step, reached after absorption_before is destroyed in Relay_In_855.
   /// </summary>
   private void Relay_In_873()
   {
      {
         logic_uScript_BossBaseDestroyBossEffect_effectBody_873 = this.local_p_absorption_front1_BossEffectBody;
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_873.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_873);
      }
      {
         bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_873.Out ;
         if (test == true)
         {
            Relay_In_870();
         }
      }
   }
   
   /// <summary>
   /// Separate state test. Yes sends signal 897, which then sets an animator integer and continues
   /// to Relay_In_1587; No goes to Relay_In_1785.
   /// </summary>
   private void Relay_In_891()
   {
      {
         logic_uScript_MecanimStateIs_hash_891 = this.local_statehash_System_Int32;
         this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_891.In(logic_uScript_MecanimStateIs_hash_891, logic_uScript_MecanimStateIs_name_891, logic_uScript_MecanimStateIs_hostOnly_891);
         bool test1 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_891.Yes ;
         bool test2 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_891.No ;
         if (test1 == true)
         {
            Relay_SendSignal_897();
         }
         if (test2 == true)
         {
            Relay_In_1785();
         }
      }
   }
   
   /// <summary>
   /// Last test of the cascade started in Relay_In_799. Its Yes branch shares Relay_SendSignal_901
   /// with Relay_In_895, so two different states lead to the same signal, and No ends the cascade
   /// at Relay_In_1561.
   /// </summary>
   private void Relay_In_894()
   {
      {
         logic_uScript_MecanimStateIs_hash_894 = this.local_statehash_System_Int32;
         this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_894.In(logic_uScript_MecanimStateIs_hash_894, logic_uScript_MecanimStateIs_name_894, logic_uScript_MecanimStateIs_hostOnly_894);
         bool test1 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_894.Yes ;
         bool test2 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_894.No ;
         if (test1 == true)
         {
            Relay_SendSignal_901();
         }
         if (test2 == true)
         {
            Relay_In_1561();
         }
      }
   }
   
   /// <summary>
   /// Fourth test of the cascade. Yes sends signal 901, and No passes the same hash on to
   /// Relay_In_894.
   /// </summary>
   private void Relay_In_895()
   {
      {
         logic_uScript_MecanimStateIs_hash_895 = this.local_statehash_System_Int32;
         this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_895.In(logic_uScript_MecanimStateIs_hash_895, logic_uScript_MecanimStateIs_name_895, logic_uScript_MecanimStateIs_hostOnly_895);
         bool test1 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_895.Yes ;
         bool test2 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_895.No ;
         if (test1 == true)
         {
            Relay_SendSignal_901();
         }
         if (test2 == true)
         {
            Relay_In_894();
         }
      }
   }
   
   /// <summary>
   /// Writes this node's integer value to the named animator parameter on the shared boss, honoring
   /// its hostOnly setting, then continues to Relay_In_1587 on Out.
   /// </summary>
   private void Relay_In_896()
   {
      {
         logic_uScript_BossBaseStateSetInt_bossBase_896 = this.local_BossBase_BossBase;
         this.logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_896.In(logic_uScript_BossBaseStateSetInt_bossBase_896, logic_uScript_BossBaseStateSetInt_name_896, logic_uScript_BossBaseStateSetInt_value_896, logic_uScript_BossBaseStateSetInt_hostOnly_896);
      }
      {
         bool test = this.logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_896.Out ;
         if (test == true)
         {
            Relay_In_1587();
         }
      }
   }
   
   /// <summary>
   /// Unlike Relay_SendSignal_808, this relay reads the signal node's Out flag, and that flag
   /// decides whether the integer write in Relay_In_896 and everything after it runs.
   /// </summary>
   private void Relay_SendSignal_897()
   {
      this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_897.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_897, logic_uScriptAct_SendSignal_signalName_897 );
      {
         bool test = this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_897.Out ;
         if (test == true)
         {
            Relay_In_896();
         }
      }
   }
}
