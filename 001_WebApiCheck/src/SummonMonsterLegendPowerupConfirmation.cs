/*
 * Shows a confirmation popup for a legend power-up. onStart reads the previous and next monster
 * status, the required time and the cost from the init table under the public key constants, fills
 * the labels, and places a full-screen mask whose tap closes the popup. The Gran shortfall found
 * there is kept in emptyCost_. toPowerup either closes with a toPowerup result at once or first
 * runs the purchase flow for that shortfall. onClose pops the Android back-key action pushed in
 * onStart.
 */
using System.Collections;
using UnityEngine;

public class SummonMonsterLegendPowerupConfirmation : HudScenePrefab
{
	[SerializeField]
	private SpriteText titleText_;

	[SerializeField]
	private SummonMonsterStatusView status_;

	[SerializeField]
	private SpriteText timeText_;

	[SerializeField]
	private UIButton toPowerup_;

	[SerializeField]
	private SimpleSprite sprite_;

	[SerializeField]
	private SpriteText attention_;

	[SerializeField]
	private SpriteText costText_;

	/// <summary>
	/// Gran still missing for the cost, computed as cost minus the current wallet; zero or negative
	/// means the cost is affordable.
	/// </summary>
	private int emptyCost_;

	public static readonly string prevStatusKey_g = "prev";

	public static readonly string nextStatusKey_g = "next";

	public static readonly string timeKey_g = "time";

	public static readonly string costKey_g = "cost";

	public static readonly string toPowerupKey_g = "toPowerup";

	protected override IEnumerator onStart(Hashtable initHash)
	{
		// These casts throw if a key is absent or holds another type, so callers must supply all
		// four entries with exactly these types.
		summonMonsterStatus prevStatus = (summonMonsterStatus)initHash[prevStatusKey_g];
		summonMonsterStatus nextStatus = (summonMonsterStatus)initHash[nextStatusKey_g];
		long needTime = (long)initHash[timeKey_g];
		int cost = (int)initHash[costKey_g];
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		titleText_.Text = StringUtil.format(msgTable.getMessage("SystemMsg_LegendPow_ConfirmationTitle"), nextStatus.Level);
		toPowerup_.Text = msgTable.getMessage("SystemMsg_PowerUp");
		status_.setStatus(nextStatus, prevStatus, SummonMonsterSubDetailController.Disp.LegendPowerUp, true);
		timeText_.Text = StringUtil.format(msgTable.getMessage("SystemMsg_LegendPow_Timer"), Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_S(needTime, false, true));
		GameObject mask = (GameObject)UnityEngine.Object.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask"));
		mask.transform.parent = base.transform;
		mask.transform.localPosition = Vector3.zero;
		mask.transform.localScale = Vector3.one;
		HudRoot root = ServiceLocator<HudRoot>.Instance;
		UIButton maskBtn = mask.GetComponent<UIButton>();
		// The half sizes doubled give the full screen size, so a tap anywhere outside the popup
		// hits the mask.
		maskBtn.SetSize(root.ScreenWidthHalf * 2f, root.ScreenHeightHalf * 2f);
		maskBtn.CalcSize();
		maskBtn.SetValueChangedDelegate(delegate
		{
			toBack();
		});
		attention_.Text = msgTable.getMessage("SystemMsg_LegendPow_ConfirmationAttention");
		costText_.Text = StringUtil.ToSeparatorString(cost);
		// Example: a cost of 500 with 320 in the wallet gives 180, shown in red; with 600 in the
		// wallet it gives -100 and the colour is left as it is.
		emptyCost_ = cost - UserDataHolder.Own.Status.WalletGran.Value;
		if (emptyCost_ >= 1)
		{
			costText_.Color = Color.red;
		}
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(delegate
		{
			toBack();
		});
		yield return null;
	}

	public void setSprite(Material m)
	{
		sprite_.GetComponent<Renderer>().material = m;
		sprite_.SetSize(224f, 224f);
		sprite_.SetUVs(new Rect(0f, 0f, 1f, 1f));
	}

	protected override IEnumerator onClose()
	{
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		yield return null;
	}

	public void onBackButton()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		toBack();
	}

	public void toBack()
	{
		base.onDelete(null);
	}

	private void toPowerup()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_002");
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		MainteAnnounce mainteAnnounce = Singleton<MainteAnnounce>.Instance;
		// During monster maintenance only a notice is shown, and the popup stays open.
		if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.Monster))
		{
			commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_173_Title"), mainteAnnounce.Message, msgTable.getMessage("SystemMsg_OK"));
			return;
		}
		Hashtable hashtable = new Hashtable();
		hashtable.Add(toPowerupKey_g, true);
		Hashtable result = hashtable;
		// With a shortfall, the buy flow is started for exactly emptyCost_ (180 in the example
		// above). The popup closes with the result only if the purchase completes; otherwise it
		// stays open.
		if (emptyCost_ >= 1)
		{
			StartCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(DataModel.MoneyType.Gran, emptyCost_, true, delegate(bool complete)
			{
				if (complete)
				{
					base.onDelete(result);
				}
			}, false));
		}
		else
		{
			base.onDelete(result);
		}
	}
}
