using UnityEngine;

// A building a found path runs through (not a wall): where the path enters and leaves it, and the building's no-pass rectangle.
public class PpfFacilityInfo
{
	public PoliticBuilding building;
	public Rect rect;
	public Vector2 entryGrid;
	public Vector2 exitGrid;
	public Vector3 entryPosition;
	public Vector3 exitPosition;
}
