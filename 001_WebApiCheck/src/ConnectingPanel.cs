// Panel shown over the screen while the game waits for the server or loads: a loading or connecting sign (or only an
// input-blocking mask) stays up until every request that showed it has hidden it again; over the map it is simply
// shown and hidden (a flow may show it again while it is up, and hides it once).
using UnityEngine;

public class ConnectingPanel : MonoBehaviour
{
	/// <summary>What the panel shows.</summary>
	public enum PanelType
	{
		Loading,
		Connecting,
		Mini,
		BlockOnly,
		LoadingBlackMask,
	}

	// Sign of each panel type, in PanelType order; BlockOnly has none.
	[SerializeField] private GameObject[] typeObjects_ = new GameObject[0];

	/// <summary>Screen-wide background that takes the taps while the panel is up.</summary>
	public SpriteRoot Bg_;

	/// <summary>Dark mask over the screen.</summary>
	public GameObject Mask_;

	private int count_;
	private bool politicShown_;
	private Vector2 bgSize_;
	private bool hasBgSize_;

	public bool IsShown
	{
		get { return 0 < count_ || politicShown_; }
	}

	/// <summary>Shows the panel; each call needs its own onDisable.</summary>
	public void onEnable(PanelType type)
	{
		++count_;
		show(type);
	}

	public void onDisable()
	{
		if (0 < count_)
		{
			--count_;
		}
		hideIfDone();
	}

	/// <summary>Shows the panel over the map until onDisablePolitic.</summary>
	public void onEnablePolitic(PanelType type)
	{
		politicShown_ = true;
		show(type);
	}

	public void onDisablePolitic()
	{
		politicShown_ = false;
		hideIfDone();
	}

	public void setMaskVisibility(bool visible)
	{
		if (null != Mask_)
		{
			Mask_.SetActive(visible);
		}
	}

	private void show(PanelType type)
	{
		gameObject.SetActive(true);
		if (null != Bg_)
		{
			if (!hasBgSize_)
			{
				bgSize_ = new Vector2(Bg_.width, Bg_.height);
				hasBgSize_ = true;
			}
			Bg_.SetSize(bgSize_.x, bgSize_.y);
		}
		for (int i = 0; i < typeObjects_.Length; ++i)
		{
			if (null != typeObjects_[i])
			{
				typeObjects_[i].SetActive(i == (int)type);
			}
		}
		// The small sign and the bare blocker leave the screen undimmed.
		setMaskVisibility(PanelType.Mini != type && PanelType.BlockOnly != type);
	}

	private void hideIfDone()
	{
		if (!IsShown)
		{
			gameObject.SetActive(false);
		}
	}
}
