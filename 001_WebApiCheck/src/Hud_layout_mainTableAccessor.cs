/*
 * Reads float layout values from the hud_layout_main table. The constructor passes the JSON file
 * name and table name to reset, and each getter looks up a row by key through the inherited get
 * and returns one named column of that row. Every getter follows the same two steps, so a key with
 * no row yields 0 instead of an error, and callers cannot tell that apart from a stored 0. The
 * stored value is unboxed as double and then narrowed to float, so each column must hold a boxed
 * double; any other boxed type makes the cast throw InvalidCastException.
 */
using UnityEngine;

public class Hud_layout_mainTableAccessor : TableAccessorCore
{
	/// <summary>
	/// Each new instance calls reset with the same file and table names; the getters below take no
	/// table argument and rely on this binding.
	/// </summary>
	public Hud_layout_mainTableAccessor()
	{
		reset("hud_layout_main.json", "hud_layout_main");
	}

	// get method --- begin ---

	public float getL_none(string key)
	{
		// The key string is passed through unchanged, with no trimming or case folding here.
		var columnMap = get(key);
		// A missing row returns 0 instead of throwing, so a caller that must tell an absent row
		// from a real 0 has to check the row another way.
		if(columnMap == null) { return 0; }
		// The double cast first unboxes the stored double, then narrows it; for example 0.1 stored
		// as double comes back as the nearest float, about 0.100000001.
		return (float)(double)columnMap["l_none"];
	}

	public float getL_politic(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_politic"];
	}

	/// <summary>
	/// Reads l_politic_gran, a column separate from l_politic; nothing here derives one from the
	/// other, so both must be filled in the table.
	/// </summary>
	public float getL_politic_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_politic_gran"];
	}

	public float getL_view(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// The cast succeeds only when the cell holds a boxed double; a cell holding the string
		// "120" throws InvalidCastException instead of being parsed.
		return (float)(double)columnMap["l_view"];
	}

	public float getL_gvg_friendly_view(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// The friendly and enemy view columns are read from the same row by the same key, so one
		// lookup key selects both values.
		return (float)(double)columnMap["l_gvg_friendly_view"];
	}

	public float getL_gvg_enemy_view(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_gvg_enemy_view"];
	}

	public float getL_gvg_enemy_view_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// The _gran variant is an independent column; if it is left out of a row, the result
		// depends on how columnMap's indexer handles a missing name, not on the null check above.
		return (float)(double)columnMap["l_gvg_enemy_view_gran"];
	}

	public float getL_p_layout(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// Like every getter here, this repeats the row lookup on each call; a caller reading many
		// columns of one key pays one lookup per column.
		return (float)(double)columnMap["l_p_layout"];
	}

	public float getL_p_multi_upgrade(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_p_multi_upgrade"];
	}

	public float getL_p_multi_upgrade_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// Narrowing to float keeps about seven significant digits, so a stored 123.456789 comes
		// back as roughly 123.45679.
		return (float)(double)columnMap["l_p_multi_upgrade_gran"];
	}

	public float getL_p_multi_upgrade_popup(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_p_multi_upgrade_popup"];
	}

	public float getL_p_multi_upgrade_popup_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// The popup and popup_gran columns are read independently; a 0 from either may mean a
		// stored 0 or a missing row.
		return (float)(double)columnMap["l_p_multi_upgrade_popup_gran"];
	}

	public float getL_b_deck_vs(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// The b_deck getters cover one column per battle kind; each kind with a _gran form has its
		// own column and getter.
		return (float)(double)columnMap["l_b_deck_vs"];
	}

	public float getL_b_deck_vs_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_b_deck_vs_gran"];
	}

	public float getL_b_deck_revenge(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_b_deck_revenge"];
	}

	public float getL_b_deck_revenge_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// Integers stored in the table such as 40 come back exactly as 40f, since any integer up
		// to 16777216 fits a float without loss.
		return (float)(double)columnMap["l_b_deck_revenge_gran"];
	}

	public float getL_b_deck_quest(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_b_deck_quest"];
	}

	public float getL_b_deck_quest_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_b_deck_quest_gran"];
	}

	public float getL_b_deck_raid(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// Raid has no _gran column in this table, so there is no getL_b_deck_raid_gran to pair
		// with this getter.
		return (float)(double)columnMap["l_b_deck_raid"];
	}

	public float getL_b_deck_union_raid(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_b_deck_union_raid"];
	}

	public float getL_b_deck_coop(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// coop likewise has only this single column; callers wanting a _gran value for coop have
		// no getter here.
		return (float)(double)columnMap["l_b_deck_coop"];
	}

	public float getL_b_deck_mock(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_b_deck_mock"];
	}

	public float getL_b_deck_mock_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_b_deck_mock_gran"];
	}

	public float getL_b_deck_g_pvp(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// g_pvp and m_pvp are separate column families; each has a plain and a _gran column read
		// by its own getter.
		return (float)(double)columnMap["l_b_deck_g_pvp"];
	}

	public float getL_b_deck_g_pvp_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_b_deck_g_pvp_gran"];
	}

	public float getL_b_deck_m_pvp(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_b_deck_m_pvp"];
	}

	public float getL_b_deck_m_pvp_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_b_deck_m_pvp_gran"];
	}

	public float getL_b_coop_connect(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// The coop_connect column sits in the same row as the deck columns and is read by the same
		// key.
		return (float)(double)columnMap["l_b_coop_connect"];
	}

	public float getL_b_rental_vs(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// The b_rental getters mirror the b_deck family column for column, apart from coop, which
		// has no rental column here.
		return (float)(double)columnMap["l_b_rental_vs"];
	}

	public float getL_b_rental_vs_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_b_rental_vs_gran"];
	}

	public float getL_b_rental_revenge(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_b_rental_revenge"];
	}

	public float getL_b_rental_revenge_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_b_rental_revenge_gran"];
	}

	public float getL_b_rental_quest(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_b_rental_quest"];
	}

	public float getL_b_rental_quest_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// A negative stored value such as -12.5 passes through the casts unchanged, since both
		// double and float hold it exactly.
		return (float)(double)columnMap["l_b_rental_quest_gran"];
	}

	public float getL_b_rental_raid(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_b_rental_raid"];
	}

	public float getL_b_rental_union_raid(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// Like the deck raid columns, rental raid and union_raid have no _gran counterparts.
		return (float)(double)columnMap["l_b_rental_union_raid"];
	}

	public float getL_b_rental_mock(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_b_rental_mock"];
	}

	public float getL_b_rental_mock_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_b_rental_mock_gran"];
	}

	public float getL_b_rental_g_pvp(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_b_rental_g_pvp"];
	}

	public float getL_b_rental_g_pvp_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_b_rental_g_pvp_gran"];
	}

	public float getL_b_rental_m_pvp(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_b_rental_m_pvp"];
	}

	public float getL_b_rental_m_pvp_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_b_rental_m_pvp_gran"];
	}

	public float getL_battle(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// The battle family adds pvp, coop and the coop lobby columns beside the raid, mock and
		// pvp variants shared with deck and rental.
		return (float)(double)columnMap["l_battle"];
	}

	public float getL_battle_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_battle_gran"];
	}

	public float getL_battle_pvp(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_battle_pvp"];
	}

	public float getL_battle_pvp_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_battle_pvp_gran"];
	}

	public float getL_battle_raid(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// Returns 0 for a missing row, which is also a valid stored value, so a wrong key can go
		// unnoticed.
		return (float)(double)columnMap["l_battle_raid"];
	}

	public float getL_battle_union_raid(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_battle_union_raid"];
	}

	public float getL_battle_coop(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_battle_coop"];
	}

	public float getL_battle_mock(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_battle_mock"];
	}

	public float getL_battle_mock_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_battle_mock_gran"];
	}

	public float getL_battle_g_pvp(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// g_pvp battle values come from the same row as the other battle columns; only the column
		// name differs.
		return (float)(double)columnMap["l_battle_g_pvp"];
	}

	public float getL_battle_g_pvp_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_battle_g_pvp_gran"];
	}

	public float getL_battle_m_pvp(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_battle_m_pvp"];
	}

	public float getL_battle_m_pvp_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_battle_m_pvp_gran"];
	}

	public float getL_replay(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// The replay and gvg_replay columns are read separately; gvg_replay has no _gran form in
		// this table.
		return (float)(double)columnMap["l_replay"];
	}

	public float getL_replay_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_replay_gran"];
	}

	public float getL_gvg_replay(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_gvg_replay"];
	}

	public float getL_live_view(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// l_live_view and l_liveview_ready differ in spelling, and each getter uses its own exact
		// column name.
		return (float)(double)columnMap["l_live_view"];
	}

	public float getL_live_view_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_live_view_gran"];
	}

	public float getL_shop(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// Shop has a plain and a _gran column, following the same pattern as the other screen
		// entries.
		return (float)(double)columnMap["l_shop"];
	}

	public float getL_shop_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_shop_gran"];
	}

	public float getL_header(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// The header family includes quest, none_res and gvg variants; only header and
		// header_quest have _gran columns.
		return (float)(double)columnMap["l_header"];
	}

	public float getL_header_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_header_gran"];
	}

	public float getL_header_quest(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_header_quest"];
	}

	public float getL_header_quest_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_header_quest_gran"];
	}

	public float getL_header_none_res(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// none_res is a column of its own with no _gran pair; a missing row reads as 0 like the
		// others.
		return (float)(double)columnMap["l_header_none_res"];
	}

	public float getL_header_gvg(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_header_gvg"];
	}

	public float getL_area_select(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// Area select is read with the same unbox-then-narrow casts, so a non-numeric cell throws
		// instead of returning 0.
		return (float)(double)columnMap["l_area_select"];
	}

	public float getL_area_select_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_area_select_gran"];
	}

	public float getL_tutorial_1(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// The tutorial columns are numbered 1 to 8 with one getter each; a ninth step would need
		// its own column and getter.
		return (float)(double)columnMap["l_tutorial_1"];
	}

	public float getL_tutorial_2(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_tutorial_2"];
	}

	public float getL_tutorial_3(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_tutorial_3"];
	}

	public float getL_tutorial_4(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// Each tutorial getter repeats the same lookup, so reading all eight steps for one key
		// runs eight lookups.
		return (float)(double)columnMap["l_tutorial_4"];
	}

	public float getL_tutorial_5(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_tutorial_5"];
	}

	public float getL_tutorial_6(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_tutorial_6"];
	}

	public float getL_tutorial_7(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_tutorial_7"];
	}

	public float getL_tutorial_8(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_tutorial_8"];
	}

	public float getL_battle_coop_lobby(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// The coop lobby columns come in plain and _gran form, unlike the single l_battle_coop
		// column.
		return (float)(double)columnMap["l_battle_coop_lobby"];
	}

	public float getL_battle_coop_lobby_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_battle_coop_lobby_gran"];
	}

	public float getL_liveview_ready(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// Spelled liveview without an underscore; the column name must match the table exactly for
		// this getter.
		return (float)(double)columnMap["l_liveview_ready"];
	}

	public float getL_league_enemy_view(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// The league enemy columns sit beside the gvg enemy view columns in the same row.
		return (float)(double)columnMap["l_league_enemy_view"];
	}

	public float getL_league_enemy_view_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["l_league_enemy_view_gran"];
	}

	public float getL_league_enemy_no_battle_view(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// The no_battle_view columns are separate from league_enemy_view; each pair has a plain
		// and a _gran column.
		return (float)(double)columnMap["l_league_enemy_no_battle_view"];
	}

	public float getL_league_enemy_no_battle_view_gran(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// Last getter of the table; like the rest it returns 0 for a missing row and narrows the
		// stored double to float.
		return (float)(double)columnMap["l_league_enemy_no_battle_view_gran"];
	}

	// get method ---  end  ---
}
