// Picture of a monster (or anima) on a SimpleSprite, taken from the monster image atlas through monsterObjectUvCache.
using UnityEngine;

public class monsterObject : MonoBehaviour
{
	/// <summary>Which of the monster's pictures to show.</summary>
	public enum SpriteType
	{
		NewScrollMonster,
	}

	private SimpleSprite sprite_;

	private SimpleSprite Sprite
	{
		get
		{
			if (null == sprite_)
			{
				sprite_ = GetComponent<SimpleSprite>();
			}
			return sprite_;
		}
	}

	public Color color
	{
		get { return Sprite.color; }
		set { Sprite.SetColor(value); }
	}

	/// <summary>Shows the monster's picture at the sprite's present size.</summary>
	public void setSprite(string monsterId)
	{
		monsterObjectUvCache uvCache = ServiceLocator<monsterObjectUvCache>.Instance;
		Sprite.SetMaterial(uvCache.getMaterial(SpriteType.NewScrollMonster, monsterId));
		Sprite.SetUVsFromPixelCoords(uvCache.getUvCoords(SpriteType.NewScrollMonster, monsterId));
	}
}
