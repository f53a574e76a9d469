/*
 * Shows the history of entered event codes. onStart labels the screen and runs CreateList, which
 * waits for the server request in GetHistory, builds one list item per returned entry, sorts the
 * items newest first and selects the first. SetHistoryDataPanel fills the detail panel for a
 * chosen item. Under parentObj_ it keeps one monster icon and one item icon, creating each only
 * once and switching between them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EventCodeHistoryScreen : MonoBehaviour
{
    [SerializeField] private LogScrollList historyList_;
	[SerializeField] private Transform scrollListSilderMarkerObj_;
	[SerializeField] private SpriteText historyButtonText_;
	[SerializeField] private SpriteText enteredDate_;
	[SerializeField] private SpriteText enteredSerial_;
	[SerializeField] private SpriteText enteredName_;
	[SerializeField] private SpriteText descText_;
	[SerializeField] private SpriteText emptyTextLeft_;
	[SerializeField] private SpriteText emptyTextRight_;

	[SerializeField] private Transform parentObj_;
	[SerializeField] private GameObject codeObject_;

	private EventCodeListObject current_;
    private Hashtable eventHash_;

    private UnityEngine.GameObject goIcon_;
    private monsterIcon monsterIcon_;

    /// <summary>
    /// Used only as the value formatted into the history info text.
    /// </summary>
    private const int historyMaxCount_g = 200;

    /// <summary>
    /// A z of -1 places the monster icon in front of parentObj_, at the same offset that
    /// Vector3.back gives the item icon.
    /// </summary>
    private static Vector3 monsIconPos = new Vector3(0.0f, 0.0f, -1.0f);

    public IEnumerator onStart()
    {
    	MessageTableAccessor msgTable_ = Singleton<MessageTableAccessor>.Instance;

        historyButtonText_.Text = StringUtil.format(msgTable_.getMessage("SystemMsg_EventCode_HistoryInfo"),new object[]{historyMaxCount_g});
        emptyTextLeft_.Text = msgTable_.getMessage ("SystemMsg_Empty_EventCodeList");
        emptyTextRight_.Text = msgTable_.getMessage ("SystemMsg_Empty_EventCode");

        yield return StartCoroutine(CreateList());
    	yield return null;
    }

    public IEnumerator CreateList()
    {
        // Waits until the request has finished; eventHash_ stays null if it failed.
        yield return StartCoroutine(GetHistory());
        if (eventHash_ == null)
        {
            yield break;
        }

        GameObject listItemPrefab = EventCodeListObject.CreatePrefab();

        // Each value of user_event_codes is cast to a Hashtable describing one code; the keys are
        // not used.
        Hashtable entries = (Hashtable)eventHash_["user_event_codes"];
        historyList_.setupListBegin();

        List<EventCodeListObject> selectItemList_ = new List<EventCodeListObject>();

        System.DateTime todayDateTime = System.DateTime.Now;
        string labelText = Singleton<MessageTableAccessor>.Instance.getMessage( "SystemMsg_EventCode_Date" );

        EventCodeListObject firstItem = null;
        
        foreach (System.Collections.DictionaryEntry de in entries)
        {
            EventCodeListObject item = EventCodeListObject.CreateInst(listItemPrefab);
            item.Setup((Hashtable)de.Value, todayDateTime,this, false);
            item.Label = labelText;
            selectItemList_.Add(item);
        }
        // Hashtable order is not defined, so the list is sorted by received time in descending
        // order. For times 3 and 5, y.CompareTo(x) puts 5 first.
        selectItemList_.Sort((x, y) => y.RecievedDateTime.CompareTo(x.RecievedDateTime));

        // With no entries, the code object and the empty texts are left as they were, and nothing
        // is selected.
        if( entries.Count > 0 ) {
	        selectItemList_[0].set();
	        firstItem = selectItemList_[0];
	        codeObject_.SetActive(true);
	        emptyTextLeft_.gameObject.SetActive(false);
	        emptyTextRight_.gameObject.SetActive(false);

	        SetHistoryDataPanel(firstItem);
	    }
        historyList_.setupEventList(selectItemList_);
		historyList_.setupEventCodeListEnd(selectItemList_);

    }

    private IEnumerator GetHistory()
    {
        bool done = false;
        // sequential queues the call on the shared RpcQueue. The lambdas run later, so done is the
        // only link back to this coroutine.
        ServiceLocator<RpcQueue>.Instance.sequential(new RpcQueue.Function((sender) =>
        {
            WebApiClient client = (WebApiClient)sender;
            client.getEventCodeList(
                (result) =>
                {
                    // On a null result nothing is stored, but GetHistory still stops waiting.
                    if (result == null)
                    {
                        done = true;
                        return;
                    }
                    eventHash_ = (Hashtable)result;
                    done = true;
                });
        }));

        // Polls once per frame until the result callback sets done, whether or not a result
        // arrived.
        while (!done)
        {
            yield return null;
        }
        yield return null;
    }

    public void Clear()
    {
        historyList_.freeEventList();
    }

    public void SetHistoryDataPanel( EventCodeListObject obj )
	{
		// Only one item stays marked, because the previous one is unset before the new one becomes
		// current.
		if(current_ != null) {
			current_.Unset();
		} 
		current_ = obj;

		enteredDate_.Text = obj.Date;
		enteredSerial_.Text = obj.Info;
		enteredName_.Text = obj.Name;
		descText_.Text = Singleton<Nest_eventcodeTableAccessor>.Instance.getDescId(obj.ID);
		// TexID must be at least three characters long or Substring throws. A chr prefix selects
		// the monster icon; anything else selects the item icon.
		string TexID = obj.TexID;

		// モンスター
        if( TexID.Substring(0,3) == "chr" ) {
	        if(monsterIcon_ == null) {
	        	// Taken from the shared pool once and then reused for every later selection.
	        	monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
	        }
	        else {
	            monsterIcon_.gameObject.SetActive (true);
	        }
	        if(goIcon_!=null) {
	            goIcon_.gameObject.SetActive (false);
	        }
	        monsterIcon_.gameObject.SetActive (true);
	        summonMonsterStatus item_ = new summonMonsterStatus();
	        item_.MonsterId = TexID;
	        monsterIcon.SetupOptionData data = new monsterIcon.SetupOptionData();
	        data.unitSignageName = "X";
	        monsterIcon_.setup(item_, data);
	        monsterIcon_.SetActiveStatusText(false);    // Lvを非表示にする。

	        var monsterObj = monsterIcon_.gameObject;
	        monsterObj.transform.parent = parentObj_;
	        monsterObj.transform.localPosition = monsIconPos;
	        monsterObj.transform.localScale = Vector3.one;
        }
        else {
        	if(goIcon_ == null) {
	        	// Instantiated from the asset bundle once; later selections reuse it and only
	        	// change its sprite.
	        	goIcon_ = (GameObject)Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon"));
	    	}
	    	else {
	    		goIcon_.gameObject.SetActive(true);
	    	}
	    	if(monsterIcon_ != null) {
	    		monsterIcon_.gameObject.SetActive(false);
	    	}
	        goIcon_.GetComponent<itemObject>().setSprite(TexID, -1, -1);
	        goIcon_.transform.parent = parentObj_;
	        goIcon_.transform.localPosition = Vector3.back;
        }
	}
}
