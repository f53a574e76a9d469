/*
 * Sizes and places two mask buttons that cover the screen above and below a visible band, each
 * anchored under its own root transform. The roots' world Y positions mark the band's edges, which
 * the two properties expose. The parameterless setMask uses the serialized masks, and the other
 * overload accepts any pair. Each mask's height is half the screen height minus the root's
 * vertical distance from the main camera.
 */
using UnityEngine;


// ギルドUIの切り抜きレンダリング用ビュー(暗転有り)
public class GuildBgPanel : MonoBehaviour
{
    #region SerializeField
    [SerializeField]
    private Transform topMaskRoot_;
    [SerializeField]
    private Transform bottomMaskRoot_;
    [SerializeField]
    private BTButton topMask_;
    [SerializeField]
    private BTButton bottomMask_;
    [SerializeField]
    private Transform topRightPanel_;
    [SerializeField]
    private Transform topLeftPanel_;
    #endregion

    //上部の暗転エリアの境界線
    public float viewableAreaTop
    {
        get
        {
            // Reads the root's world Y, so the value follows the root wherever it is moved in the
            // scene.
            return topMaskRoot_.transform.position.y;
        }
    }

    //下部の暗転エリアの境界線
    public float viewableAreaBottom
    {
        get
        {
            return bottomMaskRoot_.transform.position.y;
        }
    }

    public void setMask()
    {
        setMask(topMask_, bottomMask_);
    }
    
    // マスク作成
    public void setMask(BTButton topMask, BTButton bottomMask)
    {
        // Camera position and screen half-sizes are read once per call, so the masks match the
        // layout at the moment of the call.
        var mainCameraPos = Camera.main.transform.position;
        var heightHalf = ServiceLocator<HudRoot>.Instance.ScreenHeightHalf;
        var widthHalf = ServiceLocator<HudRoot>.Instance.ScreenWidthHalf;

        // topMask
        if (null != topMaskRoot_ && null != topMask) {
            topMask.transform.parent = topMaskRoot_;
            topMask.transform.localPosition = new Vector3(0,0,1);
            // Example: a half height of 480 with the mask 300 above the camera gives 180, the
            // strip from the root to the screen edge.
            var topMaskHeight = heightHalf - Mathf.Abs(topMask.transform.position.y - mainCameraPos.y);
            topMask.topLeftBorder.y = topMaskHeight;
            var topMaskWidth = topMask.width;

            // 横幅左右のブラックを乗せる
            if (null != topRightPanel_ && null != topLeftPanel_)
            {
                topRightPanel_.parent = topMaskRoot_;
                topLeftPanel_.parent = topMaskRoot_;
                // The side panels sit at the two screen edges at the mask's height, and the mask
                // then widens to the full screen width.
                topRightPanel_.localPosition = new Vector3(widthHalf,topMaskHeight,-1);
                topLeftPanel_.localPosition = new Vector3(-widthHalf,topMaskHeight,-1);
                topMaskWidth = widthHalf * 2;
            }

            topMask.SetSize(topMaskWidth, topMaskHeight);
            topMask.CalcSize();
        }

        // bottomMask
        if (null != bottomMaskRoot_ && null != bottomMask)
        {
            bottomMask.transform.parent = bottomMaskRoot_;
            bottomMask.transform.localPosition = new Vector3(0, 0, 1);
            var bottomMaskHeight = heightHalf - Mathf.Abs(bottomMask.transform.position.y - mainCameraPos.y);
            bottomMask.bottomRightBorder.y = bottomMaskHeight;
            // The bottom mask always takes the full screen width and gets no side panels.
            bottomMask.SetSize(widthHalf * 2, bottomMaskHeight);
            bottomMask.CalcSize();
        }
    }
}
