// A raid-boss room as its players share it: the room data plus the boss's state, remaining hit points, weak points and the damage dealt world-wide.
public class RaidBossRoomData : RoomData
{
	public int BossStateA { get; set; }			// boss-specific phase (see NestPhotonPacketUtil.Boss4StateA)
	public long BossHpL { get; set; }
	public byte[] WeakPointIds { get; set; }	// the current weak part first
	public long GlobalRaidBossParticularDamageAmount { get; set; }
	public long GlobalRaidBossUniversalDamageAmount { get; set; }
	public int WeakLoopCount { get; set; }		// rounds the weak point has gone through its list
	public int initialPartsBrokenCount_;		// parts already broken when the player entered
	public long[] PartsHpL { get; set; }		// HP of each boss part by part id, -1 when not known

	private long[] cumulativeBossParts_ = new long[0];	// damage dealt to each boss part in the room

	public RaidBossRoomData()
	{
		WeakPointIds = new byte[0];
		PartsHpL = new long[0];
	}

	public override void clear()
	{
		base.clear();
		BossStateA = 0;
		BossHpL = 0;
		WeakPointIds = new byte[0];
		GlobalRaidBossParticularDamageAmount = 0;
		GlobalRaidBossUniversalDamageAmount = 0;
		WeakLoopCount = 0;
		initialPartsBrokenCount_ = 0;
		PartsHpL = new long[0];
		cumulativeBossParts_ = new long[0];
	}

	// Makes one damage total per boss part, by part node id.
	public void createCumulativeBossParts(int partCount)
	{
		cumulativeBossParts_ = new long[partCount];
	}
}
