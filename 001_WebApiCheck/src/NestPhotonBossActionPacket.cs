// A boss action sent to the other players of a raid room: the action id, the server game frame it starts on and its int arguments.
public class NestPhotonBossActionPacket
{
	public short id;
	public int frame;
	public int[] args;
}
