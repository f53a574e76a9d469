/*
 * Plays the animated power-up sequence for a summoned monster and then hands off to the result
 * screen. onStart reads the base status, new status, consumed fablic IDs and rank from the init
 * hash and builds a report hash. It then pushes a layout whose callback passes that hash, the
 * gageUpEffect iterator and an end delegate that starts endWait to MonsterEffectStartCallback.
 * gageUpEffect slides the gauge and number fonts in, fills the gauge once per gained level, then
 * fills it up to the new level's ratio, playing voices and sounds along the way. skipEffect stops
 * this component's coroutines, destroys the spawned objects, fires the end callback and replaces
 * this prefab with summonPowerupResult using the same init hash.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SummonPowerupEffect : HudScenePrefab {
//フィールド定義

  [SerializeField]
  private UIButton skipMask_;

  //サウンド設定
  protected SoundPlayer soundPlayer_;

  //基底ステータス
  protected summonMonsterStatus baseStatus_;
  //延長後のステータス
  protected summonMonsterStatus newStatus_;

  //パワーアップの成功結果
  private string rank_;

//定数定義
  private const string gaugeEff_name   = "summonPowerupEffGauge";
  private const string levelFont_name  = "summonPowerupEffLevelUp";
  private const string unitFont_name   = "summonPowerupEffUnit";

  private const string powerupEff_prefix = "eff_Chara_GradeUp_Root_";

  private const float gageWaitTime_  = 0.5f;
  private const float levelUpWaitTime_ = 2.0f;

  private const float endWaitTime_ = 3.0f;

  private const float baseSpeed = 1.0f;

  //侵食モンスターのステータス保持部
  private System.Collections.Hashtable initHash_;
  private List<int> fablicIds_;

  //演出表示用
  private Transform spriteParent_;
  private GameObject gaugeObj_;
  private GameObject levelUpObj_;
  private GameObject unitUpObj_;
  private Dictionary<string, List<Texture2D>> detailTextures_; 
  private List<string> fablicMonsterIds_;

  private readonly string levelUpVoice_g = "VOICE_lvup_0001";
  private readonly string unitUpVoice_g = "VOICE_strength_0004";

  protected override IEnumerator onStart(Hashtable initHash) {
    LoadMonsterImage.unloadMonsterDetailImage();

    //画面外側のサイズ計算
    initHash_ = initHash;
    var root = ServiceLocator<HudRoot>.Instance;
    soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;

    (skipMask_.GetComponent<Collider>() as BoxCollider).size = new Vector3(root.ScreenWidthHalf * 2, root.ScreenHeightHalf * 2, 0);

    baseStatus_ = (summonMonsterStatus)initHash["baseStatus"];

    newStatus_ = (summonMonsterStatus)initHash["newStatus"];

    //侵食モンスター取得時、前情報に演出に使うIDリストがない場合は作る 
    var fablicHolder = initHash["fablic"];
    // The "fablic" key may be absent, so an empty list keeps the ID loop below and the report's
    // fablic entry valid.
    if(fablicHolder == null) { fablicIds_ = new List<int>();
    } else { fablicIds_ = (List<int>)initHash["fablic"];}

    // The rank string is compared against successKeyArray_g entries and used as the powerUpSuccess
    // voice key.
    rank_ = initHash["result"].ToString();

          //侵食パーツのモンスターIDを取得しておく
          fablicMonsterIds_ = new List<string>();
          var msc = ServiceLocator<summonMonsterCache>.Instance;
          // Each consumed status ID is resolved through the cache to its MonsterId, keeping the
          // list order for the report.
          for(int i = 0; i < fablicIds_.Count; ++i) {
            var status = msc.getMonsterStatus(fablicIds_[i]);
            string monstId = status.MonsterId;

            fablicMonsterIds_.Add(monstId);
          }

          //成功時のレポート。強化成功
          var idsHash = new Hashtable(){
              {PoliticMapEditModules.EditStateMons.baseIdKey_g,     baseStatus_.MonsterId},
              {PoliticMapEditModules.EditStateMons.fablicIdKey_g,   fablicMonsterIds_},
              {PoliticMapEditModules.EditStateMons.nextIdKey_g,     newStatus_.MonsterId},
          };

          //大成功、場合は光の鎧のIDを追加する
          if(rank_ == successKeyArray_g[successKeyArray_g.Length - 2]) {
            // successKeyArray_g has five entries, so Length - 2 selects index 3, "gran"; only that
            // rank adds the item ID list.
            idsHash.Add(PoliticMapEditModules.EditStateMons.itemIdKey_g, new List<string>() {"item03_0000701"});
          }

          // The keys here are the public static fields at the end of the class.
          var dataHash = new Hashtable(){
            {monstersKey_g,   idsHash},
            {successKey_g,    rank_},
          };

    //成功結果の通知など

    HudMain.Instance.pushLayout("none",
       (layoutEvent) => {
         // Calling gageUpEffect() only creates the iterator; none of its body runs until something
         // calls MoveNext on it.
         HudMain.Instance.CallbackHolder.MonsterEffectStartCallback(
             dataHash,         // 第一引数には、MonsterEffectStartCallbackの呼び出し時に引き渡したいデータのハッシュを渡す
             gageUpEffect(),   // 第二引数には、演出処理をするコルーチンを渡す。演出終了時に、第三引数のデリゲート呼び出しをする必要がある
             () => {
               StartCoroutine(endWait());
             });
       });
    HudMain.Instance.Generic.setupHeader(string.Empty, null, null, null);

    // The parent starts one full screen width to the right, off screen; for example,
    // ScreenWidthHalf 480 puts it at x = 960, and gageUpEffect slides it back to zero.
    spriteParent_ = new GameObject("gaugeParent").transform;
    spriteParent_.transform.parent = transform;
    spriteParent_.transform.localPosition = Vector3.right * root.ScreenWidthHalf * 2;

    yield return null;
  }

  /// <summary>
  /// range is the experience span of the current level, and the result is the filled fraction.
  /// Example: LevelBaseExp 100, Exp 130, NextExp 70 gives range 100 and ratio 1 - 0.7 = 0.3.
  /// </summary>
  private float expRatio(summonMonsterStatus status) {

    int range = (status.Exp + status.NextExp) - status.LevelBaseExp;
    float ratio = 1.0f - ((float)status.NextExp/(float)range);

    return ratio;
  }

  /// <summary>
  /// Parents the object under spriteParent_ at its origin, so it moves with the slide animation;
  /// every call in this class passes rotation false.
  /// </summary>
  private void setFbxPos(GameObject fbx, bool rotation = true) {
    fbx.transform.parent = spriteParent_;
    fbx.transform.localPosition = Vector3.zero;
    if(rotation) fbx.transform.localRotation = Quaternion.Euler(0, 180, 0);
  }

  private IEnumerator gageUpEffect() {

    var baseRatio = expRatio(baseStatus_);

    float newRatio = 0f;
    // At max level the gauge ends empty instead of showing a computed ratio.
    if(newStatus_.Level == newStatus_.MaxLevel) {
      newRatio = 0.0f;
    }else {
      newRatio = expRatio(newStatus_);
    }

    // Each gained level drives one full gauge fill in the loop below.
    var levelUpCount = newStatus_.Level - baseStatus_.Level;

    gaugeObj_ = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", gaugeEff_name)) as GameObject;
    setFbxPos(gaugeObj_, false);

    levelUpObj_ = null;
    SummonMonsterEffFont levelFont = null;
    // upNumber is the level-up count shown by the font, starting at 1 and raised after each full
    // fill except the last.
    int upNumber = 1;
    if(levelUpCount > 0) {
      levelUpObj_ = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", levelFont_name)) as GameObject;
      setFbxPos(levelUpObj_, false);

      levelFont = levelUpObj_.GetComponent<SummonMonsterEffFont>();
      levelFont.setNumber(1);
      levelFont.startJumpFont();
    }

    var unitUpCount = newStatus_.Unit - baseStatus_.Unit;
    unitUpObj_ = null;

    var spriteParentStartPos = spriteParent_.transform.localPosition;

    // The unit font appears only when the unit value increased and the display language is "jp".
    if(unitUpCount > 0 && ServiceLocator<Configs>.Instance.DispLanguage == "jp") {
      unitUpObj_ = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", unitFont_name)) as GameObject;
      setFbxPos(unitUpObj_, false);

      var unitFont = unitUpObj_.GetComponent<SummonMonsterEffFont>();
      unitFont.setNumber(unitUpCount);
      unitFont.startJumpFont();

      // When both fonts exist, they are placed side by side, centred on this transform.
      // spriteParent_ is zeroed while measuring, then restored. Example: level width 2, unit width
      // 3, centre x 0 gives leftx -2.5 and rightx 2.5.
      if(levelFont != null) {
        spriteParent_.transform.localPosition = Vector3.zero;
        var levelRange = levelFont.RightSide - levelFont.LeftSide;
        var unitRange = unitFont.RightSide - unitFont.LeftSide;
        var leftx = transform.position.x + (levelRange + unitRange)/-2.0f;
        var rightx = transform.position.x + (levelRange + unitRange)/2.0f;

        levelFont.transform.localPosition += (Vector3.right * (leftx - levelFont.LeftSide));
        unitFont.transform.localPosition += Vector3.right * (rightx - unitFont.RightSide);

        spriteParent_.transform.localPosition = spriteParentStartPos;
        unitFont.transform.localPosition += spriteParentStartPos;
      }
    }

    var progress = gaugeObj_.transform.GetComponentInChildren<BTProgressBar>();
    progress.Rate = baseRatio;

    // Voice priority: level up, then unit up, then the rank-specific voice. "evolution" has no
    // powerUpSuccess entry, so reaching the last branch with it plays no voice.
    var voiceId = string.Empty;
    if(levelUpCount > 0) {
      voiceId = levelUpVoice_g;
    } else if (unitUpCount > 0) {
      voiceId = unitUpVoice_g;
    } else {
      powerUpSuccess.TryGetValue(rank_, out voiceId);
    }

    if(!string.IsNullOrEmpty(voiceId)) soundPlayer_.voicePlay(voiceId);

    //ここで演出物を移動する
    float moveTime = 0.0f;
    float moveEndTime = gageWaitTime_;

    // Slides the parent from off screen to zero over gageWaitTime_ (0.5 s); the following line
    // pins the final position.
    while(moveTime < moveEndTime) {
      moveTime += Time.deltaTime;
      spriteParent_.transform.localPosition = Vector3.Lerp(spriteParentStartPos, Vector3.zero, moveTime/moveEndTime);
      yield return null;
    }

    spriteParent_.transform.localPosition = Vector3.zero;

    float startTime = Time.time;
    float speed = baseSpeed;
    soundPlayer_.sePlay("nt_mov_003");

    // Each pass fills from baseRatio at the current speed, holds full for 0.5 s, then resets to 0.
    // speed grows by 0.5 per level, so fills get faster: starting from 0.3 at speed 1.0, the first
    // fill takes 0.7 s and the next takes about 0.67 s at speed 1.5.
    while(levelUpCount > 0) {
      progress.Rate = ((Time.time - startTime) * speed) + baseRatio;

      if(progress.Rate < 1.0f) {
        yield return null;
        continue;
      }

      progress.Rate = 1.0f;

      yield return new WaitForSeconds(gageWaitTime_);

      progress.Rate = 0;
      baseRatio = 0.0f;
      startTime = Time.time;

      levelUpCount--;
      speed += gageWaitTime_;

      soundPlayer_.sePlay("nt_mov_003");

      // levelFont is non-null here because levelUpCount > 0 also created it.
      if(levelUpCount != 0) levelFont.setNumber(++upNumber);
    }

    // The final partial fill always runs at baseSpeed. If the rate already meets newRatio, it is
    // clamped and the loop ends at once; for example, after a level-up to max level the target is
    // 0.
    while(true) {
      progress.Rate = ((Time.time - startTime)*baseSpeed) + baseRatio;

      if(progress.Rate >= newRatio) {
        progress.Rate = newRatio;
        break;
      }

      yield return null;
    }

    yield return new WaitForSeconds(gageWaitTime_);

    // With both fonts shown, the gauge and level font are moved onto this transform so they stay
    // put, while spriteParent_, still holding the unit font, slides to -spriteParentStartPos, off
    // the left edge.
    if(levelUpObj_ != null && unitUpObj_ != null) {
      gaugeObj_.transform.parent = transform;
      levelUpObj_.transform.parent = transform;

      moveTime = 0.0f;
      moveEndTime = gageWaitTime_;

      soundPlayer_.sePlay("nt_jing_mas_007");

      while(moveTime < moveEndTime) {
        moveTime += Time.deltaTime;
        spriteParent_.transform.localPosition = Vector3.Lerp(Vector3.zero, -spriteParentStartPos, moveTime/moveEndTime);
        yield return null;
      }
      yield return new WaitForSeconds(gageWaitTime_);
    }
  }

  //一定時間経過後に演出が終了
  private IEnumerator endWait() {
    // Runs after the effect's end delegate, giving endWaitTime_ (3 s) before leaving the screen.
    yield return new WaitForSeconds(endWaitTime_);
    skipEffect();
  }

  //演出を終了する
  //スキップ時か演出の終了時
  private void skipEffect() {
    // This stops coroutines started on this component, such as endWait, so the exit does not run a
    // second time.
    StopAllCoroutines();

    if(unitUpObj_ != null) {
      Destroy(unitUpObj_);
      unitUpObj_ = null;
    }

    if(levelUpObj_ != null) {
      Destroy(levelUpObj_);
      levelUpObj_ = null;
    }

    if(gaugeObj_ != null) {
      Destroy(gaugeObj_);
      gaugeObj_ = null;
    }

    // The end callback fires before the scene is replaced.
    HudMain.Instance.CallbackHolder.MonsterEffectEndCallback();
    toResult();
  }

  protected void toResult() {

    HudMain.Instance.replaceLayout("none", null);

    // initHash_ is passed on unchanged, so the result screen reads the same "baseStatus",
    // "newStatus" and "fablic" keys.
    replaceScenePrefab(SceneResources.load<GameObject>("globalAssets.unity3d", "summonPowerupResult"),
        initHash_, null);
  }

  //HudMainで格納しておいたモンスター画像をテクスチャとしてセットするオーバーライド専用
  public virtual void setBaseTexture(GameObject obj) { }
  //同じく侵食モンスターのセット用
  public virtual void setFablicTexture(GameObject obj, int index) { }

//演出リザルト表示用

  public static readonly string monstersKey_g = "monsters";
  public static readonly string successKey_g  = "success";

  //成功結果
  public static readonly string[] successKeyArray_g = {"normal", "big", "huge", "gran", "evolution"};
  /// <summary>
  /// "gran" shares the "normal" voice.
  /// </summary>
  private static readonly Dictionary<string, string> powerUpSuccess = new Dictionary<string, string>() {
    {successKeyArray_g[0], "VOICE_strength_0001"},
    {successKeyArray_g[1], "VOICE_strength_0003"},
    {successKeyArray_g[2], "VOICE_strength_0005"},
    {successKeyArray_g[3], "VOICE_strength_0001"},
  };
}
