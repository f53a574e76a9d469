/*
 * Drives the quest-select menu: five mode buttons (PvP, story, event, raid, co-op) and one
 * selection cursor. initView fills each StateButton's texts from the message table and adjusts
 * text scale and position for some display languages. setButtonCallback routes taps on open
 * buttons to one shared callback, passing the button's QuestType. viewUpdate copies the
 * maintenance, open and new flags from a QuestSelectDataHolder, then subscribes or unsubscribes
 * the raid and co-op pulse animations on updateAction_; update(dt) runs those handlers on each
 * call. choice moves the cursor under the picked button.
 */
using System;
using UnityEngine;

/// <summary>
/// 遷移先のステート選択ビュー.
/// </summary>
[System.Serializable]
public class QuestSelectStateMenu
{
	/// <summary>
	/// 各ボタンのタップ音.
	/// </summary>
	const string btnTapSeId = "nt_sys_000";

	/// <summary>
	/// PvPボタン.
	/// </summary>
	[SerializeField]
	private QuestSelectStateMenu.StateButton pvpButton_ = null;

	/// <summary>
	/// ストーリーボタン.
	/// </summary>
	[SerializeField]
	private QuestSelectStateMenu.StateButton storyButton_ = null;
	
	/// <summary>
	/// イベントボタン.
	/// </summary>
	[SerializeField]
	private QuestSelectStateMenu.StateButton eventButton_ = null;

	/// <summary>
	/// レイドボタン.
	/// </summary>
	[SerializeField]
	private QuestSelectStateMenu.StateButton raidButton_ = null;
	
	/// <summary>
	/// 協力プレイボタン.
	/// </summary>
	[SerializeField]
	private QuestSelectStateMenu.StateButton coopButton_ = null;

	/// <summary>
	/// 選択状態を表示するポインタ.
	/// </summary>
	[SerializeField]
	private BTButton choiceCursor_ = null;

	/// <summary>
	/// ボタンタップ時に呼ばれるデリゲート.
	/// </summary>
	private Action<QuestSelectView.QuestType> btnTapCallback_ = null;

	/// <summary>
	/// 毎フレームに呼ばれる何か.
	/// </summary>
	private Action<float> updateAction_ = null;

	/// <summary>
	/// ステートボタンのまとめクラス.
	/// </summary>
	[System.Serializable]
	public class StateButton
	{
		/// <summary>
		/// ボタン.
		/// </summary>
		[SerializeField]
		private UIButton button_ = null;
		/// <summary>
		/// ボタン.
		/// </summary>
		///
		public UIButton Button
		{
			get {
				return button_;
			}
		}

		/// <summary>
		/// メインテキスト.
		/// </summary>
		[SerializeField]
		private SpriteText mainText_ = null;

		/// <summary>
		/// サブテキスト.
		/// </summary>
		[SerializeField]
		private SpriteText subText_ = null;

		/// <summary>
		/// ニューアイコン.
		/// </summary>
		[SerializeField]
		private PackedSprite newIcon_ = null;
		
		/// <summary>
		/// ニューアイコンのテキスト.
		/// </summary>
		[SerializeField]
		private SpriteText newIconText_ = null;

		/// <summary>
		/// メンテナンスアイコン.
		/// </summary>
		[SerializeField]
		private PackedSprite mainteIcon_ = null;
		
		/// <summary>
		/// メンテナンスアイコンのテキスト.
		/// </summary>
		[SerializeField]
		private SpriteText mainteText_ = null;

		/// <summary>
		/// フェードアニメーションの経過時間.
		/// </summary>
		private float curFadeTime_ = 0f;

		/// <summary>
		/// ボタンが開いているか.
		/// </summary>
		private bool isOpen_ = false;

		/// <summary>
		/// ボタンが開いているか.
		/// </summary>
		public bool IsOpen
		{
			get {
				return isOpen_;
			}
			
			set {
				isOpen_ = value;
				// Open buttons are tinted white and closed ones gray. This overwrites any pulse
				// color, so on raid and co-op the pulse only shows again once fadeAnim runs from
				// update.
				Color color = isOpen_ ? ColorTmp.White : ColorTmp.Gray;
				setColor(color);
				// The open flag also goes to HudUtil, so the button's control state follows IsOpen
				// as well as its tint.
				HudUtil.setButtonControlState(button_, isOpen_, null);
			}
		}

		/// <summary>
		/// フェードアップフラグ.
		/// </summary>
		private bool isFadeUp_ = true;

		/// <summary>
		/// メインテキスト.
		/// </summary>
		public SpriteText mainText
		{
			get {
				return mainText_;
			}
		}

		/// <summary>
		/// ニューアイコンの表示.
		/// </summary>
		public bool NewIconActive
		{
			get {
				// Reads activeSelf, the icon's own active flag, so it can be true while a parent
				// object is hidden.
				return newIcon_.gameObject.activeSelf;
			}

			set {
				newIcon_.gameObject.SetActive(value);
			}
		}

		/// <summary>
		/// メンテナンスアイコンの表示.
		/// </summary>
		public bool MaintenanceIconActive
		{
			get {
				return mainteIcon_.gameObject.activeSelf;
			}

			set {
				mainteIcon_.gameObject.SetActive(value);
			}
		}

		/// <summary>
		/// 初期化.
		/// </summary>
		/// <param name="mainMsg">メインテキスト.</param>
		/// <param name="subMsg">サブテキスト.</param>
		/// <param name="newIconMsg">ニューアイコンのテキスト.</param>
		/// <param name="mainteMsg">メンテナンスアイコンのテキスト.</param>
		public void init(
			string mainMsg
			, string subMsg
			, string newIconMsg
			, string mainteMsg
		)
		{
			mainText_.Text = mainMsg;
			subText_.Text = subMsg;
			newIconText_.Text = newIconMsg;
			mainteText_.Text = mainteMsg;
			// Both icons start hidden; viewUpdate later decides whether each one is shown.
			NewIconActive = false;
			MaintenanceIconActive = false;
			// resetColor also rewinds the pulse to its white end, so a re-initialised button
			// starts its fade from the beginning.
			resetColor();
		}

		/// <summary>
		/// フェードアニメーション.
		/// </summary>
		/// <param name="dt">更新間隔.</param>
		public void fadeAnim(float dt)
		{
			// One sweep between white and DeepPink_ takes maxTime seconds of summed dt, so a full
			// pulse there and back takes two seconds.
			float maxTime = 1.0f;
			float rate = isFadeUp_ ? 1.0f : -1.0f;
			// Example: curFadeTime_ 0.9 rising with dt 0.2 clamps to 1.0, not 1.1, and gives full
			// DeepPink_. The edge check below then reverses direction, so the next 0.2 step goes
			// to 0.8.
			curFadeTime_ = Mathf.Clamp(curFadeTime_ + dt * rate, 0f, maxTime);
			float lerpRate = curFadeTime_ / maxTime;
			Color fadeColor = Color.Lerp(ColorTmp.White, ColorTmp.DeepPink_, lerpRate);
			setColor(fadeColor);

			// 端についたら、フラグを切り替える.
			if (0f >= curFadeTime_) {
				isFadeUp_ = true;

			} else if (maxTime <= curFadeTime_) {
				isFadeUp_ = false;
			}
		}

		/// <summary>
		/// 色を変更する.
		/// </summary>
		/// <param name="color">変更先の色.</param>
		private void setColor(Color color)
		{
			// Only the button and its two text labels are tinted; the new and maintenance icons
			// keep their own colors.
			button_.SetColor(color);
			mainText_.SetColor(color);
			subText_.SetColor(color);
		}

		/// <summary>
		/// 色を通常の状態に戻す.
		/// </summary>
		public void resetColor()
		{
			setColor(ColorTmp.White);
			curFadeTime_ = 0f;
			isFadeUp_ = true;
		}
	}

	/// <summary>
	/// ボタン押下時のデリゲートを設定.
	/// </summary>
	/// <param name="callback">ボタン押下時のデリゲート.</param>
	public void setButtonCallback(Action<QuestSelectView.QuestType> callback)
	{
		// Each button's lambda reads btnTapCallback_ at tap time, not when it is wired, so the
		// stored callback decides where every tap goes.
		btnTapCallback_ = callback;
		setButtonDelegate(pvpButton_, QuestSelectView.QuestType.Pvp);
		setButtonDelegate(storyButton_, QuestSelectView.QuestType.Story);
		setButtonDelegate(eventButton_, QuestSelectView.QuestType.Event);
		setButtonDelegate(raidButton_, QuestSelectView.QuestType.Raid);
		setButtonDelegate(coopButton_, QuestSelectView.QuestType.Coop);
	}

	/// <summary>
	/// ステートボタンのデリゲート設定.
	/// </summary>
	/// <param name="stateButton">ステートボタン.</param>
	/// <param name="type">タイプ.</param>
	private void setButtonDelegate(QuestSelectStateMenu.StateButton stateButton, QuestSelectView.QuestType type)
	{
		HudUtil.setButtonDelegate(
			stateButton.Button
			, btnTapSeId
			, () =>
			{
				// A tap on a closed button is dropped here. btnTapCallback_ is called without a
				// null check, so this relies on setButtonCallback having stored a callback.
				if (stateButton.IsOpen) {
					btnTapCallback_(type);
				}
			}
			, false
		);
	}

	/// <summary>
	/// View初期化.
	/// </summary>
	public void initView()
	{
		MessageTableAccessor messageTable = MessageTableAccessor.Instance;
		string mainMsg = string.Empty;
		string subMsg = string.Empty;

		// The new-icon and maintenance labels are the same for all five buttons, so they are
		// fetched once and passed to every init.
		string newMsg = messageTable.getMessage("SystemMsg_New");
		string mainteMsg = messageTable.getMessage("SystemMsg_AnnounceType_Maintenance");
		
		mainMsg = messageTable.getMessage("SystemMsg_PvpTitle");
		subMsg = messageTable.getMessage("SystemMsg_PvpEng");
		pvpButton_.init(mainMsg, subMsg, newMsg, mainteMsg);
		
		mainMsg = messageTable.getMessage("SystemMsg_QuestTitle");
		subMsg = messageTable.getMessage("SystemMsg_QuestSubTitle");
		storyButton_.init(mainMsg, subMsg, newMsg, mainteMsg);
		
		mainMsg = messageTable.getMessage("SystemMsg_EventTitle");
		subMsg = messageTable.getMessage("SystemMsg_EventSubTitle");
		eventButton_.init(mainMsg, subMsg, newMsg, mainteMsg);
		
		mainMsg = messageTable.getMessage("SystemMsg_RaidTitle");
		subMsg = messageTable.getMessage("SystemMsg_RaidSubTitle");
		raidButton_.init(mainMsg, subMsg, newMsg, mainteMsg);
		
		mainMsg = messageTable.getMessage("SystemMsg_CoopTitle");
		subMsg = messageTable.getMessage("SystemMsg_CoopSubTitle");
		coopButton_.init(mainMsg, subMsg, newMsg, mainteMsg);

		// PvPのメインテキストは文字数が多い言語では少し小さくする.
		localizeTextScale.LangScale[] pvpLangScales = new localizeTextScale.LangScale[]{
			new localizeTextScale.LangScale("en", 0.9f)
		};
		// getScale receives the language-to-factor list and the text's transform; the list gives
		// the English PvP title a factor of 0.9.
		pvpButton_.mainText.transform.localScale = localizeTextScale.Instance.getScale(pvpLangScales, pvpButton_.mainText.transform);

		// 協力クエストのメインテキストは文字数が多い言語では少し小さくする.
		localizeTextScale.LangScale[] coopButtonLangScales = new localizeTextScale.LangScale[]{
			new localizeTextScale.LangScale("fr", 0.65f)
			, new localizeTextScale.LangScale("es", 0.65f)
		};
		// The list gives French and Spanish co-op titles 0.65, a stronger reduction than the PvP
		// case.
		coopButton_.mainText.transform.localScale = localizeTextScale.Instance.getScale(coopButtonLangScales, coopButton_.mainText.transform);

		// 英語表記だと少し右に寄っているのを左に寄せる.
		string currentLanguage = ServiceLocator<Configs>.Instance.DispLanguage;
		// The -7 local X shift matches the scaling above: PvP for en, co-op for fr and es. Any
		// other language is left unchanged.
		switch (currentLanguage) {
			case "en": {
				pvpButton_.mainText.transform.AddLocalPosX(-7f);
				break;
			}
			case "fr":
			case "es": {
				coopButton_.mainText.transform.AddLocalPosX(-7f);
				break;
			}
		}
	}

	/// <summary>
	/// View更新.
	/// </summary>
	/// <param name="dataHolder">画面データ.</param>
	public void viewUpdate(QuestSelectDataHolder dataHolder)
	{
		// PvP
		{
			QuestSelectDataHolder.PvpStateData d = dataHolder.PvpData;
			pvpButton_.MaintenanceIconActive = d.IsMaintenance;
			// PvP is always shown open and never marked new, whatever PvpData holds; only its
			// maintenance flag comes from the data.
			pvpButton_.IsOpen = true;
			pvpButton_.NewIconActive = false;
		}

		// クエスト.
		{
			QuestSelectDataHolder.QuestStateData d = dataHolder.StoryData;
			storyButton_.MaintenanceIconActive = d.IsMaintenance;
			storyButton_.IsOpen = d.IsOpen;
			storyButton_.NewIconActive = d.IsNew;
		}

		// イベント.
		{
			QuestSelectDataHolder.QuestStateData d = dataHolder.EventData;
			eventButton_.MaintenanceIconActive = d.IsMaintenance;
			eventButton_.IsOpen = d.IsOpen;
			eventButton_.NewIconActive = d.IsNew;
		}

		// レイド.
		{
			QuestSelectDataHolder.RaidStateData d = dataHolder.RaidData;
			raidButton_.MaintenanceIconActive = d.IsMaintenance;
			raidButton_.IsOpen = d.IsOpen;
			raidButton_.NewIconActive = d.IsNew;
			
			// The pulse is only set up while the button is open. A closed raid button has its
			// pulse handler removed.
			if (d.IsOpen) {
				// setRaidButtonFadeAnim adds one more condition, at least one raid boss, before
				// the pulse runs.
				setRaidButtonFadeAnim();
			} else {
				// Removing a handler that is not subscribed leaves updateAction_ as it is, so this
				// line can run on every update. No resetColor is needed because the IsOpen setter
				// has already applied gray.
				updateAction_ -= raidButton_.fadeAnim;
			}
		}
		
		// 協力プレイ.
		{
			QuestSelectDataHolder.QuestStateData d = dataHolder.CoopData;
			coopButton_.MaintenanceIconActive = d.IsMaintenance;
			coopButton_.IsOpen = d.IsOpen;
			coopButton_.NewIconActive = d.IsNew;

			if (d.IsOpen) {
				// The co-op pulse depends on the timed quest window in d rather than on a boss
				// count.
				setCoopButtonFadeAnim(d);
			} else {
				updateAction_ -= coopButton_.fadeAnim;
			}
		}
	}

	/// <summary>
	/// レイドボタンのフェードアニメーション有効化.
	/// </summary>
	public void setRaidButtonFadeAnim()
	{
		// With no raid boss, the handler is removed and the button is set back to white, which
		// clears any half-faded tint left by earlier frames.
		if (0 < HudMain.Instance.Politic.RaidBossCount) {
			// Delegate += does not deduplicate, so any earlier subscription is removed first.
			updateAction_ -= raidButton_.fadeAnim;
			updateAction_ += raidButton_.fadeAnim;

		} else {
			updateAction_ -= raidButton_.fadeAnim;
			raidButton_.resetColor();
		}
	}

	/// <summary>
	/// 協力ボタンのフェードアニメーション有効化.
	/// </summary>
	public void setCoopButtonFadeAnim(QuestSelectDataHolder.QuestStateData coopData)
	{
		ClockTimer clock = ServiceLocator<ClockTimer>.Instance;
		long currentTime = clock.ServerSec;
		// The window is half-open in server seconds. With TimedQuestStartAt 100 and
		// TimedQuestEndAt 200, ServerSec 100 and 199 pulse but 200 does not.
		if ((coopData.TimedQuestStartAt <= currentTime) &&
			(currentTime < coopData.TimedQuestEndAt)) {
			// The same remove-then-add pattern as the raid button keeps at most one fadeAnim
			// subscription, however often viewUpdate runs.
			updateAction_ -= coopButton_.fadeAnim;
			updateAction_ += coopButton_.fadeAnim;

		} else {
			updateAction_ -= coopButton_.fadeAnim;
			coopButton_.resetColor();
		}
	}

	/// <summary>
	/// 更新.
	/// </summary>
	/// <param name="dt">更新間隔.</param>
	public void update(float dt)
	{
		// updateAction_ becomes null once its last handler is removed, so this check covers both
		// the never-subscribed and the fully-unsubscribed cases.
		if (null != updateAction_) {
			updateAction_(dt);
		}
	}

	/// <summary>
	/// 選択結果を表示.
	/// </summary>
	/// <param name="type">選ばれたボタンのタイプ.</param>
	public void choice(QuestSelectView.QuestType type)
	{
		// getStateButton's result is used without a check, so this expects one of the five
		// QuestType values that getStateButton handles.
		StateButton button = getStateButton(type);
		Transform tf = button.Button.transform;
		// There is a single cursor, so reparenting it removes it from the previous selection; the
		// local values below are then relative to the chosen button.
		choiceCursor_.transform.parent = tf;
		choiceCursor_.transform.localPosition = (Vector3.back * 3f);	// カーソルが前に出るように.
		// Assigning parent keeps the world transform by adjusting local scale; resetting it to one
		// makes the cursor take the button's own scale.
		choiceCursor_.transform.localScale = Vector3.one;
	}

	/// <summary>
	/// 押下されたボタンのステートボタンを取得（カーソルを表示するため）.
	/// </summary>
	/// <param name="type">ステートボタンのタイプ.</param>
	/// <returns>ステートボタンのクラス.</returns>
	private StateButton getStateButton(QuestSelectView.QuestType type)
	{
		StateButton button = null;
		switch (type) {
			case QuestSelectView.QuestType.Pvp:
				button = pvpButton_;
				break;
			case QuestSelectView.QuestType.Story:
				button = storyButton_;
				break;
			case QuestSelectView.QuestType.Event:
				button = eventButton_;
				break;
			case QuestSelectView.QuestType.Raid:
				button = raidButton_;
				break;
			case QuestSelectView.QuestType.Coop:
				button = coopButton_;
				break;
			// Any value outside the five cases leaves button null.
			default: {
				break;
			}
		}

		return button;
	}
}
