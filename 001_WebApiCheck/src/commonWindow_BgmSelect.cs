/*
 * Builds a music picker window. setup fills a scroll list with one item per music table row and
 * marks the track now playing. A tap on an item plays that track at once as a preview. The pick is
 * held in selectedBgm_. The select button writes it to Configs only when it differs and reports
 * ans = ok to the parent. The back button reports null. Either button then destroys the window.
 */
using UnityEngine;
using System.Collections;

public class commonWindow_BgmSelect : commonWindow_ContentBase
{
	static public readonly string buttonTextKey_g = "buttonText";
	static public readonly string backButtonTextKey_g = "backButtonText";

	[SerializeField]
	UIButton selectButton_;
	[SerializeField]
	UIButton backButton_;
	[SerializeField]
	UIScrollList scrollList_;
	[SerializeField]
	ScrollListSlider slider_;
	string selectedBgm_ = string.Empty;

	public override void setup (Hashtable hash, toBackCall toBack)
	{
		base.setup (hash, toBack);

		MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;

		//タイトル等の文言をセット
		titleText_.Text = mta.getMessage ("SystemMsg_BGM_Title");
		selectButton_.Text = mta.getMessage ("SystemMsg_BGM_list_button");
		backButton_.Text = mta.getMessage ("SystemMsg_BGM_list_buck_button");

		//ボタンのデリゲートセット
		HudUtil.setButtonDelegate (backButton_, "nt_sys_000", returnCloseHash);
		HudUtil.setButtonDelegate (selectButton_, "nt_sys_000", returnHash);

		//リストを表示
		Configs configs = ServiceLocator<Configs>.Instance;
		// Starting from the playing track means that confirming without a tap leaves the
		// configuration unchanged.
		selectedBgm_ = configs.playingBgmName;

		MusicselectTableAccessor msta = Singleton<MusicselectTableAccessor>.Instance;
		GameObject loadedPrefab = SceneResources.load <GameObject> ("bgmListItem");
		for (int i = 0; i < msta.Count; i ++) {
			GameObject item = GameObject.Instantiate (loadedPrefab) as GameObject;
			bgmListItem listItem = item.GetComponent <bgmListItem>();
			// Music table rows are looked up by their position as a string key, from "0" to
			// Count-1.
			string index = i.ToString ();
			string titleNameId = mta.getMessage (msta.getTitleNameId (index));
			string bgmId = msta.getBgmId (index);

			// Each tap stores the pick and passes the picked id to every list item so their
			// highlight follows it. It then starts the track as a preview, before anything is
			// confirmed.
			listItem.setup (bgmId, titleNameId, (configs.playingBgmName == bgmId), (string selected) => {
				selectedBgm_ = selected;
				for (int scrollLength = 0; scrollLength < scrollList_.Count; scrollLength ++) {
					scrollList_.GetItem (scrollLength).gameObject.GetComponent <bgmListItem> ().setSelectable (selectedBgm_);
				}
				ServiceLocator<SoundPlayer>.Instance.bgmPlayWithPointLoop (selected, 0, -1, true);

			});

			scrollList_.AddItem (item);
		}
	}
	void returnHash ()
	{
		//親のHashにデータを結果を渡す
		Hashtable hash;
		hash = new Hashtable () {
			{"ans", "ok"},
		};
		Configs sl = ServiceLocator<Configs>.Instance;
		// Only a changed choice reaches changeBgm, so confirming the current track does not
		// restart it.
		if (sl.playingBgmName != selectedBgm_) {
			sl.changeBgm (selectedBgm_);
		}
		toBackCallback_ (hash);

		//prefabをdestroyする処理
		Destroy (gameObject);
	}
	void returnCloseHash ()
	{

		toBackCallback_ (null);
		
		//prefabをdestroyする処理
		Destroy (gameObject);
	}
}
