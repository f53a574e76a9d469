/*
 * Shows one inventory row: a building image, a grade badge, a count label and drag handling.
 * Dragging upward more than 65 units invokes the pull callback with the building id, and release
 * or moving off snaps the row back. setup can arm a bounce-in that Update starts only when the row
 * lies inside the scroll list's visible area. AddMove pulses the scale.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>インベントリの表示する建物アイテム表示.</summary>
[RequireComponent(typeof(UIListItemContainer))]	// UIScrollList.CheckItemOutOfRange()で呼ばれる
public class PoliticHudLayoutModeInventoryItem : MonoBehaviour {
	private static readonly float callbackDistance_ = 65f;
	private static readonly float maxImageHeight_ = 88f;
	public static readonly string tweenName_g = "fall";

	[SerializeField] private SpriteText amountText_;
	[SerializeField] private SpriteText levelText_;
	[SerializeField] private PackedSprite itemImage_;
	[SerializeField] private UIButton button_;
	private PackedSprite levelBg_;
	[SerializeField] private GameObject levelBgRoot_;
	[SerializeField] private Color levelTextCol_;
	[SerializeField] private Color levelMaxTextCol_;
	[SerializeField] private GameObject root_;

	private Action<string> callback_;
	private System.Action tapCallback_;
	private string buildingId_;
	private bool isDraggable_;
	private UIScrollList scrolllist_;
	private bool fallDownAnimAvailable_;
	private int count_;

	public int Count
	{
		set{
			count_ = value;
			amountText_.Text = "x" + count_.ToString();
		}

		get{
			return count_;
		}
	}

	public bool Move
	{
		set;
		get;
	}

	public string BuildingId {
		get{ return this.buildingId_; }
	}
	
	// ---------------------------------------------------------------- 

	void	Start()
	{
		button_.SetInputDelegate( inputDelegate );
	}

	// ---------------------------------------------------------------- 

	private void Update()
	{
		// The flag clears whether or not the row is inside the rectangle, so a row armed while off
		// screen skips the bounce.
		if ( fallDownAnimAvailable_ ) {
			Rect listArea;
			{
				Vector3 listPos = scrolllist_.transform.position;
				listArea = new Rect(listPos.x - scrolllist_.viewableArea.x / 2, (scrolllist_.transform.position.y) - scrolllist_.viewableArea.y / 2, scrolllist_.viewableArea.x, scrolllist_.viewableArea.y);
			}
			Vector3 pos = gameObject.transform.position;
			if( listArea.Contains( new Vector2( pos.x, gameObject.transform.position.y )))
				StartCoroutine( fallDownAnim() );
			fallDownAnimAvailable_ = false;
		}
	}

	// ---------------------------------------------------------------- 

	void OnDestroy() {
		setDraggableFlg(false);
	}

	// ---------------------------------------------------------------- 

	public IEnumerator fallDownAnim() {
		yield return new WaitForFixedUpdate();
		// The target Y is read into the tween before the root is lifted 65 units. The root then
		// bounces back to its old height over 0.25 seconds.
		Vector3 startPos = Vector3.up * callbackDistance_;
		Hashtable tweenHash = iTween.Hash(
			"name", tweenName_g, 
			"y", root_.transform.localPosition.y,
			"time", 0.25f,
			"islocal", true,
			"easetype", iTween.EaseType.easeOutBounce);

		root_.transform.localPosition = startPos;
		iTween.MoveTo(root_, tweenHash );
	}

	// ---------------------------------------------------------------- 

	public void AddMove ()
	{
		if ( gameObject.activeSelf ) {
			// Starting by name lets StopCoroutine cut off a pulse that is already running, so
			// repeated adds restart it.
			StopCoroutine("scaleAnim");
			StartCoroutine("scaleAnim");
		}
	}

	// ---------------------------------------------------------------- 

	private IEnumerator scaleAnim() {
		float length = 0.1f;
		float animTime = 0.1f;
		float time = 0;
		while ( time < animTime) {
			// The scale dips to 0.9 at half time and returns to 1. For example, at 0.05 seconds
			// tmp is 0.1; afterwards the scale is forced to exactly 1.
			float tmp = Mathf.PingPong(time / animTime * 2 * length, length);
			transform.localScale = Vector3.one * (1 - tmp);
			time += Time.deltaTime;
			yield return null;
		}
		transform.localScale = Vector3.one;
	}

	// ---------------------------------------------------------------- 

	public void	setup (string buildingId, System.Action tapCallback, Action<string> pullFunc, bool isReset=false)
	{
		// The badge prefab is instantiated once per row object and kept across rebinds.
		if ( null == this.levelBg_ ) {
			string strAsset = ServiceLocator<Configs>.Instance.getLanguageAssetName();
			GameObject obj_ = SceneResources.load<GameObject>(strAsset, "buildingLevelBg");
			GameObject bg_ = UnityEngine.Object.Instantiate(obj_) as GameObject;
			bg_.transform.parent = this.levelBgRoot_.transform;
			bg_.transform.localPosition = Vector3.zero;
			this.levelBg_ = bg_.GetComponent<PackedSprite>();
		}

		// 新規作成時に、不要な呼び出しを抑制する
		if ( !isReset ) {
			this.count_ = 0;
		}
		this.buildingId_ = buildingId;
		this.itemImage_.autoResize = false; // シーン切り替えで巨大非表示画像が表示される問題のワークアラウンド
		
		buildingImageUvCache uvCache = ServiceLocator<buildingImageUvCache>.Instance;
		Material mat = uvCache.getMaterial(buildingId);
		// With no cached material, setup stops here. Grade, colours, callbacks and position stay
		// as the previous binding left them, although buildingId_ has already changed.
		if ( mat == null ) {
			return;
		}
		this.itemImage_.SetMaterial(mat);
		Rect uv = uvCache.getUvCoords(buildingId);
		this.itemImage_.SetSize(uv.width, uv.height);
		this.itemImage_.SetUVsFromPixelCoords(uv);

		float buildingHight = uv.height;
		// Images taller than 88 are scaled down to 88, keeping the aspect ratio; shorter ones keep
		// their pixel size. For example, a height of 110 gives a ratio of 0.8.
		float enlargedRatio = maxImageHeight_ / buildingHight;
		if ( enlargedRatio < 1 ) {
			this.itemImage_.SetSize(uv.width * enlargedRatio, uv.height * enlargedRatio);
		}
		int grade = PoliticBuilding.getGrade(buildingId);
		this.levelText_.Text = grade.ToString();

		string targetId = PoliticBuilding.grade2BuildingId(buildingId);
		int maxGrade = (int)Singleton< BuildingTableAccessor >.Instance.getMaxGrade(targetId);
		// The max grade uses badge frame 1 and the max colour, other grades use frame 0. The
		// object is activated around this update and then returned to its previous state.
		bool active = gameObject.activeSelf;
		if ( !active ) {
			gameObject.SetActive(true);
		}
		if( maxGrade == grade) {
			levelBg_.PlayAnim (1);
			levelText_.Color = levelMaxTextCol_;
		}
		else {
			levelBg_.PlayAnim (0);
			levelText_.Color = levelTextCol_;
		}
		if ( !active ) {
			gameObject.SetActive(false);
		}

		button_.SetInputDelegate( inputDelegate );
		callback_ = pullFunc;
		tapCallback_ = tapCallback;

		// 位置調整
		root_.transform.localPosition = Vector3.zero;
		// The inventory sets Move before calling setup, and only an active row arms the bounce
		// that Update checks.
		if ( Move && gameObject.activeSelf ) {
			fallDownAnimAvailable_ = true;
		}

		scrolllist_ = gameObject.GetComponent<UIListItemContainer>().GetScrollList();
	}

	// ---------------------------------------------------------------- 

	void inputDelegate(ref POINTER_INFO	ptr)
	{
		switch( ptr.evt ) {
		case POINTER_INFO.INPUT_EVENT.PRESS :
			if( setDraggableFlg(true) == false ) {
				return;
			}
			scrolllist_ = gameObject.GetComponent<UIListItemContainer>().GetScrollList();
			break;
		case POINTER_INFO.INPUT_EVENT.DRAG :
			if( isDraggable_ == false ) {
				return;
			}
			{
				// Offset is measured from the press point, and downward drags are ignored. Past 65
				// units upward the pull callback runs and dragging stops, so one drag pulls at
				// most one building.
				Vector3 localPos = ptr.devicePos - ptr.origPos;
				if( localPos.y < 0 ) {
					return;
				}
				
				if (localPos.y > callbackDistance_ ) {
					callback_.Invoke(buildingId_);
					setDraggableFlg(false);
					return;
				}
			}
			// Between 0 and 65 units the row follows the pointer vertically.
			transform.localPosition = new Vector3(transform.localPosition.x, ptr.devicePos.y - ptr.origPos.y, transform.localPosition.z);
			break;
		case POINTER_INFO.INPUT_EVENT.RELEASE :
		case POINTER_INFO.INPUT_EVENT.MOVE_OFF :
		case POINTER_INFO.INPUT_EVENT.RELEASE_OFF :
			// Release or moving off always snaps the row back to Y 0, even when no drag was
			// active.
			transform.SetLocalPosY(0);
			if( isDraggable_ == false ) {
				return;
			}
			setDraggableFlg(false);
			break;
		case POINTER_INFO.INPUT_EVENT.TAP :
			if (null != tapCallback_) {
				tapCallback_();
			}

			transform.SetLocalPosY(0);
			break;
		default :
			return;
		}
		
		return;
	}

	// ---------------------------------------------------------------- 

	private bool setDraggableFlg( bool bFlg )
	{
		isDraggable_ = bFlg;
		
		return true;
	}
}
