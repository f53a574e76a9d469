/*
 * Declares the fields of boss_008_body_logic. First come local tuning values: speeds, waits,
 * timers, default positions and headings, plus a few working strings and vectors. Then comes one
 * object for each node, kept next to its fixed inputs and the result flags that go with it. Fields
 * that end in the same number belong together, so a node object, its inputs and its flags should
 * be read and changed as one run. Every field here gets its value from an initializer. C# runs
 * these in declaration order before the empty constructor body, so a new instance already holds
 * all of these defaults and its own node objects.
 */
using System;
using UnityEngine;
using MsgPack.Serialization;
using MsgPack;

public partial class boss_008_body_logic : uScriptLogic
{
   /// <summary>
   /// Starts at 3. Six integer setters (suffixes 371, 372, 375, 551, 554 and 555) all carry the key
   /// name "atk_ID". The lottery boxes near the end of the list hold numbers from 1 to 8, and 3
   /// appears in boxes 880 and 882. A new value here is easiest to follow if it stays inside that
   /// same 1 to 8 span.
   /// </summary>
   private int local__atk_ID_System_Int32 = 3;
   /// <summary>
   /// Holds "L_wrist", which is the exact B text of comparisons 190 and 827. Comparisons 179 and
   /// 826 hold "R_wrist" instead. String equality in C# is ordinal and case-sensitive, so a
   /// spelling change here must also be made in those B fields, or the texts stop matching.
   /// </summary>
   private string local_180_System_String = "L_wrist";
   /// <summary>
   /// Set to 225. The same number is used by local_left_rot_default, local_right_rot_default, the
   /// to0 angle of rotation group 206 and the targetDegree of side switch 286. Five separate fields
   /// repeat this value, so moving the default heading means editing all five. Editing only one
   /// leaves the others at 225.
   /// </summary>
   private float local_553_System_Single = 225f;
   /// <summary>
   /// Starts at (2353.512, 1768, -2353.512). This equals local_thunder_pos (2353.512, 0, -2353.512)
   /// plus the single A entry of group 656, which is (0, 1768, 0). Worked through: x stays
   /// 2353.512, y becomes 0 + 1768 = 1768, and z stays -2353.512. If local_thunder_pos is moved,
   /// this default stops equalling that sum unless it is changed the same way.
   /// </summary>
   private UnityEngine.Vector3 local_657_UnityEngine_Vector3 = new Vector3(2353.512f, 1768f, -2353.512f);
   /// <summary>
   /// Set to 2. The same figure is the Duration of delays 68 and 402. It is also the loop wait for
   /// Lhand_atk1, Lhand_atk2, Rhand_atk1, Rhand_atk2 and spatk.
   /// </summary>
   private float local_694_System_Single = 2f;
   /// <summary>
   /// Starts at (0, 0, 0). new Vector3(0f, 0f, 0f) equals default(Vector3), so until something
   /// writes this field, a read cannot tell it apart from a real position at the world origin. The
   /// same holds for local_700, local_911 and both return positions.
   /// </summary>
   private UnityEngine.Vector3 local_696_UnityEngine_Vector3 = new Vector3(0f, 0f, 0f);
   private UnityEngine.Vector3 local_700_UnityEngine_Vector3 = new Vector3(0f, 0f, 0f);
   /// <summary>
   /// Starts as the empty string. string.Empty and "" are the same value, so this equals the A text
   /// that every string comparison below starts with. Its suffix puts it between current-weak
   /// getter 867 and comparisons 870 ("head") and 871 ("crown").
   /// </summary>
   private string local_869_System_String = string.Empty;
   /// <summary>
   /// Starts at the origin, as does the position input of camera focus 908. That camera group uses
   /// a zoom of 1000 and a smooth flag set to true.
   /// </summary>
   private UnityEngine.Vector3 local_911_UnityEngine_Vector3 = new Vector3(0f, 0f, 0f);
   /// <summary>
   /// Set to 1.75. This matches every action wait in this block: head, Lhand_atk1, Rhand_atk1,
   /// Rhand_atk2 and spatk. Delay 394 holds (float)(0.85), which is 0.9 less than this.
   /// </summary>
   private float local_act_wait_System_Single = 1.75f;
   /// <summary>
   /// Set to 0.8, the same as local_rot_speed. local_hand_rotSpeed is 1.2, which is 1.5 times this
   /// value (0.8 × 1.5 = 1.2).
   /// </summary>
   private float local_body_rotSpeed_System_Single = 0.8f;
   /// <summary>
   /// Set to 80. Random-integer groups 412 and 476 both use Min 70 and Max 100, so 80 lies inside
   /// that range. local_idle_timer starts at 57, which is below the range's lower end.
   /// </summary>
   private int local_check_time_System_Int32 = 80;
   /// <summary>
   /// Starts true. It is the only bool among the local_ fields, so a read made before any write
   /// sees the first-time case.
   /// </summary>
   private bool local_hand_reborn_first_time_System_Boolean = true;
   /// <summary>
   /// Set to 20, the largest of the wait and time values among the local_ fields; the next largest
   /// are the 2s. Ten times the common loop wait of 2 gives this figure.
   /// </summary>
   private float local_hand_reborn_time_System_Single = 20f;
   /// <summary>
   /// Set to 1.2, the same as the Value of SetFloat group 357, which is written as (float)(1.2).
   /// Both 1.2f and the cast from the double 1.2 round to the same single-precision number, so the
   /// two compare equal as floats.
   /// </summary>
   private float local_hand_rotSpeed_System_Single = 1.2f;
   /// <summary>
   /// Set to 1. Every CompareFloat group below that declares a B operand sets it to 1. SetFloat
   /// groups 420, 424, 573, 580, 596 and 836 also carry Value 1. So this starting value equals all
   /// of those constants.
   /// </summary>
   private float local_hard_mode_System_Single = 1f;
   /// <summary>
   /// The head action wait is 1.75 and its loop wait, declared next, is 1. That gives a pair total
   /// of 2.75. Every other loop wait in this block is 2, so the head pair is the shortest.
   /// </summary>
   private float local_head_atk_action_wait_System_Single = 1.75f;
   private float local_head_atk_loop_wait_System_Single = 1f;
   /// <summary>
   /// Set to 57. It is an int, so it only takes whole steps. The AddInt groups 404, 761 and 762
   /// each list a single A entry of 1 and an empty B array.
   /// </summary>
   private int local_idle_timer_System_Int32 = 57;
   /// <summary>
   /// Default left position (2543.071, 180, -2513.875). Measured from local_thunder_pos, it is
   /// 189.559 away in x and -160.363 in z. That gives a flat distance of sqrt(189.559² + 160.363²)
   /// ≈ sqrt(61648.9) ≈ 248.3. It also sits 180 above the thunder point.
   /// </summary>
   private UnityEngine.Vector3 local_left_pos_default_UnityEngine_Vector3 = new Vector3(2543.071f, 180f, -2513.875f);
   /// <summary>
   /// Set to 225, the same heading as local_right_rot_default and local_553. Both default rotations
   /// therefore start out identical even though the two default positions differ.
   /// </summary>
   private float local_left_rot_default_System_Single = 225f;
   /// <summary>
   /// The Lhand_atk1 pair is action 1.75 and loop 2, a total of 3.75. Rhand_atk1, Rhand_atk2 and
   /// spatk use the same pair and the same total.
   /// </summary>
   private float local_Lhand_atk1_action_wait_System_Single = 1.75f;
   private float local_Lhand_atk1_loop_wait_System_Single = 2f;
   private float local_Lhand_atk2_loop_wait_System_Single = 2f;
   /// <summary>
   /// Both return positions start at the origin, while the default positions sit thousands of units
   /// away. For example, local_left_pos_default is about sqrt(2543.071² + 2513.875²) ≈ 3576 from
   /// the origin in x and z.
   /// </summary>
   private UnityEngine.Vector3 local_Lhand_return_pos_UnityEngine_Vector3 = new Vector3(0f, 0f, 0f);
   private float local_Rhand_atk1_action_wait_System_Single = 1.75f;
   private float local_Rhand_atk1_loop_wait_System_Single = 2f;
   /// <summary>
   /// Rhand_atk2 uses action 1.75 and loop 2, matching Rhand_atk1. That makes the right-hand pair
   /// settings symmetric with the left ones.
   /// </summary>
   private float local_Rhand_atk2_action_wait_System_Single = 1.75f;
   private float local_Rhand_atk2_loop_wait_System_Single = 2f;
   private UnityEngine.Vector3 local_Rhand_return_pos_UnityEngine_Vector3 = new Vector3(0f, 0f, 0f);
   /// <summary>
   /// Default right position (1825.071, 168, -1749.874). Measured from local_thunder_pos, it is
   /// -528.441 in x and 603.638 in z. That gives a flat distance of sqrt(279249.9 + 364378.8) ≈
   /// 802.3, more than three times the left default's 248.3. Its height of 168 is 12 below the left
   /// default's 180.
   /// </summary>
   private UnityEngine.Vector3 local_right_pos_default_UnityEngine_Vector3 = new Vector3(1825.071f, 168f, -1749.874f);
   private float local_right_rot_default_System_Single = 225f;
   /// <summary>
   /// Set to 0.8, the same as local_body_rotSpeed. Changing one does not change the other.
   /// </summary>
   private float local_rot_speed_System_Single = 0.8f;
   /// <summary>
   /// Starts empty. None of the B texts in the string comparisons below is empty, so the initial ""
   /// matches none of them as text.
   /// </summary>
   private string local_signal_System_String = string.Empty;
   /// <summary>
   /// spatk uses action 1.75 and loop 2. The suffix "spatk" also appears in the trigger name
   /// "spatk_start" used by triggers 387, 388 and 390.
   /// </summary>
   private float local_spatk_action_wait_System_Single = 1.75f;
   private float local_spatk_loop_wait_System_Single = 2f;
   /// <summary>
   /// Set to (2353.512, 0, -2353.512). Its x and z have the same size with opposite signs, so the
   /// point lies on the line z = -x. local_657 sits on the same line, 1768 higher.
   /// </summary>
   private UnityEngine.Vector3 local_thunder_pos_UnityEngine_Vector3 = new Vector3(2353.512f, 0f, -2353.512f);
   /// <summary>
   /// Starts empty. Move-next-weak group 608 also starts with an empty targetName, while group 865
   /// uses "head".
   /// </summary>
   private string local_weakNodeName_System_String = string.Empty;
   /// <summary>
   /// The only public field among these, so other code can read or replace it directly. Its default
   /// (1900.914, 0, -1629.355) is at height 0 like local_thunder_pos. In x and z it lies -452.598
   /// and 724.157 from that point, which is about sqrt(729248.3) ≈ 854 away.
   /// </summary>
   public UnityEngine.Vector3 target = new Vector3(1900.914f, 0f, -1629.355f);
   /// <summary>
   /// Like every node object in this list, this is created with new in a field initializer. Each
   /// boss_008_body_logic instance therefore gets its own object and never shares one with another
   /// instance.
   /// </summary>
   boss_008_first_contact logic_boss_008_first_contact_boss_008_first_contact_2 = new boss_008_first_contact();
   /// <summary>
   /// Three inviolability-area groups, 5, 9 and 10, each with its own object, enable input set to
   /// true, and Out flag. They are separate objects, so anything one holds is not seen by the
   /// others.
   /// </summary>
   uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_5 = new uScript_BossBaseSetInviolabilityArea();
   /// <summary>
   /// (bool)(true) casts a bool to bool and leaves it true. The same form appears on every
   /// hostOnly, enable, Immediate, smooth, related, SetTrue and SetFalse input below.
   /// </summary>
   bool logic_uScript_BossBaseSetInviolabilityArea_enable_5 = (bool)(true);
   /// <summary>
   /// This Out flag starts true. So does every Yes/No, Same/Different, Found/NotFound, Left/Right,
   /// Finished, AfterDelay, Stopped and comparison-result flag in this list. None of them carries
   /// meaning until something writes it.
   /// </summary>
   bool logic_uScript_BossBaseSetInviolabilityArea_Out_5 = true;
   uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_9 = new uScript_BossBaseSetInviolabilityArea();
   bool logic_uScript_BossBaseSetInviolabilityArea_enable_9 = (bool)(true);
   bool logic_uScript_BossBaseSetInviolabilityArea_Out_9 = true;
   uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_10 = new uScript_BossBaseSetInviolabilityArea();
   bool logic_uScript_BossBaseSetInviolabilityArea_enable_10 = (bool)(true);
   bool logic_uScript_BossBaseSetInviolabilityArea_Out_10 = true;
   /// <summary>
   /// Like first_contact 2, level_param 47 and manual switch 308, this object has no input or
   /// output fields beside it.
   /// </summary>
   boss_008_set_position logic_boss_008_set_position_boss_008_set_position_11 = new boss_008_set_position();
   /// <summary>
   /// The first of 16 button groups: 17, 19, 40, 44, 70, 77, 83, 90, 95, 105, 109, 113, 117, 126,
   /// 130 and 162. Each one holds a label, an empty tooltip, an empty style name, an empty option
   /// array and an Out flag.
   /// </summary>
   uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_17 = new uScriptAct_GUILayoutButton( );
   /// <summary>
   /// The label text. Labels write the side as "R_hand" with an underscore and capital H, while
   /// transition names write "Rhand". A search for one spelling will not find the other.
   /// </summary>
   System.String logic_uScriptAct_GUILayoutButton_Text_17 = (string)("R_handAtk1");
   /// <summary>
   /// Tooltip and style both start as string.Empty. This is true for all 16 button groups, so only
   /// their labels differ.
   /// </summary>
   System.String logic_uScriptAct_GUILayoutButton_Tooltip_17 = string.Empty;
   System.String logic_uScriptAct_GUILayoutButton_Style_17 = string.Empty;
   /// <summary>
   /// A zero-length GUILayoutOption array. UnityEngine.GUILayout takes options as a params array,
   /// and an empty one is the same as passing none, so default layout applies.
   /// </summary>
   UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_17 = new UnityEngine.GUILayoutOption[0];
   /// <summary>
   /// The button's Out flag, starting true like all result flags here.
   /// </summary>
   bool logic_uScriptAct_GUILayoutButton_Out_17 = true;
   uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_19 = new uScriptAct_GUILayoutButton( );
   System.String logic_uScriptAct_GUILayoutButton_Text_19 = (string)("L_handAtk1");
   System.String logic_uScriptAct_GUILayoutButton_Tooltip_19 = string.Empty;
   System.String logic_uScriptAct_GUILayoutButton_Style_19 = string.Empty;
   UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_19 = new UnityEngine.GUILayoutOption[0];
   bool logic_uScriptAct_GUILayoutButton_Out_19 = true;
   /// <summary>
   /// The atk1 transitions come in two sets of three. Group 21 (head), 23 (Rhand) and 24 (Lhand)
   /// end in "_in_Rhand". Groups 27 (Lhand), 31 (head) and 32 (Rhand) end in "_in_Lhand". Each set
   /// names all three parts once.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_21 = new uScript_BossBaseStateTransition();
   /// <summary>
   /// Transition name text. Adding a fourth part to one set means adding a matching transition to
   /// the other set as well, or the two sets stop being mirrors.
   /// </summary>
   System.String logic_uScript_BossBaseStateTransition_name_21 = (string)("head_atk1_in_Rhand");
   /// <summary>
   /// hostOnly is true here and on every transition, trigger and integer setter in this list. No
   /// state change in this list is declared with hostOnly set to false.
   /// </summary>
   bool logic_uScript_BossBaseStateTransition_hostOnly_21 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_21 = true;
   /// <summary>
   /// The second member of the "_in_Rhand" atk1 set. It shares its object type with every other
   /// transition but is its own object with its own name and Out flag.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_23 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_23 = (string)("Rhand_atk1_in_Rhand");
   bool logic_uScript_BossBaseStateTransition_hostOnly_23 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_23 = true;
   /// <summary>
   /// The last member of the "_in_Rhand" atk1 set, naming the Lhand part.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_24 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_24 = (string)("Lhand_atk1_in_Rhand");
   bool logic_uScript_BossBaseStateTransition_hostOnly_24 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_24 = true;
   /// <summary>
   /// Opens the "_in_Lhand" atk1 set. Its name puts Lhand first, while the "_in_Rhand" set opened
   /// with head.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_27 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_27 = (string)("Lhand_atk1_in_Lhand");
   bool logic_uScript_BossBaseStateTransition_hostOnly_27 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_27 = true;
   /// <summary>
   /// The head member of the "_in_Lhand" atk1 set.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_31 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_31 = (string)("head_atk1_in_Lhand");
   bool logic_uScript_BossBaseStateTransition_hostOnly_31 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_31 = true;
   /// <summary>
   /// Closes the atk1 sets with Rhand. Counting 21, 23, 24, 27, 31 and 32 gives six atk1
   /// transitions, three for each suffix.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_32 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_32 = (string)("Rhand_atk1_in_Lhand");
   bool logic_uScript_BossBaseStateTransition_hostOnly_32 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_32 = true;
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_33 = new uScript_BossBaseStateTransition();
   /// <summary>
   /// The atk2 sets have the same shape as atk1, with one "_in_Rhand" and one "_in_Lhand" name for
   /// each of head, Rhand and Lhand. They are declared in the order 33, 34, 39, 41, 45, 46, so each
   /// pair is spread apart.
   /// </summary>
   System.String logic_uScript_BossBaseStateTransition_name_33 = (string)("Lhand_atk2_in_Lhand");
   bool logic_uScript_BossBaseStateTransition_hostOnly_33 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_33 = true;
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_34 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_34 = (string)("Lhand_atk2_in_Rhand");
   bool logic_uScript_BossBaseStateTransition_hostOnly_34 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_34 = true;
   /// <summary>
   /// Rhand atk2 ending in "_in_Lhand". Its "_in_Rhand" partner is group 45.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_39 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_39 = (string)("Rhand_atk2_in_Lhand");
   bool logic_uScript_BossBaseStateTransition_hostOnly_39 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_39 = true;
   /// <summary>
   /// Button 40, labelled "L_handAtk2". It sits between transitions 39 and 41.
   /// </summary>
   uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40 = new uScriptAct_GUILayoutButton( );
   System.String logic_uScriptAct_GUILayoutButton_Text_40 = (string)("L_handAtk2");
   System.String logic_uScriptAct_GUILayoutButton_Tooltip_40 = string.Empty;
   System.String logic_uScriptAct_GUILayoutButton_Style_40 = string.Empty;
   UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_40 = new UnityEngine.GUILayoutOption[0];
   bool logic_uScriptAct_GUILayoutButton_Out_40 = true;
   /// <summary>
   /// The head atk2 "_in_Rhand" name. Its "_in_Lhand" partner is group 46.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_41 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_41 = (string)("head_atk2_in_Rhand");
   bool logic_uScript_BossBaseStateTransition_hostOnly_41 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_41 = true;
   uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_44 = new uScriptAct_GUILayoutButton( );
   System.String logic_uScriptAct_GUILayoutButton_Text_44 = (string)("R_handAtk2");
   System.String logic_uScriptAct_GUILayoutButton_Tooltip_44 = string.Empty;
   System.String logic_uScriptAct_GUILayoutButton_Style_44 = string.Empty;
   UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_44 = new UnityEngine.GUILayoutOption[0];
   bool logic_uScriptAct_GUILayoutButton_Out_44 = true;
   /// <summary>
   /// Rhand atk2 ending in "_in_Rhand", the partner of group 39.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_45 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_45 = (string)("Rhand_atk2_in_Rhand");
   bool logic_uScript_BossBaseStateTransition_hostOnly_45 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_45 = true;
   /// <summary>
   /// Completes the six atk2 transitions. After this, each part has both suffixes for atk2.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_46 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_46 = (string)("head_atk2_in_Lhand");
   bool logic_uScript_BossBaseStateTransition_hostOnly_46 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_46 = true;
   /// <summary>
   /// Level-parameter object, with no inputs listed beside it.
   /// </summary>
   boss_008_level_param logic_boss_008_level_param_boss_008_level_param_47 = new boss_008_level_param();
   /// <summary>
   /// Delay group 54. Its stop signals are "stop" and "coop_stop". Every non-empty stop-signal
   /// array in this list includes "stop", and the two interruption groups 483 and 918 use that same
   /// name.
   /// </summary>
   uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_54 = new uScript_DelayFixed( );
   System.String[] logic_uScript_DelayFixed_StopSignal_54 = new System.String[]{"stop", "coop_stop"};
   /// <summary>
   /// Immediate starts true here and on every delay, rotate, move and camera-focus group that
   /// declares it.
   /// </summary>
   System.Boolean logic_uScript_DelayFixed_Immediate_54 = (bool)(true);
   System.Boolean logic_uScript_DelayFixed_AfterDelay_54 = true;
   System.Boolean logic_uScript_DelayFixed_Stopped_54 = true;
   /// <summary>
   /// A state check with a one-entry name array. Every state-check group in this list, from 55 to
   /// 764, has exactly one name.
   /// </summary>
   uScript_MecanimStateIsEither logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_55 = new uScript_MecanimStateIsEither();
   /// <summary>
   /// State names in these checks start with "root.". Only two transitions, 579 and 601, use that
   /// prefix; the others use bare names. So a name copied between the two kinds needs its prefix
   /// added or removed.
   /// </summary>
   string[] logic_uScript_MecanimStateIsEither_names_55 = new string[]{"root.head_atk1_loop_Lhand"};
   bool logic_uScript_MecanimStateIsEither_Yes_55 = true;
   bool logic_uScript_MecanimStateIsEither_No_55 = true;
   /// <summary>
   /// Delay 56 has the same stop list as delay 54. The two are separate objects.
   /// </summary>
   uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_56 = new uScript_DelayFixed( );
   System.String[] logic_uScript_DelayFixed_StopSignal_56 = new System.String[]{"stop", "coop_stop"};
   System.Boolean logic_uScript_DelayFixed_Immediate_56 = (bool)(true);
   System.Boolean logic_uScript_DelayFixed_AfterDelay_56 = true;
   System.Boolean logic_uScript_DelayFixed_Stopped_56 = true;
   uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_59 = new uScript_DelayFixed( );
   System.String[] logic_uScript_DelayFixed_StopSignal_59 = new System.String[]{"stop", "coop_stop"};
   System.Boolean logic_uScript_DelayFixed_Immediate_59 = (bool)(true);
   System.Boolean logic_uScript_DelayFixed_AfterDelay_59 = true;
   System.Boolean logic_uScript_DelayFixed_Stopped_59 = true;
   /// <summary>
   /// Delay 61 stops on "stop" alone. The same one-name list is used by delays 277, 447, 449, 564,
   /// 570, 589 and 664.
   /// </summary>
   uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_61 = new uScript_DelayFixed( );
   System.String[] logic_uScript_DelayFixed_StopSignal_61 = new System.String[]{"stop"};
   System.Boolean logic_uScript_DelayFixed_Immediate_61 = (bool)(true);
   System.Boolean logic_uScript_DelayFixed_AfterDelay_61 = true;
   System.Boolean logic_uScript_DelayFixed_Stopped_61 = true;
   /// <summary>
   /// State check for "root.head_atk2_loop_Rhand". Group 65 checks the "_Lhand" form of the same
   /// loop.
   /// </summary>
   uScript_MecanimStateIsEither logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_62 = new uScript_MecanimStateIsEither();
   string[] logic_uScript_MecanimStateIsEither_names_62 = new string[]{"root.head_atk2_loop_Rhand"};
   bool logic_uScript_MecanimStateIsEither_Yes_62 = true;
   bool logic_uScript_MecanimStateIsEither_No_62 = true;
   uScript_MecanimStateIsEither logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_65 = new uScript_MecanimStateIsEither();
   string[] logic_uScript_MecanimStateIsEither_names_65 = new string[]{"root.head_atk2_loop_Lhand"};
   bool logic_uScript_MecanimStateIsEither_Yes_65 = true;
   bool logic_uScript_MecanimStateIsEither_No_65 = true;
   /// <summary>
   /// Delay 68 has a Duration of 2. Delay 402 uses the same figure with the same two stop signals.
   /// </summary>
   uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_68 = new uScript_DelayFixed( );
   /// <summary>
   /// (float)(2) turns the int 2 into 2.0f exactly. Small integers like this need no rounding as
   /// floats.
   /// </summary>
   System.Single logic_uScript_DelayFixed_Duration_68 = (float)(2);
   System.String[] logic_uScript_DelayFixed_StopSignal_68 = new System.String[]{"stop", "coop_stop"};
   System.Boolean logic_uScript_DelayFixed_Immediate_68 = (bool)(true);
   System.Boolean logic_uScript_DelayFixed_AfterDelay_68 = true;
   System.Boolean logic_uScript_DelayFixed_Stopped_68 = true;
   /// <summary>
   /// The atk3 transitions are 69 (Lhand), 72 (head) and 75 (Rhand). They end in "_in" with no side
   /// suffix, so there is one set of three instead of two.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_69 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_69 = (string)("Lhand_atk3_in");
   bool logic_uScript_BossBaseStateTransition_hostOnly_69 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_69 = true;
   /// <summary>
   /// Button 70, labelled "SP_Atk". It is the only button label here written in capitals with an
   /// underscore between the parts.
   /// </summary>
   uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_70 = new uScriptAct_GUILayoutButton( );
   System.String logic_uScriptAct_GUILayoutButton_Text_70 = (string)("SP_Atk");
   System.String logic_uScriptAct_GUILayoutButton_Tooltip_70 = string.Empty;
   System.String logic_uScriptAct_GUILayoutButton_Style_70 = string.Empty;
   UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_70 = new UnityEngine.GUILayoutOption[0];
   bool logic_uScriptAct_GUILayoutButton_Out_70 = true;
   /// <summary>
   /// head_atk3_in, the second atk3 transition.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_72 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_72 = (string)("head_atk3_in");
   bool logic_uScript_BossBaseStateTransition_hostOnly_72 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_72 = true;
   /// <summary>
   /// Rhand_atk3_in, which completes the set of three.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_75 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_75 = (string)("Rhand_atk3_in");
   bool logic_uScript_BossBaseStateTransition_hostOnly_75 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_75 = true;
   /// <summary>
   /// The first of two damage sets. 76, 79, 82 end in "_in_Rhand", and 85, 87 end in "_in_Lhand".
   /// The later groups 183, 184, 186, 188, 191 and 623 repeat many of these same names as separate
   /// objects.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_76 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_76 = (string)("Lhand_dmg_in_Rhand");
   bool logic_uScript_BossBaseStateTransition_hostOnly_76 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_76 = true;
   uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_77 = new uScriptAct_GUILayoutButton( );
   System.String logic_uScriptAct_GUILayoutButton_Text_77 = (string)("dmg_R_hand");
   System.String logic_uScriptAct_GUILayoutButton_Tooltip_77 = string.Empty;
   System.String logic_uScriptAct_GUILayoutButton_Style_77 = string.Empty;
   UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_77 = new UnityEngine.GUILayoutOption[0];
   bool logic_uScriptAct_GUILayoutButton_Out_77 = true;
   /// <summary>
   /// head_dmg_in_Rhand. Group 186 uses the same text.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_79 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_79 = (string)("head_dmg_in_Rhand");
   bool logic_uScript_BossBaseStateTransition_hostOnly_79 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_79 = true;
   /// <summary>
   /// Rhand_dmg_in_Rhand. Group 184 uses the same text.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_82 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_82 = (string)("Rhand_dmg_in_Rhand");
   bool logic_uScript_BossBaseStateTransition_hostOnly_82 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_82 = true;
   uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_83 = new uScriptAct_GUILayoutButton( );
   System.String logic_uScriptAct_GUILayoutButton_Text_83 = (string)("dmg_L_hand");
   System.String logic_uScriptAct_GUILayoutButton_Tooltip_83 = string.Empty;
   System.String logic_uScriptAct_GUILayoutButton_Style_83 = string.Empty;
   UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_83 = new UnityEngine.GUILayoutOption[0];
   bool logic_uScriptAct_GUILayoutButton_Out_83 = true;
   /// <summary>
   /// Lhand_dmg_in_Lhand. Group 623 uses the same text.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_85 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_85 = (string)("Lhand_dmg_in_Lhand");
   bool logic_uScript_BossBaseStateTransition_hostOnly_85 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_85 = true;
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_87 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_87 = (string)("head_dmg_in_Lhand");
   bool logic_uScript_BossBaseStateTransition_hostOnly_87 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_87 = true;
   /// <summary>
   /// The down transitions are 88 (head), 92 (Rhand) and 93 (Lhand). Groups 480, 477 and 479 repeat
   /// the same three names as separate objects.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_88 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_88 = (string)("head_down_in");
   bool logic_uScript_BossBaseStateTransition_hostOnly_88 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_88 = true;
   /// <summary>
   /// Button 90, labelled "down_head". Its text puts the word order the other way round from the
   /// transition name head_down_in.
   /// </summary>
   uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_90 = new uScriptAct_GUILayoutButton( );
   System.String logic_uScriptAct_GUILayoutButton_Text_90 = (string)("down_head");
   System.String logic_uScriptAct_GUILayoutButton_Tooltip_90 = string.Empty;
   System.String logic_uScriptAct_GUILayoutButton_Style_90 = string.Empty;
   UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_90 = new UnityEngine.GUILayoutOption[0];
   bool logic_uScriptAct_GUILayoutButton_Out_90 = true;
   /// <summary>
   /// Rhand_down_in; group 477 uses the same name.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_92 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_92 = (string)("Rhand_down_in");
   bool logic_uScript_BossBaseStateTransition_hostOnly_92 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_92 = true;
   /// <summary>
   /// Lhand_down_in; group 479 uses the same name.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_93 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_93 = (string)("Lhand_down_in");
   bool logic_uScript_BossBaseStateTransition_hostOnly_93 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_93 = true;
   /// <summary>
   /// Button 95, labelled "dead". It sits directly before the dead transitions 96, 97 and 100.
   /// </summary>
   uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_95 = new uScriptAct_GUILayoutButton( );
   System.String logic_uScriptAct_GUILayoutButton_Text_95 = (string)("dead");
   System.String logic_uScriptAct_GUILayoutButton_Tooltip_95 = string.Empty;
   System.String logic_uScriptAct_GUILayoutButton_Style_95 = string.Empty;
   UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_95 = new UnityEngine.GUILayoutOption[0];
   bool logic_uScriptAct_GUILayoutButton_Out_95 = true;
   /// <summary>
   /// The dead set is 96 (Rhand), 97 (Lhand) and 100 (head). Groups 520, 523 and 521 repeat these
   /// names.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_96 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_96 = (string)("Rhand_dead");
   bool logic_uScript_BossBaseStateTransition_hostOnly_96 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_96 = true;
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_97 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_97 = (string)("Lhand_dead");
   bool logic_uScript_BossBaseStateTransition_hostOnly_97 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_97 = true;
   /// <summary>
   /// head_dead; group 521 repeats it.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_100 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_100 = (string)("head_dead");
   bool logic_uScript_BossBaseStateTransition_hostOnly_100 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_100 = true;
   /// <summary>
   /// The down_dead set is 102 (Rhand), 104 (head) and 108 (Lhand). Groups 673, 670 and 669 repeat
   /// these three names.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_102 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_102 = (string)("Rhand_down_dead");
   bool logic_uScript_BossBaseStateTransition_hostOnly_102 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_102 = true;
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_104 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_104 = (string)("head_down_dead");
   bool logic_uScript_BossBaseStateTransition_hostOnly_104 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_104 = true;
   /// <summary>
   /// Button 105, labelled "down_dead", the same text as the suffix of its three transitions.
   /// </summary>
   uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_105 = new uScriptAct_GUILayoutButton( );
   System.String logic_uScriptAct_GUILayoutButton_Text_105 = (string)("down_dead");
   System.String logic_uScriptAct_GUILayoutButton_Tooltip_105 = string.Empty;
   System.String logic_uScriptAct_GUILayoutButton_Style_105 = string.Empty;
   UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_105 = new UnityEngine.GUILayoutOption[0];
   bool logic_uScriptAct_GUILayoutButton_Out_105 = true;
   /// <summary>
   /// Lhand_down_dead, which completes the first down_dead set.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_108 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_108 = (string)("Lhand_down_dead");
   bool logic_uScript_BossBaseStateTransition_hostOnly_108 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_108 = true;
   uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_109 = new uScriptAct_GUILayoutButton( );
   System.String logic_uScriptAct_GUILayoutButton_Text_109 = (string)("headAtk");
   System.String logic_uScriptAct_GUILayoutButton_Tooltip_109 = string.Empty;
   System.String logic_uScriptAct_GUILayoutButton_Style_109 = string.Empty;
   UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_109 = new UnityEngine.GUILayoutOption[0];
   bool logic_uScriptAct_GUILayoutButton_Out_109 = true;
   /// <summary>
   /// head_atk4_in has no Rhand or Lhand partner in this list. State check 445 looks for
   /// "root.head_atk4_loop".
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_111 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_111 = (string)("head_atk4_in");
   bool logic_uScript_BossBaseStateTransition_hostOnly_111 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_111 = true;
   /// <summary>
   /// Button 113, labelled "head_shout". Its label and transition 114's name are the same text.
   /// </summary>
   uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_113 = new uScriptAct_GUILayoutButton( );
   System.String logic_uScriptAct_GUILayoutButton_Text_113 = (string)("head_shout");
   System.String logic_uScriptAct_GUILayoutButton_Tooltip_113 = string.Empty;
   System.String logic_uScriptAct_GUILayoutButton_Style_113 = string.Empty;
   UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_113 = new UnityEngine.GUILayoutOption[0];
   bool logic_uScriptAct_GUILayoutButton_Out_113 = true;
   /// <summary>
   /// head_shout, the single shout transition.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_114 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_114 = (string)("head_shout");
   bool logic_uScript_BossBaseStateTransition_hostOnly_114 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_114 = true;
   /// <summary>
   /// The move transitions are 116 (head), 118 (Rhand) and 119 (Lhand). Button 117, labelled
   /// "move", sits between them.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_116 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_116 = (string)("head_move");
   bool logic_uScript_BossBaseStateTransition_hostOnly_116 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_116 = true;
   uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_117 = new uScriptAct_GUILayoutButton( );
   System.String logic_uScriptAct_GUILayoutButton_Text_117 = (string)("move");
   System.String logic_uScriptAct_GUILayoutButton_Tooltip_117 = string.Empty;
   System.String logic_uScriptAct_GUILayoutButton_Style_117 = string.Empty;
   UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_117 = new UnityEngine.GUILayoutOption[0];
   bool logic_uScriptAct_GUILayoutButton_Out_117 = true;
   /// <summary>
   /// Rhand_move, the second move transition.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_118 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_118 = (string)("Rhand_move");
   bool logic_uScript_BossBaseStateTransition_hostOnly_118 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_118 = true;
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_119 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_119 = (string)("Lhand_move");
   bool logic_uScript_BossBaseStateTransition_hostOnly_119 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_119 = true;
   /// <summary>
   /// The turnR set is 123 (head), 125 (Lhand) and 128 (Rhand). Button 126 ("R_turn") sits between
   /// 125 and 128.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_123 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_123 = (string)("head_turnR");
   bool logic_uScript_BossBaseStateTransition_hostOnly_123 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_123 = true;
   /// <summary>
   /// Lhand_turnR. The turnR and turnL sets each name all three parts once.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_125 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_125 = (string)("Lhand_turnR");
   bool logic_uScript_BossBaseStateTransition_hostOnly_125 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_125 = true;
   /// <summary>
   /// Button 126, labelled "R_turn", using the underscore spelling shared by the other button
   /// labels.
   /// </summary>
   uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_126 = new uScriptAct_GUILayoutButton( );
   System.String logic_uScriptAct_GUILayoutButton_Text_126 = (string)("R_turn");
   System.String logic_uScriptAct_GUILayoutButton_Tooltip_126 = string.Empty;
   System.String logic_uScriptAct_GUILayoutButton_Style_126 = string.Empty;
   UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_126 = new UnityEngine.GUILayoutOption[0];
   bool logic_uScriptAct_GUILayoutButton_Out_126 = true;
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_128 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_128 = (string)("Rhand_turnR");
   bool logic_uScript_BossBaseStateTransition_hostOnly_128 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_128 = true;
   uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_130 = new uScriptAct_GUILayoutButton( );
   System.String logic_uScriptAct_GUILayoutButton_Text_130 = (string)("L_turn");
   System.String logic_uScriptAct_GUILayoutButton_Tooltip_130 = string.Empty;
   System.String logic_uScriptAct_GUILayoutButton_Style_130 = string.Empty;
   UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_130 = new UnityEngine.GUILayoutOption[0];
   bool logic_uScriptAct_GUILayoutButton_Out_130 = true;
   /// <summary>
   /// The turnL set is 131 (Rhand), 132 (head) and 133 (Lhand). It comes after button 130
   /// ("L_turn").
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_131 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_131 = (string)("Rhand_turnL");
   bool logic_uScript_BossBaseStateTransition_hostOnly_131 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_131 = true;
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_132 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_132 = (string)("head_turnL");
   bool logic_uScript_BossBaseStateTransition_hostOnly_132 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_132 = true;
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_133 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_133 = (string)("Lhand_turnL");
   bool logic_uScript_BossBaseStateTransition_hostOnly_133 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_133 = true;
   /// <summary>
   /// State check 137 looks for "root.head_atk1_loop_Rhand". Group 55 checks the "_Lhand" form of
   /// the same loop.
   /// </summary>
   uScript_MecanimStateIsEither logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_137 = new uScript_MecanimStateIsEither();
   string[] logic_uScript_MecanimStateIsEither_names_137 = new string[]{"root.head_atk1_loop_Rhand"};
   bool logic_uScript_MecanimStateIsEither_Yes_137 = true;
   bool logic_uScript_MecanimStateIsEither_No_137 = true;
   /// <summary>
   /// Charge-effect group 148 uses "atk2_charge", and group 681 uses the same name. There are six
   /// create groups (148, 166, 169, 681, 781, 788) and six destroy groups (151, 172, 176, 784, 789,
   /// 796).
   /// </summary>
   uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_148 = new uScript_BossBaseCreateBossEffect();
   System.String logic_uScript_BossBaseCreateBossEffect_name_148 = (string)("atk2_charge");
   bool logic_uScript_BossBaseCreateBossEffect_Out_148 = true;
   /// <summary>
   /// A destroy-effect object. Like the other destroy groups, it lists only an Out flag beside it.
   /// </summary>
   uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_151 = new uScript_BossBaseDestroyBossEffect();
   System.Boolean logic_uScript_BossBaseDestroyBossEffect_Out_151 = true;
   /// <summary>
   /// Flare-bomb group 153. (float)(1.3) is not exact in binary, so duration holds the nearest
   /// float, about 1.29999995. A check for exactly 1.3 as a double would not match it.
   /// </summary>
   uScript_BossBase008CreateFlareBomb logic_uScript_BossBase008CreateFlareBomb_uScript_BossBase008CreateFlareBomb_153 = new uScript_BossBase008CreateFlareBomb();
   System.Single logic_uScript_BossBase008CreateFlareBomb_duration_153 = (float)(1.3);
   /// <summary>
   /// force is (float)(15), which is exact as a float.
   /// </summary>
   System.Single logic_uScript_BossBase008CreateFlareBomb_force_153 = (float)(15);
   bool logic_uScript_BossBase008CreateFlareBomb_Out_153 = true;
   /// <summary>
   /// The "in" transitions are 157 (Lhand), 158 (head) and 163 (Rhand). Button 162 sits between
   /// them.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_157 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_157 = (string)("Lhand_in");
   bool logic_uScript_BossBaseStateTransition_hostOnly_157 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_157 = true;
   /// <summary>
   /// head_in, the second of the three "in" transitions.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_158 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_158 = (string)("head_in");
   bool logic_uScript_BossBaseStateTransition_hostOnly_158 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_158 = true;
   /// <summary>
   /// Button 162's label "opning" is spelled the same way as the trigger names "opning_in" (468,
   /// 469, 470) and "opning_in2" (489, 491). Renaming one means renaming every matching text.
   /// </summary>
   uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_162 = new uScriptAct_GUILayoutButton( );
   System.String logic_uScriptAct_GUILayoutButton_Text_162 = (string)("opning");
   System.String logic_uScriptAct_GUILayoutButton_Tooltip_162 = string.Empty;
   System.String logic_uScriptAct_GUILayoutButton_Style_162 = string.Empty;
   UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_162 = new UnityEngine.GUILayoutOption[0];
   bool logic_uScriptAct_GUILayoutButton_Out_162 = true;
   /// <summary>
   /// Rhand_in, which completes the three "in" transitions.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_163 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_163 = (string)("Rhand_in");
   bool logic_uScript_BossBaseStateTransition_hostOnly_163 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_163 = true;
   /// <summary>
   /// State check for "root.head_atk3_loop". Charge groups 166 and 169, both "atk3_charge", come
   /// right after it.
   /// </summary>
   uScript_MecanimStateIsEither logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_164 = new uScript_MecanimStateIsEither();
   string[] logic_uScript_MecanimStateIsEither_names_164 = new string[]{"root.head_atk3_loop"};
   bool logic_uScript_MecanimStateIsEither_Yes_164 = true;
   bool logic_uScript_MecanimStateIsEither_No_164 = true;
   /// <summary>
   /// The two atk3 charge groups, 166 and 169, are separate objects with the same name text.
   /// </summary>
   uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_166 = new uScript_BossBaseCreateBossEffect();
   System.String logic_uScript_BossBaseCreateBossEffect_name_166 = (string)("atk3_charge");
   bool logic_uScript_BossBaseCreateBossEffect_Out_166 = true;
   uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_169 = new uScript_BossBaseCreateBossEffect();
   System.String logic_uScript_BossBaseCreateBossEffect_name_169 = (string)("atk3_charge");
   bool logic_uScript_BossBaseCreateBossEffect_Out_169 = true;
   /// <summary>
   /// Destroy 172 has no name input beside it. It is one of six destroy objects.
   /// </summary>
   uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_172 = new uScript_BossBaseDestroyBossEffect();
   System.Boolean logic_uScript_BossBaseDestroyBossEffect_Out_172 = true;
   /// <summary>
   /// Delay 173 has stop signals "stop" and "coop_stop". Destroy 176 follows it.
   /// </summary>
   uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_173 = new uScript_DelayFixed( );
   System.String[] logic_uScript_DelayFixed_StopSignal_173 = new System.String[]{"stop", "coop_stop"};
   System.Boolean logic_uScript_DelayFixed_Immediate_173 = (bool)(true);
   System.Boolean logic_uScript_DelayFixed_AfterDelay_173 = true;
   System.Boolean logic_uScript_DelayFixed_Stopped_173 = true;
   uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_176 = new uScript_BossBaseDestroyBossEffect();
   System.Boolean logic_uScript_BossBaseDestroyBossEffect_Out_176 = true;
   /// <summary>
   /// String comparison 179. A starts as "" and B is "R_wrist". The 24 comparison groups all start
   /// A as "", so only their B texts tell them apart.
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_179 = new uScriptCon_CompareString( );
   /// <summary>
   /// A's starting "" matches none of the B texts, since every B here is non-empty.
   /// </summary>
   System.String logic_uScriptCon_CompareString_A_179 = (string)("");
   System.String logic_uScriptCon_CompareString_B_179 = (string)("R_wrist");
   bool logic_uScriptCon_CompareString_Same_179 = true;
   bool logic_uScriptCon_CompareString_Different_179 = true;
   /// <summary>
   /// Transitions 183, 184, 186, 188 and 191 reuse names from the first damage sets. 188,
   /// "Rhand_dmg_in_Lhand", has no counterpart in those first sets.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_183 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_183 = (string)("Lhand_dmg_in_Rhand");
   bool logic_uScript_BossBaseStateTransition_hostOnly_183 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_183 = true;
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_184 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_184 = (string)("Rhand_dmg_in_Rhand");
   bool logic_uScript_BossBaseStateTransition_hostOnly_184 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_184 = true;
   /// <summary>
   /// head_dmg_in_Rhand again, the same text as transition 79.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_186 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_186 = (string)("head_dmg_in_Rhand");
   bool logic_uScript_BossBaseStateTransition_hostOnly_186 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_186 = true;
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_188 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_188 = (string)("Rhand_dmg_in_Lhand");
   bool logic_uScript_BossBaseStateTransition_hostOnly_188 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_188 = true;
   /// <summary>
   /// Comparison 190, whose B "L_wrist" matches local_180.
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_190 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_190 = (string)("");
   System.String logic_uScriptCon_CompareString_B_190 = (string)("L_wrist");
   bool logic_uScriptCon_CompareString_Same_190 = true;
   bool logic_uScriptCon_CompareString_Different_190 = true;
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_191 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_191 = (string)("head_dmg_in_Lhand");
   bool logic_uScript_BossBaseStateTransition_hostOnly_191 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_191 = true;
   /// <summary>
   /// State check for "root.head_idle", the only idle state name among the checks.
   /// </summary>
   uScript_MecanimStateIsEither logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_192 = new uScript_MecanimStateIsEither();
   string[] logic_uScript_MecanimStateIsEither_names_192 = new string[]{"root.head_idle"};
   bool logic_uScript_MecanimStateIsEither_Yes_192 = true;
   bool logic_uScript_MecanimStateIsEither_No_192 = true;
   /// <summary>
   /// Trigger 194, "turn_left". Six triggers use this name (194, 267, 307, 331, 334, 342), and six
   /// use "turn_right" (266, 273, 313, 328, 333, 348).
   /// </summary>
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_194 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_194 = (string)("turn_left");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_194 = (bool)(true);
   bool logic_uScript_BossBaseStateSetTrigger_Out_194 = true;
   /// <summary>
   /// Pie search 195 uses origin -90, degree 50, limit 700 and related true. Search 289 mirrors it
   /// with origin 90 and the other inputs the same, so the only difference between the two is the
   /// sign of origin.
   /// </summary>
   uScript_BossBaseFindTargetPie logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_195 = new uScript_BossBaseFindTargetPie();
   /// <summary>
   /// (float)(-90) is exact. Flipping it to 90 gives group 289's origin.
   /// </summary>
   System.Single logic_uScript_BossBaseFindTargetPie_origin_195 = (float)(-90);
   /// <summary>
   /// A degree of 50 in both pie searches. This number appears nowhere else in this list.
   /// </summary>
   System.Single logic_uScript_BossBaseFindTargetPie_degree_195 = (float)(50);
   /// <summary>
   /// A limit of 700. local_right_pos_default lies about 802.3 from local_thunder_pos in x and z,
   /// more than this, while local_left_pos_default is about 248.3 from it.
   /// </summary>
   System.Single logic_uScript_BossBaseFindTargetPie_limit_195 = (float)(700);
   /// <summary>
   /// related starts true in both pie searches.
   /// </summary>
   bool logic_uScript_BossBaseFindTargetPie_related_195 = (bool)(true);
   /// <summary>
   /// The output point starts as new Vector3(), which is (0, 0, 0).
   /// </summary>
   UnityEngine.Vector3 logic_uScript_BossBaseFindTargetPie_point_195 = new Vector3();
   System.Boolean logic_uScript_BossBaseFindTargetPie_Found_195 = true;
   System.Boolean logic_uScript_BossBaseFindTargetPie_NotFound_195 = true;
   /// <summary>
   /// Direction-based side switches 196, 299 and 346 each start targetPosition at (0, 0, 0). Group
   /// 286 takes a fixed angle instead, targetDegree 225.
   /// </summary>
   uScript_BossBaseSwitchRotationSideByDirection logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_196 = new uScript_BossBaseSwitchRotationSideByDirection();
   UnityEngine.Vector3 logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_196 = new Vector3();
   System.Boolean logic_uScript_BossBaseSwitchRotationSideByDirection_Left_196 = true;
   System.Boolean logic_uScript_BossBaseSwitchRotationSideByDirection_Right_196 = true;
   /// <summary>
   /// Comparison 201, B "atkSelect". Sends 245 and 322 carry the same text, so all three must
   /// change together.
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_201 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_201 = (string)("");
   System.String logic_uScriptCon_CompareString_B_201 = (string)("atkSelect");
   bool logic_uScriptCon_CompareString_Same_201 = true;
   bool logic_uScriptCon_CompareString_Different_201 = true;
   /// <summary>
   /// Comparison 204, B "move_target". Comparison 272's B "move_target_point" has these same first
   /// eleven characters, so a prefix test could not tell them apart, though equality can.
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_204 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_204 = (string)("");
   System.String logic_uScriptCon_CompareString_B_204 = (string)("move_target");
   bool logic_uScriptCon_CompareString_Same_204 = true;
   bool logic_uScriptCon_CompareString_Different_204 = true;
   /// <summary>
   /// Rotation 206 uses to0 of 225, the same value as local_553 and both default rotations.
   /// </summary>
   uScript_BossBaseRotateTo logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_206 = new uScript_BossBaseRotateTo();
   System.Single logic_uScript_BossBaseRotateTo_to0_206 = (float)(225);
   /// <summary>
   /// Stop signals "stop" and "coop_stop", the same list as rotation 549 and moves 232 and 312.
   /// </summary>
   System.String[] logic_uScript_BossBaseRotateTo_stopSignals_206 = new System.String[]{"stop", "coop_stop"};
   System.Boolean logic_uScript_BossBaseRotateTo_Immediate_206 = (bool)(true);
   System.Boolean logic_uScript_BossBaseRotateTo_Finished_206 = true;
   /// <summary>
   /// SetBool 212. SetTrue and SetFalse both start true, as they do in every SetBool group here.
   /// </summary>
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_212 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_212 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_212 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_212 = (bool)(true);
   /// <summary>
   /// Send 214 carries "check_unit_exist", the exact B text of comparison 216.
   /// </summary>
   uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_214 = new uScriptAct_SendSignal( );
   System.String logic_uScriptAct_SendSignal_signalName_214 = (string)("check_unit_exist");
   bool logic_uScriptAct_SendSignal_Out_214 = true;
   /// <summary>
   /// Comparison 216, whose B matches send 214.
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_216 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_216 = (string)("");
   System.String logic_uScriptCon_CompareString_B_216 = (string)("check_unit_exist");
   bool logic_uScriptCon_CompareString_Same_216 = true;
   bool logic_uScriptCon_CompareString_Different_216 = true;
   /// <summary>
   /// Comparison 217, B "check_rot_near_front". Comparison 224's B "check_rot_near_center" differs
   /// only in the last word.
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_217 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_217 = (string)("");
   System.String logic_uScriptCon_CompareString_B_217 = (string)("check_rot_near_front");
   bool logic_uScriptCon_CompareString_Same_217 = true;
   bool logic_uScriptCon_CompareString_Different_217 = true;
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_218 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_218 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_218 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_218 = (bool)(true);
   /// <summary>
   /// Comparison 223, B "check_side_unit".
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_223 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_223 = (string)("");
   System.String logic_uScriptCon_CompareString_B_223 = (string)("check_side_unit");
   bool logic_uScriptCon_CompareString_Same_223 = true;
   bool logic_uScriptCon_CompareString_Different_223 = true;
   /// <summary>
   /// Comparison 224, B "check_rot_near_center".
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_224 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_224 = (string)("");
   System.String logic_uScriptCon_CompareString_B_224 = (string)("check_rot_near_center");
   bool logic_uScriptCon_CompareString_Same_224 = true;
   bool logic_uScriptCon_CompareString_Different_224 = true;
   /// <summary>
   /// SetFloat 228 has no Value beside it. SetFloat groups that do list one use 1.2 (group 357) or
   /// 1.
   /// </summary>
   uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_228 = new uScriptAct_SetFloat( );
   System.Boolean logic_uScriptAct_SetFloat_Out_228 = true;
   uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_230 = new uScriptAct_SetFloat( );
   System.Boolean logic_uScriptAct_SetFloat_Out_230 = true;
   /// <summary>
   /// Move 232 starts to0 at (0, 0, 0), as move 312 does.
   /// </summary>
   uScript_BossBaseMoveTo logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_232 = new uScript_BossBaseMoveTo();
   UnityEngine.Vector3 logic_uScript_BossBaseMoveTo_to0_232 = new Vector3();
   System.String[] logic_uScript_BossBaseMoveTo_stopSignals_232 = new System.String[]{"stop", "coop_stop"};
   System.Boolean logic_uScript_BossBaseMoveTo_Immediate_232 = (bool)(true);
   System.Boolean logic_uScript_BossBaseMoveTo_Finished_232 = true;
   uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_235 = new uScriptAct_SetFloat( );
   System.Boolean logic_uScriptAct_SetFloat_Out_235 = true;
   /// <summary>
   /// Trigger 239, "move_end". Trigger 253 uses the same name.
   /// </summary>
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_239 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_239 = (string)("move_end");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_239 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_239 = true;
   /// <summary>
   /// Break 241 has LogOuput set to the string "Unknown Signal", stored as System.Object. The field
   /// name keeps the spelling "LogOuput" as it stands.
   /// </summary>
   uScriptAct_Break logic_uScriptAct_Break_uScriptAct_Break_241 = new uScriptAct_Break( );
   /// <summary>
   /// The string is boxed into an object reference. Reading it back as text needs a cast or
   /// ToString.
   /// </summary>
   System.Object logic_uScriptAct_Break_LogOuput_241 = (string)("Unknown Signal");
   System.Boolean logic_uScriptAct_Break_AfterDelay_241 = true;
   /// <summary>
   /// Send 245, "atkSelect"; send 322 carries the same text.
   /// </summary>
   uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_245 = new uScriptAct_SendSignal( );
   System.String logic_uScriptAct_SendSignal_signalName_245 = (string)("atkSelect");
   bool logic_uScriptAct_SendSignal_Out_245 = true;
   uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_249 = new uScriptAct_SetFloat( );
   System.Boolean logic_uScriptAct_SetFloat_Out_249 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_253 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_253 = (string)("move_end");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_253 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_253 = true;
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_258 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_258 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_258 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_258 = (bool)(true);
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_259 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_259 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_259 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_259 = (bool)(true);
   /// <summary>
   /// Comparison 260, B "check_rot_near_unit", the same text as send 327.
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_260 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_260 = (string)("");
   System.String logic_uScriptCon_CompareString_B_260 = (string)("check_rot_near_unit");
   bool logic_uScriptCon_CompareString_Same_260 = true;
   bool logic_uScriptCon_CompareString_Different_260 = true;
   /// <summary>
   /// SetVector3 261 uses Value (2336, 0, -2009). Measured from local_thunder_pos, that is -17.512
   /// in x and 344.512 in z, about 345 away in a flat line.
   /// </summary>
   uScriptAct_SetVector3 logic_uScriptAct_SetVector3_uScriptAct_SetVector3_261 = new uScriptAct_SetVector3( );
   /// <summary>
   /// new Vector3(2336f, 0.0f, -2009f): y is 0, the same height as target and local_thunder_pos.
   /// </summary>
   UnityEngine.Vector3 logic_uScriptAct_SetVector3_Value_261 = new Vector3(2336f, 0.0f, -2009f);
   System.Boolean logic_uScriptAct_SetVector3_Out_261 = true;
   /// <summary>
   /// Nearest-target group 262, with its point output starting at (0, 0, 0). Group 304 is a second,
   /// separate object of the same type.
   /// </summary>
   uScript_BossBaseFindTargetNearest logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_262 = new uScript_BossBaseFindTargetNearest();
   UnityEngine.Vector3 logic_uScript_BossBaseFindTargetNearest_point_262 = new Vector3();
   System.Boolean logic_uScript_BossBaseFindTargetNearest_Found_262 = true;
   System.Boolean logic_uScript_BossBaseFindTargetNearest_NotFound_262 = true;
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_263 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_263 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_263 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_263 = (bool)(true);
   /// <summary>
   /// Trigger 266, "turn_right".
   /// </summary>
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_266 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_266 = (string)("turn_right");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_266 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_266 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_267 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_267 = (string)("turn_left");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_267 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_267 = true;
   /// <summary>
   /// CompareBool 270 lists only its True and False flags, both starting true.
   /// </summary>
   uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_270 = new uScriptCon_CompareBool( );
   System.Boolean logic_uScriptCon_CompareBool_True_270 = true;
   System.Boolean logic_uScriptCon_CompareBool_False_270 = true;
   /// <summary>
   /// Comparison 271, B "action_wait_set", the same text as send 557.
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_271 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_271 = (string)("");
   System.String logic_uScriptCon_CompareString_B_271 = (string)("action_wait_set");
   bool logic_uScriptCon_CompareString_Same_271 = true;
   bool logic_uScriptCon_CompareString_Different_271 = true;
   /// <summary>
   /// Comparison 272, B "move_target_point".
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_272 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_272 = (string)("");
   System.String logic_uScriptCon_CompareString_B_272 = (string)("move_target_point");
   bool logic_uScriptCon_CompareString_Same_272 = true;
   bool logic_uScriptCon_CompareString_Different_272 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_273 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_273 = (string)("turn_right");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_273 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_273 = true;
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_274 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_274 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_274 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_274 = (bool)(true);
   /// <summary>
   /// SetBool 276; it is the same shape as 274 and is a separate object.
   /// </summary>
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_276 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_276 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_276 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_276 = (bool)(true);
   /// <summary>
   /// Delay 277 has a Duration of (float)(0.1), about 0.100000001 as a float. It is the shortest
   /// fixed delay here. The others are 0.5, 0.85, 1 and 2.
   /// </summary>
   uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_277 = new uScript_DelayFixed( );
   /// <summary>
   /// (float)(0.1) cannot be held exactly. Summing it ten times as floats need not give exactly 1.
   /// </summary>
   System.Single logic_uScript_DelayFixed_Duration_277 = (float)(0.1);
   System.String[] logic_uScript_DelayFixed_StopSignal_277 = new System.String[]{"stop"};
   System.Boolean logic_uScript_DelayFixed_Immediate_277 = (bool)(true);
   System.Boolean logic_uScript_DelayFixed_AfterDelay_277 = true;
   System.Boolean logic_uScript_DelayFixed_Stopped_277 = true;
   /// <summary>
   /// Side switch 286 takes targetDegree 225 directly, instead of a position like groups 196, 299
   /// and 346.
   /// </summary>
   uScript_BossBaseSwitchRotationSide logic_uScript_BossBaseSwitchRotationSide_uScript_BossBaseSwitchRotationSide_286 = new uScript_BossBaseSwitchRotationSide();
   System.Single logic_uScript_BossBaseSwitchRotationSide_targetDegree_286 = (float)(225);
   System.Boolean logic_uScript_BossBaseSwitchRotationSide_Left_286 = true;
   System.Boolean logic_uScript_BossBaseSwitchRotationSide_Right_286 = true;
   /// <summary>
   /// Pie search 289, the mirror of 195 with origin 90 instead of -90.
   /// </summary>
   uScript_BossBaseFindTargetPie logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_289 = new uScript_BossBaseFindTargetPie();
   System.Single logic_uScript_BossBaseFindTargetPie_origin_289 = (float)(90);
   System.Single logic_uScript_BossBaseFindTargetPie_degree_289 = (float)(50);
   System.Single logic_uScript_BossBaseFindTargetPie_limit_289 = (float)(700);
   bool logic_uScript_BossBaseFindTargetPie_related_289 = (bool)(true);
   UnityEngine.Vector3 logic_uScript_BossBaseFindTargetPie_point_289 = new Vector3();
   System.Boolean logic_uScript_BossBaseFindTargetPie_Found_289 = true;
   System.Boolean logic_uScript_BossBaseFindTargetPie_NotFound_289 = true;
   /// <summary>
   /// Rotate-by-direction 298 starts to0 at (0, 0, 0). It has permissible0 set to 15 and stops only
   /// on "stop". Group 641 stops on both signals.
   /// </summary>
   uScript_BossBaseRotateByDirectionTo logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_298 = new uScript_BossBaseRotateByDirectionTo();
   UnityEngine.Vector3 logic_uScript_BossBaseRotateByDirectionTo_to0_298 = new Vector3();
   /// <summary>
   /// (float)(15), the same number as the flare-bomb force in group 153. This is the only
   /// permissible0 value in the list.
   /// </summary>
   System.Single logic_uScript_BossBaseRotateByDirectionTo_permissible0_298 = (float)(15);
   /// <summary>
   /// A one-name stop list, shorter than group 641's list of "stop" and "coop_stop".
   /// </summary>
   System.String[] logic_uScript_BossBaseRotateByDirectionTo_stopSignals_298 = new System.String[]{"stop"};
   System.Boolean logic_uScript_BossBaseRotateByDirectionTo_Immediate_298 = (bool)(true);
   System.Boolean logic_uScript_BossBaseRotateByDirectionTo_Finished_298 = true;
   uScript_BossBaseSwitchRotationSideByDirection logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_299 = new uScript_BossBaseSwitchRotationSideByDirection();
   UnityEngine.Vector3 logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_299 = new Vector3();
   System.Boolean logic_uScript_BossBaseSwitchRotationSideByDirection_Left_299 = true;
   System.Boolean logic_uScript_BossBaseSwitchRotationSideByDirection_Right_299 = true;
   /// <summary>
   /// Trigger 302, "turn_end". Four triggers use this name: 302, 306, 358 and 359.
   /// </summary>
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_302 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_302 = (string)("turn_end");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_302 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_302 = true;
   /// <summary>
   /// Nearest-target group 304, separate from 262.
   /// </summary>
   uScript_BossBaseFindTargetNearest logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_304 = new uScript_BossBaseFindTargetNearest();
   UnityEngine.Vector3 logic_uScript_BossBaseFindTargetNearest_point_304 = new Vector3();
   System.Boolean logic_uScript_BossBaseFindTargetNearest_Found_304 = true;
   System.Boolean logic_uScript_BossBaseFindTargetNearest_NotFound_304 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_306 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_306 = (string)("turn_end");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_306 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_306 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_307 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_307 = (string)("turn_left");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_307 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_307 = true;
   /// <summary>
   /// Manual switch 308 has no inputs or flags beside it.
   /// </summary>
   uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_308 = new uScriptCon_ManualSwitch();
   uScript_BossBaseMoveTo logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_312 = new uScript_BossBaseMoveTo();
   UnityEngine.Vector3 logic_uScript_BossBaseMoveTo_to0_312 = new Vector3();
   System.String[] logic_uScript_BossBaseMoveTo_stopSignals_312 = new System.String[]{"stop", "coop_stop"};
   System.Boolean logic_uScript_BossBaseMoveTo_Immediate_312 = (bool)(true);
   System.Boolean logic_uScript_BossBaseMoveTo_Finished_312 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_313 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_313 = (string)("turn_right");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_313 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_313 = true;
   /// <summary>
   /// Comparison 319, B "rot_front".
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_319 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_319 = (string)("");
   System.String logic_uScriptCon_CompareString_B_319 = (string)("rot_front");
   bool logic_uScriptCon_CompareString_Same_319 = true;
   bool logic_uScriptCon_CompareString_Different_319 = true;
   /// <summary>
   /// Comparison 321, B "rot_target", the same text as send 338. Comparison 632's B
   /// "rot_target_Lhand" extends it by a suffix.
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_321 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_321 = (string)("");
   System.String logic_uScriptCon_CompareString_B_321 = (string)("rot_target");
   bool logic_uScriptCon_CompareString_Same_321 = true;
   bool logic_uScriptCon_CompareString_Different_321 = true;
   /// <summary>
   /// Send 322 carries "atkSelect", the same text as send 245 and comparison 201.
   /// </summary>
   uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_322 = new uScriptAct_SendSignal( );
   System.String logic_uScriptAct_SendSignal_signalName_322 = (string)("atkSelect");
   bool logic_uScriptAct_SendSignal_Out_322 = true;
   /// <summary>
   /// SetInt 323 has no Value beside it. Only SetInt 914 lists one, which is 2.
   /// </summary>
   uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_323 = new uScriptAct_SetInt( );
   System.Boolean logic_uScriptAct_SetInt_Out_323 = true;
   /// <summary>
   /// State check for "root.turn_target_near". Group 352 checks
   /// "root.turn_target_near_Lhand_local".
   /// </summary>
   uScript_MecanimStateIsEither logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_326 = new uScript_MecanimStateIsEither();
   string[] logic_uScript_MecanimStateIsEither_names_326 = new string[]{"root.turn_target_near"};
   bool logic_uScript_MecanimStateIsEither_Yes_326 = true;
   bool logic_uScript_MecanimStateIsEither_No_326 = true;
   /// <summary>
   /// Send 327, "check_rot_near_unit", which matches comparison 260.
   /// </summary>
   uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_327 = new uScriptAct_SendSignal( );
   System.String logic_uScriptAct_SendSignal_signalName_327 = (string)("check_rot_near_unit");
   bool logic_uScriptAct_SendSignal_Out_327 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_328 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_328 = (string)("turn_right");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_328 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_328 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_331 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_331 = (string)("turn_left");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_331 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_331 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_333 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_333 = (string)("turn_right");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_333 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_333 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_334 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_334 = (string)("turn_left");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_334 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_334 = true;
   uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_337 = new uScriptAct_SetFloat( );
   System.Boolean logic_uScriptAct_SetFloat_Out_337 = true;
   /// <summary>
   /// Send 338, "rot_target", which matches comparison 321.
   /// </summary>
   uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_338 = new uScriptAct_SendSignal( );
   System.String logic_uScriptAct_SendSignal_signalName_338 = (string)("rot_target");
   bool logic_uScriptAct_SendSignal_Out_338 = true;
   /// <summary>
   /// Comparison 340, B "check_rot_near_unit_Lhand", the same text as send 353.
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_340 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_340 = (string)("");
   System.String logic_uScriptCon_CompareString_B_340 = (string)("check_rot_near_unit_Lhand");
   bool logic_uScriptCon_CompareString_Same_340 = true;
   bool logic_uScriptCon_CompareString_Different_340 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_342 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_342 = (string)("turn_left");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_342 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_342 = true;
   uScript_BossBaseSwitchRotationSideByDirection logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_346 = new uScript_BossBaseSwitchRotationSideByDirection();
   UnityEngine.Vector3 logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_346 = new Vector3();
   System.Boolean logic_uScript_BossBaseSwitchRotationSideByDirection_Left_346 = true;
   System.Boolean logic_uScript_BossBaseSwitchRotationSideByDirection_Right_346 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_348 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_348 = (string)("turn_right");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_348 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_348 = true;
   /// <summary>
   /// State check for "root.turn_target_near_Lhand_local".
   /// </summary>
   uScript_MecanimStateIsEither logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_352 = new uScript_MecanimStateIsEither();
   string[] logic_uScript_MecanimStateIsEither_names_352 = new string[]{"root.turn_target_near_Lhand_local"};
   bool logic_uScript_MecanimStateIsEither_Yes_352 = true;
   bool logic_uScript_MecanimStateIsEither_No_352 = true;
   /// <summary>
   /// Send 353 matches comparison 340, and send 354's "rot_target_Lhand" matches comparison 632.
   /// </summary>
   uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_353 = new uScriptAct_SendSignal( );
   System.String logic_uScriptAct_SendSignal_signalName_353 = (string)("check_rot_near_unit_Lhand");
   bool logic_uScriptAct_SendSignal_Out_353 = true;
   uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_354 = new uScriptAct_SendSignal( );
   System.String logic_uScriptAct_SendSignal_signalName_354 = (string)("rot_target_Lhand");
   bool logic_uScriptAct_SendSignal_Out_354 = true;
   /// <summary>
   /// SetFloat 357 uses Value (float)(1.2), the same float as local_hand_rotSpeed.
   /// </summary>
   uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_357 = new uScriptAct_SetFloat( );
   System.Single logic_uScriptAct_SetFloat_Value_357 = (float)(1.2);
   System.Boolean logic_uScriptAct_SetFloat_Out_357 = true;
   /// <summary>
   /// Trigger 358, "turn_end", one of four with that name.
   /// </summary>
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_358 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_358 = (string)("turn_end");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_358 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_358 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_359 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_359 = (string)("turn_end");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_359 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_359 = true;
   /// <summary>
   /// Posture getters 363 and 367 list only an Out flag. Three more of this type appear later: 707,
   /// 709 and 909.
   /// </summary>
   uScript_BossBaseGetPosture logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_363 = new uScript_BossBaseGetPosture();
   System.Boolean logic_uScript_BossBaseGetPosture_Out_363 = true;
   uScript_BossBaseGetPosture logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_367 = new uScript_BossBaseGetPosture();
   System.Boolean logic_uScript_BossBaseGetPosture_Out_367 = true;
   /// <summary>
   /// Trigger 370, "atk_start". Triggers 382 and 383 use the same name.
   /// </summary>
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_370 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_370 = (string)("atk_start");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_370 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_370 = true;
   /// <summary>
   /// Integer setter 371 writes to the key "atk_ID". Setters 372, 375, 551, 554 and 555 use the
   /// same key, six in all.
   /// </summary>
   uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_371 = new uScript_BossBaseStateSetInt();
   System.String logic_uScript_BossBaseStateSetInt_name_371 = (string)("atk_ID");
   bool logic_uScript_BossBaseStateSetInt_hostOnly_371 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetInt_Out_371 = true;
   uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_372 = new uScript_BossBaseStateSetInt();
   System.String logic_uScript_BossBaseStateSetInt_name_372 = (string)("atk_ID");
   bool logic_uScript_BossBaseStateSetInt_hostOnly_372 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetInt_Out_372 = true;
   uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_375 = new uScript_BossBaseStateSetInt();
   System.String logic_uScript_BossBaseStateSetInt_name_375 = (string)("atk_ID");
   bool logic_uScript_BossBaseStateSetInt_hostOnly_375 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetInt_Out_375 = true;
   /// <summary>
   /// Trigger 382, "atk_start".
   /// </summary>
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_382 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_382 = (string)("atk_start");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_382 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_382 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_383 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_383 = (string)("atk_start");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_383 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_383 = true;
   /// <summary>
   /// Trigger 387, "spatk_start". Triggers 388 and 390 use the same name.
   /// </summary>
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_387 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_387 = (string)("spatk_start");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_387 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_387 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_388 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_388 = (string)("spatk_start");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_388 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_388 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_390 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_390 = (string)("spatk_start");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_390 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_390 = true;
   /// <summary>
   /// CompareInt 391 has B 5. The other fixed integer operands are 7 (group 603), 8 (group 757) and
   /// A = 1 (group 753).
   /// </summary>
   uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_391 = new uScriptCon_CompareInt( );
   /// <summary>
   /// (int)(5) casts an int to int and does nothing.
   /// </summary>
   System.Int32 logic_uScriptCon_CompareInt_B_391 = (int)(5);
   /// <summary>
   /// CompareInt lists six result flags: GreaterThan, GreaterThanOrEqualTo, EqualTo, NotEqualTo,
   /// LessThanOrEqualTo and LessThan. All start true.
   /// </summary>
   System.Boolean logic_uScriptCon_CompareInt_GreaterThan_391 = true;
   System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_391 = true;
   System.Boolean logic_uScriptCon_CompareInt_EqualTo_391 = true;
   System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_391 = true;
   System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_391 = true;
   System.Boolean logic_uScriptCon_CompareInt_LessThan_391 = true;
   /// <summary>
   /// Delay 394 has a Duration of (float)(0.85), about 0.850000024 as a float. That is 0.9 less
   /// than the 1.75 action waits.
   /// </summary>
   uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_394 = new uScript_DelayFixed( );
   System.Single logic_uScript_DelayFixed_Duration_394 = (float)(0.85);
   System.String[] logic_uScript_DelayFixed_StopSignal_394 = new System.String[]{"stop", "coop_stop"};
   System.Boolean logic_uScript_DelayFixed_Immediate_394 = (bool)(true);
   System.Boolean logic_uScript_DelayFixed_AfterDelay_394 = true;
   System.Boolean logic_uScript_DelayFixed_Stopped_394 = true;
   /// <summary>
   /// Delay 402 has a Duration of 2, the same as delay 68 and local_694.
   /// </summary>
   uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_402 = new uScript_DelayFixed( );
   System.Single logic_uScript_DelayFixed_Duration_402 = (float)(2);
   System.String[] logic_uScript_DelayFixed_StopSignal_402 = new System.String[]{"stop", "coop_stop"};
   System.Boolean logic_uScript_DelayFixed_Immediate_402 = (bool)(true);
   System.Boolean logic_uScript_DelayFixed_AfterDelay_402 = true;
   System.Boolean logic_uScript_DelayFixed_Stopped_402 = true;
   /// <summary>
   /// AddInt 404 lists A as {1} and B as empty. AddInt 761 and 762 use exactly the same shape.
   /// </summary>
   uScriptAct_AddInt logic_uScriptAct_AddInt_uScriptAct_AddInt_404 = new uScriptAct_AddInt( );
   System.Int32[] logic_uScriptAct_AddInt_A_404 = new System.Int32[]{(int)(1)};
   System.Int32[] logic_uScriptAct_AddInt_B_404 = new System.Int32[]{};
   System.Boolean logic_uScriptAct_AddInt_Out_404 = true;
   /// <summary>
   /// CompareInt 406 has no fixed operand beside it.
   /// </summary>
   uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_406 = new uScriptCon_CompareInt( );
   System.Boolean logic_uScriptCon_CompareInt_GreaterThan_406 = true;
   System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_406 = true;
   System.Boolean logic_uScriptCon_CompareInt_EqualTo_406 = true;
   System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_406 = true;
   System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_406 = true;
   System.Boolean logic_uScriptCon_CompareInt_LessThan_406 = true;
   /// <summary>
   /// Trigger 407, "idle_accent". Triggers 472 and 473 use the same name.
   /// </summary>
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_407 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_407 = (string)("idle_accent");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_407 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_407 = true;
   uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_409 = new uScriptAct_SetInt( );
   System.Boolean logic_uScriptAct_SetInt_Out_409 = true;
   /// <summary>
   /// Random-integer group 412 uses Min 70 and Max 100, a span of 30. Group 476 uses the same two
   /// numbers as a separate object.
   /// </summary>
   uScriptAct_SetRandomInt logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_412 = new uScriptAct_SetRandomInt( );
   System.Int32 logic_uScriptAct_SetRandomInt_Min_412 = (int)(70);
   System.Int32 logic_uScriptAct_SetRandomInt_Max_412 = (int)(100);
   System.Boolean logic_uScriptAct_SetRandomInt_Out_412 = true;
   /// <summary>
   /// CompareFloat 419 has B 1, matching local_hard_mode's starting value.
   /// </summary>
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_419 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_419 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_419 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_419 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_419 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_419 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_419 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_419 = true;
   /// <summary>
   /// SetFloat 420 has Value 1, as does SetFloat 424.
   /// </summary>
   uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_420 = new uScriptAct_SetFloat( );
   System.Single logic_uScriptAct_SetFloat_Value_420 = (float)(1);
   System.Boolean logic_uScriptAct_SetFloat_Out_420 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_421 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_421 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_421 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_421 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_421 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_421 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_421 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_421 = true;
   uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_424 = new uScriptAct_SetFloat( );
   System.Single logic_uScriptAct_SetFloat_Value_424 = (float)(1);
   System.Boolean logic_uScriptAct_SetFloat_Out_424 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_425 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_425 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_425 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_425 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_425 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_425 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_425 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_425 = true;
   uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_427 = new uScriptAct_SetFloat( );
   System.Boolean logic_uScriptAct_SetFloat_Out_427 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_430 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_430 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_430 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_430 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_430 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_430 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_430 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_430 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_434 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_434 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_434 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_434 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_434 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_434 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_434 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_434 = true;
   uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_440 = new uScriptAct_SetFloat( );
   System.Boolean logic_uScriptAct_SetFloat_Out_440 = true;
   uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_441 = new uScriptAct_SetFloat( );
   System.Boolean logic_uScriptAct_SetFloat_Out_441 = true;
   /// <summary>
   /// State check for "root.head_atk4_loop", which goes with transition 111, head_atk4_in.
   /// </summary>
   uScript_MecanimStateIsEither logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_445 = new uScript_MecanimStateIsEither();
   string[] logic_uScript_MecanimStateIsEither_names_445 = new string[]{"root.head_atk4_loop"};
   bool logic_uScript_MecanimStateIsEither_Yes_445 = true;
   bool logic_uScript_MecanimStateIsEither_No_445 = true;
   /// <summary>
   /// Delay 447 stops on "stop" only.
   /// </summary>
   uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_447 = new uScript_DelayFixed( );
   System.String[] logic_uScript_DelayFixed_StopSignal_447 = new System.String[]{"stop"};
   System.Boolean logic_uScript_DelayFixed_Immediate_447 = (bool)(true);
   System.Boolean logic_uScript_DelayFixed_AfterDelay_447 = true;
   System.Boolean logic_uScript_DelayFixed_Stopped_447 = true;
   /// <summary>
   /// Delay 449 has a Duration of 1, the same as local_head_atk_loop_wait.
   /// </summary>
   uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_449 = new uScript_DelayFixed( );
   System.Single logic_uScript_DelayFixed_Duration_449 = (float)(1);
   System.String[] logic_uScript_DelayFixed_StopSignal_449 = new System.String[]{"stop"};
   System.Boolean logic_uScript_DelayFixed_Immediate_449 = (bool)(true);
   System.Boolean logic_uScript_DelayFixed_AfterDelay_449 = true;
   System.Boolean logic_uScript_DelayFixed_Stopped_449 = true;
   /// <summary>
   /// Effect 450 uses the name "eff_bo01_08_12". Its position starts at (0, 0, 0), like every
   /// effect and model-effect position in this list.
   /// </summary>
   uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_450 = new uScript_BossBaseCreateEffect();
   System.String logic_uScript_BossBaseCreateEffect_name_450 = (string)("eff_bo01_08_12");
   UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_450 = new Vector3();
   System.Boolean logic_uScript_BossBaseCreateEffect_Out_450 = true;
   /// <summary>
   /// Troop-target group 451, with its point output starting at (0, 0, 0).
   /// </summary>
   uScript_BossBaseFindTargetTroop logic_uScript_BossBaseFindTargetTroop_uScript_BossBaseFindTargetTroop_451 = new uScript_BossBaseFindTargetTroop();
   UnityEngine.Vector3 logic_uScript_BossBaseFindTargetTroop_point_451 = new Vector3();
   System.Boolean logic_uScript_BossBaseFindTargetTroop_Found_451 = true;
   System.Boolean logic_uScript_BossBaseFindTargetTroop_NotFound_451 = true;
   /// <summary>
   /// Model-effect group 454 uses the name "bos1_008_ef01". Its prefix differs from the "eff_"
   /// names of the effect groups.
   /// </summary>
   uScript_BossBaseCreateModelEffect logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_454 = new uScript_BossBaseCreateModelEffect();
   System.String logic_uScript_BossBaseCreateModelEffect_name_454 = (string)("bos1_008_ef01");
   UnityEngine.Vector3 logic_uScript_BossBaseCreateModelEffect_position_454 = new Vector3();
   System.Boolean logic_uScript_BossBaseCreateModelEffect_Out_454 = true;
   uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_457 = new uScript_BossBaseCreateEffect();
   System.String logic_uScript_BossBaseCreateEffect_name_457 = (string)("eff_bo01_08_13");
   UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_457 = new Vector3();
   System.Boolean logic_uScript_BossBaseCreateEffect_Out_457 = true;
   uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_459 = new uScript_BossBaseCreateEffect();
   System.String logic_uScript_BossBaseCreateEffect_name_459 = (string)("eff_bo01_08_18");
   UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_459 = new Vector3();
   System.Boolean logic_uScript_BossBaseCreateEffect_Out_459 = true;
   /// <summary>
   /// The in_wait transitions are 462 (Lhand), 463 (Rhand) and 464 (head).
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_462 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_462 = (string)("Lhand_in_wait");
   bool logic_uScript_BossBaseStateTransition_hostOnly_462 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_462 = true;
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_463 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_463 = (string)("Rhand_in_wait");
   bool logic_uScript_BossBaseStateTransition_hostOnly_463 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_463 = true;
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_464 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_464 = (string)("head_in_wait");
   bool logic_uScript_BossBaseStateTransition_hostOnly_464 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_464 = true;
   /// <summary>
   /// Triggers 468, 469 and 470 all use "opning_in", three separate objects with one name.
   /// </summary>
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_468 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_468 = (string)("opning_in");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_468 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_468 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_469 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_469 = (string)("opning_in");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_469 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_469 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_470 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_470 = (string)("opning_in");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_470 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_470 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_472 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_472 = (string)("idle_accent");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_472 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_472 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_473 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_473 = (string)("idle_accent");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_473 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_473 = true;
   /// <summary>
   /// Random-integer group 476 repeats 412's range of 70 to 100.
   /// </summary>
   uScriptAct_SetRandomInt logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_476 = new uScriptAct_SetRandomInt( );
   System.Int32 logic_uScriptAct_SetRandomInt_Min_476 = (int)(70);
   System.Int32 logic_uScriptAct_SetRandomInt_Max_476 = (int)(100);
   System.Boolean logic_uScriptAct_SetRandomInt_Out_476 = true;
   /// <summary>
   /// Transitions 477, 479 and 480 repeat the down_in names of 92, 93 and 88.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_477 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_477 = (string)("Rhand_down_in");
   bool logic_uScript_BossBaseStateTransition_hostOnly_477 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_477 = true;
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_479 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_479 = (string)("Lhand_down_in");
   bool logic_uScript_BossBaseStateTransition_hostOnly_479 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_479 = true;
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_480 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_480 = (string)("head_down_in");
   bool logic_uScript_BossBaseStateTransition_hostOnly_480 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_480 = true;
   /// <summary>
   /// Interruption 483 carries the signal name "stop". That text appears in every non-empty
   /// stop-signal array in this list.
   /// </summary>
   uScript_RiseInterruption logic_uScript_RiseInterruption_uScript_RiseInterruption_483 = new uScript_RiseInterruption();
   System.String logic_uScript_RiseInterruption_signalName_483 = (string)("stop");
   System.Boolean logic_uScript_RiseInterruption_Out_483 = true;
   /// <summary>
   /// State check for "root.head_down_loop".
   /// </summary>
   uScript_MecanimStateIsEither logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_485 = new uScript_MecanimStateIsEither();
   string[] logic_uScript_MecanimStateIsEither_names_485 = new string[]{"root.head_down_loop"};
   bool logic_uScript_MecanimStateIsEither_Yes_485 = true;
   bool logic_uScript_MecanimStateIsEither_No_485 = true;
   uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_486 = new uScript_DelayFixed( );
   /// <summary>
   /// Delay 486 has an empty stop-signal array, so it lists no stop names. Delays 659, 687, 691,
   /// 701 and 706 are the same.
   /// </summary>
   System.String[] logic_uScript_DelayFixed_StopSignal_486 = new System.String[]{};
   System.Boolean logic_uScript_DelayFixed_Immediate_486 = (bool)(true);
   System.Boolean logic_uScript_DelayFixed_AfterDelay_486 = true;
   System.Boolean logic_uScript_DelayFixed_Stopped_486 = true;
   /// <summary>
   /// Triggers 489 and 491 use "opning_in2", which is "opning_in" with a 2 added.
   /// </summary>
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_489 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_489 = (string)("opning_in2");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_489 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_489 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_491 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_491 = (string)("opning_in2");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_491 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_491 = true;
   /// <summary>
   /// SetInt 494 has no fixed Value.
   /// </summary>
   uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_494 = new uScriptAct_SetInt( );
   System.Boolean logic_uScriptAct_SetInt_Out_494 = true;
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_495 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_495 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_495 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_495 = (bool)(true);
   /// <summary>
   /// SetBool 498, the same shape as SetBool 495.
   /// </summary>
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_498 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_498 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_498 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_498 = (bool)(true);
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_500 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_500 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_500 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_500 = (bool)(true);
   /// <summary>
   /// CompareBool 501.
   /// </summary>
   uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_501 = new uScriptCon_CompareBool( );
   System.Boolean logic_uScriptCon_CompareBool_True_501 = true;
   System.Boolean logic_uScriptCon_CompareBool_False_501 = true;
   /// <summary>
   /// Triggers 504, 506 and 508 use "loop_end". The same text is used by comparison 510 and by the
   /// eight sends 511 to 518.
   /// </summary>
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_504 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_504 = (string)("loop_end");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_504 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_504 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_506 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_506 = (string)("loop_end");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_506 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_506 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_508 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_508 = (string)("loop_end");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_508 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_508 = true;
   /// <summary>
   /// Comparison 510, B "loop_end".
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_510 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_510 = (string)("");
   System.String logic_uScriptCon_CompareString_B_510 = (string)("loop_end");
   bool logic_uScriptCon_CompareString_Same_510 = true;
   bool logic_uScriptCon_CompareString_Different_510 = true;
   /// <summary>
   /// The first of eight "loop_end" sends, 511 to 518. They are separate objects, each with its own
   /// Out flag.
   /// </summary>
   uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_511 = new uScriptAct_SendSignal( );
   System.String logic_uScriptAct_SendSignal_signalName_511 = (string)("loop_end");
   bool logic_uScriptAct_SendSignal_Out_511 = true;
   uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_512 = new uScriptAct_SendSignal( );
   System.String logic_uScriptAct_SendSignal_signalName_512 = (string)("loop_end");
   bool logic_uScriptAct_SendSignal_Out_512 = true;
   uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_513 = new uScriptAct_SendSignal( );
   System.String logic_uScriptAct_SendSignal_signalName_513 = (string)("loop_end");
   bool logic_uScriptAct_SendSignal_Out_513 = true;
   uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_514 = new uScriptAct_SendSignal( );
   System.String logic_uScriptAct_SendSignal_signalName_514 = (string)("loop_end");
   bool logic_uScriptAct_SendSignal_Out_514 = true;
   uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_515 = new uScriptAct_SendSignal( );
   System.String logic_uScriptAct_SendSignal_signalName_515 = (string)("loop_end");
   bool logic_uScriptAct_SendSignal_Out_515 = true;
   uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_516 = new uScriptAct_SendSignal( );
   System.String logic_uScriptAct_SendSignal_signalName_516 = (string)("loop_end");
   bool logic_uScriptAct_SendSignal_Out_516 = true;
   uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_517 = new uScriptAct_SendSignal( );
   System.String logic_uScriptAct_SendSignal_signalName_517 = (string)("loop_end");
   bool logic_uScriptAct_SendSignal_Out_517 = true;
   uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_518 = new uScriptAct_SendSignal( );
   System.String logic_uScriptAct_SendSignal_signalName_518 = (string)("loop_end");
   bool logic_uScriptAct_SendSignal_Out_518 = true;
   /// <summary>
   /// Transitions 520, 521 and 523 repeat the dead names of 96, 100 and 97.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_520 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_520 = (string)("Rhand_dead");
   bool logic_uScript_BossBaseStateTransition_hostOnly_520 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_520 = true;
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_521 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_521 = (string)("head_dead");
   bool logic_uScript_BossBaseStateTransition_hostOnly_521 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_521 = true;
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_523 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_523 = (string)("Lhand_dead");
   bool logic_uScript_BossBaseStateTransition_hostOnly_523 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_523 = true;
   /// <summary>
   /// CompareFloat 527, B 1.
   /// </summary>
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_527 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_527 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_527 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_527 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_527 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_527 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_527 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_527 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_528 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_528 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_528 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_528 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_528 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_528 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_528 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_528 = true;
   /// <summary>
   /// Triggers 529, 531 and 532 use "return". The same text is used by comparison 535 and send 562.
   /// </summary>
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_529 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_529 = (string)("return");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_529 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_529 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_531 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_531 = (string)("return");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_531 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_531 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_532 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_532 = (string)("return");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_532 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_532 = true;
   /// <summary>
   /// Comparison 535, B "return".
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_535 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_535 = (string)("");
   System.String logic_uScriptCon_CompareString_B_535 = (string)("return");
   bool logic_uScriptCon_CompareString_Same_535 = true;
   bool logic_uScriptCon_CompareString_Different_535 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_537 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_537 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_537 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_537 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_537 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_537 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_537 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_537 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_539 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_539 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_539 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_539 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_539 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_539 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_539 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_539 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_541 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_541 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_541 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_541 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_541 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_541 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_541 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_541 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_544 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_544 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_544 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_544 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_544 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_544 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_544 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_544 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_546 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_546 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_546 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_546 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_546 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_546 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_546 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_546 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_548 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_548 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_548 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_548 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_548 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_548 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_548 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_548 = true;
   /// <summary>
   /// Rotation 549 uses stop signals "stop" and "coop_stop". It lists no fixed target angle, unlike
   /// group 206's 225.
   /// </summary>
   uScript_BossBaseRotateTo logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_549 = new uScript_BossBaseRotateTo();
   System.String[] logic_uScript_BossBaseRotateTo_stopSignals_549 = new System.String[]{"stop", "coop_stop"};
   System.Boolean logic_uScript_BossBaseRotateTo_Immediate_549 = (bool)(true);
   System.Boolean logic_uScript_BossBaseRotateTo_Finished_549 = true;
   /// <summary>
   /// Setter 551 uses the key "atk_ID".
   /// </summary>
   uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_551 = new uScript_BossBaseStateSetInt();
   System.String logic_uScript_BossBaseStateSetInt_name_551 = (string)("atk_ID");
   bool logic_uScript_BossBaseStateSetInt_hostOnly_551 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetInt_Out_551 = true;
   uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_554 = new uScript_BossBaseStateSetInt();
   System.String logic_uScript_BossBaseStateSetInt_name_554 = (string)("atk_ID");
   bool logic_uScript_BossBaseStateSetInt_hostOnly_554 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetInt_Out_554 = true;
   uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_555 = new uScript_BossBaseStateSetInt();
   System.String logic_uScript_BossBaseStateSetInt_name_555 = (string)("atk_ID");
   bool logic_uScript_BossBaseStateSetInt_hostOnly_555 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetInt_Out_555 = true;
   /// <summary>
   /// Send 557, "action_wait_set", which matches comparison 271.
   /// </summary>
   uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_557 = new uScriptAct_SendSignal( );
   System.String logic_uScriptAct_SendSignal_signalName_557 = (string)("action_wait_set");
   bool logic_uScriptAct_SendSignal_Out_557 = true;
   /// <summary>
   /// State check for "root.head_Action_end". It is the only state name here with a capital letter
   /// after "head_".
   /// </summary>
   uScript_MecanimStateIsEither logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_558 = new uScript_MecanimStateIsEither();
   string[] logic_uScript_MecanimStateIsEither_names_558 = new string[]{"root.head_Action_end"};
   bool logic_uScript_MecanimStateIsEither_Yes_558 = true;
   bool logic_uScript_MecanimStateIsEither_No_558 = true;
   /// <summary>
   /// Send 562, "return".
   /// </summary>
   uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_562 = new uScriptAct_SendSignal( );
   System.String logic_uScriptAct_SendSignal_signalName_562 = (string)("return");
   bool logic_uScriptAct_SendSignal_Out_562 = true;
   /// <summary>
   /// Delay 564 stops on "stop" only.
   /// </summary>
   uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_564 = new uScript_DelayFixed( );
   System.String[] logic_uScript_DelayFixed_StopSignal_564 = new System.String[]{"stop"};
   System.Boolean logic_uScript_DelayFixed_Immediate_564 = (bool)(true);
   System.Boolean logic_uScript_DelayFixed_AfterDelay_564 = true;
   System.Boolean logic_uScript_DelayFixed_Stopped_564 = true;
   /// <summary>
   /// State check for "root.head_appear_Lhand_in".
   /// </summary>
   uScript_MecanimStateIsEither logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_566 = new uScript_MecanimStateIsEither();
   string[] logic_uScript_MecanimStateIsEither_names_566 = new string[]{"root.head_appear_Lhand_in"};
   bool logic_uScript_MecanimStateIsEither_Yes_566 = true;
   bool logic_uScript_MecanimStateIsEither_No_566 = true;
   /// <summary>
   /// Visibility group 567 lists only an Out flag. Groups 571, 583 and 597 also list a visible
   /// input set to true.
   /// </summary>
   uScript_BossBaseSetVisible logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_567 = new uScript_BossBaseSetVisible();
   System.Boolean logic_uScript_BossBaseSetVisible_Out_567 = true;
   /// <summary>
   /// Effect 568 uses "eff_bo01_08_16", the same name as effects 585 and 595.
   /// </summary>
   uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_568 = new uScript_BossBaseCreateEffect();
   System.String logic_uScript_BossBaseCreateEffect_name_568 = (string)("eff_bo01_08_16");
   UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_568 = new Vector3();
   System.Boolean logic_uScript_BossBaseCreateEffect_Out_568 = true;
   /// <summary>
   /// Delay 570 has a Duration of 0.5. Delays 589, 659, 691 and 701 use the same figure.
   /// </summary>
   uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_570 = new uScript_DelayFixed( );
   System.Single logic_uScript_DelayFixed_Duration_570 = (float)(0.5);
   System.String[] logic_uScript_DelayFixed_StopSignal_570 = new System.String[]{"stop"};
   System.Boolean logic_uScript_DelayFixed_Immediate_570 = (bool)(true);
   System.Boolean logic_uScript_DelayFixed_AfterDelay_570 = true;
   System.Boolean logic_uScript_DelayFixed_Stopped_570 = true;
   /// <summary>
   /// Visibility group 571, with visible set to true.
   /// </summary>
   uScript_BossBaseSetVisible logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_571 = new uScript_BossBaseSetVisible();
   System.Boolean logic_uScript_BossBaseSetVisible_visible_571 = (bool)(true);
   System.Boolean logic_uScript_BossBaseSetVisible_Out_571 = true;
   /// <summary>
   /// SetFloat 573, Value 1.
   /// </summary>
   uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_573 = new uScriptAct_SetFloat( );
   System.Single logic_uScriptAct_SetFloat_Value_573 = (float)(1);
   System.Boolean logic_uScriptAct_SetFloat_Out_573 = true;
   /// <summary>
   /// Transition 575, "Lhand_appear_in".
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_575 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_575 = (string)("Lhand_appear_in");
   bool logic_uScript_BossBaseStateTransition_hostOnly_575 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_575 = true;
   /// <summary>
   /// Node-posture getters 578, 586, 592 and 607 each list only an Out flag.
   /// </summary>
   uScript_BossBaseGetNodePosture logic_uScript_BossBaseGetNodePosture_uScript_BossBaseGetNodePosture_578 = new uScript_BossBaseGetNodePosture();
   System.Boolean logic_uScript_BossBaseGetNodePosture_Out_578 = true;
   /// <summary>
   /// Transition 579 uses the name "root.Lhand_reborn_in", with the "root." prefix that the state
   /// checks use. Group 601 does the same for Rhand.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_579 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_579 = (string)("root.Lhand_reborn_in");
   bool logic_uScript_BossBaseStateTransition_hostOnly_579 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_579 = true;
   uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_580 = new uScriptAct_SetFloat( );
   System.Single logic_uScriptAct_SetFloat_Value_580 = (float)(1);
   System.Boolean logic_uScriptAct_SetFloat_Out_580 = true;
   /// <summary>
   /// Visibility group 583, with visible set to true.
   /// </summary>
   uScript_BossBaseSetVisible logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_583 = new uScript_BossBaseSetVisible();
   System.Boolean logic_uScript_BossBaseSetVisible_visible_583 = (bool)(true);
   System.Boolean logic_uScript_BossBaseSetVisible_Out_583 = true;
   uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_585 = new uScript_BossBaseCreateEffect();
   System.String logic_uScript_BossBaseCreateEffect_name_585 = (string)("eff_bo01_08_16");
   UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_585 = new Vector3();
   System.Boolean logic_uScript_BossBaseCreateEffect_Out_585 = true;
   uScript_BossBaseGetNodePosture logic_uScript_BossBaseGetNodePosture_uScript_BossBaseGetNodePosture_586 = new uScript_BossBaseGetNodePosture();
   System.Boolean logic_uScript_BossBaseGetNodePosture_Out_586 = true;
   /// <summary>
   /// State check for "root.head_reborn_hand_in".
   /// </summary>
   uScript_MecanimStateIsEither logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_588 = new uScript_MecanimStateIsEither();
   string[] logic_uScript_MecanimStateIsEither_names_588 = new string[]{"root.head_reborn_hand_in"};
   bool logic_uScript_MecanimStateIsEither_Yes_588 = true;
   bool logic_uScript_MecanimStateIsEither_No_588 = true;
   /// <summary>
   /// Delay 589 has a Duration of 0.5.
   /// </summary>
   uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_589 = new uScript_DelayFixed( );
   System.Single logic_uScript_DelayFixed_Duration_589 = (float)(0.5);
   System.String[] logic_uScript_DelayFixed_StopSignal_589 = new System.String[]{"stop"};
   System.Boolean logic_uScript_DelayFixed_Immediate_589 = (bool)(true);
   System.Boolean logic_uScript_DelayFixed_AfterDelay_589 = true;
   System.Boolean logic_uScript_DelayFixed_Stopped_589 = true;
   uScript_BossBaseGetNodePosture logic_uScript_BossBaseGetNodePosture_uScript_BossBaseGetNodePosture_592 = new uScript_BossBaseGetNodePosture();
   System.Boolean logic_uScript_BossBaseGetNodePosture_Out_592 = true;
   /// <summary>
   /// Effect 595, "eff_bo01_08_16" again.
   /// </summary>
   uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_595 = new uScript_BossBaseCreateEffect();
   System.String logic_uScript_BossBaseCreateEffect_name_595 = (string)("eff_bo01_08_16");
   UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_595 = new Vector3();
   System.Boolean logic_uScript_BossBaseCreateEffect_Out_595 = true;
   uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_596 = new uScriptAct_SetFloat( );
   System.Single logic_uScriptAct_SetFloat_Value_596 = (float)(1);
   System.Boolean logic_uScriptAct_SetFloat_Out_596 = true;
   uScript_BossBaseSetVisible logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_597 = new uScript_BossBaseSetVisible();
   System.Boolean logic_uScript_BossBaseSetVisible_visible_597 = (bool)(true);
   System.Boolean logic_uScript_BossBaseSetVisible_Out_597 = true;
   /// <summary>
   /// Transition 601, "root.Rhand_reborn_in", the Rhand partner of group 579.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_601 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_601 = (string)("root.Rhand_reborn_in");
   bool logic_uScript_BossBaseStateTransition_hostOnly_601 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_601 = true;
   /// <summary>
   /// CompareInt 603 has B 7, the number held by lottery box 874.
   /// </summary>
   uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_603 = new uScriptCon_CompareInt( );
   System.Int32 logic_uScriptCon_CompareInt_B_603 = (int)(7);
   System.Boolean logic_uScriptCon_CompareInt_GreaterThan_603 = true;
   System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_603 = true;
   System.Boolean logic_uScriptCon_CompareInt_EqualTo_603 = true;
   System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_603 = true;
   System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_603 = true;
   System.Boolean logic_uScriptCon_CompareInt_LessThan_603 = true;
   /// <summary>
   /// Trigger 605, "hand_reborn". It is the only trigger with that name.
   /// </summary>
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_605 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_605 = (string)("hand_reborn");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_605 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_605 = true;
   uScript_BossBaseGetNodePosture logic_uScript_BossBaseGetNodePosture_uScript_BossBaseGetNodePosture_607 = new uScript_BossBaseGetNodePosture();
   System.Boolean logic_uScript_BossBaseGetNodePosture_Out_607 = true;
   /// <summary>
   /// Move-next-weak group 608 starts with an empty targetName. Group 865 uses "head".
   /// </summary>
   uScript_BossBaseMoveNextWeak logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_608 = new uScript_BossBaseMoveNextWeak();
   System.String logic_uScript_BossBaseMoveNextWeak_targetName_608 = string.Empty;
   System.Boolean logic_uScript_BossBaseMoveNextWeak_Out_608 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_611 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_611 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_611 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_611 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_611 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_611 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_611 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_611 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_612 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_612 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_612 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_612 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_612 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_612 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_612 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_612 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_614 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_614 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_614 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_614 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_614 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_614 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_614 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_614 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_616 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_616 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_616 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_616 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_616 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_616 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_616 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_616 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_618 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_618 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_618 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_618 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_618 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_618 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_618 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_618 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_619 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_619 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_619 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_619 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_619 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_619 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_619 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_619 = true;
   /// <summary>
   /// Transition 623, "Lhand_dmg_in_Lhand", the same text as transition 85.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_623 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_623 = (string)("Lhand_dmg_in_Lhand");
   bool logic_uScript_BossBaseStateTransition_hostOnly_623 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_623 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_625 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_625 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_625 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_625 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_625 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_625 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_625 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_625 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_627 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_627 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_627 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_627 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_627 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_627 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_627 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_627 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_630 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_630 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_630 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_630 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_630 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_630 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_630 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_630 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_631 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_631 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_631 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_631 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_631 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_631 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_631 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_631 = true;
   /// <summary>
   /// Comparison 632, B "rot_target_Lhand", which matches send 354.
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_632 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_632 = (string)("");
   System.String logic_uScriptCon_CompareString_B_632 = (string)("rot_target_Lhand");
   bool logic_uScriptCon_CompareString_Same_632 = true;
   bool logic_uScriptCon_CompareString_Different_632 = true;
   /// <summary>
   /// Triggers 639, 640 and 644 use "Lhand_turn_end". The plain "turn_end" triggers are 302, 306,
   /// 358 and 359.
   /// </summary>
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_639 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_639 = (string)("Lhand_turn_end");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_639 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_639 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_640 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_640 = (string)("Lhand_turn_end");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_640 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_640 = true;
   /// <summary>
   /// Rotate-by-direction 641 starts to0 at (0, 0, 0) and lists no permissible0. Group 298 uses 15.
   /// </summary>
   uScript_BossBaseRotateByDirectionTo logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_641 = new uScript_BossBaseRotateByDirectionTo();
   UnityEngine.Vector3 logic_uScript_BossBaseRotateByDirectionTo_to0_641 = new Vector3();
   System.String[] logic_uScript_BossBaseRotateByDirectionTo_stopSignals_641 = new System.String[]{"stop", "coop_stop"};
   System.Boolean logic_uScript_BossBaseRotateByDirectionTo_Immediate_641 = (bool)(true);
   System.Boolean logic_uScript_BossBaseRotateByDirectionTo_Finished_641 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_644 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_644 = (string)("Lhand_turn_end");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_644 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_644 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_646 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_646 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_646 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_646 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_646 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_646 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_646 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_646 = true;
   /// <summary>
   /// SetBool 650.
   /// </summary>
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_650 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_650 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_650 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_650 = (bool)(true);
   uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_652 = new uScriptCon_CompareBool( );
   System.Boolean logic_uScriptCon_CompareBool_True_652 = true;
   System.Boolean logic_uScriptCon_CompareBool_False_652 = true;
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_654 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_654 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_654 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_654 = (bool)(true);
   /// <summary>
   /// AddVector3 656 lists A as {(0, 1768, 0)} and B as empty. That A vector is exactly local_657
   /// minus local_thunder_pos.
   /// </summary>
   uScriptAct_AddVector3 logic_uScriptAct_AddVector3_uScriptAct_AddVector3_656 = new uScriptAct_AddVector3( );
   /// <summary>
   /// The y of 1768 is the only nonzero part. Adding it to any position lifts it by 1768 and leaves
   /// x and z as they are.
   /// </summary>
   UnityEngine.Vector3[] logic_uScriptAct_AddVector3_A_656 = new UnityEngine.Vector3[]{new Vector3(0.0f, 1768.0f, 0.0f)};
   UnityEngine.Vector3[] logic_uScriptAct_AddVector3_B_656 = new UnityEngine.Vector3[]{};
   System.Boolean logic_uScriptAct_AddVector3_Out_656 = true;
   /// <summary>
   /// Delay 659 has a Duration of 0.5 and an empty stop list.
   /// </summary>
   uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_659 = new uScript_DelayFixed( );
   System.Single logic_uScript_DelayFixed_Duration_659 = (float)(0.5);
   System.String[] logic_uScript_DelayFixed_StopSignal_659 = new System.String[]{};
   System.Boolean logic_uScript_DelayFixed_Immediate_659 = (bool)(true);
   System.Boolean logic_uScript_DelayFixed_AfterDelay_659 = true;
   System.Boolean logic_uScript_DelayFixed_Stopped_659 = true;
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_660 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_660 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_660 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_660 = (bool)(true);
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_663 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_663 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_663 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_663 = (bool)(true);
   /// <summary>
   /// Delay 664 has a Duration of 1 and stops on "stop".
   /// </summary>
   uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_664 = new uScript_DelayFixed( );
   System.Single logic_uScript_DelayFixed_Duration_664 = (float)(1);
   System.String[] logic_uScript_DelayFixed_StopSignal_664 = new System.String[]{"stop"};
   System.Boolean logic_uScript_DelayFixed_Immediate_664 = (bool)(true);
   System.Boolean logic_uScript_DelayFixed_AfterDelay_664 = true;
   System.Boolean logic_uScript_DelayFixed_Stopped_664 = true;
   /// <summary>
   /// CompareBool 665.
   /// </summary>
   uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_665 = new uScriptCon_CompareBool( );
   System.Boolean logic_uScriptCon_CompareBool_True_665 = true;
   System.Boolean logic_uScriptCon_CompareBool_False_665 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_667 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_667 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_667 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_667 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_667 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_667 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_667 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_667 = true;
   /// <summary>
   /// Transitions 669, 670 and 673 repeat the down_dead names of 108, 104 and 102.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_669 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_669 = (string)("Lhand_down_dead");
   bool logic_uScript_BossBaseStateTransition_hostOnly_669 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_669 = true;
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_670 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_670 = (string)("head_down_dead");
   bool logic_uScript_BossBaseStateTransition_hostOnly_670 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_670 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_671 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_671 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_671 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_671 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_671 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_671 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_671 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_671 = true;
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_673 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_673 = (string)("Rhand_down_dead");
   bool logic_uScript_BossBaseStateTransition_hostOnly_673 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_673 = true;
   /// <summary>
   /// Resurrect groups 677 and 679 each use lifePercentage (float)(0.3), about 0.300000012. As a
   /// fraction of 1000 that is 300.
   /// </summary>
   uScript_BossBase008Resurrect logic_uScript_BossBase008Resurrect_uScript_BossBase008Resurrect_677 = new uScript_BossBase008Resurrect();
   System.Single logic_uScript_BossBase008Resurrect_lifePercentage_677 = (float)(0.3);
   System.Boolean logic_uScript_BossBase008Resurrect_Out_677 = true;
   uScript_BossBase008Resurrect logic_uScript_BossBase008Resurrect_uScript_BossBase008Resurrect_679 = new uScript_BossBase008Resurrect();
   System.Single logic_uScript_BossBase008Resurrect_lifePercentage_679 = (float)(0.3);
   System.Boolean logic_uScript_BossBase008Resurrect_Out_679 = true;
   /// <summary>
   /// Charge 681 uses "atk2_charge", the same name as group 148.
   /// </summary>
   uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_681 = new uScript_BossBaseCreateBossEffect();
   System.String logic_uScript_BossBaseCreateBossEffect_name_681 = (string)("atk2_charge");
   System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_681 = true;
   /// <summary>
   /// State check for "root.Lhand_reborn". Group 764 checks "root.Rhand_reborn".
   /// </summary>
   uScript_MecanimStateIsEither logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_685 = new uScript_MecanimStateIsEither();
   string[] logic_uScript_MecanimStateIsEither_names_685 = new string[]{"root.Lhand_reborn"};
   bool logic_uScript_MecanimStateIsEither_Yes_685 = true;
   bool logic_uScript_MecanimStateIsEither_No_685 = true;
   /// <summary>
   /// Delay 687 has an empty stop list.
   /// </summary>
   uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_687 = new uScript_DelayFixed( );
   System.String[] logic_uScript_DelayFixed_StopSignal_687 = new System.String[]{};
   System.Boolean logic_uScript_DelayFixed_Immediate_687 = (bool)(true);
   System.Boolean logic_uScript_DelayFixed_AfterDelay_687 = true;
   System.Boolean logic_uScript_DelayFixed_Stopped_687 = true;
   uScript_BossBaseSetVisible logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_688 = new uScript_BossBaseSetVisible();
   System.Boolean logic_uScript_BossBaseSetVisible_Out_688 = true;
   /// <summary>
   /// Send 690, "left_break_loop_end". The same text is used by triggers 736 and 740 and comparison
   /// 743.
   /// </summary>
   uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_690 = new uScriptAct_SendSignal( );
   System.String logic_uScriptAct_SendSignal_signalName_690 = (string)("left_break_loop_end");
   bool logic_uScriptAct_SendSignal_Out_690 = true;
   /// <summary>
   /// Delay 691 has a Duration of 0.5.
   /// </summary>
   uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_691 = new uScript_DelayFixed( );
   System.Single logic_uScript_DelayFixed_Duration_691 = (float)(0.5);
   System.String[] logic_uScript_DelayFixed_StopSignal_691 = new System.String[]{};
   System.Boolean logic_uScript_DelayFixed_Immediate_691 = (bool)(true);
   System.Boolean logic_uScript_DelayFixed_AfterDelay_691 = true;
   System.Boolean logic_uScript_DelayFixed_Stopped_691 = true;
   uScript_BossBaseSetVisible logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_695 = new uScript_BossBaseSetVisible();
   System.Boolean logic_uScript_BossBaseSetVisible_Out_695 = true;
   /// <summary>
   /// State check for "root.Lhand_dmg_loop_Lhand". Group 713 checks the Rhand form.
   /// </summary>
   uScript_MecanimStateIsEither logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_697 = new uScript_MecanimStateIsEither();
   string[] logic_uScript_MecanimStateIsEither_names_697 = new string[]{"root.Lhand_dmg_loop_Lhand"};
   bool logic_uScript_MecanimStateIsEither_Yes_697 = true;
   bool logic_uScript_MecanimStateIsEither_No_697 = true;
   uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_701 = new uScript_DelayFixed( );
   System.Single logic_uScript_DelayFixed_Duration_701 = (float)(0.5);
   System.String[] logic_uScript_DelayFixed_StopSignal_701 = new System.String[]{};
   System.Boolean logic_uScript_DelayFixed_Immediate_701 = (bool)(true);
   System.Boolean logic_uScript_DelayFixed_AfterDelay_701 = true;
   System.Boolean logic_uScript_DelayFixed_Stopped_701 = true;
   /// <summary>
   /// Delay 706 has an empty stop list.
   /// </summary>
   uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_706 = new uScript_DelayFixed( );
   System.String[] logic_uScript_DelayFixed_StopSignal_706 = new System.String[]{};
   System.Boolean logic_uScript_DelayFixed_Immediate_706 = (bool)(true);
   System.Boolean logic_uScript_DelayFixed_AfterDelay_706 = true;
   System.Boolean logic_uScript_DelayFixed_Stopped_706 = true;
   uScript_BossBaseGetPosture logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_707 = new uScript_BossBaseGetPosture();
   System.Boolean logic_uScript_BossBaseGetPosture_Out_707 = true;
   /// <summary>
   /// DivideFloat 708 has B 4, as does DivideFloat 714. With 4 as the divisor, 1 becomes 0.25 and
   /// 225 becomes 56.25.
   /// </summary>
   uScriptAct_DivideFloat logic_uScriptAct_DivideFloat_uScriptAct_DivideFloat_708 = new uScriptAct_DivideFloat( );
   System.Single logic_uScriptAct_DivideFloat_B_708 = (float)(4);
   System.Boolean logic_uScriptAct_DivideFloat_Out_708 = true;
   uScript_BossBaseGetPosture logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_709 = new uScript_BossBaseGetPosture();
   System.Boolean logic_uScript_BossBaseGetPosture_Out_709 = true;
   /// <summary>
   /// Effects 710 and 711 both use "eff_bo01_08_17".
   /// </summary>
   uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_710 = new uScript_BossBaseCreateEffect();
   System.String logic_uScript_BossBaseCreateEffect_name_710 = (string)("eff_bo01_08_17");
   UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_710 = new Vector3();
   System.Boolean logic_uScript_BossBaseCreateEffect_Out_710 = true;
   uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_711 = new uScript_BossBaseCreateEffect();
   System.String logic_uScript_BossBaseCreateEffect_name_711 = (string)("eff_bo01_08_17");
   UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_711 = new Vector3();
   System.Boolean logic_uScript_BossBaseCreateEffect_Out_711 = true;
   /// <summary>
   /// State check for "root.Rhand_dmg_loop_Rhand".
   /// </summary>
   uScript_MecanimStateIsEither logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_713 = new uScript_MecanimStateIsEither();
   string[] logic_uScript_MecanimStateIsEither_names_713 = new string[]{"root.Rhand_dmg_loop_Rhand"};
   bool logic_uScript_MecanimStateIsEither_Yes_713 = true;
   bool logic_uScript_MecanimStateIsEither_No_713 = true;
   uScriptAct_DivideFloat logic_uScriptAct_DivideFloat_uScriptAct_DivideFloat_714 = new uScriptAct_DivideFloat( );
   System.Single logic_uScriptAct_DivideFloat_B_714 = (float)(4);
   System.Boolean logic_uScriptAct_DivideFloat_Out_714 = true;
   /// <summary>
   /// State check for "root.Rhand_dmg_in_Rhand". Group 726 checks the Lhand form.
   /// </summary>
   uScript_MecanimStateIsEither logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_718 = new uScript_MecanimStateIsEither();
   string[] logic_uScript_MecanimStateIsEither_names_718 = new string[]{"root.Rhand_dmg_in_Rhand"};
   bool logic_uScript_MecanimStateIsEither_Yes_718 = true;
   bool logic_uScript_MecanimStateIsEither_No_718 = true;
   uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_719 = new uScriptAct_SetFloat( );
   System.Boolean logic_uScriptAct_SetFloat_Out_719 = true;
   /// <summary>
   /// Send 723, "right_break_loop_end". The same text is used by triggers 728 and 729 and
   /// comparison 733.
   /// </summary>
   uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_723 = new uScriptAct_SendSignal( );
   System.String logic_uScriptAct_SendSignal_signalName_723 = (string)("right_break_loop_end");
   bool logic_uScriptAct_SendSignal_Out_723 = true;
   uScript_MecanimStateIsEither logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_726 = new uScript_MecanimStateIsEither();
   string[] logic_uScript_MecanimStateIsEither_names_726 = new string[]{"root.Lhand_dmg_in_Lhand"};
   bool logic_uScript_MecanimStateIsEither_Yes_726 = true;
   bool logic_uScript_MecanimStateIsEither_No_726 = true;
   uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_727 = new uScriptAct_SetFloat( );
   System.Boolean logic_uScriptAct_SetFloat_Out_727 = true;
   /// <summary>
   /// Triggers 728 and 729 use "right_break_loop_end".
   /// </summary>
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_728 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_728 = (string)("right_break_loop_end");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_728 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_728 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_729 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_729 = (string)("right_break_loop_end");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_729 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_729 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_732 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_732 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_732 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_732 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_732 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_732 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_732 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_732 = true;
   /// <summary>
   /// Comparison 733, B "right_break_loop_end".
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_733 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_733 = (string)("");
   System.String logic_uScriptCon_CompareString_B_733 = (string)("right_break_loop_end");
   bool logic_uScriptCon_CompareString_Same_733 = true;
   bool logic_uScriptCon_CompareString_Different_733 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_736 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_736 = (string)("left_break_loop_end");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_736 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_736 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_737 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_737 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_737 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_737 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_737 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_737 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_737 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_737 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_740 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_740 = (string)("left_break_loop_end");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_740 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_740 = true;
   /// <summary>
   /// Comparison 743, B "left_break_loop_end".
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_743 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_743 = (string)("");
   System.String logic_uScriptCon_CompareString_B_743 = (string)("left_break_loop_end");
   bool logic_uScriptCon_CompareString_Same_743 = true;
   bool logic_uScriptCon_CompareString_Different_743 = true;
   /// <summary>
   /// Triggers 746 and 748 use "appear_end".
   /// </summary>
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_746 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_746 = (string)("appear_end");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_746 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_746 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_748 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_748 = (string)("appear_end");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_748 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_748 = true;
   /// <summary>
   /// State check for "root.Lhand_appear". Trigger 760 uses "Lhand_appear" without the prefix.
   /// </summary>
   uScript_MecanimStateIsEither logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_749 = new uScript_MecanimStateIsEither();
   string[] logic_uScript_MecanimStateIsEither_names_749 = new string[]{"root.Lhand_appear"};
   bool logic_uScript_MecanimStateIsEither_Yes_749 = true;
   bool logic_uScript_MecanimStateIsEither_No_749 = true;
   /// <summary>
   /// SetInt 750 has no fixed Value.
   /// </summary>
   uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_750 = new uScriptAct_SetInt( );
   System.Boolean logic_uScriptAct_SetInt_Out_750 = true;
   /// <summary>
   /// CompareInt 753 fixes A at 1 rather than B. It is the only integer comparison here with a
   /// fixed A.
   /// </summary>
   uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_753 = new uScriptCon_CompareInt( );
   System.Int32 logic_uScriptCon_CompareInt_A_753 = (int)(1);
   System.Boolean logic_uScriptCon_CompareInt_GreaterThan_753 = true;
   System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_753 = true;
   System.Boolean logic_uScriptCon_CompareInt_EqualTo_753 = true;
   System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_753 = true;
   System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_753 = true;
   System.Boolean logic_uScriptCon_CompareInt_LessThan_753 = true;
   /// <summary>
   /// CompareInt 757 has B 8, the number held by lottery box 875. It is also the top of the 1 to 8
   /// span across the boxes.
   /// </summary>
   uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_757 = new uScriptCon_CompareInt( );
   System.Int32 logic_uScriptCon_CompareInt_B_757 = (int)(8);
   System.Boolean logic_uScriptCon_CompareInt_GreaterThan_757 = true;
   System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_757 = true;
   System.Boolean logic_uScriptCon_CompareInt_EqualTo_757 = true;
   System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_757 = true;
   System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_757 = true;
   System.Boolean logic_uScriptCon_CompareInt_LessThan_757 = true;
   /// <summary>
   /// Trigger 760, "Lhand_appear".
   /// </summary>
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_760 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_760 = (string)("Lhand_appear");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_760 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_760 = true;
   /// <summary>
   /// AddInt 761 and 762 each add from an A of {1}, the same as group 404.
   /// </summary>
   uScriptAct_AddInt logic_uScriptAct_AddInt_uScriptAct_AddInt_761 = new uScriptAct_AddInt( );
   System.Int32[] logic_uScriptAct_AddInt_A_761 = new System.Int32[]{(int)(1)};
   System.Int32[] logic_uScriptAct_AddInt_B_761 = new System.Int32[]{};
   System.Boolean logic_uScriptAct_AddInt_Out_761 = true;
   uScriptAct_AddInt logic_uScriptAct_AddInt_uScriptAct_AddInt_762 = new uScriptAct_AddInt( );
   System.Int32[] logic_uScriptAct_AddInt_A_762 = new System.Int32[]{(int)(1)};
   System.Int32[] logic_uScriptAct_AddInt_B_762 = new System.Int32[]{};
   System.Boolean logic_uScriptAct_AddInt_Out_762 = true;
   /// <summary>
   /// State check for "root.Rhand_reborn".
   /// </summary>
   uScript_MecanimStateIsEither logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_764 = new uScript_MecanimStateIsEither();
   string[] logic_uScript_MecanimStateIsEither_names_764 = new string[]{"root.Rhand_reborn"};
   bool logic_uScript_MecanimStateIsEither_Yes_764 = true;
   bool logic_uScript_MecanimStateIsEither_No_764 = true;
   /// <summary>
   /// Comparison 767, B "reborn_end". The same text is used by triggers 768, 772 and 775 and sends
   /// 777 and 778.
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_767 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_767 = (string)("");
   System.String logic_uScriptCon_CompareString_B_767 = (string)("reborn_end");
   bool logic_uScriptCon_CompareString_Same_767 = true;
   bool logic_uScriptCon_CompareString_Different_767 = true;
   /// <summary>
   /// Trigger 768, "reborn_end".
   /// </summary>
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_768 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_768 = (string)("reborn_end");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_768 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_768 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_770 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_770 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_770 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_770 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_770 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_770 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_770 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_770 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_772 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_772 = (string)("reborn_end");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_772 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_772 = true;
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_774 = new uScriptCon_CompareFloat( );
   System.Single logic_uScriptCon_CompareFloat_B_774 = (float)(1);
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_774 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_774 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_774 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_774 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_774 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_774 = true;
   uScript_BossBaseStateSetTrigger logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_775 = new uScript_BossBaseStateSetTrigger();
   System.String logic_uScript_BossBaseStateSetTrigger_name_775 = (string)("reborn_end");
   bool logic_uScript_BossBaseStateSetTrigger_hostOnly_775 = (bool)(true);
   System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_775 = true;
   /// <summary>
   /// Sends 777 and 778 both carry "reborn_end".
   /// </summary>
   uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_777 = new uScriptAct_SendSignal( );
   System.String logic_uScriptAct_SendSignal_signalName_777 = (string)("reborn_end");
   bool logic_uScriptAct_SendSignal_Out_777 = true;
   uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_778 = new uScriptAct_SendSignal( );
   System.String logic_uScriptAct_SendSignal_signalName_778 = (string)("reborn_end");
   bool logic_uScriptAct_SendSignal_Out_778 = true;
   /// <summary>
   /// CompareFloat 779 lists only its six result flags.
   /// </summary>
   uScriptCon_CompareFloat logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_779 = new uScriptCon_CompareFloat( );
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThan_779 = true;
   System.Boolean logic_uScriptCon_CompareFloat_GreaterThanOrEqualTo_779 = true;
   System.Boolean logic_uScriptCon_CompareFloat_EqualTo_779 = true;
   System.Boolean logic_uScriptCon_CompareFloat_NotEqualTo_779 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThanOrEqualTo_779 = true;
   System.Boolean logic_uScriptCon_CompareFloat_LessThan_779 = true;
   /// <summary>
   /// Charges 781 and 788 both use "atk1_charge".
   /// </summary>
   uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_781 = new uScript_BossBaseCreateBossEffect();
   System.String logic_uScript_BossBaseCreateBossEffect_name_781 = (string)("atk1_charge");
   System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_781 = true;
   /// <summary>
   /// Destroy 784.
   /// </summary>
   uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_784 = new uScript_BossBaseDestroyBossEffect();
   System.Boolean logic_uScript_BossBaseDestroyBossEffect_Out_784 = true;
   uScript_BossBaseCreateBossEffect logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_788 = new uScript_BossBaseCreateBossEffect();
   System.String logic_uScript_BossBaseCreateBossEffect_name_788 = (string)("atk1_charge");
   System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_788 = true;
   uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_789 = new uScript_BossBaseDestroyBossEffect();
   System.Boolean logic_uScript_BossBaseDestroyBossEffect_Out_789 = true;
   /// <summary>
   /// SetBool 792.
   /// </summary>
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_792 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_792 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_792 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_792 = (bool)(true);
   /// <summary>
   /// CompareBool 795.
   /// </summary>
   uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_795 = new uScriptCon_CompareBool( );
   System.Boolean logic_uScriptCon_CompareBool_True_795 = true;
   System.Boolean logic_uScriptCon_CompareBool_False_795 = true;
   uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_796 = new uScript_BossBaseDestroyBossEffect();
   System.Boolean logic_uScript_BossBaseDestroyBossEffect_Out_796 = true;
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_798 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_798 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_798 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_798 = (bool)(true);
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_801 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_801 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_801 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_801 = (bool)(true);
   /// <summary>
   /// Log groups 802, 803 and 804 start with an empty prefix, an empty Target array and an empty
   /// postfix. Groups 846 and 847 have the same shape.
   /// </summary>
   uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_802 = new uScriptAct_Log( );
   System.Object logic_uScriptAct_Log_Prefix_802 = (string)("");
   System.Object[] logic_uScriptAct_Log_Target_802 = new System.Object[]{};
   System.Object logic_uScriptAct_Log_Postfix_802 = (string)("");
   System.Boolean logic_uScriptAct_Log_Out_802 = true;
   uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_803 = new uScriptAct_Log( );
   System.Object logic_uScriptAct_Log_Prefix_803 = (string)("");
   System.Object[] logic_uScriptAct_Log_Target_803 = new System.Object[]{};
   System.Object logic_uScriptAct_Log_Postfix_803 = (string)("");
   System.Boolean logic_uScriptAct_Log_Out_803 = true;
   uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_804 = new uScriptAct_Log( );
   System.Object logic_uScriptAct_Log_Prefix_804 = (string)("");
   System.Object[] logic_uScriptAct_Log_Target_804 = new System.Object[]{};
   System.Object logic_uScriptAct_Log_Postfix_804 = (string)("");
   System.Boolean logic_uScriptAct_Log_Out_804 = true;
   /// <summary>
   /// SetFloat groups 806 and 807 have no fixed Value.
   /// </summary>
   uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_806 = new uScriptAct_SetFloat( );
   System.Boolean logic_uScriptAct_SetFloat_Out_806 = true;
   uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_807 = new uScriptAct_SetFloat( );
   System.Boolean logic_uScriptAct_SetFloat_Out_807 = true;
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_810 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_810 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_810 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_810 = (bool)(true);
   /// <summary>
   /// CompareBool groups 811 and 817.
   /// </summary>
   uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_811 = new uScriptCon_CompareBool( );
   System.Boolean logic_uScriptCon_CompareBool_True_811 = true;
   System.Boolean logic_uScriptCon_CompareBool_False_811 = true;
   uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_817 = new uScriptCon_CompareBool( );
   System.Boolean logic_uScriptCon_CompareBool_True_817 = true;
   System.Boolean logic_uScriptCon_CompareBool_False_817 = true;
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_820 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_820 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_820 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_820 = (bool)(true);
   /// <summary>
   /// Current-weak getters 823 and 867 list only an Out flag.
   /// </summary>
   uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_823 = new uScript_BossBaseGetCurrentWeak();
   System.Boolean logic_uScript_BossBaseGetCurrentWeak_Out_823 = true;
   /// <summary>
   /// Comparisons 826 and 827 use "R_wrist" and "L_wrist", the same texts as 179 and 190.
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_826 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_826 = (string)("");
   System.String logic_uScriptCon_CompareString_B_826 = (string)("R_wrist");
   bool logic_uScriptCon_CompareString_Same_826 = true;
   bool logic_uScriptCon_CompareString_Different_826 = true;
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_827 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_827 = (string)("");
   System.String logic_uScriptCon_CompareString_B_827 = (string)("L_wrist");
   bool logic_uScriptCon_CompareString_Same_827 = true;
   bool logic_uScriptCon_CompareString_Different_827 = true;
   /// <summary>
   /// Visibility groups 829, 832 and 833 list only an Out flag.
   /// </summary>
   uScript_BossBaseSetVisible logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_829 = new uScript_BossBaseSetVisible();
   System.Boolean logic_uScript_BossBaseSetVisible_Out_829 = true;
   uScript_BossBaseSetVisible logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_832 = new uScript_BossBaseSetVisible();
   System.Boolean logic_uScript_BossBaseSetVisible_Out_832 = true;
   uScript_BossBaseSetVisible logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_833 = new uScript_BossBaseSetVisible();
   System.Boolean logic_uScript_BossBaseSetVisible_Out_833 = true;
   /// <summary>
   /// SetFloat 834 has no fixed Value. SetFloat 836 uses 1.
   /// </summary>
   uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_834 = new uScriptAct_SetFloat( );
   System.Boolean logic_uScriptAct_SetFloat_Out_834 = true;
   uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_836 = new uScriptAct_SetFloat( );
   System.Single logic_uScriptAct_SetFloat_Value_836 = (float)(1);
   System.Boolean logic_uScriptAct_SetFloat_Out_836 = true;
   uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_838 = new uScriptAct_SetFloat( );
   System.Boolean logic_uScriptAct_SetFloat_Out_838 = true;
   uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_839 = new uScriptAct_SetFloat( );
   System.Boolean logic_uScriptAct_SetFloat_Out_839 = true;
   /// <summary>
   /// Comparison 842, B "reborn_LHand". It writes the H in capitals, while the state and transition
   /// names use "Lhand". Equality is case-sensitive, so "reborn_Lhand" would not match.
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_842 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_842 = (string)("");
   System.String logic_uScriptCon_CompareString_B_842 = (string)("reborn_LHand");
   bool logic_uScriptCon_CompareString_Same_842 = true;
   bool logic_uScriptCon_CompareString_Different_842 = true;
   /// <summary>
   /// Comparison 845, B "reborn_RHand", with the same capital H as 842.
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_845 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_845 = (string)("");
   System.String logic_uScriptCon_CompareString_B_845 = (string)("reborn_RHand");
   bool logic_uScriptCon_CompareString_Same_845 = true;
   bool logic_uScriptCon_CompareString_Different_845 = true;
   /// <summary>
   /// Log groups 846 and 847.
   /// </summary>
   uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_846 = new uScriptAct_Log( );
   System.Object logic_uScriptAct_Log_Prefix_846 = (string)("");
   System.Object[] logic_uScriptAct_Log_Target_846 = new System.Object[]{};
   System.Object logic_uScriptAct_Log_Postfix_846 = (string)("");
   System.Boolean logic_uScriptAct_Log_Out_846 = true;
   uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_847 = new uScriptAct_Log( );
   System.Object logic_uScriptAct_Log_Prefix_847 = (string)("");
   System.Object[] logic_uScriptAct_Log_Target_847 = new System.Object[]{};
   System.Object logic_uScriptAct_Log_Postfix_847 = (string)("");
   System.Boolean logic_uScriptAct_Log_Out_847 = true;
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_849 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_849 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_849 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_849 = (bool)(true);
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_851 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_851 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_851 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_851 = (bool)(true);
   /// <summary>
   /// CompareBool groups 853, 854, 856 and 858.
   /// </summary>
   uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_853 = new uScriptCon_CompareBool( );
   System.Boolean logic_uScriptCon_CompareBool_True_853 = true;
   System.Boolean logic_uScriptCon_CompareBool_False_853 = true;
   uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_854 = new uScriptCon_CompareBool( );
   System.Boolean logic_uScriptCon_CompareBool_True_854 = true;
   System.Boolean logic_uScriptCon_CompareBool_False_854 = true;
   uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_856 = new uScriptCon_CompareBool( );
   System.Boolean logic_uScriptCon_CompareBool_True_856 = true;
   System.Boolean logic_uScriptCon_CompareBool_False_856 = true;
   uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_858 = new uScriptCon_CompareBool( );
   System.Boolean logic_uScriptCon_CompareBool_True_858 = true;
   System.Boolean logic_uScriptCon_CompareBool_False_858 = true;
   /// <summary>
   /// SetBool 863.
   /// </summary>
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_863 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_863 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_863 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_863 = (bool)(true);
   /// <summary>
   /// Comparison 864, B "crown". Comparison 871 uses the same text.
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_864 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_864 = (string)("");
   System.String logic_uScriptCon_CompareString_B_864 = (string)("crown");
   bool logic_uScriptCon_CompareString_Same_864 = true;
   bool logic_uScriptCon_CompareString_Different_864 = true;
   /// <summary>
   /// Move-next-weak 865 uses targetName "head", the same text as comparison 870's B.
   /// </summary>
   uScript_BossBaseMoveNextWeak logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_865 = new uScript_BossBaseMoveNextWeak();
   System.String logic_uScript_BossBaseMoveNextWeak_targetName_865 = (string)("head");
   System.Boolean logic_uScript_BossBaseMoveNextWeak_Out_865 = true;
   uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_867 = new uScript_BossBaseGetCurrentWeak();
   System.Boolean logic_uScript_BossBaseGetCurrentWeak_Out_867 = true;
   /// <summary>
   /// Comparison 870, B "head".
   /// </summary>
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_870 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_870 = (string)("");
   System.String logic_uScriptCon_CompareString_B_870 = (string)("head");
   bool logic_uScriptCon_CompareString_Same_870 = true;
   bool logic_uScriptCon_CompareString_Different_870 = true;
   uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_871 = new uScriptCon_CompareString( );
   System.String logic_uScriptCon_CompareString_A_871 = (string)("");
   System.String logic_uScriptCon_CompareString_B_871 = (string)("crown");
   bool logic_uScriptCon_CompareString_Same_871 = true;
   bool logic_uScriptCon_CompareString_Different_871 = true;
   /// <summary>
   /// Lottery box 874 holds the number 7, weight 100 and frequency 1. Its numbers, weights and
   /// frequencies arrays have matching lengths, as in every box here.
   /// </summary>
   uScript_LotteryBoxCreate logic_uScript_LotteryBoxCreate_uScript_LotteryBoxCreate_874 = new uScript_LotteryBoxCreate();
   System.Int32[] logic_uScript_LotteryBoxCreate_numbers_874 = new System.Int32[]{(int)(7)};
   System.Single[] logic_uScript_LotteryBoxCreate_weights_874 = new System.Single[]{(float)(100)};
   System.Int32[] logic_uScript_LotteryBoxCreate_frequencies_874 = new System.Int32[]{(int)(1)};
   System.Boolean logic_uScript_LotteryBoxCreate_Out_874 = true;
   /// <summary>
   /// Box 875 holds the number 8 with a frequency of 0. Box 886 (number 6) also lists a frequency
   /// of 0.
   /// </summary>
   uScript_LotteryBoxCreate logic_uScript_LotteryBoxCreate_uScript_LotteryBoxCreate_875 = new uScript_LotteryBoxCreate();
   System.Int32[] logic_uScript_LotteryBoxCreate_numbers_875 = new System.Int32[]{(int)(8)};
   System.Single[] logic_uScript_LotteryBoxCreate_weights_875 = new System.Single[]{(float)(100)};
   /// <summary>
   /// The frequency is written as a plain 0, without the (int) cast the other entries use. Both
   /// forms give the int 0.
   /// </summary>
   System.Int32[] logic_uScript_LotteryBoxCreate_frequencies_875 = new System.Int32[]{0};
   System.Boolean logic_uScript_LotteryBoxCreate_Out_875 = true;
   /// <summary>
   /// Box 876 holds 2, 4 and 6 with weights 100 each and frequencies 1, 1 and 2. The frequencies
   /// sum to 4, and 6 has twice the count of each of the others.
   /// </summary>
   uScript_LotteryBoxCreate logic_uScript_LotteryBoxCreate_uScript_LotteryBoxCreate_876 = new uScript_LotteryBoxCreate();
   System.Int32[] logic_uScript_LotteryBoxCreate_numbers_876 = new System.Int32[]{(int)(2), (int)(4), (int)(6)};
   System.Single[] logic_uScript_LotteryBoxCreate_weights_876 = new System.Single[]{(float)(100), (float)(100), (float)(100)};
   System.Int32[] logic_uScript_LotteryBoxCreate_frequencies_876 = new System.Int32[]{(int)(1), (int)(1), (int)(2)};
   System.Boolean logic_uScript_LotteryBoxCreate_Out_876 = true;
   /// <summary>
   /// Box 880 holds 1 to 5, each with weight 100. The frequencies are 2, 2, 2, 2 and 4, summing to
   /// 12, and 5 gets the largest count.
   /// </summary>
   uScript_LotteryBoxCreate logic_uScript_LotteryBoxCreate_uScript_LotteryBoxCreate_880 = new uScript_LotteryBoxCreate();
   System.Int32[] logic_uScript_LotteryBoxCreate_numbers_880 = new System.Int32[]{(int)(1), (int)(2), (int)(3), (int)(4), (int)(5)};
   System.Single[] logic_uScript_LotteryBoxCreate_weights_880 = new System.Single[]{(float)(100), (float)(100), (float)(100), (float)(100), (float)(100)};
   System.Int32[] logic_uScript_LotteryBoxCreate_frequencies_880 = new System.Int32[]{(int)(2), (int)(2), (int)(2), (int)(2), (int)(4)};
   System.Boolean logic_uScript_LotteryBoxCreate_Out_880 = true;
   /// <summary>
   /// Box 882 holds 1, 3 and 6 with frequencies 1, 1 and 2, the same pattern as box 876 but with
   /// different numbers.
   /// </summary>
   uScript_LotteryBoxCreate logic_uScript_LotteryBoxCreate_uScript_LotteryBoxCreate_882 = new uScript_LotteryBoxCreate();
   System.Int32[] logic_uScript_LotteryBoxCreate_numbers_882 = new System.Int32[]{(int)(1), (int)(3), (int)(6)};
   System.Single[] logic_uScript_LotteryBoxCreate_weights_882 = new System.Single[]{(float)(100), (float)(100), (float)(100)};
   System.Int32[] logic_uScript_LotteryBoxCreate_frequencies_882 = new System.Int32[]{(int)(1), (int)(1), (int)(2)};
   System.Boolean logic_uScript_LotteryBoxCreate_Out_882 = true;
   /// <summary>
   /// Box 886 holds a single 6 with frequency 0.
   /// </summary>
   uScript_LotteryBoxCreate logic_uScript_LotteryBoxCreate_uScript_LotteryBoxCreate_886 = new uScript_LotteryBoxCreate();
   System.Int32[] logic_uScript_LotteryBoxCreate_numbers_886 = new System.Int32[]{(int)(6)};
   System.Single[] logic_uScript_LotteryBoxCreate_weights_886 = new System.Single[]{(float)(100)};
   System.Int32[] logic_uScript_LotteryBoxCreate_frequencies_886 = new System.Int32[]{0};
   System.Boolean logic_uScript_LotteryBoxCreate_Out_886 = true;
   /// <summary>
   /// Draw groups 890, 893, 896, 901, 902 and 905. That is six draw objects, the same count as the
   /// six box-create groups.
   /// </summary>
   uScript_LotteryBoxLot logic_uScript_LotteryBoxLot_uScript_LotteryBoxLot_890 = new uScript_LotteryBoxLot( );
   System.Boolean logic_uScript_LotteryBoxLot_Found_890 = true;
   System.Boolean logic_uScript_LotteryBoxLot_NotFound_890 = true;
   uScript_LotteryBoxLot logic_uScript_LotteryBoxLot_uScript_LotteryBoxLot_893 = new uScript_LotteryBoxLot( );
   System.Boolean logic_uScript_LotteryBoxLot_Found_893 = true;
   System.Boolean logic_uScript_LotteryBoxLot_NotFound_893 = true;
   uScript_LotteryBoxLot logic_uScript_LotteryBoxLot_uScript_LotteryBoxLot_896 = new uScript_LotteryBoxLot( );
   System.Boolean logic_uScript_LotteryBoxLot_Found_896 = true;
   System.Boolean logic_uScript_LotteryBoxLot_NotFound_896 = true;
   uScript_LotteryBoxLot logic_uScript_LotteryBoxLot_uScript_LotteryBoxLot_901 = new uScript_LotteryBoxLot( );
   System.Boolean logic_uScript_LotteryBoxLot_Found_901 = true;
   System.Boolean logic_uScript_LotteryBoxLot_NotFound_901 = true;
   uScript_LotteryBoxLot logic_uScript_LotteryBoxLot_uScript_LotteryBoxLot_902 = new uScript_LotteryBoxLot( );
   System.Boolean logic_uScript_LotteryBoxLot_Found_902 = true;
   System.Boolean logic_uScript_LotteryBoxLot_NotFound_902 = true;
   uScript_LotteryBoxLot logic_uScript_LotteryBoxLot_uScript_LotteryBoxLot_905 = new uScript_LotteryBoxLot( );
   System.Boolean logic_uScript_LotteryBoxLot_Found_905 = true;
   System.Boolean logic_uScript_LotteryBoxLot_NotFound_905 = true;
   /// <summary>
   /// Camera focus 908 has its position starting at (0, 0, 0), with zoom (float)(1000) and smooth
   /// true.
   /// </summary>
   uScript_SetCameraFocus logic_uScript_SetCameraFocus_uScript_SetCameraFocus_908 = new uScript_SetCameraFocus();
   UnityEngine.Vector3 logic_uScript_SetCameraFocus_position_908 = new Vector3();
   System.Single logic_uScript_SetCameraFocus_zoom_908 = (float)(1000);
   System.Boolean logic_uScript_SetCameraFocus_smooth_908 = (bool)(true);
   System.Boolean logic_uScript_SetCameraFocus_Immediate_908 = (bool)(true);
   /// <summary>
   /// Posture getter 909.
   /// </summary>
   uScript_BossBaseGetPosture logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_909 = new uScript_BossBaseGetPosture();
   System.Boolean logic_uScript_BossBaseGetPosture_Out_909 = true;
   /// <summary>
   /// SetInt 914 uses Value 2. It is the only SetInt here with a fixed value.
   /// </summary>
   uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_914 = new uScriptAct_SetInt( );
   System.Int32 logic_uScriptAct_SetInt_Value_914 = (int)(2);
   System.Boolean logic_uScriptAct_SetInt_Out_914 = true;
   /// <summary>
   /// Interruption 918 uses "stop", the same name as 483.
   /// </summary>
   uScript_RiseInterruption logic_uScript_RiseInterruption_uScript_RiseInterruption_918 = new uScript_RiseInterruption();
   System.String logic_uScript_RiseInterruption_signalName_918 = (string)("stop");
   System.Boolean logic_uScript_RiseInterruption_Out_918 = true;
   /// <summary>
   /// Transitions 919, 921 and 922 all use "host_change", three separate objects with one name.
   /// </summary>
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_919 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_919 = (string)("host_change");
   bool logic_uScript_BossBaseStateTransition_hostOnly_919 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_919 = true;
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_921 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_921 = (string)("host_change");
   bool logic_uScript_BossBaseStateTransition_hostOnly_921 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_921 = true;
   uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_922 = new uScript_BossBaseStateTransition();
   System.String logic_uScript_BossBaseStateTransition_name_922 = (string)("host_change");
   bool logic_uScript_BossBaseStateTransition_hostOnly_922 = (bool)(true);
   bool logic_uScript_BossBaseStateTransition_Out_922 = true;
   /// <summary>
   /// Life getters 925 and 934.
   /// </summary>
   uScript_BossBaseGetLife logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_925 = new uScript_BossBaseGetLife();
   System.Boolean logic_uScript_BossBaseGetLife_Out_925 = true;
   uScript_BossBaseGetLife logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_934 = new uScript_BossBaseGetLife();
   System.Boolean logic_uScript_BossBaseGetLife_Out_934 = true;
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_935 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_935 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_935 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_935 = (bool)(true);
   uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_937 = new uScriptAct_SetBool( );
   System.Boolean logic_uScriptAct_SetBool_Out_937 = true;
   System.Boolean logic_uScriptAct_SetBool_SetTrue_937 = (bool)(true);
   System.Boolean logic_uScriptAct_SetBool_SetFalse_937 = (bool)(true);
   /// <summary>
   /// ConvertVariable 939 and 943 each start Target as "" and use "," as the float group separator.
   /// </summary>
   uScriptAct_ConvertVariable logic_uScriptAct_ConvertVariable_uScriptAct_ConvertVariable_939 = new uScriptAct_ConvertVariable( );
   System.Object logic_uScriptAct_ConvertVariable_Target_939 = (string)("");
   System.String logic_uScriptAct_ConvertVariable_FloatGroupSeparator_939 = (string)(",");
   System.Boolean logic_uScriptAct_ConvertVariable_Out_939 = true;
   /// <summary>
   /// CompareInt 942 and 944 have no fixed operands.
   /// </summary>
   uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_942 = new uScriptCon_CompareInt( );
   System.Boolean logic_uScriptCon_CompareInt_GreaterThan_942 = true;
   System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_942 = true;
   System.Boolean logic_uScriptCon_CompareInt_EqualTo_942 = true;
   System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_942 = true;
   System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_942 = true;
   System.Boolean logic_uScriptCon_CompareInt_LessThan_942 = true;
   uScriptAct_ConvertVariable logic_uScriptAct_ConvertVariable_uScriptAct_ConvertVariable_943 = new uScriptAct_ConvertVariable( );
   System.Object logic_uScriptAct_ConvertVariable_Target_943 = (string)("");
   System.String logic_uScriptAct_ConvertVariable_FloatGroupSeparator_943 = (string)(",");
   System.Boolean logic_uScriptAct_ConvertVariable_Out_943 = true;
   uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_944 = new uScriptCon_CompareInt( );
   System.Boolean logic_uScriptCon_CompareInt_GreaterThan_944 = true;
   System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_944 = true;
   System.Boolean logic_uScriptCon_CompareInt_EqualTo_944 = true;
   System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_944 = true;
   System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_944 = true;
   System.Boolean logic_uScriptCon_CompareInt_LessThan_944 = true;
   /// <summary>
   /// Starts empty. Its suffix, 178, sits just below comparison 179's "R_wrist".
   /// </summary>
   System.String event_UnityEngine_GameObject_targetName_178 = string.Empty;
   /// <summary>
   /// Starts empty. It pairs with local_signal and with the string comparisons, whose A texts also
   /// start as "".
   /// </summary>
   System.String event_UnityEngine_GameObject_Signal_283 = string.Empty;
   
   /// <summary>
   /// The body is empty. Every field above gets its value from an initializer, which C# runs in
   /// declaration order before this body. Code added here runs after all of them and can overwrite
   /// any default.
   /// </summary>
   public boss_008_body_logic()
   {}
}
