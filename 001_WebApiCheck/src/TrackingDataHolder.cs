/// <summary>
/// Keeps a snapshot of player stats that starts as zeros, "0" ids and false. update copies the
/// crown score, level, nest grade and guild flag from the player's own data; the area and stage ids
/// are not set by update.
/// </summary>
public class TrackingDataHolder {
	public int Crown {
		get;
		set;
	}
	public int UserLevel {
		get;
		set;
	}
	public int CoreSymbolLevel {
		get;
		set;
	}
	public string AttainedAreaId {
		get;
		set;
	}
	public string AttainedStageId {
		get;
		set;
	}
	public bool IsJoinGuild {
		get;
		set;
	}
	
	public TrackingDataHolder() {
		Crown = 0;
		UserLevel = 0;
		CoreSymbolLevel = 0;
		AttainedAreaId = "0";
		AttainedStageId = "0";
		IsJoinGuild = false;
	}
	public void update() {
		UserDataHolder holder = UserDataHolder.Own;
		Crown = holder.Status.BattleScore;
		UserLevel = holder.Status.Level;
		// True only when the player has a guild and their member authority is not 9.
		IsJoinGuild = holder.Status.HasGuild && !(9 == holder.Status.GuildMemberAuthority);
		CoreSymbolLevel = holder.HomeMap.NestGrade;
	}
	public void debug() {}
}
