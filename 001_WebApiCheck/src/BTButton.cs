// The game's sliced-frame button: an EZGUI button whose frame keeps its corner borders (in pixels) when resized.
using UnityEngine;

public class BTButton : UIButton
{
	// Widths of the frame's unstretched left/top and right/bottom edges.
	public Vector2 topLeftBorder;
	public Vector2 bottomRightBorder;
}
