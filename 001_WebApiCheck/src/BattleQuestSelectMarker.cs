/*
 * Builds and drives one quest marker on the quest selection screen. create loads the normal or
 * boss marker prefab, instantiates it and runs setup, which stores the setup data, wires tap
 * handlers on three of the buttons, and shows the stars, level label, new icon and notice icon.
 * setActiveAllBtn hides the state objects, and setMedalView turns back on at most one of the
 * unreleased, clear or selectable buttons from the stored data. push and pop switch the selected
 * state: push shows the in-select button and a bouncing arrow, and pop stops the tweens and
 * restores the plain view. Taps reach the onPush event with the quest id, and delete clears its
 * subscribers before destroying the object.
 */
using System;
using UnityEngine;

/// <summary>
/// クエスト選択画面でエリアの下に表示する星付きマーカー制御.
/// </summary>
public class BattleQuestSelectMarker : MonoBehaviour
{
	/// <summary>
	/// Shown for a cleared quest while not selected; its taps go to ClickClear.
	/// </summary>
	[SerializeField]
	private UIButton clearMarkerBtn_ = null;
	
	/// <summary>
	/// Shown only after push; its taps go to ClickInSelect.
	/// </summary>
	[SerializeField]
	private UIButton inSelectMarkerBtn_ = null;
	
	/// <summary>
	/// Shown for a released quest that is not cleared, while not selected; its taps go to
	/// ClickSelectable.
	/// </summary>
	[SerializeField]
	private UIButton selectableMarkerBtn_	 = null;

	/// <summary>
	/// Shown for an unreleased quest; setMedalView stops right after enabling it, so it skips the
	/// stars and the level label.
	/// </summary>
	[SerializeField]
	private UIButton unreleasedMarkerBtn_ = null;

	/// <summary>
	/// Hidden in Awake; setup shows it with a bobbing tween only when the quest is new and not yet
	/// cleared.
	/// </summary>
	[SerializeField]
	private GameObject	newIconObj_ = null;
	
	// 星アイコン
	[SerializeField]
	private	PackedSprite[]	starObj_ = null;
	
	// ガイド表示アイコン
	[SerializeField]
	private GameObject		isGuilde_ = null;
	
	// ガイド表示テキスト
	[SerializeField]
	private SpriteText		isGuildeText_= null;
	
	/// <summary>
	/// setMedalView empties its text; its parent is the level label group that setActiveAllBtn
	/// toggles, and its x scale feeds the background width.
	/// </summary>
	[SerializeField]
	private SpriteText levelText_ = null;
	
	/// <summary>
	/// changeLevelBgWidth resizes it to fit diffText_.
	/// </summary>
	[SerializeField]
	private UIButton levelBg_ = null;
	
	/// <summary>
	/// Holds the localized level title followed by the quest level.
	/// </summary>
	[SerializeField]
	private SpriteText diffText_ = null;
	
	/// <summary>
	/// Arrow shown while selected when the marker sits below local y = 0.
	/// </summary>
	[SerializeField]
	private GameObject		iconUpper_ = null;
	
	/// <summary>
	/// Arrow shown while selected when the marker sits at or above local y = 0.
	/// </summary>
	[SerializeField]
	private GameObject		iconDown_ = null;
	
	// 上！表示
	[SerializeField]
	private GameObject		isExclamationUp_ = null;
	
	// 上！表示 2つめ
	[SerializeField]
	private GameObject		isExclamationDown_ = null;
	
	/// <summary>
	/// Rest positions that push restores on every call, because MoveAdd tweens shift the arrows
	/// from wherever they currently stand.
	/// </summary>
	private Vector3 originalIconUpPos = new Vector3(0f , 75f , -5f);
	private Vector3 originalIconDownPos = new Vector3(0f , -115f , -5f);
	
	/// <summary>
	/// True between push and pop, so that setMedalView does not re-show the clear or selectable
	/// button over the in-select one.
	/// </summary>
	private bool isSelect = false;
	
	/// <summary>
	/// Padding added to the measured text width when sizing levelBg_.
	/// </summary>
	private float LevelBgSpaceWidth_g = 10f;
	
	// セットアップデータ
	public struct SETUP_DATA_ST
	{
		public string						id;// クエストID
		public bool						bNewFlg;
		public bool						bUnreleasedFlg;
		public bool						bClearFlg;
		/// <summary>
		/// Number of lit stars: a star whose index is below this plays anim 0, and the rest play
		/// anim 1 at 29x29; e.g. 2 with a three-star array gives lit, lit, unlit.
		/// </summary>
		public int						starCount;
		public bool isComplete;
		public int level;// このクエストレベル
		public bool isBoss;// ボスマークならtrue
		public bool isGuide;
		public bool isSpecialDeck;
	};
	
	// ボタンを押した直後に発生するイベント
	public event Action<BattleQuestSelectMarker , string> onPush;
	
	// セットアップデータ
	public SETUP_DATA_ST	setupData { get; private set; }
	
	
	public UIButton ClearMarkBtn{ get { return clearMarkerBtn_;}}
	public UIButton UnreleasedMarkerBtn_{ get { return unreleasedMarkerBtn_; } }
	

	/// <summary>
	/// Picks the boss prefab when isBoss is set and the normal one otherwise; returns null when
	/// setup reports failure.
	/// </summary>
	public static BattleQuestSelectMarker create( SETUP_DATA_ST in_setupData )
	{
		string resName="battleQuestSelectMarker";
		if(in_setupData.isBoss){
			resName="battleQuestSelectBossMarker";
		}
		GameObject rsrc = SceneResources.load<GameObject>("globalAssets.unity3d" , resName);
		GameObject obj = UnityEngine.Object.Instantiate(rsrc) as GameObject;
		BattleQuestSelectMarker obMarker = obj.GetComponent<BattleQuestSelectMarker>();
		if ( !obMarker.setup( in_setupData ) )
		{
			return null;
		}
		
		return obMarker;
	}
	
	
	public static void delete( BattleQuestSelectMarker in_markerInst )
	{
		// デリゲートを全て開放して、以降のイベントが発生しないようにしておく.
		in_markerInst.onPush = null;
		
		// ゲームオブジェクトを削除.
		UnityEngine.Object.Destroy( in_markerInst.gameObject );
	}
	
	
	/// <summary>
	/// Raises onPush with the id the caller passes rather than setupData.id; unlike the Click
	/// handlers it does not check for subscribers, so one must be attached first.
	/// </summary>
	public void activate(string id)
	{
		// マーカ押下時のコールバック.
		onPush( this , id);
	}
	
	
	/// <summary>
	/// Must follow Awake, which hides every state object; the data is stored before setMedalView
	/// reads it, and every path returns true.
	/// </summary>
	public bool setup( SETUP_DATA_ST in_setupData )
	{
		isGuildeText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage ("SystemMsg_NOGuide", new object[] {});
		setupData = in_setupData;
		// The handlers read setupData.id when a tap happens, so the id they report is whatever
		// data was stored last.
		clearMarkerBtn_.SetInputDelegate(new EZInputDelegate(ClickClear));

		inSelectMarkerBtn_.SetInputDelegate(new EZInputDelegate(ClickInSelect));
		selectableMarkerBtn_.SetInputDelegate(new EZInputDelegate(ClickSelectable));
		
		setMedalView();
		
		bool isShowGuide;	// ガイド表示中かどうか
		bool isShowSpecial;	// スペシャル表示中かどうか
		if(setupData.bNewFlg && !setupData.bClearFlg)
		{
			newIconObj_.SetActive(true);
			iTween.MoveAdd(newIconObj_.gameObject, iTween.Hash(
														"y", 10.0f,
														"time", 2.0f,
														"easetype", iTween.EaseType.linear,
														"looptype", iTween.LoopType.pingPong
														));//pingpong
		}
		
		// The no-guide notice is requested when isGuide is false.
		isShowGuide = !setupData.isGuide;
		isShowSpecial = setupData.isSpecialDeck;
		// The notice is hidden first so that the first showIcon call decides its visibility; a
		// later call can only switch it on. When both flags hold, its text ends as the
		// limited-deck message, because showIcon writes the text each time isShow is true.
		isGuilde_.gameObject.SetActive(false);
		showIcon(isShowGuide , Singleton<MessageTableAccessor>.Instance.getMessage ("SystemMsg_NOGuide", new object[] {}));
		showIcon(isShowSpecial , Singleton<MessageTableAccessor>.Instance.getMessage ("SystemMsg_HasLimited", new object[] {}));
		
		// Both exclamation marks follow isSpecialDeck alone.
		isExclamationUp_.SetActive(isShowSpecial);
		isExclamationDown_.SetActive(isShowSpecial);
		
		return true;
	}
	
	public void showIcon(bool isShow , string text)
	{
		// activeInHierarchy also depends on the parents; once the icon is active, a false isShow
		// leaves it shown.
		if(!isGuilde_.activeInHierarchy)
		{
			isGuilde_.SetActive(isShow);
		}
		
		if(isShow)
		{
			isGuildeText_.Text = text;
		}
		
	}
	
	/// <summary>
	/// Hides all state objects, marks the marker selected, shows the in-select button, and resets
	/// the arrows before tweening one of them.
	/// </summary>
	public void push()
	{
		setActiveAllBtn(false);
		isSelect = true;
		inSelectMarkerBtn_.gameObject.SetActive(true);
		
		iconUpper_.transform.localPosition = originalIconUpPos;
		iconDown_.transform.localPosition = originalIconDownPos;
		iconUpper_.transform.localScale = Vector3.one;
		iconDown_.transform.localScale = Vector3.one;
		
		// The arrow goes to the side nearer the origin: e.g. local y = -40 shows iconUpper_, and y
		// = 0 or 30 shows iconDown_.
		if(transform.localPosition.y < 0f)
		{
			iconUpper_.SetActive(true);
			// The arrow bobs 10 units over 2 s and pulses to 1.15 scale over 0.5 s, both in
			// ping-pong loops.
			iTween.MoveAdd(iconUpper_.gameObject, iTween.Hash(
															"y", 10.0f,
															"time", 2.0f,
															"easetype", iTween.EaseType.linear,
															"looptype", iTween.LoopType.pingPong
															));
			iTween.ScaleTo(iconUpper_.gameObject, iTween.Hash(
															"x", 1.15f,
															"y", 1.15f,
															"time", 0.5f,
															"easetype", iTween.EaseType.linear,
															"looptype", iTween.LoopType.pingPong
															));
		}
		else
		{
			iconDown_.SetActive(true);
			iTween.MoveAdd(iconDown_.gameObject, iTween.Hash(
															"y", 10.0f,
															"time", 2.0f,
															"easetype", iTween.EaseType.linear,
															"looptype", iTween.LoopType.pingPong
															));
			iTween.ScaleTo(iconDown_.gameObject, iTween.Hash(
															"x", 1.15f,
															"y", 1.15f,
															"time", 0.5f,
															"easetype", iTween.EaseType.linear,
															"looptype", iTween.LoopType.pingPong
															));
		}
		
		// Re-shows the stars and the level; with isSelect now true, the clear and selectable
		// buttons stay hidden.
		setMedalView();
		
	}
	/// <summary>
	/// Only switches objects on, so callers hide everything first with setActiveAllBtn, as Awake,
	/// push and pop do.
	/// </summary>
	private void setMedalView()
	{
		if(setupData.bUnreleasedFlg)
		{
			unreleasedMarkerBtn_.gameObject.SetActive(true);
			return;
		}
		
		if(setupData.bClearFlg)
		{
			if(!isSelect)
			{
				ClearMarkBtn.gameObject.SetActive( true );
			}
			
			for(int i=0; i<starObj_.Length; i++)
			{
				starObj_[i].gameObject.SetActive(true);
				// Compares star counts: with starCount 1 and three stars, index 0 plays anim 0,
				// and indices 1 and 2 shrink to 29x29 and play anim 1.
				if(setupData.starCount > i)
				{
					starObj_[i].PlayAnim( 0 );
				}
				else
				{
					starObj_[i].SetSize(29, 29);
					starObj_[i].PlayAnim( 1 );
				}
			}
		}
		else
		{
			if(!isSelect)
			{
				selectableMarkerBtn_.gameObject.SetActive(true);
			}
			
			for(int i=0; i<starObj_.Length; i++)
			{
				starObj_[i].gameObject.SetActive(true);
				starObj_[i].SetSize(29, 29);
				starObj_[i].PlayAnim( 1 );
			}
		}
		
		levelText_.transform.parent.gameObject.SetActive(true);
		// levelText_ is left empty; the visible label is diffText_.
		levelText_.Text = string.Empty;
		diffText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Lv_Title") + " " + setupData.level.ToString();
		
		changeLevelBgWidth();
		
	}
	
	/// <summary>
	///  lvBgのサイズ調整
	/// </summary>
	private void changeLevelBgWidth()
	{
		// The new width is the rendered text width times diffText_'s and levelText_'s x scales,
		// plus LevelBgSpaceWidth_g.
		float beforeWidth = levelBg_.width;
		float newWidth = diffText_.TotalWidth * diffText_.transform.localScale.x * levelText_.transform.localScale.x + LevelBgSpaceWidth_g;
		levelBg_.SetSize(newWidth, levelBg_.height);
		
		float beforePosX = levelBg_.transform.localPosition.x;
		// Moves the background left by half the width change; e.g. a width going from 80 to 120
		// gives addX 20, so x goes from 0 to -20.
		float addX = (newWidth - beforeWidth) / 2f;
		float newPosX = beforePosX - addX;
		levelBg_.transform.SetLocalPosX( newPosX );
		
	}
	
	/// <summary>
	/// Clears the selection, resets the rotation, stops tweens on the in-select button and both
	/// arrows, then hides everything so that setMedalView can re-show the plain view.
	/// </summary>
	public void pop()
	{
		isSelect = false;
		transform.localEulerAngles = new Vector3(0f , 0f , 0f);
		
		iTween.Stop(inSelectMarkerBtn_.gameObject);
		iTween.Stop(iconUpper_.gameObject);
		iTween.Stop(iconDown_.gameObject);
		setActiveAllBtn(false);
		setMedalView();
	}
	
	/// <summary>
	/// Runs before setup, so every state object and the new icon start hidden.
	/// </summary>
	private void Awake()
	{
		setActiveAllBtn(false);
		newIconObj_.SetActive(false);
	}
	
	private void Start()
	{
	}
	
	private void Update()
	{
	}
	
	/// <summary>
	/// Leaves newIconObj_, the notice icon and the exclamation marks alone, so those keep their
	/// setup state through push and pop.
	/// </summary>
	private void setActiveAllBtn(bool in_flg)
	{
		clearMarkerBtn_.gameObject.SetActive(in_flg);
		inSelectMarkerBtn_.gameObject.SetActive(in_flg);
		iconUpper_.gameObject.SetActive(in_flg);
		iconDown_.gameObject.SetActive(in_flg);
		selectableMarkerBtn_.gameObject.SetActive(in_flg);
		unreleasedMarkerBtn_.gameObject.SetActive(in_flg);
		
		for(int i=0; i<starObj_.Length; i++)
		{
			starObj_[i].gameObject.SetActive(in_flg);
		}
		

		levelText_.transform.parent.gameObject.SetActive(in_flg);
	}
	
	/// <summary>
	/// ボタン押下時に呼ばれる.
	/// </summary>
	private void ClickClear(ref POINTER_INFO ptr)
	{
		// コールバックが指定されて、ボタンが押された時のみ通知.
		if ( onPush == null || ptr.evt != POINTER_INFO.INPUT_EVENT.TAP ) {
			// Pointer events other than a tap arrive here too and are dropped.
			return;
		}
		
		// マーカ押下時のコールバック.
		onPush( this , setupData.id);
	}
	
	/// <summary>
	/// In選択ボタン押下時に呼ばれる.
	/// </summary>
	private void ClickInSelect(ref POINTER_INFO ptr)
	{
		// コールバックが指定されて、ボタンが押された時のみ通知.
		if ( onPush == null || ptr.evt != POINTER_INFO.INPUT_EVENT.TAP ) {
			return;
		}
		
		// マーカ押下時のコールバック.
		onPush( this , setupData.id);
	}
	
	/// <summary>
	/// ボタン押下時に呼ばれる.
	/// </summary>
	private void ClickSelectable(ref POINTER_INFO ptr)
	{
		// コールバックが指定されて、ボタンが押された時のみ通知.
		if ( onPush == null || ptr.evt != POINTER_INFO.INPUT_EVENT.TAP ) {
			return;
		}
		
		// マーカ押下時のコールバック.
		onPush( this , setupData.id);
	}
}
