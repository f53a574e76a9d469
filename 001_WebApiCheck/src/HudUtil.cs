/*
 * Static helpers for HUD screens: touch delegates for UIButtons, guild-battle clear-rank
 * arithmetic, amenity display strings, web view layout, an inbox-capacity confirmation coroutine,
 * and small table and language lookups. The press/release delegates share the HudButtonManager
 * singleton, so a release runs tapAction only when the same button was the last one pressed. They
 * also honour UIManager.instance.blockInput and play their sound through SoundPlayer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HudUtil
{
	/// <summary>
	/// How far, in ptr.devicePos units, a drag must move horizontally from its start point to count
	/// as a swipe.
	/// </summary>
	private static float DRAG_THRESHOLD = 30.0f;

	// ギルドの施設表示用メッセージ名フォーマット
	private static string amenityNameFormat_ = "GuildBattleMsg_AmenityName_{0}";		// ギルドの施設名

	/// <summary>
	/// ワールド座標系での表示領域を取得
	/// </summary>
	public static float getWorldScreenWidth()
	{
		Camera camera = UnityEngine.Camera.main;

		// An orthographic view is aspect times twice the orthographic size wide; aspect 16/9 with
		// size 5 gives about 17.78 world units. Camera.main must exist.
		return camera.aspect * camera.orthographicSize * 2;
	}

	/// <summary>
	/// 破壊に関与するクリアランクを獲得します。
	/// </summary>
	/// <returns>クリアランク 0～ 3</returns>
	/// <param name="destroyRatio">破壊率。</param>
	/// <param name="isDestroyNest">本拠地の破壊可か。</param>
	public static int getClearRank(float destroyRatio, bool isDestroyNest)
	{
		// The nest adds one point and reaching 50 adds one more, but reaching 100 sets the result
		// to 3 whatever the nest. For example, 60 with nest gives 2, 100 without nest gives 3, and
		// 40 without nest gives 0.
		int result = 0;
		if (isDestroyNest) { result++; }
		if (50 <= destroyRatio) { result++; }
		if (100 <= destroyRatio) { result = 3; }
		return result;
	}

	/// <summary>
	/// クリア獲得の順に 0:Ratio/50, 1:Nest, 2:Ratio/100 として取得します。
	/// </summary>
	public static int getClearTargetId(
		float newDestroyRatio, float oldDestroyRatio,
		bool newIsDestroyNest, bool oldIsDestroyNest
	)
	{
		// クリア獲得の順に 0:Ratio/50, 1:Nest, 2:Ratio/100
		int result = 0;
		// Later checks overwrite earlier ones, so the highest newly crossed target wins: old 40,
		// new 100 and a newly destroyed nest give 2. If nothing was newly crossed, the result is
		// also 0.
		if (50 <= newDestroyRatio && 50 > oldDestroyRatio){ result = 0; }
		if (newIsDestroyNest && !oldIsDestroyNest){ result = 1; }
		if (100 <= newDestroyRatio && 100 > oldDestroyRatio){ result = 2; }
		return result;
	}

	/// <summary>
	/// Replaces the button's input delegate. A release counts on TAP or RELEASE. When
	/// ReleaseOffReset is true, letting go outside the button also clears the pressed-button record
	/// if it holds this button. When isBlockWhenTouched is false, taps go through even while
	/// blockInput is set.
	/// </summary>
	public static void setButtonDelegate(
					UIButton btn,
					string seId,
					System.Action tapAction,
					bool ReleaseOffReset = false,
					bool isBlockWhenTouched = true,
					bool is_it_used_when_skip = true	// no code gives it a meaning; accepted and unused
	)
	{
		if( btn == null ) {
			return;
		}

		// インプットデリゲート を登録
		btn.SetInputDelegate( (ref POINTER_INFO ptr) => {

			// Looked up inside the delegate on every event, so all buttons wired by these helpers
			// share one pressed-button record.
			HudButtonManager hudButtonManager = Singleton<HudButtonManager>.Instance;

			// 指が触れてきたら、どれが触れたかを覚える
			if( ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS ) {
				hudButtonManager.informPressButton( btn );
			}

			// 離されたら現在指がどこにあるか
			if( ptr.evt == POINTER_INFO.INPUT_EVENT.TAP || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE ) {

				// 直前に押したボタンと今離されているボタンが同じかを確認
				if( hudButtonManager.isLastPressButton( btn ) ) {

					// ウインドウ表示切替中だったら処理中止
					if( isBlockWhenTouched && UIManager.instance.blockInput ) {
						// This check runs after isLastPressButton, so a blocked release still uses
						// up the press and a later release will not fire.
						return;
					}

					// サウンド処理
					if(seId != null)
					{
						SoundPlayer sp = ServiceLocator<SoundPlayer>.Instance;
						sp.sePlay(seId);
					}

					if( tapAction != null ) {
						tapAction();
					}
				}
			}

			//ボタン範囲外でタッチを離した場合はボタンの状態を初期状態にリセットする
			if( ReleaseOffReset && ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF ) {

				//同じボタンを連打した場合の為に、 isLastPressButton()を呼ばないとボタンの状態はリセットできない
				bool _ret = hudButtonManager.isLastPressButton( btn );
			}
		} );
	}

	/// <summary>
	/// List-button variant: only TAP counts as a release, RELEASE is ignored, and blockInput always
	/// cancels the tap with no way to opt out.
	/// </summary>
	public static void setListButtonDelegate( UIButton btn, string seId, System.Action tapAction )
	{
		if( btn == null ) {
			return;
		}

		// インプットデリゲート を登録
		btn.SetInputDelegate( ( ref POINTER_INFO ptr ) => {

			HudButtonManager hudButtonManager = Singleton<HudButtonManager>.Instance;

			// 指が触れてきたら、どれが触れたかを覚える
			if( ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS ) {
				hudButtonManager.informPressButton( btn );
			}

			// 離されたら現在指がどこにあるか
			if( ptr.evt == POINTER_INFO.INPUT_EVENT.TAP ) {

				// 直前に押したボタンと今離されているボタンが同じかを確認
				if( hudButtonManager.isLastPressButton( btn ) ) {

					if( UIManager.instance.blockInput ) {
						return;
					}

					// サウンド処理
					if( seId != null ) {
						SoundPlayer sp = ServiceLocator<SoundPlayer>.Instance;
						sp.sePlay( seId );
					}

					if( tapAction != null ) {
						tapAction();
					}
				}
			}
		} );
	}

	/// <summary>
	/// Uses neither the pressed-button record nor blockInput. A TAP, or any DRAG event past the
	/// threshold in the chosen direction, plays the sound and runs tapAction, so one long drag can
	/// trigger it on several DRAG events. With isRightSwipe true and origPos.x at 100, devicePos.x
	/// 131 is a swipe but 130 is not; a left swipe needs devicePos.x below 70.
	/// </summary>
	public static void setSwipeButtonDelegate(
					UIButton btn,
					string seId,
					System.Action tapAction,
					bool isRightSwipe
	)
	{
		if( btn == null ) {
			return;
		}

		// インプットデリゲート を登録
		btn.SetInputDelegate( ( ref POINTER_INFO ptr ) => {

			// スワイプの判定
			bool isSwipe = isRightSwipe ?
							ptr.devicePos.x > ptr.origPos.x + DRAG_THRESHOLD :
							ptr.devicePos.x < ptr.origPos.x - DRAG_THRESHOLD;

			// ボタンが押されたか、ドラッグイベント、ドラッグイベントがスワイプの判定だったら
			if( ptr.evt == POINTER_INFO.INPUT_EVENT.TAP ||
				ptr.evt == POINTER_INFO.INPUT_EVENT.DRAG && isSwipe == true )
			{
				// サウンド処理
				if( seId != null ) {
					SoundPlayer sp = ServiceLocator<SoundPlayer>.Instance;
					sp.sePlay( seId );
				}

				if( tapAction != null ) {
					tapAction();
				}
			}
		} );
	}

	/// <summary>
	/// Adds to the button's existing delegates rather than replacing them, and returns the added
	/// delegate, or null for a null button. Unlike setButtonDelegate, the sound plays on PRESS
	/// (skipped for a null or empty seId); only tapAction waits for a matching, unblocked release.
	/// </summary>
	public static EZInputDelegate addButtonDelegate(UIButton btn, string seId, System.Action tapAction)
	{
		if( btn == null ){
			return null;
		}

		EZInputDelegate addInputDelegate = new EZInputDelegate( (ref POINTER_INFO ptr) => {

			HudButtonManager hudButtonManager = Singleton<HudButtonManager>.Instance;

			// 指が触れてきたら、どれが触れたかを覚える
			if( ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS ) {
				if( !string.IsNullOrEmpty(seId) ) {
					SoundPlayer sp = ServiceLocator<SoundPlayer>.Instance;
					sp.sePlay(seId);
				}

				hudButtonManager.informPressButton( btn );
			}

			// 離されたら現在指がどこにあるか
			if( ptr.evt == POINTER_INFO.INPUT_EVENT.TAP || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE ) {

				// 直前に押したボタンと今離されているボタンが同じかを確認
				if( hudButtonManager.isLastPressButton( btn ) ){

					// ウインドウの表示/非表示中は処理中止
					if( UIManager.instance.blockInput ) {
						return;
					}

					if( tapAction != null ){
						tapAction();
					}
				}
			}
		} );
		btn.AddInputDelegate( addInputDelegate );

		return addInputDelegate;
	}
	
	/// <summary>
	/// btn must not be null; the label changes only when text is non-null.
	/// </summary>
	public static void setButtonControlState( UIButton btn, bool enable, string text = null ) {
		
		if( enable ) {
			btn.SetControlState( UIButton.CONTROL_STATE.NORMAL );
		}
		else {
			btn.SetControlState( UIButton.CONTROL_STATE.DISABLED );
		}
		
		if( text != null ) {
			btn.Text = text;
		}
	}

	/// <summary>
	/// 配列で指定したGameObjectを、第二引数trueの時は第一配列のみ、falseは第二配列のみにSetActive(true)。
	/// </summary>
	public static GameObject radioActivation( GameObject[] channels, bool enable )
	{
		// Maps false to index 0 and true to index 1, so the array is expected to hold two entries;
		// any further entries are deactivated.
		return radioActivation(channels, !enable ? 0 : 1);
	}

	/// <summary>
	/// 配列で指定したGameObjectを、指定indexのみにSetActive(true)。
	/// index = -1 で全部をSetActive(false)。
	/// </summary>
	public static GameObject radioActivation( GameObject[] channels, int index = -1 )
	{
		// Each non-null entry is made active only when its index matches. The entry at index is
		// returned even if it is null, and -1 or any out-of-range index deactivates everything and
		// returns null.
		GameObject result = null;
		for( int i = 0; i < channels.Length; i++) {
			if (channels[i] != null) {
				channels[i].SetActive(i == index);
			}
			if (i == index) {
				result = channels[i];
			}
		}
		return result;
	}

	/// <summary>
	/// 配列で指定したSpriteTextに、指定したLabelIDで取り出した文字列をセットします。
	/// </summary>
	public static void setLabel( SpriteText[] labels, string[] labelIds )
	{
		// この配列長があってれば問題ないはず
		int len = labels.Length < labelIds.Length ? labels.Length : labelIds.Length;
		// Extra entries in the longer array are ignored, and an empty label id leaves that label's
		// current text untouched.
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		for (int i = 0; i < len; i++) {
			if( 0 < labelIds[i].Length ) {
				labels[i].Text = msgTable.getMessage(labelIds[i]);
			}
		}
	}

	// ギルドの施設表示情報を取得
	public class GuildAmenityDisplayInfo
	{
		public string	nameString_  = string.Empty;		// 施設名表示文字列
		public string	valueString_ = string.Empty;		// 施設効果値表示文字列
		public Color	valueStringColor = ColorTmp.Black_;	// 施設効果値表示文字色
	}

	// ギルドの施設表示情報を取得
	private static Dictionary<string, int> g_valueTypeDictionary_ = null;

	/// <summary>
	/// Returns a blank info (empty strings, black) when the amenity key is not in the amenity
	/// table. Otherwise it compares the amenity's value at the current guild level with its value
	/// at the level numbered by the levelup table's row count, so rows must be keyed 1 to Count;
	/// equal values pick the max-variant messages.
	/// </summary>
	public static GuildAmenityDisplayInfo getGuildAmenityDisplayInfo( int guildLevel, string amenityKey )
	{
		GuildAmenityDisplayInfo info = new GuildAmenityDisplayInfo();

		Guild_amenityTableAccessor guildAmenityTable = Singleton<Guild_amenityTableAccessor>.Instance;
		if( !guildAmenityTable.ContainsKey( amenityKey ) ) {
			return info;
		}

		Guild_levelupTableAccessor guildLevelupTable = Singleton<Guild_levelupTableAccessor>.Instance;
		{
			int maxLevel = guildLevelupTable.Count;
			ParameterTable.Map maxLevelAmenityData = guildLevelupTable.get( maxLevel.ToString() );		// 最高レベル施設情報
			ParameterTable.Map curLevelAmenityData = guildLevelupTable.get( guildLevel.ToString() );	// 現在レベル施設情報
			
			// Table numbers arrive as double and are truncated to int.
			int maxAmenityValue = (int)(double)maxLevelAmenityData[amenityKey];							// 施設の最大効果値
			int curAmenityValue = (int)(double)curLevelAmenityData[amenityKey];							// 施設の現在効果値
			
			bool isMax = curAmenityValue == maxAmenityValue;
			
			MessageTableAccessor msgAcc = Singleton<MessageTableAccessor>.Instance;

			{// 施設名
				info.nameString_ = msgAcc.getMessage( StringUtil.format( amenityNameFormat_, amenityKey ) );
			}
			
			{// 施設効果値文字生成 
				string formatMsgId	 = string.Empty;
				string valueFormat = string.Empty;
				float amenityValue = 0;
				
				string valueType = guildAmenityTable.getValueType( amenityKey );
				
				if( valueType != null ) {

					// Built once and cached in a static field; maps the valueType strings to the
					// switch cases below. An unmapped or null type skips the switch entirely.
					if( g_valueTypeDictionary_ == null ){
						var d = new Dictionary<string, int>( 3 ){
							{ "per" , 0 },
							{ "lv"  , 1 },
							{ "sec" , 2 },
						};
						g_valueTypeDictionary_ = d;
					}

					int vt;
					if( g_valueTypeDictionary_.TryGetValue( valueType, out vt ) ) {
						switch( vt ) {
						case 2: // 時間(sec)
							// Stored in ten-thousandths of a second, so 50000 becomes 5. The
							// non-max text is already formatted with the whole seconds before the
							// final format call.
							amenityValue = curAmenityValue / 10000f;

							if( isMax ) {
								valueFormat = msgAcc.getMessage( "GuildBattleMsg_AmenityMaxSec" );
							}
							else {
								valueFormat = msgAcc.getLocalMessageFormat( "SystemMsg_Seconds", (int)amenityValue );
							}
							break;
							
						case 0: // 破壊率
							formatMsgId = isMax ? "GuildBattleMsg_AmenityMaxPer" : "SystemMsg_DestructionRatio";
							valueFormat = msgAcc.getMessage( formatMsgId );
							// Stored in hundredths, so 2500 becomes 25 for the ratio format.
							amenityValue = curAmenityValue / 100f;
							break;
							
						case 1: // レベル
							formatMsgId = isMax ? "GuildBattleMsg_AmenityMaxLv" : "SystemMsg_LevelValue";
							valueFormat = msgAcc.getMessage( formatMsgId );
							amenityValue = curAmenityValue;
							break;
						}
					}
				}	
				
				// If the value type is missing or unknown, valueFormat stays empty and only a
				// leading space remains.
				info.valueString_ = " " + StringUtil.format( valueFormat, amenityValue );
			}

			// White is chosen when the final text contains RGBA( color markup, black otherwise.
			info.valueStringColor = info.valueString_.Contains("RGBA(") ? (Color)ColorTmp.White : (Color)ColorTmp.Black_;
		}
		
		return info;
	}

	// webView の初期化
	public static void initWebView( WebViewObject webView, Transform[] tbrl, string htmlTableKey )
	{
		Html_placeTableAccessor htmlPlaceTableAccessor = new Html_placeTableAccessor();
		string webViewPlace = ServiceLocator<Configs>.Instance.getFormattedWebViewPlace( htmlPlaceTableAccessor.getHtmlPlace( htmlTableKey ) );

		// While RecordManager is playing back, nothing here runs, not even loading the URL.
		RecordManager recordManager = ServiceLocator<RecordManager>.Instance;

		// 再生時には初期化をしない
		if( !recordManager.IsPlay ) {

			webView.Init( (string msg) => {
				if( msg.StartsWith("http://") || msg.StartsWith("https://") )
				{
					Application.OpenURL(msg);
				}
			});
			webView.LoadURL(webViewPlace);

			// 親から外さないと、親のtransformを反映してしまう。
			webView.transform.parent = null;

			// 最初は非表示
			webView.SetVisibility(false);

			// webViewの表示領域はＵＩから計算する。
			Rect viewSizeRect = new Rect(0, 0, 0, 0);
			// The rect's fields hold margins, not a size, and go to SetMargins in this order:
			// element 3's screen x; pixelHeight minus element 0's screen y; pixelWidth minus
			// element 2's screen x; element 1's screen y. For example, pixelHeight 1080 with
			// element 0 at y 900 gives 180 as the second value. tbrl needs at least four entries.
			Vector3 wp;
			wp = Camera.main.WorldToScreenPoint(tbrl[3].position);
			viewSizeRect.x = wp.x;
			wp = Camera.main.WorldToScreenPoint(tbrl[0].position);
			viewSizeRect.y = Camera.main.pixelHeight - wp.y;
			wp = Camera.main.WorldToScreenPoint(tbrl[2].position);
			viewSizeRect.width = Camera.main.pixelWidth - wp.x;
			wp = Camera.main.WorldToScreenPoint(tbrl[1].position);
			viewSizeRect.height = wp.y;
			
			webView.SetMargins((int)viewSizeRect.x, (int)viewSizeRect.y,
				((int)viewSizeRect.width), ((int)viewSizeRect.height));
		}
	}

	/// <summary>
	/// 渡された{動を行いつつ、受信箱メッセージ抑制/回数超を確認、諸連絡を行います。
	/// </summary>
	/// <param name="callback">NULLでなければ結果として受信箱確認の抑制bool/回数超int/それ以外null</param>
	/// <param name="askCancel">受取る/キャンセルの後者規定</param>
	/// <param name="value">回数超メッセージの取得数指定</param>
	public static IEnumerator checkInbox(System.Action<bool?> callback, bool askCancel = false, int value = 0)
	{
		// 戻り値用
		bool? result = false;
		// 次{動へ
		bool toNext = false;

		// 受信箱数をもらえる回数のパラメータ
		int alertValue = (int)Singleton<DefinesTableAccessor>.Instance.getValue( "inboxAlertNum" );
		// 受信箱数の最大値
		int maxValue = (int)Singleton<DefinesTableAccessor>.Instance.getValue( "inboxMax" );
		// 受信箱件数を取得、アラートの演出が必要かどうか確認
		int inboxCount = Singleton<HudNewMarkerManager>.Instance.getNewsCount(HudNewMarkerManager.NewsId.Inbox);
		// By default the warning shows once the inbox count reaches inboxAlertNum from the defines
		// table.
		bool isAlert = alertValue <= inboxCount;

		// 回数超(ガチャで引いたら超えてるもの)を整数で指定されてたら、数値見て条件緩和
		if (0 < value) {
			// A positive value replaces that test with whether the count plus value would exceed
			// inboxMax; with inboxMax 100 and value 10, the warning shows at 91 or more items.
			isAlert = maxValue - value < inboxCount;
		}

		// 抑制する必要ない場合は、早々に終了
		if (isAlert) {

			// メッセージ表示
			MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
			// Shows a yes/no window titled with the count and the maximum; the coroutine resumes
			// only after the result callback sets toNext. The setup callback clears methodToInvoke
			// on the first UIButton found in the window prefab.
			commonWindow.pushYesNoWindow (
				StringUtil.format(msgTable.getMessage ("WindowMsg_289_Title"), inboxCount, maxValue),
				msgTable.getMessage ("WindowMsg_289_Body"),
				(prefabObj) => {
					var btn = prefabObj.GetComponentInChildren<UIButton> ();
					btn.methodToInvoke = string.Empty;
				}, (hashTable) => {
					toNext = true;
					// Yes gives true and no gives false; with askCancel, a false answer becomes
					// null, so the callback receives null for that choice.
					result = commonWindow_ContentYesNo.isResultYes (hashTable);
					if (askCancel) {
						if(!result.GetValueOrDefault() && result != null) {
							result = null;
						}
					}
				},
				0f,
				null,
				msgTable.getMessage ("SystemMsg_InboxControl"),
				msgTable.getMessage (
					!askCancel ? "SystemMsg_InboxLater" : "SystemMsg_InboxReceiveCancel"
				)
			);
		} else {
			// 抑制している設定の場合は、そもそも確認をしないので、終了するよう設定
			toNext = true;
		}

		// 次{動に行けないなら、停止中
		while (!toNext) {
			// Waits one frame per step, so the caller must run this as a coroutine.
			yield return null;
		}

		// 呼出し元にはここでBoolを返して、停止終了。
		if(callback != null) {
			// Without a warning, result stays false and the callback runs on the first step, with
			// no frame wait.
			callback(result);
		}
	}

	/// <summary>
	/// ユーザーレベルから設定可能な最大のデッキ設置数を取得するメソッド.
	/// </summary>
	public static int getCanUseDeckCount()
	{
		// Takes the largest count among rows whose minimum level is at or below the player's
		// level, or 0 if none qualify. For example, rows (1,3), (10,4), (20,5) at level 15 give 4,
		// whatever the row order.
		int userLevel = UserDataHolder.Own.Status.Level;
		int deckPlaceCnt = 0;
		
		User_deck_countTableAccessor jsonConfigDataTableAccessor = Singleton<User_deck_countTableAccessor>.Instance;
		
		// 行数をセット。
		string[] keys = jsonConfigDataTableAccessor.Keys;
		
		for( int index = 0; index < keys.Length; index++ ){
			string key = keys[index];
			
			// 条件チェック
			int minLevel = (int)jsonConfigDataTableAccessor.getMin( key );
			int maxCount = (int)jsonConfigDataTableAccessor.getCount( key );
			
			// 自分のレベルが基準を越えてたら
			if( minLevel <= userLevel ){
				
				// 現在仮でしまっていることを想定して、可能ならセット。
				if(deckPlaceCnt < maxCount) {
					deckPlaceCnt = maxCount;
				}
			}
		}
		
		return deckPlaceCnt;
	}

	/// <summary>
	/// Battle情報ウィンドウで使用する、装備マークアニメーションのインデックスを取得します
	/// </summary>
	public static int getEquipMarkAnimIndex()
	{
		string lang = ServiceLocator<Configs>.Instance.DispLanguage;
		// Any language other than "jp", null included, selects index 1.
		int index = 0;
		
		// 日本語はカタカナ表記なのでインデックスをずらす
		if( lang != "jp" ) {
			index = 1;
		}
		
		return index;
	}
	
	/// <summary>
	/// インスタンスを生成
	/// </summary>
	public static T instantiate<T>( GameObject prefab, Transform parent, Vector3 localPos, Vector3 localScale) where T : MonoBehaviour
	{
		// The parent is set before the local position and scale, so both are relative to it; the
		// result is null if the prefab has no T component.
		GameObject instanceObject =  Object.Instantiate<GameObject>( prefab );
		Transform instance = instanceObject.transform;
		instance.parent = parent;
		instance.localPosition = localPos;
		instance.localScale = localScale;
		
		T result = instanceObject.GetComponent<T>();
		
		return result;
	}

	// ターン数の前に改行を挟むかどうか
	public static bool isAutoNewLineForMonsterDetail( string langCode )
	{
		bool canAutoWrapText = true;
		string lang = langCode;

		// Rebuilt on every call; only jp, cs and ct return false, and any other code, null
		// included, returns true.
		var dict = new Dictionary<string, int>(){
			{ "jp", 0 },
			{ "cs", 0 },
			{ "ct", 0 }
		};

		if( lang != null ){
			int lt;
			if( dict.TryGetValue(lang, out lt) && lt == 0 ) {
				canAutoWrapText = false;
			}
		}

		return canAutoWrapText;
	}
}
