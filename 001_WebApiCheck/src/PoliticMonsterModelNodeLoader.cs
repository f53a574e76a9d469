/*
 * Drives a monster model through a list of motions, one per frame. For each motion it records the
 * world position of the node that the dragon table names for this dragon, keyed by motion name.
 * setup chooses or creates the model, builds the animation controller and starts the first motion.
 * It returns a HeroOffsetInfo that the caller keeps and polls. LateUpdate samples each motion,
 * then sets IsLoadComplete and removes the temporary model and this component.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>ポリティクシミュレータでモンスターのモデルからノードを取得するため</summary>
public class PoliticMonsterModelNodeLoader : MonoBehaviour {
    private         GameObject bodyModel_;
    private         string[] motionName_;
    private         string[] defMotionName_ = {"attack1", "attack2", "attack3",};
    private         string  drId_;
    private         int     motionCnt           = 0;
    private         bool    isInit              = false;
    private         BossAnimationController bac;
    private         Boss_animation_TableAccessor bat;
    private         HeroOffsetInfo  heroOffsetInfo_;

    public class HeroOffsetInfo {/// <summary>ロード終了</summary>
        public  bool IsLoadComplete     {   get;    set;    }        /// <summary>オフセット</summary>

        public  Dictionary<string,Vector3> Offsets      {   get;    set;    }
        public  HeroOffsetInfo () {
            IsLoadComplete  = false;
            Offsets         = new Dictionary<string, Vector3>();
        }
    }

    /// <summary>DestroyObjectするかどうか</summary>
    public  bool IsInstantiated { get; private set; }

    /// <summary>
    /// motionList needs at least one entry, because element 0 is played right away. Its names must
    /// be distinct, because LateUpdate stores each one with Dictionary.Add. A null dragonInst makes
    /// this method instantiate the map model itself and mark it for destruction once sampling ends.
    /// </summary>
    public  HeroOffsetInfo setup (GameObject dragonInst, string dragonId, string[] motionList)    {
        DragonTableAccessor dta = Singleton<DragonTableAccessor>.Instance;
        if(dragonInst != null) {
            bodyModel_ = dragonInst;
        } else {
            MonsterTableAccessor    mta = Singleton<MonsterTableAccessor>.Instance;
            string          path    = mta.getMapModel(dta.getMonstart_id(dragonId));
            GameObject      obj     = SceneResources.load<GameObject>(path);
            bodyModel_                  = Object.Instantiate(obj) as GameObject;
            IsInstantiated = true;
        }
        Transform pt    = bodyModel_.gameObject.transform;
        // The model's root is put at the origin with no rotation, so the world positions sampled
        // later are taken with the model placed there.
        pt.position     = Vector3.zero;
        pt.rotation     = Quaternion.identity;

        drId_ = dragonId;
        bac             = new BossAnimationController();
        bat             = new Boss_animation_TableAccessor();
        bat.setup(dta.getAnimation_table(dragonId));
        bac.setup(bodyModel_,bat);

        if(motionList != null) {
            motionName_ = motionList;
        } else {
            motionName_ = defMotionName_;
        }
        motionCnt = 0;
        string actionName = motionName_[motionCnt];
        bac.playAndSet(actionName,1.0f,0.0f,bat.getAction_wait(actionName),null);
        // Setting the counter to -1 makes the first LateUpdate only step it to 0, so motion 0 gets
        // a frame before its node is sampled. With the three default motions the frames are: skip,
        // sample attack1 and play attack2, sample attack2 and play attack3, sample attack3, then
        // finish.
        motionCnt = -1;

        heroOffsetInfo_ = new HeroOffsetInfo();
        isInit = true;
        return heroOffsetInfo_;
    }

    public  HeroOffsetInfo setup (GameObject dragonInst, string dragonId) {
        return setup(dragonInst,dragonId, defMotionName_);
    }

    void LateUpdate()   {
        if(isInit == false) {
            return;
        }

        if (motionCnt < 0) {
            motionCnt++;
            return;
        } else if(motionCnt < motionName_.Length) {
            DragonTableAccessor dta = Singleton<DragonTableAccessor>.Instance;
            Transform t     = PoliticUtil.findNode(bodyModel_,dta.getAction_node(drId_));
            heroOffsetInfo_.Offsets.Add(motionName_[motionCnt],t.position);
            motionCnt++;

            if(motionCnt < motionName_.Length) {
                // Later motions start here, with the table wait reduced by this frame's deltaTime,
                // and are sampled on the next LateUpdate.
                bac.playAndSet(motionName_[motionCnt],1.0f,0.0f,bat.getAction_wait(motionName_[motionCnt]) - Time.deltaTime,null);
            }
        } else {
            // This branch runs one LateUpdate after the last sample. A model the caller passed in
            // is left alive.
            heroOffsetInfo_.IsLoadComplete = true;
            if(IsInstantiated == true) {
                Object.DestroyObject(bodyModel_);
            }
            Object.Destroy(gameObject);
        }
    }
}
