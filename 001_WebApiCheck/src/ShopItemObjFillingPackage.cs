/*
 * Fills one time-limited package entry of the shop list from a server data hash and runs its
 * purchase. setup sets a default name; setData then reads the label, price, end time, purchase
 * limit, option message and bundle contents, updates the root row and picks an atlas or monster
 * image. The main button opens a confirm detail window, and a yes starts toBuyFlow. That coroutine
 * confirms the spend, checks inbox space and shop maintenance, offers to buy missing resources,
 * queues the purchase request and writes the returned balances back. free releases the loaded
 * textures and the entry's material.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShopItemObjFillingPackage : ShopItemObjFillingBase
{
  [UnityEngine.SerializeField]
  private SimpleSprite image_;
  [UnityEngine.SerializeField]
  private SpriteText time_;
  [UnityEngine.SerializeField]
  private SpriteText possessionNum_;
  [UnityEngine.SerializeField]
  private SpriteText possessionText_;
  [UnityEngine.SerializeField]
  private UIButton detailButton_;
  [UnityEngine.SerializeField]
  private UIButton possessionButton_;
  [UnityEngine.SerializeField]
  private GameObject optionIcon_;
  [UnityEngine.SerializeField]
  private SpriteText optionText_;
  private UIButton bgButton_;
  /// <summary>
  /// Row that receives name, price and mask; it is set in setup, so setData must come afterwards.
  /// </summary>
  private ShopItemObjRoot rootObj_;
  private string name_;
  /// <summary>
  /// Package end time in server seconds, compared against ServerSec for the countdown text.
  /// </summary>
  private long endTime_;
  private List<KeyValuePair<string, int>> packItems_;
  private List<int> packItemsAmounts_;
  private DataModel.MoneyType moneyType_;
  private int price_;
  /// <summary>
  /// Shared with hasNeedMask and the purchase callback, which increments its "cnt" entry.
  /// </summary>
  private HashAccessor data_;
  private string imageName_;
  private string monsterId_;
  /// <summary>
  /// Message key for the optional badge; when it is empty, setOptionIcon hides the icon.
  /// </summary>
  private string optionMsgId_;
  private Texture2D mainTexture_;
  private Texture2D maskTexture_;
  /// <summary>
  /// Per-entry material copy, destroyed when it is replaced and in free.
  /// </summary>
  private Material material_;
  /// <summary>
  /// Parsed once when the class loads; end times at or after this value mean the package never
  /// expires.
  /// </summary>
  private static readonly long noLimitTime_g = ClockTimer.getUnixTime(ClockTimer.getDateTimeByString("2100-01-01 00:00:00"));

  public static bool isNoLimitTime(long endTime)
  {
    return endTime >= ShopItemObjFillingPackage.noLimitTime_g;
  }

  private void Start()
  {
    // The background button sits two levels up the hierarchy; its input is shared with the
    // possession button.
    this.bgButton_ = ((Component) this.transform.parent.parent).gameObject.GetComponent<UIButton>();
    this.possessionButton_.SetInputDelegate(new EZInputDelegate(this.onPossessionButtonInput));
  }

  public override void setup(string buildingId, ShopItemObjRoot rootObj, Action<string> finishCallback, Action<string> tapCallback)
  {
    base.setup(buildingId, rootObj, finishCallback, tapCallback);
    this.rootObj_ = rootObj;
    this.name_ = Singleton<MessageTableAccessor>.Instance.getMessage("SPACK_MSG_000");
    rootObj.setName(this.name_);
  }

  public void setData(HashAccessor dataHash)
  {
    this.data_ = dataHash;
    MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
    string label = dataHash.getString("label");
    // Only labels with this prefix are looked up, and an empty lookup result keeps the default
    // name.
    if (label.StartsWith("SPACK_MSG_"))
    {
      string labelMessage = instance.getMessage(label);
      if (labelMessage.Length > 0)
      {
        this.name_ = labelMessage;
        this.rootObj_.setName(this.name_);
      }
    }
    this.imageName_ = dataHash.getString("image_id");
    this.monsterId_ = string.Empty;
    this.price_ = dataHash.getInt("buyPrice");
    this.moneyType_ = DataModel.MoneyType.getByName(dataHash.getString("buyResource"));
    this.rootObj_.setPrice(this.moneyType_, this.price_, string.Empty, -1);
    // Read before the time text below, which depends on it.
    this.endTime_ = dataHash.getLong("p_end");
    this.possessionLimit_ = dataHash.getInt("max_cnt");
    int count = dataHash.getInt("cnt");
    this.optionMsgId_ = dataHash.getString("img_msg");
    this.possessionText_.Text = instance.getMessage("SystemMsg_Shop_PurchaseLimit");
    // An unlimited package shows no period. Otherwise the remaining seconds are formatted, for
    // example an end 90000 s after ServerSec.
    if (ShopItemObjFillingPackage.isNoLimitTime(this.endTime_))
      this.time_.Text = string.Empty;
    else
      this.time_.Text = StringUtil.format(instance.getMessage("SystemMsg_Shop_SubscriptionPeriodNum"), (object) Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_S((Double) (this.endTime_ - ServiceLocator<ClockTimer>.Instance.ServerSec), false, true));
    // A limit of 0 means unlimited purchases, so no remaining count is shown and no mask is set.
    if (this.possessionLimit_ == 0)
    {
      this.possessionNum_.Text = instance.getMessage("SystemMsg_Shop_PurchaseLimitFree");
    }
    else
    {
      // Remaining purchases, clamped at zero: limit 3 with cnt 1 shows 2, and cnt 4 shows 0.
      this.possessionNum_.Text = StringUtil.format(instance.getMessage("SystemMsg_Shop_PurchaseLimitNum"), (object) Mathf.Max(this.possessionLimit_ - count, 0));
      if (this.possessionLimit_ <= count)
        this.rootObj_.setMask(instance.getMessage("SystemMsg_Shop_PurchaseLimitEnd"), true);
    }
    this.packItems_ = new List<KeyValuePair<string, int>>();
    // Each child of "inbox" becomes one (item id, amount) pair; checkInbox later compares the pair
    // count with free inbox space.
    HashAccessor hashAccessor = dataHash["inbox"];
    using (List<string>.Enumerator enumerator = hashAccessor.getKeyList().GetEnumerator())
    {
      while (enumerator.MoveNext())
      {
        string current = enumerator.Current;
        HashAccessor ha = hashAccessor[current];
        string itemId = ha.getString("item_id");
        int amount = ha.getInt("amount");
        this.packItems_.Add(new KeyValuePair<string, int>(itemId, amount));
        // When there is no atlas image, the first monster entry in key order gives the image, and
        // later entries are not checked.
        if (string.IsNullOrEmpty(this.imageName_) && string.IsNullOrEmpty(this.monsterId_))
        {
          RewardItem rewardItem = new RewardItem(itemId, amount, 0);
          if (rewardItem.Category == "monster")
            this.monsterId_ = rewardItem.ParameterId;
        }
      }
    }
    // Must follow the loop, which may set monsterId_.
    this.setImage();
    this.setOptionIcon();
    localizeTextScale instance2 = localizeTextScale.Instance;
    // Computes one scale from a single-language table and applies it to both texts so that they
    // stay the same size.
    Vector2 scale = instance2.getScale(new localizeTextScale.LangScale[1]{ new localizeTextScale.LangScale("es".ToString(), 0.6f) }, ((Component) this.possessionNum_).transform);
    ((Component) this.possessionNum_).transform.localScale = (Vector3) scale;
    ((Component) this.possessionText_).transform.localScale = (Vector3) scale;
  }

  public bool hasNeedMask()
  {
    // Matches the mask rule in setData; for example, limit 2 with cnt 2 returns true, and limit 0
    // never does.
    if (this.possessionLimit_ != 0 && this.possessionLimit_ <= this.data_.getInt("cnt"))
      return true;
    return false;
  }

  public override void setImage()
  {
    // The atlas image takes priority; with neither an image id nor a monster, nothing changes.
    if (!string.IsNullOrEmpty(this.imageName_))
    {
      this.setImageByShopPackageAtlas();
    }
    else
    {
      if (string.IsNullOrEmpty(this.monsterId_))
        return;
      this.setImageByMonster();
    }
  }

  private void setImageByShopPackageAtlas()
  {
    ShopPackageItemUvCache instance = ServiceLocator<ShopPackageItemUvCache>.Instance;
    // The pixel rectangle sets both the sprite size and its UVs.
    Rect uvCoords = instance.getUvCoords(this.imageName_);
    ((SpriteRoot) this.image_).SetMaterial(instance.getMaterial(this.imageName_));
    ((SpriteRoot) this.image_).SetSize(uvCoords.width, uvCoords.height);
    ((SpriteRoot) this.image_).SetUVsFromPixelCoords(uvCoords);
  }

  private void setImageByMonster()
  {
    // The callback may arrive after the entry is destroyed; the Unity null check sends that case
    // to unloadTexture instead.
    LoadMonsterImage.loadMonsterImage(this.monsterId_, LoadMonsterImage.effImageExtention_g, LoadMonsterImage.effImageMaskExtention_g, (Action<string, Texture2D, Texture2D>) ((id, tex1, tex2) =>
    {
      this.mainTexture_ = tex1;
      this.maskTexture_ = tex2;
      if ((UnityEngine.Object) this.image_ != (UnityEngine.Object) null)
      {
        Material original = SceneResources.load<Material>("insertEventSpriteMaterial");
        // Destroys the old copy before creating a new one so that reloads do not pile up material
        // instances.
        if ((UnityEngine.Object) this.material_ != (UnityEngine.Object) null)
          UnityEngine.Object.Destroy((UnityEngine.Object) this.material_);
        Material mat1 = UnityEngine.Object.Instantiate<Material>(original);
        this.material_ = mat1;
        mat1.mainTexture = (Texture) tex1;
        mat1.SetTexture("_MaskTex", (Texture) tex2);
        SimpleSprite component = ((Component) this.image_).gameObject.GetComponent<SimpleSprite>();
        ((SpriteRoot) component).SetMaterial(mat1);
        ((SpriteRoot) component).SetSize(256f, 256f);
        ((SpriteRoot) component).SetUVs(new Rect(0.0f, 0.0f, 1f, 1f));
        ((SpriteRoot) component).Clipped = ((Component) this.rootObj_).GetComponent<UIListItemContainer>().Clipped;
        ((SpriteRoot) component).UpdateUVs();
      }
      else
        this.unloadTexture();
    }));
  }

  private void unloadTexture()
  {
    if ((UnityEngine.Object) this.mainTexture_ != (UnityEngine.Object) null)
      Resources.UnloadAsset((UnityEngine.Object) this.mainTexture_);
    if ((UnityEngine.Object) this.maskTexture_ != (UnityEngine.Object) null)
      Resources.UnloadAsset((UnityEngine.Object) this.maskTexture_);
  }

  public override void free()
  {
    // Releases textures, then the owned material, then hides the image; the field is cleared so
    // the material is not destroyed twice.
    this.unloadTexture();
    if ((UnityEngine.Object) this.material_ != (UnityEngine.Object) null)
    {
      UnityEngine.Object.Destroy((UnityEngine.Object) this.material_);
      this.material_ = null;
    }
    ((Component) this.image_).gameObject.SetActive(false);
  }

  private void setOptionIcon()
  {
    // The icon shows only when the data carries a message key, and the key's text becomes its
    // label.
    if (string.IsNullOrEmpty(this.optionMsgId_))
    {
      this.optionIcon_.SetActive(false);
    }
    else
    {
      this.optionIcon_.SetActive(true);
      MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
      this.optionText_.Text = instance.getMessage(this.optionMsgId_);
    }
  }

  private void openDicideWindow(bool isBuyDecide, Action<Hashtable> callback)
  {
    // Arguments for the detail window; the buy flag selects the window variant and is read back by
    // pressMainButton.
    Hashtable hashtable = new Hashtable()
    {
      {
        (object) ShopPackageDetailWindow.buyKey_g,
        (object) isBuyDecide
      },
      {
        (object) ShopRoot.itemsHashKey_g,
        (object) this.packItems_
      },
      {
        (object) ShopPackageDetailWindow.moneyTypeKey_g,
        (object) this.moneyType_
      },
      {
        (object) ShopPackageDetailWindow.priceKey_g,
        (object) this.price_
      },
      {
        (object) ShopPackageDetailWindow.packNameKey_g,
        (object) this.name_
      }
    };
    // The null check lets pressDetailButton open the window without a callback.
    ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(SceneResources.load<GameObject>(!isBuyDecide ? "shopPackageDetailWindow" : "shopPackageDetailWindow_buy"), (Hashtable) hashtable, null, (SceneManager.PrefabEndCallback) (result =>
    {
      Action<Hashtable> action = callback;
      if (action == null)
        return;
      action(result);
    }));
  }

  public override void pressMainButton()
  {
    ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
    this.openDicideWindow(true, (Action<Hashtable>) (res =>
    {
      // A purchase starts only when the window returns a hash whose buy flag is true.
      if (res == null || !(bool) res[(object) ShopPackageDetailWindow.buyKey_g])
        return;
      this.buyPackage();
    }));
  }

  public override void pressDetailButton()
  {
    ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
    this.openDicideWindow(false, (Action<Hashtable>) null);
  }

  public override void pressMaskButton()
  {
  }

  private void buyPackage()
  {
    this.StartCoroutine(this.toBuyFlow((Action<string>) (id => this.ButtonFinishCallback(id))));
  }

  /// <summary>
  /// Shows the loading panel while news counts load, then reports whether the inbox can hold every
  /// bundle item.
  /// </summary>
  private IEnumerator checkInbox(Action<bool> callback)
  {
    ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
    panel.onEnable(ConnectingPanel.PanelType.Loading);
    bool complete = false;
    bool vacancySpace = true;
    HudNewMarkerManager newManager = Singleton<HudNewMarkerManager>.Instance;
    newManager.loadNewsCount((Action) (() =>
    {
      panel.onDisable();
      int inboxMax = (int) Singleton<DefinesTableAccessor>.Instance.getValue("inboxMax");
      int inboxCount = newManager.getNewsCount(HudNewMarkerManager.NewsId.Inbox);
      complete = true;
      // Free slots must cover every pair in the bundle: a max of 100 with 98 used gives 2 slots,
      // so a 3-item bundle fails.
      vacancySpace = inboxMax - inboxCount >= this.packItems_.Count;
    }));
    // Polled once per frame until the news load callback sets complete.
    while (!complete)
      yield return null;
    callback(vacancySpace);
  }

  private IEnumerator toBuyFlow(Action<string> callback)
  {
    if (this.TapCallback != null)
      this.TapCallback(string.Empty);
    // Captured by the window callbacks and polled below, once per frame.
    bool isCompleteBuyResource = true;
    bool isWndClose = false;
    MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
    string title = msgTable.getMessage("WindowMsg_356_Title");
    string bodyFormat = msgTable.getMessage("WindowMsg_356_Body");
    // Builds the resource text from the price and the display language for the confirm body.
    string resourceName = NestUtil.convertTextInSentence(this.moneyType_.getAmountFormattedName(this.price_), ServiceLocator<Configs>.Instance.DispLanguage);
    string body = StringUtil.format(bodyFormat, (object) this.name_, (object) resourceName);
    commonWindow.pushUseResourceOrItemWindow(title, body, string.Empty, this.moneyType_, this.price_, string.Empty, 0, null, (SceneManager.PrefabEndCallback) (hashTable =>
    {
      isWndClose = true;
      if (hashTable == null || !commonWindow_ContentYesNo.isResultYes(hashTable))
        isCompleteBuyResource = false;
    }));
    // Waits for the confirm window; a null result or any answer other than yes ends the flow with
    // an empty id.
    while (!isWndClose)
      yield return null;
    if (!isCompleteBuyResource)
    {
      callback(string.Empty);
      yield break;
    }
    // Waits for the inbox check to finish; its result reuses isCompleteBuyResource.
    yield return this.StartCoroutine(this.checkInbox((Action<bool>) (enableSpace => isCompleteBuyResource = enableSpace)));
    if (!isCompleteBuyResource)
    {
      commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_357_Title"), msgTable.getMessage("WindowMsg_357_Body"), msgTable.getMessage("SystemMsg_OK"), null, null, 0.0f, null, true, false);
      callback(string.Empty);
      yield break;
    }
    MainteAnnounce mainte = Singleton<MainteAnnounce>.Instance;
    // A shop maintenance period stops the purchase and shows the maintenance message.
    if (mainte.isMaintenannce(MainteAnnounce.MainteType.Shop))
    {
      commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_173_Title"), mainte.Message, msgTable.getMessage("SystemMsg_OK"), null, null, 0.0f, null, true, false);
      callback(string.Empty);
      yield break;
    }
    UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet(this.moneyType_);
    // On a shortfall the flow offers to buy only the difference: price 500 with 320 in the wallet
    // requests 180.
    if (wallet.Value < this.price_)
    {
      isWndClose = false;
      isCompleteBuyResource = false;
      UIManager.instance.UnlockInput();
      int additionResource = this.price_ - wallet.Value;
      IEnumerator buyResourceFlow = PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(this.moneyType_, additionResource, true, (Action<bool>) (bought =>
      {
        isCompleteBuyResource = bought;
        isWndClose = true;
      }), false);
      // Steps the nested flow by hand and stops when its callback fires or when it runs out. If it
      // ends without a callback, isCompleteBuyResource stays false and the purchase ends.
      while (buyResourceFlow.MoveNext() && !isWndClose)
        yield return buyResourceFlow.Current;
    }
    if (!isCompleteBuyResource)
    {
      callback(string.Empty);
      yield break;
    }
    isWndClose = false;
    UIManager.instance.LockInput();
    // Queued on RpcQueue so this purchase runs in order with other requests.
    ServiceLocator<RpcQueue>.Instance.sequential((RpcQueue.Function) (sender =>
    {
      WebApiClient client = (WebApiClient) sender;
      client.shopBuyPackages(int.Parse(this.buildingId_), (WebApiClient.Responder) (result =>
      {
        UIManager.instance.UnlockInput();
        if (result == null)
          return;
        HashAccessor ha = new HashAccessor((Hashtable) result);
        int resultCode = ha.getInt("result");
        if (resultCode == 0)
        {
          // All four balances are replaced with the server values, whatever currency paid.
          HashAccessor resources = ha.getHashAccessor("resources");
          UserStatus status = UserDataHolder.Own.Status;
          status.WalletGold.Value = resources.getInt("gold");
          status.WalletMana.Value = resources.getInt("mana");
          status.WalletGran.Value = resources.getInt("gran");
          status.WalletGem.Value = resources.getInt("gem");
          commonWindow.pushOneButtonWindow(StringUtil.format(msgTable.getMessage("WindowMsg_358_Title"), (object) this.name_), msgTable.getMessage("WindowMsg_358_Body"), msgTable.getMessage("WindowMsg_OK"), null, (SceneManager.PrefabEndCallback) (res =>
          {
            // A boxed value can only be unboxed as its exact type, so an int is tested first and
            // anything else is read as a double; for example, 2.0 becomes 3.
            object boughtCount = this.data_.Hashtable[(object) "cnt"];
            if (boughtCount is int)
              this.data_.Hashtable[(object) "cnt"] = (object) ((int) boughtCount + 1);
            else
              this.data_.Hashtable[(object) "cnt"] = (object) ((int) (double) boughtCount + 1);
            isWndClose = true;
          }), 0.0f, null, true, false);
        }
        else
          this.openErrorWindow(resultCode, (Action) (() => isWndClose = true));
      }));
    }));
    // Waits until the success or error window closes.
    while (!isWndClose)
      yield return null;
    // Sent both after a success and after an error window.
    callback(this.buildingId_);
  }

  private void openErrorWindow(int resultCode, Action closedCallback)
  {
    string titleKey = string.Empty;
    string bodyKey = string.Empty;
    // Maps the known negative result codes to message keys. Other codes keep the empty keys and
    // still open a window, so closedCallback always runs.
    switch (resultCode)
    {
      case -103:
        titleKey = "WindowMsg_357_Title";
        bodyKey = "WindowMsg_357_Body";
        break;
      case -102:
        titleKey = "WindowMsg_360_Title";
        bodyKey = "WindowMsg_360_Body";
        break;
      case -101:
        titleKey = "WindowMsg_359_Title";
        bodyKey = "WindowMsg_359_Body";
        break;
      case -104:
        titleKey = "WindowMsg_361_Title";
        bodyKey = "WindowMsg_361_Body";
        break;
    }
    MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
    string title = instance.getMessage(titleKey);
    string body = instance.getMessage(bodyKey);
    string okLabel = instance.getMessage("WindowMsg_OK");
    commonWindow.pushOneButtonWindow(title, body, okLabel, null, (SceneManager.PrefabEndCallback) (res => closedCallback()), 0.0f, null, true, false);
  }

  private void onPossessionButtonInput(ref POINTER_INFO ptr)
  {
    // Sends the possession button's input to ButtonPressHandler as if it came from the background
    // button.
    this.ButtonPressHandler(this.bgButton_, ref ptr);
  }
}
