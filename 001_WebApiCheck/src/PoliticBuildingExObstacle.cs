/*
 * Tracks when an obstacle building's reward becomes collectable. Server hash data sets NextTime,
 * and a time check compares it with the server clock in seconds; once that time is reached, the
 * building switches motion and shows a balloon icon. The check runs every frame only in edit map
 * mode, and destroy unhooks it. A NextTime of -1 means no reward is pending, and the check stays
 * idle until new obstacle data is loaded.
 */
using UnityEngine;

public class PoliticBuildingExObstacle : PoliticBuildingComponent
{
    public PoliticBuilding Building { get; private set; }
    public long NextTime { get; private set; } //次に回収可能になる時間
    public long RemainingTime { get; private set; } //残り時間
    public RewardItem Reward { get; private set; }
    public bool CanCollect { get; private set; }
    public string IconName { get; private set; }

    public void setup(PoliticBuilding building)
    {
        Building = building;
        var map = ServiceLocator<PoliticMap>.InstanceOrNull;

        NextTime = -1;
        CanCollect = false;

        IconName = Singleton<ExobstacleTableAccessor>.Instance.getIconName(building.UserBuildingId);

        // Outside edit mode checkTime is never subscribed, so the time is only checked once, when
        // obstacle data is loaded.
        if (map.IsModeEdit)
        {
            building.Handlers.UpdateHandler += checkTime;
        }
    }

    public override void destroy()
    {
        if (null != Building)
        {
            Building.Handlers.UpdateHandler -= checkTime;
        }
        base.destroy();
    }

    void checkTime()
    {
        // Once collectable, or with no time set, nothing is recomputed and RemainingTime keeps its
        // last value. Example: NextTime 1000 and server time 970 give RemainingTime 30. At server
        // time 1000 or later it is zero or below, so the motion change and the balloon happen
        // once.
        if (CanCollect || NextTime < 0)
        {
            return;
        }
        var time = ServiceLocator<ClockTimer>.Instance.ServerSec;
        RemainingTime = NextTime - time;
        if (RemainingTime <= 0)
        {
            CanCollect = true;
            Building.MotionTypeId = 10;
            Building.OptionRoot.Balloon.exObjectAlloc(IconName);
        }
    }

    public void checkTimeWhenNoReward()
    {
        // Returns to the no-pending state (NextTime -1) and removes the balloon before showing a
        // one-button notice.
        CanCollect = false;
        Building.OptionRoot.Balloon.free();
        NextTime = -1;
        
        var msg = Singleton<MessageTableAccessor>.Instance;
        var title = msg.getMessage( "WindowMsg_469_Title" );
        var message = msg.getMessage( "WindowMsg_469_Body" );

        commonWindow.pushOneButtonWindow(title, message, msg.getMessage("WindowMsg_OK"), null, null, 0.0f, null);
    }

    
    // 障害物データの読み込み
    public void loadObstacleByHash(HashAccessor ha)
    {
        CanCollect = false;
        if( Building.OptionRoot.Balloon.Instance != null )
        {
            // アイコンが開いている状況での更新は無い。
            // 予防の為無効化。
            Building.OptionRoot.Balloon.free();
        }
        
        if( ha.hasKey("items") )
        {
            // Reward is only replaced when the hash has items, so an earlier reward survives a
            // reload without them.
            Reward = new RewardItem( ha["items"].getString("itemId"), ha["items"].getInt("amount"));
        }
        
        NextTime = ha.getLong("next_time");
        // Motion is reset to 1 before checkTime, so motion 10 wins when the time has already
        // passed. Calling checkTime here shows the icon straight away, without waiting for an
        // update tick.
        Building.MotionTypeId = 1;
        checkTime();
    }

    public void addItem(HashAccessor ha)
    {
        if (ha.hasKey("items"))
        {
            var reward = new RewardItem(ha["items"].getString("itemId"), ha["items"].getInt("amount"));
            
            UserItemBag itemBag = UserDataHolder.Own.ItemBag;
            var targetItem = itemBag.getForUpdate(reward.ItemId);
            // The amount goes straight into the owned item bag entry; Reward is not changed here.
            targetItem.Amount += reward.Amount;
        }
    }
}
