/*
 * Relay methods for nodes 120 through 151 of the boss_009_logic graph. Each relay follows the same
 * steps: it advances the shared relayCallCount and, once that count reaches MaxRelayCallCount,
 * only logs an error; otherwise it may yield to CheckDebugBreak, copies locals into the node's
 * input fields, calls the node's In, Cancel or Driven method, and calls a successor relay
 * depending on an output flag. Rotate nodes 120, 126 and 134 receive local_BossBase_BossBase with
 * the south, west and north positions and a speed local of their own. Move nodes 138, 142, 145 and
 * 148 receive it with the east, south, west and north positions and the shared
 * local_move_speed_System_Single. Compare-string nodes 137 and 151 test local_signal_System_String
 * one after the other and branch on Same and Different. All relays share one relayCallCount, so a
 * chain of relays that call each other counts against a single limit.
 */
using System;
using UnityEngine;

public partial class boss_009_logic : uScriptLogic
{

/// <summary>
/// Cancels rotate node 120 using the current boss, south position and speed
/// local_117_System_Single. If the node reports Immediate after the cancel, the relay goes on to
/// Relay_In_1666, so a cancel can still move the graph forward.
/// </summary>
private void Relay_Cancel_120()
{
bool test;
int count;
// Post-increment: count gets the old value and the field is bumped before the check, so the field
// grows even when the guard fails. Example: with relayCallCount 9 and MaxRelayCallCount 10, count
// is 9, the body runs and the field becomes 10. The next relay then sees count 10 and only logs.
// None of these methods lowers the field.
relayCallCount = (count=relayCallCount)+1;
if (count < MaxRelayCallCount)        {


                // When CheckDebugBreak returns true the relay stops here, before any node input is
                // touched. The delegate it receives is this same method, so calling it later runs
                // the relay from the top, which counts toward relayCallCount a second time.
                if (CheckDebugBreak("cafe91b9-a572-4af3-8444-b8ff104c8129", "Rotate_By_Direction_To", new ContinueExecution(Relay_Cancel_120)) == true) { return; }



   // Inputs are copied again from the locals on every relay, so the node gets the current boss,
   // target and speed. permissible0_120, linear0_120 and stopSignals_120 are not assigned here and
   // pass whatever they already hold.
   logic_uScript_BossBaseRotateByDirectionTo_bossBase0_120 = local_BossBase_BossBase;
   logic_uScript_BossBaseRotateByDirectionTo_to0_120 = local_move_south_position_UnityEngine_Vector3;
   logic_uScript_BossBaseRotateByDirectionTo_speed0_120 = local_117_System_Single;
   // The node's arguments are the fields just assigned. The assignments must stay above this call,
   // or the node runs on values left by an earlier relay.
   logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_120.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_120, logic_uScript_BossBaseRotateByDirectionTo_to0_120, logic_uScript_BossBaseRotateByDirectionTo_speed0_120, logic_uScript_BossBaseRotateByDirectionTo_permissible0_120, logic_uScript_BossBaseRotateByDirectionTo_linear0_120, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_120);
   // Marks node 120 as driven whatever the cancel did. Relay_Driven_120 later overwrites this flag
   // with the node's own Driven() result.
   logic_uScript_BossBaseRotateByDirectionTo_Driven_120 = true;
   // Read after Cancel returns, so the value is whatever state the cancel left. When it is false
   // nothing follows and control returns to the caller.
   test = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_120.Immediate;
if(test == true)
{
Relay_In_1666();
}
}
else
{
// Reached once count has hit MaxRelayCallCount. The node is not called and no successor runs,
// which cuts off a chain of relays that keeps calling back into itself.
uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Rotate By Direction To.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
}
}


/// <summary>
/// Driven relay for node 120. It has no debug-break check, refreshes the inputs, and then lets
/// Driven() decide both the stored flag and whether Immediate is looked at.
/// </summary>
private void Relay_Driven_120()
{
int count;
relayCallCount = (count=relayCallCount)+1;
if (count < MaxRelayCallCount)        {


   logic_uScript_BossBaseRotateByDirectionTo_bossBase0_120 = local_BossBase_BossBase;
   logic_uScript_BossBaseRotateByDirectionTo_to0_120 = local_move_south_position_UnityEngine_Vector3;
   logic_uScript_BossBaseRotateByDirectionTo_speed0_120 = local_117_System_Single;
   // In and Cancel force the flag to true, but here it takes Driven()'s return value. Example: if
   // Driven() returns false, the flag becomes false and Relay_In_1666 is skipped even when
   // Immediate is true.
   logic_uScript_BossBaseRotateByDirectionTo_Driven_120 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_120.Driven();
if(logic_uScript_BossBaseRotateByDirectionTo_Driven_120 == true)
{
// Both Driven() and Immediate must be true before control reaches Relay_In_1666, the same
// successor the cancel path uses.
if (logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_120.Immediate == true)
{
Relay_In_1666();
}
}
}
else
{
uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Rotate By Direction To.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
}
}


/// <summary>
/// Starts rotate node 126 with the boss, the west position and speed local_124_System_Single. If
/// Immediate is set after the call, the relay continues at Relay_In_1665.
/// </summary>
private void Relay_In_126()
{
bool test;
int count;
relayCallCount = (count=relayCallCount)+1;
if (count < MaxRelayCallCount)        {


                // Relay_In_126 and Relay_Cancel_126 pass the same node identifier string and node
                // label. They differ only in the delegate, so each one resumes into its own
                // method.
                if (CheckDebugBreak("adebeda1-df34-4ca0-bc33-355be3fb3aa4", "Rotate_By_Direction_To", new ContinueExecution(Relay_In_126)) == true) { return; }



   logic_uScript_BossBaseRotateByDirectionTo_bossBase0_126 = local_BossBase_BossBase;
   logic_uScript_BossBaseRotateByDirectionTo_to0_126 = local_move_west_position_UnityEngine_Vector3;
   logic_uScript_BossBaseRotateByDirectionTo_speed0_126 = local_124_System_Single;
   // Same ordering rule as node 120: the three fields are assigned first, and the other three
   // fields pass their stored values unchanged.
   logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_126.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_126, logic_uScript_BossBaseRotateByDirectionTo_to0_126, logic_uScript_BossBaseRotateByDirectionTo_speed0_126, logic_uScript_BossBaseRotateByDirectionTo_permissible0_126, logic_uScript_BossBaseRotateByDirectionTo_linear0_126, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_126);
   logic_uScript_BossBaseRotateByDirectionTo_Driven_126 = true;
   // Immediate is sampled once into test right after In, so only the state just after the call
   // decides whether Relay_In_1665 runs.
   test = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_126.Immediate;
if(test == true)
{
Relay_In_1665();
}
}
else
{
uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Rotate By Direction To.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
}
}


/// <summary>
/// Cancels node 126. Like Relay_Cancel_120, it still calls its successor Relay_In_1665 when
/// Immediate is set afterwards.
/// </summary>
private void Relay_Cancel_126()
{
bool test;
int count;
relayCallCount = (count=relayCallCount)+1;
if (count < MaxRelayCallCount)        {


                if (CheckDebugBreak("adebeda1-df34-4ca0-bc33-355be3fb3aa4", "Rotate_By_Direction_To", new ContinueExecution(Relay_Cancel_126)) == true) { return; }



   logic_uScript_BossBaseRotateByDirectionTo_bossBase0_126 = local_BossBase_BossBase;
   logic_uScript_BossBaseRotateByDirectionTo_to0_126 = local_move_west_position_UnityEngine_Vector3;
   logic_uScript_BossBaseRotateByDirectionTo_speed0_126 = local_124_System_Single;
   logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_126.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_126, logic_uScript_BossBaseRotateByDirectionTo_to0_126, logic_uScript_BossBaseRotateByDirectionTo_speed0_126, logic_uScript_BossBaseRotateByDirectionTo_permissible0_126, logic_uScript_BossBaseRotateByDirectionTo_linear0_126, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_126);
   // The flag is forced to true after the cancel, the same as after In. Only Relay_Driven_126 can
   // turn it false.
   logic_uScript_BossBaseRotateByDirectionTo_Driven_126 = true;
   test = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_126.Immediate;
if(test == true)
{
Relay_In_1665();
}
}
else
{
uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Rotate By Direction To.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
}
}


/// <summary>
/// Driven relay for node 126. Relay_In_1665 is reached only when Driven() and Immediate are both
/// true; a false Driven() also clears the stored flag.
/// </summary>
private void Relay_Driven_126()
{
int count;
relayCallCount = (count=relayCallCount)+1;
if (count < MaxRelayCallCount)        {


   logic_uScript_BossBaseRotateByDirectionTo_bossBase0_126 = local_BossBase_BossBase;
   logic_uScript_BossBaseRotateByDirectionTo_to0_126 = local_move_west_position_UnityEngine_Vector3;
   logic_uScript_BossBaseRotateByDirectionTo_speed0_126 = local_124_System_Single;
   logic_uScript_BossBaseRotateByDirectionTo_Driven_126 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_126.Driven();
if(logic_uScript_BossBaseRotateByDirectionTo_Driven_126 == true)
{
if (logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_126.Immediate == true)
{
Relay_In_1665();
}
}
}
else
{
uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Rotate By Direction To.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
}
}


/// <summary>
/// Starts rotate node 134 with the north position and speed local_132_System_Single. Unlike nodes
/// 120 and 126, no output of node 134 is read here, so this relay calls no other relay and control
/// returns once In completes.
/// </summary>
private void Relay_In_134()
{
int count;
relayCallCount = (count=relayCallCount)+1;
if (count < MaxRelayCallCount)        {


                // Uses its own identifier string, which Relay_Cancel_134 shares, and the same
                // label as the other rotate relays.
                if (CheckDebugBreak("c8884208-c48e-49cb-a5ac-99d5e07d88a6", "Rotate_By_Direction_To", new ContinueExecution(Relay_In_134)) == true) { return; }



   logic_uScript_BossBaseRotateByDirectionTo_bossBase0_134 = local_BossBase_BossBase;
   logic_uScript_BossBaseRotateByDirectionTo_to0_134 = local_move_north_position_UnityEngine_Vector3;
   logic_uScript_BossBaseRotateByDirectionTo_speed0_134 = local_132_System_Single;
   logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_134.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_134, logic_uScript_BossBaseRotateByDirectionTo_to0_134, logic_uScript_BossBaseRotateByDirectionTo_speed0_134, logic_uScript_BossBaseRotateByDirectionTo_permissible0_134, logic_uScript_BossBaseRotateByDirectionTo_linear0_134, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_134);
   // Set to true after In whatever the node's state, so Relay_Driven_134 is the only place this
   // flag can become false.
   logic_uScript_BossBaseRotateByDirectionTo_Driven_134 = true;
}
else
{
uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Rotate By Direction To.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
}
}


/// <summary>
/// Cancel for node 134. It copies the same three inputs and also calls no successor.
/// </summary>
private void Relay_Cancel_134()
{
int count;
relayCallCount = (count=relayCallCount)+1;
if (count < MaxRelayCallCount)        {


                if (CheckDebugBreak("c8884208-c48e-49cb-a5ac-99d5e07d88a6", "Rotate_By_Direction_To", new ContinueExecution(Relay_Cancel_134)) == true) { return; }



   logic_uScript_BossBaseRotateByDirectionTo_bossBase0_134 = local_BossBase_BossBase;
   logic_uScript_BossBaseRotateByDirectionTo_to0_134 = local_move_north_position_UnityEngine_Vector3;
   logic_uScript_BossBaseRotateByDirectionTo_speed0_134 = local_132_System_Single;
   logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_134.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_134, logic_uScript_BossBaseRotateByDirectionTo_to0_134, logic_uScript_BossBaseRotateByDirectionTo_speed0_134, logic_uScript_BossBaseRotateByDirectionTo_permissible0_134, logic_uScript_BossBaseRotateByDirectionTo_linear0_134, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_134);
   logic_uScript_BossBaseRotateByDirectionTo_Driven_134 = true;
}
else
{
uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Rotate By Direction To.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
}
}


/// <summary>
/// Refreshes node 134's inputs and stores Driven()'s result. Neither outcome leads to another relay
/// from here.
/// </summary>
private void Relay_Driven_134()
{
int count;
relayCallCount = (count=relayCallCount)+1;
if (count < MaxRelayCallCount)        {


   logic_uScript_BossBaseRotateByDirectionTo_bossBase0_134 = local_BossBase_BossBase;
   logic_uScript_BossBaseRotateByDirectionTo_to0_134 = local_move_north_position_UnityEngine_Vector3;
   logic_uScript_BossBaseRotateByDirectionTo_speed0_134 = local_132_System_Single;
   logic_uScript_BossBaseRotateByDirectionTo_Driven_134 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_134.Driven();
if(logic_uScript_BossBaseRotateByDirectionTo_Driven_134 == true)
{
}
}
else
{
uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Rotate By Direction To.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
}
}


/// <summary>
/// Compares local_signal_System_String, copied into A_137 on every call, with B_137. This method
/// never assigns B_137, so it keeps whatever value it already holds.
/// </summary>
private void Relay_In_137()
{
bool test;
bool testDifferent;
int count;
relayCallCount = (count=relayCallCount)+1;
if (count < MaxRelayCallCount)        {


                if (CheckDebugBreak("42591104-cd6d-4c35-9189-c1b16952608d", "Compare_String", new ContinueExecution(Relay_In_137)) == true) { return; }



   logic_uScriptCon_CompareString_A_137 = local_signal_System_String;
   logic_uScriptCon_CompareString_uScriptCon_CompareString_137.In(logic_uScriptCon_CompareString_A_137, logic_uScriptCon_CompareString_B_137);
   // Both outputs are saved in locals before either branch runs, so the successor calls cannot
   // change which branches are taken. Same is handled first: if both flags were true, Relay_In_721
   // would run before Relay_In_151.
   test = logic_uScriptCon_CompareString_uScriptCon_CompareString_137.Same;
   testDifferent = logic_uScriptCon_CompareString_uScriptCon_CompareString_137.Different;
if(test == true)
{
// A match ends the string test here and hands control to Relay_In_721. Node 151 is not consulted
// on this path.
Relay_In_721();
}
if(testDifferent == true)
{
// A mismatch passes the same signal to node 151, which tests it against a second string, so the
// two nodes form a chain. Example: a signal that differs from B_137 but equals B_151 goes from 137
// Different to 151 Same, and then to Relay_False_444.
Relay_In_151();
}
}
else
{
uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Compare String.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
}
}


/// <summary>
/// Sends the boss to the east position at the shared move speed through node 138. range0_138 and
/// stopSignals_138 are passed with their stored values. If Finished is set right after In, the
/// relay continues at Relay_In_650.
/// </summary>
private void Relay_In_138()
{
bool test;
int count;
relayCallCount = (count=relayCallCount)+1;
if (count < MaxRelayCallCount)        {


                if (CheckDebugBreak("98d86398-2e1f-4837-b73b-bb8447599854", "Move_To__Deprecated_", new ContinueExecution(Relay_In_138)) == true) { return; }



   logic_uScript_BossBaseMoveTo_bossBase0_138 = local_BossBase_BossBase;
   logic_uScript_BossBaseMoveTo_to0_138 = local_move_east_position_UnityEngine_Vector3;
   logic_uScript_BossBaseMoveTo_speed0_138 = local_move_speed_System_Single;
   // The argument order here is boss, target, range, speed, stop signals, which differs from the
   // rotate nodes' order. The speed field still goes into the fourth slot.
   logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_138.In(logic_uScript_BossBaseMoveTo_bossBase0_138, logic_uScript_BossBaseMoveTo_to0_138, logic_uScript_BossBaseMoveTo_range0_138, logic_uScript_BossBaseMoveTo_speed0_138, logic_uScript_BossBaseMoveTo_stopSignals_138);
   logic_uScript_BossBaseMoveTo_Driven_138 = true;
   // Finished is checked right after In. When it is false, only Relay_Driven_138 can reach
   // Relay_In_650 later, once Driven() and Finished are both true.
   test = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_138.Finished;
if(test == true)
{
Relay_In_650();
}
}
else
{
uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Move To (Deprecated).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
}
}


/// <summary>
/// Cancel also checks Finished and can go on to Relay_In_650, so a cancelled move and a finished
/// move lead to the same successor.
/// </summary>
private void Relay_Cancel_138()
{
bool test;
int count;
relayCallCount = (count=relayCallCount)+1;
if (count < MaxRelayCallCount)        {


                if (CheckDebugBreak("98d86398-2e1f-4837-b73b-bb8447599854", "Move_To__Deprecated_", new ContinueExecution(Relay_Cancel_138)) == true) { return; }



   logic_uScript_BossBaseMoveTo_bossBase0_138 = local_BossBase_BossBase;
   logic_uScript_BossBaseMoveTo_to0_138 = local_move_east_position_UnityEngine_Vector3;
   logic_uScript_BossBaseMoveTo_speed0_138 = local_move_speed_System_Single;
   logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_138.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_138, logic_uScript_BossBaseMoveTo_to0_138, logic_uScript_BossBaseMoveTo_range0_138, logic_uScript_BossBaseMoveTo_speed0_138, logic_uScript_BossBaseMoveTo_stopSignals_138);
   logic_uScript_BossBaseMoveTo_Driven_138 = true;
   test = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_138.Finished;
if(test == true)
{
Relay_In_650();
}
}
else
{
uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Move To (Deprecated).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
}
}


/// <summary>
/// Driven relay for node 138, built like the rotate driven relays. Finished counts only when
/// Driven() returns true, and the stored flag follows Driven()'s result.
/// </summary>
private void Relay_Driven_138()
{
int count;
relayCallCount = (count=relayCallCount)+1;
if (count < MaxRelayCallCount)        {


   logic_uScript_BossBaseMoveTo_bossBase0_138 = local_BossBase_BossBase;
   logic_uScript_BossBaseMoveTo_to0_138 = local_move_east_position_UnityEngine_Vector3;
   logic_uScript_BossBaseMoveTo_speed0_138 = local_move_speed_System_Single;
   logic_uScript_BossBaseMoveTo_Driven_138 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_138.Driven();
if(logic_uScript_BossBaseMoveTo_Driven_138 == true)
{
if (logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_138.Finished == true)
{
Relay_In_650();
}
}
}
else
{
uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Move To (Deprecated).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
}
}


/// <summary>
/// Move node 142 works like node 138 but uses the south position, and its successor on Finished is
/// Relay_In_653.
/// </summary>
private void Relay_In_142()
{
bool test;
int count;
relayCallCount = (count=relayCallCount)+1;
if (count < MaxRelayCallCount)        {


                if (CheckDebugBreak("c6d58bd4-d40c-4bad-a409-b9ab413778ef", "Move_To__Deprecated_", new ContinueExecution(Relay_In_142)) == true) { return; }



   logic_uScript_BossBaseMoveTo_bossBase0_142 = local_BossBase_BossBase;
   logic_uScript_BossBaseMoveTo_to0_142 = local_move_south_position_UnityEngine_Vector3;
   logic_uScript_BossBaseMoveTo_speed0_142 = local_move_speed_System_Single;
   logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_142.In(logic_uScript_BossBaseMoveTo_bossBase0_142, logic_uScript_BossBaseMoveTo_to0_142, logic_uScript_BossBaseMoveTo_range0_142, logic_uScript_BossBaseMoveTo_speed0_142, logic_uScript_BossBaseMoveTo_stopSignals_142);
   logic_uScript_BossBaseMoveTo_Driven_142 = true;
   // Sampled once after In. A true value here runs Relay_In_653 within this call, while the node
   // is still being handled.
   test = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_142.Finished;
if(test == true)
{
Relay_In_653();
}
}
else
{
uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Move To (Deprecated).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
}
}


/// <summary>
/// Cancel for node 142. A Finished flag after the cancel still leads to Relay_In_653.
/// </summary>
private void Relay_Cancel_142()
{
bool test;
int count;
relayCallCount = (count=relayCallCount)+1;
if (count < MaxRelayCallCount)        {


                if (CheckDebugBreak("c6d58bd4-d40c-4bad-a409-b9ab413778ef", "Move_To__Deprecated_", new ContinueExecution(Relay_Cancel_142)) == true) { return; }



   logic_uScript_BossBaseMoveTo_bossBase0_142 = local_BossBase_BossBase;
   logic_uScript_BossBaseMoveTo_to0_142 = local_move_south_position_UnityEngine_Vector3;
   logic_uScript_BossBaseMoveTo_speed0_142 = local_move_speed_System_Single;
   logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_142.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_142, logic_uScript_BossBaseMoveTo_to0_142, logic_uScript_BossBaseMoveTo_range0_142, logic_uScript_BossBaseMoveTo_speed0_142, logic_uScript_BossBaseMoveTo_stopSignals_142);
   logic_uScript_BossBaseMoveTo_Driven_142 = true;
   test = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_142.Finished;
if(test == true)
{
Relay_In_653();
}
}
else
{
uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Move To (Deprecated).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
}
}


/// <summary>
/// Driven relay for node 142. It needs both Driven() and Finished to be true before calling
/// Relay_In_653.
/// </summary>
private void Relay_Driven_142()
{
int count;
relayCallCount = (count=relayCallCount)+1;
if (count < MaxRelayCallCount)        {


   logic_uScript_BossBaseMoveTo_bossBase0_142 = local_BossBase_BossBase;
   logic_uScript_BossBaseMoveTo_to0_142 = local_move_south_position_UnityEngine_Vector3;
   logic_uScript_BossBaseMoveTo_speed0_142 = local_move_speed_System_Single;
   logic_uScript_BossBaseMoveTo_Driven_142 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_142.Driven();
if(logic_uScript_BossBaseMoveTo_Driven_142 == true)
{
if (logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_142.Finished == true)
{
Relay_In_653();
}
}
}
else
{
uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Move To (Deprecated).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
}
}


/// <summary>
/// Move node 145 uses the west position and the shared move speed, and calls Relay_In_654 when
/// Finished is set after In.
/// </summary>
private void Relay_In_145()
{
bool test;
int count;
relayCallCount = (count=relayCallCount)+1;
if (count < MaxRelayCallCount)        {


                if (CheckDebugBreak("272a0ba8-d0ed-410a-8323-509048edd8d8", "Move_To__Deprecated_", new ContinueExecution(Relay_In_145)) == true) { return; }



   logic_uScript_BossBaseMoveTo_bossBase0_145 = local_BossBase_BossBase;
   logic_uScript_BossBaseMoveTo_to0_145 = local_move_west_position_UnityEngine_Vector3;
   logic_uScript_BossBaseMoveTo_speed0_145 = local_move_speed_System_Single;
   logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_145.In(logic_uScript_BossBaseMoveTo_bossBase0_145, logic_uScript_BossBaseMoveTo_to0_145, logic_uScript_BossBaseMoveTo_range0_145, logic_uScript_BossBaseMoveTo_speed0_145, logic_uScript_BossBaseMoveTo_stopSignals_145);
   logic_uScript_BossBaseMoveTo_Driven_145 = true;
   test = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_145.Finished;
if(test == true)
{
Relay_In_654();
}
}
else
{
uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Move To (Deprecated).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
}
}


/// <summary>
/// Cancel for node 145. Its Finished check leads to the same successor, Relay_In_654.
/// </summary>
private void Relay_Cancel_145()
{
bool test;
int count;
relayCallCount = (count=relayCallCount)+1;
if (count < MaxRelayCallCount)        {


                if (CheckDebugBreak("272a0ba8-d0ed-410a-8323-509048edd8d8", "Move_To__Deprecated_", new ContinueExecution(Relay_Cancel_145)) == true) { return; }



   logic_uScript_BossBaseMoveTo_bossBase0_145 = local_BossBase_BossBase;
   logic_uScript_BossBaseMoveTo_to0_145 = local_move_west_position_UnityEngine_Vector3;
   logic_uScript_BossBaseMoveTo_speed0_145 = local_move_speed_System_Single;
   logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_145.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_145, logic_uScript_BossBaseMoveTo_to0_145, logic_uScript_BossBaseMoveTo_range0_145, logic_uScript_BossBaseMoveTo_speed0_145, logic_uScript_BossBaseMoveTo_stopSignals_145);
   logic_uScript_BossBaseMoveTo_Driven_145 = true;
   test = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_145.Finished;
if(test == true)
{
Relay_In_654();
}
}
else
{
uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Move To (Deprecated).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
}
}


/// <summary>
/// Driven relay for node 145. Inputs are refreshed before Driven(), and Relay_In_654 follows only
/// when Driven() and Finished are both true.
/// </summary>
private void Relay_Driven_145()
{
int count;
relayCallCount = (count=relayCallCount)+1;
if (count < MaxRelayCallCount)        {


   logic_uScript_BossBaseMoveTo_bossBase0_145 = local_BossBase_BossBase;
   logic_uScript_BossBaseMoveTo_to0_145 = local_move_west_position_UnityEngine_Vector3;
   logic_uScript_BossBaseMoveTo_speed0_145 = local_move_speed_System_Single;
   logic_uScript_BossBaseMoveTo_Driven_145 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_145.Driven();
if(logic_uScript_BossBaseMoveTo_Driven_145 == true)
{
if (logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_145.Finished == true)
{
Relay_In_654();
}
}
}
else
{
uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Move To (Deprecated).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
}
}


/// <summary>
/// Move node 148 uses the north position and calls Relay_In_657 on Finished. All four move nodes
/// read local_move_speed_System_Single, so changing it changes every direction's speed, while each
/// rotate node reads its own speed local.
/// </summary>
private void Relay_In_148()
{
bool test;
int count;
relayCallCount = (count=relayCallCount)+1;
if (count < MaxRelayCallCount)        {


                if (CheckDebugBreak("fd9e5f28-c761-44e6-a467-b02ba4b94ea4", "Move_To__Deprecated_", new ContinueExecution(Relay_In_148)) == true) { return; }



   logic_uScript_BossBaseMoveTo_bossBase0_148 = local_BossBase_BossBase;
   logic_uScript_BossBaseMoveTo_to0_148 = local_move_north_position_UnityEngine_Vector3;
   logic_uScript_BossBaseMoveTo_speed0_148 = local_move_speed_System_Single;
   logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_148.In(logic_uScript_BossBaseMoveTo_bossBase0_148, logic_uScript_BossBaseMoveTo_to0_148, logic_uScript_BossBaseMoveTo_range0_148, logic_uScript_BossBaseMoveTo_speed0_148, logic_uScript_BossBaseMoveTo_stopSignals_148);
   logic_uScript_BossBaseMoveTo_Driven_148 = true;
   test = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_148.Finished;
if(test == true)
{
Relay_In_657();
}
}
else
{
uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Move To (Deprecated).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
}
}


/// <summary>
/// Cancel for node 148. As with the other move nodes, a Finished value after the cancel still calls
/// Relay_In_657.
/// </summary>
private void Relay_Cancel_148()
{
bool test;
int count;
relayCallCount = (count=relayCallCount)+1;
if (count < MaxRelayCallCount)        {


                if (CheckDebugBreak("fd9e5f28-c761-44e6-a467-b02ba4b94ea4", "Move_To__Deprecated_", new ContinueExecution(Relay_Cancel_148)) == true) { return; }



   logic_uScript_BossBaseMoveTo_bossBase0_148 = local_BossBase_BossBase;
   logic_uScript_BossBaseMoveTo_to0_148 = local_move_north_position_UnityEngine_Vector3;
   logic_uScript_BossBaseMoveTo_speed0_148 = local_move_speed_System_Single;
   logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_148.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_148, logic_uScript_BossBaseMoveTo_to0_148, logic_uScript_BossBaseMoveTo_range0_148, logic_uScript_BossBaseMoveTo_speed0_148, logic_uScript_BossBaseMoveTo_stopSignals_148);
   logic_uScript_BossBaseMoveTo_Driven_148 = true;
   test = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_148.Finished;
if(test == true)
{
Relay_In_657();
}
}
else
{
uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Move To (Deprecated).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
}
}


/// <summary>
/// Driven relay for node 148. It refreshes the inputs, stores Driven()'s result, and calls
/// Relay_In_657 only when Finished is also true.
/// </summary>
private void Relay_Driven_148()
{
int count;
relayCallCount = (count=relayCallCount)+1;
if (count < MaxRelayCallCount)        {


   logic_uScript_BossBaseMoveTo_bossBase0_148 = local_BossBase_BossBase;
   logic_uScript_BossBaseMoveTo_to0_148 = local_move_north_position_UnityEngine_Vector3;
   logic_uScript_BossBaseMoveTo_speed0_148 = local_move_speed_System_Single;
   logic_uScript_BossBaseMoveTo_Driven_148 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_148.Driven();
if(logic_uScript_BossBaseMoveTo_Driven_148 == true)
{
if (logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_148.Finished == true)
{
Relay_In_657();
}
}
}
else
{
uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Move To (Deprecated).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
}
}


/// <summary>
/// Second string test in the chain that starts at node 137. It compares the same signal with B_151,
/// which is also never assigned here.
/// </summary>
private void Relay_In_151()
{
bool test;
bool testDifferent;
int count;
relayCallCount = (count=relayCallCount)+1;
if (count < MaxRelayCallCount)        {


                if (CheckDebugBreak("d886f64e-95b5-4a51-adbc-eaafc15364d7", "Compare_String", new ContinueExecution(Relay_In_151)) == true) { return; }



   logic_uScriptCon_CompareString_A_151 = local_signal_System_String;
   logic_uScriptCon_CompareString_uScriptCon_CompareString_151.In(logic_uScriptCon_CompareString_A_151, logic_uScriptCon_CompareString_B_151);
   // As at node 137, both flags are saved before branching. Same leads to Relay_False_444, a False
   // entry rather than an In entry. Different leads to Relay_In_438, so a signal that matches
   // neither string continues at node 438.
   test = logic_uScriptCon_CompareString_uScriptCon_CompareString_151.Same;
   testDifferent = logic_uScriptCon_CompareString_uScriptCon_CompareString_151.Different;
if(test == true)
{
Relay_False_444();
}
if(testDifferent == true)
{
Relay_In_438();
}
}
else
{
uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Compare String.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
}
}
} // End boss_009_logic Class
