/*
 * Builds a language picker window from a settings hash and closes it through one of two paths.
 * setup reads the list type, labels and flags, wires the buttons, then fills the scroll list with
 * one LanguageListItem per supported text or voice language, marking the current setting. Each
 * row's tap records the choice in selectedLanguage_ and refreshes every row's state. Confirming
 * writes a changed choice to Configs and reports {"ans":"ok"}, while close, back or mask report
 * null, and both then destroy the window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class LanguageSelectWindow : MonoBehaviour {
	public static readonly string buttonTextKey_g = "buttonText";
	public static readonly string backButtonTextKey_g = "backButtonText";
	public static readonly string maskEnableKey_g = "maskEnable";
	/// <summary>
	/// Keys read from the hash passed to setup; listTypeKey_g should hold one of the ListType
	/// values, otherwise the window closes at once.
	/// </summary>
	public static readonly string listTypeKey_g = "listType";

	[SerializeField]
	private SpriteText titleText_;
	[SerializeField]
	private UIButton button_;
	[SerializeField]
	private GameObject buttonMovePos_;
	[SerializeField]
	private UIButton backButton_;
	[SerializeField]
	private UIButton closeButton_;
	[SerializeField]
	private UIButton maskButton_;

	[SerializeField]
	private UIScrollList scrollList_;
	[SerializeField]
	private ScrollListSlider slider_;

	private Action<Hashtable> endCallback_ = null;
	private string type;
	
	private string selectedLanguage_      = string.Empty;
	private string defaultSelectedLanguage_ = string.Empty;

	public static class ListType {
		public const string text  = "langText";
		public const string voice = "langVoice";
	}

	public void setup(Hashtable initHash, Action<Hashtable> endCallback) {
		HashAccessor ha = new HashAccessor(initHash);
		if (endCallback != null) {
			this.endCallback_ = endCallback;
		} else {
			// An empty lambda replaces a null callback so later calls to endCallback_ need no null
			// check.
			this.endCallback_ = (hash) => {}; /* 何もしない */
		}
		HudUtil.setButtonDelegate(this.button_, "nt_sys_000", returnHash);
		this.type = ha.getString(listTypeKey_g);
		this.titleText_.Text = ha.getString(commonWindow.titleKey_g);
		this.button_.Text = ha.getString(buttonTextKey_g);
		this.backButton_.Text = ha.getString(backButtonTextKey_g);
		if (this.titleText_.text.Contains ("RGBA(")) {
			titleText_.Color = ColorTmp.White;
		}

		bool isMaskEnable = ha.getBool(maskEnableKey_g, true);
		this.maskButton_.gameObject.SetActive(isMaskEnable);
		
		bool isBackButtonEnable = ha.getBool(commonWindow.backButtonEnableKey_g, true);
		if (isBackButtonEnable) {
			this.closeButton_.gameObject.SetActive(true);
			HudUtil.setButtonDelegate(this.closeButton_, "nt_sys_001", returnCloseHash);
			HudUtil.setButtonDelegate(this.maskButton_, "nt_sys_001", returnCloseHash);
			HudUtil.setButtonDelegate(this.backButton_, "nt_sys_001", returnCloseHash);
			// With the back button shown, the confirm button moves to the position of
			// buttonMovePos_.
			this.button_.transform.localPosition = this.buttonMovePos_.transform.localPosition;
		} else {
			this.closeButton_.gameObject.SetActive(false);
			this.backButton_.gameObject.SetActive(false);
		}

		var configs = ServiceLocator<Configs>.Instance;
		var languages = new List<string>();

		switch (this.type) {
		case ListType.text:
			languages = Configs.supportLanguages_g;
			selectedLanguage_ = configs.DispLanguage;
			break;
		case ListType.voice:
			languages = Configs.supportVoiceLanguages_g;
			selectedLanguage_ = configs.VoiceLanguage;
			break;
		// An unknown type closes the window with a null result; languages stays empty, so no rows
		// are added.
		default:
			this.returnCloseHash();
			break;
		}
		
		// The starting value is kept so returnHash writes to Configs only when the user picked a
		// different language.
		defaultSelectedLanguage_ = this.selectedLanguage_;



		var prefab = SceneResources.load<GameObject> ("languageListItem");
		foreach (string language in languages) {
			var item = Instantiate(prefab) as GameObject;
			var listiItem = item.GetComponent<LanguageListItem>();

			var name = this.getLanguageName(language);

			listiItem.setup(language, name,
			                this.defaultSelectedLanguage_ == language,
			                (lang) => {
								this.selectedLanguage_ = lang;
								// Every row is refreshed, so only rows whose code matches the new
								// choice end up ACTIVE.
								for (int i = 0; i < this.scrollList_.Count; i++) {
									var face = this.scrollList_.GetItem(i);
									var listItem = face.gameObject.GetComponent<LanguageListItem>();
									listItem.setSelectable(this.selectedLanguage_);
								}
							});
			this.scrollList_.AddItem(item);
		}

		// The slider is recalculated only after all rows have been added.
		this.slider_.calcSize ();
	}

	/// <summary>
	/// Looks up a display name by message key: the prefix for the list type plus the code
	/// title-cased with the current culture, so "en" in a text list becomes "languageNameEn";
	/// unknown types give an empty string.
	/// </summary>
	private string getLanguageName(string code)
	{
		var cultureInfo = ServiceLocator<Configs>.Instance.CurrentCulture;
		var textInfo = cultureInfo.TextInfo;

		var name = string.Empty;
		switch (this.type) {
		case ListType.text:
			name = ServiceLocator<LoadingRoot>.Instance.getMessage ("languageName" + textInfo.ToTitleCase (code));
			break;
		case ListType.voice:
			name = ServiceLocator<LoadingRoot>.Instance.getMessage ("languageVoiceName" + textInfo.ToTitleCase (code));
			break;
		default:
			name = String.Empty;
			break;
		}
		return name;
	}

	private void returnHash() {
		var configs = ServiceLocator<Configs>.Instance;
		if (this.defaultSelectedLanguage_ != this.selectedLanguage_) {
			switch (type) {
			case ListType.text:
				configs.changeDispLanguage(this.selectedLanguage_);
				break;
			case ListType.voice:
				configs.changeVoiceLanguage(this.selectedLanguage_);
				break;
			default:
				this.returnCloseHash();
				break;
			}
		}

		var hash = new Hashtable();
		hash.Add ("ans", "ok");
		this.endCallback_ (hash);
		UnityEngine.Object.Destroy (this.gameObject);
	}

	private void returnCloseHash() {
		this.endCallback_ (null);
		UnityEngine.Object.Destroy (this.gameObject);
	}
}
