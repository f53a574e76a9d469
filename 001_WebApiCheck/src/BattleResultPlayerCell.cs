/*
 * Holds several result-screen pieces. BattleResultBgmPlay picks the victory or defeat fanfare for
 * a key. BattleResultDropCharacter is one drop cell: a chest sprite that opens to reveal a monster
 * or item icon with a white flash and an effect. BattleResultDropList lays out those cells and
 * forwards index-based calls to them, and DropData turns a server hashtable into rewards and
 * currency totals. The expected order is create, which runs setup, which ends in close. After that
 * come open, noneAnimOpen or the startRareEff/endRareEff pair, and freeObject returns pooled
 * monster icons before the cells go away.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattleResultBgmPlay
{
    /// <summary>
    /// This instance is created on the first read of Instance and reused afterwards.
    /// </summary>
    static BattleResultBgmPlay Instance_;

    readonly string defaultWinBgmId_ = "nt_jing_mas_008";
    readonly string defaultLoseBgmId_ = "nt_jing_mas_009";

    BattleResultBgmPlay() {}

    public static BattleResultBgmPlay Instance
    {
        get
        {
            if (null == Instance_)
            {
                Instance_ = new BattleResultBgmPlay();
            }
            return Instance_;
        }
    }

    public void ResultBgmPlay(bool isWin, string key = "", string WinBgm = "", string loseBgm = "")
    {
        var fanfareTable = Singleton<Bgm_custom_fanfareTableAccessor>.Instance;

        // Both ids come from the fanfare table for key. An empty result falls back to the default
        // id for that outcome.
        WinBgm = fanfareTable.getBgm_victory(key);
        loseBgm = fanfareTable.getBgm_lose(key);

        if (string.Empty == WinBgm)
        {
            WinBgm = defaultWinBgmId_;
        }

        if (string.Empty == loseBgm)
        {
            loseBgm = defaultLoseBgmId_;
        }

        string bgmId = (isWin ? WinBgm : loseBgm);
        // The loop flag is always read from the table for key, even when the id fell back to a
        // default.
        bool isLoop = (isWin ? fanfareTable.getBgm_victory_isloop(key) : fanfareTable.getBgm_lose_isloop(key));

        // 再生開始
        if (isLoop)
        {
            ServiceLocator<SoundPlayer>.Instance.bgmPlayWithPointLoop(bgmId);
        }
        else
        {
            ServiceLocator<SoundPlayer>.Instance.bgmPlay(bgmId);
        }
    }
}

public class BattleResultDropCharacter : MonoBehaviour
{
    [SerializeField]
    simpleCrystalEff eff_;

    [SerializeField]
    PackedSprite white_;

    [SerializeField]
    SpriteText amount_;

    PackedSprite iconBg_;

    /// <summary>
    /// This icon comes from the summonMonsterCache pool, so it must be returned to the pool rather
    /// than destroyed (see iconFree and freeObject).
    /// </summary>
    monsterIcon monsterIcon_;
    /// <summary>
    /// This is set only for non-monster rewards. Its presence tells iconFree that characterCard_
    /// was instantiated and must be destroyed.
    /// </summary>
    itemObject itemCard;
    GameObject characterCard_;

    PackedSprite dropIcon_;

    RewardItem reward_;
    int is_new;
    int crystalId_;
    
    public void setup(LogData.RewardData rewardData, int iconSize, bool centeringDropIcon = false, bool dispBg = false)
    {
        // Releases any icon from a previous setup, so a reused cell does not keep a second pooled
        // icon or item card.
        iconFree();

        reward_ = rewardData.reward_;
        crystalId_ = rewardData.crystalId_;

        // 背景
        if (dispBg)
        {
            iconBg_ = (Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "iconBg").GetComponent<PackedSprite>()));
            iconBg_.transform.parent = transform;
            iconBg_.transform.localPosition = Vector3.zero;
            iconBg_.transform.localScale = Vector3.one;
        }

        // キャラ
		switch (reward_.Category)
		{
		case "monster":
			monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			characterCard_ = monsterIcon_.gameObject;
            characterCard_.SetActive(true);
            characterCard_.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			// For monsters, the card is the pooled icon's own GameObject; every other category
			// instantiates an item icon prefab.
			monsterIcon_.setupByMonsterId(reward_.ParameterId, iconSize, iconSize);		// ここがかかってる間に次へボタンを押せてしまう

            white_.transform.localScale = new Vector3(1.9f, 1.9f, 1.0f);
			break;

		default:
			characterCard_ = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon")) as GameObject;
			characterCard_.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			itemCard = characterCard_.GetComponent<itemObject>();
			itemCard.setSprite(reward_.ItemId, iconSize, iconSize);

            break;
        }
       
        // 個数
        if (reward_.Amount > 1)
        {
            // The label is written only for amounts above 1, for example "x 3". It is hidden here
            // and shown by open or noneAnimOpen.
            amount_.Text = "x " + reward_.Amount;
            amount_.gameObject.SetActive(false);
        }

        characterCard_.transform.parent = transform;
        characterCard_.transform.localPosition = new Vector3(0.0f, 0.0f, -1.0f);

        // 宝箱
        GameObject obj = SceneResources.load<GameObject>("dropIcon");
        GameObject go = Instantiate(obj) as GameObject;

        dropIcon_ = go.GetComponent<PackedSprite>();
        // The chest animation index is crystalId_-1, floored at 0. Crystal ids 0 and 1 both play
        // animation 0, and crystal id 3 plays animation 2.
        dropIcon_.PlayAnim(Mathf.Max(crystalId_ - 1, 0));	// 0 = 木箱 1 = 黒箱
        dropIcon_.CalcSize();

        var offsetY = Vector3.back;
        if (centeringDropIcon)
        {
            // Vertex 0 gives the top and vertex 1 the bottom. The icon is shifted by minus their
            // midpoint: for top 40 and bottom -20 it moves to y=-10. Without centering it only
            // moves one unit toward the camera.
            var vertices = dropIcon_.GetVertices();

            float topY = vertices[0].y;
            float bottomY = vertices[1].y;

            offsetY = new Vector3(0.0f, -((topY + bottomY) / 2.0f), -1.0f);
        }

        go.transform.parent = transform;
        go.transform.localPosition = offsetY;

        is_new = reward_.Is_new;

        // close uses dropIcon_, so it must run after the chest is created. It leaves the chest
        // shown and the card, effect and flash hidden.
        close();    // 非アクティブにしとく

        // targetは外れてる
        go = null;
    }

    IEnumerator whiteAnim()
    {
        float alpha = 1.0f;
        // Alpha falls by 1/0.3 per second, so the flash fades out in about 0.3 s. At 60 fps each
        // frame removes about 0.056.
        float ratio = 1.0f / 0.3f;

        while (0.0f < alpha)
        {
            alpha = Mathf.Max(alpha - ratio * Time.deltaTime, 0.0f);

            if (white_ != null)
            {
                white_.Color = new Color(white_.Color.r, white_.Color.g, white_.Color.b, alpha);
            }
            else { yield break; }

            yield return null;
        }
    }

    public void open(bool noEffect = false)
    {
        dropIcon_.gameObject.SetActive(false);
        characterCard_.SetActive(true);
        white_.gameObject.SetActive(true);

        if (noEffect == false)
        {
            eff_.gameObject.SetActive(true);
            eff_.start();
            ServiceLocator<SoundPlayer>.Instance.sePlay("nt_mov_002");
        }

        StartCoroutine("whiteAnim");

        amount_.gameObject.SetActive(true);
    }

    /// <summary>
    /// Unlike open, this shows neither the amount nor the flash fade. endRareEff is expected to
    /// follow it.
    /// </summary>
    public void startRareEff()
    {
        dropIcon_.gameObject.SetActive(false);
        characterCard_.SetActive(true);
        eff_.gameObject.SetActive(true);
        white_.gameObject.SetActive(true);
        eff_.start();
        ServiceLocator<SoundPlayer>.Instance.sePlay("nt_mov_002");
    }

    /// <summary>
    /// After this the cell keeps only its card. open, close and startRareEff use the objects
    /// destroyed here, so no state call should follow it.
    /// </summary>
    public void endRareEff()
    {
        if (dropIcon_ != null)
        {
            Destroy(dropIcon_.gameObject);
            dropIcon_ = null;
        }

        characterCard_.SetActive(true);

        if (eff_ != null)
        {
            Destroy(eff_.gameObject);
            eff_ = null;
        }

        if (white_ != null)
        {
            Destroy(white_.gameObject);
            white_ = null;
        }
    }

    public void noneAnimOpen()
    {
        // ドロップのアイコンは消して、キャラクターのアイコンを出すだめけ
        dropIcon_.gameObject.SetActive(false);
        characterCard_.SetActive(true);

        amount_.gameObject.SetActive(true);
    }

    public void close()
    {
        dropIcon_.gameObject.SetActive(true);
        characterCard_.SetActive(false);
        eff_.gameObject.SetActive(false);
        white_.gameObject.SetActive(false);
    }

    /// <summary>
    /// Non-monster rewards report 0. For monsters, rarity is read from a fresh summonMonsterStatus
    /// set up from ParameterId.
    /// </summary>
    public int getRarity()
    {
        if ("monster" != reward_.Category)
        {
            return 0;
        }
        var status = new summonMonsterStatus();
        status.setupInitMonster(0, reward_.ParameterId);
        return status.Rare;
    }

    public int getIsNew()
    {
        if ("monster" != reward_.Category)
        {
            return 0;
        }
        return is_new;
    }

    public int getCrystalId()
    {
        return crystalId_;
    }

    public string getParameterId()
    {
        return reward_.ParameterId;
    }

    /// <summary>
    /// Returns the pooled monster icon and clears the field, so OnDestroy's iconFree does not free
    /// it a second time.
    /// </summary>
    public void freeObject()
    {
        if (null == monsterIcon_)
        {
            return;
        }
        // The icon is detached first so that destroying this cell does not take the pooled icon
        // with it.
        monsterIcon_.transform.parent = null;
        monsterIcon_.free();

        var cache = ServiceLocator<summonMonsterCache>.InstanceOrNull;
        if (null != cache)
        {
            cache.MonsterIconPool.free(monsterIcon_);
        }
        monsterIcon_ = null;
    }

    /// <summary>
    /// The pool return happens only while the cache service exists. The fields are cleared either
    /// way, and a monster card is never destroyed here because it belongs to the pool.
    /// </summary>
    void iconFree()
    {
        var cache = ServiceLocator<summonMonsterCache>.InstanceOrNull;
        if (cache != null && monsterIcon_ != null)
        {
            monsterIcon_.transform.parent = null;
            monsterIcon_.free();
            cache.MonsterIconPool.free(monsterIcon_);
        }

        if (itemCard != null)
        {
            Destroy(characterCard_);
        }

        monsterIcon_ = null;
        itemCard = null;
    }

    void OnDestroy()
    {
        iconFree();
    }
}

public class BattleResultDropList : MonoBehaviour
{
    private System.Collections.Generic.List<BattleResultDropCharacter> dropList_;
    GameObject white_;

    GameObject go;

    void Awake()
    {
        // This is the prefab for each drop cell, not a flash sprite.
        white_ = SceneResources.load<GameObject>("globalAssets.unity3d", "dropMonster");
    }

    public void create(System.Collections.Generic.List<DropData> crystals)
    {
        dropList_ = new System.Collections.Generic.List<BattleResultDropCharacter>();

        int createdDropCount = 0;
        int numMax = crystals.Count;

        for (int i = 0; i < numMax; ++i)
        {
            if (crystals[i].Rewards == null || crystals[i].Rewards.Count == 0)
            {
                continue;
            }

            go = Instantiate(white_) as GameObject;
            go.transform.parent = transform;
            // Slots are spaced 85 apart and centred on the full crystal count, including skipped
            // entries. For 3 crystals the x values are -85, 0 and 85, and a skipped one leaves a
            // gap. List indices used elsewhere count only created cells.
            go.transform.localPosition = new Vector3(85.0f * (i - (numMax - 1) / 2.0f), 0.0f, 0.0f);

            var drop = go.GetComponent<BattleResultDropCharacter>();

            // 中央で固定
            var rewardData = new LogData.RewardData(0, crystals[i].CrystalId, crystals[i].Rewards[0]);
            drop.setup(rewardData, 82, true);
            dropList_.Add(drop);

            ++createdDropCount;

            go = null;
        }
    }

    public void open(int id, bool noEffect)
    {
        if (dropList_ != null && 0 < dropList_.Count)
        {
            dropList_[id].open(noEffect);
        }
    }

    public void startRareEff(int id)
    {
        if (hasId(id))
        {
            dropList_[id].startRareEff();
        }
    }

    public void endRareEff(int id)
    {
        if (hasId(id))
        {
            dropList_[id].endRareEff();
        }
    }

    public bool hasId(int id)
    {
        // For Count 3, ids 0 to 2 pass and id 3 fails.
        if (dropList_ == null || id + 1 > dropList_.Count)
        {
            return false;
        }

        return true;
    }

    public int getRarity(int id)
    {
        if (hasId(id))
        {
            return dropList_[id].getRarity();
        }

        return 0;
    }

    public int getIsNew(int id)
    {
        if (hasId(id))
        {
            return dropList_[id].getIsNew();
        }

        return 0;
    }

    public string getParameterId(int id)
    {
        if (hasId(id))
        {
            return dropList_[id].getParameterId();
        }

        return string.Empty;
    }

    public int getCrystalId(int id)
    {
        if (hasId(id))
        {
            return dropList_[id].getCrystalId();
        }

        return 0;
    }

    // 演出をスキップするか=IDが配列の中にあるか
    public bool isAlreadyOpenEffect(int id)
    {
        if (hasId(id))
        {
            var currentParam = dropList_[id].getParameterId();
            // Reports true when an earlier cell has the same ParameterId. For [A,B,A], id 2 is
            // true and id 1 is false. Out-of-range ids also return true, so the caller skips them.
            for (int i = 0; i < id; ++i)
            {
                if (currentParam == dropList_[i].getParameterId())
                {
                    return true;
                }
            }
            return false;
        }

        // 演出があった事にしてスキップ
        return true;
    }

    // クラッシュするのでのアイコン開放
    public void freeObject()
    {
        if (dropList_ == null)
        {
            return;
        }
        foreach (var drop in dropList_)
        {
            drop.freeObject();
        }
    }


    public int Count
    {
        get
        {
            if (dropList_ == null)
            {
                return 0;
            }
            return dropList_.Count;
        }
    }

    public void clear()
    {
        if (dropList_ != null)
        {
            dropList_.Clear();
        }
    }

    void onDestroy()
    {
        freeObject();
    }
}

public class DropData
{
    public int       CrystalId    { get; private set; }
    public int       NodeId       { get; private set; }
    public System.Collections.Generic.List<RewardItem>    Rewards      { get; private set; }
    public int       Gold         { get; private set; }
    public int       Mana         { get; private set; }
    public int       Gran         { get; private set; }
    public int       Gem          { get; private set; }
    public bool      NodeFlag     { get; private set; }
    /// <summary>
    /// This is the raw "rewards" table. It is set only for non-node drops that have the key, and is
    /// null otherwise.
    /// </summary>
    public System.Collections.Hashtable rewardHash;

    public DropData(System.Collections.Hashtable hash, bool isNode = false)
    {
        HashAccessor drop_accessor = new HashAccessor(hash);

        if (isNode == true) {
            NodeFlag = true;

            NodeId = drop_accessor.getInt("rarity");
            // For node drops, rarity maps to crystal id as 1→6, 2→5, 3→4 and 4→2, with any other
            // value mapping to 4. The one reward is read from the top-level fields.
            switch (NodeId) {
            case 1:
                CrystalId = 6;
                break;
            case 2:
                CrystalId = 5;
                break;
            case 3:
                CrystalId = 4;
                break;
            case 4:
                CrystalId = 2;
                break;
            default:
                CrystalId = 4;
                break;
            }

            if (drop_accessor != null) {
                Rewards = new System.Collections.Generic.List<RewardItem>();
                RewardItem reward = new RewardItem(drop_accessor.getString("itemId"), drop_accessor.getInt("amount"), drop_accessor.getInt("is_new"));
                Rewards.Add(reward);
            }

        } else {
            Gold = 0;
            Mana = 0;
            Gran = 0;
            Gem = 0;

            CrystalId = drop_accessor.getInt("crystal_id");

            NodeFlag = false;

            HashAccessor rewards = null;
            if (drop_accessor.hasKey("rewards"))
            {
                rewards = drop_accessor.getHashAccessor("rewards");
                rewardHash = rewards.Hashtable;
            }

            if (rewards != null)
            {
                Rewards = new System.Collections.Generic.List<RewardItem>();
                // Rewards are looked up by the keys "0" to "Count-1", so the table must use
                // consecutive index strings.
                for (int i = 0; i < rewards.Hashtable.Count; i++)
                {
                    HashAccessor reward_hash = rewards[i.ToString()];
                    RewardItem reward = new RewardItem(reward_hash.getString("itemId"), reward_hash.getInt("amount"), reward_hash.getInt("is_new"));
                    // "id" and "cslv" are optional and are copied only when present.
                    if (reward_hash.hasKey("id")){
                        reward.id_ = reward_hash.getInt("id");
                    }
                    if (reward_hash.hasKey("cslv")){
                        reward.level_ = reward_hash.getInt("cslv");
                    }
                    Rewards.Add(reward);

                    // Currency rewards stay in Rewards and are also summed by SubCategory. Two
                    // gold rewards of 100 and 50 give Gold 150, and pgem and fgem both add to Gem.
                    switch (reward.SubCategory)
                    {
                    case "gold":
                        Gold += reward.Amount;
                        break;

                    case "mana":
                        Mana += reward.Amount;
                        break;

                    case "gran":
                        Gran += reward.Amount;
                        break;

                    case "pgem":
                    case "fgem":
                        Gem += reward.Amount;
                        break;
                    }
                }
            }
        }
    }
}
