// The player's guild rank and admission setting as UserStatus holds them (GuildMemberAuthority, GuildAdmissionProcedure).
public enum GuildMemberAuthority
{
	Client = 9,			// has applied, not yet a member
	Watcher = Client,
}

// The admission procedure under which a guild's members may not invite (as ProfileGuildPanel checks it: 2).
public enum GuildAdmissionProcedure
{
	InviteOnly = 2,
}
