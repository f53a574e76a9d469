using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 数字のフォント
/// </summary>
public class SummonMonsterEffFont : MonoBehaviour
{
	public Transform fontRoot_;
	public Transform numberRoot_;

	[SerializeField]
	private PackedSprite[] numbers_;
	[SerializeField]
	private PackedSprite[] fonts_;

	private float time_;
	private float height_ = 80f;

	/// <summary>
	/// 左半分
	/// </summary>
	public float LeftSide
	{
		get	{
			if (numberRoot_ != null) { //数字があるなら
				var pos = numbers_[2].transform.position;
				// The leftmost digit is numbers_[2], the tens sprite; numbers_[0] is the ones
				// sprite at the right edge.
				return pos.x - numbers_[2].width / 2; //左、個数が3のスプライトの物として検索
			} else {
				return fonts_[0].transform.position.x - fonts_[0].width / 2; //左、文字のからの検索
			}
		}
	}

	/// <summary>
	/// 右半分
	/// </summary>
	public float RightSide
	{
		get	{
			if (fontRoot_ != null) { //文字があるなら
				var pos = (fonts_[fonts_.Length - 1]).transform.position;
				return pos.x + fonts_[fonts_.Length - 1].width / 2; //右、文字のからの検索
			} else {
				return numbers_[0].transform.position.x + numbers_[0].width / 2; //右、個数が1のスプライトの物として検索
			}
		}
	}
	
	
	public void startJumpFont(float jumpHeight = 80f)
	{
		// 自分の座標が中心にくるように
		setCenter();
		
		this.height_ = jumpHeight;

		// 1フレーム目は位置の取得がうまくキャストできない
		this.StartCoroutine( startTween() );
	}

	/// <summary>
	/// Shows only two digits. For example, 47 plays 4 on numbers_[1] and 7 on numbers_[0]; values
	/// of 100 or more show num/10 through frame index tensDigit, and negative values are not handled.
	/// </summary>
	public void setNumber ( int num )
	{
		int onesDigit = num%10;
		int tensDigit = ( num/10 );
		
		// 10^1の位が0なら空目にする
		if( tensDigit == 0 )
		{
			numbers_[2].gameObject.SetActive( false );
			// Frame 10 is used for the tens digit when the value is below 10, together with hiding
			// numbers_[2].
			numbers_[1].PlayAnim( 0, 10 );
		}else{
			numbers_[2].gameObject.SetActive( true );
			numbers_[1].PlayAnim( 0, tensDigit );
		}
		
		// 10^0の位は必ず表示する
		numbers_[0].PlayAnim( 0, onesDigit );
		
	}
	
	/// <summary>
	/// Starts the tween.
	/// </summary>
	/// <returns>The tween.</returns>
	private IEnumerator startTween()
	{
		List< Vector3 > basePoses = new List<Vector3>() ;
		
		foreach (var data in fonts_) {
			basePoses.Add( data.transform.localPosition );
		}
		
		// Loops forever until the object is destroyed. Each glyph lags the previous one by
		// PI/count, so the wave runs along the text once per second; only the positive half of the
		// sine lifts a glyph, by up to height_.
		while(true) {
			//順番に並ぶようにずらして0.5-1.0で波になるので１波分に切り詰める
			float text = time_ * Mathf.PI * 2;
			float diff = Mathf.PI/fonts_.Length;
			
			for (int i = 0; i < fonts_.Length; i++) {
				var sin = Mathf.Sin(text - diff * i) ;
				//プラスだけにして、マイナスの時は移動させない
				if ( sin < 0 ){
					fonts_[i].transform.localPosition = basePoses[i];		//ゼロ
				}else{ 
					fonts_[i].transform.localPosition = basePoses[i] + ( Vector3.up * sin * height_ );
				}
			}
			yield return null;
			
			time_ += Time.deltaTime;
		}
	}

	/// <summary>
	/// Sets the center.
	/// </summary>
	private void setCenter()
	{
		// Moves both roots so the midpoint of the left and right edges lands on this transform's
		// x. For example, edges at 10 and 50 with x at 20 give a shift of 10 to the left.
		float halfSide = ( LeftSide + RightSide ) / 2;
		float diff = halfSide - transform.position.x;
		
		if (fontRoot_ != null) {
			fontRoot_.transform.localPosition += Vector3.left * diff;
		}
		
		if (numberRoot_ != null) {
			numberRoot_.transform.localPosition += Vector3.left * diff;
		}
	}
}
