/// <summary>
/// Reuses the inherited behavior as is, overriding only the two table names so lookups read
/// boss_param_22 and boss_level_22.
/// </summary>
public class BossBehavior_01_0022_left : BossBehavior_01_0008_left
{
	public BossBehavior_01_0022_left(BossBase bossBase) : base(bossBase){}
	protected override string ParamTableName { get { return "boss_param_22"; } }
	protected override string LevelTableName { get { return "boss_level_22"; } }
}
