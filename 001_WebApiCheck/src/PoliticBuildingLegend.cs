/*
 * Shows a timer gauge and a Boost particle on the building for the legend monster whose powerup
 * ends soonest, as chosen by summonMonsterCache. Only in edit map mode does setup fetch the cache
 * and start a timer; in other modes the fields stay null and update returns at once. Each frame
 * update refreshes the tracked status. When the powerup has ended, update asks the cache for the
 * next shortest one, and a null result tears down the gauge and particle. At the end of an
 * upgrade, the new grade is written to the user status and the cache recomputes the legend max
 * level.
 */
using UnityEngine;

//summonmonsterDataがメモリ上にロードされているかに依存しているため、
//summonmonsterDataが一本ロードされている必要がある。
public class PoliticBuildingLegend : PoliticBuildingComponent
{
    private PoliticBuilding              building_;
    private summonMonsterCache           cache_;
    private PoliticBuildingMagicTimer    timer_;
    private summonMonsterStatus          legend_;

    public PoliticBuildingLegend() { }

    public void setup(PoliticBuilding building)
    {
        building_ = building;

        building_.Handlers.UpdateHandler        += update;
        // Reloading a grade replays or stops the particle to match whether a timer is running.
        building_.Handlers.LoadGradeHandler     += playEffect;
        building_.Handlers.EndUpgradeHandler    += onEndUpgrade;

        PoliticMap      map  = PoliticMap.Instance;
        PoliticMap.MapMode mode = map.Mode;
        switch(mode)
        {
            case PoliticMap.MapMode.Edit:
            {
                cache_ = ServiceLocator<summonMonsterCache>.Instance;
                setTimer( cache_.getShortestLegendPowerup() );

            }break;

            default: //skip init
            {

            }break;
        }
    }

    public override void destroy()
    {
        if (null != building_)
        {
            building_.Handlers.UpdateHandler        -= update;
            building_.Handlers.LoadGradeHandler     -= playEffect;
            building_.Handlers.EndUpgradeHandler    -= onEndUpgrade;
        }
        base.destroy();
    }

    void update()
    {
        if(null == timer_)
        {
            return;
        }

        // The status is refreshed before its powerup state is read, so the check below sees
        // current data.
        legend_.checkLegendData();

        if(!legend_.LegendData.IsPowerup || legend_.LegendData.PowerupRemainTime == 0) //クライアントとサーバーの誤差対策で冗長指定
        {
            setTimer( cache_.getShortestLegendPowerup() );
        }
    }

    public void setTimer(summonMonsterStatus st)
    {
        legend_ = st;

        //未設定かシーン内のデータが一本もなければ停止
        if(null == legend_)
        {
            // A null status frees the gauge and stops the particle. A later non-null status
            // allocates the gauge again.
            if(null != timer_)
            {
                building_.OptionRoot.IconTimeGauge.free();
                timer_ = null;
            }
            building_.Decoration.stopParticle(PoliticDecoration.Purpose.Boost);
            return;
        }

        if(null == timer_)
        {
            // The gauge is allocated once and reused on later calls. Only its setup is renewed
            // with the new monster.
            building_.OptionRoot.IconTimeGauge.alloc();
            timer_ = building_.OptionRoot.IconTimeGauge.Instance;
        }

        timer_.setup( legend_.MonsterId,
        ()=>
        {
            // The lambdas read legend_ when they are called, so they follow later reassignments.
            // Example: a PowerupTimerRatio of 0.25 draws the gauge at 0.75.
            return 1.0f - legend_.LegendData.PowerupTimerRatio;
        },
        ()=>
        {
            return Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_S(legend_.LegendData.PowerupRemainTime);
        });

        playEffect();
    }

    void playEffect()
    {
        if(null != timer_)
        {
            // The particle is only started when it is missing or inactive, so repeated calls do
            // not restart it.
            if(building_.Decoration.getLannoriaParticle( PoliticDecoration.Purpose.Boost ) == null ||
                !building_.Decoration.getLannoriaParticle( PoliticDecoration.Purpose.Boost ).IsActive )
            {
                building_.Decoration.playParticle(PoliticDecoration.Purpose.Boost, building_.Position);
            }
        }
        else
        {
            building_.Decoration.stopParticle(PoliticDecoration.Purpose.Boost);
        }
    }

    void onEndUpgrade()
    {
        int newLevel = building_.CurGrade;
        // The new grade is stored before the cache update, so updateLegendMaxLevel can work from
        // the new grade.
        UserDataHolder.Own.Status.LegendMakerGrade = newLevel;

        summonMonsterCache cache = ServiceLocator<summonMonsterCache>.Instance;
        cache.updateLegendMaxLevel();
    }
}
