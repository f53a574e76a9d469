// The legend gauge of each unit of a battle deck.

public class LegendStatus
{
}
