/*
 * Shows a horizontally scrolling set of announcement pages. For each texture name, a copy of the
 * guide prefab goes into scrollList_ and a copy of pot_ becomes a page indicator under pot_'s
 * parent. The snap delegate keeps the body text, scrollIndex_, the arrows and the indicator
 * animations in step with the current page. The back button appears at once for a single page and
 * otherwise only once the last page is reached. OnDestroy unloads the last page's textures,
 * empties the list and destroys what setup created.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class commonWindow_ContentUnionRaidAnnounce : commonWindow_ContentBase
{
	/// <summary>
	/// Spacing of indicators, centred on zero: with 3 pages, i = 0, 1, 2 gives x = 20 * (i - 1.5 +
	/// 0.5) = -20, 0, 20.
	/// </summary>
	const float slotWidth = 20f;

	[SerializeField]
	private	GameObject	pot_ = null;
	[SerializeField]
	private	UIScrollList scrollList_ = null;
	[SerializeField]
	private UIButton leftArrow_;
	[SerializeField]
	private UIButton rightArrow_;
	private List<GameObject> ItemList_ = null;
	/// <summary>
	/// guideTex_ holds the loaded prefab and guideTex the most recently created page, which
	/// OnDestroy relies on.
	/// </summary>
	GameObject guideTex_;
	GameObject guideTex;
	int scrollIndex_;
	
	
	public override void setup( Hashtable hash, toBackCall toBack )
	{
		// texts is indexed by page, so it needs at least as many entries as textures, and texts[0]
		// must exist.
		List<string> textures = (List<string>)hash["texture"];
		List<string> texts = (List<string>)hash["text"];
		if(ItemList_ == null)
		{
			ItemList_ = new List<GameObject>();
		}
		
		guideTex_ = SceneResources.load<GameObject>("globalAssets.unity3d", "unionRaidAnnounceObject");
		base.setup( hash, toBack );
		
		UIButton decideButton = addCommonButton(new UnityEngine.Vector3(0f, -218f, -4f));
		decideButton.Text = hash["buttonText"].ToString();
		buttonText_ = decideButton.spriteText;
		
		decideButton.SetValueChangedDelegate ((IUIObject obj) =>
		{
			pressButton();
		});
		
		for(int i = 0; i < textures.Count; i++)
		{
			guideTex = (Instantiate(guideTex_) as GameObject);

			GameObject pot = (Instantiate(pot_) as GameObject);
			pot.transform.parent = pot_.transform.parent;
			pot.transform.localPosition = Vector3.right * slotWidth * (i - textures.Count / 2f + 0.5f);
			
			guideTex.GetComponent<UnionRaidAnnounceObject>().setSprite(textures[i]);
			scrollList_.AddItem(guideTex);
			ItemList_.Add(guideTex);
			ItemList_.Add(pot);
			// Indicators are looked up at i + 1, which presumes pot_ is its parent's first child
			// and the copies follow in creation order.
			pot_.transform.parent.GetChild(i+1).GetComponent<PackedSprite>().PlayAnim(0);
		}
		
		// Animation 1 marks the current page and 0 the others, so page 0 starts highlighted.
		pot_.transform.parent.GetChild(1).GetComponent<PackedSprite>().PlayAnim(1);
		
		StringUtil.setTextToSpriteText(textText_,texts[0]);
		
		ScrollListSlider list_slider = scrollList_.GetComponent<ScrollListSlider>();
		if( list_slider != null ) list_slider.calcSize();
		
		// The template is hidden only after all copies have been made from it.
		pot_.gameObject.SetActive(false);
		leftArrow_.gameObject.SetActive(false);
		
		Transform backButton = transform.parent.FindChild("commonWindow_BackButton");
		backButton.gameObject.SetActive(textures.Count == 1);
		
		if(textures.Count > 1)
		{
			rightArrow_.gameObject.SetActive(true);
		}
		else
		{
			rightArrow_.gameObject.SetActive(false);
		}
		
		leftArrow_.SetValueChangedDelegate ((IUIObject obj) =>
		                                                               { 
			// The arrows do no bounds checking themselves; the snap delegate hides the left arrow
			// on page 0 and the right arrow on the last page.
			scrollList_.ScrollToItem(--scrollIndex_ ,0.1f);
		});
		
		rightArrow_.SetValueChangedDelegate ((IUIObject obj) =>
		                                                                { 
			scrollList_.ScrollToItem(++scrollIndex_ ,0.1f);
		});
		
		scrollList_.AddItemSnappedDelegate( ( item ) =>
		                                   {
			StringUtil.setTextToSpriteText(textText_,texts[item.Index]);
			scrollIndex_ = item.Index;
			if(textures.Count != 1)
			{
				if(item.Index == 0) 
				{
					leftArrow_.gameObject.SetActive(false);
					rightArrow_.gameObject.SetActive(true);
				}
				else if(item.Index == textures.Count-1)
				{
					// Once shown on the last page, the back button is never hidden again by this
					// delegate.
					backButton.gameObject.SetActive(true);
					rightArrow_.gameObject.SetActive(false);
					leftArrow_.gameObject.SetActive(true);
				}
				else 
				{
					leftArrow_.gameObject.SetActive(true);
					rightArrow_.gameObject.SetActive(true);
				}
			}
			for(int i = 0; i < textures.Count; i++)
			{
				if(item.Index == i)pot_.transform.parent.GetChild(i+1).GetComponent<PackedSprite>().PlayAnim(1);
				else pot_.transform.parent.GetChild(i+1).GetComponent<PackedSprite>().PlayAnim(0);
			}
		});
	}

	private void pressButton()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_000" );
		var hash = new Hashtable();
		hash.Add("ans", buttonText_.text);
		toBackCallback_( hash );
	}

	void OnDestroy()
	{		
		// Only the textures of the last created page are unloaded, and guideTex must be non-null,
		// so setup must have created at least one page.
		Resources.UnloadAsset(guideTex.GetComponent<Renderer>().material.mainTexture);
		if(guideTex.GetComponent<Renderer>().material.HasProperty("_MaskTex"))
		{
			Resources.UnloadAsset(guideTex.GetComponent<Renderer>().material.GetTexture("_MaskTex"));
		}
		// Items are removed from the end so the indices of the remaining items stay valid.
		for( int i = scrollList_.Count - 1; 0 <= i; i-- )
		{
			scrollList_.RemoveItem( i, false );
		}
		foreach(GameObject temp in ItemList_)
		{
			Destroy(temp.gameObject);
		}
		Destroy(guideTex.gameObject);
		guideTex = null;
		guideTex_ = null;
		ServiceLocator<UnionRaidAnnounceObjectObjectUvCache>.clear();
	}
}
