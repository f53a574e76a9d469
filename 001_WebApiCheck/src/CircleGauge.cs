/*
 * Draws a ring gauge from one rotating quarter-circle sprite plus three clones that switch on as
 * the angle passes 90, 180 and 270 degrees. Setting Value only records a target. Update moves the
 * drawn value toward it over updateSec_, and setDrawValue maps the drawn value between Min and Max
 * onto 0 to endAngle_ degrees. Z depths layer the quarters against the base and cover frames, and
 * an optional head sprite rides on the rotating quarter.
 */
using System.Collections.Generic;
using UnityEngine;

public class CircleGauge : MonoBehaviour {
	public enum Direction {
		CW,	// Clockwise
		CCW,// CounterClockwise
	}
	[SerializeField]
	private UIButton button_;
	
	[SerializeField]
	private GameObject baseFrame_;
	[SerializeField]
	private GameObject coverFrame_;
	[SerializeField]
	private GameObject quarterCircle_;
	[SerializeField]
	private SpriteBase	circleHead_;	
	[SerializeField]
	private float circleRadius_;	// 四分の一円の半径
	[SerializeField]
	private float headRadius_;		// 円先頭の半径
	[SerializeField]
	private float beginAngle_;	// 四分の一円が開始する角度	
	[SerializeField]
	private Direction direction;//!< どっち回りか	
	[SerializeField]
	private float endAngle_ = 360f;			// 四分の一円が終了する角度
	[SerializeField]
	private bool isHeadAngleAddMax_ = true;	// ヘッドの角度分プラスするかどうか	
	[SerializeField]
	private float updateSec_ = 1f;	// 更新にかかる時間

	private List< GameObject > circleObj_;
	private float headAngle_;

	private float	drawValue_;		//	描画されている値
	private float	updateValue_;	// 1秒間に変化する値

	private float max_;
	private float min_;
	private float value_;
	
	private const float baseFrameDepth_g = 0;
	private const float coverFrameDepth_g = -3;
	private const float coveredDepth_g = -2;
	private const float uncoveredDepth_g = -5;
	private const float circleHeadDepth_g = 1;
	private const float buttonDepth_g = -6;
	private const float baseMaxAngle_g = 360;
	
	/// <summary>サイズを取得する.</summary>
	public float Max {
		get { return this.max_; }
		set { 
			this.max_ = value;
			this.setDrawValue(drawValue_);	// 更新
		}
	}
	
	/// <summary>サイズを取得する.</summary>
	public float Min {
		get { return this.min_; }
		set { 
			this.min_ = value;
			this.setDrawValue(drawValue_);	// 更新
		}
	}
	
	/// <summary>値を取得する.</summary>
	public float Value {
		get { return this.value_; }
		set { 
			this.value_ = value;
			// The whole gap becomes the change per updateSec_, so a new Value restarts the motion
			// from the current drawn value. For example, drawn 20 and new value 50 store 30.
			updateValue_ = value_ - drawValue_;
		}
	}

	public UIButton Button{
		get{ return this.button_; }
	}
	
    void	setup()
	{
		this.headAngle_ = 0.0f;
		
		if( null != circleHead_ ) {
			// x is where a circle of headRadius_ centred on (circleRadius_, 0) crosses the ring,
			// and d is minus y squared. For example, R 10 and h 4 give x 9.2, y about 3.92 and a
			// head angle of about 23 degrees; if d is not negative the angle stays 0.
			float x = (headRadius_ * headRadius_ + -2 * circleRadius_ * circleRadius_ ) / (-2 * circleRadius_); 
			float d = x * x - circleRadius_ * circleRadius_;
			float y = 0;
			if( 0 > d ) {
				y = Mathf.Sqrt(Mathf.Abs( d ));
				this.headAngle_ = Vector2.Angle(new Vector2(circleRadius_, 0), new Vector2(x, y));
			}
		}
		this.circleObj_ = new List< GameObject >(3);
		// The clones sit at 90, 180 and 270 degrees and start hidden. They are placed without the
		// head-angle offset that the rotating quarter gets.
		for( int i = 0; i < 3; i++ ) {
			GameObject obj = Instantiate(this.quarterCircle_.gameObject) as GameObject;
			obj.SetActive( false );
			obj.transform.parent = gameObject.transform;
			obj.transform.localPosition = this.quarterCircle_.transform.localPosition;
			setInactiveCircleTransform(obj, 90 * (i +1));
			this.circleObj_.Add( obj );
		}
		
		{
			Vector3 pos = this.baseFrame_.transform.localPosition;
			this.baseFrame_.transform.localPosition = new Vector3(pos.x, pos.y, baseFrameDepth_g);
		}
		
		{
			Vector3 pos = this.coverFrame_.transform.localPosition;
			this.coverFrame_.transform.localPosition = new Vector3(pos.x, pos.y, coverFrameDepth_g);
		}
		
		{
			Vector3 pos = this.button_.transform.localPosition;
			this.button_.transform.localPosition = new Vector3(pos.x, pos.y, buttonDepth_g);
		}
		
		this.baseFrame_.transform.parent = this.button_.transform;
		this.coverFrame_.transform.parent = this.button_.transform;
		// While Max is 0, setDrawValue draws nothing, so these setters only reset the fields.
		this.Max = 0;
		this.Min = 0;
		this.Value = 0;
		
		if ( null !=  circleHead_){
			this.circleHead_.transform.parent = this.quarterCircle_.transform;
			Vector3 pos = this.circleHead_.transform.localPosition;
			this.circleHead_.transform.localPosition = new Vector3(pos.x, pos.y, circleHeadDepth_g);
		}
		
		setActiveCircleTransform(this.quarterCircle_.gameObject, 0f);
    }

	// ---------------------------------------------------------------- 

	void Awake () 
	{
		this.setup();
	}

	// ---------------------------------------------------------------- 

	void Update () 
	{
		if( drawValue_ == Value ){
			// 更新不要（ほぼ毎フレーム通る）
			return;
		}
		
		float plusValue = updateValue_;
		// With updateSec_ of 0 or less, the whole remaining gap is applied in one frame.
		if( 0 < updateSec_ ) {
			// 秒数設定有り
			plusValue = plusValue / updateSec_ * Time.deltaTime;
		}
		float calcValue = drawValue_ + plusValue;
		// 描画完了判定
		float result = Value - calcValue;
		// Once a step reaches or passes the target in the direction of travel, the value is
		// snapped. For example, drawn 48, target 50 and step 3 give 51, which becomes 50.
		if( ( updateValue_ >= 0 && result <= 0 )
		||  ( updateValue_ <= 0 && result >= 0 ) ) {
			// 超えてるので値を丸め込む
			calcValue = Value;
			updateValue_ = 0;
		}
		
		setDrawValue(calcValue);
	}

	// ---------------------------------------------------------------- 

	private void setDrawValue(float inValue) 
	{
		drawValue_ = inValue;
		
		if( 0 != this.Max ) {
			// For example, Min 0, Max 200, a value of 50 and endAngle_ 360 give 90 degrees.
			float angle = endAngle_ * (( drawValue_ - this.Min ) / ( this.Max - this.Min ));
			setActiveCircleTransform(this.quarterCircle_.gameObject, angle);
			setCircleObjActive(angle);
		}
	}
	
	private void setActiveCircleTransform( GameObject obj, float angle) 
	{
		obj.transform.localRotation = getCircleQuaternion(getCircleAngle(angle));
		setCirclePosition( obj, angle);
	}
	
	private void setInactiveCircleTransform(GameObject obj, float angle) 
	{
		obj.transform.localRotation = getCircleQuaternion(gerDirectionRotateAngle(angle));
		setCirclePosition( obj, angle);
	}

	private void setCirclePosition( GameObject obj, float angle )
	{
		Vector3 pos = obj.transform.localPosition;
		// Below 180 degrees a quarter takes depth -2, between the base frame at 0 and the cover at
		// -3. From 180 on it takes -5, past the cover.
		if ( 180 > angle ) {
			// 手前
			obj.transform.localPosition = new Vector3(pos.x, pos.y, coveredDepth_g);
		}
		else {
			// 奥
			obj.transform.localPosition = new Vector3(pos.x, pos.y, uncoveredDepth_g);
		}
	}
	
	private float getCircleAngle( float angle ) 
	{
		float result = angle;
		// The ratio angle is stretched so that endAngle_ maps to getMaxAngle. For example,
		// endAngle_ 360 with a head angle of 20 turns 180 into 190; the head offset is then
		// applied with the direction's sign.
		float baseAngle = getMaxAngle() / endAngle_;
		result *= baseAngle;
		result = gerDirectionRotateAngle(result);

		if ( Direction.CW == direction ) {
			result += this.headAngle_;
		}
		else {
			result -= this.headAngle_;
		}
		
		return result;
	}

	private float gerDirectionRotateAngle(float angle)
	{
		float result = angle;
		// Clockwise negates the angle and counter-clockwise subtracts 90; both then add
		// beginAngle_. For example, CW with beginAngle_ 90 turns 30 into 60.
		if ( Direction.CW == direction ) {
			result *= -1;
		}
		else {
			result -= 90;
		}
		result += this.beginAngle_;
		
		return result;
	}
	
	private float getMaxAngle()
	{
		float result = endAngle_;
		if( isHeadAngleAddMax_ ) {
			result += headAngle_;
		}
		
		return result;
	}
	
	private Quaternion getCircleQuaternion( float zAngle ) 
	{
		return Quaternion.Euler(0, 0, zAngle);
	}

	/// <summary>角度の進み具合に応じて、按分円を表示する</summary>
	/// <param name="angle">比率角度(X軸が0度)を指定する</param>
	private void setCircleObjActive( float angle )
	{
		for( int i = 0; i < 3; i++ ) {
			bool active = false;
			// Clone i shows only when the angle exceeds 90*(i+1). For example, 200 degrees shows
			// the 90 and 180 clones.
			if( 90 * (i+1) < angle ) {
				active = true;
			}
			this.circleObj_[i].SetActive(active);
		}
	}
}
