/*
 * Builds a PvP drop window. Start creates a full-screen mask button from a shared asset bundle,
 * fills the title, body and highlight title from the message table, then lays out icons.
 * Highlighted entries form a centered row under highlightRoot_, and drop entries go in reverse
 * order into scroll-list containers holding two each. An entry whose parameter id is "none"
 * becomes an item sprite; any other entry becomes a pooled monster icon, which is recorded so
 * freeIcon can return it. highlightList_ and dropList_ are static and shared by every instance,
 * and they are read only when Start runs.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// PvP ドロップ状況ウィンドウ
/// </summary>
public class BattlePvpDropWindow : MonoBehaviour
{
	[SerializeField]
	private UIScrollList list_;
	[SerializeField]
	private Transform highlightRoot_;
	[SerializeField]
	private SpriteText title_;
	[SerializeField]
	private SpriteText highlightTitle_;
	[SerializeField]
	private UIButton backButton_;
	[SerializeField]
	private ScrollListSlider slider_;
	[SerializeField]
	private SpriteText body_;
	/// <summary>
	/// Horizontal step between highlight icons. Icons are 80 wide, so neighbours are 2 units apart.
	/// </summary>
	private static readonly float itemSizeBig_g = 82f;
	private UIButton mask_;
	/// <summary>
	/// Static, so anything left here carries over to the next window that is built.
	/// </summary>
	private static readonly List<string> highlightList_ = new List<string>();
	private static readonly List<string> dropList_ = new List<string>();
	private static string dropViewDesc = "SystemMsg_PvpDropViewDesc";
	/// <summary>
	/// Holds only pooled monster icons. Item sprites are parented to the window and are not
	/// tracked.
	/// </summary>
	private List<monsterIcon> monsterIcons_;
	
	
	private void Start () {
		//--- マスクボタンセットアップ
		GameObject maskObj = UnityEngine.Object.Instantiate( SceneResources.load<GameObject>("globalAssets.unity3d", "mask") ) as GameObject;
		maskObj.transform.parent = this.transform;
		// The mask sits at z 0.2 while icons use Vector3.back (z -1), which keeps them on separate
		// depths.
		maskObj.transform.localPosition = Vector3.forward * 0.2f;
		maskObj.transform.localScale = Vector3.one;
		
		HudRoot root = ServiceLocator<HudRoot>.Instance;
		
		mask_ = maskObj.GetComponent<UIButton>();
		// Doubling the half sizes covers the whole screen, so a tap outside the window still
		// reaches the mask's delegate.
		mask_.SetSize( root.ScreenWidthHalf*2.0f, root.ScreenHeightHalf*2.0f );
		mask_.CalcSize();
		
		// タイトルセットアップ
		MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;
		title_.Text = msg.getMessage("SystemMsg_PvpDropViewTitle");
		// body_ is optional in the prefab; the title fields are not null-checked.
		if (body_ != null) {
			body_.Text = msg.getMessage(dropViewDesc);
		}
		highlightTitle_.Text = msg.getMessage("SystemMsg_PvpHighlightChara");
		
		// Must exist before createList, which appends every pooled icon to it.
		monsterIcons_ = new List<monsterIcon>();
		createList();
	}

	public void setBackButtonDel( System.Action back ) {
		HudUtil.setButtonDelegate( backButton_, "nt_sys_001", back, false );
		// mask_ is assigned only in Start, so the mask gets the back action only if this runs
		// after Start. Only the back button plays a sound.
		HudUtil.setButtonDelegate( mask_, null, back, false );
	}

	private void createList() {		
		summonMonsterCache cache = ServiceLocator<summonMonsterCache>.Instance;
		ItemTableAccessor itemTable = Singleton<ItemTableAccessor>.Instance;
		string none = "none";
		
		for(int i = 0; i < highlightList_.Count; i++) {
			string sid = itemTable.getParameterId(highlightList_[i]);
			// A "none" id means the entry has no monster parameter, so it is drawn as a plain item
			// sprite instead.
			if( sid == none ) {
				GameObject pitemObj = UnityEngine.Object.Instantiate( SceneResources.load<GameObject>("globalAssets.unity3d","itemIcon") ) as GameObject;
				pitemObj.GetComponent<itemObject>().setSprite( highlightList_[i], -1, -1);
				pitemObj.GetComponent<SimpleSprite>().SetSize( 80f, 80f );
				pitemObj.transform.parent = highlightRoot_;
				// Centres the row on highlightRoot_. With 3 entries the factor is 1-i, so x is
				// -82, 0 and +82.
				pitemObj.transform.localPosition = Vector3.back + Vector3.left*BattlePvpDropWindow.itemSizeBig_g*((BattlePvpDropWindow.highlightList_.Count-1)/2f-i);
				pitemObj.transform.localScale = Vector3.one;
			} else {
				// Taken from the shared pool; freeIcon must hand it back.
				monsterIcon pmobj = cache.MonsterIconPool.alloc();
				pmobj.setup(sid);
				pmobj.SetSize( 80f, 80f );
				pmobj.transform.parent = highlightRoot_;
				pmobj.transform.localPosition = Vector3.back + Vector3.left*BattlePvpDropWindow.itemSizeBig_g*((BattlePvpDropWindow.highlightList_.Count-1)/2f-i);
				pmobj.transform.localScale = Vector3.one;
				monsterIcons_.Add( pmobj );
			}
		}
		
		GameObject gobj = SceneResources.load<GameObject>("globalAssets.unity3d", "monsterListContainerPvpDrop");
        GameObject emptyBg = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterEmptyBg");

		// 展開リストを表示
        SummonMonsterScrollContainer container = null;
        for (int i = 0; i < dropList_.Count; i++)
        {
            // Each even index starts a new container and first adds the previous one to the list.
            // With 5 entries this gives containers {0,1}, {2,3} and {4}.
            if (i % 2 == 0)
            {
                if (container != null)
                {
                    list_.AddItem(container.gameObject);
                }
                container = UnityEngine.Object.Instantiate(gobj).GetComponent<SummonMonsterScrollContainer>();
                container.setEmptyBg(emptyBg, 2);
            }
            // Reads the list back to front: i=0 takes the last entry.
            int index = dropList_.Count - i - 1;
            string sid = itemTable.getParameterId(dropList_[index]);
            if (sid == none)
            {
                GameObject pitemObj = UnityEngine.Object.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon")) as GameObject;
                pitemObj.GetComponent<itemObject>().setSprite(dropList_[index], -1, -1);
                pitemObj.GetComponent<SimpleSprite>().SetSize(94f, 94f);
                pitemObj.transform.parent = container.transform;
                // An odd i places the second entry one DistanceH below the first inside the same
                // container.
                pitemObj.transform.localPosition = Vector3.down * container.DistanceH * (i % 2) + Vector3.back;
                pitemObj.transform.localScale = Vector3.one;

                container.GetComponent<UIListItemContainer>().AddChild(pitemObj.gameObject);
            }
            else
            {
                monsterIcon pmobj = cache.MonsterIconPool.alloc();
                pmobj.setup(sid);
                pmobj.SetSize(94f, 94f);
                pmobj.transform.parent = container.transform;
                pmobj.transform.localPosition = Vector3.down * container.DistanceH * (i % 2) + Vector3.back;
                pmobj.transform.localScale = Vector3.one;

                monsterIcons_.Add(pmobj);
                container.GetComponent<UIListItemContainer>().AddChild(pmobj.gameObject);
            }
        }
		// Adds the last container, which may hold only one entry. When dropList_ is empty, no
		// container exists.
		if (container != null)
		{
		    list_.AddItem(container.gameObject);
		}
		
		// Runs after all items are added so the slider matches the final list length.
		slider_.calcSize();
	}
	
	// 開放
	public void freeIcon() {
		summonMonsterCache cache = ServiceLocator<summonMonsterCache>.Instance;
		
		// Null when Start has not run, which makes an early call a no-op.
		if( monsterIcons_ != null ) {
			foreach( monsterIcon mobj in monsterIcons_ ) {
				if( mobj != null ) {
					// Detached and rescaled before going back to the pool, so a later alloc does
					// not inherit this window's parent or scale.
					mobj.transform.parent = null;
					mobj.transform.localScale = Vector3.one;
					mobj.free();
					cache.MonsterIconPool.free( mobj );
				}
			}
		}
	}
}
