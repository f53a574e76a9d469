using UnityEngine;
//レアモンスターアニメ

[RequireComponent(typeof(PackedSprite))]
public class SummonMonsterRareAnim : MonoBehaviour {
    private PackedSprite sprite;
    private SummonMonsterRareAnimSync syncData;

    void Awake() {
        sprite = this.GetComponent<PackedSprite>();
        syncData = Singleton<SummonMonsterRareAnimSync>.Instance;
    }

    void Update() {
        // PlayAnim is triggered only on the shared pulse, which keeps every rare sprite in step.
        if (syncData.IsAnimStart() == true) {
            sprite.PlayAnim(0);
        }
    }

    void OnEnable() {
    
        if (sprite  != null) {
            // Stops on enable so a re-shown sprite waits for the next shared pulse instead of
            // running out of phase.
            sprite.StopAnim();
        }
    }
}

public class SummonMonsterRareAnimSync {
    const float animRoopTime_ = 2.0f; //2秒で1ループ
    float time_;
    float fixTime = 0.0f;
    bool isAnimStartTime;

    public bool IsAnimStart() {
	    
	    // Time.unscaledTime stays the same across every Update in a frame and changes each
	    // frame, so all sprites calling in that span share one result and the timer advances once
	    // per span rather than once per sprite.
	    float time = Time.unscaledTime;
	    if (fixTime == time) {
	    	return isAnimStartTime;
	    }
        
        time_ += Time.deltaTime;
        // After more than 2 seconds of accumulated time the flag goes true for one span, then
        // resets on the next, so all rare sprites restart their animation together.
        if (time_ > animRoopTime_) {
            isAnimStartTime = true;
            time_ = 0.0f;
        }
        else if(isAnimStartTime ==  true) {
            isAnimStartTime = false;
        }
        
        fixTime = time;
        return isAnimStartTime;
    }
}
