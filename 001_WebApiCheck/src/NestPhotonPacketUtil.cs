// Values shared through the Photon room data: the boss phases that RaidBossRoomData.BossStateA carries.
public static class NestPhotonPacketUtil
{
	// Boss 4: 0 barrier up, 1 attacking with totems, 2 barrier down, 3 attacking without totems.
	public enum Boss4StateA
	{
		FirstBarrier = 0,
		AttackWithTotems = 1,
		Down = 2,
		AttackWithoutTotems = 3,
	}
}
