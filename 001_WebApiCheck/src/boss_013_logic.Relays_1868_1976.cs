/*
 * Relay methods for a boss node graph. Each one copies shared local_ values into a node's input
 * fields, runs that node, reads its output flags and calls the next relay, so control moves
 * through the partial class as a chain of nested calls. Relays share state through class fields:
 * local_BossBase_BossBase goes to many nodes, and other locals are written by one relay and read
 * by a later one, such as a posture position that is split into components and rebuilt into a
 * vector. Becoming host starts the longest chain here: two signals, a state int, a weak-target
 * check, a state transition, an optional loop-sound stop, then a move built from the boss posture.
 * Other chains create three boss effects in turn, compare the AI level to set an animation speed
 * and counter, and step the current weak target onward when its name matches.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[FriendlyNameAttribute("Untitled", "")]
[NodePath("Graphs")]
[Serializable]
public partial class boss_013_logic : uScriptLogic
{
   /// <summary>
   /// Stops the looping sound held in local_nt_bat_195_UnityEngine_AudioSource. Relay_In_1951 stops
   /// the same source, but this relay reads no output flag, so no chain continues from it.
   /// </summary>
   private void Relay_In_1868()
   {
      logic_uScript_StopLoopSound_handle_1868 = local_nt_bat_195_UnityEngine_AudioSource;
      logic_uScript_StopLoopSound_uScript_StopLoopSound_1868.In(logic_uScript_StopLoopSound_handle_1868);
   }

   /// <summary>
   /// Tests the animator state against local_statehash_System_Int32. A Yes starts the three-effect
   /// chain at Relay_In_1876, and a No goes to Relay_In_1666. The name and hostOnly inputs keep
   /// whatever values those fields already hold.
   /// </summary>
   private void Relay_In_1869()
   {
      logic_uScript_MecanimStateIs_hash_1869 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1869.In(logic_uScript_MecanimStateIs_hash_1869, logic_uScript_MecanimStateIs_name_1869, logic_uScript_MecanimStateIs_hostOnly_1869);
      //   True
      bool test_1869 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1869.Yes;
      //   False
      bool test_1870 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1869.No;
      // The two results are tested with separate ifs rather than else, so each branch depends only
      // on its own flag.
      if (true == test_1869)
      {
         Relay_In_1876();
      }
      if (true == test_1870)
      {
         Relay_In_1666();
      }
   }

   /// <summary>
   /// Last link of the effect chain. It stores the body in local_p_mode_change3_BossEffectBody and
   /// reads no output, so nothing follows.
   /// </summary>
   private void Relay_In_1874()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_1874 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1874.In(logic_uScript_BossBaseCreateBossEffect_bossBase_1874, logic_uScript_BossBaseCreateBossEffect_name_1874, out logic_uScript_BossBaseCreateBossEffect_effectBody_1874);
      //   effectBody
      local_p_mode_change3_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_1874;
   }

   /// <summary>
   /// First of three linked effect creations. This one fills local_p_mode_change1, Relay_In_1879
   /// fills change2 and Relay_In_1874 fills change3, and each runs only when the previous node
   /// reports Out. All three receive the same boss, so the only input that can differ between them
   /// is each node's own name field.
   /// </summary>
   private void Relay_In_1876()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_1876 = local_BossBase_BossBase;
      // The effect body comes back through an out argument and is stored before Out is checked, so
      // change1 is written even if the chain stops here.
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1876.In(logic_uScript_BossBaseCreateBossEffect_bossBase_1876, logic_uScript_BossBaseCreateBossEffect_name_1876, out logic_uScript_BossBaseCreateBossEffect_effectBody_1876);
      //   effectBody
      local_p_mode_change1_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_1876;
      //   Out
      bool test_1879 = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1876.Out;
      if (true == test_1879)
      {
         Relay_In_1879();
      }
   }

   /// <summary>
   /// Second effect of the chain. Its test variable is named after the next relay, Relay_In_1874,
   /// not after this node.
   /// </summary>
   private void Relay_In_1879()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_1879 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1879.In(logic_uScript_BossBaseCreateBossEffect_bossBase_1879, logic_uScript_BossBaseCreateBossEffect_name_1879, out logic_uScript_BossBaseCreateBossEffect_effectBody_1879);
      //   effectBody
      local_p_mode_change2_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_1879;
      //   Out
      bool test_1874 = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1879.Out;
      if (true == test_1874)
      {
         Relay_In_1874();
      }
   }

   /// <summary>
   /// Compares the node's preset A against local_ai_level_System_Single. Equal values set
   /// local_change_on_System_Boolean true through Relay_True_1883 and go on to the speed step,
   /// while any difference goes to Relay_In_405. For example, if A held 2 and the level were 2,
   /// EqualTo would take the first path; a level of 3 would give NotEqualTo.
   /// </summary>
   private void Relay_In_1880()
   {
      logic_uScriptCon_CompareFloat_B_1880 = local_ai_level_System_Single;
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_1880.In(logic_uScriptCon_CompareFloat_A_1880, logic_uScriptCon_CompareFloat_B_1880);
      //   ==
      bool test_1881 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_1880.EqualTo;
      //   !=
      bool test_1882 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_1880.NotEqualTo;
      if (true == test_1881)
      {
         Relay_True_1883();
      }
      if (true == test_1882)
      {
         Relay_In_405();
      }
   }

   /// <summary>
   /// Sets local_change_on_System_Boolean to true and continues at Relay_In_1884. Relay_False_1883
   /// below writes false and continues the same way, so both paths reach the speed and counter
   /// steps.
   /// </summary>
   private void Relay_True_1883()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_1883.True(out logic_uScriptAct_SetBool_Target_1883);
      //   Target
      local_change_on_System_Boolean = logic_uScriptAct_SetBool_Target_1883;
      //   Out
      bool test_1884 = logic_uScriptAct_SetBool_uScriptAct_SetBool_1883.Out;
      if (true == test_1884)
      {
         Relay_In_1884();
      }
   }

   private void Relay_False_1883()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_1883.False(out logic_uScriptAct_SetBool_Target_1883);
      //   Target
      local_change_on_System_Boolean = logic_uScriptAct_SetBool_Target_1883;
      //   Out
      bool test_1884 = logic_uScriptAct_SetBool_uScriptAct_SetBool_1883.Out;
      if (true == test_1884)
      {
         Relay_In_1884();
      }
   }

   /// <summary>
   /// Applies the value in the node's own speed field to the boss, then checks the change counter
   /// in Relay_In_1890.
   /// </summary>
   private void Relay_In_1884()
   {
      logic_uScript_BossBaseSetAnimSpeed_bossBase_1884 = local_BossBase_BossBase;
      logic_uScript_BossBaseSetAnimSpeed_uScript_BossBaseSetAnimSpeed_1884.In(logic_uScript_BossBaseSetAnimSpeed_bossBase_1884, logic_uScript_BossBaseSetAnimSpeed_speed_1884);
      //   Out
      bool test_1890 = logic_uScript_BossBaseSetAnimSpeed_uScript_BossBaseSetAnimSpeed_1884.Out;
      if (true == test_1890)
      {
         Relay_In_1890();
      }
   }

   /// <summary>
   /// Writes the node's preset value into local_chg_cnt_System_Int32, then fires the state trigger.
   /// If that value differs from A in Relay_In_1890 and A stays unchanged, a later pass through
   /// that relay stops before reaching this step.
   /// </summary>
   private void Relay_In_1889()
   {
      logic_uScriptAct_SetInt_uScriptAct_SetInt_1889.In(logic_uScriptAct_SetInt_Value_1889, out logic_uScriptAct_SetInt_Target_1889);
      //   Target
      local_chg_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_1889;
      //   Out
      bool test_1892 = logic_uScriptAct_SetInt_uScriptAct_SetInt_1889.Out;
      if (true == test_1892)
      {
         Relay_In_1892();
      }
   }

   /// <summary>
   /// Compares the preset A with the current local_chg_cnt_System_Int32, and only a match
   /// continues, to Relay_In_1889. A mismatch ends the chain with no trigger set: an A of 0 with a
   /// counter of 0 goes on, but a counter of 1 stops.
   /// </summary>
   private void Relay_In_1890()
   {
      logic_uScriptCon_CompareInt_B_1890 = local_chg_cnt_System_Int32;
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_1890.In(logic_uScriptCon_CompareInt_A_1890, logic_uScriptCon_CompareInt_B_1890);
      //   ==
      bool test_1891 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_1890.EqualTo;
      if (true == test_1891)
      {
         Relay_In_1889();
      }
   }

   /// <summary>
   /// Sets a trigger on the boss state using the name and hostOnly fields as they stand; nothing
   /// follows.
   /// </summary>
   private void Relay_In_1892()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_1892 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_1892.In(logic_uScript_BossBaseStateSetTrigger_bossBase_1892, logic_uScript_BossBaseStateSetTrigger_name_1892, logic_uScript_BossBaseStateSetTrigger_hostOnly_1892);
   }

   /// <summary>
   /// Sends the node's signal name to its object, then continues at Relay_In_1524 when the node
   /// reports Out.
   /// </summary>
   private void Relay_SendSignal_1894()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1894.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1894, logic_uScriptAct_SendSignal_signalName_1894);
      //   Out
      bool test_1524 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1894.Out;
      if (true == test_1524)
      {
         Relay_In_1524();
      }
   }

   /// <summary>
   /// Writes true to local_land_mode_System_Boolean, and Relay_False_1896 writes false. Both
   /// continue at Relay_In_109, so the caller chooses only the value.
   /// </summary>
   private void Relay_True_1896()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_1896.True(out logic_uScriptAct_SetBool_Target_1896);
      //   Target
      local_land_mode_System_Boolean = logic_uScriptAct_SetBool_Target_1896;
      //   Out
      bool test_109 = logic_uScriptAct_SetBool_uScriptAct_SetBool_1896.Out;
      if (true == test_109)
      {
         Relay_In_109();
      }
   }

   private void Relay_False_1896()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_1896.False(out logic_uScriptAct_SetBool_Target_1896);
      //   Target
      local_land_mode_System_Boolean = logic_uScriptAct_SetBool_Target_1896;
      //   Out
      bool test_109 = logic_uScriptAct_SetBool_uScriptAct_SetBool_1896.Out;
      if (true == test_109)
      {
         Relay_In_109();
      }
   }

   /// <summary>
   /// Starts moving the boss to local_1926_UnityEngine_Vector3, the vector built by Relay_In_1909,
   /// at speed local_1898_System_Single. The range and stop signals come from the node's own
   /// fields.
   /// </summary>
   private void Relay_In_1899()
   {
      logic_uScript_BossBaseMoveTo_bossBase0_1899 = local_BossBase_BossBase;
      logic_uScript_BossBaseMoveTo_to0_1899 = local_1926_UnityEngine_Vector3;
      logic_uScript_BossBaseMoveTo_speed0_1899 = local_1898_System_Single;
      logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_1899.In(logic_uScript_BossBaseMoveTo_bossBase0_1899, logic_uScript_BossBaseMoveTo_to0_1899, logic_uScript_BossBaseMoveTo_range0_1899, logic_uScript_BossBaseMoveTo_speed0_1899, logic_uScript_BossBaseMoveTo_stopSignals_1899);
      // Marks the move node as active. Relay_Driven_1899 later replaces this value with the node's
      // own Driven() result.
      logic_uScript_BossBaseMoveTo_Driven_1899 = true;
   }

   /// <summary>
   /// Cancels the move with the same inputs, re-read from the locals so the node sees their current
   /// values. Driven is set as in Relay_In_1899.
   /// </summary>
   private void Relay_Cancel_1899()
   {
      logic_uScript_BossBaseMoveTo_bossBase0_1899 = local_BossBase_BossBase;
      logic_uScript_BossBaseMoveTo_to0_1899 = local_1926_UnityEngine_Vector3;
      logic_uScript_BossBaseMoveTo_speed0_1899 = local_1898_System_Single;
      logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_1899.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_1899, logic_uScript_BossBaseMoveTo_to0_1899, logic_uScript_BossBaseMoveTo_range0_1899, logic_uScript_BossBaseMoveTo_speed0_1899, logic_uScript_BossBaseMoveTo_stopSignals_1899);
      logic_uScript_BossBaseMoveTo_Driven_1899 = true;
   }

   /// <summary>
   /// Refreshes the inputs and stores Driven() in the flag. The branch on a true result is empty,
   /// so no relay follows from here.
   /// </summary>
   private void Relay_Driven_1899()
   {
      logic_uScript_BossBaseMoveTo_bossBase0_1899 = local_BossBase_BossBase;
      logic_uScript_BossBaseMoveTo_to0_1899 = local_1926_UnityEngine_Vector3;
      logic_uScript_BossBaseMoveTo_speed0_1899 = local_1898_System_Single;
      logic_uScript_BossBaseMoveTo_Driven_1899 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_1899.Driven();
      if (true == logic_uScript_BossBaseMoveTo_Driven_1899)
      {
      }
   }

   /// <summary>
   /// Second signal of the host chain. On Out it sets a state int through Relay_In_1917.
   /// </summary>
   private void Relay_SendSignal_1901()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1901.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1901, logic_uScriptAct_SendSignal_signalName_1901);
      //   Out
      bool test_1917 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1901.Out;
      if (true == test_1917)
      {
         Relay_In_1917();
      }
   }

   /// <summary>
   /// Reads the current weak target name into local_1904_System_String and passes it to
   /// Relay_In_1916 for comparison.
   /// </summary>
   private void Relay_In_1902()
   {
      logic_uScript_BossBaseGetCurrentWeak_bossBase_1902 = local_BossBase_BossBase;
      logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_1902.In(logic_uScript_BossBaseGetCurrentWeak_bossBase_1902, out logic_uScript_BossBaseGetCurrentWeak_targetName_1902);
      //   targetName
      local_1904_System_String = logic_uScript_BossBaseGetCurrentWeak_targetName_1902;
      //   Out
      bool test_1916 = logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_1902.Out;
      if (true == test_1916)
      {
         Relay_In_1916();
      }
   }

   /// <summary>
   /// Takes the posture position in local_1918_UnityEngine_Vector3 and copies out only its Y, into
   /// local_1920_System_Single, before Relay_In_1909 builds a vector.
   /// </summary>
   private void Relay_In_1907()
   {
      logic_uScriptAct_GetComponentsVector3_InputVector3_1907 = local_1918_UnityEngine_Vector3;
      logic_uScriptAct_GetComponentsVector3_uScriptAct_GetComponentsVector3_1907.In(logic_uScriptAct_GetComponentsVector3_InputVector3_1907, out logic_uScriptAct_GetComponentsVector3_X_1907, out logic_uScriptAct_GetComponentsVector3_Y_1907, out logic_uScriptAct_GetComponentsVector3_Z_1907);
      //   Y
      local_1920_System_Single = logic_uScriptAct_GetComponentsVector3_Y_1907;
      //   Out
      bool test_1909 = logic_uScriptAct_GetComponentsVector3_uScriptAct_GetComponentsVector3_1907.Out;
      if (true == test_1909)
      {
         Relay_In_1909();
      }
   }

   /// <summary>
   /// Requests a state transition on the boss, then branches on local_nt_195_System_Boolean in
   /// Relay_In_1953.
   /// </summary>
   private void Relay_In_1908()
   {
      logic_uScript_BossBaseStateTransition_bossBase_1908 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_1908.In(logic_uScript_BossBaseStateTransition_bossBase_1908, logic_uScript_BossBaseStateTransition_name_1908, logic_uScript_BossBaseStateTransition_hostOnly_1908);
      //   Out
      bool test_1953 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_1908.Out;
      if (true == test_1953)
      {
         Relay_In_1953();
      }
   }

   /// <summary>
   /// Builds local_1926_UnityEngine_Vector3 from X in local_1905_System_Single and Z in
   /// local_1906_System_Single. The Y input is the node's own field, which this method does not
   /// set. With X 4 and Z -2 the result is (4, that Y, -2), and the move then starts in
   /// Relay_In_1899.
   /// </summary>
   private void Relay_In_1909()
   {
      logic_uScriptAct_SetComponentsVector3_X_1909 = local_1905_System_Single;
      logic_uScriptAct_SetComponentsVector3_Z_1909 = local_1906_System_Single;
      logic_uScriptAct_SetComponentsVector3_uScriptAct_SetComponentsVector3_1909.In(logic_uScriptAct_SetComponentsVector3_X_1909, logic_uScriptAct_SetComponentsVector3_Y_1909, logic_uScriptAct_SetComponentsVector3_Z_1909, out logic_uScriptAct_SetComponentsVector3_OutputVector3_1909);
      //   OutputVector3
      local_1926_UnityEngine_Vector3 = logic_uScriptAct_SetComponentsVector3_OutputVector3_1909;
      //   Out
      bool test_1899 = logic_uScriptAct_SetComponentsVector3_uScriptAct_SetComponentsVector3_1909.Out;
      if (true == test_1899)
      {
         Relay_In_1899();
      }
   }

   /// <summary>
   /// Reads the boss position into local_1918_UnityEngine_Vector3. Rotation and forward are
   /// received into node fields but are not copied to locals here.
   /// </summary>
   private void Relay_In_1910()
   {
      logic_uScript_BossBaseGetPosture_bossBase_1910 = local_BossBase_BossBase;
      logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_1910.In(logic_uScript_BossBaseGetPosture_bossBase_1910, out logic_uScript_BossBaseGetPosture_position_1910, out logic_uScript_BossBaseGetPosture_rotation_1910, out logic_uScript_BossBaseGetPosture_forword_1910);
      //   position
      local_1918_UnityEngine_Vector3 = logic_uScript_BossBaseGetPosture_position_1910;
      //   Out
      bool test_1907 = logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_1910.Out;
      if (true == test_1907)
      {
         Relay_In_1907();
      }
   }

   /// <summary>
   /// When this side becomes host, raises an interruption and then sends the first signal of the
   /// host chain. Rise has no output check, so Relay_SendSignal_1939 runs after it returns,
   /// whatever it did.
   /// </summary>
   private void Relay_OnBecameHostHandler_1911()
   {
      Relay_Rise_1913();
      Relay_SendSignal_1939();
   }

   /// <summary>
   /// Raises an interruption using the node's object and signal name; no output is read.
   /// </summary>
   private void Relay_Rise_1913()
   {
      logic_uScript_RiseInterruption_uScript_RiseInterruption_1913.Rise(logic_uScript_RiseInterruption_objectToSignal_1913, logic_uScript_RiseInterruption_signalName_1913);
   }

   /// <summary>
   /// Advances the boss to its next weak target, then runs the state transition in Relay_In_1908.
   /// </summary>
   private void Relay_In_1915()
   {
      logic_uScript_BossBaseMoveNextWeak_bossBase_1915 = local_BossBase_BossBase;
      logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_1915.In(logic_uScript_BossBaseMoveNextWeak_bossBase_1915, logic_uScript_BossBaseMoveNextWeak_targetName_1915);
      //   Out
      bool test_1908 = logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_1915.Out;
      if (true == test_1908)
      {
         Relay_In_1908();
      }
   }

   /// <summary>
   /// If the weak name in local_1904_System_String matches the preset B, the boss first advances
   /// its weak target in Relay_In_1915. Otherwise control goes straight to Relay_In_1908. Both
   /// paths end at the same transition, so a match only adds the advance step.
   /// </summary>
   private void Relay_In_1916()
   {
      logic_uScriptCon_CompareString_A_1916 = local_1904_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_1916.In(logic_uScriptCon_CompareString_A_1916, logic_uScriptCon_CompareString_B_1916);
      //   ==
      bool test_1921 = logic_uScriptCon_CompareString_uScriptCon_CompareString_1916.Same;
      //   !=
      bool test_1922 = logic_uScriptCon_CompareString_uScriptCon_CompareString_1916.Different;
      if (true == test_1921)
      {
         Relay_In_1915();
      }
      if (true == test_1922)
      {
         Relay_In_1908();
      }
   }

   /// <summary>
   /// Sets a named int on the boss state from the node's value field, then reads the current weak
   /// target in Relay_In_1902.
   /// </summary>
   private void Relay_In_1917()
   {
      logic_uScript_BossBaseStateSetInt_bossBase_1917 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_1917.In(logic_uScript_BossBaseStateSetInt_bossBase_1917, logic_uScript_BossBaseStateSetInt_name_1917, logic_uScript_BossBaseStateSetInt_value_1917, logic_uScript_BossBaseStateSetInt_hostOnly_1917);
      //   Out
      bool test_1902 = logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_1917.Out;
      if (true == test_1902)
      {
         Relay_In_1902();
      }
   }

   /// <summary>
   /// Repeats the weak-target read of Relay_In_1902, storing the name in local_1927_System_String
   /// for the comparison in Relay_In_1929.
   /// </summary>
   private void Relay_In_1928()
   {
      logic_uScript_BossBaseGetCurrentWeak_bossBase_1928 = local_BossBase_BossBase;
      logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_1928.In(logic_uScript_BossBaseGetCurrentWeak_bossBase_1928, out logic_uScript_BossBaseGetCurrentWeak_targetName_1928);
      //   targetName
      local_1927_System_String = logic_uScript_BossBaseGetCurrentWeak_targetName_1928;
      //   Out
      bool test_1929 = logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_1928.Out;
      if (true == test_1929)
      {
         Relay_In_1929();
      }
   }

   /// <summary>
   /// A match advances the weak target through Relay_In_1930 first, and a mismatch sends signal 401
   /// at once. Relay_In_1930 also ends at that signal, so once the compare runs, the signal is
   /// reached on either path as long as the advance reports Out.
   /// </summary>
   private void Relay_In_1929()
   {
      logic_uScriptCon_CompareString_A_1929 = local_1927_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_1929.In(logic_uScriptCon_CompareString_A_1929, logic_uScriptCon_CompareString_B_1929);
      //   ==
      bool test_1930 = logic_uScriptCon_CompareString_uScriptCon_CompareString_1929.Same;
      //   !=
      bool test_401 = logic_uScriptCon_CompareString_uScriptCon_CompareString_1929.Different;
      if (true == test_1930)
      {
         Relay_In_1930();
      }
      if (true == test_401)
      {
         Relay_SendSignal_401();
      }
   }

   /// <summary>
   /// Advances the weak target and, on Out, sends signal 401, rejoining the mismatch path of
   /// Relay_In_1929.
   /// </summary>
   private void Relay_In_1930()
   {
      logic_uScript_BossBaseMoveNextWeak_bossBase_1930 = local_BossBase_BossBase;
      logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_1930.In(logic_uScript_BossBaseMoveNextWeak_bossBase_1930, logic_uScript_BossBaseMoveNextWeak_targetName_1930);
      //   Out
      bool test_401 = logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_1930.Out;
      if (true == test_401)
      {
         Relay_SendSignal_401();
      }
   }

   /// <summary>
   /// Advances the weak target, then continues at Relay_In_1783.
   /// </summary>
   private void Relay_In_1933()
   {
      logic_uScript_BossBaseMoveNextWeak_bossBase_1933 = local_BossBase_BossBase;
      logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_1933.In(logic_uScript_BossBaseMoveNextWeak_bossBase_1933, logic_uScript_BossBaseMoveNextWeak_targetName_1933);
      //   Out
      bool test_1783 = logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_1933.Out;
      if (true == test_1783)
      {
         Relay_In_1783();
      }
   }

   /// <summary>
   /// Third copy of the weak-name check, using local_1937_System_String from Relay_In_1938. A match
   /// advances through Relay_In_1933 before reaching Relay_In_1783, and a mismatch goes straight to
   /// Relay_In_1783.
   /// </summary>
   private void Relay_In_1936()
   {
      logic_uScriptCon_CompareString_A_1936 = local_1937_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_1936.In(logic_uScriptCon_CompareString_A_1936, logic_uScriptCon_CompareString_B_1936);
      //   ==
      bool test_1934 = logic_uScriptCon_CompareString_uScriptCon_CompareString_1936.Same;
      //   !=
      bool test_1935 = logic_uScriptCon_CompareString_uScriptCon_CompareString_1936.Different;
      if (true == test_1934)
      {
         Relay_In_1933();
      }
      if (true == test_1935)
      {
         Relay_In_1783();
      }
   }

   /// <summary>
   /// Reads the current weak name into local_1937_System_String for the comparison in
   /// Relay_In_1936.
   /// </summary>
   private void Relay_In_1938()
   {
      logic_uScript_BossBaseGetCurrentWeak_bossBase_1938 = local_BossBase_BossBase;
      logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_1938.In(logic_uScript_BossBaseGetCurrentWeak_bossBase_1938, out logic_uScript_BossBaseGetCurrentWeak_targetName_1938);
      //   targetName
      local_1937_System_String = logic_uScript_BossBaseGetCurrentWeak_targetName_1938;
      //   Out
      bool test_1936 = logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_1938.Out;
      if (true == test_1936)
      {
         Relay_In_1936();
      }
   }

   /// <summary>
   /// First signal of the host chain started by Relay_OnBecameHostHandler_1911. Out leads to
   /// Relay_SendSignal_1901 and on through the state int, weak check, transition and move.
   /// </summary>
   private void Relay_SendSignal_1939()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1939.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1939, logic_uScriptAct_SendSignal_signalName_1939);
      //   Out
      bool test_1901 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1939.Out;
      if (true == test_1901)
      {
         Relay_SendSignal_1901();
      }
   }

   /// <summary>
   /// Sends a signal, then runs the weak-target check that starts at Relay_In_1928.
   /// </summary>
   private void Relay_SendSignal_1942()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1942.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1942, logic_uScriptAct_SendSignal_signalName_1942);
      //   Out
      bool test_1928 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1942.Out;
      if (true == test_1928)
      {
         Relay_In_1928();
      }
   }

   /// <summary>
   /// Sets local_change_on_System_Boolean with no follow-up. Relay_True_1883 writes the same field
   /// but goes on to the speed step.
   /// </summary>
   private void Relay_True_1944()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_1944.True(out logic_uScriptAct_SetBool_Target_1944);
      //   Target
      local_change_on_System_Boolean = logic_uScriptAct_SetBool_Target_1944;
   }

   private void Relay_False_1944()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_1944.False(out logic_uScriptAct_SetBool_Target_1944);
      //   Target
      local_change_on_System_Boolean = logic_uScriptAct_SetBool_Target_1944;
   }

   /// <summary>
   /// Writes true to local_nt_195_System_Boolean, the flag that Relay_In_1953 tests, and continues
   /// at Relay_In_1831. Relay_False_1949 writes false and continues the same way.
   /// </summary>
   private void Relay_True_1949()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_1949.True(out logic_uScriptAct_SetBool_Target_1949);
      //   Target
      local_nt_195_System_Boolean = logic_uScriptAct_SetBool_Target_1949;
      //   Out
      bool test_1831 = logic_uScriptAct_SetBool_uScriptAct_SetBool_1949.Out;
      if (true == test_1831)
      {
         Relay_In_1831();
      }
   }

   private void Relay_False_1949()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_1949.False(out logic_uScriptAct_SetBool_Target_1949);
      //   Target
      local_nt_195_System_Boolean = logic_uScriptAct_SetBool_Target_1949;
      //   Out
      bool test_1831 = logic_uScriptAct_SetBool_uScriptAct_SetBool_1949.Out;
      if (true == test_1831)
      {
         Relay_In_1831();
      }
   }

   /// <summary>
   /// Stops the loop sound on local_nt_bat_195_UnityEngine_AudioSource. When the node reports
   /// Immediate, it clears local_nt_195_System_Boolean through Relay_False_1955, which then resumes
   /// the move setup at Relay_In_1910. If Immediate is not set, this chain stops here.
   /// </summary>
   private void Relay_In_1951()
   {
      logic_uScript_StopLoopSound_handle_1951 = local_nt_bat_195_UnityEngine_AudioSource;
      logic_uScript_StopLoopSound_uScript_StopLoopSound_1951.In(logic_uScript_StopLoopSound_handle_1951);
      //   Immediate
      bool test_1955 = logic_uScript_StopLoopSound_uScript_StopLoopSound_1951.Immediate;
      if (true == test_1955)
      {
         Relay_False_1955();
      }
   }

   /// <summary>
   /// Branches on local_nt_195_System_Boolean: true stops the sound first, and false goes straight
   /// to reading the posture in Relay_In_1910. With the flag true, the move is built only if the
   /// stop node reports Immediate.
   /// </summary>
   private void Relay_In_1953()
   {
      logic_uScriptCon_CompareBool_Bool_1953 = local_nt_195_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1953.In(logic_uScriptCon_CompareBool_Bool_1953);
      //   True
      bool test_1951 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1953.True;
      //   False
      bool test_1910 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1953.False;
      if (true == test_1951)
      {
         Relay_In_1951();
      }
      if (true == test_1910)
      {
         Relay_In_1910();
      }
   }

   /// <summary>
   /// Relay_True_1955 and Relay_False_1955 both set local_nt_195_System_Boolean and continue at
   /// Relay_In_1910. Relay_In_1951 calls the false one, so that path leaves the flag cleared before
   /// the move is set up.
   /// </summary>
   private void Relay_True_1955()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_1955.True(out logic_uScriptAct_SetBool_Target_1955);
      //   Target
      local_nt_195_System_Boolean = logic_uScriptAct_SetBool_Target_1955;
      //   Out
      bool test_1910 = logic_uScriptAct_SetBool_uScriptAct_SetBool_1955.Out;
      if (true == test_1910)
      {
         Relay_In_1910();
      }
   }

   private void Relay_False_1955()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_1955.False(out logic_uScriptAct_SetBool_Target_1955);
      //   Target
      local_nt_195_System_Boolean = logic_uScriptAct_SetBool_Target_1955;
      //   Out
      bool test_1910 = logic_uScriptAct_SetBool_uScriptAct_SetBool_1955.Out;
      if (true == test_1910)
      {
         Relay_In_1910();
      }
   }

   /// <summary>
   /// Starts moving the boss to local_special_chg_p1_UnityEngine_Vector3 at speed
   /// local_1966_System_Single. If the node already reports Finished right after In,
   /// Relay_False_1992 runs at once; otherwise Relay_Driven_1962 runs it on a call where Driven()
   /// is true and Finished is set.
   /// </summary>
   private void Relay_In_1962()
   {
      logic_uScript_BossBaseMoveTo_bossBase0_1962 = local_BossBase_BossBase;
      logic_uScript_BossBaseMoveTo_to0_1962 = local_special_chg_p1_UnityEngine_Vector3;
      logic_uScript_BossBaseMoveTo_speed0_1962 = local_1966_System_Single;
      logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_1962.In(logic_uScript_BossBaseMoveTo_bossBase0_1962, logic_uScript_BossBaseMoveTo_to0_1962, logic_uScript_BossBaseMoveTo_range0_1962, logic_uScript_BossBaseMoveTo_speed0_1962, logic_uScript_BossBaseMoveTo_stopSignals_1962);
      logic_uScript_BossBaseMoveTo_Driven_1962 = true;
      //   Finished
      bool test_1992 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_1962.Finished;
      if (true == test_1992)
      {
         Relay_False_1992();
      }
   }

   /// <summary>
   /// Cancel uses the same inputs, and a Finished result after cancelling also leads to
   /// Relay_False_1992.
   /// </summary>
   private void Relay_Cancel_1962()
   {
      logic_uScript_BossBaseMoveTo_bossBase0_1962 = local_BossBase_BossBase;
      logic_uScript_BossBaseMoveTo_to0_1962 = local_special_chg_p1_UnityEngine_Vector3;
      logic_uScript_BossBaseMoveTo_speed0_1962 = local_1966_System_Single;
      logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_1962.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_1962, logic_uScript_BossBaseMoveTo_to0_1962, logic_uScript_BossBaseMoveTo_range0_1962, logic_uScript_BossBaseMoveTo_speed0_1962, logic_uScript_BossBaseMoveTo_stopSignals_1962);
      logic_uScript_BossBaseMoveTo_Driven_1962 = true;
      //   Finished
      bool test_1992 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_1962.Finished;
      if (true == test_1992)
      {
         Relay_False_1992();
      }
   }

   /// <summary>
   /// Both Driven() and Finished must be true to continue. A true Driven with Finished false starts
   /// nothing on this call.
   /// </summary>
   private void Relay_Driven_1962()
   {
      logic_uScript_BossBaseMoveTo_bossBase0_1962 = local_BossBase_BossBase;
      logic_uScript_BossBaseMoveTo_to0_1962 = local_special_chg_p1_UnityEngine_Vector3;
      logic_uScript_BossBaseMoveTo_speed0_1962 = local_1966_System_Single;
      logic_uScript_BossBaseMoveTo_Driven_1962 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_1962.Driven();
      if (true == logic_uScript_BossBaseMoveTo_Driven_1962 && logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_1962.Finished)
      {
         Relay_False_1992();
      }
   }

   /// <summary>
   /// Reads the boss position into local_1961_UnityEngine_Vector3 for Relay_In_1969 to split.
   /// </summary>
   private void Relay_In_1963()
   {
      logic_uScript_BossBaseGetPosture_bossBase_1963 = local_BossBase_BossBase;
      logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_1963.In(logic_uScript_BossBaseGetPosture_bossBase_1963, out logic_uScript_BossBaseGetPosture_position_1963, out logic_uScript_BossBaseGetPosture_rotation_1963, out logic_uScript_BossBaseGetPosture_forword_1963);
      //   position
      local_1961_UnityEngine_Vector3 = logic_uScript_BossBaseGetPosture_position_1963;
      //   Out
      bool test_1969 = logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_1963.Out;
      if (true == test_1969)
      {
         Relay_In_1969();
      }
   }

   /// <summary>
   /// Builds a vector from X in local_1960_System_Single and Z in local_1957_System_Single, with
   /// the node's own Y, and stores it in local_1967_UnityEngine_Vector3. It then starts the move in
   /// Relay_In_1962, which reads its target from local_special_chg_p1_UnityEngine_Vector3.
   /// </summary>
   private void Relay_In_1965()
   {
      logic_uScriptAct_SetComponentsVector3_X_1965 = local_1960_System_Single;
      logic_uScriptAct_SetComponentsVector3_Z_1965 = local_1957_System_Single;
      logic_uScriptAct_SetComponentsVector3_uScriptAct_SetComponentsVector3_1965.In(logic_uScriptAct_SetComponentsVector3_X_1965, logic_uScriptAct_SetComponentsVector3_Y_1965, logic_uScriptAct_SetComponentsVector3_Z_1965, out logic_uScriptAct_SetComponentsVector3_OutputVector3_1965);
      //   OutputVector3
      local_1967_UnityEngine_Vector3 = logic_uScriptAct_SetComponentsVector3_OutputVector3_1965;
      //   Out
      bool test_1962 = logic_uScriptAct_SetComponentsVector3_uScriptAct_SetComponentsVector3_1965.Out;
      if (true == test_1962)
      {
         Relay_In_1962();
      }
   }

   /// <summary>
   /// Splits the position into three locals. For a position of (3, 1, 5) this gives
   /// local_1960_System_Single = 3, local_1968_System_Single = 1 and local_1957_System_Single = 5,
   /// and Relay_In_1965 uses only the X and Z.
   /// </summary>
   private void Relay_In_1969()
   {
      logic_uScriptAct_GetComponentsVector3_InputVector3_1969 = local_1961_UnityEngine_Vector3;
      logic_uScriptAct_GetComponentsVector3_uScriptAct_GetComponentsVector3_1969.In(logic_uScriptAct_GetComponentsVector3_InputVector3_1969, out logic_uScriptAct_GetComponentsVector3_X_1969, out logic_uScriptAct_GetComponentsVector3_Y_1969, out logic_uScriptAct_GetComponentsVector3_Z_1969);
      //   X
      local_1960_System_Single = logic_uScriptAct_GetComponentsVector3_X_1969;
      //   Y
      local_1968_System_Single = logic_uScriptAct_GetComponentsVector3_Y_1969;
      //   Z
      local_1957_System_Single = logic_uScriptAct_GetComponentsVector3_Z_1969;
      //   Out
      bool test_1965 = logic_uScriptAct_GetComponentsVector3_uScriptAct_GetComponentsVector3_1969.Out;
      if (true == test_1965)
      {
         Relay_In_1965();
      }
   }

   /// <summary>
   /// Runs the posture and move chain only when local_mega_on_System_Boolean is true. The false
   /// output is not wired, so a false flag does nothing.
   /// </summary>
   private void Relay_In_1971()
   {
      logic_uScriptCon_CompareBool_Bool_1971 = local_mega_on_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1971.In(logic_uScriptCon_CompareBool_Bool_1971);
      //   True
      bool test_1963 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1971.True;
      //   False
      //   False not used.
      if (true == test_1963)
      {
         Relay_In_1963();
      }
   }

   /// <summary>
   /// Builds local_1977_UnityEngine_Vector3 from X in local_1983_System_Single, Z in
   /// local_1984_System_Single and the node's own Y, then continues at Relay_In_1980.
   /// </summary>
   private void Relay_In_1975()
   {
      logic_uScriptAct_SetComponentsVector3_X_1975 = local_1983_System_Single;
      logic_uScriptAct_SetComponentsVector3_Z_1975 = local_1984_System_Single;
      logic_uScriptAct_SetComponentsVector3_uScriptAct_SetComponentsVector3_1975.In(logic_uScriptAct_SetComponentsVector3_X_1975, logic_uScriptAct_SetComponentsVector3_Y_1975, logic_uScriptAct_SetComponentsVector3_Z_1975, out logic_uScriptAct_SetComponentsVector3_OutputVector3_1975);
      //   OutputVector3
      local_1977_UnityEngine_Vector3 = logic_uScriptAct_SetComponentsVector3_OutputVector3_1975;
      //   Out
      bool test_1980 = logic_uScriptAct_SetComponentsVector3_uScriptAct_SetComponentsVector3_1975.Out;
      if (true == test_1980)
      {
         Relay_In_1980();
      }
   }

   /// <summary>
   /// Splits local_1986_UnityEngine_Vector3 into X, Y and Z locals. Relay_In_1975 reuses X and Z,
   /// so (7, 2, -1) yields a new vector (7, node Y, -1). The Y stored in local_1985_System_Single
   /// is not used by that step.
   /// </summary>
   private void Relay_In_1976()
   {
      logic_uScriptAct_GetComponentsVector3_InputVector3_1976 = local_1986_UnityEngine_Vector3;
      logic_uScriptAct_GetComponentsVector3_uScriptAct_GetComponentsVector3_1976.In(logic_uScriptAct_GetComponentsVector3_InputVector3_1976, out logic_uScriptAct_GetComponentsVector3_X_1976, out logic_uScriptAct_GetComponentsVector3_Y_1976, out logic_uScriptAct_GetComponentsVector3_Z_1976);
      //   X
      local_1983_System_Single = logic_uScriptAct_GetComponentsVector3_X_1976;
      //   Y
      local_1985_System_Single = logic_uScriptAct_GetComponentsVector3_Y_1976;
      //   Z
      local_1984_System_Single = logic_uScriptAct_GetComponentsVector3_Z_1976;
      //   Out
      bool test_1975 = logic_uScriptAct_GetComponentsVector3_uScriptAct_GetComponentsVector3_1976.Out;
      if (true == test_1975)
      {
         Relay_In_1975();
      }
   }
}
