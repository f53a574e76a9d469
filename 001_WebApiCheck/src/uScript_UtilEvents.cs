/*
 * One generic boss event whose payload is a Hashtable, passed through in StateEventArgs.
 * OnUtilEvent invokes the handler only when one is attached.
 */
using System;
using System.Collections;
using UnityEngine;


    [FriendlyNameAttribute("Util Events", "ボスの汎用イベント")]
    [NodePath("Nest/Events")]
    public class uScript_UtilEvents : uScriptEvent
    {
        public enum EventType : int
        {
            HitEffect = 0,
        }


        public uScript_UtilEvents()
        {
        }

        public class StateEventArgs : System.EventArgs
        {
            /// <summary>
            /// The Hashtable reference is stored as is, so entries a handler changes are seen by
            /// later handlers and by the caller.
            /// </summary>
            public StateEventArgs(Hashtable hashtable)
            {
                Hash = hashtable;
            }

            public Hashtable Hash { get; private set; }
        }


        public delegate void uScriptEventHandler(System.Object sender, StateEventArgs args);

        [FriendlyNameAttribute("On Event", "イベント発生")]
        public event uScriptEventHandler OnEventHandler;
        
        public void OnUtilEvent(Hashtable hash)
        {
            var args = new StateEventArgs(hash);
            if (OnEventHandler != null)
                OnEventHandler(this, args);
        }

        public const string eventTypeKey_g = "eventType";
    }
