/*
 * Fetches the mini ranking through a sequential RpcQueue web API call and fills a scroll list with
 * one miniRankingItem per entry. The player's own rank is listed first, followed by the other
 * rankers. The window is held at z 10000 while the request is pending and restored afterwards. If
 * no entries arrive, it deletes itself and invokes the end callback. On destruction, each list
 * item is freed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ミニランキングウインドウ
/// </summary>
public class miniRankingWindow : HudScenePrefab
{
	/// <summary>
	/// miniRankingウインドウのタイプ
	/// </summary>
	public enum Type {
		Normal,
		Start
	}

	/// <summary>
	/// タイトル
	/// </summary>
	[SerializeField]
	private SpriteText title_;
	/// <summary>
	/// スクロールリスト
	/// </summary>
	[SerializeField]
	private UIScrollList scrollList_;

	[SerializeField]
	private ScrollListSlider sliderObject_;
	/// <summary>
	/// 終了コールバック
	/// </summary>
	private Action endCallback_;
	/// <summary>
	/// rankingデータ
	/// </summary>
	private List<RankingListData> rankers_;

	/// <summary>
	/// 開始処理
	/// </summary>
	/// <param name="initHash">Init hash.</param>
	protected override IEnumerator onStart(Hashtable initHash)
	{
		yield break;
	}

	/// <summary>
	/// セットアップ
	/// </summary>
	public void setup(Hashtable hashData, Type type, Action endCallback)
	{
		endCallback_ = endCallback;
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		title_.Text = messageTable.getMessage("WindowMsg_216_Title");
		StartCoroutine(createList());
	}

	/// <summary>
	/// ランキングリストを作成
	/// </summary>
	IEnumerator createList() {
		Vector3 pos = transform.localPosition;
		// The original position is saved in pos and restored once the list is built.
		transform.localPosition = new Vector3(pos.x, pos.y, 10000);
		bool isFinish = false;
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
			WebApiClient webApi = (WebApiClient)sender;
			webApi.getMiniRanking(0, -1,
			                            (object result) => {
				if(result == null){
					return;
				}
				HashAccessor resultHash = new HashAccessor((Hashtable)result );
				rankers_ = new List<RankingListData>();
				HashAccessor rankerHash = resultHash["rankers"];
				HashAccessor myrankHash = resultHash["myRank"];

				// Adding myRank before the loop puts the player's own entry at index 0 whenever it
				// is present.
				if(!myrankHash.IsEmpty)
				{
					var rankDat = new RankingListData();
					rankDat.setMiniRankData( myrankHash );
					rankers_.Add( rankDat );
				}
				// Rankers are keyed by string indices. With a Count of 3, the loop reads "0", "1"
				// and "2".
				for (int i = 0; i < rankerHash.Count; i++) {
					HashAccessor ranker = rankerHash[i.ToString ()];

					var rankData = new RankingListData();
					
					rankData.setMiniRankData( ranker );

					rankers_.Add ( rankData );
				}
				
				setMiniRanking(rankers_, null);
				isFinish = true;

			});

		});
		// isFinish is set only inside the API callback, after setMiniRanking has added the items.
		while (isFinish == false) {
			yield return null;
		}
		// An empty list closes the window. Through the end callback this reaches
		// miniRankingRoot.toBack.
		if (rankers_.Count == 0) {
			toBack();
		}
		transform.localPosition = pos;
	}

	private void setMiniRanking(List<RankingListData> rankers, Action<GameObject, RankingListData> callback)
	{
		GameObject origine = SceneResources.load<GameObject>("globalAssets.unity3d", "miniRankingItem");
		foreach (RankingListData listData in rankers)
		{
			GameObject itemObj = Instantiate(origine) as GameObject;
			miniRankingItem item = itemObj.GetComponent<miniRankingItem>();

			item.setup(listData, null);

			scrollList_.AddItem(itemObj);
		}
		sliderObject_.calcSize();
	}

	/// <summary>
	/// 破棄時の処理
	/// </summary>
	private void OnDestroy()
	{
		// Iterates over the scroll list's own entries and frees each item before the window goes
		// away.
		for (int i = 0; i < scrollList_.Count; i++)
		{
			GameObject itemObj = scrollList_.GetItem(i).gameObject;
			miniRankingItem item = itemObj.GetComponent<miniRankingItem>();
			
			item.free();
		}
	}

	/// <summary>
	/// ウインドウを閉じる
	/// </summary>
	private void toBack()
	{
		onDelete((Hashtable)null);
		if(endCallback_ != null)
		{
			endCallback_();
		}
	}
}
