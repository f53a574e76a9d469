/*
 * Defines an upgrade-start error value whose IsError reports whether type_ differs from
 * string.Empty, and a camera component that holds its serialized pan, zoom and idle-motion
 * settings in data_. GetMaxZoomAmountSizeByAspect lowers the configured maximum zoom size for
 * cameras wider than the base aspect, and SqrIdleMoveSpeedMin returns the idle speed minimum
 * squared.
 */
using System;
using UnityEngine;

public struct PoliticBuildingStartUpgradeError
{
    public string type_;
    public const string typeNone_g = "";
    public const string typeNowUpgrading_g = "nowUpgrading";
    public const string typeBuildingCountOver_g = "buildingCountOver";
    public const string typeNestGradeOver_g = "nestGradeOver";
    public const string typeBuildingGradeMax_g = "buildingGradeMax";
    public const string typeNoMoney_g = "noMoney";
    public const string typeNoLabor_g = "noLabor";

    public PoliticBuildingStartUpgradeError(string type)
    {
        this.type_ = type;
    }

    public bool IsError
    {
        get
        {
            return (this.type_ != string.Empty);
        }
    }
}

public class PoliticCameraProperty : MonoBehaviour
{
    public PoliticCameraProperty.Data data_;
    /// <summary>
    /// Base aspect ratio of about 16:9; only cameras wider than this get a reduced maximum zoom
    /// size.
    /// </summary>
    private readonly float baseAspect_ = 1.7777778f;

    public float GetMaxZoomAmountSizeByAspect(Camera in_cam)
    {
        // At or below the base aspect the configured maximum is returned unchanged; above it, the
        // maximum is scaled by base/actual. For example, aspect 2.0 with the default 3460 gives
        // 3460 × 1.7778 / 2 ≈ 3075.6.
        float cameraAspect = in_cam.aspect;
        if (cameraAspect <= this.baseAspect_)
        {
            return this.data_.maxZoomAmountSize;
        }
        else
        {
            return this.data_.maxZoomAmountSize * this.baseAspect_ / in_cam.aspect;
        }
    }

    public float SqrIdleMoveSpeedMin
    {
        get
        {
            // For example, idleMoveSpeedMin 2 gives 4.
            return (this.data_.idleMoveSpeedMin * this.data_.idleMoveSpeedMin);
        }
    }

    [Serializable]
    public class Data
    {
        public float touchMoveThreshold = 16f;
        public float cameraMoveRatio = 0.5f;
        public float cameraMoveFriction = 0.92f;
        public float maxZoomAmountSize = 3460f;
        public float minZoomAmountSize = 270f;
        public float minZoomAmountMargin = 90f;
        public float limitTouchPosDistance = 0.15f;
        public bool swipeRectClampEnable = true;
        public Rect swipeRectSize = new Rect(-6140f, -3453f, 12280f, 6907f);
        public bool zoomAmountClampEnabled = true;
        public float defaultZoomSize = 1500f;
        public float bossDefaultZoomSize = 960f;
        public float zoomSpeedRate = 1f;
        public float idleZoomSpeedRate = 0.05f;
        public float maxMoveSpeed = 20f;
        public float multiTouchEndBrakeSec = 0.2f;
        public float idleMoveSpeedMin = 1f;
    }
}
