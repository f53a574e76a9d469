/*
 * Runs a boss's tornado and herald steps as a chain of node relays. Each Relay method copies
 * shared local variables into one node's input fields, calls that node, and calls the next relay
 * only when the node reports the matching output. The shot-effect relays save their returned end
 * time in local_tornado_end_time_System_Single, and delay 1016 uses that value as its wait; when
 * the wait ends, four boss effects are created in turn and a state trigger is set. Two parallel
 * pairs of delays (990 then 992, and 1017 then 1024) send a signal when the second delay starts,
 * then destroy four particle bodies one after another, ending in a SetBool False relay. Every
 * DelayFixed node has In, Stop and DrivenDelay relays with the same output routing, so stopping a
 * delay still reaches its follow-on steps.
 */
using System;
using Random = System.Random;

public partial class boss_016_logic : uScriptLogic
{
   /// <summary>
   /// Starts a shot effect using the tornado4_2 model and particle bodies and keeps the end time it
   /// reports. Nothing is called afterwards, so once the end time is saved this path stops.
   /// </summary>
   private void Relay_In_953()
   {

      {
         {
            // The boss is re-read from the shared local on every call, so a new value in
            // local_BossBase_BossBase is picked up without any other step.
            this.logic_uScript_BossBaseSetShotModelEffectN2N_bossBase_953 = local_BossBase_BossBase;
         }
         {
            this.logic_uScript_BossBaseSetShotModelEffectN2N_modelEffect_953 = local_m_tornado4_2_BossEffectBody;
         }
         {
            this.logic_uScript_BossBaseSetShotModelEffectN2N_particleEffect_953 = local_p_tornado4_2_BossEffectBody;
         }
         // startNodeName, targetNodeName and speed are not assigned in this method, so the node
         // receives whatever those fields already hold.
         this.logic_uScript_BossBaseSetShotModelEffectN2N_uScript_BossBaseSetShotModelEffectN2N_953.In(this.logic_uScript_BossBaseSetShotModelEffectN2N_bossBase_953, this.logic_uScript_BossBaseSetShotModelEffectN2N_modelEffect_953, this.logic_uScript_BossBaseSetShotModelEffectN2N_particleEffect_953, this.logic_uScript_BossBaseSetShotModelEffectN2N_startNodeName_953, this.logic_uScript_BossBaseSetShotModelEffectN2N_targetNodeName_953, this.logic_uScript_BossBaseSetShotModelEffectN2N_speed_953, out this.logic_uScript_BossBaseSetShotModelEffectN2N_endTime_953);
         // Overwrites the shared end time. Relay_In_1016 reads it as its delay duration, so the
         // shot relay that ran last decides how long that delay waits.
         local_tornado_end_time_System_Single = logic_uScript_BossBaseSetShotModelEffectN2N_endTime_953;
      }
   }

   /// <summary>
   /// Same shot-effect step as Relay_In_953, but with the tornado2_2 bodies. It also continues to
   /// Relay_In_945 when the node reports Out.
   /// </summary>
   private void Relay_In_961()
   {

      {
         {
            this.logic_uScript_BossBaseSetShotModelEffectN2N_bossBase_961 = local_BossBase_BossBase;
         }
         {
            this.logic_uScript_BossBaseSetShotModelEffectN2N_modelEffect_961 = local_m_tornado2_2_BossEffectBody;
         }
         {
            this.logic_uScript_BossBaseSetShotModelEffectN2N_particleEffect_961 = local_p_tornado2_2_BossEffectBody;
         }
         this.logic_uScript_BossBaseSetShotModelEffectN2N_uScript_BossBaseSetShotModelEffectN2N_961.In(this.logic_uScript_BossBaseSetShotModelEffectN2N_bossBase_961, this.logic_uScript_BossBaseSetShotModelEffectN2N_modelEffect_961, this.logic_uScript_BossBaseSetShotModelEffectN2N_particleEffect_961, this.logic_uScript_BossBaseSetShotModelEffectN2N_startNodeName_961, this.logic_uScript_BossBaseSetShotModelEffectN2N_targetNodeName_961, this.logic_uScript_BossBaseSetShotModelEffectN2N_speed_961, out this.logic_uScript_BossBaseSetShotModelEffectN2N_endTime_961);
         // The end time is saved before Out is checked, so the shared value changes even when the
         // chain does not continue.
         local_tornado_end_time_System_Single = logic_uScript_BossBaseSetShotModelEffectN2N_endTime_961;
         bool test_0 = this.logic_uScript_BossBaseSetShotModelEffectN2N_uScript_BossBaseSetShotModelEffectN2N_961.Out;
         if (test_0 == true)
         {
            Relay_In_945();
         }
      }
   }

   /// <summary>
   /// Second link of an eight-step teardown that starts at Relay_In_971. The model bodies
   /// tornado1_2 to tornado4_2 are destroyed first (971, 966, 972, 981), then the matching particle
   /// bodies (975, 973, 980, 970). Each link calls the next only when its destroy node reports Out,
   /// so a link that does not report Out leaves every later body in place.
   /// </summary>
   private void Relay_In_966()
   {

      {
         {
            this.logic_uScript_BossBaseDestroyBossEffect_effectBody_966 = local_m_tornado2_2_BossEffectBody;
         }
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_966.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_966);
         bool test_0 = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_966.Out;
         if (test_0 == true)
         {
            Relay_In_972();
         }
      }
   }

   /// <summary>
   /// Last link of the teardown begun at Relay_In_971. It destroys the tornado4_2 particle body and
   /// does not read Out, because no relay follows it.
   /// </summary>
   private void Relay_In_970()
   {

      {
         {
            this.logic_uScript_BossBaseDestroyBossEffect_effectBody_970 = local_p_tornado4_2_BossEffectBody;
         }
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_970.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_970);
      }
   }

   /// <summary>
   /// Entry point of the eight-step teardown. It destroys the tornado1_2 model body and then hands
   /// on to Relay_In_966 for the tornado2_2 model body.
   /// </summary>
   private void Relay_In_971()
   {

      {
         {
            this.logic_uScript_BossBaseDestroyBossEffect_effectBody_971 = local_m_tornado1_2_BossEffectBody;
         }
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_971.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_971);
         bool test_0 = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_971.Out;
         if (test_0 == true)
         {
            Relay_In_966();
         }
      }
   }

   /// <summary>
   /// Third link of the teardown. It removes the tornado3_2 model body and then calls Relay_In_981
   /// for the last model body.
   /// </summary>
   private void Relay_In_972()
   {

      {
         {
            this.logic_uScript_BossBaseDestroyBossEffect_effectBody_972 = local_m_tornado3_2_BossEffectBody;
         }
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_972.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_972);
         bool test_0 = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_972.Out;
         if (test_0 == true)
         {
            Relay_In_981();
         }
      }
   }

   /// <summary>
   /// Sixth link of the teardown. It removes the tornado2_2 particle body and then moves to the
   /// tornado3_2 particle body in Relay_In_980.
   /// </summary>
   private void Relay_In_973()
   {

      {
         {
            this.logic_uScript_BossBaseDestroyBossEffect_effectBody_973 = local_p_tornado2_2_BossEffectBody;
         }
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_973.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_973);
         bool test_0 = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_973.Out;
         if (test_0 == true)
         {
            Relay_In_980();
         }
      }
   }

   /// <summary>
   /// Fifth link of the teardown and the first particle body. Relay_In_981 reaches it only after
   /// all four model bodies have been handled.
   /// </summary>
   private void Relay_In_975()
   {

      {
         {
            this.logic_uScript_BossBaseDestroyBossEffect_effectBody_975 = local_p_tornado1_2_BossEffectBody;
         }
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_975.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_975);
         bool test_0 = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_975.Out;
         if (test_0 == true)
         {
            Relay_In_973();
         }
      }
   }

   /// <summary>
   /// Seventh link of the teardown. It removes the tornado3_2 particle body and then calls the
   /// final link, Relay_In_970.
   /// </summary>
   private void Relay_In_980()
   {

      {
         {
            this.logic_uScript_BossBaseDestroyBossEffect_effectBody_980 = local_p_tornado3_2_BossEffectBody;
         }
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_980.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_980);
         bool test_0 = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_980.Out;
         if (test_0 == true)
         {
            Relay_In_970();
         }
      }
   }

   /// <summary>
   /// Fourth link of the teardown and the last model body. On Out the chain turns to the particle
   /// bodies, starting at Relay_In_975.
   /// </summary>
   private void Relay_In_981()
   {

      {
         {
            this.logic_uScript_BossBaseDestroyBossEffect_effectBody_981 = local_m_tornado4_2_BossEffectBody;
         }
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_981.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_981);
         bool test_0 = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_981.Out;
         if (test_0 == true)
         {
            Relay_In_975();
         }
      }
   }

   /// <summary>
   /// Sends the configured signal to the configured object. It is reached only from the Stopped
   /// output of delay 1016, and nothing runs after it.
   /// </summary>
   private void Relay_SendSignal_982()
   {

      //pass Variables
      {
         this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_982.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_982, this.logic_uScriptAct_SendSignal_signalName_982);
      }
   }

   /// <summary>
   /// Reached from the Immediate output of delay 1024, so the signal goes out as soon as that delay
   /// starts. On Out the flow continues to Relay_In_1201.
   /// </summary>
   private void Relay_SendSignal_983()
   {

      //pass Variables
      {
         this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_983.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_983, this.logic_uScriptAct_SendSignal_signalName_983);
         bool test_0 = this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_983.Out;
         if (test_0 == true)
         {
            Relay_In_1201();
         }
      }
   }

   /// <summary>
   /// Counterpart of signal 983 for the first tornado pair. It is reached from delay 992's
   /// Immediate output and continues to Relay_In_1200 on Out.
   /// </summary>
   private void Relay_SendSignal_984()
   {

      //pass Variables
      {
         this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_984.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_984, this.logic_uScriptAct_SendSignal_signalName_984);
         bool test_0 = this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_984.Out;
         if (test_0 == true)
         {
            Relay_In_1200();
         }
      }
   }

   /// <summary>
   /// Sends its signal without reading Out, so no relay follows it.
   /// </summary>
   private void Relay_SendSignal_985()
   {

      //pass Variables
      {
         this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_985.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_985, this.logic_uScriptAct_SendSignal_signalName_985);
      }
   }

   /// <summary>
   /// The True and False relays share node 986 and its Target field. Either one writes the result
   /// into local_loop_on_1_System_Boolean before moving on to Relay_In_1081, so that step always
   /// sees the flag already updated.
   /// </summary>
   private void Relay_True_986()
   {

      //pass Variables
      {
         this.logic_uScriptAct_SetBool_uScriptAct_SetBool_986.True(out this.logic_uScriptAct_SetBool_Target_986);
         // Copying into the local is what lets other relays see the value. The node's Target field
         // is only that node's own output slot.
         local_loop_on_1_System_Boolean = logic_uScriptAct_SetBool_Target_986;
         bool test_0 = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_986.Out;
         if (test_0 == true)
         {
            Relay_In_1081();
         }
      }
   }

   /// <summary>
   /// The same as Relay_True_986 except for the value written, so both paths end at Relay_In_1081
   /// no matter which value was set.
   /// </summary>
   private void Relay_False_986()
   {

      //pass Variables
      {
         this.logic_uScriptAct_SetBool_uScriptAct_SetBool_986.False(out this.logic_uScriptAct_SetBool_Target_986);
         local_loop_on_1_System_Boolean = logic_uScriptAct_SetBool_Target_986;
         bool test_0 = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_986.Out;
         if (test_0 == true)
         {
            Relay_In_1081();
         }
      }
   }

   /// <summary>
   /// Same pattern as node 986, but it sets local_loop_on_2_System_Boolean and continues to
   /// Relay_In_1082.
   /// </summary>
   private void Relay_True_987()
   {

      //pass Variables
      {
         this.logic_uScriptAct_SetBool_uScriptAct_SetBool_987.True(out this.logic_uScriptAct_SetBool_Target_987);
         local_loop_on_2_System_Boolean = logic_uScriptAct_SetBool_Target_987;
         bool test_0 = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_987.Out;
         if (test_0 == true)
         {
            Relay_In_1082();
         }
      }
   }

   /// <summary>
   /// The False path for node 987. Like the True path, it updates the local before calling
   /// Relay_In_1082.
   /// </summary>
   private void Relay_False_987()
   {

      //pass Variables
      {
         this.logic_uScriptAct_SetBool_uScriptAct_SetBool_987.False(out this.logic_uScriptAct_SetBool_Target_987);
         local_loop_on_2_System_Boolean = logic_uScriptAct_SetBool_Target_987;
         bool test_0 = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_987.Out;
         if (test_0 == true)
         {
            Relay_In_1082();
         }
      }
   }

   /// <summary>
   /// First wait of the first tornado pair, using local_tornedo_wait_time_System_Single. When the
   /// wait ends, the second delay (992) starts; if it is stopped instead, the flow skips to the
   /// particle teardown at Relay_In_996, and the signal from 992 is not sent.
   /// </summary>
   private void Relay_In_990()
   {

      {
         {
            // The duration is re-read from the shared local on every In, Stop and DrivenDelay
            // call. If the local holds 3, each of those calls passes 3 to the node, and a later
            // change is picked up on the next call.
            this.logic_uScript_DelayFixed_Duration_990 = local_tornedo_wait_time_System_Single;
         }
         this.logic_uScript_DelayFixed_uScript_DelayFixed_990.In(this.logic_uScript_DelayFixed_Duration_990, this.logic_uScript_DelayFixed_SingleFrame_990, this.logic_uScript_DelayFixed_StopSignal_990);
         // The flag is set to true after starting. Relay_DrivenDelay_990 later replaces it with
         // the result of the node's own DrivenDelay().
         this.logic_uScript_DelayFixed_DrivenDelay_990 = true;
         // Both outputs are read into locals before either branch runs, so the branch taken first
         // cannot change whether the second branch runs in this call.
         bool test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_990.AfterDelay;
         bool test_1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_990.Stopped;
         if (test_0 == true)
         {
            Relay_In_992();
         }
         if (test_1 == true)
         {
            Relay_In_996();
         }
      }
   }

   /// <summary>
   /// Stop relay for delay 990. It passes the same inputs to Stop and routes AfterDelay and Stopped
   /// exactly as Relay_In_990 does.
   /// </summary>
   private void Relay_Stop_990()
   {

      {
         {
            this.logic_uScript_DelayFixed_Duration_990 = local_tornedo_wait_time_System_Single;
         }
         this.logic_uScript_DelayFixed_uScript_DelayFixed_990.Stop(this.logic_uScript_DelayFixed_Duration_990, this.logic_uScript_DelayFixed_SingleFrame_990, this.logic_uScript_DelayFixed_StopSignal_990);
         this.logic_uScript_DelayFixed_DrivenDelay_990 = true;
         bool test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_990.AfterDelay;
         bool test_1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_990.Stopped;
         if (test_0 == true)
         {
            Relay_In_992();
         }
         if (test_1 == true)
         {
            Relay_In_996();
         }
      }
   }

   /// <summary>
   /// Polled step for delay 990. The outputs are checked only when DrivenDelay() returns true; on
   /// false, nothing downstream runs in this call.
   /// </summary>
   private void Relay_DrivenDelay_990()
   {

      {
         {
            this.logic_uScript_DelayFixed_Duration_990 = local_tornedo_wait_time_System_Single;
         }
         this.logic_uScript_DelayFixed_DrivenDelay_990 = this.logic_uScript_DelayFixed_uScript_DelayFixed_990.DrivenDelay();
         if (this.logic_uScript_DelayFixed_DrivenDelay_990 == true)
         {
            // Unlike the In and Stop relays, this reads the outputs from the node at each if
            // instead of capturing them first, so a branch that runs earlier can affect what a
            // later check sees.
            if (this.logic_uScript_DelayFixed_uScript_DelayFixed_990.AfterDelay)
            {
               Relay_In_992();
            }
            if (this.logic_uScript_DelayFixed_uScript_DelayFixed_990.Stopped)
            {
               Relay_In_996();
            }
         }
      }
   }

   /// <summary>
   /// Second delay of the first tornado pair. Its Immediate output sends signal 984 as soon as it
   /// starts. When it ends or is stopped, the particle teardown at Relay_In_996 runs.
   /// </summary>
   private void Relay_In_992()
   {

      {
         // Duration_992 is not assigned here, unlike delay 990, so the node is given whatever
         // value that field already holds.
         this.logic_uScript_DelayFixed_uScript_DelayFixed_992.In(this.logic_uScript_DelayFixed_Duration_992, this.logic_uScript_DelayFixed_SingleFrame_992, this.logic_uScript_DelayFixed_StopSignal_992);
         this.logic_uScript_DelayFixed_DrivenDelay_992 = true;
         bool test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_992.Immediate;
         bool test_1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_992.AfterDelay;
         bool test_2 = this.logic_uScript_DelayFixed_uScript_DelayFixed_992.Stopped;
         // Immediate is handled first, so the signal goes out before any teardown that the later
         // checks in the same call start.
         if (test_0 == true)
         {
            Relay_SendSignal_984();
         }
         // AfterDelay and Stopped both lead to Relay_In_996, so the particles are removed whether
         // the wait finishes or is cut short.
         if (test_1 == true)
         {
            Relay_In_996();
         }
         if (test_2 == true)
         {
            Relay_In_996();
         }
      }
   }

   /// <summary>
   /// Stop relay for delay 992, with the same three-way routing as Relay_In_992.
   /// </summary>
   private void Relay_Stop_992()
   {

      {
         this.logic_uScript_DelayFixed_uScript_DelayFixed_992.Stop(this.logic_uScript_DelayFixed_Duration_992, this.logic_uScript_DelayFixed_SingleFrame_992, this.logic_uScript_DelayFixed_StopSignal_992);
         this.logic_uScript_DelayFixed_DrivenDelay_992 = true;
         bool test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_992.Immediate;
         bool test_1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_992.AfterDelay;
         bool test_2 = this.logic_uScript_DelayFixed_uScript_DelayFixed_992.Stopped;
         if (test_0 == true)
         {
            Relay_SendSignal_984();
         }
         if (test_1 == true)
         {
            Relay_In_996();
         }
         if (test_2 == true)
         {
            Relay_In_996();
         }
      }
   }

   /// <summary>
   /// Polled relay for delay 992. When DrivenDelay() returns true, it checks Immediate, AfterDelay
   /// and Stopped in that order and reads each one from the node at the moment it is checked.
   /// </summary>
   private void Relay_DrivenDelay_992()
   {

      {
         this.logic_uScript_DelayFixed_DrivenDelay_992 = this.logic_uScript_DelayFixed_uScript_DelayFixed_992.DrivenDelay();
         if (this.logic_uScript_DelayFixed_DrivenDelay_992 == true)
         {
            if (this.logic_uScript_DelayFixed_uScript_DelayFixed_992.Immediate)
            {
               Relay_SendSignal_984();
            }
            if (this.logic_uScript_DelayFixed_uScript_DelayFixed_992.AfterDelay)
            {
               Relay_In_996();
            }
            if (this.logic_uScript_DelayFixed_uScript_DelayFixed_992.Stopped)
            {
               Relay_In_996();
            }
         }
      }
   }

   /// <summary>
   /// Third link of the chain 996, 994, 993, 995. It destroys the tornado3_s particle body and then
   /// moves to the tornado4_s body.
   /// </summary>
   private void Relay_In_993()
   {

      {
         {
            this.logic_uScript_BossBaseDestroyBossEffect_effectBody_993 = local_p_tornado3_s_BossEffectBody;
         }
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_993.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_993);
         bool test_0 = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_993.Out;
         if (test_0 == true)
         {
            Relay_In_995();
         }
      }
   }

   /// <summary>
   /// Second link of the _s particle chain. It destroys the tornado2_s body and on Out calls
   /// Relay_In_993.
   /// </summary>
   private void Relay_In_994()
   {

      {
         {
            this.logic_uScript_BossBaseDestroyBossEffect_effectBody_994 = local_p_tornado2_s_BossEffectBody;
         }
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_994.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_994);
         bool test_0 = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_994.Out;
         if (test_0 == true)
         {
            Relay_In_993();
         }
      }
   }

   /// <summary>
   /// Last link of the _s particle chain. After the tornado4_s body is destroyed, Relay_False_1099
   /// runs, so that step happens only once all four bodies have reported Out.
   /// </summary>
   private void Relay_In_995()
   {

      {
         {
            this.logic_uScript_BossBaseDestroyBossEffect_effectBody_995 = local_p_tornado4_s_BossEffectBody;
         }
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_995.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_995);
         bool test_0 = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_995.Out;
         if (test_0 == true)
         {
            Relay_False_1099();
         }
      }
   }

   /// <summary>
   /// Entry of the _s particle teardown, reached from delay 990's Stopped output or from delay 992
   /// finishing or stopping. It destroys the tornado1_s body first.
   /// </summary>
   private void Relay_In_996()
   {

      {
         {
            this.logic_uScript_BossBaseDestroyBossEffect_effectBody_996 = local_p_tornado1_s_BossEffectBody;
         }
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_996.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_996);
         bool test_0 = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_996.Out;
         if (test_0 == true)
         {
            Relay_In_994();
         }
      }
   }

   /// <summary>
   /// Last step of the creation chain started by delay 1016. It sets a state trigger on the boss,
   /// taking the trigger name and hostOnly flag from this node's own fields, and does not read Out.
   /// </summary>
   private void Relay_In_1001()
   {

      {
         {
            this.logic_uScript_BossBaseStateSetTrigger_bossBase_1001 = local_BossBase_BossBase;
         }
         this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_1001.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_1001, this.logic_uScript_BossBaseStateSetTrigger_name_1001, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_1001);
      }
   }

   /// <summary>
   /// Third link of the chain 1006, 1005, 1002, 1018. It destroys the tornado3_2_s particle body
   /// and then the tornado4_2_s body.
   /// </summary>
   private void Relay_In_1002()
   {

      {
         {
            this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1002 = local_p_tornado3_2_s_BossEffectBody;
         }
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1002.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1002);
         bool test_0 = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1002.Out;
         if (test_0 == true)
         {
            Relay_In_1018();
         }
      }
   }

   /// <summary>
   /// Second creation in the chain 1004, 1003, 1008, 1014. It uses the effect name in its own field
   /// and continues only on Out.
   /// </summary>
   private void Relay_In_1003()
   {

      {
         {
            this.logic_uScript_BossBaseCreateBossEffect_bossBase_1003 = local_BossBase_BossBase;
         }
         // The created body is written only to this node's effectBody field; this method does not
         // copy it into any local.
         this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1003.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_1003, this.logic_uScript_BossBaseCreateBossEffect_name_1003, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_1003);
         bool test_0 = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1003.Out;
         if (test_0 == true)
         {
            Relay_In_1008();
         }
      }
   }

   /// <summary>
   /// First of four boss-effect creations, reached when delay 1016 finishes. The order is 1004,
   /// 1003, 1008, 1014 and then the trigger in Relay_In_1001, and a creation that does not report
   /// Out stops the rest.
   /// </summary>
   private void Relay_In_1004()
   {

      {
         {
            this.logic_uScript_BossBaseCreateBossEffect_bossBase_1004 = local_BossBase_BossBase;
         }
         this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1004.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_1004, this.logic_uScript_BossBaseCreateBossEffect_name_1004, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_1004);
         bool test_0 = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1004.Out;
         if (test_0 == true)
         {
            Relay_In_1003();
         }
      }
   }

   /// <summary>
   /// Second link of the _2_s particle teardown. It destroys the tornado2_2_s body before
   /// Relay_In_1002.
   /// </summary>
   private void Relay_In_1005()
   {

      {
         {
            this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1005 = local_p_tornado2_2_s_BossEffectBody;
         }
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1005.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1005);
         bool test_0 = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1005.Out;
         if (test_0 == true)
         {
            Relay_In_1002();
         }
      }
   }

   /// <summary>
   /// Entry of the _2_s particle teardown, reached from delay 1017's Stopped output or from delay
   /// 1024 finishing or stopping.
   /// </summary>
   private void Relay_In_1006()
   {

      {
         {
            this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1006 = local_p_tornado1_2_s_BossEffectBody;
         }
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1006.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1006);
         bool test_0 = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1006.Out;
         if (test_0 == true)
         {
            Relay_In_1005();
         }
      }
   }

   /// <summary>
   /// Third creation in the chain. On Out it leads to the fourth creation in Relay_In_1014.
   /// </summary>
   private void Relay_In_1008()
   {

      {
         {
            this.logic_uScript_BossBaseCreateBossEffect_bossBase_1008 = local_BossBase_BossBase;
         }
         this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1008.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_1008, this.logic_uScript_BossBaseCreateBossEffect_name_1008, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_1008);
         bool test_0 = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1008.Out;
         if (test_0 == true)
         {
            Relay_In_1014();
         }
      }
   }

   /// <summary>
   /// Fourth and last creation. Only after it reports Out does the state trigger in Relay_In_1001
   /// get set.
   /// </summary>
   private void Relay_In_1014()
   {

      {
         {
            this.logic_uScript_BossBaseCreateBossEffect_bossBase_1014 = local_BossBase_BossBase;
         }
         this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1014.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_1014, this.logic_uScript_BossBaseCreateBossEffect_name_1014, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_1014);
         bool test_0 = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1014.Out;
         if (test_0 == true)
         {
            Relay_In_1001();
         }
      }
   }

   /// <summary>
   /// Waits for the time stored in local_tornado_end_time_System_Single by Relay_In_953 or
   /// Relay_In_961. If the shot relay that ran last stored 2.5, Duration_1016 is set to 2.5 on each
   /// In, Stop and DrivenDelay call. AfterDelay starts the creation chain at Relay_In_1004; Stopped
   /// sends signal 982 instead, and no effects are created.
   /// </summary>
   private void Relay_In_1016()
   {

      {
         {
            this.logic_uScript_DelayFixed_Duration_1016 = local_tornado_end_time_System_Single;
         }
         this.logic_uScript_DelayFixed_uScript_DelayFixed_1016.In(this.logic_uScript_DelayFixed_Duration_1016, this.logic_uScript_DelayFixed_SingleFrame_1016, this.logic_uScript_DelayFixed_StopSignal_1016);
         // As with the other delays, the flag is set to true here and later replaced by the
         // DrivenDelay() result in Relay_DrivenDelay_1016.
         this.logic_uScript_DelayFixed_DrivenDelay_1016 = true;
         bool test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1016.AfterDelay;
         bool test_1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1016.Stopped;
         if (test_0 == true)
         {
            Relay_In_1004();
         }
         if (test_1 == true)
         {
            Relay_SendSignal_982();
         }
      }
   }

   /// <summary>
   /// Stop relay for delay 1016. It uses the same routing, so stopping sends signal 982, while a
   /// delay that has already finished starts the creation chain.
   /// </summary>
   private void Relay_Stop_1016()
   {

      {
         {
            this.logic_uScript_DelayFixed_Duration_1016 = local_tornado_end_time_System_Single;
         }
         this.logic_uScript_DelayFixed_uScript_DelayFixed_1016.Stop(this.logic_uScript_DelayFixed_Duration_1016, this.logic_uScript_DelayFixed_SingleFrame_1016, this.logic_uScript_DelayFixed_StopSignal_1016);
         this.logic_uScript_DelayFixed_DrivenDelay_1016 = true;
         bool test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1016.AfterDelay;
         bool test_1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1016.Stopped;
         if (test_0 == true)
         {
            Relay_In_1004();
         }
         if (test_1 == true)
         {
            Relay_SendSignal_982();
         }
      }
   }

   /// <summary>
   /// Polled relay for delay 1016. It refreshes the duration from the shared end time and routes
   /// the outputs only when DrivenDelay() returns true.
   /// </summary>
   private void Relay_DrivenDelay_1016()
   {

      {
         {
            this.logic_uScript_DelayFixed_Duration_1016 = local_tornado_end_time_System_Single;
         }
         this.logic_uScript_DelayFixed_DrivenDelay_1016 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1016.DrivenDelay();
         if (this.logic_uScript_DelayFixed_DrivenDelay_1016 == true)
         {
            if (this.logic_uScript_DelayFixed_uScript_DelayFixed_1016.AfterDelay)
            {
               Relay_In_1004();
            }
            if (this.logic_uScript_DelayFixed_uScript_DelayFixed_1016.Stopped)
            {
               Relay_SendSignal_982();
            }
         }
      }
   }

   /// <summary>
   /// Mirror of delay 990 for the second tornado pair. It waits
   /// local_tornedo_wait_time_System_Single and then starts delay 1024; if stopped, it goes
   /// straight to the teardown at Relay_In_1006. Delays 990 and 1017 read the same local, so both
   /// get the same duration.
   /// </summary>
   private void Relay_In_1017()
   {

      {
         {
            this.logic_uScript_DelayFixed_Duration_1017 = local_tornedo_wait_time_System_Single;
         }
         this.logic_uScript_DelayFixed_uScript_DelayFixed_1017.In(this.logic_uScript_DelayFixed_Duration_1017, this.logic_uScript_DelayFixed_SingleFrame_1017, this.logic_uScript_DelayFixed_StopSignal_1017);
         this.logic_uScript_DelayFixed_DrivenDelay_1017 = true;
         bool test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1017.AfterDelay;
         bool test_1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1017.Stopped;
         if (test_0 == true)
         {
            Relay_In_1024();
         }
         if (test_1 == true)
         {
            Relay_In_1006();
         }
      }
   }

   /// <summary>
   /// Stop relay for delay 1017, with the same routing as Relay_In_1017.
   /// </summary>
   private void Relay_Stop_1017()
   {

      {
         {
            this.logic_uScript_DelayFixed_Duration_1017 = local_tornedo_wait_time_System_Single;
         }
         this.logic_uScript_DelayFixed_uScript_DelayFixed_1017.Stop(this.logic_uScript_DelayFixed_Duration_1017, this.logic_uScript_DelayFixed_SingleFrame_1017, this.logic_uScript_DelayFixed_StopSignal_1017);
         this.logic_uScript_DelayFixed_DrivenDelay_1017 = true;
         bool test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1017.AfterDelay;
         bool test_1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1017.Stopped;
         if (test_0 == true)
         {
            Relay_In_1024();
         }
         if (test_1 == true)
         {
            Relay_In_1006();
         }
      }
   }

   /// <summary>
   /// Polled relay for delay 1017. It re-reads the shared wait time and checks AfterDelay before
   /// Stopped once DrivenDelay() returns true.
   /// </summary>
   private void Relay_DrivenDelay_1017()
   {

      {
         {
            this.logic_uScript_DelayFixed_Duration_1017 = local_tornedo_wait_time_System_Single;
         }
         this.logic_uScript_DelayFixed_DrivenDelay_1017 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1017.DrivenDelay();
         if (this.logic_uScript_DelayFixed_DrivenDelay_1017 == true)
         {
            if (this.logic_uScript_DelayFixed_uScript_DelayFixed_1017.AfterDelay)
            {
               Relay_In_1024();
            }
            if (this.logic_uScript_DelayFixed_uScript_DelayFixed_1017.Stopped)
            {
               Relay_In_1006();
            }
         }
      }
   }

   /// <summary>
   /// Last link of the _2_s particle teardown. After the tornado4_2_s body reports Out,
   /// Relay_False_1100 runs.
   /// </summary>
   private void Relay_In_1018()
   {

      {
         {
            this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1018 = local_p_tornado4_2_s_BossEffectBody;
         }
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1018.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1018);
         bool test_0 = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1018.Out;
         if (test_0 == true)
         {
            Relay_False_1100();
         }
      }
   }

   /// <summary>
   /// Second delay of the second tornado pair, mirroring delay 992. Immediate sends signal 983 at
   /// once, and both AfterDelay and Stopped lead to the teardown at Relay_In_1006.
   /// </summary>
   private void Relay_In_1024()
   {

      {
         // Duration_1024 is not assigned in any of its relays here, so the node is given whatever
         // value that field already holds.
         this.logic_uScript_DelayFixed_uScript_DelayFixed_1024.In(this.logic_uScript_DelayFixed_Duration_1024, this.logic_uScript_DelayFixed_SingleFrame_1024, this.logic_uScript_DelayFixed_StopSignal_1024);
         this.logic_uScript_DelayFixed_DrivenDelay_1024 = true;
         bool test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1024.Immediate;
         bool test_1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1024.AfterDelay;
         bool test_2 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1024.Stopped;
         if (test_0 == true)
         {
            Relay_SendSignal_983();
         }
         if (test_1 == true)
         {
            Relay_In_1006();
         }
         if (test_2 == true)
         {
            Relay_In_1006();
         }
      }
   }

   /// <summary>
   /// Stop relay for delay 1024, with the same three-way routing as Relay_In_1024.
   /// </summary>
   private void Relay_Stop_1024()
   {

      {
         this.logic_uScript_DelayFixed_uScript_DelayFixed_1024.Stop(this.logic_uScript_DelayFixed_Duration_1024, this.logic_uScript_DelayFixed_SingleFrame_1024, this.logic_uScript_DelayFixed_StopSignal_1024);
         this.logic_uScript_DelayFixed_DrivenDelay_1024 = true;
         bool test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1024.Immediate;
         bool test_1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1024.AfterDelay;
         bool test_2 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1024.Stopped;
         if (test_0 == true)
         {
            Relay_SendSignal_983();
         }
         if (test_1 == true)
         {
            Relay_In_1006();
         }
         if (test_2 == true)
         {
            Relay_In_1006();
         }
      }
   }

   /// <summary>
   /// Polled relay for delay 1024. It checks Immediate, AfterDelay and Stopped in that order,
   /// reading each from the node, but only when DrivenDelay() returns true.
   /// </summary>
   private void Relay_DrivenDelay_1024()
   {

      {
         this.logic_uScript_DelayFixed_DrivenDelay_1024 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1024.DrivenDelay();
         if (this.logic_uScript_DelayFixed_DrivenDelay_1024 == true)
         {
            if (this.logic_uScript_DelayFixed_uScript_DelayFixed_1024.Immediate)
            {
               Relay_SendSignal_983();
            }
            if (this.logic_uScript_DelayFixed_uScript_DelayFixed_1024.AfterDelay)
            {
               Relay_In_1006();
            }
            if (this.logic_uScript_DelayFixed_uScript_DelayFixed_1024.Stopped)
            {
               Relay_In_1006();
            }
         }
      }
   }

   /// <summary>
   /// Handler for the Finished output of the first-contact node. Its body is empty, so nothing
   /// follows when that output fires.
   /// </summary>
   private void Relay_Finished_1025()
   {

   }

   /// <summary>
   /// Starts the first-contact node with the current boss, copied from local_BossBase_BossBase just
   /// before the call.
   /// </summary>
   private void Relay__Start_1025()
   {

      {
         {
            logic_boss_016_first_contact_bossBase_1025 = local_BossBase_BossBase;
         }
         this.logic_boss_016_first_contact_boss_016_first_contact_1025._Start(logic_boss_016_first_contact_bossBase_1025);
      }
   }

   /// <summary>
   /// Destroys the herald1 effect body and continues to Relay_In_695 on Out. Relay_In_1029 and
   /// Relay_In_1032 do the same for herald2 and herald3; they are separate entry points and are not
   /// chained to one another here.
   /// </summary>
   private void Relay_In_1027()
   {

      {
         {
            this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1027 = local_herald1_BossEffectBody;
         }
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1027.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1027);
         bool test_0 = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1027.Out;
         if (test_0 == true)
         {
            Relay_In_695();
         }
      }
   }

   /// <summary>
   /// Herald2 counterpart of Relay_In_1027, continuing to Relay_In_697.
   /// </summary>
   private void Relay_In_1029()
   {

      {
         {
            this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1029 = local_herald2_BossEffectBody;
         }
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1029.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1029);
         bool test_0 = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1029.Out;
         if (test_0 == true)
         {
            Relay_In_697();
         }
      }
   }

   /// <summary>
   /// Herald3 counterpart of Relay_In_1027, continuing to Relay_In_699.
   /// </summary>
   private void Relay_In_1032()
   {

      {
         {
            this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1032 = local_herald3_BossEffectBody;
         }
         this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1032.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1032);
         bool test_0 = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1032.Out;
         if (test_0 == true)
         {
            Relay_In_699();
         }
      }
   }

   /// <summary>
   /// Waits for local_typhoon_herald_System_Single. Unlike the tornado delays, its two outputs lead
   /// to different relays: AfterDelay goes to Relay_In_1035 and Stopped goes to Relay_In_1054.
   /// </summary>
   private void Relay_In_1034()
   {

      {
         {
            this.logic_uScript_DelayFixed_Duration_1034 = local_typhoon_herald_System_Single;
         }
         this.logic_uScript_DelayFixed_uScript_DelayFixed_1034.In(this.logic_uScript_DelayFixed_Duration_1034, this.logic_uScript_DelayFixed_SingleFrame_1034, this.logic_uScript_DelayFixed_StopSignal_1034);
         this.logic_uScript_DelayFixed_DrivenDelay_1034 = true;
         bool test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1034.AfterDelay;
         bool test_1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1034.Stopped;
         if (test_0 == true)
         {
            Relay_In_1035();
         }
         if (test_1 == true)
         {
            Relay_In_1054();
         }
      }
   }

   /// <summary>
   /// Stop relay for delay 1034. It refreshes the duration from the same local and uses the same
   /// split routing.
   /// </summary>
   private void Relay_Stop_1034()
   {

      {
         {
            this.logic_uScript_DelayFixed_Duration_1034 = local_typhoon_herald_System_Single;
         }
         this.logic_uScript_DelayFixed_uScript_DelayFixed_1034.Stop(this.logic_uScript_DelayFixed_Duration_1034, this.logic_uScript_DelayFixed_SingleFrame_1034, this.logic_uScript_DelayFixed_StopSignal_1034);
         this.logic_uScript_DelayFixed_DrivenDelay_1034 = true;
         bool test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1034.AfterDelay;
         bool test_1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1034.Stopped;
         if (test_0 == true)
         {
            Relay_In_1035();
         }
         if (test_1 == true)
         {
            Relay_In_1054();
         }
      }
   }

   /// <summary>
   /// Polled relay for delay 1034. Once DrivenDelay() returns true, AfterDelay leads to
   /// Relay_In_1035 and Stopped to Relay_In_1054, each read from the node when it is checked.
   /// </summary>
   private void Relay_DrivenDelay_1034()
   {

      {
         {
            this.logic_uScript_DelayFixed_Duration_1034 = local_typhoon_herald_System_Single;
         }
         this.logic_uScript_DelayFixed_DrivenDelay_1034 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1034.DrivenDelay();
         if (this.logic_uScript_DelayFixed_DrivenDelay_1034 == true)
         {
            if (this.logic_uScript_DelayFixed_uScript_DelayFixed_1034.AfterDelay)
            {
               Relay_In_1035();
            }
            if (this.logic_uScript_DelayFixed_uScript_DelayFixed_1034.Stopped)
            {
               Relay_In_1054();
            }
         }
      }
   }
}
