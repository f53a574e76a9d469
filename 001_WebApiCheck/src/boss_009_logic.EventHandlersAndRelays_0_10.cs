using UnityEngine;
using System;

public partial class boss_009_logic : uScriptLogic
{
    /// <summary>
    /// Mecanim Events.OnEnter Fired when the animator enters a state
    /// </summary>
    private void Instance_OnEnterHandler_933(object o, uScript_MecanimEvents.StateEventArgs e)
    {
        //reset event call
        //if it ever goes above MaxRelayCallCount before being reset
        //then we assume it is stuck in an infinite loop
        if (relayCallCount < MaxRelayCallCount) relayCallCount = 0;
        
        //fill globals
        event_UnityEngine_GameObject_StateHash_933 = e.StateHash;
        //relay event to nodes
        Relay_OnEnterHandler_933();
    }
    /// <summary>
    /// Mecanim Events.OnLeave Fired when the animator leaves a state
    /// </summary>
    private void Instance_OnLeaveHandler_933(object o, uScript_MecanimEvents.StateEventArgs e)
    {
        //reset event call
        //if it ever goes above MaxRelayCallCount before being reset
        //then we assume it is stuck in an infinite loop
        if (relayCallCount < MaxRelayCallCount) relayCallCount = 0;
        
        //fill globals
        event_UnityEngine_GameObject_StateHash_933 = e.StateHash;
        //relay event to nodes
        Relay_OnLeaveHandler_933();
    }
    /// <summary>
    /// OnBecameHost Fired when this client becomes the host
    /// </summary>
    private void Instance_OnBecameHostHandler_1890(object o, System.EventArgs e)
    {
        //reset event call
        //if it ever goes above MaxRelayCallCount before being reset
        //then we assume it is stuck in an infinite loop
        if (relayCallCount < MaxRelayCallCount) relayCallCount = 0;
        
        //relay event to nodes
        Relay_OnBecameHostHandler_1890();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output1 When this node is triggered the first output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output1_93(object o, EventArgs e)
    {
        // Each switch output relays straight through to its own port's chain, with no loop-count
        // reset. Those checks happen inside the relays.
        Relay_Output1_93();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output2 When this node is triggered the second output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output2_93(object o, EventArgs e)
    {
        Relay_Output2_93();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output3 When this node is triggered the third output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output3_93(object o, EventArgs e)
    {
        Relay_Output3_93();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output4 When this node is triggered the fourth output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output4_93(object o, EventArgs e)
    {
        Relay_Output4_93();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output5 When this node is triggered the fifth output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output5_93(object o, EventArgs e)
    {
        Relay_Output5_93();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output6 When this node is triggered the sixth output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output6_93(object o, EventArgs e)
    {
        Relay_Output6_93();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output1 When this node is triggered the first output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output1_167(object o, EventArgs e)
    {
        // This is the same direct pass-through for switch 167.
        Relay_Output1_167();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output2 When this node is triggered the second output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output2_167(object o, EventArgs e)
    {
        Relay_Output2_167();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output3 When this node is triggered the third output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output3_167(object o, EventArgs e)
    {
        Relay_Output3_167();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output4 When this node is triggered the fourth output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output4_167(object o, EventArgs e)
    {
        Relay_Output4_167();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output5 When this node is triggered the fifth output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output5_167(object o, EventArgs e)
    {
        Relay_Output5_167();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output6 When this node is triggered the sixth output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output6_167(object o, EventArgs e)
    {
        Relay_Output6_167();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output1 When this node is triggered the first output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output1_186(object o, EventArgs e)
    {
        // This is the same direct pass-through for switch 186.
        Relay_Output1_186();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output2 When this node is triggered the second output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output2_186(object o, EventArgs e)
    {
        Relay_Output2_186();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output3 When this node is triggered the third output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output3_186(object o, EventArgs e)
    {
        Relay_Output3_186();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output4 When this node is triggered the fourth output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output4_186(object o, EventArgs e)
    {
        Relay_Output4_186();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output5 When this node is triggered the fifth output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output5_186(object o, EventArgs e)
    {
        Relay_Output5_186();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output6 When this node is triggered the sixth output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output6_186(object o, EventArgs e)
    {
        Relay_Output6_186();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output1 When this node is triggered the first output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output1_266(object o, EventArgs e)
    {
        // This is the same direct pass-through for switch 266.
        Relay_Output1_266();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output2 When this node is triggered the second output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output2_266(object o, EventArgs e)
    {
        Relay_Output2_266();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output3 When this node is triggered the third output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output3_266(object o, EventArgs e)
    {
        Relay_Output3_266();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output4 When this node is triggered the fourth output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output4_266(object o, EventArgs e)
    {
        Relay_Output4_266();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output5 When this node is triggered the fifth output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output5_266(object o, EventArgs e)
    {
        Relay_Output5_266();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output6 When this node is triggered the sixth output link will be invoked.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output6_266(object o, EventArgs e)
    {
        Relay_Output6_266();
    }
    /*************************************************************************************
     * UnityGUIMessage 
     * From Button 
     * 'clicked' is true on the frame the mouse button is pressed and released while over the button
     * 'down' is true on the frame the mouse button is pressed
     * 'held' is true on any frame the mouse button in pressed while over the button
     * 'up' is true on the frame the mouse button is released
    */
    private void uScriptAct_GUILayoutButton_OnButtonClicked_307(object o, EventArgs e) { Relay_OnButtonClicked_307(); }
    /// <summary>
    /// Down, held and up are relayed separately from clicked. Anything linked to held can run on
    /// every frame the button stays pressed.
    /// </summary>
    private void uScriptAct_GUILayoutButton_OnButtonDown_307(object o, EventArgs e) { Relay_OnButtonDown_307(); }
    private void uScriptAct_GUILayoutButton_OnButtonHeld_307(object o, EventArgs e) { Relay_OnButtonHeld_307(); }
    private void uScriptAct_GUILayoutButton_OnButtonUp_307(object o, EventArgs e) { Relay_OnButtonUp_307(); }
    /*************************************************************************************
     * UnityGUIMessage 
     * From Button 
     * 'clicked' is true on the frame the mouse button is pressed and released while over the button
     * 'down' is true on the frame the mouse button is pressed
     * 'held' is true on any frame the mouse button in pressed while over the button
     * 'up' is true on the frame the mouse button is released
    */
    private void uScriptAct_GUILayoutButton_OnButtonClicked_313(object o, EventArgs e) { Relay_OnButtonClicked_313(); }
    private void uScriptAct_GUILayoutButton_OnButtonDown_313(object o, EventArgs e) { Relay_OnButtonDown_313(); }
    private void uScriptAct_GUILayoutButton_OnButtonHeld_313(object o, EventArgs e) { Relay_OnButtonHeld_313(); }
    private void uScriptAct_GUILayoutButton_OnButtonUp_313(object o, EventArgs e) { Relay_OnButtonUp_313(); }
    /*************************************************************************************
     * UnityGUIMessage 
     * From Button 
     * 'clicked' is true on the frame the mouse button is pressed and released while over the button
     * 'down' is true on the frame the mouse button is pressed
     * 'held' is true on any frame the mouse button in pressed while over the button
     * 'up' is true on the frame the mouse button is released
    */
    private void uScriptAct_GUILayoutButton_OnButtonClicked_316(object o, EventArgs e) { Relay_OnButtonClicked_316(); }
    private void uScriptAct_GUILayoutButton_OnButtonDown_316(object o, EventArgs e) { Relay_OnButtonDown_316(); }
    private void uScriptAct_GUILayoutButton_OnButtonHeld_316(object o, EventArgs e) { Relay_OnButtonHeld_316(); }
    private void uScriptAct_GUILayoutButton_OnButtonUp_316(object o, EventArgs e) { Relay_OnButtonUp_316(); }
    /*************************************************************************************
     * UnityGUIMessage 
     * From Button 
     * 'clicked' is true on the frame the mouse button is pressed and released while over the button
     * 'down' is true on the frame the mouse button is pressed
     * 'held' is true on any frame the mouse button in pressed while over the button
     * 'up' is true on the frame the mouse button is released
    */
    private void uScriptAct_GUILayoutButton_OnButtonClicked_319(object o, EventArgs e) { Relay_OnButtonClicked_319(); }
    private void uScriptAct_GUILayoutButton_OnButtonDown_319(object o, EventArgs e) { Relay_OnButtonDown_319(); }
    private void uScriptAct_GUILayoutButton_OnButtonHeld_319(object o, EventArgs e) { Relay_OnButtonHeld_319(); }
    private void uScriptAct_GUILayoutButton_OnButtonUp_319(object o, EventArgs e) { Relay_OnButtonUp_319(); }
    /*************************************************************************************
     * UnityGUIMessage 
     * From Button 
     * 'clicked' is true on the frame the mouse button is pressed and released while over the button
     * 'down' is true on the frame the mouse button is pressed
     * 'held' is true on any frame the mouse button in pressed while over the button
     * 'up' is true on the frame the mouse button is released
    */
    private void uScriptAct_GUILayoutButton_OnButtonClicked_322(object o, EventArgs e) { Relay_OnButtonClicked_322(); }
    private void uScriptAct_GUILayoutButton_OnButtonDown_322(object o, EventArgs e) { Relay_OnButtonDown_322(); }
    private void uScriptAct_GUILayoutButton_OnButtonHeld_322(object o, EventArgs e) { Relay_OnButtonHeld_322(); }
    private void uScriptAct_GUILayoutButton_OnButtonUp_322(object o, EventArgs e) { Relay_OnButtonUp_322(); }
    /*************************************************************************************
     * UnityGUIMessage 
     * From Button 
     * 'clicked' is true on the frame the mouse button is pressed and released while over the button
     * 'down' is true on the frame the mouse button is pressed
     * 'held' is true on any frame the mouse button in pressed while over the button
     * 'up' is true on the frame the mouse button is released
    */
    private void uScriptAct_GUILayoutButton_OnButtonClicked_325(object o, EventArgs e) { Relay_OnButtonClicked_325(); }
    private void uScriptAct_GUILayoutButton_OnButtonDown_325(object o, EventArgs e) { Relay_OnButtonDown_325(); }
    private void uScriptAct_GUILayoutButton_OnButtonHeld_325(object o, EventArgs e) { Relay_OnButtonHeld_325(); }
    private void uScriptAct_GUILayoutButton_OnButtonUp_325(object o, EventArgs e) { Relay_OnButtonUp_325(); }
    /*************************************************************************************
     * UnityGUIMessage 
     * From Button 
     * 'clicked' is true on the frame the mouse button is pressed and released while over the button
     * 'down' is true on the frame the mouse button is pressed
     * 'held' is true on any frame the mouse button in pressed while over the button
     * 'up' is true on the frame the mouse button is released
    */
    private void uScriptAct_GUILayoutButton_OnButtonClicked_328(object o, EventArgs e) { Relay_OnButtonClicked_328(); }
    private void uScriptAct_GUILayoutButton_OnButtonDown_328(object o, EventArgs e) { Relay_OnButtonDown_328(); }
    private void uScriptAct_GUILayoutButton_OnButtonHeld_328(object o, EventArgs e) { Relay_OnButtonHeld_328(); }
    private void uScriptAct_GUILayoutButton_OnButtonUp_328(object o, EventArgs e) { Relay_OnButtonUp_328(); }
    /*************************************************************************************
     * UnityGUIMessage 
     * From Button 
     * 'clicked' is true on the frame the mouse button is pressed and released while over the button
     * 'down' is true on the frame the mouse button is pressed
     * 'held' is true on any frame the mouse button in pressed while over the button
     * 'up' is true on the frame the mouse button is released
    */
    private void uScriptAct_GUILayoutButton_OnButtonClicked_333(object o, EventArgs e) { Relay_OnButtonClicked_333(); }
    private void uScriptAct_GUILayoutButton_OnButtonDown_333(object o, EventArgs e) { Relay_OnButtonDown_333(); }
    private void uScriptAct_GUILayoutButton_OnButtonHeld_333(object o, EventArgs e) { Relay_OnButtonHeld_333(); }
    private void uScriptAct_GUILayoutButton_OnButtonUp_333(object o, EventArgs e) { Relay_OnButtonUp_333(); }
    /*************************************************************************************
     * UnityGUIMessage 
     * From Button 
     * 'clicked' is true on the frame the mouse button is pressed and released while over the button
     * 'down' is true on the frame the mouse button is pressed
     * 'held' is true on any frame the mouse button in pressed while over the button
     * 'up' is true on the frame the mouse button is released
    */
    private void uScriptAct_GUILayoutButton_OnButtonClicked_336(object o, EventArgs e) { Relay_OnButtonClicked_336(); }
    private void uScriptAct_GUILayoutButton_OnButtonDown_336(object o, EventArgs e) { Relay_OnButtonDown_336(); }
    private void uScriptAct_GUILayoutButton_OnButtonHeld_336(object o, EventArgs e) { Relay_OnButtonHeld_336(); }
    private void uScriptAct_GUILayoutButton_OnButtonUp_336(object o, EventArgs e) { Relay_OnButtonUp_336(); }
    /*************************************************************************************
     * UnityGUIMessage 
     * From Button 
     * 'clicked' is true on the frame the mouse button is pressed and released while over the button
     * 'down' is true on the frame the mouse button is pressed
     * 'held' is true on any frame the mouse button in pressed while over the button
     * 'up' is true on the frame the mouse button is released
    */
    private void uScriptAct_GUILayoutButton_OnButtonClicked_337(object o, EventArgs e) { Relay_OnButtonClicked_337(); }
    private void uScriptAct_GUILayoutButton_OnButtonDown_337(object o, EventArgs e) { Relay_OnButtonDown_337(); }
    private void uScriptAct_GUILayoutButton_OnButtonHeld_337(object o, EventArgs e) { Relay_OnButtonHeld_337(); }
    private void uScriptAct_GUILayoutButton_OnButtonUp_337(object o, EventArgs e) { Relay_OnButtonUp_337(); }
    /// <summary>
    /// boss_009_level_param.Out Passes the boss tuning values on to the graph variables
    /// </summary>
    private void boss_009_level_param_Out_340(object o, boss_009_level_param.LogicEventArgs e)
    {
        // The event values are first stored in the node's own fields and then copied to graph
        // locals. Downstream nodes read the locals, so both steps are needed.
        logic_boss_009_level_param_down_time_340 = e.down_time;
        logic_boss_009_level_param_atk6_act_wait_340 = e.atk6_act_wait;
        logic_boss_009_level_param_special_chg_time_340 = e.special_chg_time;
        logic_boss_009_level_param_anti_dragon_time_340 = e.anti_dragon_time;
        logic_boss_009_level_param_ai_level2_340 = e.ai_level2;
        logic_boss_009_level_param_atk5_chg_time_340 = e.atk5_chg_time;
        logic_boss_009_level_param_atk2_chg_time_340 = e.atk2_chg_time;
        logic_boss_009_level_param_atk2_act_wait_340 = e.atk2_act_wait;
        logic_boss_009_level_param_atk1_act_wait_340 = e.atk1_act_wait;
        logic_boss_009_level_param_atk5_act_wait_340 = e.atk5_act_wait;
        logic_boss_009_level_param_atk4_act_wait_340 = e.atk4_act_wait;
        logic_boss_009_level_param_atk3_act_wait_340 = e.atk3_act_wait;
        //pass Local Variables to the Logic Node Variable Properties
        local_down_time_System_Single = logic_boss_009_level_param_down_time_340;
        local_atk6_act_wait_System_Single = logic_boss_009_level_param_atk6_act_wait_340;
        local_special_chg_time_System_Single = logic_boss_009_level_param_special_chg_time_340;
        local_anti_dragon_time_System_Single = logic_boss_009_level_param_anti_dragon_time_340;
        // The field holding ai_level2 feeds the local named local_ai_level_System_Single.
        local_ai_level_System_Single = logic_boss_009_level_param_ai_level2_340;
        local_atk5_chg_time_System_Single = logic_boss_009_level_param_atk5_chg_time_340;
        local_atk2_chg_time_System_Single = logic_boss_009_level_param_atk2_chg_time_340;
        local_atk2_act_wait_System_Single = logic_boss_009_level_param_atk2_act_wait_340;
        local_atk1_act_wait_System_Single = logic_boss_009_level_param_atk1_act_wait_340;
        local_atk5_act_wait_System_Single = logic_boss_009_level_param_atk5_act_wait_340;
        local_atk4_act_wait_System_Single = logic_boss_009_level_param_atk4_act_wait_340;
        local_atk3_act_wait_System_Single = logic_boss_009_level_param_atk3_act_wait_340;
        // The relay fires only after every local is updated, so nodes linked to Out read the new
        // tuning values and not a mix of old and new.
        Relay_Out_340();
    }
    /// <summary>
    /// boss_009_episode.Finished Fired when the episode graph has finished
    /// </summary>
    private void boss_009_episode_Finished_476(object o, boss_009_episode.LogicEventArgs e)
    {
        // The episode graph's event data is not read. Only the fact that it finished is passed on.
        Relay_Finished_476();
    }
    /// <summary>
    /// boss_009_first_contact.Finished Fired when the first contact graph has finished
    /// </summary>
    private void boss_009_first_contact_Finished_552(object o, boss_009_first_contact.LogicEventArgs e)
    {
        // The first contact event data is not read either. Only completion is relayed.
        Relay_Finished_552();
    }
    /*************************************************************************************
     * UnityGUIMessage 
     * From Button 
     * 'clicked' is true on the frame the mouse button is pressed and released while over the button
     * 'down' is true on the frame the mouse button is pressed
     * 'held' is true on any frame the mouse button in pressed while over the button
     * 'up' is true on the frame the mouse button is released
    */
    private void uScriptAct_GUILayoutButton_OnButtonClicked_604(object o, EventArgs e) { Relay_OnButtonClicked_604(); }
    /// <summary>
    /// This button relays all four states the same way as the buttons above.
    /// </summary>
    private void uScriptAct_GUILayoutButton_OnButtonDown_604(object o, EventArgs e) { Relay_OnButtonDown_604(); }
    private void uScriptAct_GUILayoutButton_OnButtonHeld_604(object o, EventArgs e) { Relay_OnButtonHeld_604(); }
    private void uScriptAct_GUILayoutButton_OnButtonUp_604(object o, EventArgs e) { Relay_OnButtonUp_604(); }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output1 When this node is triggered the first output link will be invoked and the
    /// logic can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output1_678(object o, EventArgs e)
    {
        // This is a direct pass-through for switch 678. Only the output that fired is relayed.
        Relay_Output1_678();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output2 When this node is triggered the second output link will be invoked and the
    /// logic can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output2_678(object o, EventArgs e)
    {
        Relay_Output2_678();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output3 When this node is triggered the third output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output3_678(object o, EventArgs e)
    {
        Relay_Output3_678();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output4 When this node is triggered the fourth output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output4_678(object o, EventArgs e)
    {
        Relay_Output4_678();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output5 When this node is triggered the fifth output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output5_678(object o, EventArgs e)
    {
        Relay_Output5_678();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output6 When this node is triggered the sixth output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output6_678(object o, EventArgs e)
    {
        Relay_Output6_678();
    }
    /*************************************************************************************
     * UnityGUIMessage 
     * From Button 
     * 'clicked' is true on the frame the mouse button is pressed and released while over the button
     * 'down' is true on the frame the mouse button is pressed
     * 'held' is true on any frame the mouse button in pressed while over the button
     * 'up' is true on the frame the mouse button is released
    */
    private void uScriptAct_GUILayoutButton_OnButtonClicked_792(object o, EventArgs e) { Relay_OnButtonClicked_792(); }
    private void uScriptAct_GUILayoutButton_OnButtonDown_792(object o, EventArgs e) { Relay_OnButtonDown_792(); }
    private void uScriptAct_GUILayoutButton_OnButtonHeld_792(object o, EventArgs e) { Relay_OnButtonHeld_792(); }
    private void uScriptAct_GUILayoutButton_OnButtonUp_792(object o, EventArgs e) { Relay_OnButtonUp_792(); }
    /*************************************************************************************
     * UnityGUIMessage 
     * From Button 
     * 'clicked' is true on the frame the mouse button is pressed and released while over the button
     * 'down' is true on the frame the mouse button is pressed
     * 'held' is true on any frame the mouse button in pressed while over the button
     * 'up' is true on the frame the mouse button is released
    */
    private void uScriptAct_GUILayoutButton_OnButtonClicked_795(object o, EventArgs e) { Relay_OnButtonClicked_795(); }
    private void uScriptAct_GUILayoutButton_OnButtonDown_795(object o, EventArgs e) { Relay_OnButtonDown_795(); }
    private void uScriptAct_GUILayoutButton_OnButtonHeld_795(object o, EventArgs e) { Relay_OnButtonHeld_795(); }
    private void uScriptAct_GUILayoutButton_OnButtonUp_795(object o, EventArgs e) { Relay_OnButtonUp_795(); }
    /*************************************************************************************
     * UnityGUIMessage 
     * From Button 
     * 'clicked' is true on the frame the mouse button is pressed and released while over the button
     * 'down' is true on the frame the mouse button is pressed
     * 'held' is true on any frame the mouse button in pressed while over the button
     * 'up' is true on the frame the mouse button is released
    */
    private void uScriptAct_GUILayoutButton_OnButtonClicked_796(object o, EventArgs e) { Relay_OnButtonClicked_796(); }
    private void uScriptAct_GUILayoutButton_OnButtonDown_796(object o, EventArgs e) { Relay_OnButtonDown_796(); }
    private void uScriptAct_GUILayoutButton_OnButtonHeld_796(object o, EventArgs e) { Relay_OnButtonHeld_796(); }
    private void uScriptAct_GUILayoutButton_OnButtonUp_796(object o, EventArgs e) { Relay_OnButtonUp_796(); }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output1 When this node is triggered the first output link will be invoked and the
    /// logic can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output1_1377(object o, EventArgs e)
    {
        // This is a direct pass-through for switch 1377.
        Relay_Output1_1377();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output2 When this node is triggered the second output link will be invoked and the
    /// logic can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output2_1377(object o, EventArgs e)
    {
        Relay_Output2_1377();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output3 When this node is triggered the third output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output3_1377(object o, EventArgs e)
    {
        Relay_Output3_1377();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output4 When this node is triggered the fourth output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output4_1377(object o, EventArgs e)
    {
        Relay_Output4_1377();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output5 When this node is triggered the fifth output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output5_1377(object o, EventArgs e)
    {
        Relay_Output5_1377();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output6 When this node is triggered the sixth output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output6_1377(object o, EventArgs e)
    {
        Relay_Output6_1377();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output1 When this node is triggered the first output link will be invoked and the
    /// logic can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output1_1401(object o, EventArgs e)
    {
        // This is a direct pass-through for switch 1401.
        Relay_Output1_1401();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output2 When this node is triggered the second output link will be invoked and the
    /// logic can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output2_1401(object o, EventArgs e)
    {
        Relay_Output2_1401();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output3 When this node is triggered the third output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output3_1401(object o, EventArgs e)
    {
        Relay_Output3_1401();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output4 When this node is triggered the fourth output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output4_1401(object o, EventArgs e)
    {
        Relay_Output4_1401();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output5 When this node is triggered the fifth output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output5_1401(object o, EventArgs e)
    {
        Relay_Output5_1401();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output6 When this node is triggered the sixth output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output6_1401(object o, EventArgs e)
    {
        Relay_Output6_1401();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output1 When this node is triggered the first output link will be invoked and the
    /// logic can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output1_1419(object o, EventArgs e)
    {
        // This is a direct pass-through for switch 1419.
        Relay_Output1_1419();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output2 When this node is triggered the second output link will be invoked and the
    /// logic can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output2_1419(object o, EventArgs e)
    {
        Relay_Output2_1419();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output3 When this node is triggered the third output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output3_1419(object o, EventArgs e)
    {
        Relay_Output3_1419();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output4 When this node is triggered the fourth output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output4_1419(object o, EventArgs e)
    {
        Relay_Output4_1419();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output5 When this node is triggered the fifth output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output5_1419(object o, EventArgs e)
    {
        Relay_Output5_1419();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output6 When this node is triggered the sixth output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output6_1419(object o, EventArgs e)
    {
        Relay_Output6_1419();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output1 When this node is triggered the first output link will be invoked and the
    /// logic can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output1_1446(object o, EventArgs e)
    {
        // This is a direct pass-through for switch 1446.
        Relay_Output1_1446();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output2 When this node is triggered the second output link will be invoked and the
    /// logic can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output2_1446(object o, EventArgs e)
    {
        Relay_Output2_1446();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output3 When this node is triggered the third output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output3_1446(object o, EventArgs e)
    {
        Relay_Output3_1446();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output4 When this node is triggered the fourth output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output4_1446(object o, EventArgs e)
    {
        Relay_Output4_1446();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output5 When this node is triggered the fifth output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output5_1446(object o, EventArgs e)
    {
        Relay_Output5_1446();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output6 When this node is triggered the sixth output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output6_1446(object o, EventArgs e)
    {
        Relay_Output6_1446();
    }
    /*************************************************************************************
     * UnityGUIMessage 
     * From Button 
     * 'clicked' is true on the frame the mouse button is pressed and released while over the button
     * 'down' is true on the frame the mouse button is pressed
     * 'held' is true on any frame the mouse button in pressed while over the button
     * 'up' is true on the frame the mouse button is released
    */
    private void uScriptAct_GUILayoutButton_OnButtonClicked_1804(object o, EventArgs e) { Relay_OnButtonClicked_1804(); }
    /// <summary>
    /// This button relays all four states, the same as the other buttons.
    /// </summary>
    private void uScriptAct_GUILayoutButton_OnButtonDown_1804(object o, EventArgs e) { Relay_OnButtonDown_1804(); }
    private void uScriptAct_GUILayoutButton_OnButtonHeld_1804(object o, EventArgs e) { Relay_OnButtonHeld_1804(); }
    private void uScriptAct_GUILayoutButton_OnButtonUp_1804(object o, EventArgs e) { Relay_OnButtonUp_1804(); }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output1 When this node is triggered the first output link will be invoked and the
    /// logic can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output1_1906(object o, EventArgs e)
    {
        // This is a direct pass-through for switch 1906.
        Relay_Output1_1906();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output2 When this node is triggered the second output link will be invoked and the
    /// logic can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output2_1906(object o, EventArgs e)
    {
        Relay_Output2_1906();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output3 When this node is triggered the third output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output3_1906(object o, EventArgs e)
    {
        Relay_Output3_1906();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output4 When this node is triggered the fourth output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output4_1906(object o, EventArgs e)
    {
        Relay_Output4_1906();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output5 When this node is triggered the fifth output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output5_1906(object o, EventArgs e)
    {
        Relay_Output5_1906();
    }
    /// <summary>
    /// uScriptCon_ManualSwitch.Output6 When this node is triggered the sixth output link will be invoked and the logic
    /// can continue down this path.
    /// </summary>
    /// <remarks>
    /// A ManualSwitch node is similar to a manual input node. When a node
    /// is triggered the corresponding output port is invoked. This node reacts to an input port like 
    /// 'Activate'.
    /// </remarks>
    private void uScriptCon_ManualSwitch_Output6_1906(object o, EventArgs e)
    {
        Relay_Output6_1906();
    }
    /// <summary>
    /// Boss_Behavior_Events.OnInitialize This Event is called when boss is created. This allows for initial setup or anyother scripting
    /// needed before boss initilization.
    /// </summary>
    private void Relay_OnInitializeHandler_0()
    {
        // Every Boss_Behavior_Events handler uses this same node id, so one breakpoint on the node
        // pauses whichever lifecycle event fires.
        if (CheckDebugBreak("f5ca9deb-be18-451a-8685-c0f9d1e62b17", "Boss_Behavior_Events", Relay_OnInitializeHandler_0))
        { 
            return; 
        }
        // Order matters here. Relay_In_5 reads the boss base that Relay_In_2 stores, so swapping
        // these two calls would pass an older value to State Set Int.
        Relay_In_2();
        // This still runs if the Get Boss Base lookup failed. In that case it reads whatever the
        // boss base local held before.
        Relay_In_5();
    }
    /// <summary>
    /// Boss_Behavior_Events.OnFirstContact Sends a signal to target through the first contact camera behavior
    /// </summary>
    private void Relay_OnFirstContactHandler_0()
    {
        if (CheckDebugBreak("f5ca9deb-be18-451a-8685-c0f9d1e62b17", "Boss_Behavior_Events", Relay_OnFirstContactHandler_0))
        { 
            return; 
        }
        // The first contact sub-graph is started here. Its Finished event comes back through
        // boss_009_first_contact_Finished_552.
        Relay__Start_552();
    }
    /// <summary>
    /// Boss_Behavior_Events.OnStart This Event is called when the boss has been spawned. Boss Base should be created and defined at this point.
    /// </summary>
    private void Relay_OnStartHandler_0()
    {
        if (CheckDebugBreak("f5ca9deb-be18-451a-8685-c0f9d1e62b17", "Boss_Behavior_Events", Relay_OnStartHandler_0))
        { 
            return; 
        }
        // This is the only work done on start. It assumes initialize has already filled the boss
        // base local.
        Relay_In_3();
    }
    /// <summary>
    /// Boss_Behavior_Events.OnUpdate Will be called once per frame if this boss is setup to have OnUpdate calls enabled
    /// </summary>
    private void Relay_OnUpdateHandler_0()
    {
        // This event has no links after the debug check, so each frame does nothing beyond the
        // break test.
        if (CheckDebugBreak("f5ca9deb-be18-451a-8685-c0f9d1e62b17", "Boss_Behavior_Events", Relay_OnUpdateHandler_0))
        { 
            return; 
        }
    }
    /// <summary>
    /// Boss_Behavior_Events.OnDead This Event is called once the boss has died. This can be used to disable the boss object or contiunue payback
    /// sciptining
    /// </summary>
    private void Relay_OnDeadHandler_0()
    {
        if (CheckDebugBreak("f5ca9deb-be18-451a-8685-c0f9d1e62b17", "Boss_Behavior_Events", Relay_OnDeadHandler_0))
        { 
            return; 
        }
        // Death runs a single chain. The end event below runs nothing further.
        Relay_In_1807();
    }
    /// <summary>
    /// Boss_Behavior_Events.OnEnd This Event is called once the boss has finished playing his payback script. This can be used to disable the boss object
    /// or contiunue payback sciptining
    /// </summary>
    private void Relay_OnEndHandler_0()
    {
        // There is nothing linked after this check, so the end event has no effect apart from the
        // debug break.
        if (CheckDebugBreak("f5ca9deb-be18-451a-8685-c0f9d1e62b17", "Boss_Behavior_Events", Relay_OnEndHandler_0))
        { 
            return; 
        }
    }
    /// <summary>
    /// Boss_Behavior_Events.OnActionInEpisode This Event is called if the player chooses to fight the boss again.
    /// </summary>
    private void Relay_OnActionInEpisodeHandler_0()
    {
        if (CheckDebugBreak("f5ca9deb-be18-451a-8685-c0f9d1e62b17", "Boss_Behavior_Events", Relay_OnActionInEpisodeHandler_0))
        { 
            return; 
        }
        // A repeat fight restarts the episode sub-graph. Its completion comes back through
        // boss_009_episode_Finished_476.
        Relay__Start_476();
    }
    /// <summary>
    /// Get Boss Base.In Return the instanced boss_[XXX]_BossBase monobehaviour
    /// </summary>
    /// <remarks>
    /// Boss_[number]_BossBase is the core boss state cleass. It is up to the boss logic to reference this
    /// object like a normal tha.iboss_[number] monobehaviour. Much of the basic control of the boss is built
    /// in the boss_[number]_BossBase monobehaviour which can simply the logic but may require scripting
    /// to control the boss if the standard behaviors are not what are needed.
    /// </remarks>
    private void Relay_In_2()
    {
        bool test = false;
        // The count is read before it is raised, so the call that finds the count already at
        // MaxRelayCallCount is the one refused. For example, with a limit of 3 the calls see 0, 1
        // and 2 and run, and the fourth sees 3 and stops.
        int counter = relayCallCount;
        relayCallCount++;
        
        // Reaching the limit logs a warning and drops this relay and everything chained after it.
        // The count is raised even for the refused call, and an event handler resets it only while
        // it is still below the limit. Once tripped, every later relay in this graph keeps being
        // refused.
        if (counter >= MaxRelayCallCount)
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Get Boss Base.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
            return;
        }
        // A true result means the debugger has paused here and will call this relay again later,
        // so nothing after this line may run now. The count has already been raised for this
        // attempt.
        if (CheckDebugBreak("73452f67-4fc7-4d41-b8b4-f73bcc1d7152", "Get_Boss_Base", Relay_In_2))
        { 
            return; 
        }
        
        // The out value is stored in the local variable whether or not the node reports success.
        // Later nodes reading local_BossBase_BossBase may therefore see whatever the node wrote on
        // failure.
        logic_uScript_GetBossBase_uScript_GetBossBase_2.In(out logic_uScript_GetBossBase_bossBase_2);
        //pass Local Variables to the Logic Node Variable Properties
        local_BossBase_BossBase = logic_uScript_GetBossBase_bossBase_2;
        // Only a successful lookup continues the chain to Relay_In_1637.
        test = logic_uScript_GetBossBase_uScript_GetBossBase_2.Out;
        if (true == test)
        {
            // Relay_In_1637 and its whole chain run before control returns to the initialize
            // handler. That handler calls Relay_In_5 next, so state set along this chain is
            // already in place when Relay_In_5 runs.
            Relay_In_1637();
            return;
        }
    }
    /// <summary>
    /// State Set Trigger.In Notifies trigger value
    /// </summary>
    private void Relay_In_3()
    {
        bool test = false;
        int counter = relayCallCount;
        relayCallCount++;
        
        if (counter >= MaxRelayCallCount)
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at State Set Trigger.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
            return;
        }
        if (CheckDebugBreak("e4281276-70c1-419a-8b34-72ae8794fd6d", "State_Set_Trigger", Relay_In_3))
        { 
            return; 
        }
        
        // The boss base comes from the local filled by Relay_In_2 during initialize. This relay
        // runs from the start event, so it depends on initialize having run first and on its
        // lookup having written the local.
        logic_uScript_BossBaseStateSetTrigger_bossBase_3 = local_BossBase_BossBase;
        // The trigger name and host-only flag are node properties set elsewhere in the graph. Only
        // the boss base is refreshed on each call.
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_3.In(logic_uScript_BossBaseStateSetTrigger_bossBase_3, logic_uScript_BossBaseStateSetTrigger_name_3, logic_uScript_BossBaseStateSetTrigger_hostOnly_3);
        test = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_3.Out;
        if (true == test)
        {
            // The signal goes out only when the trigger node reports success. If it does not, the
            // start chain ends here.
            Relay_SendSignal_581();
            return;
        }
    }
    /// <summary>
    /// State Transition.In Register State Machine Entry
    /// </summary>
    private void Relay_In_4()
    {
        int counter = relayCallCount;
        relayCallCount++;
        
        if (counter >= MaxRelayCallCount)
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at State Transition.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
            return;
        }
        if (CheckDebugBreak("9f2db011-060b-4e4f-9502-834c8e2fdde2", "State_Transition", Relay_In_4))
        { 
            return; 
        }
        
        // This reads the same shared boss base local. If Get Boss Base has not run, this uses the
        // field's current value.
        logic_uScript_BossBaseStateTransition_bossBase_4 = local_BossBase_BossBase;
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_4.In(logic_uScript_BossBaseStateTransition_bossBase_4, logic_uScript_BossBaseStateTransition_name_4, logic_uScript_BossBaseStateTransition_hostOnly_4);
    }
    /// <summary>
    /// State Set Int.In Notifies parameter value
    /// </summary>
    private void Relay_In_5()
    {
        int counter = relayCallCount;
        relayCallCount++;
        
        if (counter >= MaxRelayCallCount)
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at State Set Int.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
            return;
        }
        if (CheckDebugBreak("465f6ccd-31b5-4a10-beb3-21dc7521dd14", "State_Set_Int", Relay_In_5))
        { 
            return; 
        }
        
        // The initialize handler calls this right after Relay_In_2. The boss base copied here is
        // therefore the one written by that lookup, or the field's earlier value if the lookup did
        // not write it.
        logic_uScript_BossBaseStateSetInt_bossBase_5 = local_BossBase_BossBase;
        // The parameter name, value and host-only flag are fixed node properties. Only the boss
        // base is refreshed per call.
        logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_5.In(logic_uScript_BossBaseStateSetInt_bossBase_5, logic_uScript_BossBaseStateSetInt_name_5, logic_uScript_BossBaseStateSetInt_value_5, logic_uScript_BossBaseStateSetInt_hostOnly_5);
    }
    /// <summary>
    /// Set Camera Focus.In Set Camera Focus point's position, zoom distance and smooth at designated time
    /// </summary>
    private void Relay_In_6()
    {
        int counter = relayCallCount;
        relayCallCount++;
        
        if (counter >= MaxRelayCallCount)
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Set Camera Focus.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
            return;
        }
        if (CheckDebugBreak("d863d748-8578-4ea9-8f4f-1288908965d3", "Set_Camera_Focus", Relay_In_6))
        { 
            return; 
        }
        
        // The focus position is the value last stored by Get Posture in Relay_In_7. Zoom and
        // smoothing keep their node property values.
        logic_uScript_SetCameraFocus_position_6 = local_first_camera_pos_UnityEngine_Vector3;
        logic_uScript_SetCameraFocus_uScript_SetCameraFocus_6.In(logic_uScript_SetCameraFocus_position_6, logic_uScript_SetCameraFocus_zoom_6, logic_uScript_SetCameraFocus_smooth_6);
    }
    /// <summary>
    /// Get Posture.In Return the boss's position, rotation and forword directional value
    /// </summary>
    private void Relay_In_7()
    {
        bool test = false;
        int counter = relayCallCount;
        relayCallCount++;
        
        if (counter >= MaxRelayCallCount)
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Get Posture.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
            return;
        }
        if (CheckDebugBreak("aa2552e7-cd49-430c-bf3c-2689b7991ee7", "Get_Posture", Relay_In_7))
        { 
            return; 
        }
        
        logic_uScript_BossBaseGetPosture_bossBase_7 = local_BossBase_BossBase;
        // All three outputs are written, but only the position is copied to a local. Rotation and
        // forward direction stay in the node's fields.
        logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_7.In(logic_uScript_BossBaseGetPosture_bossBase_7, out logic_uScript_BossBaseGetPosture_position_7, out logic_uScript_BossBaseGetPosture_rotation_7, out logic_uScript_BossBaseGetPosture_forword_7);
        //pass Local Variables to the Logic Node Variable Properties
        local_first_camera_pos_UnityEngine_Vector3 = logic_uScript_BossBaseGetPosture_position_7;
        test = logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_7.Out;
        if (true == test)
        {
            // The camera is refocused on the new position only when the posture lookup succeeded.
            Relay_In_6();
            return;
        }
    }
    /// <summary>
    /// Set Bool.True Sets the selected boolean to true
    /// </summary>
    private void Relay_True_10()
    {
        int counter = relayCallCount;
        relayCallCount++;
        
        if (counter >= MaxRelayCallCount)
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Set Bool.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
            return;
        }
        if (CheckDebugBreak("d193ac5b-bedb-4337-8f0f-05c2f42c0a11", "Set_Bool", Relay_True_10))
        { 
            return; 
        }
        
        // The node writes through an out parameter, so the result has to be copied into the
        // graph's local for other nodes to see it.
        logic_uScriptAct_SetBool_uScriptAct_SetBool_10.True(out logic_uScriptAct_SetBool_Target_10);
        //pass Local Variables to the Logic Node Variable Properties
        local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_10;
    }
    /// <summary>
    /// Set Bool.False Sets the selected boolean to false
    /// </summary>
    private void Relay_False_10()
    {
        int counter = relayCallCount;
        relayCallCount++;
        
        if (counter >= MaxRelayCallCount)
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Set Bool.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
            return;
        }
        // True and False share one node and one debug id, so a breakpoint on this Set Bool node
        // pauses either input.
        if (CheckDebugBreak("d193ac5b-bedb-4337-8f0f-05c2f42c0a11", "Set_Bool", Relay_False_10))
        { 
            return; 
        }
        
        // This and the True input both write local_none_target_System_Boolean, so the last input
        // fired decides its value.
        logic_uScriptAct_SetBool_uScriptAct_SetBool_10.False(out logic_uScriptAct_SetBool_Target_10);
        //pass Local Variables to the Logic Node Variable Properties
        local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_10;
    }
}
