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
    // player ranking, as the server keeps them.
    [Fact]
    public void MyPageShowsTheDeckHeroAndRankKept()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            Device.tap(HudMain.Instance.Politic, "myPageButton_");
            ProfileDeckPanel deck = null;
            Assert.True(EngineLoop.RunUntil(() => (deck = Device.open<ProfileDeckPanel>()) != null && Device.field<System.Collections.IList>(deck, "monsterIcons_") != null, 60 * 10));
            // The first deck's two monsters and the hero in use.
            Assert.Equal(3, Device.field<System.Collections.IList>(deck, "monsterIcons_").Count);
            Assert.False(Device.field<GameObject>(deck, "heroEmptyIcon_").activeSelf);
            ProfilePointPanel rank = Device.field<ProfilePointPanel>(Device.open<ProfilePvpPanel>(), "userRankingPanel_");
            Assert.Contains(rank.GetComponentsInChildren<SpriteText>(true), t => t.Text == "0");
            Assert.Empty(device.Exceptions);
        }
    }
}
