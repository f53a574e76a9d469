using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The ranking from the start: the HUD's ranking button opens the ranking screen, whose player ranking lists the
// players the server stand-in keeps (the own one and the other accounts), by their battle scores.
[Collection("engine")]
public class RankingTests
{
    [Fact]
    public void RankingListsThePlayersTheServerKeepsByScore()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player first = device.Server.FindPlayer(new Device.Player(device.Server).UserId);
            GameServer.Player second = device.Server.FindPlayer(new Device.Player(device.Server).UserId);
            first.battleScore = 300;
            second.battleScore = 100;

            Device.tap(HudMain.Instance.Politic, "rankingButton_");
            Assert.True(EngineLoop.RunUntil(() => scores().Count == 3, 60 * 10));
            Assert.Equal(new[] { "300", "100", "0" }, scores().ToArray());
            Assert.Empty(device.Exceptions);
        }
    }

    // The scores of the ranking's rows, in the list's order.
    static List<string> scores()
    {
        List<string> shown = new List<string>();
        RankingRoot root = Device.open<RankingRoot>();
        if (root == null) return shown;
        UIScrollList list = root.transform.Find("rankingList_Root/rankingList_").GetComponent<UIScrollList>();
        for (int i = 0; i < list.Count; i++)
        {
            RankingListItem row = list.GetItem(i).gameObject.GetComponent<RankingListItem>();
            if (row != null) shown.Add(row.transform.Find("count_Root/count_").GetComponent<SpriteText>().Text);
        }
        return shown;
    }
}
