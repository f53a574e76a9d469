/// <summary>
/// Keeps the inherited behavior and only changes its parameter and level table names to the
/// boss_param_22 and boss_level_22 tables.
/// </summary>
public class BossBehavior_01_0022_body: BossBehavior_01_0008_body
{
	public BossBehavior_01_0022_body(BossBase bossBase) : base(bossBase){}
	protected override string ParamTableName { get { return "boss_param_22"; } }
	protected override string LevelTableName { get { return "boss_level_22"; } }
}
