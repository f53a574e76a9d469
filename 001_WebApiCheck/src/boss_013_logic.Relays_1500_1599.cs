/*
 * Each relay copies shared boss-graph locals (local_BossBase_BossBase,
 * local_statehash_System_Int32 and the p_mode_change effect bodies) into the inputs of one node,
 * calls that node's entry method, reads its output flags and calls the next relay for each flag
 * that is set. Control moves as a chain of nested direct calls, so one entry relay can run a whole
 * sequence: create-effect chains, destroy-effect chains that end by clearing
 * local_change_on_System_Boolean, and cascades of Mecanim state tests. Delay nodes have In, Stop
 * and DrivenDelay relays that share one node instance and lead to the same successors. An effect
 * body has to be stored in its shared local by a create relay before a destroy relay can pass it
 * on, and each chain continues only when the current node reports its output.
 */
using UnityEngine;

public partial class boss_013_logic : uScriptLogic
{

   /// <summary>
   /// Polls fixed delay node 1500 and stores the poll result in its DrivenDelay field. The chain to
   /// Relay_In_1229 continues only when that result and the node's AfterDelay flag are both true.
   /// </summary>
   private void Relay_DrivenDelay_1500()
   {
      logic_uScript_DelayFixed_DrivenDelay_1500 = logic_uScript_DelayFixed_uScript_DelayFixed_1500.DrivenDelay();
      // For example, if DrivenDelay() returns true but AfterDelay is false, the condition fails
      // and Relay_In_1229 is not called on this poll. A later poll where both are true continues.
      if (logic_uScript_DelayFixed_DrivenDelay_1500 && logic_uScript_DelayFixed_uScript_DelayFixed_1500.AfterDelay)
      {
         Relay_In_1229();
      }


   }


   /// <summary>
   /// Starts frame-based delay node 1501 with its Duration, Fps, SingleFrame and StopSignal fields,
   /// then routes its outputs: AfterDelay goes to Relay_In_1133 and Stopped goes to Relay_In_1396.
   /// Relay_Stop_1501 and Relay_DrivenDelay_1501 route these two outputs the same way, so all three
   /// entry points share one set of successors.
   /// </summary>
   private void Relay_In_1501()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1501.In(
         logic_uScript_DelayFixedFrame_Duration_1501,
         logic_uScript_DelayFixedFrame_Fps_1501,
         logic_uScript_DelayFixedFrame_SingleFrame_1501,
         logic_uScript_DelayFixedFrame_StopSignal_1501);
      // Marks the node as started. Relay_DrivenDelay_1501 later overwrites this field with the
      // value returned by each poll.
      logic_uScript_DelayFixedFrame_DrivenDelay_1501 = true;
      bool logic_uScript_DelayFixedFrame_AfterDelay_1501 =
                  logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1501.AfterDelay;
      bool logic_uScript_DelayFixedFrame_Stopped_1501 =
                  logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1501.Stopped;
      // The two outputs are tested independently and in this order. If the node reported both on
      // one call, Relay_In_1133 would run to completion before Relay_In_1396 starts.
      if (logic_uScript_DelayFixedFrame_AfterDelay_1501)
      {
         Relay_In_1133();
      }

      if (logic_uScript_DelayFixedFrame_Stopped_1501)
      {
         Relay_In_1396();
      }


   }


   /// <summary>
   /// Sends the same four inputs to the node's Stop entry instead of In. The output handling after
   /// the call matches Relay_In_1501, so a stop that sets Stopped continues into Relay_In_1396.
   /// </summary>
   private void Relay_Stop_1501()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1501.Stop(
         logic_uScript_DelayFixedFrame_Duration_1501,
         logic_uScript_DelayFixedFrame_Fps_1501,
         logic_uScript_DelayFixedFrame_SingleFrame_1501,
         logic_uScript_DelayFixedFrame_StopSignal_1501);
      logic_uScript_DelayFixedFrame_DrivenDelay_1501 = true;
      bool logic_uScript_DelayFixedFrame_AfterDelay_1501 =
                  logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1501.AfterDelay;
      bool logic_uScript_DelayFixedFrame_Stopped_1501 =
                  logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1501.Stopped;
      if (logic_uScript_DelayFixedFrame_AfterDelay_1501)
      {
         Relay_In_1133();
      }

      if (logic_uScript_DelayFixedFrame_Stopped_1501)
      {
         Relay_In_1396();
      }


   }


   /// <summary>
   /// Polls node 1501. The outputs are read only when the poll returns true; a false result skips
   /// both branches and leaves the field false.
   /// </summary>
   private void Relay_DrivenDelay_1501()
   {
      logic_uScript_DelayFixedFrame_DrivenDelay_1501 =
                  logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1501.DrivenDelay();
      if (logic_uScript_DelayFixedFrame_DrivenDelay_1501)
      {
         bool logic_uScript_DelayFixedFrame_AfterDelay_1501 =
                     logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1501.AfterDelay;
         bool logic_uScript_DelayFixedFrame_Stopped_1501 =
                     logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1501.Stopped;
         if (logic_uScript_DelayFixedFrame_AfterDelay_1501)
         {
            Relay_In_1133();
         }

         if (logic_uScript_DelayFixedFrame_Stopped_1501)
         {
            Relay_In_1396();
         }
      }


   }


   /// <summary>
   /// Passes local_p_mode_change_BossEffectBody to destroy node 1502 and, on Out, continues to
   /// Relay_In_1519. That relay passes on mode_change2 and then mode_change3 before clearing
   /// local_change_on_System_Boolean through Relay_False_1530. Reached from Relay_In_1528 when that
   /// flag is true.
   /// </summary>
   private void Relay_In_1502()
   {
      logic_uScript_BossBaseDestroyBossEffect_effectBody_1502 = local_p_mode_change_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1502.In(
         logic_uScript_BossBaseDestroyBossEffect_effectBody_1502);
      bool logic_uScript_BossBaseDestroyBossEffect_Out_1502 =
                  logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1502.Out;
      if (logic_uScript_BossBaseDestroyBossEffect_Out_1502)
      {
         Relay_In_1519();
      }


   }


   /// <summary>
   /// Third test in the state cascade that starts at Relay_In_1561. It checks
   /// local_statehash_System_Int32 against the node's name and hostOnly settings: Yes sends signal
   /// 1894, and No moves on to the fourth test in Relay_In_1505.
   /// </summary>
   private void Relay_In_1504()
   {
      logic_uScript_MecanimStateIs_hash_1504 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1504.In(logic_uScript_MecanimStateIs_hash_1504,
         logic_uScript_MecanimStateIs_name_1504,
         logic_uScript_MecanimStateIs_hostOnly_1504);
      bool logic_uScript_MecanimStateIs_Yes_1504 =
                  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1504.Yes;
      bool logic_uScript_MecanimStateIs_No_1504 =
                  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1504.No;
      if (logic_uScript_MecanimStateIs_Yes_1504)
      {
         Relay_SendSignal_1894();
      }

      if (logic_uScript_MecanimStateIs_No_1504)
      {
         Relay_In_1505();
      }


   }


   /// <summary>
   /// Last test in the cascade. A match also goes to Relay_SendSignal_1894, and a miss leaves
   /// through Relay_In_891. Trace: if the hash matches none of the states tested by 1561, 1562,
   /// 1504 and 1505, control arrives here with No set and continues to 891.
   /// </summary>
   private void Relay_In_1505()
   {
      // The hash is read again from the shared local rather than passed along. Each test in the
      // cascade therefore sees whatever value the field holds when that test runs.
      logic_uScript_MecanimStateIs_hash_1505 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1505.In(logic_uScript_MecanimStateIs_hash_1505,
         logic_uScript_MecanimStateIs_name_1505,
         logic_uScript_MecanimStateIs_hostOnly_1505);
      bool logic_uScript_MecanimStateIs_Yes_1505 =
                  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1505.Yes;
      bool logic_uScript_MecanimStateIs_No_1505 =
                  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1505.No;
      if (logic_uScript_MecanimStateIs_Yes_1505)
      {
         Relay_SendSignal_1894();
      }

      if (logic_uScript_MecanimStateIs_No_1505)
      {
         Relay_In_891();
      }


   }


   /// <summary>
   /// Reached from Relay_In_1524 when local_change_on_System_Boolean is true. It passes
   /// local_p_mode_change1_BossEffectBody to destroy node 1507, then on Out continues through
   /// Relay_In_1516 (mode_change2) and Relay_In_1517 (mode_change3) to Relay_False_1525.
   /// </summary>
   private void Relay_In_1507()
   {
      logic_uScript_BossBaseDestroyBossEffect_effectBody_1507 = local_p_mode_change1_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1507.In(
         logic_uScript_BossBaseDestroyBossEffect_effectBody_1507);
      bool logic_uScript_BossBaseDestroyBossEffect_Out_1507 =
                  logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1507.Out;
      if (logic_uScript_BossBaseDestroyBossEffect_Out_1507)
      {
         Relay_In_1516();
      }


   }


   /// <summary>
   /// Creates a boss effect, named by the node's name field, on local_BossBase_BossBase and keeps
   /// the returned body in local_p_mode_change2_BossEffectBody. On Out it chains to Relay_In_1514
   /// for the mode_change3 body.
   /// </summary>
   private void Relay_In_1511()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_1511 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1511.In(
         logic_uScript_BossBaseCreateBossEffect_bossBase_1511,
         logic_uScript_BossBaseCreateBossEffect_name_1511,
         out logic_uScript_BossBaseCreateBossEffect_effectBody_1511);
      // Storing the out value in the shared local is what lets destroy relays 1516, 1519 and 1578
      // later pass this same body to their nodes. Without this copy, those relays would pass on
      // whatever the local held before.
      local_p_mode_change2_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_1511;
      bool logic_uScript_BossBaseCreateBossEffect_Out_1511 =
                  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1511.Out;
      if (logic_uScript_BossBaseCreateBossEffect_Out_1511)
      {
         Relay_In_1514();
      }


   }


   /// <summary>
   /// Creates the second effect body and keeps it in local_p_mode_change3_BossEffectBody, which
   /// relays 1517, 1520 and 1579 pass on later. The node's Out flag is not read, so the chain ends
   /// here.
   /// </summary>
   private void Relay_In_1514()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_1514 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1514.In(
         logic_uScript_BossBaseCreateBossEffect_bossBase_1514,
         logic_uScript_BossBaseCreateBossEffect_name_1514,
         out logic_uScript_BossBaseCreateBossEffect_effectBody_1514);
      local_p_mode_change3_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_1514;


   }


   /// <summary>
   /// Second step of the chain that starts at Relay_In_1507. It passes
   /// local_p_mode_change2_BossEffectBody, and on Out continues to Relay_In_1517.
   /// </summary>
   private void Relay_In_1516()
   {
      logic_uScript_BossBaseDestroyBossEffect_effectBody_1516 = local_p_mode_change2_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1516.In(
         logic_uScript_BossBaseDestroyBossEffect_effectBody_1516);
      bool logic_uScript_BossBaseDestroyBossEffect_Out_1516 =
                  logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1516.Out;
      if (logic_uScript_BossBaseDestroyBossEffect_Out_1516)
      {
         Relay_In_1517();
      }


   }


   /// <summary>
   /// Third step of that chain, passing local_p_mode_change3_BossEffectBody. On Out it calls
   /// Relay_False_1525, so local_change_on_System_Boolean is cleared only after all three destroy
   /// nodes in this chain have reported Out.
   /// </summary>
   private void Relay_In_1517()
   {
      logic_uScript_BossBaseDestroyBossEffect_effectBody_1517 = local_p_mode_change3_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1517.In(
         logic_uScript_BossBaseDestroyBossEffect_effectBody_1517);
      bool logic_uScript_BossBaseDestroyBossEffect_Out_1517 =
                  logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1517.Out;
      if (logic_uScript_BossBaseDestroyBossEffect_Out_1517)
      {
         Relay_False_1525();
      }


   }


   /// <summary>
   /// Destroys the mode_change2 body like Relay_In_1516, but on the path from Relay_In_1502. It
   /// uses its own node instance 1519 and continues to Relay_In_1520.
   /// </summary>
   private void Relay_In_1519()
   {
      logic_uScript_BossBaseDestroyBossEffect_effectBody_1519 = local_p_mode_change2_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1519.In(
         logic_uScript_BossBaseDestroyBossEffect_effectBody_1519);
      bool logic_uScript_BossBaseDestroyBossEffect_Out_1519 =
                  logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1519.Out;
      if (logic_uScript_BossBaseDestroyBossEffect_Out_1519)
      {
         Relay_In_1520();
      }


   }


   /// <summary>
   /// Passes mode_change3 to destroy node 1520 and, on Out, clears local_change_on_System_Boolean
   /// through Relay_False_1530. Unlike Relay_False_1525, that relay then continues into
   /// inviolability-area relay 1585.
   /// </summary>
   private void Relay_In_1520()
   {
      logic_uScript_BossBaseDestroyBossEffect_effectBody_1520 = local_p_mode_change3_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1520.In(
         logic_uScript_BossBaseDestroyBossEffect_effectBody_1520);
      bool logic_uScript_BossBaseDestroyBossEffect_Out_1520 =
                  logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1520.Out;
      if (logic_uScript_BossBaseDestroyBossEffect_Out_1520)
      {
         Relay_False_1530();
      }


   }


   /// <summary>
   /// Branches on local_change_on_System_Boolean: true starts the destroy chain at Relay_In_1507,
   /// and false goes to Relay_False_1944. Because that chain ends by setting the flag false, a call
   /// after a completed chain takes the false branch.
   /// </summary>
   private void Relay_In_1524()
   {
      logic_uScriptCon_CompareBool_Bool_1524 = local_change_on_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1524.In(logic_uScriptCon_CompareBool_Bool_1524);
      bool logic_uScriptCon_CompareBool_True_1524 =
                  logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1524.True;
      bool logic_uScriptCon_CompareBool_False_1524 =
                  logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1524.False;
      if (logic_uScriptCon_CompareBool_True_1524)
      {
         Relay_In_1507();
      }

      if (logic_uScriptCon_CompareBool_False_1524)
      {
         Relay_False_1944();
      }


   }


   /// <summary>
   /// Sets local_change_on_System_Boolean true through SetBool node 1525. Unlike Relay_True_1530,
   /// it does not read the node's Out flag, and nothing follows.
   /// </summary>
   private void Relay_True_1525()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_1525.True(out logic_uScriptAct_SetBool_Target_1525);
      // The shared flag takes the value the node wrote to its Target field. Relay_In_1524 and
      // Relay_In_1528 read that flag to choose their branch.
      local_change_on_System_Boolean = logic_uScriptAct_SetBool_Target_1525;


   }


   /// <summary>
   /// Clears local_change_on_System_Boolean as the last step of the 1507 destroy chain and does not
   /// continue.
   /// </summary>
   private void Relay_False_1525()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_1525.False(out logic_uScriptAct_SetBool_Target_1525);
      local_change_on_System_Boolean = logic_uScriptAct_SetBool_Target_1525;


   }


   /// <summary>
   /// Branches on local_change_on_System_Boolean: true starts the destroy chain at Relay_In_1502,
   /// and false goes to Relay_In_1678. It tests the same flag as Relay_In_1524 but leads to a
   /// different chain, one that ends in Relay_False_1530.
   /// </summary>
   private void Relay_In_1528()
   {
      logic_uScriptCon_CompareBool_Bool_1528 = local_change_on_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1528.In(logic_uScriptCon_CompareBool_Bool_1528);
      bool logic_uScriptCon_CompareBool_True_1528 =
                  logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1528.True;
      bool logic_uScriptCon_CompareBool_False_1528 =
                  logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1528.False;
      if (logic_uScriptCon_CompareBool_True_1528)
      {
         Relay_In_1502();
      }

      if (logic_uScriptCon_CompareBool_False_1528)
      {
         Relay_In_1678();
      }


   }


   /// <summary>
   /// Sets the flag true and, when SetBool node 1530 reports Out, continues into Relay_In_1585. The
   /// True and False entries of this node share that continuation.
   /// </summary>
   private void Relay_True_1530()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_1530.True(out logic_uScriptAct_SetBool_Target_1530);
      local_change_on_System_Boolean = logic_uScriptAct_SetBool_Target_1530;
      bool logic_uScriptAct_SetBool_Out_1530 = logic_uScriptAct_SetBool_uScriptAct_SetBool_1530.Out;
      if (logic_uScriptAct_SetBool_Out_1530)
      {
         Relay_In_1585();
      }


   }


   /// <summary>
   /// Clears local_change_on_System_Boolean at the end of the 1502 destroy chain. On Out it then
   /// sets the inviolability area through Relay_In_1585, which goes on to Relay_In_1971.
   /// </summary>
   private void Relay_False_1530()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_1530.False(out logic_uScriptAct_SetBool_Target_1530);
      local_change_on_System_Boolean = logic_uScriptAct_SetBool_Target_1530;
      bool logic_uScriptAct_SetBool_Out_1530 = logic_uScriptAct_SetBool_uScriptAct_SetBool_1530.Out;
      if (logic_uScriptAct_SetBool_Out_1530)
      {
         Relay_In_1585();
      }


   }


   /// <summary>
   /// Compares local_signal_System_String (A) with the node's B string. Only the Same output is
   /// read, so a mismatch ends the relay without calling anything, and a match starts the effect
   /// chain at Relay_In_1537.
   /// </summary>
   private void Relay_In_1532()
   {
      logic_uScriptCon_CompareString_A_1532 = local_signal_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_1532.In(
         logic_uScriptCon_CompareString_A_1532,
         logic_uScriptCon_CompareString_B_1532);
      bool logic_uScriptCon_CompareString_Same_1532 =
                  logic_uScriptCon_CompareString_uScriptCon_CompareString_1532.Same;
      if (logic_uScriptCon_CompareString_Same_1532)
      {
         Relay_In_1537();
      }


   }


   /// <summary>
   /// Third creation in the chain started by Relay_In_1532. That chain runs 1537, 1538, 1536, 1540,
   /// 1541, 1544, 1551, 1543, 1550, 1545 and 1554, in that order rather than numeric order. Each
   /// step creates one effect on local_BossBase_BossBase with its own name and position fields, and
   /// moves on only if its node reports Out.
   /// </summary>
   private void Relay_In_1536()
   {
      logic_uScript_BossBaseCreateEffect_bossBase_1536 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1536.In(
         logic_uScript_BossBaseCreateEffect_bossBase_1536,
         logic_uScript_BossBaseCreateEffect_name_1536,
         logic_uScript_BossBaseCreateEffect_position_1536,
         out logic_uScript_BossBaseCreateEffect_effectBody_1536);
      // The returned effect body stays in this node's own field and is not copied to a shared
      // local, so none of the destroy relays here receive it.
      bool logic_uScript_BossBaseCreateEffect_Out_1536 =
                  logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1536.Out;
      if (logic_uScript_BossBaseCreateEffect_Out_1536)
      {
         Relay_In_1540();
      }


   }


   /// <summary>
   /// First creation in the chain after a matching signal. On Out it continues to Relay_In_1538.
   /// </summary>
   private void Relay_In_1537()
   {
      logic_uScript_BossBaseCreateEffect_bossBase_1537 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1537.In(
         logic_uScript_BossBaseCreateEffect_bossBase_1537,
         logic_uScript_BossBaseCreateEffect_name_1537,
         logic_uScript_BossBaseCreateEffect_position_1537,
         out logic_uScript_BossBaseCreateEffect_effectBody_1537);
      bool logic_uScript_BossBaseCreateEffect_Out_1537 =
                  logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1537.Out;
      if (logic_uScript_BossBaseCreateEffect_Out_1537)
      {
         Relay_In_1538();
      }


   }


   /// <summary>
   /// Second creation in the chain. On Out it jumps back to Relay_In_1536, which then continues
   /// with 1540.
   /// </summary>
   private void Relay_In_1538()
   {
      logic_uScript_BossBaseCreateEffect_bossBase_1538 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1538.In(
         logic_uScript_BossBaseCreateEffect_bossBase_1538,
         logic_uScript_BossBaseCreateEffect_name_1538,
         logic_uScript_BossBaseCreateEffect_position_1538,
         out logic_uScript_BossBaseCreateEffect_effectBody_1538);
      bool logic_uScript_BossBaseCreateEffect_Out_1538 =
                  logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1538.Out;
      if (logic_uScript_BossBaseCreateEffect_Out_1538)
      {
         Relay_In_1536();
      }


   }


   /// <summary>
   /// Fourth creation. On Out it continues to Relay_In_1541.
   /// </summary>
   private void Relay_In_1540()
   {
      logic_uScript_BossBaseCreateEffect_bossBase_1540 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1540.In(
         logic_uScript_BossBaseCreateEffect_bossBase_1540,
         logic_uScript_BossBaseCreateEffect_name_1540,
         logic_uScript_BossBaseCreateEffect_position_1540,
         out logic_uScript_BossBaseCreateEffect_effectBody_1540);
      bool logic_uScript_BossBaseCreateEffect_Out_1540 =
                  logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1540.Out;
      if (logic_uScript_BossBaseCreateEffect_Out_1540)
      {
         Relay_In_1541();
      }


   }


   /// <summary>
   /// Fifth creation. On Out it continues to Relay_In_1544.
   /// </summary>
   private void Relay_In_1541()
   {
      logic_uScript_BossBaseCreateEffect_bossBase_1541 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1541.In(
         logic_uScript_BossBaseCreateEffect_bossBase_1541,
         logic_uScript_BossBaseCreateEffect_name_1541,
         logic_uScript_BossBaseCreateEffect_position_1541,
         out logic_uScript_BossBaseCreateEffect_effectBody_1541);
      bool logic_uScript_BossBaseCreateEffect_Out_1541 =
                  logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1541.Out;
      if (logic_uScript_BossBaseCreateEffect_Out_1541)
      {
         Relay_In_1544();
      }


   }


   /// <summary>
   /// Eighth creation. On Out it continues to Relay_In_1550.
   /// </summary>
   private void Relay_In_1543()
   {
      logic_uScript_BossBaseCreateEffect_bossBase_1543 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1543.In(
         logic_uScript_BossBaseCreateEffect_bossBase_1543,
         logic_uScript_BossBaseCreateEffect_name_1543,
         logic_uScript_BossBaseCreateEffect_position_1543,
         out logic_uScript_BossBaseCreateEffect_effectBody_1543);
      bool logic_uScript_BossBaseCreateEffect_Out_1543 =
                  logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1543.Out;
      if (logic_uScript_BossBaseCreateEffect_Out_1543)
      {
         Relay_In_1550();
      }


   }


   /// <summary>
   /// Sixth creation. On Out it continues to Relay_In_1551.
   /// </summary>
   private void Relay_In_1544()
   {
      logic_uScript_BossBaseCreateEffect_bossBase_1544 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1544.In(
         logic_uScript_BossBaseCreateEffect_bossBase_1544,
         logic_uScript_BossBaseCreateEffect_name_1544,
         logic_uScript_BossBaseCreateEffect_position_1544,
         out logic_uScript_BossBaseCreateEffect_effectBody_1544);
      bool logic_uScript_BossBaseCreateEffect_Out_1544 =
                  logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1544.Out;
      if (logic_uScript_BossBaseCreateEffect_Out_1544)
      {
         Relay_In_1551();
      }


   }


   /// <summary>
   /// Tenth creation. On Out it continues to Relay_In_1554, the last step.
   /// </summary>
   private void Relay_In_1545()
   {
      logic_uScript_BossBaseCreateEffect_bossBase_1545 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1545.In(
         logic_uScript_BossBaseCreateEffect_bossBase_1545,
         logic_uScript_BossBaseCreateEffect_name_1545,
         logic_uScript_BossBaseCreateEffect_position_1545,
         out logic_uScript_BossBaseCreateEffect_effectBody_1545);
      bool logic_uScript_BossBaseCreateEffect_Out_1545 =
                  logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1545.Out;
      if (logic_uScript_BossBaseCreateEffect_Out_1545)
      {
         Relay_In_1554();
      }


   }


   /// <summary>
   /// Ninth creation. On Out it continues to Relay_In_1545.
   /// </summary>
   private void Relay_In_1550()
   {
      logic_uScript_BossBaseCreateEffect_bossBase_1550 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1550.In(
         logic_uScript_BossBaseCreateEffect_bossBase_1550,
         logic_uScript_BossBaseCreateEffect_name_1550,
         logic_uScript_BossBaseCreateEffect_position_1550,
         out logic_uScript_BossBaseCreateEffect_effectBody_1550);
      bool logic_uScript_BossBaseCreateEffect_Out_1550 =
                  logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1550.Out;
      if (logic_uScript_BossBaseCreateEffect_Out_1550)
      {
         Relay_In_1545();
      }


   }


   /// <summary>
   /// Seventh creation. On Out it continues to Relay_In_1543.
   /// </summary>
   private void Relay_In_1551()
   {
      logic_uScript_BossBaseCreateEffect_bossBase_1551 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1551.In(
         logic_uScript_BossBaseCreateEffect_bossBase_1551,
         logic_uScript_BossBaseCreateEffect_name_1551,
         logic_uScript_BossBaseCreateEffect_position_1551,
         out logic_uScript_BossBaseCreateEffect_effectBody_1551);
      bool logic_uScript_BossBaseCreateEffect_Out_1551 =
                  logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1551.Out;
      if (logic_uScript_BossBaseCreateEffect_Out_1551)
      {
         Relay_In_1543();
      }


   }


   /// <summary>
   /// Last creation of the chain. It is the only creation here that overwrites its position input,
   /// taking it from local_special_chg_p1_UnityEngine_Vector3 just before the call. It reads no Out
   /// flag, so the chain ends here.
   /// </summary>
   private void Relay_In_1554()
   {
      logic_uScript_BossBaseCreateEffect_bossBase_1554 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateEffect_position_1554 = local_special_chg_p1_UnityEngine_Vector3;
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1554.In(
         logic_uScript_BossBaseCreateEffect_bossBase_1554,
         logic_uScript_BossBaseCreateEffect_name_1554,
         logic_uScript_BossBaseCreateEffect_position_1554,
         out logic_uScript_BossBaseCreateEffect_effectBody_1554);


   }


   /// <summary>
   /// Sends the node's signal name to its target object. On Out it continues to Relay_In_1701.
   /// </summary>
   private void Relay_SendSignal_1556()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1556.SendSignal(
         logic_uScriptAct_SendSignal_objectToSignal_1556,
         logic_uScriptAct_SendSignal_signalName_1556);
      bool logic_uScriptAct_SendSignal_Out_1556 =
                  logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1556.Out;
      if (logic_uScriptAct_SendSignal_Out_1556)
      {
         Relay_In_1701();
      }


   }


   /// <summary>
   /// Compares the node's A value with local_ai_level_System_Single, which is copied into B just
   /// before the call. Equality goes to Relay_In_1675 and any other value to Relay__Start_753. For
   /// example, with A at 2 and the level at 2, EqualTo is set and Relay_In_1675 runs; a level of 3
   /// takes the other branch.
   /// </summary>
   private void Relay_In_1557()
   {
      logic_uScriptCon_CompareFloat_B_1557 = local_ai_level_System_Single;
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_1557.In(
         logic_uScriptCon_CompareFloat_A_1557,
         logic_uScriptCon_CompareFloat_B_1557);
      bool logic_uScriptCon_CompareFloat_EqualTo_1557 =
                  logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_1557.EqualTo;
      bool logic_uScriptCon_CompareFloat_NotEqualTo_1557 =
                  logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_1557.NotEqualTo;
      if (logic_uScriptCon_CompareFloat_EqualTo_1557)
      {
         Relay_In_1675();
      }

      if (logic_uScriptCon_CompareFloat_NotEqualTo_1557)
      {
         Relay__Start_753();
      }


   }


   /// <summary>
   /// First test of the state cascade. It reads local_statehash_System_Int32; a match starts the
   /// down-time delay in Relay_In_1571, and a miss tries Relay_In_1562. Tests 1561 and 1562 lead to
   /// the delay, tests 1504 and 1505 lead to signal 1894, and a miss on all four goes to 891.
   /// </summary>
   private void Relay_In_1561()
   {
      logic_uScript_MecanimStateIs_hash_1561 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1561.In(logic_uScript_MecanimStateIs_hash_1561,
         logic_uScript_MecanimStateIs_name_1561,
         logic_uScript_MecanimStateIs_hostOnly_1561);
      bool logic_uScript_MecanimStateIs_Yes_1561 =
                  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1561.Yes;
      bool logic_uScript_MecanimStateIs_No_1561 =
                  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1561.No;
      if (logic_uScript_MecanimStateIs_Yes_1561)
      {
         Relay_In_1571();
      }

      if (logic_uScript_MecanimStateIs_No_1561)
      {
         Relay_In_1562();
      }


   }


   /// <summary>
   /// Second test. A match also leads to Relay_In_1571, so either of the first two states starts
   /// the same delay. A miss moves on to Relay_In_1504.
   /// </summary>
   private void Relay_In_1562()
   {
      logic_uScript_MecanimStateIs_hash_1562 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1562.In(logic_uScript_MecanimStateIs_hash_1562,
         logic_uScript_MecanimStateIs_name_1562,
         logic_uScript_MecanimStateIs_hostOnly_1562);
      bool logic_uScript_MecanimStateIs_Yes_1562 =
                  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1562.Yes;
      bool logic_uScript_MecanimStateIs_No_1562 =
                  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1562.No;
      if (logic_uScript_MecanimStateIs_Yes_1562)
      {
         Relay_In_1571();
      }

      if (logic_uScript_MecanimStateIs_No_1562)
      {
         Relay_In_1504();
      }


   }


   /// <summary>
   /// Passes local_BossBase_BossBase and the node's target name to the MoveNextWeak node. No output
   /// is read, so this ends the path from Relay_In_1567.
   /// </summary>
   private void Relay_In_1564()
   {
      logic_uScript_BossBaseMoveNextWeak_bossBase_1564 = local_BossBase_BossBase;
      logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_1564.In(
         logic_uScript_BossBaseMoveNextWeak_bossBase_1564,
         logic_uScript_BossBaseMoveNextWeak_targetName_1564);


   }


   /// <summary>
   /// Writes the node's Value into local_atk_cnt_System_Int32 through SetInt node 1565. It is
   /// called from the Immediate output of delay 1571, so the count is set when that delay is
   /// entered rather than after it.
   /// </summary>
   private void Relay_In_1565()
   {
      logic_uScriptAct_SetInt_uScriptAct_SetInt_1565.In(
         logic_uScriptAct_SetInt_Value_1565,
         out logic_uScriptAct_SetInt_Target_1565);
      local_atk_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_1565;


   }


   /// <summary>
   /// Continues to Relay_In_1564 only when local_weak_waist_System_Boolean is true. The False
   /// output is not read, so a false flag ends the path after the trigger set by Relay_In_1574.
   /// </summary>
   private void Relay_In_1567()
   {
      logic_uScriptCon_CompareBool_Bool_1567 = local_weak_waist_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1567.In(logic_uScriptCon_CompareBool_Bool_1567);
      bool logic_uScriptCon_CompareBool_True_1567 =
                  logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1567.True;
      if (logic_uScriptCon_CompareBool_True_1567)
      {
         Relay_In_1564();
      }


   }


   /// <summary>
   /// Starts fixed delay 1571 with its duration taken from local_down_time_System_Single at call
   /// time. The Immediate output sets the attack count through Relay_In_1565, and AfterDelay sets a
   /// state trigger through Relay_In_1574, which may then reach Relay_In_1564.
   /// </summary>
   private void Relay_In_1571()
   {
      logic_uScript_DelayFixed_Duration_1571 = local_down_time_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_1571.In(
         logic_uScript_DelayFixed_Duration_1571,
         logic_uScript_DelayFixed_SingleFrame_1571,
         logic_uScript_DelayFixed_StopSignal_1571);
      // Marks the node as started. Relay_DrivenDelay_1571 replaces this value with each poll
      // result.
      logic_uScript_DelayFixed_DrivenDelay_1571 = true;
      bool logic_uScript_DelayFixed_Immediate_1571 =
                  logic_uScript_DelayFixed_uScript_DelayFixed_1571.Immediate;
      bool logic_uScript_DelayFixed_AfterDelay_1571 =
                  logic_uScript_DelayFixed_uScript_DelayFixed_1571.AfterDelay;
      // Immediate is handled before AfterDelay. If both were set on one call, the count would be
      // written before the trigger is set.
      if (logic_uScript_DelayFixed_Immediate_1571)
      {
         Relay_In_1565();
      }

      if (logic_uScript_DelayFixed_AfterDelay_1571)
      {
         Relay_In_1574();
      }


   }


   /// <summary>
   /// Stop entry for delay 1571. The duration is refreshed from local_down_time_System_Single
   /// before the call, and the same Immediate and AfterDelay routes as Relay_In_1571 follow.
   /// </summary>
   private void Relay_Stop_1571()
   {
      logic_uScript_DelayFixed_Duration_1571 = local_down_time_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_1571.Stop(
         logic_uScript_DelayFixed_Duration_1571,
         logic_uScript_DelayFixed_SingleFrame_1571,
         logic_uScript_DelayFixed_StopSignal_1571);
      logic_uScript_DelayFixed_DrivenDelay_1571 = true;
      bool logic_uScript_DelayFixed_Immediate_1571 =
                  logic_uScript_DelayFixed_uScript_DelayFixed_1571.Immediate;
      bool logic_uScript_DelayFixed_AfterDelay_1571 =
                  logic_uScript_DelayFixed_uScript_DelayFixed_1571.AfterDelay;
      if (logic_uScript_DelayFixed_Immediate_1571)
      {
         Relay_In_1565();
      }

      if (logic_uScript_DelayFixed_AfterDelay_1571)
      {
         Relay_In_1574();
      }


   }


   /// <summary>
   /// Copies local_down_time_System_Single into the duration field before polling, although
   /// DrivenDelay() itself takes no arguments. The outputs are read only when the poll returns
   /// true, and they route as in Relay_In_1571.
   /// </summary>
   private void Relay_DrivenDelay_1571()
   {
      logic_uScript_DelayFixed_Duration_1571 = local_down_time_System_Single;
      logic_uScript_DelayFixed_DrivenDelay_1571 =
                  logic_uScript_DelayFixed_uScript_DelayFixed_1571.DrivenDelay();
      if (logic_uScript_DelayFixed_DrivenDelay_1571)
      {
         bool logic_uScript_DelayFixed_Immediate_1571 =
                     logic_uScript_DelayFixed_uScript_DelayFixed_1571.Immediate;
         bool logic_uScript_DelayFixed_AfterDelay_1571 =
                     logic_uScript_DelayFixed_uScript_DelayFixed_1571.AfterDelay;
         if (logic_uScript_DelayFixed_Immediate_1571)
         {
            Relay_In_1565();
         }

         if (logic_uScript_DelayFixed_AfterDelay_1571)
         {
            Relay_In_1574();
         }
      }


   }


   /// <summary>
   /// Sets the node's named state trigger on local_BossBase_BossBase with its hostOnly setting. On
   /// Out it then checks the weak-waist flag in Relay_In_1567.
   /// </summary>
   private void Relay_In_1574()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_1574 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_1574.In(
         logic_uScript_BossBaseStateSetTrigger_bossBase_1574,
         logic_uScript_BossBaseStateSetTrigger_name_1574,
         logic_uScript_BossBaseStateSetTrigger_hostOnly_1574);
      bool logic_uScript_BossBaseStateSetTrigger_Out_1574 =
                  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_1574.Out;
      if (logic_uScript_BossBaseStateSetTrigger_Out_1574)
      {
         Relay_In_1567();
      }


   }


   /// <summary>
   /// Middle step of the chain started at Relay_In_1582. It passes
   /// local_p_mode_change2_BossEffectBody to destroy node 1578, and on Out continues to
   /// Relay_In_1579.
   /// </summary>
   private void Relay_In_1578()
   {
      logic_uScript_BossBaseDestroyBossEffect_effectBody_1578 = local_p_mode_change2_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1578.In(
         logic_uScript_BossBaseDestroyBossEffect_effectBody_1578);
      bool logic_uScript_BossBaseDestroyBossEffect_Out_1578 =
                  logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1578.Out;
      if (logic_uScript_BossBaseDestroyBossEffect_Out_1578)
      {
         Relay_In_1579();
      }


   }


   /// <summary>
   /// Last step of that chain, passing local_p_mode_change3_BossEffectBody; no output is read.
   /// Unlike the 1507 and 1502 chains, this one leaves local_change_on_System_Boolean unchanged.
   /// </summary>
   private void Relay_In_1579()
   {
      logic_uScript_BossBaseDestroyBossEffect_effectBody_1579 = local_p_mode_change3_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1579.In(
         logic_uScript_BossBaseDestroyBossEffect_effectBody_1579);


   }


   /// <summary>
   /// Starts a destroy chain with local_p_mode_change1_BossEffectBody, then passes mode_change2 and
   /// mode_change3 through Relay_In_1578 and Relay_In_1579.
   /// </summary>
   private void Relay_In_1582()
   {
      logic_uScript_BossBaseDestroyBossEffect_effectBody_1582 = local_p_mode_change1_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1582.In(
         logic_uScript_BossBaseDestroyBossEffect_effectBody_1582);
      bool logic_uScript_BossBaseDestroyBossEffect_Out_1582 =
                  logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1582.Out;
      if (logic_uScript_BossBaseDestroyBossEffect_Out_1582)
      {
         Relay_In_1578();
      }


   }


   /// <summary>
   /// Sends signal 1583 and, on Out, continues to Relay_In_130.
   /// </summary>
   private void Relay_SendSignal_1583()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1583.SendSignal(
         logic_uScriptAct_SendSignal_objectToSignal_1583,
         logic_uScriptAct_SendSignal_signalName_1583);
      bool logic_uScriptAct_SendSignal_Out_1583 =
                  logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1583.Out;
      if (logic_uScriptAct_SendSignal_Out_1583)
      {
         Relay_In_130();
      }


   }


   /// <summary>
   /// Applies the node's enable, size and force settings to the inviolability area of
   /// local_BossBase_BossBase. On Out it continues to Relay_In_1971. Reached through
   /// Relay_True_1530 or Relay_False_1530.
   /// </summary>
   private void Relay_In_1585()
   {
      logic_uScript_BossBaseSetInviolabilityArea_bossBase_1585 = local_BossBase_BossBase;
      logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_1585.In(
         logic_uScript_BossBaseSetInviolabilityArea_bossBase_1585,
         logic_uScript_BossBaseSetInviolabilityArea_enable_1585,
         logic_uScript_BossBaseSetInviolabilityArea_size_1585,
         logic_uScript_BossBaseSetInviolabilityArea_force_1585);
      bool logic_uScript_BossBaseSetInviolabilityArea_Out_1585 =
                  logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_1585.Out;
      if (logic_uScript_BossBaseSetInviolabilityArea_Out_1585)
      {
         Relay_In_1971();
      }


   }


   /// <summary>
   /// Makes the same kind of call as Relay_In_1585 with its own node settings, but reads no output,
   /// and nothing follows.
   /// </summary>
   private void Relay_In_1587()
   {
      logic_uScript_BossBaseSetInviolabilityArea_bossBase_1587 = local_BossBase_BossBase;
      logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_1587.In(
         logic_uScript_BossBaseSetInviolabilityArea_bossBase_1587,
         logic_uScript_BossBaseSetInviolabilityArea_enable_1587,
         logic_uScript_BossBaseSetInviolabilityArea_size_1587,
         logic_uScript_BossBaseSetInviolabilityArea_force_1587);


   }


   /// <summary>
   /// Start of a second effect chain, 1590, 1592, 1595, 1596 and 1599, which on Out hands off to
   /// Relay_In_1600. As in the 1537 chain, each returned body stays in its node's own field.
   /// </summary>
   private void Relay_In_1590()
   {
      logic_uScript_BossBaseCreateEffect_bossBase_1590 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1590.In(
         logic_uScript_BossBaseCreateEffect_bossBase_1590,
         logic_uScript_BossBaseCreateEffect_name_1590,
         logic_uScript_BossBaseCreateEffect_position_1590,
         out logic_uScript_BossBaseCreateEffect_effectBody_1590);
      bool logic_uScript_BossBaseCreateEffect_Out_1590 =
                  logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1590.Out;
      if (logic_uScript_BossBaseCreateEffect_Out_1590)
      {
         Relay_In_1592();
      }


   }


   /// <summary>
   /// Second creation of this chain. On Out it continues to Relay_In_1595.
   /// </summary>
   private void Relay_In_1592()
   {
      logic_uScript_BossBaseCreateEffect_bossBase_1592 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1592.In(
         logic_uScript_BossBaseCreateEffect_bossBase_1592,
         logic_uScript_BossBaseCreateEffect_name_1592,
         logic_uScript_BossBaseCreateEffect_position_1592,
         out logic_uScript_BossBaseCreateEffect_effectBody_1592);
      bool logic_uScript_BossBaseCreateEffect_Out_1592 =
                  logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1592.Out;
      if (logic_uScript_BossBaseCreateEffect_Out_1592)
      {
         Relay_In_1595();
      }


   }


   /// <summary>
   /// Third creation. On Out it continues to Relay_In_1596.
   /// </summary>
   private void Relay_In_1595()
   {
      logic_uScript_BossBaseCreateEffect_bossBase_1595 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1595.In(
         logic_uScript_BossBaseCreateEffect_bossBase_1595,
         logic_uScript_BossBaseCreateEffect_name_1595,
         logic_uScript_BossBaseCreateEffect_position_1595,
         out logic_uScript_BossBaseCreateEffect_effectBody_1595);
      bool logic_uScript_BossBaseCreateEffect_Out_1595 =
                  logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1595.Out;
      if (logic_uScript_BossBaseCreateEffect_Out_1595)
      {
         Relay_In_1596();
      }


   }


   /// <summary>
   /// Fourth creation. On Out it continues to Relay_In_1599.
   /// </summary>
   private void Relay_In_1596()
   {
      logic_uScript_BossBaseCreateEffect_bossBase_1596 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1596.In(
         logic_uScript_BossBaseCreateEffect_bossBase_1596,
         logic_uScript_BossBaseCreateEffect_name_1596,
         logic_uScript_BossBaseCreateEffect_position_1596,
         out logic_uScript_BossBaseCreateEffect_effectBody_1596);
      bool logic_uScript_BossBaseCreateEffect_Out_1596 =
                  logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1596.Out;
      if (logic_uScript_BossBaseCreateEffect_Out_1596)
      {
         Relay_In_1599();
      }


   }


   /// <summary>
   /// Fifth creation. On Out it passes control to Relay_In_1600.
   /// </summary>
   private void Relay_In_1599()
   {
      logic_uScript_BossBaseCreateEffect_bossBase_1599 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1599.In(
         logic_uScript_BossBaseCreateEffect_bossBase_1599,
         logic_uScript_BossBaseCreateEffect_name_1599,
         logic_uScript_BossBaseCreateEffect_position_1599,
         out logic_uScript_BossBaseCreateEffect_effectBody_1599);
      bool logic_uScript_BossBaseCreateEffect_Out_1599 =
                  logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1599.Out;
      if (logic_uScript_BossBaseCreateEffect_Out_1599)
      {
         Relay_In_1600();
      }


   }


}
