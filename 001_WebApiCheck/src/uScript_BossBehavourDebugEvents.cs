/*
 * A uScript event node with one GUI-drawing event. onGUI raises it with a fresh empty EventArgs
 * and does nothing when no handler is attached.
 */
using System;
using UnityEngine;


    [FriendlyNameAttribute("Boss Behavior Debug Events", "ボスのデバッグ関係なイベント")]
    [NodePath("Nest/Events/Boss")]
    public class uScript_BossBehavourDebugEvents : uScriptEvent
    {


        public uScript_BossBehavourDebugEvents()
        {
        }


        public delegate void uScriptEventHandler(System.Object sender, System.EventArgs args);

        [FriendlyNameAttribute("On GUI", "GUI描画")]
        public event uScriptEventHandler onGUIHandler;

        public void onGUI()
        {
            if (onGUIHandler != null)
                onGUIHandler(this, new System.EventArgs());
        }

    }
