/*
 * List cell for one legend monster. setup fills in the name and then takes one of two paths. If
 * the player owns the monster, it starts a coroutine that polls legend data every frame to update
 * the level and unit text and the recovery gauge and cost. If not, it hides that UI and darkens
 * the sprite. The monster image can be loaded asynchronously. Pressing the gauge runs the recovery
 * flow: a maintenance check, a confirmation window, then waitBuyGran, which either reports
 * recovery at once or buys the missing Gran with gems first. Callbacks registered through
 * setCallback are invoked by the protected helpers, and CanCheckLegendData_ pauses polling while
 * other flows are running.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[RequireComponent(typeof(UIListItemContainer))]
public class SummonMonsterLegendItem : MonoBehaviour {

    /// <summary>
    /// Dark tint applied to the sprite of a monster the player does not own.
    /// </summary>
    private static readonly Color blackChara = new Color(0.1f, 0.1f, 0.1f);

    [SerializeField]
    private SpriteText nameText_;

    [SerializeField]
    protected SimpleSprite sprite_;

    [SerializeField]
    private SpriteText levelText_;

    [SerializeField]
    private SpriteText unitText_;

    [SerializeField]
    private GameObject cureRoot_;

    [SerializeField]
    private CircleGauge gauge_;

    [SerializeField]
    private SpriteText cureTime_;

    [SerializeField]
    private SpriteText cureCost_;

    [SerializeField]
    private SpriteText cureText_;

    [SerializeField]
    private utilityObject cureCostType_;

    /// <summary>
    /// Set by setImage, passed on by evolution and released by freeTexture.
    /// </summary>
    private Texture2D mainTexture_;
    private Texture2D maskTexture_;
    /// <summary>
    /// A per-renderer material copy created in setImage and destroyed in OnDestroy.
    /// </summary>
    private Material material_;

    protected bool hasMonster_;
    protected summonMonsterStatus haveMonsterStatus_;
    protected LegendStatus legendStatus_;
    protected string monsterId_;
    protected summonMonsterStatus detailStatus_;

    protected string format_;
    protected string emptyFormat_;

    private EvolutionDelegate evolFunc_;
    private PowerupDelegate powerupFunc_;
    private PowerupEndDelegte powerupEndFunc_;
    private RecoveryEndDelegte recoveryEndFunc_;

    /// <summary>
    /// When false, checkLegendData skips its work each frame. It is set true in setup for owned
    /// monsters, false by powerup, powerupEnd and the gem purchase, and true again when the
    /// purchase response arrives.
    /// </summary>
    protected bool CanCheckLegendData_;

    /// <summary>
    /// The most recently computed Gran cost of skipping recovery, or 0 when nothing remains. It is
    /// shown in cureCost_ and used by the confirmation window and the purchase.
    /// </summary>
    private int recoveryGran_;
    private bool procurement_;

    protected SoundPlayer soundPlayer_;

    /// <summary>
    /// A null st means the monster is not owned. With a loadCallback, the sprite stays hidden until
    /// the image arrives; without one, it is shown at once.
    /// </summary>
    public void setup(string monsterId, summonMonsterStatus st, bool procurement, Action<string> loadCallback)
    {
        soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;

        monsterId_ = monsterId;

        MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;

        nameText_.Text = msgTable.getMessage(Singleton<MonsterTableAccessor>.Instance.getNameId(monsterId));

        format_ = msgTable.getMessage("SystemMsg_LegendLevelUnitFormat");
        emptyFormat_ = msgTable.getMessage("SystemMsg_LegendLevelUnitFormat_Empty");
        cureText_.Text = msgTable.getMessage("SystemMsg_LegendHealButton");
        sprite_.gameObject.SetActive(false);

        haveMonsterStatus_ = st;
        hasMonster_ = !(haveMonsterStatus_ == null);
        procurement_ = procurement;

        if (hasMonster_)
        {
            sprite_.SetColor(Color.white);
            legendStatus_ = haveMonsterStatus_.LegendData;
            CanCheckLegendData_ = true;

            levelText_.transform.GetComponentInParent<UIButton>().Text = msgTable.getMessage("SystemMsg_Level");
            unitText_.transform.GetComponentInParent<UIButton>().Text = msgTable.getMessage("SystemMsg_Unit");
            gauge_.Min = 0.0f;
            gauge_.Max = 1.0f;
            cureCostType_.AnimName = DataModel.MoneyType.Gran.UtilityAnimName;

            // Any change to the gauge button starts the recovery flow.
            gauge_.Button.SetValueChangedDelegate((obj) =>
            {
                recoveryCutTime();
            });

            // Unity stops coroutines when the GameObject is deactivated, so OnEnable starts this
            // loop again.
            StartCoroutine("checkLegendData");
        }
        else
        {
            cureRoot_.gameObject.SetActive(false);

			// Monsters that are not owned show no recovery, level or unit information.
			levelText_.transform.parent.gameObject.SetActive(false);
            unitText_.transform.parent.gameObject.SetActive(false);

            sprite_.SetColor(blackChara);
        }

        if (loadCallback != null)
        {
            // After setImage, the caller's callback receives the monsterId given to setup, not the
            // id returned by the loader.
            LoadMonsterImage.loadMonsterImage(monsterId, 
                LoadMonsterImage.effImageExtention_g,
                LoadMonsterImage.effImageMaskExtention_g,
                (id, tex1, tex2) =>
                {
                    setImage(id, tex1, tex2);
                    loadCallback(monsterId);
                });
        }
        else
        {
            sprite_.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Returns early if the sprite has been destroyed. Reading .material makes a per-renderer copy,
    /// which is kept in material_ so OnDestroy can destroy it. The sprite is sized to 256x256 and
    /// shows the whole texture.
    /// </summary>
    private void setImage(string id, Texture2D arg1, Texture2D arg2)
    {
        if (sprite_ == null) return;

        mainTexture_ = arg1;
        maskTexture_ = arg2;

        material_ = sprite_.GetComponent<Renderer>().material;
        material_.mainTexture = arg1;
        // The mask is set only when the shader has a _MaskTex property.
        if (sprite_.GetComponent<Renderer>().material.HasProperty("_MaskTex"))
        {
            sprite_.GetComponent<Renderer>().material.SetTexture("_MaskTex", arg2);
        }

        SimpleSprite spr = sprite_.gameObject.GetComponent<SimpleSprite>();
        spr.SetSize(256.0f, 256.0f);
        spr.SetUVs(new Rect(0.0f, 0.0f, 1.0f, 1.0f));

        sprite_.gameObject.SetActive(true);
    }

    public void setCallback(EvolutionDelegate evol, PowerupDelegate powerup, PowerupEndDelegte powerupend, RecoveryEndDelegte recoveryEnd)
    {
        evolFunc_ = evol;
        powerupFunc_ = powerup;
        powerupEndFunc_ = powerupend;
        recoveryEndFunc_ = recoveryEnd;
    }

    /// <summary>
    /// The textures passed are the ones loaded by setImage, so they are null if the image has not
    /// arrived yet.
    /// </summary>
    protected void evolution(summonMonsterStatus status, bool isRental, List<string> itemIds, List<summonMonsterStatus> materialMonsters)
    {
        if (evolFunc_ != null)
        {
            evolFunc_(status, isRental, itemIds, materialMonsters, mainTexture_, maskTexture_);
        }
    }

    /// <summary>
    /// Polling is paused before control passes to the callback, and nothing here turns it back on.
    /// If no callback is set, nothing changes.
    /// </summary>
    protected void powerup(summonMonsterStatus status, SummonMonsterLegendItem_PowerupItem item)
    {
        if (powerupFunc_ != null)
        {
            CanCheckLegendData_ = false;
            powerupFunc_(status, item);
        }
    }

    protected void powerupEnd(summonMonsterStatus status, long time, SummonMonsterLegendItem_PowerupItem item)
    {
        if (powerupEndFunc_ != null)
        {
            CanCheckLegendData_ = false;
            powerupEndFunc_(status, time, item);
        }
    }

    /// <summary>
    /// This base version does nothing and can be overridden; the same holds for setPowerup, destroy
    /// and checkLegendDataTime.
    /// </summary>
    public virtual void setEvolutionButton(string targetMonsterId, summonMonsterStatus prevSt, Dictionary<string, int> itemArray, int cost, SummonMonsterLegendPage.CantEvolReason evolReason)
    {
        // いらない処理
    }

    public virtual void setPowerup(summonMonsterStatus target)
    {
        // いらない処理
    }

    protected virtual void destroy()
    {
        // いらない処理
    }

    /// <summary>
    /// Called at the end of every polled frame in checkLegendData.
    /// </summary>
    protected virtual void checkLegendDataTime()
    {
        // いらない処理
    }

    protected virtual void OnEnable()
    {
        if (hasMonster_)
        {
            StartCoroutine("checkLegendData");
        }
    }

    /// <summary>
    /// Runs once per frame for the whole life of the object. Each pass refreshes the legend data,
    /// the level and unit text, and either hides the recovery UI or updates the gauge, the time and
    /// the cost.
    /// </summary>
    IEnumerator checkLegendData()
    {
        while (true)
        {
            if (CanCheckLegendData_ == false || legendStatus_ == null)
            {
                yield return null;
                continue;
            }
            // The legend data is refreshed before any of its timer values are read.
            haveMonsterStatus_.checkLegendData();

            setLevelUnitText();

            if (legendStatus_.RecoverRemainTime <= 0)
            {
                // Resetting the cost to 0 makes the next recovery period write its cost text
                // again, unless that cost is also 0.
                recoveryGran_ = 0;
                cureRoot_.gameObject.SetActive(false);
            }
            else
            {
                cureRoot_.gameObject.SetActive(true);

                gauge_.Value = legendStatus_.RecoverTimerRatio;

                int newRecoveryGran = DataModel.MoneyType.secToGran(legendStatus_.RecoverRemainTime);
                cureTime_.Text = Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_S(legendStatus_.RecoverRemainTime, false);
                // The cost text and colour change only when the cost changes. For example, with a
                // cost of 300 and 120 Gran in the wallet, the cost shows in red; once the wallet
                // reaches 300, the next change shows it in white.
                if (newRecoveryGran != recoveryGran_)
                {


                    cureCost_.Text = StringUtil.ToSeparatorString(newRecoveryGran);
                    if (UserDataHolder.Own.Status.WalletGran.Value < newRecoveryGran)
                    {
                        cureCost_.Color = Color.red;
                    }
                    else
                    {
                        cureCost_.Color = Color.white;
                    }
                    recoveryGran_ = newRecoveryGran;
                }
            }

            checkLegendDataTime();

            yield return null;
        }
    }

    /// <summary>
    /// Level always uses format_. Unit uses format_ only when it is at its maximum and emptyFormat_
    /// otherwise, so a unit of 3 out of 5 uses emptyFormat_.
    /// </summary>
    private void setLevelUnitText()
    {
        levelText_.Text = StringUtil.format(format_, haveMonsterStatus_.Level, haveMonsterStatus_.MaxLevel);
        if (haveMonsterStatus_.Unit == haveMonsterStatus_.MaxUnit)
        {
            unitText_.Text = StringUtil.format(format_, haveMonsterStatus_.Unit, haveMonsterStatus_.MaxUnit);
        }
        else
        {
            unitText_.Text = StringUtil.format(emptyFormat_, haveMonsterStatus_.Unit, haveMonsterStatus_.MaxUnit);
        }
    }

    private void recoveryCutTime()
    {
        MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;

        // Nothing happens if no recovery time remains.
        if (legendStatus_.RecoverRemainTime <= 0)
        {
            return;
        }

        MainteAnnounce mainteAnnounce = Singleton<MainteAnnounce>.Instance;
        // During monster maintenance, a notice window is shown instead and the flow stops.
        if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.Monster))
        {
            commonWindow.pushOneButtonWindow(
                msgTable.getMessage("WindowMsg_173_Title"),
                mainteAnnounce.Message,
                msgTable.getMessage("SystemMsg_OK"),
                null,
                null,
                0.0f,
                null,
                true);
            return;
        }

        recoveryConfirmationOpen(() =>
        {
            StartCoroutine(waitBuyGran());
        });
    }

    /// <summary>
    /// The hash gives the window its starting values. The update callback lets the window read the
    /// current unit, cost and remaining time, which keep changing while it is open. callback runs
    /// only on a Yes result.
    /// </summary>
    private void recoveryConfirmationOpen(Action callback)
    {
        Hashtable hash = new Hashtable {
                        { "maxUnit", haveMonsterStatus_.MaxUnit }, 
                        { "unit", haveMonsterStatus_.Unit },
                        { "cost", recoveryGran_ },
                        { "time", legendStatus_.RecoverRemainTime },
                    };

        ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(SceneResources.load<GameObject>("summonMonsterLegendRecovery"),
            hash,
            (win) =>
            {
                win.GetComponent<SummonMonsterLegendRecoverWindow>().setUpdateCallBack((ref int unit, ref int cost, ref long time) =>
                {
                    unit = haveMonsterStatus_.Unit;
                    cost = recoveryGran_;
                    time = legendStatus_.RecoverRemainTime;
                });
            },
            (result) =>
            {
                if (commonWindow_ContentYesNo.isResultYes(result))
                {
                    callback();
                }
            }
          );
    }

    /// <summary>
    /// empty is the Gran shortfall. For example, a cost of 300 with 120 in the wallet gives empty
    /// 180, and amount is toGem(180). With no shortfall, recovery is reported at once with the
    /// server time in seconds.
    /// </summary>
    private IEnumerator waitBuyGran()
    {
        UserStatus.Wallet walletGran = UserDataHolder.Own.Status.WalletGran;
        int empty = recoveryGran_ - walletGran.Value;
        if (empty <= 0)
        {
            recoveryEndFunc_(haveMonsterStatus_, ServiceLocator<ClockTimer>.Instance.ServerSec, this);
            yield break;
        }

        MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;

        int amount = DataModel.MoneyType.Gran.toGem(empty);

        string title = StringUtil.format(msgTable.getMessage("WindowMsg_008_Title3"), DataModel.MoneyType.Gran.LocalName);

        string rubyFormat = msgTable.getLocalMessageFormat("SystemMsg_Rubies", amount);
        string format = msgTable.getLocalMessageFormat("SystemMsg_MoreSuperbubbles", recoveryGran_);
        string body = StringUtil.format(msgTable.getMessage("WindowMsg_008_Body"),
            StringUtil.format(format, recoveryGran_),
            StringUtil.format(rubyFormat, amount));

        bool bCureSuccess = false;
        Hashtable winResult = null;
        yield return StartCoroutine(PoliticMapEdit.waitUseGemOrItemWindow(title,
            StringUtil.format(body, DataModel.MoneyType.Gran.LocalName, empty, amount),
            amount, string.Empty, -1,
            null,
            (result) => winResult = result,
             (content) =>
                {
                    // While the window is open, the shortfall and gem amount are recomputed and
                    // the text is updated to match.
                    empty = recoveryGran_ - walletGran.Value;
                    amount = DataModel.MoneyType.Gran.toGem(empty);
                    content.textText_.Text = StringUtil.format(body, DataModel.MoneyType.Gran.LocalName, empty, amount);
                    content.GemAmount = amount;
                }));

        if (commonWindow_ContentUseGemOrItem.isResultYes(winResult))
        {
            int nextResource = walletGran.Value + empty;
            // If adding the shortfall would push Gran past the wallet's capacity, a notice is
            // shown, the flow waits for OK and then ends without buying.
            if (walletGran.Capacity < nextResource)
            {
                bool isGoNext = false;
                string title2 = StringUtil.format(
                    Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_059_Title"), DataModel.MoneyType.Gran.LocalName);

                string body2 = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_059_Body3");
                string okMsg = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_OK");

                commonWindow.pushOneButtonWindow(
                    title2,
                    body2,
                    okMsg,
                    null,
                    (r) => isGoNext = true,
                    0.0f,
                    null,
                    true,
                    false);

                while (!isGoNext) yield return null;
                yield break;
            }
            else
            {
                // If there are not enough gems, the gem purchase flow runs; its provider
                // recomputes the amount, and its result decides whether the purchase goes ahead.
                bCureSuccess = (amount <= UserDataHolder.Own.Status.WalletGem.Value);
                if (!bCureSuccess)
                {
                    yield return StartCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyGemFlow(() =>
                    {
                        empty = recoveryGran_ - UserDataHolder.Own.Status.WalletGran.Value;
                        amount = DataModel.MoneyType.Gran.toGem(empty);
                        return amount;
                    }, (b) => bCureSuccess = b));
                }
            }
        }

        // bCureSuccess stays false when the window is refused, so nothing is bought.
        if (bCureSuccess)
        {
            // Polling is paused until the server response arrives.
            CanCheckLegendData_ = false;

            ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
            connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);

            WebApiCheck.Checkers.GemToResourceChecker checker = new WebApiCheck.Checkers.GemToResourceChecker();
            // The local wallets are adjusted before the request is queued. The response is then
            // checked against checker, which was loaded for Gran after these changes.
            walletGran.Value += empty;
            UserDataHolder.Own.Status.WalletGem.Value -= amount;
            checker.load(DataModel.MoneyType.Gran);

            ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
            {
                WebApiClient webApiClient = (WebApiClient)sender;
                webApiClient.shopBuyResources(DataModel.MoneyType.Gran, empty,
                    (result) =>
                    {
                        WebApiCheck.Root.check(result, checker);
                        connectingPanel.onDisable();

                        // Once the result has been checked, the loading panel is hidden, recovery
                        // is reported and polling resumes.
                        recoveryEndFunc_(haveMonsterStatus_, ServiceLocator<ClockTimer>.Instance.ServerSec, this);
                        CanCheckLegendData_ = true;
                    });
            });
        }
    }

    /// <summary>
    /// The detail window uses a gray colour when procurement is false and shows the story button
    /// when it is true.
    /// </summary>
    public void toDetail()
    {
        soundPlayer_.sePlay("nt_sys_000");
        Hashtable hash = new Hashtable()
            {
                { summonMonsterDetailPrefab.baseStatusKey_g, detailStatus_ },
                { summonMonsterDetailPrefab.protectButtonKey_g, false },
                { summonMonsterDetailPrefab.grayColorKey_g, !procurement_ },
                { summonMonsterDetailPrefab.storyButtonKey_g, procurement_ }
            };

        GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "summonDetailWindow");
        ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(prefab, hash);
    }

    /// <summary>
    /// Each unloaded texture's field is cleared, so a repeated call skips it. The material copy is
    /// not touched here.
    /// </summary>
    public void freeTexture()
    {
        if (mainTexture_ != null)
        {
            Resources.UnloadAsset(mainTexture_);
            mainTexture_ = null;
        }

        if (maskTexture_ != null)
        {
            Resources.UnloadAsset(maskTexture_);
            maskTexture_ = null;
        }
    }

    void OnDestroy()
    {
        // The subclass hook runs before the per-renderer material copy is destroyed.
        destroy();
        if (material_ != null)
        {
            Destroy(material_);
            material_ = null;
        }
    }

    public delegate void EvolutionDelegate(summonMonsterStatus st, bool isRental, List<string> itemIds, List<summonMonsterStatus> materials, Texture2D main, Texture2D mask);
    public delegate void PowerupDelegate(summonMonsterStatus st, SummonMonsterLegendItem_PowerupItem powerupItem);
    public delegate void PowerupEndDelegte(summonMonsterStatus st, long time, SummonMonsterLegendItem_PowerupItem powerupItem);
    /// <summary>
    /// The recovery callback gets the monster, the server time in seconds and the item that started
    /// the recovery.
    /// </summary>
    public delegate void RecoveryEndDelegte(summonMonsterStatus st, long time, SummonMonsterLegendItem item);
}
