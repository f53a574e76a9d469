/*
 * Full-screen alert overlay that blinks through a legacy Animation. show activates it, sizes the
 * body to the main camera's view and cross-fades to the active clip. hide either deactivates at
 * once or cross-fades to the hide clip, and Update then deactivates the object on that clip's end
 * frame.
 */
using UnityEngine;



public class BattleHudAlertScreenEffect : MonoBehaviour 
{
	private const string animActive_g = "battleAlertScreenEffect_anim_active";
	private const string animHide_g = "battleAlertScreenEffect_anim_hide";

	[SerializeField]
	BTButton body_=null;
	
	[SerializeField]
	Color color_;
	
	AnimationState animState_ = null;

	/// <summary>
	/// スクリーン全体サイズに応じてサイズ調整
	/// </summary>
	private void resize()
	{
		Camera camera = Camera.main;
		
		// 画面縦幅取ってきて、幅もそれに従う
		float height = camera.orthographicSize * 2;
		float width = height * camera.aspect;
		
		body_.SetSize(width, height);
	}
	
	/// <summary>
	/// 点滅用アニメーションを開始
	/// </summary>
	public void show(  )
	{
		gameObject.SetActive( true );
		resize();
		animState_ = GetComponent<Animation>()[ animActive_g ];
		GetComponent<Animation>().CrossFade( animState_.name );
	}
	
	public void hide( bool isJustNow = false )
	{
		if( isJustNow )
		{
			gameObject.SetActive(false);
			return;
		}
		
		animState_ = GetComponent<Animation>()[ animHide_g ];
		GetComponent<Animation>().CrossFade( animState_.name );
	}

	private void Update()
	{
		if( null != animState_
		   &&
		   GetComponent<Animation>().IsPlaying( animState_.name )
		   &&
		   animState_.name == animHide_g
		   &&
		   HudPositionAnimation.isAnimEndFrame( GetComponent<Animation>(), animState_ ) )
		{
			gameObject.SetActive( false );
		}
	}
	
	/// <summary>
	/// Runs after the animation has been applied for the frame, so any change to the body color is
	/// set back to color_.
	/// </summary>
	private void LateUpdate()
	{
		if( null != body_
		   &&
		   body_.Color != color_ )
		{
			body_.Color = color_;
		}
	}
}
