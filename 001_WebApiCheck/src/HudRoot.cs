// Root of the HUD: the HUD camera's screen size, the parent of every HUD object, the screen-edge anchors, the
// sliding HUD parts, and the helpers that grey out disabled buttons and turn inline colour tags into SpriteText tags.
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine;

public class HudRoot : MonoBehaviour
{
	[SerializeField] private Camera camera_;

	private static readonly Color disabledGray_g = new Color(0.5f, 0.5f, 0.5f, 1f);
	private static readonly Regex rgbaTag_g = new Regex(@"RGBA\(\s*([0-9.]+)\s*,\s*([0-9.]+)\s*,\s*([0-9.]+)\s*,\s*([0-9.]+)\s*\)");

	public HudPositionAnimationCollection PositionAnimationCollection { get; private set; }

	public HudAspectAnchorAdjuster AspectAnchorAdjuster { get; private set; }

	private Camera HudCamera
	{
		get { return (null != camera_) ? camera_ : Camera.main; }
	}

	/// <summary>Half the screen height in HUD units.</summary>
	public float ScreenHeightHalf
	{
		get
		{
			Camera camera = HudCamera;
			return (null != camera) ? camera.orthographicSize : Screen.height * 0.5f;
		}
	}

	/// <summary>Half the screen width in HUD units.</summary>
	public float ScreenWidthHalf
	{
		get
		{
			Camera camera = HudCamera;
			return (null != camera) ? camera.orthographicSize * camera.aspect : Screen.width * 0.5f;
		}
	}

	void Awake()
	{
		PositionAnimationCollection = new HudPositionAnimationCollection();
		PositionAnimationCollection.setup();
		AspectAnchorAdjuster = new HudAspectAnchorAdjuster();
		AspectAnchorAdjuster.setup(transform);
		AspectAnchorAdjuster.checkCamera(HudCamera);
	}

	/// <summary>Hangs a HUD object under the root, keeping its own local placement.</summary>
	public void addChild(GameObject obj)
	{
		Vector3 position = obj.transform.localPosition;
		Vector3 scale = obj.transform.localScale;
		obj.transform.parent = transform;
		obj.transform.localPosition = position;
		obj.transform.localScale = scale;
	}

	/// <summary>Sets the button's state and greys it and the sprites and texts under it while disabled.</summary>
	public static void SetUIBtnControlStateByDisabledGrayColor(UIButton button, UIButton.CONTROL_STATE state)
	{
		SetUIBtnControlStateByDisabledGrayColorNotChild(button, state);
		Color color = (UIButton.CONTROL_STATE.DISABLED == state) ? disabledGray_g : Color.white;
		foreach (var sprite in button.GetComponentsInChildren<SpriteRoot>(true))
		{
			if (sprite != button)
			{
				sprite.SetColor(color);
			}
		}
		foreach (var text in button.GetComponentsInChildren<SpriteText>(true))
		{
			text.SetColor(color);
		}
	}

	/// <summary>Sets the button's state and greys only the button itself while disabled.</summary>
	public static void SetUIBtnControlStateByDisabledGrayColorNotChild(UIButton button, UIButton.CONTROL_STATE state)
	{
		button.SetControlState(state);
		button.SetColor((UIButton.CONTROL_STATE.DISABLED == state) ? disabledGray_g : Color.white);
	}

	/// <summary>Turns the inline "RGBA(r,g,b,a)" colour tags of a text (components 0 to 1) into SpriteText "[#RRGGBBAA]" tags.</summary>
	public static string getTextFilterByString(string text)
	{
		return rgbaTag_g.Replace(text, match =>
		{
			var builder = new System.Text.StringBuilder("[#");
			for (int i = 1; i <= 4; ++i)
			{
				float value = float.Parse(match.Groups[i].Value, CultureInfo.InvariantCulture);
				builder.Append(((int)(Mathf.Clamp01(value) * 255f + 0.5f)).ToString("X2"));
			}
			return builder.Append("]").ToString();
		});
	}
}
