/*
 * Popup that shows one story entry, read from the init hash under panelDataKey_g, beneath a fixed
 * mini-ranking header message. On start, taps on the full-screen mask, the close button and the
 * Android back key all call close. The window then scales from 0 to 1 with input locked. On close,
 * the back-key action is popped and the window scales back to 0, again with input locked.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MiniRankingStoryWindow : HudScenePrefab
{
    public const string panelDataKey_g = "data";

    [SerializeField]
    private MiniRankingStoryPanel storyPanel_;
    [SerializeField]
    private Transform scaleRoot_;
    [SerializeField]
    private UIButton closeButton_;
    [SerializeField]
    private UIButton mask_;

    /// <summary>
    /// Length in seconds of both the opening and the closing scale animation.
    /// </summary>
    readonly float scaleTime_g = 0.075f;

    override protected IEnumerator onStart(Hashtable initHash)
    {
        var ha = new HashAccessor(initHash);
        var data = ha.get<MiniRankingStoryData>(panelDataKey_g);
        var headerMsg = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_MiniRanking");
        storyPanel_.setup(data, headerMsg);
 
        var root = ServiceLocator<HudRoot>.Instance;
        // The mask is sized to the full screen from the half dimensions, so a tap anywhere on it
        // closes the window.
        mask_.SetSize(root.ScreenWidthHalf * 2f, root.ScreenHeightHalf * 2f);
        mask_.CalcSize();

        HudUtil.setButtonDelegate(mask_, "nt_sys_000", () => { close(null); }, false);
        HudUtil.setButtonDelegate(closeButton_, "nt_sys_000", () => { close(null); }, false);

        // The returned id is kept so onClose can pop this exact back-key action.
        androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(() => { close(null); });

        UIManager.instance.LockInput();
        // Input stays locked until the opening scale finishes, so the window cannot be closed
        // while it is still growing.
        yield return StartCoroutine(windowScale(0f, 1f));
        UIManager.instance.UnlockInput();
	}

    override protected IEnumerator onClose()
    {
        HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);

        UIManager.instance.LockInput();
        yield return StartCoroutine(windowScale(1f, 0f));
        UIManager.instance.UnlockInput();
	}


    IEnumerator windowScale(float start, float end)
    {
        // Sets the start scale at once, so the first frame never shows the window at its previous
        // size.
        scaleRoot_.localScale = start * Vector3.one;
        float time = 0f;
        while (time < scaleTime_g)
        {
            time += Time.deltaTime;

            // On the last frame time can pass scaleTime_g. Mathf.Lerp clamps its t to the range 0
            // to 1, so the scale never overshoots end.
            scaleRoot_.transform.localScale = Mathf.Lerp(start, end, time / scaleTime_g) * Vector3.one;

            yield return null;
        }
        // Sets end exactly after the loop, so the final scale does not depend on how the last
        // frame's deltaTime fell.
        scaleRoot_.localScale = end * Vector3.one;
    }

    public void close(Hashtable hash)
	{
        onDelete(hash);
	}
}
