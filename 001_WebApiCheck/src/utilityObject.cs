/*
 * Creates one child visual chosen by the serialized type_ and drives its animation or sprite frame
 * from animName_. Awake creates the child. Setting AnimName creates it if it is still missing,
 * then applies the animation again. Sprite, Crystal, LoginStamp, ShopResource and WindowBackground
 * each load their own prefab. The three guild emblem types share the guildEmblem prefab and take
 * their frames from the guild flag table. BackButton, HomeButton and Header create nothing, and a
 * null or empty animName_ hides the child.
 */
using UnityEngine;

public class utilityObject : MonoBehaviour
{
	public enum UtilityType
	{
		Sprite,
		BackButton,
		HomeButton,
		Header,
		WindowBackground,
		GuildEmblem,
		Crystal,
		LoginStamp,
		ShopResource,
		GuildEmblemEdge,
		GuildEmblemRibbon,
	}

	[SerializeField]
	private UtilityType type_;

	[SerializeField]
	private string animName_;

	private GameObject sprite_;

	public string AnimName
	{
		get{ return animName_; }
		// createSprite returns at once if the child already exists, so the setter normally only
		// reapplies the animation.
		set
		{
			animName_ = value;

			createSprite();
			setAnim();
		}
	}

	public GameObject SpriteObject
	{
		get{ return sprite_; }
	}

	//------------------------------------------------

	private void Awake()
	{
		createSprite();
	}

	private void createSprite()
	{
		if(sprite_ != null)
		{
			return;
		}

		if(type_ == UtilityType.Sprite)
		{
			GameObject obj = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "utilitySprite"));
			sprite_ = obj;
			// This setAnim call runs before the child is parented and positioned at the end of
			// this method.
			setAnim();
		}
		else if(type_ == UtilityType.BackButton)
		{
			// Button and header types spawn nothing, so sprite_ stays null; setAnim then does
			// nothing for these.
			return;
		}
		else if(type_ == UtilityType.HomeButton)
		{
			return;
		}
		else if(type_ == UtilityType.Header)
		{
			return;
		}
		else if(type_ == UtilityType.WindowBackground)
		{
			GameObject obj = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "backGround"));
			HudRoot r = ServiceLocator<HudRoot>.Instance;
			BTButton button = obj.GetComponent<BTButton>();
			// The background button covers the full screen, and its top-left and top-right pieces
			// go to the screen corners at z -1.
			button.SetSize(r.ScreenWidthHalf*2, r.ScreenHeightHalf*2);
			button.CalcSize();
			obj.transform.FindChild("backgroundTL").transform.localPosition = new Vector3(-r.ScreenWidthHalf,r.ScreenHeightHalf,-1);
			obj.transform.FindChild("backgroundTR").transform.localPosition = new Vector3(r.ScreenWidthHalf,r.ScreenHeightHalf,-1);
			sprite_ = obj;
		}
		else if(type_ == UtilityType.GuildEmblem)
		{
			GameObject obj = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("firstLoadAssets.unity3d", "guildEmblem"));
			sprite_ = obj;
			setAnim();
		}
		else if(type_ == UtilityType.Crystal)
		{
			GameObject obj = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "dropIcon"));
			sprite_ = obj;
		}
		else if(type_ == UtilityType.LoginStamp)
		{
			GameObject obj = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "loginSprite"));
			sprite_ = obj;
		}
		else if(type_ == UtilityType.ShopResource)
		{
			GameObject obj = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "shopResourceSprite"));
			sprite_ = obj;
		}
		else if(type_ == UtilityType.GuildEmblemEdge)
		{
			GameObject obj = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("firstLoadAssets.unity3d", "guildEmblem"));
			sprite_ = obj;
			setAnim();
		}
		else if(type_ == UtilityType.GuildEmblemRibbon)
		{
			GameObject obj = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("firstLoadAssets.unity3d", "guildEmblem"));
			sprite_ = obj;
			setAnim();
		}
		else
		{
			return;
		}

		// Only the branches that created an object reach this point; it is parented here with zero
		// offset and unit scale.
		sprite_.transform.parent = transform;
		sprite_.transform.localPosition = Vector3.zero;
		sprite_.transform.localScale = Vector3.one;
	}

	private void setAnim()
	{
		if(sprite_ == null)
		{
			return;
		}

		if(animName_ != null && animName_.Length > 0)
		{
			sprite_.SetActive(true);
			if(type_ == UtilityType.GuildEmblem)
			{
				setGuildEmblemAnim();
			}
			else if(type_ == UtilityType.GuildEmblemEdge)
			{
				setGuildEmblemEdge();
			}
			else if(type_ == UtilityType.GuildEmblemRibbon)
			{
				setGuildEmblemRibbon();
			}
			else if(type_ == UtilityType.Crystal)
			{
				setAnim(animName_);
			}
			else if(type_ == UtilityType.ShopResource)
			{
				setAnim(animName_);
			}
			else
			{
				// Crystal, ShopResource and every other type that gets here play the animation
				// named by animName_.
				setAnim(animName_);
			}
		}
		else
		{
			sprite_.SetActive(false);
		}
	}

	private void setAnim(string animName)
	{
		AutoSpriteBase sprite = sprite_.GetComponent<AutoSpriteBase>();
		if(sprite != null)
		{
			sprite.PlayAnim(animName);
		}
	}

	private void setFrameAnim(int frame)
	{
		AutoSpriteBase sprite = sprite_.GetComponent<AutoSpriteBase>();
		if(sprite != null)
		{
			sprite.SetFrame(0, frame);
		}
	}

	private void setGuildEmblemAnim()
	{
		Guild_flagTableAccessor guildFlag = Singleton<Guild_flagTableAccessor>.Instance;
		// The table's image value, cast to int, is used as the frame index.
		int frame = (int)guildFlag.getImage(animName_);

		setFrameAnim(frame);
	}

	private void setGuildEmblemEdge()
	{
		string edgeName = animName_;
		int edgeLv = 0;

		// The name is split at its last underscore into the edge name and the level. Example:
		// "edgeA_3" gives edgeName "edgeA" and edgeLv 3, so the call is SetFrame(edge, 2). A name
		// with no underscore keeps level 0, which hides the sprite. int.Parse throws if the suffix
		// is not a number.
		if(animName_.Contains("_"))
		{
			edgeName = animName_.Substring(0, animName_.LastIndexOf("_"));
			edgeLv = int.Parse(animName_.Substring(animName_.LastIndexOf("_") + 1));
		}

		if(edgeLv == 0)
		{
			sprite_.SetActive(false);
		}
		else
		{
			sprite_.SetActive(true);
		}

		Guild_flagTableAccessor guildFlag = Singleton<Guild_flagTableAccessor>.Instance;

		int edge = (int)guildFlag.getEdge(edgeName);

		// フレームを設定
		AutoSpriteBase sprite = sprite_.GetComponent<AutoSpriteBase>();
		sprite.SetFrame(edge, edgeLv - 1);
		sprite.CalcSize();
	}

	private void setGuildEmblemRibbon()
	{
		int ribbon = -1;

		if(animName_.Contains("_"))
		{
			// Example: "x_2" gives ribbon 2 and SetFrame(4, 2). A name with no underscore keeps
			// -1, which hides the sprite, but SetFrame is still called with -1.
			ribbon = int.Parse(animName_.Substring(animName_.LastIndexOf("_") + 1));
		}

		if(ribbon == -1)
		{
			sprite_.SetActive(false);
		}
		else
		{
			sprite_.SetActive(true);
		}

		int frame = 4;
		AutoSpriteBase sprite = sprite_.GetComponent<AutoSpriteBase>();
		sprite.SetFrame(frame, ribbon);
	}

	//------------------------------------------------

	public static indexGauge createIndexObject()
	{
		// The indexPage object is created without a parent, so the caller must place it.
		GameObject obj = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "indexPage"));
		return obj.GetComponent<indexGauge>();
	}
}
