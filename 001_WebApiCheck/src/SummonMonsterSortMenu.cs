/*
 * Drives a sort popup that creates toggle buttons from a list of names, two per row container, and
 * reports choices through callbacks. setup must run before open. It creates the buttons and hides
 * surplus toggles, adds a full-screen mask that closes the menu when pressed, places the
 * background and initializes the filter menu. open shifts the menu 1000 units along Vector3.back
 * and registers an Android back key action. close reports whether the selection changed since
 * open, shifts the menu back and unregisters the action.
 */
using System.Collections.Generic;
using UnityEngine;

//=============================================================================
public class SummonMonsterSortMenu : MonoBehaviour
{
  //=============================================================================
  [SerializeField]
  private UIListItemContainer buttonContainer_;
  [SerializeField]
  private UIButton bg_;
  [SerializeField]
  private UIScrollList list_;
  [SerializeField]
  private Transform twoLinePosition_;
  [SerializeField]
  private Transform threeLinePosition_;
  [SerializeField]
  private SummonMonsterFilterMenu filterMenu_;

  //=============================================================================
  private List<UIStateToggleBtn> buttons_;
  private int initIndex_;
  private int nowIndex_ = -1;

  //=============================================================================
  System.Action<int> selectCallback_;
  System.Action<bool> backCallback_;
  //=============================================================================
  private int androidBackKeyActionId_;

  //=============================================================================
  public void setup(List<string> name, UIButton sortButton, bool isTwoLine, System.Action<int> selectCallback, System.Action<bool> backCallback)
  {
    //=============================================================================
    buttons_ = new List<UIStateToggleBtn>();
    UIListItemContainer panel = null;
    UIStateToggleBtn[] toggles = null;
    selectCallback_ = selectCallback;
    backCallback_ = backCallback;

    //=============================================================================
    //改行してボタンをつめて行く
    for (int i = 0; i < name.Count; i++) {
      // A per-iteration copy of i is captured so each button's delegate reports its own index.
      int index = i;
      int isUnpair = i % 2;
      //奇数だったとき
      if (isUnpair == 0) {
        panel = Instantiate(buttonContainer_) as UIListItemContainer;
        toggles = panel.GetComponentsInChildren<UIStateToggleBtn>();
        buttons_.AddRange(toggles);
        list_.AddItem(panel);
      }

      toggles[i % 2].Text = name[i];
      toggles[i % 2].SetInputDelegate((ref POINTER_INFO ptr) => {
        //=============================================================================
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP) {
          // Tapping the already selected button does nothing.
          if (nowIndex_ != index) {
            //押されたボタン変更
            selectCallback_(index);
            // This runs before nowIndex_ is updated, because updateSortBtn needs the old index to
            // deselect it.
            updateSortBtn(index);
            nowIndex_ = index;
          }
        }
      });
    }

    //まず個数を入力したNameの個数に変更
    if (name.Count < buttons_.Count) {
      int differenceButtonCnt = buttons_.Count - name.Count;
      //差分だけ非表示にしておく
      for (int i = 0; i < differenceButtonCnt; i++) {
        buttons_[buttons_.Count - 1 - i].gameObject.SetActive(false);
      }
    }

    //----------Filterのためにマスクをかける-一番下に持ってくる----------
    var mask = GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask")) as GameObject;
    mask.transform.parent = transform;
    mask.transform.localPosition = Vector3.zero;
    mask.transform.localScale = Vector3.one;
    HudRoot controlRootPseudo = ServiceLocator<HudRoot>.Instance;
    var btnPseudo = mask.GetComponent<UIButton>();

    // The mask is sized to the full screen by doubling the half-size values, so a tap anywhere
    // outside the buttons reaches it.
    btnPseudo.SetSize(controlRootPseudo.ScreenWidthHalf * 2, controlRootPseudo.ScreenHeightHalf * 2);
    btnPseudo.CalcSize();

    btnPseudo.SetValueChangedDelegate((IUIObject obj) => { close(); });

    Transform position = isTwoLine ? twoLinePosition_ : threeLinePosition_;

    //Bgを親子付けを変更
    bg_.transform.parent = position;
    Vector3 positionPos = position.position;
    //この位置設定は納得いかないが、量産すると下のオブジェクトからずれるので、そのずれ幅を考慮して二行のSortPositionの位置を設定
    Vector3 posPseudo = new Vector3(positionPos.x, sortButton.transform.position.y, position.position.z);
    // The background takes x and z from the chosen line position, and y from the sort button plus
    // 210 plus half the background height.
    posPseudo += Vector3.up * (210 + ((SpriteRoot)bg_).height / 2);

    //やや小さくして、場所に設定
    bg_.transform.localScale = Vector3.one * 0.82f;
    bg_.transform.position = posPseudo;

    //フィルターメニューの初期化
    filterMenu_.Setup(selectCallback_);
  }

  //開く処理
  public void open(int nowIndex)
  {
    transform.localPosition += Vector3.back * 1000;
    // initIndex_ records the index at open so close can tell whether the selection changed.
    setSelectedBtn(nowIndex);
    nowIndex_ = nowIndex;
    initIndex_ = nowIndex;
    //ボタンを反転させて、現在表示対象になっているボタンのステータスを反映させる
    list_.RepositionItems();

    // The returned id is kept so close pops the same back key action.
    androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(close);
  }

  //閉じる処理
  public void close()
  {
    if (backCallback_ != null) {
      // Passes true only when the selected index differs from the one at open.
      backCallback_(initIndex_ != nowIndex_);
    }

    transform.localPosition -= Vector3.back * 1000;
    HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
  }

  private void updateSortBtn(int index)
  {
    if (nowIndex_ == index)
      return;
    setSelectedBtn(index);
    // Before open, nowIndex_ is -1, and the negative check makes this call do nothing.
    setNonSelectedBtn(nowIndex_);
  }

  private void setSelectedBtn(int index)
  {
    if (index < 0)
      return;
    // The selected button is disabled so it cannot be tapped again; it is shown toggled on with
    // white text.
    buttons_[index].controlIsEnabled = false;
    buttons_[index].SetToggleState("true");
    buttons_[index].spriteText.Color = Color.white;
  }

  private void setNonSelectedBtn(int index)
  {
    if (index < 0)
      return;
    // Re-enables the button and restores the unselected look with black text.
    buttons_[index].controlIsEnabled = true;
    buttons_[index].SetToggleState("false");
    buttons_[index].spriteText.Color = ColorTmp.Black_;
  }
}
