/*
 * Fills the guild battle log scroll list. The labels stay hidden from Start until onStart, which
 * picks the Normal or Tournament label ids, clears the list and adds one guildBattleLog item per
 * entry, passing the tournament id to each. A null or empty result shows labelNoLog_ instead of
 * items.
 */
using System;
using UnityEngine;
using System.Collections;

public class GuildBattlePetitionLog : MonoBehaviour
{
	[SerializeField]
	string[] labelIds_;

	// ギルドトーナメント用
	[SerializeField]
	string[] labelIdsForTournament_;

	[SerializeField]
	SpriteText[] labels_;

	[SerializeField]
	GameObject labelNoLog_;

	[SerializeField]
	private UIScrollList scrollList_;

	[SerializeField]
	ScrollListSlider slider_;

	public void Start() {
		for (int i = 0; i < labels_.Length; ++i) {
			labels_[i].gameObject.SetActive(false);
		}
	}

	public IEnumerator onStart(HashAccessor logResult_, int tournamentId = 0)
	{
		for (int i = 0; i < labels_.Length; ++i) {
			labels_[i].gameObject.SetActive(true);
		}
		GuildBattleMain gbMain = Singleton<GuildBattleMain>.Instance;
		switch(gbMain.kind_){
			case GuildBattleMain.Kind.Normal:
				HudUtil.setLabel(labels_, labelIds_);
				break;
			case GuildBattleMain.Kind.Tournament:
				HudUtil.setLabel(labels_, labelIdsForTournament_);
				break;
		}

		scrollList_.ClearList(true);
		if(logResult_ == null || logResult_.Count <= 0) {
			labelNoLog_.SetActive(true);
		} else {
			labelNoLog_.SetActive(false);

			for(int ii = 0; ii < logResult_.Count; ii++) {
				// Entries are read by the string keys "0" up to Count-1, so the result must be
				// keyed by consecutive indexes starting at zero.
				Hashtable log = logResult_.getHash(ii.ToString());
				GameObject battleLog = (GameObject)Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "guildBattleLog")) as GameObject;
				battleLog.GetComponent<GuildBattleLog>().setup(log, tournamentId);
				battleLog.transform.localPosition = Vector3.zero;
				scrollList_.AddItem(battleLog);
			}
			slider_.calcSize();
		}
		slider_.calcSize();
		yield break;
	}
}
