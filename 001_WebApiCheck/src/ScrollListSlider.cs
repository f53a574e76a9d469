/*
 * Drives a UISlider that acts as a scrollbar for a UIScrollList. calcSize measures the list's
 * content, hides the slider when everything fits, and otherwise sizes the knob by the share of
 * content in view. setup runs from Start for a list set in the Inspector, or once from Update
 * after createInst has instantiated the prefab from createPrefab, assigned the list and hidden the
 * background and knob. eqb maps a tap on the background to a scroll position.
 */
using UnityEngine;

[RequireComponent(typeof(UISlider))]
public partial class ScrollListSlider : MonoBehaviour
{
	#region FIELDS
	[SerializeField] private UIScrollList list_;
	[SerializeField] public BTButton bg_;
	[SerializeField] private BTButton knob_;
	[SerializeField] private float knobMinWidth_ = 64;
	[SerializeField] private bool useSetWidth;
	private bool useKnob_ = true;
	private UIScrollKnob sliderKnob_;

	[SerializeField] private float addStopKnobEdge_;
	private UISlider slider_;
	private bool bManualCreate_;
	#endregion FIELDS

	#region PROPERTIES
	public bool bEndSetup { get; private set; }
	#endregion PROPERTIES

	public static GameObject createPrefab()
	{
		GameObject prefab = SceneResources.load<GameObject> ("globalAssets.unity3d", "slider");

		if( prefab == null )
		{
			return null;
		}
		
		return prefab;
	}

	public static ScrollListSlider createInst( GameObject in_prefab, UIScrollList in_list )
	{
		if( in_prefab == null )
		{
			return null;
		}

		GameObject obj = (GameObject) UnityEngine.Object.Instantiate (in_prefab);

		if( obj == null )
		{
			return null;
		}

		ScrollListSlider slider  = obj.GetComponent<ScrollListSlider>();
		slider.list_ = in_list;
		slider.bManualCreate_ = true;
		slider.bEndSetup = false;
		slider.bg_.gameObject.SetActive( false );
		slider.knob_.gameObject.SetActive( false );
		return slider;
	}
	
	void Awake()
	{
		bEndSetup = false;
	}
	
	void Start()
	{
		slider_ = GetComponent<UISlider>();

		// A manually created slider is skipped here and set up in Update instead.
		if ( list_ == null || bManualCreate_ ) { return; }
		setup( list_ );
	}

	/// <summary>
	/// Runs setup once after a manual create, clearing bManualCreate_ so it does not run again.
	/// </summary>
	void Update()
	{
		if( bManualCreate_ == false )
		{
			return;
		}
		bManualCreate_ = false;
		setup( list_ );
	}

	public void calcSize()
	{
		// スクロールリストにアイテムが無い時
		if ( list_.Count == 0 ) {
			gameObject.SetActive(false);
			bg_.gameObject.SetActive( false );
			knob_.gameObject.SetActive( false );
			return;
		}

		float contentExtents_ = 0;	    // リストのサイズ 単位はワールド座標系
		float contentsRate = 0;			// ビュー／コンテンツ の割合 [0, 1]
		UIScrollListEx slist = list_.GetComponent<UIScrollListEx>();

		if ( slist == null ) {
			if ( list_.orientation == UIScrollList.ORIENTATION.VERTICAL ) {
				IUIListObject last = list_.GetItem ( list_.Count - 1 );
				IUIListObject first = list_.GetItem ( 0 );

				float lower = Mathf.Abs( last.BottomRightEdge.y );
				float upper = Mathf.Abs( first.TopLeftEdge.y );

				// Items run downward along y; e.g. first at y 0 with top edge 20, last at y -300
				// with bottom edge -20: -300 - 20 - (0 + 20) = -340, absolute 340, so a viewable
				// height of 170 gives a rate of 0.5.
				contentExtents_ = last.transform.localPosition.y - lower  - ( first.transform.localPosition.y + upper );
				contentExtents_ = Mathf.Abs (contentExtents_);
				contentsRate = list_.viewableArea.y / contentExtents_;
			}
			else if ( list_.orientation == UIScrollList.ORIENTATION.HORIZONTAL ) {
				IUIListObject last = list_.GetItem ( list_.Count - 1 );
				IUIListObject first = list_.GetItem ( 0 );
				float right = Mathf.Abs ( last.BottomRightEdge.x );
				float left = Mathf.Abs ( first.TopLeftEdge.x );

				// E.g. first at x 0 with left edge -20, last at x 300 with right edge 20: 300 + 20
				// - (0 - 20) = 340.
				contentExtents_ = last.transform.localPosition.x + right - ( first.transform.localPosition.x - left );
				contentExtents_ = Mathf.Abs ( contentExtents_ );
				contentsRate = list_.viewableArea.x / contentExtents_;
			}
			else {
				gameObject.SetActive(false);
				bg_.gameObject.SetActive( false );
				knob_.gameObject.SetActive( false );
				return;
			}
		}
		else {
			// UIScrollListEx supplies the content size directly, so item edges are not measured.
			float contentExtentsFirst = slist.ContentExtents;
			if ( list_.orientation == UIScrollList.ORIENTATION.VERTICAL ) {
				contentExtents_ = contentExtentsFirst;
				contentExtents_ = Mathf.Abs (contentExtents_);
				contentsRate = list_.viewableArea.y / contentExtents_;
			}
			else if ( list_.orientation == UIScrollList.ORIENTATION.HORIZONTAL ) {
				contentExtents_ = contentExtentsFirst;
				contentExtents_ = Mathf.Abs ( contentExtents_ );
				contentsRate = list_.viewableArea.x / contentExtents_;
			}
			else {
				gameObject.SetActive(false);
				bg_.gameObject.SetActive( false );
				knob_.gameObject.SetActive( false );
				return;
			}
		}

		// A rate of 1 or more means all content is in view; a zero extent gives an infinite rate
		// and also hides the slider.
		if ( contentsRate >= 1 ) {
			gameObject.SetActive(false);
			bg_.gameObject.SetActive( false );
			knob_.gameObject.SetActive( false );
			return;
		}

		gameObject.SetActive(true);
		bg_.gameObject.SetActive( true );
		knob_.gameObject.SetActive( true );

		//親のWidgetのサイズを変更した時にバグるので
		float knobSize;

		// E.g. a 400 wide background at rate 0.5 gives a 200 knob, raised to knobMinWidth_ if
		// smaller; with useSetWidth the knob keeps its current width.
		if ( !useSetWidth ) {
			knobSize = bg_.width * contentsRate;
		}
		else {
			knobSize = knob_.width;
		}

		if ( knobSize < knobMinWidth_ ) {
			knobSize = knobMinWidth_;
		}

		knob_.SetSize(new Vector2(knobSize, knob_.height));
		knob_.CalcSize();
		
		if ( slider_ == null ) {
			slider_ = GetComponent<UISlider>();
		}

		if ( slider_ != null ) {
			//knobのサイズはボタンサイズで更新される
			slider_.stopKnobFromEdge = knobSize / 2 + addStopKnobEdge_;
			slider_.SetSize(slider_.width, 0);
		}

		if ( sliderKnob_ != null ) {
			sliderKnob_.SetSize(knob_.width, knob_.height);
		}
	}
	

	/// <summary>
	/// ラベルのバックグラウンドのサイズ変更
	/// </summary>
	/// <param name="size">Size.</param>
	public void setBgSize(float size)
	{
		if ( slider_ == null ) {
			slider_ = GetComponent<UISlider>();
		}

		bg_.SetSize( size, bg_.height );
		bg_.CalcSize ();
		
		// The slider is given the same width as the background.
		slider_.SetSize( size, 0);
		slider_.CalcSize ();
	}

	/// <summary>
	/// BackGroundタッチで飛びたいみたいなので
	/// </summary>
	private void eqb( ref POINTER_INFO ptr ) {

		if( ptr.evt != POINTER_INFO.INPUT_EVENT.TAP )
		{
			//ドラッグ中は移動しない
			return;
		}

		// The touch is projected with Camera.main and given the background's z, so the bounds test
		// compares only x and y.
		Vector3 touchPoint = Camera.main.ScreenToWorldPoint( ptr.devicePos );
		touchPoint.z = bg_.transform.position.z;
		
		Bounds bounds = bg_.GetComponent<Collider>().bounds;
		
		if( !bounds.Contains( touchPoint ) ) 
		{
			//タッチ位置が範囲外なら何もしない
			return;
		}

		float touchPosVal;
		float lineMin;
		float lineMax;

		if (list_.orientation == UIScrollList.ORIENTATION.HORIZONTAL) {
			touchPosVal = touchPoint.x;
			lineMin = bg_.GetComponent<Collider>().bounds.min.x;
			lineMax = bg_.GetComponent<Collider>().bounds.max.x;
		}
		else {
			// y is negated so the top of the bar maps to 0; e.g. bounds from y -100 to 100 give
			// lineMin -100 and lineMax 100, and a tap at y 50 becomes -50, for a rate of 0.25.
			touchPosVal = -touchPoint.y;
			lineMin = -bg_.GetComponent<Collider>().bounds.max.y;
			lineMax = -bg_.GetComponent<Collider>().bounds.min.y;
		}

		// InverseLerp clamps to the range 0 to 1.
		float rate = Mathf.InverseLerp( lineMin , lineMax , touchPosVal );
		
		list_.ScrollListTo( rate );
	}
}
