/*
 * Forwards enable, disable and per-frame update calls from this boss_021_logic graph to its nested
 * sub-graph instances, then runs each relay whose driven flag is set. OnEnable registers this
 * graph's own hooks before enabling the children. OnDisable disables the children before removing
 * this graph's own listeners, so its registration spans the whole time the children are enabled.
 * Update first syncs event listeners, then ticks every child in the same fixed order the other two
 * methods use, and finally polls a flat list of boolean flags, calling the matching Relay method
 * for each true one. This file sets m_RegisteredForEvents on enable and clears it on disable, but
 * never reads it.
 */
using UnityEngine;

public partial class boss_021_logic : uScriptLogic
{
    /// <summary>
    /// RegisterForUnityHooks runs before the flag is set and before any child is enabled. If it
    /// throws, no child is enabled and m_RegisteredForEvents keeps its previous value.
    /// </summary>
    public void OnEnable() { RegisterForUnityHooks(); m_RegisteredForEvents = true; 
            // Children are enabled in the same order that OnDisable and Update later visit them. A
            // new nested instance must be added to all three lists, or it would be enabled but
            // never updated or disabled, or updated while never enabled.
            logic_boss_021_first_contact_boss_021_first_contact_764.OnEnable();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_817.OnEnable();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_819.OnEnable();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_822.OnEnable();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_825.OnEnable();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_830.OnEnable();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_832.OnEnable();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_844.OnEnable();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_846.OnEnable();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_848.OnEnable();
            logic_boss_021_PilotAttack_boss_021_PilotAttack_871.OnEnable();
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_881.OnEnable();
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_882.OnEnable();
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_891.OnEnable();
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_899.OnEnable();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_903.OnEnable();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_907.OnEnable();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_914.OnEnable();
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_924.OnEnable();
            logic_boss_021_SelectAttack_boss_021_SelectAttack_1043.OnEnable();
            logic_boss_021_windblow_boss_021_windblow_1108.OnEnable();
            logic_boss_021_windblow_boss_021_windblow_1110.OnEnable();
            // Enabled last. Because enabling follows list order, an instance higher up cannot
            // count on this one already being enabled while its own OnEnable runs.
            logic_boss_021_level_param_boss_021_level_param_1142.OnEnable();
        }
    
    /// <summary>
    /// Teardown layers in the opposite order to OnEnable: every child is disabled while this graph
    /// is still registered, and only then are its own listeners removed.
    /// </summary>
    public void OnDisable() {
            // Same order as the list in OnEnable, not reversed: the first child enabled is also
            // the first one disabled.
            logic_boss_021_first_contact_boss_021_first_contact_764.OnDisable();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_817.OnDisable();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_819.OnDisable();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_822.OnDisable();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_825.OnDisable();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_830.OnDisable();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_832.OnDisable();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_844.OnDisable();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_846.OnDisable();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_848.OnDisable();
            logic_boss_021_PilotAttack_boss_021_PilotAttack_871.OnDisable();
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_881.OnDisable();
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_882.OnDisable();
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_891.OnDisable();
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_899.OnDisable();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_903.OnDisable();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_907.OnDisable();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_914.OnDisable();
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_924.OnDisable();
            logic_boss_021_SelectAttack_boss_021_SelectAttack_1043.OnDisable();
            logic_boss_021_windblow_boss_021_windblow_1108.OnDisable();
            logic_boss_021_windblow_boss_021_windblow_1110.OnDisable();
            logic_boss_021_level_param_boss_021_level_param_1142.OnDisable();
            // Reached only after all the children's OnDisable calls return. An exception from any
            // child skips this call and leaves m_RegisteredForEvents true.
            UnregisterEventListeners();
            // Cleared last, so the flag still reads true during every child's OnDisable.
            m_RegisteredForEvents = false; }
	
    /// <summary>
    /// SyncEventListeners runs before any child update or relay in the frame.
    /// </summary>
    public void Update() { SyncEventListeners(); 
            // Every child ticks before any flag is polled, so the checks below see whatever state
            // the children's updates left behind in this same frame.
            logic_boss_021_first_contact_boss_021_first_contact_764.Update();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_817.Update();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_819.Update();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_822.Update();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_825.Update();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_830.Update();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_832.Update();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_844.Update();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_846.Update();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_848.Update();
            logic_boss_021_PilotAttack_boss_021_PilotAttack_871.Update();
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_881.Update();
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_882.Update();
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_891.Update();
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_899.Update();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_903.Update();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_907.Update();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_914.Update();
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_924.Update();
            logic_boss_021_SelectAttack_boss_021_SelectAttack_1043.Update();
            logic_boss_021_windblow_boss_021_windblow_1108.Update();
            logic_boss_021_windblow_boss_021_windblow_1110.Update();
            logic_boss_021_level_param_boss_021_level_param_1142.Update();
        // Each flag is tested once per frame, and a true flag calls its relay. Nothing in this
        // method clears a flag, so its relay is called again every frame until other code resets
        // it. If a relay sets a flag tested further down, that relay also runs in the same frame;
        // if it sets one tested higher up, it waits for the next Update. For example, if
        // Relay_DrivenDelay_15 set the flag for 1158, that relay would run this frame, but if
        // Relay_DrivenDelay_1158 set the flag for 15, that relay would run one frame later.
        if (logic_uScript_DelayFixed_DrivenDelay_15) {
            Relay_DrivenDelay_15();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_25) {
            Relay_DrivenDelay_25();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_27) {
            Relay_DrivenDelay_27();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_44) {
            Relay_DrivenDelay_44();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_72) {
            Relay_DrivenDelay_72();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_78) {
            Relay_DrivenDelay_78();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_154) {
            Relay_DrivenDelay_154();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_239) {
            Relay_DrivenDelay_239();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_240) {
            Relay_DrivenDelay_240();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_246) {
            Relay_DrivenDelay_246();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_259) {
            Relay_DrivenDelay_259();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_268) {
            Relay_DrivenDelay_268();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_368) {
            Relay_DrivenDelay_368();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_372) {
            Relay_DrivenDelay_372();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_382) {
            Relay_DrivenDelay_382();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_383) {
            Relay_DrivenDelay_383();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_402) {
            Relay_DrivenDelay_402();
        }
        // The checks follow ascending suffix order. That order is the only thing deciding which of
        // several relays due in the same frame runs first, so reordering these blocks can change
        // behaviour.
        if (logic_uScript_DelayFixed_DrivenDelay_607) {
            Relay_DrivenDelay_607();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_611) {
            Relay_DrivenDelay_611();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_620) {
            Relay_DrivenDelay_620();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_623) {
            Relay_DrivenDelay_623();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_631) {
            Relay_DrivenDelay_631();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_633) {
            Relay_DrivenDelay_633();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_638) {
            Relay_DrivenDelay_638();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_641) {
            Relay_DrivenDelay_641();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_646) {
            Relay_DrivenDelay_646();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_651) {
            Relay_DrivenDelay_651();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_652) {
            Relay_DrivenDelay_652();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_655) {
            Relay_DrivenDelay_655();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_661) {
            Relay_DrivenDelay_661();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_668) {
            Relay_DrivenDelay_668();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_669) {
            Relay_DrivenDelay_669();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_672) {
            Relay_DrivenDelay_672();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_676) {
            Relay_DrivenDelay_676();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_682) {
            Relay_DrivenDelay_682();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_788) {
            Relay_DrivenDelay_788();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_805) {
            Relay_DrivenDelay_805();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_808) {
            Relay_DrivenDelay_808();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_864) {
            Relay_DrivenDelay_864();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_923) {
            Relay_DrivenDelay_923();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_966) {
            Relay_DrivenDelay_966();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_1015) {
            Relay_DrivenDelay_1015();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_1037) {
            Relay_DrivenDelay_1037();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_1083) {
            Relay_DrivenDelay_1083();
        }
        // A new driven delay needs its own check here, or its relay is never called from this
        // method.
        if (logic_uScript_DelayFixed_DrivenDelay_1158) {
            Relay_DrivenDelay_1158();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_1161) {
            Relay_DrivenDelay_1161();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_1162) {
            Relay_DrivenDelay_1162();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_1164) {
            Relay_DrivenDelay_1164();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_1166) {
            Relay_DrivenDelay_1166();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_1167) {
            Relay_DrivenDelay_1167();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_1179) {
            Relay_DrivenDelay_1179();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_1180) {
            Relay_DrivenDelay_1180();
        }
        // These three flags follow the same poll-and-relay pattern but call Relay_Driven methods.
        // They are checked after every delay relay, so a delay relay that sets one of them this
        // frame sees it run before Update returns.
        if (logic_uScript_BossBase021BodyAttack_Driven_1193) {
            Relay_Driven_1193();
        }
        if (logic_uScript_BossBase021BodyAttack_Driven_1195) {
            Relay_Driven_1195();
        }
        // Last check of the frame: a flag set by this relay, or by any relay on an earlier flag
        // after its check has passed, is only acted on at the next Update.
        if (logic_uScript_BossBase021BodyAttack_Driven_1197) {
            Relay_Driven_1197();
        }
    }
}
