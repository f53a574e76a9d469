using UnityEngine;
using Xunit;

// The campaign signboard from the start: once the first tutorial is done the town holds the signboard building
// (here from the next launch on); its menu's campaign button opens the signboard, which lists the campaigns held
// now (the campaign table's held row) and keeps them as seen, so no new campaign is told of; a campaign's jump closes
// it and the HUD follows the jump (the resource shop's layout).
[Collection("engine")]
public class CampaignSignboardTests
{
    [Fact]
    public void SignboardListsTheCampaignsHeldAndFollowsAJump()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            Assert.True(device.Relaunch());
            CampaignDataHolder campaigns = Singleton<CampaignDataHolder>.Instance;
            Assert.True(campaigns.hasNewCampaign());

            PoliticMap map = ServiceLocator<PoliticMap>.Instance;
            map.Edit.focus(map.BuildingManager.CampaignSignboard, true);
            Device.tapBuildingButton("CampaignSignboard");
            Assert.True(EngineLoop.RunUntil(() => Device.open<CampaignSignboardItem>() != null, 60 * 10));
            Assert.Equal(campaigns.SortedCampaignList.Count, Object.FindObjectsOfType<CampaignSignboardItem>().Length);
            Assert.False(campaigns.hasNewCampaign());

            Device.tap(Device.open<CampaignSignboardItem>(), "jumpButton_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<CampaignSignboard>() == null && HudMain.Instance.LayoutSwitcher.CurLayoutName == "shop", 60 * 10));
            Assert.Empty(device.Exceptions);
        }
    }
}
