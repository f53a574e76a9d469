/*
 * Shows a building image cut from a cached material by its pixel UV rect. The image is drawn 80
 * units tall with its aspect ratio kept. The caption is a "new" message when num is -1, otherwise
 * a formatted count.
 */
using UnityEngine;

public class commonWindow_BuildingImgObj : MonoBehaviour
{
		[SerializeField]
		SimpleSprite	image_;
		[SerializeField]
		SpriteText		text_;
		
		void Start ()
		{
		}

		public void	setup (string id, int num)
		{
				image_.autoResize = false;
				buildingImageUvCache	cache = ServiceLocator<buildingImageUvCache>.Instance;
				Material	mat = cache.getMaterial (id);
				// With no cached material for the id, both the image and the caption are left as
				// they were.
				if (mat == null) {
						return;
				}

				image_.SetMaterial (mat);

				Rect	uv = cache.getUvCoords (id);
				
				float	height = 80.0f;
				// Example: a 40×20 pixel rect gives a width of 40 × (80 / 20) = 160 and a height
				// of 80.
				image_.SetSize (uv.width * (height / uv.height), height);
				image_.CalcSize ();
				image_.SetUVsFromPixelCoords (uv);


				MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;

				if (num == -1) {
						//造成回数が-1なら
						//新規だぜ！
						text_.Text = mta.getMessage ("WindowMsg_UPG_inventory_new");
				} else {
						//それ以外は
						//回数表示
						text_.Text = StringUtil.format (mta.getMessage ("WindowMsg_UPG_inventory_count"), num);
				}


		}
}
