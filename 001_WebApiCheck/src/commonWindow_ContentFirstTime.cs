/*
 * Pages through first-launch guide images in a scroll list, with a row of pot sprites as page
 * markers and arrow buttons. setup adds one guide object and one pot for each "texture" entry and
 * shows the matching "text" entry for the page in view. Arrow presses scroll by one page, and the
 * snap delegate, which runs whenever the list settles on an item, updates the index, text, arrows,
 * back button and highlighted pot. OnDestroy empties the list, destroys the created objects and
 * clears the guide UV cache.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 初回起動時表示用のウィンドウの中身
/// </summary>
public class commonWindow_ContentFirstTime : commonWindow_ContentBase
{
	#region 変数
	[SerializeField]
	private GameObject pot_;					// ポット
	[SerializeField]
	private UIScrollList scrollList_;			// スクロールリスト
	[SerializeField]
	private UIButton leftArrow_;				// 左矢印
	[SerializeField]
	private UIButton rightArrow_;				// 右矢印
	private List<GameObject> ItemList_ = null;	// リストの表示物
	private GameObject guideTex_ = null;		// ガイドテキスト
	private GameObject guideTex = null;			// ガイドテキスト
	private const float slotWidth = 20;			// スロットの幅
	private int scrollIndex_ = 0;				// 現在のスクロールのインデックス
	#endregion

	#region メソッド
	/// <summary>
	/// 初期化処理
	/// </summary>
	public override void setup(Hashtable hash, toBackCall toBack)
	{
		// 初回起動のウィンドウの情報
		List<string> textures = (List<string>)hash["texture"];
		// texts is read by the same index as textures, so it needs at least as many entries, and
		// at least one for texts[0].
		List<string> texts = (List<string>)hash["text"];

		// リスト作成
		if(ItemList_ == null)
		{
			ItemList_ = new List<GameObject>();
		}
		// ガイドテキストのプレファブをロード
		guideTex_ = SceneResources.load<GameObject>("globalAssets.unity3d", "first_GuideObject");

		// 基底クラスの初期化
		base.setup(hash, toBack);

		// リストに情報を加える
		for(int i=0; i<textures.Count; i++) 
		{
			guideTex = (GameObject)Instantiate(guideTex_);

			// ポット表示
			GameObject tempPot = (GameObject)Instantiate(pot_);
			tempPot.transform.parent = pot_.transform.parent;
			// Pots are 20 units apart and centred: with 3 pages they sit at x = -20, 0 and 20.
			tempPot.transform.localPosition = Vector3.right * slotWidth * (i - textures.Count / 2.0f + 0.5f);
			// ガイドテキスト設定
			guideTex.GetComponent<GuideObject>().setSprite(textures[i]);	
			// ガイドテキストをスクロールリストに加える
			scrollList_.AddItem(guideTex);
			ItemList_.Add(guideTex);
			ItemList_.Add(tempPot);
			// GetChild(i + 1) reaches the i-th pot copy only when pot_ is the parent's first child
			// and the copies follow in creation order; animation 0 is the unselected look and 1
			// the selected one.
			pot_.transform.parent.GetChild(i + 1).GetComponent<PackedSprite>().PlayAnim(0);
		}

		//最初の項目を設定
		pot_.transform.parent.GetChild(1).GetComponent<PackedSprite>().PlayAnim(1);
		StringUtil.setTextToSpriteText(textText_, texts[0]);

		//スクロールリストのセットアップ
		ScrollListSlider scrollListSlider = scrollList_.GetComponent<ScrollListSlider>();

		if (scrollListSlider != null)
			scrollListSlider.calcSize();

		// ポットと矢印を非表示に
		pot_.gameObject.SetActive(false);
		leftArrow_.gameObject.SetActive(false);
		Transform backButton = this.transform.parent.FindChild("commonWindow_BackButton");
		// With a single page there is nothing to page through, so the back button shows at once;
		// otherwise it appears only after the last page is reached.
		if(textures.Count > 1)
		{
			rightArrow_.gameObject.SetActive(true);
		}
		else
		{
			rightArrow_.gameObject.SetActive(false);
			//戻るボタンを表示
			backButton.gameObject.SetActive(true);
		}

		// 左矢印のデリゲート設定
		leftArrow_.SetValueChangedDelegate((obj) => {
			// The arrows have no bounds check; they stay in range because the snap handler hides
			// the left arrow on the first page and the right arrow on the last.
			scrollList_.ScrollToItem(--scrollIndex_,0.1f);
		});

		// 右矢印のデリゲート設定
		rightArrow_.SetValueChangedDelegate((obj) => {
			scrollList_.ScrollToItem(++scrollIndex_,0.1f);
		});

		// スワイプ時のデリゲート
		scrollList_.AddItemSnappedDelegate(delegate(IUIListObject item)
		{
			StringUtil.setTextToSpriteText(textText_, texts[item.Index]);

			int index = item.Index;
			scrollIndex_ = index;

			// Once the last page has shown the back button, nothing here hides it again.
			if(textures.Count != 1)
			{
				// ポット移動
				if(0 == index)
				{
					leftArrow_.gameObject.SetActive(false);
					rightArrow_.gameObject.SetActive(true);
				}
				else if(textures.Count - 1 == index)
				{
					//戻るボタンを表示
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

			for(int i=0; i<textures.Count; i++) 
			{
				if(index == i)
				{
					pot_.transform.parent.GetChild(i + 1).GetComponent<PackedSprite>().PlayAnim(1);
				}
				else
				{
					pot_.transform.parent.GetChild(i + 1).GetComponent<PackedSprite>().PlayAnim(0);
				}
			}
		});
	}

	//*********************************************************************************
	// 削除
	//*********************************************************************************
	private void OnDestroy()
	{
		Resources.UnloadAsset(guideTex.GetComponent<Renderer>().material.mainTexture);
		if (guideTex.GetComponent<Renderer>().material.HasProperty("_MaskTex"))
		{
			Resources.UnloadAsset(guideTex.GetComponent<Renderer>().material.GetTexture("_MaskTex"));
		}
		// Items are removed from the end so that the indexes still to be removed stay valid.
		for (int i = scrollList_.Count - 1; i >= 0; i--)
		{
			scrollList_.RemoveItem(i, false);
		}
		foreach(var item in ItemList_)
		{
			Destroy(item.gameObject);
		}
		Destroy(guideTex.gameObject);
		guideTex = null;
		guideTex_ = null;

		ServiceLocator<GuideObjectUvCache>.clear();
	}
	#endregion
}
