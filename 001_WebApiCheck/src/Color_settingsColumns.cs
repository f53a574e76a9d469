// Positions of the colour parts in a "color" array of the colour settings table.
public enum Color_settingsColumns
{
	R,
	G,
	B,
	A,
}
