/*
 * Configures a deck's colour and name in a pop-up window. setup must run once before open. It
 * wires the colour buttons, the name-entry button and a full-screen mask that cancels the window.
 * open moves the window in front of the main camera and marks the current colour. It also stores
 * the starting name and the callback, and creates a keyboard-input object. Confirming (decide)
 * reports the chosen colour index and name, while cancelling (closeAction) reports -1 and null.
 * Both then move the window away, pop the back-key action and destroy the keyboard object.
 */
using UnityEngine;
using System.Collections.Generic;

public class SummonMonsterDeckConfigWindow : MonoBehaviour {
	// 入力できるデッキ名の文字数
	private const int deckNameLength_g = 10;

	/********************
	 * インスペクタ用
	 * *******************/
	[SerializeField]
	private TextMesh nameMesh_;			// デッキ名表示用メッシュ
	/// <summary>
	/// Array order defines the colour IDs: open and selectColor both treat a button's index here as
	/// its ID, so reordering in the inspector changes the ID each colour reports.
	/// </summary>
	[SerializeField]
	private UIButton[] colorButtons_;	// ボタン（名前入力ボタンは除く）
	[SerializeField]
	private PackedSprite selectColorSprite_; 	// 選択色表示用スプライト
	[SerializeField]
	private UIButton decideButton_;		// 確定ボタン
	[SerializeField]
	private SpriteText title_;			// タイトル
	/********************/

	/********************
	 * メンバ変数
	 * *******************/
	private int nowColorId_;			// 今の色ID
	/// <summary>
	/// Text the keyboard opens with; it is overwritten after each accepted entry, so reopening
	/// input starts from the last sanitized name.
	/// </summary>
	private string prevName_ = null;	// 前のデッキ名
	private MessageTableAccessor msgTable_ = null;
	private List<UIButton> buttonList_ = null;
	private System.Action<int, string> callback_ = null;	// コールバック

	/// <summary>
	/// -1 means no back-key action is registered; open sets it and decide or closeAction resets it
	/// after popping.
	/// </summary>
	private int androidBackKeyActionId_ = -1;

	private KeyBoardInput keyboard_ = null;				// キーボード入力　用
	
	/********************/

	/********************
	 * 初期化
	 * *******************/
	public void setup(){
		// リスト化
		buttonList_ = new List<UIButton>( colorButtons_ );

		// ダイアログのボタンの設定
		int start = 0;
		// 色のOKボタンの設定
		for ( int i=start; i<buttonList_.Count; ++i ) {
			buttonList_[i].SetValueChangedDelegate(
					(obj) => {
						ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
						// The sender's own UIButton is looked up so selectColor can find its
						// index; a sender without one is ignored.
						UIButton colorBtn = obj.gameObject.GetComponent<UIButton>();
						if (colorBtn == null) {
							return;
						}
						selectColor(colorBtn);
					}
			);
		}

		// メッセージテーブルの取得
		msgTable_ = Singleton<MessageTableAccessor>.Instance;

		// タイトルとコメントの初期化
		title_.Text = msgTable_.getMessage("WindowMsg_143_Title");
		nameMesh_.GetComponentInChildren<SpriteText>().Text = msgTable_.getMessage("WindowMsg_058_Body");

		// 確定ボタンの初期化
		decideButton_.Text = msgTable_.getMessage("WindowMsg_Config");

		// 入力開始用ボタンの初期化
		nameMesh_.GetComponentInChildren<UIButton>().SetValueChangedDelegate(
				(obj) => {
					startInput();	// 名前入力開始処理
				}
		);

		// マスクボタンの初期化
		// マスク用ボタンはインスタンス生成でＢＧの子にする
		GameObject mask = Instantiate( SceneResources.load<GameObject>( "globalAssets.unity3d", "mask" ) ) as GameObject;
		// The mask becomes a child of this window, and its button is sized to the full screen
		// (half width and half height doubled), so a tap outside the controls cancels the window.
		mask.transform.parent = this.transform;
		mask.transform.localPosition = Vector3.zero;
		mask.transform.localScale = Vector3.one;
		HudRoot root = ServiceLocator<HudRoot>.Instance;
		UIButton button = mask.GetComponent<UIButton>();
		button.SetSize( root.ScreenWidthHalf * 2.0f, root.ScreenHeightHalf * 2.0f );
		button.CalcSize();
		button.SetValueChangedDelegate(
			(obj) => {
				closeAction();
			}
		);
	}

	/********************
	 * オープン
	 * @params	nowName 現在のデッキ名
	 * 			nowColor 現在のカラーID
	 * 			callback 決定された際に呼ばれるコールバック（引数は[ID][文字列]）
	 * *******************/
	public void open(string nowName, int nowColor, System.Action<int, string> callback){
		// Registered first so the Android back key cancels through closeAction; the returned ID is
		// needed later to pop exactly this action.
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction( closeAction );

		// 初期位置へ
		transform.localPosition = Vector3.back*500.0f;

		// カメラの位置へ
		Vector3 pos = transform.position;
		// Keeps x and y but puts the window 8 units along z from the main camera.
		pos.z = Camera.main.transform.position.z + 8;
		transform.position = pos;

		// 親と座標の設定
		selectColorSprite_.transform.parent = buttonList_[nowColor].transform;
		// nowColor must be a valid index into buttonList_, which setup fills, so open only works
		// after setup.
		selectColorSprite_.transform.localPosition = Vector3.zero;
		// カラーの初期化
		nowColorId_ = nowColor;

		// 名前の初期化
		nameMesh_.text = nowName;

		prevName_ = nowName;

		callback_ = callback;

		// Keyboard入力用オブジェクトの生成
		keyboard_ = new GameObject( "keyBoardInput" ).AddComponent<KeyBoardInput>();
	}

	/********************
	 * 色を選択された際の処理
	 * @params button 選択された色のボタン
	 * *******************/
	private void selectColor( UIButton button ){
		// IndexOf gives -1 for a button not in the list; that index becomes the colour ID.
		int color_id = buttonList_.IndexOf( button );
		// 登録されていない場合は終了
		if ( color_id < 0 ) {
			return;
		}
		// 親と座標の設定
		selectColorSprite_.transform.parent = colorButtons_[color_id].transform;
		selectColorSprite_.transform.localPosition = Vector3.zero;
		nowColorId_ = color_id;
	}

	/********************
	 * 決定ボタンを押された際の処理
	 * *******************/
	private void decide(){
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		// Confirming sends the colour index and the shown name, then releases the back-key action and
		// keyboard object.
		if ( callback_ != null ) callback_( nowColorId_, nameMesh_.text );
		// 元の位置へ戻す
		transform.localPosition = Vector3.forward*500.0f;

		HudMain.Instance.popAndroidBackKeyAction( androidBackKeyActionId_ );
		androidBackKeyActionId_ = -1;

		// Keyboard入力用オブジェクトの削除
		Destroy( keyboard_.gameObject );
	}

	/********************
	 * 閉じる処理
	 * *******************/
	private void closeAction(){
		// Cancelling reports colour -1 and a null name.
		callback_( -1, null );
		// 元の位置へ戻す
		transform.localPosition = Vector3.forward*500.0f;

		HudMain.Instance.popAndroidBackKeyAction( androidBackKeyActionId_ );
		androidBackKeyActionId_ = -1;

		// Keyboard入力用オブジェクトの削除
		Destroy( keyboard_.gameObject );
	}

	/********************
	 * 閉じるボタン
	 * *******************/
	private void close(){
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		closeAction();
	}
	
	/********************
	 * デッキ名を入力するのを開始する処理
	 * *******************/
	private void startInput(){
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		// UIモーダル 　を有効にしておく
		UIManager.instance.blockInput = true;
		// Input blocking is switched on before the keyboard opens and is cleared only inside the
		// completion callback.
		StartCoroutine(keyboard_.OpenKeyBoard(
				prevName_,
				TouchScreenKeyboardType.Default,
				// 入力されたら終了
				(str) => {
					// モーダルを無効にしておく
					UIManager.instance.blockInput = false;
					str = StringUtil.removeLineBreak(str);
					// Line breaks are removed before the length cut, so a 12-character entry keeps
					// only its first 10 characters.
					if (str.Length > deckNameLength_g) {
						str = str.Substring(0, deckNameLength_g);
					}

					string removedStr = str;
					str = StringUtil.replaceDisableCharCategory(str, '?');

					// The string is compared before and after disallowed characters become '?'; if
					// any were replaced, a notice is shown, but the '?' version is still kept.
					if (removedStr != str)
					{
						commonWindow.pushOneButtonWindow(
							Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_232_Title"),
							Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_232_Body"),
							Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_OK")
							);
					}

					prevName_ = str;
					nameMesh_.text = prevName_;
				},
				true
		));
	}
}
