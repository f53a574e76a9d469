/*
 * Shows announcements in a scroll list and hands row taps to the top menu. createList instantiates
 * one AnnounceObject per item, wires its tap to toInfomation, which forwards to
 * EtceteraTopMenu.toInfomation, and colors the row by its seen state. When no rows result, an
 * empty-list message is shown. onClose destroys every row.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// お知らせを表示するクラス
public class miniAnnounceRoot : MonoBehaviour
{
    private const bool LobiEnabled_g = false;

    [SerializeField]
    private UIScrollList scrollList_;
    [SerializeField]
	private ScrollListSlider slider_;
    [SerializeField]
    private SpriteText emptyText_;
	[SerializeField]
	private EtceteraTopMenu topMenu_;

    [SerializeField] private UIButton famiWikiButton_;
    [SerializeField] private UIButton gamyWikiButton_;
    [SerializeField] private UIButton lobiButton_;

    [SerializeField] private SpriteText noticeInfo_;

    private List<AnnounceItem> items_;

    private GameObject announceObject_;

    public IEnumerator onStart( Hashtable initHash )
    {
		yield break;
    }

	/// <summary>
	/// Same rule as EtceteraTopMenu.updateColor: only a seen flag of exactly "false" gives the
	/// tinted background.
	/// </summary>
	private void updateColor(AnnounceItem a ,AnnounceObject b)
	{
		HudNewMarkerManager hudInstance = Singleton <HudNewMarkerManager>.Instance;
		if(hudInstance.getnewsBeSeen(a.Id) == "false"){
			b.BgButton_.SetColor(new Color(1f,0.94f,0.78f,1f));
		}else{
			b.BgButton_.SetColor(Color.white);
		}
	}
	
    private void createList(List<AnnounceItem> items)
    {
        foreach (var a in items)
        {
            // UIScrollList に登録されるインスタンスは GameObject じゃないとダメ
            AnnounceObject b_gameObject = Instantiate(announceObject_).GetComponent<AnnounceObject>();
			b_gameObject.setup(a, toInfomation);
			updateColor(a, b_gameObject);
			scrollList_.AddItem(b_gameObject.gameObject);
        }
		scrollList_.slider.GetComponent<ScrollListSlider>().calcSize();
        // Checked after the rows are added, so an empty input list leads to the empty-announcement
        // message.
        if (scrollList_.Count == 0)
        {
            emptyText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Empty_Announce");
        }
    }

    private void clearList()
    {
        // コンポーネントを破棄する必要があるので、Destory してから ClearList を呼んで
        // ツリーから外します
        for (int i = 0; i < scrollList_.Count; i++)
        {
            AnnounceObject comp = scrollList_.GetItem(i).gameObject.GetComponent<AnnounceObject>();
            Destroy(comp.gameObject);
        }
        scrollList_.ClearList(false);
    }

	public IEnumerator onClose()
	{
		clearList ();
		yield break;
	}

	/// <summary>
	/// Passed to each row in createList; if topMenu_ is not assigned in the inspector, this call
	/// throws.
	/// </summary>
	private void toInfomation(AnnounceItem item, AnnounceObject b)
	{

		topMenu_.toInfomation (item, b);
	}

}
