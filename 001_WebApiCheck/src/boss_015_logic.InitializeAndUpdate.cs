/*
 * Drives the lifecycle of a node graph. Awake forwards to the two nested graph objects, then
 * attaches this class's handlers to the events of six switch nodes, nine GUI layout buttons and
 * both nested graphs. Start and OnEnable call a hook method, set m_RegisteredForEvents to true and
 * forward to the nested graphs. OnDisable forwards first, then unregisters listeners and clears
 * the flag. Update syncs listeners, ticks both nested graphs, then polls a fixed, ordered list of
 * boolean driven flags and calls the matching Relay method for each one that is set. Awake must
 * run first, or events raised earlier reach no handler here.
 */
using UnityEngine;

public partial class boss_015_logic : uScriptLogic
{
    /// <summary>
    /// The nested Awake calls come before any subscription, so anything those two objects raise
    /// during their own Awake finds no handler from this class attached yet. Each += adds a
    /// delegate, and C# events keep duplicates, so running Awake twice on one instance would call
    /// each handler twice per event. Each handler name ends in the same number as the node field it
    /// is attached to, which is how a node's outputs are matched to their handlers when editing
    /// this wiring.
    /// </summary>
    public void Awake()
    {
        logic_boss_015_level_param_boss_015_level_param_426.Awake();
        logic_boss_015_first_contact_boss_015_first_contact_983.Awake();
        // Each of the six outputs of switch 17 gets its own handler, so which output the switch
        // raises decides which handler runs.
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_17.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_17);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_17.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_17);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_17.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_17);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_17.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_17);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_17.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_17);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_17.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_17);
        // Switch 27 is wired the same way as switch 17, output for output, and the suffix 27 on
        // each handler keeps the two sets apart.
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_27.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_27);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_27.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_27);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_27.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_27);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_27.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_27);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_27.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_27);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_27.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_27);
        // Each layout button has four events (clicked, down, held and up), and each event gets a
        // distinct handler. If the button raises more than one of them for a single press, each of
        // those handlers runs.
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_40);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_40);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_40);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_40);
        // Buttons 362 through 381 repeat the four-event pattern of button 40. Keeping that pattern
        // means adding a button takes four lines here plus four matching handlers.
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_362.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_362);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_362.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_362);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_362.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_362);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_362.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_362);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_363.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_363);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_363.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_363);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_363.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_363);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_363.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_363);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_368.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_368);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_368.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_368);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_368.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_368);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_368.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_368);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_371.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_371);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_371.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_371);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_371.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_371);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_371.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_371);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_374.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_374);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_374.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_374);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_374.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_374);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_374.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_374);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_375.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_375);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_375.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_375);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_375.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_375);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_375.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_375);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_380.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_380);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_380.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_380);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_380.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_380);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_380.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_380);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_381.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_381);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_381.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_381);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_381.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_381);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_381.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_381);
        // Out is the only event taken from the nested level-param graph. Its lifecycle methods are
        // forwarded separately in Start, OnEnable, OnDisable and Update.
        logic_boss_015_level_param_boss_015_level_param_426.Out += new boss_015_level_param.uScriptEventHandler(boss_015_level_param_Out_426);
        // Switches 607, 626, 717 and 718 complete the set of six switches, and each has all six
        // outputs attached.
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_607.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_607);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_607.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_607);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_607.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_607);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_607.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_607);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_607.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_607);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_607.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_607);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_626.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_626);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_626.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_626);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_626.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_626);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_626.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_626);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_626.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_626);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_626.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_626);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_717.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_717);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_717.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_717);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_717.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_717);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_717.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_717);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_717.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_717);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_717.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_717);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_718.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_718);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_718.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_718);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_718.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_718);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_718.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_718);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_718.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_718);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_718.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_718);
        // Finished is the only event taken from the nested first-contact graph. It is subscribed
        // last, well after that object's own Awake call at the top of this method.
        logic_boss_015_first_contact_boss_015_first_contact_983.Finished += new boss_015_first_contact.uScriptEventHandler(boss_015_first_contact_Finished_983);
    }

    /// <summary>
    /// SyncUnityHooks runs before the flag is set and before the nested graphs start. So by the
    /// time the nested Start calls run, hooks are synced and m_RegisteredForEvents is already true.
    /// </summary>
    public void Start()
    {

        SyncUnityHooks();
        m_RegisteredForEvents = true;
        // The level-param graph is always handled before the first-contact graph, and the same
        // order holds in OnEnable, OnDisable and Update.
        logic_boss_015_level_param_boss_015_level_param_426.Start();
        logic_boss_015_first_contact_boss_015_first_contact_983.Start();
    }

    /// <summary>
    /// Mirrors Start but calls RegisterForUnityHooks instead of SyncUnityHooks. Both set
    /// m_RegisteredForEvents to true, so the flag is true whichever of the two ran last.
    /// </summary>
    public void OnEnable()
    {
        RegisterForUnityHooks();
        m_RegisteredForEvents = true;
        logic_boss_015_level_param_boss_015_level_param_426.OnEnable();
        logic_boss_015_first_contact_boss_015_first_contact_983.OnEnable();
    }

    /// <summary>
    /// Runs in the reverse order of OnEnable. The nested graphs are disabled first, and only after
    /// that does UnregisterEventListeners run and the flag drop to false. This means the nested
    /// OnDisable calls run while this object still counts as registered.
    /// </summary>
    public void OnDisable()
    {
        logic_boss_015_level_param_boss_015_level_param_426.OnDisable();
        logic_boss_015_first_contact_boss_015_first_contact_983.OnDisable();
        UnregisterEventListeners();
        // Within this file, m_RegisteredForEvents is false only between OnDisable and the next
        // Start or OnEnable.
        m_RegisteredForEvents = false;
    }

    /// <summary>
    /// The listener sync always comes first in Update, ahead of the nested ticks and every relay,
    /// so all later steps in one pass run after it.
    /// </summary>
    public void Update()
    {
        SyncEventListeners();
        logic_boss_015_level_param_boss_015_level_param_426.Update();
        logic_boss_015_first_contact_boss_015_first_contact_983.Update();
        // Each driven flag is a bool checked in a fixed order. While a flag stays true, its Relay
        // method is called once per Update, and a false flag costs only the test. For example,
        // with flags 140 and 337 both set, Relay_DrivenDelay_140 always runs before
        // Relay_DrivenDelay_337 in the same pass.
        if (logic_uScript_DelayFixed_DrivenDelay_140)
        {
            Relay_DrivenDelay_140();
        }
        // Flag 257 belongs to a move-to node rather than a delay, yet it is polled the same way.
        // Its relay runs between relays 140 and 337.
        if (logic_uScript_BossBaseMoveTo_Driven_257)
        {
            Relay_Driven_257();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_337)
        {
            Relay_DrivenDelay_337();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_351)
        {
            Relay_DrivenDelay_351();
        }
        // The field names of flags 445 and 463, and of 474 and 475, name different node types from
        // flag 140. All of them are polled identically, and only the relay called differs.
        if (logic_uScriptAct_Delay_DrivenDelay_445)
        {
            Relay_DrivenDelay_445();
        }
        if (logic_uScriptAct_Delay_DrivenDelay_463)
        {
            Relay_DrivenDelay_463();
        }
        if (logic_uScript_DelayFixedFrame_DrivenDelay_474)
        {
            Relay_DrivenDelay_474();
        }
        if (logic_uScript_DelayFixedFrame_DrivenDelay_475)
        {
            Relay_DrivenDelay_475();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_599)
        {
            Relay_DrivenDelay_599();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_674)
        {
            Relay_DrivenDelay_674();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_677)
        {
            Relay_DrivenDelay_677();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_678)
        {
            Relay_DrivenDelay_678();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_684)
        {
            Relay_DrivenDelay_684();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_695)
        {
            Relay_DrivenDelay_695();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_708)
        {
            Relay_DrivenDelay_708();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_709)
        {
            Relay_DrivenDelay_709();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_715)
        {
            Relay_DrivenDelay_715();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_716)
        {
            Relay_DrivenDelay_716();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_719)
        {
            Relay_DrivenDelay_719();
        }
        // Flags appear in ascending node number, and this listing order is what sets relay order
        // within a frame. A new flag inserted at another position would change when its relay runs
        // relative to the others.
        if (logic_uScript_DelayFixed_DrivenDelay_776)
        {
            Relay_DrivenDelay_776();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_791)
        {
            Relay_DrivenDelay_791();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_792)
        {
            Relay_DrivenDelay_792();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_793)
        {
            Relay_DrivenDelay_793();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_920)
        {
            Relay_DrivenDelay_920();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_924)
        {
            Relay_DrivenDelay_924();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_928)
        {
            Relay_DrivenDelay_928();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_931)
        {
            Relay_DrivenDelay_931();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_934)
        {
            Relay_DrivenDelay_934();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_937)
        {
            Relay_DrivenDelay_937();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_940)
        {
            Relay_DrivenDelay_940();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_945)
        {
            Relay_DrivenDelay_945();
        }
        // Flags 961 and 962 use the same node type as 445 and 463.
        if (logic_uScriptAct_Delay_DrivenDelay_961)
        {
            Relay_DrivenDelay_961();
        }
        if (logic_uScriptAct_Delay_DrivenDelay_962)
        {
            Relay_DrivenDelay_962();
        }
        // Flag 966 is the second non-delay flag in the list: a rotate node polled the same way as
        // the move-to flag 257.
        if (logic_uScript_BossBaseRotateByDirectionTo_Driven_966)
        {
            Relay_Driven_966();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_1000)
        {
            Relay_DrivenDelay_1000();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_1019)
        {
            Relay_DrivenDelay_1019();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_1020)
        {
            Relay_DrivenDelay_1020();
        }
        // Flags 1037, 1038, 1099 and 1100 share the node type of 474 and 475 and close the list.
        // Because each flag is read once per pass, a flag that becomes true after its own check
        // has passed is only seen on the next Update.
        if (logic_uScript_DelayFixedFrame_DrivenDelay_1037)
        {
            Relay_DrivenDelay_1037();
        }
        if (logic_uScript_DelayFixedFrame_DrivenDelay_1038)
        {
            Relay_DrivenDelay_1038();
        }
        if (logic_uScript_DelayFixedFrame_DrivenDelay_1099)
        {
            Relay_DrivenDelay_1099();
        }
        if (logic_uScript_DelayFixedFrame_DrivenDelay_1100)
        {
            Relay_DrivenDelay_1100();
        }
    }
}
