using System.Collections;
using UnityEngine;
using Xunit;

// QuestSelectSafeChecker: the raid screen's pre-battle chain as QuestSelectStateRaid runs it (table version, then raid
// maintenance, then the next step); a failed check opens its restart dialog and never calls the next step.
[Collection("engine")]
public class QuestSelectSafeCheckerTests
{
    [Fact]
    public void RaidChainStopsAtStaleTablesOrRaidMaintenance()
    {
        Assert.Equal("data error", raidChain(true, "[]"));
        // Server function ids become MainteType bits from id 2 up: 4 is Raid, 10 is AllBattle, 2 is Quest.
        Assert.Equal("maintenance", raidChain(false, "[4]"));
        Assert.Equal("maintenance", raidChain(false, "[10]"));
        Assert.Equal("next", raidChain(false, "[2]"));
    }

    // The chain with fresh services after a stale table version (if asked) and a maintenance notice stopping these
    // function ids; what it led to: the next step, or the restart dialog that opened.
    static string raidChain(bool staleTable, string functionIds)
    {
        EngineLoop.Reset();
        ServiceLocatorClassCollection.release();
        Configs configs = ServiceLocator<Configs>.Instance;
        // A notice without a reopening time shows this text; left empty, setup would hide time_'s parent, which in the
        // wired stand-in prefab is the window itself.
        Singleton<ErrorMessageTableAccessor>.Instance.setup((Hashtable)MiniJSON.JsonDecode(
            "{\"errorMessage\":{\"ErrorMsg_MainteFinishTime_TBA\":{\"" + configs.DispLanguage + "\":\"TBA\"}}}"));
        Device.PrepareRestartDialog();
        EngineLoop.RegisterAsset(configs.Language + "/ErrorDialog/mainteMessageWindow", () => Program.wired("mainteMessageWindow", typeof(MainteMessageWindow)));
        EngineLoop.RegisterAsset(configs.Language + "/object/prefab/mask", () => new GameObject("mask"));
        _ = ServiceLocator<GameRestarter>.Instance;
        EngineLoop.RunFrames(1);
        if (staleTable) configs.durtyTableVersion();
        Singleton<MainteAnnounce>.Instance.AddMaintenannce(MiniJSON.JsonDecode(
            "{\"maintenance_info\":{\"state\":2,\"function_ids\":" + functionIds + "}}"));

        string result = null;
        QuestSelectSafeChecker.checkTableVersion(() =>
            QuestSelectSafeChecker.checkMaintenanceByGameRestarter(MainteAnnounce.MainteType.Raid, () => result = "next"));
        EngineLoop.RunFrames(1);
        if (Object.FindObjectsOfType<GameRestarterWindow>().Length > 0) result = (result ?? "") + "data error";
        if (Object.FindObjectsOfType<MainteMessageWindow>().Length > 0) result = (result ?? "") + "maintenance";
        return result;
    }
}
