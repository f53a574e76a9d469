/*
 * A uScript event node with one event for the boss becoming host. OnBecameHost raises it with
 * empty EventArgs and does nothing when no handler is attached.
 */
using System;
using UnityEngine;


    [FriendlyNameAttribute("Boss Behavior Coop Events", "ボスのCOOP関係なイベント")]
    [NodePath("Nest/Events/Boss")]
    public class uScript_BossBehaviourCoopEvents : uScriptEvent
    {


        public uScript_BossBehaviourCoopEvents()
        {
        }


        public delegate void uScriptEventHandler(System.Object sender, System.EventArgs args);

        [FriendlyNameAttribute("On Become Host", "ホストになった")]
        public event uScriptEventHandler OnBecameHostHandler;

        public void OnBecameHost()
        {
            if (OnBecameHostHandler != null)
                OnBecameHostHandler(this, new System.EventArgs());
        }
    }
