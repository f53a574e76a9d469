public partial class boss_012_logic : uScriptLogic
{
    /// <summary>
    /// Fills in the scene reference and the event subscriptions this graph depends on. Each block
    /// runs when its field is still null or when m_RegisteredForEvents is false. So until
    /// registration is marked done, every call reassigns the field and subscribes the handlers
    /// again.
    /// </summary>
    private void SyncUnityHooks()
    {
        // SyncEventListeners has an empty body, so this call currently does nothing. It runs first
        // so that anything placed there happens before the lookups and subscriptions below.
        SyncEventListeners();

        // The BossBase reference is found by its name in the scene, not taken from
        // parentGameObject. It can therefore come from any object that carries that exact name,
        // not necessarily this graph's owner.
        if (null == local_BossBase_BossBase || m_RegisteredForEvents == false)
        {
            //Get - the BossBase BossBase
            UnityEngine.GameObject tmpGameObject;
            // GameObject.Find searches active objects only and returns null when none matches. In
            // that case local_BossBase_BossBase keeps its old value, which is null on a first run.
            tmpGameObject = UnityEngine.GameObject.Find("BossBase (BossBase)");
            if (null != tmpGameObject)
            {
                // GetComponent returns null when the found object has no BossBase. The field can
                // therefore stay null even after a successful Find, and code that reads it must
                // allow for that.
                local_BossBase_BossBase = tmpGameObject.GetComponent<BossBase>();
            }
        }

        // Every owner connection in this method is set to the same parentGameObject, so all the
        // event components end up on one object. The separate fields only let each event source be
        // checked and retried on its own.
        if (null == owner_Connection_1 || m_RegisteredForEvents == false)
        {
            // The field is assigned before the null test. A null parentGameObject then leaves the
            // field null, so this block runs again on the next call.
            owner_Connection_1 = parentGameObject;
            if (null != owner_Connection_1)
            {
                // An existing listener component is reused when present. Earlier calls, and
                // anything else on this object using the same component type, then share one
                // component and its events.
                uScript_BossBehavourEvents tmpListener_1 = owner_Connection_1.GetComponent<uScript_BossBehavourEvents>();
                if (null == tmpListener_1)
                {
                    // The component is added only when GetComponent found none, which keeps one
                    // listener of this type per object. AddComponent attaches it to the object at
                    // once.
                    tmpListener_1 = owner_Connection_1.AddComponent<uScript_BossBehavourEvents>() as uScript_BossBehavourEvents;
                }
                if (null != tmpListener_1)
                {
                    // Seven lifecycle events are routed to the graph's entry handlers. Each +=
                    // adds another entry to the delegate list, so running this block twice makes
                    // each handler run twice per event.
                    tmpListener_1.OnInitializeHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnInitializeHandler_0);
                    tmpListener_1.OnFirstContactHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnFirstContactHandler_0);
                    tmpListener_1.OnStartHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnStartHandler_0);
                    tmpListener_1.OnUpdateHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnUpdateHandler_0);
                    tmpListener_1.OnDeadHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnDeadHandler_0);
                    tmpListener_1.OnEndHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnEndHandler_0);
                    tmpListener_1.OnActionInEpisodeHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnActionInEpisodeHandler_0);
                }
            }
        }

        if (null == owner_Connection_41 || m_RegisteredForEvents == false)
        {
            // The signal source uses the same get-or-add pattern. Instance_OnReceiveSignal_40 is
            // the graph's only entry point for signals delivered to this object.
            owner_Connection_41 = parentGameObject;
            if (null != owner_Connection_41)
            {
                uScript_ReceiveSignal tmpListener_41 = owner_Connection_41.GetComponent<uScript_ReceiveSignal>();
                if (null == tmpListener_41)
                {
                    tmpListener_41 = owner_Connection_41.AddComponent<uScript_ReceiveSignal>() as uScript_ReceiveSignal;
                }
                if (null != tmpListener_41)
                {
                    tmpListener_41.OnReceiveSignal += new uScript_ReceiveSignal.uScriptEventHandler(Instance_OnReceiveSignal_40);
                }
            }
        }

        if (null == owner_Connection_119 || m_RegisteredForEvents == false)
        {
            owner_Connection_119 = parentGameObject;
            if (null != owner_Connection_119)
            {
                uScript_BossBehavourDebugEvents tmpListener_119 = owner_Connection_119.GetComponent<uScript_BossBehavourDebugEvents>();
                if (null == tmpListener_119)
                {
                    // The debug-event component is created on demand like the others, so the onGUI
                    // handler is wired even on objects that had no such component placed in the
                    // editor.
                    tmpListener_119 = owner_Connection_119.AddComponent<uScript_BossBehavourDebugEvents>() as uScript_BossBehavourDebugEvents;
                }
                if (null != tmpListener_119)
                {
                    tmpListener_119.onGUIHandler += new uScript_BossBehavourDebugEvents.uScriptEventHandler(Instance_onGUIHandler_118);
                }
            }
        }

        if (null == owner_Connection_230 || m_RegisteredForEvents == false)
        {
            owner_Connection_230 = parentGameObject;
            if (null != owner_Connection_230)
            {
                uScript_MecanimEvents tmpListener_230 = owner_Connection_230.GetComponent<uScript_MecanimEvents>();
                if (null == tmpListener_230)
                {
                    tmpListener_230 = owner_Connection_230.AddComponent<uScript_MecanimEvents>() as uScript_MecanimEvents;
                }
                if (null != tmpListener_230)
                {
                    // Both the enter and the leave events from the Mecanim listener are routed to
                    // handlers numbered 231, so the graph reacts to both edges of an animator
                    // transition.
                    tmpListener_230.OnEnterHandler += new uScript_MecanimEvents.uScriptEventHandler(Instance_OnEnterHandler_231);
                    tmpListener_230.OnLeaveHandler += new uScript_MecanimEvents.uScriptEventHandler(Instance_OnLeaveHandler_231);
                }
            }
        }

        if (null == owner_Connection_674 || m_RegisteredForEvents == false)
        {
            owner_Connection_674 = parentGameObject;
            if (null != owner_Connection_674)
            {
                uScript_BossBehavourDamageEvents tmpListener_674 = owner_Connection_674.GetComponent<uScript_BossBehavourDamageEvents>();
                if (null == tmpListener_674)
                {
                    tmpListener_674 = owner_Connection_674.AddComponent<uScript_BossBehavourDamageEvents>() as uScript_BossBehavourDamageEvents;
                }
                if (null != tmpListener_674)
                {
                    // The break, down and reaction damage events all go to handlers numbered 675,
                    // which come from a single damage-event node in the graph.
                    tmpListener_674.OnBreakHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnBreakHandler_675);
                    tmpListener_674.OnDownHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnDownHandler_675);
                    tmpListener_674.OnReactionHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnReactionHandler_675);
                }
            }
        }

        if (null == owner_Connection_1383 || m_RegisteredForEvents == false)
        {
            owner_Connection_1383 = parentGameObject;
            if (null != owner_Connection_1383)
            {
                uScript_BossBehaviourCoopEvents tmpListener_1383 = owner_Connection_1383.GetComponent<uScript_BossBehaviourCoopEvents>();
                if (null == tmpListener_1383)
                {
                    tmpListener_1383 = owner_Connection_1383.AddComponent<uScript_BossBehaviourCoopEvents>() as uScript_BossBehaviourCoopEvents;
                }
                if (null != tmpListener_1383)
                {
                    // Only one coop event, becoming host, is wired, so the graph learns of a host
                    // change solely through Instance_OnBecameHostHandler_1380.
                    tmpListener_1383.OnBecameHostHandler += new uScript_BossBehaviourCoopEvents.uScriptEventHandler(Instance_OnBecameHostHandler_1380);
                }
            }
        }
    }

    /// <summary>
    /// Unlike SyncUnityHooks, this method never assigns the owner connection fields. It subscribes
    /// only on objects already stored in them, so if they are still null every block is skipped. It
    /// also leaves m_RegisteredForEvents unchanged.
    /// </summary>
    private void RegisterForUnityHooks()
    {
        SyncEventListeners();

        // The flag is tested in each block rather than once at the top. A block whose owner is
        // null is skipped without error, and the other blocks still run.
        if (m_RegisteredForEvents == false && null != owner_Connection_1)
        {
            uScript_BossBehavourEvents tmpListener_1 = owner_Connection_1.GetComponent<uScript_BossBehavourEvents>();
            if (null == tmpListener_1)
            {
                tmpListener_1 = owner_Connection_1.AddComponent<uScript_BossBehavourEvents>() as uScript_BossBehavourEvents;
            }
            if (null != tmpListener_1)
            {
                // These are the same seven subscriptions as in SyncUnityHooks. If both methods run
                // while the flag is false, each handler is added once per method, so it fires once
                // for every subscription.
                tmpListener_1.OnInitializeHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnInitializeHandler_0);
                tmpListener_1.OnFirstContactHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnFirstContactHandler_0);
                tmpListener_1.OnStartHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnStartHandler_0);
                tmpListener_1.OnUpdateHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnUpdateHandler_0);
                tmpListener_1.OnDeadHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnDeadHandler_0);
                tmpListener_1.OnEndHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnEndHandler_0);
                tmpListener_1.OnActionInEpisodeHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnActionInEpisodeHandler_0);
            }
        }

        if (m_RegisteredForEvents == false && null != owner_Connection_41)
        {
            uScript_ReceiveSignal tmpListener_41 = owner_Connection_41.GetComponent<uScript_ReceiveSignal>();
            if (null == tmpListener_41)
            {
                tmpListener_41 = owner_Connection_41.AddComponent<uScript_ReceiveSignal>() as uScript_ReceiveSignal;
            }
            if (null != tmpListener_41)
            {
                // This is the same single signal subscription that SyncUnityHooks makes, subject
                // to the same duplication if both methods run before the flag is set.
                tmpListener_41.OnReceiveSignal += new uScript_ReceiveSignal.uScriptEventHandler(Instance_OnReceiveSignal_40);
            }
        }

        if (m_RegisteredForEvents == false && null != owner_Connection_119)
        {
            uScript_BossBehavourDebugEvents tmpListener_119 = owner_Connection_119.GetComponent<uScript_BossBehavourDebugEvents>();
            if (null == tmpListener_119)
            {
                tmpListener_119 = owner_Connection_119.AddComponent<uScript_BossBehavourDebugEvents>() as uScript_BossBehavourDebugEvents;
            }
            if (null != tmpListener_119)
            {
                // The debug onGUI handler is subscribed here under the same guard. A null
                // owner_Connection_119 means no debug drawing is hooked up.
                tmpListener_119.onGUIHandler += new uScript_BossBehavourDebugEvents.uScriptEventHandler(Instance_onGUIHandler_118);
            }
        }

        if (m_RegisteredForEvents == false && null != owner_Connection_230)
        {
            uScript_MecanimEvents tmpListener_230 = owner_Connection_230.GetComponent<uScript_MecanimEvents>();
            if (null == tmpListener_230)
            {
                tmpListener_230 = owner_Connection_230.AddComponent<uScript_MecanimEvents>() as uScript_MecanimEvents;
            }
            if (null != tmpListener_230)
            {
                // The enter and leave handlers are added as a pair, so after this block both are
                // live or, when the owner is null, neither is.
                tmpListener_230.OnEnterHandler += new uScript_MecanimEvents.uScriptEventHandler(Instance_OnEnterHandler_231);
                tmpListener_230.OnLeaveHandler += new uScript_MecanimEvents.uScriptEventHandler(Instance_OnLeaveHandler_231);
            }
        }

        if (m_RegisteredForEvents == false && null != owner_Connection_674)
        {
            uScript_BossBehavourDamageEvents tmpListener_674 = owner_Connection_674.GetComponent<uScript_BossBehavourDamageEvents>();
            if (null == tmpListener_674)
            {
                tmpListener_674 = owner_Connection_674.AddComponent<uScript_BossBehavourDamageEvents>() as uScript_BossBehavourDamageEvents;
            }
            if (null != tmpListener_674)
            {
                // All three damage handlers are subscribed together on one component instance, so
                // they share that component's lifetime.
                tmpListener_674.OnBreakHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnBreakHandler_675);
                tmpListener_674.OnDownHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnDownHandler_675);
                tmpListener_674.OnReactionHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnReactionHandler_675);
            }
        }

        if (m_RegisteredForEvents == false && null != owner_Connection_1383)
        {
            uScript_BossBehaviourCoopEvents tmpListener_1383 = owner_Connection_1383.GetComponent<uScript_BossBehaviourCoopEvents>();
            if (null == tmpListener_1383)
            {
                tmpListener_1383 = owner_Connection_1383.AddComponent<uScript_BossBehaviourCoopEvents>() as uScript_BossBehaviourCoopEvents;
            }
            if (null != tmpListener_1383)
            {
                // The host-change subscription is the last block. Its order relative to the blocks
                // above does not matter, because no block reads what another one sets.
                tmpListener_1383.OnBecameHostHandler += new uScript_BossBehaviourCoopEvents.uScriptEventHandler(Instance_OnBecameHostHandler_1380);
            }
        }
    }

    /// <summary>
    /// SyncEventListeners is an empty hook called at the start of both SyncUnityHooks and
    /// RegisterForUnityHooks. Code added here would run before any lookup or subscription.
    /// </summary>
    void SyncEventListeners()
    {
    }

    /// <summary>
    /// Removes the subscriptions made by the two methods above. It uses GetComponent only and never
    /// AddComponent, so nothing is created during teardown, and null owners or missing components
    /// are skipped.
    /// </summary>
    private void UnregisterEventListeners()
    {
        if (null != owner_Connection_1)
        {
            uScript_BossBehavourEvents tmpListener_1 = owner_Connection_1.GetComponent<uScript_BossBehavourEvents>();
            if (null != tmpListener_1)
            {
                // Each -= removes one matching subscription, the most recently added. A handler
                // added twice needs two removals, and removing a handler that is not subscribed
                // has no effect.
                tmpListener_1.OnInitializeHandler -= Instance_OnInitializeHandler_0;
                tmpListener_1.OnFirstContactHandler -= Instance_OnFirstContactHandler_0;
                tmpListener_1.OnStartHandler -= Instance_OnStartHandler_0;
                tmpListener_1.OnUpdateHandler -= Instance_OnUpdateHandler_0;
                tmpListener_1.OnDeadHandler -= Instance_OnDeadHandler_0;
                tmpListener_1.OnEndHandler -= Instance_OnEndHandler_0;
                tmpListener_1.OnActionInEpisodeHandler -= Instance_OnActionInEpisodeHandler_0;
            }
        }

        if (null != owner_Connection_41)
        {
            uScript_ReceiveSignal tmpListener_41 = owner_Connection_41.GetComponent<uScript_ReceiveSignal>();
            if (null != tmpListener_41)
            {
                // The component itself stays on the object after this. Only this graph's handler
                // is detached, so other subscribers to the same component keep receiving signals.
                tmpListener_41.OnReceiveSignal -= Instance_OnReceiveSignal_40;
            }
        }

        if (null != owner_Connection_119)
        {
            uScript_BossBehavourDebugEvents tmpListener_119 = owner_Connection_119.GetComponent<uScript_BossBehavourDebugEvents>();
            if (null != tmpListener_119)
            {
                tmpListener_119.onGUIHandler -= Instance_onGUIHandler_118;
            }
        }

        if (null != owner_Connection_230)
        {
            uScript_MecanimEvents tmpListener_230 = owner_Connection_230.GetComponent<uScript_MecanimEvents>();
            if (null != tmpListener_230)
            {
                // Both animator handlers are removed together, mirroring the paired subscription,
                // so neither fires after teardown.
                tmpListener_230.OnEnterHandler -= Instance_OnEnterHandler_231;
                tmpListener_230.OnLeaveHandler -= Instance_OnLeaveHandler_231;
            }
        }

        if (null != owner_Connection_674)
        {
            uScript_BossBehavourDamageEvents tmpListener_674 = owner_Connection_674.GetComponent<uScript_BossBehavourDamageEvents>();
            if (null != tmpListener_674)
            {
                // The three damage handlers are detached from the component that GetComponent
                // returns now. If that component was replaced since subscribing, the removals find
                // no matching subscription and do nothing.
                tmpListener_674.OnBreakHandler -= Instance_OnBreakHandler_675;
                tmpListener_674.OnDownHandler -= Instance_OnDownHandler_675;
                tmpListener_674.OnReactionHandler -= Instance_OnReactionHandler_675;
            }
        }

        if (null != owner_Connection_1383)
        {
            uScript_BossBehaviourCoopEvents tmpListener_1383 = owner_Connection_1383.GetComponent<uScript_BossBehaviourCoopEvents>();
            if (null != tmpListener_1383)
            {
                // This is the last removal. After it, no handler of this graph remains on any of
                // the listed component types of the owner object.
                tmpListener_1383.OnBecameHostHandler -= Instance_OnBecameHostHandler_1380;
            }
        }
    }
}
