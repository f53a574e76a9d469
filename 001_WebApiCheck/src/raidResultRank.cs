/*
 * Creates and fills one row of a raid result ranking from a hash of player data. create loads and
 * instantiates the prefab, then runs setup or, for union raids, setupUnionRaid; the two differ
 * only in the keys read for rank ("ranking" or "rank") and damage ("total_damage" or "damage"). A
 * row whose viewer_id equals the own user id is tinted, and tapping a row calls the callback with
 * its object, name and id only when a viewer_id was present and guild_id is zero or less.
 */
using System;
using UnityEngine;

public class raidResultRank : MonoBehaviour {
	[SerializeField] private SpriteText userRank_;
	[SerializeField] private Transform userGuild_;
	[SerializeField] private TextMesh userName_;
	[SerializeField] private SpriteText userLv_;
	[SerializeField] private SpriteText userDamage_;
	[SerializeField] private SpriteText damageText_;
	[SerializeField] private UIButton bg_;

	private Action<GameObject, string, int> callback_;
	/// <summary>
	/// -1 marks a row without a viewer_id; the tap handler does nothing for it.
	/// </summary>
	private int userId_ = -1;

	public static raidResultRank create(HashAccessor de, Action<GameObject, string, int> callback, bool isUnion = false)
	{
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "raidResultRank");
		GameObject obj = UnityEngine.Object.Instantiate(prefab) as GameObject;
		raidResultRank ins = obj.GetComponent<raidResultRank>();
		
		if (isUnion) {
			ins.setupUnionRaid(de, callback);
		} else {
			ins.setup(de, callback);
		}

		return ins;
	}

	private void setup(HashAccessor de, Action<GameObject, string, int> callback) {
		callback_ = callback;

		if (de.hasKey("viewer_id")) {
			userId_ = de.getInt("viewer_id");
			// int.Parse throws a FormatException if the own user id string is not a number.
			if (userId_ == int.Parse(UserDataHolder.Own.Status.UserId)) {
				bg_.Color = new Color(1.0f, 0.9f, 0.7f, 1.0f);
				// The own row also sets the rank and damage backgrounds, found as BTButton on the
				// parents of those texts, to white.
				userRank_.transform.parent.GetComponent<BTButton>().Color = Color.white;
				userDamage_.transform.parent.GetComponent<BTButton>().Color = Color.white;
			}
		}

		// The emblem is parented under userGuild_ with zero position and unit scale so it sits at
		// that anchor's origin.
		GameObject emblem = (GameObject)UnityEngine.Object.Instantiate(SceneResources.load<GameObject>("guildLevelEmblem"));
		emblem.transform.parent = userGuild_;
		emblem.transform.localPosition = Vector3.zero;
		emblem.transform.localScale = Vector3.one;
		// A null or empty guild_flag_id falls back to the emblem "flag100_000" at level 0.
		if(string.IsNullOrEmpty(de.getString("guild_flag_id"))) {
			emblem.GetComponent<GuildLevelEmblem>().setup("flag100_000", 0, false);
		} else {
			emblem.GetComponent<GuildLevelEmblem>().setup(de.getString("guild_flag_id"), de.getInt("guild_level"), false);
		}

		userRank_.Text = StringUtil.LocalOrdinalNumString (de.getInt("ranking"), "SystemMsg_Rank", string.Empty);
		// Ranks above 3 get a white rank background; for example rank 4 turns white while ranks 1
		// to 3 keep the prefab's color.
		if (de.getInt("ranking") > 3) {
			userRank_.transform.parent.GetComponent<BTButton>().Color = Color.white;
		}

		userLv_.Text = StringUtil.format (Singleton<MessageTableAccessor>.Instance.getMessage ("SystemMsg_LevelValue"), de.getInt("level"));
		userName_.text = de.getString("name");
		userDamage_.Text = StringUtil.ToSeparatorString (de.getInt ("total_damage"));
		damageText_.Text = StringUtil.format (Singleton<MessageTableAccessor>.Instance.getMessage ("SystemMsg_RaidUserDamage"));

		// The handler captures de and reads guild_id at tap time, on RELEASE only.
		bg_.SetInputDelegate (delegate(ref POINTER_INFO ptr) {
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE) {
				if (userId_ != -1 && de.getInt("guild_id") <= 0) {
					callback_(gameObject, userName_.text, userId_);
				}
			}
		});
	}
	
	private void setupUnionRaid(HashAccessor de, Action<GameObject, string, int> callback) {
		callback_ = callback;
		
		if (de.hasKey("viewer_id")) {
			userId_ = de.getInt("viewer_id");
			if (userId_ == int.Parse(UserDataHolder.Own.Status.UserId)) {
				bg_.Color = new Color(1.0f, 0.9f, 0.7f, 1.0f);
				userRank_.transform.parent.GetComponent<BTButton>().Color = Color.white;
				userDamage_.transform.parent.GetComponent<BTButton>().Color = Color.white;
			}
		}
		
		GameObject emblem = (GameObject)UnityEngine.Object.Instantiate(SceneResources.load<GameObject>("guildLevelEmblem"));
		emblem.transform.parent = userGuild_;
		emblem.transform.localPosition = Vector3.zero;
		emblem.transform.localScale = Vector3.one;
		if(string.IsNullOrEmpty(de.getString("guild_flag_id"))) {
			emblem.GetComponent<GuildLevelEmblem>().setup("flag100_000", 0, false);
		} else {
			emblem.GetComponent<GuildLevelEmblem>().setup(de.getString("guild_flag_id"), de.getInt("guild_level"), false);
		}
		
		userRank_.Text = StringUtil.LocalOrdinalNumString (de.getInt("rank"), "SystemMsg_Rank", string.Empty);
		if (de.getInt("rank") > 3) {
			userRank_.transform.parent.GetComponent<BTButton>().Color = Color.white;
		}
		
		userLv_.Text = StringUtil.format (Singleton<MessageTableAccessor>.Instance.getMessage ("SystemMsg_LevelValue"), de.getInt("level"));
		userName_.text = de.getString("name");
		userDamage_.Text = StringUtil.ToSeparatorString (de.getInt ("damage"));
		damageText_.Text = StringUtil.format (Singleton<MessageTableAccessor>.Instance.getMessage ("SystemMsg_RaidUserDamage"));
		
		bg_.SetInputDelegate (delegate(ref POINTER_INFO ptr) {
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE) {
				if (userId_ != -1 && de.getInt("guild_id") <= 0) {
					callback_(gameObject, userName_.text, userId_);
				}
			}
		});
	}
}
