/*
 * Builds a scrolling grid of choice buttons from a string list in the init hash. Entries are
 * grouped into rows of two or three. Each row is a prefab that receives a map from each entry to
 * its list index. A tap in any row sends that index to the parent through returnUpperWindow. The
 * previous choice reaches the rows through a static, so it shows as pressed. Created rows are
 * tracked so that OnDestroy can detach and destroy them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class commonWindow_ContentButtonSelect : commonWindow_ContentBase
{
	[SerializeField]
	UIScrollList	scrollList_ = null;
	//セットした後にはがすためのメモリURIの控え
	List <GameObject>	ItemList_ = null;

	public enum BtnNumOneLine
	{
		TwoBtn,
		ThreeBtn,
	};
	
	public override void setup (Hashtable hash, toBackCall toBack)
	{
		base.setup (hash, toBack);
		
		// Without both keys no buttons are built. The row-size key is read without a check, so it
		// must be present too.
		if (initHash_.ContainsKey (commonWindow.buttonStringList_g) &&
			initHash_.ContainsKey (commonWindow.buttonIndex_g)) {

			if (ItemList_ == null) {
				ItemList_ = new List<GameObject>();
			}

			//index表示
			int index = (int)initHash_ [commonWindow.buttonIndex_g];
			List<string> list = (List<string>)initHash_ [commonWindow.buttonStringList_g];
			BtnNumOneLine btnNumPerLine = (BtnNumOneLine)(int)initHash_ [commonWindow.btnNumInOneLine_g];

			//保存しておいたをボタンを初期値表示
			commonWindow_ContentButtonSelectPrefab.touchedButtonCacheIndex = index;


			int max = list.Count;

			// Holds the entry-to-index pairs of the row being filled. Entries must be distinct,
			// because Add throws on a repeated key.
			Dictionary <string, int>	cache = new Dictionary <string, int>();

			GameObject	item = null;
			GameObject	prefabPath = null;

			int BtnNumInOneLine = 3;

			switch (btnNumPerLine) {
				case BtnNumOneLine.TwoBtn:
					prefabPath = SceneResources.load <GameObject> ("globalAssets.unity3d", "commonWindow_ContentOneLineTwoBtn");
					BtnNumInOneLine = 2;
					break;
				case BtnNumOneLine.ThreeBtn:
					prefabPath = SceneResources.load <GameObject> ("globalAssets.unity3d", "commonWindow_ContentOneLineTreeBtn");
					BtnNumInOneLine = 3;
					break;
			}
			
			// Example with 7 entries, three per row: rows are flushed at i = 2 and i = 5, and a
			// fresh row is created each time. The last row holds one entry and is flushed at i =
			// 6.
			for (int i = 0; i < max; i ++) {
				cache.Add (list [i], i);
				if (item == null) {
					item = GameObject.Instantiate (prefabPath) as GameObject;

					//バインドのために一つずつリストに入れて保存しておく
					ItemList_.Add (item);

				}
				// This check comes first so the final row is flushed without creating an extra
				// empty row. For example, with 6 entries the flush at i = 5 happens here.
				if (i == max - 1) {
					item.GetComponent <commonWindow_ContentButtonSelectPrefab> ().setup (cache, returnUpperWindow, btnNumPerLine);
					scrollList_.AddItem (item);
					//次回処理に向けて空に
					cache.Clear ();
				}  else if ((i + 1) % BtnNumInOneLine == 0) {

					item.GetComponent <commonWindow_ContentButtonSelectPrefab> ().setup (cache, returnUpperWindow, btnNumPerLine);

					//次回処理に向けて空に
					cache.Clear ();

					scrollList_.AddItem (item);
					
					item = GameObject.Instantiate (prefabPath) as GameObject;
					//バインドのために一つずつリストに入れて保存しておく
					ItemList_.Add (item);

				}
			}
			//レイアウトを正しくする
			scrollList_.slider.CalcSize ();

			//スクロールバーの位置を作成
			if (index >= BtnNumInOneLine * 4) {
				// Scrolling only happens when the preselected entry lies beyond the first four
				// rows. Dividing by the row size gives its row: index 14, three per row, scrolls
				// to row 4.
				scrollList_.ScrollToItem (index / BtnNumInOneLine, 0);
			}

		}
	}
	/// <summary>
	/// Sends the list index of the tapped entry. The window is not destroyed here; that is left to
	/// the receiver.
	/// </summary>
	void returnUpperWindow (int lineButtonIndex)
	{
		soundPlayer_.sePlay ("nt_sys_000");
		//選択ボタンのタッチIDを送信する
		Hashtable hash;
		hash = new Hashtable () {
			{commonWindow.returnButtonIndex_g, lineButtonIndex },
		};
		toBackCallback_ (hash);
	}

	void OnDestroy ()
	{

		// Rows are detached from the list in reverse so the remaining indices stay valid. They are
		// then destroyed through ItemList_, which holds every row created.
		for (int i = scrollList_.Count - 1; i >= 0; i --) {
			scrollList_.RemoveItem (i ,false);
		}

		if (ItemList_ != null) {
			foreach (GameObject Item in ItemList_) {
				GameObject.Destroy (Item.gameObject);
			}
		}

		ItemList_ = null;
	}
}
