/*
 * Shows the ranking rewards for one ranking type in a scroll-list window. onStart adds a
 * full-screen tap mask that closes the window and sets the texts. It then builds one
 * RankingRewardItem per reward range of the type given in initHash["type"], and after one frame
 * pushes the "none" layout and a back-key action. onClose frees each row's pooled monster icons
 * and pops that layout.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RankingRewardWindow : HudScenePrefab {

	[SerializeField]
	private UIScrollList list_;
	[SerializeField]
	private BTButton bg_;
	[SerializeField]
	private SpriteText infoText_;
	[SerializeField]
	private ScrollListSlider sliderObject_;
	[SerializeField]
	private SpriteText title_;
	private List<RankingRewardItem> rewardList_;

	/// <summary>
	/// Maps a ranking type to its settings-table key, used as a string; a type missing from this
	/// map makes setup throw KeyNotFoundException.
	/// </summary>
	private static readonly Dictionary<RankigRoot.RankingType, int> typeId = new System.Collections.Generic.Dictionary<RankigRoot.RankingType, int>() {
		{ RankigRoot.RankingType.Player, 1 },
		{ RankigRoot.RankingType.Guild, 2 },
		{ RankigRoot.RankingType.MiniRanking, 4 },
	};

	protected override IEnumerator onStart (Hashtable initHash) {

		GameObject go = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask")) as GameObject;
		go.transform.parent = transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;

		HudRoot root = ServiceLocator<HudRoot>.Instance;
		UIButton bg = go.GetComponent<UIButton>();
		bg.SetSize(root.ScreenWidthHalf * 2.0f, root.ScreenHeightHalf * 2.0f);
		bg.CalcSize();
		bg.SetInputDelegate(
			delegate (ref POINTER_INFO ptr) {
				if ( ptr.evt == POINTER_INFO.INPUT_EVENT.TAP ) {
					toBack();
				}
			}
			);

		rewardList_ = new List<RankingRewardItem>();

		MessageTableAccessor message = Singleton<MessageTableAccessor>.Instance;
		title_.Text = message.getMessage("SystemMsg_RewardView");
		infoText_.Text = message.getMessage("SystemMsg_RewardInBox");

		setup( ( RankigRoot.RankingType )initHash["type"] );
		yield return null;

		HudMain.Instance.pushLayout( "none" );
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);
		yield break;
	}

	protected override IEnumerator onClose () {
		foreach ( RankingRewardItem item in rewardList_ ) {
			item.freeMonsterIcon();
		}
		HudMain.Instance.popLayout();
		return base.onClose();
	}

	private void toBack () {
		// This guard ensures that a second tap or back key during deletion, or while the window is
		// not in front, does not call onDelete again.
		if ( !IsFowardScene || isDeleting ) return;
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		onDelete();
	}

	private void setup ( RankigRoot.RankingType type ) {
		Reward_rankingTableAccessor rankingRewardTable = Singleton<Reward_rankingTableAccessor>.Instance;
		string[] keys = rankingRewardTable.Keys;
		List<string> ranges = new List<string>();
		// A reward row belongs to this type when its reward type equals the one the settings row
		// gives for typeId[type]; that settings lookup is repeated for every key.
		for ( int i = 0; i < keys.Length; i++ ) {
			// タイプが同じなら追加
			if ( rankingRewardTable.getRewardType( keys[i] ) ==
				Singleton<Ranking_settingsTableAccessor>.Instance.getRewardType( typeId[ type ].ToString() ) ) {
				ranges.Add( keys[i] );
			}
		}

		// Orders rows by the first element of their rank range, ascending; for example, [11,50],
		// [1], [2,10] become [1], [2,10], [11,50].
		ranges.Sort((x, y) => {
			return int.Parse(rankingRewardTable.getRankRange(x)[0].ToString()) - int.Parse(rankingRewardTable.getRankRange(y)[0].ToString());
		});

		GameObject obj = SceneResources.load<GameObject>("globalAssets.unity3d", "rankingRewardObj");
		foreach ( string key in ranges ) {
			GameObject prefab = Instantiate(obj) as GameObject;
			var rankRange = rankingRewardTable.getRankRange( key );
			// 最小
			var rank0 = int.Parse(rankRange[0].ToString()); 
			// 最大
			int rank1;
			// A one-element range is a single rank, so start and end are equal and the row shows
			// one number.
			if ( rankRange.Count == 1 ) {
				rank1 = rank0; 
			}
			else {
				rank1 = int.Parse(rankRange[1].ToString());
			}
			var itemIds = rankingRewardTable.getItemIds( key );
			var itemCounts = rankingRewardTable.getItemCounts( key );
			var dic = new Dictionary<string, int>();
			// itemIds and itemCounts are read as parallel arrays by index; a repeated item id
			// makes Dictionary.Add throw ArgumentException.
			for ( int j = 0; j < itemIds.Count; j++ ) {
				dic.Add( itemIds[j].ToString(), int.Parse( itemCounts[j].ToString() ) );
			}
			prefab.GetComponent<RankingRewardItem>().setup(rank0, rank1, dic);
			rewardList_.Add( prefab.GetComponent<RankingRewardItem>() );
			list_.AddItem(prefab);
		}

		sliderObject_.calcSize();
	}



}
