/*
 * Fills one shop row for a shield. setup reads the shield's duration, cooldown and gem price from
 * the shield table by the row id, shows them, and masks the row with the next purchase time while
 * the shield is still cooling down. Buying runs toBuyFlow as a coroutine, which asks for
 * confirmation, checks shop maintenance and runs the shield purchase flow. Only when that flow
 * succeeds does it report the id to the finish callback.
 */
using System;
using System.Collections;
using UnityEngine;
using DataModel;


public class ShopItemObjFillingShield : ShopItemObjFillingBase
{
	[SerializeField] private PackedSprite itemImage_ = null;

	/// <summary>
	/// 無敵時間.
	/// </summary>
	[SerializeField] private SpriteText timeNumber_ = null;
	[SerializeField] private SpriteText timeText_ = null;


	[SerializeField] private UIButton detailButton_ = null;
	[SerializeField] private UIButton timeButton_ = null;


	private UIButton bgButton_;


	private string spanStr_;


	/// <summary>
	/// Display name built in setup and reused in the confirmation text.
	/// </summary>
	private string shieldName_;
	private int    price_;


	//-----------------------------------------------------------------------------------------


	/// <summary>
	/// Start.
	/// </summary>
	private void Start()
	{
		// ----------
		// ShopItemObjFillingBaseで使うので自身のコンポーネントから除外している.
		// ボタンコンポーネントを検索したくないので自身から取得しない.
		// ----------
		bgButton_ = transform.parent.parent.gameObject.GetComponent<UIButton>();


		// Presses on the time label go to the background button, so the row reacts as one.
		timeButton_.SetInputDelegate((ref POINTER_INFO ptr) =>
		{
			ButtonPressHandler(bgButton_, ref ptr);
		});
	}


	public override void setup(string buildingId, ShopItemObjRoot rootObj, Action<string> finishCallback, Action<string> tapCallback)
	{
		// ベース.
		base.setup(buildingId, rootObj, finishCallback, null);

		// ----------------------------------------
		ShieldTableAccessor shieldTableAccessor = Singleton<ShieldTableAccessor>.Instance;
		TimeFormatter formatter = Singleton<TimeFormatter>.Instance;

		float time = shieldTableAccessor.getTime(buildingId);
		float cooldown = shieldTableAccessor.getCooldown(buildingId);
		// The table value is truncated to an int price.
		price_ = (int)shieldTableAccessor.getGem(buildingId);


		// ----------------------------------------
		// 名前.
		MessageTableAccessor message = Singleton<MessageTableAccessor>.Instance;
		shieldName_ = StringUtil.format(message.getMessage("SystemMsg_Shield"),
			formatter.shieldFormatTimeSpan_DH_to_S(time)
		);
		rootObj.setName(shieldName_);


		// ----------
		timeNumber_.Text = string.Empty;
		timeText_.Text = StringUtil.format(message.getMessage("SystemMsg_ShieldCoolDown"),
			formatter.shieldFormatTimeSpan_DH_to_S(cooldown)
		);


		// ----------------------------------------
		// コスト.
		rootObj.setPrice(
			MoneyType.Gem,
			price_,
			string.Empty,
			-1);


		// ----------------------------------------
		if (UserDataHolder.Own.ShieldBag.isCooldowned(buildingId) == false)
		{
			// ２回目以降の購入が可能になる時間を告知する.
			string timeString = Singleton<TimeFormatter>.Instance.formatDateTime_YMD_to_HM(
				UserDataHolder.Own.ShieldBag.getCooldownAt(buildingId)
			);
			string purchaseFailedString = StringUtil.format(
				message.getMessage("SystemMsg_ShieldBuyCount"),
				timeString
			);


			// The mask shows the time the cooldown ends, formatted down to minutes, and blocks
			// purchase until then.
			rootObj.setMask(purchaseFailedString, true);
		}


		// ----------------------------------------
		setImage();


		// ----------------------------------------
		detailButton_.SetInputDelegate((ref POINTER_INFO ptr) =>
		{
			if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
			{
				return;
			}
			pressDetailButton();
		});


		// ----------------------------------------
		// サイズ調整.
		// ほかのサイズ調整したものと足並みをそろえた.
		localizeTextScale.Instance.scalingTextToButton(timeButton_, timeText_, 8.0f);
	}


	public override void setImage()
	{
		// The sprite animation is named by the row id itself.
		itemImage_.PlayAnim(buildingId_);
	}


	//-----------------------------------------------------------------------------------------


	/// <summary>
	/// 資源ボタンのコールバック関数.
	/// </summary>
	public override void pressMainButton()
	{
		SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
		soundPlayer.sePlay("nt_sys_000");

		// [CheckAuth]
		StartCoroutine(toBuyFlow());
	}


	/// <summary>
	/// 資源ボタンのコールバック関数.
	/// </summary>
	public override void pressDetailButton()
	{
		SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
		soundPlayer.sePlay("nt_sys_000");

		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;

		String title = msgTable.getMessage("WindowMsg_154_Title");
		String body = msgTable.getMessage("WindowMsg_154_Body");
		String okMsg = msgTable.getMessage("WindowMsg_OK");

		commonWindow.pushOneButtonWindow(title, body, okMsg);
	}


	/// <summary>
	/// マスク部分が押下時のコールバック.
	/// </summary>
	public override void pressMaskButton()
	{
	}


	/// <summary>
	/// シールドを回復するための購入フロー.
	/// </summary>
	/// <returns>シールドの回復が完了するまで待つ.</returns>
	private IEnumerator toBuyFlow()
	{
		//----------
		bool isGoNext = false;
		Hashtable wndResult = null;

		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;

		string title  = msgTable.getMessage("WindowMsg_009_Title");
		// The rubies format is looked up with the price as its count, then filled with the price
		// again.
		string format = msgTable.getLocalMessageFormat("SystemMsg_Rubies", price_);
		string body   = StringUtil.format(msgTable.getMessage("WindowMsg_009_Body"), shieldName_, StringUtil.format(format, price_));


		commonWindow.pushUseResourceOrItemWindow(title, body, null, MoneyType.Gem, price_, string.Empty, -1, null, delegate(Hashtable hash)
		{
			wndResult = hash;
			isGoNext = true;
		});


		// 一旦は質問ウィンドウの結果を言ったむ.
		while(isGoNext != true)
		{
			// Waits one frame at a time until the window callback fires.
			yield return null;
		}
		// A null result or an answer of "no" ends the flow without a purchase.
		if (wndResult == null || wndResult["ans"].ToString() == "no")
		{
			yield break;
		}


		// ----------
		MainteAnnounce mainte = Singleton<MainteAnnounce>.Instance;
		// During shop maintenance, the announce message is shown and the flow stops.
		if (mainte.isMaintenannce(MainteAnnounce.MainteType.Shop))
		{
			MessageTableAccessor msgTable_ = Singleton<MessageTableAccessor>.Instance;
			commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_173_Title"), mainte.Message, msgTable_.getMessage("SystemMsg_OK"));
			yield break;
		}


		// ----------
		bool isComplete = false;
		IEnumerator e = PoliticMapEdit.Flows.waitBuyShieldFlow(buildingId_, delegate(bool b)
		{
			isComplete = b;
		});


		// 獲得攻勢終了まで待つ.
		while (e.MoveNext())
		{
			// Stepping the flow by hand and yielding each Current lets its own waits pass through
			// this coroutine; isComplete holds the last value the flow reported.
			yield return e.Current;
		}

		// Only a completed purchase reaches the finish callback with the row id.
		if (isComplete == false)
		{
			yield break;
		}


		// ----------
		ButtonFinishCallback(buildingId_);
	}
}
