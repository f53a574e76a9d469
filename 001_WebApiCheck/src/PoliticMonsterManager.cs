/*
 * Manages every unit in a battle: offense, defense and tutorial monsters taken from object pools,
 * summoned dragons, bosses with their parts, and one "drone" guide slot per co-op player. Each
 * call to update advances synergy, harem, shoot and territory state, then every monster, then both
 * path finders and the request board, then buff timers and tap-skill circles, and then applies
 * deferred wall and path notices, drone expiry, the boss gauge and the periodic defeat check.
 * Per-summoner dragon data (HP, equipment and skill boosts), defeat counters, skill energy and
 * tap-skill circles are kept here and read by other battle code. createInstance must build the
 * object first, because Unity runs Awake inside AddComponent but runs Start only later, and Start
 * reads the pools and path finders that createInstance assigns. clear and clearCommon return all
 * of this state to its starting values so the object can be reused.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// モンスター/ドラゴン管理
/// プレイヤーが操作を行うモンスター、ボスモンスター、ドラゴンを管理する
/// </summary>
public class PoliticMonsterManager : MonoBehaviour
{
    /// <summary>
    /// 敵味方、それぞれのモンスター管理
    /// </summary>
    private FlexibleGameObjectPool<PoliticMonster, CommonMonster> pool_;
    /// <summary>
    /// getMonstersOf maps Side.Type.Offense and Side.Type.Defense to these two lists and returns
    /// null for any other side. Ordinary monsters, dragons and bosses all end up in one of them.
    /// </summary>
    private List<PoliticMonster> offense_;
    private List<PoliticMonster> defense_;
    /// <summary>
    /// Tutorial units are held here instead of in offense_, so the per-frame update and LateUpdate
    /// loops never reach them; clearCommon and eraseAllMonsterCommon free them separately.
    /// </summary>
    private List<PoliticMonster> tutorial_;

    /// <summary>
    /// 配下施設用最短距離検索
    /// </summary>
    private PoliticPathFinderManager pathFinderManager_;

    /// <summary>
    /// モンスター用最短距離検索
    /// 経路描画用にパスの配列を常に取得しておくのを避けるため、
    /// 検索範囲limit付き検索(探査範囲が狭い)と
    /// パス配列を常に取得しておくことにしている。
    /// </summary>
    private PoliticPathFinderManager laborPathFinderManager_;

    /// <summary>
    /// モンスター行動調整者
    /// </summary>
    private PoliticMonsterRequestBoard requestBoard_;

    /// <summary>
    /// 防衛把握用モンスター行動記録
    /// </summary>
    private PoliticMonsterAttackLog attackLog_;

    //壁破壊フラグ
    bool isBrokenWall_;

    //経路再検索フラグ
    bool retracePathSign_;

    /// <summary>
    /// チュートリアルかどうか
    /// </summary>
    public bool isTutorial_;

    /// <summary>
    /// モンスターが施設を避ける
    /// Trueでは空中ユニットが施設を避けて進行するようになる
    /// </summary>
    public bool isAirMonterAvoidFacility_;

    /// <summary>
    /// Created on first request by getDummyOperator and reused after that.
    /// </summary>
    private PoliticBattleMonsterOperator dummyOperator_;

    /// <summary>
    /// PoliticBattleTimerで勝敗をチェックするためのコールバック
    /// </summary>
    public delegate Boolean CheckDefeatFunc();
    /// <summary>
    /// update counts curCheckDefeatCount_ down by one per call while a battle exists, and runs this
    /// callback when the count reaches zero. Example: after a reset to 50, the callback runs on the
    /// 50th such call and the count is then reset to 50.
    /// </summary>
    private CheckDefeatFunc checkDefeat_;
    private const int CheckDefeatSpan_ = 50;
    private int curCheckDefeatCount_ = CheckDefeatSpan_;

    public PoliticBattleMonsterOperator getDummyOperator()
    {
        // The first call creates the operator; later calls return the same instance.
        if (dummyOperator_ == null)
        {
            dummyOperator_ = new PoliticBattleMonsterOperator();
        }
        return dummyOperator_;
    }

    public void setCheckDefeatFunc(CheckDefeatFunc func)
    {
        checkDefeat_ = func;
    }

    public void resetCheckDefeatCount()
    {
        // Called by Start, by clearCommon and after each defeat check, so the next check always
        // comes a full span later.
        curCheckDefeatCount_ = CheckDefeatSpan_;
    }

    /// <summary>
    /// 特攻施設に反応する砲台の表
    /// </summary>
    List<PoliticTargetPoint> decoy_;

    /// <summary>
    /// 特攻施設に反応する砲台のリスト
    /// </summary>
    List<Dictionary<PoliticBuildingDefenseCategory, PoliticTargetPoint>> decoyList_;
    
    /// <summary>
    /// force 指定対象の建物をまとめる。施設名がキーになっており、一つの施設ごとにモンスターのリストを管理する。
    /// </summary>
    Dictionary<PoliticBuildingCategory, List<PoliticMonster>> categolizedForceTargetList_ = new Dictionary<PoliticBuildingCategory, List<PoliticMonster>>();
    /// <summary>
    /// 特攻「施設」に反応する砲台の所持者, その所持者への反応(鬼神含め) を返す
    /// categoryKeyが施設のカテゴリを指していることに注意
    /// </summary>
    /// <param name="category"></param>
    /// <returns></returns>
    public List<PoliticMonster> getCategolizedForceTargets( PoliticBuildingCategory category)
    {
        // Returns the live list stored for the category, or null for a category that was never
        // added or was removed by clearCategolizedForceTarget. Callers must handle null.
        if (categolizedForceTargetList_.ContainsKey(category))
        {
            return categolizedForceTargetList_[category];
        }
        return null;
    }
    /// <summary>
    /// 特攻「施設」に反応するモンスターを足し込んで行く
    /// categoryKeyが施設のカテゴリを指していることに注意
    /// </summary>
    /// <param name="category"></param>
    /// <param name="monster"></param>
    public void addCategolizedForceTarget(PoliticBuildingCategory category, PoliticMonster monster)
    {
        // The list for a category is created on first use. The monster is appended without a
        // duplicate check, so adding the same monster twice stores it twice.
        if (!categolizedForceTargetList_.ContainsKey(category))
        {
            categolizedForceTargetList_.Add(category, new List<PoliticMonster>());
        }
        categolizedForceTargetList_[category].Add(monster);
    }
    public void removeCategolizedForceTarget(PoliticMonster monster)
    {
        // Removes one occurrence of the monster from every category list. Keys whose lists become
        // empty stay in the dictionary.
        foreach (KeyValuePair<PoliticBuildingCategory , List<PoliticMonster>> pair in categolizedForceTargetList_)
        {
            pair.Value.Remove(monster);
        }
    }
    public void clearCategolizedForceTarget()
    {
        // Each list is emptied before the dictionary drops its keys, so anyone still holding a
        // list from getCategolizedForceTargets sees it empty.
        foreach ( KeyValuePair<PoliticBuildingCategory , List<PoliticMonster>> pair in categolizedForceTargetList_ )
        {
            pair.Value.Clear();
        }
        categolizedForceTargetList_.Clear();
    }

    public Synergy.Manager SynergyManager { get; private set; }
    public MagnetManager HaremManager { get; private set; }
    public ShootMonsterManager ShootMonsterManager { get; private set; }
    public TerritoryBase.Manager TerritoryManager { get; private set; }

    /// <summary>
    /// decoy_ holds each target at most once, so this is the number of distinct targets, not the
    /// number of cannon entries in decoyList_.
    /// </summary>
    public int getDecoyCount() { return decoy_.Count; }
    public List<Dictionary<PoliticBuildingDefenseCategory, PoliticTargetPoint>> getDecoyList()
    {
        return decoyList_;
    }
    public void initDecoyList()
    {
        // decoyList_ gets exactly 50 empty slots. addDecoyList can only fill existing slots, so
        // this must run before any add; when all 50 are in use, further adds do nothing. The 200
        // capacity given in createInstance does not change the slot count.
        decoy_.Clear();
        decoyList_.Clear();
        for (int index = 0; index < 50; ++index)
        {
            decoyList_.Add(new Dictionary<PoliticBuildingDefenseCategory, PoliticTargetPoint>(16));
        }
        clearCategolizedForceTarget();
    }
    public void clearDecoyList()
    {
        // Unlike initDecoyList, this keeps the existing slot dictionaries and only empties them,
        // so the slot count stays the same.
        decoy_.Clear();
        for (int index = 0; index < decoyList_.Count; ++index)
        {
            decoyList_[index].Clear();
        }
        clearCategolizedForceTarget();
    }
    public void addDecoyList(PoliticBuildingDefenseCategory cannonCategory, PoliticTargetPoint target)
    {
        // Takes the first slot that is either empty or already holds this target without this
        // cannon category. Example: slot0 {A:t1}, slot1 empty; add(B,t1) goes into slot0;
        // add(A,t2) goes into slot1; add(A,t1) again skips slot0, which already has A, and lands
        // in the next empty slot.
        for (int index = 0; index < decoyList_.Count; ++index)
        {
            if (decoyList_[index].Count == 0 || (decoyList_[index].ContainsValue(target) && !decoyList_[index].ContainsKey(cannonCategory)))
            {
                decoyList_[index].Add(cannonCategory, target);
                if (!decoy_.Contains(target)){
                    decoy_.Add(target);
                }
                break;
            }
        }
    }
    public void removeDecoyList(PoliticTargetPoint target)
    {
        // Only the first slot holding the target is cleared, along with every other cannon entry
        // in that slot. The target is removed from decoy_ even if another slot still maps to it.
        for (int index = 0; index < decoyList_.Count; ++index)
        {
            if (decoyList_[index].ContainsValue(target))
            {
                decoyList_[index].Clear();
                if (decoy_.Contains(target)){decoy_.Remove(target);}
                break;
            }
        }
    }
    public Dictionary<PoliticBuildingDefenseCategory, PoliticTargetPoint> getDecoyDictionary(PoliticTargetPoint target)
    {
        // Returns the live dictionary of the first slot holding the target, or null when none
        // does.
        for (int index = 0; index < decoyList_.Count; ++index)
        {
            if (decoyList_[index].ContainsValue(target))
            {
                return decoyList_[index];
            }
        }
        return null;
    }

    /// <summary>
    /// タップ発動魔法陣の値保持オブジェクト
    /// </summary>
    class tapActStruct
    {
        /// <summary>ユーザーID</summary>
        public int viewerId_;
        /// <summary>モンスターID</summary>
        public string monsterId_;
        /// <summary>魔法陣発動時のフレーム数</summary>
        public int initialCount_;
        /// <summary>魔法陣の残りフレーム数</summary>
        private int count_;
        /// <summary>ユニット数</summary>
        public int unitNum_;

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="viewerId">ユーザーID</param>
        /// <param name="monsterId">モンスターID</param>
        /// <param name="initialCount">魔法陣発動時のフレーム数</param>
        /// <param name="unitNum">ユニット数</param>
		public tapActStruct(int viewerId, string monsterId, int initialCount, int unitNum)
        {
            viewerId_ = viewerId;
            monsterId_ = monsterId;
            initialCount_ = initialCount;
            unitNum_ = unitNum;
            // The countdown starts at zero, so a new circle stays inactive until doSkill is
            // called.
            count_ = 0;
        }

        /// <summary>
        /// 毎フレーム更新
        /// </summary>
        /// <returns>自身を返す</returns>
        public tapActStruct update()
        {
            // Counts one frame down per update and stops at zero, never going below it.
            if (count_ > 0)
            {
                count_--;
            }
            return this;
        }

        /// <summary>
        /// スキル発動する
        /// </summary>
        /// <returns>自身を返す</returns>
        public tapActStruct doSkill()
        {
            // Restarts the full countdown even if the circle is already active. Example: with
            // initialCount_ 300, isSkillActive stays true for the next 300 updates.
            count_ = initialCount_;
            return this;
        }

        /// <summary>
        /// 全滅しているかどうか
        /// </summary>
        /// <param name="defeatCount">敵モンスター撃破数</param>
        /// <returns>true=全滅してる、false=まだ撃破してない敵がいる</returns>
        public Boolean isAllDefeated(int defeatCount)
        {
            // Example: unitNum_ 5 gives true once defeatCount is 5 or more.
            return unitNum_ <= defeatCount;
        }

        /// <summary>
        /// スキル発動カウント
        /// </summary>
        public int RemainCount { get { return count_; } }

        /// <summary>
        /// スキルの発動有無
        /// </summary>
        public Boolean isSkillActive { get { return count_ > 0; } }
    }

    /// <summary>
    /// タップ発動魔法陣の値一覧
    /// </summary>
    private Dictionary<int, Dictionary<string, tapActStruct>> tapActList_;
    /// <summary>
    /// Both dictionaries are keyed by viewer id and then monster id. getTapDictionaryOf uses
    /// tapActList_ for Offense and None and defenseActList_ for Defense.
    /// </summary>
    private Dictionary<int, Dictionary<string, tapActStruct>> defenseActList_;

    //同じ協力者のIDが入っているかどうかで， 空きがあるかを確認
    private int[] tapActIndex_;
    /// <summary>
    /// Each array has COOP_MAX entries, with -1 meaning free. clearCommon creates both arrays;
    /// addActiveAct writes the viewer id into the first -1 entry and writes nothing when none is
    /// left.
    /// </summary>
    private int[] defenseActIndex_;

    /// <summary>
    /// タップ発動魔法陣の値一覧(管理配列)
    /// </summary>
    private List<tapActStruct> tapActObj_;
    /// <summary>
    /// Awake fills this list with COOP_MAX Drone objects, and after that it is never resized. A
    /// slot whose summonorId_ is negative is free.
    /// </summary>
    public List<Drone> droneDic_;
    /// <summary>
    /// Static, so every manager instance shares it. It is created lazily by the DroneTime
    /// accessors.
    /// </summary>
    private static EntangledInt droneTime_ = null;

    private static EntangledInt defaultDroneTime_ = null;

    /// <summary>
    /// Because of the Conditional attribute, calls to these empty methods are removed at compile
    /// time unless USE_MONSTER_DEBUG_LOG is defined. Arguments at the call sites are then not
    /// evaluated either.
    /// </summary>
    [System.Diagnostics.Conditional("USE_MONSTER_DEBUG_LOG")]
    public void addDebugDamageLog(string str)
    {
    }
    [System.Diagnostics.Conditional("USE_MONSTER_DEBUG_LOG")]
    public void addDebugBreakLog(string str)
    {
    }
    [System.Diagnostics.Conditional("USE_MONSTER_DEBUG_LOG")]
    public void addDebugCheatLog(string str)
    {
    }
    [System.Diagnostics.Conditional("USE_MONSTER_DEBUG_LOG")]
    public void addDebugCntLog(string str)
    {
    }
    [System.Diagnostics.Conditional("USE_MONSTER_DEBUG_LOG")]
    public void addDebugParamLog(string str)
    {
    }

    /// <summary>
    /// 召喚者のドローンを取得する
    /// </summary>
    /// <param name="userId"></param>
    /// <returns></returns>
    public Drone drone(int userId)
    {
        // Linear search over the COOP_MAX slots; returns the first slot assigned to userId, or
        // null.
        for (int i = 0; i < droneDic_.Count; i++)
        {
            if (droneDic_[i].summonorId_ == userId)
            {
                return droneDic_[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 現在の召喚者のドローン
    /// </summary>
    public Drone userDrone
    {
        // Uses summonerId_, the id last recorded by a guide started by the offense owner. It is -1
        // after Start or clear, which matches no assigned slot.
        get
        {
            for (int i = 0; i < droneDic_.Count; i++)
            {
                if (droneDic_[i].summonorId_ == summonerId_)
                {
                    return droneDic_[i];
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Returns the placeholder PoliticMonster that Awake created for this slot. Guide code moves it
    /// and sets its HpL to 1 so offense monsters can be sent toward it.
    /// </summary>
    public PoliticMonster targetDrone_(int userId)
    {
        Drone d = drone(userId);
        if (d != null)
        {
            return d.targetDrone_;
        }
        return null;
    }

    /// <summary>
    /// ドローンモンスターの持続フレーム数
    /// </summary>
    public static int DroneTime
    {
        // Stored in frames: createInstance divides the table value in seconds by
        // Time.fixedDeltaTime. beginGuideMonster overwrites it with each guide's duration.
        get
        {
            if ( null == droneTime_ )
            {
                droneTime_ = new EntangledInt();
            }

            return droneTime_.Value;
        }
        set
        {
            if ( null == droneTime_ )
            {
                droneTime_ = new EntangledInt();
            }

            droneTime_.Value = value;
        }
    }

    /// <summary>
    /// The table-derived duration. clearCommon copies it back into DroneTime, undoing any custom
    /// duration set by beginGuideMonster.
    /// </summary>
    public static int DefaultDroneTime
    {
        get
        {
            if ( null == defaultDroneTime_ )
            {
                defaultDroneTime_ = new EntangledInt();
            }

            return defaultDroneTime_.Value;
        }
        set
        {
            if ( null == defaultDroneTime_ )
            {
                defaultDroneTime_ = new EntangledInt();
            }

            defaultDroneTime_.Value = value;
        }
    }
    public bool isDroneNow(int userId)
    {
        var drone_ = drone(userId);
        // False both when no slot belongs to userId and when that slot's guide has expired.
        return drone_ != null && drone_.isDroneNow;
    }
    public IPoliticTarget targetDroneMonster_(int userId)
    {
        Drone d = drone(userId);
        if (d != null)
        {
            return d.targetDroneMonster_;
        }
        return null;
    }
    public int targetDroneId_(int userId)
    {
        Drone d = drone(userId);
        if (d != null)
        {
            return d.targetDroneId_;
        }
        // -1 both when the user has no slot and when the slot has no node target.
        return -1;
    }
    /// <summary>
    /// Set by the guide methods when the offense owner starts a guide; Start and clearCommon set it
    /// to -1.
    /// </summary>
    public int summonerId_
    {
        get; set;
    }

    /// <summary>
    /// このクライアントの召喚者IDを取得する。
    /// 章のリプレイや戦うコールなど攻略に参加しない画面におけるハンドラの挙動を修正するために必要になる。
    /// </summary>
    public int ThisSummonerId { get; private set; }

    /// <summary>
    /// このクライアントの召喚者IDを設定する。
    /// プレイヤーにとっての主観ビューに切り替わる前に設定されることを期待する。
    /// </summary>
    /// <param name="summoner_id">Summoner_id.</param>
    public void setThisSummonerId(int summoner_id)
    {
        // Only stores the id; nothing else in this class reads ThisSummonerId.
        ThisSummonerId = summoner_id;
    }

    public void setCoopSummoner(int summonerId)
    {
        // Walks the slots in order and claims the first free one. It stops early if it first meets
        // a slot already owned by summonerId; if every slot belongs to someone else, no slot is
        // claimed. The viewer is still registered for map ids.
        for (int i = 0; i < droneDic_.Count; i++)
        {
            if (droneDic_[i].summonorId_ < 0)
            {
                Drone d = droneDic_[i];
                d.summonorId_ = summonerId;
                d.targetDroneId_ = -1;
                d.targetDroneMonster_ = null;
                
                break;
            }
            if (droneDic_[i].summonorId_ == summonerId)
            {
                break;
            }
        }
        // Registers the summoner so that getMapMonsterId can find it when its monsters are set up.
        addMapMonsterIdUser(summonerId);
    }
    Dictionary<string, Dictionary<string, Vector3>> heroOffset_;
    public bool hasHeroOffset(string name)
    {
        // heroOffset_ is created only by updateHeroOffset for a name found in the dragon table.
        // getHeroOffset uses the indexer, which throws KeyNotFoundException for an unknown name,
        // so check with hasHeroOffset first.
        return heroOffset_.ContainsKey(name);
    }
    public Dictionary<string, Vector3> getHeroOffset(string name)
    {
        return heroOffset_[name];
    }
    public void updateHeroOffset(string name)
    {
        DragonTableAccessor dta = Singleton<DragonTableAccessor>.Instance;
        // Only names in DragonTableAccessor get offsets. The first time a name is seen, a new
        // GameObject with a loader computes them; later calls reuse the cached result.
        if (dta.ContainsKey(name))
        {
            if (heroOffset_ == null)
            {
                heroOffset_ = new Dictionary<string, Dictionary<string, Vector3>>();
            }
            if (!heroOffset_.ContainsKey(name))
            {
                PoliticMonsterModelNodeLoader l = new GameObject().AddComponent<PoliticMonsterModelNodeLoader>();
                PoliticMonsterModelNodeLoader.HeroOffsetInfo inf = l.setup((GameObject)null, name);
                heroOffset_.Add(name, inf.Offsets);
            }
        }
    }

    /// <summary>
    /// Holds an absolute frame number, FrameCount + DroneTime, set when a guide refreshes the
    /// cooldown. DroneCnt reports how far away it is.
    /// </summary>
    private int droneCnt_;

    /// <summary>
    /// Public static and not readonly; it sizes the drone slots, the tap index arrays and the tap
    /// dictionaries' capacity.
    /// </summary>
    public static int COOP_MAX = 4;

    /// <summary>
    /// ドローン誘導している時間の残りフレーム数
    /// </summary>
    public int DroneCnt
    {
        get
        {
            int framecount = int.MinValue;
            {
                // Remaining frames, clamped at zero. Example: droneCnt_ 1200 at frame 1000 gives
                // 200; at frame 1300 the raw value is -100, which is returned as 0.
                framecount = droneCnt_ - PoliticMap.Instance.Battle.MonsterOperator.FrameCount;
            }
            if (framecount < 0 )
            {
                return 0;
            }

            return framecount;
        }
    }

    //モンスターがボス及びモンスターを狙っている場合はtrue
    public bool isGuided_;

    /// <summary>
    /// モンスターがボス及びモンスターを狙っているかどうか
    /// </summary>
    public bool IsGuided { get { return isGuided_; } }

    /// <summary>
    /// モンスターがボス及びモンスターを狙っているかどうかを切り替える
    /// </summary>
    public void switchGuideType()
    {
        // Toggles the flag. The guide methods and drone expiry in update also set it to false
        // directly.
        isGuided_ = !isGuided_;
    }
    public void setGuideType(bool type)
    {
        isGuided_ = type;
    }
    public bool isEnableGuide;

    public bool IsBrigadeFromTable;

    PoliticDamageBalloon damageBalloon_;

    /// <summary>
    /// Static defaults; createInstance replaces each one only when the defines table has the
    /// matching key.
    /// </summary>
    public static int cheatMonsterHPBorder_g = 150000;
    public static int cheatDragonHPBorder_g = 150000;

    /// <summary>
    /// Column names that the public addActiveAct passes to the private overload to read level
    /// thresholds and frame counts.
    /// </summary>
    public static readonly string columnLegendTapSkillLvList = "effectLvList";
    public static readonly string columnLegendTapSkillFrameList = "effectFrameList";

    /// <summary>
    /// beginGuideMonster writes the chosen speed ratio here for every guide, so the last guide
    /// started sets the value for all of them. DEFAULT_GUIDE_ACCEL holds the table value.
    /// </summary>
    public static float GUIDE_ACCEL = 4.0f;
    public static float DEFAULT_GUIDE_ACCEL = 4.0f;

    private List<BossBase> bossBases_;

    /// <summary>
    /// ボスモンスターのリストを消さずに取得する。
    /// </summary>
    public List<BossBase> Bosses { get { return bossBases_; } }

    /// <summary>
    /// チュートリアルのみ
    /// </summary>
    public List<PoliticMonster> TutorialSet { get { return tutorial_; } }

    /// <summary>
    /// Each dragon and each boss or boss part needs a free MonsterUnionHolder. addMonster, addBoss
    /// and createBossParts refuse to create one when Frees is empty.
    /// </summary>
    FlexibleObjectPool<MonsterUnionHolder> poolUnion_;
    FlexibleGameObjectPool<PoliticMonsterModel> poolDragon_;

    
    /// <summary>
    /// Fixed ring of damage number objects created in createInstance; emitDamageValue cycles
    /// through it.
    /// </summary>
    List<PoliticBattleDamageValue> damageValueObjects_ = new List<PoliticBattleDamageValue>();

    /// <summary>
    /// Index of the next damage display to use; emitDamageValue wraps it to 0 past the end.
    /// </summary>
    int damageNextIndex;

    /// <summary>
    /// モンスター撃破数（モンスター名ごと）
    /// </summary>
    Dictionary<PoliticMonster.Belong, Dictionary<string, int>> belongMonsterDefeatNumDict_;

    /// <summary>
    /// モンスター撃破数（モンスター名ごと）のキー
    /// </summary>
    string[] defeatKeys_;

    /// <summary>
    /// モンスター撃破数（施設ごと）
    /// </summary>
    int[] defeatSlots_;

    /// <summary>
    /// モンスター撃破数（施設ごと）
    /// </summary>
    int[] defeatOwnSlots_;

    /// <summary>
    /// ドラゴン撃破数
    /// </summary>
    int defeatDragonNum_;

    /// <summary>
    /// スキル無しの場合に入れておくデータ
    /// </summary>
    summonMonsterStatus.Skill[] blankSkill_;

    /// <summary>
    /// 自身が使用しているスキル発動用カウント
    /// 最大を超えて攻撃すると、次のターンまで持越し可能
    /// </summary>
    List<int> skillEnergy_;

    /// <summary>
    /// 自身が使用しているスキル発動用カウントの最大値
    /// </summary>
    List<int> skillEnergy_Max_;

    /// <summary>
    /// スキルを持つドラゴン
    /// </summary>
    List<PoliticMonsterModel> skillDragon_;

    /// <summary>
    /// 召喚しているドラゴン
    /// </summary>
    List<PoliticMonsterModel> summonDragon_;
    /// <summary>
    /// Number of summonDragon_ entries filled so far. Only Own-belong dragons advance it, and the
    /// revive search in addMonster looks only below it.
    /// </summary>
    int summonDragonIndex_;

    /// <summary>
    /// When true, isUserDragonAlive reports a dead own dragon that is not in Fight or Appear as not
    /// alive. Set through setNeedDragonAliveCheck.
    /// </summary>
    public bool isNeedDragonAliveCheck_;

    public void setSkillEnergy_Max(Side.Type t, int cnt)
    {
        // Sets current energy equal to the new maximum, which restarts the countdown from full.
        skillEnergy_Max_[(int)t] = cnt;
        skillEnergy_[(int)t] = cnt;
    }

    /// <summary>
    /// バッファにモデルを生成する
    /// </summary>
    /// <param name="modelNum"></param>
    public void createModelBuffer(int modelNum)
    {
        // Both lists get modelNum entries up front. The info entries use id -1 so the register
        // methods treat them as free slots to claim.
        summonDragon_ = new List<PoliticMonsterModel>();
        summonDragonInfo_ = new List<userDragonInfo>();
        for (int i = 0; i < modelNum; i++)
        {
            summonDragon_.Add(null);
            summonDragonInfo_.Add(new userDragonInfo(-1, 0, 0));
        }
        summonDragonIndex_ = 0; //ここからインデックスを貯めていく
    }
    public int ParalyzingSpan { get; private set; }
    List<userDragonInfo> summonDragonInfo_;

    public void registerDragonHp(int userId, int hp, int maxHp)
    {
        // Claims the first entry already owned by userId or still free, meaning a negative id. A
        // negative userId skips every entry, so nothing is written; if all entries belong to other
        // users, nothing is written either.
        for (int i = 0; i < summonDragonInfo_.Count; i++)
        {
            if (userId < 0)
            {
                continue;
            }
            if (summonDragonInfo_[i].summonUserId_ == userId || summonDragonInfo_[i].summonUserId_ < 0)
            {
                summonDragonInfo_[i].setHp(userId, hp, maxHp);
                break;
            }
        }
    }
    public int getDragonHp(int userId)
    {
        // Returns -1 when no entry belongs to userId. getDragonMaxHp below follows the same rule.
        for (int i = 0; i < summonDragonInfo_.Count; i++)
        {
            if (summonDragonInfo_[i].summonUserId_ == userId)
            {
                return summonDragonInfo_[i].nowHp_;
            }
        }
        return -1;
    }
    public int getDragonMaxHp(int userId)
    {
        for (int i = 0; i < summonDragonInfo_.Count; i++)
        {
            if (summonDragonInfo_[i].summonUserId_ == userId)
            {
                return summonDragonInfo_[i].maxHp_;
            }
        }
        return -1;
    }

    public void registerNormalAnimaBoost(int userId, HashAccessor dataHash)
    {
        // Needs a non-negative user and an "effects" hash. The entry is chosen by the same rule as
        // registerDragonHp: the user's own entry or the first free one.
        if (userId < 0)
        {
            return;
        }
        if (dataHash == null || !dataHash.hasKey("effects"))
        {
            return;
        }

        userDragonInfo uInfo = null;
        for (int i = 0; i < summonDragonInfo_.Count; i++)
        {
            if (summonDragonInfo_[i].summonUserId_ == userId || summonDragonInfo_[i].summonUserId_ < 0)
            {
                uInfo = summonDragonInfo_[i];
                break;
            }
        }
        if (uInfo == null)
        {
            return;
        }
        // Collects one revision per effect entry, and at the end replaces the whole normalBoost
        // data. Earlier data is not merged in.
        DragonDataContainer.Data.ParamRevisionData pdata = new DragonDataContainer.Data.ParamRevisionData();

        //IDからlvを取得し、add_typeによって処理分岐
        //　→ステータス修正
        //　→スキル付与

        //ステータスはDragon_LevelupStateTableにより算出

        //ここからドラゴンLvによるステータス情報取得
        Dragon_levelup_stateTableAccessor DragonLvTableAccess = Singleton<Dragon_levelup_stateTableAccessor>.Instance;

        HashAccessor effectDataHash = dataHash["effects"];

        List<string> levelIds = effectDataHash.getKeyList();
        for (int i = 0; i < levelIds.Count; i++)
        {
            DragonDataContainer.Data.ParamRevisionData rData = new DragonDataContainer.Data.ParamRevisionData();
            // The level id is the integer stored under each key, turned into a string; the key
            // itself is only used to read it.
            string levelId = effectDataHash.getInt(levelIds[i]).ToString();
            int type = (int)DragonLvTableAccess.getAdd_type(levelId);
            ParameterTable.Array state = DragonLvTableAccess.getAdd_state(levelId);
            // The state array is read as two doubles: element 0 is cast to the status kind and
            // element 1 to the float value.
            int statusKind = (int)(double)state[0];
            float val = (float)(double)state[1];
            //ステータスによって変化させる情報を変えて登録
            rData.set(type, statusKind, val);

            //type=スキル付与の場合は、さらにスキル取得スキル確変を反映
            if (type == 0)
            {
                // For type 0, every skill id in the list is passed to registerDragonSkillBoost.
                // That adds the rate to equipRate_, so it piles onto any equipment boost for the
                // same skill.
                ParameterTable.Array skill = DragonLvTableAccess.getAddSkillId(levelId);
                ParameterTable.Array skillRate = DragonLvTableAccess.getAddSkillRatio(levelId);
                // Only element 1 of the ratio array is read, and it is truncated to an int.
                int rate = (int)(double)skillRate[1];
                for (int index = 0; index < skill.Count; index++)
                {
                    registerDragonSkillBoost(userId, skill[index].ToString(), rate);
                }
            }

            //これで一つ分のDataが完成
            //作ったものを加えていく（最終的に複数分）
            pdata.add(rData);
        }

        //data情報を保持
        uInfo.normalBoost.revData = pdata;

    }

    public void registerDragonEquip(int userId, HashAccessor dataHash)
    {
        if (userId < 0)
        {
            return;
        }
        // Requires an "equipment" key. Inside it, entry "2" holds the dress data and entry "1"
        // holds part equipment ids keyed by HeroDressUp.PartsType values as strings.
        if (!dataHash.hasKey("equipment"))
        {
            return;
        }

        userDragonInfo uInfo = null;
        for (int i = 0; i < summonDragonInfo_.Count; i++)
        {
            if (summonDragonInfo_[i].summonUserId_ == userId || summonDragonInfo_[i].summonUserId_ < 0)
            {
                uInfo = summonDragonInfo_[i];
                break;
            }
        }
        if (uInfo == null)
        {
            return;
        }

        //装備中のデータ取得
        HashAccessor equipHash = new HashAccessor(dataHash.getHash("equipment"));

        // Stores the dress data and claims the entry for userId.
        uInfo.setDressEquip(userId, equipHash["2"]);

        HashAccessor dataHash_equip = equipHash["1"];

        //フィールド中のドラゴンに装備データのサブステータスをセットする
        Array keys = Enum.GetValues(typeof(HeroDressUp.PartsType));
        // Runs key from 0 to the number of PartsType values minus one; index only holds the
        // length.
        for (int index = keys.Length, key = 0; key < index; key++)
        {
            string keyS = ((int)keys.GetValue(key)).ToString();
            if (dataHash_equip.hasKey(keyS))
            {
                // Each part found adds its skill rate and equipment data. Calling this method
                // again without resetDragonEquipBoost adds the same parts a second time.
                uInfo.setEquip(userId, dataHash_equip.getString(keyS));
            }
        }

    }
    public void registerDressEquip(int userId, HashAccessor ha)
    {
        // Same claim rule as registerDragonHp: a negative userId writes nothing, and the first
        // owned or free entry is used.
        for (int i = 0; i < summonDragonInfo_.Count; i++)
        {
            if (userId < 0)
            {
                continue;
            }
            if (summonDragonInfo_[i].summonUserId_ == userId || summonDragonInfo_[i].summonUserId_ < 0)
            {
                summonDragonInfo_[i].setDressEquip(userId, ha);
                break;
            }
        }
    }
    public void registerDragonSkillBoost(int userId, string skillId, double skillRate)
    {
        // Same claim rule; the rate is added to any rate already stored for the skill id.
        for (int i = 0; i < summonDragonInfo_.Count; i++)
        {
            if (userId < 0)
            {
                continue;
            }
            if (summonDragonInfo_[i].summonUserId_ == userId || summonDragonInfo_[i].summonUserId_ < 0)
            {
                summonDragonInfo_[i].setEquipBoost(userId, skillId, skillRate);
                break;
            }
        }
    }
    public void resetDragonEquipBoost(int userId)
    {
        //リセットする

        for (int i = 0; i < summonDragonInfo_.Count; i++)
        {
            // The claimed entry is cleared only when it already belongs to userId, because
            // resetEquipBoost compares the owner; a free entry is left as it is.
            if (userId < 0)
            {
                continue;
            }
            if (summonDragonInfo_[i].summonUserId_ == userId || summonDragonInfo_[i].summonUserId_ < 0)
            {
                summonDragonInfo_[i].resetEquipBoost(userId);
                break;
            }
        }
    }

    public Dictionary<string,double> getDragonEquipBoost(int userId)
    {


        for (int i = 0; i < summonDragonInfo_.Count; i++)
        {
            // Returns the live dictionary, so changes made by callers affect later reads; null
            // when the user has no entry.
            if (summonDragonInfo_[i].summonUserId_ == userId)
            {
                return summonDragonInfo_[i].equipRate_;
            }
        }
        return null;
    }

    public HashAccessor getDragonDressEquip(int userId)
    {
        for (int i = 0; i < summonDragonInfo_.Count; i++)
        {
            if (summonDragonInfo_[i].summonUserId_ == userId)
            {
                return summonDragonInfo_[i].dressEquip_;
            }
        }
        return null;
    }
    public userDragonInfo.NormalAnimaBoost getNormalAnimaBoost(int userId)
    {
        // NormalAnimaBoost is a struct, so callers get a copy. When the user has no entry, the
        // default struct is returned and its revData is null.
        for (int i = 0; i < summonDragonInfo_.Count; i++)
        {
            if (summonDragonInfo_[i].summonUserId_ == userId)
            {
                return summonDragonInfo_[i].normalBoost;
            }
        }
        return new userDragonInfo.NormalAnimaBoost();
    }

    public void registerEquipRevisionData(int userId, List<DragonDataContainer.Data.EquipmentData> eq)
    {
        // Unlike the register methods, this one never claims a free entry; if the user has none
        // yet, the list is dropped.
        for (int i = 0; i < summonDragonInfo_.Count; i++)
        {
            if (summonDragonInfo_[i].summonUserId_ == userId)
            {
                summonDragonInfo_[i].setEquipRevisionData(eq);
                break;
            }
        }
    }

    public DragonDataContainer.Data.ParamRevisionData getEquipRevisionData(int userId)
    {
        for (int i = 0; i < summonDragonInfo_.Count; i++)
        {
            if (summonDragonInfo_[i].summonUserId_ == userId)
            {
                return summonDragonInfo_[i].eqData_;
            }
        }
        return null;
    }

    public List<DragonDataContainer.Data.EquipmentData> getEquipPartsList(int userId)
    {
        for (int i = 0; i < summonDragonInfo_.Count; i++)
        {
            if (summonDragonInfo_[i].summonUserId_ == userId)
            {
                return summonDragonInfo_[i].equipDatas_;
            }
        }
        return null;
    }
    /// <summary>
    /// Per-summoner dragon record. A negative summonUserId_ marks the entry free, and the register
    /// and set methods write the id, which claims it.
    /// </summary>
    public class userDragonInfo
    {
        public userDragonInfo(int id, int nowHp, int maxHp)
        {
            summonUserId_ = id;
            nowHp_ = nowHp;
            maxHp_ = maxHp;

            equipRate_ = new Dictionary<string, double>();
            equipDatas_ = new List<DragonDataContainer.Data.EquipmentData>();

            // normalBoost is a struct field of a class, so init updates the stored value in place.
            normalBoost.init();

        }
        
        public int summonUserId_;
        public int nowHp_;
        public int maxHp_;
        public Dictionary<string, double> equipRate_{ get; private set; }
        public List<DragonDataContainer.Data.EquipmentData> equipDatas_ { get; private set; }
        public HashAccessor dressEquip_ { get; private set; }

        public DragonDataContainer.Data.ParamRevisionData eqData_;

        //ノーマルアニマ
        public NormalAnimaBoost normalBoost;
        public struct NormalAnimaBoost
        {
            //data情報
            public DragonDataContainer.Data.ParamRevisionData revData;

            public void init()
            {
                revData = new DragonDataContainer.Data.ParamRevisionData();
            }
        }

        /// <summary>
        /// Also writes the owner id, which is how registerDragonHp claims a free entry.
        /// </summary>
        public void setHp(int id, int nowHp, int maxHp)
        {
            summonUserId_ = id;
            nowHp_ = nowHp;
            maxHp_ = maxHp;
        }

        public void reset()
        {
            // setHp runs first and sets the owner to -1, so the resetEquipBoost call below
            // compares -1 with -1 and always clears the equipment data.
            setHp(-1, 0, 0);
            normalBoost.init();

            resetEquipBoost(summonUserId_);
        }

        public void setEquip(int id, string equipId)
        {
            EquipmentTableAccessor eta = Singleton<EquipmentTableAccessor>.Instance;

            // The skill id and ratio come from the equipment table for this equipment id.
            string skillId = eta.getAddSkillId(equipId);
            double skillRate = eta.getAddSkillRatio(equipId);

            //ここでスキルIDとレートをセットして使う

            //同じカテゴリは重ねることに為ったので、ここで足し合わせる
            setEquipBoost(id, skillId, skillRate);

            // The revision data is rebuilt from every part stored so far, not only from the new
            // one.
            equipDatas_.Add(new DragonDataContainer.Data.EquipmentData(equipId));
            eqData_ = DragonDataContainer.Data.ParamRevisionData.createEquipRevData(equipDatas_.ToArray());
        }
        public void setEquipBoost(int id, string skillId, double skillRate)
        {
            // Rates for the same skill id add up. Example: two parts giving 0.1 and 0.2 to the
            // same skill leave 0.3 stored.
            if (equipRate_.ContainsKey(skillId))
            {
                equipRate_[skillId] += skillRate;
            }
            else
            {
                equipRate_.Add(skillId, skillRate);
            }
            summonUserId_ = id;
        }

        public void setEquipRevisionData(List<DragonDataContainer.Data.EquipmentData> equipList)
        {
            // Stores a copy of the caller's list and rebuilds the revision data from it, replacing
            // parts added through setEquip.
            equipDatas_ = new List<DragonDataContainer.Data.EquipmentData>(equipList);

            eqData_ = DragonDataContainer.Data.ParamRevisionData.createEquipRevData(equipDatas_.ToArray());
        }

        public void resetEquipBoost(int id)
        {
            //自分のであればリセット
            if (summonUserId_ == id)
            {
                equipRate_.Clear();
                equipDatas_.Clear();
                eqData_ = null;
            }
        }

        public void setDressEquip(int id, HashAccessor ha)
        {
            summonUserId_ = id;
            dressEquip_ = ha;
        }
    }


    /// <summary>
    /// Touch radius multiplier for weak nodes in getTouchMonster. createInstance overwrites it from
    /// the table.
    /// </summary>
    float WEAK_NODE_EXPAND = 2.0f;

    /// <summary>
    /// Guide state for one summoner slot. It holds two placeholder PoliticMonster objects that
    /// offense monsters can be guided toward, an end frame measured against the battle operator's
    /// FrameCount, the current target, and four cursor effect instances.
    /// </summary>
    public class Drone
    {
        public int summonorId_;

        public PoliticMonster targetDrone_;

        public PoliticMonster targetDronePos_;

        /// <summary>
        /// Absolute end frame, not a remaining count; 0 together with a null mo_ means no guide.
        /// </summary>
        private int droneCnt;

        private PoliticBattleMonsterOperator mo_;
        //ドローン誘導しているモンスター
        public IPoliticTarget targetDroneMonster_;
        //誘導しているモンスターのノード番号
        public int targetDroneId_;

        //誘導しているモンスターのポイントではなく、指定箇所の誘導かどうか
        public bool isGuidePoint_;
        //特定箇所指定の表示用エフェクト
        public PoliticEffectBody guidePosEffect_;

        public int getDroneCnt()
        {
            // Returns 0 when no operator is recorded. After expiry it can go negative; example:
            // end 500 at frame 520 gives -20.
            if (mo_ == null)
            {
                return 0;
            }
            return droneCnt - mo_.FrameCount;
        }

        public void setDroneCnt(int cnt)
        {
            // Needs a live battle with an operator; otherwise neither the end frame nor mo_
            // changes. setDroneCnt(0) sets the end to the current frame, so isDroneNow stays true
            // for that one frame.
            PoliticMapBattle battle = PoliticMap.Instance.Battle;
            if (battle != null && battle.MonsterOperator != null)
            {
                mo_ = battle.MonsterOperator;
                droneCnt = battle.MonsterOperator.FrameCount + cnt;
            }
        }
        public void resetDroneCnt()
        {
            // A null mo_ makes isDroneNow false and getDroneCnt return 0.
            droneCnt = 0;
            mo_ = null;
        }
        public bool gainDroneCnt()
        {
            // Run every frame while the guide is active. The cursor follows the target point, and
            // its background is placed on the same spot at ground height y = 0.
            if (guideEffect_ != null)
            {
                guideEffect_.transform.position = guideEffectTarget_.WorldPosition;
                Vector3 groundPosition = guideEffect_.transform.position;
                groundPosition.y = 0;
                guideEffectBg_.transform.position = groundPosition;
            }
            // guideEffectTarget_ is read even when no cursor is shown, so it must be set whenever
            // this drone is active. The position placeholder's first target point is moved along
            // with it.
            targetDronePos_.TargetManager.TargetPoints[0].WorldPosition = guideEffectTarget_.WorldPosition;
            return isDroneNow;
        }
        public bool isDroneNow
        {
            get
            {
                // True while the current frame has not passed the end frame. Example: with end 500
                // it is true at frame 500 and false at 501.
                return mo_ != null && !(droneCnt < mo_.FrameCount);
            }
        }

        private List<PoliticTargetPointWatcher> watchers_ = new List<PoliticTargetPointWatcher>();
        
        public void registerTargetPointWatcher(PoliticTargetPointWatcher watcher )
        {
            // A watcher registered while a target is set starts watching it at once; it is stored
            // either way so unregisterTargetPointWatchers can release it later.
            if ( null != guideEffectTarget_ )
            {
                watcher.watch( guideEffectTarget_.Parent , guideEffectTarget_.Id );                
            }

            watchers_.Add( watcher );
        }
        public void unregisterTargetPointWatcher( PoliticTargetPointWatcher watcher , bool unwatch = true )
        {
            if ( unwatch )
            {
                watcher.unwatch();
            }
            watchers_.Remove( watcher );
        }
        public void unregisterTargetPointWatchers()
        {
            // Unwatches every watcher before emptying the list, so none keeps watching the
            // previous target.
            foreach( PoliticTargetPointWatcher watcher in watchers_ )
            {
                watcher.unwatch();
            }

            watchers_.Clear();
        }

        /// <summary>
        /// Full scale shows a cursor and zero scale hides it; instances start hidden at zero scale.
        /// </summary>
        private static readonly Vector3 guideOriScale_g = Vector3.one;
        
        private static readonly Vector3 guideVanishScale_g = Vector3.zero;
        private GameObject guideEffect_;
        private GameObject guideEffectBg_;
        public PoliticTargetPoint guideEffectTarget_;

        private GameObject guideEffectPartInst_;
        private GameObject guideEffectPartInstBg_;
        private GameObject guideEffectWeakInst_;
        private GameObject guideEffectWeakInstBg_;

        private GameObject loadEffect(string loadPrefab, Transform parent)
        {
            // Loads the prefab and parents it at the parent's origin, hidden at zero scale.
            GameObject inst = GameObject.Instantiate(SceneResources.load<GameObject>(loadPrefab)) as GameObject;
            inst.transform.parent = parent;
            inst.transform.localPosition = Vector3.zero;
            inst.transform.localScale = Drone.guideVanishScale_g;
            //後ろのはレイヤーをいじらない
            if (loadPrefab.IndexOf("_bg") < 0)
            {
                // Prefabs whose name lacks "_bg" move every transform, plus the "circle" child,
                // onto the "DropedRayer" layer. Background prefabs keep their own layers.
                Transform[] tr = inst.GetComponentsInChildren<Transform>();

                foreach (Transform t in tr)
                {
                    t.gameObject.layer = LayerMask.NameToLayer("DropedRayer");
                }

                Transform circleTr = inst.transform.Find("circle");
                if (circleTr != null)
                {
                    circleTr.gameObject.layer = LayerMask.NameToLayer("DropedRayer");
                }
            }
            // Every instance starts inactive; appearGuideCursol activates one pair at a time.
            inst.SetActive(false);
            return inst;

        }
        public void loadGuideEffect(string partPrefab, string partBgPrefab, string weakPrefab, string weakBgPrefab, Transform parent)
        {
            // Called once per drone from Awake, with the placeholder's transform as parent, so all
            // four instances live under that object.
            guideEffectPartInst_ = loadEffect(partPrefab, parent);
            guideEffectPartInstBg_ = loadEffect(partBgPrefab, parent);
            guideEffectWeakInst_ = loadEffect(weakPrefab, parent);
            guideEffectWeakInstBg_ = loadEffect(weakBgPrefab, parent);

        }

        private void appearGuideCursol(ref Vector3 pos , GameObject inst ,GameObject instBg )
        {
            // Records the pair as the current cursor so gainDroneCnt and hideAllCursol can reach
            // it.
            guideEffect_ = inst;
            guideEffect_.SetActive(true);
            guideEffect_.transform.position = pos;
            guideEffect_.transform.localScale = Drone.guideOriScale_g;
            // Resetting localPosition after placing the instance at pos leaves it at the parent's
            // origin. gainDroneCnt then moves it to the target point every active frame.
            inst.transform.localPosition = Vector3.zero;

            guideEffectBg_ = instBg;
            guideEffectBg_.SetActive(true);
            guideEffectBg_.transform.position = pos;
            instBg.transform.localPosition = Vector3.zero;
        }
        private void hideGuideCursol(GameObject inst, GameObject instBg)
        {
            // Moves the pair far off to 10000 on each axis and deactivates it.
            inst.transform.localPosition = Vector3.one * 10000;
            inst.SetActive(false);
            instBg.transform.localPosition = Vector3.one * 10000;
            instBg.SetActive(false);
        }
        public void showGuidePosCursol(Vector3 pos)
        {
            // Plays a one-off particle at pos through the map's EffectPlayer and keeps the handle
            // so hideAllCursol and hideGuidePosParticle can stop it. Both cursor pairs are hidden.
            PoliticMap          map = PoliticMap.Instance;
            string              particlePrefab = "eff_te01_0001";

            guidePosEffect_ = map.EffectPlayer.play(particlePrefab, pos, Quaternion.identity, Side.Type.None, (Action)null, false, false);

            hideGuideCursol(guideEffectPartInst_, guideEffectPartInstBg_);
            hideGuideCursol(guideEffectWeakInst_, guideEffectWeakInstBg_);
        }
        /// <summary>
        /// 指定位置に背景付きのカーソルを表示
        /// </summary>
        /// <param name="pos">表示位置</param>
        public void showGuideCursol(Vector3 pos)
        {
            // Shows the normal pair and hides the weak pair, so only one cursor pair is visible at
            // a time.
            appearGuideCursol(ref pos, guideEffectPartInst_, guideEffectPartInstBg_);            
            hideGuideCursol(guideEffectWeakInst_, guideEffectWeakInstBg_);
        }

        /// <summary>
        /// 指定位置に背景付きのカーソルを表示
        /// </summary>
        /// <param name="pos">表示位置</param>
        public void showWeakCursol(Vector3 pos)
        {
            // Shows the weak-point pair and hides the normal pair.
            appearGuideCursol(ref pos, guideEffectWeakInst_, guideEffectWeakInstBg_);
            hideGuideCursol(guideEffectPartInst_, guideEffectPartInstBg_);
        }

        /// <summary>
        /// 表示中のすべてのカーソルを非表示にする
        /// </summary>
        public void hideAllCursol()
        {
            // The point particle is stopped only while it is still active.
            if(guidePosEffect_ != null && guidePosEffect_.IsActive ){                
                PoliticMap.Instance.EffectPlayer.stop( guidePosEffect_ );
            }

            // Shrinks the current pair and moves it off before dropping the references; both pairs
            // are then deactivated anyway.
            if (guideEffect_ != null)
            {
                //後ろのはサイズいじらない
                guideEffect_.transform.localScale = Drone.guideVanishScale_g;
                guideEffectBg_.transform.localScale = Drone.guideVanishScale_g;
                guideEffect_.transform.localPosition = Vector3.one * 10000;
                guideEffectBg_.transform.localPosition = Vector3.one * 10000;
                guideEffect_ = null;
                guideEffectBg_ = null;
            }
            hideGuideCursol(guideEffectPartInst_, guideEffectPartInstBg_);
            hideGuideCursol(guideEffectWeakInst_, guideEffectWeakInstBg_);
        }
    }

    /// <summary>
    /// Slot id for units that did not come from a deck slot. defeatMonster counts a dragon with
    /// this slot id in the dragon counters instead of a slot.
    /// </summary>
    public const int noneSlotId_g = -1;

    /// <summary>
    /// Size of both defeat slot arrays. createOffenceDefeatedHash reads indices 0 to 5 as deck
    /// slots, 6 as rental and 7 as dragon.
    /// </summary>
    const int slotNum_g = 8;

    const int legendUnitMax_g = 50;

    /// <summary>
    /// With the default maximum of 100 from Start, 20 destroyed non-wall buildings bring an alive
    /// skill dragon's energy to zero.
    /// </summary>
    const int SkillEnergy_Building = 5;//砲台破壊ごとに減らす数

    const int SkillEnergy_Monster = 1;//交戦ごとに減らす数

    public string[] getDefeatKeys()
    {
        return defeatKeys_;
    }
    public Dictionary<PoliticMonster.Belong, Dictionary<string, int>> getMonsterDefeatNumList()
    {
        return belongMonsterDefeatNumDict_;
    }
    public BossBase getDispBoss()
    {
        // Falls back to raidCrystalCore_ when dispBoss_ is null, for example after
        // notifyEndOfBattle has cleared it.
        return (dispBoss_!=null)?dispBoss_:raidCrystalCore_;
    }
    public bool isMainBoss(BossBase boss)
    {
        // Compares references, so only the exact object held in dispBoss_ counts; a null argument
        // matches when no boss is set.
        return object.ReferenceEquals(dispBoss_, boss);
    }

    public BossBase getMainBoss()
    {
        return dispBoss_;
    }

    /// <summary>
    /// 全てのモンスターの行動（更新）
    /// </summary>
    public void update()
    {
        // Runs once per battle step, called from outside; it is not Unity's Update.
        PoliticMap map = PoliticMap.Instance;
        PerformanceChecker checker = Singleton<PerformanceChecker>.Instance;

        // Synergy buffs of CommonMonster offense units are refreshed before
        // SynergyManager.resetDirtyFlag runs.
        for (int index = 0; index < offense_.Count; ++index)
        {
            CommonMonster common = offense_[index] as CommonMonster;
            if (common != null)
            {
                common.updateSynergyBuff();
            }
        }
        SynergyManager.resetDirtyFlag();
        HaremManager.update();
        this.ShootMonsterManager.update();
        TerritoryManager.update();

        // checkCheat runs on each unit just before its update; offense units all update before
        // defense units.
        for (int index = 0; index < offense_.Count; ++index)
        {
            offense_[index].checkCheat();
            offense_[index].update();
        }
        for (int index = 0; index < defense_.Count; ++index)
        {
            defense_[index].checkCheat();
            defense_[index].update();
        }
        // postUpdate runs only after both sides have updated, so territory work is split around
        // the monster updates.
        TerritoryManager.postUpdate();

        // Path searches and the request board run after every monster has updated this step.
        pathFinderManager_.update();
        laborPathFinderManager_.update();
        requestBoard_.update();

        //バフの更新
        for (int index = 0; index < skillBuff_.Length; ++index)
        {
            // Both timers tick for each side. Only the buff timer's notify flag causes a push: the
            // timer itself is put into each monster's damage parameter. Sides with no monster list
            // are skipped, and notifyCompleted clears the flag either way.
            skillBuff_[index].gainProc();
            skillDebuff_[index].gainProc();
            if (skillBuff_[index].isNeedNotify)
            {
                List<PoliticMonster> monsters = getMonstersOf((Side.Type)index);
                if (monsters != null)
                {
                    for (int i = 0; i < monsters.Count; ++i)
                    {
                        monsters[i].DamageParameter.base_.skillBuf_ = skillBuff_[index];
                    }
                }
                skillBuff_[index].notifyCompleted();
            }
        }

        // Every tap-skill circle counts down once per step, including ones no longer in the
        // dictionaries.
        for (int index = 0; index < tapActObj_.Count; ++index)
        {
            tapActObj_[index].update();
        }

        // notifyBrokenWall only sets a flag, so several walls broken in one step lead to one
        // notice per living unit here. Monsters is the ordinary monster pool's array, which holds
        // neither dragon models nor bosses.
        if (isBrokenWall_)
        {
            for (int index = Monsters.Count - 1; 0 <= index; --index)
            {
                if (!Monsters[index].IsDead)
                {
                    Monsters[index].notifyBrokenWall();
                }
            }
            isBrokenWall_ = false;
        }

        // Same deferral for path retrace requests raised through notifyRetracePath.
        if (retracePathSign_)
        {
            for (int index = Monsters.Count - 1; 0 <= index; --index)
            {
                if (!Monsters[index].IsDead)
                {
                    Monsters[index].notifyRetracePath();
                }
            }
            retracePathSign_ = false;
        }

        //ドローンの時間切れ処理
        for (int index = 0; index < droneDic_.Count; ++index)
        {
            // Only assigned and active slots are checked. Example: a guide started at frame 1000
            // with DroneTime 300 ends at 1300; on that step getDroneCnt returns 0 and the guide is
            // torn down.
            Drone d = droneDic_[index];
            if (d.summonorId_ >= 0 && d.isDroneNow)
            {
                d.gainDroneCnt();
                if (d.getDroneCnt() <= 0)
                {
                    // resetGuideMonster, called just below, clears mo_ anyway, so isDroneNow is
                    // false after this block.
                    d.setDroneCnt(0);
                    if (d.summonorId_ == 0 || d.summonorId_ == summonerId_)
                    {
                        // Summoner 0 or the current summoner also clears the shared guided flag;
                        // for other co-op players it stays as it is.
                        isGuided_ = false;
                    }
                    resetGuideMonster(d.summonorId_);
                    d.targetDrone_.HpL = 0;
                    d.targetDronePos_.HpL = 0;
                    d.targetDroneMonster_ = null;
                    d.targetDroneId_ = -1;
                }
            }
        }

        //ボスのHPゲージ反映
        BossBase boss = getDispBoss();
        // Global raids skip the gauge. Otherwise the maximum is pushed only when it is positive
        // and differs from what the gauge shows, and the current HP is pushed every step.
        if (null != boss)
        {
            PoliticQuestSettings settings = Singleton<PoliticQuestSettings>.Instance;
            HudBattle hud = map.Hud.Battle;
            if (!settings.IsGlobalRaid)
            {
                if (0 < boss.MaxHpL && hud.getBossGaugeMaxHpL() != boss.MaxHpL)
                {
                    hud.setBossMaxHpL(boss.MaxHpL);
                }
                hud.setBossHpL(boss.HpL);
            }
        }

        if (map.Battle != null && this.checkDefeat_ != null)
        {
            // Pre-decrement: the callback runs on the step where the count reaches zero and then
            // restarts the span.
            if ((--curCheckDefeatCount_) <= 0)
            {
                this.checkDefeat_();
                resetCheckDefeatCount();
            }
        }
    }

    /// <summary>
    /// 自動更新後処理
    /// </summary>
    void LateUpdate()
    {
        // Unity calls this after all Update methods; it does nothing when no PoliticMap is
        // registered. Tutorial units are not reached.
        PoliticMap instance = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == instance) { return; }
        for (int index = 0; index < offense_.Count; ++index)
        {
            offense_[index].lateUpdate(instance);
        }
        for (int index = 0; index < defense_.Count; ++index)
        {
            defense_[index].lateUpdate(instance);
        }
    }

    /// <summary>
    /// 破棄時処理
    /// </summary>
    void OnDestroy()
    {
        // Pooled objects are not destroyed here. Every union holder is freed with an empty
        // callback, cached prefabs are released and boss textures are freed.
        pool_ = null;
        poolDragon_ = null;
        damageValueObjects_.Clear();
        poolUnion_.freeAll((union) => { });
        poolUnion_ = null;
        monsterPrefabCache_.clear();
        if (bossBases_ != null)
        {
            for (int index = 0; index < bossBases_.Count; ++index)
            {
                bossBases_[index].freeBossTexture();
            }
        }
    }

    /// <summary>
    /// 自動生成時処理
    ///   ドローンモデルを生成
    /// </summary>
    void Awake()
    {
        // Runs inside AddComponent in createInstance, before pool_ and the other fields are
        // assigned, so it may only build state that needs none of them.
        MonsterFinder = new PoliticMonsterFinder();

        droneDic_ = new List<Drone>();

        // Each slot gets two placeholder PoliticMonster objects under this manager. Until Start
        // runs, their summonorId_ is the int default 0, not -1.
        for (int i = 0; i < COOP_MAX; i++)
        {
            Drone drone = new Drone();
            drone.targetDrone_ = new GameObject("drone_" + i).AddComponent<PoliticMonster>();
            drone.targetDrone_.gameObject.transform.parent = this.transform;
            drone.targetDrone_.gameObject.transform.localPosition = Vector3.zero;
            drone.targetDronePos_ = new GameObject("dronePos_" + i).AddComponent<PoliticMonster>();
            drone.targetDronePos_.gameObject.transform.parent = this.transform;
            drone.targetDronePos_.gameObject.transform.localPosition = Vector3.zero;


            // The cursor instances are parented to the targetDrone_ placeholder, so moving the
            // placeholder also moves the cursors.
            drone.loadGuideEffect("moveTarget01", "moveTarget01_bg", "moveTarget02", "moveTarget02_bg", drone.targetDrone_.transform);
            droneDic_.Add(drone);
        }
    }

    /// <summary>
    /// 自動開始処理
    ///   戦闘開始直前に呼ばれる
    ///   モンスターを全部消して、画面表示をリセットする
    /// </summary>
    void Start()
    {
        // Unity calls Start only after createInstance has returned, so the pools and path finders
        // assigned there already exist.
        pool_.transform.parent = this.transform;
        pool_.transform.localPosition = Vector3.zero;
        poolDragon_.transform.parent = this.transform;
        poolDragon_.transform.localPosition = Vector3.zero;

        pathFinderManager_.clearGrid();
        laborPathFinderManager_.clearGrid();
        attackLog_.clear();
        isBrokenWall_ = false;
        retracePathSign_ = false;

        MonsterTableAccessor mta = Singleton<MonsterTableAccessor>.Instance;

        // Each Belong value gets a counter for every monster table key, all starting at 0.
        // defeatMonster relies on the key being present.
        defeatKeys_ = mta.Keys;
        belongMonsterDefeatNumDict_ = new Dictionary<PoliticMonster.Belong, Dictionary<string, int>>();
        foreach (PoliticMonster.Belong belong in PoliticMonster.belongs_g)
        {
            Dictionary<string, int> dict = new Dictionary<string, int>();
            for (int i = 0; i < defeatKeys_.Length; i++)
            {
                dict.Add(defeatKeys_[i], 0);
            }

            belongMonsterDefeatNumDict_[belong] = dict;
        }

        // New arrays start at zero; the explicit loops only repeat that.
        defeatSlots_ = new int[slotNum_g];
        for ( int index = 0; index < defeatSlots_.Length; ++index )
        {
            defeatSlots_[ index ] = 0;
        }
        defeatOwnSlots_ = new int[slotNum_g];
        for (int index = 0; index < defeatOwnSlots_.Length; ++index)
        {
            defeatOwnSlots_[index] = 0;
        }
        defeatDragonNum_ = 0;

        bossBases_ = new List<BossBase>();

        // One entry with the "empty" skill at level 1; used wherever a unit is set up without
        // skills.
        blankSkill_ = new summonMonsterStatus.Skill[1];
        blankSkill_[0].skillId__ = Singleton<SkillTableAccessor>.Instance.getId_num("empty");
        blankSkill_[0].level_ = 1;

        skillEnergy_ = new List<int>();
        skillEnergy_Max_ = new List<int>();
        skillDragon_ = new List<PoliticMonsterModel>();

        // One entry per Side.Type name, so (int)side can index these lists directly. Each side
        // starts with energy 0, maximum 100 and no skill dragon.
        for (int i = 0; i < System.Enum.GetNames(typeof(Side.Type)).Length; i++)
        {
            skillEnergy_.Add(0);
            skillEnergy_Max_.Add(100);
            skillDragon_.Add(null);
        }

        {
            // FavoriteKey[i] is the building category stored in the row whose key is the string
            // form of i.
            Favorite_idTableAccessor fidta = Singleton<Favorite_idTableAccessor>.Instance;
            FavoriteKey = new PoliticBuildingCategory[fidta.Count];
            for ( int index = 0; index < FavoriteKey.Length; ++index )
            {
                FavoriteKey[index] = (PoliticBuildingCategory)(int)fidta.getRow_id( index.ToString() );
            }
        }
        {
            Attacktarget_idTableAccessor atidta = Singleton<Attacktarget_idTableAccessor>.Instance;
            AttackKeyDic = new Dictionary<PoliticBuildingDefenseCategory, ulong>( atidta.Count );
            for( int index = 0; index < atidta.Count; ++index )
            {
                // For each row index, the table id is read and its row id is stored both as the
                // dictionary key, cast to a category, and as the value, which getAttackTargetId
                // uses as a bit position.
                string        attackTargetTableId = (int)atidta.getId( index.ToString() ) + "";
                ulong       cannonCategory = (ulong)atidta.getRow_id( attackTargetTableId );
                AttackKeyDic.Add( (PoliticBuildingDefenseCategory)(int)cannonCategory, cannonCategory );
            }
        }
        dispBoss_ = null;
        raidCrystalCore_ = null;
        isGuided_ = false;
        droneCnt_ = 0;
        // Every slot is marked free with no target. setDroneCnt(0) changes nothing if no battle
        // operator exists yet.
        for (int i = 0; i < COOP_MAX; i++)
        {
            droneDic_[i].summonorId_ = -1;
            droneDic_[i].targetDrone_.HpL = 0;
            droneDic_[i].targetDronePos_.HpL = 0;
            droneDic_[i].targetDroneMonster_ = null;
            droneDic_[i].targetDroneId_ = -1;
            droneDic_[i].setDroneCnt(0);
        }
        isEnableGuide = false;
        summonerId_ = -1;
        isTutorial_ = false;
        totalSkillDamage_ = 0;
        resetCheckDefeatCount();
    }

    /// <summary>
    /// モデルリソースキャッシュ
    /// </summary>
    protected Dictionary<int, GameObject> DragonModelCache { get; private set; }
    /// <summary>
    /// モデルリソースキャッシュ
    /// </summary>
    private PoliticMonsterPrefabCache  monsterPrefabCache_ = new PoliticMonsterPrefabCache();

    /// <summary>
    /// ダメージ表示
    /// </summary>
    public void emitDamageValue(int damage, Vector3 pos, Side.Type side, DamageParameter.HitParameter hit, float dispRange, bool isDisp = true )
    {
        // The bitwise & evaluates Battle.IsVisibleDamage even when isDisp is false, so a battle
        // must exist before this is called.
        if ( !(isDisp & ServiceLocator<PoliticMap>.Instance.Battle.IsVisibleDamage) )
        {
            return;
        }
        // 表示中のインスタンスは使わず、非表示のインスタンスがあればそちらを使う。
        if ( damageValueObjects_[damageNextIndex].gameObject.activeSelf )
        {
            // If the next object is still on screen, the first hidden one in the ring is used
            // instead; when none is hidden, the visible object at the next index is reused.
            int releaseIndex = damageValueObjects_.FindIndex( ( obj ) => { return !obj.gameObject.activeSelf; } );
            if ( 0 <= releaseIndex ) { damageNextIndex = releaseIndex; }
        }

        damageValueObjects_[damageNextIndex].setup(damage, pos, side, hit, dispRange);
        ++damageNextIndex;
        // Wraps around. Example: with 4 objects, using index 3 sets the next index back to 0.
        if (damageValueObjects_.Count <= damageNextIndex) { damageNextIndex = 0; }
    }

    /// <summary>
    /// 空スキル
    /// </summary>
    public summonMonsterStatus.Skill[] BlankSkill { get { return blankSkill_; } }


    /// <summary>
    /// モデルキャッシュ生成
    /// </summary>
    /// <param name="user_id"></param>
    /// <param name="monsterId"></param>
    public void addDragonCache(int user_id, string monsterId)
    {
        // An empty id is ignored, and the cache dictionary is created on first use.
        if (string.IsNullOrEmpty(monsterId))
        {
            return;
        }
        if (DragonModelCache == null)
        {
            DragonModelCache = new Dictionary<int, GameObject>();
        }


        MonsterTableAccessor mta = Singleton<MonsterTableAccessor>.Instance;

        // The model is created inactive at x = 10000, away from the field, until a caller takes it
        // from the cache.
        GameObject bodyModel = Instantiate(SceneResources.load<GameObject>(mta.getMapModel(monsterId)), new Vector3(10000, 0, 0), Quaternion.identity) as GameObject;
        //viewerId->キー
        bodyModel.SetActive(false);
        // Dictionary.Add throws on a duplicate key, so each user id can be cached once until
        // clearDragonCache empties the dictionary.
        DragonModelCache.Add(user_id, bodyModel);

        updateHeroOffset(monsterId);
    }

    /// <summary>
    /// モデルキャッシュ取得
    /// </summary>
    /// <param name="user_id"></param>
    /// <returns></returns>
    public GameObject getDragonCache(int user_id)
    {
        // Returns null when the cache has not been created or holds nothing for the user.
        GameObject r = null;
        if (DragonModelCache != null)
        {
            DragonModelCache.TryGetValue(user_id, out r);
        }
        return r;
    }

    /// <summary>
    /// プレハブ生成
    /// </summary>
    /// <param name="monsterId"></param>
    public GameObject addDragonPrefabCache(string monsterId)
    {
        // Hero offsets are refreshed only when the cache returns a prefab.
        GameObject prefab = monsterPrefabCache_.add(monsterId);
        if ( prefab != null )
        {
            updateHeroOffset(monsterId);
        }
        return prefab;
    }
    /// <summary>
    /// プレハブキャッシュ取得
    /// </summary>
    /// <param name="monsterId"></param>
    /// <returns></returns>
    public GameObject getMonsterPrefabCache(string monsterId)
    {
        // Offsets are refreshed on every request before the prefab cache allocates an instance.
        updateHeroOffset( monsterId );
        return monsterPrefabCache_.alloc(monsterId);
    }

    //ドラゴンに装備用装飾を着せる
    public void dressAvatarEquipment(GameObject bodyModel, string dragonId, int userId)
    {
        // Only dragons that IsSuppin accepts, with stored dress data and an AvatarBuilder
        // component, are dressed; anything else is left unchanged.
        if (bodyModel == null)
        {
            return;
        }

        //出力対象のドラゴンがsuppinの場合
        if (DragonDataContainer.IsSuppin(dragonId))
        {

            //装着装飾情報を取得する
            HashAccessor ha = getDragonDressEquip(userId);
            if (ha != null)
            {
                //装着装飾情報が存在する場合、モデルにセットする
                AvatarBuilder ab = bodyModel.GetComponent<AvatarBuilder>();

                if (ab != null)
                {
                    //切り替え
                    ab.setAvatarEquipment(ha, false);

                    PoliticUtil.clearNodeUtilList();
                }
            }
        }
    }

    /// <summary>
    /// インスタンス作成
    /// </summary>
    /// <param name="monsters">モンスター管理配下</param>
    /// <param name="monstersNumMax">モンスター数最大数</param>
    /// <param name="monsterModelsNumInit">ドラゴン数初期数</param>
    /// <param name="monsterModelsNumMax">ドラゴン数最大数</param>
    /// <returns>モンスター管理</returns>
    public static PoliticMonsterManager createInstance(
        FlexibleGameObjectPool<PoliticMonster, CommonMonster> monsters
        , int monstersNumMax
        , int monsterModelsNumInit
        , int monsterModelsNumMax)
    {
        // Creates the GameObject and component; Awake runs at this point, before any of the
        // assignments below.
        Configs config = ServiceLocator<Configs>.Instance;
        //新規ゲームオブジェクト作成しコンポーネント取得
        var climonstermanager = new GameObject(typeof(PoliticMonsterManager).Name).AddComponent<PoliticMonsterManager>();

        //モンスターを管理
        climonstermanager.pool_ = monsters;
        // Each side's list is pre-sized for all ordinary monsters plus all dragon models.
        climonstermanager.offense_ = new List<PoliticMonster>(monstersNumMax + monsterModelsNumMax);
        climonstermanager.defense_ = new List<PoliticMonster>(monstersNumMax + monsterModelsNumMax);
        climonstermanager.tutorial_ = new List<PoliticMonster>(monstersNumMax + monsterModelsNumMax);
        // Capacity only. initDecoyList decides how many slots actually exist.
        climonstermanager.decoy_ = new List<PoliticTargetPoint>(50);
        climonstermanager.decoyList_ = new List<Dictionary<PoliticBuildingDefenseCategory, PoliticTargetPoint>>(200);

        // Two finders with the same settings from the defines table: one serves subordinate
        // buildings and the other serves monsters.
        climonstermanager.pathFinderManager_ = new PoliticPathFinderManager(10, config.PathFinderType );
        climonstermanager.laborPathFinderManager_ = new PoliticPathFinderManager(10, config.PathFinderType );
        climonstermanager.SynergyManager = new Synergy.Manager();
        climonstermanager.HaremManager = new MagnetManager();
        climonstermanager.ShootMonsterManager = new ShootMonsterManager();
        climonstermanager.TerritoryManager = new TerritoryBase.Manager();
        climonstermanager.requestBoard_ = new PoliticMonsterRequestBoard();

        // The argument is passed through to PoliticMonsterAttackLog's constructor.
        climonstermanager.attackLog_ = new PoliticMonsterAttackLog(105);

        DefinesTableAccessor definesTableAccessor = Singleton<DefinesTableAccessor>.Instance;

        climonstermanager.pathFinderManager_.wallCostRate = definesTableAccessor.getValue("battleWallCrossCost");
        climonstermanager.pathFinderManager_.searchCount = (int)definesTableAccessor.getValue("battleRootSearchCount");
        climonstermanager.laborPathFinderManager_.wallCostRate = definesTableAccessor.getValue("battleWallCrossCost");
        climonstermanager.laborPathFinderManager_.searchCount = (int)definesTableAccessor.getValue("battleRootSearchCount");

        // Seconds become frames. Example: 10 seconds at a fixedDeltaTime of 0.02 gives 500 frames.
        // Both the current and the default value get this result.
        DroneTime = DefaultDroneTime = (int)(definesTableAccessor.getValue("monsterGuideTime") / Time.fixedDeltaTime);
        DEFAULT_GUIDE_ACCEL = GUIDE_ACCEL = definesTableAccessor.getValue("monsterGuideAccel");
        climonstermanager.WEAK_NODE_EXPAND = definesTableAccessor.getValue("weakGuideExpansion");

        // Also converted from seconds to frames, and truncated to an int.
        climonstermanager.ParalyzingSpan = (int)( definesTableAccessor.getValue("paralyzingSpan") / Time.fixedDeltaTime );
        climonstermanager.IsBrigadeFromTable = definesTableAccessor.getValueInt("brigadeFromTable") == 1;

        if ( definesTableAccessor.ContainsKey("CheatMonsterHPBorder") ) { cheatMonsterHPBorder_g = definesTableAccessor.getValueInt("CheatMonsterHPBorder"); }
        if ( definesTableAccessor.ContainsKey("CheatDragonHPBorder") ) { cheatDragonHPBorder_g = definesTableAccessor.getValueInt("CheatDragonHPBorder"); }

        // Higher CPU levels get larger pools. The divisions are integer divisions: with
        // maxDamageDispNum 20, level 1 gives 20 / 8 = 2 and level 0 gives 1. Other levels keep the
        // starting 1.
        float damageValuePoolSize = 1.0f;
        {
            int maxDamageDispNum = UnityEngine.Mathf.Max( 1 , (int)Singleton<DefinesTableAccessor>.Instance.getValue("maxDamageDispNum") );
            switch( Configs.CpuLevel )
            {
            case 3: damageValuePoolSize = (float)( maxDamageDispNum / 2 ); break;
            case 2: damageValuePoolSize = (float)( maxDamageDispNum / 4 ); break;
            case 1: damageValuePoolSize = (float)( maxDamageDispNum / 8 ); break;
            case 0: damageValuePoolSize = (float)( maxDamageDispNum / 16 ); break;
            }
        }
        // Never fewer than one display object, so emitDamageValue always has index 0 to use.
        if (damageValuePoolSize < 1.0f){damageValuePoolSize = 1.0f;}

        // Every pooled display is parented under the manager.
        GameObject prefab = SceneResources.load<GameObject>( "politicAssets.unity3d" , "damageValue" );
        for (int i = 0; i < (int)damageValuePoolSize; i++)
        {
            GameObject inst = GameObject.Instantiate(prefab) as GameObject;
            inst.transform.parent = climonstermanager.transform;
            climonstermanager.damageValueObjects_.Add(inst.GetComponent<PoliticBattleDamageValue>());
        }

        // The dragon model pool and the union holder pool use the same initial and maximum sizes.
        climonstermanager.poolDragon_ = new FlexibleGameObjectPool<PoliticMonsterModel>();
        climonstermanager.poolDragon_.setup(monsterModelsNumInit, monsterModelsNumMax, null, null, -1);
        climonstermanager.poolUnion_ = new FlexibleObjectPool<MonsterUnionHolder>();
        climonstermanager.poolUnion_.setup( monsterModelsNumInit , monsterModelsNumMax , null , ( index ) => { return new MonsterUnionHolder(); } );

        // summonDragonInfo_ gets one entry per possible dragon model.
        climonstermanager.createModelBuffer(monsterModelsNumMax);
        // One buff and one debuff timer per Side.Type name, indexed by (int)side.
        climonstermanager.skillBuffArray_ = new SkillBuffTimer[System.Enum.GetNames(typeof(Side.Type)).Length];
        climonstermanager.skillDebuffArray_ = new SkillBuffTimer[System.Enum.GetNames(typeof(Side.Type)).Length];

        for (int i = 0; i < System.Enum.GetNames(typeof(Side.Type)).Length; i++)
        {
            climonstermanager.skillBuffArray_[i] = new SkillBuffTimer();
            climonstermanager.skillDebuffArray_[i] = new SkillBuffTimer();
            climonstermanager.skillBuffArray_[i].init();
            climonstermanager.skillDebuffArray_[i].init();
        }

        #region tapSkill Data
        // tapskillのdictionary初期化
        climonstermanager.tapActList_ = new Dictionary<int, Dictionary<string, tapActStruct>>(COOP_MAX);
        // The dictionaries start empty; the tap index arrays are created only in clearCommon.
        climonstermanager.defenseActList_ = new Dictionary<int, Dictionary<string, tapActStruct>>(COOP_MAX);

        climonstermanager.tapActObj_ = new List<tapActStruct>();
        #endregion

        return climonstermanager;
    }

    public int getMapMonsterId(int viewerId)
    {
        // The viewer must have been registered through addMapMonsterIdUser. The id is the viewer's
        // counter plus its position in the sorted list times 8192. Example: viewers [0, 500],
        // viewer 500 with counter 3 gives 3 + 1 * 8192 = 8195.
        int result = mapMonsterId_.Find( ( x )=> { return x.viewerId == viewerId; } ).mapId
            + ( mapMonsterId_.IndexOf( mapMonsterId_.Find( ( x )=> { return x.viewerId == viewerId; } ) ) )
            * 8192;
        return result;
    }
    private void addMapMonsterId(int viewerId)
    {
        // Called after each setup that used getMapMonsterId, so the next unit of that viewer gets
        // the next id. Unknown viewers are ignored.
        MapMonsterIdItem item = mapMonsterId_.Find( ( x )=> { return x.viewerId == viewerId; } );
        if ( item != null )
        item.mapId++;
    }

    public void addMapMonsterIdUser(int summonerId)
    {
        //管理用データ作成
        MapMonsterIdItem item = mapMonsterId_.Find( ( x )=> { return x.viewerId == summonerId; } );
        // The list is re-sorted by viewer id after each new entry, so a viewer with a smaller id
        // shifts the position part for every viewer after it.
        if ( item == null )
        {
            item = new MapMonsterIdItem();
            item.viewerId = summonerId;
            item.mapId = 0;
            mapMonsterId_.Add( item );

            // 昇順に並び替え
            mapMonsterId_.Sort( ( MapMonsterIdItem x , MapMonsterIdItem y )=> { return x.viewerId - y.viewerId; } );
        }
    }

    /// <summary>
    /// Per-viewer counter for the map ids that getMapMonsterId produces.
    /// </summary>
    class MapMonsterIdItem
    {
        public int viewerId;
        public int mapId;
    }

    private List<MapMonsterIdItem> mapMonsterId_ = new List<MapMonsterIdItem>();

    //================================
    /// <summary>
    /// ドローン・ターゲットポイントの登録
    /// </summary>
    /// <param name="pos"></param>
    public void beginGuideMonster(Vector3 pos, int viewerId)
    {
        // The default guide uses the table speed and duration and may refresh the shared cooldown.
        beginGuideMonster(pos, viewerId, DEFAULT_GUIDE_ACCEL, DefaultDroneTime, true);
    }

    /// <summary>
    /// A custom guide uses the given speed and duration and never refreshes the cooldown.
    /// </summary>
    public void beginGuideMonster(Vector3 pos, int viewerId, float moveSpeedRatio, int droneTime)
    {
        beginGuideMonster(pos, viewerId, moveSpeedRatio, droneTime, false);
    }

    private void beginGuideMonster(Vector3 pos, int viewerId, float moveSpeedRatio, int droneTime,bool isRefreshCoolTime)
    {
        Drone d = drone(viewerId);

        // A guide still running for this viewer is torn down first, so units and cursors do not
        // keep the old target.
        if (d != null && d.isDroneNow)
        {
            //キャンセル導入に伴い、必要になった。
            //再認識の起点にならないので、重複してログを送ることはない。
            resetGuideMonster(viewerId);
        }

        // Only the offense owner's guide can refresh droneCnt_.
        isRefreshCoolTime = isRefreshCoolTime && isOffenseOwenerUser(viewerId);

        // Both values are static and shared by all slots. The new duration is read by setDroneCnt
        // in guideMonster.
        GUIDE_ACCEL = moveSpeedRatio;
        DroneTime = droneTime;
        int tmpTargetId = 0;
        // Touch priority: a weak node on a defense monster first, then a building on the grid
        // cell, and otherwise the bare position.
        PoliticMonster monster = getTouchMonster(pos, viewerId, Side.Type.Defense, out tmpTargetId);

        if (monster == null)
        {

            PoliticBuilding building = getTouchBuilding(pos, viewerId);
            if (building == null)
            {
                //ターゲット地点にドローン移動し、敵を誘導させる処理
                guideMonster(pos, viewerId, isRefreshCoolTime);
            }
            else
            {
                guideMonster(building, 0, viewerId, isRefreshCoolTime);
                building.brigadeCounter();
            }
        }
        else
        {
            //ターゲット地点にドローン移動し、敵を誘導させる処理
            guideMonster(monster, tmpTargetId, viewerId, isRefreshCoolTime);
        }
    }

    /// <summary>
    /// ドローンにモンスターをつける
    /// </summary>
    /// <param name="pos"></param>
    void guideMonster(Vector3 pos, int viewerId, bool isRefreshCoolTime)
    {
        // Guides toward a bare point: the placeholder is marked alive with HpL 1 and moved to pos,
        // and its first target point moves with it.
        List<PoliticMonster> teamMonster = getMonstersOf(Side.Type.Offense);
        PoliticMonster droneMonster = targetDrone_(viewerId);
        Drone drone = this.drone(viewerId);
        droneMonster.HpL = 1;
        droneMonster.Position = pos;//モンスターにセット
        droneMonster.getTargetPoints()[0].WorldPosition = pos;

        drone.isGuidePoint_ = true;

        // Only this viewer's offense units are redirected; other players' units keep their
        // targets.
        if (droneMonster != null)
        {
            for (int i = 0; i < teamMonster.Count; ++i)
            {
                if (teamMonster[i].summonUserId_ == viewerId)
                {
                    //防衛陣のモンスターを指定ドローンに寄せる
                    teamMonster[i].brain_.setGuideObj(droneMonster);
                }
            }
            //パーティクル表示

            showGuidePosParticle(pos, viewerId);

            // Starts this slot's countdown with the current static DroneTime.
            drone.setDroneCnt(DroneTime);//ドローン在籍時間

            // The cooldown end is stored as an absolute frame, as DroneCnt expects.
            if (isRefreshCoolTime)
            {
                droneCnt_ = PoliticMap.Instance.Battle.MonsterOperator.FrameCount + DroneTime;//クールタイム
            }


            //カーソル表示位置指定
            drone.guideEffectTarget_ = droneMonster.getTargetPoints()[0];

            //最後にオフェンス側の召喚者か判定する
            if (!isOffenseOwenerUser(viewerId))
            {
                return;
            }

            // Only the offense owner's guide updates the shared summoner id and clears the guided
            // flag.
            isGuided_ = false;
            summonerId_ = viewerId;




        }
    }

    private bool isOffenseOwenerUser(int viewerId)
    {
        // The offense owner is the user id of the battle's offense user.
        int offenseViewerId = getOffenseViewerId();
        return viewerId == offenseViewerId;
    }

    private static int getOffenseViewerId()
    {
        var map = PoliticMap.Instance;
        var offense = map.Battle.battleUserBag_.offense_;

        int offenseViewerId = 0;
        // TryParse leaves 0 when the id is not numeric, so such a user compares as viewer 0.
        int.TryParse(offense.udh_.UserId, out offenseViewerId);
        return offenseViewerId;
    }

    /// <summary>
    /// 誘導を解除する
    /// </summary>
    /// <param name="summonerId"></param>
    private void resetGuideMonster(int summonerId)
    {
        // Tears down one slot's guide: the placeholder's HpL is set to 0, unit guidance is
        // cancelled, the countdown is cleared, and cursors, watchers and targets are reset.
        List<PoliticMonster> teamMonster = getMonstersOf(Side.Type.Offense);
        PoliticMonster droneMonster = targetDrone_(summonerId);
        Drone drone = this.drone(summonerId);
        droneMonster.HpL = 0;
        if (droneMonster != null)
        {

            for (int i = 0; i < teamMonster.Count; ++i)
            {
                // Summoner 0 cancels guidance for every offense unit, whoever summoned it.
                if (summonerId == 0 || teamMonster[i].summonUserId_ == summonerId)
                {
                    teamMonster[i].brain_.cancelGuideObj();
                }
            }
            // Clearing the countdown makes isDroneNow false, so update stops handling this slot.
            drone.resetDroneCnt();
            if (summonerId_ == summonerId)
            {
                isGuided_ = false;
            }
        }
        // The point particle is stopped before the cursor pairs are hidden.
        hideGuidePosParticle(summonerId);

        drone.targetDroneMonster_ = null;
        drone.targetDroneId_ = -1;
        drone.hideAllCursol();
        //カーソル登録要素削除
        drone.unregisterTargetPointWatchers();
        //カーソル表示位置削除
        drone.guideEffectTarget_ = null;

        drone.isGuidePoint_ = false;
    }

    /// <summary>
    /// 触れたモンスターを取得する。
    /// </summary>
    /// <param name="touchPos"></param>
    /// <param name="viewerId"></param>
    /// <param name="side"></param>
    /// <param name="targetId">Target点ID</param>
    /// <returns></returns>
    PoliticMonster getTouchMonster(Vector3 touchPos, int viewerId, Side.Type side, out int targetId)
    {
        // Only weak nodes can be chosen. Their touch radius is multiplied by WEAK_NODE_EXPAND;
        // example: radius 50 with expansion 2 becomes 100.
        List<PoliticMonster> targetTeamMonster = getMonstersOf(side);
        PoliticMonster monster = null;
        Drone drone = this.drone(viewerId);
        int targetIndex = -1;
        float selectDepth = 0;
        for (int i = 0; i < targetTeamMonster.Count; ++i)
        {
            PoliticTargetPoint[] targets = targetTeamMonster[i].TargetManager.TargetPoints;
            if (targets == null) { continue; }
            for (int j = 0; j < targets.Length; ++j)
            {
                PoliticMonsterTargetNode node = targets[j] as PoliticMonsterTargetNode;

                float limit = targets[j].Radius;

                if (node != null && node.IsWeak)
                {
                    limit *= WEAK_NODE_EXPAND;

                }

                // getTouchObjDepth is compared against the best depth so far; the comparison is
                // strict, so on a tie the earlier node keeps the selection.
                float depth = PoliticUtil.getTouchObjDepth(touchPos, targets[j].WorldPosition, limit);

                if (depth > selectDepth && node != null && node.IsWeak)
                {
                    selectDepth = depth;
                    monster = targetTeamMonster[i];
                    targetIndex = j;
                }
            }
        }

        // The drone's target fields are written even when nothing was hit, leaving null and -1.
        targetId = targetIndex;

        drone.targetDroneMonster_ = monster;
        drone.targetDroneId_ = targetIndex;

        // A positive depth and a valid index are both required before the cursor target is set and
        // the monster returned.
        if (selectDepth > 0 && targetIndex >= 0)
        {
            drone.guideEffectTarget_ = monster.TargetManager.TargetPoints[targetIndex];

            return monster;
        }
        return null;
    }
    /// <summary>
    /// 触れた施設を取得する 建物
    /// </summary>
    /// <param name="touchPos"></param>
    /// <param name="viewerId"></param>
    /// <returns></returns>
    PoliticBuilding getTouchBuilding(Vector3 touchPos, int viewerId)
    {
        // Looks up the building on the grid cell under the touch point.
        PoliticMap map = ServiceLocator<PoliticMap>.Instance;
        Drone drone = this.drone(viewerId);

        PoliticBuildingGrid grid = map.Field.MainGrid;
        Vector2 touchGridPos = grid.getWorldToGridPosition(touchPos);
        PoliticBuilding building = grid.get(touchGridPos);


        if (building != null)
        {
            // Dead buildings, obstacles, charms, traps and cannons with hidden weapons cannot be
            // guide targets.
            if (building.IsDead)
            {
                return null;
            }
            switch (building.Category) {
                case PoliticBuildingCategory.ObstacleNoLawn://杭、岩
                case PoliticBuildingCategory.Obstacle://置物
                case PoliticBuildingCategory.Charm://魅力
                case PoliticBuildingCategory.Trap://罠
                    return null;

            }
            if (building.Cannon != null && building.Cannon.IsHideWeapon)
            {
                return null;
            }
            // A building is always targeted through its first target point; aim(0) marks it.
            drone.targetDroneMonster_ = building;
            drone.targetDroneId_ = 0;
            drone.guideEffectTarget_ = building.getTargetPoints()[0];
            building.aim(0);
            return building;

        }


        return null;
    }

    /// <summary>
    /// ターゲット地点にドローン移動し、敵を誘導させる処理
    /// </summary>
    /// <param name="monster"></param>
    /// <param name="targetId"></param>
    void guideMonster(IPoliticTarget monster, int targetId, int viewerId, bool isRefreshCoolTime)
    {
        // Guides toward target point targetId of a monster or building.
        List<PoliticMonster> teamMonster = getMonstersOf(Side.Type.Offense);
        PoliticTargetPoint target = monster.getTargetPoints()[targetId];
        PoliticRange ranges = target.Range;
        Drone drone = this.drone(viewerId);

        // The position placeholder is marked alive; gainDroneCnt keeps its first target point on
        // the cursor target.
        drone.targetDronePos_.HpL = 1;
        //射程を持っているか
        drone.isGuidePoint_ = false;//ノードなので
        for (int i = 0; i < teamMonster.Count; ++i)
        {
            if (teamMonster[i].summonUserId_ == viewerId)
            {
                // A unit whose attack range bits overlap the node's range goes straight for the
                // node while the node is alive. Any other unit is sent to the node's ground
                // position through the placeholder.
                if ((teamMonster[i].AttackRange & ranges) != 0  
                    && //ノード自体が破壊されると、他所に移動したいのに、既に射程内に居て機会を逃してしまう。
                    !target.IsDead
                    )
                {
                    teamMonster[i].brain_.setGuideObj(monster, targetId);
                }
                else
                {
                    //射程を持っていない場合はターゲット地点にドローン移動指示
                    Vector3 pos = target.WorldPosition;
                    // The placeholder is moved to ground height. Every unit that cannot reach the
                    // node shares the same placeholder and position.
                    pos.y = 0;

                    PoliticMonster droneMonster = targetDrone_(viewerId);
                    droneMonster.HpL = 1;
                    droneMonster.Position = pos;//モンスターにセット
                    droneMonster.getTargetPoints()[0].WorldPosition = pos;

                    if (droneMonster != null)
                    {
                        teamMonster[i].brain_.setGuideObj(droneMonster);
                    }
                }
            }
        }

        // For a monster target the sight is shown on the node. Every monster branch calls
        // showGuideParticle with isWeak true, so the weak-point cursor style is used.
        if (monster is PoliticMonster)
        {
            PoliticMonster monsterBody = monster as PoliticMonster;

            BossBase monsterBossBase = monsterBody as BossBase;

            monsterBody.TargetManager.showTargetSight(targetId);

            PoliticMonsterTargetNode tgNode = monsterBody.TargetManager.TargetPoints[targetId] as PoliticMonsterTargetNode;
            // If the node is weak and belongs to a boss, the cursor follows the boss's current
            // weak node instead, moved onto the field when it lies outside.
            if (tgNode != null && tgNode.IsWeak && monsterBossBase != null)
            {
                PoliticMonsterTargetNode weakNode = monsterBossBase.BossBehavior.getNowWeakNode();


                if (weakNode != null)
                {
                    drone.guideEffectTarget_ = weakNode;//ドローンの誘導先
                    Vector3 pos = weakNode.WorldPosition;
                    if ( !PoliticUtil.isInBattleField(pos) )
                    {
                        pos = PoliticUtil.getSnappedWorldPosition(pos);
                    }
                    showGuideParticle(pos, viewerId, true);
                }
                else
                {
                    showGuideParticle(monsterBody.TargetManager.TargetPoints[targetId].WorldPosition, viewerId, true);
                }


            }
            else
            {
                showGuideParticle(monsterBody.TargetManager.TargetPoints[targetId].WorldPosition, viewerId, true);
            }
        }
        else if (monster is PoliticBuilding)
        {
            // For a building target the node is aimed and the normal cursor is shown at the
            // building's position.
            PoliticBuilding monsterBody = monster as PoliticBuilding;

            monsterBody.aim(targetId);
            showGuideParticle(monsterBody.Position, viewerId);
        }

        // Countdown and cooldown are set after the visuals, the same way as in the point overload.
        drone.setDroneCnt(DroneTime);//ドローン在籍時間

        if (isRefreshCoolTime)
        {
            droneCnt_ = PoliticMap.Instance.Battle.MonsterOperator.FrameCount + DroneTime;//クールタイム
        }

        PoliticMap map = PoliticMap.Instance;
        PoliticBattleUser offense = map.Battle.battleUserBag_.offense_;
        int offenseViewerId = 0;
        // Here viewer 0 is accepted as well as the offense owner; the point overload accepts only
        // the offense owner.
        int.TryParse(offense.udh_.UserId, out offenseViewerId);
        //オフェンス側の召喚者か判定する
        if (viewerId != offenseViewerId && viewerId != 0)
        {
            return;
        }

        isGuided_ = false;
        summonerId_ = viewerId;

    }

    /// <summary>
    /// ボスの弱点にドローン移動し、敵を誘導させる処理 ボス限定
    /// </summary>
    public PoliticMonsterTargetNode guideBossWeakPoint()
    {
        PoliticMonsterTargetNode weakNode = null;
        PoliticMonster monster = null;
        // int.Parse throws when the offense user id is not numeric.
        int viewerId = int.Parse( PoliticMap.Instance.Battle.battleUserBag_.offense_.udh_.UserId );
        Drone drone = this.drone(viewerId);

        // This assignment runs even when no boss exists.
        drone.isGuidePoint_ = false;
        if (dispBoss_ == null)
        {
            return null;
        }
        // Chooses the boss itself when it has no parts or currently shows a weak node; otherwise
        // the first part.
        if (dispBoss_.slave_.Count <= 0)
        {
            monster = dispBoss_;
            weakNode = dispBoss_.BossBehavior.getNowWeakNode();
        }
        else if (dispBoss_.BossBehavior.getNowWeakNode() != null)
        {
            monster = dispBoss_;
            weakNode = dispBoss_.BossBehavior.getNowWeakNode();
        }
        else
        {
            monster = dispBoss_.slave_[0];
            weakNode = dispBoss_.slave_[0].BossBehavior.getNowWeakNode();
        }



        // When no weak node is found, the target is stored with id -1 and no guide starts.
        drone.targetDroneMonster_ = monster;
        drone.targetDroneId_ = (weakNode != null) ? weakNode.Id : -1;
        if (weakNode != null)
        {
            guideMonster(monster, weakNode.Id, viewerId, true);
            // guideMonster may have set the cursor to the boss's weak node; this sets it to the
            // chosen monster's node with the weak node's id.
            drone.guideEffectTarget_ = monster.TargetManager.TargetPoints[weakNode.Id];
        }
        return weakNode;
    }

    /// <summary>
    /// 誘導演出用のパーティクル
    /// </summary>
    /// <param name="worldPos"></param>
    /// <param name="viewerId"></param>
    void showGuideParticle(Vector3 worldPos, int viewerId, bool isWeak)
    {
        // isWeak selects which cursor pair is shown; the other pair is hidden.
        Drone drone = this.drone(viewerId);
        if (!isWeak)
        {
            drone.showGuideCursol(worldPos);
        }
        else
        {
            drone.showWeakCursol(worldPos);
        }
    }
    /// <summary>
    /// Building guides use the normal cursor pair.
    /// </summary>
    void showGuideParticle(Vector3 worldPos, int viewerId)
    {
        showGuideParticle(worldPos, viewerId, false);
    }
    void showGuidePosParticle(Vector3 worldPos, int viewerId)
    {
        Drone drone = this.drone(viewerId);
        drone.showGuidePosCursol(worldPos);
    }
    void hideGuidePosParticle(int viewerId)
    {
        Drone drone = this.drone(viewerId);
        // Safe to call for an unknown viewer or when no particle is playing.
        if(drone != null && drone.guidePosEffect_ != null && drone.guidePosEffect_.IsActive){
            PoliticMap.Instance.EffectPlayer.stop( drone.guidePosEffect_ );
        }
    }
    //================================
    /// <summary>
    /// カード発動
    /// </summary>
    /// <param name="c"></param>
    /// <param name="lv"></param>
    /// <param name="time"></param>
    public void addBuff(BuffCategory c, int lv, int time)
    {
        // The sign of lv decides between buff and debuff, and 0 does nothing. Example: lv -2 goes
        // to the offense debuff timer.
        if (lv > 0)
        {
            skillBuff_[(int)Side.Type.Offense].addBuff(c, lv, time, false);
        }
        else if (lv < 0)
        {
            skillDebuff_[(int)Side.Type.Offense].addBuff(c, lv, time, false);
        }
    }

    /// <summary>
    /// 敵のカード発動
    /// </summary>
    /// <param name="c"></param>
    /// <param name="lv"></param>
    /// <param name="time"></param>
    public void addEnemyBuff(BuffCategory c, int lv, int time)
    {
        // Same sign rule, applied to the defense side's timers.
        if (lv > 0)
        {
            skillBuff_[(int)Side.Type.Defense].addBuff(c, lv, time, false);
        }
        else if (lv < 0)
        {
            skillDebuff_[(int)Side.Type.Defense].addBuff(c, lv, time, false);
        }
    }

    /// <summary>
    /// カード発動
    /// </summary>
    /// <param name="c"></param>
    /// <param name="lv"></param>
    /// <param name="time"></param>
    public void addBuff(Side.Type side, BuffCategory c, int lv, int time)
    {
        // Same sign rule for any side; (int)side must be a valid Side.Type index.
        if (lv > 0)
        {
            skillBuff_[(int)side].addBuff(c, lv, time, false);
        }
        else if (lv < 0)
        {
            skillDebuff_[(int)side].addBuff(c, lv, time, false);
        }
    }

    /// <summary>
    /// バフキャンセル
    /// </summary>
    public void vanishBuff()
    {
        // Cancels the buff timers of every side; debuffs are left alone.
        for (int i = 0; i < skillBuff_.Length; i++)
        {
            skillBuff_[i].cancelBuf();
        }
    }

    /// <summary>
    /// デバフキャンセル
    /// </summary>
    public void vanishDebuff()
    {
        // Cancels only the debuff timers of every side.
        for (int i = 0; i < skillDebuff_.Length; i++)
        {
            skillDebuff_[i].cancelBuf();
        }
    }

    /// <summary>
    /// カードの有効時間を把握する（オフェンス側）
    /// </summary>
    /// <param name="skillSyncFrame"></param>
    public void fixBuffRemainTime(int skillSyncFrame)
    {

        // Runs only when a photon manager exists and the quest settings enable skill sync.
        NestPhotonManager npm = ServiceLocator<NestPhotonManager>.InstanceOrNull;

        // 設定値でスキル同期が有効な場合のみ
        if (npm != null && Singleton<PoliticQuestSettings>.Instance.IsSyncSkillToPhoton)
        {
            Dictionary<int, NestPhotonManager.BuffSkill> buffSkills = npm.BuffSkills;
            if (0 < buffSkills.Count)
            {

                //オフェンス側のスキルを手動発動経過時間から確認す
                int nowTime = NestPhotonManager.serverGameFrameToClientFrameCount(skillSyncFrame);
                // Each user's remaining frames replace the offense buff count, so after the loop
                // the count holds the value for the last user enumerated.
                foreach (int userId in buffSkills.Keys)
                {
                    NestPhotonManager.BuffSkill bSkill = buffSkills[userId];
                    int endFrame = NestPhotonManager.serverGameFrameToClientFrameCount(bSkill.EndFrame);
                    skillBuff_[(int)Side.Type.Offense].setCnt(endFrame - nowTime);
                }

            }
        }
    }

    //================================
    /// <summary>
    /// モンスターを充当する
    /// </summary>
    /// <param name="monsterId"></param>
    /// <param name="viewerId"></param>
    /// <param name="pos"></param>
    /// <param name="side">側</param>
    /// <param name="slotId">キャラクタ所持スロット識別番号</param>
    /// <param name="lv">キャラクタ所持数</param>
    /// <param name="skill"></param>

    public PoliticMonster addMonster(
        string monsterId
        , int viewerId
        , Vector3 pos
        , Side.Type side
        , int slotId
        , int lv
        , PoliticMonster.Belong belong
        , summonMonsterStatus.Skill[] skill)
    {
        // Passes a null damage parameter through to the full overload.
        return addMonster(monsterId, viewerId, ref pos, null, side, slotId, lv, belong, skill);
    }
    /// <summary>
    /// Returns null when a dragon is revived instead of created, or when no union holder or dragon
    /// model is free.
    /// </summary>
    public PoliticMonster addMonster(
          string monsterId
        , int viewerId
        , ref Vector3 pos
        , DamageParameter damageParameter
        , Side.Type side
        , int slotId
        , int lv
        , PoliticMonster.Belong belong
        , summonMonsterStatus.Skill[] skill)
    {

        PoliticMonster monster;
        //ドラゴンIDを持っていない
        bool needDragon = PoliticMonster.isDragonId(monsterId);

        if (!needDragon)
        {
            // Ordinary monsters come from pool_. When it is empty, the first unit in the pool
            // array is freed and the allocation is retried.
            monster = alloc();
            if (null == monster)
            {
                //一つ消す
                free(Monsters[0]);
                monster = alloc();
            }
        }
        else
        {
            #region //ドラゴン登録続行
            var map = PoliticMap.Instance;
            var offense = map.Battle.battleUserBag_.offense_;

            int offenseViewerId = 0;
            int.TryParse(offense.udh_.UserId, out offenseViewerId);

            
            //召喚者を探す
            int summonerIndex = -1;
            PoliticMonsterModel summoner = null;
            {
                // Looks for an existing dragon with the same viewer, belong and side among the
                // filled summon entries.
                for ( int index = 0; index < summonDragonIndex_; index++ )
                {
                    if ( summonDragon_[index] != null && summonDragon_[index].summonUserId_ == viewerId
                        && summonDragon_[index].belongUser_ == belong && summonDragon_[index].SideType == side ) {
                        summonerIndex = index;
                        summoner = summonDragon_[index];
                        break;
                    }
                }
            }
            // A matching dragon is revived at pos, possibly moved by reviveHero through ref, and
            // no new dragon is created.
            if ( summonerIndex >= 0 && summoner != null )
            {
                if ( viewerId == summoner.summonUserId_ || viewerId == 0 )
                {
                    summoner.reviveHero( ref pos );

                    return null; ////召喚したドラゴンが死んでいる場合、復活処理のみを行い、ドラゴンは新規作成しない
                }
            }
            // A new dragon needs a free union holder; when none is left, nothing is allocated.
            if ( this.poolUnion_.Frees.Count == 0 )
            {
                return null;
            }

            //ドラゴン人形を作る
            monster = allocDragon();
            if (null == monster)
            {
                return null;
            }



            //ドラゴンスキルで画面を暗くするギミック専用データ
            if (belong == PoliticMonster.Belong.Own)
            {
                // An Own dragon becomes its side's skill dragon with maximum and energy both 0, so
                // isReadyActiveSkill is true at once until setSkillEnergy_Max sets a real maximum.
                skillDragon_[(int)side] = monster as PoliticMonsterModel;
                skillEnergy_Max_[(int)side] = 0;
                skillEnergy_[(int)side] = 0;
                summonDragon_[summonDragonIndex_] = monster as PoliticMonsterModel;

                summonDragonIndex_ += 1;
            }
            #endregion
        }

        // The unit is added to its side's list before setup so that it is already listed when
        // setup runs.
        List<PoliticMonster> teamMonster = getMonstersOf(side);
        teamMonster.Add( monster );

        summonMonsterStatus.Skill[] skillData = skill;
        if ( skillData == null ) { skillData = blankSkill_; }

        // The map id is read before the viewer's counter is advanced, so each unit gets a
        // different id.
        monster.setup(monsterId, getMapMonsterId(viewerId), viewerId, ref pos, damageParameter, side, slotId, lv, belong, skillData);
        addMapMonsterId(viewerId);


        return monster;
    }

    public void setupBossCutScene()
    {
      // The first boss created is the one played.
      bossBases_[0].doFirstContact();
    }
    public void addBossInEpisode( string bossName )
    {
        // Episode version: no union holder check, no parts, no map id increment, and neither
        // isEnableGuide nor raidCrystalCore_ is set.
        BossBase bossBase = new GameObject().AddComponent<BossBase>();
        bossBases_.Add( bossBase );

        bossBase.monsterMgr_ = this;

        bossBase.name = "BossBase";
        bossBase.gameObject.transform.parent = this.transform;
        bossBase.gameObject.transform.localPosition = Vector3.zero;

        // The first setup by name loads the boss data; the second setup, after the boss is added
        // to its side, assigns identity and stats.
        bossBase.setup( bossName );
        PoliticMap map = PoliticMap.Instance;
        List<PoliticMonster> targetTeamMonster = getMonstersOf( bossBase.SideType );
        Vector3 worldPosition = bossBase.Position;
        targetTeamMonster.Add( bossBase );
        // Each boss added replaces dispBoss_, so the most recent boss is the one shown.
        dispBoss_ = bossBase;
        //オフェンスかつmonostrにboss入れて索敵されると、しんどいのは分かるけれど。
        bossBase.resetSlave();
        // The main boss has no parent and its part list is emptied before setup.
        bossBase.setParent( null );
        bossBase.setup( bossBase.monsterId_ , getMapMonsterId( 0 ) , int.Parse( map.ViewerUser.UserId ) , ref worldPosition , bossBase.DamageParameter , bossBase.SideType , -1 , 1 , PoliticMonster.Belong.Own , blankSkill_ );

        bossBase.prepareInEpisode(bossName);

        bossBase.standby();

    }
    public void addBoss(string bossName)
    {
        // Stops silently when no union holder is free.
        if ( this.poolUnion_.Frees.Count == 0 ){ return; }

        BossBase bossBase = new GameObject().AddComponent<BossBase>();
        bossBases_.Add(bossBase);

        bossBase.monsterMgr_ = this;

        bossBase.name = "BossBase";
        bossBase.gameObject.transform.parent = this.transform;
        bossBase.gameObject.transform.localPosition = Vector3.zero;

        bossBase.setup(bossName);
        PoliticMap map = PoliticMap.Instance;
        List<PoliticMonster> targetTeamMonster = getMonstersOf(bossBase.SideType);
        Vector3 worldPosition = bossBase.Position;
        targetTeamMonster.Add(bossBase);
        dispBoss_ = bossBase;
        //オフェンスかつmonostrにboss入れて索敵されると、しんどいのは分かるけれど。
        bossBase.resetSlave();
        bossBase.setParent(null);
        bossBase.setup(bossBase.monsterId_, getMapMonsterId(0), int.Parse(map.ViewerUser.UserId), ref worldPosition, bossBase.DamageParameter, bossBase.SideType, -1, 1, PoliticMonster.Belong.Own, blankSkill_);
            
        bossBase.prepare(bossName);
        // Advances viewer 0's counter so the parts created next get different map ids.
        addMapMonsterId(0);//本体のIdの数え上げを行う

        BossTableAccessor bossTableAccessor = Singleton<BossTableAccessor>.Instance;
        ParameterTable.Array array = bossTableAccessor.getNeedParts(bossName);
        // Parts listed for this boss in the boss table are created after the body; each takes one
        // union holder.
        for (int i = 0; i < array.Count; i++)
        {
            createBossParts(array[i].ToString());
        }

        bossBase.standby();

        // Guidance becomes available once a boss exists.
        isEnableGuide = true;


        // Kept after notifyEndOfBattle clears dispBoss_, so getDispBoss can still return it.
        raidCrystalCore_ = dispBoss_;

    }
    public void addBoss(string bossName, Vector3 pos)
    {
        // The position is applied after setup and the parts have been created.
        addBoss(bossName);
        if (dispBoss_ != null)
        {
            dispBoss_.Position = pos;
        }
    }

    /// <summary>
    /// 本体付随パーツを生成
    /// </summary>
    /// <param name="bossName">モンスターIDです</param>
    /// <returns></returns>
    public BossBase createBossParts(string bossName)
    {
        // Needs dispBoss_ to exist, because the part is attached to it as parent and added to its
        // slaves.
        if ( this.poolUnion_.Frees.Count == 0 ) { return null; }

        BossBase bossParts = new GameObject().AddComponent<BossBase>();
        bossBases_.Add(bossParts);

        bossParts.monsterMgr_ = this;

        bossParts.setParent(dispBoss_);
        bossParts.gameObject.transform.parent = this.transform;
        bossParts.gameObject.transform.localPosition = Vector3.zero;
        bossParts.setup(bossName);
        PoliticMap map = PoliticMap.Instance;

        List<PoliticMonster> targetTeamMonster = getMonstersOf(bossParts.SideType);
        Vector3 worldPosition = bossParts.Position;
        targetTeamMonster.Add(bossParts);
        // The part is registered in the boss's slave list, which guideBossWeakPoint and
        // switchBossInvincible read.
        dispBoss_.addSlave(bossParts);
        bossParts.setParent(dispBoss_);
        bossParts.setup(bossParts.monsterId_, getMapMonsterId(0), int.Parse(map.ViewerUser.UserId), ref worldPosition, bossParts.DamageParameter, bossParts.SideType, -1, 1, PoliticMonster.Belong.Own, blankSkill_);
        bossParts.prepare(bossName);
        addMapMonsterId(0);
        return bossParts;
    }
    /// <summary>
    /// Indexes bossBases_ in creation order; addBoss adds the body first and then its parts.
    /// </summary>
    public BossBase getBossOrParts(int index)
    {
        //全体ボスなどの都合で取得順に注意し、親の近くに配置出来ない場合、取得順はparts全体が続く。
        return bossBases_[index];
    }

    /// <summary>
    /// sideで定められたモンスター配列を取得する
    /// </summary>
    /// <param name="side"></param>
    /// <returns></returns>
    public List<PoliticMonster> getMonstersOf(Side.Type side)
    {
        // Offense and Defense are the only sides with unit lists.
        switch (side)
        {
            case Side.Type.Defense:
                return defense_;
            case Side.Type.Offense:
                return offense_;
        }
        return null;
    }

    /// <summary>
    /// 生存しているモンスターがいるか決着がついてないか否か
    /// </summary>
    /// <param name="side"></param>
    /// <returns></returns>
    public bool isAliveMonsters(Side.Type side)
    {
        {
            List<PoliticMonster> targetTeamMonster = getMonstersOf(side);
            PoliticMap map = PoliticMap.Instance;

            // While a summon is pending, the side always counts as alive.
            if (map.Battle.MonsterOperator.IsWaitSummon)
            {
                return true;
            }

            // A side with more than COOP_MAX units counts as alive without checking any of them.
            if (targetTeamMonster.Count > 0)
            {
                //防衛は二人でequalになる
                if (targetTeamMonster.Count <= PoliticMonsterManager.COOP_MAX)
                {
                    int i = 0;
                    bool cantSummonMonster = false;
                    for (; i < targetTeamMonster.Count; ++i)
                    {
                        // A dragon model counts as alive in Fight, Appear or KnockOut; any other
                        // unit counts while not dead.
                        PoliticMonsterModel monsterModel = targetTeamMonster[i] as PoliticMonsterModel;
                        if (monsterModel != null)
                        {
                            // Records that the offense owner, or viewer 0, already has a dragon on
                            // this side.
                            if (monsterModel.summonUserId_ == int.Parse(map.Battle.battleUserBag_.offense_.udh_.UserId) || monsterModel.summonUserId_ == 0)//ドラゴンさんが召喚したドラゴンがいる場合
                            {
                                cantSummonMonster = true;
                            }
                            if (monsterModel.currentState == PoliticMonsterModel.currentAnimaState.Fight
                                || monsterModel.currentState == PoliticMonsterModel.currentAnimaState.Appear
                                || monsterModel.currentState == PoliticMonsterModel.currentAnimaState.KnockOut
                                )
                            {
                                return true;
                            }
                        }
                        else
                        {
                            if (!targetTeamMonster[i].IsDead)
                            {
                                return true;
                            }
                        }

                    }

                    // With nobody alive, a pending hero summon keeps the side alive only if no
                    // such dragon is present.
                    if (map.Battle.MonsterOperator.isSummonHero_ && !cantSummonMonster)//戦争画面の背景に暗黒騎士が表示されるのを防ぐ
                    {
                        return true;
                    }

                    return false;
                }
                return true;
            }
        }
        // An empty side is alive only while a hero summon is pending.
        return PoliticMap.Instance.Battle.MonsterOperator.isSummonHero_;
    }

    /// <summary>
    /// 生存しているモンスターがいるかどうか
    /// </summary>
    /// <param name="side"></param>
    /// <returns></returns>
    public bool isAliveQuestMonsters(Side.Type side)
    {
        PoliticMapBattle battle = PoliticMap.Instance.Battle;
        PoliticBattleMonsterOperator mo = battle.MonsterOperator;

        List<PoliticMonster> targetTeamMonster = getMonstersOf(side);

        // An empty side is finished only when no dragon summon is possible; an empty side that can
        // still summon counts as alive.
        if (targetTeamMonster.Count == 0 && !mo.canSummonDragon_)
        {
            return false;
        }
        else if (targetTeamMonster.Count == 1)
        {
            // With exactly one unit, a dragon counts as alive in Fight, Appear or KnockOut, and
            // anything else counts while not dead. Two or more units always count as alive.
            PoliticMonsterModel monsterModel = targetTeamMonster[0] as PoliticMonsterModel;
            if (monsterModel != null)
            {
                if (monsterModel.currentState == PoliticMonsterModel.currentAnimaState.Fight
                    || monsterModel.currentState == PoliticMonsterModel.currentAnimaState.Appear
                    || monsterModel.currentState == PoliticMonsterModel.currentAnimaState.KnockOut
                    )
                {
                    return true;
                }
            }
            else
            {
                if (!targetTeamMonster[0].IsDead)
                {
                    return true;
                }
            }

            return false;
        }
        return true;
    }

    /// <summary>
    /// 召喚したドラゴンが生存しているかどうか
    /// </summary>
    /// <param name="considerToWillBeDie"></param>
    /// <returns></returns>
    public bool isUserDragonAlive(bool considerToWillBeDie = false)
    {
        if (PoliticMap.Instance.Battle != null)
        {
            int offenseViewerId = 0;
            int.TryParse(PoliticMap.Instance.Battle.battleUserBag_.offense_.udh_.UserId, out offenseViewerId);
            // Skips other sides, other users and living dragons, so the first dead own offense
            // dragon decides the result.
            for (int i = 0; i < summonDragonIndex_; i++)
            {
                PoliticMonsterModel dragon = summonDragon_[i];
                if (dragon.SideType != Side.Type.Offense)
                {
                    continue;
                }
                if (dragon.summonUserId_ != offenseViewerId && dragon.summonUserId_ != 0)
                {
                    continue;
                }
                if (!dragon.IsDead)
                {
                    continue;
                }
                // A dead dragon still in Fight or Appear counts as alive; otherwise the result
                // depends on isNeedDragonAliveCheck_.
                if (dragon.currentState == PoliticMonsterModel.currentAnimaState.Fight
                    || dragon.currentState == PoliticMonsterModel.currentAnimaState.Appear)
                {
                    return true;
                }
                return !isNeedDragonAliveCheck_;
            }
        }
        // True when no battle exists or no dead own dragon was found.
        return true;
    }

    public void setNeedDragonAliveCheck(int summonedId, bool isFlag)
    {
        if (PoliticMap.Instance.Battle != null)
        {
            int offenseViewerId = 0;
            int.TryParse(PoliticMap.Instance.Battle.battleUserBag_.offense_.udh_.UserId, out offenseViewerId);
            // Only the offense owner or viewer 0 can change the flag.
            if (summonedId == offenseViewerId || summonedId == 0)
            {
                isNeedDragonAliveCheck_ = isFlag;
            }
        }
    }

    public string getBossId()
    {
        if (dispBoss_ == null)
        {
            // Returns an empty string rather than null when there is no main boss.
            return string.Empty;
        }
        return dispBoss_.bossName_;
    }

    public string getMonsterId()
    {
        if (dispBoss_ == null)
        {
            return string.Empty;
        }
        return dispBoss_.monsterId_;
    }

    public long getBossHLp()
    {
        BossBase boss = getDispBoss();
        if (boss == null)
        {
            // No boss reads as HP 0; getBossMaxHpL reads as -1.
            return 0;
        }
        return boss.HpL;
    }

    public long getBossMaxHpL()
    {
        BossBase boss = getDispBoss();
        if (boss == null)
        {
            return -1;
        }
        return boss.MaxHpL;
    }

    /// <summary>
    /// ドラゴンのアクティブスキルが発動可能か
    /// </summary>
    /// <param name="side"></param>
    /// <returns></returns>
    public bool isReadyActiveSkill(Side.Type side)
    {
        // Energy counts down, so the skill is ready at zero or below, and only when the side has a
        // skill dragon.
        return skillEnergy_[(int)side] <= 0 && skillDragon_[(int)side] != null;
    }

    public void resetSkillDestroyCount(Side.Type side)
    {
        // Refills energy to the maximum after a skill is used.
        skillEnergy_[(int)side] = skillEnergy_Max_[(int)side];
    }

    /// <summary>
    /// 召喚者のドラゴンのアクティブスキル発動
    /// </summary>
    /// <param name="skillId"></param>
    /// <param name="side"></param>
    /// <param name="viewerId"></param>
    public void doActiveSkill(string skillId, Side.Type side, int viewerId)
    {
        for (int i = 0; i < summonDragon_.Count; i++)
        {
            PoliticMonsterModel dragon = summonDragon_[i];
            if (dragon == null)
            {
                continue;
            }
            // Only dragons of viewerId or viewer 0 are considered.
            if (dragon.summonUserId_ != viewerId && dragon.summonUserId_ != 0)
            {
                continue;
            }
            // Only offense dragons that are alive and not about to die perform the skill.
            if (dragon.SideType == Side.Type.Offense && !dragon.IsDead && !dragon.WillBeDie)
            {
                dragon.doActiveSkill(skillId);
            }
        }
    }

    public void doAccumulateBuff(Side.Type side, NestPhotonSkillInfo skillInfo)
    {
        // The skill id, level and duration go into the side's buff timer as an accumulated buff.
        skillBuff_[(int)side].addAccumulateBuff(skillInfo.skillId, skillInfo.skillLv, skillInfo.durationFrame);
    }

    public int getBufLv(BuffCategory c, Side.Type side)
    {
        return skillBuff_[(int)side].getBuffLv(c);
    }
    public float getBufRate(BuffCategory c, Side.Type side)
    {
        return skillBuff_[(int)side].getBuffRate(c);
    }
    public int getBufTime(Side.Type side)
    {
        // cnt_ is the remaining count, and cntLimit_ is the count the buff started with.
        return skillBuff_[(int)side].cnt_;
    }
    public int getBufMaxTime(Side.Type side)
    {
        return skillBuff_[(int)side].cntLimit_;
    }
    public int getDebufLv(BuffCategory c, Side.Type side)
    {
        return skillDebuff_[(int)side].getBuffLv(c);
    }
    public float getDebufRate(BuffCategory c, Side.Type side)
    {
        return skillDebuff_[(int)side].getBuffRate(c);
    }
    public int getDebufTime(Side.Type side)
    {
        return skillDebuff_[(int)side].cnt_;
    }
    public int getDebufMaxTime(Side.Type side)
    {
        return skillDebuff_[(int)side].cntLimit_;
    }

    /// <summary>
    /// チュートリアル用モンスターを追加する
    /// </summary>
    /// <param name="monsterId"></param>
    /// <param name="pos"></param>
    public void addTutorialMonster(string monsterId, Vector3 pos)
    {
        // Dragons cannot be tutorial units and are ignored.
        if (PoliticMonster.isDragonId(monsterId))
        {
            return;
        }
        // Same pool handling as addMonster: if the pool is empty, the first unit is freed and the
        // allocation retried.
        PoliticMonster monster = alloc();
        if (null == monster)
        {
            free(Monsters[0]);
            monster = alloc();
        }
        // Kept in tutorial_ rather than offense_, even though it is set up as an Offense Own unit
        // of viewer 0.
        tutorial_.Add(monster);
        monster.setup(monsterId, getMapMonsterId(0), 0, ref pos, null, Side.Type.Offense, -1, 1, PoliticMonster.Belong.Own, BlankSkill);
        addMapMonsterId(0);
    }

    /// <summary>
    /// 戦闘チュートリアル用モンスターを追加する（攻撃力なし）
    /// </summary>
    /// <param name="monsterId"></param>
    /// <param name="pos"></param>
    public void addBattleTutorialMonster(string monsterId, Vector3 pos)
    {
        // A non-dragon unit from addMonster is appended to the end of offense_, and that last
        // unit's attack is then set to 0.
        addMonster(monsterId, 0, pos, Side.Type.Offense, -1, 1, PoliticMonster.Belong.Own, BlankSkill);
        if (offense_.Count > 0)
        {
            offense_[offense_.Count - 1].DamageParameter.attack_.attack_ = 0;
        }
    }

    public void eraseAllMonster()
    {
        // Map ids restart from zero and viewer 0 is registered again, so getMapMonsterId(0) keeps
        // working for bosses and tutorial units.
        eraseAllMonsterCommon();
        mapMonsterId_.Clear();
        addMapMonsterIdUser(0);
    }

    public void eraseAllMonsterForTutorial()
    {
        // Keeps the map id counters so tutorial units keep getting increasing ids.
        eraseAllMonsterCommon();
    }

    private void eraseAllMonsterCommon()
    {
        // Removes units and searches but leaves defeat counters, bosses, buffs, tap circles and
        // drones untouched; clearCommon resets those too.
        List<PoliticMonster> monsters = Monsters;
        for (int i = monsters.Count - 1; 0 <= i; --i)
        {
            free(monsters[i]);
        }
        for (int i = MonsterModels.Count - 1; 0 <= i; --i)
        {
            free(MonsterModels[i]);
        }
        pathFinderManager_.clear();
        laborPathFinderManager_.clear();
        attackLog_.clear();
        // Tutorial units are freed separately because they are in no side list.
        for (int i = 0; i < tutorial_.Count; i++)
        {
            free(tutorial_[i]);
        }
        tutorial_.Clear();
        offense_.Clear();
        defense_.Clear();
        requestBoard_.clear();
        SynergyManager.clear();
        HaremManager.clear();
        this.ShootMonsterManager.clear();
        TerritoryManager.clear();
    }

    /// <summary>
    /// 飾り用ボスを配置する
    /// </summary>
    /// <param name="bossName"></param>
    /// <param name="pos"></param>
    /// <param name="rotY"></param>
    public void addBossDecoration(string bossName, Vector3 pos, float rotY)
    {
        // A decoration is a full boss created through addBoss, then switched to an idle motion.
        addBoss(bossName, pos);
        if (dispBoss_ != null)
        {
            for (int i = 0; i < bossBases_.Count; i++)
            {
                if (bossBases_[i] != null)
                {
                    bossBases_[i].ActivityController.play("onDebugIdle", () => { });
                }
            }
            // Only the main boss is rotated, around the Y axis by rotY degrees.
            dispBoss_.Rotation = Quaternion.Euler(0f, rotY, 0f);
        }
    }

    /// <summary>
    /// 弱点を持っているボス（本体かパーツ）を取得する
    /// </summary>
    /// <returns></returns>
    public BossBase getHasWeakPointBassBase()
    {
        BossBase boss = null;
        if (dispBoss_ == null)
        {
            return null;
        }
        // Same choice as guideBossWeakPoint: the boss itself when it has no parts or shows a weak
        // node, otherwise its first part.
        if (dispBoss_.slave_.Count <= 0)
        {
            boss = dispBoss_;
        }
        else if (dispBoss_.BossBehavior.getNowWeakNode() != null)
        {
            boss = dispBoss_;
        }
        else
        {
            boss = dispBoss_.slave_[0];
        }
        return boss;
    }

    /// <summary>
    /// 弱点にカメラを向ける
    /// </summary>
    public void setWeakPointFocus()
    {
        // The camera moves and the weak motion plays only when the chosen boss currently has a
        // weak node.
        BossBase boss = getHasWeakPointBassBase();
        if (null == boss)
        {
            return;
        }
        PoliticMonsterTargetNode weakNode = boss.BossBehavior.getNowWeakNode();
        if (weakNode != null)
        {
            boss.BossBehavior.setCameraFocus(weakNode.WorldPosition);
            boss.playWeakMotion("in_init", 0f);
        }
    }

    /// <summary>
    /// ボスとパーツの無敵切り替え
    /// </summary>
    /// <param name="flag"></param>
    public void switchBossInvincible(bool flag)
    {
        // Only the main boss and its registered parts are switched.
        if (dispBoss_ != null)
        {
            dispBoss_.setInvincible(flag);
            for (int i = 0; i < dispBoss_.slave_.Count; i++)
            {
                dispBoss_.slave_[i].setInvincible(flag);
            }
        }
    }

    //================================

    public PoliticMonster alloc()
    {
        // Returns null when the pool is exhausted. The unit is linked back to this manager and
        // parented under it.
        var climonster = pool_.alloc();
        if (null == climonster) { return null; }

        climonster.monsterMgr_ = this;
        climonster.transform.parent = this.transform;

        return climonster;
    }
    public PoliticMonsterModel allocDragon()
    {
        // Same for dragon models from the dragon pool.
        PoliticMonsterModel climonster = poolDragon_.alloc();
        if (null == climonster) { return null; }

        climonster.monsterMgr_ = this;
        climonster.transform.parent = this.transform;

        return climonster;
    }
    public MonsterUnionHolder allocUnion()
    {
        // Union holders are not tracked here; free and freeBoss return them.
        return poolUnion_.alloc();
    }
    public void free(PoliticMonster monster)
    {
        {
            // The unit leaves its side list first, so side-based code no longer sees it.
            List<PoliticMonster> targetTeamMonster = getMonstersOf(monster.SideType);
            if (null != targetTeamMonster)
            {
                targetTeamMonster.Remove(monster);
            }
        }

        // The pool is chosen afterwards by whether the monster table gives the id a dragon id.
        monster.clear();

        //「見た目がドラゴン」かはドラゴンIDで判断する
        MonsterTableAccessor mta = Singleton<MonsterTableAccessor>.Instance;

        // Ids without a dragon id go back to pool_.
        if (mta.getDragonId(monster.monsterId_) == string.Empty)
        {//モデル化
            pool_.free(monster);
        }
        else
        {//モデル化済み
            // A dragon-looking unit that is a model returns its union holder and then the model;
            // any other type is not returned to a pool.
            PoliticMonsterModel climonstermodel = monster as PoliticMonsterModel;
            if (climonstermodel != null)
            {
                if (climonstermodel.MonsterUnion_ != null)
                {
                    poolUnion_.free(climonstermodel.MonsterUnion_);
                }
                poolDragon_.free(climonstermodel);
            }
        }
    }
    /// <summary>
    /// Removes the boss from its side list and from bossBases_ and returns its union holder. The
    /// GameObject is not destroyed here.
    /// </summary>
    public void freeBoss(BossBase bossBase)
    {
        {
            List<PoliticMonster> targetTeamMonster = getMonstersOf(bossBase.SideType);
            if (null != targetTeamMonster)
            {
                targetTeamMonster.Remove(bossBase);
            }
        }

        bossBase.clear();

        if (bossBase.MonsterUnion_ != null)
        {
            poolUnion_.free(bossBase.MonsterUnion_);
        }


        // clearCommon destroys the GameObject after this call.
        bossBases_.Remove(bossBase);
    }
    //--------------------

    public void clear()
    {
        // Like eraseAllMonster, map ids restart and viewer 0 is registered again.
        clearCommon();

        mapMonsterId_.Clear();
        addMapMonsterIdUser(0);
    }

    /// <summary>
    /// Keeps the map id counters.
    /// </summary>
    public void clearForTutorial()
    {
        clearCommon();
    }

    private void clearCommon()
    {
        {
            // Both pools are walked from the end because free removes entries from these same
            // arrays.
            for (int i = Monsters.Count - 1; 0 <= i; --i)
            {
                free(Monsters[i]);
            }
        }

        {
            for (int i = MonsterModels.Count - 1; 0 <= i; --i)
            {
                free(MonsterModels[i]);
            }
        }

        // Decoy slots and force target lists are emptied, but the decoy slot count stays the same.
        clearDecoyList();
        pathFinderManager_.clear();
        laborPathFinderManager_.clear();
        attackLog_.clear();

            // Counters are set back to 0 but keep their keys, so defeatMonster can keep
            // incrementing.
            if (belongMonsterDefeatNumDict_ != null)
            {
                foreach (PoliticMonster.Belong belong in PoliticMonster.belongs_g)
                {
                    Dictionary<string, int> dict = belongMonsterDefeatNumDict_[belong];

                    for (int i = 0; i < defeatKeys_.Length; i++)
                    {
                        dict[defeatKeys_[i]] = 0;
                    }
                }
            }

            // The slot counts and dragon counts restart at zero.
            if (defeatSlots_ != null)
            {
                for (int i = 0; i < defeatSlots_.Length; i++)
                {
                    defeatSlots_[i] = 0;
                }
            }

            if (defeatOwnSlots_ != null)
            {
                for (int i = 0; i < defeatOwnSlots_.Length; i++)
                {
                    defeatOwnSlots_[i] = 0;
                }
            }
            defeatDragonNum_ = 0;

            // Energy goes to 0 and the skill dragon is dropped; maximums are kept.
            if ( skillEnergy_ != null )
            {
                for ( int index = 0 ; index < skillEnergy_.Count ; ++index )
                {
                    skillEnergy_[index] = 0;
                    skillDragon_[index] = null;
                }
            }

            // The summon entries are nulled and the fill index goes back to 0, so the revive
            // search sees nothing.
            if (summonDragon_ != null)
            {
                for (int i = 0; i < summonDragon_.Count; ++i)
                {
                    summonDragon_[i] = null;
                }

                summonDragonIndex_ = 0;

            }

            // Each info entry is marked free with its boosts and equipment cleared.
            if (summonDragonInfo_ != null)
            {
                for (int i = 0; i < summonDragonInfo_.Count; i++)
                {
                    summonDragonInfo_[i].reset();
                }
            }
            // Walked from the end because freeBoss removes entries from bossBases_.
            if (bossBases_ != null)
            {
                for (int i = bossBases_.Count - 1; 0 <= i; --i)
                {
                    var boss = bossBases_[i];
                    freeBoss(boss);
                    //ここがdestoryだから、metaモンスターは生き残り続けられる
                    Destroy(boss.gameObject);
                }

            }

            // getDispBoss no longer has a fallback.
            raidCrystalCore_ = null;

            // Tutorial units are freed and the list emptied.
            for (int i = 0; i < tutorial_.Count; i++)
            {
                free(tutorial_[i]);
            }
            tutorial_.Clear();

            //clearall用
            for (int i = 0; i < skillBuff_.Length; i++)
            {
                // Buff timers are re-initialised rather than only cancelled.
                skillBuff_[i].init();
                skillDebuff_[i].init();
            }
            //--

            tapActList_.Clear();
            // The index arrays are replaced with new ones of COOP_MAX entries, all -1 (free).
            tapActIndex_ = null;
            tapActIndex_ = new int[COOP_MAX];

            for (int i = 0; i < COOP_MAX; i++)
            {
                tapActIndex_[i] = -1;
            }

            // The defense-side tap structures are reset the same way.
            defenseActList_.Clear();
            defenseActIndex_ = null;
            defenseActIndex_ = new int[COOP_MAX];
            for (int i = 0; i < COOP_MAX; i++)
            {
                defenseActIndex_[i] = -1;
            }

            tapActObj_.Clear();

            isEnableGuide = false;

            // Countdowns are cleared before the guide teardown below.
            for (int i = 0; i < droneDic_.Count; i++)
            {
                droneDic_[i].resetDroneCnt();
            }

            // The damage balloon is destroyed; loadDamagePrefab creates a new one on demand.
            if (damageBalloon_ != null)
            {
                GameObject.Destroy(damageBalloon_.gameObject);
                damageBalloon_ = null;
            }


            // Assigned slots are torn down through resetGuideMonster, then every slot is marked
            // free.
            for (int i = 0; i < droneDic_.Count; i++)
            {
                if (droneDic_[i].summonorId_ >= 0)
                {
                    resetGuideMonster(droneDic_[i].summonorId_);
                }
                droneDic_[i].summonorId_ = -1;
            }

            // The shared summoner id and the dragon alive check go back to their Start values.
            summonerId_ = -1;
            isNeedDragonAliveCheck_ = false;
            clearDragonCache();
            droneCnt_ = 0;
            // Undoes any custom guide duration.
            DroneTime = DefaultDroneTime;
            resetCheckDefeatCount();
            {
                // The sub-managers are cleared last.
                requestBoard_.clear();
            }

            {
                SynergyManager.clear();
            }

            {
                HaremManager.clear();
            }

            {
                ShootMonsterManager.clear();
            }

            {
                TerritoryManager.clear();
            }

            // Set back to false by this reset.
            isAirMonterAvoidFacility_ = false;
    }

    /// <summary>
    /// ドラゴンのスキル減算処理
    /// </summary>
    private void countSkillEnergy(int cnt)
    {
        // Each side loses energy only while its skill dragon exists, is alive and is not using its
        // skill. Energy can go below zero; example: 3 minus a building's 5 gives -2.
        if (skillDragon_[(int)Side.Type.Offense] != null
            && !skillDragon_[(int)Side.Type.Offense].IsDead
            && !skillDragon_[(int)Side.Type.Offense].IsUsingActiveSkill)
        {
            //前回の残りも含めて減算
            skillEnergy_[(int)Side.Type.Offense] -= cnt;
        }

        if (skillDragon_[(int)Side.Type.Defense] != null
            && !skillDragon_[(int)Side.Type.Defense].IsDead
            && !skillDragon_[(int)Side.Type.Defense].IsUsingActiveSkill)
        {
            skillEnergy_[(int)Side.Type.Defense] -= cnt;
        }

    }

    public PoliticMonsterModel getDragonModel(int viewerId, Side.Type side)
    {
        // Returns the first summon entry matching viewer and side, or null.
        for (int i = 0; i < summonDragon_.Count; ++i)
        {
            if (summonDragon_[i] != null && summonDragon_[i].summonUserId_ == viewerId && summonDragon_[i].SideType == side)
            {
                return summonDragon_[i];//対象召喚者のドラゴンモデルを探して渡す
            }
        }
        return null;
    }

    //モンスター撃破数を試算する
    public int getDefeatNum(PoliticMonster.Belong belong)
    {
        // Sums the counters of every monster table key for one Belong.
        int sum = 0;
        Dictionary<string, int> dict = belongMonsterDefeatNumDict_[belong];
        for (int i = 0; i < defeatKeys_.Length; i++)
        {
            sum += dict[defeatKeys_[i]];
        }
        return sum;
    }
    public void defeatMonster(PoliticMonster body, PoliticMonster.Belong belong, string monsterId, int slotId)
    {
        // int.Parse throws when the offense user id is not numeric.
        bool isOwnHero = (body.summonUserId_ == int.Parse(PoliticMap.Instance.Battle.battleUserBag_.offense_.udh_.UserId));

        // The indexer throws for an id missing from the monster table, so monsterId must be a
        // table key.
        Dictionary<string, int> dict = belongMonsterDefeatNumDict_[belong];
        ++dict[monsterId];
        // Only slot ids from 0 to 7 are counted per slot; own units also count in defeatOwnSlots_.
        if (0 <= slotId && slotId < defeatSlots_.Length)
        {
            ++defeatSlots_[slotId];
            if (isOwnHero)
            {
                ++defeatOwnSlots_[slotId];
            }
        }
        // ドラゴン（施設以外の場合，モンスター）もカウント
        if (slotId == noneSlotId_g
            && PoliticMonster.isDragonId(monsterId))
        {
            // A dragon with no slot counts in the last slot when it is on offense, and in
            // defeatDragonNum_ otherwise.
            if (body.SideType == Side.Type.Offense)
            {
                ++defeatSlots_[defeatSlots_.Length - 1];//最後の要素はドラゴン分
                if (isOwnHero)
                {
                    ++defeatOwnSlots_[defeatSlots_.Length - 1];
                }
            }
            else
            {
                ++defeatDragonNum_;
            }
        }

        {
            {//召喚アニマの実行確認
                // With the owner's tap circle active for this monster, the own slot count is
                // checked against the circle's unit count.
                if (isNowActiveAct(body.SideType, body.summonUserId_, monsterId))
                {
                    var tapActs = getTapDictionaryOf(body.SideType);
                    if (tapActs != null && tapActs.ContainsKey(body.summonUserId_) && tapActs[body.summonUserId_].ContainsKey(monsterId))
                    {
                        // slotId is used as an index here only when it lies within the slot range.
                        if (0 <= slotId && slotId < defeatOwnSlots_.Length
                            && tapActs[body.summonUserId_][monsterId].isAllDefeated(defeatOwnSlots_[slotId]))
                        {
                            // The reset runs only for one specific monster id.
                            if ( body.monsterId_ == "chr1_274") { BattleShare.Map.BuildingManager.resetAdditionalCannonWait(); }
                        }
                    }
                }
            }
        }

        // Every defeat costs both sides' skill dragons one energy.
        countSkillEnergy(SkillEnergy_Monster);

    }

    public Hashtable createOffenceDefeatedHash()
    {
        Hashtable h = new Hashtable();
        //deckのハッシュを作成
        Hashtable offence = new Hashtable();
        // With 8 slots, "deck" gets indices 0 to 5, "rental" index 6 and "dragon" index 7.
        for (int i = 0; i < defeatSlots_.Length - 2; i++)//-2しているのはprotocolでrentalとdragonの項目の辻褄を合わせるため
        {
            offence.Add(i, defeatSlots_[i]);
        }
        h.Add("deck", offence);

        h.Add("rental", defeatSlots_[defeatSlots_.Length - 2]);
        h.Add("dragon", defeatSlots_[defeatSlots_.Length - 1]);
        return h;
    }

    /// <summary>
    /// Counts non-offense dragons defeated, as gathered by defeatMonster.
    /// </summary>
    public int getOffenseDefeatDragonNum()
    {
        return defeatDragonNum_;
    }

    public int getDefeatedNumBySlot(int slotId)
    {
        // No bounds check; slotId must be from 0 to 7.
        return defeatOwnSlots_[slotId];
    }

    public void onDestroyBuilding( PoliticBuilding build )
    {
        // Non-wall buildings cost 5 energy each.
        if ( build.Category != PoliticBuildingCategory.Wall )
        {// 壁施設破壊ではスキルエネルギを減らさない
            countSkillEnergy(SkillEnergy_Building);
        }
    }

    /// <summary>
    /// Live pool arrays; freeing a unit changes them, so loops that free walk them backwards.
    /// </summary>
    public List<PoliticMonster> Monsters { get { return pool_.Array; } }
    public List<PoliticMonsterModel> MonsterModels { get { return poolDragon_.Array; } }

    //--------------------

    /// <summary>
    /// 防衛時間終了時に呼ばれる
    /// </summary>
    public void notifyEndOfAttack()
    {
        // The main boss, every pooled monster and every dragon model become invincible. Parts are
        // not switched here.
        if ( dispBoss_ != null )
        {
            dispBoss_.setInvincible(true);
        }
        var monsters = Monsters;
        for (int i = monsters.Count - 1; 0 <= i; --i)
        {
            monsters[i].setInvincible(true);
        }
        var monsterModels = MonsterModels;
        for (int i = monsterModels.Count - 1; 0 <= i; --i)
        {
            monsterModels[i].setInvincible(true);
        }
    }

    /// <summary>
    /// クエスト終了時に呼ばれる
    /// </summary>
    public void notifyEndOfBattle()
    {
        // notifyEndOfAttack runs first, so every unit is invincible before it is notified.
        notifyEndOfAttack();
        if ( dispBoss_ != null )
        {
            dispBoss_.notifyEndOfBattle();
        }
        var monsters = Monsters;
        for (int i = monsters.Count - 1; 0 <= i; --i)
        {
            monsters[i].notifyEndOfBattle();
        }
        var monsterModels = MonsterModels;
        for (int i = monsterModels.Count - 1; 0 <= i; --i)
        {
            monsterModels[i].notifyEndOfBattle();
        }

        // Clearing both fields stops the periodic defeat check and makes getDispBoss fall back to
        // raidCrystalCore_.
        dispBoss_ = null;
        checkDefeat_ = null;
    }

    /// <summary>
    /// ボス機能を支持したエピソードの終了処理
    /// </summary>
    public void notifyEndOfBoss()
    {
        // 攻防の継続を前提にしたボス退場シーケンス
        notifyEndOfAttack();
        // Units are notified while dispBoss_ and the defeat callback are kept, so the battle can
        // go on; the boss itself is not notified.
        var monsters = Monsters;
        for (int i = monsters.Count - 1; 0 <= i; --i)
        {
            monsters[i].notifyEndOfBattle();
        }
        var monsterModels = MonsterModels;
        for (int i = monsterModels.Count - 1; 0 <= i; --i)
        {
            monsterModels[i].notifyEndOfBattle();
        }
    }

    /// <summary>
    /// 壁の破壊を教える(defense)
    /// </summary>
    /// <param name="wall"></param>
    public void notifyBrokenWall(PoliticBuilding wall)
    {
        // Only sets a flag; update notifies living monsters on the next step.
        isBrokenWall_ = true;
    }

    /// <summary>
    /// 要再検索を教える
    /// </summary>
    public void notifyRetracePath()
    {
        // Only sets a flag; update asks living monsters to retrace on the next step.
        retracePathSign_ = true;
    }

    //--------------------

    public void onMapLoaded()
    {
        // Both finders drop their grids; onMapChanged below does the same.
        pathFinderManager_.clearGrid();
        laborPathFinderManager_.clearGrid();
    }

    public void onMapChanged()
    {
        pathFinderManager_.clearGrid();
        laborPathFinderManager_.clearGrid();
    }


    //--------------------

    /// <summary>
    /// ドラゴンゲームオブジェクトキャッシュを削除
    /// </summary>
    void clearDragonCache()
    {
        // Cached models are destroyed and the dictionary emptied; the prefab cache is cleared as
        // well.
        if (null != this.DragonModelCache)
        {
            foreach (GameObject obj in this.DragonModelCache.Values)
            {
                if (null != obj)
                {
                    GameObject.Destroy(obj);
                }
            }
            this.DragonModelCache.Clear();
        }
        monsterPrefabCache_.clear();
    }

    //================================
    //tapskill データ

    /// <summary>
    /// タップスキル発動
    /// </summary>
    /// <param name="viewerId"></param>
    /// <param name="monsterId"></param>
    public void doFastActiveAct(Side.Type side, int viewerId, string monsterId, int remainCount)
    {
        // Every unit on the side with this viewer and monster id gets the remaining count.
        var monsters = getMonstersOf(side);
        for (int i = 0; i < monsters.Count; ++i)
        {
            if (monsters[i].summonUserId_ == viewerId && monsters[i].monsterId_ == monsterId)
            {
                monsters[i].activeAct(remainCount);
            }
        }
    }


    /// <summary>
    /// タップスキル情報保持
    /// </summary>
    /// <param name="viewerId"></param>
    /// <param name="monsterId"></param>
    /// <param name="lv"></param>
    /// <param name="firstNum"></param>
    private void addActiveAct(Side.Type side, int viewerId, string monsterId, int lv, int firstNum, string lvColumn, string timeColumn)
    {
        // Monsters without an active skill in the legend table, or without both columns, get no
        // circle.
        int lvNum = 0;
        Monster_legendTableAccessor mlta = Singleton<Monster_legendTableAccessor>.Instance;
        Monster_legend_characterTableAccessor mLegChar = Singleton<Monster_legend_characterTableAccessor>.Instance;

        bool isUse = mlta.getUseActiveSkill(monsterId);

        if (!isUse)
        {
            return;
        }

        mLegChar.setup(mlta.getTableName(monsterId));

        if (!mLegChar.ContainsKey(lvColumn) || !mLegChar.ContainsKey(timeColumn))
        {
            return;
        }

        ParameterTable.Array lvList = mLegChar.getArray(lvColumn);
        ParameterTable.Array frameList = mLegChar.getArray(timeColumn);

        // lvList holds ascending thresholds. Example: thresholds [1, 5, 10] and lv 7 give index 1;
        // lv 12 reaches the last threshold and takes frameList's last index. With one threshold or
        // fewer, the index stays 0.
        for (int i = 1; i < lvList.Count; ++i)
        {
            if (lv < (int)(double)lvList[i])
            {
                lvNum = i - 1;
                break;
            }
            else if (i == lvList.Count - 1)
            {
                lvNum = frameList.Count - 1;
            }
        }

        // The circle starts inactive, with the frame count for that level and firstNum as its unit
        // count.
        tapActStruct tapAct = new tapActStruct(viewerId, monsterId, (int)(double)frameList[lvNum], firstNum);

        var dic = getTapDictionaryOf(side);
        if (dic != null)
        {
            // The viewer id takes the first free index entry whenever there is one.
            int[] tapActIndex = getTapIndexOf(side);
            for (int index = 0; index < tapActIndex.Length; ++index)
            {
                if (tapActIndex[index] == -1)
                {
                    tapActIndex[index] = viewerId;
                    break;
                }
            }
            // A circle for the same viewer and monster replaces the one stored before.
            if (!dic.ContainsKey(viewerId))
            {
                dic.Add(viewerId, new Dictionary<string, tapActStruct>());
            }
            if (dic[viewerId].ContainsKey(monsterId))
            {
                dic[viewerId][monsterId] = tapAct;
            }
            else
            {
                dic[viewerId].Add(monsterId, tapAct);
            }
            // Every circle created is added here so update can tick it.
            tapActObj_.Add(tapAct);
        }
    }

    /// <summary>
    /// 召喚アニマ内に記載が有ればタップスキルに基づき、魔法陣を追加する
    /// </summary>
    /// <param name="side"></param>
    /// <param name="viewerId"></param>
    /// <param name="monsterId"></param>
    /// <param name="lv"></param>
    /// <param name="firstNum"></param>
    public void addActiveAct(Side.Type side, int viewerId, string monsterId, int lv, int firstNum)
    {
        // Uses the default legend table columns.
        addActiveAct(side, viewerId, monsterId, lv, firstNum, columnLegendTapSkillLvList, columnLegendTapSkillFrameList);
    }

    private Dictionary<int, Dictionary<string, tapActStruct>> getTapDictionaryOf(Side.Type side)
    {
        // None shares the Offense structures.
        switch (side)
        {
            case Side.Type.None:
            case Side.Type.Offense:
                return tapActList_;
            case Side.Type.Defense:
                return defenseActList_;
        }
        return null;
    }

    private int[] getTapIndexOf(Side.Type side)
    {
        switch (side)
        {
            case Side.Type.None:
            case Side.Type.Offense:
                return tapActIndex_;
            case Side.Type.Defense:
                return defenseActIndex_;
        }
        return null;
    }

    /// <summary>
    /// タップスキルを使用したのを確認したら魔法陣実行
    /// </summary>
    /// <param name="side"></param>
    /// <param name="viewerId"></param>
    /// <param name="monsterId"></param>
    public void doActiveAct(Side.Type side, int viewerId, string monsterId)
    {
        var dic = getTapDictionaryOf(side);
        if (dic != null)
        {
            if (dic.ContainsKey(viewerId))
            {
                if (dic[viewerId].ContainsKey(monsterId))
                {
                    // doSkill returns the same object, so the assignment keeps the same reference
                    // with its countdown restarted.
                    dic[viewerId][monsterId] = dic[viewerId][monsterId].doSkill();
                    // Matching units are then activated with the full remaining count.
                    activateActiveAct(side, viewerId, monsterId);
                }
            }
        }
    }

    /// <summary>
    /// アクティブスキル開始パッシブ
    /// </summary>
    /// <param name="side"></param>
    /// <param name="viewerId"></param>
    /// <param name="monsterId"></param>
    private void activateActiveAct(Side.Type side, int viewerId, string monsterId)
    {
        // Activates every matching unit on the side through doFastActiveAct.
        var dic = getTapDictionaryOf(side);
        if (dic != null)
        {
            if (dic.ContainsKey(viewerId))
            {
                if (dic[viewerId].ContainsKey(monsterId))
                {
                    doFastActiveAct(side, viewerId, monsterId, dic[viewerId][monsterId].RemainCount);
                }
            }
        }
    }
    public void activateActiveAct(Side.Type side, int viewerId, PoliticMonster monster)
    {
        // Activates a single unit, for example one added while the circle is running; an inactive
        // circle passes a count of 0.
        var dic = getTapDictionaryOf(side);
        if (dic != null)
        {
            if (dic.ContainsKey(viewerId))
            {
                if (dic[viewerId].ContainsKey(monster.monsterId_))
                {
                    monster.activeAct(dic[viewerId][monster.monsterId_].RemainCount);
                }
            }
        }
    }
    /// <summary>
    /// アクティブスキル開始条件 魔法陣だけを別関数に分割させる
    /// </summary>
    /// <param name="side"></param>
    /// <param name="viewerId"></param>
    /// <param name="monsterId"></param>
    /// <returns></returns>
    public bool isNowActiveAct(Side.Type side, int viewerId, string monsterId)
    {
        var dic = getTapDictionaryOf(side);
        // True only when the circle exists and its countdown is above zero.
        return (dic != null
            && dic.ContainsKey(viewerId)
            && dic[viewerId].ContainsKey(monsterId)
            && dic[viewerId][monsterId].isSkillActive
            );
    }


    //--------------------

    private int totalSkillDamage_;

    /// <summary>
    /// Indexed by (int)side; createInstance creates them, and clearCommon re-initialises them.
    /// </summary>
    private SkillBuffTimer[] skillBuff_;
    private SkillBuffTimer[] skillDebuff_;

    /// <summary>
    /// The setter replaces the whole array, which update, addBuff and the buff readers all index.
    /// </summary>
    public SkillBuffTimer[] skillBuffArray_
    {
        get { return skillBuff_; }
        set { skillBuff_ = value; }
    }
    public SkillBuffTimer[] skillDebuffArray_
    {
        get { return skillDebuff_; }
        set { skillDebuff_ = value; }
    }

    /// <summary>
    /// Offense buff and debuff; the Enemy properties below return the Defense timers.
    /// </summary>
    public SkillBuffTimer SkillBuff
    {
        get { return skillBuff_[(int)Side.Type.Offense]; }
    }

    public SkillBuffTimer SkillDebuff
    {
        get { return skillDebuff_[(int)Side.Type.Offense]; }
    }

    public SkillBuffTimer EnemyBuff
    {
        get { return skillBuff_[(int)Side.Type.Defense]; }
    }

    public SkillBuffTimer EnemyDebuff
    {
        get { return skillDebuff_[(int)Side.Type.Defense]; }
    }

    /// <summary>
    /// Filled by Start from the favorite table, by row index.
    /// </summary>
    public PoliticBuildingCategory[] FavoriteKey { get; private set; }
    /// <summary>
    /// Maps each attack target category to a bit position; see getAttackTargetId.
    /// </summary>
    public Dictionary<PoliticBuildingDefenseCategory, ulong> AttackKeyDic { get; private set; }

    public ulong getAttackTargetId(PoliticBuildingDefenseCategory category)
    {
        ulong ret = 0;
        if (AttackKeyDic != null)
        {
            if (AttackKeyDic.ContainsKey(category))
            {
                // Math.Pow returns a double, which is cast back to ulong. Example: a stored value
                // of 5 gives 32. An unknown category gives 0.
                ret = (ulong)Math.Pow(2, AttackKeyDic[category]);
            }
        }
        return ret;
    }

    /// <summary>
    /// These expose the finders, log and board created in createInstance.
    /// </summary>
    public PoliticPathFinderManager PathFinderManager { get { return pathFinderManager_; } }
    public PoliticPathFinderManager LaborPathFinderManager { get { return laborPathFinderManager_; } }
    public PoliticMonsterAttackLog AttackLog { get { return attackLog_; } }
    public PoliticMonsterRequestBoard RequestBoard { get { return requestBoard_; } }

    /// <summary>
    /// Created in Awake.
    /// </summary>
    public PoliticMonsterFinder MonsterFinder { get; private set; }

    /// <summary>
    /// 表示に使われるボス。取ってくる場所を暗黙的に切り替えているので、ここで取ってくる場合は、ボスを区別する必要があるかもしれない。
    /// </summary>
    BossBase dispBoss_;

    /// <summary>
    /// Set only by addBoss and cleared by Start and clearCommon.
    /// </summary>
    public BossBase raidCrystalCore_ { get; private set; }

    public void doOtherPlayerSkill(SkillParam param, int fixedDamage)
    {
        // A null parameter does nothing.
        if (param != null)
        {
            PoliticMap map = PoliticMap.Instance;
            Vector3 targetPosition;
            SkillTableAccessor skillTa = Singleton<SkillTableAccessor>.Instance;
            bool isShowOtherSkill = skillTa.isShowOtherSkill(param.Id_);
            // The skill lands at a random spot from the map's effect RNG: within 540 on x and y
            // around the main boss, or within 2500 around the origin when there is none.
            if (dispBoss_ != null)
            {
                targetPosition = dispBoss_.Position;
                float range = 540f;
                targetPosition.x += map.RandomForEffect.Range(-range, range);
                targetPosition.y += map.RandomForEffect.Range(-range, range);
                param.isOthersSkill = isShowOtherSkill;
                param.fastSkill(targetPosition, fixedDamage);
            }
            else
            {
                float range = 2500f;
                targetPosition = Vector3.zero;
                targetPosition.x += map.RandomForEffect.Range(-range, range);
                targetPosition.y += map.RandomForEffect.Range(-range, range);
                param.isOthersSkill = isShowOtherSkill;
                param.fastSkill(targetPosition, fixedDamage);
            }
        }
    }

    /// <summary>
    /// ダメージ表示 damageBalloonのPrefab生成
    /// </summary>
    public void loadDamagePrefab()
    {
        // Created only once; later calls return at once.
        if( null != damageBalloon_ ) { return; }

        var inst = UnityEngine.Object.Instantiate( SceneResources.load<GameObject>( "politicAssets.unity3d" , "damageBalloon" ) ) as GameObject;
        damageBalloon_ = inst.GetComponent<PoliticDamageBalloon>();
        // The balloon and all its children go on the "DropedRayer" layer.
        damageBalloon_.gameObject.layer = LayerMask.NameToLayer("DropedRayer");

        var transforms = damageBalloon_.GetComponentsInChildren<Transform>();

        foreach (Transform t in transforms)
        {
            t.gameObject.layer = LayerMask.NameToLayer("DropedRayer");
        }
    }

    /// <summary>
    /// ダメージ表示 バルーン表示反映
    /// </summary>
    /// <param name="userName"></param>
    /// <param name="damage"></param>
    public void dispSkillDamage( string userName, int damage )
    {
        // Ensures the balloon exists before it is placed.
        loadDamagePrefab();
        Vector3 pos = Vector3.zero;
        // Random placement uses the same ranges as doOtherPlayerSkill.
        if( dispBoss_ != null )
        {
            PoliticMap map = PoliticMap.Instance;
            float range = 540f;
            pos = dispBoss_.Position;
            pos.x += map.RandomForEffect.Range( -range, range );
            pos.y += map.RandomForEffect.Range( -range, range );
        }
        else
        {
            PoliticMap map = PoliticMap.Instance;
            float range = 2500f;

            pos.x += map.RandomForEffect.Range( -range, range );
            pos.y += map.RandomForEffect.Range( -range, range );
        }
        // billBoard turns the balloon toward the viewer after it is moved.
        damageBalloon_.transform.position = pos;
        PoliticUtil.billBoard( damageBalloon_.transform );
        damageBalloon_.setParam( damage, userName );
    }
    public void dispSkillDamage(string userName, int damage, Vector3 pos)
    {
        // Both branches do the same apart from loading the balloon first when it is missing.
        if (null != damageBalloon_)
        {
            damageBalloon_.transform.position = pos;
            PoliticUtil.billBoard(damageBalloon_.transform);
            damageBalloon_.setParam(damage, userName);
        }
        else
        {
            loadDamagePrefab();
            damageBalloon_.transform.position = pos;
            PoliticUtil.billBoard(damageBalloon_.transform);
            damageBalloon_.setParam(damage, userName);
        }
    }

    public void addSkillDamage(int damage)
    {
        // Accumulates until getTotalSkillDamage reads the total.
        totalSkillDamage_ += damage;
    }
    public int getTotalSkillDamage()
    {
        // Read-and-reset. Example: adds of 100 and 50 return 150, and the next call returns 0.
        int dmg = totalSkillDamage_;
        totalSkillDamage_ = 0;
        return dmg;
    }
    public PoliticMonsterModel getDragonThis()
    {
        // Needs a map with a battle HUD and a numeric own user id.
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        HudBattle.BattleType type = map.Battle.BattleHud.getBattleType();
        int userId = int.Parse(UserDataHolder.Own.Status.UserId);
        // The first matching entry in summon order wins.
        foreach (PoliticMonsterModel dragonModel in summonDragon_)
        {
            if (dragonModel == null)
            {
                continue;
            }
            // Co-op matches the player's user id; other battle types match the Own offense dragon.
            switch (type)
            {
                case HudBattle.BattleType.Coop:
                    if (dragonModel.summonUserId_ == userId)
                    {
                        return dragonModel;
                    }
                    break;
                default:
                    if (dragonModel.belongUser_ == PoliticMonster.Belong.Own && dragonModel.SideType == Side.Type.Offense)
                    {
                        return dragonModel;
                    }
                    break;
            }
        }
        return null;
    }

    public List<PoliticMonsterModel> getDragons()
    {
        // The live list, including null entries past the fill index.
        return summonDragon_;
    }
}
