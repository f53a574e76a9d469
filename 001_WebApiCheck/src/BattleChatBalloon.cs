/*
 * Builds and animates one chat balloon that shows a player name above either a stamp image or a
 * line of text. setup splits the item id at its first colon to choose stamp, cheer or system
 * content and fills the serialized name and message objects. It then calls setupLayout to fit the
 * background around that content and resets both alpha levels. onFadeOut later runs the fadeout
 * coroutine, which lowers those alphas, and Height reports the laid-out background height so a
 * caller can stack balloons.
 */
using System.Collections;
using System.Linq;
using UnityEngine;

public class BattleChatBalloon : MonoBehaviour
{
	public void setup( string itemId, string userName )
	{
		setup( itemId, userName, string.Empty );
	}
	
	public void setup( string itemId, string userName, string text )
	{
		name_.text = userName;
		// The prefix keeps the colon: for "p:k", splitPos is 2, itemTypeId is "p:" and key is "k".
		// With no colon, IndexOf returns -1, so splitPos is 0, the prefix is empty and key is the
		// whole id.
		int splitPos = itemId.IndexOf( ":" ) + 1;
		string itemTypeId = itemId.Substring( 0, splitPos );
		string key = itemId.Substring( splitPos, itemId.Length - splitPos );
		
		if (itemTypeId == BattleChatMain.stampPrefix_g)
		{ 
			itemType_ = "stamp"; 
		}
		else if (itemTypeId == BattleChatMain.messagePrefix_g) 
		{
			itemType_ = "cheer"; 
		}
		else
		{
			itemType_ = "system";
		}
		Battlechat_itemsTableAccessor itemTable		= Singleton<Battlechat_itemsTableAccessor>.Instance;
		Battlechat_stampTableAccessor stampTable	= Singleton<Battlechat_stampTableAccessor>.Instance;
		MessageTableAccessor msgTable				= Singleton<MessageTableAccessor>.Instance;
		if ("stamp" == itemType_)
		{
			// The stamp sprite is created only on the first stamp setup and reused afterwards,
			// parented to this balloon at local z -1.
			if (null == stampSprite_)
			{
				string language     = ServiceLocator<Configs>.Instance.getLanguageAssetName();
				GameObject prefab  = SceneResources.load<GameObject>( language, "battleChatStamp" );
				GameObject obj  = Object.Instantiate( prefab ) as GameObject;
				obj.transform.parent        = transform;
				obj.transform.localPosition = Vector3.back;
				stampSprite_  = obj.GetComponent<PackedSprite>();
			}
			stampSprite_.SetFrame( 0, (int)stampTable.getStampId( itemTable.getItemId( key ) ) );
			message_.gameObject.SetActive( false );
		}
		else if ("system" == itemType_)
		{
			// System lookups use the whole item id rather than the key, and text is inserted into
			// the table message.
			string str = msgTable.getMessage( itemTable.getItemId( itemId ) );
			message_.gameObject.SetActive( true );
			message_.Text_ = StringUtil.format( str, text );
		}
		else
		{
			message_.gameObject.SetActive( true );
			message_.Text_ = key;
		}
		setupLayout();
		setBgAlpha( defaultBgAlpha_ );
		setAlpha( defaultItemAlpha_ );
	}

	public void onFadeOut()
	{
		if ( gameObject )
		{
			// The coroutine is started by its name, so renaming fadeout breaks this call without a
			// compile error.
			StartCoroutine( "fadeout" );
		}
	}

	private void setupLayout()
	{
		Transform object_trans = null;
		float height = 0.0f;
		float width  = 0.0f;
		float uiNameHeight = name_.GetComponent<Renderer>().bounds.size.y;
		if (null != stampSprite_ )
		{
			object_trans = stampSprite_.gameObject.transform;
			height = stampSprite_.height;
			// Here width holds the stamp's x position, which puts its left edge spanItemToFrame_
			// inside the background's left edge: a bg width of 300 and a stamp width of 100 give
			// -150 + 10 + 50 = -90.
			width  = -( bg_.width / 2 ) + spanItemToFrame_ + ( stampSprite_.width / 2 );
		}
		else if (itemType_ == "system")
		{
			object_trans = message_.gameObject.transform;
			height = message_.Height_ + 10.0f;
			bg_.width		= message_.Width_ + 20.0f;
			bg_.CalcSize();
			Vector3 pos = name_.gameObject.transform.localPosition;
			name_.gameObject.transform.localPosition = new Vector3( -(bg_.width / 2) + 10.0f, pos.y, pos.z );
		}
		else
		{
			object_trans = message_.gameObject.transform;
			height		 = message_.Height_ + 10.0f;
			width		 = 0.0f;
			// Cheer backgrounds are at least minBgWidth_ wide: a 120-wide message gives max(140,
			// 300) = 300. The system branch above takes message width + 20 with no minimum.
			bg_.width   = Mathf.Max( ( message_.Width_ + 20.0f ), minBgWidth_ );
			Vector3 pos = name_.gameObject.transform.localPosition;
			name_.gameObject.transform.localPosition = new Vector3( -( bg_.width / 2 ) + 10.0f, pos.y, pos.z );
		}

		// The y origin is the background's bottom. Its height is content + name + 5 + 2 × 10, the
		// name's centre sits at height - 10 - nameHeight/2, and the content's centre sits at 10 +
		// height/2.
		bg_.SetSize( bg_.width, height + uiNameHeight + spanItemToItem_ + (spanItemToFrame_ * 2) );
		bg_.CalcSize();

		Transform nameTransform = name_.gameObject.transform;
		Vector3 namePos = nameTransform.localPosition;
		nameTransform.localPosition = new Vector3( namePos.x, bg_.height - spanItemToFrame_ - uiNameHeight / 2, namePos.z );

		Vector3 objectPos = object_trans.localPosition;
		object_trans.localPosition = new Vector3( width, spanItemToFrame_ + height/2, objectPos.z );

		// Translate is relative, so this moves the balloon right by half the background width,
		// which puts the background's left edge at the former origin.
		transform.Translate( bg_.width / 2, 0, 0);
	}

	public float Height
	{
		get { return bg_.height; }
	}

	/// <summary>
	/// Both alphas fall linearly and reach zero after fadeoutTime_ seconds: the background at 0.6 /
	/// 0.2 = 3 per second and the items at 5 per second.
	/// </summary>
	private IEnumerator fadeout()
	{
		float bgAlpha	= defaultBgAlpha_;
		float itemAlpha = defaultItemAlpha_;
		while ( 0.0f < bgAlpha && 0.0f < itemAlpha )
		{
			setBgAlpha( bgAlpha );
			setAlpha( itemAlpha );
			bgAlpha		-= ( defaultBgAlpha_ / fadeoutTime_ ) * Time.deltaTime;
			itemAlpha	-= ( defaultItemAlpha_ / fadeoutTime_ ) * Time.deltaTime;
			yield return null;
		}
		yield break;
	}

	void setBgAlpha( float alpha )
	{
		Color basePos = bg_.Color;
		bg_.SetColor( new Color( basePos.r, basePos.g, basePos.b, alpha ) );
	}

	void setAlpha( float alpha )
	{
		Color nameColor = name_.color;
		name_.color = new Color( nameColor.r, nameColor.g, nameColor.b, alpha);

		Color messageColor = message_.Color_;
		message_.setColor( new Color( messageColor.r, messageColor.g, messageColor.b, alpha) );
		
		if (null != stampSprite_ )
		{
			Color stampSpriteColor = stampSprite_.Color;
			stampSprite_.SetColor( new Color( stampSpriteColor.r, stampSpriteColor.g, stampSpriteColor.b, alpha) );
		}
	}

	[SerializeField] BTButton bg_;
	[SerializeField] TextMesh name_;
	[SerializeField] MultiLineSystemFont message_;

	private PackedSprite stampSprite_;
	private string		 itemType_;

	private readonly float	spanItemToFrame_	= 10;
	private readonly float	spanItemToItem_		= 5;
	private readonly float	fadeoutTime_		= 0.2f;
	private readonly float	defaultBgAlpha_		= 0.6f;
	private readonly float	defaultItemAlpha_	= 1.0f;
	private readonly float	minBgWidth_			= 300.0f;
};
