/*
 * Builds and runs a settings screen, mostly sound and device options. onStart must be iterated as
 * a coroutine: it hides the toggle buttons, fills labels from the message table and loads the
 * current volumes into the sliders. It then yields once and, on resuming, wires every handler and
 * appends the setting items to pushScrollList_ in display order. Slider moves are cached in the
 * volume fields and pushed to SoundPlayer and PlayerPrefs. Resolution changes, cache clearing and
 * language changes send all user options through RpcQueue and restart the game from the server
 * response.
 */
using UnityEngine;
using System.Collections;


public class SoundSetting : MonoBehaviour
{
	private const int NormalOff = 1;
	private const int NormalOn = 0;
	private const int HighOff = 3;
	private const int HighOn = 2;

	//start
	public IEnumerator onStart(Hashtable initHash)
	{
		MessageTableAccessor message_accessor = Singleton<MessageTableAccessor>.Instance;
		Configs configs = ServiceLocator<Configs>.Instance;

		// Every resolution button starts hidden; the block near the end shows only the pair that
		// matches the current AssetResolution.
		for(int i = 0; i < btnArray_.Length; i++)
		{
			btnArray_[i].gameObject.SetActive(false);
		}
		screenSetting_.gameObject.SetActive(false);
		energySetting_.gameObject.SetActive(false);
		lobiRecBtn_.gameObject.SetActive(false);


		//ボタンの設定
		btnArray_[1].Text = message_accessor.getMessage("SystemMsg_ScreenButton2");
		btnArray_[0].Text = message_accessor.getMessage("SystemMsg_ScreenButton2");
		btnArray_[3].Text = message_accessor.getMessage("SystemMsg_ScreenButton1");
		btnArray_[2].Text = message_accessor.getMessage("SystemMsg_ScreenButton1");

		// Energy buttons come in same-label pairs (0/1, 2/3, 4/5). The even index is a tappable
		// choice and the odd index marks the current mode.
		EnergybtnArray_[0].Text = message_accessor.getMessage("SystemMsg_EnergyButton0");
		EnergybtnArray_[1].Text = message_accessor.getMessage("SystemMsg_EnergyButton0");
		EnergybtnArray_[2].Text = message_accessor.getMessage("SystemMsg_EnergyButton1");
		EnergybtnArray_[3].Text = message_accessor.getMessage("SystemMsg_EnergyButton1");
		EnergybtnArray_[4].Text = message_accessor.getMessage("SystemMsg_EnergyButton2");
		EnergybtnArray_[5].Text = message_accessor.getMessage("SystemMsg_EnergyButton2");

		screenSetting_.TitleText = message_accessor.getMessage("SystemMsg_ScreenSetting");

		DefinesTableAccessor definesTable = Singleton<DefinesTableAccessor>.Instance;

		// Table values are scaled by 0.01, so a stored 80 becomes a volume of 0.8. These defaults
		// are used only by toDefault; the sliders start from the player's current volumes.
		bgmDefaultValue_ = definesTable.getValue("bgmDefaultVolume") * 0.01f;
		seDefaultValue_ = definesTable.getValue("seDefaultVolume") * 0.01f;	
		voiceDefaultValue_ = definesTable.getValue("seDefaultVolume") * 0.01f;

		//BGM,SE,Voice設定
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;

		bgmVol_ = soundPlayer_.BGMVolume;
		seVol_ = soundPlayer_.SeVolume;
		voiceVol_ = soundPlayer_.VoiceVolume;
		bgmSlider_.defaultValue = bgmVol_;
		seSlider_.defaultValue = seVol_;
		voiceSlider_.defaultValue = voiceVol_;

		// This is the same singleton as message_accessor; both names are used below.
		MessageTableAccessor message_accesor = Singleton<MessageTableAccessor>.Instance;
		headerText_.Text = message_accesor.getMessage("SystemMsg_SoundSettingInfo");
		bgmText_.Text = message_accesor.getMessage("SystemMsg_BGM_label");
		seText_.Text = message_accesor.getMessage("SystemMsg_SE_label");
		voiceText_.Text = message_accesor.getMessage("SystemMsg_VOICE_label");

		// Only a German display gets the header scaled down to 0.85. For other languages the scale
		// comes from getScale with no matching entry.
		localizeTextScale.LangScale[] headerScales = new localizeTextScale.LangScale[] { new localizeTextScale.LangScale("de", 0.85f) };
		headerText_.transform.localScale = localizeTextScale.Instance.getScale(headerScales, headerText_.transform);

		// Everything below runs only after the coroutine resumes on a later frame. Until then,
		// slider moves, taps and tab changes have no handlers.
		yield return null;

		bgmSlider_.SetValueChangedDelegate((obj) => updateBgmVol());
		seSlider_.SetValueChangedDelegate((obj) => updateSeVol());
		voiceSlider_.SetValueChangedDelegate((obj) => updateVoiceVol());
		// The SE preview plays on release, so the player hears the new level once, after dragging
		// ends.
		seSlider_.SetInputDelegate(
			(ref POINTER_INFO ptr) =>
			{
				//SEのプレビュー
				if(ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE)
				{
					soundPlayer_.sePlay("nt_sys_001");
				}
			});

		soundTab_.SetValueChangedDelegate(
			(obj) =>
			{
				// The radio tab's change callback can fire when it is cleared as well, so only the
				// switch to true refreshes the header.
				if(soundTab_.Value == true)
				{
					soundPlayer_.sePlay("nt_sys_000");
					SoundHeader();
				}
			});


		// Button 1 is visible in the "N" state and switches to "L". A null result, or any "ans"
		// other than "yes" (a missing key reads as "no"), leaves the buttons and config untouched.
		btnArray_[1].SetInputDelegate((ref POINTER_INFO ptr) =>
		                              {
			if(ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
				return;

			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

			commonWindow.pushYesNoWindow(
				message_accessor.getMessage("WindowMsg_254_Title"),
				message_accessor.getMessage("WindowMsg_254_Body"),
				null,
				(Hashtable resResult) =>
				{
					if(resResult == null)
						return;
					HashAccessor accesor = new HashAccessor(resResult);
					string ResultMsg = accesor.getString("ans", "no");
					if("yes" == ResultMsg)
					{
						btnArray_[1].gameObject.SetActive(false);
						btnArray_[0].gameObject.SetActive(true);
						btnArray_[2].gameObject.SetActive(false);
						btnArray_[3].gameObject.SetActive(true);
						// The new resolution is stored before sending, but the restart only
						// happens inside the server responder, after the player dismisses the OK
						// window.
						ServiceLocator<Configs>.Instance.AssetResolution = "L";

						sendAllOptionsToServer(
							(object result) =>
							{
								commonWindow.pushOneButtonWindow(
									message_accessor.getMessage("WindowMsg_255_Title"),
									message_accessor.getMessage("WindowMsg_255_Body"),
									"OK",
									null,
									(Hashtable obj) =>
									{
										ServiceLocator<GameRestarter>.Instance.restartNoNotification(true);
									}
								);
							});
					}

					return;
				});
		});
		// This mirrors button 1: button 3 is visible in the "L" state and switches to "N", with
		// the same confirm, send and restart sequence.
		btnArray_[3].SetInputDelegate((ref POINTER_INFO ptr) =>
		                              {
			if(ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
				return;

			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

			commonWindow.pushYesNoWindow(
				message_accessor.getMessage("WindowMsg_254_Title"),
				message_accessor.getMessage("WindowMsg_254_Body"),
				null,
				(Hashtable resResult) =>
				{
					if(resResult == null)
						return;
					HashAccessor accesor = new HashAccessor(resResult);
					string ResultMsg = accesor.getString("ans", "no");
					if("yes" == ResultMsg)
					{
						btnArray_[3].gameObject.SetActive(false);
						btnArray_[2].gameObject.SetActive(true);
						btnArray_[0].gameObject.SetActive(false);
						btnArray_[1].gameObject.SetActive(true);
						ServiceLocator<Configs>.Instance.AssetResolution = "N";

						sendAllOptionsToServer(
							(object result) =>
							{
								commonWindow.pushOneButtonWindow(
									message_accessor.getMessage("WindowMsg_255_Title"),
									message_accessor.getMessage("WindowMsg_255_Body"),
									"OK",
									null,
									(Hashtable obj) =>
									{
										ServiceLocator<GameRestarter>.Instance.restartNoNotification(true);
									}
								);
							});
					}

					return;
				});
		});

		for(int i = 0; i < EnergybtnArray_.Length; i++)
		{
			EnergybtnArray_[i].gameObject.SetActive(false);
		}

		energySetting_.TitleText = message_accesor.getMessage("SystemMsg_EnergySettingInfo");
		energySetting_.Text = message_accesor.getMessage("SystemMsg_EnergySettingDetail");

		// Each mode shows exactly three buttons: its own odd marker plus the even buttons of the
		// other two modes. For example, Middle shows 3, 0 and 4. A mode not listed here leaves all
		// six hidden.
		var mode = configs.BatteryModeSetting;
		switch( mode )
		{
		case Configs.BatteryMode.High :
			EnergybtnArray_[5].gameObject.SetActive(true);
			EnergybtnArray_[0].gameObject.SetActive(true);
			EnergybtnArray_[2].gameObject.SetActive(true);
			break;
		case Configs.BatteryMode.Middle :
			EnergybtnArray_[3].gameObject.SetActive(true);
			EnergybtnArray_[0].gameObject.SetActive(true);
			EnergybtnArray_[4].gameObject.SetActive(true);
			break;
		case Configs.BatteryMode.Low :
			EnergybtnArray_[1].gameObject.SetActive(true);
			EnergybtnArray_[2].gameObject.SetActive(true);
			EnergybtnArray_[4].gameObject.SetActive(true);
			break;
		}

		// Taps on 0, 2 and 4 select Low, Middle and High, re-applying the same three-of-six layout
		// as the switch above. The mode is only written to configs and is not sent to the server
		// here.
		EnergybtnArray_[0].SetInputDelegate((ref POINTER_INFO ptr) =>
		                                    {
			if(ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
				return;

			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
			EnergybtnArray_[1].gameObject.SetActive(true);
			EnergybtnArray_[0].gameObject.SetActive(false);
			EnergybtnArray_[2].gameObject.SetActive(true);
			EnergybtnArray_[3].gameObject.SetActive(false);
			EnergybtnArray_[4].gameObject.SetActive(true);
			EnergybtnArray_[5].gameObject.SetActive(false);
			configs.BatteryModeSetting = Configs.BatteryMode.Low;
		});

		EnergybtnArray_[2].SetInputDelegate((ref POINTER_INFO ptr) =>
		                                    {
			if(ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
				return;

			EnergybtnArray_[3].gameObject.SetActive(true);
			EnergybtnArray_[2].gameObject.SetActive(false);
			EnergybtnArray_[0].gameObject.SetActive(true);
			EnergybtnArray_[1].gameObject.SetActive(false);
			EnergybtnArray_[4].gameObject.SetActive(true);
			EnergybtnArray_[5].gameObject.SetActive(false);
			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
			configs.BatteryModeSetting = Configs.BatteryMode.Middle;
		});

		EnergybtnArray_[4].SetInputDelegate((ref POINTER_INFO ptr) =>
		                                    {
			if(ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
				return;

			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
			EnergybtnArray_[5].gameObject.SetActive(true);
			EnergybtnArray_[4].gameObject.SetActive(false);
			EnergybtnArray_[0].gameObject.SetActive(true);
			EnergybtnArray_[1].gameObject.SetActive(false);
			EnergybtnArray_[2].gameObject.SetActive(true);
			EnergybtnArray_[3].gameObject.SetActive(false);
			configs.BatteryModeSetting = Configs.BatteryMode.High;
		});

		// The order of AddItem calls sets the order of items in the scroll list.
		pushScrollList_.AddItem(energySetting_.gameObject);

		// When the "N" asset resolution is unsupported, both pairs stay hidden. A resolution other
		// than "L" or "N" also hides both pairs and leaves screenSetting_.Text unchanged.
		if(configs.IsSupportAssetResolutionN == true)
		{
			string resolution = configs.AssetResolution;

			if(resolution == "L")
			{
				btnArray_[0].gameObject.SetActive(true);
				btnArray_[3].gameObject.SetActive(true);
				screenSetting_.Text = message_accessor.getMessage("SystemMsg_ScreenSetting_Detail2");
			}
			else if(resolution == "N")
			{
				btnArray_[2].gameObject.SetActive(true);
				btnArray_[1].gameObject.SetActive(true);
				screenSetting_.Text = message_accessor.getMessage("SystemMsg_ScreenSetting_Detail1");
			}
		}
		else
		{
			screenSetting_.Text = message_accessor.getMessage("SystemMsg_SettingNotCovered");
		}

		pushScrollList_.AddItem(screenSetting_.gameObject);

		var loading = ServiceLocator<LoadingRoot>.Instance;
		loading.setupMsgTable();
		// prevLang_ holds the display language as of onStart. The language windows compare against
		// it and restore it when the player backs out.
		prevLang_ = configs.DispLanguage;

		if (Singleton<DefinesTableAccessor>.Instance.getValueBool("languageChangeEnable")) {
			langSetting_.TitleText = message_accesor.getMessage("SystemMsg_LanguageSetting");
			langSetting_.Text = message_accesor.getMessage("SystemMsg_LanguageSetting_Detail");
			langBtnText_.Text = loading.getMessage("selectedLanguage");
			HudUtil.setButtonDelegate(langBtn_, "nt_sys_000",
			() =>
			{
				showChangeLangWindow();
			},
			false);

			pushScrollList_.AddItem(langSetting_.gameObject);
		}
		else {
			langSetting_.gameObject.SetActive(false);
		}

		// The voice item is gated by the same define flag as the language item, so both appear or
		// are hidden together.
		if (Singleton<DefinesTableAccessor>.Instance.getValueBool("languageChangeEnable")) {
			voiceSetting_.TitleText = message_accesor.getMessage("SystemMsg_voice_setting_title");
			voiceSetting_.Text = message_accesor.getMessage("SystemMsg_voice_setting_text");
			setVoiceButtonText();
			HudUtil.setButtonDelegate(voiceBtn_, "nt_sys_000",
			() =>
			{
				showChangeVoiceWindow();
			},
			false);

			pushScrollList_.AddItem(voiceSetting_.gameObject);
		}
		else {
			voiceSetting_.gameObject.SetActive(false);
		}

		//lobi関連
		var recordManager = ServiceLocator<RecordManager>.Instance;
		// The recording item is added whenever the manager is enabled. On unsupported systems it
		// shows only the not-covered text and has no switch.
		if( recordManager.IsEnable )
		{
			lobiRecBtn_.TitleText = message_accesor.getMessage("SystemMsg_RecordSetting");
			//OSバージョンチェック
			if( !recordManager.IsSupported() )
			{
				//ボタンの非活性化
				for(int i = 0; i < lobiRecBtn_.btnArray_.Length; i++)
				{
					lobiRecBtn_.btnArray_[i].gameObject.SetActive(false);
				}
				//v3.6.4で対応外OSでのメッセージ変更修正
				lobiRecBtn_.Text = message_accesor.getMessage("SystemMsg_SettingNotCovered");
			}
			else
			{
				//ボタンの活性化
				lobiRecBtn_.bSwOn = ServiceLocator<RecordManager>.Instance.IsUseRecord;
				lobiRecBtn_.Setup();
				lobiRecBtn_.Text = message_accesor.getMessage("SystemMsg_RecordSetting_Detail");
				
				lobiRecBtn_.onPushSw += ( PushOrGemSettingListItem in_item, bool in_bSwOn) =>
				{
					recordManager.IsUseRecord = in_bSwOn;

					// Turning recording off while capture runs also resets the HUD start/stop
					// buttons, so they match the stopped state.
					if(!in_bSwOn && recordManager.IsPlay)
					{
						HudMain.Instance.Generic.LobiRecStart.gameObject.SetActive(true);
						HudMain.Instance.Generic.LobiRecStop.gameObject.SetActive(false);
						recordManager.StopCapturing();
					}

					// The switch state is also kept locally as 1 or 0 under "isLobiUsed".
					PlayerPrefs.SetInt("isLobiUsed", in_bSwOn ? 1 : 0);
				};
			}
		
			pushScrollList_.AddItem(lobiRecBtn_.gameObject);
		}


		var user = UserDataHolder.Own;
		int nestGrade = user.HomeMap.NestGrade;

		bgmSelect_.TitleText 
			= message_accesor.getMessage("SystemMsg_BGM_Title");

		// BGM selection unlocks at nest grade 10. At grade 9 the alternate body text is shown and
		// the button is hidden.
		bool grade_limit = nestGrade >= 10;
		if (grade_limit)
		{
			bgmSelect_.Text = message_accesor.getMessage("SystemMsg_BGM_body");
			bgmBtnText_.Text = message_accesor.getMessage("SystemMsg_language_change_button");
			HudUtil.setButtonDelegate(bgmBtn_, "nt_sys_000",
				() =>
				{
					showChangeBgmWindow();
				},
				false);
		}
		else
		{
			bgmSelect_.Text = message_accesor.getMessage("SystemMsg_BGM_body_2");
			bgmBtn_.gameObject.SetActive(false);
		}


		pushScrollList_.AddItem(bgmSelect_.gameObject);


		bgmAndSESetting_.TitleText = message_accesor.getMessage("SystemMsg_MusicSetting");
		bgmAndSESetting_.Text = 
			message_accesor.getMessage("SystemMsg_MusicInfo");

		pushScrollList_.AddItem(bgmAndSESetting_.gameObject);

		cacheSetting_.TitleText = message_accesor.getMessage("SystemMsg_CacheSetting");
		cacheSetting_.Text = message_accesor.getMessage("SystemMsg_CacheSettingInfo");

		// The cache button is wired only when the item has a button array; otherwise it appears as
		// text only.
		if (cacheSetting_.btnArray_ != null)
		{
			cacheSetting_.btnArray_[0].transform.FindChild("nestFont").GetComponent<SpriteText>().Text =
				message_accesor.getMessage("SystemMsg_CacheBtn");

			cacheSetting_.btnArray_[0].SetInputDelegate((ref POINTER_INFO ptr) =>
			{
				if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
					return;
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				commonWindow.pushYesNoWindow(
					message_accessor.getMessage("WindowMsg_354_Title"),
					message_accessor.getMessage("WindowMsg_354_Body"),
					null,
					(Hashtable res) =>
					{
						// Only a yes continues. The flush flag, Save, GC and restart all run
						// inside the responder, after the options have been sent.
						if (commonWindow_ContentYesNo.isResultYes(res) == false)
							return;
						sendAllOptionsToServer((object result) =>
						{
							PlayerPrefs.SetInt("AssetFlush", 1);
							// PlayerPrefs.Save writes the "AssetFlush" flag to disk before
							// restartNoNotification runs.
							PlayerPrefs.Save();
							System.GC.Collect();
							ServiceLocator<GameRestarter>.Instance.restartNoNotification(true);
						});
					},
					0f);
			});
		}

		//vibration設定
		vibeBtn_.TitleText = message_accesor.getMessage("SystemMsg_VibrationSetting");

		if (NestUtil.isSupportVibrate())
		{
			//バイブ設定ボタン
			vibeBtn_.bSwOn = configs.EnableVibrateSetting;
			vibeBtn_.Setup();
			vibeBtn_.Text = message_accesor.getMessage("SystemMsg_VibrationSettingInfo");

			// Turning vibration on gives one immediate vibration as feedback; turning it off only
			// stores the setting.
			vibeBtn_.onPushSw += (PushOrGemSettingListItem in_item, bool in_bSwOn) =>
			{
				configs.EnableVibrateSetting = in_bSwOn;
				if (in_bSwOn)
				{
					NestUtil.Vibrate(1f);
				}
			};
		}
		else
		{
			//バイブ設定ボタンの非表示化
			for (int i = 0; i < vibeBtn_.btnArray_.Length; ++i)
			{
				vibeBtn_.btnArray_[i].gameObject.SetActive(false);
			}
			vibeBtn_.Text = message_accesor.getMessage("SystemMsg_SettingNotCovered");
		}

		pushScrollList_.AddItem(vibeBtn_.gameObject);
		pushScrollList_.AddItem(cacheSetting_.gameObject);


		//自動俺ツアー進行機能実装
		copyMapSetting_.TitleText = message_accesor.getMessage("SystemMsg_copy_setting");
		copyMapSetting_.Text = message_accesor.getMessage("SystemMsg_copy_setting_desc");
		// copyMap_ is stored as 1 or 0 and is changed only locally. It reaches the server with the
		// next full options send, which includes notificationOptions_.
		copyMapSetting_.bSwOn = UserDataHolder.Own.Setting.notificationOptions_.copyMap_ == 1;
		copyMapSetting_.Setup();
		copyMapSetting_.onPushSw += (PushOrGemSettingListItem in_item, bool in_bSwOn) =>
		{
			UserDataHolder.Own.Setting.notificationOptions_.copyMap_ = in_bSwOn == true ? 1 : 0;
		};
		pushScrollList_.AddItem(copyMapSetting_.gameObject);

		// This runs after every AddItem call, so the size is computed from the complete list.
		sliderObject_.calcSize();
	}

	/// <summary>
	/// Remembers the playing BGM before opening the list. A non-null result keeps the new choice; a
	/// null result, which is the back path, restores prevBgm.
	/// </summary>
	void showChangeBgmWindow()
	{
		var configs = ServiceLocator<Configs>.Instance;
		string prevBgm = configs.playingBgmName;

		commonWindow.pushBgmSelectList(null, (hash) =>
		{
			if (hash != null)
			{
				return;
			}
			//戻るで音楽変更ウインドウを抜けるときはbgm元のbgmに戻す
			configs.changeBgm(prevBgm);
		});

	}

	/// <summary>
	/// Opens the shared language window in text mode ("langText") as a child of this object, 15
	/// units in front of the main camera along z. On a non-null result it asks for confirmation
	/// only when configs.DispLanguage now differs from prevLang_. On a null result it restores
	/// prevLang_ with false as the second argument.
	/// </summary>
	void showChangeLangWindow()
	{
		var configs = ServiceLocator<Configs>.Instance;
		var loading = ServiceLocator<LoadingRoot>.Instance;
		loading.setupMsgTable();
		MessageTableAccessor message_accessor = Singleton<MessageTableAccessor>.Instance;

		Hashtable prevHash = new Hashtable();
		prevHash.Add(commonWindow.titleKey_g, loading.getMessage("language_setting_WindowSubTitle1"));
		prevHash.Add(LanguageSelectWindow.buttonTextKey_g, loading.getMessage("languageSelectWindowBtn"));
		prevHash.Add(LanguageSelectWindow.backButtonTextKey_g, message_accessor.getMessage("SystemMsg_MasterStage_Ranking_Back"));
		prevHash.Add(commonWindow.backButtonEnableKey_g, true);
		prevHash.Add(LanguageSelectWindow.maskEnableKey_g, true);
		prevHash.Add(LanguageSelectWindow.listTypeKey_g, "langText");

		var obj = Object.Instantiate(SceneResources.load<GameObject> ("languageSelectWindow"));
		obj.transform.parent = transform;
		obj.transform.position = Camera.main.transform.position + new Vector3(0, 0, 15);
		var window = obj.GetComponent<LanguageSelectWindow>();
		window.setup(prevHash, (hash) =>
		{
			if (hash != null)
			{
				if (prevLang_ != configs.DispLanguage)
				{
					//言語選択を再表示させない
					showChangeLangConfirmWindow(configs.DispLanguage);
				}
				return;
			}
			//戻るで言語変更ウインドウを抜けるときは現状の言語に戻す
			configs.changeDispLanguage(prevLang_, false);
		});
	}

	/// <summary>
	/// A yes stores the chosen code in notificationOptions_ and sends all options. The server
	/// response then applies the language with true and restarts. Any other answer restores
	/// prevLang_, so the preview from the selection window is undone.
	/// </summary>
	void showChangeLangConfirmWindow(string langCode)
	{
		MessageTableAccessor message_accessor = Singleton<MessageTableAccessor>.Instance;
		var configs = ServiceLocator<Configs>.Instance;
		commonWindow.pushYesNoWindow(
			message_accessor.getMessage("WindowMsg_542_Title"),
			message_accessor.getMessage("WindowMsg_542_Body"),
			null,
			(Hashtable obj) =>
			{
				if (commonWindow_ContentYesNo.isResultYes(obj))
				{
					var setting = UserDataHolder.Own.Setting;
					setting.notificationOptions_.language_ = configs.getLangCodeFromString(langCode);
					ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
					{
						WebApiClient client = (WebApiClient)sender;
						client.setAllOptioins(setting.notificationOptions_.createSendHash()
							, setting.paymentOptions_.createSendHash()
							, setting.createLocalOptionsSendHash()
							, (result) =>
						{
							//後にGameRestarter使うのでここで言語は切り替えておく
							configs.changeDispLanguage(configs.DispLanguage, true);
							//強制的に再起動
							ServiceLocator<GameRestarter>.Instance.restartNoNotification(true);
						});
					});
					return;
				}
				//戻る時は現状の言語に戻す
				configs.changeDispLanguage(prevLang_, false);
			});
	}

	/// <summary>
	/// Uses the same window in voice mode ("langVoice"). There is no back-path revert here: every
	/// result re-applies configs.VoiceLanguage with true and refreshes the button label.
	/// </summary>
	void showChangeVoiceWindow()
	{
		var configs = ServiceLocator<Configs>.Instance;
		MessageTableAccessor message_accessor = Singleton<MessageTableAccessor>.Instance;
		var loading = ServiceLocator<LoadingRoot>.Instance;
		loading.setupMsgTable();

		Hashtable prevHash = new Hashtable();
		prevHash.Add(commonWindow.titleKey_g, loading.getMessage("language_setting_WindowSubTitle2"));
		prevHash.Add(LanguageSelectWindow.buttonTextKey_g, loading.getMessage("languageSelectWindowBtn"));
		prevHash.Add(LanguageSelectWindow.backButtonTextKey_g, message_accessor.getMessage("SystemMsg_MasterStage_Ranking_Back"));
		prevHash.Add(commonWindow.backButtonEnableKey_g, true);
		prevHash.Add(LanguageSelectWindow.maskEnableKey_g, true);
		prevHash.Add(LanguageSelectWindow.listTypeKey_g, "langVoice");

		var obj = Object.Instantiate(SceneResources.load<GameObject> ("languageSelectWindow"));
		obj.transform.parent = transform;
		obj.transform.position = Camera.main.transform.position + new Vector3(0, 0, 15);
		var window = obj.GetComponent<LanguageSelectWindow>();
		window.setup(prevHash, (hash) =>
		{
			configs.changeVoiceLanguage(configs.VoiceLanguage, true);
			setVoiceButtonText();
		});
	}

	/// <summary>
	/// Builds the message key from the title-cased voice code; for example, "ja" becomes
	/// "languageVoiceNameJa". Title-casing uses the current culture's TextInfo.
	/// </summary>
	void setVoiceButtonText()
	{
		var configs = ServiceLocator<Configs>.Instance;
		string langCode = configs.VoiceLanguage;
		var textInfo = ServiceLocator<Configs>.Instance.CurrentCulture.TextInfo;
		var loading = ServiceLocator<LoadingRoot>.Instance;
		string langText = loading.getMessage("languageVoiceName" + textInfo.ToTitleCase(langCode));
		voiceBtn_.spriteText.Text = langText;
	}


	/// <summary>
	/// BGM音量を更新
	/// </summary>
	void updateBgmVol()
	{
		// Writes only when the slider differs from the cached value, which skips redundant
		// SoundPlayer updates and PlayerPrefs writes. The same pattern applies to SE and voice
		// below.
		if (bgmVol_ != bgmSlider_.Value)
		{
			bgmVol_ = bgmSlider_.Value;
			soundPlayer_.BGMVolume = bgmVol_;

			PlayerPrefs.SetFloat(SoundPlayer.BGMVolumeKey_g, bgmVol_);
		}
	}

	/// <summary>
	/// SE音量を更新
	/// </summary>
	void updateSeVol()
	{
		if (seVol_ != seSlider_.Value)
		{
			seVol_ = seSlider_.Value;
			soundPlayer_.SeVolume = seVol_;

			PlayerPrefs.SetFloat(SoundPlayer.SeVolumeKey_g, seVol_);
		}
	}

	/// <summary>
	/// Voice音量を更新
	/// </summary>
	void updateVoiceVol()
	{
		if (voiceVol_ != voiceSlider_.Value)
		{
			voiceVol_ = voiceSlider_.Value;
			soundPlayer_.VoiceVolume = voiceVol_;

			PlayerPrefs.SetFloat(SoundPlayer.VoiceVolumeKey_g, voiceVol_);
		}
	}

	/// <summary>
	/// 初期値に戻す
	/// </summary>
	void toDefault()
	{
		bgmSlider_.Value = bgmDefaultValue_;
		seSlider_.Value = seDefaultValue_;
		voiceSlider_.Value = voiceDefaultValue_;

		soundPlayer_.sePlay("nt_sys_000");
	}

	/// <summary>
	/// Cached from soundPlayer_ in onStart and then updated only by the update methods, so each
	/// holds the last volume applied from this screen.
	/// </summary>
	SoundPlayer soundPlayer_;
	float bgmVol_;
	float seVol_;
	float voiceVol_;
	float bgmDefaultValue_ = 1.0f;
	float seDefaultValue_ = 1.0f;
	float voiceDefaultValue_ = 1.0f;
	/// <summary>
	/// The display language captured in onStart; both language windows treat it as the value to
	/// revert to.
	/// </summary>
	string prevLang_;

	/// <summary>
	/// Restores the header text when the sound tab is selected again.
	/// </summary>
	void SoundHeader()
	{
		headerText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_SoundSettingInfo");
	}

	[SerializeField]
	UISlider
		bgmSlider_;
	[SerializeField]
	UISlider
		seSlider_;
	[SerializeField]
	UISlider
		voiceSlider_;
	[SerializeField]
	SpriteText
		headerText_;
	[SerializeField]
	SpriteText
		bgmText_;
	[SerializeField]
	SpriteText
		seText_;
	[SerializeField]
	SpriteText
		voiceText_;
	[SerializeField]
	UIRadioBtn
		soundTab_;
	[SerializeField]
	PushOrGemSettingListItem
		lobiRecBtn_;
	[SerializeField]
	PushOrGemSettingListItem
		vibeBtn_;
	[SerializeField]
	PushOrGemSettingListItem
		screenSetting_;
	[SerializeField]
	PushOrGemSettingListItem
		bgmAndSESetting_;
	[SerializeField]
	PushOrGemSettingListItem
		bgmSelect_;
	[SerializeField]
	PushOrGemSettingListItem
		energySetting_;
	[SerializeField]
	PushOrGemSettingListItem
		langSetting_;
	[SerializeField]
	PushOrGemSettingListItem
	    voiceSetting_;
	[SerializeField]
	PushOrGemSettingListItem
		cacheSetting_;
	[SerializeField]
	PushOrGemSettingListItem
		copyMapSetting_;

	/// <summary>
	/// Resolution buttons: index 1 switches to "L", index 3 switches to "N", and indexes 0 and 2
	/// only show the current state.
	/// </summary>
	[SerializeField]
	UIButton[]
		btnArray_;
	/// <summary>
	/// Battery buttons in pairs per mode: 0/1 Low, 2/3 Middle, 4/5 High.
	/// </summary>
	[SerializeField]
	UIButton[]
		EnergybtnArray_;
	[SerializeField]
	UIButton
		langBtn_;
	[SerializeField]
	SpriteText
		langBtnText_;
	[SerializeField]
    UIButton
        voiceBtn_;
	[SerializeField]
	UIButton
		bgmBtn_;
	[SerializeField]
	SpriteText
		bgmBtnText_;
	[SerializeField]
	UIScrollList
		pushScrollList_;
	[SerializeField]
	ScrollListSlider
		sliderObject_;

	[SerializeField]
	GameObject[]
		tabs_;

	/// <summary>
	/// Queues the send on RpcQueue so it runs in sequence with other calls. The three hashes are
	/// built when the queued call runs, so they reflect any settings changed before then. The
	/// responder is optional and defaults to null.
	/// </summary>
	private void sendAllOptionsToServer(WebApiClient.Responder responder = null)
	{
		var setting = UserDataHolder.Own.Setting;
		ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
		{
			WebApiClient client = (WebApiClient)sender;
			client.setAllOptioins(setting.notificationOptions_.createSendHash()
				, setting.paymentOptions_.createSendHash()
				, setting.createLocalOptionsSendHash()
				, responder);
		});
	}
}
