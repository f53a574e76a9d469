using System.Collections;
using UnityEngine;
using WebApiCheck;
using WebApiCheck.Checkers;
using Xunit;

// The client's tamper checks of server replies: WebApiCheck.Root.check running a checker on a reply and, on a
// mismatch, asking GameRestarter for a restart whose dialog shows the checker's error code.
[Collection("engine")]
public class WebApiCheckTests
{
    [Fact]
    public void TamperedPowerupReplyRestartsWithCheckerCode()
    {
        EngineLoop.Reset();
        // As SummonMonsterPowerup: the ids sent are recorded before the request and the reply is checked after.
        MonsterPowerupChecker checker = new MonsterPowerupChecker();
        checker.load(new ArrayList { 11, 12 });

        Assert.Null(restartDialogAfter(usedIds(11, 12), checker));
        // ClassCode's prefix for the checker ("1020"), then the failed comparison's code ("3002").
        Assert.Equal("check 1020-3002", restartDialogAfter(usedIds(11, 99), checker));
    }

    [Fact]
    public void ErrorReasonAndNotFoundRepliesFailBeforeTheChecker()
    {
        // As AnimaDataContainer: a checker with no checks of its own, under its own prefix ("1025").
        AnimaUpgradeFinishChecker checker = new AnimaUpgradeFinishChecker();
        checker.load();

        Assert.Null(restartDialogAfter(new Hashtable { { "reason", "200" } }, checker));
        Assert.Equal("check 1025-1002", restartDialogAfter(new Hashtable { { "error_reason", "x" } }, checker));
        Assert.Equal("check 1025-1003", restartDialogAfter(new Hashtable { { "reason", "404" } }, checker));
    }

    // Root.check on a reply as the game sees it, with its services fresh; the restart dialog's text, or null if none opened.
    static string restartDialogAfter(Hashtable reply, IChecker checker)
    {
        EngineLoop.Reset();
        ServiceLocatorClassCollection.release();
        Configs configs = ServiceLocator<Configs>.Instance;
        Singleton<ErrorMessageTableAccessor>.Instance.setup((Hashtable)MiniJSON.JsonDecode(
            "{\"errorMessage\":{\"ErrorMsg_WebApiCheck\":{\"" + configs.DispLanguage + "\":\"check {0}\"}}}"));
        Device.PrepareRestartDialog();
        _ = ServiceLocator<GameRestarter>.Instance;
        EngineLoop.RunFrames(1);

        Root.check(reply, checker);
        EngineLoop.RunFrames(1);
        GameRestarterWindow[] windows = Object.FindObjectsOfType<GameRestarterWindow>();
        return windows.Length == 0 ? null : windows[0].transform.Find("bodyText_Root/bodyText_").GetComponent<SpriteText>().Text;
    }

    static Hashtable usedIds(long first, long second)
    {
        return new Hashtable { { "used_ids", new Hashtable { { "0", first }, { "1", second } } } };
    }
}
