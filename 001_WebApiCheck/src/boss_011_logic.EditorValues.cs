/*
 * Pushes the current value of each variable held by this boss logic object to
 * uScript_MasterComponent.LatestMasterComponent through the one method, UpdateEditorValues. Each
 * variable goes out as a pair of back-to-back UpdateNodeValue calls. The first call uses a key
 * made of "boss_011_logic.uscript:" plus the variable's name, and the second uses an opaque key
 * string, both with the same value expression. The method only reads fields and assigns none of
 * them, so calling it leaves the object's own state unchanged. Value-type fields (float, int,
 * bool, long, Vector3) are boxed by the (object) cast, so the receiver gets a copy taken at call
 * time, while reference-typed fields pass the reference itself.
 */
using UnityEngine;

public partial class boss_011_logic : uScriptLogic
{

/// <summary>
/// Takes no arguments and returns nothing; its whole effect is the run of UpdateNodeValue calls
/// below, executed in source order. LatestMasterComponent is read again on every line rather than
/// cached once, so each call goes to whatever that static member yields at that moment. The method
/// expects it to be non-null: if it is null, the first member access throws a
/// NullReferenceException and none of the later keys receive a value.
/// </summary>
private void UpdateEditorValues()
{
// The (object) cast boxes the float, copying its current value. For example, if
// local_rotSpeed_System_Single holds 2.5f, the component receives a boxed 2.5f, and setting the
// field to 4f afterwards does not change what was already passed until this method runs again.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:rotSpeed", (object)local_rotSpeed_System_Single );
// Same value expression as the line above, sent under the second key of the pair. Because the cast
// runs again, a new box is made, so both keys get equal but separate copies of the float rather
// than one shared object.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "15c63603-75d2-4cc8-8aa7-bdb2294ca9e9", (object)local_rotSpeed_System_Single );
// The int counter is boxed as System.Int32, so whatever reads it back must unbox it as int. The
// key suffix "atk4_cnt" is the field name with the "local_" prefix and the "_System_Int32" type
// tag removed.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:atk4_cnt", (object)local_atk4_cnt_System_Int32 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "49d8f8b4-163b-4f92-98cf-0b4a44595842", (object)local_atk4_cnt_System_Int32 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:atk5_cnt", (object)local_atk5_cnt_System_Int32 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "ae769f9a-2785-48e9-bff9-aee9176e2826", (object)local_atk5_cnt_System_Int32 );
// local_atk_range_System_Single and local_ATK_range_System_Single (sent further down) are two
// separate fields whose names differ only in letter case. C# identifiers and string keys are
// case-sensitive, so ":atk_range" and ":ATK_range" are distinct keys that can carry different
// values.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:atk_range", (object)local_atk_range_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "3fd0c362-5c75-4213-afd8-46d5416de3f4", (object)local_atk_range_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:atk6_cnt", (object)local_atk6_cnt_System_Int32 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "c43c7459-6375-4e33-ae9d-daf604cbbdb3", (object)local_atk6_cnt_System_Int32 );
// moveSpeed here and move_speed further down are separate float fields with separate keys.
// Changing one does not change the value sent for the other.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:moveSpeed", (object)local_moveSpeed_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "e84da50b-3bd1-4423-9d1c-a23f7854f5fb", (object)local_moveSpeed_System_Single );
// right_target, left_target and none_target are three independent booleans, each sent as its own
// boxed bool. The method does not check them against each other, so any combination, including all
// true or all false, is passed through exactly as stored.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:right_target", (object)local_right_target_System_Boolean );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "76aa465e-6f25-4d9a-9fd9-6e134a7e416b", (object)local_right_target_System_Boolean );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:left_target", (object)local_left_target_System_Boolean );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "292a7eb9-976d-47da-bb8c-8b8892f2d820", (object)local_left_target_System_Boolean );
// The atkN_act_wait floats and the plain act_wait below are separate fields, each sent with its
// own key. The method copies them out without clamping or reordering, so zero or negative values
// reach the component unchanged.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:atk1_act_wait", (object)local_atk1_act_wait_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "8e7c7824-0abc-437f-95f8-c8c3c1182866", (object)local_atk1_act_wait_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:atk2_act_wait", (object)local_atk2_act_wait_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "687e31ec-8320-48e6-983f-3de66bf77af3", (object)local_atk2_act_wait_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:atk3_act_wait", (object)local_atk3_act_wait_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "47e27206-133f-4d16-95b7-b0b428d3a970", (object)local_atk3_act_wait_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:act_wait", (object)local_act_wait_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "116dfdda-71d8-4b1b-93ad-e46bab6bd8b2", (object)local_act_wait_System_Single );
// The suffix pattern holds for every pair: atk4_act_wait in the field name gives ":atk4_act_wait"
// in the key. Renaming a field therefore means editing the key string by hand, because nothing
// derives the string from the identifier.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:atk4_act_wait", (object)local_atk4_act_wait_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "047d7203-7bdd-4019-800e-7d6ffb523eb0", (object)local_atk4_act_wait_System_Single );
// The key ":atk5a_act_wait" keeps the letter after the digit exactly as it appears in the field
// name, so it must be matched character for character by anything that looks the value up.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:atk5a_act_wait", (object)local_atk5a_act_wait_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "888b747e-3f0e-4359-a43f-2c9093dd62a7", (object)local_atk5a_act_wait_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:atk6_act_wait", (object)local_atk6_act_wait_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "23521cb9-dc51-4d54-98dd-d43d078bb98e", (object)local_atk6_act_wait_System_Single );
// The field name starts with "local_" followed by "_atk_ID", so stripping the prefix leaves a
// leading underscore and the key becomes "boss_011_logic.uscript:_atk_ID". A key written without
// that underscore would be a different key.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:_atk_ID", (object)local__atk_ID_System_Int32 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "65a755ea-ae58-4722-aa1e-fcd17b5276bc", (object)local__atk_ID_System_Int32 );
// BossBase is a reference type, so the cast passes a reference to the same object the field points
// at, not a copy. Changes made later to that object's members are visible through the reference
// already passed; if the field is null, the call receives a null reference.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:myBoss", (object)local_myBoss_BossBase );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "8b0c9dd1-fcaa-4283-b2d7-6b2fc7b65dc1", (object)local_myBoss_BossBase );
// Upper-case counterpart of atk_range sent earlier; both are floats, and their order in the method
// is the only link between them here.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:ATK_range", (object)local_ATK_range_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "e900c5bc-d2a0-472d-b892-ba401bb284b8", (object)local_ATK_range_System_Single );
// Vector3 is a struct in UnityEngine, so boxing copies all three components. For example, a stored
// (0, 5, -10) reaches the component as that exact triple, and moving the vector later changes
// nothing already sent.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:first_camera_pos", (object)local_first_camera_pos_UnityEngine_Vector3 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "fdf1bb2e-9a24-46c0-9303-54c39b990f84", (object)local_first_camera_pos_UnityEngine_Vector3 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:step_speed", (object)local_step_speed_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "9346520c-e71c-4867-9ab1-423319728d18", (object)local_step_speed_System_Single );
// Numeric-named string variable: the key suffix is simply "398", taken from the field name as
// written. A string is a reference type, so the cast passes the reference; a null field passes
// null as the value.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:398", (object)local_398_System_String );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "e8fdee6a-1be1-4b9c-916e-8accf7d02bab", (object)local_398_System_String );
// jump_speed here and jump sent further down are separate float fields under separate keys.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:jump_speed", (object)local_jump_speed_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "599baa9a-9b8e-42a4-8d18-d2092c6e52c9", (object)local_jump_speed_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:move_speed", (object)local_move_speed_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "ffa6113e-1b54-422c-aff8-3d31258e7c46", (object)local_move_speed_System_Single );
// The chg floats (special_chg, ATK_Larm_chg, ATK_Rarm_chg, ATK_tail_chg, breath_chg, chg_time)
// each have their own field and key pair. Updating one does not update the others.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:special_chg", (object)local_special_chg_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "98a1c8c8-9128-40ae-85ba-8b6192c3feb7", (object)local_special_chg_System_Single );
// down_wait is sent as a snapshot like the other floats, so a value changed between two runs of
// this method only shows up after the next run.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:down_wait", (object)local_down_wait_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "226f6773-7dec-42a5-a61d-b6b8c2016979", (object)local_down_wait_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:ATK_Larm_chg", (object)local_ATK_Larm_chg_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "b17394ea-e6a1-41e9-86e0-abaa3cad1e79", (object)local_ATK_Larm_chg_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:ATK_Rarm_chg", (object)local_ATK_Rarm_chg_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "c613ad67-66ef-4cda-8483-77310cf083c0", (object)local_ATK_Rarm_chg_System_Single );
// Another numeric-named pair: local_514_System_Single becomes the key suffix "514", and
// local_516_System_Single on the next pair becomes "516". The number is used only as a name here
// and plays no part in any calculation.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:514", (object)local_514_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "3318537c-f17d-4863-be55-b5b5bb990f04", (object)local_514_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:516", (object)local_516_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "c5796371-0ea6-4a21-9db9-4b5bd1b7c9bb", (object)local_516_System_Single );
// BossEffectBody fields are passed by reference, so both keys in a pair refer to the very same
// object, unlike boxed value types, which get two separate copies.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:eff_atk_breath_m", (object)local_eff_atk_breath_m_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "97d67e72-6378-4677-a48f-1f6d54413c58", (object)local_eff_atk_breath_m_BossEffectBody );
// eff_atk_breath_m and eff_m_atk_breath are two different fields whose names use the same words in
// a different order, so they produce two distinct keys.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:eff_m_atk_breath", (object)local_eff_m_atk_breath_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "9e38377f-fd0d-4339-ad49-c27a57e23e5a", (object)local_eff_m_atk_breath_BossEffectBody );
// ai_level_2 is sent as a float snapshot; the method does not test or branch on it, so every value
// is forwarded regardless of range.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:ai_level_2", (object)local_ai_level_2_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "b0f9d374-9e00-4946-8dea-dc0eab911b78", (object)local_ai_level_2_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:ATK_tail_chg", (object)local_ATK_tail_chg_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "22aa7f14-3c93-40e0-8ce5-bf08f0effee3", (object)local_ATK_tail_chg_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_atk_brbr", (object)local_p_atk_brbr_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "20e4dc0b-cb50-4563-84f9-fc723d9db4fa", (object)local_p_atk_brbr_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:eff_atk_brbr", (object)local_eff_atk_brbr_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "a5c8e2fe-9763-421e-843d-ee292677fdd3", (object)local_eff_atk_brbr_BossEffectBody );
// chg_time is a float like the other timers; a value of 0 or less is forwarded as is, since
// nothing here validates it.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:chg_time", (object)local_chg_time_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "66af7c85-a3a5-4256-a025-cba3241cfc6d", (object)local_chg_time_System_Single );
// The breathNN effect references are sent in the order 03, 01, 06, 07, 04, 02, 05. Order matters
// only for the sequence of calls, because each key is independent of the others.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:breath03", (object)local_breath03_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "aedfc72d-bd20-41ae-9872-9e584e5f2a70", (object)local_breath03_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:breath01", (object)local_breath01_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "a2f962f8-8edf-487c-a8cd-b34c869671cc", (object)local_breath01_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:breath06", (object)local_breath06_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "904bf9b6-5146-470a-b543-2e2ca38c91ce", (object)local_breath06_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:breath07", (object)local_breath07_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "e91b8495-c709-4bd9-82ba-d92ed34a80b7", (object)local_breath07_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:breath04", (object)local_breath04_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "92329d8c-666c-4075-8285-79ded5a36306", (object)local_breath04_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:breath02", (object)local_breath02_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "78e745cd-d1ab-4445-9d2f-fcbaaad153ac", (object)local_breath02_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:breath05", (object)local_breath05_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "185ddb12-8fee-48f0-afa3-6494168afb8c", (object)local_breath05_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_atk_breath_m", (object)local_p_atk_breath_m_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "50e45541-0b22-4a31-8f41-b8fdbf74e9c3", (object)local_p_atk_breath_m_BossEffectBody );
// m_atk_breath and p_atk_breath_m are separate BossEffectBody fields, each passed as its own
// reference under its own keys.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:m_atk_breath", (object)local_m_atk_breath_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "6c949394-df48-4ec1-a5ec-3620d2629bc1", (object)local_m_atk_breath_BossEffectBody );
// The element field is a float, so it is boxed as System.Single and must be read back as float,
// not int.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:element", (object)local_element_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "8a18ff8b-15a4-49ee-b075-a8111eba4d63", (object)local_element_System_Single );
// Int64 pair: the cast boxes a System.Int64. Unboxing in C# must use the exact boxed type, so
// reading this back as int throws an InvalidCastException; it has to be read as long and then
// converted.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:751", (object)local_751_System_Int64 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "7ce1e9cb-bef4-4266-ac33-8ab1be9acfba", (object)local_751_System_Int64 );
// Same Int64 rule as the pair above. For example, a stored 752L field value of 3000000000 fits in
// a long and is forwarded intact, where an int could not hold it.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:752", (object)local_752_System_Int64 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "8b846afa-4598-4b4c-ab1b-bbb3a1c2f6fc", (object)local_752_System_Int64 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:761", (object)local_761_System_Int64 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "fc9a9d1f-4ec9-4658-a280-7908ada9ed3c", (object)local_761_System_Int64 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:762", (object)local_762_System_Int64 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "007883c3-de14-4e3e-ae09-024ce7cd21bd", (object)local_762_System_Int64 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:770", (object)local_770_System_Int64 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "d03cdadc-0b75-427b-a425-58a668cf18a6", (object)local_770_System_Int64 );
// result_life, now_life and later_life are sent one after another as three independent floats. The
// method computes nothing from them, so result_life is forwarded as stored, not derived from the
// other two here.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:result_life", (object)local_result_life_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "df91eba7-9c9a-4d98-8940-02d0df9781a2", (object)local_result_life_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:now_life", (object)local_now_life_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "52a92936-850d-4a4b-a5f1-9ac21a22ecfe", (object)local_now_life_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:later_life", (object)local_later_life_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "a9140e2a-7e08-4703-b28a-4b934dde16e1", (object)local_later_life_System_Single );
// A further Int64 pair, under the same exact-type unboxing rule as the other long fields.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:777", (object)local_777_System_Int64 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "9abba275-fd69-4e06-8308-f7af9cd1f9b0", (object)local_777_System_Int64 );
// The p_chg_L, p_chg_R and their cancel counterparts are four separate BossEffectBody references,
// each sent under its own key pair. A null reference in any of them is forwarded as null without
// affecting the others.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_chg_L", (object)local_p_chg_L_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "e200282c-fc0d-4a6a-a27b-c658bf11e189", (object)local_p_chg_L_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_chg_R", (object)local_p_chg_R_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "83e95a88-a653-4a11-bda9-c0124f6db390", (object)local_p_chg_R_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_chg_Lcancel", (object)local_p_chg_Lcancel_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "76ef93e6-2329-41a2-b15d-1e1541f08140", (object)local_p_chg_Lcancel_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_chg_Rcancel", (object)local_p_chg_Rcancel_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "4ee5dcc1-7fb7-4699-a6b2-3c9d380ca867", (object)local_p_chg_Rcancel_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:eff_m_chg_L", (object)local_eff_m_chg_L_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "a52986cb-5148-4007-b6b5-7fbfd048eb6f", (object)local_eff_m_chg_L_BossEffectBody );
// eff_wing_R is sent between the two eff_m_chg entries, not next to eff_wing_L. Lookup by key does
// not depend on this interleaving, so the order can change without changing the values.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:eff_wing_R", (object)local_eff_wing_R_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "92b5aa90-f087-4537-b8b8-260d24136adf", (object)local_eff_wing_R_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:eff_m_chg_R", (object)local_eff_m_chg_R_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "1f321c97-c3f1-4333-8f32-8bc7b73963de", (object)local_eff_m_chg_R_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:eff_wing_L", (object)local_eff_wing_L_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "bfe08540-9d16-4f33-84f2-c0a6e000a109", (object)local_eff_wing_L_BossEffectBody );
// eff_chg_cancel is a separate reference from p_chg_Lcancel and p_chg_Rcancel above, with its own
// key pair.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:eff_chg_cancel", (object)local_eff_chg_cancel_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "060c2565-5f69-43c5-bca2-dd53ff6495d4", (object)local_eff_chg_cancel_BossEffectBody );
// atk1_cnt to atk3_cnt come after atk4_cnt to atk6_cnt sent at the top. Calls run in source order,
// not numeric order, so a reader that runs between calls could see the higher counters refreshed
// first.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:atk1_cnt", (object)local_atk1_cnt_System_Int32 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "05916930-dfa5-4d6e-b549-d994071b2541", (object)local_atk1_cnt_System_Int32 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:atk2_cnt", (object)local_atk2_cnt_System_Int32 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "e47cebff-6701-40b4-9c25-9e7e4d843992", (object)local_atk2_cnt_System_Int32 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:atk3_cnt", (object)local_atk3_cnt_System_Int32 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "e01f9900-4cf5-4d03-babf-0102f539eed0", (object)local_atk3_cnt_System_Int32 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:none_target", (object)local_none_target_System_Boolean );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "ab14d420-7e63-4359-9d75-5c8cf5402707", (object)local_none_target_System_Boolean );
// random_int forwards whatever integer is stored at call time. No random number is drawn here, so
// two runs without an assignment in between send the same value.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:random_int", (object)local_random_int_System_Int32 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "42219f51-79a3-4df1-93ad-e637948aa400", (object)local_random_int_System_Int32 );
// ATK_int is a separate int field from the atk counters and from _atk_ID, each with its own keys.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:ATK_int", (object)local_ATK_int_System_Int32 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "4d46b7d3-91db-4895-a630-f2124feda862", (object)local_ATK_int_System_Int32 );
// rotate_speed, rotSpeed (sent first) and turn_speed (sent below) are three distinct float fields,
// so the component receives three independent values.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:rotate_speed", (object)local_rotate_speed_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "868b8fba-444e-4314-a317-6c386319106c", (object)local_rotate_speed_System_Single );
// Numeric-named float; the key suffix is "964" exactly as in the field name.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:964", (object)local_964_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "14dee433-9b76-441f-9906-c3e78028771d", (object)local_964_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:turn_speed", (object)local_turn_speed_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "9a4ff3e2-481a-47a2-8645-82f56c006af6", (object)local_turn_speed_System_Single );
// The tail herald references are sent in the order 3, 2, 1. Each is its own field, and each is
// passed as a reference.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_tail_herald3", (object)local_p_tail_herald3_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "05087d32-cf15-402a-9f11-73ec6d661ca3", (object)local_p_tail_herald3_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_tail_herald2", (object)local_p_tail_herald2_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "b16af6ec-e8e9-40e5-a132-fcb97e955808", (object)local_p_tail_herald2_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_tail_herald1", (object)local_p_tail_herald1_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "43825228-25cd-4523-b5d9-49248ea384ce", (object)local_p_tail_herald1_BossEffectBody );
// weak_waist is a bool and is boxed as System.Boolean, so it must be read back as bool.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:weak_waist", (object)local_weak_waist_System_Boolean );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "d10ee3bc-72f5-4388-9240-eeb8f93cfd5b", (object)local_weak_waist_System_Boolean );
// The breath herald references go out in the order 5, 1, 7, 4, 6, 3, 2. The digit in each key
// comes straight from its field name, so keys and fields pair up one to one whatever the order.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_breath_herald5", (object)local_p_breath_herald5_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "67203a1e-f347-4b5a-adee-eda9acab4209", (object)local_p_breath_herald5_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_breath_herald1", (object)local_p_breath_herald1_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "86c5705f-56a6-446c-aa27-e84cd0e10e8d", (object)local_p_breath_herald1_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_breath_herald7", (object)local_p_breath_herald7_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "88818103-812e-415e-a3b1-722335f9df5b", (object)local_p_breath_herald7_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_breath_herald4", (object)local_p_breath_herald4_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "a0a2452d-906e-4aa7-aac7-d71ccc579b89", (object)local_p_breath_herald4_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_breath_herald6", (object)local_p_breath_herald6_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "fb9897c9-ba89-49d0-a9ea-5a08a4bd14f5", (object)local_p_breath_herald6_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_breath_herald3", (object)local_p_breath_herald3_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "3de6759a-9e5a-42e6-b507-ed67ca9a9ff1", (object)local_p_breath_herald3_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_breath_herald2", (object)local_p_breath_herald2_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "ea03360b-34bb-477e-8a13-61592c8eabf9", (object)local_p_breath_herald2_BossEffectBody );
// breath_chg is a float field separate from the breathNN effect references, despite the shared
// prefix.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:breath_chg", (object)local_breath_chg_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "b0f5e281-91de-4fc3-9cc0-c6adc00f571a", (object)local_breath_chg_System_Single );
// atk_cnt is a separate counter from atk1_cnt to atk6_cnt; the method does not sum or compare
// them.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:atk_cnt", (object)local_atk_cnt_System_Int32 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "2d424b19-aacc-4351-8eec-24ac7a3b266c", (object)local_atk_cnt_System_Int32 );
// jump_trigger is forwarded as a boxed bool snapshot. Reading the field here does not reset it, so
// a true value stays true until something else assigns it.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:jump_trigger", (object)local_jump_trigger_System_Boolean );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "f0f622d4-1213-4219-9ca7-6cf0755e6513", (object)local_jump_trigger_System_Boolean );
// The numeric-named floats 1218, 1232, 1249 and 1260 each keep their number as the key suffix,
// with one pair per field.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:1218", (object)local_1218_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "f5601a83-a0a2-4cfd-ab6a-9dbb9c642c93", (object)local_1218_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:1232", (object)local_1232_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "705a5841-75c4-4f31-bbea-827d9f49eb91", (object)local_1232_System_Single );
// String field named by number; its reference is passed, and the text is not examined or altered
// here.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:1241", (object)local_1241_System_String );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "adb6d333-20ac-4cfe-b928-53b7919327df", (object)local_1241_System_String );
// jump is a float distinct from jump_speed and from the bool jump_trigger, with its own key pair.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:jump", (object)local_jump_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "e005f906-3f85-4935-822e-6a60cfad99ff", (object)local_jump_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:1249", (object)local_1249_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "a312f85b-cdd6-4a5e-9db2-7f7e1bd4ab61", (object)local_1249_System_Single );
// position_far has no "local_" prefix or type tag, so its key suffix is the field name unchanged.
// The cast boxes it if it is a value type and passes the reference if it is not.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:position_far", (object)position_far );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "cdb4bb05-cce4-4368-90f8-85b5f5a4f0d1", (object)position_far );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:1260", (object)local_1260_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "e21a8659-58e8-416b-8e3a-d5dbe44f7c61", (object)local_1260_System_Single );
// The special herald references run in the order 2, 7, 3, 4, 6, 5, 8, 1, 9, 10.
// ":p_special_herald1" and ":p_special_herald10" are different strings, so herald 10 never shares
// a key with herald 1.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_special_herald2", (object)local_p_special_herald2_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "caa169f3-0c4f-484b-bbbc-9713ccc9e61e", (object)local_p_special_herald2_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_special_herald7", (object)local_p_special_herald7_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "d07cadf1-1ebb-4287-8c4a-8ebc607b4b4a", (object)local_p_special_herald7_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_special_herald3", (object)local_p_special_herald3_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "92bc616c-a5c0-4ad7-910d-4e2ff30efc50", (object)local_p_special_herald3_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_special_herald4", (object)local_p_special_herald4_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "ae75491d-f539-43d5-ab5a-d0765ee9ec6f", (object)local_p_special_herald4_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_special_herald6", (object)local_p_special_herald6_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "d6f226db-8137-403e-8fe0-ec08b2ad55b2", (object)local_p_special_herald6_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_special_herald5", (object)local_p_special_herald5_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "4402dd71-4b04-44bc-9dd7-584ec6662e1d", (object)local_p_special_herald5_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_special_herald8", (object)local_p_special_herald8_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "6acb3358-94a2-4a5c-a390-818e52c826da", (object)local_p_special_herald8_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_special_herald1", (object)local_p_special_herald1_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "af4bfd5b-e3ca-4073-94f2-cb44dbff7d9b", (object)local_p_special_herald1_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_special_herald9", (object)local_p_special_herald9_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "c9f8462f-928b-4c57-b2c6-e9ff7e8acbf8", (object)local_p_special_herald9_BossEffectBody );
// Tenth special herald; its key ends in "10", matching the field name digit for digit.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_special_herald10", (object)local_p_special_herald10_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "c74d502c-e32b-432b-b641-87b86b51cea1", (object)local_p_special_herald10_BossEffectBody );
// The Larm herald references and p_Larm1 to p_Larm3 are separate BossEffectBody fields, each
// passed as a reference under its own keys.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_Larm_herald1", (object)local_p_Larm_herald1_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "ff0339a0-e970-42ff-8b23-a6674ab756be", (object)local_p_Larm_herald1_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_Larm_herald3", (object)local_p_Larm_herald3_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "feb2271f-b087-4784-8653-84d4039d34f1", (object)local_p_Larm_herald3_BossEffectBody );
// p_Larm3 comes before p_Larm1 and p_Larm2 here; the values are independent of this order.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_Larm3", (object)local_p_Larm3_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "47d86f69-2495-4421-adc6-d36ad1bd1438", (object)local_p_Larm3_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_Larm1", (object)local_p_Larm1_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "cd9d5578-a695-4af7-9bc1-9d1dfc1f1db8", (object)local_p_Larm1_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_Larm2", (object)local_p_Larm2_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "cbc96030-3946-4da9-8cb0-516e89a1c31e", (object)local_p_Larm2_BossEffectBody );
// The p_special_* and m_special_* direction fields (L, R, 45L, 45R, 135L, 135R, overL, overR,
// front, back) each get one key pair. The p_ and m_ versions with the same suffix are still two
// different fields and two different keys.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_special_overL", (object)local_p_special_overL_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "04f8c3a7-577e-40b2-9739-7eff53cdbfca", (object)local_p_special_overL_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:m_special_135L", (object)local_m_special_135L_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "679c3b42-3819-4347-b027-73299b10c647", (object)local_m_special_135L_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_special_135L", (object)local_p_special_135L_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "95df6884-f9af-4bce-bea0-023c64459475", (object)local_p_special_135L_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:m_special_135R", (object)local_m_special_135R_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "944979fa-0285-4ded-90fd-298fa7f13d1c", (object)local_m_special_135R_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:m_special_overR", (object)local_m_special_overR_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "c7532dfa-095b-42b7-abd6-1e57de08277a", (object)local_m_special_overR_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:m_special_back", (object)local_m_special_back_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "0191023d-6e95-4f90-abf6-7afcce05a706", (object)local_m_special_back_BossEffectBody );
// p_special_L and m_special_L share the "special_L" suffix but differ in prefix, so the component
// stores them under separate keys.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_special_L", (object)local_p_special_L_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "29f8b4af-24f7-41ed-b7c0-b2364ded3a38", (object)local_p_special_L_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_special_front", (object)local_p_special_front_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "1ae8e013-7d66-4293-8131-4f521829649f", (object)local_p_special_front_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_special_45R", (object)local_p_special_45R_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "8360343e-2aa3-405f-b76c-ecd8cc528b53", (object)local_p_special_45R_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_special_back", (object)local_p_special_back_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "f77ecaf6-8fad-4d2c-8f1d-97fd31af8478", (object)local_p_special_back_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:m_special_overL", (object)local_m_special_overL_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "ee2f43b9-0313-4973-b1ef-6999cba0b3d4", (object)local_m_special_overL_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_special_135R", (object)local_p_special_135R_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "f89bddc9-1a22-4b77-b421-84eb78a9f23e", (object)local_p_special_135R_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_special_45L", (object)local_p_special_45L_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "55c06eb1-67c6-4e91-809c-4bf5ee40b7e3", (object)local_p_special_45L_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_special_overR", (object)local_p_special_overR_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "ebd1942e-589d-4480-af54-fbbe31fb0435", (object)local_p_special_overR_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:p_special_R", (object)local_p_special_R_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "59387288-2a97-4e97-bf1d-0d1a2095862f", (object)local_p_special_R_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:m_special_R", (object)local_m_special_R_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "3cf9ee72-7507-49a6-bce7-44e008a56c6d", (object)local_m_special_R_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:m_special_L", (object)local_m_special_L_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "d4743f1d-e71c-4de2-a9c4-7b37e220d779", (object)local_m_special_L_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:m_special_45R", (object)local_m_special_45R_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "596b74a9-10c7-40f2-954f-e01ef5a79a9c", (object)local_m_special_45R_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:m_special_45L", (object)local_m_special_45L_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "29e7d115-4877-46b9-b524-2179574a56ef", (object)local_m_special_45L_BossEffectBody );
// m_special_front is the last of the direction effects; after it the method moves on to non-effect
// fields.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:m_special_front", (object)local_m_special_front_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "116bb319-e81a-442f-8784-e67351e73d7c", (object)local_m_special_front_BossEffectBody );
// signal is a string field; its reference is passed unchanged, and a null field passes null.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:signal", (object)local_signal_System_String );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "c8a4111e-ceaf-486b-bced-f64dec955362", (object)local_signal_System_String );
// atk_wait is distinct from act_wait and the atkN_act_wait floats; a one-letter difference in the
// name gives a different key.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:atk_wait", (object)local_atk_wait_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "8ee5c3f8-bae7-47bf-ac58-38823982a77c", (object)local_atk_wait_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:1404", (object)local_1404_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "ee163fb0-4f96-41b7-a6c2-201711b5e560", (object)local_1404_System_Single );
// AudioSource is a reference type, so the component receives a reference to the same audio
// component. It is not a snapshot of the component's playback state at call time.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:chg_sound", (object)local_chg_sound_UnityEngine_AudioSource );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "9f2ff552-acfa-4a9e-8455-16d8af488b7e", (object)local_chg_sound_UnityEngine_AudioSource );
// The arm_atk references (plain, L and R, each with an m_ variant) are six separate fields, sent
// in mixed order with one key pair each.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:m_arm_atk", (object)local_m_arm_atk_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "bfb9a3a0-e990-4a2d-93ff-46fc8a0c68a4", (object)local_m_arm_atk_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:m_arm_atk_L", (object)local_m_arm_atk_L_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "56a6d1ac-6fe5-4388-8a6e-b3d5e3a5a133", (object)local_m_arm_atk_L_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:arm_atk_R", (object)local_arm_atk_R_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "26c37c66-9d80-4966-9f9c-1e8406ad115a", (object)local_arm_atk_R_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:m_arm_atk_R", (object)local_m_arm_atk_R_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "8e5866c6-8df4-4691-9202-11cfcefd8852", (object)local_m_arm_atk_R_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:arm_atk_L", (object)local_arm_atk_L_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "68e8d05e-b2c9-4f8b-9fd8-f262bde203eb", (object)local_arm_atk_L_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:arm_atk", (object)local_arm_atk_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "d2f8980f-3b85-49f0-9409-686afc1453e5", (object)local_arm_atk_BossEffectBody );
// Numeric-named float; its key suffix is "1428".
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:1428", (object)local_1428_System_Single );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "192ec55a-057d-47ae-8824-ece6a71cf2f7", (object)local_1428_System_Single );
// eff_m_special and eff_atk_special are separate BossEffectBody references from the m_special_*
// and p_special_* direction fields.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:eff_m_special", (object)local_eff_m_special_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "c0ddad8a-33bc-4c15-ac31-cab1078aa4c7", (object)local_eff_m_special_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:eff_atk_special", (object)local_eff_atk_special_BossEffectBody );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "ddeaa8fa-9cf3-4ec2-812b-7ab3f866b76f", (object)local_eff_atk_special_BossEffectBody );
// target, like position_far, has no prefix or type tag, so its key suffix is just "target".
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:target", (object)target );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "ebe78541-c5cf-403f-8fa1-26aeacc84a47", (object)target );
// String field named by number, passed by reference like the other strings.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:1474", (object)local_1474_System_String );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "aee6a0ee-3c76-415c-960d-6a6f02859749", (object)local_1474_System_String );
// bossbase is a BossBase field separate from myBoss. Both are sent, and nothing here checks
// whether they point to the same object.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:bossbase", (object)local_bossbase_BossBase );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "9de3a156-f72d-4db2-aaf5-a78884dc6d14", (object)local_bossbase_BossBase );
// statehash is forwarded as a boxed int exactly as stored; no hash is computed in this method.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:statehash", (object)local_statehash_System_Int32 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "9a488d5f-9718-4f65-bb9a-2b0b18107159", (object)local_statehash_System_Int32 );
// Last pair before the method returns. A new variable needs its own pair of calls added here, with
// both keys written out, because the method has no loop or list to pick new fields up
// automatically.
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "boss_011_logic.uscript:2940", (object)local_2940_System_Int32 );
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue( "487c7383-a67e-4ac9-86f4-cd405582c385", (object)local_2940_System_Int32 );
}
}
