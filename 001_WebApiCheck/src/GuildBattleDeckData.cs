/// <summary>
/// Guild battle deck: LoadData reads the battle id (preferring "guild_battle_id" over
/// "use_battle_round"), then the monster slots, then the anima. Clear resets all three, with -1
/// meaning no battle. GetCost adds the BP cost of each non-negative slot, resolved through the
/// summon cache. IsUsedDeck matches the stored id, and 0 never matches.
/// </summary>
public class GuildBattleDeckData : DeckDataWithAnima
{
	public int guildBattleId_ = -1;

	public GuildBattleDeckData( string name, int maxSlotSize ) : base( name, maxSlotSize )
	{
		resetGuildBattleId();
	}

	override public void LoadData( HashAccessor ha )
	{
		if(ha.hasKey("guild_battle_id")) {
			guildBattleId_ = ha.getInt("guild_battle_id");
		} else if(ha.hasKey("use_battle_round")) {
			guildBattleId_ = ha.getInt("use_battle_round");
		}

		setMonsterIds(ha);

		SetAnimaData(ha);
	}

	override public void Clear()
	{
		clearDeckData();
		ClearAnima();
		resetGuildBattleId();
	}

	/// <summary>
	/// デッキコストの値を取得
	/// </summary>
	override public int GetCost()
	{
		MonsterTableAccessor monsterTable = Singleton<MonsterTableAccessor>.Instance;
		summonMonsterCache summonInfo = ServiceLocator<summonMonsterCache>.Instance;

		int cost = 0;
		foreach( int monsterId in MonsterIds )
		{
			if( monsterId < 0 ) continue;
			cost += monsterTable.getBpCost(summonInfo.getMonsterStatus(monsterId).MonsterId);
		}

		return cost;
	}

	private void resetGuildBattleId()
	{
		guildBattleId_ = -1;
	}

	public bool IsUsedDeck(int guildBattleId)
	{
		if(guildBattleId == 0) return false;

		return (this.guildBattleId_ == guildBattleId);
	}
}
