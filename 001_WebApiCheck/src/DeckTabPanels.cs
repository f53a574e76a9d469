/*
 * Shows a colored panel and a name for the current deck. Panels are indexed by color id. Names and
 * colors are stored per deck at DeckId - 1, in lists sized on first use to the normal deck
 * maximum. manualStart hides every panel and makes deck 1 current. setDeckName and setColor fill
 * the lists, and changePanel swaps the active panel and the name. Colors can also be saved to and
 * read from PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DeckTabPanels : MonoBehaviour
{
    /// <summary>
    /// デッキ選択時のコールバック関数
    /// </summary>
    public Action<int, bool> Callback { private get; set; }

    /// <summary>
    /// デッキの選択パネルの色定義
    /// </summary>
    public enum ColorId
    {
        White = 0,
        Pink,
        Orange,
        Green,
        Blue,
        Gray,
    }

    // UIパネル保持用配列
    [SerializeField]
    private UIPanel[] panels_;

    [SerializeField]
    private TextMesh deckName_;
    /// <summary>
    /// デッキ名
    /// </summary>
    private List<string> deckNameList_;

    /// <summary>
    /// デッキの色ID
    /// </summary>
    private List<int> panelColorIdList_;


    /// <summary>
    /// 現在のデッキID
    /// </summary>
    private int curDeckId_ = 0;
    private bool isStarted_ = false;

    /// <summary>
    /// 初期化を行う
    /// バトルレディシーンなどで create() 以前に色をセットしたいのでコール。
    /// </summary>
    public void manualStart()
    {
        // Start also calls this, so the guard stops a second call from hiding panels that are
        // already showing.
        if (isStarted_)
        {
            return;
        }
        isStarted_ = true;
        for (int i = 0; i < panels_.Length; ++i)
        {
            panels_[i].gameObject.SetActive(false);
        }

        curDeckId_ = 1;
    }

    // Use this for initialization
    void Start()
    {
        manualStart();
    }

    /// <summary>
    /// 名前を変更する
    /// </summary>
    /// <param name="deckId"></param>
    public void setDeckName(int deckId, string name)
    {
        if (deckNameList_ == null)
        {
            deckNameList_= new List<string>();

            for (int i = 0; i < summonMonsterCache.GetDeckMax(summonMonsterCache.DeckKind.Normal); i++)
            {
                deckNameList_.Add(string.Empty);
            }
        }

        // deckId is 1-based, so deck 1 writes slot 0. The displayed name changes only when this
        // deck is the current one.
        deckNameList_[deckId - 1] = name;

        if (null != deckName_ && deckId == curDeckId_ )
        {
            deckName_.text = deckNameList_[deckId - 1];
        }
    }

    /// <summary>
    /// デッキの色を変更する
    /// </summary>
    /// <param name="deckId"></param>
    /// <param name="colorId"></param>
    public void setColor(int deckId, int colorId)
    {
        if (panelColorIdList_ == null)
        {
            panelColorIdList_ = new List<int>();

            for (int i = 0; i < summonMonsterCache.GetDeckMax(summonMonsterCache.DeckKind.Normal); i++)
            {
                panelColorIdList_.Add(0);
            }
        }

        // 変更前の色が現在のデッキであったら
        int beforeColorId = panelColorIdList_[deckId - 1];

        panelColorIdList_[deckId - 1] = colorId;

        if ( deckId == curDeckId_ )
        {
            panels_[beforeColorId].gameObject.SetActive(false);
            panels_[colorId].gameObject.SetActive(true);
        }
    }

    public void selectTab(int deckId)
    {
    }

    public void changePanel(int deckId)
    {
        // Both lists must already hold entries for the current deck and the target deck. This
        // method reads them directly and does not size them the way setDeckName and setColor do.
        this.panels_[panelColorIdList_[curDeckId_ - 1]].gameObject.SetActive(false);
        this.panels_[panelColorIdList_[deckId - 1]].gameObject.SetActive(true);
        deckName_.text = deckNameList_[deckId - 1];

        curDeckId_ = deckId;
    }
    /// <summary>
    /// メッセージテーブルから名前を変更する
    /// </summary>
    /// <param name="messageTalbeId"></param>
    public void changeDeckName(string messageTalbeId)
    {
        if (null == messageTalbeId)
        {
            this.deckName_.text = string.Empty;
        }
        else
        {
            var accessor = Singleton<MessageTableAccessor>.Instance;
            this.deckName_.text = accessor.getMessage(messageTalbeId);
        }
    }

    public void clear()
    {

    }

    private string createDeckColorKey( int index )
    {
        return "deckCol" + index.ToString();
    }

    public void setDeckColor(int index, int colorId, bool save = false)
    {
        setColor(index, colorId);

        if ( save )
        {
            // With save set, the color id is also written under "deckCol" plus the deck id and
            // flushed at once.
            PlayerPrefs.SetInt(createDeckColorKey( index ), colorId );
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// デッキの色のインデックス（カラーIDではない）から色を取得する。
    /// </summary>
    /// <param name="index">デッキID</param>
    /// <returns></returns>
    public int getDeckColor(int index)
    {
        // A deck with no saved color falls back to getDefaultColor.
        return PlayerPrefs.GetInt(createDeckColorKey(index), getDefaultColor(index));
    }

    public int getDefaultColor(int index)
    {
        // Cycles through the six ColorId names. Deck 7 gives 7 % 6 = 1, which is Pink, and deck 6
        // gives 0, which is White.
        return index % System.Enum.GetNames(typeof(ColorId)).Length;
    }
}
