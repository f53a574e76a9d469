/*
 * Loads a battle participant and that participant's dragon, either from hash data or from dragon
 * data, and registers derived values with the map's monster manager. Each user owns one Dragon,
 * whose back-reference lets the dragon read the user's id while loading. loadByHash and
 * loadByHashForViewer differ only in which side the entries of "deck_monsters" are registered on.
 */
using System.Collections;
using System.Collections.Generic;

public class PoliticBattleUser
{
	public class Dragon
	{
		public PoliticBattleUser user_;

		public HashAccessor ha_;

		public string dragonId_;

		public summonMonsterStatus.Skill[] skills_;

		public DamageParameter damageParameter_;

		public int nowHp_;

		public int level_;

		public bool hasDragon_;

		/// <summary>
		/// Clears damageParameter_ first; with null data nothing else changes, so hasDragon_ and
		/// the other fields keep any values from an earlier load.
		/// </summary>
		public void loadByDragonData(DragonDataContainer.Data data, int nowHp)
		{
			damageParameter_ = null;
			if (data != null)
			{
				dragonId_ = data.id_;
				damageParameter_ = DamageParameter.createFromDragon(data);
				nowHp_ = nowHp;
				level_ = data.level_;
				hasDragon_ = true;
			}
		}

		/// <summary>
		/// Null input leaves earlier fields as they were; an empty id or an is_lock of 1 clears
		/// hasDragon_ and returns before any registration. Otherwise user_ must be set, and its
		/// udh_.UserId is parsed with int.Parse, which throws FormatException on a non-numeric id.
		/// </summary>
		public void loadByHash(HashAccessor ha)
		{
			ha_ = ha;
			if (ha_ == null)
			{
				return;
			}
			dragonId_ = ha_.getString("id");
			hasDragon_ = !string.IsNullOrEmpty(dragonId_);
			if (!hasDragon_)
			{
				return;
			}
			if (ha_.getInt("is_lock") == 1)
			{
				hasDragon_ = false;
				return;
			}
			PoliticMap politicMap = PoliticMap.Instance;
			nowHp_ = ha_.getInt("now_hp");
			level_ = ha_.getInt("level");
			// Max HP is kept as a long in hitPointL_ but is narrowed to int for registerDragonHp.
			long maxHp = ha_.getLong("hp");
			int userId = int.Parse(user_.udh_.UserId);
			politicMap.MonsterManager.registerDragonHp(userId, nowHp_, (int)maxHp);
			// The reset runs before the new equipment is registered, and getEquipPartsList below
			// is read after both calls.
			politicMap.MonsterManager.resetDragonEquipBoost(userId);
			politicMap.MonsterManager.registerDragonEquip(userId, ha_);
			politicMap.MonsterManager.registerNormalAnimaBoost(userId, ha_);
			damageParameter_ = DamageParameter.createFromMonster(dragonId_);
			damageParameter_.base_.hitPointL_ = maxHp;
			damageParameter_.attack_.attack_ = ha_.getInt("atk");
			damageParameter_.defense_.defense_ = ha_.getInt("def");
			List<DragonDataContainer.Data.EquipmentData> equipPartsList = politicMap.MonsterManager.getEquipPartsList(userId);
			DragonDataContainer.Data.ParamRevisionData.setEquipElements(damageParameter_, equipPartsList);
			Hashtable hash = ha_.getHash("a");
			Hashtable hash2 = ha_.getHash("p");
			// Starts as the blank table, so a missing "a" or "p" hash, or both being empty, leaves
			// the dragon with blank skills.
			skills_ = politicMap.MonsterManager.BlankSkill;
			if (hash == null || hash2 == null)
			{
				return;
			}
			// "a" entries fill the first slots and "p" entries the rest: with 2 and 3 entries,
			// slots 0 to 1 come from "a" and slots 2 to 4 from "p". Within each group, order
			// follows Hashtable enumeration, which does not keep insertion order.
			skills_ = new summonMonsterStatus.Skill[hash.Count + hash2.Count];
			if (skills_.Length <= 0)
			{
				skills_ = politicMap.MonsterManager.BlankSkill;
				return;
			}
			int slotIndex = 0;
			SkillTableAccessor instance = Singleton<SkillTableAccessor>.Instance;
			Dragon_skillTableAccessor instance2 = Singleton<Dragon_skillTableAccessor>.Instance;
			foreach (DictionaryEntry item in hash)
			{
				HashAccessor ha2 = new HashAccessor((Hashtable)item.Value);
				// Each slot starts from BlankSkill[0], and a locked entry or an empty name leaves
				// it that way. A name that the first table maps to 0 is looked up again in the
				// dragon skill table.
				skills_[slotIndex] = politicMap.MonsterManager.BlankSkill[0];
				if (ha2.getInt("is_lock") == 0)
				{
					string skillNameA = ha2.getString("s");
					if (skillNameA != string.Empty)
					{
						int id_num = instance.getId_num(skillNameA);
						if (id_num == 0)
						{
							id_num = (int)instance2.getId_num(skillNameA);
						}
						skills_[slotIndex].skillId__ = id_num;
						skills_[slotIndex].level_ = ha2.getInt("l");
					}
				}
				slotIndex++;
			}
			foreach (DictionaryEntry item2 in hash2)
			{
				HashAccessor ha3 = new HashAccessor((Hashtable)item2.Value);
				skills_[slotIndex] = politicMap.MonsterManager.BlankSkill[0];
				if (ha3.getInt("is_lock") == 0)
				{
					string skillNameP = ha3.getString("s");
					if (skillNameP != string.Empty)
					{
						int id_num2 = instance.getId_num(skillNameP);
						if (id_num2 == 0)
						{
							id_num2 = (int)instance2.getId_num(skillNameP);
						}
						skills_[slotIndex].skillId__ = id_num2;
						skills_[slotIndex].level_ = ha3.getInt("l");
					}
				}
				slotIndex++;
			}
		}
	}

	/// <summary>
	/// Position in the owning bag's users_ list, set by PoliticBattleUserBag.addUser.
	/// </summary>
	public int battleUserId_;

	public UserDataHolder udh_;

	public Side.Type sideType_;

	public PoliticMonster.Belong belong_;

	public HashAccessor ha_;

	public Dragon dragon_;

	public bool HasDragon => dragon_ != null && dragon_.hasDragon_;

	/// <summary>
	/// The back-reference is required, because Dragon.loadByHash reads user_.udh_.
	/// </summary>
	public PoliticBattleUser()
	{
		dragon_ = new Dragon();
		dragon_.user_ = this;
	}

	public void loadByHashForViewer(HashAccessor ha)
	{
		ha_ = ha;
		HashAccessor ha2 = ((ha_ != null) ? ha_["dragon"] : null);
		dragon_.loadByHash(ha2);
		// Viewer loads record deck skills on the offense side, and normal loads record them on the
		// defense side. If ha is null, loadLegendSkill registers nothing.
		loadLegendSkill(Side.Type.Offense, ha);
	}

	public void loadByHash(HashAccessor ha)
	{
		ha_ = ha;
		HashAccessor ha2 = ((ha_ != null) ? ha_["dragon"] : null);
		dragon_.loadByHash(ha2);
		loadLegendSkill(Side.Type.Defense, ha);
	}

	public void loadByDragonData(DragonDataContainer.Data data, int nowHp)
	{
		dragon_.loadByDragonData(data, nowHp);
	}

	/// <summary>
	/// Registers nothing unless ha has a "profile" with "user_id" and also a "deck_monsters" hash;
	/// each deck entry is passed to addActiveAct for the given side, along with that user id, its
	/// level and its max_unit.
	/// </summary>
	private void loadLegendSkill(Side.Type side, HashAccessor ha)
	{
		PoliticMonsterManager monsterManager = PoliticMap.Instance.MonsterManager;
		if (ha == null || !ha.hasKey("profile"))
		{
			return;
		}
		HashAccessor hashAccessor = new HashAccessor(ha.getHash("profile"));
		if (hashAccessor == null || !hashAccessor.hasKey("user_id"))
		{
			return;
		}
		int deckUserId = hashAccessor.getInt("user_id");
		Hashtable hash = ha.getHash("deck_monsters");
		if (hash == null)
		{
			return;
		}
		foreach (DictionaryEntry item in hash)
		{
			HashAccessor deckMonster = new HashAccessor((Hashtable)item.Value);
			string monsterId = deckMonster.getString("monster_id");
			int level = deckMonster.getInt("level");
			int max = deckMonster.getInt("max_unit");
			monsterManager.addActiveAct(side, deckUserId, monsterId, level, max);
		}
	}
}
