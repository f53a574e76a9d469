// A building part that stores money (tank or maker): how much it holds and can hold.
public interface PoliticBuildingTankInterface
{
	int Value { get; set; }
	int ValueMax { get; }
}
