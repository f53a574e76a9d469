/*
 * Modal window where the user picks how many levels to add to a hero, sees the gem price, and
 * returns that count. onStart reads the hero data and name from the init hashtable, builds a
 * full-screen mask that closes the window on tap, borrows an icon from the pool, and wires the
 * plus, minus, back and Android back inputs. plus and minus step addNum within the hero's level
 * cap, gated by checkRepeart, and updatePrice recomputes the cost from the level table's exp.
 * toBuy closes with a hashtable holding a buy flag and the count. onClose returns the icon and
 * shrinks the window.
 */
using UnityEngine;
using System.Collections;

public class HeroPurchaseLevelWindow : HudScenePrefab {

	/// <summary>
	/// Keys shared with the caller: dragonDataContainerKey_g and nameKey_g are read from the init
	/// hashtable, while buyKey_g and addNumKey_g are written into the result.
	/// </summary>
	public static readonly string buyKey_g			= "ans";
	public static readonly string nameKey_g			= "name";
	public static readonly string addNumKey_g		= "addNum";
	public static readonly string dragonDataContainerKey_g = "dragonDataContainer";
	const float scaleTime_ = 0.075f;			//開くアニメ時間 
	
	// タイトルテキストのテキスト
	[SerializeField] public SpriteText titleText_;
	// enable変更のメッセージのテキスト (赤文字)
	[SerializeField] public SpriteText textText_;
	// 左ボタンのテキスト
	[SerializeField] public SpriteText buttonText_;
	// 右ボタンのテキスト
	[SerializeField] public SpriteText buttonText2_;
	// 戻るボタン
	[SerializeField] private UIButton backButton_;
	[SerializeField] private string titleId_ = string.Empty;
	[SerializeField] private string mainTextId_ = string.Empty;
	[SerializeField] private string subTextId_ = string.Empty;
	[SerializeField] private string levelUpTextId_ = string.Empty;
	[SerializeField] private string cancelTextId_ = string.Empty;

	// 名前
	[SerializeField] private SpriteText name_;
	// level
	[SerializeField] private SpriteText level_;
	// 上のレベル
	[SerializeField] private SpriteText levelText_;
	// サブテキスト
	[SerializeField] private SpriteText subText_;

	// プラスボタン
	[SerializeField] private UIButton plus_;
	// マイナスボタン
	[SerializeField] private UIButton minus_;

	// 入力欄(+の量)
	[SerializeField] private SpriteText inputNumber_;
	// お値段
	[SerializeField] private SpriteText priceText_;

	// アイコンが置かれているターンスフォーム
	[SerializeField] private Transform icon_;


	// updateによるプラスマイナスに使われる時間
	[SerializeField] private float repeatTime_ = 1.0f;
	// プラスマイナスをホールドする時間
	private float currentRepeatTime_ = -1f;
	// 外部から受け取ったドラゴンのデータ
	private DragonDataContainer.Data dragonData_;
	
	private monsterIcon monster = new monsterIcon();
	/// <summary>
	/// Levels added on top of num; starts at 1 and reaches 0 only when the hero is already at its
	/// cap.
	/// </summary>
	private int addNum = 1;

	// 最初の値
	private int num;
	// レベル最大値
	private int maxNum;

	// 捨てる経験値で必要な総額のゴールド
	private int	totalExpPrice = 0;

	private GameObject mask_;

	/// <summary>
	/// Id returned when toBack is pushed, kept so onClose can pop the same action.
	/// </summary>
	private int androidBackKeyId_;

	// 経験値ゴールド比
	private float animaExpPrice;

	/// <summary>
	/// 起動
	/// </summary>
	/// <param name="initHash_">Initializee hash.</param>
	protected override IEnumerator onStart (Hashtable initHash_)
	{
		MessageTableAccessor message = Singleton<MessageTableAccessor>.Instance;
		// 背景マスク
		mask_ = (GameObject)Instantiate( SceneResources.load<GameObject>("globalAssets.unity3d", "mask") );
		mask_.transform.parent = transform;
		mask_.transform.localPosition = Vector3.zero;
		mask_.transform.localScale = Vector3.one;
		// マスクの下に敷くボタンにコンテンツを流す。
		HudRoot root = ServiceLocator<HudRoot>.Instance;
		UIButton maskButton_ = mask_.GetComponent<UIButton>();
		// Half sizes are doubled so the mask button covers the whole screen, and a tap anywhere
		// outside the window closes it with no result.
		maskButton_.SetSize( root.ScreenWidthHalf * 2f, root.ScreenHeightHalf * 2f );
		maskButton_.CalcSize();
		maskButton_.SetValueChangedDelegate( delegate( IUIObject obj ) {
			onDelete( null );
		});
		titleText_.Text = message.getMessage (titleId_);
		StringUtil.setTextToSpriteText(textText_, message.getMessage (mainTextId_));

		DefinesTableAccessor	definesTbl_ = Singleton<DefinesTableAccessor>.Instance;
		// Gems charged per missing exp point, used in updatePrice.
		animaExpPrice = definesTbl_.getValue( "animaExpPrice" );

		dragonData_ = (DragonDataContainer.Data)initHash_ [dragonDataContainerKey_g];
		// 名前をセット
		name_.Text = initHash_ [nameKey_g].ToString();
		// モンスターアイコンのプパレットを拝借
		string id = dragonData_.id_;
		GameObjectPool<monsterIcon> iconPool_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool;
		monster = iconPool_.alloc ();
		monster.transform.parent = icon_.transform;
		monster.transform.localPosition = Vector3.back;
		monster.transform.localScale = Vector3.one;
		monster.setup (id);

		level_.Text = message.getMessage ("SystemMsg_Level");
		num = dragonData_.level_;
		// The preview already shows the next level before any press, matching the initial addNum
		// of 1.
		levelText_.Text = (num + addNum).ToString ();
		maxNum = dragonData_.levelMax_;
		subText_.Text = message.getMessage (subTextId_);
		buttonText_.Text = message.getMessage (cancelTextId_);
		buttonText2_.Text = message.getMessage (levelUpTextId_);

		plus_.SetInputDelegate(plus);
		minus_.SetInputDelegate(minus);
		// android 端末back対応
		androidBackKeyId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);

		backButton_.SetInputDelegate( delegate( ref POINTER_INFO ptr ) {
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP) {
				ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_001" );
				toBack();
			}
		});
		// Shows the price for the initial single level.
		updatePrice ();
		
		// 言語によってはサイズ変更
		localizeTextScale.LangScale[] _langScales = new localizeTextScale.LangScale[] { new localizeTextScale.LangScale("fr", 0.6f) };

		// The name's scale comes from the per-language scale list, which here has one entry.
		name_.gameObject.transform.localScale = localizeTextScale.Instance.getScale (_langScales, name_.gameObject.transform);
		yield break;
	}
	
	/// <summary>
	/// 戻るボタン
	/// </summary>
	private void toBack() {
		ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_001" );
		onDelete(null);	// キャンセル
	}
	
	/// <summary>
	/// プラス
	/// </summary>
	private void plus(ref POINTER_INFO ptr)
	{
		if (!checkRepeart (ptr)) {
			return;
		}

		// Stops at the cap, e.g. level 48, max 50, addNum 2 stays 2, returning without a price
		// update.
		if (addNum + num >= maxNum) {
			addNum = maxNum - num;
			return;
		}
		addNum++;
		updatePrice();
	}
	/// <summary>
	/// マイナス
	/// </summary>
	private void minus(ref POINTER_INFO ptr)
	{
		if (!checkRepeart (ptr)) {
			return;
		}

		// The lower bound is 1, or 0 when the hero is already at max and no level can be added.
		if (addNum <= 1) {
			if( maxNum == num )
			{
				addNum = 0;
			}
			else
			{
				addNum = 1;
			}
			return;
		}
		addNum--;
		updatePrice ();
	}

	// リピートチェック、プラス、マイナスはこれを使用
	private bool checkRepeart(POINTER_INFO ptr)
	{
		// 押した
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS ||
			ptr.evt == POINTER_INFO.INPUT_EVENT.TAP) {
			// Press or tap restarts the hold timer at 0.
			currentRepeatTime_ = 0f;
		} else if (ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE ||	// 離した
		           ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF) {
			currentRepeatTime_ = -1f;
			return false;
		} else if (currentRepeatTime_ == -1f) {						// プレス状態じゃなかったら何もしない
			return false;
		} else {
			// Each held event adds fixedDeltaTime, not the real frame time.
			currentRepeatTime_ += Time.fixedDeltaTime;
		}

		bool isValid = false;
		// TAPの時は即座に有効とする
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP) {
			// A tap always acts exactly once.
			return true;
		}
		
		// PRESSの時はインターバルを加味する
		if (currentRepeatTime_ == 0) {
			// The initial press itself does not step; only later held events can.
			return false;
		}
		
		// The timer is not reset on success, so once it reaches repeatTime_, every following held
		// event steps again, e.g. 1.0 s in 0.02 s steps waits 50 events.
		if (currentRepeatTime_ >= repeatTime_) {	// 一回分たまったよ
			isValid = true;
		}

		return isValid;
	}

	/// <summary>
	/// 値段情報更新
	/// </summary>
	private void updatePrice()
	{
		// 入力欄
		inputNumber_.Text = addNum.ToString();
		// 上段の値更新
		levelText_.Text = ( num + addNum ).ToString();
		// 値段更新
		string dragonLvId_ = HeroStatusView.getDragonLvTableIdNaem( (num + addNum), dragonData_ );
		// Total exp the target level needs, read from the level table.
		int total_exp = (int)Singleton<Dragon_levelupTableAccessor>.Instance.getTotal_exp( dragonLvId_ );
		// Exp still missing; a hero already past that total gives 0.
		int disposal_exp = Mathf.Max( 0, total_exp - dragonData_.exp_ );

		// 必要な総額を出す
		totalExpPrice = Mathf.FloorToInt( disposal_exp * animaExpPrice );
		if (totalExpPrice < 1) totalExpPrice = 1;

		// 値段
		priceText_.Text = StringUtil.ToSeparatorString ( totalExpPrice );
		// Turns red when the gem wallet holds less than the price; nothing here blocks the
		// purchase.
		if( UserDataHolder.Own.Status.getWallet( DataModel.MoneyType.Gem ).Value < totalExpPrice ) {
			priceText_.Color = ColorTmp.Red_;
		}
		else {
			priceText_.Color = UnityEngine.Color.white;
		}
	}

	/// <summary>
	/// 購入
	/// </summary>
	private void toBuy()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_000" );
		// 何も選択されていなかったら
		if( addNum <= 0 )
		{
			// Zero levels closes the window like a cancel, with a null result.
			this.onDelete(null);
			return;
		}

		// 戻り値を作る
		System.Collections.Hashtable ret;

		// The caller reads this result through buyKey_g and addNumKey_g.
		ret = new System.Collections.Hashtable();
		ret.Add (buyKey_g, true);
		ret.Add (addNumKey_g, addNum);

		// 終了
		this.onDelete(ret);
	}

	/// <summary>
	/// 終了時の処理
	/// </summary>
	protected override IEnumerator onClose()
	{
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyId_);

		// アイコンリソース回収
		monster.free();
		// The icon is detached and returned to the same pool it was allocated from in onStart.
		monster.transform.parent = null;
		ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free( monster );
		
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);

		// マスクに敷いた奴のインプットを使用不可にする
		UIManager.instance.LockInput();
		// Input stays locked while the window shrinks from 1 to 0.
		yield return StartCoroutine(windowScale (1f, 0f));
		// マスクに敷いた奴のインプットを使用可能にする
		UIManager.instance.UnlockInput();
	}
	private IEnumerator windowScale(float start, float end)
	{
		// The mask is detached during scaling so it keeps covering the screen, then reattached at
		// the end.
		mask_.transform.parent = null;

		transform.localScale = start * Vector3.one;
		
		float time = 0.0f;
		// Lerps over scaleTime_, about 5 frames at 60 fps, then sets the end scale exactly, since
		// time overshoots.
		while( time < scaleTime_ ) {
			time += Time.deltaTime;
			transform.localScale = Mathf.Lerp( start, end, time / scaleTime_ ) * Vector3.one;
			yield return null;
		}
		transform.localScale = end * Vector3.one;

		mask_.transform.parent = transform;
	}
}
