/*
 * A countdown window whose title and body depend on a Status. setup stores the deadline, status
 * and callback; Start builds a screen-sized mask, the artwork and the status texts; Update counts
 * down to the deadline in server time. For Watching and ForceWaiting it also retries login at
 * intervals and reports status changes through the callback. If Start runs before setup, it sees
 * Invalid and shows the attack texts.
 */
using UnityEngine;
using System.Collections;

// 被混⊄通知ウィンドウ
public class UnderAttackReport : MonoBehaviour
{
	public enum Status
	{
		Invalid = -1,	// ignore
		Watching,		// 被偵察時
		Attacked,		// 攻撃時
		TimeLeft,		// 再接続時間終了
		BattleView,		// 再接続進行中
		ForceWaiting,	// 再接続進行中(他からlogin時)
		ForceLogout		// 強制ログアウト
	}

	private Status reportStatus_ = Status.Invalid;

	[SerializeField]
	private SpriteText title_;

	[SerializeField]
	private SpriteText bodyMsg;

	[SerializeField]
	private SpriteText timeText_;

	[SerializeField]
	private SimpleSprite image_;

	// 再接続の{要間隔
	private readonly long connection_retry_time = 10; // sec

	private System.Action<Status> callback_;

	/// <summary>
	/// The deadline in server seconds, compared against ClockTimer.ServerSec.
	/// </summary>
	private long time_;

	private bool isValid;

	private LoadingMessageTableAccessor msgTable_;

	private bool isConnecting_;
	private bool isLoginRetry_;
	private long prevTime_;

	public void setup( long time, Status status,
						System.Action<Status> callback )
	{
		time_ = time;
		callback_ = callback;
		isValid = true;
		reportStatus_ = status;
		isConnecting_ = false;
		isLoginRetry_ = false;
		prevTime_ = 0;
	}

	void Start()
	{
		Vector2 ScreenSize = ServiceLocator<LoadingRoot>.Instance.getScreenSize();

		// 背景
		GameObject mask = Object.Instantiate<GameObject>(
				SceneResources.load<GameObject>("globalAssets.unity3d", "mask") );
		mask.transform.parent = this.transform;
		// The mask sits slightly behind the window's local origin and is sized to the full screen.
		mask.transform.localPosition = Vector3.forward * 0.1f;
		mask.transform.localScale = Vector3.one;
		mask.GetComponent<UIButton>().SetSize(ScreenSize.x, ScreenSize.y);
		mask.GetComponent<UIButton>().CalcSize();

		timeText_.Text = string.Empty;
		// Placed ten units in front of the UI camera.
		this.transform.localPosition = ServiceLocator<LoadingRoot>.Instance.UICamera.transform.position+ (Vector3.forward * 10f);

		PrimarySceneResources primaryAssets = Singleton<PrimarySceneResources>.Instance;

		string imageKey = "attack_01_001";
		Texture2D tex = primaryAssets.loadFromAssetBundle<Texture2D>( imageKey );
		Texture2D maskTex =  primaryAssets.loadFromAssetBundle<Texture2D>( imageKey + "_mask" );

		image_.SetTexture( tex );
		// The mask texture is applied only when the material's shader has a _MaskTex property.
		if( image_.GetComponent<Renderer>().material.HasProperty("_MaskTex") ) {
			image_.GetComponent<Renderer>().material.SetTexture( "_MaskTex", maskTex );
		}
		image_.SetSize( tex.width, tex.height );
		// UVs cover the whole texture, because the sprite was just sized to it.
		image_.SetUVsFromPixelCoords( new Rect( 0, 0, image_.width, image_.height ));

		// 再接続をリトライする状態の判定
		switch( reportStatus_ ) {
		// Only these two states poll the server; the others just count down.
		case Status.Watching:
		case Status.ForceWaiting:
			isLoginRetry_ = true;
			break;
		default:
			isLoginRetry_ = false;
			break;
		}

		// ローカルリソースからメッセージ取得
		string assetKey = "loadingMessageTable.json";
		TextAsset textAsset = primaryAssets.loadFromAssetBundle<TextAsset>( assetKey );
		msgTable_ = new LoadingMessageTableAccessor( textAsset );

		switch( reportStatus_ ) {

		case Status.ForceLogout:
			title_.Text = msgTable_.getMessage( "forceLogoutWindowTitle" );
			bodyMsg.Text = msgTable_.getMessage( "forceLogoutWindowBody" );
		break;

		case Status.Watching:
			title_.Text = msgTable_.getMessage( "under_Reconnaissance_WindowTitle" );
			bodyMsg.Text = msgTable_.getMessage( "under_Reconnaissance_WindowBody" );
		break;

		case Status.ForceWaiting:
			title_.Text = msgTable_.getMessage( "connect_failure_WindowTitle" );
			bodyMsg.Text = msgTable_.getMessage( "connect_failure_WindowBody" );
		break;

		case Status.Attacked:
		// Invalid also ends up here.
		case Status.BattleView:
		default:
			title_.Text = msgTable_.getMessage( "underAttackWindowTitle" );
			bodyMsg.Text = msgTable_.getMessage( "underAttackWindowBody" );
		break;
		}
	}


	void Update()
	{
		if( !isValid ) {
			return;
		}

		long remainSec = time_ - ServiceLocator<ClockTimer>.Instance.ServerSec;

		// Nothing is cleared afterwards: while isValid stays true, the callback receives TimeLeft
		// on every frame past the deadline.
		if( 0 >= remainSec ) {

			if( callback_ != null ) {
				callback_( Status.TimeLeft );
			}

		} else {

			// With 125 seconds left, minutes is 2 and seconds is 5; under 60 seconds, the minutes
			// part is empty.
			string minutes = ( ( remainSec / 60 ) != 0 ) ?
								StringUtil.format( msgTable_.getMessage( "minutes" ), (remainSec / 60) ) : string.Empty;
			string seconds = StringUtil.format( msgTable_.getMessage( "seconds" ), (remainSec % 60) );
			timeText_.Text = StringUtil.format( msgTable_.getMessage( "underAttackWindowTime" ), minutes, seconds );


			if( isLoginRetry_ && !isConnecting_ ) {

				// Zero means no reference yet; remainSec is positive in this branch, so the first
				// frame becomes the reference.
				if( 0 == prevTime_ ) {
					prevTime_ = remainSec;
				}

				// With a first reference of 300, a retry fires when remainSec reaches 290 and the
				// next at 280. isConnecting_ blocks further retries until the response comes back.
				if( remainSec < prevTime_ && ( prevTime_ - remainSec ) >= connection_retry_time ) {

					prevTime_ = remainSec; // 次の周期時間
					isConnecting_ = true;

					var responder = new WebApiClient.Responder( result => {

						Hashtable retval = (Hashtable)result;
						// Server numbers arrive as double. Watching becomes BattleView when
						// lock_status is -12, and ForceWaiting ends with TimeLeft when it is 0;
						// any other value keeps waiting, and retries continue.
						int lockStatus = (int)(double)retval["lock_status"];

						switch( reportStatus_ ) {

						case Status.Watching:
							if( lockStatus == -12 ) {
								callback_( Status.BattleView );
							}
							break;

						case Status.ForceWaiting:
							if( lockStatus == 0 ) {
								callback_( Status.TimeLeft );
							}
							break;
						}
						isConnecting_ = false;
					} );

					ServiceLocator<SessionKeeper>.Instance.loginRetry( responder );
				}
			}
		}
	}
}
