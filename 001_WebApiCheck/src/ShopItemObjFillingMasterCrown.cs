/*
 * Fills one master-crown shop list entry from a server data hash and runs its exchange. setup
 * gives the row a default name, and setData then reads the label, price, exchange limit and bundle
 * contents, writes them into the root row and picks an image. The image comes from a packed atlas
 * or, when no image id is given, from the first monster in the bundle. The main button opens a
 * confirm detail window; a yes there starts the toBuyFlow coroutine, which asks to use the
 * resource, checks the wallet, queues the exchange request and applies the reply to the wallet,
 * item bag and monster cache. free releases loaded textures and the entry's own material.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShopItemObjFillingMasterCrown : ShopItemObjFillingBase
{
  [UnityEngine.SerializeField]
  private SimpleSprite image_;
  [UnityEngine.SerializeField]
  private SpriteText possessionNum_;
  [UnityEngine.SerializeField]
  private SpriteText possessionText_;
  [UnityEngine.SerializeField]
  private UIButton detailButton_;
  [UnityEngine.SerializeField]
  private UIButton possessionButton_;
  private UIButton bgButton_;
  /// <summary>
  /// Row that receives name, price and mask; it is set in setup, so setup must run before setData.
  /// </summary>
  private ShopItemObjRoot rootObj_;
  private string name_;
  private List<KeyValuePair<string, int>> packItems_;
  private List<int> packItemsAmounts_;
  private DataModel.MoneyType moneyType_;
  private int price_;
  /// <summary>
  /// Kept so that hasNeedMask and the post-exchange update read and write the same hash, including
  /// its "cnt" entry.
  /// </summary>
  private HashAccessor data_;
  private string imageName_;
  private string monsterId_;
  /// <summary>
  /// Textures from the monster image load; unloadTexture releases them and free calls it.
  /// </summary>
  private Texture2D mainTexture_;
  private Texture2D maskTexture_;
  /// <summary>
  /// Per-entry material copy, owned here; it is destroyed before being replaced and again in free.
  /// </summary>
  private Material material_;
  /// <summary>
  /// Parsed once when the class loads; isNoLimitTime treats any end time at or past this cutoff as
  /// unlimited.
  /// </summary>
  private static readonly long noLimitTime_g = ClockTimer.getUnixTime(ClockTimer.getDateTimeByString("2100-01-01 00:00:00"));

  public static bool isNoLimitTime(long endTime)
  {
    return endTime >= ShopItemObjFillingMasterCrown.noLimitTime_g;
  }

  private void Start()
  {
    // Takes the UIButton two levels up the hierarchy, so the prefab must keep that nesting.
    this.bgButton_ = ((Component) this.transform.parent.parent).gameObject.GetComponent<UIButton>();
    // Sends input on the possession button through ButtonPressHandler together with the background
    // button.
    this.possessionButton_.SetInputDelegate(new EZInputDelegate(this.onPossessionButtonInput));
  }

  public override void setup(string buildingId, ShopItemObjRoot rootObj, Action<string> finishCallback, Action<string> tapCallback)
  {
    base.setup(buildingId, rootObj, finishCallback, tapCallback);
    this.rootObj_ = rootObj;
    // Default name shown until setData finds a usable label.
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
    if (label.StartsWith("MCS_MSG_"))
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
    // Pushes the price to the root row right away so it appears before the image has loaded.
    this.rootObj_.setPrice(this.moneyType_, this.price_, string.Empty, -1);
    this.possessionLimit_ = dataHash.getInt("max_cnt");
    int count = dataHash.getInt("cnt");
    this.possessionText_.Text = instance.getMessage("SystemMsg_MasterCrownShop_Count");
    // A limit of 0 means unlimited exchanges, so no remaining count is shown and no mask is set.
    if (this.possessionLimit_ == 0)
    {
      this.possessionNum_.Text = instance.getMessage("SystemMsg_Shop_PurchaseLimitFree");
    }
    else
    {
      // Shows how many exchanges remain, clamped at zero: limit 5 with cnt 2 shows 3, and cnt 7
      // shows 0.
      this.possessionNum_.Text = StringUtil.format(instance.getMessage("SystemMsg_Shop_PurchaseLimitNum"), (object) Mathf.Max(this.possessionLimit_ - count, 0));
      if (this.possessionLimit_ <= count)
        this.rootObj_.setMask(instance.getMessage("SystemMsg_MasterCrownShop_ExchangeLimitEnd"), true);
    }
    this.packItems_ = new List<KeyValuePair<string, int>>();
    // Each child of "inbox" becomes one (item id, amount) pair, in the order getKeyList returns
    // the keys.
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
        // Only when no atlas image is set: the first entry whose category is "monster" supplies
        // monsterId_, and the filled id stops any later lookups.
        if (string.IsNullOrEmpty(this.imageName_) && string.IsNullOrEmpty(this.monsterId_))
        {
          RewardItem rewardItem = new RewardItem(itemId, amount, 0);
          if (rewardItem.Category == "monster")
            this.monsterId_ = rewardItem.ParameterId;
        }
      }
    }
    // Runs after the inbox loop because it depends on the monsterId_ that the loop may have set.
    this.setImage();
  }

  public bool hasNeedMask()
  {
    // Same rule as the mask in setData; for example, limit 3 with cnt 3 returns true, and limit 0
    // always returns false.
    if (this.possessionLimit_ != 0 && this.possessionLimit_ <= this.data_.getInt("cnt"))
      return true;
    return false;
  }

  public override void setImage()
  {
    // An atlas image id wins over a monster; with neither, the sprite is left unchanged.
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
    // Size and UVs both come from the pixel rectangle in the cache, so the sprite matches the
    // atlas region.
    Rect uvCoords = instance.getUvCoords(this.imageName_);
    ((SpriteRoot) this.image_).SetMaterial(instance.getMaterial(this.imageName_));
    ((SpriteRoot) this.image_).SetSize(uvCoords.width, uvCoords.height);
    ((SpriteRoot) this.image_).SetUVsFromPixelCoords(uvCoords);
  }

  private void setImageByMonster()
  {
    // The callback can run after this entry is gone; the Unity null check on image_ also catches a
    // destroyed sprite, and in that case only the textures are released.
    LoadMonsterImage.loadMonsterImage(this.monsterId_, LoadMonsterImage.effImageExtention_g, LoadMonsterImage.effImageMaskExtention_g, (Action<string, Texture2D, Texture2D>) ((id, tex1, tex2) =>
    {
      this.mainTexture_ = tex1;
      this.maskTexture_ = tex2;
      if ((UnityEngine.Object) this.image_ != (UnityEngine.Object) null)
      {
        Material original = SceneResources.load<Material>("insertEventSpriteMaterial");
        // Destroys the previous copy first so that repeated loads do not leave material instances
        // behind.
        if ((UnityEngine.Object) this.material_ != (UnityEngine.Object) null)
          UnityEngine.Object.Destroy((UnityEngine.Object) this.material_);
        Material rowMaterial = UnityEngine.Object.Instantiate<Material>(original);
        this.material_ = rowMaterial;
        rowMaterial.mainTexture = (Texture) tex1;
        rowMaterial.SetTexture("_MaskTex", (Texture) tex2);
        SimpleSprite component = ((Component) this.image_).gameObject.GetComponent<SimpleSprite>();
        ((SpriteRoot) component).SetMaterial(rowMaterial);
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
    // Textures go first, then the owned material, then the image is hidden; the reference is
    // cleared so a later free does not destroy it twice.
    this.unloadTexture();
    if ((UnityEngine.Object) this.material_ != (UnityEngine.Object) null)
    {
      UnityEngine.Object.Destroy((UnityEngine.Object) this.material_);
      this.material_ = null;
    }
    ((Component) this.image_).gameObject.SetActive(false);
  }

  private void openDicideWindow(bool isBuyDecide, Action<Hashtable> callback)
  {
    // Both prefabs get the same arguments; the body text is specific to this master-crown entry.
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
      },
      {
        (object) ShopPackageDetailWindow.bodyTextKey_g,
        (object) Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_583_Body")
      }
    };
    // isBuyDecide chooses the buy variant of the window, and the null check lets pressDetailButton
    // pass no callback.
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
    // Runs as a coroutine because the flow waits on several windows and a server reply.
    this.StartCoroutine(this.toBuyFlow((Action<string>) (id => this.ButtonFinishCallback(id))));
  }

  private void setRewardData(HashAccessor ha)
  {
    // Item amounts are replaced with the server totals rather than added to.
    if (ha.hasKey("items"))
    {
      HashAccessor hashAccessor = ha.getHashAccessor("items");
      foreach (string key in hashAccessor.Keys)
      {
        UserItem forUpdate = UserDataHolder.Own.ItemBag.getForUpdate(key);
        forUpdate.Amount = hashAccessor.getHashAccessor(key).getInt("amount");
      }
    }
    if (!ha.hasKey("monsters"))
      return;
    Hashtable hash = ha.getHash("monsters");
    foreach (DictionaryEntry dictionaryEntry in hash)
    {
      summonMonsterCache instance = ServiceLocator<summonMonsterCache>.Instance;
      // Each monster is added through its own one-element array.
      summonMonsterStatus[] statuslist = new summonMonsterStatus[1];
      int index = 0;
      Hashtable hashtable = (Hashtable) dictionaryEntry.Value;
      summonMonsterStatus monsterStatus = new summonMonsterStatus(hashtable);
      statuslist[index] = monsterStatus;
      instance.addMonster(statuslist);
    }
    // Syncs the status count with the cache after all additions.
    UserDataHolder.Own.Status.MonsterCount = ServiceLocator<summonMonsterCache>.Instance.MonsterCount;
  }

  private IEnumerator toBuyFlow(Action<string> callback)
  {
    // Sent with an empty id at the start of the flow.
    if (this.TapCallback != null)
      this.TapCallback(string.Empty);
    // These locals are captured by the window callbacks and polled by the loops below, once per
    // frame.
    bool isCompleteBuyResource = true;
    bool isWndClose = false;
    MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
    string title = msgTable.getMessage("WindowMsg_584_Title");
    string bodyFormat = msgTable.getMessage("WindowMsg_584_Body");
    string body = StringUtil.format(bodyFormat, (object) this.name_, (object) StringUtil.ToSeparatorString(this.price_));
    commonWindow.pushUseResourceOrItemWindow(title, body, string.Empty, this.moneyType_, this.price_, string.Empty, 0, null, (SceneManager.PrefabEndCallback) (hashTable =>
    {
      isWndClose = true;
      if (hashTable == null || !commonWindow_ContentYesNo.isResultYes(hashTable))
        isCompleteBuyResource = false;
    }));
    // Waits until the confirm window closes; a null result or any answer other than yes cancels
    // the flow.
    while (!isWndClose)
      yield return null;
    if (!isCompleteBuyResource)
    {
      callback(string.Empty);
      yield break;
    }
    // A balance below the price stops the flow before any request is made; for example, price 100
    // with 80 in the wallet shows the message and ends.
    UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet(this.moneyType_);
    if (wallet.Value < this.price_)
    {
      UIManager.instance.UnlockInput();
      commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_585_Title"), msgTable.getMessage("WindowMsg_585_Body"), msgTable.getMessage("SystemMsg_OK"), null, null, 0.0f, null, true, false);
      callback(string.Empty);
      yield break;
    }
    isWndClose = false;
    // Input stays locked until the server responds. If the response is null, the wait flag is
    // set at once and the flow ends without a result window.
    UIManager.instance.LockInput();
    // Queued on RpcQueue so this exchange runs in order with other requests.
    ServiceLocator<RpcQueue>.Instance.sequential((RpcQueue.Function) (sender =>
    {
      WebApiClient client = (WebApiClient) sender;
      client.exchangeMasterCrown(int.Parse(this.buildingId_), (WebApiClient.Responder) (result =>
      {
        UIManager.instance.UnlockInput();
        if (result == null)
        {
          isWndClose = true;
          return;
        }
        HashAccessor ha = new HashAccessor((Hashtable) result);
        int resultCode = ha.getInt("result");
        if (resultCode == 0)
        {
          // The wallet is overwritten with the server balance, not reduced locally.
          UserDataHolder.Own.Status.WalletMasterCrown.Value = ha.getInt("master_crown");
          this.setRewardData(ha);
          commonWindow.pushOneButtonWindow(StringUtil.format(msgTable.getMessage("WindowMsg_586_Title"), (object) this.name_), msgTable.getMessage("WindowMsg_586_Body"), msgTable.getMessage("WindowMsg_OK"), null, (SceneManager.PrefabEndCallback) (res =>
          {
            // Adds the count the server reports to the local count and stores the total as a
            // string, so hasNeedMask sees it; for example, "1" plus 1 becomes "2".
            this.data_.Hashtable[(object) "cnt"] = (object) (this.data_.getInt("cnt") + ha.getInt("cnt")).ToString();
            isWndClose = true;
          }), 0.0f, null, true, false);
        }
        else
          this.openErrorWindow(resultCode, (Action) (() => isWndClose = true));
      }));
    }));
    while (!isWndClose)
      yield return null;
    // Every path that reaches this point passes buildingId_, including server error codes and a
    // null reply.
    callback(this.buildingId_);
  }

  private void openErrorWindow(int resultCode, Action closedCallback)
  {
    string titleKey = string.Empty;
    string bodyKey = string.Empty;
    // Maps the known negative result codes to message keys. Any other code keeps the empty keys
    // and the window still opens, so closedCallback runs for every code.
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
    this.ButtonPressHandler(this.bgButton_, ref ptr);
  }
}
