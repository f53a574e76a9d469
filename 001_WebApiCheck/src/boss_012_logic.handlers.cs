/*
 * Forwards the Finished events of the episode and first-contact pieces, and the level parameter
 * piece's Out event, to their numbered relays. For the Out event, each level value the event
 * carries is first copied into this graph's fields.
 */
using UnityEngine;

// The event handlers of this graph that no piece declares: each hands its event on to its relay.
public partial class boss_012_logic : uScriptLogic
{
   private void boss_012_episode_Finished_1033(object o, boss_012_episode.LogicEventArgs e)
   {
      Relay_Finished_1033();
   }

   private void boss_012_first_contact_Finished_1032(object o, boss_012_first_contact.LogicEventArgs e)
   {
      Relay_Finished_1032();
   }

   private void boss_012_level_param_Out_1021(object o, boss_012_level_param.LogicEventArgs e)
   {
      // These fields are all set before Relay_Out_1021 runs, so anything the relay reads from them
      // sees this event's values.
      logic_boss_012_level_param_ai_level2_1021 = e.ai_level2;
      logic_boss_012_level_param_anti_dragon_time_1021 = e.anti_dragon_time;
      logic_boss_012_level_param_atk1_chg_1021 = e.atk1_chg;
      logic_boss_012_level_param_atk3_chg_1021 = e.atk3_chg;
      logic_boss_012_level_param_atk4_chg_1021 = e.atk4_chg;
      logic_boss_012_level_param_atk5_chg_1021 = e.atk5_chg;
      logic_boss_012_level_param_down_time_1021 = e.down_time;
      logic_boss_012_level_param_idle1_atk_wait_1021 = e.idle1_atk_wait;
      logic_boss_012_level_param_special_chg_short_1021 = e.special_chg_short;
      logic_boss_012_level_param_special_chg_time_1021 = e.special_chg_time;
      Relay_Out_1021();
   }
}
