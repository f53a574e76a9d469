/*
 * Runs a name-entry dialog flow, in one version for first-time naming and in another for renaming.
 * play records the current name, the parent transform and the finish callback, clears the stored
 * input, then hands off to the subclass's openEditWnd. Each subclass goes from an input window to
 * local checks, then a confirm window, then a queued server call made with UI input locked. The
 * server's result code either updates the player's name in the status data, the HUD and the local
 * record and then calls the finish callback, or shows an error window whose button reopens the
 * input window. A result code that neither subclass expects throws a UnityException.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// ユーザー名の編集.
/// </summary>
public abstract class InsertEventNameEdit {
  protected Transform wndParent_ = null;
  protected System.Action onFinish_ = null;

  /// <summary>
  /// Holds the latest text from the input window; the server request sends this value.
  /// </summary>
  protected string inputString_ = null;          // 入力されている文字を保存する用
  protected string currentName_ = null;          //編集時の現在名

  protected InsertEventNameEdit() {
  }

  /// <summary>
  /// 再生開始
  /// </summary>
  /// <param name="currentName">表示時の現在名</param>
  /// <param name="wndParent">ウィンドウの親</param>
  /// <param name="onFinish">編集終了時のコールバック</param>
  public void play(string currentName, Transform wndParent, System.Action onFinish) {
    currentName_ = currentName;
    wndParent_ = wndParent;
    onFinish_ = onFinish;

    // The input is reset on every play, so the first-time editor opens blank.
    inputString_ = string.Empty;

    openEditWnd();
  }

  /// <summary>
  /// ネーム編集窓を開く
  /// </summary>
  protected abstract void openEditWnd();
}

/// <summary>
/// 初回のユーザー名編集
/// </summary>
public class InsertEventNameFirstEdit : InsertEventNameEdit {
  protected override void openEditWnd() {
    // inputString_ is passed in as the starting text, so when the editor reopens after an error or
    // a No, it shows the rejected name again.
    commonWindow.pushNameEdit(inputString_,
      null,  // OnPrefabStartCallback
      delegate(Hashtable hash) {
        // A null result closes the window without calling decide or onFinish_, so the flow ends
        // there.
        if (hash != null) {
          HashAccessor hAcc = new HashAccessor(hash);
          inputString_ = hAcc.getString(commonWindow_ContentNameEdit.resultNameKey_g);

          decide();
        }
      },
      wndParent_
    );
  }

  private void decide() {
    MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;

    // 空文字だった
    if (StringUtil.isEmptyOrWhiteSpace(inputString_) == true) {
      string emptyErrorTitle = msgTable.getMessage("WindowMsg_223_Title"); // 未入力
      string emptyErrorStr = msgTable.getMessage("WindowMsg_223_Body"); // 「ユーザー名を入力ください。」
      string buttonStr = msgTable.getMessage("SystemMsg_OK");

      commonWindow.pushOneButtonWindow(
        emptyErrorTitle,
        emptyErrorStr,
        buttonStr,
        null,
        delegate(Hashtable hash) {
          openEditWnd();
        },
        -10f,
        wndParent_,
        true,
        false
      );

      return;
    }

    // 確認ウィンドウ
    string title = msgTable.getMessage("WindowMsg_194_Title"); // 名前確認
    string str = msgTable.getMessage("WindowMsg_194_Body"); // 下記の名前へ変更しますか？

    commonWindow.pushNameEditConfirm(
      title,
      str,
      inputString_,
      null,
      delegate(Hashtable r) {
        Hashtable hash = r as Hashtable;

        // Any answer other than Yes reopens the editor instead of sending the name.
        if (commonWindow_ContentYesNo.isResultYes(hash) == true) {
          // Input stays locked until the server replies; it is unlocked first in the reply
          // callback, so the error windows can be used.
          UIManager.instance.LockInput();

          // The request runs through the shared RPC queue, and the queued delegate receives the
          // WebApiClient as its sender.
          ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
            WebApiClient webApi = sender as WebApiClient;
            webApi.setUserName(inputString_, false, delegate(object result) {
              UIManager.instance.UnlockInput();

              string buttonStr = msgTable.getMessage("WindowMsg_OK");

              Hashtable resultHash = result as Hashtable;
              HashAccessor hAcc = new HashAccessor(resultHash);

              // The server reports 0 for success and -3, -4 and -5 for the rejection reasons
              // handled below.
              int resultCode = hAcc.getInt("result");
              // 決定するのが成功した
              if (resultCode == 0) {
                // 名前を上書き
                UserDataHolder.Own.Status.Name = inputString_;
                // The status data and the HUD are both updated here, so the new name shows without
                // another fetch.
                HudMain.Instance.PlayerGauge.Name = inputString_;

                // ローカルでもサーバのユーザ名保存
                RecordManager recordManager = ServiceLocator<RecordManager>.Instance;
                recordManager.setNameTutorial(inputString_);

                // 成功したら終了.
                onFinish_();
              }
              // 名前のチェックエラー：文字数ポリシーNG
              else if (resultCode == -3) {
                string errorTitle = msgTable.getMessage("WindowMsg_195_Title"); // 名前不正
                string errorBody = msgTable.getMessage("WindowMsg_195_Body"); // 「使用できない文字が含まれている、使用できる長さではなかった時(文字種別ポリシーNG|文字数ポリシーNG)」
                commonWindow.pushOneButtonWindow(
                  errorTitle,
                  errorBody,
                  buttonStr,
                  null,
                  delegate(Hashtable hash2) {
                    openEditWnd();
                  },
                  -10f,
                  wndParent_,
                  true,
                  false
                );
              }
              // 言語フィルタNG
              else if (resultCode == -4) {
                string errorTitle = msgTable.getMessage("WindowMsg_197_Title"); // 名前使用不可
                string errorBody = msgTable.getMessage("WindowMsg_197_Body"); // 「言語フィルタでNG判定されたユーザー名だった時」
                commonWindow.pushOneButtonWindow(
                  errorTitle,
                  errorBody,
                  buttonStr,
                  null,
                  delegate(Hashtable hash2) {
                    openEditWnd();
                  },
                  -10f,
                  wndParent_,
                  true,
                  false
                );
              }
              // 既に名前が存在する
              else if (resultCode == -5) {
                string errorTitle = msgTable.getMessage("WindowMsg_198_Title"); // 名前かぶり
                string errorBody = msgTable.getMessage("WindowMsg_198_Body"); // 「既に同じユーザーが存在するユーザー名だった時」
                commonWindow.pushOneButtonWindow(
                  errorTitle,
                  errorBody,
                  buttonStr,
                  null,
                  delegate(Hashtable hash2) {
                    openEditWnd();
                  },
                  -10f,
                  wndParent_,
                  true,
                  false
                );
              }
              // 未知のエラーコードだった
              else {
                // This throws inside the server callback, after input has already been unlocked.
                throw new UnityException("wikiに記載されていない"
                                        + "「result_code=[" + resultCode + "]」が出力された");
              }
            });
          });
        }
        else {
          openEditWnd();
        }
      },
      -10f,
      wndParent_,
      string.Empty,
      string.Empty
    );
  }
}

/// <summary>
/// ネームタグの編集.
/// </summary>
public class InsertEventRenameEdit : InsertEventNameEdit {
  /// <summary>
  /// The same limit is passed to both the input window and the confirm window.
  /// </summary>
  private const int NAME_CHARACTER_LIMIT = 10;        // 文字数制限数.
  private MessageTableAccessor msgTA_ = null;

  /// <summary>
  /// ネームの変更に成功したか、どうか.
  /// </summary>
  public bool isSuccessRename_ { get; private set; }

  /// <summary>
  /// ネームの変更にルビが必要か、どうか.
  /// イベント限定ガチャ以降、必要になり、チュートリアル中は不要になったので、切り替えるように.
  /// </summary>
  public bool isNeedCost_ { get; set; }


  /// <summary>
  ///  初期化処理.
  /// </summary>
  public InsertEventRenameEdit() {
  }

  /// <summary>
  /// 名前の編集開始処理.
  /// </summary>
  protected override void openEditWnd() {
    // Reopening the window after an error or a No starts over as not renamed.
    isSuccessRename_ = false;

    msgTA_ = Singleton<MessageTableAccessor>.Instance;

    // Unlike the first-time editor, this window starts with the current name, not the previous
    // input.
    commonWindow.pushInputWindow(
      msgTA_.getMessage("WindowMsg_531_Title"),
      msgTA_.getMessage("WindowMsg_531_Body"),
      currentName_,
      NAME_CHARACTER_LIMIT,
      null,
      delegate (Hashtable hashTable){
        // Text is read only on Yes; otherwise the flow ends without calling onFinish_.
        if (commonWindow_ContentYesNo.isResultYes(hashTable) == true) {
          inputString_ = hashTable[commonWindow.messageKey_g].ToString();
          decide();
        }
      },
      "Yes",
      "No",
      -1f,
      true);
  }

  /// <summary>
  /// 文字列が決定された.
  /// </summary>
  private void decide() {
    // When a check fails, its error window reopens the input window, so decide simply stops here.
    if (existErrorInputNameClient() == true) {
      // クライアント側でエラーチェックしてエラーがあった場合はここでアウト.
      return;
    }

    displayConfirmWindow();
  }

  /// <summary>
  /// クライアントのエラーチェック.
  /// </summary>
  /// <returns>エラー有り:true、なし:false.</returns>
  private bool existErrorInputNameClient() {
    // ユーザー名未入力時のエラー処理.
    if (StringUtil.isEmptyOrWhiteSpace(inputString_) == true) {
      commonWindow.pushOneButtonWindow(
        msgTA_.getMessage("WindowMsg_223_Title"),
        msgTA_.getMessage("WindowMsg_223_Body"),
        msgTA_.getMessage("SystemMsg_OK"),
        null,
        delegate(Hashtable hash) {
          openEditWnd();
        },
        -30f,
        null,
        true,
        false
      );

      return true;
    }

    // 名前に変更がない時.
    // 入力した名前と現在の名前が一緒だった時.
    if (string.Compare(inputString_, currentName_) == 0) {
      commonWindow.pushOneButtonWindow(
        msgTA_.getMessage("WindowMsg_533_Title"),
        msgTA_.getMessage("WindowMsg_533_Body"),
        msgTA_.getMessage("SystemMsg_OK"),
        null,
        delegate(Hashtable hash) {
          openEditWnd();
        },
        -30f,
        null,
        true,
        false
      );

      return true;
    }

    // クライアントエラーがなかった.
    return false;
  }

  /// <summary>
  /// ユーザー確認ウィンドウを表示する.
  /// </summary>
  private void displayConfirmWindow() {
    string confirmMsg = string.Empty;  // ユーザー確認用のメッセージ.

    // 名前にルビが必要ならemojiアイコンを挿入する.
    if (isNeedCost_ == true) {
      // The cost from the defines table goes into the rubies format and then into the Body3
      // message.
      int costToRename = Singleton<DefinesTableAccessor>.Instance.getValueInt("costToRename");
      string rubyMsgFormat = msgTA_.getLocalMessageFormat("SystemMsg_Rubies", costToRename);
      confirmMsg = StringUtil.format(msgTA_.getMessage("WindowMsg_531_Body3"), StringUtil.format(rubyMsgFormat, costToRename));
    }
    else {
      confirmMsg = msgTA_.getMessage("WindowMsg_531_Body2");
    }

    commonWindow.pushInputConfirmWindow(
      msgTA_.getMessage("WindowMsg_531_Title"),
      confirmMsg,
      inputString_,
      1,
      NAME_CHARACTER_LIMIT,
      null,
      delegate(Hashtable confirmHash) {
        if (commonWindow_ContentYesNo.isResultYes(confirmHash) == true) {
          // Only Yes sends the name; No returns to the input window with the current name.
          sendNewNameToServer();
        }
        else {
          openEditWnd();
        }
      },
      "Yes",
      "No",
      -1f);
  }

  /// <summary>
  /// サーバーに新規ネームを送信する.
  /// </summary>
  private void sendNewNameToServer() {
    // Input stays locked until the queued reset call replies.
    UIManager.instance.LockInput();

    ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
      WebApiClient webApi = sender as WebApiClient;
      webApi.resetUserName(inputString_, delegate(object result) {
        UIManager.instance.UnlockInput();
          revieveResultFromServer(result as Hashtable);
        });
    });
  }

  /// <summary>
  /// サーバーからの命名結果を受け取る.
  /// </summary>
  /// <param name="result">リクエスト結果.</param>
  private void revieveResultFromServer(Hashtable result) {
    HashAccessor hAcc = new HashAccessor(result);

    int resultCode = hAcc.getInt("result");
    // 命名結果、成功.
    if (resultCode == 0) {
      // The gem balance is taken from the server's reply rather than adjusted locally.
      UserDataHolder.Own.Status.WalletGem.Value = hAcc.getInt("gem");
      updateDisplayName();
    }
    // 命名結果、失敗.
    else {
      makeErrorWindowFromServer(resultCode);
    }
  }

  /// <summary>
  /// 表示名を更新する.
  /// </summary>
  private void updateDisplayName() {
    // Set before the window and before onFinish_, so getNewName already returns the new name
    // inside the callback.
    isSuccessRename_ = true;

    commonWindow.pushNameEditConfirmOneButton(
      msgTA_.getMessage("WindowMsg_532_Title"),
      msgTA_.getMessage("WindowMsg_532_Body"),
      inputString_,
      msgTA_.getMessage("SystemMsg_OK"),
      null,
      delegate(Hashtable hash) {
        isSuccessRename_ = true;
      },
      -30f,
      null);

    UserDataHolder.Own.Status.Name = inputString_;
    HudMain.Instance.PlayerGauge.Name = inputString_;

    // ローカルでもサーバのユーザ名保存.
    RecordManager recordManager = ServiceLocator<RecordManager>.Instance;
    recordManager.setNameTutorial(inputString_);

    // 成功したら終了.
    if (onFinish_ != null) {
      onFinish_();
    }
  }

  /// <summary>
  /// サーバーからのエラー結果からエラーウィンドウを作る.
  /// </summary>
  /// <param name="resultCode">リクエスト結果の失敗コード.</param>
  private void makeErrorWindowFromServer(int resultCode) {
    // This method is called only for nonzero codes, so the zero branch below does nothing.
    string buttonStr = msgTA_.getMessage("WindowMsg_OK");

    // 成功時.
    if (resultCode == 0) {
    }
    // 名前不正.
    else if (resultCode == -3) {
      string errorTitle = msgTA_.getMessage("WindowMsg_195_Title");  // 名前不正.
      string errorBody = msgTA_.getMessage("WindowMsg_195_Body");
      commonWindow.pushOneButtonWindow(
        errorTitle,
        errorBody,
        buttonStr,
        null,
        delegate(Hashtable hash) {
          openEditWnd();
        },
        -10f,
        wndParent_,
        true,
        false
      );
    }
    // 名前使用不可.
    else if (resultCode == -4){
      string errorTitle = msgTA_.getMessage("WindowMsg_197_Title");  // 名前使用不可
      string errorBody = msgTA_.getMessage("WindowMsg_197_Body");
      commonWindow.pushOneButtonWindow(
        errorTitle,
        errorBody,
        buttonStr,
        null,
        delegate(Hashtable hash) {
          openEditWnd();
        },
        -10f,
        wndParent_,
        true,
        false
      );
    }
    // ルビが足りない.
    else if (resultCode == -6){
      string errorTitle = msgTA_.getMessage("WindowMsg_535_Title");  // ルビが足りない
      string errorBody = msgTA_.getMessage("WindowMsg_535_Body");
      commonWindow.pushOneButtonWindow(
        errorTitle,
        errorBody,
        buttonStr,
        null,
        delegate(Hashtable hash) {
          openEditWnd();
        },
        -10f,
        wndParent_,
        true,
        false
      );
    }
    // サーバ側のエラーの判定だと旧名前と現名前が一緒だった時.
    else if (resultCode == -7){
      string errorTitle = msgTA_.getMessage("WindowMsg_533_Title");  // 名前が同じ.
      string errorBody = msgTA_.getMessage("WindowMsg_533_Body");
      commonWindow.pushOneButtonWindow(
        errorTitle,
        errorBody,
        buttonStr,
        null,
        delegate(Hashtable hash) {
          openEditWnd();
        },
        -10f,
        wndParent_,
        true,
        false
      );
    }
    // 未知のエラーコードだった.
    else {
      // Any code other than -3, -4, -6 or -7 ends here.
      throw new UnityException("wikiに記載されていない"
                               + "「result_code=[" + resultCode + "]」が出力された");
    }
  }

  /// <summary>
  /// 新しい名前が入っているなら、入力されている文字を取得する.
  /// </summary>
  /// <returns>新しい名前が入っているなら、入力されている文字。他は、null.</returns>
  public string getNewName() {
    // It returns null until a rename succeeds, including after a No, an error, or a closed window.
    if (isSuccessRename_ == true) {
      return inputString_;
    }
    else {
      return null;
    }
  }
}
