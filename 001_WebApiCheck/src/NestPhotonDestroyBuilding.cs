// A building destroyed in a shared battle, sent to the other players: its map id and the server game frame.
public class NestPhotonDestroyBuilding
{
	public short build_id;
	public int frame;
}
