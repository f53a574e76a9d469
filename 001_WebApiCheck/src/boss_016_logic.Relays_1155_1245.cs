/*
 * Drives one boss's behaviour as chains of node calls: each relay copies shared variables into a
 * node's input fields, calls the node's In, True or False entry, reads the node's output flags and
 * calls the next relay for each flag that is set. The variables the relays share are the BossBase
 * reference, the cached animator state hash, one looping-sound handle, the left and right sword
 * effect bodies and the mode flag. Relays call each other directly, so a chain runs until it
 * reaches a relay whose flag is not set, or a relay with no successor, before the first relay
 * returns. The chains here are a cascade of animator-state tests; two weak-point sequences that
 * set an area and a target range, read the current weak name and compare it; sound nodes that
 * continue only on their Immediate output; and effect nodes that create and destroy the sword
 * effects through shared fields.
 */
using UnityEngine;

public partial class boss_016_logic : uScriptLogic
{
   /// <summary>
   /// Second test in the state cascade 1159 → 1155 → 1156 → 1158 → 288. A match leaves the cascade
   /// for 1168 and a mismatch tries the next state name. Yes and No are checked separately rather
   /// than with else. If a node ever reported both, both branches would run, Yes first.
   /// </summary>
   private void Relay_In_1155()
   {
      // The hash is re-read from the shared variable on every call, so each test in the cascade
      // sees the current value of local_statehash_System_Int32 rather than a copy taken when the
      // cascade began.
      logic_uScript_MecanimStateIs_hash_1155 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1155.In(logic_uScript_MecanimStateIs_hash_1155, logic_uScript_MecanimStateIs_name_1155, logic_uScript_MecanimStateIs_hostOnly_1155);
      //Get the Yes/No bool states
      bool Yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1155.Yes;
      bool No = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1155.No;
      if ( Yes )
      {
         Relay_In_1168();
      }
      if ( No )
      {
         Relay_In_1156();
      }
   }
   
   /// <summary>
   /// Third test in the cascade. Like the others it converges on 1168 when it matches, so 1168 runs
   /// at most once per pass through the cascade.
   /// </summary>
   private void Relay_In_1156()
   {
      logic_uScript_MecanimStateIs_hash_1156 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1156.In(logic_uScript_MecanimStateIs_hash_1156, logic_uScript_MecanimStateIs_name_1156, logic_uScript_MecanimStateIs_hostOnly_1156);
      //Get the Yes/No bool states
      bool Yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1156.Yes;
      bool No = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1156.No;
      if ( Yes )
      {
         Relay_In_1168();
      }
      if ( No )
      {
         Relay_In_1158();
      }
   }
   
   /// <summary>
   /// Last state test. With no match, control leaves the cascade through 288 and 1168 is not
   /// reached on this pass.
   /// </summary>
   private void Relay_In_1158()
   {
      logic_uScript_MecanimStateIs_hash_1158 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1158.In(logic_uScript_MecanimStateIs_hash_1158, logic_uScript_MecanimStateIs_name_1158, logic_uScript_MecanimStateIs_hostOnly_1158);
      //Get the Yes/No bool states
      bool Yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1158.Yes;
      bool No = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1158.No;
      if ( Yes )
      {
         Relay_In_1168();
      }
      if ( No )
      {
         Relay_In_288();
      }
   }
   
   /// <summary>
   /// Entry of the state cascade. Example: a hash that fails here and in 1155 but matches the name
   /// in 1156 takes the path 1159 No → 1155 No → 1156 Yes → 1168. After that, 1158 and 288 are
   /// never called.
   /// </summary>
   private void Relay_In_1159()
   {
      logic_uScript_MecanimStateIs_hash_1159 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1159.In(logic_uScript_MecanimStateIs_hash_1159, logic_uScript_MecanimStateIs_name_1159, logic_uScript_MecanimStateIs_hostOnly_1159);
      //Get the Yes/No bool states
      bool Yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1159.Yes;
      bool No = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1159.No;
      if ( Yes )
      {
         Relay_In_1168();
      }
      if ( No )
      {
         Relay_In_1155();
      }
   }
   
   /// <summary>
   /// Moves the boss to its next weak point using this node's own targetName. The relay has no
   /// output, so the sequence that started at 1168 ends here. It is reached only when 1165 finds
   /// the current weak name equal to its B string.
   /// </summary>
   private void Relay_In_1160()
   {
      logic_uScript_BossBaseMoveNextWeak_bossBase_1160 = local_BossBase_BossBase;
      logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_1160.In(logic_uScript_BossBaseMoveNextWeak_bossBase_1160, logic_uScript_BossBaseMoveNextWeak_targetName_1160);
   }
   
   /// <summary>
   /// Sets the target range for this node's targetName with its ground and air values. Only when
   /// the node reports Out does the sequence go on to read the current weak point in 1169.
   /// </summary>
   private void Relay_In_1161()
   {
      logic_uScript_BossBaseSetTargetRangeCollected_bossBase_1161 = local_BossBase_BossBase;
      logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_1161.In(logic_uScript_BossBaseSetTargetRangeCollected_bossBase_1161, logic_uScript_BossBaseSetTargetRangeCollected_targetName_1161, logic_uScript_BossBaseSetTargetRangeCollected_ground_1161, logic_uScript_BossBaseSetTargetRangeCollected_air_1161);
      //Get the Out bool
      bool Out = logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_1161.Out;
      if ( Out )
      {
         Relay_In_1169();
      }
   }
   
   /// <summary>
   /// Compares the weak name that 1169 cached in local_1163_System_String with the fixed string B.
   /// Only Same is acted on. A different name ends the sequence, with no move and no other call.
   /// </summary>
   private void Relay_In_1165()
   {
      logic_uScriptCon_CompareString_A_1165 = local_1163_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_1165.In(logic_uScriptCon_CompareString_A_1165, logic_uScriptCon_CompareString_B_1165);
      //Get the Same bool state
      bool Same = logic_uScriptCon_CompareString_uScriptCon_CompareString_1165.Same;
      if ( Same )
      {
         Relay_In_1160();
      }
   }
   
   /// <summary>
   /// Head of the first weak-point sequence: 1168 area → 1161 range → 1169 read weak name → 1165
   /// compare → 1160 move. Each step runs only if the one before reports Out, or Same at the
   /// compare.
   /// </summary>
   private void Relay_In_1168()
   {
      logic_uScript_BossBaseSetInviolabilityArea_bossBase_1168 = local_BossBase_BossBase;
      logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_1168.In(logic_uScript_BossBaseSetInviolabilityArea_bossBase_1168, logic_uScript_BossBaseSetInviolabilityArea_enable_1168, logic_uScript_BossBaseSetInviolabilityArea_size_1168, logic_uScript_BossBaseSetInviolabilityArea_force_1168);
      //Get the Out bool
      bool Out = logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_1168.Out;
      if ( Out )
      {
         Relay_In_1161();
      }
   }
   
   /// <summary>
   /// Reads the current weak name through an out argument and caches it in local_1163_System_String
   /// before calling 1165. The order matters because 1165 reads that field. Calling 1165 first
   /// would compare a stale name.
   /// </summary>
   private void Relay_In_1169()
   {
      logic_uScript_BossBaseGetCurrentWeak_bossBase_1169 = local_BossBase_BossBase;
      logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_1169.In(logic_uScript_BossBaseGetCurrentWeak_bossBase_1169, out logic_uScript_BossBaseGetCurrentWeak_targetName_1169);
      //Let's cache the out variable values to our graph's variable or an event property if it's been connected.
      local_1163_System_String = logic_uScript_BossBaseGetCurrentWeak_targetName_1169;
      //Get the Out bool
      bool Out = logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_1169.Out;
      // The cached name is written whether or not Out is set, so the field can change even when
      // the sequence stops here.
      if ( Out )
      {
         Relay_In_1165();
      }
   }
   
   /// <summary>
   /// Compares the name cached by 1180 with B. On Same, it moves to the next weak point through
   /// 1184, which then goes on to 461. On Different, it goes straight to 461. Unlike 1165, both
   /// outcomes reach 461, as long as 1184 reports Out.
   /// </summary>
   private void Relay_In_1174()
   {
      logic_uScriptCon_CompareString_A_1174 = local_1185_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_1174.In(logic_uScriptCon_CompareString_A_1174, logic_uScriptCon_CompareString_B_1174);
      //Get the Same/Different bool states
      bool Same = logic_uScriptCon_CompareString_uScriptCon_CompareString_1174.Same;
      bool Different = logic_uScriptCon_CompareString_uScriptCon_CompareString_1174.Different;
      if ( Same )
      {
         Relay_In_1184();
      }
      if ( Different )
      {
         Relay_In_461();
      }
   }
   
   /// <summary>
   /// Target-range step of the second weak-point sequence. It mirrors 1161 with its own node and
   /// fields, but leads on to 1180 instead of 1169.
   /// </summary>
   private void Relay_In_1179()
   {
      logic_uScript_BossBaseSetTargetRangeCollected_bossBase_1179 = local_BossBase_BossBase;
      logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_1179.In(logic_uScript_BossBaseSetTargetRangeCollected_bossBase_1179, logic_uScript_BossBaseSetTargetRangeCollected_targetName_1179, logic_uScript_BossBaseSetTargetRangeCollected_ground_1179, logic_uScript_BossBaseSetTargetRangeCollected_air_1179);
      //Get the Out bool
      bool Out = logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_1179.Out;
      if ( Out )
      {
         Relay_In_1180();
      }
   }
   
   /// <summary>
   /// Stores the current weak name in local_1185_System_String before calling 1174, which reads
   /// that field. This sequence uses a different cache field from the 1169/1165 pair, so the two
   /// sequences do not overwrite each other's names.
   /// </summary>
   private void Relay_In_1180()
   {
      logic_uScript_BossBaseGetCurrentWeak_bossBase_1180 = local_BossBase_BossBase;
      logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_1180.In(logic_uScript_BossBaseGetCurrentWeak_bossBase_1180, out logic_uScript_BossBaseGetCurrentWeak_targetName_1180);
      //Let's cache the out variable values to our graph's variable or an event property if it's been connected.
      local_1185_System_String = logic_uScript_BossBaseGetCurrentWeak_targetName_1180;
      //Get the Out bool
      bool Out = logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_1180.Out;
      if ( Out )
      {
         Relay_In_1174();
      }
   }
   
   /// <summary>
   /// Head of the second weak-point sequence: 1182 area → 1179 range → 1180 read weak name → 1174
   /// compare, then 1184 and 461, or 461 directly. Each step depends on the previous node's Out
   /// flag.
   /// </summary>
   private void Relay_In_1182()
   {
      logic_uScript_BossBaseSetInviolabilityArea_bossBase_1182 = local_BossBase_BossBase;
      logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_1182.In(logic_uScript_BossBaseSetInviolabilityArea_bossBase_1182, logic_uScript_BossBaseSetInviolabilityArea_enable_1182, logic_uScript_BossBaseSetInviolabilityArea_size_1182, logic_uScript_BossBaseSetInviolabilityArea_force_1182);
      //Get the Out bool
      bool Out = logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_1182.Out;
      if ( Out )
      {
         Relay_In_1179();
      }
   }
   
   /// <summary>
   /// Moves to the next weak point using this node's targetName. It continues to 461 only on Out,
   /// so a move that does not report Out stops the sequence before 461.
   /// </summary>
   private void Relay_In_1184()
   {
      logic_uScript_BossBaseMoveNextWeak_bossBase_1184 = local_BossBase_BossBase;
      logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_1184.In(logic_uScript_BossBaseMoveNextWeak_bossBase_1184, logic_uScript_BossBaseMoveNextWeak_targetName_1184);
      //Get the Out bool
      bool Out = logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_1184.Out;
      if ( Out )
      {
         Relay_In_461();
      }
   }
   
   /// <summary>
   /// Plays the sound named in this node's field. Every PlaySound relay in this file follows the
   /// same shape: the next relay is called only when the node reports Immediate, and otherwise the
   /// chain ends after the sound request.
   /// </summary>
   private void Relay_In_1186()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1186.In(logic_uScript_PlaySound_name_1186);
      //Get the Immediate bool
      bool Immediate = logic_uScript_PlaySound_uScript_PlaySound_1186.Immediate;
      if ( Immediate )
      {
         Relay_In_511();
      }
   }
   
   private void Relay_In_1187()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1187.In(logic_uScript_PlaySound_name_1187);
      //Get the Immediate bool
      bool Immediate = logic_uScript_PlaySound_uScript_PlaySound_1187.Immediate;
      if ( Immediate )
      {
         Relay_In_531();
      }
   }
   
   private void Relay_In_1188()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1188.In(logic_uScript_PlaySound_name_1188);
      //Get the Immediate bool
      bool Immediate = logic_uScript_PlaySound_uScript_PlaySound_1188.Immediate;
      if ( Immediate )
      {
         Relay_In_473();
      }
   }
   
   private void Relay_In_1189()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1189.In(logic_uScript_PlaySound_name_1189);
      //Get the Immediate bool
      bool Immediate = logic_uScript_PlaySound_uScript_PlaySound_1189.Immediate;
      if ( Immediate )
      {
         Relay_In_495();
      }
   }
   
   /// <summary>
   /// A sound with no follow-up relay, so nothing runs after it in this chain.
   /// </summary>
   private void Relay_In_1190()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1190.In(logic_uScript_PlaySound_name_1190);
   }
   
   /// <summary>
   /// Like 1190, this plays its sound and ends the chain.
   /// </summary>
   private void Relay_In_1191()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1191.In(logic_uScript_PlaySound_name_1191);
   }
   
   private void Relay_In_1192()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1192.In(logic_uScript_PlaySound_name_1192);
      //Get the Immediate bool
      bool Immediate = logic_uScript_PlaySound_uScript_PlaySound_1192.Immediate;
      if ( Immediate )
      {
         Relay_In_661();
      }
   }
   
   private void Relay_In_1193()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1193.In(logic_uScript_PlaySound_name_1193);
      //Get the Immediate bool
      bool Immediate = logic_uScript_PlaySound_uScript_PlaySound_1193.Immediate;
      if ( Immediate )
      {
         Relay_In_663();
      }
   }
   
   private void Relay_In_1194()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1194.In(logic_uScript_PlaySound_name_1194);
      //Get the Immediate bool
      bool Immediate = logic_uScript_PlaySound_uScript_PlaySound_1194.Immediate;
      if ( Immediate )
      {
         Relay_In_665();
      }
   }
   
   private void Relay_In_1195()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1195.In(logic_uScript_PlaySound_name_1195);
      //Get the Immediate bool
      bool Immediate = logic_uScript_PlaySound_uScript_PlaySound_1195.Immediate;
      // Continues through Relay_True_986 rather than an In entry, so the successor is the True
      // side of a two-sided node.
      if ( Immediate )
      {
         Relay_True_986();
      }
   }
   
   private void Relay_In_1196()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1196.In(logic_uScript_PlaySound_name_1196);
      //Get the Immediate bool
      bool Immediate = logic_uScript_PlaySound_uScript_PlaySound_1196.Immediate;
      if ( Immediate )
      {
         Relay_In_863();
      }
   }
   
   private void Relay_In_1197()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1197.In(logic_uScript_PlaySound_name_1197);
      //Get the Immediate bool
      bool Immediate = logic_uScript_PlaySound_uScript_PlaySound_1197.Immediate;
      if ( Immediate )
      {
         Relay_In_862();
      }
   }
   
   private void Relay_In_1198()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1198.In(logic_uScript_PlaySound_name_1198);
      //Get the Immediate bool
      bool Immediate = logic_uScript_PlaySound_uScript_PlaySound_1198.Immediate;
      if ( Immediate )
      {
         Relay_In_858();
      }
   }
   
   private void Relay_In_1199()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1199.In(logic_uScript_PlaySound_name_1199);
      //Get the Immediate bool
      bool Immediate = logic_uScript_PlaySound_uScript_PlaySound_1199.Immediate;
      if ( Immediate )
      {
         // Like 1195, this continues through the True side of another node (987) instead of an In
         // entry.
         Relay_True_987();
      }
   }
   
   private void Relay_In_1200()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1200.In(logic_uScript_PlaySound_name_1200);
      //Get the Immediate bool
      bool Immediate = logic_uScript_PlaySound_uScript_PlaySound_1200.Immediate;
      if ( Immediate )
      {
         Relay_In_668();
      }
   }
   
   private void Relay_In_1201()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1201.In(logic_uScript_PlaySound_name_1201);
      //Get the Immediate bool
      bool Immediate = logic_uScript_PlaySound_uScript_PlaySound_1201.Immediate;
      if ( Immediate )
      {
         Relay_In_1016();
      }
   }
   
   /// <summary>
   /// Starts a looping sound and stores its AudioSource handle in
   /// local_chg_loop_UnityEngine_AudioSource. The stop relays 1204, 1207, 1209 and 1210 all read
   /// that single field. Starting another loop through this relay replaces the stored handle, and a
   /// stop then acts on the most recent one. The handle is cached before Immediate is checked.
   /// </summary>
   private void Relay_In_1202()
   {
      logic_uScript_PlayLoopSound_uScript_PlayLoopSound_1202.In(logic_uScript_PlayLoopSound_name_1202, out logic_uScript_PlayLoopSound_handle_1202);
      //Let's cache the out variable values to our graph's variable or an event property if it's been connected.
      local_chg_loop_UnityEngine_AudioSource = logic_uScript_PlayLoopSound_handle_1202;
      //Get the Immediate bool
      bool Immediate = logic_uScript_PlayLoopSound_uScript_PlayLoopSound_1202.Immediate;
      if ( Immediate )
      {
         Relay_In_375();
      }
   }
   
   /// <summary>
   /// Stops the loop whose handle is currently cached and goes on to 683 on Immediate.
   /// </summary>
   private void Relay_In_1204()
   {
      logic_uScript_StopLoopSound_handle_1204 = local_chg_loop_UnityEngine_AudioSource;
      logic_uScript_StopLoopSound_uScript_StopLoopSound_1204.In(logic_uScript_StopLoopSound_handle_1204);
      //Get the Immediate bool
      bool Immediate = logic_uScript_StopLoopSound_uScript_StopLoopSound_1204.Immediate;
      if ( Immediate )
      {
         Relay_In_683();
      }
   }
   
   /// <summary>
   /// Stops the cached loop handle with no successor relay.
   /// </summary>
   private void Relay_In_1207()
   {
      logic_uScript_StopLoopSound_handle_1207 = local_chg_loop_UnityEngine_AudioSource;
      logic_uScript_StopLoopSound_uScript_StopLoopSound_1207.In(logic_uScript_StopLoopSound_handle_1207);
   }
   
   /// <summary>
   /// Stops the cached loop handle and continues to 713 when the node reports Immediate.
   /// </summary>
   private void Relay_In_1209()
   {
      logic_uScript_StopLoopSound_handle_1209 = local_chg_loop_UnityEngine_AudioSource;
      logic_uScript_StopLoopSound_uScript_StopLoopSound_1209.In(logic_uScript_StopLoopSound_handle_1209);
      //Get the Immediate bool
      bool Immediate = logic_uScript_StopLoopSound_uScript_StopLoopSound_1209.Immediate;
      if ( Immediate )
      {
         Relay_In_713();
      }
   }
   
   /// <summary>
   /// Another stop on the same cached handle, with no successor relay.
   /// </summary>
   private void Relay_In_1210()
   {
      logic_uScript_StopLoopSound_handle_1210 = local_chg_loop_UnityEngine_AudioSource;
      logic_uScript_StopLoopSound_uScript_StopLoopSound_1210.In(logic_uScript_StopLoopSound_handle_1210);
   }
   
   /// <summary>
   /// Same play-then-continue-on-Immediate pattern, leading to 705.
   /// </summary>
   private void Relay_In_1212()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1212.In(logic_uScript_PlaySound_name_1212);
      //Get the Immediate bool
      bool Immediate = logic_uScript_PlaySound_uScript_PlaySound_1212.Immediate;
      if ( Immediate )
      {
         Relay_In_705();
      }
   }
   
   private void Relay_In_1213()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1213.In(logic_uScript_PlaySound_name_1213);
      //Get the Immediate bool
      bool Immediate = logic_uScript_PlaySound_uScript_PlaySound_1213.Immediate;
      if ( Immediate )
      {
         Relay_In_706();
      }
   }
   
   private void Relay_In_1214()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1214.In(logic_uScript_PlaySound_name_1214);
      //Get the Immediate bool
      bool Immediate = logic_uScript_PlaySound_uScript_PlaySound_1214.Immediate;
      if ( Immediate )
      {
         Relay_In_708();
      }
   }
   
   private void Relay_In_1215()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1215.In(logic_uScript_PlaySound_name_1215);
      //Get the Immediate bool
      bool Immediate = logic_uScript_PlaySound_uScript_PlaySound_1215.Immediate;
      if ( Immediate )
      {
         Relay_In_1034();
      }
   }
   
   /// <summary>
   /// Plays its sound and goes on to 737 on Immediate.
   /// </summary>
   private void Relay_In_1216()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1216.In(logic_uScript_PlaySound_name_1216);
      //Get the Immediate bool
      bool Immediate = logic_uScript_PlaySound_uScript_PlaySound_1216.Immediate;
      if ( Immediate )
      {
         Relay_In_737();
      }
   }
   
   /// <summary>
   /// Play only. 1217 and 1218 both end their chains after the sound request.
   /// </summary>
   private void Relay_In_1217()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1217.In(logic_uScript_PlaySound_name_1217);
   }
   
   private void Relay_In_1218()
   {
      logic_uScript_PlaySound_uScript_PlaySound_1218.In(logic_uScript_PlaySound_name_1218);
   }
   
   /// <summary>
   /// Creates the left sword effect and stores the resulting body in
   /// local_p_sword_magicL_BossEffectBody, which 1227 later reads to destroy it. The relay has no
   /// successor.
   /// </summary>
   private void Relay_In_1220()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_1220 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1220.In(logic_uScript_BossBaseCreateBossEffect_bossBase_1220, logic_uScript_BossBaseCreateBossEffect_name_1220, out logic_uScript_BossBaseCreateBossEffect_effectBody_1220);
      //Let's cache the out variable values to our graph's variable or an event property if it's been connected.
      local_p_sword_magicL_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_1220;
   }
   
   /// <summary>
   /// Creates the right sword effect into local_p_sword_magicR_BossEffectBody. Then, only on Out,
   /// it creates the left one through 1220. So the order is right first, then left, and the left
   /// effect is skipped if the right creation does not report Out.
   /// </summary>
   private void Relay_In_1221()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_1221 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1221.In(logic_uScript_BossBaseCreateBossEffect_bossBase_1221, logic_uScript_BossBaseCreateBossEffect_name_1221, out logic_uScript_BossBaseCreateBossEffect_effectBody_1221);
      //Let's cache the out variable values to our graph's variable or an event property if it's been connected.
      local_p_sword_magicR_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_1221;
      //Get the Out bool
      bool Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1221.Out;
      if ( Out )
      {
         Relay_In_1220();
      }
   }
   
   /// <summary>
   /// Destroys whatever body is currently stored in the right-effect field, then on Out destroys
   /// the left one through 1227. It is the reverse companion of the 1221 → 1220 and 1241 → 1236
   /// creations, which write the same two fields.
   /// </summary>
   private void Relay_In_1225()
   {
      logic_uScript_BossBaseDestroyBossEffect_effectBody_1225 = local_p_sword_magicR_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1225.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1225);
      //Get the Out bool
      bool Out = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1225.Out;
      if ( Out )
      {
         Relay_In_1227();
      }
   }
   
   /// <summary>
   /// Destroys the body in the left-effect field and, on Out, continues to 742. This is the end of
   /// the teardown that 1225 starts.
   /// </summary>
   private void Relay_In_1227()
   {
      logic_uScript_BossBaseDestroyBossEffect_effectBody_1227 = local_p_sword_magicL_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1227.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1227);
      //Get the Out bool
      bool Out = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1227.Out;
      if ( Out )
      {
         Relay_In_742();
      }
   }
   
   /// <summary>
   /// Logs the mode flag and then, on Out, creates the sword effects through 1221.
   /// </summary>
   private void Relay_In_1230()
   {
      {
         // Fills slot 0 of the log target array. If the array is empty (length 0), it is resized
         // to length 1 first. If it already holds one or more items, slot 0 is overwritten and any
         // later items stay in place and are logged too.
         int index = 0;
         if ( logic_uScriptAct_Log_Target_1230.Length <= index ) System.Array.Resize< object >( ref logic_uScriptAct_Log_Target_1230, index + 1 );
         logic_uScriptAct_Log_Target_1230[ index++ ] = local_chg_mode_System_Boolean;
      }
      logic_uScriptAct_Log_uScriptAct_Log_1230.In(logic_uScriptAct_Log_Prefix_1230, logic_uScriptAct_Log_Target_1230, logic_uScriptAct_Log_Postfix_1230);
      //Get the Out bool
      bool Out = logic_uScriptAct_Log_uScriptAct_Log_1230.Out;
      if ( Out )
      {
         Relay_In_1221();
      }
   }
   
   /// <summary>
   /// Sets the mode flag to true, caches it in local_chg_mode_System_Boolean and logs it through
   /// 1230. The flag is cached before the log, so 1230 records the new value.
   /// </summary>
   private void Relay_True_1232()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_1232.True(out logic_uScriptAct_SetBool_Target_1232);
      //Let's cache the out variable values to our graph's variable or an event property if it's been connected.
      local_chg_mode_System_Boolean = logic_uScriptAct_SetBool_Target_1232;
      //Get the Out bool
      bool Out = logic_uScriptAct_SetBool_uScriptAct_SetBool_1232.Out;
      if ( Out )
      {
         Relay_In_1230();
      }
   }
   
   /// <summary>
   /// The False side of the same node. It stores false in the shared flag and takes the same path
   /// through 1230, so effect creation follows either way and only the logged value differs.
   /// </summary>
   private void Relay_False_1232()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_1232.False(out logic_uScriptAct_SetBool_Target_1232);
      //Let's cache the out variable values to our graph's variable or an event property if it's been connected.
      local_chg_mode_System_Boolean = logic_uScriptAct_SetBool_Target_1232;
      //Get the Out bool
      bool Out = logic_uScriptAct_SetBool_uScriptAct_SetBool_1232.Out;
      if ( Out )
      {
         Relay_In_1230();
      }
   }
   
   /// <summary>
   /// Sets the mode flag to true and then tears down both sword effects through 1225. The False
   /// side below sets it to false and also goes to 1225.
   /// </summary>
   private void Relay_True_1233()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_1233.True(out logic_uScriptAct_SetBool_Target_1233);
      //Let's cache the out variable values to our graph's variable or an event property if it's been connected.
      local_chg_mode_System_Boolean = logic_uScriptAct_SetBool_Target_1233;
      //Get the Out bool
      bool Out = logic_uScriptAct_SetBool_uScriptAct_SetBool_1233.Out;
      if ( Out )
      {
         Relay_In_1225();
      }
   }
   
   private void Relay_False_1233()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_1233.False(out logic_uScriptAct_SetBool_Target_1233);
      //Let's cache the out variable values to our graph's variable or an event property if it's been connected.
      local_chg_mode_System_Boolean = logic_uScriptAct_SetBool_Target_1233;
      //Get the Out bool
      bool Out = logic_uScriptAct_SetBool_uScriptAct_SetBool_1233.Out;
      if ( Out )
      {
         Relay_In_1225();
      }
   }
   
   /// <summary>
   /// Creates the left sword effect into the same field that 1220 writes. There is no successor, so
   /// this ends the 1241 chain.
   /// </summary>
   private void Relay_In_1236()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_1236 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1236.In(logic_uScript_BossBaseCreateBossEffect_bossBase_1236, logic_uScript_BossBaseCreateBossEffect_name_1236, out logic_uScript_BossBaseCreateBossEffect_effectBody_1236);
      //Let's cache the out variable values to our graph's variable or an event property if it's been connected.
      local_p_sword_magicL_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_1236;
   }
   
   /// <summary>
   /// Both sides of this node set the mode flag and go to 1240, then 1241 and 1236. This gives the
   /// same right-then-left creation as the 1230 path, but through separate node instances.
   /// </summary>
   private void Relay_True_1237()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_1237.True(out logic_uScriptAct_SetBool_Target_1237);
      //Let's cache the out variable values to our graph's variable or an event property if it's been connected.
      local_chg_mode_System_Boolean = logic_uScriptAct_SetBool_Target_1237;
      //Get the Out bool
      bool Out = logic_uScriptAct_SetBool_uScriptAct_SetBool_1237.Out;
      if ( Out )
      {
         Relay_In_1240();
      }
   }
   
   private void Relay_False_1237()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_1237.False(out logic_uScriptAct_SetBool_Target_1237);
      //Let's cache the out variable values to our graph's variable or an event property if it's been connected.
      local_chg_mode_System_Boolean = logic_uScriptAct_SetBool_Target_1237;
      //Get the Out bool
      bool Out = logic_uScriptAct_SetBool_uScriptAct_SetBool_1237.Out;
      if ( Out )
      {
         Relay_In_1240();
      }
   }
   
   /// <summary>
   /// Logs with this node's Target array as it stands. Unlike 1230, 1244 and 1245, nothing is
   /// copied into slot 0 first. On Out, it goes on to create the effects through 1241.
   /// </summary>
   private void Relay_In_1240()
   {
      logic_uScriptAct_Log_uScriptAct_Log_1240.In(logic_uScriptAct_Log_Prefix_1240, logic_uScriptAct_Log_Target_1240, logic_uScriptAct_Log_Postfix_1240);
      //Get the Out bool
      bool Out = logic_uScriptAct_Log_uScriptAct_Log_1240.Out;
      if ( Out )
      {
         Relay_In_1241();
      }
   }
   
   /// <summary>
   /// Creates the right sword effect and, on Out, the left one through 1236, overwriting both
   /// shared effect fields.
   /// </summary>
   private void Relay_In_1241()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_1241 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1241.In(logic_uScript_BossBaseCreateBossEffect_bossBase_1241, logic_uScript_BossBaseCreateBossEffect_name_1241, out logic_uScript_BossBaseCreateBossEffect_effectBody_1241);
      //Let's cache the out variable values to our graph's variable or an event property if it's been connected.
      local_p_sword_magicR_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_1241;
      //Get the Out bool
      bool Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1241.Out;
      if ( Out )
      {
         Relay_In_1236();
      }
   }
   
   /// <summary>
   /// Boxes local_lucky_dmg_System_Int32 into slot 0 of the object array, using the same
   /// resize-if-empty step as 1230, logs it, and continues to 749 on Out.
   /// </summary>
   private void Relay_In_1244()
   {
      {
         int index = 0;
         if ( logic_uScriptAct_Log_Target_1244.Length <= index ) System.Array.Resize< object >( ref logic_uScriptAct_Log_Target_1244, index + 1 );
         logic_uScriptAct_Log_Target_1244[ index++ ] = local_lucky_dmg_System_Int32;
      }
      logic_uScriptAct_Log_uScriptAct_Log_1244.In(logic_uScriptAct_Log_Prefix_1244, logic_uScriptAct_Log_Target_1244, logic_uScriptAct_Log_Postfix_1244);
      //Get the Out bool
      bool Out = logic_uScriptAct_Log_uScriptAct_Log_1244.Out;
      if ( Out )
      {
         Relay_In_749();
      }
   }
   
   /// <summary>
   /// Puts the string in local_736_System_String into slot 0 of the log targets, resizing an empty
   /// array to length 1, logs it, and continues to 722 on Out.
   /// </summary>
   private void Relay_In_1245()
   {
      {
         int index = 0;
         if ( logic_uScriptAct_Log_Target_1245.Length <= index ) System.Array.Resize< object >( ref logic_uScriptAct_Log_Target_1245, index + 1 );
         logic_uScriptAct_Log_Target_1245[ index++ ] = local_736_System_String;
      }
      logic_uScriptAct_Log_uScriptAct_Log_1245.In(logic_uScriptAct_Log_Prefix_1245, logic_uScriptAct_Log_Target_1245, logic_uScriptAct_Log_Postfix_1245);
      //Get the Out bool
      bool Out = logic_uScriptAct_Log_uScriptAct_Log_1245.Out;
      if ( Out )
      {
         Relay_In_722();
      }
   }
   

}
