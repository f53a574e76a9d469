// Colour of a chat name plate for a crown band: the colour and the lowest crown count of the band.
using UnityEngine;

public class NameBaseColor
{
	public readonly Color color_;
	public readonly int min_;

	public NameBaseColor(Color32 color, int min)
	{
		color_ = color;
		min_ = min;
	}
}
