/*
 * Positions a layer's edge and corner anchors so that content pinned to them follows the real
 * screen edges rather than the base design size. Start moves each serialized anchor out from the
 * centre by the difference between the screen's half size and half the base size. getAnchor
 * returns the anchor for an enum value, with Center being the layer's own transform.
 */
using UnityEngine;

public class InsertEventLayer : MonoBehaviour {
    public enum Anchor
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    // Inspector設定向け
	[SerializeField] private Transform			topLeft_		= null;
	[SerializeField] private Transform			top_			= null;
	[SerializeField] private Transform			topRight_		= null;
	[SerializeField] private Transform			left_			= null;
	[SerializeField] private Transform			right_			= null;
	[SerializeField] private Transform			bottomLeft_		= null;
	[SerializeField] private Transform			bottom_			= null;
	[SerializeField] private Transform			bottomRight_	= null;

	//-------------------------------------------------------------
	void Start () {
		HudRoot hudRoot = ServiceLocator<HudRoot>.InstanceOrNull;
		if( null == hudRoot )
		{
			return;
		}

        // For example, a half-width of 540 against a base width of 960 gives an offsetX of 60; a
        // smaller screen gives a negative offset that pulls anchors inward.
        float offsetX = hudRoot.ScreenWidthHalf  - Configs.baseScreenWidth_g /2f;
		float offsetY = hudRoot.ScreenHeightHalf - Configs.baseScreenHeight_g/2f;

		setPosition(topLeft_,		-offsetX, offsetY);
		setPosition(top_,			0, offsetY);
		setPosition(topRight_,		offsetX, offsetY);
		setPosition(left_,			-offsetX, 0);
		setPosition(right_,			offsetX, 0);
		setPosition(bottomLeft_,	-offsetX, -offsetY);
		setPosition(bottom_,		0, -offsetY);
		setPosition(bottomRight_,	offsetX, -offsetY);
	}

	//-------------------------------------------------------------
	public Transform getAnchor(Anchor anchor)
	{
		Transform ret = null;

		// An anchor field left unassigned in the inspector is returned as null.
		switch(anchor)
		{
		case Anchor.TopLeft:
			ret = topLeft_;
			break;
		case Anchor.Top:
			ret = top_;
			break;
		case Anchor.TopRight:
			ret = topRight_;
			break;
		case Anchor.Left:
			ret = left_;
			break;
		case Anchor.Center:
			ret = transform;
			break;
		case Anchor.Right:
			ret = right_;
			break;
		case Anchor.BottomLeft:
			ret = bottomLeft_;
			break;
		case Anchor.Bottom:
			ret = bottom_;
			break;
		case Anchor.BottomRight:
			ret = bottomRight_;
			break;
		}

		return ret;
	}

	//-------------------------------------------------------------
	void setPosition(Transform tf, float offsetX, float offsetY)
	{
		// Each serialized anchor must be assigned, since this writes to it without a null check.
		tf.localPosition = new Vector3(offsetX, offsetY, 0);
	}
}
