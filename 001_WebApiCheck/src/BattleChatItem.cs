/*
 * Fills one chat history row: the player name, the time elapsed since sending, and a stamp or text
 * inside an inner content background. That background is shifted right for the local player and
 * left for others. Both setup overloads call updatePastTime, then setContent, then setBgSize;
 * setBgSize must come after setContent because it reads the stamp sprite that setContent creates.
 * The first overload takes the item id and type from the items table, while the second splits the
 * id at its first colon and treats any non-stamp prefix as cheer text.
 */
using UnityEngine;

public class BattleChatItem : MonoBehaviour
{
	public void setup( string chatItemId, string playerName, string text, long sendTime, bool isSelf )
	{
		sendTime_ = sendTime;
		name_.text = playerName;
		updatePastTime();
		
		Battlechat_itemsTableAccessor tableAccessor = Singleton<Battlechat_itemsTableAccessor>.Instance;
		setContent( tableAccessor.getItemId( chatItemId ), tableAccessor.getType( chatItemId ), isSelf, text );
		setBgSize( tableAccessor.getType( chatItemId ) );
	}

	public void setup( string chatItemId, string playerName, long sendTime, bool isSelf )
	{
		sendTime_ = sendTime;
		name_.text  = playerName;
		updatePastTime();

		Battlechat_itemsTableAccessor tableAccessor = Singleton<Battlechat_itemsTableAccessor>.Instance;
		int splitPos = chatItemId.IndexOf( ":" ) + 1;
		string itemTypeId = chatItemId.Substring( 0, splitPos );
		string key = chatItemId.Substring( splitPos, chatItemId.Length - splitPos );
		if (itemTypeId == BattleChatMain.stampPrefix_g)
		{
			setContent( tableAccessor.getItemId( key ), tableAccessor.getType( key ), isSelf );
			setBgSize( "stamp" );
		}
		else
		{
			// The key after the colon becomes the text, and the id argument goes unused for cheer
			// content.
			setContent( string.Empty, "cheer", isSelf, key );
			setBgSize( "cheer" );
		}
	}
	
	private void setBgSize( string itemType )
	{
		float height = 0.0f;
		if ( "stamp" == itemType )
		{
			height = stampSprite_.height;
		}
		else
		{
			height = message_.Height_;
		}
		// The inner height is content height + 20 and the outer background adds 50 more, so a
		// 100-high stamp gives 120 and 170.
		contentAreaBg_.SetSize( contentAreaBg_.width, height + contentAreaBlankSpace );
		contentAreaBg_.CalcSize();
		
		bg_.SetSize( bg_.width, contentAreaBg_.height + 50.0f );
		bg_.CalcSize();
	}

	private void setContent( string id, string type, bool isSelf, string text = "" )
	{
		float base_pos = 200;
		float blank    = 15;
		if ( "stamp" == type )
		{
			Battlechat_stampTableAccessor av = Singleton<Battlechat_stampTableAccessor>.Instance;
			
			string language     = ServiceLocator<Configs>.Instance.getLanguageAssetName();
			GameObject prefab  = SceneResources.load<GameObject>( language, stampPrefabName_ );
			GameObject obj  = Object.Instantiate( prefab ) as GameObject;
			obj.transform.parent        = contentAreaBg_.transform;
			stampSprite_  = obj.GetComponent<PackedSprite>();
			stampSprite_.SetFrame( 0, (int)av.getStampId( id ) );
			message_.gameObject.SetActive( false );
			
			contentAreaBg_.width = stampSprite_.width + blank;
			if ( isSelf )
			{
				// position is in world space and += is relative, so the shift adds to wherever the
				// content background already sits. A 100-wide stamp moves 200 - 50 = 150.
				contentAreaBg_.transform.position += Vector3.right * ( base_pos - stampSprite_.width / 2 );
			}
			else
			{
				contentAreaBg_.transform.position += Vector3.left * ( base_pos - stampSprite_.width / 2 );
			}
			
			// ボールーンに合わせて、ステッカに余白をもたせる。
			obj.transform.localPosition = new Vector3( 0, ( stampSprite_.height + contentAreaBlankSpace ) / -2, -1 );
		}
		else if ("system" == type )
		{
			// System text leaves the content background's width and position unchanged.
			message_.gameObject.SetActive( true );
			MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
			message_.Text_ = StringUtil.format( msgTable.getMessage( id ), text );
		}
		else
		{
			message_.gameObject.SetActive( true );
			message_.Text_ = text;
			
			contentAreaBg_.width = message_.Width_ + blank;
			if ( isSelf )
			{
				contentAreaBg_.transform.position += Vector3.right * ( base_pos - message_.Width_ / 2 );
			}
			else
			{
				contentAreaBg_.transform.position += Vector3.left * ( base_pos - message_.Width_ / 2 );
			}
			contentAreaBg_.CalcSize();
		}
	}

	public void updatePastTime()
	{
		if ( sendTime_ < 0 )
		{
			time_.Text = string.Empty;
		}
		else
		{
			// When the server clock reads earlier than sendTime_, the negative gap is clamped to
			// 0. A negative sendTime_ blanks the label instead. The method is public so callers
			// can refresh the label.
			long past_time = ServiceLocator<ClockTimer>.Instance.ServerSec - sendTime_;
			if ( past_time < 0 )
			{
				past_time = 0;
			}
			MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
			time_.Text = StringUtil.format( msgTable.getMessage( "SystemMsg_Before" ), Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_S( past_time, true, true ) );
		}
	}

	readonly float contentAreaBlankSpace	= 20;
	
	[SerializeField] BTButton bg_;
	[SerializeField] BTButton contentAreaBg_;
	[SerializeField] TextMesh name_;
	[SerializeField] SpriteText time_;
	[SerializeField] MultiLineSystemFont message_;

	readonly string stampPrefabName_		= "battleChatStamp";

	private long sendTime_;
	private PackedSprite stampSprite_;
};
