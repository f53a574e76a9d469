// Another player as the friend, guild, mail and helper lists show them: read from a user entry of a server reply.
using System.Collections;

public class PlayerInfo
{
	public string UserId { get; private set; }
	public string Name { get; private set; }
	public int Level { get; private set; }
	public string GuildName { get; private set; }
	public int GuildId { get; private set; }
	public string GuildFlagId { get; private set; }
	public int Authority { get; private set; }
	public long LastLogin { get; private set; }
	public int SymbolLv { get; private set; }
	public summonMonsterStatus RentalMonster { get; private set; }	// null when the player lends no monster

	public string text_ = string.Empty;	// message shown with the player (mail body, request text)
	public int state_;					// friend state: 0 none, 1 request sent, 2 request received, 3 friend

	private PlayerInfo()
	{
		UserId = "0";
		Name = string.Empty;
		GuildName = string.Empty;
	}

	public PlayerInfo(HashAccessor ha) : this(ha.getInt("user_id", ha.getInt("viewer_id", 0)).ToString(), ha)
	{
	}

	public PlayerInfo(string userId, HashAccessor ha) : this()
	{
		UserId = userId;
		Name = ha.getString("name", string.Empty);
		Level = ha.getInt("level", 1);
		GuildName = ha.getString("guild_name", string.Empty);
		GuildId = ha.getInt("guild_id", 0);
		GuildFlagId = ha.getString("guild_flag", null);
		Authority = ha.getInt("authority", 0);
		LastLogin = ha.getLong("last_login_at", 0);
		SymbolLv = ha.getInt("symbol_lv", 1);

		Hashtable monster = ha.getHash("rental_monster");
		if (monster == null) {
			monster = ha.getHash("monster");
		}
		RentalMonster = (monster == null || monster.Count == 0) ? null : new summonMonsterStatus(monster);
	}

	// A member of the own guild: the guild comes from the own status, the lent monster from the member entry.
	public PlayerInfo(string userId, string guildName, string guildFlagId, int authority, HashAccessor ha) : this(userId, ha)
	{
		GuildName = guildName;
		GuildFlagId = guildFlagId;
		Authority = authority;
	}

	// A player read from a profile entry, with the lent monster given apart.
	public PlayerInfo(HashAccessor profile, HashAccessor monsterData) : this(profile)
	{
		RentalMonster = (monsterData == null || monsterData.Count == 0) ? null : new summonMonsterStatus(monsterData.Hashtable);
	}

	// The sender of mails from the game's operators (user id 0).
	public static PlayerInfo getOperationInfo()
	{
		return new PlayerInfo();
	}
}
