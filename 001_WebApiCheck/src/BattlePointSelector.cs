/*
 * A tappable widget that switches how many battle points the player commits between a minimum and
 * a maximum, writes that amount into the shared user status, and mirrors it on its own texts and
 * on a BattlePointViewer. setup or init hooks the component's UIButton to onTap. A tap flips the
 * state, or, when the player holds no points, starts the purchase flow and redraws once it
 * completes. Update polls every frame while points are below full, redrawing on each charge tick
 * and refreshing the countdown.
 */
using UnityEngine;
using System;

public class BattlePointSelector : MonoBehaviour
{
	[SerializeField]
	PackedSprite	bg_			= null;

	[SerializeField]
	PackedSprite	maxIcon_	= null;

	[SerializeField]
	SpriteText		curBp_		= null;

	[SerializeField]
	SpriteText		capBp_		= null;

	[SerializeField]
	SpriteText		chargeBp_	= null;

	[SerializeField]
	SpriteText		time_		= null;

	[SerializeField]
	BattlePointViewer bpViewer_ = null;

	/// <summary>
	/// Selects max or min; update() reapplies it so Use is recomputed from the current Total and
	/// Capacity.
	/// </summary>
	private bool isMax_;

	private readonly string defaultBg_g = "Default";
	private readonly string maxBg_g		= "Max";

	private Action<int> callback_;

	public Action<int> ValueChangeCallback
	{
		set
		{
			callback_ = value;
		}
	}

	public void setup(Action<int> callback)
	{
		callback_ = callback;

		isMax_ = false;
		update();

		UIButton button = GetComponent<UIButton>();
		button.SetValueChangedDelegate((IUIObject obj) =>
		{
			onTap();
		});
	}

	public void init()
	{
		callback_ = null;

		isMax_ = false;
		update();

		UIButton button = GetComponent<UIButton>();
		button.SetValueChangedDelegate((IUIObject obj) =>
		{
			onTap();
		});
	}

	void onTap()
	{
		if (0 < UserDataHolder.Own.Status.BattlePoint.Total)
		{
			setValue(!isMax_);

			// Called after setValue has stored Use, so the listener receives the newly chosen
			// amount.
			if (callback_ != null)	callback_(UserDataHolder.Own.Status.BattlePoint.Use);
		}
		else
		{
			// With zero points nothing toggles; after a completed purchase update() derives the
			// values again from the new total.
			StartCoroutine(UserBattlePoint.waitBuyBpFlow((bool isComplete) =>
			{
				if (isComplete) update();
			}));
		}
	}

	void Update()
	{
		UserBattlePoint bp = UserDataHolder.Own.Status.BattlePoint;

		if (!bp.isMaxValue)
		{
			if (bp.OncePointTimeCharge.checkEndCharge())
			{
				update();
			}

			updateTimerText();
		}
	}

	void setValue(bool isMax)
	{
		int value;
		string animeKey = string.Empty;

		if (isMax)
		{
			value		= getMax();
			animeKey	= maxBg_g;

			maxIcon_.gameObject.SetActive(true);
		}
		else
		{
			value		= getMin();
			animeKey	= defaultBg_g;

			maxIcon_.gameObject.SetActive(false);
		}

		// Use is the shared amount other code reads; e.g. Total 3 and Capacity 5 store 3 at max
		// and 1 at min.
		UserDataHolder.Own.Status.BattlePoint.Use = value;
		setValueText(chargeBp_, value);

		bg_.PlayAnim(animeKey);

		isMax_ = isMax;
		bpViewer_.setup(isMax_, value);
	}

	int getMax()
	{
		// Clamped by both limits: Total 7 and Capacity 5 give 5, while Total 2 gives 2.
		return Mathf.Min(UserDataHolder.Own.Status.BattlePoint.Total, UserDataHolder.Own.Status.BattlePoint.Capacity);
	}

	int getMin()
	{
		// Total 0 gives 0, so the minimum never exceeds what the player holds.
		return Mathf.Min(UserDataHolder.Own.Status.BattlePoint.Total, 1);
	}

	private void setValueText(SpriteText text, int value)
	{
		text.Text = value.ToString();

		Color color = Color.white;

		// Red for zero or below, light blue above capacity, white otherwise; e.g. 6 against
		// Capacity 5 turns blue.
		if (0 >= value) color = new Color32(229, 91, 59, 255);
		if (value > UserDataHolder.Own.Status.BattlePoint.Capacity) color = new Color32(110, 205, 245, 255);

		text.Color = color;
	}

	public void update()
	{
		setValueText(curBp_, UserDataHolder.Own.Status.BattlePoint.Total);
		setValueText(capBp_, UserDataHolder.Own.Status.BattlePoint.Capacity);

		// Reapplies the current state so Use follows totals that changed since the last tap.
		setValue(isMax_);

		updateTimerText();
	}

	private void updateTimerText()
	{
		if (UserDataHolder.Own.Status.BattlePoint.isMaxValue)
		{
			time_.Text = "0:00";

			return;
		}

		DateTime nextTime = ClockTimer.getDateTimeByUnixTime(UserDataHolder.Own.Status.BattlePoint.FullRecoveryTime);
		DateTime current = ServiceLocator<ClockTimer>.Instance.ServerDate;
		TimeSpan remain = nextTime - current;

		// Only minutes and seconds are shown; hours are folded into minutes, so 1h05m03s reads "65:03".
		time_.Text = StringUtil.format("{0}:{1:D2}", (int)remain.TotalMinutes, remain.Seconds);
	}
}
