/*
 * Shows an item detail popup, or a purchase confirmation, built from values in the init Hashtable.
 * onStart adds a full-screen mask that closes the window, draws the icon and flavor text, and
 * registers a back-key action that onClose later pops. When the buy flag is true it fills the
 * price, currency icon, discount and yes/no labels; otherwise it shows only the name and an info
 * title. toBuy closes with a result hash marking the purchase, while toBack and the mask close
 * without one.
 */
using UnityEngine;
using System.Collections;

public class HeroDressUpItemWindow : HudScenePrefab {
		/// <summary>
		/// Keys of the init hash. onStart unboxes price and discount as int, type as MoneyType and
		/// buy as bool, so any other boxed type throws InvalidCastException.
		/// </summary>
		public static readonly string buyKey_g = "buy";
		public static readonly string itemIdKey_g = "item";
		public static readonly string priceKey_g = "price";
		public static readonly string moneyTypeKey_g = "type";
		public static readonly string discountKey_g = "discount";

		[SerializeField]
		private SpriteText title_;

		[SerializeField]
		private SpriteText body_;

		[SerializeField]
		private SimpleSprite itemSprite_;

		[SerializeField]
		private SpriteText nameText_;

		[SerializeField]
		private SpriteText flavorText_;
		[SerializeField]
		private UIButton buyButton_;
		[SerializeField]
		private UIButton cancelButton_;


		[SerializeField]
		private SpriteText price_;
		[SerializeField]
		private utilityObject priceIcon_;

		[SerializeField]
		private SpriteText discountText_;

		protected override IEnumerator onStart(Hashtable initHash)
		{
				GameObject mask = Object.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask")) as GameObject;
				mask.transform.parent = transform;
				mask.transform.localPosition = Vector3.zero;
				mask.transform.localScale = Vector3.one;
				HudRoot root = ServiceLocator<HudRoot>.Instance;
				UIButton maskBtn = mask.GetComponent<UIButton>();
				// Twice the half sizes covers the whole screen, so any press outside the panel
				// lands on the mask and closes the window.
				maskBtn.SetSize(root.ScreenWidthHalf*2.0f,root.ScreenHeightHalf*2.0f);
				maskBtn.CalcSize();
				maskBtn.SetValueChangedDelegate((obj)=>
					{
							onDelete();
							return;
					});

				// The item id is required: a missing key yields null, and ToString then throws.
				string itemId = initHash[itemIdKey_g].ToString();

				ItemTableAccessor itemTable = Singleton<ItemTableAccessor>.Instance;
				MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
				itemObjectUvCache cache = ServiceLocator<itemObjectUvCache>.Instance;
				Material mat = cache.getMaterial(itemId);
				Rect uvCoods = cache.getUvCoords(itemId);
				itemSprite_.SetMaterial(mat);
				// Sized to the UV rect's own pixel size, unlike the fixed size used by list cells.
				itemSprite_.SetSize(uvCoods.width, uvCoods.height);
				itemSprite_.SetUVsFromPixelCoords(uvCoods);

				flavorText_.Text = msgTable.getMessage(itemTable.getDescId(itemId));

				androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);

				if(initHash.Contains(buyKey_g) && (bool)initHash[buyKey_g])
				{
						int price = (int)initHash[priceKey_g];
						price_.Text = StringUtil.ToSeparatorString(price);
						DataModel.MoneyType type = (DataModel.MoneyType)initHash[moneyTypeKey_g];

						// The price turns red only when the wallet holds less than it: wallet 90
						// for price 100 is red, 100 for 100 is not.
						if(UserDataHolder.Own.Status.getWallet(type).Value < price)
						{
								price_.Color = Color.red;
						}
						priceIcon_.AnimName = type.UtilityAnimName;
						int discount = (int)initHash[discountKey_g];
						// A zero discount clears the label; any other value is formatted into the
						// discount message.
						if(discount == 0)
						{
								discountText_.Text = string.Empty;
						}
						else
						{
								discountText_.Text = StringUtil.format(msgTable.getMessage("EquipmentMsg_BuyConfirm_Discount"),discount);
						}

						buyButton_.Text = msgTable.getMessage("WindowMsg_Yes");
						cancelButton_.Text = msgTable.getMessage("WindowMsg_No");
						title_.Text = msgTable.getMessage("EquipmentMsg_BuyConfirm_Title");
						body_.Text = StringUtil.format(msgTable.getMessage("EquipmentMsg_BuyConfirm_Body"),
						                               msgTable.getLocalMessageFormat(itemTable.getNameId( itemId),1)
						                       );

				}
				else
				{
						nameText_.Text = msgTable.getLocalMessageFormat(itemTable.getNameId( itemId),1);
						title_.Text = msgTable.getMessage("EquipmentMsg_InfoTItle");
				}

				yield return null;
		}

		private void toBack()
		{
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
				onDelete();
		}

		private void toBuy()
		{
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				System.Collections.Hashtable hash = new Hashtable();
				hash.Add(buyKey_g, true);
				onDelete(hash);
		}

		protected override IEnumerator onClose()
		{
				// Pops the action stored in onStart before the base close runs.
				HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
				return base.onClose();
		}
}
