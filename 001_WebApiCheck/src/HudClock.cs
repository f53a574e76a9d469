/*
 * Shows a local-time clock whose hour and minute texts refresh about once a second and whose colon
 * blinks by toggling on each refresh. setup picks 24-hour or 12-hour mode from the display
 * language. It stores the matching update delegate and hour format, moves the text root, hides the
 * unused meridiem text or icon, and then disables the component. start re-enables it and draws at
 * once, and Unity's per-frame Update runs the countdown in update. setup must run before start, or
 * updateFunc_ stays null and nothing is drawn.
 */
using System;
using UnityEngine;

public class HudClock : MonoBehaviour
{
	private const float clockPosXJp_g = 1f;

	private const float clockPosXEn_g = -17f;

	[SerializeField]
	private SpriteText hourText_;

	[SerializeField]
	private SpriteText minuteText_;

	[SerializeField]
	private SpriteText colonText_;

	[SerializeField]
	private SpriteText meridiemText_;

	[SerializeField]
	private GameObject icon_;

	[SerializeField]
	private Transform textRoot_;

	private bool isDispColon_ = true;

	private string hourFormat_ = string.Empty;

	private TimeFormatter formatter_;

	private DateTime now_;

	private Action updateFunc_;

	private float waitSec_;

	public void setup()
	{
		formatter_ = TimeFormatter.Instance;
		colonText_.Text = ":";
		Configs configs = ServiceLocator<Configs>.Instance;
		string displayLanguage = configs.DispLanguage;
		switch (displayLanguage)
		{
		case "jp":
		case "de":
		case "fr":
		case "es":
			setup24();
			break;
		default:
			setup12();
			break;
		}
		stop();
	}

	public void start()
	{
		base.enabled = true;
		// Zeroing the countdown makes the update call below draw immediately instead of after up
		// to a second.
		waitSec_ = 0f;
		isDispColon_ = true;
		update();
	}

	public void stop()
	{
		base.enabled = false;
	}

	private void setup24()
	{
		updateFunc_ = update24;
		// The leading space makes this a custom format, since a lone "H" would be read as a
		// standard specifier and throw; 9:05 renders as " 9".
		hourFormat_ = " H";
		textRoot_.SetLocalPosX(clockPosXJp_g);
		meridiemText_.gameObject.SetActive(false);
	}

	private void setup12()
	{
		updateFunc_ = update12;
		hourFormat_ = " h";
		textRoot_.SetLocalPosX(clockPosXEn_g);
		icon_.SetActive(false);
	}

	private void update24()
	{
		now_ = DateTime.Now;
		hourText_.Text = now_.ToString(hourFormat_);
		minuteText_.Text = now_.Minute.ToString("D2");
		colonText_.gameObject.SetActive(isDispColon_);
		// Flipping after each draw shows the colon for one second and hides it the next.
		isDispColon_ = !isDispColon_;
	}

	private void update12()
	{
		now_ = DateTime.Now;
		hourText_.Text = now_.ToString(hourFormat_);
		minuteText_.Text = now_.Minute.ToString("D2");
		meridiemText_.Text = formatter_.formatDateTime_T(now_);
		colonText_.gameObject.SetActive(isDispColon_);
		isDispColon_ = !isDispColon_;
	}

	private void update()
	{
		waitSec_ -= Time.deltaTime;
		if (waitSec_ <= 0f)
		{
			if (updateFunc_ != null)
			{
				updateFunc_();
			}
			waitSec_ = 1f;
		}
	}

	private void Update()
	{
		update();
	}
}
