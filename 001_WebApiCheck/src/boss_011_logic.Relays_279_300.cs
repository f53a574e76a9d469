/*
 * Draws a chain of GUILayout button nodes for a boss logic graph, turns button clicks into boss
 * state transitions, and routes Mecanim enter and leave events onward. Relay_In_279 runs button
 * node 279 and, when that node's Out is true, calls Relay_In_282. The chain continues the same way
 * through 284, 290, 294, 296 and 300, so each later button is reached only when the one before it
 * reports Out true. Each click relay forwards to a State_Transition relay, which copies the shared
 * local_bossbase_BossBase into its node's input field and then calls In with that node's name and
 * hostOnly inputs. Every relay except the two Mecanim handlers tests the shared relayCallCount
 * against MaxRelayCallCount and calls CheckDebugBreak before doing any work.
 */
using UnityEngine;

public partial class boss_011_logic : uScriptLogic
{
    /// <summary>
    /// Click relay for button 279. After the loop guard and the debug check, it forwards control to
    /// Relay_In_278 and passes no arguments.
    /// </summary>
    private void Relay_OnButtonClicked_279()
    {
        int tmp;
        // The post-increment keeps the old count in tmp, so only that old value is compared. With
        // MaxRelayCallCount at 3, the calls that see 0, 1 and 2 go ahead, and the fourth call (tmp
        // 3) falls through to the warning. The count is raised even on a rejected call, and none
        // of the methods here lower it.
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            // The count has already gone up before this check, so a call that stops at a debug
            // break still uses one unit of the limit. The method passes itself as the
            // ContinueExecution argument.
            if (CheckDebugBreak("f9305886-04ec-4af1-8bee-d56d6cae885f", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonClicked_279)))
            {
                return;
            }
    
             // Of this button's four event relays, only the clicked relay calls a further relay.
             // The Down, Held and Up relays end after their checks.
             Relay_In_278(); }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Down relay for button 279. Its only effects are the counter increment, the CheckDebugBreak
    /// call, and the warning once the limit is reached.
    /// </summary>
    private void Relay_OnButtonDown_279()
    {
        int tmp;
        // All relays share this one counter, so each call here uses the same budget that the In
        // and click relays of every node test.
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            // This uses the same identifier string and "GUILayout_Button" label as the other
            // relays of button 279, so all four events of one button are reported to
            // CheckDebugBreak as the same node.
            if (CheckDebugBreak("f9305886-04ec-4af1-8bee-d56d6cae885f", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonDown_279)))
            {
                return;
            }
    
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Held relay for button 279. It has the same guard and break check as the Down relay and calls
    /// nothing after them.
    /// </summary>
    private void Relay_OnButtonHeld_279()
    {
        int tmp;
        // A held event can reach this relay on many calls, and each call raises relayCallCount by
        // one.
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            // An early return here skips nothing else, because no step follows the check.
            if (CheckDebugBreak("f9305886-04ec-4af1-8bee-d56d6cae885f", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonHeld_279)))
            {
                return;
            }
    
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Up relay for button 279. It raises the count and checks for a debug break, and nothing more.
    /// </summary>
    private void Relay_OnButtonUp_279()
    {
        int tmp;
        // Once the old count reaches MaxRelayCallCount, this relay only logs the warning through
        // uScriptDebug.Log with the Warning type.
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("f9305886-04ec-4af1-8bee-d56d6cae885f", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonUp_279)))
            {
                return;
            }
    
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Entry relay that lays out button 279. It is the first link of the chain 279 → 282 → 284 →
    /// 290 → 294 → 296 → 300.
    /// </summary>
    private void Relay_In_279()
    {
        // Holds the node's Out value, read right after In, so the branch below tests the result of
        // this call.
        bool tmpOut__0;
        int tmp;
        // Each link of the chain raises the count once. One full pass from 279 through 296
        // therefore adds six to relayCallCount before Relay_In_300 is called.
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            // If this check returns true, the button is not laid out on this call, and the buttons
            // after it in the chain are not reached either.
            if (CheckDebugBreak("f9305886-04ec-4af1-8bee-d56d6cae885f", "GUILayout_Button", new ContinueExecution(this.Relay_In_279)))
            {
                return;
            }
    
            // Passes the node's six input fields in their current state: text, texture, tooltip,
            // style, options and identifier. The node is one instance field, so every call runs In
            // on the same object.
            this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_279.In(logic_uScriptAct_GUILayoutButton_Text_279, logic_uScriptAct_GUILayoutButton_Texture_279, logic_uScriptAct_GUILayoutButton_Tooltip_279, logic_uScriptAct_GUILayoutButton_Style_279, logic_uScriptAct_GUILayoutButton_Options_279, logic_uScriptAct_GUILayoutButton_identifier_279);
            // Out is read straight after In, before any other relay can call In on this node
            // again.
            tmpOut__0 = this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_279.Out;
            // Only a true Out moves on to button 282. A false Out ends this call, so buttons 282
            // through 300 are not laid out on that pass.
            if (tmpOut__0 == true)
             { Relay_In_282(); }
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// State transition relay 280, reached only from the click relay of button 282.
    /// </summary>
    private void Relay_In_280()
    {
        int tmp;
        // Uses the same shared counter as the button relays, so a click that follows a full chain
        // pass adds two more: one for the click relay and one for this relay.
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            // The "State_Transition" label and this node's own identifier string are what
            // CheckDebugBreak receives for this node.
            if (CheckDebugBreak("ecac5929-5a8b-4aca-8c2a-ddc5f59621ff", "State_Transition", new ContinueExecution(this.Relay_In_280)))
            {
                return;
            }
    
            // Refreshes the node's boss field from the shared local_bossbase_BossBase on every
            // call, just before In. Without this step, the node would keep whatever reference the
            // field held before.
            this.logic_uScript_BossBaseStateTransition_bossBase_280 = this.local_bossbase_BossBase;

            // The transition node's output is not read, and nothing runs after In in this method.
            this.logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_280.In(logic_uScript_BossBaseStateTransition_bossBase_280, logic_uScript_BossBaseStateTransition_name_280, logic_uScript_BossBaseStateTransition_hostOnly_280);
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Transition.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Click relay for button 282. It forwards to Relay_In_280, so a click on the second button of
    /// the chain triggers transition 280.
    /// </summary>
    private void Relay_OnButtonClicked_282()
    {
        int tmp;
        // Same post-increment guard: it goes ahead only while the count before this call is below
        // MaxRelayCallCount.
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("4094cb6e-a1a7-4942-8132-c4d134e6df84", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonClicked_282)))
            {
                return;
            }
    
             // Relay_In_280 runs its own guard, so reaching it from here raises the counter a
             // second time.
             Relay_In_280(); }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Down relay for button 282. Apart from the counter and the break check, it does nothing.
    /// </summary>
    private void Relay_OnButtonDown_282()
    {
        int tmp;
        // Adds one to the shared count on every call, whether or not the count is already at the
        // limit.
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("4094cb6e-a1a7-4942-8132-c4d134e6df84", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonDown_282)))
            {
                return;
            }
    
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Held relay for button 282, with the same guard and debug check and no further step.
    /// </summary>
    private void Relay_OnButtonHeld_282()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("4094cb6e-a1a7-4942-8132-c4d134e6df84", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonHeld_282)))
            {
                return;
            }
    
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Up relay for button 282, with the same guard and debug check and no further step.
    /// </summary>
    private void Relay_OnButtonUp_282()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("4094cb6e-a1a7-4942-8132-c4d134e6df84", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonUp_282)))
            {
                return;
            }
    
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Lays out button 282. It is reached only from Relay_In_279 when button 279 reported Out true.
    /// </summary>
    private void Relay_In_282()
    {
        bool tmpOut__0;
        int tmp;
        // By this point a pass from 279 has already used one unit of the counter, so this call
        // compares the raised value.
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("4094cb6e-a1a7-4942-8132-c4d134e6df84", "GUILayout_Button", new ContinueExecution(this.Relay_In_282)))
            {
                return;
            }
    
            // Same six-field call shape as node 279, but it reads only the fields suffixed 282.
            // Changing one button's text or style does not affect the others.
            this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_282.In(logic_uScriptAct_GUILayoutButton_Text_282, logic_uScriptAct_GUILayoutButton_Texture_282, logic_uScriptAct_GUILayoutButton_Tooltip_282, logic_uScriptAct_GUILayoutButton_Style_282, logic_uScriptAct_GUILayoutButton_Options_282, logic_uScriptAct_GUILayoutButton_identifier_282);
            tmpOut__0 = this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_282.Out;
            // A true Out continues to button 284. Otherwise the chain stops at this button for
            // this pass.
            if (tmpOut__0 == true)
             { Relay_In_284(); }
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Click relay for button 284. It forwards to State_Transition relay 285.
    /// </summary>
    private void Relay_OnButtonClicked_284()
    {
        int tmp;
        // The counter rises here before the debug check, so a break still consumes one unit of the
        // limit.
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("b4f8c567-3bbd-46c0-8366-aebf9df671e3", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonClicked_284)))
            {
                return;
            }
    
             // Relay_In_285 applies the guard again and then runs transition 285.
             Relay_In_285(); }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Down relay for button 284. Its only effects are the counter, the break check and the
    /// possible warning.
    /// </summary>
    private void Relay_OnButtonDown_284()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("b4f8c567-3bbd-46c0-8366-aebf9df671e3", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonDown_284)))
            {
                return;
            }
    
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Held relay for button 284, with the same shape as the other Held relays.
    /// </summary>
    private void Relay_OnButtonHeld_284()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("b4f8c567-3bbd-46c0-8366-aebf9df671e3", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonHeld_284)))
            {
                return;
            }
    
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Up relay for button 284, with the same shape as the other Up relays.
    /// </summary>
    private void Relay_OnButtonUp_284()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("b4f8c567-3bbd-46c0-8366-aebf9df671e3", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonUp_284)))
            {
                return;
            }
    
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Lays out button 284, the third link of the chain.
    /// </summary>
    private void Relay_In_284()
    {
        bool tmpOut__0;
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("b4f8c567-3bbd-46c0-8366-aebf9df671e3", "GUILayout_Button", new ContinueExecution(this.Relay_In_284)))
            {
                return;
            }
    
            // Calls In on node 284's own instance with its own six input fields.
            this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_284.In(logic_uScriptAct_GUILayoutButton_Text_284, logic_uScriptAct_GUILayoutButton_Texture_284, logic_uScriptAct_GUILayoutButton_Tooltip_284, logic_uScriptAct_GUILayoutButton_Style_284, logic_uScriptAct_GUILayoutButton_Options_284, logic_uScriptAct_GUILayoutButton_identifier_284);
            tmpOut__0 = this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_284.Out;
            // The chain skips from 284 to 290: a true Out here calls Relay_In_290.
            if (tmpOut__0 == true)
             { Relay_In_290(); }
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// State transition relay 285, reached only from the click relay of button 284.
    /// </summary>
    private void Relay_In_285()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("04d1fb43-cd58-407b-9c1b-12ee04a70712", "State_Transition", new ContinueExecution(this.Relay_In_285)))
            {
                return;
            }
    
            // As in the other transition relays, the shared boss reference is copied into this
            // node's field right before In, so each transition sees the current reference.
            this.logic_uScript_BossBaseStateTransition_bossBase_285 = this.local_bossbase_BossBase;

            // The name and hostOnly inputs are this node's own fields. Only the boss field is
            // reassigned here.
            this.logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_285.In(logic_uScript_BossBaseStateTransition_bossBase_285, logic_uScript_BossBaseStateTransition_name_285, logic_uScript_BossBaseStateTransition_hostOnly_285);
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Transition.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Mecanim enter handler for node 286. Unlike the button and transition relays, it neither
    /// reads nor raises relayCallCount, so it still runs after the limit is reached.
    /// </summary>
    private void Relay_OnEnterHandler_286()
    {
        // Both Mecanim handlers pass the same identifier and "Mecanim_Events" label, so enter and
        // leave events are reported to CheckDebugBreak as one node.
        if (CheckDebugBreak("c30a338e-886d-4e46-8ec5-187f7246605b", "Mecanim_Events", new ContinueExecution(this.Relay_OnEnterHandler_286)))
        {
            return;
        }
    
        // The state hash is stored before Relay_In_352 is called, so the code that runs next can
        // read local_statehash_System_Int32 as the hash from this event.
        local_statehash_System_Int32 = event_UnityEngine_GameObject_StateHash_286;
        // Control goes on to relay 352 with no other argument. The stored hash is the only data
        // handed on.
        Relay_In_352();
    }

    /// <summary>
    /// Leave handler for node 286. It writes the same local variable as the enter handler, so after
    /// a leave event it holds the leave event's hash instead of the value stored on enter.
    /// </summary>
    private void Relay_OnLeaveHandler_286()
    {
        if (CheckDebugBreak("c30a338e-886d-4e46-8ec5-187f7246605b", "Mecanim_Events", new ContinueExecution(this.Relay_OnLeaveHandler_286)))
        {
            return;
        }
    
        // This must happen before Relay_In_1408, for the same reason as in the enter handler.
        local_statehash_System_Int32 = event_UnityEngine_GameObject_StateHash_286;
        // Leave events go to relay 1408, while enter events go to relay 352.
        Relay_In_1408();
    }

    /// <summary>
    /// Click relay for button 290. It forwards to State_Transition relay 291.
    /// </summary>
    private void Relay_OnButtonClicked_290()
    {
        int tmp;
        // Like every guarded relay here, this stops doing work once the old count reaches
        // MaxRelayCallCount.
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("1866e0d2-7a26-4627-8d9c-33a1f07fed2b", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonClicked_290)))
            {
                return;
            }
    
             // Relay_In_291 raises the counter again, so one click on this button costs two units
             // in total.
             Relay_In_291(); }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Down relay for button 290. It raises the count and checks for a break, and nothing more.
    /// </summary>
    private void Relay_OnButtonDown_290()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("1866e0d2-7a26-4627-8d9c-33a1f07fed2b", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonDown_290)))
            {
                return;
            }
    
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Held relay for button 290, with the same guard and debug check and no further step.
    /// </summary>
    private void Relay_OnButtonHeld_290()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("1866e0d2-7a26-4627-8d9c-33a1f07fed2b", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonHeld_290)))
            {
                return;
            }
    
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Up relay for button 290, with the same guard and debug check and no further step.
    /// </summary>
    private void Relay_OnButtonUp_290()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("1866e0d2-7a26-4627-8d9c-33a1f07fed2b", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonUp_290)))
            {
                return;
            }
    
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Lays out button 290. It is reached only when button 284 reported Out true.
    /// </summary>
    private void Relay_In_290()
    {
        bool tmpOut__0;
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("1866e0d2-7a26-4627-8d9c-33a1f07fed2b", "GUILayout_Button", new ContinueExecution(this.Relay_In_290)))
            {
                return;
            }
    
            // Uses node 290's own instance and its six input fields. Out is read right after this
            // call.
            this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_290.In(logic_uScriptAct_GUILayoutButton_Text_290, logic_uScriptAct_GUILayoutButton_Texture_290, logic_uScriptAct_GUILayoutButton_Tooltip_290, logic_uScriptAct_GUILayoutButton_Style_290, logic_uScriptAct_GUILayoutButton_Options_290, logic_uScriptAct_GUILayoutButton_identifier_290);
            tmpOut__0 = this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_290.Out;
            // A true Out leads to button 294, the fifth link of the chain.
            if (tmpOut__0 == true)
             { Relay_In_294(); }
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// State transition relay 291, reached only from the click relay of button 290.
    /// </summary>
    private void Relay_In_291()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("08fef6bf-5ae6-42f7-a002-cf1aa14f9f7a", "State_Transition", new ContinueExecution(this.Relay_In_291)))
            {
                return;
            }
    
            // Copies the shared boss reference first. The order matters, because In receives the
            // field value as it stands at the moment of the call.
            this.logic_uScript_BossBaseStateTransition_bossBase_291 = this.local_bossbase_BossBase;

            this.logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_291.In(logic_uScript_BossBaseStateTransition_bossBase_291, logic_uScript_BossBaseStateTransition_name_291, logic_uScript_BossBaseStateTransition_hostOnly_291);
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Transition.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// State transition relay 293, reached from the click relay of button 294. The relay numbers do
    /// not follow the order of the chain.
    /// </summary>
    private void Relay_In_293()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("f6376176-7b66-4a51-96b0-0d09c5205bd4", "State_Transition", new ContinueExecution(this.Relay_In_293)))
            {
                return;
            }
    
            // Refreshes this node's boss input from local_bossbase_BossBase, exactly as the other
            // transition relays do.
            this.logic_uScript_BossBaseStateTransition_bossBase_293 = this.local_bossbase_BossBase;

            // After In, control returns to the click relay and then to whatever invoked that.
            this.logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_293.In(logic_uScript_BossBaseStateTransition_bossBase_293, logic_uScript_BossBaseStateTransition_name_293, logic_uScript_BossBaseStateTransition_hostOnly_293);
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Transition.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Click relay for button 294. It forwards to transition 293, which has a lower number than
    /// this button.
    /// </summary>
    private void Relay_OnButtonClicked_294()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("1f572c89-5f0e-4f8e-a1fe-bfb66428fa8e", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonClicked_294)))
            {
                return;
            }
    
             // This is the only step that distinguishes the click relay from the Down, Held and Up
             // relays of this button.
             Relay_In_293(); }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Down relay for button 294, with the same guard and debug check and no further step.
    /// </summary>
    private void Relay_OnButtonDown_294()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("1f572c89-5f0e-4f8e-a1fe-bfb66428fa8e", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonDown_294)))
            {
                return;
            }
    
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Held relay for button 294, with the same guard and debug check and no further step.
    /// </summary>
    private void Relay_OnButtonHeld_294()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("1f572c89-5f0e-4f8e-a1fe-bfb66428fa8e", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonHeld_294)))
            {
                return;
            }
    
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Up relay for button 294, with the same guard and debug check and no further step.
    /// </summary>
    private void Relay_OnButtonUp_294()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("1f572c89-5f0e-4f8e-a1fe-bfb66428fa8e", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonUp_294)))
            {
                return;
            }
    
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Lays out button 294. It is reached only when button 290 reported Out true.
    /// </summary>
    private void Relay_In_294()
    {
        bool tmpOut__0;
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("1f572c89-5f0e-4f8e-a1fe-bfb66428fa8e", "GUILayout_Button", new ContinueExecution(this.Relay_In_294)))
            {
                return;
            }
    
            // Node 294's own instance and input fields are used here, so no data flows between
            // buttons in the chain.
            this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_294.In(logic_uScriptAct_GUILayoutButton_Text_294, logic_uScriptAct_GUILayoutButton_Texture_294, logic_uScriptAct_GUILayoutButton_Tooltip_294, logic_uScriptAct_GUILayoutButton_Style_294, logic_uScriptAct_GUILayoutButton_Options_294, logic_uScriptAct_GUILayoutButton_identifier_294);
            tmpOut__0 = this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_294.Out;
            // A true Out continues to button 296.
            if (tmpOut__0 == true)
             { Relay_In_296(); }
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Click relay for button 296. It forwards to State_Transition relay 297.
    /// </summary>
    private void Relay_OnButtonClicked_296()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("6468198d-c08c-4d35-b7e7-355fe8854c7f", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonClicked_296)))
            {
                return;
            }
    
             // Relay_In_297 repeats the guard before it runs the transition.
             Relay_In_297(); }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Down relay for button 296, with the same guard and debug check and no further step.
    /// </summary>
    private void Relay_OnButtonDown_296()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("6468198d-c08c-4d35-b7e7-355fe8854c7f", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonDown_296)))
            {
                return;
            }
    
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Held relay for button 296, with the same guard and debug check and no further step.
    /// </summary>
    private void Relay_OnButtonHeld_296()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("6468198d-c08c-4d35-b7e7-355fe8854c7f", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonHeld_296)))
            {
                return;
            }
    
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Up relay for button 296, with the same guard and debug check and no further step.
    /// </summary>
    private void Relay_OnButtonUp_296()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("6468198d-c08c-4d35-b7e7-355fe8854c7f", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonUp_296)))
            {
                return;
            }
    
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Lays out button 296, the sixth link of the chain.
    /// </summary>
    private void Relay_In_296()
    {
        bool tmpOut__0;
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("6468198d-c08c-4d35-b7e7-355fe8854c7f", "GUILayout_Button", new ContinueExecution(this.Relay_In_296)))
            {
                return;
            }
    
            // Same call shape as the earlier buttons, using the fields suffixed 296.
            this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_296.In(logic_uScriptAct_GUILayoutButton_Text_296, logic_uScriptAct_GUILayoutButton_Texture_296, logic_uScriptAct_GUILayoutButton_Tooltip_296, logic_uScriptAct_GUILayoutButton_Style_296, logic_uScriptAct_GUILayoutButton_Options_296, logic_uScriptAct_GUILayoutButton_identifier_296);
            tmpOut__0 = this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_296.Out;
            // A true Out calls Relay_In_300, the last button link reached from this chain.
            if (tmpOut__0 == true)
             { Relay_In_300(); }
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// State transition relay 297, reached only from the click relay of button 296.
    /// </summary>
    private void Relay_In_297()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("3f9ee393-c069-4e6e-88df-977dca89839c", "State_Transition", new ContinueExecution(this.Relay_In_297)))
            {
                return;
            }
    
            // The boss field is set from the shared local on each call, so each transition uses
            // the value current at that moment.
            this.logic_uScript_BossBaseStateTransition_bossBase_297 = this.local_bossbase_BossBase;

            this.logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_297.In(logic_uScript_BossBaseStateTransition_bossBase_297, logic_uScript_BossBaseStateTransition_name_297, logic_uScript_BossBaseStateTransition_hostOnly_297);
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Transition.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// State transition relay 298, reached from the click relay of button 300.
    /// </summary>
    private void Relay_In_298()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("63c0d7ca-996a-4126-a5e8-ffa1b744fcc8", "State_Transition", new ContinueExecution(this.Relay_In_298)))
            {
                return;
            }
    
            // Same copy-then-call order as the other transition relays. Reversing these two steps
            // would hand In the previous boss reference.
            this.logic_uScript_BossBaseStateTransition_bossBase_298 = this.local_bossbase_BossBase;

            this.logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_298.In(logic_uScript_BossBaseStateTransition_bossBase_298, logic_uScript_BossBaseStateTransition_name_298, logic_uScript_BossBaseStateTransition_hostOnly_298);
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Transition.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Click relay for button 300. It forwards to transition 298.
    /// </summary>
    private void Relay_OnButtonClicked_300()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("eeb630a8-08d9-4556-9e08-1e7295716bac", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonClicked_300)))
            {
                return;
            }
    
             // Relay_In_298 raises the counter once more before it runs its transition node.
             Relay_In_298(); }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Down relay for button 300, with the same guard and debug check and no further step.
    /// </summary>
    private void Relay_OnButtonDown_300()
    {
        int tmp;
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("eeb630a8-08d9-4556-9e08-1e7295716bac", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonDown_300)))
            {
                return;
            }
    
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }

    /// <summary>
    /// Held relay for button 300. It raises relayCallCount and calls CheckDebugBreak, and nothing
    /// more.
    /// </summary>
    private void Relay_OnButtonHeld_300()
    {
        int tmp;
        // Follows the same rule as every guarded relay: it goes ahead only while the old count is
        // below MaxRelayCallCount, and otherwise it logs the warning.
        this.relayCallCount = (tmp = this.relayCallCount) + 1; if (tmp < this.MaxRelayCallCount) 
        {
            if (CheckDebugBreak("eeb630a8-08d9-4556-9e08-1e7295716bac", "GUILayout_Button", new ContinueExecution(this.Relay_OnButtonHeld_300)))
            {
                return;
            }
    
        }
        else 
        {uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at GUILayout Button.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);}
    }
}
