/*
 * Shows the crown bonus a player can earn. setupCrownBonus scans the bonus table rows, sorted by
 * numeric key, from the highest key down, and takes the first row whose crown threshold the given
 * crown count reaches. It scales that row's mana and gran by the player's PvP class reward rate
 * and writes both as separated numbers. It then moves the mana group to one of two anchors and
 * shows or hides the gran group according to isSaveGran. Start wires the info button to a help
 * window.
 */
using UnityEngine;
using System;

public class BattleQuestCrownBonusView : MonoBehaviour
{
	//-----------------------------------------------------
	[SerializeField] SpriteText manaAngGoldText_;
	[SerializeField] SpriteText granManaText_;
	[SerializeField] Transform manaAndGoldmParent_;
	[SerializeField] GameObject granParent_;
	[SerializeField] Transform hasGranPos_;
	[SerializeField] Transform noGranPos_;
	[SerializeField] UIButton infoButton_;
	[SerializeField] SpriteText bonusTitle_;
	
	//-----------------------------------------------------
	private void Start()
	{
		HudUtil.setButtonDelegate(infoButton_, "nt_sys_000", openBonusListView);
	}
	
	//-----------------------------------------------------
	// クラウンボーナスの設定
	public void setupCrownBonus(int myCrown, bool isSaveGran)
	{
		var accesor = Battle_score_crown_bonusTableAccessor.Instance;
		var pvpClasAccesor = Pvp_classTableAccessor.Instance;
		
		var keys = accesor.Keys;
		
		// 獲得可能マナとグランマナ
		int getMana = 0;
		int getGran = 0;
		
		if (keys != null && keys.Length > 0)
		{
			//獲得可能マナやグランマナ計算
			Array.Sort(keys, delegate(string r, string l){
				int rK = int.Parse(r);
				int lK = int.Parse(l);
				return rK - lK;
			});
			var userStatus = UserDataHolder.Own.Status;
			// The reward rate is truncated to an int and treated as a percentage.
			int rewardRate = (int)pvpClasAccesor.getReward_rate(userStatus.PvpClass.ToString());
			
			for (int i = keys.Length-1 ; 0 <= i ; i--)
			{
				int keyCrown = (int)accesor.getCrown(keys[i]);
				
				// The first match from the top key wins. For example, mana 500 at rate 120 gives
				// 500 * 120 / 100 = 600. If no row matches or there are no keys, both values stay
				// 0.
				if (myCrown >= keyCrown)
				{
					getMana = (int)accesor.getMana(keys[i]) * rewardRate / 100;
					getGran = (int)accesor.getGran(keys[i]) * rewardRate / 100;
					break;
				}
			}
		}
		manaAngGoldText_.Text = StringUtil.ToSeparatorString(getMana);
		granManaText_.Text = StringUtil.ToSeparatorString(getGran);
		
		// グラン所持数での表示
		if (isSaveGran) 
		{
			manaAndGoldmParent_.transform.localPosition = hasGranPos_.localPosition;
			granParent_.SetActive(true);
		}
		else
		{
			manaAndGoldmParent_.transform.localPosition = noGranPos_.localPosition;
			granParent_.SetActive(false);
		}
		
		// インフォのクラウンボーナスの表示
		MessageTableAccessor message = MessageTableAccessor.Instance;
		bonusTitle_.Text = message.getMessage("SystemMsg_PvpBonusRatio");
		infoButton_.Text = message.getMessage("SystemMsg_PvpBonusInfo");
	}
	
	
	//-----------------------------------------------------
	
	/// <summary>
	/// 「クラウンボーナス情報」表示
	/// </summary>
	void openBonusListView()
	{
		HudMain.Instance.Generic.openHelpWindow("Html_Guide58");
	}
}
