/*
 * Popup window that lists entries built from DragonDataContainer plus an extra remove entry, and
 * reports the picked id through a callback. The first call to open runs setup, which wires the
 * list and button handlers. Each call to open then shows the window by offsetting and scaling it,
 * and pushes close onto the Android back-key stack. Only the decision button reaches the callback,
 * through decide. Mask, close, cancel and back key just close.
 */
using UnityEngine;

using System;
using System.Collections.Generic;


public class PoliticSettingWindowAnimaSelect : MonoBehaviour 
{
	#region constant member
	/// <summary>
	/// Id of the extra remove entry; decide turns it into an empty string for the callback.
	/// </summary>
	const string unselectId_g = "unselect";
	#endregion
	#region serialize member
	[SerializeField] SpriteText title_;
	[SerializeField] SpriteText desc_;
	[SerializeField] SpriteText listDesc_;
	[SerializeField] UIButton yesButton_;
	[SerializeField] UIButton noButton_;
	[SerializeField] HeroSelectList heroList_;
	[SerializeField] UIButton closeButton_;
	[SerializeField] UIButton mask_;
	[SerializeField] GameObject removeObject_;
	#endregion
	#region member variable
	System.Action<string> callback_;
	/// <summary>
	/// Guards setup so handlers are registered only on the first open.
	/// </summary>
	bool isSetup_ = false;
	/// <summary>
	/// Empty means nothing is highlighted, so unSelect is skipped.
	/// </summary>
	string selectingId_ = string.Empty;
	Dictionary<string, UIListItemContainer> animaItems_;
	/// <summary>
	/// Handle from pushAndroidBackKeyAction, kept so close pops that same entry.
	/// </summary>
	int androidBackKeyActionId_;
	
	SoundPlayer soundPlayer_;
	#endregion
	public PoliticSettingWindowAnimaSelect(){}
	
	public void setup()
	{
		MessageTableAccessor accessor = Singleton<MessageTableAccessor>.Instance;
		
		title_.Text = accessor.getMessage("WindowMsg_540_Title");
		desc_.Text = accessor.getMessage("WindowMsg_540_Body");
		listDesc_.Text = accessor.getMessage("WindowMsg_540_Body2");
		noButton_.Text = accessor.getMessage("WindowMsg_Cancel");
		yesButton_.Text = accessor.getMessage("WindowMsg_Decision");
		
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
		
		removeObject_.GetComponentInChildren<SpriteText>().Text = accessor.getMessage ("SystemMsg_Remove");
		
		List<KeyValuePair<string, GameObject>> extList = new List<KeyValuePair<string, GameObject>>();
		extList.Add( new KeyValuePair<string, GameObject>(unselectId_g,removeObject_ ) );
		
		DragonDataContainer dragonData = Singleton<DragonDataContainer>.Instance;
		// Unselects the previous highlight before storing the new id, so at most one item stays
		// selected; the bool argument is ignored.
		heroList_.setup( dragonData , (string s, bool b)=>
		{
			soundPlayer_.sePlay("nt_sys_000");
			
			if(selectingId_.Length > 0)
			{
				heroList_.unSelect(selectingId_);
			}
			selectingId_ = s;
		}
		,false
		,extList
		,null
		); 
		
		mask_.SetInputDelegate( (ref POINTER_INFO ptr)=> { if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP) close();});
		closeButton_.SetInputDelegate((ref POINTER_INFO ptr)=>
		{ 
			if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP) 
			{
				soundPlayer_.sePlay("nt_sys_001");
				close();
			}
		});
		
		noButton_.SetInputDelegate((ref POINTER_INFO ptr)=>
		{ 
			if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP) 
			{
				soundPlayer_.sePlay("nt_sys_001");
				close();
			}
		});
		yesButton_.SetInputDelegate((ref POINTER_INFO ptr)=>
		{ 
			if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP) 
			{
				soundPlayer_.sePlay("nt_sys_000");
				decide();
			}
		});
		 
	}
	
	public void open(string nowSelectingAnimaId , System.Action<string> callback)
	{
		// Paired with the forward*100 offset and zero scale in close.
		this.transform.localPosition += Vector3.back*100;
		this.transform.localScale = Vector3.one;
		
		callback_ = callback;
		if(!isSetup_)
		{
			setup();
			isSetup_ = true;
		}
		
		selectingId_ = nowSelectingAnimaId;
		heroList_.decide(nowSelectingAnimaId);
		heroList_.setDefaultScrollIndexPosition();
		
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(close);
		
		soundPlayer_.sePlay("nt_sys_000");
	}
	
	void decide()
	{
		// close unselects the item but leaves selectingId_ intact, so the id is still available to
		// the callback.
		close();
		// Example: picking the remove entry gives the callback "", any other entry gives its id.
		if(selectingId_ == unselectId_g) callback_.Invoke(string.Empty);
		else callback_.Invoke(selectingId_);
	}
	void close()
	{
		if(selectingId_.Length >0)
		{
			heroList_.unSelect(selectingId_);
		}
		
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		this.transform.localPosition += Vector3.forward*100;
		this.transform.localScale = Vector3.zero;
	}
}
