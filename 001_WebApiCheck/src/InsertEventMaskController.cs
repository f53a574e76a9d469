/*
 * Builds a full-screen mask button under the UI mask layer's center anchor and lets chosen objects
 * show above it by moving their world z to one unit less than the mask's z. Each unmasked object's
 * original z is kept in a dictionary keyed by the object's name, so it can be put back one at a
 * time or all at once. setup must run first because it creates both the mask and the dictionary.
 * Turning the mask off, directly or through clear, restores every recorded object and empties the
 * dictionary.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// インサートイベントでのマスク表示制御クラス.
/// </summary>
public class InsertEventMaskController : InsertEventControllerBase {

  /// <summary>
  /// マスクオブジェクト.
  /// </summary>
  private UIButton mask_ = null;

  /// <summary>
  /// マスク表示下でアンマスク表示したオブジェクト一覧.
  /// </summary>
  private Dictionary<string, ObjectData> unmaskObjDict_ = null;

  /// <summary>
  /// 初期化処理.
  /// </summary>
  /// <param name="inIEController">シーケンサークラスの所持クラス.</param>
  public override void setup(InsertEventSequencer inIEController) {
    base.setup(inIEController);

    HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;

    GameObject maskGObj  = SceneResources.load<GameObject>("mask");
    GameObject maskObj   = GameObject.Instantiate(maskGObj) as GameObject;
    maskObj.layer        = LayerMask.NameToLayer("DropedRayer");
    mask_                = maskObj.GetComponent<UIButton>();
    mask_.transform.parent
              = sequencer_.LayerCntl_.getLayerAnchor(LayerController.LayerName.UiMaskLayer,
                                                     InsertEventLayer.Anchor.Center);
    mask_.transform.localPosition = Vector3.zero;
    // The half sizes are doubled to cover the whole screen, e.g. halves of 640 and 360 give a 1280
    // by 720 mask.
    mask_.SetSize(hudRoot.ScreenWidthHalf * 2.0f, hudRoot.ScreenHeightHalf * 2.0f);
    mask_.CalcSize();

    // This runs before the dictionary is created, so clearDict's null check is what keeps this
    // first call from failing.
    setMaskEneble(false);

    unmaskObjDict_ = new Dictionary<string, ObjectData>();
  }

  /// <summary>
  /// マスク表示の有効フラグ設定.
  /// </summary>
  /// <param name="enable">マスク表示のON/OFFフラグ.(true:ON, false:OFF).</param>
  public void setMaskEneble(bool enable) {
    mask_.gameObject.SetActive(enable);

    if (enable == false) {
      // Hiding the mask also puts every unmasked object back at its recorded depth.
      clearDict();
    }

    return;
  }

  /// <summary>
  /// オブジェクトのアンマスク表示.
  /// </summary>
  /// <param name="go">アンマスク表示するオブジェクト.</param>
  public void unmaskObject(GameObject go) {
    if (null == go) {
      sequencer_.LogError("InsertEvent Error : Unmask target object is null");
      return;
    }

    string key = go.name;

    // Names are the keys, so two live objects with the same name cannot be unmasked at the same
    // time.
    if (unmaskObjDict_.ContainsKey(key) == true) {
      // Unity's overloaded null comparison treats a destroyed object as null, so a stale entry is
      // dropped and the name can be reused.
      if (unmaskObjDict_[key].IsGameObjectNull == true) {
        unmaskObjDict_.Remove(key);
      } else {
        sequencer_.LogError("InsertEvent Error : " +
                            "The object of the same name cannot be specified simultaneously.");
        return;
      }
    }

    // The original z is recorded before the move below, so resetPos can restore it later.
    ObjectData objData = new ObjectData(go);
    unmaskObjDict_.Add(key, objData);

    // アンマスク表示する(位置をマスク表示より前側に出す).
    Transform trans = go.transform;
    Vector3 pos = trans.position;
    // For example, a mask at z 0 puts the object at z -1.
    float z = mask_.transform.position.z - 1.0f;
    trans.position = new Vector3(pos.x, pos.y, z);

    return;
  }

  /// <summary>
  /// オブジェクトのアンマスク表示解除.
  /// </summary>
  /// <param name="go">マスク表示するオブジェクト.</param>
  public void maskObject(GameObject go) {
    // Lookup is by name, so an object that shares a name with a recorded one restores the recorded
    // object; names not in the dictionary are ignored.
    string key = go.name;

    if (unmaskObjDict_.ContainsKey(key) == false) {
      return;
    }

    // ObjectDataに保存した情報で位置を戻す.
    ObjectData objData = unmaskObjDict_[key];
    objData.resetPos();
    unmaskObjDict_.Remove(key);

    return;
  }

  /// <summary>
  /// 辞書の情報を空にし、デフォルト状態に戻す.
  /// </summary>
  public void clearDict() {
    if (null == unmaskObjDict_) {
      return;
    }

    // Positions are restored before the entries are dropped; once cleared they could not be
    // restored.
    foreach (ObjectData objData in unmaskObjDict_.Values) {
      objData.resetPos();
    }

    unmaskObjDict_.Clear();

    return;
  }

  /// <summary>
  /// クリアする処理.
  /// </summary>
  public void clear() {
    setMaskEneble(false);
  }

  /// <summary>
  /// オブジェクトデータ格納用内部クラス.
  /// </summary>
  private class ObjectData {
    /// <summary>
    /// オブジェクト.
    /// </summary>
    private GameObject object_ = null;

    /// <summary>
    /// 元の深度.
    /// </summary>
    private float originalZ_ = -1f;

    /// <summary>
    /// GameObjectがnullなら、TRUEを返す，.
    /// </summary>
    public bool IsGameObjectNull {
      get {
        return object_ == null;
      }
    }

    /// <summary>
    /// コンストラクタ.
    /// </summary>
    /// <param name="go">格納対象.</param>
    public ObjectData(GameObject go) {
      object_   = go;
      // Only z is stored, so resetPos keeps whatever x and y the object has when it is restored.
      originalZ_ = go.transform.position.z;
    }

    /// <summary>
    /// 位置の強制戻し.
    /// </summary>
    public void resetPos() {
      // Unity's null check skips objects destroyed while unmasked.
      if (null != object_) {
        Vector3 pos = object_.transform.position;
        object_.transform.position = new Vector3(pos.x, pos.y, originalZ_);
      }
    }
  }
}
