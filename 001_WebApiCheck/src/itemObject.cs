/*
 * Item icon sprite with an optional count label. setSprite takes the item's material and pixel
 * rectangle from the itemObjectUvCache service, sizes the SimpleSprite and keeps it for IconColor.
 * When the label has text, a coroutine fades it in and out until the text is cleared or
 * stopPingPong runs. The container helpers add or remove the icon and its label together.
 */
using System.Collections;
using UnityEngine;

public class itemObject : MonoBehaviour
{
		[SerializeField] SpriteText num_ = null;
		/// <summary>
		/// Set by setSprite; until then IconColor returns white and ignores writes.
		/// </summary>
		private SimpleSprite sprite_ = null;
		/// <summary>
		/// True while the sine is positive; it turns negative sine values into a positive alpha.
		/// </summary>
		private	bool	numText_	= true;
		
		public SpriteText Num
		{
				get{ return this.num_; }
		}

		public Color IconColor
		{
				get
				{
					if( null == this.sprite_ )
					{
							return ColorTmp.White;
					}
						return this.sprite_.color
					;}
				set
				{
						if( null == this.sprite_ )
						{
								return;
						}
						this.sprite_.SetColor( value );
				}
		}

		//------------------------------------------------------------------
		/*!
		 * \brief	設定
		 */
		//------------------------------------------------------------------
		public void setSprite( string itemId, int width = -1, int height = -1 )
		{
				itemObjectUvCache	itemUv	= ServiceLocator< itemObjectUvCache >.Instance;
				Rect				uv		= itemUv.getUvCoords( itemId );
				SimpleSprite		sprite	= this.gameObject.GetComponent<SimpleSprite>();

				sprite.SetMaterial( itemUv.getMaterial( itemId ) );
				
				// A negative width or height means the sprite takes the pixel size of the item's
				// rectangle; a 64 by 64 rectangle gives a 64 by 64 sprite.
				if(width < 0 || height < 0)
				{
					// SetPixelCoordsで反映
					sprite.SetSize( uv.width, uv.height );
				}
				else
				{
					sprite.SetSize( width, height );
				}
				
				sprite.SetUVsFromPixelCoords( uv );
				
				if( this.num_ != null && !string.IsNullOrEmpty( this.num_.Text ) )
				{
						// Started by name, which lets stopPingPong stop it by the same name.
						this.StartCoroutine( "numFadePingPong" );
				}
				
				this.sprite_	= sprite;
		}
		
		IEnumerator numFadePingPong()
		{
				Color	color	= ColorTmp.White;
				
				color.a	= 0.0f;
				
				while( this.num_.Text != string.Empty )
				{
						// Time.fixedTime × π gives a sine with a two-second period. Alpha is its
						// absolute value, so the label goes from clear to opaque and back once
						// each second.
						float	sin	= Mathf.Sin( Time.fixedTime * Mathf.PI );
						
						if( sin > 0.0f ){
								this.numText_	= true;
						}
						else{
								this.numText_	= false;
						}
						
						color.a	= this.numText_ ? sin : -sin;
						this.num_.Color		= color;
						
						yield return null;
				}
		}

		//------------------------------------------------------------------
		/*!
		 * \brief	瞬き開始
		 */
		//------------------------------------------------------------------
		public void startPingPong()
		{
				if( this.num_ != null && !string.IsNullOrEmpty( this.num_.Text ) )
				{
						this.StartCoroutine( "numFadePingPong" );
				}
		}

		//------------------------------------------------------------------
		/*!
		 * \brief	瞬き終了
		 */
		//------------------------------------------------------------------
		public void stopPingPong( float alpha = 1.0f )
		{
				// After the fade stops, a label with text is set to white at the given alpha,
				// opaque by default.
				this.StopCoroutine( "numFadePingPong" );
				
				if( this.num_ != null && !string.IsNullOrEmpty( this.num_.Text ) )
				{
						Color color = ColorTmp.White;
						
						color.a		= alpha;
						this.num_.Color		= color;
				}
		}

		//------------------------------------------------------------------
		/*!
		 * \brief	コンテナへ配置
		 */
		//------------------------------------------------------------------
		public void addChildInContainer( UIListItemContainer container )
		{
				// Icon and label are added as separate children; removeChildFromContainer removes
				// both in the same order.
				container.AddChild( this.gameObject );
				container.AddChild( this.num_.gameObject );
		}

		//------------------------------------------------------------------
		/*!
		 * \brief	コンテナから除去
		 */
		//------------------------------------------------------------------
		public void removeChildFromContainer( UIListItemContainer container )
		{
				container.RemoveChild( this.gameObject );
				container.RemoveChild( this.num_.gameObject );
		}
}
