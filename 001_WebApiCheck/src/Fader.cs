/*
 * Draws a full-screen colored plate through its own orthographic camera and animates the plate's
 * alpha toward a target. play records the start and target alphas, enables the camera and plate,
 * and starts the fading coroutine, which only advances percentFadeInOrOut_. LateUpdate then turns
 * that fraction into a color through updateFade each frame while the fader is enabled. A finished
 * fade to zero alpha switches the camera and plate off again, while a fade to a visible alpha
 * leaves them on.
 */
using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// 画面のフェード
/// </summary>
public class Fader : MonoBehaviour
{
	/// <summary>
	/// このフェーダーが読み込み中アイコンを強制的に動作中にするかどうか (呼び出し側の処理の関係上，HUD ごとではなく，マルチフェーダーにまとめて一度に設定する)
	/// </summary>
	public bool IsForceLoadingIcon
	{
		get { return false; }
		set {}
	}
	
	//! @cond
	
	private const float threshold_g = 0.0001f;
	
	/// <summary>
	/// Progress of the current fade from 0 to 1; fading and play write it, and updateFade and
	/// IsRunning read it.
	/// </summary>
	private float   percentFadeInOrOut_;
	/// <summary>
	/// Alpha at the start of the current fade, used as the from-value of the lerp.
	/// </summary>
	private float	lastAlpha_;//0-1
	/// <summary>
	/// Alpha last drawn; only updateFade and the instant branch of play write it, so it is the base
	/// the next play fades from.
	/// </summary>
	private float 	currentAlpha_;//0-1
	/// <summary>
	/// Alpha the current fade ends at; a value of zero reached with full progress hides the fader.
	/// </summary>
	private float 	targetAlpha_;//0-1
	private Color	color_;

	private Sprite	fadePlate_;
	private Camera	fadeCamera_;
	private bool isEnableFade_ = false;
	
	/// <summary>
	/// Aspect the plate was last sized for; fadeEnable skips resizing while the main camera still
	/// matches it.
	/// </summary>
	private float	curAspect_ = 1.0f;

	// Use this for initialization
	private void Awake()
	{
		setColor(0.0f, 0.0f, 0.0f);
		
		// The camera must exist before createFadePlate runs, because the plate is sized from its
		// orthographic size and aspect.
		fadeCamera_ = createFadeCamera();
		fadePlate_ = createFadePlate();
		
		// defaultでfalseにしてしまう
		fadeEnable(false);
	}

	// Update is called once per frame
	private void LateUpdate()
	{
		// 有効状態に無い場合は処理を実行しない
		if (true == isEnableFade_)
		{
			updateFade();
		}
	}
	
	/// <summary>
	/// フェードが存在するかどうか
	/// </summary>
	public bool IsFaderExist()
	{
		return (0.0f < currentAlpha_);
	}

	private IEnumerator fading(float seconds, bool isRealTime, System.Action callback)
	{
	    // A zero or near-zero duration finishes at once, and because StartCoroutine runs this body
	    // up to its first yield, the callback then runs inside play.
	    if (Mathf.Abs(seconds) <= threshold_g)
		{
               percentFadeInOrOut_ = 1.0f;
               if (callback != null) callback();
               yield break;
	    }
	    percentFadeInOrOut_ = 0.0f;
               float t;
        if (isRealTime)
		{
		    float startTime = Time.realtimeSinceStartup;
               do
			{
	   	     	yield return null;
                     // Example: seconds 0.5 with 0.25 s elapsed gives 0.5; Min caps the last step
                     // at 1 so the loop ends.
                     percentFadeInOrOut_ = t = Mathf.Min((Time.realtimeSinceStartup - startTime) / seconds, 1.0f);
	        }
			while (t < 1.0f);
	    }
		else
		{
		    float startTime = 0.0f;
               do
			{
	   	     	yield return new WaitForEndOfFrame();
		        // Frame-based time advances one frame step per frame, with the rate clamped to 1
		        // to 60; an unset target rate (-1 or below) uses the unscaled frame time instead.
		        startTime += (0 < Application.targetFrameRate) ? 1.0f / Mathf.Clamp(Application.targetFrameRate, 1, 60) : Time.unscaledDeltaTime;
                     // Example: a targetFrameRate of 120 is clamped to 60, so each frame adds 1/60
                     // and a 0.5 second fade takes 30 frames.
                     percentFadeInOrOut_ = t = Mathf.Min(startTime / seconds, 1.0f);
	        }
			while (t < 1.0f);
	    }
        if (callback != null) callback();
	    yield break;
	}

	private void updateFade()
	{
        // Example: lastAlpha_ 0, targetAlpha_ 1 and progress 0.25 give alpha 0.25, while the RGB
        // stays color_.
        Color color = Color.Lerp(new Color(color_.r, color_.g, color_.b, lastAlpha_), new Color(color_.r, color_.g, color_.b, targetAlpha_), percentFadeInOrOut_);

        currentAlpha_ = color.a;
        fadePlate_.SetColor(color);
        
		// フェードアウトした場合は非表示にする
		if (0.0f >= targetAlpha_ && 1.0f <= percentFadeInOrOut_)
		{
			fadeEnable(false);
		}
	}

    /// <summary>
    /// 再生
    /// </summary>
    public YieldInstruction play(float targetAlpha, float seconds, bool isRealtime = true, Action callback = null)
    {
		if (0.0f > seconds)
		{
			seconds = Mathf.Abs(seconds);
		}
		
		// Any fade still running is replaced by this one.
		StopAllCoroutines();
		
		// A target within 0.0001 of the current alpha is treated as already reached.
		bool unnecessary = (threshold_g > Mathf.Abs(targetAlpha - currentAlpha_));
		if ((0 >= seconds) || unnecessary)
		{
			lastAlpha_		= currentAlpha_;
			currentAlpha_	= targetAlpha;
			targetAlpha_	= targetAlpha;
			// Full progress makes the next updateFade draw targetAlpha directly, and hide the
			// fader if that alpha is zero.
			percentFadeInOrOut_ = 1.0f;

			fadeEnable(true);

			// Instant changes return null and run the callback at once.
			if (callback != null) callback();
			return null;
		}
		
		fadeEnable(true);

		// The fade starts from the alpha last drawn, so a fade that interrupts another continues
		// from where it was without a jump.
		lastAlpha_		= currentAlpha_;
		targetAlpha_	= targetAlpha;
        percentFadeInOrOut_ = 0.0f;

        // The returned Coroutine lets a caller yield until the fade and its callback have
        // finished.
        return StartCoroutine(fading(seconds, isRealtime, callback));
    }

	/// <summary>
	/// 停止
	/// </summary>
	public void stop()
	{
	}

	/// <summary>
	/// 暗幕が動作中かどうか
	/// </summary>
	public bool IsRunning
	{
		get { return (percentFadeInOrOut_ < 1.0f); }
	}

	public void setColor(float r, float g, float b)
	{
		color_ = new Color(r, g, b);
	}
	
	private void fadeEnable(bool isEnable)
	{
		fadePlate_.gameObject.SetActive(isEnable);
		fadeCamera_.gameObject.SetActive(isEnable);
		isEnableFade_ = isEnable;
		
		// 有効にする場合
		if (isEnable)
		{
			// HUD の外カメラは Aspect 調整カメラになったため，そのサイズに合わせる
			HudRoot hudRoot = ServiceLocator<HudRoot>.InstanceOrNull;
			if (hudRoot != null) // Fader は HUD ではないため
			{
				var adjustAspectCamera = Camera.main;
				// 差が出た分だけフェードの平面を伸張灯させる手法を取らない理由は、幅が広がったときに見切れる可能性があるから。

				if (curAspect_ == adjustAspectCamera.aspect)
				{
					// 変わっていなければ再計算する必要はない.
					return;
				}
				
				// Half the base height, because orthographicSize is half of the view height.
				float baseScreenHeight = Configs.baseScreenHeight_g * 0.5f;
				if (adjustAspectCamera.aspect < Configs.baseAspect_g)
				{
					// 横幅を割って、高さが必要とする倍率（横縦比）を計算してそれに高さを掛け合わせる
					float ratioHighValue = Configs.baseAspect_g / adjustAspectCamera.aspect;
					// Example: a 16:9 base aspect and a 4:3 camera give a ratio of 4/3, so the
					// half height grows by a third and the full base width still fits.
					fadeCamera_.orthographicSize = baseScreenHeight * ratioHighValue;
				}
				else
				{
					// 横幅が倍率を超える場合は高さは基本
					fadeCamera_.orthographicSize = baseScreenHeight;
				}
			}
			else
			{
				setDefaultCamera(fadeCamera_);
			}

			curAspect_ = fadeCamera_.aspect;

			// Twice the half extents, so the plate fills the view exactly; an orthographic size of
			// 5 at aspect 2 gives 20 by 10.
			fadePlate_.SetSize(new Vector2(fadeCamera_.orthographicSize * fadeCamera_.aspect, fadeCamera_.orthographicSize) * 2);
		}
	}
	
	private Sprite createFadePlate()
	{
		// The prefab has to carry the Sprite component read below.
		GameObject prefab = Resources.Load<GameObject>("jp/object/prefab/fadePlate");
		
		GameObject asset = (GameObject)Instantiate(prefab);
		asset.transform.parent = transform;
		asset.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		Sprite plate = asset.GetComponent<Sprite>();
		plate.SetSize(new Vector2(fadeCamera_.orthographicSize * fadeCamera_.aspect, fadeCamera_.orthographicSize) * 2);
		plate.CalcSize();
		
		return plate;
	}
	
	private Camera createFadeCamera()
	{
		// カメラ作成
		GameObject asset = new GameObject("FadeCamera");
		// The camera object is parented under this fader by setDefaultCamera.
		Camera camera = asset.AddComponent<Camera>();
		setDefaultCamera(camera);
		
		return camera;
	}
	
	private void setDefaultCamera(Camera camera)
	{
		// 縦サイズの規定値を求める
		float defaultVerticalSize = Configs.baseScreenHeight_g * 0.5f;
		float verticalSize = 0.0f;

		// Same sizing rule as in fadeEnable, but taken from the screen's pixel aspect; fadeEnable
		// uses this path when no HudRoot is registered.
		float aspectRatio = (float)Screen.width / Screen.height;
		if (aspectRatio < Configs.baseAspect_g)
		{
			// 横幅を割って、高さが必要とする倍率（横縦比）を計算してそれに高さを掛け合わせる
			float ratioHighValue = Configs.baseAspect_g / aspectRatio;
			verticalSize = defaultVerticalSize * ratioHighValue;
		}
		else
		{
			// 横幅が倍率を超える場合は高さは基本
			verticalSize = defaultVerticalSize;
		}

		// クリアフラグ
		camera.clearFlags = CameraClearFlags.Depth;
		// レンダリング
		camera.renderingPath = RenderingPath.UsePlayerSettings;
		// 表示優先度
		camera.depth = 100.0f;
		// 描画範囲
		camera.nearClipPlane = 0.0f;
		camera.farClipPlane  = 1500.0f;
		// 2D表示（false=3D，true=2D）
		camera.orthographic = true;
		// 投影スクリーンサイズ
		camera.orthographicSize = verticalSize; // 2DなのでFOVは使わない
		// 背景色
		camera.backgroundColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);

		// カメラのサイズ設定
		camera.ResetAspect();
		
		// 親子作成
		camera.transform.parent = transform;
		camera.transform.position = new Vector3(transform.localPosition.x, transform.localPosition.y, -100.0f);
		// This camera renders only the Foreground layer, so the plate has to sit on that layer to
		// be seen.
		camera.cullingMask = 1 << LayerMask.NameToLayer("Foreground");
	}

	//! @endcond
}
