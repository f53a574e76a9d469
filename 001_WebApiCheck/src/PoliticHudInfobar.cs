/*
 * Shows a full-width text bar on the main camera that fades in, then either waits or counts down,
 * then fades out and destroys itself. setPosition must be called before setup, which reads the
 * stored anchor and offset. setupTimer adds the countdown, and end starts the fade-out at any
 * time.
 */
using UnityEngine;

public class PoliticHudInfobar : MonoBehaviour
{
	private enum InfobarState
	{
		Start,
		Wait,	// 待機
		Timer,	// 時間経過で表示が消える
		Delete,	// 終了が要求され、表示を削除中
	}
	public enum Anchor
	{
		Top,
		Center,
		Bottom,
	}
	//定数.
	private const float minBgHeight = 64.0f;
	private const float maxBgAlpha = 0.5f;
	private const float animationTime = 0.05f;		//アニメーションにかける時間
	//Inspecter設定パラメータ.
	[SerializeField] private PackedSprite	bg_;
	[SerializeField] private TextMesh		text_;
	//
	private InfobarState state_ = InfobarState.Wait;
	private Anchor anchor_;
	private float remainingTime_;	// 表示の残り時間
	private float alphaFactor_; // 0.0 ~ 1.0
	private float offset_ = -minBgHeight;
	
	public string Text
	{
		get
		{
			return text_.text;
		}
		set
		{
			text_.text = value;
		}
	}
	
	void Update()
	{
		switch( state_ )
		{
		case InfobarState.Start:
			// With animationTime 0.05 s the fade-in takes about three frames at 60 fps, since each
			// frame adds about 0.33.
			alphaFactor_ = Mathf.Min( alphaFactor_ + Time.deltaTime / animationTime, 1 );
			setChildColor();
			if( 1 <= alphaFactor_ )
			{
				finishStartAnim();
			}
			break;
		case InfobarState.Wait:
			break;
		case InfobarState.Timer:
			remainingTime_ -= Time.deltaTime;
			if( 0 >= remainingTime_ )
			{
				end();
			}
			break;
		case InfobarState.Delete:
			alphaFactor_ = Mathf.Max( alphaFactor_ - Time.deltaTime / animationTime, 0 );
			setChildColor();
			if( 0 >= alphaFactor_ )
			{
				Destroy( gameObject );
			}
			break;
		}
	}
	
	public void setup( string text )
	{
		// Without a main camera nothing is set up and the state is left unchanged.
		if( null == Camera.main )
		{
			return;
		}
		text_.text = text;
		//縦のuv拡大＆０だと画像が表示されないので、縦は１ドットしか伸びないようにしている
		Rect uv = bg_.GetUVs();
		Rect newUv = new Rect( uv.x + uv.width / 2, uv.y + uv.height / 2, 0, 0 );
		bg_.SetUVs( newUv );
		//背景の長さを計算。
		int lines = text_.text.Split(new string[] { "\n"}, System.StringSplitOptions.None).Length;
		// Height comes from the line count, e.g. characterSize 10 with 2 lines gives 46, which is
		// raised to the 64 minimum.
		float textHeight = text_.characterSize * 2 * lines + 6;
		float bgHeight = Mathf.Max( textHeight, minBgHeight );
		bg_.transform.localScale = new Vector3( HudUtil.getWorldScreenWidth() / bg_.width, bgHeight / bg_.height, 1.0f );
		//背景の中央(縦)を計算する。
		float screenOffsetY = 0.0f;
		float camSize = Camera.main.orthographicSize;
		switch( anchor_ )
		{
		case Anchor.Top:
			// The orthographic size is half the view height, so Top puts the bar's upper edge at
			// the top of the view before offset_ is added.
			screenOffsetY = camSize - bgHeight / 2 + offset_;
			break;
		case Anchor.Center:
			screenOffsetY = offset_;
			break;
		case Anchor.Bottom:
			screenOffsetY = -camSize + bgHeight / 2 + offset_;
			break;
		}
		transform.localPosition = new Vector3( 0, screenOffsetY, 4 );
		alphaFactor_ = 0.0f;
		setChildColor();
		state_ = InfobarState.Start;
	}
	
	public void setupTimer( string text, float sec )
	{
		setup( text );
		remainingTime_ = sec;
		Vector3 localPos = transform.localPosition;
		transform.localPosition = new Vector3( localPos.x, localPos.y, 2 );
	}
	
	public void end()
	{
		// An inactive object gets no Update calls and could not fade, so it is destroyed at once.
		if( false == gameObject.activeSelf )
		{
			Destroy( gameObject );
			return;
		}
		state_ = InfobarState.Delete;
	}
	
	public void finishStartAnim()
	{
		// A remaining time of zero or less, as when setupTimer was not used, waits until end is
		// called.
		if( 0 >= remainingTime_ )
		{
			state_ = InfobarState.Wait;
		}
		else
		{
			state_ = InfobarState.Timer;
		}
		alphaFactor_ = 1;
		setChildColor();
	}
	
	public void setPosition( Anchor anchor, float offset )
	{
		anchor_ = anchor;
		offset_ = offset;
	}
	
	private void setChildColor()
	{
		// The background reaches only half opacity while the text reaches full.
		float bgAlpha = maxBgAlpha * alphaFactor_;
		float textAlpha = alphaFactor_;
		bg_.Color = new Color( bg_.color.r, bg_.color.g, bg_.color.b, bgAlpha );
		text_.color = new Color( text_.color.r, text_.color.g, text_.color.b, textAlpha );
	}
}
