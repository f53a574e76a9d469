/*
 * Drives the political map's camera: Awake places the parent along the camera's forward axis from
 * a fixed base point and creates a simple operator, and later calls hand stepping, focusing and
 * zoom to that operator. Frame work runs only when some caller invokes update, which steps the
 * operator and then clamps the position; FixedUpdate steps it on the physics tick. Two control
 * flags are combined with AND before reaching the operator, and CurrentOperator can swap the
 * operator out.
 */
using System;
using UnityEngine;

public class PoliticMapCamera : MonoBehaviour {
    //============================================================
    // * Constant
    //============================================================
    private const float graundDistance_g = 8000;  // グラウンドまでの距離
    private const float gridSize_g = 48;  // グリッドの1辺
    private const float gridSideLength_g = 90.51f;  // グリッドの1辺の単位長

    //============================================================
    // * SerializeField
    //============================================================
    [SerializeField]
    private LannoriaRenderCore lannoriaRenderCore_ = null;

    //============================================================
    // * Variable
    //============================================================
    private Transform cachedTransform_;
    public CameraShaker cameraShaker_;

    /// <summary>
    /// Starting with an empty handler lets apply invoke it with no null check.
    /// </summary>
    public event Action<Camera> CameraChangeHandler = (Camera camera) => {};

    public PoliticCameraOperator cameraOperator_ { get; private set; }
	
    // エディター機能からの制御可能設定です
	private bool isInsertEventValidControl = true;
	/// <summary>
	/// No null check here, so setting this before Awake has created the operator would throw.
	/// </summary>
	public bool IsInsertEventValidControl {
		set {
			isInsertEventValidControl = value;
			cameraOperator_.IsValidControl = isValidControl && isInsertEventValidControl;
		}
	}

    // ゲームの状態からの制御可能設定です
	private bool isValidControl = true;
	/// <summary>
	/// Reads the operator's flag, not the stored field, so it is false until Awake has run.
	/// </summary>
	public bool IsValidControl {
		get {
            if(cameraOperator_ == null){ return false; }

            return cameraOperator_.IsValidControl;
        }
		// With no operator yet, the value is dropped rather than kept for later.
		set {
            if (cameraOperator_ != null) {
                isValidControl = value;
                cameraOperator_.IsValidControl = isValidControl && isInsertEventValidControl;
            }
		}
	}

    //============================================================
    // * MonoBehaviour function
    //============================================================
	private void Awake(){
		cachedTransform_ = transform;

        // cachedTransform_ must be set first, because getDirection reads it.
        var basePos = new Vector3(2172.24f, 0, -2172.24f);
        // The parent sits 8000 units behind basePos along forward, so looking forward from it
        // reaches basePos.
        transform.parent.localPosition = basePos + (getDirection() * -graundDistance_g);

        cameraOperator_ = new PoliticCameraSimpleOperator(this);
	}

    private void OnDestroy(){
        if(null != lannoriaRenderCore_){
            lannoriaRenderCore_.clear();
            lannoriaRenderCore_ = null;
        }
    }

    private void FixedUpdate(){
        if(null != cameraOperator_){
            cameraOperator_.fixedUpdate();
        }
    }

    /// <summary> 処理判断の大元を行います。（時点は任意で、Updateは明暗わかれるところ。）</summary>
    public void update(){
        if(!enabled){ return; }

        cameraOperator_.update();

        // A world position goes into the clamp, and the result is written as a local position.
        transform.localPosition = cameraOperator_.clampCameraLocalPos(transform.position);
    }

    public void apply(){
        CameraChangeHandler.Invoke(GetComponent<Camera>());
    }

    public void focusXZ(Vector2 worldXZ, bool isSmooth = true){
        // Keeps the current zoom while moving the focus.
        cameraOperator_.focusXZ(worldXZ, ZoomAmount, isSmooth);
    }

    public void focusXZ(Vector2 worldXZ, float zoomAmount, bool isSmooth = false){
        cameraOperator_.focusXZ(worldXZ, zoomAmount, isSmooth);
    }

    /// <summary> カメラの注視地点が地面のどこか得る。（XとZだけなので、マップの座標ヘルパーに渡す用） </summary>
    public Vector3 CameraGroundPosition {
        get {
            // Projects the camera position onto the ground at height 0.
            return PoliticUtil.toGroundPos(cachedTransform_.position, 0f);
        }
    }

    /// <summary> カメラの現在のズームを知る </summary>
    public float ZoomAmount {
        get { return cameraOperator_.ZoomAmount; }
        set { cameraOperator_.ZoomAmount = value; }
    }

    /// <summary>
    /// スクリーン座標からのワールド座標への倍率
    /// 『画面高さ/2』で単純なスクリーン座標の位置指定で使っていて
    /// 『orthographicSizeが1が倍率1』、という事を利用して作った。
    /// </summary>
    public float ScaleRatio {
        get {
            // Screen.height / 2 is integer division: height 1080 and orthographicSize 540 give 540
            // / 540 = 1 world unit per pixel, and height 1081 also gives 540.
            return (float)GetComponent<Camera>().orthographicSize / (Screen.height / 2);
        }
    }

    public Vector3 getDirection(){
        return cachedTransform_.forward;
    }

    /// <summary>
    /// The cast throws if CurrentOperator has been set to an operator of another type.
    /// </summary>
    public void forceStop(){
        ((PoliticCameraSimpleOperator)cameraOperator_).forceStop();
    }


    public PoliticCameraOperator CurrentOperator {
		// Swapping the operator does not carry over the current control flags.
		set { cameraOperator_ = value; }
        get { return cameraOperator_; }
	}
	public PoliticCameraProperty CameraProperty {
		get { return Game.Instance.PoliticCameraProperty; }
	}
}
