/*
 * Handles teardown and event routing for this uScriptLogic subclass. OnDestroy first passes
 * destruction on to the three nested logic objects, then detaches this object's handlers from the
 * switch outputs, GUI button events, nested Finished events and level-param Out event it lists.
 * Each Instance_ handler receives an outside event, clears the shared relayCallCount while it is
 * below MaxRelayCallCount, copies any event payload into a member field, and then calls the
 * matching Relay_ method. The switch and button handlers skip the counter and forward straight to
 * their Relay_ method. The counter and the payload fields are state shared with the Relay_ methods
 * in other parts of the class.
 */
using System;
public partial class boss_011_logic : uScriptLogic
{
    /// <summary>
    /// Each removal below builds a fresh delegate with -=. C# delegate equality compares the target
    /// object and the method, so the fresh delegate removes a handler added earlier with the same
    /// pair. If no such handler was added, the -= does nothing and throws nothing.
    /// </summary>
    public void OnDestroy()
    {
        // The nested logic objects get their OnDestroy before any handler is detached. While they
        // tear down, this object's Finished and Out handlers are still attached, so they run if
        // those events are raised during that teardown.
        logic_boss_011a_first_contact_boss_011a_first_contact_747.OnDestroy();
        logic_boss_011b_first_contact_boss_011b_first_contact_748.OnDestroy();
        logic_boss_011_level_param_boss_011_level_param_1397.OnDestroy();
        // Switch 4 exposes six outputs, Output1 to Output6, each with its own handler. All six are
        // removed so that later firings of that switch no longer reach this object.
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_4);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_4);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_4);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_4);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_4);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_4);
        // Switches 63, 230 and 251 repeat the six-output pattern. The numeric suffix of each
        // handler must match its switch. With a mismatch the -= finds no equal delegate, silently
        // removes nothing, and leaves the real handler attached.
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_63.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_63);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_63.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_63);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_63.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_63);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_63.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_63);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_63.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_63);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_63.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_63);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_230.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_230);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_230.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_230);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_230.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_230);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_230.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_230);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_230.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_230);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_230.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_230);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_251.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_251);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_251.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_251);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_251.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_251);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_251.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_251);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_251.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_251);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_251.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_251);
        // Each GUI layout button carries four events: clicked, down, held and up. All four are
        // removed for every button in the run 264 through 312, and buttons 504 and 700 follow
        // later in the same way.
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_264.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_264);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_264.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_264);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_264.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_264);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_264.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_264);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_269.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_269);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_269.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_269);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_269.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_269);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_269.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_269);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_276.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_276);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_276.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_276);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_276.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_276);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_276.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_276);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_279.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_279);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_279.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_279);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_279.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_279);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_279.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_279);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_282.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_282);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_282.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_282);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_282.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_282);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_282.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_282);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_284.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_284);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_284.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_284);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_284.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_284);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_284.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_284);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_290.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_290);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_290.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_290);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_290.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_290);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_290.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_290);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_294.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_294);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_294.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_294);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_294.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_294);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_294.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_294);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_296.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_296);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_296.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_296);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_296.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_296);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_296.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_296);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_300.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_300);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_300.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_300);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_300.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_300);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_300.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_300);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_303.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_303);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_303.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_303);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_303.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_303);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_303.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_303);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_304.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_304);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_304.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_304);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_304.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_304);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_304.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_304);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_308.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_308);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_308.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_308);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_308.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_308);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_308.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_308);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_312.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_312);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_312.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_312);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_312.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_312);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_312.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_312);
        // Switch 348 is detached with the same six removals as the earlier switches, placed
        // between the button runs.
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_348.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_348);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_348.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_348);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_348.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_348);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_348.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_348);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_348.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_348);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_348.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_348);
        // Buttons 504 and 700 lose the same four handlers as the earlier buttons.
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_504.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_504);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_504.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_504);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_504.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_504);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_504.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_504);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_700.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_700);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_700.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_700);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_700.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_700);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_700.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_700);
        // The Finished handlers of the two nested first-contact objects are removed only here,
        // after both objects already received OnDestroy.
        logic_boss_011a_first_contact_boss_011a_first_contact_747.Finished -= new boss_011a_first_contact.uScriptEventHandler(boss_011a_first_contact_Finished_747);
        logic_boss_011b_first_contact_boss_011b_first_contact_748.Finished -= new boss_011b_first_contact.uScriptEventHandler(boss_011b_first_contact_Finished_748);
        // Switch 845 is the last switch detached, again through all six outputs.
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_845.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_845);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_845.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_845);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_845.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_845);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_845.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_845);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_845.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_845);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_845.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_845);
        // The level-param Out handler is the final removal, even though that nested object's
        // OnDestroy was called near the top of this method.
        logic_boss_011_level_param_boss_011_level_param_1397.Out -= new boss_011_level_param.uScriptEventHandler(boss_011_level_param_Out_1397);
    }
    /// <summary>
    /// The sender and event arguments are unused, because Relay_OnInitializeHandler_0 is called
    /// with no parameters.
    /// </summary>
    private void Instance_OnInitializeHandler_0(object o, System.EventArgs e)
    {
        // relayCallCount is cleared only while it is below MaxRelayCallCount. For example, with a
        // limit of 10, a stored count of 4 becomes 0 before the relay runs. A count of 10 or more
        // is left unchanged, so the relay then sees the limit still reached.
        if (relayCallCount < MaxRelayCallCount)
        {
            relayCallCount = 0;
        }
        Relay_OnInitializeHandler_0();
    }
    /// <summary>
    /// This handler uses the same clear-below-limit step and then relays first contact with no
    /// payload.
    /// </summary>
    private void Instance_OnFirstContactHandler_0(object o, System.EventArgs e)
    {
        if (relayCallCount < MaxRelayCallCount)
        {
            relayCallCount = 0;
        }
        Relay_OnFirstContactHandler_0();
    }
    /// <summary>
    /// The start event follows the same path, and a count below the limit is cleared before
    /// Relay_OnStartHandler_0 runs.
    /// </summary>
    private void Instance_OnStartHandler_0(object o, System.EventArgs e)
    {
        if (relayCallCount < MaxRelayCallCount)
        {
            relayCallCount = 0;
        }
        Relay_OnStartHandler_0();
    }
    /// <summary>
    /// The check runs on every update event received. A count still below the limit is therefore
    /// cleared again each time, before Relay_OnUpdateHandler_0 runs.
    /// </summary>
    private void Instance_OnUpdateHandler_0(object o, System.EventArgs e)
    {
        if (relayCallCount < MaxRelayCallCount)
        {
            relayCallCount = 0;
        }
        Relay_OnUpdateHandler_0();
    }
    /// <summary>
    /// The dead event carries nothing this class keeps. Only the counter step and the relay happen.
    /// </summary>
    private void Instance_OnDeadHandler_0(object o, System.EventArgs e)
    {
        if (relayCallCount < MaxRelayCallCount)
        {
            relayCallCount = 0;
        }
        Relay_OnDeadHandler_0();
    }
    /// <summary>
    /// The end event follows the same two steps as the other _0 handlers.
    /// </summary>
    private void Instance_OnEndHandler_0(object o, System.EventArgs e)
    {
        if (relayCallCount < MaxRelayCallCount)
        {
            relayCallCount = 0;
        }
        Relay_OnEndHandler_0();
    }
    /// <summary>
    /// The action-in-episode event is relayed with no payload, after the same counter check.
    /// </summary>
    private void Instance_OnActionInEpisodeHandler_0(object o, System.EventArgs e)
    {
        if (relayCallCount < MaxRelayCallCount)
        {
            relayCallCount = 0;
        }
        Relay_OnActionInEpisodeHandler_0();
    }
    /// <summary>
    /// The GUI handler shares relayCallCount with the _0 handlers, so a clear here also affects
    /// their later relays.
    /// </summary>
    private void Instance_onGUIHandler_262(object o, System.EventArgs e)
    {
        if (relayCallCount < MaxRelayCallCount)
        {
            relayCallCount = 0;
        }
        Relay_onGUIHandler_262();
    }
    private void Instance_OnEnterHandler_286(object o, uScript_MecanimEvents.StateEventArgs e)
    {
        if (relayCallCount < MaxRelayCallCount)
        {
            relayCallCount = 0;
        }
        // StateHash is stored before the relay runs. Any code in Relay_OnEnterHandler_286 that
        // reads event_UnityEngine_GameObject_StateHash_286 therefore sees this event's value.
        event_UnityEngine_GameObject_StateHash_286 = e.StateHash;
        Relay_OnEnterHandler_286();
    }
    /// <summary>
    /// The leave handler writes the same field as the enter handler, so that field holds the hash
    /// from whichever of the two fired last.
    /// </summary>
    private void Instance_OnLeaveHandler_286(object o, uScript_MecanimEvents.StateEventArgs e)
    {
        if (relayCallCount < MaxRelayCallCount)
        {
            relayCallCount = 0;
        }
        // The write must stay ahead of the relay call. Otherwise the relay would read the hash
        // left by the previous enter or leave event.
        event_UnityEngine_GameObject_StateHash_286 = e.StateHash;
        Relay_OnLeaveHandler_286();
    }
    /// <summary>
    /// The break, down and reaction handlers all write one shared targetName field. After any of
    /// them runs, the field holds that event's target until the next of the three overwrites it.
    /// </summary>
    private void Instance_OnBreakHandler_396(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
    {
        if (relayCallCount < MaxRelayCallCount)
        {
            relayCallCount = 0;
        }
        // The target name is copied before Relay_OnBreakHandler_396 runs, so the relay reads the
        // name from this damage event.
        event_UnityEngine_GameObject_targetName_396 = e.targetName;
        Relay_OnBreakHandler_396();
    }
    /// <summary>
    /// The down handler follows the same order as break: counter check, store targetName, then
    /// relay.
    /// </summary>
    private void Instance_OnDownHandler_396(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
    {
        if (relayCallCount < MaxRelayCallCount)
        {
            relayCallCount = 0;
        }
        event_UnityEngine_GameObject_targetName_396 = e.targetName;
        Relay_OnDownHandler_396();
    }
    /// <summary>
    /// The reaction handler also overwrites the shared targetName before its relay.
    /// </summary>
    private void Instance_OnReactionHandler_396(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
    {
        if (relayCallCount < MaxRelayCallCount)
        {
            relayCallCount = 0;
        }
        event_UnityEngine_GameObject_targetName_396 = e.targetName;
        Relay_OnReactionHandler_396();
    }
    /// <summary>
    /// The received signal is kept in event_UnityEngine_GameObject_Signal_823 for the relay to
    /// read. The same copy-before-relay order applies as in the damage handlers.
    /// </summary>
    private void Instance_OnReceiveSignal_823(object o, uScript_ReceiveSignal.ReceiveSignalEventArgs e)
    {
        if (relayCallCount < MaxRelayCallCount)
        {
            relayCallCount = 0;
        }
        event_UnityEngine_GameObject_Signal_823 = e.Signal;
        Relay_OnReceiveSignal_823();
    }
    /// <summary>
    /// The became-host event carries no payload. Only the counter check and the relay run.
    /// </summary>
    private void Instance_OnBecameHostHandler_1448(object o, System.EventArgs e)
    {
        if (relayCallCount < MaxRelayCallCount)
        {
            relayCallCount = 0;
        }
        Relay_OnBecameHostHandler_1448();
    }
    /// <summary>
    /// Unlike the Instance_ handlers, the switch forwarders leave relayCallCount untouched. A relay
    /// reached through a switch output runs with whatever count is already stored.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output1_4(object o, System.EventArgs e)
    {
        Relay_Output1_4();
    }
    /// <summary>
    /// Each output has its own forwarder, and the output number in the name picks the Relay_ method
    /// called.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output2_4(object o, System.EventArgs e)
    {
        Relay_Output2_4();
    }
    private void uScriptCon_ManualSwitch_Output3_4(object o, System.EventArgs e)
    {
        Relay_Output3_4();
    }
    private void uScriptCon_ManualSwitch_Output4_4(object o, System.EventArgs e)
    {
        Relay_Output4_4();
    }
    private void uScriptCon_ManualSwitch_Output5_4(object o, System.EventArgs e)
    {
        Relay_Output5_4();
    }
    private void uScriptCon_ManualSwitch_Output6_4(object o, System.EventArgs e)
    {
        Relay_Output6_4();
    }
    /// <summary>
    /// Switch 63's forwarders mirror switch 4's, one per output, with no counter step.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output1_63(object o, System.EventArgs e)
    {
        Relay_Output1_63();
    }
    private void uScriptCon_ManualSwitch_Output2_63(object o, System.EventArgs e)
    {
        Relay_Output2_63();
    }
    private void uScriptCon_ManualSwitch_Output3_63(object o, System.EventArgs e)
    {
        Relay_Output3_63();
    }
    private void uScriptCon_ManualSwitch_Output4_63(object o, System.EventArgs e)
    {
        Relay_Output4_63();
    }
    private void uScriptCon_ManualSwitch_Output5_63(object o, System.EventArgs e)
    {
        Relay_Output5_63();
    }
    private void uScriptCon_ManualSwitch_Output6_63(object o, System.EventArgs e)
    {
        Relay_Output6_63();
    }
    /// <summary>
    /// Switch 230 forwards its six outputs in the same direct way.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output1_230(object o, System.EventArgs e)
    {
        Relay_Output1_230();
    }
    private void uScriptCon_ManualSwitch_Output2_230(object o, System.EventArgs e)
    {
        Relay_Output2_230();
    }
    private void uScriptCon_ManualSwitch_Output3_230(object o, System.EventArgs e)
    {
        Relay_Output3_230();
    }
    private void uScriptCon_ManualSwitch_Output4_230(object o, System.EventArgs e)
    {
        Relay_Output4_230();
    }
    private void uScriptCon_ManualSwitch_Output5_230(object o, System.EventArgs e)
    {
        Relay_Output5_230();
    }
    private void uScriptCon_ManualSwitch_Output6_230(object o, System.EventArgs e)
    {
        Relay_Output6_230();
    }
    /// <summary>
    /// Switch 251 forwards its six outputs in the same direct way.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output1_251(object o, System.EventArgs e)
    {
        Relay_Output1_251();
    }
    private void uScriptCon_ManualSwitch_Output2_251(object o, System.EventArgs e)
    {
        Relay_Output2_251();
    }
    private void uScriptCon_ManualSwitch_Output3_251(object o, System.EventArgs e)
    {
        Relay_Output3_251();
    }
    private void uScriptCon_ManualSwitch_Output4_251(object o, System.EventArgs e)
    {
        Relay_Output4_251();
    }
    private void uScriptCon_ManualSwitch_Output5_251(object o, System.EventArgs e)
    {
        Relay_Output5_251();
    }
    private void uScriptCon_ManualSwitch_Output6_251(object o, System.EventArgs e)
    {
        Relay_Output6_251();
    }
    /// <summary>
    /// Button events are forwarded directly like the switch outputs, without touching
    /// relayCallCount. Each event kind maps to its own Relay_ method for button 264.
    /// </summary>
    private void uScriptAct_GUILayoutButton_OnButtonClicked_264(object o, System.EventArgs e)
    {
        Relay_OnButtonClicked_264();
    }
    /// <summary>
    /// The button-down forwarder calls a separate relay from the clicked forwarder, so the two
    /// kinds can run different logic.
    /// </summary>
    private void uScriptAct_GUILayoutButton_OnButtonDown_264(object o, System.EventArgs e)
    {
        Relay_OnButtonDown_264();
    }
    /// <summary>
    /// The held forwarder is one of the four handlers that OnDestroy removes for this button, along
    /// with clicked, down and up.
    /// </summary>
    private void uScriptAct_GUILayoutButton_OnButtonHeld_264(object o, System.EventArgs e)
    {
        Relay_OnButtonHeld_264();
    }
}
