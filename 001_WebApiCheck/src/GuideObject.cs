/*
 * Shows one guide image on the attached SimpleSprite, taking its material, size and UV rectangle
 * from the GuideObjectUvCache service.
 */
using UnityEngine;

public class GuideObject : MonoBehaviour
{
	public Color color
	{
		get
		{
			return sprite_.color;
		}
		set
		{
			sprite_.SetColor(value);
		}
	}

	public void setSpriteByIdNum(string guideName)
	{
		this.setSprite(guideName);
	}

	public void setSprite(string guideId)
	{
		GuideObjectUvCache instance = ServiceLocator<GuideObjectUvCache>.Instance;
		Rect uvCoords = instance.getUvCoords(guideId);
		SimpleSprite component = base.GetComponent<SimpleSprite>();
		component.SetMaterial(instance.getMaterial(guideId));
		component.SetSize(uvCoords.width, uvCoords.height);
		component.SetUVsFromPixelCoords(uvCoords);
		// Both color and size read sprite_, so setSprite must run before either is used.
		this.sprite_ = component;
	}

	public Vector2 size
	{
		get
		{
			return new Vector2(this.sprite_.width, this.sprite_.height);
		}
		private set
		{
		}
	}

	private SimpleSprite sprite_;
}
