/*
 * Builds and runs one configurable modal window. Each static push method locks input, fills a
 * Hashtable with the entries one window type needs, and has the scene manager push the shared
 * "commonWindow" prefab, adding an input unlock to the start callback. When the pushed instance
 * starts, onStart reads the window type back from that table. createWindowContents then reshapes
 * the shared frame parts and puts the matching content prefab under the scaling root, and the
 * frame scales in with input locked. The same table goes on to the content's setup together with
 * toBack, which the content uses to close the window; closing pops the Android back action,
 * shrinks the frame, then closes the content.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One instance shows one window: the four serialized frame parts are resized and moved per window
/// type, and the content component created for that type is kept in ContentsBase so onClose can
/// close it.
/// </summary>
public class commonWindow : HudScenePrefab
{
	/// <summary>
	/// Chooses the frame layout and content prefab in createWindowContents. Push methods store a
	/// boxed WindowType under windowTypeKey_g, and onStart unboxes it as int, which the runtime
	/// allows because int is the enum's underlying type. Every member has a case in that switch, so
	/// the default branch is reached only by an int outside the enum.
	/// </summary>
	public enum WindowType
	{
		TextOnly,
		YesNo,
		BuyGem,
		UseGem,
		/// <summary>
		/// Besides its prefab, this type moves the whole window to local position (0, 0, -10).
		/// </summary>
		UseGemOrItem,
		UseGemTwoBtn,
		UpdateBuilding,
		EvoEmpty,
		OneButton,
		/// <summary>
		/// Besides resizing, this type adds two tap zones to the mask at the left and right of the
		/// panel.
		/// </summary>
		MiniShop,
		Input,
		FriendRequest,
		PlayerOneBtn,
		PlayerTwoBtn,
		UmptyButton,
		NameEdit,
		WebView,
		EventClear,
		NameEditConfirm,
		LobiRec,
		LobiRecResult,
		FirstTime,
		TwoTexTesNo,
		EffectDrop,
		RaidRewardList,
		IncreaseResult,
		ScrollText,
		CoopMatching,
		ElementSetting,
		CoopOneBtn,
		CoopYesNo,
		GuildAnnounce,
		ButtonSelct,
		InputConfirm,
		BuildingEmptyLevel,
		GuildMainPanel,
		GuildBattleMemberSelect,
		GuildBattleGetReward,
		GuildBattleGainReward,
		CureSelectWindow,
		LeagueMapCopySrcSelect,
		BgmSelectList,
		UnionRaidAnnounce,
		UseGem2Way,
	}

	public enum DepthType
	{ 
		Back=10,
		Middle=-10,
		Front=-30
	}

	/// <summary>
	/// Keys of the init Hashtable. Push methods write under them, onStart and createWindowContents
	/// read some of them, and the whole table is then handed to the content prefab's setup, so a
	/// key's spelling must match between writer and reader.
	/// </summary>
	public static readonly string titleKey_g = "title";
	public static readonly string textKey_g = "text";

	/// <summary>
	/// Required in every table: onStart unboxes this entry without checking for it, and unboxing
	/// the null that a missing key yields throws before anything is built.
	/// </summary>
	public static readonly string windowTypeKey_g = "winType";
	public static readonly string gemAmountKey_g = "gemAmount";
	public static readonly string itemIdKey_g = "itemId";
	public static readonly string itemAmountKey_g = "itemAmount";
	public static readonly string messageKey_g = "msg";
	public static readonly string subTitleKey_g = "subTitle";
	/// <summary>
	/// Holds the window's local z as a boxed float; onStart unboxes it as float, so the stored
	/// value must be a float, as every depth a push method here adds is (a float variable or a
	/// literal such as 10.0f or -30f).
	/// </summary>
	public static readonly string depthKey_g = "depth";
	/// <summary>
	/// Read after the switch for every window type that reaches it; a false value hides the back
	/// button and clears the background button's invoke target. pushUmptyButton writes the
	/// different key "backBtnEnable", which only the UmptyButton branch reads.
	/// </summary>
	public static readonly string backButtonEnableKey_g = "backButtonEnable";
	public static readonly string buttonStringList_g = "buttonStringList";
	public static readonly string returnButtonIndex_g = "returnButton";
	public static readonly string btnNumInOneLine_g = "btnNumInOneLine";
	public static readonly string buttonIndex_g = "buttonIndex";
	/// <summary>
	/// Read only in the WebView branch, and unboxed as bool there.
	/// </summary>
	public static readonly string isHideMaskKey_g = "isHideMask";
	/// <summary>
	/// Written only by pushOneButtonWindow and only when isUnlimited is true; this class never
	/// reads it, so only the content, which receives the table, can act on it.
	/// </summary>
	public static readonly string isUseSystemFontKey_g = "isUseSystemFont";

	public const string answerKey_g = "ans";

	/// <summary>
	/// Length in seconds of the scale-in and scale-out in windowScale; at 60 frames per second
	/// (deltaTime about 0.0167) 0.075 seconds is about five frames.
	/// </summary>
	private const float scaleTime_ = 0.075f;


	/// <summary>
	/// Background panel of the frame, resized per type with SetSize followed by CalcSize. Several
	/// branches set its scriptWithMethodToInvoke to null and methodToInvoke to an empty string, so
	/// a tap on the panel has no wired method to call.
	/// </summary>
	[SerializeField]
	public UIButton bgButton_ = null;

	/// <summary>
	/// Close button in the title row. Its active state is also a gate in onBackButton: while it is
	/// inactive, neither its own tap, a mask tap nor the Android back key closes the window.
	/// </summary>
	[SerializeField]
	private UIButton backButton_ = null;

	/// <summary>
	/// Title bar graphic; most layouts set it a little narrower than the background and move it to
	/// the panel's top edge, keeping its prefab height unless a branch passes 52.
	/// </summary>
	[SerializeField]
	private UIButton titleBg_ = null;

	/// <summary>
	/// Transform that windowScale animates and that the content prefab is parented to, so the
	/// content grows and shrinks together with the frame.
	/// </summary>
	[SerializeField]
	private Transform scaleRoot_ = null;

	/// <summary>
	/// Mask behind the window. After the switch its input delegate is onBGButtonEvent, and several
	/// branches also hand it to the content under the key "bgMask".
	/// </summary>
	[SerializeField]
	private UIButton bgMask_ = null;

	/// <summary>
	/// Content component created in createWindowContents; it stays null when the switch leaves
	/// through its default case, which is why onClose checks it before calling close.
	/// </summary>
	public commonWindow_ContentBase ContentsBase
	{
		get;
		private set;
	}

	/// <summary>
	/// Runs when the scene manager starts the pushed instance. The Android back action is
	/// registered first and its id is kept for the matching pop in onClose, so each open and close
	/// adds and removes one entry.
	/// </summary>
	protected override IEnumerator onStart(Hashtable initHash)
	{
		gameObject.name = StringUtil.replaceClone(gameObject.name);

		// The action goes through onBackButton, so the Android back key obeys the same gates as
		// the back button and the mask.
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(() => onBackButton());

		// A boxed WindowType is unboxed as its underlying int and cast back; a missing entry
		// throws here.
		WindowType type = (WindowType)(int)initHash[windowTypeKey_g];
		// Content is built before the depth is applied because UseGemOrItem and GuildMainPanel
		// move transform.localPosition themselves; the depth step then replaces only z. Example:
		// UseGemOrItem sets (0, 0, -10), and a table depth of 10 turns that into (0, 0, 10), while
		// GuildMainPanel's +200 and +100 shift in x and y survives.
		createWindowContents(type, initHash);

		// 特定のデプスが要求されている場合の対応
		if (initHash.ContainsKey(depthKey_g))
		{
			// x and y are copied from the current position, so only the z of the window changes.
			transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, (float)initHash[depthKey_g]);
		}

		// LockInput and UnlockInput bracket the scale-in, so no tap reaches a window that is still
		// growing from scale 0.
		UIManager.instance.LockInput();
        yield return StartCoroutine(windowScale(0, 1));
		UIManager.instance.UnlockInput();

		// The "commonWindowSetup" event is raised only after the scale-in has finished, so
		// listeners see the window at its final size with its content already set up.
		InsertEventUIManager IEUiMng = InsertEventUIManager.Instance;
		IEUiMng.call("commonWindowSetup");

		yield break;
	}

	/// <summary>
	/// Scales scaleRoot_ uniformly from start to end over scaleTime_, one step per frame.
	/// Mathf.Lerp clamps t to 0..1, so the last step cannot overshoot, and the assignment after the
	/// loop snaps to the exact end value. Example with start 0, end 1 and deltaTime 0.02: t runs
	/// 0.27, 0.53, 0.8, then 1.07 clamped to 1, and the loop ends.
	/// </summary>
	private IEnumerator windowScale(float start, float end)
	{
		// The start scale is set before the first yield, so the frame is never drawn at its
		// previous scale; a scale-in begins fully shrunk.
		scaleRoot_.localScale = start * Vector3.one;

		float time = 0;
		while (time < scaleTime_)
		{
			time += Time.deltaTime;
			scaleRoot_.localScale = Mathf.Lerp(start, end, time / scaleTime_) * Vector3.one;
			yield return null;
		}
		scaleRoot_.localScale = end * Vector3.one;
	}

	/// <summary>
	/// Picks prefabPath and reshapes the frame for the given type; every case that breaks out of
	/// the switch then shares the tail that wires input delegates, applies the back-button flag and
	/// instantiates the content. Some branches add frame parts to initHash for the content to
	/// adjust, and Hashtable.Add throws if the caller already put the same key in the table.
	/// </summary>
	private void createWindowContents(WindowType type, Hashtable initHash)
	{
		// The instantiate step at the end runs only for a non-empty path.
		string prefabPath = string.Empty;
		// Offset added to the content's local position; no case changes it, so content sits at (0,
		// 0, -1) under the scaling root.
		Vector3 addPos = Vector3.zero;

		switch (type)
		{
		case WindowType.TextOnly:
			prefabPath = "commonWindow_ContentText";

			break;
		
		// Coop layout: a 708 x 412 panel, a 698-wide title, and the title and back button at y
		// 183; CoopOneBtn, CoopMatching and ButtonSelct repeat exactly these numbers.
		case WindowType.CoopYesNo:
			{
				//　ウィンドウサイズ変更
				bgButton_.SetSize(708f, 412f);
				bgButton_.CalcSize();
				
				//　タイトルサイズ変更
				titleBg_.SetSize(698f, titleBg_.height);
				titleBg_.CalcSize();
				
				//　タイトル、×ボタン位置変更
				titleBg_.transform.localPosition = new Vector3(0f, 183f, -2f);
				backButton_.transform.localPosition = new Vector3(321, 183, -3f);
			}

			prefabPath = "commonWindow_ContentYesNo";
			break;
		case WindowType.YesNo:
			prefabPath = "commonWindow_ContentYesNo";
			break;
		case WindowType.UseGem:
			prefabPath = "commonWindow_ContentUseGem";
			break;
		case WindowType.UseGem2Way:
			prefabPath = "commonWindow_ContentUseGem2Way";
			break;
		case WindowType.UseGemOrItem:
			prefabPath = "commonWindow_ContentUseGemOrItem";
			// No push method for this type adds a depth entry, so this z of -10 is the one the
			// window keeps.
			transform.localPosition = new Vector3(0, 0, -10);
			break;
		case WindowType.BuyGem:
			prefabPath = "commonWindow_ContentBuyGem";
			break;
		case WindowType.UpdateBuilding:
			prefabPath = "commonWindow_ContentUpgrade";
			// Starts from the upgrade prefab and switches to the nest variant only when the type
			// is Confirm and the building's IsCategoryNest is true. The "building" entry is read
			// only inside this check, so a table without "type" never touches it.
			if (initHash.ContainsKey("type"))
			{

				// The "type" entry is stored as a boxed commonWindow_ContentPowerupBuilding.Type
				// and is read back through an int cast.
				commonWindow_ContentPowerupBuilding.Type prepareType = (commonWindow_ContentPowerupBuilding.Type)(int)initHash["type"];
				PoliticBuilding building = (PoliticBuilding)initHash["building"];
				if(prepareType == commonWindow_ContentPowerupBuilding.Type.Confirm && building.IsCategoryNest)
				{
					prefabPath = "commonWindow_ContentUpgradeNest";
				}
			}
			// Shares the 760 x 478 building layout with ElementSetting.
			setupBuildingTypeSizePanel();
			// The three frame parts go into the table so the building content can resize them
			// after this method has set them.
			initHash.Add("bgButton", bgButton_);
			initHash.Add("titleBg", titleBg_);
			initHash.Add("backButton", backButton_);
			break;
		case WindowType.EvoEmpty:
			prefabPath = "commonWindow_ContentEvoEmpty";
			break;
		case WindowType.CoopOneBtn:
			{
				//　ウィンドウサイズ変更
				bgButton_.SetSize(708f, 412f);
				bgButton_.CalcSize();
				
				//　タイトルサイズ変更
				titleBg_.SetSize(698f, titleBg_.height);
				titleBg_.CalcSize();
				
				//　タイトル、×ボタン位置変更
				titleBg_.transform.localPosition = new Vector3(0f, 183f, -2f);
				backButton_.transform.localPosition = new Vector3(321, 183, -3f);
			}

			prefabPath = "commonWindow_ContentOneButton";
			break;
		case WindowType.OneButton:
			prefabPath = "commonWindow_ContentOneButton";
			break;
		case WindowType.LobiRec:
			prefabPath = "commonWindow_ContentLobiRec";
			break;
		case WindowType.LobiRecResult:
			// Lobi-record result layout: a 582 x 353 panel moved 19 units down from its prefab
			// position, with the title at y 161 and the back button at (255, 160).
			bgButton_.SetSize(582f, 353f);
			bgButton_.CalcSize();
			titleBg_.SetSize(572f, titleBg_.height);
			titleBg_.CalcSize();

			bgButton_.transform.localPosition += Vector3.down * 19;
			titleBg_.transform.localPosition = new Vector3(0, 161, -2);
			backButton_.transform.localPosition = new Vector3(255, 160, -3);

			prefabPath = "commonWindow_ContentLobiRecResult";
			break;
		case WindowType.MiniShop:
			{
				//　ウィンドウサイズ変更
				prefabPath = "commonWindow_ContentMiniShop";
				bgButton_.SetSize(934f, 580f);
				bgButton_.CalcSize();
				
				//　タイトルサイズ変更
				titleBg_.SetSize(920f, titleBg_.height);
				titleBg_.CalcSize();
				
				//　タイトル、×ボタン位置変更
				titleBg_.transform.localPosition = new Vector3(0f, 265f, -2f);
				backButton_.transform.localPosition = new Vector3(430, 265, -4f);
				
				//　特定タッチゾーンを消せるタッチをセット
				BoxCollider leftTouchZone = bgMask_.gameObject.AddComponent<BoxCollider>();
				leftTouchZone.center = new Vector3(-599f, 0, -10);
				leftTouchZone.size = new Vector3(300, 464, 1);
				BoxCollider rightTouchZone = bgMask_.gameObject.AddComponent<BoxCollider>();
				rightTouchZone.center = new Vector3(599f, 0, -10);
				rightTouchZone.size = new Vector3(300, 464, 1);

			}
			break;
		case WindowType.Input:
			prefabPath = "commonWindow_ContentInput";
			// The frame parts go to the input content; the background is keyed "bg" here and in
			// InputConfirm, while UpdateBuilding uses "bgButton".
			initHash.Add("bg", bgButton_);
			initHash.Add("titleBg", titleBg_);
			initHash.Add("backButton", backButton_);
			initHash.Add("bgMask", bgMask_);
			break;
		case WindowType.FriendRequest:
		{
			// setupMiddleSizePanel gives the title a width of 540; the SetSize after it replaces
			// that with 548 x 52.
			bgButton_.scriptWithMethodToInvoke = null;
			bgButton_.methodToInvoke = string.Empty;
			setupMiddleSizePanel();

			titleBg_.SetSize(548, 52);

			prefabPath = "commonWindow_ContentFriendRequest";
		}
			break;
		case WindowType.EventClear:
			{
				bgButton_.SetSize(558f, 340f);
				bgButton_.CalcSize();
				//　タイトルサイズ変更
				titleBg_.SetSize(548f, titleBg_.height);
				titleBg_.CalcSize();
				scaleRoot_.transform.localPosition = new Vector3(0, -2, 0);
				bgButton_.transform.localPosition += Vector3.down * 3;
				
				titleBg_.transform.localPosition = new Vector3(0, 148, -2);
				backButton_.transform.localPosition = new Vector3(242, 148, -4);

				prefabPath = "commonWindow_ContentEventClear";
				break;
			}
		case WindowType.PlayerOneBtn:
			prefabPath = "commonWindow_ContentPlayerOneBtn";
			setupPlayerTypePanel();
			break;

		case WindowType.PlayerTwoBtn:
			prefabPath = "commonWindow_ContentPlayerTwoBtn";
			setupPlayerTypePanel();
			break;
		case WindowType.UseGemTwoBtn:
			prefabPath = "commonWindow_ContentUseGemTwoBtn";
			break;
		case WindowType.UmptyButton:
			// Reads "backBtnEnable", the key pushUmptyButton writes, passing true as the fallback
			// to getBool; a false value hides the back button and clears the background invoke
			// here, separately from the shared backButtonEnableKey_g check after the switch.
			HashAccessor inited = new HashAccessor(initHash);

			//　背景ボタンクリックを可能にするのと同時に戻るボタン消去
			if(!inited.getBool("backBtnEnable", true))
			{
				backButton_.gameObject.SetActive(false);
				bgButton_.scriptWithMethodToInvoke = null;
				bgButton_.methodToInvoke = string.Empty;
			}

			//　ボタンを複数使用するウィンドウで利用
			initHash.Add("bgWidth", bgButton_.width);
			prefabPath = "commonWindow_ContentUmptyButton";
			break;
		case WindowType.NameEdit:
			// With the back button inactive, onBackButton returns early, so mask taps and the
			// Android back key do not close this window either; only the content can close it,
			// through toBack.
			prefabPath = "commonWindow_ContentNameEdit";

			//　通常とっても戻るボタンを押下してもtoBack関数にいかないのでここで消去
			//　新規ゲーム開始の名前変更では戻るボタン削除
			backButton_.gameObject.SetActive(false);
			bgButton_.scriptWithMethodToInvoke = null;
			bgButton_.methodToInvoke = string.Empty;
			break;
		case WindowType.WebView:
		{
			prefabPath = "commonWindow_ContentWebView";

			bgButton_.scriptWithMethodToInvoke = null;
			bgButton_.methodToInvoke = string.Empty;

			bgButton_.SetSize(938f, 618f);
			bgButton_.CalcSize();

			// The title entry must be present and not null, since ToString is called on it;
			// pushWebviewContents always adds one, and an empty title hides the title bar.
			if (initHash[titleKey_g].ToString().Length == 0)
			{
				titleBg_.gameObject.SetActive(false);
			}
			else
			{
				titleBg_.transform.localPosition = new Vector3(0f, 282f, -2f);
				titleBg_.SetSize(925f, titleBg_.height);
			}

			// The back button goes to y 282 whether or not the title bar is shown.
			backButton_.transform.localPosition = new Vector3(427, 282, -4f);

			// Webviewのタッチ邪魔なのでマスク入れない
			initHash.Add("bgMask", bgMask_);
			// window生成ごとにボタン情報を変更
			bgMask_.scriptWithMethodToInvoke = null;
			bgMask_.methodToInvoke = string.Empty;

			// Only a true value changes anything: the mask becomes fully transparent, while the
			// delegate installed after the switch is still set on it.
			if (initHash.ContainsKey(isHideMaskKey_g))
			{
				bool isHideMask = (bool)initHash[isHideMaskKey_g];
				if (isHideMask)
				{
					// 非表示をかける場合だけ画像を透明にする
					bgMask_.Color = Color.clear;
				}
			}
			break;
		}
		case WindowType.NameEditConfirm:
			prefabPath = "commonWindow_ContentNameEditConfirm";
			break;
		case WindowType.FirstTime:
		{
			// A 750 x 500 panel with title and back button at y 223; the back button is then
			// hidden, which through onBackButton's gate also keeps mask taps and the Android back
			// key from closing the window.
			prefabPath = "commonWindow_ContentFirstTime";
			bgButton_.SetSize(750f, 500f);
			bgButton_.CalcSize();

			backButton_.transform.localPosition = new Vector3(335, 223, -4f);

			titleBg_.transform.localPosition = new Vector3(0f, 223, -2f);
			titleBg_.SetSize(737, titleBg_.height);
			backButton_.gameObject.SetActive(false);
			break;
		}
		case WindowType.TwoTexTesNo:
		{
			// The enum member TwoTexTesNo maps to the prefab named
			// commonWindow_ContentTwoTextYesNo.
			prefabPath = "commonWindow_ContentTwoTextYesNo";
			bgButton_.SetSize(626f, 456f);
			bgButton_.CalcSize();

			backButton_.transform.localPosition = new Vector3(280, 202, -4f);

			titleBg_.transform.localPosition = new Vector3(0f, 202, -2f);
			titleBg_.SetSize(616, titleBg_.height);
		}
			break;
		case WindowType.EffectDrop:
			prefabPath = "commonWindow_ContentEffectReward";
			break;
		case WindowType.RaidRewardList:
		{
			// A 848 x 440 panel; the back button sits at y 197 and the title at y 195.
			prefabPath = "commonWindow_ContentRaidReward";
			bgButton_.SetSize(848, 440);
			bgButton_.CalcSize();

			backButton_.transform.localPosition = new Vector3(391, 197, -4f);
			//　タイトルサイズ変更

			titleBg_.SetSize(838, 52);
			titleBg_.transform.localPosition = new Vector3(0, 195, -2);
			titleBg_.CalcSize();
		}
			break;
		case WindowType.IncreaseResult:
			prefabPath = "commonWindow_ContentIncreaseResult";
			break;
		case WindowType.ScrollText:
		{
			prefabPath = "commonWindow_ContentScrollText";
			bgButton_.SetSize(772f, 500f);
			bgButton_.CalcSize();

			backButton_.transform.localPosition = new Vector3(352, 223, -4f);
			//　タイトルサイズ変更

			titleBg_.SetSize(762f, 52);
			titleBg_.transform.localPosition = new Vector3(0f, 223, -2f);
			titleBg_.CalcSize();

			// スクロールするのに邪魔なので通常からバックマスクは外す.
			initHash.Add("bgMask", bgMask_);
			break;
		}
		case WindowType.CoopMatching:
			{
				//　ウィンドウサイズ変更
				bgButton_.SetSize(708f, 412f);
				bgButton_.CalcSize();
				
				//　タイトルサイズ変更
				titleBg_.SetSize(698f, titleBg_.height);
				titleBg_.CalcSize();
				
				//　タイトル、×ボタン位置変更
				titleBg_.transform.localPosition = new Vector3(0f, 183f, -2f);
				backButton_.transform.localPosition = new Vector3(321, 183, -3f);
			}

			prefabPath = "commonWindow_ContentCoopMatching";
			break;
		case WindowType.ButtonSelct:
		{
			//　ウィンドウサイズ変更
			bgButton_.SetSize(708f, 412f);
			bgButton_.CalcSize();
			
			//　タイトルサイズ変更
			titleBg_.SetSize(698f, titleBg_.height);
			titleBg_.CalcSize();
			
			//　タイトル、×ボタン位置変更
			titleBg_.transform.localPosition = new Vector3(0f, 183f, -2f);
			backButton_.transform.localPosition = new Vector3(321, 183, -3f);	

			prefabPath = "commonWindow_ContentButtonSelect";
			break;
		}
		case WindowType.ElementSetting:
		{
			prefabPath = "commonWindow_ContentElementSetting";
			// Same 760 x 478 building layout as UpdateBuilding, without handing any frame parts to
			// the content.
			setupBuildingTypeSizePanel();
			break;
		}
		case WindowType.GuildAnnounce:
		{
			prefabPath = "commonWindow_ContentGuildAnnounce";
			// The content receives the back button and the mask as well as the table's
			// announcement entries.
			initHash.Add("backButton", backButton_);
			initHash.Add("bgMask", bgMask_);

			bgButton_.SetSize(559, 560);
			bgButton_.CalcSize();

			backButton_.transform.localPosition = new Vector3(245, 253, -4f);
			//　タイトルサイズ変更

			titleBg_.SetSize(549, 52);
			titleBg_.transform.localPosition = new Vector3(0, 253, -2);
			titleBg_.CalcSize();

			break;
		}
		case WindowType.InputConfirm:
		{
			prefabPath = "commonWindow_ContentInputConfirm";
			initHash.Add("bg", bgButton_);
			initHash.Add("titleBg", titleBg_);
			initHash.Add("backButton", backButton_);
			break;
		}
		case WindowType.BuildingEmptyLevel:
		{
			prefabPath = "commonWindow_ContentBuildingEmptyLv";
			break;
		}
		case WindowType.GuildMainPanel:
		{
			// The only layout that shifts the whole window in x and y (+200, +100) and hides the
			// title bar; the back button is moved relative to its prefab position, 40 down and 15
			// left.
			bgButton_.SetSize(524, 260);

			transform.localPosition += new Vector3(200, 100, 0);
			titleBg_.gameObject.SetActive(false);

			backButton_.transform.localPosition += Vector3.down * 40;
			backButton_.transform.localPosition += Vector3.left * 15;

			prefabPath = "commonWindow_ContentGuildMainPanel";
			break;
		}
		case WindowType.GuildBattleMemberSelect:
		{
			prefabPath = "commonWindow_ContentGuildBattleMemberSelect";

			bgButton_.SetSize(930, 512);
			bgButton_.CalcSize();

			titleBg_.SetSize(920, titleBg_.height);
			titleBg_.transform.localPosition = new Vector3(0, 230, -6);
			titleBg_.CalcSize();

			backButton_.transform.localPosition = new Vector3(430, 230, -7f);

			// The mask is handed to the member selection content through the table.
			initHash.Add("bgMask", bgMask_);

			break;
		}
		case WindowType.GuildBattleGetReward:
		{
			prefabPath = "commonWindow_ContentGuildBattleGetReward";
			
			bgButton_.SetSize(800, 450);
			bgButton_.CalcSize();
			
			titleBg_.SetSize(790, titleBg_.height);
			titleBg_.transform.localPosition = new Vector3(0, 200, -2);
			titleBg_.CalcSize();
			
			// With the back button hidden, onBackButton's gate leaves only the content able to
			// close this window.
			backButton_.gameObject.SetActive(false);
			
			initHash.Add("bgMask", bgMask_);
			
			break;
		}
		case WindowType.GuildBattleGainReward:
		{
			prefabPath = "commonWindow_ContentGuildBattleGainReward";
			
			bgButton_.SetSize(558, 340);
			bgButton_.CalcSize();
			
			titleBg_.SetSize(548, titleBg_.height);
			titleBg_.transform.localPosition = new Vector3(0, 144, -6);
			titleBg_.CalcSize();
			
			backButton_.transform.localPosition = new Vector3(248, 144, -7f);

			break;
		}
		case WindowType.CureSelectWindow:
			{
				prefabPath = "commonWindow_ContentCureSelect";

				// The layout depends on the player's LegendMakerGrade: above 0 the panel is 558 x
				// 476 with title and back button at y 212, otherwise 558 x 380 at y 163. Example:
				// grade 2 picks the 476-high panel, grade 0 the 380-high one.
				int LegendMakerGrade = UserDataHolder.Own.Status.LegendMakerGrade;
				bool IsLegend = LegendMakerGrade > 0;

				if (IsLegend)
				{
					bgButton_.SetSize(558, 476);
					
					titleBg_.SetSize(548, titleBg_.height);
					titleBg_.transform.localPosition = new Vector3(0, 212, -3);
					
					backButton_.transform.localPosition = new Vector3(248, 212, -4);
				}
				else
				{
					bgButton_.SetSize(558, 380);
					
					titleBg_.SetSize(548, titleBg_.height);
					titleBg_.transform.localPosition = new Vector3(0, 163, -3);
					
					backButton_.transform.localPosition = new Vector3(248, 163, -4);
				}

				// CalcSize runs once after either branch, so both heights go through the same
				// recalculation.
				bgButton_.CalcSize();
				titleBg_.CalcSize();

			}
			break;
		case WindowType.LeagueMapCopySrcSelect:
			{
				prefabPath = "commonWindow_ContentLeagueMapCopySrcSelect";
				
				bgButton_.SetSize(778, 568);
				bgButton_.CalcSize();
				
				titleBg_.SetSize(768, titleBg_.height);
				titleBg_.transform.localPosition = new Vector3(0, 257, -3);
				titleBg_.CalcSize();
				
				backButton_.transform.localPosition = new Vector3(354, 257, -4);
			}
			break;
		case WindowType.BgmSelectList:
		{
			// This prefab name has no "Content" part, unlike the other cases.
			prefabPath = "commonWindow_BgmSelectList";
			
			bgButton_.SetSize(630, 360);
			bgButton_.CalcSize();
			
			titleBg_.SetSize(622, titleBg_.height);
			titleBg_.transform.localPosition = new Vector3(0, 152, -9);
			titleBg_.CalcSize();
			
			backButton_.transform.localPosition = new Vector3(277, 152, -10);
			break;
		}
		case WindowType.UnionRaidAnnounce:
		{
			prefabPath = "commonWindow_ContentUnionRaidAnnounce";

			bgButton_.SetSize(750f, 540f);
			bgButton_.CalcSize();

			backButton_.transform.localPosition = new Vector3(335, 242, -4f);
			//　タイトルサイズ変更

			titleBg_.SetSize(737, titleBg_.height);
			titleBg_.transform.localPosition = new Vector3(0, 242, -2);
			backButton_.gameObject.SetActive(false);
			break;
		}
		// Reached only by an int outside the enum; returning here skips the delegates, the
		// back-button flag and the content, so ContentsBase stays null.
		default :
			return;
		}

		// menu系のボタンは共通でタッチ処理を追加
		backButton_.SetInputDelegate(onLayerButtonEvent);
		// Both delegates lead to onBackButton; only the back button's path plays a sound first.
		bgMask_.SetInputDelegate(onBGButtonEvent);

		HashAccessor hasher = new HashAccessor(initHash);
		// BGのButtonClick無効チェック
		if(!hasher.getBool(backButtonEnableKey_g, true))
		{
			// This gives the UmptyButton branch's effect to any type whose table holds
			// backButtonEnableKey_g as false, which pushOneButtonWindow, pushCoopOneButtonWindow
			// and pushLobiRecWindow can write.
			backButton_.gameObject.SetActive(false);
			bgButton_.scriptWithMethodToInvoke = null;
			bgButton_.methodToInvoke = string.Empty;
		}

		if (prefabPath.Length > 0)
		{
			// SceneResources.load fetches the prefab by name from the "globalAssets.unity3d"
			// bundle, and Instantiate makes this window's own copy.
			GameObject middlePrefab = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", prefabPath));
			// Parenting under scaleRoot_ makes the content follow the scale animation in onStart
			// and onClose.
			middlePrefab.transform.parent = scaleRoot_;
			// Vector3.back is (0, 0, -1), so the content sits one unit toward negative z from the
			// scaling root.
			middlePrefab.transform.localPosition = Vector3.back + addPos;
			ContentsBase = middlePrefab.GetComponent<commonWindow_ContentBase>();
			// setup receives the same table, including any frame parts a branch added above, and
			// toBack as the way to close the window.
			ContentsBase.setup(initHash, toBack);
		}
	}

	/// <summary>
	/// Middle layout, used only by FriendRequest: a 558 x 425 panel, a 540-wide title at y 185, and
	/// the back button at (245, 184).
	/// </summary>
	private void setupMiddleSizePanel()
	{
		bgButton_.SetSize(558f, 425f);
		bgButton_.CalcSize();

		//　タイトルサイズ変更
		titleBg_.SetSize(540f, titleBg_.height);
		titleBg_.CalcSize();

		//　タイトル、×ボタン位置変更
		titleBg_.transform.localPosition = new Vector3(0f, 185f, -2f);
		backButton_.transform.localPosition = new Vector3(245, 184, -3f);
	}

	/// <summary>
	/// Building layout, used by UpdateBuilding and ElementSetting: a 760 x 478 panel, a 750-wide
	/// title at y 213, and the back button at (350, 213).
	/// </summary>
	private void setupBuildingTypeSizePanel()
	{
		//　ウィンドウサイズ変更
		bgButton_.SetSize(760f, 478f);
		bgButton_.CalcSize();

		//　タイトルサイズ変更
		titleBg_.SetSize(750f, titleBg_.height);
		titleBg_.CalcSize();

		//　タイトル、×ボタン位置変更
		titleBg_.transform.localPosition = new Vector3(0f, 213f, -2f);
		backButton_.transform.localPosition = new Vector3(350, 213, -4f);
	}

	/// <summary>
	/// Player layout for PlayerOneBtn and PlayerTwoBtn: the panel keeps its current width and is
	/// set to 400 high; the title keeps its size and moves to (-2, 173).
	/// </summary>
	private void setupPlayerTypePanel()
	{
		bgButton_.SetSize(bgButton_.width, 400f);
		bgButton_.CalcSize();

		titleBg_.transform.localPosition = new Vector3(-2f, 173, -3f);
		backButton_.transform.localPosition = new Vector3(242, 172, -4f);
	}

	/// <summary>
	/// Input delegate of the back button; every pointer event arrives here, and only TAP goes on,
	/// so all other events are ignored.
	/// </summary>
	private void onLayerButtonEvent(ref POINTER_INFO ptr)
	{
		if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
		{
			return;
		}
		
		// The sound plays before onBackButton checks its gates, so it is heard even when the
		// window then stays open.
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		onBackButton();
	}

	/// <summary>
	/// Shared close path for the back button, the mask and the Android back key. It does nothing
	/// while IsFowardScene is false or isDeleting is true, and nothing while the back button is
	/// inactive; otherwise onDelete gets null, whereas toBack forwards the content's table.
	/// </summary>
	public void onBackButton()
	{	
		if (!IsFowardScene || isDeleting)
		{
			return;
		}

		if(!backButton_.gameObject.activeSelf)
		{
			return;
		}

		onDelete(null);
	}
	
	/// <summary>
	/// Input delegate of the mask, including any MiniShop tap zones; only TAP goes on, and no sound
	/// is played on this path.
	/// </summary>
	private void onBGButtonEvent(ref POINTER_INFO ptr)
	{
		if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
		{
			return;
		}
		
		onBackButton();
	}
	
	/// <summary>
	/// Public read of the inherited IsFowardScene flag, the same flag onBackButton checks.
	/// </summary>
	public bool IsFowardSceneWnd()
	{
		return IsFowardScene;
	}

	/// <summary>
	/// Reverses onStart: the back action registered there is popped first, the frame shrinks to 0
	/// with input locked, and only then is the content told to close, so it stays in place while it
	/// shrinks.
	/// </summary>
	protected override IEnumerator onClose()
	{
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		UIManager.instance.LockInput();
		yield return StartCoroutine(windowScale(1, 0));
		UIManager.instance.UnlockInput();
		
		if(ContentsBase != null)
		{
			ContentsBase.close();
		}
	}

	/// <summary>
	/// Handed to the content's setup as its way to close the window; it passes the content's table
	/// straight to onDelete and checks none of the gates in onBackButton.
	/// </summary>
	private void toBack(Hashtable hash)
	{
		onDelete(hash);
	}

	
	/// <summary>
	/// 共通ウィンドウプレハブ「commonWindow」のプレハブをヒエラルキーに配置します
	/// </summary>
	/// 
	/// <param name="title">タイトルに表示する文字列</param>
	/// <param name="text">本文に表示する文字列</param>
	/// <param name="parentTf">親に指定するTransformクラス</param>
	/// <param name="startCall">プレハブのstartが終わった直後にコールされるメソッド</param>
	/// <param name="endCall">配置したプレハブが消灯される直前に呼び出されるメソッド</param>
	public static void pushCommonTextOnlyWindow(string title, string text, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall, float depth = 0.0f, Transform parentTf = null)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		// Most push methods below follow this sequence: lock input, build a fresh table, append an
		// UnlockInput delegate to startCall, add optional depth and parent handling, then push the
		// shared prefab with pushScenePrefab_visiblePrev. Combining a null startCall with +=
		// yields only the new delegate, so callers may pass null.
		Hashtable hash = new Hashtable();
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		// The enum is stored boxed; onStart reads it back through an int cast.
		hash.Add(windowTypeKey_g, WindowType.TextOnly);

		// A multicast delegate runs its parts in the order they were added, so the caller's
		// startCall runs first, then this unlock, then the reparent delegate below when a parent
		// is given.
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		// 必要に応じてDepthをセット
		if (depth != 0.0f)
		{
			// A depth of exactly 0 is never stored, so 0 cannot be requested; the window then
			// keeps the z it has when onStart runs.
			hash.Add(depthKey_g, depth);
		}
		if ( null != parentTf )
		{
			// Assigning transform.parent keeps the world position, so the delegate reads the local
			// z first and then puts the window at (0, 0, z) under parentTf. Example: a window at
			// local z -30 ends at x 0, y 0, z -30 inside the new parent.
			startCall += delegate (GameObject obj) {
				float z = obj.transform.localPosition.z;
				obj.transform.parent = parentTf;
				obj.transform.localPosition = new Vector3(0f, 0f, z);
			};
		}
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"),
		                                                                     hash, startCall, endCall);
	}
	
	/// <summary>
	/// Only the window type goes into the table; the BuyGem branch sets its prefab and leaves the
	/// frame as the prefab has it.
	/// </summary>
	public static void pushPurchaseInquiryWindow(SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add(windowTypeKey_g, WindowType.BuyGem);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}

	/// <summary>
	/// The amount goes under gemAmountKey_g whatever the money type, and moneyType.Name under
	/// "spriteAnim"; this class reads neither, so both are for the content.
	/// </summary>
	public static void pushUseResourceWindow(string title, string text, DataModel.MoneyType moneyType, int amount, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add(gemAmountKey_g, amount);
		hash.Add(windowTypeKey_g, WindowType.UseGem);
		hash.Add("spriteAnim", moneyType.Name);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);

	}

	/// <summary>
	/// Like pushUseResourceWindow plus two label entries whose defaults are message names;
	/// UseGem2Way selects its own content prefab and no frame changes.
	/// </summary>
	public static void pushUseResource2WayWindow(string title, string text, DataModel.MoneyType moneyType, int amount, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall, string repairText = "WindowMsg_Repair", string autoSettingText = "WindowMsg_Auto_Setting")
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add(gemAmountKey_g, amount);
		hash.Add("repairText", repairText);
		hash.Add("autoSettingText", autoSettingText);
		hash.Add(windowTypeKey_g, WindowType.UseGem2Way);
		hash.Add("spriteAnim", moneyType.Name);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
		
	}

	/// <summary>
	/// Uses the plain UseGem type but adds a "repairText" entry, so the shared UseGem content gets
	/// that extra entry only from this method.
	/// </summary>
	public static void pushRepairWindow(string title, string text, DataModel.MoneyType moneyType, int amount, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall, string repairText = "WindowMsg_Repair")
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add(gemAmountKey_g, amount);
		hash.Add("repairText", repairText);
		hash.Add(windowTypeKey_g, WindowType.UseGem);
		hash.Add("spriteAnim", moneyType.Name);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}

	
	/// <summary>
	/// No depth entry is added, so the window keeps the z of -10 that the UseGemOrItem branch sets.
	/// </summary>
	public static void pushUseResourceOrItemWindow(string title, string text, string subTitle, DataModel.MoneyType moneyType, int resourceAmount, string itemId, int itemAmount, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add(gemAmountKey_g, resourceAmount);
		hash.Add(itemIdKey_g, itemId);
		hash.Add(itemAmountKey_g, itemAmount);
		hash.Add(windowTypeKey_g, WindowType.UseGemOrItem);

		hash.Add(subTitleKey_g, subTitle);
		hash.Add("spriteAnim", moneyType.Name);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}
	
	/// <summary>
	/// Always passes the Confirm type, so createWindowContents checks this building's
	/// IsCategoryNest to choose between the upgrade and the nest prefab.
	/// </summary>
	public static void pushUpgradeBuildingWindow(PoliticBuilding building, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add("building", building);
		hash.Add("upgrade", true);
		hash.Add(windowTypeKey_g, WindowType.UpdateBuilding);
		hash.Add("type", commonWindow_ContentPowerupBuilding.Type.Confirm);
		hash.Add("notNeeded", true);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}	
	
	/// <summary>
	/// The three copied entries come from inHash; an absent key is copied as null, since the
	/// Hashtable indexer returns null for a missing key. The Infomation type never takes the nest
	/// variant.
	/// </summary>
	public static void pushDetailBuildingWindow(Hashtable inHash, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add("building", inHash["building"]);
		hash.Add(windowTypeKey_g, WindowType.UpdateBuilding);
		hash.Add("type", commonWindow_ContentPowerupBuilding.Type.Infomation);
		hash.Add("upgrade", inHash["canUpgrade"]);
		hash.Add("itemId", inHash["itemId"]);
		hash.Add("notNeeded", true);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};

		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}

	/// <summary>
	/// Same as pushDetailBuildingWindow with the ViewInfo type, plus the given UserDataHolder under
	/// "userData".
	/// </summary>
	public static void pushDetailViewBuildingWindow(Hashtable inHash,UserDataHolder udh, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add("building", inHash["building"]);
		hash.Add(windowTypeKey_g, WindowType.UpdateBuilding);
		hash.Add("type", commonWindow_ContentPowerupBuilding.Type.ViewInfo);
		hash.Add("upgrade", inHash["canUpgrade"]);
		hash.Add("itemId", inHash["itemId"]);
		hash.Add("notNeeded", true);
		hash.Add("userData", udh);
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}
	
	
	/// <summary>
	/// Empty yes and no labels are stored as given; this class passes them on without reading them.
	/// </summary>
	public static void pushYesNoWindow(string title, string text, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall, float depth = 0.0f, Transform parentTf = null, string yesButtonText = "", string noButtonText = "")
	{
		// 画面操作を停止
		UIManager.instance.LockInput();

		Hashtable hash = new Hashtable();
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add("yesString", yesButtonText);
		hash.Add("noString", noButtonText);
		hash.Add(windowTypeKey_g, WindowType.YesNo);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		// 必要に応じてDepthをセット
		if (depth != 0.0f)
		{
			hash.Add(depthKey_g, depth);
		}
		if ( null != parentTf )
		{
			startCall += delegate (GameObject obj) {
				float z = obj.transform.localPosition.z;
				obj.transform.parent = parentTf;
				obj.transform.localPosition = new Vector3(0f, 0f, z);
			};
		}

		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"),
		                                                                      hash, startCall, endCall);
	}

	// Yes/No with a second body text and a yes-button label: the two-text Yes/No window.
	public static void pushYesNoWindow(string title, string text, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall, string buttonText1, string contentBodyText)
	{
		pushTwoTextYesNoWindow(title, text, contentBodyText, startCall, endCall, 0.0f, null, buttonText1);
	}

	/// <summary>
	/// Same entries as pushYesNoWindow on the coop frame, plus optional title and text positions.
	/// </summary>
	public static void pushCoopYesNoWindow(string title, string text, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall, float depth = 0.0f, Transform parentTf = null, string yesButtonText = "", string noButtonText = "", int titlePos = 0, int textPos = 0)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add("yesString", yesButtonText);
		hash.Add("noString", noButtonText);
		hash.Add(windowTypeKey_g, WindowType.CoopYesNo);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		// 必要に応じてDepthをセット
		if (titlePos != 0)
		{
			// titlePos and textPos are stored only when nonzero, so passing 0 adds no entry for
			// the content to read.
			hash.Add("titlePos", titlePos);
		}
		if (textPos != 0)
		{
			hash.Add("textPos", textPos);
		}
		if (depth != 0.0f)
		{
			hash.Add(depthKey_g, depth);
		}
		if ( null != parentTf )
		{
			startCall += delegate (GameObject obj) {
				float z = obj.transform.localPosition.z;
				obj.transform.parent = parentTf;
				obj.transform.localPosition = new Vector3(0f, 0f, z);
			};
		}
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"),
		                                                                      hash, startCall, endCall);
	}
	
	/// <summary>
	/// The bottom text is stored under the key the two-text content class defines, next to the
	/// usual title and text.
	/// </summary>
	public static void pushTwoTextYesNoWindow(string title, string topText, string bottomText, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall, float depth = 0.0f, Transform parentTf = null, string yesButtonText = "", string noButtonText = "")
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, topText);
		// The key comes from commonWindow_ContentTwoTextYesNo, so its spelling follows the
		// reader's definition.
		hash.Add(commonWindow_ContentTwoTextYesNo.bottomTextKey_g, bottomText);
		hash.Add("yesString", yesButtonText);
		hash.Add("noString", noButtonText);
		hash.Add(windowTypeKey_g, WindowType.TwoTexTesNo);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		// 必要に応じてDepthをセット
		if (depth != 0.0f)
		{
			hash.Add(depthKey_g, depth);
		}
		if ( null != parentTf )
		{
			startCall += delegate (GameObject obj) {
				float z = obj.transform.localPosition.z;
				obj.transform.parent = parentTf;
				obj.transform.localPosition = new Vector3(0f, 0f, z);
			};
		}
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"),
		                                                                      hash, startCall, endCall);
	}
	
	/// <summary>
	/// The list of required monster ids goes under the key "fablics".
	/// </summary>
	public static void pushEvoEmptyWindow(List<string> needMonsterId, string title, string text, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add("fablics", needMonsterId);
		hash.Add(windowTypeKey_g, WindowType.EvoEmpty);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}
	
	// isReturn: the back (return) button is enabled; isUnlimited: the system font, not limited to the bitmap font's glyphs.
	public static void pushOneButtonWindow(string title, string text, string buttonText, SceneManager.PrefabStartCallback startCall = null, SceneManager.PrefabEndCallback endCall = null, float depth = 0.0f, Transform parentTf = null, bool isReturn = true, bool isUnlimited = false)
	{
		// Builds the one-button table; isReturn becomes backButtonEnableKey_g, so false hides the
		// back button and blocks every close path except the content.
		Hashtable hash = new Hashtable();
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add("buttonText", buttonText);
		hash.Add(windowTypeKey_g, WindowType.OneButton);
		hash.Add(backButtonEnableKey_g, isReturn);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		// 必要に応じてDepthをセット
		if ( null != parentTf )
		{
			// Instead of reparenting, the parent's world z minus the HUD root's world z is added
			// to depth. Example: depth 0, a parent at world z -40 and the HUD root at -10 give
			// -30, which is then stored as the window's z.
			HudRoot hud = ServiceLocator<HudRoot>.Instance;
			depth += parentTf.position.z - hud.transform.position.z;
		}
		if (depth != 0.0f)
		{
			hash.Add(depthKey_g, depth);
		}
		// The system-font entry is written only for true, so its absence means the default font.
		if(isUnlimited)
		{
			hash.Add(isUseSystemFontKey_g, true);
		}

		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"),
		                                                                      hash, startCall, endCall);
	}

	// Form with the depth as a z offset and the parent under other names; the HUD mouse-layout check has nothing to act on here.
	public static void pushOneButtonWindow(string title, string text, string buttonText, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall, bool checkHudMouseLayout, float offsetZ = 0.0f, Transform parent = null)
	{
		pushOneButtonWindow(title, text, buttonText, startCall, endCall, offsetZ, parent);
	}

	// Form with only an end callback; aux is accepted as the callers pass it.
	public static void pushOneButtonWindow(string title, string text, string buttonText, bool aux, SceneManager.PrefabEndCallback callback = null)
	{
		pushOneButtonWindow(title, text, buttonText, null, callback);
	}
	
	public static void pushCoopOneButtonWindow(string title, string text, string buttonText, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall, float depth = 0.0f, Transform parentTf = null, bool backBtnEnable = true, int titlePos = 0, int textPos = 0)
	{
		// Coop frame with backBtnEnable written under backButtonEnableKey_g, so the shared check
		// after the switch applies it; titlePos and textPos follow the nonzero rule of
		// pushCoopYesNoWindow.
		Hashtable hash = new Hashtable();
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add("buttonText", buttonText);
		hash.Add(windowTypeKey_g, WindowType.CoopOneBtn);
		hash.Add(backButtonEnableKey_g, backBtnEnable);
		
		if (titlePos != 0)
		{
			hash.Add("titlePos", titlePos);
		}
		if (textPos != 0)
		{
			hash.Add("textPos", textPos);
		}
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		// 必要に応じてDepthをセット
		if (depth != 0.0f)
		{
			hash.Add(depthKey_g, depth);
		}
		if ( null != parentTf )
		{
			startCall += delegate (GameObject obj) {
				float z = obj.transform.localPosition.z;
				obj.transform.parent = parentTf;
				obj.transform.localPosition = new Vector3(0f, 0f, z);
			};
		}
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"),
			hash, startCall, endCall);
	}

	public static void pushLobiRecWindow(string title, string text, string buttonText, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall, float depth = 0.0f, Transform parentTf = null, bool backBtnEnable = true)
	{
		// backBtnEnable goes under backButtonEnableKey_g as in pushCoopOneButtonWindow, and the
		// parent is handled by reparenting after start.
		Hashtable hash = new Hashtable();
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add("buttonText", buttonText);
		hash.Add(windowTypeKey_g, WindowType.LobiRec);
		hash.Add(backButtonEnableKey_g, backBtnEnable);

		startCall += delegate {
			UIManager.instance.UnlockInput();
		};

		// 必要に応じてDepthをセット
		if (depth != 0.0f)
		{
			hash.Add(depthKey_g, depth);
		}
		if ( null != parentTf )
		{
			startCall += delegate (GameObject obj) {
				float z = obj.transform.localPosition.z;
				obj.transform.parent = parentTf;
				obj.transform.localPosition = new Vector3(0f, 0f, z);
			};
		}

		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			              SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"),
			              hash, startCall, endCall);
	}

	/// <summary>
	/// The text list is written under the literal "text", the same string as textKey_g, so the
	/// content finds a List&lt;string&gt; where other types keep a string. Depth is fixed at 10,
	/// and since the FirstTime layout hides the back button, only the content can close this
	/// window.
	/// </summary>
	public static void pushFirstTimeWindow(string title, List<string> text, List<string> textrues, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall, System.Action callback = null)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();

		Hashtable hash = new Hashtable();
		hash.Add(windowTypeKey_g, WindowType.FirstTime);
		hash.Add(titleKey_g, title);
		hash.Add("notTextNeeded", true);
		hash.Add("text", text);
		hash.Add("texture", textrues);
		hash.Add("windowCloseCallback", callback);
		hash.Add(depthKey_g, 10.0f);

		startCall += delegate {
			UIManager.instance.UnlockInput();
		};

		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			              SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"),
			              hash, startCall, endCall);
	}

	/// <summary>
	/// Same table shape as pushFirstTimeWindow plus a button label; the UnionRaidAnnounce layout
	/// also hides the back button, so closing is left to the content.
	/// </summary>
	public static void pushUnionRaidAnnounceWindow(string title, List<string> text, List<string> textrues, string buttonText, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall, System.Action callback = null)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add(windowTypeKey_g, WindowType.UnionRaidAnnounce);
		hash.Add(titleKey_g, title);
		hash.Add("notTextNeeded", true);
		hash.Add("text", text);
		hash.Add("texture", textrues);
		hash.Add("buttonText", buttonText);
		hash.Add("windowCloseCallback", callback);
		hash.Add(depthKey_g, 10.0f);
		
		startCall += delegate {
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"),
			hash, startCall, endCall);
	}

	/// <summary>
	/// When purchases are under maintenance it shows a one-button notice instead and returns before
	/// locking input; closing that notice calls endCall with null.
	/// </summary>
	public static void pushMiniShopWindow(SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall, System.Action callback = null)
	{
		var messages = MessageTableAccessor.Instance;

		// The check happens first, so a maintenance notice never locks input for a shop window
		// that is not shown.
		if (MainteAnnounce.Instance.isMaintenannce(MainteAnnounce.MainteType.Purchase))
		{
			pushOneButtonWindow(messages.getMessage("WindowMsg_173_Title"), MainteAnnounce.Instance.Message, messages.getMessage("SystemMsg_OK"), null, (hashTable)=>{endCall(null);},0.0f, null, true, false);
			return;
		}
		// 画面操作を停止
		UIManager.instance.LockInput();

		Hashtable hash = new Hashtable();
		hash.Add(windowTypeKey_g, WindowType.MiniShop);
		hash.Add("windowCloseCallback", callback);
		hash.Add(depthKey_g, 10.0f);

		startCall += delegate {
			UIManager.instance.UnlockInput();
		};

		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			              SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"),
			              hash, startCall, endCall);
	}
	
	/// <summary>
	/// Single-line input: limitLength goes under "limit"; charSize -1 and isMaskClose are stored as
	/// given for the input content.
	/// </summary>
	public static void pushInputWindow(string title, string text, string defaultText, int limitLength, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall, string yesButtonText= "Yes", string noButtonText = "No", float charSize = -1, bool isMaskClose = true)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add("defaultString", defaultText);
		hash.Add("limit", limitLength);
		hash.Add("yesString", yesButtonText);
		hash.Add("noString", noButtonText);
		hash.Add("charSize", charSize);
		hash.Add("isMaskClose", isMaskClose);
		hash.Add(windowTypeKey_g, WindowType.Input);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}
	
	/// <summary>
	/// Multi-line form: "limit" holds the per-line length and "line" the line count, plus the
	/// remaining-count switch.
	/// </summary>
	public static void pushInputWindow(string title, string text, string defaultText, int line, int oneLineLength, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall, string yesButtonText= "Yes", string noButtonText = "No", float charSize = -1, bool isMaskClose = true, bool enableRestCharCount = false)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add("defaultString", defaultText);
		hash.Add("limit", oneLineLength);
		hash.Add("yesString", yesButtonText);
		hash.Add("noString", noButtonText);
		hash.Add("line", line);
		hash.Add("charSize", charSize);
		hash.Add("isMaskClose", isMaskClose);
		hash.Add("enableRestCharCount", enableRestCharCount);
		hash.Add(windowTypeKey_g, WindowType.Input);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}
	
	/// <summary>
	/// Number form: the default number is turned into a string for "defaultString", and the
	/// keyboard type entry asks the input content for numbers.
	/// </summary>
	public static void pushNumInputWindow(string title, string text, int defaultNum, int limitLength, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall, string yesButtonText = "Yes", string noButtonText = "No", float charSize = -1, bool isMaskClose = true)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add("defaultString", defaultNum.ToString());
		hash.Add("limit", limitLength);
		hash.Add("yesString", yesButtonText);
		hash.Add("noString", noButtonText);
		hash.Add("keyboardType", commonWindow_ContentInput.KeyboardType.Number);
		hash.Add("charSize", charSize);
		hash.Add("isMaskClose", isMaskClose);
		hash.Add(windowTypeKey_g, WindowType.Input);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}

	/// <summary>
	/// Same entries as the multi-line input window except isMaskClose, under the InputConfirm type.
	/// </summary>
	public static void pushInputConfirmWindow(string title, string text, string defaultText, int line, int oneLineLength, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall, string yesButtonText= "Yes", string noButtonText = "No", float charSize = -1)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add("defaultString", defaultText);
		hash.Add("limit", oneLineLength);
		hash.Add("yesString", yesButtonText);
		hash.Add("noString", noButtonText);
		hash.Add("line", line);
		hash.Add("charSize", charSize);
		hash.Add(windowTypeKey_g, WindowType.InputConfirm);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}
	
	/// <summary>
	/// The reward table and event type go in as given; the EventClear layout sizes the frame to 558
	/// x 340.
	/// </summary>
	public static void pushEventClearWindow(string title, string text, Hashtable rewardInfo,SceneManager.PrefabStartCallback startCall,SceneManager.PrefabEndCallback endCall, commonWindow_ContentEventClear.eventType type = commonWindow_ContentEventClear.eventType.fullClearReward)
	{
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add("reward",rewardInfo);
		hash.Add("type",type);
		hash.Add(windowTypeKey_g, WindowType.EventClear);
		hash.Add(titleKey_g,title);
		hash.Add(textKey_g,text);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};

		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}
	
	
	/// <summary>
	/// Friend request: title, body and default message come from the message table, with a 3-line,
	/// 20-character message area and "chageText" true.
	/// </summary>
	public static void pushRequestWindow(PlayerInfo targetInfo
		, SceneManager.PrefabStartCallback startCall
		, SceneManager.PrefabEndCallback endCall
		, string yesButtonText= "Yes", string noButtonText = "No")
	{
		UIManager.instance.LockInput();
		MessageTableAccessor messages = MessageTableAccessor.Instance; 
		Hashtable hash = new Hashtable();
		hash.Add("target", targetInfo);
		hash.Add(windowTypeKey_g, WindowType.FriendRequest);
		hash.Add(titleKey_g, messages.getMessage("WindowMsg_031_Title"));
		hash.Add(textKey_g, messages.getMessage("WindowMsg_031_Body"));
		hash.Add("chageText", true);
		hash.Add("yesString", yesButtonText);
		hash.Add("noString", noButtonText);
		hash.Add(messageKey_g, messages.getMessage("SystemMsg_FriendRequestDefault"));
		hash.Add(commonWindow_ContentFriendRequest.lineKey_, 3);
		hash.Add(commonWindow_ContentFriendRequest.oneLineLengthKey_, 20);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}
	
	/// <summary>
	/// View form of the request window: the caller supplies title, text and message, and
	/// "chageText" is false.
	/// </summary>
	public static void pushRequestViewWindow(string title, string text, string msg, PlayerInfo targetInfo
		, SceneManager.PrefabStartCallback startCall
		, SceneManager.PrefabEndCallback endCall
		, string yesButtonText= "Yes", string noButtonText = "No")
	{
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add("target", targetInfo);
		hash.Add(windowTypeKey_g, WindowType.FriendRequest);
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add("chageText", false);
		hash.Add(messageKey_g, msg);
		hash.Add("yesString", yesButtonText);
		hash.Add("noString", noButtonText);
		hash.Add(commonWindow_ContentFriendRequest.lineKey_, 3);
		hash.Add(commonWindow_ContentFriendRequest.oneLineLengthKey_, 20);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}
	
	/// <summary>
	/// Reuses the FriendRequest type with kick messages and a 2-line, 20-character message area.
	/// </summary>
	public static void pushKickWindow(PlayerInfo targetInfo
	    , SceneManager.PrefabStartCallback startCall
	    , SceneManager.PrefabEndCallback endCall
	    , string defaultText = ""
	    , string yesButtonText= "Yes", string noButtonText = "No")
	{
		UIManager.instance.LockInput();
		MessageTableAccessor messages = MessageTableAccessor.Instance; 
		Hashtable hash = new Hashtable();
		hash.Add("target", targetInfo);
		hash.Add(windowTypeKey_g, WindowType.FriendRequest);
		hash.Add(titleKey_g, messages.getMessage("WindowMsg_096_Title"));
		hash.Add(textKey_g, messages.getMessage("WindowMsg_096_Body"));
		hash.Add("chageText", true);
		hash.Add("yesString", yesButtonText);
		hash.Add("noString", noButtonText);
		hash.Add(messageKey_g, defaultText);
		hash.Add(commonWindow_ContentFriendRequest.lineKey_, 2);
		hash.Add(commonWindow_ContentFriendRequest.oneLineLengthKey_, 20);
		
		startCall += delegate {
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}
	
	/// <summary>
	/// The PlayerOneBtn layout keeps the panel width and sets its height to 400.
	/// </summary>
	public static void pushPlayerOneBtn(string title, string text, string buttonText, PlayerInfo targetInfo
	                                 	, SceneManager.PrefabStartCallback startCall
	                                 	, SceneManager.PrefabEndCallback endCall)
	{
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add("target", targetInfo);
		hash.Add(windowTypeKey_g, WindowType.PlayerOneBtn);
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add("buttonText", buttonText);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}

	/// <summary>
	/// Two-button form of the player window with the same 400-high layout.
	/// </summary>
	public static void pushPlayerTwoBtn(string title, string text, PlayerInfo targetInfo
		, SceneManager.PrefabStartCallback startCall
		, SceneManager.PrefabEndCallback endCall
		, string yesButtonText= "Yes", string noButtonText = "No")
	{
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add("target", targetInfo);
		hash.Add(windowTypeKey_g, WindowType.PlayerTwoBtn);
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add("yesString", yesButtonText);
		hash.Add("noString", noButtonText);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}

	/// <summary>
	/// The LobiRecResult branch sizes this window to 582 x 353.
	/// </summary>
	public static void pushLobiRecResult(string title, string text
		, SceneManager.PrefabStartCallback startCall
		, SceneManager.PrefabEndCallback endCall
		, string yesButtonText= "Yes", string noButtonText = "No")
	{
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add(windowTypeKey_g, WindowType.LobiRecResult);
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add("yesString", yesButtonText);
		hash.Add("noString", noButtonText);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}
	
	/// <summary>
	/// bossId is stored as a float, and the cleared reward list goes in as given.
	/// </summary>
	public static void pushRaidRewardList(string title, string text
		, SceneManager.PrefabStartCallback startCall
		, SceneManager.PrefabEndCallback endCall
		, float bossId
		, List<int> rewardClearList)
	{
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add(windowTypeKey_g, WindowType.RaidRewardList);
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add("bossId", bossId);
		hash.Add("rewardClearList", rewardClearList);

		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}

	/// <summary>
	/// Two sets of amount, label and money name, each under its own numbered key.
	/// </summary>
	public static void pushUseResourceTwoBtn(string title, string text
		, DataModel.MoneyType moneyType1, int resourceAmount1, string buttonTitle1
		, DataModel.MoneyType moneyType2, int resourceAmount2, string buttonTitle2
		, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add(windowTypeKey_g, WindowType.UseGemTwoBtn);
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add("gemAmount1", resourceAmount1);
		hash.Add("buttonTitle1", buttonTitle1);
		hash.Add("spriteAnim1", moneyType1.Name);
		hash.Add("gemAmount2", resourceAmount2);
		hash.Add("buttonTitle2", buttonTitle2);
		hash.Add("spriteAnim2", moneyType2.Name);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}

	/// <summary>
	/// backBtnEnable is written under "backBtnEnable", which only the UmptyButton branch reads; the
	/// shared backButtonEnableKey_g check finds no entry for this window.
	/// </summary>
	public static void pushUmptyButton(string title, string text, string subTitle, bool backBtnEnable, string countText, System.Collections.ArrayList buttonData, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add(windowTypeKey_g, WindowType.UmptyButton);
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add("backBtnEnable", backBtnEnable);
		hash.Add("buttonData", buttonData);
		hash.Add(subTitleKey_g, subTitle);
		hash.Add("countTextKey", countText);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};

		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}
	
	/// <summary>
	/// A depth entry is added only with a parent, computed from the parent's and the HUD root's
	/// world z; without a parent the window keeps its prefab z.
	/// </summary>
	public static void pushNameEdit(string defaultName, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall , Transform parentTf = null)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add(commonWindow_ContentNameEdit.defaultNameKey_g, defaultName);
		hash.Add(windowTypeKey_g, WindowType.NameEdit);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};

		if ( null != parentTf )
		{
			HudRoot hud = ServiceLocator<HudRoot>.Instance;
			float depth = parentTf.position.z - hud.transform.position.z;
			hash.Add(depthKey_g, depth);
		}

		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}
	
	/// <summary>
	/// The -30 depth is the same number as DepthType.Front. The start callback only unlocks input
	/// and no end callback is given, so a caller cannot observe this window closing.
	/// </summary>
	public static void pushWebviewContents(string url, string title = "", bool isHideMask = false)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add(windowTypeKey_g, commonWindow.WindowType.WebView);
		hash.Add("url", url);
		hash.Add(commonWindow.titleKey_g, title);
		hash.Add(commonWindow.isHideMaskKey_g, isHideMask);
		hash.Add(commonWindow.depthKey_g, -30f);

		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash
			, delegate (GameObject obj) {UIManager.instance.UnlockInput();}
		, null);
	}
	
	/// <summary>
	/// One-button form of the name confirmation, with its label under "buttonString"; the parent is
	/// handled by reparenting after start.
	/// </summary>
	public static void pushNameEditConfirmOneButton(string title, string text, string userName, string buttonText , SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall, float depth = 0.0f, Transform parentTf = null)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add(commonWindow_ContentNameEditConfirm.userNameKey_g, userName);
		hash.Add("buttonString", buttonText);
		hash.Add(windowTypeKey_g, WindowType.NameEditConfirm);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
	
		// 必要に応じてDepthをセット
		if (depth != 0.0f)
		{
			hash.Add(depthKey_g, depth);
		}
		if ( null != parentTf )
		{
			startCall += delegate (GameObject obj) {
				float z = obj.transform.localPosition.z;
				obj.transform.parent = parentTf;
				obj.transform.localPosition = new Vector3(0f, 0f, z);
			};
		}
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"),
		                                                                      hash, startCall, endCall);
	}
	
	/// <summary>
	/// Two-button form of the name confirmation; here the parent is turned into a depth offset
	/// instead of a reparent.
	/// </summary>
	public static void pushNameEditConfirm(string title, string text, string userName, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall, float depth = 0.0f, Transform parentTf = null, string yesButtonText = "", string noButtonText = "")
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add(commonWindow_ContentNameEditConfirm.userNameKey_g, userName);
		hash.Add("yesString", yesButtonText);
		hash.Add("noString", noButtonText);
		hash.Add(windowTypeKey_g, WindowType.NameEditConfirm);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		if(parentTf != null)
		{
			HudRoot hud = ServiceLocator<HudRoot>.Instance;
			depth += parentTf.position.z - hud.transform.position.z;
		}
		
		// 必要に応じてDepthをセット
		if (depth != 0.0f)
		{
			hash.Add(depthKey_g, depth);
		}

		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}


	/// <summary>
	/// The reward list goes in as given; depth and parent follow the pushYesNoWindow handling.
	/// </summary>
	public static void pushEffectDrop(string title, string text,List<LogData.RewardData> reward, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall , float depth = 0.0f, Transform parentTf = null)
	{
		//　　画面操作を停止
		UIManager.instance.LockInput();

		Hashtable hash = new Hashtable();
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add("reward", reward);
		hash.Add(windowTypeKey_g, WindowType.EffectDrop);
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		// 必要に応じてDepthをセット
		if (depth != 0.0f)
		{
			hash.Add(depthKey_g, depth);
		}
		if ( null != parentTf )
		{
			startCall += delegate (GameObject obj) {
				float z = obj.transform.localPosition.z;
				obj.transform.parent = parentTf;
				obj.transform.localPosition = new Vector3(0f, 0f, z);
			};
		}
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}

	/// <summary>
	/// Reuses the FriendRequest type with invite messages and a 3-line, 20-character message area.
	/// </summary>
	public static void pushGuildInviteWindow(PlayerInfo targetInfo
	                                         , SceneManager.PrefabStartCallback startCall
	                                         , SceneManager.PrefabEndCallback endCall
	                                         , string defaultText = ""
	                                         , string yesButtonText= "Yes", string noButtonText = "No")
	{
		UIManager.instance.LockInput();
		MessageTableAccessor messages = MessageTableAccessor.Instance; 
		Hashtable hash = new Hashtable();
		hash.Add("target", targetInfo);
		hash.Add(windowTypeKey_g, WindowType.FriendRequest);
		hash.Add(titleKey_g, messages.getMessage("WindowMsg_306_Title"));
		hash.Add(textKey_g, messages.getMessage("WindowMsg_306_Body"));
		hash.Add("chageText", true);
		hash.Add("yesString", yesButtonText);
		hash.Add("noString", noButtonText);
		hash.Add(messageKey_g, defaultText);
		hash.Add(commonWindow_ContentFriendRequest.lineKey_, 3);
		hash.Add(commonWindow_ContentFriendRequest.oneLineLengthKey_, 20);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}
	
	/// <summary>
	/// Title and text are looked up from message ids here, so the caller passes ids, not text.
	/// </summary>
	public static void pushIncreaseResultWindow(int monsterId, string titleMessageId, string textMessageId, string buttonText, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		MessageTableAccessor messages = MessageTableAccessor.Instance; 
		Hashtable hash = new Hashtable();
		hash.Add(windowTypeKey_g, WindowType.IncreaseResult);
		hash.Add(titleKey_g, messages.getMessage(titleMessageId));
		hash.Add(textKey_g, messages.getMessage(textMessageId));
		hash.Add(commonWindow_ContentIncreaseResult.monsterKey_g, monsterId);
		hash.Add("buttonText", buttonText);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}


	/// <summary>
	/// The ScrollText branch also hands the mask to the content.
	/// </summary>
	public static void pushScrollTextWindow(string title,string text, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		Hashtable hash = new Hashtable();
		hash.Add(windowTypeKey_g, WindowType.ScrollText);
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);

		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};

		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}

	
	// 協力プレイ人数集まりましたウィンドウ
	public static void pushCoopMatchingWindow(string title, string text, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		
		// The CoopMatching branch uses the shared 708 x 412 coop layout.
		Hashtable hash = new Hashtable();
		hash.Add(windowTypeKey_g, WindowType.CoopMatching);
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);

		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};

		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}

	//ボタンや画像を並べられて選択できるウィンドウ
	public static void pushButtonSelect(string title,string text ,List<string> buttonList, int index, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall, commonWindow_ContentButtonSelect.BtnNumOneLine num, float depth = 0.0f, float btnLabelAreaOffset_ = 0.0f /* no code gives it a meaning: unused */)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();		
		
		// The button labels, the selected index and the per-row button count go under the shared
		// key constants.
		Hashtable hash = new Hashtable();
		hash.Add(windowTypeKey_g, WindowType.ButtonSelct);
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add(buttonStringList_g, buttonList);
		hash.Add(buttonIndex_g, index);
		hash.Add(btnNumInOneLine_g, num);
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		// 特定のデプスが要求されている場合の対応
		if (depth != 0.0f)
		{
			hash.Add(depthKey_g, depth);
		}
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}

	/// <summary>
	/// A building with no Cannon returns before locking input, so no window opens and neither
	/// callback is called.
	/// </summary>
	public static void pushElementSettingWindow(PoliticBuilding building, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall)
	{
		if (building.Cannon == null)
		{
			return;
		}

		// 画面操作を停止
		UIManager.instance.LockInput();
		
		// The building goes under the element-setting content's key, and depth is fixed at 10.
		Hashtable hash = new Hashtable();
		hash.Add(windowTypeKey_g, WindowType.ElementSetting);
		hash.Add(commonWindow_ContentElementSetting.buildingKey_g, building);
		
		hash.Add(depthKey_g, 10.0f);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}

	/// <summary>
	/// Depth comes from the given value plus the parent's world z minus the HUD root's world z, as
	/// in pushOneButtonWindow.
	/// </summary>
	public static void pushGuildAnnounceWindow(string title, string text, string announce, long lastUpdateTime, SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall, float depth = 0.0f, Transform parentTf = null)
	{
		UIManager.instance.LockInput();
		
		Hashtable hash = new Hashtable();
		hash.Add(windowTypeKey_g, WindowType.GuildAnnounce);
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, text);
		hash.Add("announceText", announce);
		hash.Add("announceUpdateTime", lastUpdateTime);

		// 必要に応じてDepthをセット
		if ( null != parentTf )
		{
			HudRoot hud = ServiceLocator<HudRoot>.Instance;
			depth += parentTf.position.z - hud.transform.position.z;
		}
		if (depth != 0.0f)
		{
			hash.Add(depthKey_g, depth);
		}

		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"),
			hash, startCall, endCall);
	}


	public static void pushEmptyBuildingLvWindow(string title, string body, string emptyBuildingName, int needLevel, SceneManager.PrefabStartCallback startCall = null, SceneManager.PrefabEndCallback endCall = null, float depth = 0.0f, Transform parentTf = null)
	{
		UIManager.instance.LockInput();
		
		// The building name and needed level go under keys defined by
		// commonWindow_ContentBuildingEmptyLv.
		Hashtable hash = new Hashtable();
		hash.Add(windowTypeKey_g, WindowType.BuildingEmptyLevel);
		hash.Add(titleKey_g, title);
		hash.Add(textKey_g, body);
		hash.Add(commonWindow_ContentBuildingEmptyLv.buildingNameIdKey_g, emptyBuildingName);
		hash.Add(commonWindow_ContentBuildingEmptyLv.levelKey_g, needLevel);
		
		// 必要に応じてDepthをセット
		if ( null != parentTf)
		{
			HudRoot hud = ServiceLocator<HudRoot>.Instance;
			depth += parentTf.position.z - hud.transform.position.z;
		}
		if (depth != 0.0f)
		{
			hash.Add(depthKey_g, depth);
		}
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"),
			hash, startCall, endCall);
	}


	public static void guildBattleMemberSelect(Hashtable members, SceneManager.PrefabStartCallback startCall = null, SceneManager.PrefabEndCallback endCall = null, float depth = 0.0f, Transform parentTf = null)
	{
		UIManager.instance.LockInput();
		
		// The member table goes in under "members"; the parent only changes depth.
		Hashtable hash = new Hashtable();
		hash.Add(windowTypeKey_g, WindowType.GuildBattleMemberSelect);
		hash.Add("notNeeded", true);
		hash.Add("notTextNeeded", true);
		hash.Add("members", members);
		
		// 必要に応じてDepthをセット
		if (parentTf != null)
		{
			depth += parentTf.position.z - ServiceLocator<HudRoot>.Instance.transform.position.z;
		}
		if (depth != 0.0f)
		{
			hash.Add(depthKey_g, depth);
		}

		startCall += delegate
		{
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}

	public static void guildBattleGetReward(Hashtable rewardList, SceneManager.PrefabStartCallback startCall = null, SceneManager.PrefabEndCallback endCall = null, float depth = 0.0f, Transform parentTf = null)
	{
		UIManager.instance.LockInput();
		
		// The reward list goes in under "GuildBattleGetRewardInitHashKey"; the layout hides the
		// back button, so only the content closes this window.
		Hashtable hash = new Hashtable();
		hash.Add(windowTypeKey_g, WindowType.GuildBattleGetReward);
		hash.Add("notNeeded", true);
		hash.Add("notTextNeeded", true);
		hash.Add("GuildBattleGetRewardInitHashKey", rewardList);
		
		// 必要に応じてDepthをセット
		if (parentTf != null)
		{
			depth += parentTf.position.z - ServiceLocator<HudRoot>.Instance.transform.position.z;
		}
		if (depth != 0.0f)
		{
			hash.Add(depthKey_g, depth);
		}
		
		startCall += delegate
		{
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}
	
	public static void guildBattleGainReward(Hashtable resources, SceneManager.PrefabStartCallback startCall = null, SceneManager.PrefabEndCallback endCall = null, float depth = 0.0f, Transform parentTf = null)
	{
		UIManager.instance.LockInput();
		
		// The resource table goes in under "resources"; the parent only changes depth.
		Hashtable hash = new Hashtable();
		hash.Add(windowTypeKey_g, WindowType.GuildBattleGainReward);
		hash.Add("notNeeded", true);
		hash.Add("notTextNeeded", true);
		hash.Add("resources", resources);
		
		// 必要に応じてDepthをセット
		if (parentTf != null)
		{
			depth += parentTf.position.z - ServiceLocator<HudRoot>.Instance.transform.position.z;
		}
		if (depth != 0.0f)
		{
			hash.Add(depthKey_g, depth);
		}
		
		startCall += delegate
		{
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}


	
	public static void pushCureSelect(int animaCureCost, int bpCureCost, SceneManager.PrefabStartCallback startCall,SceneManager.PrefabEndCallback endCall)
	{
		UIManager.instance.LockInput();
		
		// The two costs go in as given; the frame layout is chosen from the player's
		// LegendMakerGrade, not from these values.
		Hashtable hash = new Hashtable();
		hash.Add(windowTypeKey_g, WindowType.CureSelectWindow);
		hash.Add("animaCureCost", animaCureCost);
		hash.Add("bpCureCost", bpCureCost);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}
	
	/// <summary>
	/// Unlike the others, this writes into the caller's infoList and pushes that same table. If it
	/// already holds a window type, none of the four entries are added, so a table from an earlier
	/// call is reused as it is.
	/// </summary>
	public static void pushLeagueMapCopySrcSelect(MapLayoutSelectItem dstItem, Hashtable infoList, SceneManager.PrefabStartCallback startCall = null, SceneManager.PrefabEndCallback endCall = null, float depth = 0.0f, Transform parentTf = null)
	{
		UIManager.instance.LockInput();
		
		if(infoList.ContainsKey(windowTypeKey_g) == false)
		{
			infoList.Add(windowTypeKey_g, WindowType.LeagueMapCopySrcSelect);
			infoList.Add("notNeeded", true);
			infoList.Add("notTextNeeded", true);
			infoList.Add("item", dstItem);
		}
		
		// 必要に応じてDepthをセット
		if (parentTf != null)
		{
			depth += parentTf.position.z - ServiceLocator<HudRoot>.Instance.transform.position.z;
		}
		if (depth != 0.0f)
		{
			infoList.Add(depthKey_g, depth);
		}
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), infoList, startCall, endCall);
	}

	/// <summary>
	/// Only the window type goes into the table; the BgmSelectList branch sizes the frame to 630 x
	/// 360.
	/// </summary>
	public static void pushBgmSelectList(SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall)
	{
		// 画面操作を停止
		UIManager.instance.LockInput();
		Hashtable hash = new Hashtable();
		hash.Add(windowTypeKey_g, WindowType.BgmSelectList);
		
		startCall += delegate { 
			UIManager.instance.UnlockInput();
		};
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("globalAssets.unity3d", "commonWindow"), hash, startCall, endCall);
	}
}
