using System;
using UnityEngine;
using Xunit;

// The timed level-ups of buildings, dragon and anima skills (PoliticTimeLevel): an upgrade started to the
// next level runs on the game clock (ClockTimer's server time) and, polled by checkEndUpgrade each update,
// raises the level by one once its end is reached; paying gem (cutTime) ends it at once.
[Collection("engine")]
public class PoliticTimeLevelTests
{
    const long T0 = 1500000000L;

    static ClockTimer Clock()
    {
        EngineLoop.Reset();
        ServiceLocatorClassCollection.release();
        ClockTimer clock = ServiceLocator<ClockTimer>.Instance;
        clock.setTime(T0);
        return clock;
    }

    [Fact]
    public void UpgradeRaisesTheLevelOnceWhenItsTimeIsReached()
    {
        ClockTimer clock = Clock();
        var level = new PoliticTimeLevel();
        level.setup();
        level.resetLevel(3);
        int ends = 0, oldLevel = -1;
        level.EndUpgradeHandler += ev => { ends++; oldLevel = ev.OldLevel; };

        // As PoliticBuilding.startUpgradeAfterApi and the skill level-up window start a 60-second upgrade.
        level.startUpgrade(4, DateTimeRange.makeByEndAt(PoliticTimeLevel.getFinishTimeDate(60), 60));
        Assert.True(level.IsNowUpgrading);

        clock.setTime(T0 + 30);
        Assert.False(level.checkEndUpgrade());
        Assert.Equal(3, level.Level);

        clock.setTime(T0 + 59);
        Assert.False(level.checkEndUpgrade());
        Assert.Equal(0, ends);

        clock.setTime(T0 + 61);
        Assert.True(level.checkEndUpgrade());
        Assert.Equal(4, level.Level);
        Assert.Equal(1, ends);
        Assert.Equal(3, oldLevel);

        // Later polls do not end it again.
        clock.setTime(T0 + 200);
        Assert.False(level.checkEndUpgrade());
        Assert.Equal(4, level.Level);
        Assert.Equal(1, ends);
    }

    [Fact]
    public void ServerLoadedUpgradesGemCutAndKeptLevelCountdowns()
    {
        ClockTimer clock = Clock();
        DateTime now = clock.Date;

        // A grade whose build-up ended before the load is not upgrading and never rises again.
        var built = new PoliticTimeLevel();
        built.loadFromServer(2, DateTimeRange.makeByEndAt(now.AddSeconds(-10), 60), now);
        Assert.False(built.IsNowUpgrading);
        Assert.False(built.checkEndUpgrade());
        Assert.Equal(2, built.Level);

        // One still building: paying gem (PoliticBuilding.finishUpgrade) ends it now, once.
        var building = new PoliticTimeLevel();
        int ends = 0;
        building.EndUpgradeHandler += ev => ends++;
        building.loadFromServer(2, DateTimeRange.makeByEndAt(now.AddSeconds(100), 300), now);
        Assert.True(building.IsNowUpgrading);
        building.cutTime(new UserDataHolder("own"), 15);
        Assert.Equal(3, building.Level);
        Assert.Equal(15, building.UsedGemForCutTime);
        Assert.Equal(2, building.LastEndUpgradeEvent.OldLevel);
        building.cutTime(new UserDataHolder("own"), 15);
        Assert.Equal(3, building.Level);
        Assert.Equal(1, ends);

        // A tour's countdown (loaded with keepLevel) ends on time but keeps its level.
        var tour = new PoliticTimeLevel();
        tour.setup();
        tour.loadFromServer(1, DateTimeRange.makeByStartEndAt(now.AddSeconds(-5), now.AddSeconds(20)), now, true);
        clock.setTime(T0 + 21);
        Assert.True(tour.checkEndUpgrade());
        Assert.True(tour.IsEndUpgrade);
        Assert.Equal(1, tour.Level);
    }
}
