/*
 * Lets the player pick the element for a building, showing how the selected element changes damage
 * rates against every element, along with cost, extra effect and remaining or added time. setup
 * takes the PoliticBuilding from the init hash, loads its image, ties each radio button to an
 * element, and builds rateDic_ with per-element costs from the building-grade table. Each radio
 * change goes through setType, which sets selecting_ and redraws through setElementParamater by
 * comparing it with setting_. Results go back through toBackCallback_: the element and cost from
 * decide, a flag from the auto-setting button, or null from Update when the element time or the
 * auto-charge service ends. While the auto-charge service is active, costs show as 0.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// 属性設定選択コンテンツ
/// </summary>
public class commonWindow_ContentElementSetting : commonWindow_ContentBase
{
    /// <summary>
    /// Init-hash key for the PoliticBuilding; the other keys name entries in the result tables
    /// passed back to the caller.
    /// </summary>
    public static readonly string buildingKey_g = "buiding";
    public static readonly string elementKey_g = "element";
	public static readonly string autoSettingKey_g = "autosetting";

	public static readonly string costKey_g = "cost";		

	/// <summary>
	/// Width in local units reserved for the element icon when placing the icon and decide text
	/// side by side.
	/// </summary>
	private const float elementSize_g = 44.0f;

#pragma warning disable 0649
	[SerializeField]private SimpleSprite image_;
    [SerializeField]private ElementButton[] elementButtons_;
    [SerializeField]private GameObject nowSetting_;
	[SerializeField]private Transform nowSettingParent_;
    [SerializeField]private ElementRateText[] elementRates_;
    [SerializeField]private SpriteText rateTitle_;
    [SerializeField]private SpriteText additionalEffectTitle_;
	[SerializeField]private SpriteText additionalEffect_;
	[SerializeField]private utilityObject changeElementSprite_;
    [SerializeField]private SpriteText decideText_;
    [SerializeField]private SpriteText costText_;
    [SerializeField]private UIButton timeText_;
    [SerializeField]private UIButton decideButton_;
	[SerializeField]private UIButton autoSettingButton_;
	[SerializeField]private SpriteText autoSettingCostText_;
#pragma warning restore 0649

	//変数定義ーーーーーー
    private PoliticBuilding pb_;                                 // 属性台を設置する国力機関構築物
    private DamageParameter.ElementType setting_;                // 現在、設定されている属性
    private DamageParameter.ElementType	selecting_;              // 選択しているボタンの属性
    private Dictionary<DamageParameter.ElementType, ElementRateText> rateDic_;     // 属性とその強弱関係のテキストのペア
    private Dictionary<UIRadioBtn, DamageParameter.ElementType> buttonDic_;        // 属性ボタンと属性のペア
    private ElementDamageMatrix elementDamageTable_;             // 属性の強弱関係を保存しているマトリクス表
    private string upperRatioFormat_;                                   // 属性の強弱関係　有利
    private string equalRatioFormat_;                                   // 属性の強弱関係　等倍
    private string downRatioFormat_;                                    // 属性の強弱関係　不利
    private MessageTableAccessor msgTable_;                      // テキストテーブル
    private TimeSpan aditionalTime_;                             // 効果継続追加時間
    private string nowSettingFormat_;                            // 現在の設定(属性テキスト、レベル)
    private string decideSettingFormat_;                         // 設定した属性(属性テキスト、レベル)
    private string decideSettingFormatNone_;                     // 設定した属性なし(属性テキスト、レベル)
	/// <summary>
	/// True when the ElementContinue auto-charge service was enabled at setup; it zeroes the cost
	/// and changes which texts and timers appear.
	/// </summary>
	private bool autoSetActive_;
	//ーーーー
    [Serializable] public struct ElementRateText
    {
        public DamageParameter.ElementType elementType_;
        public SpriteText rateText_;
        public utilityObject elementIcon_;
        public string conditionMsgId_;
        public int Cost { get; set; }
        public string ConditionMessage { get; set; }
    }
    [Serializable] public struct ElementButton
    {
        public UIRadioBtn button_;
        public DamageParameter.ElementType elementType_;
    }

	public override void setup(Hashtable hash, toBackCall toBack) {
        msgTable_ = Singleton<MessageTableAccessor>.Instance;

        pb_ = (PoliticBuilding)hash[buildingKey_g];
        // The added handler runs after the original callback, stopping the remaining-time
        // coroutine, which is started by name so it can be stopped this way.
        toBack += res => { StopCoroutine("setSettingTimeText"); };                                      // コンテンツから戻ってきたときに属性残り時間を止める
        // These formats are read before base.setup and are later used by setText and
        // setElementParamater.
        upperRatioFormat_ = msgTable_.getMessage("WindowMsg_339_AtkRatioUp");                // 属性の強弱関係　有利
        equalRatioFormat_ = msgTable_.getMessage("WindowMsg_339_AtkRatioEqual");             // 属性の強弱関係　等倍
        downRatioFormat_ = msgTable_.getMessage("WindowMsg_339_AtkRatioDown");               // 属性の強弱関係　不利
		nowSettingFormat_ = msgTable_.getMessage("WindowMsg_339_Body2_1");                    // 現在の設定(属性テキスト、レベル)
		decideSettingFormat_ = msgTable_.getMessage("WindowMsg_339_Body2");                   // 設定した属性(属性テキスト、レベル)
		decideSettingFormatNone_ = msgTable_.getMessage("WindowMsg_339_Body2_2");             // 設定した属性なし(属性テキスト、レベル)

		base.setup(hash,toBack);
        createNowSettingObject();

        buildingImageUvCache buildingCache = ServiceLocator<buildingImageUvCache>.Instance;
        image_.autoResize = false;
		Material mat = buildingCache.getMaterial(pb_.BuildingGradeId);
		// Without a material for the grade, setup stops here, and the buttons, rate table, time
		// and auto-setting handler stay unset.
		if (mat == null)
			return;
		image_.SetMaterial(mat);
        Rect rect = buildingCache.getUvCoords(pb_.BuildingGradeId);
        image_.SetSize(rect.width,rect.height);
        image_.SetUVsFromPixelCoords(rect);

        elementDamageTable_ = Singleton<ElementDamageMatrix>.Instance;
		// Both start at the building's first element type, so the screen opens on the current
		// setting with the decide button disabled.
		setting_ = selecting_ = pb_.DamageParameter.base_.elementTypes_[0];

        buttonDic_ = new Dictionary<UIRadioBtn, DamageParameter.ElementType>();
        for (int i = 0; i < elementButtons_.Length; i++)
        {
            // The current element's button is checked, tinted white and marked by moving
            // nowSetting_ onto it; every other button is unchecked.
            if (elementButtons_[i].elementType_ == setting_)
            {
                elementButtons_[i].button_.Value = true;
                elementButtons_[i].button_.Color = Color.white;
                nowSetting_.transform.localPosition = elementButtons_[i].button_.transform.localPosition;
            }
            else
            {
                elementButtons_[i].button_.Value = false;
            }
            buttonDic_.Add(elementButtons_[i].button_, elementButtons_[i].elementType_);
            // Every radio button reports changes to setType.
            elementButtons_[i].button_.SetValueChangedDelegate(obj => setType((UIRadioBtn)obj));
        }

        rateDic_ = new Dictionary<DamageParameter.ElementType, ElementRateText>();
        ParameterTable.Array elementCosts = Singleton<Building_gradeTableAccessor>.Instance.getElement_costs(pb_.BuildingGradeId);
        for (int i = 0; i < elementRates_.Length; i++)
        {
			// The cost array is indexed by the element type's integer value and holds doubles,
			// hence the double-then-int cast.
			elementRates_[i].Cost = (int)(double)elementCosts[(int)elementRates_[i].elementType_];
            elementRates_[i].ConditionMessage = msgTable_.getMessage(elementRates_[i].conditionMsgId_);
            // ElementRateText is a struct, so the dictionary holds a copy taken after Cost and
            // ConditionMessage are filled.
            rateDic_.Add(elementRates_[i].elementType_, elementRates_[i]);
        }

		// With the element-continue auto-charge service active, the auto button is disabled and
		// costs are waived.
		if( true == UserDataHolder.Own.AutoChargeServiceBag.isEnable( UserAutoChargeService.ServiceId.ElementContinue ) ) {
			autoSettingButton_.SetControlState( UIButton.CONTROL_STATE.DISABLED );
			autoSetActive_ = true;
		}

		setElementParamater();
        // Duration from the ElementTime define, in seconds, shown as the time a new element would
        // add.
        aditionalTime_ = TimeSpan.FromSeconds(Singleton<DefinesTableAccessor>.Instance.getValue("ElementTime"));

		// German, French and Spanish texts are scaled to 0.68.
		localizeTextScale.LangScale[] langScale = new localizeTextScale.LangScale[]{
			new localizeTextScale.LangScale( "de", 0.68f ),
			new localizeTextScale.LangScale( "fr", 0.68f ),
			new localizeTextScale.LangScale( "es", 0.68f ),
		};
		textText_.transform.localScale = localizeTextScale.Instance.getScale( langScale, textText_.transform ); 

		localizeTextScale.LangScale[] langScale2 = new localizeTextScale.LangScale[]{
			new localizeTextScale.LangScale( "de", 0.68f ),
			new localizeTextScale.LangScale( "fr", 0.68f ),
			new localizeTextScale.LangScale( "es", 0.68f ),
		};
		additionalEffect_.transform.localScale = localizeTextScale.Instance.getScale( langScale2, additionalEffect_.transform );

		HudUtil.setButtonDelegate( autoSettingButton_,"nt_sys_000", onAutoSettingBtn );
	}

    private void createNowSettingObject()
    {
		// The now-setting label prefab comes from the language-specific asset and is placed at the
		// origin under nowSettingParent_; if it is missing, nothing is created.
		string assetName = ServiceLocator<Configs>.Instance.getLanguageAssetName();
		GameObject	prefab	= SceneResources.load<GameObject>(assetName,"commonWindow_ElementNowSettingObject");
        if (prefab != null)
        {
            GameObject nowObj = (GameObject)Instantiate(prefab);
            nowObj.transform.parent = nowSettingParent_;
            nowObj.transform.localPosition = Vector3.zero;
        }
    }

    private void setType(UIRadioBtn button)
    {
        // A radio change fires for the unchecked button as well; only the checked one updates the
        // selection and plays the sound.
        if (button.Value)
        {
			soundPlayer_.sePlay("nt_sys_000");
            selecting_ = buttonDic_[button];
            setElementParamater();
        }
    }


    protected override void setText()
    {
		this.titleText_.Text = StringUtil.format(msgTable_.getMessage("WindowMsg_339_Title"), pb_.BuildingName, pb_.CurGrade);
		this.textText_.Text = msgTable_.getMessage("WindowMsg_339_Body");
        string name = msgTable_.getMessageInSentence(pb_.BuildingNameId, 1);
        this.decideText_.Text = StringUtil.format(nowSettingFormat_, name, pb_.CurGrade);

        float width, middle;
        Bounds bounds = decideText_.GetComponent<Renderer>().bounds;
        width = bounds.size.x;
        // middle minus width is always elementSize_g, so the text sits at x = 22 and the icon at x
        // = -width/2; for a 100-unit text the icon lands at -50.
        middle = elementSize_g + width;
        this.decideText_.transform.localPosition = new Vector3((middle - width) / 2, decideText_.transform.localPosition.y, decideText_.transform.localPosition.z);
        this.changeElementSprite_.transform.localPosition = new Vector3((-middle + elementSize_g) / 2, changeElementSprite_.transform.localPosition.y, changeElementSprite_.transform.localPosition.z);

        this.rateTitle_.Text = msgTable_.getMessage("WindowMsg_339_AtkRatioTitle");
        this.additionalEffectTitle_.Text = msgTable_.getMessage("WindowMsg_339_AddEffect");
        this.decideButton_.Text = msgTable_.getMessage("WindowMsg_OK");

		if( true == UserDataHolder.Own.AutoChargeServiceBag.isEnable(UserAutoChargeService.ServiceId.ElementContinue) ) {
			this.autoSettingButton_.Text = msgTable_.getMessage("SystemMsg_auto_charge_active");
		} else {
			this.autoSettingButton_.Text = msgTable_.getMessage("WindowMsg_Auto_Setting");
		}

		Autocharge_functionTableAccessor afAccessor = Singleton<Autocharge_functionTableAccessor>.Instance;
		this.autoSettingCostText_.Text = afAccessor.getCost(3.ToString()).ToString();
	}

    private void setElementParamater()
    {
        foreach (var element in rateDic_) {
            // For each target element, the rates of the current and selected element against it
            // are rounded to one decimal and compared: setting 1.0 and selecting 1.5 gives the up
            // format with 1.5 and 0.5, and setting 1.5 and selecting 1.0 gives the down format
            // with 1.0 and 0.5.
            double settingRate = Math.Round(elementDamageTable_[setting_, element.Key], 1);
            double selectingRate = Math.Round(elementDamageTable_[selecting_, element.Key], 1);
            double diffenceRate = Math.Round(Math.Abs(selectingRate - settingRate), 1);                        // 現在の設定とその他の属性の差
            if (settingRate == selectingRate){                    // 属性の強弱関係が等倍か否か
                element.Value.rateText_.Text = StringUtil.format(equalRatioFormat_, settingRate, selectingRate);}
            else{
                if (settingRate > selectingRate){
                    element.Value.rateText_.Text = StringUtil.format(downRatioFormat_, selectingRate, diffenceRate);}
                else{
                    element.Value.rateText_.Text = StringUtil.format(upperRatioFormat_, selectingRate, diffenceRate);
                }
            }
        }

        // 選択した属性に応じてイメージ
        this.changeElementSprite_.AnimName = rateDic_[selecting_].elementIcon_.AnimName;
		string name = msgTable_.getMessageInSentence(pb_.BuildingNameId,1);

		// With auto-charge active, reselecting the current element shows the remaining time and
		// starts the ticking text; another element only enables decide and shows the decide or
		// none text.
		if( true == autoSetActive_ ) {
			if( setting_ == selecting_ ) {
				decideText_.Text = StringUtil.format(nowSettingFormat_,name, pb_.CurGrade);
				decideButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
				timeText_.Text = StringUtil.format(msgTable_.getMessage("WindowMsg_339_RestTime"),Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_S(pb_.ElementEndSpan, true, true));
				StartCoroutine("setSettingTimeText");
				timeText_.GetComponent<Renderer>().enabled = true;
			} else {
				decideButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);

				// なしの場合
				if(selecting_ != 0) {
					decideText_.Text = StringUtil.format(decideSettingFormat_,name, pb_.CurGrade);
				} else {
					decideText_.Text = StringUtil.format(decideSettingFormatNone_, name, pb_.CurGrade);
				}
			}
		} else {
			// Without auto-charge, the current element shows its remaining time unless its value
			// is 0; another element stops the ticking text and shows the time a new setting would
			// add, or hides the time for value 0.
			if (setting_ == selecting_) {
				decideText_.Text = StringUtil.format(nowSettingFormat_,name, pb_.CurGrade);
				decideButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
				if (selecting_ != 0){
					timeText_.Text = StringUtil.format(msgTable_.getMessage("WindowMsg_339_RestTime"),Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_S(pb_.ElementEndSpan, true, true));
					StartCoroutine("setSettingTimeText");
					timeText_.GetComponent<Renderer>().enabled = true;
				} else {
					timeText_.Text = string.Empty;
					timeText_.GetComponent<Renderer>().enabled = false;
				}
			} else {
				StopCoroutine("setSettingTimeText");
				decideButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
				if (selecting_ != 0){
					decideText_.Text = StringUtil.format(decideSettingFormat_,name, pb_.CurGrade);
					timeText_.Text = StringUtil.format(msgTable_.getMessage("WindowMsg_339_Time"),Singleton<TimeFormatter>.Instance.formatTimeSpan_D_to_S(aditionalTime_));
					timeText_.GetComponent<Renderer>().enabled = true;
				} else {
					decideText_.Text = StringUtil.format(decideSettingFormatNone_,name, pb_.CurGrade);
					timeText_.Text = string.Empty;
					timeText_.GetComponent<Renderer>().enabled = false;
				}
			}
		}

        // Re-places the icon and text after the decide text changed, using the same layout as
        // setText.
        Bounds bounds = decideText_.GetComponent<Renderer>().bounds;
        float width = bounds.size.x;
        float middle = elementSize_g + width;
        decideText_.transform.localPosition = new Vector3((middle - width) / 2, decideText_.transform.localPosition.y, decideText_.transform.localPosition.z);
        changeElementSprite_.transform.localPosition = new Vector3((-middle + elementSize_g) / 2, changeElementSprite_.transform.localPosition.y, changeElementSprite_.transform.localPosition.z);
		if( true == autoSetActive_ ) {
			// Cost reads 0 while auto-charge is active, matching the cost decide returns.
			costText_.Text = "0";
		} else {
			costText_.Text = rateDic_[selecting_].Cost.ToString();
		}


        this.additionalEffect_.Text = rateDic_[selecting_].ConditionMessage;

    }

    private void Update()
    {
        // 属性設定中で属性設定の時間が0になったら前画面に戻る
        if (pb_ == null) return;
        // Returns to the caller once a set element's time runs out, or once the auto-charge
        // service that was active at setup is no longer enabled.
        if (setting_ == DamageParameter.ElementType.None) return;
        if (pb_.ElementEndSpan <= 0) toBackCallback_(null);
        if( true == autoSetActive_ ) {
            if( false == UserDataHolder.Own.AutoChargeServiceBag.isEnable(UserAutoChargeService.ServiceId.ElementContinue) ) { 
                toBackCallback_(null);
            }
        }
    }

    private IEnumerator setSettingTimeText()
    {
        // Redraws the remaining time on each pass, waiting one extra frame first when
        // ElementEndSpan has not changed; it runs until stopped by name.
        long span = pb_.ElementEndSpan;
        for (; ; )
        {
            if (pb_.ElementEndSpan == span)
            {
                yield return null;
            }
            span = pb_.ElementEndSpan;
			var autoChargeBag = UserDataHolder.Own.AutoChargeServiceBag;
			
			// While auto-charge is enabled the service's own remaining time is shown; otherwise
			// the building's ElementEndSpan is shown.
			if(autoChargeBag.isEnable( UserAutoChargeService.ServiceId.ElementContinue )){
				var remainder = autoChargeBag.getRemainingTime( UserAutoChargeService.ServiceId.ElementContinue );
				timeText_.Text = StringUtil.format(msgTable_.getMessage("WindowMsg_339_RestTime"), Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_HMS(remainder));
			}else{
				timeText_.Text = StringUtil.format(msgTable_.getMessage("WindowMsg_339_RestTime"), Singleton<TimeFormatter>.Instance.formatTimeSpan_HMS_toMS(pb_.ElementEndSpan));
			}
            yield return null;
        }
    }

	    
    /// <summary>
    /// Returns the selected element and its cost, which is 0 under auto-charge, under elementKey_g
    /// and costKey_g.
    /// </summary>
    private void decide(){
        soundPlayer_.sePlay("nt_sys_000");
        Hashtable res = new Hashtable();
        res.Add(elementKey_g, selecting_);
		int cost = autoSetActive_ ? 0 : rateDic_[selecting_].Cost;
        res.Add( costKey_g, cost );
        toBackCallback_(res);
    }

    private void openHelpWindow()
    {
		soundPlayer_.sePlay("nt_sys_000");
        HudMain.Instance.Generic.openHelpWindow("Html_Guide40");
    }

	/// <summary>
	/// Returns a table holding only autoSettingKey_g = true, with no element or cost.
	/// </summary>
	private void onAutoSettingBtn() {
		Hashtable res = new Hashtable();
		res.Add( autoSettingKey_g, true );
		toBackCallback_(res);
	}

}
