/*
 * Shows one quest's detail window with a start button, in one of two modes. The string-based setup
 * shows an event banner texture with a title and description, hides the stage-detail parts, and
 * makes the start button call a given callback. The struct-based setup fills the title, rewards,
 * required battle points and star medals, and makes the start button run startBattle. startBattle
 * compares the required points with the player's battle points and then raises onChangeBattleScene
 * with the stage id, shows a shortage window, or runs the buy-full-recovery flow first. Reward
 * icons and the banner material are made here and released by iconFree and OnDestroy.
 */
using UnityEngine;
using System.Collections;
using System;

public class BattleQuestEventSubRankWindow : MonoBehaviour
{
    /// <summary>
    /// Input for the struct setup: name becomes the stage id raised with onChangeBattleScene,
    /// nameText is the shown title, max_star is the number of lit medals, and reward holds entries
    /// keyed "0", "1" and so on, read by setIcon.
    /// </summary>
    public struct SETUP_DATA_ST
    {
        public int max_star;
        public string nameText;
        public int clear_count;
        public int gold;
        public int mana;
        public bool is_new;
        public int useBP;
        public int difficulty;
        public string name;
        public Hashtable reward;
    }
    [SerializeField] private SpriteText title_;
    [SerializeField] private SpriteText difficulty_;
    [SerializeField] private SpriteText ruby_;
    [SerializeField] private SpriteText gold_;
    [SerializeField] private GameObject reward_;
    [SerializeField] private GameObject bg_;
    [SerializeField] private SimpleSprite eventBg_;
    [SerializeField] private SpriteText eventTitle_;
    [SerializeField] private SpriteText eventDesc_;
    [SerializeField] private SpriteText useBP_;
    [SerializeField] private PackedSprite[] medal_;
    [SerializeField] private PackedSprite ribbon_;
    [SerializeField] UIButton start_;
    [SerializeField] SpriteText startText;
    /// <summary>
    /// Set by the struct setup and passed to onChangeBattleScene subscribers.
    /// </summary>
    private string stageId;
    /// <summary>
    /// Required battle points from the struct setup; startBattle stores it in BattlePoint.Use and
    /// compares it with Capacity and Total.
    /// </summary>
    private int bp_n = 0;
    /// <summary>
    /// Only the most recently created reward icon of each kind is held here, and grayIcon and
    /// iconFree act on these references.
    /// </summary>
    private GameObject icon_;
    private monsterIcon monsterIcon_;
    /// <summary>
    /// A material copy owned by this window, destroyed when setup runs again and in OnDestroy.
    /// </summary>
    private Material bgMaterial_;

    public event Action<BattleQuestEventSubRankWindow, string> onChangeBattleScene
    {
        add
        {
            this.onChangeBattleScene_ += value;
        }

        remove
        {
            this.onChangeBattleScene_ -= value;
        }
    }
    private Action<BattleQuestEventSubRankWindow, string> onChangeBattleScene_;

    public static BattleQuestEventSubRankWindow createInst()
    {
        GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "battleQuestEventSubRankWindow");
        GameObject obj = Instantiate(prefab) as GameObject;
        BattleQuestEventSubRankWindow inst = obj.GetComponent<BattleQuestEventSubRankWindow>();
        return inst;
    }
    public bool setup(string bgFileName, Action callback, string title = "", string desc = "")
    {
        // A new Material is made on each call so that setting its texture leaves the loaded asset
        // untouched; any previous copy is destroyed before it is replaced.
        Material material = new Material(Resources.Load<Material>("materials/unlitTransparent"));
        if (bgMaterial_ != null)
        {
            Destroy(bgMaterial_);
        }
        bgMaterial_ = material;
        Texture texture = SceneResources.load<Texture>("campaignAssets.unity3d", bgFileName);
        // A missing texture destroys the whole window and returns false, so the caller must not
        // use the instance afterwards.
        if (texture == null)
        {
            Destroy(gameObject);
            return false;
        }

        material.mainTexture = texture;
        eventBg_.SetMaterial(material);
        // UVs and size both come from the texture's pixel size, so a 512x128 texture shows as a
        // 512x128 sprite.
        eventBg_.SetUVsFromPixelCoords(new Rect(0f, 0f, (float)texture.width, (float)texture.height));
        eventBg_.SetSize((float)texture.width, (float)texture.height);
        eventTitle_.Text = title;
        eventDesc_.Text = desc;

        //ボタンにコールバック設定
        MessageTableAccessor messageAcc = MessageTableAccessor.Instance;
        startText.Text = messageAcc.getMessage("SystemMsg_BattleStart");
        // With no callback the start button is hidden instead of wired.
        if (callback != null)
        {
            start_.SetInputDelegate((ref POINTER_INFO ptr) => {
                if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
                    return;

                SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
                soundPlayer.sePlay("nt_sys_000");

                callback();
            });
        } else
        {
            start_.gameObject.SetActive(false);
        }
       
        // いらないUIの無効化
        title_.gameObject.SetActive(false);
        // Uses medal_[0] to reach the medals' parent, so the medal_ array must not be empty.
        medal_[0].transform.parent.gameObject.SetActive(false);
        gold_.transform.parent.gameObject.SetActive(false);
        ruby_.transform.parent.gameObject.SetActive(false);
        difficulty_.transform.parent.gameObject.SetActive(false);
        ribbon_.gameObject.SetActive(false);
        useBP_.transform.parent.gameObject.SetActive(false);
        reward_.transform.parent.gameObject.SetActive(false);

        return true;
    }
    public void setup(SETUP_DATA_ST in_setupData)
    {
        MessageTableAccessor messageAcc = MessageTableAccessor.Instance;
        this.title_.text = in_setupData.nameText;
        this.stageId = in_setupData.name;
        this.ruby_.text = in_setupData.mana.ToString();
        this.gold_.text = in_setupData.gold.ToString();
        this.useBP_.text = string.Format(
            messageAcc.getMessage("SystemMsg_BpNeeded"),
            in_setupData.useBP.ToString());
        bp_n = in_setupData.useBP;

        this.difficulty_.text = in_setupData.difficulty.ToString();

        //メダルセット
        for (int i = 0; i < medal_.Length; i++)
        {
            // All medals are first reset to animation 0 at 0.4 scale, and then the first max_star
            // are switched to animation 1; max_star must not exceed medal_.Length, and with 3
            // medals and max_star 2, medals 0 and 1 are lit.
            medal_[i].transform.localScale = Vector3.one * 0.4f;
            medal_[i].PlayAnim(0);//透明
        }
        for (int i = 0; i < in_setupData.max_star; i++)
        {
            medal_[i].PlayAnim(1);//メダル
            medal_[i].SetSize(80, 80);
            if (i == 0) medal_[i].transform.localPosition += Vector3.up * 2f;//バランス調整（めんどくさい）
        }

        startText.Text = messageAcc.getMessage("SystemMsg_BattleStart");
        //報酬セット
        setIcon(in_setupData.reward);
        // A max_star of 3 grays the held reward icons and the ribbon.
        if (in_setupData.max_star == 3) grayIcon();
        start_.SetInputDelegate((ref POINTER_INFO ptr) => {
            if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
                return;

            var soundPlayer = ServiceLocator<SoundPlayer>.Instance;
            soundPlayer.sePlay("nt_sys_000");
            startBattle();
        });

        // The button is handled here only when the requirement exceeds both Capacity and Total;
        // with Capacity 10, Total 5 and useBP 12, event-quest maintenance sends a forced restart
        // notice, and otherwise the start button is disabled.
        if ((UserDataHolder.Own.Status.BattlePoint.Capacity < in_setupData.useBP) &&
            (UserDataHolder.Own.Status.BattlePoint.Total < in_setupData.useBP))
        {
            //持っている感情を下回っている
            bool ret = MainteAnnounce.Instance.isMaintenannce(MainteAnnounce.MainteType.EventQuest);
            if (ret)
            {
                ServiceLocator<GameRestarter>.Instance.notifyForce(MainteAnnounce.Instance.Message,
                                                        MainteAnnounce.Instance.Time,
                                                        "event");
            }
            else
            {
                start_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
            }
        }
    }
    public void startBattle()
    {
        // Without a subscriber nothing happens, not even the BattlePoint.Use update.
        if(onChangeBattleScene_ != null)
        {
            bool isBPCheck = false;
            //バトルスタート
            UserDataHolder.Own.Status.BattlePoint.Use = bp_n;
            bool isRecoverSuccess = false;

            UserBattlePoint bp = UserDataHolder.Own.Status.BattlePoint;
            // With Capacity 20, Total 8 and bp_n 10, the first test fails and the second holds, so
            // the buy flow runs; bp_n 25 would show the one-button shortage window and raise no
            // event.
            if (bp.Capacity < bp_n)
            {
                //持っている感情を上回っている場合
                MessageTableAccessor messAcc = MessageTableAccessor.Instance;
                commonWindow.pushOneButtonWindow(
                    messAcc.getMessage("WindowMsg_136_Title"),
                    messAcc.getMessage("SystemMsg_BpMaxShortage"),
                    messAcc.getMessage("SystemMsg_Yes"));
            }
            else if (bp_n > bp.Total)
            {
                //持っている感情を上回っている
                MessageTableAccessor messageAcc = MessageTableAccessor.Instance;

                string body = string.Format(
                    messageAcc.getMessage("WindowMsg_136_Body"),
                    UserDataHolder.Own.Status.BattlePoint.FullRecoveryGem);

                // The coroutine runs on this MonoBehaviour, and the event is raised only when the
                // callback reports a successful recovery.
                StartCoroutine(UserBattlePoint.waitBuyFullBpFlow(
                    messageAcc.getMessage("WindowMsg_136_Title"),
                    body,
                    (bool result) => {
                        isRecoverSuccess = result;
                        isBPCheck = true;
                         
                        if (isBPCheck)
                        {
                            if (!isRecoverSuccess)
                            {
                                return;
                            }
                            this.onChangeBattleScene_(this, this.stageId); 
                        }
                    }));
            }
            else
            {
                // Enough points: the event is raised at once with this window and its stage id.
                this.onChangeBattleScene_(this, this.stageId);
            }
        }

    }
    private void setIcon(Hashtable reward)
    {
        HashAccessor item = new HashAccessor(reward);
        // HashAccessor entries are read by the string index "0" up to Count-1.
        for (int i = 0; i < item.Count; i++)
        {
            ItemTableAccessor itemAcc = ItemTableAccessor.Instance;
            icon_ = null;
            monsterIcon_ = null;

            // Items in the "monster" category use a pooled monster icon; every other item
            // instantiates the itemIcon prefab.
            string category = itemAcc.getCategory(item[i.ToString()].getString("itemId"));
            if (category == "monster")
            {
                monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
                monsterIcon_.transform.parent = this.reward_.gameObject.transform;
                // Icons are spaced 100 units apart around the center; with reward.Count 3, i = 0,
                // 1, 2 gives x = -100, 0, 100.
                monsterIcon_.transform.localPosition = new Vector3(100.0f * (i - (reward.Count - 1) / 2.0f), 0f, -2f);
                monsterIcon_.transform.localScale = Vector3.one * 0.77f;
                monsterIcon_.gameObject.SetActive(true);

                // An amount label such as "×3" is shown only when the amount is above 1.
                if (item[i.ToString()].getInt("amount") > 1)
                {
                    monsterIcon_.Num.Text = "×" + item[i.ToString()].getInt("amount");
                }

                monsterIcon_.setup(
                    itemAcc.getParameterId(
                        item[i.ToString()].getString("itemId")));
            }
            else
            {
                // Each item icon is a new instance parented under reward_, so it is destroyed
                // along with the window.
                icon_ = Instantiate(
                    SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon")) as GameObject;

                icon_.transform.parent = this.reward_.gameObject.transform;
                icon_.transform.localPosition = new Vector3(100.0f * (i - (reward.Count - 1) / 2.0f), 0f, -2f);
                icon_.transform.localScale = Vector3.one * 0.77f ;
                icon_.SetActive(true);

                if (item[i.ToString()].getInt("amount") > 1)
                {
                    icon_.GetComponent<itemObject>().Num.Text = "×" + item[i.ToString()].getInt("amount");
                }

                icon_.GetComponent<itemObject>().setSprite(item[i.ToString()].getString("itemId"));
            }
        }
    }

    public void grayIcon()
    {
        // Each icon kind is grayed only if one was created, since setIcon makes one kind or the
        // other per reward.
        if (icon_ != null)
        {
            icon_.gameObject.GetComponent<SimpleSprite>().Color = Color.gray;
            icon_.gameObject.GetComponent<itemObject>().stopPingPong(1f);
        }

        if (monsterIcon_ != null)
        {
            this.monsterIcon_.iconColor = Color.gray;
            this.monsterIcon_.gameObject.GetComponent<monsterIcon>().stopPingPong();
        }

        ribbon_.Color = Color.gray;
    }

    /// <summary>
    /// Returns the monster icon to its pool when the cache exists, destroys the item icon, and
    /// clears both references; OnDestroy calls it.
    /// </summary>
    public void iconFree()
    {
        if (monsterIcon_ != null)
        {
            this.monsterIcon_.transform.parent = null;
            this.monsterIcon_.free();
        }

        // The cache is fetched with InstanceOrNull and checked for null, so the pool is touched
        // only if the cache is present.
        summonMonsterCache cache = ServiceLocator<summonMonsterCache>.InstanceOrNull;
        if (cache != null)
        {
            cache.MonsterIconPool.free(this.monsterIcon_);
        }

        if (icon_ != null)
        {
            Destroy(icon_);
        }

        monsterIcon_ = null;
        icon_ = null;
    }
    private void OnDestroy()
    {
        iconFree();

        // The banner renderer's material is cleared before the owned copy in bgMaterial_ is
        // destroyed.
        if (eventBg_.renderer.sharedMaterial != null)
        {
            eventBg_.renderer.material = null;
        }

        if (bgMaterial_ != null)
        {
            Destroy(bgMaterial_);
            bgMaterial_ = null;
        }
    }
}
