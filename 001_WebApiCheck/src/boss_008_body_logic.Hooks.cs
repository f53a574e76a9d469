/*
 * Connects the boss body graph to the scene. It finds emitter Transforms and a BossBase by object
 * name, then subscribes the graph's numbered handlers to event components on the left, right and
 * body objects and on parentGameObject. SyncUnityHooks does both the lookups and the
 * subscriptions, RegisterForUnityHooks only the subscriptions, and UnregisterEventListeners
 * removes the handlers again. The three methods share the left/right/body fields, their *_previous
 * copies, the owner_Connection_* fields and the m_RegisteredForEvents flag. The *_previous copies
 * record which object currently holds the handlers. While the flag is false, every lookup and
 * subscription block runs again.
 */
using UnityEngine;

#pragma warning disable 162, 219, 414

public partial class boss_008_body_logic : uScriptLogic
{
    /// <summary>
    /// Each block repeats its work when its target is missing or the flag is false. A call before
    /// registration therefore refreshes everything, and later calls only fill empty fields or
    /// follow changed references. GameObject.Find only sees active objects, and a name that matches
    /// nothing leaves the field as it was, so an emitter activated later is picked up on a later
    /// call.
    /// </summary>
    private void SyncUnityHooks()
    {
        this.SyncEventListeners();
        // Nodes 578, 592 and 607 all search for the same object name, so when found they are
        // filled from the same lookup target; node 586 is the only posture node searching for a
        // different emitter.
        if ((null == this.logic_uScript_BossBaseGetNodePosture_node_578) || !this.m_RegisteredForEvents)
        {
            GameObject tg;
            tg = UnityEngine.GameObject.Find("eff_emitter_03");
            if ((null != tg))
            {
                // Every GameObject carries a Transform, so once tg is found this cast yields a
                // component; only a failed Find leaves the node unset and due for another try.
                this.logic_uScript_BossBaseGetNodePosture_node_578 = ((Transform)tg.GetComponent(typeof(Transform)));
            }
        }
        if ((null == this.logic_uScript_BossBaseGetNodePosture_node_586) || !this.m_RegisteredForEvents)
        {
            GameObject tg;
            // A missing eff_emitter_04 leaves node 586 null while the other three nodes may still
            // be filled, since each block is tested on its own.
            tg = UnityEngine.GameObject.Find("eff_emitter_04");
            if ((null != tg))
            {
                this.logic_uScript_BossBaseGetNodePosture_node_586 = ((Transform)tg.GetComponent(typeof(Transform)));
            }
        }
        if ((null == this.logic_uScript_BossBaseGetNodePosture_node_592) || !this.m_RegisteredForEvents)
        {
            GameObject tg;
            tg = UnityEngine.GameObject.Find("eff_emitter_03");
            if ((null != tg))
            {
                this.logic_uScript_BossBaseGetNodePosture_node_592 = ((Transform)tg.GetComponent(typeof(Transform)));
            }
        }
        if ((null == this.logic_uScript_BossBaseGetNodePosture_node_607) || !this.m_RegisteredForEvents)
        {
            GameObject tg;
            tg = UnityEngine.GameObject.Find("eff_emitter_03");
            if ((null != tg))
            {
                this.logic_uScript_BossBaseGetNodePosture_node_607 = ((Transform)tg.GetComponent(typeof(Transform)));
            }
        }
        // Unlike the emitter lookups, this uses the generic GetComponent<BossBase>, which yields
        // null when the named object has no BossBase, so the field can stay null even when Find
        // succeeds.
        if ((null == this.local_myBoss_BossBase) || !this.m_RegisteredForEvents)
        {
            GameObject tg;
            tg = UnityEngine.GameObject.Find("BossBase (BossBase)");
            if ((null != tg))
            {
                this.local_myBoss_BossBase = ((BossBase)tg.GetComponent<BossBase>());
            }
        }
        // Swap pattern shared by left, right and body: detach the handlers from the object
        // recorded in left_previous, record the current left, then attach to it. Example: with the
        // flag true, left_previous = A and left changed to B, the handlers leave A's component and
        // join B's. If left is unchanged and the flag is true, the block is skipped, so repeated
        // calls do not subscribe twice.
        if ((this.left_previous != this.left) || !this.m_RegisteredForEvents)
        {
            // When no object has been recorded yet there is nothing to detach, so this step is
            // skipped.
            if ((null != this.left_previous))
            {
                uScript_MecanimEvents component;
                component = this.left_previous.GetComponent<uScript_MecanimEvents>();
                if ((null != component))
                {
                    // Only the handlers named here are removed; other subscribers on the same
                    // component stay attached.
                    component.OnEnterHandler -= Instance_OnEnterHandler_351;
                    component.OnLeaveHandler -= Instance_OnLeaveHandler_351;
                }
            }
            // Recorded before attaching, even when left is null, so the next call compares against
            // the object that actually holds the handlers, or against null.
            this.left_previous = this.left;
            if ((null != this.left))
            {
                uScript_MecanimEvents component = this.left.GetComponent<uScript_MecanimEvents>();
                // The event source is added on demand, so subscribing never depends on the scene
                // already carrying a uScript_MecanimEvents on this object.
                if ((null == component))
                {
                    component = this.left.AddComponent<uScript_MecanimEvents>();
                }
                if ((null != component))
                {
                    component.OnEnterHandler += Instance_OnEnterHandler_351;
                    component.OnLeaveHandler += Instance_OnLeaveHandler_351;
                }
            }
        }
        // Same swap as the left block, using the 721 handler pair; left and right keep separate
        // previous copies, so changing one never detaches the other.
        if ((this.right_previous != this.right) || !this.m_RegisteredForEvents)
        {
            if ((null != this.right_previous))
            {
                uScript_MecanimEvents component;
                component = this.right_previous.GetComponent<uScript_MecanimEvents>();
                if ((null != component))
                {
                    component.OnEnterHandler -= Instance_OnEnterHandler_721;
                    component.OnLeaveHandler -= Instance_OnLeaveHandler_721;
                }
            }
            this.right_previous = this.right;
            if ((null != this.right))
            {
                uScript_MecanimEvents component = this.right.GetComponent<uScript_MecanimEvents>();
                if ((null == component))
                {
                    component = this.right.AddComponent<uScript_MecanimEvents>();
                }
                if ((null != component))
                {
                    component.OnEnterHandler += Instance_OnEnterHandler_721;
                    component.OnLeaveHandler += Instance_OnLeaveHandler_721;
                }
            }
        }
        // The body object hosts three event sources, coop, Mecanim and damage, and each one is
        // detached independently; a missing source is skipped without stopping the others.
        if ((this.body_previous != this.body) || !this.m_RegisteredForEvents)
        {
            if ((null != this.body_previous))
            {
                uScript_BossBehaviourCoopEvents component;
                component = this.body_previous.GetComponent<uScript_BossBehaviourCoopEvents>();
                if ((null != component))
                {
                    component.OnBecameHostHandler -= Instance_OnBecameHostHandler_916;
                }
                uScript_MecanimEvents component1;
                component1 = this.body_previous.GetComponent<uScript_MecanimEvents>();
                if ((null != component1))
                {
                    component1.OnEnterHandler -= Instance_OnEnterHandler_3;
                    component1.OnLeaveHandler -= Instance_OnLeaveHandler_3;
                }
                uScript_BossBehavourDamageEvents component2;
                component2 = this.body_previous.GetComponent<uScript_BossBehavourDamageEvents>();
                if ((null != component2))
                {
                    component2.OnBreakHandler -= Instance_OnBreakHandler_178;
                    component2.OnDownHandler -= Instance_OnDownHandler_178;
                }
            }
            // The body is recorded only after all three detach steps, so each of them still
            // reaches the old object.
            this.body_previous = this.body;
            if ((null != this.body))
            {
                // Each source is fetched or added separately, so after this the body carries all
                // three components even if it started with none.
                uScript_BossBehaviourCoopEvents component = this.body.GetComponent<uScript_BossBehaviourCoopEvents>();
                if ((null == component))
                {
                    component = this.body.AddComponent<uScript_BossBehaviourCoopEvents>();
                }
                if ((null != component))
                {
                    component.OnBecameHostHandler += Instance_OnBecameHostHandler_916;
                }
                uScript_MecanimEvents component1 = this.body.GetComponent<uScript_MecanimEvents>();
                if ((null == component1))
                {
                    component1 = this.body.AddComponent<uScript_MecanimEvents>();
                }
                if ((null != component1))
                {
                    component1.OnEnterHandler += Instance_OnEnterHandler_3;
                    component1.OnLeaveHandler += Instance_OnLeaveHandler_3;
                }
                uScript_BossBehavourDamageEvents component2 = this.body.GetComponent<uScript_BossBehavourDamageEvents>();
                if ((null == component2))
                {
                    component2 = this.body.AddComponent<uScript_BossBehavourDamageEvents>();
                }
                if ((null != component2))
                {
                    // Break and down events from the damage source both feed the 178 handler pair.
                    component2.OnBreakHandler += Instance_OnBreakHandler_178;
                    component2.OnDownHandler += Instance_OnDownHandler_178;
                }
            }
        }
        // Owner blocks differ from the swap blocks: they take parentGameObject as the owner and
        // only add handlers, never removing any from an earlier owner. Each run with the flag
        // false adds another subscription, and a multicast delegate invokes a handler once per
        // subscription. How many of these runs happen before the flag is set therefore decides how
        // often each handler fires.
        if ((null == this.owner_Connection_1) || !this.m_RegisteredForEvents)
        {
            // Assigned even when parentGameObject is null; the null test above then stays true, so
            // the block is retried on the next call.
            this.owner_Connection_1 = this.parentGameObject;
            if ((null != this.owner_Connection_1))
            {
                uScript_BossBehavourEvents component = this.owner_Connection_1.GetComponent<uScript_BossBehavourEvents>();
                if ((null == component))
                {
                    component = this.owner_Connection_1.AddComponent<uScript_BossBehavourEvents>();
                }
                if ((null != component))
                {
                    // Six lifecycle events of the boss behaviour all route into the handler group
                    // numbered 0.
                    component.OnInitializeHandler += Instance_OnInitializeHandler_0;
                    component.OnFirstContactHandler += Instance_OnFirstContactHandler_0;
                    component.OnStartHandler += Instance_OnStartHandler_0;
                    component.OnUpdateHandler += Instance_OnUpdateHandler_0;
                    component.OnDeadHandler += Instance_OnDeadHandler_0;
                    component.OnEndHandler += Instance_OnEndHandler_0;
                }
            }
        }
        // Same owner pattern, attaching the debug GUI event to handler 147.
        if ((null == this.owner_Connection_18) || !this.m_RegisteredForEvents)
        {
            this.owner_Connection_18 = this.parentGameObject;
            if ((null != this.owner_Connection_18))
            {
                uScript_BossBehavourDebugEvents component = this.owner_Connection_18.GetComponent<uScript_BossBehavourDebugEvents>();
                if ((null == component))
                {
                    component = this.owner_Connection_18.AddComponent<uScript_BossBehavourDebugEvents>();
                }
                if ((null != component))
                {
                    component.onGUIHandler += Instance_onGUIHandler_147;
                }
            }
        }
        // Same owner pattern, attaching received signals to handler 283.
        if ((null == this.owner_Connection_240) || !this.m_RegisteredForEvents)
        {
            this.owner_Connection_240 = this.parentGameObject;
            if ((null != this.owner_Connection_240))
            {
                uScript_ReceiveSignal component = this.owner_Connection_240.GetComponent<uScript_ReceiveSignal>();
                if ((null == component))
                {
                    component = this.owner_Connection_240.AddComponent<uScript_ReceiveSignal>();
                }
                if ((null != component))
                {
                    component.OnReceiveSignal += Instance_OnReceiveSignal_283;
                }
            }
        }
    }

    /// <summary>
    /// Subscribes without any scene lookups, and this method never assigns the owner_Connection_*
    /// fields. They must already be set, or their blocks are skipped. Left, right and body still
    /// use the swap test, so this can follow SyncUnityHooks without doubling those handlers. The
    /// owner blocks, however, add handlers whenever the flag is false.
    /// </summary>
    private void RegisterForUnityHooks()
    {
        this.SyncEventListeners();
        // Identical to the left swap in SyncUnityHooks; both methods write the same left_previous,
        // so whichever runs first does the attaching and the other skips it while the flag is
        // true.
        if ((this.left_previous != this.left) || !this.m_RegisteredForEvents)
        {
            if ((null != this.left_previous))
            {
                uScript_MecanimEvents component;
                component = this.left_previous.GetComponent<uScript_MecanimEvents>();
                if ((null != component))
                {
                    component.OnEnterHandler -= Instance_OnEnterHandler_351;
                    component.OnLeaveHandler -= Instance_OnLeaveHandler_351;
                }
            }
            this.left_previous = this.left;
            if ((null != this.left))
            {
                uScript_MecanimEvents component = this.left.GetComponent<uScript_MecanimEvents>();
                if ((null == component))
                {
                    component = this.left.AddComponent<uScript_MecanimEvents>();
                }
                if ((null != component))
                {
                    component.OnEnterHandler += Instance_OnEnterHandler_351;
                    component.OnLeaveHandler += Instance_OnLeaveHandler_351;
                }
            }
        }
        if ((this.right_previous != this.right) || !this.m_RegisteredForEvents)
        {
            if ((null != this.right_previous))
            {
                uScript_MecanimEvents component;
                component = this.right_previous.GetComponent<uScript_MecanimEvents>();
                if ((null != component))
                {
                    component.OnEnterHandler -= Instance_OnEnterHandler_721;
                    component.OnLeaveHandler -= Instance_OnLeaveHandler_721;
                }
            }
            this.right_previous = this.right;
            if ((null != this.right))
            {
                uScript_MecanimEvents component = this.right.GetComponent<uScript_MecanimEvents>();
                if ((null == component))
                {
                    component = this.right.AddComponent<uScript_MecanimEvents>();
                }
                if ((null != component))
                {
                    component.OnEnterHandler += Instance_OnEnterHandler_721;
                    component.OnLeaveHandler += Instance_OnLeaveHandler_721;
                }
            }
        }
        if ((this.body_previous != this.body) || !this.m_RegisteredForEvents)
        {
            if ((null != this.body_previous))
            {
                uScript_BossBehaviourCoopEvents component;
                component = this.body_previous.GetComponent<uScript_BossBehaviourCoopEvents>();
                if ((null != component))
                {
                    component.OnBecameHostHandler -= Instance_OnBecameHostHandler_916;
                }
                uScript_MecanimEvents component1;
                component1 = this.body_previous.GetComponent<uScript_MecanimEvents>();
                if ((null != component1))
                {
                    component1.OnEnterHandler -= Instance_OnEnterHandler_3;
                    component1.OnLeaveHandler -= Instance_OnLeaveHandler_3;
                }
                uScript_BossBehavourDamageEvents component2;
                component2 = this.body_previous.GetComponent<uScript_BossBehavourDamageEvents>();
                if ((null != component2))
                {
                    component2.OnBreakHandler -= Instance_OnBreakHandler_178;
                    component2.OnDownHandler -= Instance_OnDownHandler_178;
                }
            }
            this.body_previous = this.body;
            if ((null != this.body))
            {
                uScript_BossBehaviourCoopEvents component = this.body.GetComponent<uScript_BossBehaviourCoopEvents>();
                if ((null == component))
                {
                    component = this.body.AddComponent<uScript_BossBehaviourCoopEvents>();
                }
                if ((null != component))
                {
                    component.OnBecameHostHandler += Instance_OnBecameHostHandler_916;
                }
                uScript_MecanimEvents component1 = this.body.GetComponent<uScript_MecanimEvents>();
                if ((null == component1))
                {
                    component1 = this.body.AddComponent<uScript_MecanimEvents>();
                }
                if ((null != component1))
                {
                    component1.OnEnterHandler += Instance_OnEnterHandler_3;
                    component1.OnLeaveHandler += Instance_OnLeaveHandler_3;
                }
                uScript_BossBehavourDamageEvents component2 = this.body.GetComponent<uScript_BossBehavourDamageEvents>();
                if ((null == component2))
                {
                    component2 = this.body.AddComponent<uScript_BossBehavourDamageEvents>();
                }
                if ((null != component2))
                {
                    component2.OnBreakHandler += Instance_OnBreakHandler_178;
                    component2.OnDownHandler += Instance_OnDownHandler_178;
                }
            }
        }
        // Gated only on the flag, not on the owner changing, so an owner assigned while the flag
        // is true gets no handlers from this method.
        if (!this.m_RegisteredForEvents && ((null != this.owner_Connection_1)))
        {
            uScript_BossBehavourEvents component = this.owner_Connection_1.GetComponent<uScript_BossBehavourEvents>();
            if ((null == component))
            {
                component = this.owner_Connection_1.AddComponent<uScript_BossBehavourEvents>();
            }
            if ((null != component))
            {
                component.OnInitializeHandler += Instance_OnInitializeHandler_0;
                component.OnFirstContactHandler += Instance_OnFirstContactHandler_0;
                component.OnStartHandler += Instance_OnStartHandler_0;
                component.OnUpdateHandler += Instance_OnUpdateHandler_0;
                component.OnDeadHandler += Instance_OnDeadHandler_0;
                component.OnEndHandler += Instance_OnEndHandler_0;
            }
        }
        // A null owner_Connection_18 skips debug GUI wiring entirely here, since this method never
        // looks up parentGameObject itself.
        if (!this.m_RegisteredForEvents && ((null != this.owner_Connection_18)))
        {
            uScript_BossBehavourDebugEvents component = this.owner_Connection_18.GetComponent<uScript_BossBehavourDebugEvents>();
            if ((null == component))
            {
                component = this.owner_Connection_18.AddComponent<uScript_BossBehavourDebugEvents>();
            }
            if ((null != component))
            {
                component.onGUIHandler += Instance_onGUIHandler_147;
            }
        }
        // As with the other owner blocks, the ReceiveSignal component is added when absent before
        // subscribing handler 283.
        if (!this.m_RegisteredForEvents && ((null != this.owner_Connection_240)))
        {
            uScript_ReceiveSignal component = this.owner_Connection_240.GetComponent<uScript_ReceiveSignal>();
            if ((null == component))
            {
                component = this.owner_Connection_240.AddComponent<uScript_ReceiveSignal>();
            }
            if ((null != component))
            {
                component.OnReceiveSignal += Instance_OnReceiveSignal_283;
            }
        }
    }

    private void SyncEventListeners()
    {
    }

    /// <summary>
    /// Detaches from the current left, right, body and owner objects, not from the *_previous
    /// copies. It must therefore run while those fields still point at the objects holding the
    /// handlers. It adds no components and clears neither the *_previous fields nor the flag.
    /// </summary>
    private void UnregisterEventListeners()
    {
        // For a field-like event, removing a handler that was never added leaves the event
        // unchanged, so objects that were never subscribed pass through this without effect.
        if ((null != this.left))
        {
            uScript_MecanimEvents component;
            component = this.left.GetComponent<uScript_MecanimEvents>();
            if ((null != component))
            {
                component.OnEnterHandler -= Instance_OnEnterHandler_351;
                component.OnLeaveHandler -= Instance_OnLeaveHandler_351;
            }
        }
        if ((null != this.right))
        {
            uScript_MecanimEvents component;
            component = this.right.GetComponent<uScript_MecanimEvents>();
            if ((null != component))
            {
                component.OnEnterHandler -= Instance_OnEnterHandler_721;
                component.OnLeaveHandler -= Instance_OnLeaveHandler_721;
            }
        }
        // All three body sources are detached in turn; a component missing from the body only
        // skips its own removal.
        if ((null != this.body))
        {
            uScript_BossBehaviourCoopEvents component;
            component = this.body.GetComponent<uScript_BossBehaviourCoopEvents>();
            if ((null != component))
            {
                component.OnBecameHostHandler -= Instance_OnBecameHostHandler_916;
            }
            uScript_MecanimEvents component1;
            component1 = this.body.GetComponent<uScript_MecanimEvents>();
            if ((null != component1))
            {
                component1.OnEnterHandler -= Instance_OnEnterHandler_3;
                component1.OnLeaveHandler -= Instance_OnLeaveHandler_3;
            }
            uScript_BossBehavourDamageEvents component2;
            component2 = this.body.GetComponent<uScript_BossBehavourDamageEvents>();
            if ((null != component2))
            {
                component2.OnBreakHandler -= Instance_OnBreakHandler_178;
                component2.OnDownHandler -= Instance_OnDownHandler_178;
            }
        }
        // Each removal takes out one subscription per handler; if an owner block subscribed more
        // than once, the extra copies stay attached.
        if ((null != this.owner_Connection_1))
        {
            uScript_BossBehavourEvents component;
            component = this.owner_Connection_1.GetComponent<uScript_BossBehavourEvents>();
            if ((null != component))
            {
                component.OnInitializeHandler -= Instance_OnInitializeHandler_0;
                component.OnFirstContactHandler -= Instance_OnFirstContactHandler_0;
                component.OnStartHandler -= Instance_OnStartHandler_0;
                component.OnUpdateHandler -= Instance_OnUpdateHandler_0;
                component.OnDeadHandler -= Instance_OnDeadHandler_0;
                component.OnEndHandler -= Instance_OnEndHandler_0;
            }
        }
        if ((null != this.owner_Connection_18))
        {
            uScript_BossBehavourDebugEvents component;
            component = this.owner_Connection_18.GetComponent<uScript_BossBehavourDebugEvents>();
            if ((null != component))
            {
                component.onGUIHandler -= Instance_onGUIHandler_147;
            }
        }
        // The last step mirrors the signal subscription, removing handler 283 from the owner's
        // ReceiveSignal component.
        if ((null != this.owner_Connection_240))
        {
            uScript_ReceiveSignal component;
            component = this.owner_Connection_240.GetComponent<uScript_ReceiveSignal>();
            if ((null != component))
            {
                component.OnReceiveSignal -= Instance_OnReceiveSignal_283;
            }
        }
    }
}
