using UnityEngine;
using Xunit;

// The player's rename from its own profile (the HUD's my-page button, the profile's name button: user/rename).
[Collection("engine")]
public class ProfileRenameTests
{
    // A new player's first rename is free: the name typed and confirmed is kept on the server and shows on the profile;
    // the name button then asks for the rename's gems.
    [Fact]
    public void FirstRenameIsFreeAndShowsOnTheProfile()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);

            Device.tap(HudMain.Instance.Politic, "myPageButton_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<ProfileUser>() != null, 60 * 10));
            ProfileUser profile = Device.open<ProfileUser>();
            Device.tap(profile, "nameEditBtn_");
            Device.type("Tarou");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentInputConfirm>() != null, 60 * 10));
            Device.tap(Device.open<commonWindow_ContentInputConfirm>(), "yesButton_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentNameEditConfirm>() != null, 60 * 10));
            Device.tapInvoking(Device.open<commonWindow_ContentNameEditConfirm>(), "returnYesHash");

            Assert.Equal("Tarou", Device.part<TextMesh>(profile, "userName_").text);
            Assert.Equal("Tarou", player.name);
            Assert.Equal(0, player.gem);
            Device.tap(profile, "nameEditBtn_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentUseGem2Way>() != null, 60 * 10));
            Assert.Empty(device.Exceptions);
        }
    }

    // The own profile (the HUD's my-page button) shows the player's first deck's monsters, its hero and its place in the
    // player ranking, as the server keeps them, and its PvP record: another player's attack on the town held (no star)
    // among the defences won, its trial on the town left aside.
    [Fact]
    public void MyPageShowsTheDeckHeroAndRankKept()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            Device.Player attacker = new Device.Player(device.Server);
            object key = attacker.Call("battle/pvp/get_target")["battle_key"];
            attacker.Call("battle/pvp/start", "battle_key", key);
            attacker.Call("battle/pvp/finish", "battle_key", key, "stars", 0, "result_ratio", 0.0, "resources", new System.Collections.Generic.Dictionary<string, object> { { "gold", 0 }, { "mana", 0 }, { "gran", 0 } }, "replay", null);
            int own = int.Parse(ServiceLocator<Configs>.Instance.UserId);
            attacker.Call("battle/pvp/start_demo", "battle_key", attacker.Call("battle/pvp/get_target_demo", "target_id", own)["battle_key"]);
            attacker.Call("battle/pvp/finish_demo", "target_id", own, "stars", 0, "result_ratio", 0.0, "replay", null);
            Device.tap(HudMain.Instance.Politic, "myPageButton_");
            ProfileDeckPanel deck = null;
            Assert.True(EngineLoop.RunUntil(() => (deck = Device.open<ProfileDeckPanel>()) != null && Device.field<System.Collections.IList>(deck, "monsterIcons_") != null, 60 * 10));
            // The first deck's two monsters and the hero in use.
            Assert.Equal(3, Device.field<System.Collections.IList>(deck, "monsterIcons_").Count);
            Assert.False(Device.field<GameObject>(deck, "heroEmptyIcon_").activeSelf);
            ProfilePointPanel rank = Device.field<ProfilePointPanel>(Device.open<ProfilePvpPanel>(), "userRankingPanel_");
            Assert.Contains(rank.GetComponentsInChildren<SpriteText>(true), t => t.Text == "0");
            // The record's right rows: the total points, the attacks won, the defences won.
            SpriteText[] record = Device.field<SpriteText[]>(Device.field<ProfilePointPanel>(Device.open<ProfilePvpPanel>(), "matchingPanel_"), "rightValue_");
            Assert.Equal(new[] { "0", "1" }, new[] { record[1].Text, record[2].Text });
            Assert.Empty(device.Exceptions);
        }
    }
}
