/// <summary>
/// Inherits its behavior unchanged; the only overrides redirect the parameter and level table names
/// to boss_param_22 and boss_level_22.
/// </summary>
public class BossBehavior_01_0022_right : BossBehavior_01_0008_right
{
	public BossBehavior_01_0022_right(BossBase bossBase) : base(bossBase){}
	protected override string ParamTableName { get { return "boss_param_22"; } }
	protected override string LevelTableName { get { return "boss_level_22"; } }
}
