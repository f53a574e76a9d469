/*
 * The first-run language settings window. It fills its labels from LoadingRoot messages and offers
 * three buttons: confirm, open the language list and open the voice list. Each button puts one
 * "result" entry into a fresh hash, passes the hash to the callback and destroys the window. The
 * caller decides what happens next from the values "langOk", "langList" or "voiceList".
 */
using UnityEngine;
using System;
using System.Collections;

public class loadingFirstLanguageSettingWindow : MonoBehaviour
{
	[SerializeField]	private	SpriteText			titleText_				= null;
	[SerializeField]	private	SpriteText			messageText_				= null;
	[SerializeField]	private	UIButton			button_					= null;
	[SerializeField]	private	SpriteText			langText_				= null;
	[SerializeField]	private	SpriteText			langMsgText_				= null;
	[SerializeField]	private	UIButton			langButton_				= null;
	[SerializeField]	private	SpriteText			voiceText_				= null;
	[SerializeField]	private	SpriteText			voiceMsgText_				= null;
	[SerializeField]	private	UIButton			voiceButton_			= null;
	
	/// <summary>
	/// Created again on every setup call. Each button adds the one "result" entry.
	/// </summary>
	private Hashtable callBackHash_;

	private Action<Hashtable> callback_;
	//==========================================================================
	// Å‰‚Éì‚éƒƒ\ƒbƒhB‰Šú‰»‚Æ‚©‚ğ‚â‚é‚Ì‚ÉˆÓ–¡‚Í‚ ‚é‚Ì‚©‚Ë
	//==========================================================================
	public void setup(Action<Hashtable> callback)
	{
		callBackHash_ = new Hashtable();
		callback_ = callback;
        setText();

		HudUtil.setButtonDelegate(button_, "nt_sys_001", selectEnd, false);
		HudUtil.setButtonDelegate(langButton_, "nt_sys_001", openLangSelectWindow, false);
		HudUtil.setButtonDelegate(voiceButton_, "nt_sys_001", openVoiceSelectWindow, false);
	}


	
	/// <summary>
	/// Reports "langList" so the caller can open the language selection.
	/// </summary>
	private void openLangSelectWindow() 
	{
        callBackHash_.Add("result", "langList");

        endCallBack();
	}
	private void openVoiceSelectWindow()
	{
		callBackHash_.Add("result", "voiceList");
		
		endCallBack();
	}
	private void selectEnd()
	{
		// XvgÅ‰‚Ìß³ì‚Á‚½‚ ‚Æ¶Àí  
      
        callBackHash_.Add("result", "langOk");
    
        endCallBack();
	}

    /// <summary>
    /// Shared by all three buttons: hand over the hash, then remove the window.
    /// </summary>
    private void endCallBack() 
	{
		callback_(callBackHash_);
		Destroy(gameObject);
	}


	private void setText()
	{
        LoadingRoot root = ServiceLocator<LoadingRoot>.Instance as LoadingRoot;

		titleText_.Text = root.getMessage("language_setting_WindowTitle");
		messageText_.Text = root.getMessage("language_setting_WindowText");
		button_.Text = root.getMessage("languageSelectWindowBtn");
		
		langText_.Text = root.getMessage("language_setting_WindowSubTitle1");
		langMsgText_.Text = root.getMessage("language_setting_WindowBody1");
		
		voiceText_.Text = root.getMessage("language_setting_WindowSubTitle2");
		voiceMsgText_.Text = root.getMessage("language_setting_WindowBody2");

		// The language button shows the current language name from the message table.
		langButton_.Text = root.getMessage("selectedLanguage");

		Configs config = ServiceLocator < Configs>.Instance as Configs;
		string voiceLocale = config.VoiceLanguage;
		System.Globalization.TextInfo textInfo = ServiceLocator<Configs>.Instance.CurrentCulture.TextInfo;
		 // The message key is built from the title-cased voice locale. Example: VoiceLanguage "ja"
		 // looks up "languageVoiceNameJa".
		 string voiceCodeLang = ServiceLocator<LoadingRoot>.Instance.getMessage("languageVoiceName" + textInfo.ToTitleCase(voiceLocale));

		voiceButton_.Text = voiceCodeLang;

	}
}
