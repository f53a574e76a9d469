/*
 * Window for entering a birthday, with two layouts. The setting layout has three buttons, each
 * opening a numeric keyboard for year, month or day. OK switches to the confirm layout, and No
 * switches back. Yes checks the fields, builds a yyyy-MM-dd string, sends it through the RPC queue
 * and waits for the reply. Every ending goes through close, which passes a hash holding "result"
 * to the callback from setup, pops the Android back-key action and deletes the window.
 */
using System;
using System.Collections;
using UnityEngine;

public class setBirthdayWindow : HudScenePrefab
{
	/// <summary>
	/// setup assigns this as the GameObject name.
	/// </summary>
	public static readonly string objectName_ = "setBirthdayWindow";

	private const float oneLineAreaHeigt_ = 28f;

	/// <summary>
	/// Max is the field count; loops run to Max, so inputArea_, fixedArea_ and inputText_ each need
	/// at least three entries.
	/// </summary>
	private enum InputType { Year, Month, Day, Max }

	[Serializable]
	public struct PosRoot
	{
		public Transform baseRoot_;
		public Transform textPos_;
		public Transform attentionPos_;
		public Transform datePos_;
		public Vector2 winSize_;
	}

	[SerializeField] private UIButton[] inputArea_;
	[SerializeField] private GameObject[] fixedArea_;
	[SerializeField] private TextMesh[] inputText_;
	[SerializeField] private UIButton okBtn_;
	[SerializeField] private UIButton closeBtn_;
	[SerializeField] private SpriteText title_;
	[SerializeField] private SpriteText text_;
	[SerializeField] private SpriteText attention_;
	[SerializeField] private SpriteText infomation_;
	[SerializeField] private UIButton bgButton_;
	[SerializeField] private int oneLineLength_ = 20;
	[SerializeField] private UIButton maskColorObj_;
	[SerializeField] private SpriteText yearText_;
	[SerializeField] private SpriteText monthText_;
	[SerializeField] private SpriteText dayText_;
	[SerializeField] private SpriteText btnLabel_;
	/// <summary>
	/// changeWindow shows one of these layouts and hides the other.
	/// </summary>
	[SerializeField] private PosRoot settingPoses_;
	[SerializeField] private PosRoot decidePoses_;
	[SerializeField] private UIButton yesBtn_;
	[SerializeField] private UIButton noBtn_;
	[SerializeField] private GameObject bgTop_;

	private Action<Hashtable> endCallback_;
	private bool enableGUI = false;
	/// <summary>
	/// Starting text handed to the keyboard for each field; the shown inputText_ values are cleared
	/// at start, so the display begins empty while the keyboard begins from these values.
	/// </summary>
	private string[] inputString_ = { "1999", "01", "01" };
	/// <summary>
	/// Longest accepted entry per field: year 4, month 2, day 2.
	/// </summary>
	private int[] digitNum_ = { 4, 2, 2 };
	private string prevText_;
	private Vector3 yearTextPosJp = new Vector3(60, 0, -2);
	private Vector3 monthTextPosJp = new Vector3(46, 0, -2);
	private Vector3 dayTextPosJp = new Vector3(46, 0, -2);
	private Vector3 yearTextPosEn = new Vector3(0, 28, -2);
	private Vector3 monthTextPosEn = new Vector3(0, 28, -2);
	private Vector3 dayTextPosEn = new Vector3(0, 28, -2);
	private string msg_ = string.Empty;

	void Start () {
		StartCoroutine(onStart(new Hashtable()));
	}

	/// <summary>
	/// endCallback may stay null if setup is never called; close checks for that.
	/// </summary>
	public void setup(Action<Hashtable> endCallback)
	{
		gameObject.name = objectName_;
		endCallback_ = endCallback;
	}

	protected override IEnumerator onStart(Hashtable initHash) 
	{
		//2D表示に変更
		HudRoot root = ServiceLocator<HudRoot>.Instance;
		// Parented to the HUD root at z -30.
		transform.parent = root.gameObject.transform;
		transform.localPosition = new Vector3(0f, 0f, -30f);

		var msgTable = Singleton<MessageTableAccessor>.Instance;

		//初期はセット作成画面
		toSetting();

		//表示文字をセット
		attention_.Text = msgTable.getMessage("WindowMsg_172_Body2");
		yearText_.Text	= msgTable.getMessage("WindowMsg_172_Body3");
		monthText_.Text	= msgTable.getMessage("WindowMsg_172_Body4");
		dayText_.Text	= msgTable.getMessage("WindowMsg_172_Body5");
		infomation_.Text = msgTable.getMessage("WindowMsg_172_Body6");
		btnLabel_.Text   = msgTable.getMessage("WindowMsg_OK");
		yesBtn_.Text   = msgTable.getMessage("WindowMsg_Yes");
		noBtn_.Text   = msgTable.getMessage("WindowMsg_No");

		setDateTextPos();

		//背景をセット
		float cameraSize = Camera.main.orthographicSize * 2f;
		maskColorObj_.gameObject.SetActive(true);

		// Mask is 1.5 times the camera view: with orthographicSize 5 and aspect 1.6, cameraSize is
		// 10, giving 24 by 15.
		maskColorObj_.SetSize(cameraSize * Camera.main.aspect * 1.5f, cameraSize * 1.5f);

		maskColorObj_.CalcSize();
		BoxCollider col	= maskColorObj_.gameObject.GetComponent<BoxCollider>();
		// The collider gets the same size as the mask so it covers the same area.
		col.size		= new Vector3(cameraSize * Camera.main.aspect * 1.5f, cameraSize * 1.5f, 1f);	// コライダをリサイズ

		//テキスト初期化
		for (int i = 0; i < 3; ++i)
		{
			inputText_[i].text = string.Empty;
		}

		// The id is kept so close can pop this action again.
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toClose);
		yield break;
	}

	//窓変更
	private void changeWindow(PosRoot viewRoot, PosRoot eraseRoot, string titleMsgId, string textMsgId, bool inputButtonActive)
	{
		eraseRoot.baseRoot_.gameObject.SetActive(false);
		viewRoot.baseRoot_.gameObject.SetActive(true);

		bgButton_.SetSize(viewRoot.winSize_);

		attention_.transform.localPosition = viewRoot.attentionPos_.transform.localPosition;
		// Moves the parent of the first input text, not the text itself.
		inputText_[0].transform.parent.localPosition = viewRoot.datePos_.transform.localPosition;
		text_.transform.localPosition		 = viewRoot.textPos_.transform.localPosition;

		for (int i = 0; i < (int)InputType.Max; ++i)
		{
			inputArea_[i].gameObject.SetActive(inputButtonActive);
			fixedArea_[i].gameObject.SetActive(!inputButtonActive);
		}

		var msgTable = Singleton<MessageTableAccessor>.Instance;
		title_.Text = msgTable.getMessage(titleMsgId);
		text_.Text  = msgTable.getMessage(textMsgId);

		// The top bar is placed relative to half the window height.
		bgTop_.transform.localPosition = new Vector3(0, viewRoot.winSize_.y / 2.0f - 31.0f, -2.0f);
	}

	//決定画面へ
	private void toDecide()
	{
		changeWindow(decidePoses_, settingPoses_, "WindowMsg_288_Title", "WindowMsg_288_Body1", false);
	}

	//設定画面へ
	private void toSetting()
	{
		changeWindow(settingPoses_, decidePoses_, "WindowMsg_172_Title", "WindowMsg_172_Body1", true);
	}

	//終了
	private void close(Hashtable hash)
	{
		if (endCallback_ != null)
		{
			endCallback_(hash);
		}

		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);

		// Back-key action is popped after the callback runs, then the window deletes itself.
		onDelete(null, true);
	}

	//戻る
	private void toClose()
	{
		// From the setting layout, back closes with a null hash; from the confirm layout it
		// returns to setting.
		if (settingPoses_.baseRoot_.gameObject.activeSelf)
		{
			close(null);
		}
		else
		{
			toSetting();
		}
	}
	public void close()
	{
		toClose();
	}

	//*** ボタン ***

	//閉じるボタン
	private void onCloseBtn()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");

		toClose();
	}

	//OKボタン
	private void onOkBtn()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		// OK only switches layout; no field is checked until Yes.
		toDecide();
	}

	//YesBtn
	private void onYesBtn()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		StartCoroutine(setBirthday());
	}

	// Noボタン
	private void onNoBtn()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		toSetting();
	}

	private IEnumerator setBirthday()
	{
		Hashtable resultHash = null;

		//テキスト取得して整数に変換できなければ-1
		var hash = new Hashtable();
		// Each field must parse as a non-negative int; an empty field fails TryParse, and any
		// failure closes with result -1 without calling the server.
		for(int i = 0; i < (int)InputType.Max; ++i)
		{
			int resNum = 0;
			bool validInput = Int32.TryParse(inputText_[i].text, out resNum);

			if(!validInput || resNum < 0)
			{
				hash["result"] = -1;
				close(hash);
				yield break;
			}
		}

		//受け取った文字データをまるっと書式協会通りのデータにしてDateを作る
		var birthdayText = inputText_[(int)(InputType.Year)].text + "-" + Int32.Parse(inputText_[(int)(InputType.Month)].text).ToString("D2") + "-" + Int32.Parse(inputText_[(int)(InputType.Day)].text).ToString("D2");
		DateTime resDt = DateTime.MinValue;
		// A date that does not exist, such as 1999-02-30, fails here and also closes with -1.
		bool validDate = DateTime.TryParse(birthdayText, out resDt);

		if(!validDate)
		{
			hash["result"] = -1;
			close(hash);
			yield break;
		}

		// The reply lands in resultHash, and the loop below polls it once per frame until it is
		// set.
		ServiceLocator<RpcQueue>.Instance.sequential((w) => {
			var c = (WebApiClient)w;
			c.setBirthday(result=>{
				resultHash = (Hashtable)result;
			}, birthdayText);
		});

		while(null == resultHash)
		{
			yield return null;
		}

		HashAccessor ha = new HashAccessor(resultHash);
		// The server's "result" integer is passed on to the callback unchanged.
		hash["result"] = ha.getInt("result");
		close(hash);

		yield break;
	}

	//入力開始
	private void inputYear()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

		startInput((int)(InputType.Year));
	}
	private void inputMonth()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

		startInput((int)(InputType.Month));
	}
	private void inputDay()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

		startInput((int)(InputType.Day));
	}

	private void setDateTextPos()
	{
		var language = ServiceLocator<Configs>.Instance.DispLanguage;
		// Languages not listed keep the positions set in the prefab.
		switch(language)
		{
			case "jp":
			case "cs":
			case "ct":
			{
				yearText_.transform.localPosition  = yearTextPosJp;
				monthText_.transform.localPosition = monthTextPosJp;
				dayText_.transform.localPosition   = dayTextPosJp;
			}
			break;
			case "en":
			case "de":
			case "fr":
			case "es":
			{
				yearText_.transform.localPosition  = yearTextPosEn;
				monthText_.transform.localPosition = monthTextPosEn;
				dayText_.transform.localPosition   = dayTextPosEn;
			}
			break;
			default:
			{
				//何もしない
			}
			break;
		}
	}

	//入力開始
	private void startInput(int index)
	{
		// UI input stays blocked until the keyboard callback clears it.
		UIManager.instance.blockInput = true;

		StartCoroutine(OpenKeyBoard(inputString_[index], (string str) => {
			UIManager.instance.blockInput = false;

			// Line breaks are removed and the text is cut to oneLineLength_, then kept only if it
			// fits digitNum_: "19999" for the year is 5 characters, so it is dropped and the old
			// value stays. Digits are only checked later, in setBirthday.
			str = str.Replace("\n", string.Empty).Replace("\r", string.Empty);
			if (str.Length > oneLineLength_)
			{
				str = str.Substring(0, oneLineLength_);
			}

			//一文字入力可能数よりすくなければ
			if(str.Length <= digitNum_[index])
			{
				inputString_[index]    = str;
				inputText_[index].text = inputString_[index];
			}
		}));
	}

	//キーボードを開く
	private IEnumerator OpenKeyBoard(string prevText, Action<string> callback)
	{
		// msg_ is shared with keyBoardJudge and starts as the previous text, so a cancel hands
		// that text back.
		prevText_ = prevText;
		msg_ = prevText_;

		// Opens the number pad with autocorrection on and multiline off.
		TouchScreenKeyboard keyboard = TouchScreenKeyboard.Open(msg_, TouchScreenKeyboardType.NumberPad, true, false);
		yield return StartCoroutine(this.keyBoardJudge(keyboard));

		callback(msg_);
	}

	private IEnumerator keyBoardJudge(TouchScreenKeyboard keyBoard)
	{
		while (true)
		{
			// Done takes the typed text, cancel keeps the previous text, and a keyboard that
			// closes in another way also takes its text.
			if (keyBoard.done && !keyBoard.wasCanceled)
			{
				msg_ = keyBoard.text;
				yield break;
			}

			if (keyBoard.wasCanceled)
			{
				yield break;
			}

			if (!keyBoard.active)
			{
				msg_ = keyBoard.text;
				yield break;
			}

			yield return null;
		}
	}
}
