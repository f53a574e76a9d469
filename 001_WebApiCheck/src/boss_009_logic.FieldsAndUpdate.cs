/*
 * Advances one boss graph by one tick. Update first clears the relay call counter when it is under
 * its limit. If a paused continuation is waiting, Update runs only that and returns. Otherwise it
 * refreshes editor values and event listeners, ticks three nested sub-graphs in a fixed order,
 * then polls a long run of boolean flags, calling the matching Relay method for each flag that is
 * set. This lets rotate, move and delay nodes keep acting over several frames until they clear
 * their own flag.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

public partial class boss_009_logic : uScriptLogic
{
   #region Variables

   /// <summary>
   /// These three nested graph instances start out null here, but Update calls Update on each of
   /// them without a null check. They therefore have to be assigned before the first tick that gets
   /// past the continuation branch, or that tick throws a NullReferenceException.
   /// </summary>
   private boss_009_level_param logic_boss_009_level_param_boss_009_level_param_340 = null;
   private boss_009_episode logic_boss_009_episode_boss_009_episode_476 = null;
   private boss_009_first_contact logic_boss_009_first_contact_boss_009_first_contact_552 = null;

   #endregion

   #region Methods

   /// <summary>
   /// Runs at most one of two paths per call: either a pending continuation alone, or the full tick
   /// of editor sync, sub-graphs and driven-node polling.
   /// </summary>
   public void Update()
   {
      // Only a count below MaxRelayCallCount is reset to zero. A count that has reached the limit
      // is left as it is by this step. For example, if the limit were 1000, a count of 999 would
      // go back to 0, while a count of 1000 would stay at 1000.
      if (relayCallCount < MaxRelayCallCount)
      {
         relayCallCount = 0;
      }

      // A stored continuation takes priority over everything else in this tick.
      if (m_ContinueExecution != null)
      {
         // The delegate is copied to a local, and the field is cleared before the call. If temp
         // itself stores a new continuation, that one survives to the next Update instead of being
         // wiped by a null assignment made after the call.
         ContinueExecution temp = m_ContinueExecution;
         m_ContinueExecution = null;
         // The breakpoint flag is cleared along with the continuation, so the resumed code runs
         // with no breakpoint still marked.
         m_Breakpoint = false;

         // This invokes the saved local rather than the field, because the field is already null
         // at this point.
         temp();
         // Returning here means a resuming frame does not refresh editor values, tick the
         // sub-graphs or poll any driven flag. All of that waits until the next Update that finds
         // no continuation.
         return;
      }

      // Editor values and listeners are synced before any sub-graph or node in this tick runs.
      UpdateEditorValues();
      SyncEventListeners();

      // The sub-graphs are ticked in a fixed order: level_param, then episode, then first_contact.
      // All three run before any driven flag of this graph is checked.
      logic_boss_009_level_param_boss_009_level_param_340.Update();
      logic_boss_009_episode_boss_009_episode_476.Update();
      logic_boss_009_first_contact_boss_009_first_contact_552.Update();

      // From here on, each flag is read once, when its own check is reached, and the checks run in
      // ascending node number. A relay that sets a flag with a higher number still gets that flag
      // handled in this same tick. A relay that sets a flag with a lower number has it wait until
      // the next tick.
      if ( logic_uScript_BossBaseRotateTo_Driven_21 )
      {
         // A node keeps getting relayed every tick for as long as its flag stays true. The relay,
         // or code it calls, has to clear the flag for the repeated calls to stop.
         Relay_Driven_21();
      }

      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_32 )
      {
         Relay_Driven_32();
      }

      // Delay nodes are polled through their own DrivenDelay flag and relay, but in the same
      // ascending sequence as the rotate and move nodes around them.
      if ( logic_uScript_DelayFixed_DrivenDelay_79 )
      {
         Relay_DrivenDelay_79();
      }

      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_111 )
      {
         Relay_Driven_111();
      }

      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_120 )
      {
         Relay_Driven_120();
      }

      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_126 )
      {
         Relay_Driven_126();
      }

      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_134 )
      {
         Relay_Driven_134();
      }

      if ( logic_uScript_BossBaseMoveTo_Driven_138 )
      {
         Relay_Driven_138();
      }

      if ( logic_uScript_BossBaseMoveTo_Driven_142 )
      {
         Relay_Driven_142();
      }

      if ( logic_uScript_BossBaseMoveTo_Driven_145 )
      {
         Relay_Driven_145();
      }

      if ( logic_uScript_BossBaseMoveTo_Driven_148 )
      {
         Relay_Driven_148();
      }

      // Several delay nodes can be active at once. Each one has an independent flag, so in a
      // single tick every set flag is relayed, not just the first one found.
      if ( logic_uScript_DelayFixed_DrivenDelay_354 )
      {
         Relay_DrivenDelay_354();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_370 )
      {
         Relay_DrivenDelay_370();
      }

      if ( logic_uScript_BossBaseMoveTo_Driven_389 )
      {
         Relay_Driven_389();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_397 )
      {
         Relay_DrivenDelay_397();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_413 )
      {
         Relay_DrivenDelay_413();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_481 )
      {
         Relay_DrivenDelay_481();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_488 )
      {
         Relay_DrivenDelay_488();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_518 )
      {
         Relay_DrivenDelay_518();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_526 )
      {
         Relay_DrivenDelay_526();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_534 )
      {
         Relay_DrivenDelay_534();
      }

      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_560 )
      {
         Relay_Driven_560();
      }

      if ( logic_uScript_BossBaseMoveTo_Driven_569 )
      {
         Relay_Driven_569();
      }

      if ( logic_uScript_BossBaseMoveTo_Driven_614 )
      {
         Relay_Driven_614();
      }

      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_619 )
      {
         Relay_Driven_619();
      }

      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_688 )
      {
         Relay_Driven_688();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_699 )
      {
         Relay_DrivenDelay_699();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_700 )
      {
         Relay_DrivenDelay_700();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_701 )
      {
         Relay_DrivenDelay_701();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_723 )
      {
         Relay_DrivenDelay_723();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_726 )
      {
         Relay_DrivenDelay_726();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_741 )
      {
         Relay_DrivenDelay_741();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_742 )
      {
         Relay_DrivenDelay_742();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_755 )
      {
         Relay_DrivenDelay_755();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_759 )
      {
         Relay_DrivenDelay_759();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_823 )
      {
         Relay_DrivenDelay_823();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_828 )
      {
         Relay_DrivenDelay_828();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_829 )
      {
         Relay_DrivenDelay_829();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_842 )
      {
         Relay_DrivenDelay_842();
      }

      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_864 )
      {
         Relay_Driven_864();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_882 )
      {
         Relay_DrivenDelay_882();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_894 )
      {
         Relay_DrivenDelay_894();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_937 )
      {
         Relay_DrivenDelay_937();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_941 )
      {
         Relay_DrivenDelay_941();
      }

      // The move-back node sits in the same ascending sequence, so it is relayed after any node
      // with a lower number in this tick.
      if ( logic_uScript_BossBaseMoveBack_Driven_961 )
      {
         Relay_Driven_961();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_969 )
      {
         Relay_DrivenDelay_969();
      }

      if ( logic_uScript_BossBaseMoveTo_Driven_987 )
      {
         Relay_Driven_987();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_992 )
      {
         Relay_DrivenDelay_992();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_995 )
      {
         Relay_DrivenDelay_995();
      }

      // Nothing links neighbouring checks to each other. Each if reads only its own flag, so the
      // result of one relay changes another check only through the flags it sets.
      if ( logic_uScript_DelayFixed_DrivenDelay_1007 )
      {
         Relay_DrivenDelay_1007();
      }

      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1029 )
      {
         Relay_Driven_1029();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1041 )
      {
         Relay_DrivenDelay_1041();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1061 )
      {
         Relay_DrivenDelay_1061();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1073 )
      {
         Relay_DrivenDelay_1073();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1078 )
      {
         Relay_DrivenDelay_1078();
      }

      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1099 )
      {
         Relay_Driven_1099();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1109 )
      {
         Relay_DrivenDelay_1109();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1112 )
      {
         Relay_DrivenDelay_1112();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1124 )
      {
         Relay_DrivenDelay_1124();
      }

      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1146 )
      {
         Relay_Driven_1146();
      }

      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1154 )
      {
         Relay_Driven_1154();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1160 )
      {
         Relay_DrivenDelay_1160();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1161 )
      {
         Relay_DrivenDelay_1161();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1182 )
      {
         Relay_DrivenDelay_1182();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1186 )
      {
         Relay_DrivenDelay_1186();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1194 )
      {
         Relay_DrivenDelay_1194();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1211 )
      {
         Relay_DrivenDelay_1211();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1220 )
      {
         Relay_DrivenDelay_1220();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1233 )
      {
         Relay_DrivenDelay_1233();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1244 )
      {
         Relay_DrivenDelay_1244();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1254 )
      {
         Relay_DrivenDelay_1254();
      }

      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1275 )
      {
         Relay_Driven_1275();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1276 )
      {
         Relay_DrivenDelay_1276();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1283 )
      {
         Relay_DrivenDelay_1283();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1312 )
      {
         Relay_DrivenDelay_1312();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1350 )
      {
         Relay_DrivenDelay_1350();
      }

      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1366 )
      {
         Relay_Driven_1366();
      }

      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1472 )
      {
         Relay_Driven_1472();
      }

      if ( logic_uScript_BossBaseMoveTo_Driven_1486 )
      {
         Relay_Driven_1486();
      }

      if ( logic_uScript_BossBaseMoveTo_Driven_1492 )
      {
         Relay_Driven_1492();
      }

      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1520 )
      {
         Relay_Driven_1520();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1531 )
      {
         Relay_DrivenDelay_1531();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1547 )
      {
         Relay_DrivenDelay_1547();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1566 )
      {
         Relay_DrivenDelay_1566();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1588 )
      {
         Relay_DrivenDelay_1588();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1595 )
      {
         Relay_DrivenDelay_1595();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1597 )
      {
         Relay_DrivenDelay_1597();
      }

      if ( logic_uScript_BossBaseMoveTo_Driven_1604 )
      {
         Relay_Driven_1604();
      }

      if ( logic_uScript_BossBaseMoveTo_Driven_1611 )
      {
         Relay_Driven_1611();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1660 )
      {
         Relay_DrivenDelay_1660();
      }

      // The curb-move node is polled like the other move nodes: it is relayed once per tick while
      // its flag is set.
      if ( logic_uScript_BossBaseMoveToCurb_Driven_1671 )
      {
         Relay_Driven_1671();
      }

      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1690 )
      {
         Relay_Driven_1690();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1700 )
      {
         Relay_DrivenDelay_1700();
      }

      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1704 )
      {
         Relay_Driven_1704();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1732 )
      {
         Relay_DrivenDelay_1732();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1735 )
      {
         Relay_DrivenDelay_1735();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1739 )
      {
         Relay_DrivenDelay_1739();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1742 )
      {
         Relay_DrivenDelay_1742();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1763 )
      {
         Relay_DrivenDelay_1763();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1771 )
      {
         Relay_DrivenDelay_1771();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1788 )
      {
         Relay_DrivenDelay_1788();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1791 )
      {
         Relay_DrivenDelay_1791();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1800 )
      {
         Relay_DrivenDelay_1800();
      }

      if ( logic_uScript_DelayFixed_DrivenDelay_1834 )
      {
         Relay_DrivenDelay_1834();
      }

      if ( logic_uScript_BossBaseMoveTo_Driven_1851 )
      {
         Relay_Driven_1851();
      }

      // This is the final check of the tick. Any flag that is still set after this point is picked
      // up again on the next Update, provided that call does not return early through a pending
      // continuation.
      if ( logic_uScript_BossBaseMoveTo_Driven_1929 )
      {
         Relay_Driven_1929();
      }
   }

   #endregion
}
