/*
 * Opens the storybook from the init hashtable's "data" entry and adds a full-screen black mask
 * button. The mask button and the Android back key both close the scene. If the data has a new
 * story, it sends a read mark through the RPC queue.
 */
using System.Collections;
using UnityEngine;

public class SummonMonsterStoryBookScene : HudScenePrefab {
	public const string storyDataKey_g = "data";

	[SerializeField]
	private SummonMonsterStoryBook storyBook_;

	private GameObject maskGo_;

	protected override IEnumerator onStart(Hashtable initHash) {
		var initHa = new HashAccessor(initHash);
		// Without the data entry the scene stays empty and no close handlers are registered.
		if (initHash == null || !initHa.hasKey(storyDataKey_g)) {
			yield break;
		}

		var data = initHa.get<SummonMonsterStoryData>(storyDataKey_g);
		storyBook_.setup(data);

		//マスク
		var maskPrefab = SceneResources.load<GameObject>("mask");
		maskGo_ = UnityEngine.Object.Instantiate(maskPrefab) as GameObject;
		var maskTra = maskGo_.transform;
		maskTra.parent = this.transform;
		maskTra.localPosition = Vector3.zero;

		var root = ServiceLocator<HudRoot>.Instance;
		var maskBtn = maskGo_.GetComponent<UIButton>();
		maskBtn.SetSize(root.ScreenWidthHalf*2f, root.ScreenHeightHalf*2f);
		maskBtn.CalcSize();
		maskBtn.SetColor(ColorTmp.Black);
		HudUtil.setButtonDelegate(maskBtn, "nt_sys_000", onBack);

		//既読に
		if (data.hasNewStory()) {
			setReadStory(data.MonsterId, data.NewFlg);
		}

		// The id is kept so onBack can remove this handler before the scene is deleted.
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(onBack);
	}

	private void onBack() {
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		onDelete(null);
	}

	private void setReadStory(string monsterId, int newFlg) {
		var readHash = new Hashtable {{monsterId, newFlg}};
		// The request is queued on RpcQueue, and the WebApiClient is obtained by casting the
		// sender.
		ServiceLocator<RpcQueue>.Instance.sequential((object sender)=>{
			var wac = sender as WebApiClient;
			wac.setReadMonsterStory(readHash);
		});
	}
}
