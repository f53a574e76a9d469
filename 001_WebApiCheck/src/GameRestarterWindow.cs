/*
 * Fills in a modal window's title, body and button, and stretches the mask button over the screen.
 * It hides every WebViewObject, then scales the window in over three frames. The OK button runs
 * the caller's callback, restores input blocking, shows the web views again, scales out and
 * destroys the window. Until closing starts, Update forces blockInput off every frame.
 */
using UnityEngine;
using System.Collections;

public class GameRestarterWindow : MonoBehaviour
{
    [SerializeField]
    private SpriteText titleText_;
    [SerializeField]
    private SpriteText bodyText_;
    [SerializeField]
    private UIButton okButton_;
    [SerializeField]
    private UIButton maskButton_;

    [SerializeField]
    private Transform scaleRoot_;

    private bool isClosing = false;

    private readonly int scaleFrame_ = 3;

    public IEnumerator setup(string title, string body, string buttonText, Vector2 screenSize, System.Action callback)
    {
        titleText_.Text = title;
        bodyText_.Text = body;
        okButton_.Text = buttonText;

        maskButton_.SetSize(screenSize.x, screenSize.y);
        maskButton_.CalcSize();

        isClosing = false;

        // Captured before this window changes blockInput, so OK can restore it.
        var displayBlockInputState = UIManager.instance.blockInput;

        //WebViewObject
        WebViewObject[] webView = GameObject.FindObjectsOfType<WebViewObject>();
        if (null != webView && webView.Length > 0)
        {
            for (int i = 0; i < webView.Length; ++i)
            {
                webView[i].SetVisibility(false);
            }
        }

        //ボタンのテクスチャ等は見てわからないのでサウンド再生する。
        HudUtil.setButtonDelegate(okButton_, "nt_sys_000", () =>
        {
            if (null != callback)
            {
                callback();
            }
            {
                //Signal変更
                int lockCount = UIManager.instance.InputLockCount;
                // Input blocking returns to its earlier value when no input locks are held (count
                // 0 or less); otherwise it is set to false.
                UIManager.instance.blockInput = (0 >= lockCount) ? displayBlockInputState : false;
            }

            //WebViewObject
            if (null != webView && webView.Length > 0)
            {
                for (int i = 0; i < webView.Length; ++i)
                {
                    webView[i].SetVisibility(true);
                }
            }
            
            close();
        }
        , false);

        // The caller's coroutine drives windowScale by hand, so setup returns only after the
        // scale-in finishes.
        UIManager.instance.enabled = true;
        UIManager.instance.blockInput = false;

        var scaling = windowScale(0, 1);
        while (scaling.MoveNext())
        {
            yield return scaling.Current;
        }
    }

    private IEnumerator windowScale(float start, float end)
    {
        var vecOne = Vector3.one;

        scaleRoot_.localScale = start * vecOne;
        int frameCount = 0;
        while (frameCount < scaleFrame_)
        {
            ++frameCount;

            if (null != scaleRoot_)
            {
                // With three frames the scale goes to 0.333, 0.667 and then 1.0 of the way from
                // start to end.
                scaleRoot_.localScale = Mathf.Lerp(start, end, (float)frameCount / scaleFrame_) * vecOne;
            }

            yield return null;
        }

        // Sets the exact end value so rounding cannot leave the window slightly off.
        if (null != scaleRoot_)
        {
            scaleRoot_.localScale = end * vecOne;
        }
    }

    private IEnumerator closeRoutine()
    {
        var scaling = windowScale(1, 0);
        while (scaling.MoveNext())
        {
            yield return scaling.Current;
        }

        // Destroys the window only after the scale-out has finished.
        GameObject.Destroy(gameObject);
    }

    private void close()
    {
        isClosing = true;

        StartCoroutine(closeRoutine());
    }

    private void Update()
    {
        if ((null != UIManager.instance) && !isClosing)
        {
            // MyHomeで最前面で blockInput とかしているので強制的に戻す
            UIManager.instance.blockInput = false;
        }
    }
}
