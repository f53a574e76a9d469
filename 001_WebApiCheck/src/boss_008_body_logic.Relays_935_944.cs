/*
 * Relay methods that run two parallel chains of script nodes, each driven by
 * local_life_System_Int64. Each chain converts the life value to an Int32 with a ConvertVariable
 * node and then compares it with a CompareInt node. When the value is greater than the node's B
 * operand, flow continues to Relay_In_586 or Relay_In_592. Otherwise the matching hand's reborn
 * flag is cleared and flow continues to Relay_In_854 or Relay_In_589. The nodes exchange data
 * through class fields, so each field is written before the relay that reads it is called.
 */
using UnityEngine;

public partial class boss_008_body_logic : uScriptLogic
{
// RELAY METHODS   
   private void Relay_False_935()
   {
      // SetBool hands its value back through the out target field, and only the copy in
      // local_Rhand_reborn_System_Boolean is kept as the right-hand flag.
      logic_uScriptAct_SetBool_uScriptAct_SetBool_935.False(out logic_uScriptAct_SetBool_Target_935);
      local_Rhand_reborn_System_Boolean = logic_uScriptAct_SetBool_Target_935;
      // The node's Out flag gates the continuation, so Relay_In_854 runs only after the SetBool
      // node has fired.
      if (true == logic_uScriptAct_SetBool_uScriptAct_SetBool_935.Out)
      {
         Relay_In_854();
      }
    }
   
   private void Relay_True_937()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_937.True(out logic_uScriptAct_SetBool_Target_937);
      // The 937 node drives the left-hand flag, mirroring the 935 node.
      local_Lhand_reborn_System_Boolean = logic_uScriptAct_SetBool_Target_937;
      if (true == logic_uScriptAct_SetBool_uScriptAct_SetBool_937.Out)
      {
         Relay_In_589();
      }
    }
   
   private void Relay_False_937()
   {
      // Relay_False_937 differs from Relay_True_937 only in the value it writes, and both continue
      // to Relay_In_589.
      logic_uScriptAct_SetBool_uScriptAct_SetBool_937.False(out logic_uScriptAct_SetBool_Target_937);
      local_Lhand_reborn_System_Boolean = logic_uScriptAct_SetBool_Target_937;
      if (true == logic_uScriptAct_SetBool_uScriptAct_SetBool_937.Out)
      {
         Relay_In_589();
      }
    }
   
   private void Relay_In_939()
   {
      // ConvertVariable uses a specialized setter function
      logic_uScriptAct_ConvertVariable_Target_939 = local_life_System_Int64;
      logic_uScriptAct_ConvertVariable_uScriptAct_ConvertVariable_939.In(logic_uScriptAct_ConvertVariable_Target_939, out logic_uScriptAct_ConvertVariable_IntValue_939, out logic_uScriptAct_ConvertVariable_Int64Value_939, out logic_uScriptAct_ConvertVariable_FloatValue_939, out logic_uScriptAct_ConvertVariable_StringValue_939, out logic_uScriptAct_ConvertVariable_BooleanValue_939, out logic_uScriptAct_ConvertVariable_Vector3Value_939, logic_uScriptAct_ConvertVariable_FloatGroupSeparator_939);
      // Only the IntValue output is carried forward, and Relay_In_942 reads it from
      // local_941_System_Int32.
      local_941_System_Int32 = logic_uScriptAct_ConvertVariable_IntValue_939;
      {
         if (true == logic_uScriptAct_ConvertVariable_uScriptAct_ConvertVariable_939.Out)
            Relay_In_942();
      }
   }
   
   private void Relay_In_942()
   {
      logic_uScriptCon_CompareInt_A_942 = local_941_System_Int32;
      // A is the converted life value, and the B operand is a field that none of these relays
      // assign.
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_942.In(logic_uScriptCon_CompareInt_A_942, logic_uScriptCon_CompareInt_B_942);
      {
         // CompareInt uses a specialized getter function
         bool greaterThan = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_942.GreaterThan;
         bool lessThanOrEqualTo = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_942.LessThanOrEqualTo;
         // Both outcome flags are tested with separate ifs. For example, with B at 0, a life of 3
         // takes Relay_In_586, while a life of 0 clears Rhand_reborn.
         if (true == greaterThan)
            Relay_In_586();
         if (true == lessThanOrEqualTo)
            Relay_False_935();
      }
   }
   
   private void Relay_In_943()
   {
      // ConvertVariable uses a specialized setter function
      logic_uScriptAct_ConvertVariable_Target_943 = local_life_System_Int64;
      logic_uScriptAct_ConvertVariable_uScriptAct_ConvertVariable_943.In(logic_uScriptAct_ConvertVariable_Target_943, out logic_uScriptAct_ConvertVariable_IntValue_943, out logic_uScriptAct_ConvertVariable_Int64Value_943, out logic_uScriptAct_ConvertVariable_FloatValue_943, out logic_uScriptAct_ConvertVariable_StringValue_943, out logic_uScriptAct_ConvertVariable_BooleanValue_943, out logic_uScriptAct_ConvertVariable_Vector3Value_943, logic_uScriptAct_ConvertVariable_FloatGroupSeparator_943);
      // local_945_System_Int32 is the left-hand counterpart of local_941 and is read by
      // Relay_In_944.
      local_945_System_Int32 = logic_uScriptAct_ConvertVariable_IntValue_943;
      {
         if (true == logic_uScriptAct_ConvertVariable_uScriptAct_ConvertVariable_943.Out)
            Relay_In_944();
      }
   }
   
   private void Relay_In_944()
   {
      logic_uScriptCon_CompareInt_A_944 = local_945_System_Int32;
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_944.In(logic_uScriptCon_CompareInt_A_944, logic_uScriptCon_CompareInt_B_944);
      {
         // CompareInt uses a specialized getter function
         bool greaterThan = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_944.GreaterThan;
         bool lessThanOrEqualTo = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_944.LessThanOrEqualTo;
         // A greater result continues to Relay_In_592, and less than or equal clears Lhand_reborn
         // through Relay_False_937.
         if (true == greaterThan)
            Relay_In_592();
         if (true == lessThanOrEqualTo)
            Relay_False_937();
      }
   }
}
