// Drawing layers of the town map's models (monsters and other characters are drawn on layer 1).
public static class PoliticFieldRenderQueue
{
	public const int Caracter = 1;
}
