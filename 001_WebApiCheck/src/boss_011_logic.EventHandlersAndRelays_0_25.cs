/*
 * Routes events from GUI buttons, manual switches, finished sub-graphs and a level-parameter node
 * into relay methods, and defines the first relay nodes of the boss graph: lifecycle entry points,
 * switch branches, integer and string comparisons, signal sends, state triggers and a
 * rotation-side check. Each event handler ignores its sender and arguments (apart from the
 * level-parameter one) and calls the matching Relay_ method. Relays then call further relays
 * directly, so one event runs a whole chain on a single call stack. Most relays share the
 * relayCallCount budget against MaxRelayCallCount. Data moves through fields: graph locals such as
 * the signal string, attack counters and boss reference are copied into a node's input fields just
 * before that node's In call.
 */
using System;
using UnityEngine;

public partial class boss_011_logic : uScriptLogic
{
  /// <summary>
  /// Adapter for a button's release event; the sender and EventArgs are dropped, and only the relay
  /// for node 264 runs.
  /// </summary>
  private void uScriptAct_GUILayoutButton_OnButtonUp_264( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonUp_264();
  }
  
  /// <summary>
  /// Node 269 has four adapters, one each for clicked, down, held and up. Each one forwards to the
  /// relay of the same name with the same node suffix, and the later button groups follow the same
  /// pattern.
  /// </summary>
  private void uScriptAct_GUILayoutButton_OnButtonClicked_269( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonClicked_269();
  }
  
  private void uScriptAct_GUILayoutButton_OnButtonDown_269( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonDown_269();
  }

  private void uScriptAct_GUILayoutButton_OnButtonHeld_269( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonHeld_269();
  }

  private void uScriptAct_GUILayoutButton_OnButtonUp_269( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonUp_269();
  }

  private void uScriptAct_GUILayoutButton_OnButtonClicked_276( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonClicked_276();
  }

  private void uScriptAct_GUILayoutButton_OnButtonDown_276( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonDown_276();
  }

  private void uScriptAct_GUILayoutButton_OnButtonHeld_276( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonHeld_276();
  }

  private void uScriptAct_GUILayoutButton_OnButtonUp_276( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonUp_276();
  }

  private void uScriptAct_GUILayoutButton_OnButtonClicked_279( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonClicked_279();
  }

  private void uScriptAct_GUILayoutButton_OnButtonDown_279( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonDown_279();
  }

  private void uScriptAct_GUILayoutButton_OnButtonHeld_279( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonHeld_279();
  }

  private void uScriptAct_GUILayoutButton_OnButtonUp_279( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonUp_279();
  }

  private void uScriptAct_GUILayoutButton_OnButtonClicked_282( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonClicked_282();
  }

  private void uScriptAct_GUILayoutButton_OnButtonDown_282( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonDown_282();
  }

  private void uScriptAct_GUILayoutButton_OnButtonHeld_282( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonHeld_282();
  }

  private void uScriptAct_GUILayoutButton_OnButtonUp_282( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonUp_282();
  }

  private void uScriptAct_GUILayoutButton_OnButtonClicked_284( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonClicked_284();
  }
  
  private void uScriptAct_GUILayoutButton_OnButtonDown_284( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonDown_284();
  }

  private void uScriptAct_GUILayoutButton_OnButtonHeld_284( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonHeld_284();
  }

  private void uScriptAct_GUILayoutButton_OnButtonUp_284( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonUp_284();
  }

  private void uScriptAct_GUILayoutButton_OnButtonClicked_290( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonClicked_290();
  }
  
  private void uScriptAct_GUILayoutButton_OnButtonDown_290( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonDown_290();
  }

  private void uScriptAct_GUILayoutButton_OnButtonHeld_290( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonHeld_290();
  }

  private void uScriptAct_GUILayoutButton_OnButtonUp_290( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonUp_290();
  }

  private void uScriptAct_GUILayoutButton_OnButtonClicked_294( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonClicked_294();
  }

  private void uScriptAct_GUILayoutButton_OnButtonDown_294( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonDown_294();
  }

  private void uScriptAct_GUILayoutButton_OnButtonHeld_294( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonHeld_294();
  }

  private void uScriptAct_GUILayoutButton_OnButtonUp_294( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonUp_294();
  }

  private void uScriptAct_GUILayoutButton_OnButtonClicked_296( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonClicked_296();
  }

  private void uScriptAct_GUILayoutButton_OnButtonDown_296( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonDown_296();
  }

  private void uScriptAct_GUILayoutButton_OnButtonHeld_296( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonHeld_296();
  }

  private void uScriptAct_GUILayoutButton_OnButtonUp_296( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonUp_296();
  }

  private void uScriptAct_GUILayoutButton_OnButtonClicked_300( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonClicked_300();
  }

  private void uScriptAct_GUILayoutButton_OnButtonDown_300( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonDown_300();
  }

  private void uScriptAct_GUILayoutButton_OnButtonHeld_300( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonHeld_300();
  }

  private void uScriptAct_GUILayoutButton_OnButtonUp_300( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonUp_300();
  }

  private void uScriptAct_GUILayoutButton_OnButtonClicked_303( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonClicked_303();
  }

  private void uScriptAct_GUILayoutButton_OnButtonDown_303( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonDown_303();
  }

  private void uScriptAct_GUILayoutButton_OnButtonHeld_303( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonHeld_303();
  }

  private void uScriptAct_GUILayoutButton_OnButtonUp_303( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonUp_303();
  }

  private void uScriptAct_GUILayoutButton_OnButtonClicked_304( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonClicked_304();
  }

  private void uScriptAct_GUILayoutButton_OnButtonDown_304( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonDown_304();
  }
  
  private void uScriptAct_GUILayoutButton_OnButtonHeld_304( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonHeld_304();
  }

  private void uScriptAct_GUILayoutButton_OnButtonUp_304( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonUp_304();
  }

  private void uScriptAct_GUILayoutButton_OnButtonClicked_308( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonClicked_308();
  }

  private void uScriptAct_GUILayoutButton_OnButtonDown_308( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonDown_308();
  }

  private void uScriptAct_GUILayoutButton_OnButtonHeld_308( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonHeld_308();
  }

  private void uScriptAct_GUILayoutButton_OnButtonUp_308( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonUp_308();
  }

  private void uScriptAct_GUILayoutButton_OnButtonClicked_312( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonClicked_312();
  }

  private void uScriptAct_GUILayoutButton_OnButtonDown_312( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonDown_312();
  }

  private void uScriptAct_GUILayoutButton_OnButtonHeld_312( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonHeld_312();
  }

  private void uScriptAct_GUILayoutButton_OnButtonUp_312( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonUp_312();
  }

  /// <summary>
  /// Output adapters for manual switch 348: each of the six outputs forwards to its own relay, so
  /// the switch's chosen output alone decides which branch of the graph runs.
  /// </summary>
  private void uScriptCon_ManualSwitch_Output1_348( System.Object o, System.EventArgs e )
  {
    Relay_Output1_348();
  }
  
  private void uScriptCon_ManualSwitch_Output2_348( System.Object o, System.EventArgs e )
  {
    Relay_Output2_348();
  }

  private void uScriptCon_ManualSwitch_Output3_348( System.Object o, System.EventArgs e )
  {
    Relay_Output3_348();
  }

  private void uScriptCon_ManualSwitch_Output4_348( System.Object o, System.EventArgs e )
  {
    Relay_Output4_348();
  }

  private void uScriptCon_ManualSwitch_Output5_348( System.Object o, System.EventArgs e )
  {
    Relay_Output5_348();
  }

  private void uScriptCon_ManualSwitch_Output6_348( System.Object o, System.EventArgs e )
  {
    Relay_Output6_348();
  }

  /// <summary>
  /// Button 504 uses the same four-event forwarding as the other buttons; any real work happens in
  /// its relays.
  /// </summary>
  private void uScriptAct_GUILayoutButton_OnButtonClicked_504( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonClicked_504();
  }
  
  private void uScriptAct_GUILayoutButton_OnButtonDown_504( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonDown_504();
  }

  private void uScriptAct_GUILayoutButton_OnButtonHeld_504( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonHeld_504();
  }

  private void uScriptAct_GUILayoutButton_OnButtonUp_504( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonUp_504();
  }

  /// <summary>
  /// Button 700 adapters use the same four-event forwarding pattern.
  /// </summary>
  private void uScriptAct_GUILayoutButton_OnButtonClicked_700( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonClicked_700();
  }

  private void uScriptAct_GUILayoutButton_OnButtonDown_700( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonDown_700();
  }
  
  private void uScriptAct_GUILayoutButton_OnButtonHeld_700( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonHeld_700();
  }

  private void uScriptAct_GUILayoutButton_OnButtonUp_700( System.Object o, System.EventArgs e )
  {
    Relay_OnButtonUp_700();
  }

  /// <summary>
  /// Runs when the sub-graph for this first-contact variant reports Finished. Its LogicEventArgs
  /// are not read; only the completion matters here.
  /// </summary>
  private void boss_011a_first_contact_Finished_747( System.Object o, boss_011a_first_contact.LogicEventArgs e )
  {
    Relay_Finished_747();
  }
  
  /// <summary>
  /// Same as the handler above, but for the other first-contact sub-graph, which continues through
  /// its own relay.
  /// </summary>
  private void boss_011b_first_contact_Finished_748( System.Object o, boss_011b_first_contact.LogicEventArgs e )
  {
    Relay_Finished_748();
  }
  
  /// <summary>
  /// Output adapters for manual switch 845, using the same one-relay-per-output pattern as switch
  /// 348.
  /// </summary>
  private void uScriptCon_ManualSwitch_Output1_845( System.Object o, System.EventArgs e )
  {
    Relay_Output1_845();
  }

  private void uScriptCon_ManualSwitch_Output2_845( System.Object o, System.EventArgs e )
  {
    Relay_Output2_845();
  }

  private void uScriptCon_ManualSwitch_Output3_845( System.Object o, System.EventArgs e )
  {
    Relay_Output3_845();
  }

  private void uScriptCon_ManualSwitch_Output4_845( System.Object o, System.EventArgs e )
  {
    Relay_Output4_845();
  }

  private void uScriptCon_ManualSwitch_Output5_845( System.Object o, System.EventArgs e )
  {
    Relay_Output5_845();
  }

  private void uScriptCon_ManualSwitch_Output6_845( System.Object o, System.EventArgs e )
  {
    Relay_Output6_845();
  }

  /// <summary>
  /// Receives the level-parameter node's output and moves every tuning value into the graph's
  /// shared locals before continuing the chain.
  /// </summary>
  private void boss_011_level_param_Out_1397( System.Object o, boss_011_level_param.LogicEventArgs e )
  {
    // First the event values are stored in this node's own output fields, one field per
    // LogicEventArgs member.
    logic_boss_011_level_param_chg_time_1397 = e.chg_time;
    logic_boss_011_level_param_atk_wait_1397 = e.atk_wait;
    logic_boss_011_level_param_ai_level_2_1397 = e.ai_level_2;
    logic_boss_011_level_param_element_1397 = e.element;
    logic_boss_011_level_param_tail_loop_wait_1397 = e.tail_loop_wait;
    logic_boss_011_level_param_Rarm_loop_wait_1397 = e.Rarm_loop_wait;
    logic_boss_011_level_param_Larm_loop_wait_1397 = e.Larm_loop_wait;
    logic_boss_011_level_param_down_time_1397 = e.down_time;
    logic_boss_011_level_param_special_loop_wait_1397 = e.special_loop_wait;
    logic_boss_011_level_param_breath_loop_wait_1397 = e.breath_loop_wait;
    // Next they are copied into the graph locals that other nodes read. Several are renamed on the
    // way, for example tail_loop_wait becomes local_ATK_tail_chg, down_time becomes
    // local_down_wait and breath_loop_wait becomes local_breath_chg.
    local_chg_time_System_Single = logic_boss_011_level_param_chg_time_1397;
    local_atk_wait_System_Single = logic_boss_011_level_param_atk_wait_1397;
    local_ai_level_2_System_Single = logic_boss_011_level_param_ai_level_2_1397;
    local_element_System_Single = logic_boss_011_level_param_element_1397;
    local_ATK_tail_chg_System_Single = logic_boss_011_level_param_tail_loop_wait_1397;
    local_ATK_Rarm_chg_System_Single = logic_boss_011_level_param_Rarm_loop_wait_1397;
    local_ATK_Larm_chg_System_Single = logic_boss_011_level_param_Larm_loop_wait_1397;
    local_down_wait_System_Single = logic_boss_011_level_param_down_time_1397;
    local_special_chg_System_Single = logic_boss_011_level_param_special_loop_wait_1397;
    local_breath_chg_System_Single = logic_boss_011_level_param_breath_loop_wait_1397;
    // This relay runs only after every local has been assigned, so any node reached from it sees
    // the new parameter set rather than a mix of old and new values.
    Relay_Out_1397();
  }
  
  /// <summary>
  /// Entry point for the initialize event. Unlike the node relays it does not touch relayCallCount,
  /// so it always runs.
  /// </summary>
  private void Relay_OnInitializeHandler_0()
  {
    // When CheckDebugBreak returns true, execution stops here and the delegate holds this same
    // method. Resuming calls it again from the top, so the break check happens a second time on
    // re-entry.
    if ( CheckDebugBreak( "f5ca9deb-be18-451a-8685-c0f9d1e62b17", "Boss_Behavior_Events", new ContinueExecution( this.Relay_OnInitializeHandler_0 ) ) )
    {
      return;
    }
    
    // Order matters: node 266 and everything it calls run synchronously to the end before node 318
    // starts.
    Relay_In_266();
    Relay_In_318();
  }
  
  /// <summary>
  /// The first-contact event starts the chain at node 745.
  /// </summary>
  private void Relay_OnFirstContactHandler_0()
  {
    if ( CheckDebugBreak( "f5ca9deb-be18-451a-8685-c0f9d1e62b17", "Boss_Behavior_Events", new ContinueExecution( this.Relay_OnFirstContactHandler_0 ) ) )
    {
      return;
    }
    
    Relay_In_745();
  }
  
  /// <summary>
  /// The start event starts the chain at node 315.
  /// </summary>
  private void Relay_OnStartHandler_0()
  {
    if ( CheckDebugBreak( "f5ca9deb-be18-451a-8685-c0f9d1e62b17", "Boss_Behavior_Events", new ContinueExecution( this.Relay_OnStartHandler_0 ) ) )
    {
      return;
    }
    
    Relay_In_315();
  }
  
  /// <summary>
  /// Apart from the break check, the update event does nothing. No node is wired to it, so it has
  /// no cost per frame beyond that check.
  /// </summary>
  private void Relay_OnUpdateHandler_0()
  {
    if ( CheckDebugBreak( "f5ca9deb-be18-451a-8685-c0f9d1e62b17", "Boss_Behavior_Events", new ContinueExecution( this.Relay_OnUpdateHandler_0 ) ) )
    {
      return;
    }
  }

  /// <summary>
  /// The dead event starts the chain at node 317.
  /// </summary>
  private void Relay_OnDeadHandler_0()
  {
    if ( CheckDebugBreak( "f5ca9deb-be18-451a-8685-c0f9d1e62b17", "Boss_Behavior_Events", new ContinueExecution( this.Relay_OnDeadHandler_0 ) ) )
    {
      return;
    }
    
    Relay_In_317();
  }
  
  /// <summary>
  /// The end event has no outgoing link and only offers a break point.
  /// </summary>
  private void Relay_OnEndHandler_0()
  {
    if ( CheckDebugBreak( "f5ca9deb-be18-451a-8685-c0f9d1e62b17", "Boss_Behavior_Events", new ContinueExecution( this.Relay_OnEndHandler_0 ) ) )
    {
      return;
    }
  }
  
  /// <summary>
  /// The in-episode action event also has no outgoing link.
  /// </summary>
  private void Relay_OnActionInEpisodeHandler_0()
  {
    if ( CheckDebugBreak( "f5ca9deb-be18-451a-8685-c0f9d1e62b17", "Boss_Behavior_Events", new ContinueExecution( this.Relay_OnActionInEpisodeHandler_0 ) ) )
    {
      return;
    }
  }

  /// <summary>
  /// Branch for output 1 of manual switch 4, which leads to the check on the first attack counter
  /// (node 8).
  /// </summary>
  private void Relay_Output1_4()
  {
    // relayCallCount is post-incremented, so the old value is compared. With a limit of N, the
    // first N relay calls go through and call N+1 logs an error instead of continuing, which stops
    // a cycle in the graph from overflowing the stack.
    if ( relayCallCount++ < MaxRelayCallCount )
    {
      if ( CheckDebugBreak( "7f73fc02-c052-470f-9ac6-61e76b753fe4", "Manual_Switch", new ContinueExecution( this.Relay_Output1_4 ) ) )
      {
        return;
      }
      
      Relay_In_8();
    }

    else { uScriptDebug.Log( "Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error ); }
  }

  /// <summary>
  /// Output 2 of switch 4 leads to the check on the second attack counter (node 6).
  /// </summary>
  private void Relay_Output2_4()
  {
    if ( relayCallCount++ < MaxRelayCallCount )
    {
      if ( CheckDebugBreak( "7f73fc02-c052-470f-9ac6-61e76b753fe4", "Manual_Switch", new ContinueExecution( this.Relay_Output2_4 ) ) )
      {
        return;
      }
      
      Relay_In_6();
    }

    else { uScriptDebug.Log( "Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error ); }
  }

  /// <summary>
  /// Output 3 of switch 4 continues at node 80.
  /// </summary>
  private void Relay_Output3_4()
  {
    if ( relayCallCount++ < MaxRelayCallCount )
    {
      if ( CheckDebugBreak( "7f73fc02-c052-470f-9ac6-61e76b753fe4", "Manual_Switch", new ContinueExecution( this.Relay_Output3_4 ) ) )
      {
        return;
      }
      
      Relay_In_80();
    }

    else { uScriptDebug.Log( "Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error ); }
  }

  /// <summary>
  /// Outputs 4 to 6 of switch 4 have no downstream node. Selecting them only uses up one unit of
  /// the relay budget and offers a break point.
  /// </summary>
  private void Relay_Output4_4()
  {
    if ( relayCallCount++ < MaxRelayCallCount )
    {
      if ( CheckDebugBreak( "7f73fc02-c052-470f-9ac6-61e76b753fe4", "Manual_Switch", new ContinueExecution( this.Relay_Output4_4 ) ) )
      {
        return;
      }
    }

    else { uScriptDebug.Log( "Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error ); }
  }

  /// <summary>
  /// Output 5 of switch 4 ends here with no further node.
  /// </summary>
  private void Relay_Output5_4()
  {
    if ( relayCallCount++ < MaxRelayCallCount )
    {
      if ( CheckDebugBreak( "7f73fc02-c052-470f-9ac6-61e76b753fe4", "Manual_Switch", new ContinueExecution( this.Relay_Output5_4 ) ) )
      {
        return;
      }
    }

    else { uScriptDebug.Log( "Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error ); }
  }

  /// <summary>
  /// Output 6 of switch 4 ends here with no further node.
  /// </summary>
  private void Relay_Output6_4()
  {
    if ( relayCallCount++ < MaxRelayCallCount )
    {
      if ( CheckDebugBreak( "7f73fc02-c052-470f-9ac6-61e76b753fe4", "Manual_Switch", new ContinueExecution( this.Relay_Output6_4 ) ) )
      {
        return;
      }
    }

    else { uScriptDebug.Log( "Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error ); }
  }

  /// <summary>
  /// Feeds the current attack ID into manual switch 4. The switch uses this value to pick which of
  /// the Output relays above the flow continues through.
  /// </summary>
  private void Relay_In_4()
  {
    if ( relayCallCount++ < MaxRelayCallCount )
    {
      if ( CheckDebugBreak( "7f73fc02-c052-470f-9ac6-61e76b753fe4", "Manual_Switch", new ContinueExecution( this.Relay_In_4 ) ) )
      {
        return;
      }
      
      // The ID is read at call time, so whatever local__atk_ID holds at this moment decides the
      // branch. Set it before calling this relay.
      logic_uScriptCon_ManualSwitch_CurrentOutput_4 = local__atk_ID_System_Int32;

      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.In( logic_uScriptCon_ManualSwitch_CurrentOutput_4 );
    }

    else { uScriptDebug.Log( "Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error ); }
  }

  /// <summary>
  /// Compares the second attack counter with B_6. If greater, it sends a signal; otherwise it
  /// continues at node 35. For example, a counter of 3 against a B_6 of 2 sets GreaterThan and
  /// takes the signal branch.
  /// </summary>
  private void Relay_In_6()
  {
    // Both flags start false, so if the loop guard or debug break cuts the call short, neither
    // branch runs.
    bool test_0 = false;
    bool test_1 = false;
    if ( relayCallCount++ < MaxRelayCallCount )
    {
      if ( CheckDebugBreak( "fa2f44c8-5fb6-499a-9aa6-ba12f632d6d3", "Compare_Int", new ContinueExecution( this.Relay_In_6 ) ) )
      {
        return;
      }
      
      logic_uScriptCon_CompareInt_A_6 = local_atk2_cnt_System_Int32;

      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_6.In( logic_uScriptCon_CompareInt_A_6, logic_uScriptCon_CompareInt_B_6 );
      // Both outputs are read after one In call and are checked separately in order, greater-than
      // first.
      test_0 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_6.GreaterThan;
      test_1 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_6.LessThanOrEqualTo;
      
      if ( test_0 == true )
      {
        Relay_SendSignal_10();
      }
      
      if ( test_1 == true )
      {
        Relay_In_35();
      }
    }

    else { uScriptDebug.Log( "Possible infinite loop detected in uScript boss_011_logic.uscript at Compare Int.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error ); }
  }

  /// <summary>
  /// The same comparison for the first attack counter against B_8: greater sends signal 12, less or
  /// equal continues at node 31.
  /// </summary>
  private void Relay_In_8()
  {
    bool test_0 = false;
    bool test_1 = false;
    if ( relayCallCount++ < MaxRelayCallCount )
    {
      if ( CheckDebugBreak( "143ff61d-4ee8-4f17-a5ec-68d8912bc44a", "Compare_Int", new ContinueExecution( this.Relay_In_8 ) ) )
      {
        return;
      }
      
      // Only A comes from a graph local. B_8 keeps whatever value its field already holds.
      logic_uScriptCon_CompareInt_A_8 = local_atk1_cnt_System_Int32;

      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_8.In( logic_uScriptCon_CompareInt_A_8, logic_uScriptCon_CompareInt_B_8 );
      test_0 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_8.GreaterThan;
      test_1 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_8.LessThanOrEqualTo;
      
      if ( test_0 == true )
      {
        Relay_SendSignal_12();
      }
      
      if ( test_1 == true )
      {
        Relay_In_31();
      }
    }

    else { uScriptDebug.Log( "Possible infinite loop detected in uScript boss_011_logic.uscript at Compare Int.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error ); }
  }

  /// <summary>
  /// Sends a signal to a fixed target with a fixed name, both held in this node's fields.
  /// </summary>
  private void Relay_SendSignal_10()
  {
    if ( relayCallCount++ < MaxRelayCallCount )
    {
      // The message is logged before the break check. Resuming after a break re-enters the method,
      // so the message prints again and the call counter rises again.
      uScriptDebug.Log( "[Detox.ScriptEditor.LogicNode] [cntchk]fly_atkSelect", uScriptDebug.Type.Message );

      if ( CheckDebugBreak( "c162e77f-b921-4ef5-a6ef-187ec83b4296", "Send_Signal", new ContinueExecution( this.Relay_SendSignal_10 ) ) )
      {
        return;
      }
      
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_10.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_10, logic_uScriptAct_SendSignal_signalName_10 );
    }

    else { uScriptDebug.Log( "Possible infinite loop detected in uScript boss_011_logic.uscript at Send Signal.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error ); }
  }

  /// <summary>
  /// Checks the current signal string against B_11. If they match, it goes to node 83; otherwise it
  /// goes to node 144. Chained string checks like this one act as a dispatch ladder on
  /// local_signal.
  /// </summary>
  private void Relay_In_11()
  {
    bool test_0 = false;
    bool test_1 = false;
    if ( relayCallCount++ < MaxRelayCallCount )
    {
      if ( CheckDebugBreak( "844c9ad7-1893-43e4-81a4-d16022ce60ee", "Compare_String", new ContinueExecution( this.Relay_In_11 ) ) )
      {
        return;
      }
      
      // local_signal is read fresh on each comparison, so a node that changes it mid-chain changes
      // the result of later checks.
      logic_uScriptCon_CompareString_A_11 = local_signal_System_String;

      logic_uScriptCon_CompareString_uScriptCon_CompareString_11.In( logic_uScriptCon_CompareString_A_11, logic_uScriptCon_CompareString_B_11 );
      test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_11.Same;
      test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_11.Different;
      
      if ( test_0 == true )
      {
        Relay_In_83();
      }
      
      if ( test_1 == true )
      {
        Relay_In_144();
      }
    }

    else { uScriptDebug.Log( "Possible infinite loop detected in uScript boss_011_logic.uscript at Compare String.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error ); }
  }

  /// <summary>
  /// Like send-signal node 10, this uses its own target and name fields, and its log also prints
  /// before the break check.
  /// </summary>
  private void Relay_SendSignal_12()
  {
    if ( relayCallCount++ < MaxRelayCallCount )
    {
      uScriptDebug.Log( "[Detox.ScriptEditor.LogicNode] [cntchk]fly_atkSelect", uScriptDebug.Type.Message );

      if ( CheckDebugBreak( "9f6f78a8-d2bb-4261-8f5c-77da6dd59692", "Send_Signal", new ContinueExecution( this.Relay_SendSignal_12 ) ) )
      {
        return;
      }
      
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_12.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_12, logic_uScriptAct_SendSignal_signalName_12 );
    }

    else { uScriptDebug.Log( "Possible infinite loop detected in uScript boss_011_logic.uscript at Send Signal.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error ); }
  }

  /// <summary>
  /// If the signal matches B_17, it goes to the False input of node 224. If not, it falls through
  /// to the next check at node 50.
  /// </summary>
  private void Relay_In_17()
  {
    bool test_0 = false;
    bool test_1 = false;
    if ( relayCallCount++ < MaxRelayCallCount )
    {
      if ( CheckDebugBreak( "2f8b178a-0fc2-439b-b090-bfd558efba62", "Compare_String", new ContinueExecution( this.Relay_In_17 ) ) )
      {
        return;
      }
      
      logic_uScriptCon_CompareString_A_17 = local_signal_System_String;

      logic_uScriptCon_CompareString_uScriptCon_CompareString_17.In( logic_uScriptCon_CompareString_A_17, logic_uScriptCon_CompareString_B_17 );
      test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_17.Same;
      test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_17.Different;
      
      if ( test_0 == true )
      {
        Relay_False_224();
      }
      
      if ( test_1 == true )
      {
        Relay_In_50();
      }
    }

    else { uScriptDebug.Log( "Possible infinite loop detected in uScript boss_011_logic.uscript at Compare String.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error ); }
  }

  /// <summary>
  /// Fires a named state trigger on the boss. The trigger name and the hostOnly flag come from this
  /// node's fields, and only the boss reference is refreshed here.
  /// </summary>
  private void Relay_In_20()
  {
    if ( relayCallCount++ < MaxRelayCallCount )
    {
      if ( CheckDebugBreak( "df5ee973-264a-47a3-a607-f6569aac0894", "State_Set_Trigger", new ContinueExecution( this.Relay_In_20 ) ) )
      {
        return;
      }
      
      // The boss reference is copied at each call, so a change to local_myBoss takes effect the
      // next time this runs.
      logic_uScript_BossBaseStateSetTrigger_bossBase_20 = local_myBoss_BossBase;

      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_20.In( logic_uScript_BossBaseStateSetTrigger_bossBase_20, logic_uScript_BossBaseStateSetTrigger_name_20, logic_uScript_BossBaseStateSetTrigger_hostOnly_20 );
    }

    else { uScriptDebug.Log( "Possible infinite loop detected in uScript boss_011_logic.uscript at State Set Trigger.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error ); }
  }

  /// <summary>
  /// A second state trigger with its own name and hostOnly fields. Node 24 chooses this one for the
  /// left side.
  /// </summary>
  private void Relay_In_22()
  {
    if ( relayCallCount++ < MaxRelayCallCount )
    {
      if ( CheckDebugBreak( "be5b052a-3df1-4c10-a459-9cb27bcb5736", "State_Set_Trigger", new ContinueExecution( this.Relay_In_22 ) ) )
      {
        return;
      }
      
      logic_uScript_BossBaseStateSetTrigger_bossBase_22 = local_myBoss_BossBase;

      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_22.In( logic_uScript_BossBaseStateSetTrigger_bossBase_22, logic_uScript_BossBaseStateSetTrigger_name_22, logic_uScript_BossBaseStateSetTrigger_hostOnly_22 );
    }

    else { uScriptDebug.Log( "Possible infinite loop detected in uScript boss_011_logic.uscript at State Set Trigger.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error ); }
  }

  /// <summary>
  /// Decides from the target position whether the boss should turn left or right: left fires
  /// trigger node 22 and right fires trigger node 20.
  /// </summary>
  private void Relay_In_24()
  {
    bool test_0 = false;
    bool test_1 = false;
    if ( relayCallCount++ < MaxRelayCallCount )
    {
      if ( CheckDebugBreak( "7ff7155f-3ed4-4e76-81c5-b8f7c340ee8c", "Switch_Rotation_Side_By_Direction", new ContinueExecution( this.Relay_In_24 ) ) )
      {
        return;
      }
      
      logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_24 = local_myBoss_BossBase;

      // The position comes from the target field as it is at call time, not from a copy taken
      // earlier.
      logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_24 = target;
      logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_24.In( logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_24, logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_24 );
      // Both outputs are tested one after the other after the single In call, with left first.
      test_0 = logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_24.Left;
      test_1 = logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_24.Right;
      
      if ( test_0 == true )
      {
        Relay_In_22();
      }
      
      if ( test_1 == true )
      {
        Relay_In_20();
      }
    }

    else { uScriptDebug.Log( "Possible infinite loop detected in uScript boss_011_logic.uscript at Switch Rotation Side By Direction.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error ); }
  }

  /// <summary>
  /// If the signal matches B_25, it goes to node 261. If not, it continues to the next check at
  /// node 113.
  /// </summary>
  private void Relay_In_25()
  {
    bool test_0 = false;
    bool test_1 = false;
    if ( relayCallCount++ < MaxRelayCallCount )
    {
      if ( CheckDebugBreak( "f4bd15c5-861a-4c1b-ba17-897f79d4dae7", "Compare_String", new ContinueExecution( this.Relay_In_25 ) ) )
      {
        return;
      }
      
      // As in the other string checks, A is taken from local_signal right before the comparison.
      logic_uScriptCon_CompareString_A_25 = local_signal_System_String;

      logic_uScriptCon_CompareString_uScriptCon_CompareString_25.In( logic_uScriptCon_CompareString_A_25, logic_uScriptCon_CompareString_B_25 );
      test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_25.Same;
      test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_25.Different;
      
      if ( test_0 == true )
      {
        Relay_In_261();
      }
      
      if ( test_1 == true )
      {
        Relay_In_113();
      }
    }

    else { uScriptDebug.Log( "Possible infinite loop detected in uScript boss_011_logic.uscript at Compare String.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error ); }
  }
}
