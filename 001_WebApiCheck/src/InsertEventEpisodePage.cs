/*
 * Shows an episode page for the insert event sequencer: a full-screen mask, animated word items, a
 * boss icon and an elocution button. setPage() must run first, because it stores the sequencer and
 * creates the item list. Each action gets its completion callback from the sequencer and runs as a
 * routine on the sequencer's FrameTaskMng_. setPageEneble(true) shows the page at once, sentences
 * and sprites set isRunning_ while they animate, and setPageEneble(false) waits for that flag to
 * clear, hides the page and destroys the spawned words.
 */
using System.Collections.Generic;
using UnityEngine;

public class InsertEventEpisodePage : MonoBehaviour
{
    [SerializeField]
    private UIButton mask_;

    [SerializeField]
    private WordAnimItem episodeTitle_;

    [SerializeField]
    private WordAnimItem episodeWord_;

    [SerializeField]
    private WordAnimItem bottomWord_;

    [SerializeField]
    private SimpleSprite bossIcon_;

    [SerializeField]
    private UIButton elocution_;

    [SerializeField]
    private SpriteText elocutionText_;

    /// <summary>
    /// Source of every completion callback and of the frame task manager that runs this page's
    /// routines.
    /// </summary>
    private InsertEventSequencer sequencer_;

    /// <summary>
    /// Word objects cloned by setSentenceCoro, destroyed when the page is hidden.
    /// </summary>
    private List<GameObject> items_;
    /// <summary>
    /// One flag shared by the sentence and sprite routines; hiding the page waits until it reads
    /// false.
    /// </summary>
    private bool isRunning_;

    /// <summary>
    /// The page stays inactive after this until setPageEneble(true) is called.
    /// </summary>
    public void setPage(InsertEventSequencer sequence)
    {
        var hudRoot = ServiceLocator<HudRoot>.Instance;
        var width = hudRoot.ScreenWidthHalf * 2;
        var height = hudRoot.ScreenHeightHalf * 2;

        // Both the page mask and the loaded mask canvas are sized to the full screen, twice the
        // half extents.
        mask_.SetSize(width, height);
        mask_.CalcSize();

        // The mask canvas sits at local z 1 under this page.
        var maskCanvasObj = Instantiate<GameObject>(SceneResources.load<GameObject>("globalAssets.unity3d", "mask"));
        maskCanvasObj.transform.parent        = transform;
        maskCanvasObj.transform.localPosition = Vector3.forward;
        maskCanvasObj.transform.localScale    = Vector3.one;

        var backButton = maskCanvasObj.GetComponent<UIButton>();
        backButton.SetSize(width, height);
        backButton.CalcSize();

        this.gameObject.SetActive(false);

        // 初期化
        sequencer_  = sequence;
        items_      = new List<GameObject>();

        elocution_.gameObject.SetActive(false);
        // Pressing the elocution button plays sound "nt_sys_000" and passes control back through
        // the sequencer's current callback.
        HudUtil.setButtonDelegate(elocution_, "nt_sys_000", () =>
        {
            var callback = sequencer_.getCallback();
            if (null != callback)
            {
                callback();
            }
        }, false);
    }

    //ページを表示できるかどうかのＳＥＴ
    public void setPageEneble(bool enable)
    {
        // The callback is taken before the branch; the enable path calls it without a null check.
        var callback = sequencer_.getCallback();

        if (enable)
        {
            //出す前に黒い画面を真っ黒にして表示する
            var maskColor = mask_.Color;
            maskColor.a = 1.0f;
            mask_.Color = maskColor;
            this.gameObject.SetActive(enable);
            // Showing the page completes at once, while hiding finishes later in
            // waitForAnimTimeOver.
            callback();
        }
        else
        {
            // The hide is deferred so any running sentence or sprite animation ends first.
            sequencer_.FrameTaskMng_.addRoutineTask(waitForAnimTimeOver(callback));
        }
    }

    /// <summary>
    /// Only shows the button and its text; the sequencer resumes when the button is pressed.
    /// </summary>
    public void setElocution(string wordSysMsg)
    {
        elocution_.gameObject.SetActive(true);
        elocutionText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage(wordSysMsg);
    }

    //文を設置する（今は単語のみ対応）
    public void setSentence(string wordSysMsg, int xPos, int yPos, int frameOneWord, int waitFrame, float size)
    {
        // This callback is captured now and passed to the routine, unlike setSpriteCoro, which
        // asks the sequencer again when it ends.
        var callback = sequencer_.getCallback();
        isRunning_ = true;

        var episodeTitleText_ = string.Empty;
        // An empty key skips the message table lookup and animates empty text.
        if (wordSysMsg != string.Empty)
        {
            episodeTitleText_ = Singleton<MessageTableAccessor>.Instance.getMessage(wordSysMsg);
        }

        // Items are placed at local z -1, in front of the mask canvas at z 1.
        var localPos = new Vector3(xPos, yPos, -1);
        sequencer_.FrameTaskMng_.addRoutineTask(setSentenceCoro(callback, episodeTitleText_, localPos, frameOneWord, waitFrame, size));
    }

    //写真を映す
    public void setSprite(string imgName,int xPos,int yPos,int waitFrame)
    {
        // The icon starts fully transparent so the routine can fade it in.
        bossIcon_.transform.localPosition = new Vector3(xPos, yPos, -1);
        bossIcon_.Color = new Color(1, 1, 1, 0);

        var questUvCache = ServiceLocator<QuestUvCache>.Instance;
        var selectType   = QuestUvCache.SelectType.None;

        // The UV rectangle for imgName also gives the icon its size in pixels.
        Rect rec = questUvCache.getUvCoords(selectType, imgName);
        bossIcon_.SetMaterial(questUvCache.getMaterial(selectType, imgName));
        bossIcon_.SetSize(rec.width, rec.height);
        bossIcon_.SetUVsFromPixelCoords(rec);
        isRunning_ = true;
        sequencer_.FrameTaskMng_.addRoutineTask(setSpriteCoro(this.bossIcon_, waitFrame));
    }

    //写真を映す
    private System.Collections.IEnumerator setSpriteCoro(SimpleSprite img,int waitFrame)
    {
        // Fades the icon in over 40 frames, waits waitFrame more, then notifies the sequencer if a
        // callback is set.
        Color tmp = ColorTmp.White;
        tmp.a = 0.0f;
        float time = .0f;
        img.Color = tmp;

        // 40 frames at the fixed 60 per second is about 0.67 s.
        float iconWaitTime = convertFrameToSec(40);

        while (time <= iconWaitTime)
        {
            time += Time.deltaTime;
            // Alpha rises by deltaTime over the fade length, so it reaches about 1 when the loop
            // ends.
            tmp.a = tmp.a + Time.deltaTime / iconWaitTime;
            img.Color = tmp;
            yield return null;
        }

        // The wait ends once the time passes waitFrame/60; waitFrame 90 waits just over 1.5 s.
        bool isfinished = false;
        time = 0f;
        while (!isfinished)
        {
            time += Time.deltaTime;
            if (time > convertFrameToSec(waitFrame))
            {
                isfinished = true;
            }
            yield return null;
        }

        while (!isfinished)
        {
            yield return null;
        }

        // Cleared before the callback, so a pending hide can go on.
        isRunning_ = false;

        var callback = sequencer_.getCallback();
        //処理終了通知
        if (null != callback)
        {
            callback();
        }
    }

    private System.Collections.IEnumerator waitForAnimTimeOver(System.Action callback)
    {
        // Polls each frame until no sentence or sprite routine is marked running.
        while (isRunning_)
        {
            yield return null;
        }

        this.gameObject.SetActive(false);

        int itemCnt = items_.Count;
        isRunning_ = false;
        // Each word is detached from the page before Destroy.
        for (int i = 0; i < itemCnt; ++i)
        {
            //レイアウトのリストから親子関係を外してメモリを解放する
            items_[i].gameObject.transform.parent = null;
            Destroy(items_[i]);
        }

        items_.Clear();
        // The icon is hidden by setting its size to 0, not by deactivating it.
        bossIcon_.SetSize(0, 0);

        elocution_.gameObject.SetActive(false);

        // Invoked without a null check; this is the callback taken in setPageEneble(false).
        callback();
    }

    //文を設置するコルーチン
    System.Collections.IEnumerator setSentenceCoro(System.Action callback, string episodeTitleText, Vector3 pos, int fameOneWord, int waitFrame, float size)
    {
        isRunning_ = true;
        // Clones the episodeWord_ template; the clone is recorded in items_ for later cleanup.
        GameObject word = Instantiate(episodeWord_.gameObject) as GameObject;
        items_.Add(word);
        WordAnimItem wordAnim = word.GetComponent<WordAnimItem>();
        wordAnim.transform.parent = transform;
        wordAnim.transform.localPosition = pos;
        wordAnim.transform.localScale = new Vector3(size, size, 1);
        wordAnim.init(episodeTitleText, WordAnimItem.wordType.FadeAll, fameOneWord);
        bool isfinished = false;

        // The word animation is started with this component's StartCoroutine, so the page must be
        // active at that point; it runs outside FrameTaskMng_.
        StartCoroutine(wordAnim.startAnim(() => { isfinished = true; }));

        while (!isfinished)
        {
            yield return null;
        }

        isfinished = false;

        // After the word animation, waits waitFrame frames converted to seconds before finishing.
        float time = .0f;

        while (!isfinished)
        {
            time += Time.deltaTime;
            if (time > convertFrameToSec(waitFrame))
            {
                isfinished = true;
            }
            yield return null;
        }

        while (!isfinished)
        {
            yield return null;
        }

        isRunning_ = false;

        // Called without a null check; it may be null if the sequencer had no callback when
        // setSentence ran.
        callback();

        yield break;
    }

    /// <summary>
    /// Assumes a fixed 60 frames per second, whatever the real frame rate; 30 frames gives 0.5 s.
    /// </summary>
    private float convertFrameToSec(int frame)
    {
        return (float)frame/60f;
    }
}
