// One poster page of EventBossPoster: prefab "campaignTopicPanel" showing the texture at the given path, with a haze mask over it when asked; a texture that cannot be loaded leaves MainTexture null.
using UnityEngine;

public class CampaignTopicPanel : MonoBehaviour
{
	public enum MaskType
	{
		None,
		Haze,
	}

	[SerializeField] private Renderer image_;
	[SerializeField] private GameObject hazeMask_;

	private Texture mainTexture_;

	public Texture MainTexture
	{
		get { return mainTexture_; }
	}

	public static CampaignTopicPanel create(string path, MaskType maskType)
	{
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "campaignTopicPanel");
		GameObject go = (GameObject)Instantiate(prefab);
		CampaignTopicPanel panel = go.GetComponent<CampaignTopicPanel>();
		panel.setup(path, maskType);
		return panel;
	}

	private void setup(string path, MaskType maskType)
	{
		mainTexture_ = SceneResources.load<Texture2D>(path);
		if (image_ != null)
		{
			image_.material.mainTexture = mainTexture_;
		}
		if (hazeMask_ != null)
		{
			hazeMask_.SetActive(maskType == MaskType.Haze);
		}
	}

	// Lets go of the texture; the owner destroys the object.
	public void free()
	{
		if (image_ != null)
		{
			image_.material.mainTexture = null;
		}
		mainTexture_ = null;
	}
}
