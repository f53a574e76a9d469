/*
 * Confirmation window for a recovery that shows a unit count out of a maximum, a Gran cost and a
 * time. It answers through onDelete with "yes" or "no" under the key "ans", or with null when
 * dismissed. onStart reads maxUnit, unit, cost and time, plus the optional depth and
 * displayCurrentGran, and draws all three labels once. After that, Update lets an optional
 * callback set by setUpdateCallBack rewrite unit, cost and time by reference each frame, and
 * redraws only the labels whose values changed. Every way of closing pops the Android back-key
 * action pushed in onStart.
 */
using System.Collections;
using UnityEngine;

public class SummonMonsterLegendRecoverWindow : HudScenePrefab
{
	/// <summary>
	/// Receives the current values by reference; whatever it writes becomes the window's new state.
	/// </summary>
	public delegate void UpdateDelegate(ref int unit, ref int cost, ref long time);

	[SerializeField]
	private SpriteText title_;

	[SerializeField]
	private SpriteText body_;

	[SerializeField]
	private SpriteText unitCount_;

	[SerializeField]
	private SpriteText unitText_;

	[SerializeField]
	private SpriteText costText_;

	[SerializeField]
	private utilityObject costIcon_;

	[SerializeField]
	private UIButton cancel_;

	[SerializeField]
	private UIButton excute_;

	[SerializeField]
	private SpriteText timeText_;

	private UpdateDelegate updateCallback_;

	private int cost_;

	private int unit_;

	private long time_;

	private int maxUnit_;

	private MessageTableAccessor msgTable_;

	private TimeFormatter formatter_;

	private string timeFormat_;

	/// <summary>
	/// Starting at -1 makes the first Update redraw each label, unless that label's value is itself
	/// -1.
	/// </summary>
	private int prevCost_ = -1;

	private int prevUnit_ = -1;

	private long prevTime_ = -1L;

	/// <summary>
	/// Shows the unit count in the first colour, then white for the slash and the maximum; unit 3
	/// with max 10 reads 3/10.
	/// </summary>
	private string format_ = "RGBA(1,0.59,0.17,1){0}RGBA(1,1,1,1)/{1}";

	protected override IEnumerator onStart(Hashtable initHash)
	{
		maxUnit_ = (int)initHash["maxUnit"];
		unit_ = (int)initHash["unit"];
		cost_ = (int)initHash["cost"];
		time_ = (long)initHash["time"];
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(delegate
		{
			toBack();
		});
		// When given, depth must be a boxed float, and it sets the window's local z.
		if (initHash.ContainsKey("depth"))
		{
			float depth = (float)initHash["depth"];
			base.gameObject.transform.SetLocalPosZ(depth);
		}
		bool displayCurrentGran = false;
		if (initHash.ContainsKey("displayCurrentGran"))
		{
			displayCurrentGran = (bool)initHash["displayCurrentGran"];
		}
		GameObject mask = (GameObject)UnityEngine.Object.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask"));
		mask.transform.parent = base.transform;
		mask.transform.localPosition = Vector3.zero;
		mask.transform.localScale = Vector3.one;
		HudRoot root = ServiceLocator<HudRoot>.Instance;
		UIButton maskBtn = mask.GetComponent<UIButton>();
		maskBtn.SetSize(root.ScreenWidthHalf * 2f, root.ScreenHeightHalf * 2f);
		maskBtn.CalcSize();
		maskBtn.SetValueChangedDelegate(delegate
		{
			toBack();
		});
		msgTable_ = Singleton<MessageTableAccessor>.Instance;
		cancel_.SetValueChangedDelegate(delegate
		{
			cancel();
		});
		cancel_.Text = msgTable_.getMessage("WindowMsg_Cancel");
		excute_.SetValueChangedDelegate(delegate
		{
			excute();
		});
		excute_.Text = msgTable_.getMessage("WindowMsg_Decision");
		title_.Text = msgTable_.getMessage("WindowMsg_416_Title");
		// When requested, the body text also includes the current wallet Gran, written with
		// separators.
		if (displayCurrentGran)
		{
			UserStatus userStatus = UserDataHolder.Own.Status;
			body_.Text = StringUtil.format(msgTable_.getMessage("WindowMsg_416_Body_4"), StringUtil.ToSeparatorString(userStatus.WalletGran.Value));
		}
		else
		{
			body_.Text = msgTable_.getMessage("WindowMsg_416_Body");
		}
		unitText_.Text = msgTable_.getMessage("WindowMsg_416_Body_2");
		formatter_ = Singleton<TimeFormatter>.Instance;
		timeFormat_ = msgTable_.getMessage("WindowMsg_416_Body_3");
		setUnitText();
		setCostText();
		setTimeText();
		yield break;
	}

	public void close()
	{
		toBack();
	}

	private void toBack()
	{
		// Closes with a null result, unlike the "yes" and "no" tables used by excute and cancel.
		base.onDelete(null);
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
	}

	private void excute()
	{
		Hashtable result = new Hashtable
		{
			{ "ans", "yes" }
		};
		base.onDelete(result);
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
	}

	private void cancel()
	{
		Hashtable result = new Hashtable
		{
			{ "ans", "no" }
		};
		base.onDelete(result);
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
	}

	public void setUpdateCallBack(UpdateDelegate updateCallback)
	{
		updateCallback_ = updateCallback;
	}

	private void setUnitText()
	{
		unitCount_.Text = StringUtil.format(format_, unit_, maxUnit_);
	}

	private void setCostText()
	{
		costText_.Text = StringUtil.ToSeparatorString(cost_);
		UserStatus userStatus = UserDataHolder.Own.Status;
		// Red means the wallet holds less than the cost, while an equal amount stays white. The
		// colour is reset each time, so a later drop in cost clears the red.
		if (userStatus.WalletGran.Value < cost_)
		{
			costText_.Color = Color.red;
		}
		else
		{
			costText_.Color = Color.white;
		}
	}

	private void setTimeText()
	{
		timeText_.Text = StringUtil.format(timeFormat_, formatter_.formatTimeSpan_DH_to_S(time_, false, true));
	}

	private void Update()
	{
		if (updateCallback_ != null)
		{
			// The callback runs before the comparisons, so any change it makes is shown in the
			// same frame.
			updateCallback_(ref unit_, ref cost_, ref time_);
		}
		if (prevCost_ != cost_)
		{
			prevCost_ = cost_;
			setCostText();
		}
		if (prevUnit_ != unit_)
		{
			prevUnit_ = unit_;
			setUnitText();
		}
		if (prevTime_ != time_)
		{
			prevTime_ = time_;
			setTimeText();
		}
	}
}
