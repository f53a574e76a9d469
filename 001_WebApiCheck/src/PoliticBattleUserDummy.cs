/*
 * Holds two fixed JSON texts, each describing one dragon under a top-level "dragon" key, and
 * parses each once with MiniJSON.JsonDecode into a public static Hashtable that other code reads
 * as the data of a made-up user. The const strings are compile-time constants, so they are ready
 * when the static field initializers run. Each Hashtable is created only once and then shared, so
 * a change one caller makes to it or to its nested objects is seen by every later reader. If
 * parsing yields anything other than a Hashtable, the "as" cast leaves the field null.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Being static, the class cannot be instantiated, and both fields are set before either is first
/// read. Both JSON texts have the same shape. active_skills and passive_skills each hold three
/// numbered entries with level -1 and an empty skill_id. have_skills is keyed by the same string as
/// each entry's skill_id. hp equals now_hp.
/// </summary>
public static class PoliticBattleUserDummy //戦略対戦ステージに用いる架空のユーザー
{
	/** 攻めのドラゴン */
#region json文字列
	private const string dummy1_json_g = @"
{
	""dragon"": {
		""active_skills"": {
				""1"": {
						""id"": 1, 
						""is_lock"": 0, 
						""level"": -1, 
						""skill_id"": """", 
						""unlock_dragon_level"": 1
				}, 
				""2"": {
						""id"": 2, 
						""is_lock"": 0, 
						""level"": -1, 
						""skill_id"": """", 
						""unlock_dragon_level"": 1
				}, 
				""3"": {
						""id"": 3, 
						""is_lock"": 0, 
						""level"": -1, 
						""skill_id"": """", 
						""unlock_dragon_level"": 1
				}
		}, 
		""atk"": 308, 
		""complete_recovery_at"": 0, 
		""def"": 308, 
		""element"": ""none"", 
		""exp"": 150, 
		""have_skills"": {
				""drskl_act001"": {
						""buildup_at"": 0, 
						""is_lock"": 0, 
						""level"": 1, 
						""skill_id"": ""drskl_act001"", 
						""unlock_dragon_level"": 1
				}, 
				""drskl_psv001"": {
						""buildup_at"": 0, 
						""is_lock"": 0, 
						""level"": 1, 
						""skill_id"": ""drskl_psv001"", 
						""unlock_dragon_level"": 1
				}, 
				""drskl_psv002"": {
						""buildup_at"": 0, 
						""is_lock"": 0, 
						""level"": 1, 
						""skill_id"": ""drskl_psv002"", 
						""unlock_dragon_level"": 1
				}, 
				""drskl_psv003"": {
						""buildup_at"": 0, 
						""is_lock"": 0, 
						""level"": 1, 
						""skill_id"": ""drskl_psv003"", 
						""unlock_dragon_level"": 1
				}, 
				""drskl_psv004"": {
						""buildup_at"": 0, 
						""is_lock"": 0, 
						""level"": 1, 
						""skill_id"": ""drskl_psv004"", 
						""unlock_dragon_level"": 1
				}, 
				""drskl_psv009"": {
						""buildup_at"": 0, 
						""is_lock"": 0, 
						""level"": 1, 
						""skill_id"": ""drskl_psv009"", 
						""unlock_dragon_level"": 1
				}
		}, 
		""hp"": 2563, 
		""id"": ""drg1_001"", 
		""is_lock"": 0, 
		""level"": 2, 
		""mov"": 2, 
		""now_hp"": 2563, 
		""passive_skills"": {
				""1"": {
						""id"": 1, 
						""is_lock"": 0, 
						""level"": -1, 
						""skill_id"": """", 
						""unlock_dragon_level"": 1
				}, 
				""2"": {
						""id"": 2, 
						""is_lock"": 0, 
						""level"": -1, 
						""skill_id"": """", 
						""unlock_dragon_level"": 1
				}, 
				""3"": {
						""id"": 3, 
						""is_lock"": 0, 
						""level"": -1, 
						""skill_id"": """", 
						""unlock_dragon_level"": 1
				}
		}
	} 
}
	";
	
	/** 防衛側の架空ユーザー*/
	private const string dummy2_json_g = @"
{
	""dragon"": {
		""active_skills"": {
				""1"": {
						""id"": 1, 
						""is_lock"": 0, 
						""level"": -1, 
						""skill_id"": """", 
						""unlock_dragon_level"": 1
				}, 
				""2"": {
						""id"": 2, 
						""is_lock"": 0, 
						""level"": -1, 
						""skill_id"": """", 
						""unlock_dragon_level"": 1
				}, 
				""3"": {
						""id"": 3, 
						""is_lock"": 0, 
						""level"": -1, 
						""skill_id"": """", 
						""unlock_dragon_level"": 1
				}
		}, 
		""atk"": 205, 
		""complete_recovery_at"": 0, 
		""def"": 410, 
		""element"": ""none"", 
		""exp"": 150, 
		""have_skills"": {
				""drskl_act002"": {
						""buildup_at"": 0, 
						""is_lock"": 1, 
						""level"": -1, 
						""skill_id"": ""drskl_act002"", 
						""unlock_dragon_level"": 99
				}, 
				""drskl_psv005"": {
						""buildup_at"": 0, 
						""is_lock"": 0, 
						""level"": 1, 
						""skill_id"": ""drskl_psv005"", 
						""unlock_dragon_level"": 1
				}, 
				""drskl_psv006"": {
						""buildup_at"": 0, 
						""is_lock"": 0, 
						""level"": 1, 
						""skill_id"": ""drskl_psv006"", 
						""unlock_dragon_level"": 1
				}, 
				""drskl_psv007"": {
						""buildup_at"": 0, 
						""is_lock"": 0, 
						""level"": 1, 
						""skill_id"": ""drskl_psv007"", 
						""unlock_dragon_level"": 1
				}, 
				""drskl_psv008"": {
						""buildup_at"": 0, 
						""is_lock"": 1, 
						""level"": -1, 
						""skill_id"": ""drskl_psv008"", 
						""unlock_dragon_level"": 99
				}
		}, 
		""hp"": 1025, 
		""id"": ""drg1_002"", 
		""is_lock"": 0, 
		""level"": 2, 
		""mov"": 2, 
		""now_hp"": 1025, 
		""passive_skills"": {
				""1"": {
						""id"": 1, 
						""is_lock"": 0, 
						""level"": -1, 
						""skill_id"": """", 
						""unlock_dragon_level"": 1
				}, 
				""2"": {
						""id"": 2, 
						""is_lock"": 0, 
						""level"": -1, 
						""skill_id"": """", 
						""unlock_dragon_level"": 1
				}, 
				""3"": {
						""id"": 3, 
						""is_lock"": 0, 
						""level"": -1, 
						""skill_id"": """", 
						""unlock_dragon_level"": 1
				}
		}
	}
}
	";
#endregion


	/** ダミーデータ */
	public static Hashtable dummy1_hash_g = MiniJSON.JsonDecode(dummy1_json_g) as Hashtable;
	/// <summary>
	/// Parsed from the second text, which differs from the first in id, atk, def, hp and its
	/// have_skills set. Two of its entries, drskl_act002 and drskl_psv008, have is_lock 1, level -1
	/// and unlock_dragon_level 99, while the rest have is_lock 0 and level 1.
	/// </summary>
	public static Hashtable dummy2_hash_g = MiniJSON.JsonDecode(dummy2_json_g) as Hashtable;
}
