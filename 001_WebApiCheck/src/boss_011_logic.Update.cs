public partial class boss_011_logic : uScriptLogic
{
    public void Update()
    {
        // relayCallCount is zeroed at the start of a frame only while it is below
        // MaxRelayCallCount. Once it has reached or passed that limit, it is left unchanged here.
        // For example, with a limit of 1000, a count of 40 becomes 0, while a count of 1000 stays
        // 1000.
        if (relayCallCount < MaxRelayCallCount)
        {
            relayCallCount = 0;
        }
        // A pending continuation takes the whole frame. When m_ContinueExecution is set, only that
        // delegate runs, and none of the syncing, nested updates or driven relays in the else
        // branch happen. That work resumes only on a later Update call that finds the field null.
        if ((m_ContinueExecution != null))
        {
            // The delegate is copied to a local and the field is cleared before the call. This
            // means it runs once. It also means a continuation that stores a new delegate in
            // m_ContinueExecution during the call keeps it for the next frame, rather than having
            // it wiped afterward.
            boss_011_logic.ContinueExecution fContinueExecution = m_ContinueExecution;
            m_ContinueExecution = null;
            // m_Breakpoint is cleared before resuming, not after. If the continuation sets it
            // again while running, that new value survives this frame.
            m_Breakpoint = false;
            fContinueExecution();
        }
        else
        {
            // On every frame without a continuation, these two calls run before the nested updates
            // and relays. Whatever state they set is therefore already in place for all the work
            // below in the same frame.
            this.UpdateEditorValues();
            this.SyncEventListeners();
            // The three nested logic objects are updated each frame in this fixed order. All three
            // finish before any driven flag of this graph is checked.
            this.logic_boss_011a_first_contact_boss_011a_first_contact_747.Update();
            this.logic_boss_011b_first_contact_boss_011b_first_contact_748.Update();
            this.logic_boss_011_level_param_boss_011_level_param_1397.Update();
            // Each remaining check reads a bool field and, when it is true, calls the matching
            // Relay method with no arguments. Update never clears these flags itself. A relay is
            // therefore called again on every frame for as long as its field stays true.
            if (this.logic_uScript_BossBaseRotateByDirectionTo_Driven_39)
            {
                // The checks run top to bottom in a single pass. If a relay sets a flag that is
                // tested further down, that relay also fires in this same frame. A flag tested
                // above it waits until the next frame.
                this.Relay_Driven_39();
            }
            // The DelayFixed flags follow the same pattern. They are interleaved with the movement
            // and rotation flags, so a flag's place in this list, not its kind, decides its order
            // within a frame.
            if (this.logic_uScript_DelayFixed_DrivenDelay_83)
            {
                this.Relay_DrivenDelay_83();
            }
            if (this.logic_uScript_BossBaseRotateTo_Driven_124)
            {
                this.Relay_Driven_124();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_141)
            {
                this.Relay_DrivenDelay_141();
            }
            // Several BossBaseMoveTo flags appear in the list, and each is tested on its own. If
            // two are true at once, both relays run in the same frame, in list order, and neither
            // check blocks the other.
            if (this.logic_uScript_BossBaseMoveTo_Driven_213)
            {
                this.Relay_Driven_213();
            }
            if (this.logic_uScript_BossBaseMoveTo_Driven_272)
            {
                this.Relay_Driven_272();
            }
            if (this.logic_uScript_BossBaseRotateByDirectionTo_Driven_327)
            {
                this.Relay_Driven_327();
            }
            if (this.logic_uScript_BossBaseMoveTo_Driven_337)
            {
                this.Relay_Driven_337();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_364)
            {
                this.Relay_DrivenDelay_364();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_374)
            {
                this.Relay_DrivenDelay_374();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_377)
            {
                this.Relay_DrivenDelay_377();
            }
            if (this.logic_uScript_BossBaseMoveTo_Driven_417)
            {
                this.Relay_Driven_417();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_430)
            {
                this.Relay_DrivenDelay_430();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_443)
            {
                this.Relay_DrivenDelay_443();
            }
            // The turn-back rotation flag sits among the delay checks. Like every other entry, its
            // position only affects ordering inside one frame.
            if (this.logic_uScript_BossBaseRotateTurnBackTo_Driven_456)
            {
                this.Relay_Driven_456();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_466)
            {
                this.Relay_DrivenDelay_466();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_471)
            {
                this.Relay_DrivenDelay_471();
            }
            if (this.logic_uScript_BossBaseRotateTo_Driven_510)
            {
                this.Relay_Driven_510();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_551)
            {
                this.Relay_DrivenDelay_551();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_573)
            {
                this.Relay_DrivenDelay_573();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_606)
            {
                this.Relay_DrivenDelay_606();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_611)
            {
                this.Relay_DrivenDelay_611();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_618)
            {
                this.Relay_DrivenDelay_618();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_621)
            {
                this.Relay_DrivenDelay_621();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_637)
            {
                this.Relay_DrivenDelay_637();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_644)
            {
                this.Relay_DrivenDelay_644();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_660)
            {
                this.Relay_DrivenDelay_660();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_693)
            {
                this.Relay_DrivenDelay_693();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_696)
            {
                this.Relay_DrivenDelay_696();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_877)
            {
                this.Relay_DrivenDelay_877();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_892)
            {
                this.Relay_DrivenDelay_892();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_893)
            {
                this.Relay_DrivenDelay_893();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_895)
            {
                this.Relay_DrivenDelay_895();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_896)
            {
                this.Relay_DrivenDelay_896();
            }
            // The MoveBack flag follows the same rule: one call to its relay per frame while its
            // field is true. It is tested after every delay flag listed above it.
            if (this.logic_uScript_BossBaseMoveBack_Driven_914)
            {
                this.Relay_Driven_914();
            }
            if (this.logic_uScript_BossBaseRotateByDirectionTo_Driven_918)
            {
                this.Relay_Driven_918();
            }
            if (this.logic_uScript_BossBaseMoveTo_Driven_935)
            {
                this.Relay_Driven_935();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_951)
            {
                this.Relay_DrivenDelay_951();
            }
            // Most entries from here on are DelayFixed flags. No elapsed time or other value is
            // passed to their relays from this method, so any timing they keep comes from state
            // outside this call.
            if (this.logic_uScript_DelayFixed_DrivenDelay_1011)
            {
                this.Relay_DrivenDelay_1011();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1013)
            {
                this.Relay_DrivenDelay_1013();
            }
            if (this.logic_uScript_BossBaseRotateByDirectionTo_Driven_1031)
            {
                this.Relay_Driven_1031();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1114)
            {
                this.Relay_DrivenDelay_1114();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1115)
            {
                this.Relay_DrivenDelay_1115();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1172)
            {
                this.Relay_DrivenDelay_1172();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1233)
            {
                this.Relay_DrivenDelay_1233();
            }
            // This rotation flag is tested after the delay entries above it. If one of those
            // relays sets it during this pass, its relay also runs this frame.
            if (this.logic_uScript_BossBaseRotateByDirectionTo_Driven_1253)
            {
                this.Relay_Driven_1253();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1261)
            {
                this.Relay_DrivenDelay_1261();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1294)
            {
                this.Relay_DrivenDelay_1294();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1317)
            {
                this.Relay_DrivenDelay_1317();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1324)
            {
                this.Relay_DrivenDelay_1324();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1325)
            {
                this.Relay_DrivenDelay_1325();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1326)
            {
                this.Relay_DrivenDelay_1326();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1327)
            {
                this.Relay_DrivenDelay_1327();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1330)
            {
                this.Relay_DrivenDelay_1330();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1331)
            {
                this.Relay_DrivenDelay_1331();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1334)
            {
                this.Relay_DrivenDelay_1334();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1359)
            {
                this.Relay_DrivenDelay_1359();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1382)
            {
                this.Relay_DrivenDelay_1382();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1386)
            {
                this.Relay_DrivenDelay_1386();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1387)
            {
                this.Relay_DrivenDelay_1387();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1388)
            {
                this.Relay_DrivenDelay_1388();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1389)
            {
                this.Relay_DrivenDelay_1389();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1390)
            {
                this.Relay_DrivenDelay_1390();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1391)
            {
                this.Relay_DrivenDelay_1391();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1392)
            {
                this.Relay_DrivenDelay_1392();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1393)
            {
                this.Relay_DrivenDelay_1393();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1394)
            {
                this.Relay_DrivenDelay_1394();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1396)
            {
                this.Relay_DrivenDelay_1396();
            }
            if (this.logic_uScript_DelayFixed_DrivenDelay_1401)
            {
                // This is the last check of the frame. A relay called here can still change flags,
                // but any flag it raises that is tested earlier in the list is only acted on
                // during the next Update.
                this.Relay_DrivenDelay_1401();
            }
        }
    }
}
