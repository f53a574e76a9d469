/*
 * Builds the scrolling link list. onStart loads the language-specific table asset, sets up the
 * shared table, turns each key into a LinkListItemData, keeps only entries with a URL, sorts them,
 * and instantiates one prefab row per entry. onClose destroys the rows.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// LinkListを表示するクラス
public class LinkListRoot : MonoBehaviour
{
    [SerializeField]
    private UIScrollList scrollList_;
    [SerializeField]
    private ScrollListSlider slider_;
    private List<LinkListItemData> items_;

    private GameObject linkListItemPrefab_;
    private TextAsset tableAsset_;

    public IEnumerator onStart(Hashtable initHash)
    {
        items_ = new List<LinkListItemData>();

        Linklist_settingsTableAccessor linkListTable = Singleton<Linklist_settingsTableAccessor>.Instance;
        // The asset is cached on this component, so a later onStart reuses it but still rebuilds
        // items_ and the table.
        if (tableAsset_ == null)
        {
            tableAsset_ = SceneResources.load<TextAsset>(ServiceLocator<Configs>.Instance.getLanguageAssetName(), "linklist_settings.json");
        }
        linkListTable.setup(tableAsset_);
        var keys = linkListTable.Keys;

        for (int i = 0; i < keys.Length; i++)
        {
            LinkListItemData item = new LinkListItemData();
            item.setup(keys[i], linkListTable);

            if (!string.IsNullOrEmpty(item.Url))
            {
                items_.Add(item);
            }
        }

        // 表示順が早い順にソートする
        items_.Sort((LinkListItemData x, LinkListItemData y) => 
                    { 
                        // Sorts in ascending SortId order. For SortId values 5 and 2 the result is
                        // 3, so the entry with 2 comes first.
                        return x.SortId - y.SortId; 
                    });

        linkListItemPrefab_ = SceneResources.load<GameObject>("globalAssets.unity3d", "linkListItem");

        createList(items_);

        yield break;
    }

    private void createList(List<LinkListItemData> items)
    {
        foreach (var item in items)
        {
            LinkListItem itemComponent = Instantiate(linkListItemPrefab_).GetComponent<LinkListItem>();
            
            itemComponent.setup(item);
            
            scrollList_.AddItem(itemComponent.gameObject);
        }
        scrollList_.slider.GetComponent<ScrollListSlider>().calcSize();
    }

    private void clearList()
    {
        // Destroy is deferred to the end of the frame, so Count stays the same while the loop
        // runs. ClearList(false) then empties the list.
        for(int i = 0; i < scrollList_.Count; i++)
        {
            LinkListItem comp = scrollList_.GetItem(i).gameObject.GetComponent<LinkListItem>();
            Destroy(comp.gameObject);
        }
        scrollList_.ClearList(false);
    }
	public IEnumerator onClose()
	{
		clearList ();
		yield break;
	}
}
