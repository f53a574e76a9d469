/*
 * Loads a 3D model picked by a hero id under this object, then lets one finger drag rotate it and
 * a short tap step through its animations. setHeroModel must run first: it builds the model, its
 * touch sphere, the list of animation names and the camera base values, and Update does nothing
 * until that sphere exists. Update follows one touch from a hit on the sphere, through movement,
 * to release. It turns finger movement into rotation scaled to a base screen size, and can slide
 * the camera up and down. Changing animation can also fix the tilt and zoom the camera out,
 * depending on cameraType_.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeroModelViewObject : MonoBehaviour {
	/// <summary>
	/// Update uses this fixed X tilt instead of the dragged one while isMotionEuler_ is set.
	/// </summary>
	private const float motionModelEuler_ = -45f;				// モーション有りのドラゴン視野角
	private const float motionCameraRatio_ = 1.1f;				// モーション有りのドラゴンのカメラズーム率

	[SerializeField] private Camera modelCamera_ = null;
	[SerializeField] private float topAddCameraPos_ = 0f;		// 上カメラY軸オフセット
	[SerializeField] private float bottomAddCameraPos_ = 0f;	// 下カメラY軸オフセット
	/// <summary>
	/// For each suffix, the first animation state whose name ends with it is collected, so this
	/// order sets the play order. Index 0 is played on load and is the one changeMotionCamera
	/// treats as the default camera.
	/// </summary>
	[SerializeField] private string[] animEndWithNumbers_;		// 対象アニメーションの末尾に付いている数値
	[SerializeField] private CameraType cameraType_ = CameraType.Fixed;	// カメラ挙動[0]:固定、[1]:上下移動、[2]:モーションによって異なる挙動

	public enum CameraType : int {
		Fixed 			= 0,	// 挙動なし
		SlideUpDown 	= 1,	// 上下に移動
		FittingMotion 	= 2,	// モーションによって挙動を変える
	}
	private GameObject modelObj_ = null;
	private SphereCollider modelHitSphereColider_ = null;
	private float minXRot_ = 0f;
	private float maxXRot_ = 0f;
	private float pivotYOffset_ = 0f;

	/// <summary>
	/// Running vertical camera offset that moves opposite to the X rotation input; it is clamped
	/// and applied only in SlideUpDown mode.
	/// </summary>
	private float addCameraY_ = 0f;
	private Vector3 cameraBasePos_= Vector3.zero;
	private float cameraBaseSize_ = 0.0f;
	/// <summary>
	/// True while no drag is in progress; false from a touch that began on the sphere until release
	/// or until the finger leaves the sphere.
	/// </summary>
	private bool isModelIdele_ = true;
	private bool isMotionEuler_ = false;						// 視野角

	private List<string> animNames_ = new List<string>();		// アニメーション情報
	private int animIndex_ = 0;									// 表示中のアニメーションINDEX
	private Animation anim_;

	private Vector3 oldMousePos_ = Vector3.zero;
	private Vector3 startPos_ = Vector3.zero;
	private Vector3 modelRotEuler_ = Vector3.zero;

	/// <summary>
	/// モデル情報取得
	/// </summary>
	/// <value>The object of the model.</value>
	public GameObject ModelObject
	{
		get
		{
			return modelObj_;
		}
	}

	/// <summary>
	/// 竜モデル情報設定
	/// </summary>
	/// <param name="dragonId">Dragon identifier.</param>
	public void setHeroModel( string dragonId )
	{
		// fieldから持ってくる
		DragonTableAccessor dragonTable_ = Singleton<DragonTableAccessor>.Instance;
		
		// モデルの取得
		MonsterTableAccessor monsterTable_ = Singleton<MonsterTableAccessor>.Instance;
		// Two table lookups map the hero id to a monster id and then to the model resource name.
		string monsterId_ = monsterTable_.getMapModel( dragonTable_.getMonstart_id(dragonId) );

		// モデルの取得
		GameObject modelRes_;
		modelRes_ = SceneResources.load<GameObject>(monsterId_);

		if (modelRes_ != null)
		{
			// モデル設定
			modelObj_ = Instantiate( modelRes_ ) as GameObject;
			modelObj_.transform.parent = transform;
			modelObj_.transform.localPosition = new Vector3(
				dragonTable_.getModelOffsetXPos( dragonId ),
				dragonTable_.getModelOffsetYPos( dragonId ),
				0.0f
			);

			// 拡大率
			float scale = dragonTable_.getModelScale( dragonId );
			// Scales below 1 are raised to 1, e.g. 0.8 becomes 1.0; larger values are kept.
			scale = Mathf.Max( scale, 1.0f );
			modelObj_.transform.localScale = new Vector3( scale, scale, scale );

			// 最初の角度
			minXRot_ = dragonTable_.getModelXRotMinDeg( dragonId );
			maxXRot_ = dragonTable_.getModelXRotMaxDeg( dragonId );
			// The starting tilt is the middle of the allowed range, e.g. min 10 and max 30 give
			// 20, with a starting yaw of 200.
			float xRotPow = ( minXRot_ + maxXRot_ ) / 2.0f;
			modelRotEuler_ = new Vector3( xRotPow,200.0f,0.0f );
			modelObj_.transform.localRotation = Quaternion.Euler( modelRotEuler_ );

			// 回転の軸になるY座標を調整
			pivotYOffset_ = dragonTable_.getModelRotPivotYOffset( dragonId );

			// あたり判定
			modelHitSphereColider_ = modelObj_.AddComponent<SphereCollider>();
			modelHitSphereColider_.center = new Vector3(
				0.0f,
				dragonTable_.getModelTouchOffsetYPos(dragonId),
				0.0f
			);
			modelHitSphereColider_.radius = dragonTable_.getModelTouchRadius(dragonId);
		}

		// Stops if the resource did not load and no model exists from an earlier call, since
		// everything below needs modelObj_.
		if (modelObj_ == null)
		{
			return;
		}

		// Reached only when a model object exists, so modelObj_ is non-null here.
		AvatarBuilder builder_ = modelObj_.GetComponent<AvatarBuilder>();
		if (builder_ != null) {
			anim_ = builder_.SkeletonAnimation;
		}
		else {
			// Without an AvatarBuilder, the Animation is searched under the model's first child,
			// so the prefab needs at least one child.
			anim_ = modelObj_.transform.GetChild(0).GetComponentInChildren<Animation>();
		}
		animNames_ = new List<string>();
		// The break keeps at most one match per suffix, and a suffix with no match adds nothing.
		foreach (string endName_ in animEndWithNumbers_ )
		{
			foreach( AnimationState animState_ in anim_ )
			{
				if (animState_.name.EndsWith(endName_))
				{
					animNames_.Add(animState_.name);
					break;
				}
			}
		}
		animIndex_ = 0;
		// Requires that at least one suffix matched, otherwise the list is empty at index 0.
		anim_.Play(animNames_[animIndex_]);

		// デフォルトカメラ取得
		if( modelCamera_ == null )
		{
			modelCamera_ = Camera.main;
		}
		// Captured once here: SlideUpDown offsets and FittingMotion zoom are both applied relative
		// to these base values.
		cameraBasePos_ = modelCamera_.transform.position;
		cameraBaseSize_ = modelCamera_.orthographicSize;
	}

	/// <summary>
	/// 毎フレーム呼び出しで指タッチ判定
	/// </summary>
	private void Update()
	{
		// コライダ宣言
		SphereCollider hitSphereColi_ = modelHitSphereColider_;
		if( hitSphereColi_ == null )
		{
			return;
		}

		// マウスの移動量
		Vector3 rotVelocity_ = Vector3.zero;
		RaycastHit hit_;

		// 指タッチ管理
		if( Input.touchCount == 1 )
		{
			Touch touch_ = Input.touches[0];

			if (isModelIdele_)
			{
				// A drag starts only when a touch begins over the model's sphere and not over any
				// UI.
				if( touch_.phase == TouchPhase.Began &&
					!UIManager.instance.DidAnyPointerHitUI() &&
					hitSphereColi_ != null &&
					hitSphereColi_.Raycast( modelCamera_.ScreenPointToRay( touch_.position ), out hit_, Mathf.Infinity ) )
				{
					isModelIdele_ = false;
					oldMousePos_ = new Vector3( touch_.position.x, touch_.position.y, 0.0f );
					startPos_ = oldMousePos_;
				}
			}
			else
			{
				// Touching
				if( touch_.phase == TouchPhase.Moved )
				{
					if( hitSphereColi_ != null )
					{
						// Moving off the sphere ends the drag; later movement is ignored until a
						// new touch begins on the model.
						if( !hitSphereColi_.Raycast( modelCamera_.ScreenPointToRay( touch_.position ), out hit_, Mathf.Infinity ) )
						{
							isModelIdele_ = true;
						}
						else
						{
							Vector3 newMousePos_ = new Vector3( touch_.position.x, touch_.position.y, 0.0f );
							Vector3 move_ = newMousePos_ - oldMousePos_;
							// Vertical finger movement tilts around X, and horizontal movement
							// turns around Y with the sign flipped, e.g. moving 10 px right gives
							// -10 yaw.
							rotVelocity_ = new Vector3( move_.y, -move_.x, 0.0f );
							oldMousePos_ = newMousePos_;
						}
					}
				}

				// Touch End
				if( touch_.phase == TouchPhase.Ended )
				{
					if( !isModelIdele_ )
					{
						// oldMousePos_ changes only on Moved phases. If the distance from the
						// start stays under dragThreshold (e.g. 15 px against 20), the touch
						// counts as a tap and advances the animation.
						Vector3 delta_ = startPos_ - oldMousePos_;
						if( delta_.sqrMagnitude < UIManager.instance.dragThreshold * UIManager.instance.dragThreshold )
						{
							toNextAnim();
						}
					}

					isModelIdele_ = true;
				}
			}
		}

		// 移動量から見かけ上の解像度補正
		Vector3 temp_ = new Vector3(
							rotVelocity_.x * ( (float)Configs.baseScreenHeight_g / (float)Screen.height ),
							rotVelocity_.y * ( (float)Configs.baseScreenWidth_g / (float)Screen.width ),
							0.0f
						);
		// Movement is scaled by base size over actual screen size, e.g. base height 960 on a 1920
		// screen halves the tilt. This also runs every frame with no touch, adding zero.
		modelRotEuler_ += temp_;

		// カメラ追い込み処理
		addCameraY_ -= temp_.x;

		// 回転可動域制限
		modelRotEuler_.x = Mathf.Clamp( modelRotEuler_.x, minXRot_, maxXRot_ );

		// Shifts up along local Y, rotates, then shifts back along the new local Y, so the model
		// turns about a point raised by pivotYOffset_ rather than its origin.
		modelObj_.transform.Translate( 0.0f, pivotYOffset_, 0.0f );

		// X軸に対する回転
		modelObj_.transform.localRotation = Quaternion.Euler( (isMotionEuler_ == false) ? modelRotEuler_.x : motionModelEuler_, 0.0f, 0.0f );

		// Y軸に対する回転
		modelObj_.transform.localRotation *= Quaternion.Euler( 0.0f, modelRotEuler_.y, 0.0f );
			
		modelObj_.transform.Translate( 0.0f, -pivotYOffset_, 0.0f );

		// カメラの追い込み
		if( cameraType_ == CameraType.SlideUpDown )
		{
			// The top offset is the clamp minimum and the bottom offset the maximum.
			addCameraY_ = Mathf.Clamp( addCameraY_, topAddCameraPos_, bottomAddCameraPos_ );
			modelCamera_.transform.position = cameraBasePos_ + Vector3.up * addCameraY_;
		}
	}

	/// <summary>
	/// 視野角とカメラズーム変更
	/// </summary>
	private void changeMotionCamera()
	{
		// Any animation after the first fixes the tilt and zooms out by 1.1, e.g. size 5 becomes
		// 5.5; the first animation restores the base size.
		if (animIndex_ > 0)
		{
			isMotionEuler_ = true;
			modelCamera_.orthographicSize = cameraBaseSize_ * motionCameraRatio_;
		}
		else
		{
			isMotionEuler_ = false;
			modelCamera_.orthographicSize = cameraBaseSize_;
		}
	}

	/// <summary>
	/// 次のアニメーションへ
	/// </summary>
	private void toNextAnim()
	{
		animIndex_ += 1;
		// Wraps back to the first animation after the last one.
		if( animIndex_ >= animNames_.Count )
		{
			animIndex_ = 0;
		}
		// Every animation is forced to loop before playing, so it keeps running until the next
		// tap.
		if( anim_[animNames_[animIndex_]].wrapMode != WrapMode.Loop )
		{
			anim_[animNames_[animIndex_]].wrapMode = WrapMode.Loop;
		}
		anim_.Play(animNames_[animIndex_]);

		if( cameraType_ == CameraType.FittingMotion )
		{
			changeMotionCamera();
		}
	}

	/// <summary>
	/// 前のアニメーションへ
	/// </summary>
	private void toPrevAnim()
	{
		animIndex_ -= 1;
		// Wraps to the last animation when stepping back past the first.
		if( animIndex_ < 0 )
		{
			animIndex_ = animNames_.Count - 1;
		}
		if( anim_[ animNames_[ animIndex_ ] ].wrapMode != WrapMode.Loop )
		{
			anim_[ animNames_[ animIndex_ ] ].wrapMode = WrapMode.Loop;
		}
		anim_.Play(animNames_[ animIndex_ ]);

		if( cameraType_ == CameraType.FittingMotion )
		{
			changeMotionCamera();
		}
	}
}
