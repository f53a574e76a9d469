// A legend monster's own state: its star stock and recovery timer, its power-up timer and its level cap (legend maker grade).
public class LegendStatus
{
	private readonly int maxUnit_;
	private long recoverStart_;
	private long recoverEnd_;
	private long powerupStart_;

	public int Unit { get; set; }
	public int MaxLevel { get; private set; }
	public bool IsPowerup { get; private set; }
	public long PowerupEndTime { get; private set; }	// 0 when no power-up runs

	public LegendStatus(int maxUnit)
	{
		maxUnit_ = maxUnit;
		Unit = maxUnit;
	}

	// Server entry of one legend monster: its stars, when they are all back, and the running power-up.
	public void setup(HashAccessor hash)
	{
		if (hash.hasKey("unit")) {
			Unit = hash.getInt("unit");
		}
		recoverStart_ = hash.getLong("recover_start_at");
		recoverEnd_ = hash.getLong("recover_end_at");
		powerupStart_ = hash.getLong("powerup_start_at");
		PowerupEndTime = hash.getLong("powerup_end_at");
		IsPowerup = PowerupEndTime > 0;
		check();
	}

	// Ends what the clock has finished: the stars are full once recovery ends, the power-up stops at its end time.
	public void check()
	{
		long now = ServiceLocator<ClockTimer>.Instance.ServerSec;
		if (recoverEnd_ > 0 && recoverEnd_ <= now) {
			Unit = maxUnit_;
			recoverStart_ = recoverEnd_ = 0;
		}
		if (IsPowerup && PowerupEndTime <= now) {
			IsPowerup = false;
			powerupStart_ = PowerupEndTime = 0;
		}
	}

	public void setMaxLevel(int legendMakerGrade)
	{
		MaxLevel = (int)Singleton<Legend_building_gradeTableAccessor>.Instance.getMax_level(StringUtil.format("legend_max_grade_{0:D2}", legendMakerGrade));
	}

	public long RecoverRemainTime { get { return remain(recoverEnd_); } }
	public float RecoverTimerRatio { get { return ratio(recoverStart_, recoverEnd_); } }
	public int recoverGran { get { return DataModel.MoneyType.secToGran(RecoverRemainTime); } }
	public long PowerupRemainTime { get { return IsPowerup ? remain(PowerupEndTime) : 0; } }
	public float PowerupTimerRatio { get { return ratio(powerupStart_, PowerupEndTime); } }

	private static long remain(long end)
	{
		long left = end - ServiceLocator<ClockTimer>.Instance.ServerSec;
		return left > 0 ? left : 0;
	}

	// Part of the period still left, 1 to 0 (the power-up gauge shows 1 minus it); 0 when there is no period.
	private static float ratio(long start, long end)
	{
		if (end <= start) {
			return 0f;
		}
		float r = (float)remain(end) / (end - start);
		return r < 0f ? 0f : (r > 1f ? 1f : r);
	}
}
