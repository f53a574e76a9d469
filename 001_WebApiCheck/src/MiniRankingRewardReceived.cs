/*
 * Shows the reward-received screen. onStart adds a full-screen mask, fills the texts and wires OK
 * to close the screen. It then creates one icon for each reward in initHash["items"]. The items
 * are read by the keys "0", "1" and so on, and reward i goes under itemRoots_[i], so there must be
 * at least as many roots as rewards.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;



public class MiniRankingRewardReceived : HudScenePrefab
{
	// 初期設定値
	private const int iconSize_g = 94;
	
	
	// //
	// //フィールド
	// //
	
	[SerializeField] private UIButton button_;
	[SerializeField] private Transform[] itemRoots_;
	[SerializeField] private SpriteText title_;
	[SerializeField] private SpriteText body_;
	[SerializeField] private SpriteText info_;
	
	protected override IEnumerator onStart(Hashtable initHash)
	{
		var hudRoot = ServiceLocator<HudRoot>.Instance;
		
		// The mask button is sized to the whole screen (twice each half size) and sits at
		// Vector3.forward under this panel.
		var mask = Instantiate( SceneResources.load<GameObject>("globalAssets.unity3d", "mask") ) as GameObject;
		mask.transform.parent = transform;
		mask.transform.localPosition = Vector3.forward;
		mask.transform.localScale = Vector3.one;
		
		var maskBtn = mask.GetComponent<UIButton>();
		maskBtn.SetSize( hudRoot.ScreenWidthHalf * 2, hudRoot.ScreenHeightHalf * 2 );
		maskBtn.CalcSize();
		
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		// 画面の文言
		title_.Text	 = msgTable.getMessage("MiniRankingMsg_002_Title");
		body_.Text   = msgTable.getMessage("MiniRankingMsg_002_Body");
		info_.Text   = msgTable.getMessage("MiniRankingMsg_002_Body2");
		button_.Text = msgTable.getMessage("WindowMsg_OK");
		
		// ボタンデリゲート
		button_.SetValueChangedDelegate(delegate(IUIObject obj) {
			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
			toBack();
		});
		
		
		// 報酬アイテムの表示
		var ha = (HashAccessor)initHash["items"];
		
		var itemicon = SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon");
		
		// Entries are read by index string from 0 to Count−1.
		for(int i=0; i < ha.Count; i++)
		{
			var rewardHash = ha[i.ToString()];
			var reward = new RewardItem(rewardHash.getString("itemId"), rewardHash.getInt("amount"), 0);
			
			// icon
			var icon = Instantiate( itemicon ) as GameObject;
			var sprite = icon.GetComponent<SimpleSprite> ();
			
			icon.transform.parent = itemRoots_[i];
			icon.transform.localPosition = Vector3.back;
			icon.transform.localScale = Vector3.one;
			icon.SetActive(true);
			
			Material mat;
			Rect uvcoods;
			
			// Monster rewards get their material and UVs from the monster cache by ParameterId.
			// All other rewards use the item cache by ItemId.
			if( reward.Category == "monster" )
			{
				string monsterId = reward.ParameterId;
				monsterObjectUvCache cache = ServiceLocator<monsterObjectUvCache>.Instance;
				mat = cache.getMaterial(monsterObject.SpriteType.NewScrollMonster, monsterId);
				uvcoods = cache.getUvCoords(monsterObject.SpriteType.NewScrollMonster, monsterId);
			}
			else
			{
				itemObjectUvCache cache = ServiceLocator<itemObjectUvCache>.Instance;
				string itemId = reward.ItemId;
				
				mat = cache.getMaterial(itemId);
				uvcoods = cache.getUvCoords(itemId);
			}
			
			sprite.SetMaterial(mat);
			sprite.SetSize(iconSize_g,iconSize_g);
			sprite.SetUVsFromPixelCoords(uvcoods);
			
			// 数の表示
			if(reward.Amount > 1)
			{
				icon.GetComponent<itemObject>().Num.Text = "x" + StringUtil.ToSeparatorString ( reward.Amount );
				
				// 数があったら揺らす
				icon.GetComponent<itemObject>().startPingPong();
			}
		}
		yield return null;
	}
	// //
	// //メソッド
	// //
	
	/// <summary>
	/// この画面を抜ける処理
	/// </summary>
	void toBack()
	{
		// Deletes the screen with a null argument. The OK button reaches this after playing its
		// sound.
		onDelete(null);
	}
	
	protected override IEnumerator onClose()
	{
		return base.onClose();
	}
} // MiniRankingRewardReceived
