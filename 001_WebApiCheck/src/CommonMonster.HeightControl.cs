public partial class CommonMonster
{
	/// <summary>
	/// Chooses how update adjusts height: none, fixed air height, or offset.
	/// </summary>
	public enum HeightControl
	{
		TypeNone,
		TypeFixed,
		TypeOffset,
		TypeMax
	}
}
