/*
 * Shows a confirmation window for spending gems or an item. setup reads the optional subtitle, the
 * gem amount, the item id and a short resource key from the init hash. It maps that key through a
 * static table to an icon animation and shows the amount through the GemAmount setter. setText
 * fills the title, the body and the yes/no labels. Each private handler builds a one-entry hash
 * under "ans" and passes it to the callback stored by the base class, and the static helpers
 * classify those hashes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 共通ウィンドウ：宝石またはアイテム使用確認ウィンドウ
/// </summary>
public class commonWindow_ContentUseGemOrItem : commonWindow_ContentBase
{
	[SerializeField]
	private utilityObject gemImage_;
	
	[SerializeField]
	private SpriteText gemPrice_;
	
	[SerializeField]
	private SpriteText subTitle_;
	
	private int gemAmount_;
	
	private string itemId_;
	
	/// <summary>
	/// Maps the "spriteAnim" value to an icon animation name; a key missing from this table throws
	/// KeyNotFoundException in setup.
	/// </summary>
	private static Dictionary<string, string> animNames = new Dictionary<string, string>(){
		{"gold", "icon_resorce_002" },{"mana", "icon_resorce_001" },{"gem", "icon_resorce_003" },{"gran", "icon_resorce_007" },{"master", "icon_crown_002" }
	};
	public override void setup( Hashtable hash, toBackCall toBack )
	{
		base.setup( hash, toBack );
		// Only the subtitle is optional. The amount is unboxed as int, and the item id and
		// "spriteAnim" are read with ToString, so any missing entry throws.
		if (initHash_[commonWindow.subTitleKey_g] != null)
		{
			string subTitle = initHash_[commonWindow.subTitleKey_g].ToString();
			StringUtil.setTextToSpriteText(subTitle_, subTitle);
		}
		gemAmount_ = (int)initHash_[commonWindow.gemAmountKey_g];
		itemId_ = initHash_[commonWindow.itemIdKey_g].ToString();
		string sprite = initHash_["spriteAnim"].ToString();
		gemImage_.AnimName = animNames[sprite];
		// Assigning through the property rather than the field also refreshes gemPrice_ with the
		// amount formatted by StringUtil.ToSeparatorString.
		GemAmount = gemAmount_;
	}
	
	protected override void setText()
	{
		titleText_.Text = initHash_[commonWindow.titleKey_g].ToString();
		textText_.Text = initHash_[commonWindow.textKey_g].ToString();
		// When the text carries inline "RGBA(" colour markup, the base colour is forced to white
		// so the markup decides the colour.
		if(titleText_.text.Contains("RGBA(")){
			titleText_.Color = Color.white;
		}
		if(textText_.text.Contains("RGBA(")){
			textText_.Color = Color.white;
		}
		
		MessageTableAccessor mess = Singleton<MessageTableAccessor>.Instance;
		
		//いいえボタン（こちらが正式。下記は移行している段階ではずさないと見た目が崩れる
		buttonText_.Text = mess.getMessage("WindowMsg_No");
		// The older label is hidden; buttonTextTmp_ below is the visible "no" label.
		buttonText_.gameObject.SetActive(false);
		//BuyGemWithMana.OK.button.WindowMsg.3に新しく出てきたSpriteTextにいいえを入力
		buttonTextTmp_.Text = mess.getMessage("WindowMsg_No");
		//はいボタン
		buttonText2_.Text = mess.getMessage("WindowMsg_Yes");
	}
	
	/// <summary>
	/// The answer is the item id string, whereas useGem answers with the int amount and the yes/no
	/// handlers answer with "yes" or "no".
	/// </summary>
	private void useItem(){
		Hashtable result;
		result = new Hashtable();
		result.Add("ans", itemId_);
		toBackCallback_(result);
	}

	private void useGem(){
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		Hashtable result;
		result = new Hashtable();
		result.Add("ans", gemAmount_);
		toBackCallback_(result);
	}
	
	private void returnYesHash(){
		soundPlayer_.sePlay("nt_sys_000");
		Hashtable result;
		result = new Hashtable();
		result.Add("ans", "yes");
		toBackCallback_(result);
	}

	private void returnNoHash(){
		soundPlayer_.sePlay("nt_sys_001");
		Hashtable result;
		result = new Hashtable();
		result.Add("ans", "no");
		toBackCallback_(result);
	}

	public int GemAmount {
		get {
			return gemAmount_;
		}

		set {
			gemAmount_ = value;
			gemPrice_.Text = StringUtil.ToSeparatorString(gemAmount_);
		}
	}
	
	public void setPriceColor(Color color){
		gemPrice_.Color = color;
	}
	
	/// <summary>
	/// The cast expects a string answer. An item id answer compares false, but a gem answer holds
	/// an int and cannot be cast to string.
	/// </summary>
	public static bool isResultYes( Hashtable result )
	{
		if( null == result ) return false;
		if( false == result.ContainsKey("ans") ) return false;
		return( "yes" == (string)result["ans"] );
	}

	public static bool isResultNo( Hashtable result )
	{
		if( null == result ) return false;
		if( false == result.ContainsKey("ans") ) return false;
		return( "no" == (string)result["ans"] );
	}

	/// <summary>
	/// Cancel is signalled by a null result, not by any "ans" value.
	/// </summary>
	public static bool isResultCancel( Hashtable result )
	{
		return( null == result );
	}
}
