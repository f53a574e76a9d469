/*
 * Shows the power-up result screen. onStart plays a jingle, writes the new status into the monster
 * cache, removes each consumed fablic monster from the cache and the owned count, then pushes a
 * detail window comparing the base and new status. When that window's second callback fires, the
 * flow continues to another upgrade with the new status, unless toFinish has set runFinish_, in
 * which case it closes with no result hash.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//パワーアップ結果リザルトウィンドウ表示用オブジェクトスクリプト
public class SummonPowerupResult : HudScenePrefab {

  [SerializeField]
  private UIButton backBtn_;

  [SerializeField]
  private UIButton topBtn_;

  private summonMonsterStatus baseStatus_;
  private summonMonsterStatus newStatus_;

  private summonMonsterDetailPrefab detail_;

  private bool runFinish_;

  protected override IEnumerator onStart(Hashtable initHash) {
    var sp = ServiceLocator<SoundPlayer>.Instance;
    sp.bgmPlay("nt_jing_mas_006", 0f);

    baseStatus_ = (summonMonsterStatus)initHash["baseStatus"];
    newStatus_ = (summonMonsterStatus)initHash["newStatus"];

    var fablicIds = (List<int>)initHash["fablic"];

    var cache = ServiceLocator<summonMonsterCache>.Instance;
    // The upgraded status is stored before the consumed monsters are removed.
    cache.replaceStatus(newStatus_);

    var imageKeys = new List<string>();
    if(fablicIds != null) {

      foreach(var id in fablicIds) {
        var status = cache.getMonsterStatus(id);

        //添付用モンスター画像取得のため
        imageKeys.Add(status.MonsterId);

        //侵食モンスター使い捨て
        cache.removeStatus(id);
      }

      // The owned count drops by the number consumed; with a null list nothing is removed.
      UserDataHolder.Own.Status.MonsterCount -= fablicIds.Count;
    }

    yield return null;

    //モンスター強化結果を生成
    var prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "summonDetailWindow");

    var manager = ServiceLocator<SceneManager>.Instance;
    var toDetailHash = new Hashtable(){
      {summonMonsterDetailPrefab.baseStatusKey_g, baseStatus_},
      {summonMonsterDetailPrefab.nextStatusKey_g, newStatus_},
      {summonMonsterDetailPrefab.protectButtonKey_g, false},
      {summonMonsterDetailPrefab.storyButtonKey_g, false},
    };

    manager.pushScenePrefab_visiblePrev(prefab, toDetailHash, 
      (go) => {
        detail_ = go.GetComponent<summonMonsterDetailPrefab>();
      },
      (hash) => {
        // runFinish_ is set only inside toFinish, so this guard keeps the finish path from also
        // starting the continue path.
        if(runFinish_) { return; }
        toContinueDetail();
      });

    backBtn_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_GoNextUPG");
    topBtn_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_GoTop");

    var IEUiMng = Singleton<InsertEventUIManager>.Instance;
    IEUiMng.call("powerupResultSetup");

    runFinish_ = false;
  }

  protected override IEnumerator onClose() {
    var config = ServiceLocator<Configs>.Instance;
    config.playSettingBgm(0.25f);

    yield break;
  }

  //引き続き強化したいとき押された時
  private void toContinueDetail() {
    Hashtable hash;
    {
      var h = new Hashtable();

      // Hands the upgraded status back as the new base, so the next upgrade starts from it.
      h.Add("continue",	   true);
      h.Add("base",		     newStatus_);

      hash = h;
    }

    onDelete(hash);
  }

  //抜けるときのボタン
  private void toContinue() {
    // Closing the detail window leads to the window's callback, which calls toContinueDetail while
    // runFinish_ is false.
    detail_.toBack();

    var IEUiMng = Singleton<InsertEventUIManager>.Instance;
    IEUiMng.call(backBtn_.name);
  }

  private void toFinish() {
    runFinish_ = true;
    detail_.toBack();
    onDelete(null);
    runFinish_ = false;

    var IEUiMng = Singleton<InsertEventUIManager>.Instance;
    IEUiMng.call(topBtn_.name);
  }
}
