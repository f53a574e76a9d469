// The cursor drawn under the buildings being moved on the town map: it spans their grid size, normal or ghost-styled (the drawing itself does nothing here).
using UnityEngine;

public class PoliticBuildingCursor : MonoBehaviour
{
	public enum CursorStyleEnum
	{
		Normal,
		Ghost,
	}

	public CursorStyleEnum CursorStyle { get; set; }

	public Vector2 Size { get; private set; }

	public void setSize(Vector2 size)
	{
		Size = size;
	}
}
