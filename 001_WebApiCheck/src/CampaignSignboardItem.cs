// One campaign on the campaign signboard (prefab "campaignSignboardItem", which CampaignSignboard lists): its title,
// category and description, its topic image from the language's campaign bundle, and the button that jumps to where
// the campaign is held (hidden when it has no jump).
using System;
using UnityEngine;

public class CampaignSignboardItem : MonoBehaviour
{
	[SerializeField]
	private SpriteText titleText_;

	[SerializeField]
	private SpriteText categoryText_;

	[SerializeField]
	private SpriteText descText_;

	[SerializeField]
	private Renderer topicImage_;

	[SerializeField]
	private UIButton jumpButton_;

	private const string campaignAssetsName_g = "campaignAssets";

	public void setup(CampaignDataHolder.CampaignData data, Action<CampaignDataHolder.JumpSceneType> onJump)
	{
		titleText_.Text = data.TitleMsg;
		categoryText_.Text = data.CategoryMsg;
		descText_.Text = data.Desc;
		jumpButton_.Text = data.JumpMsg;
		if (!string.IsNullOrEmpty(data.TopicImageName))
		{
			string bundleName = ServiceLocator<Configs>.Instance.getLanguageAssetName(campaignAssetsName_g, null);
			topicImage_.material.mainTexture = SceneResources.load<Texture2D>(bundleName, data.TopicImageName);
		}
		jumpButton_.gameObject.SetActive(data.JumpSceneType != CampaignDataHolder.JumpSceneType.None);
		HudUtil.setButtonDelegate(jumpButton_, "nt_sys_000", () => onJump(data.JumpSceneType));
	}
}
