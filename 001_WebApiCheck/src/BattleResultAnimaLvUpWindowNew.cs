/*
 * Runs the post-battle result window for an anima's experience and level gain. onStart first fills
 * every label and the layout from the init hashtable through AnimaDataHolder, then chains the
 * coroutines start, state1, state2, state3 and wait in that order. Tapping panel_ sets
 * isStateForceQuit_, which every polling loop checks so it can return early; state3 does not check
 * it and always writes the final values through updateFinalScene. The exp gauge runs once per
 * entry of levelUpNewList, and gaugeMaxEventAction is its max callback. The skip button appears
 * only in the last phase and tears down the animation objects before onDelete.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattleResultAnimaLvUpWindowNew : HudScenePrefab
{
	/// <summary>
	/// Returns the window prefab asset, loaded by bundle name and asset name.
	/// </summary>
	public static GameObject createPrefab()
	{
		return SceneResources.load<GameObject>("globalAssets.unity3d", "battleResultAnimaLvUpWindow");
	}


	/// <summary>
	/// Size given to a skill icon sprite by setIconSprite.
	/// </summary>
	private const float cardIconWidth = 50f;
	private const float cardIconHeight = 50f;

	[SerializeField]
	private utilityObject element_;

	[SerializeField]
	private UIButton lvBg_;

	[SerializeField]
	private SpriteText lvText_;

	[SerializeField]
	private SpriteText lv_;

	[SerializeField]
	private SpriteText lvNew_;

	[SerializeField]
	private SpriteText exp_;

	[SerializeField]
	private SpriteText expText_;

	[SerializeField]
	private SpriteText expAdd_;

	[SerializeField]
	private UIButton atkBg_;

	[SerializeField]
	private SpriteText atk_;

	[SerializeField]
	private SpriteText atkText_;

	[SerializeField]
	private SpriteText atkAdd_;

	[SerializeField]
	private UIButton hpBg_;

	[SerializeField]
	private SpriteText hp_;

	[SerializeField]
	private SpriteText hpText_;

	[SerializeField]
	private SpriteText hpAdd_;

	[SerializeField]
	private SpriteText name_;

	[SerializeField]
	private GaugeController expBg_;

	[SerializeField]
	public UIButton bar_;


	[SerializeField]
	public UIButton barBg_;

	[SerializeField]
	public UIButton mask_;

	[SerializeField]
	public UIButton bg_;

	[SerializeField]
	public UIButton skillView;

	[SerializeField]
	public SpriteText skillText;

	[SerializeField]
	private UIButton skip_;

	[SerializeField]
	public SpriteText skipText;

	[SerializeField]
	private UIButton heading_;

	[SerializeField]
	private UIButton triangle_;

	[SerializeField]
	private UIButton statusView_;

	[SerializeField]
	private UIButton panel_;

	private enum State
	{
		None,
		start,
		state1,
		state2,
		state3,
		Wait,
		End
	}


	/// <summary>
	/// Built once in startAnimaResult. Every later phase reads the pre-result values from it, and
	/// the post-result ones with the _n suffix, so it must exist before beginAnimaAnimation runs.
	/// </summary>
	private AnimaDataHolder dataHolder_;




	[SerializeField]
	private GameObject right_;

	/// <summary>
	/// Assigned in startAnimaResult. panel_'s tap handler uses it, and that panel stays disabled
	/// until start() runs, so the field is set before any tap can reach it.
	/// </summary>
	SoundPlayer soundPlayer_;
	Vector3 tmp;
	/// <summary>
	/// Set only by the panel_ tap. Each polling loop in start, bgPopUp, state1, state2,
	/// runExpGauge, expRun, runNumberText and runNumber returns when it sees this flag.
	/// </summary>
	private bool isStateForceQuit_;

	/// <summary>
	/// Created in start() and destroyed by the skip handler. gaugeMaxEventAction parents light
	/// effects under its LightPos.
	/// </summary>
	private BattleAnimaLvUpAnimation animaInst;
	/// <summary>
	/// Makes the level-up animator trigger and voice happen once, even though both state2 and
	/// state3 can fire them.
	/// </summary>
	private bool isDrawSound;

	/// <summary>
	/// Holds at most one light effect. It is replaced on each gauge max and destroyed on skip.
	/// </summary>
	private BattleAnimaLightAnimation animaLightInst;

	/// <summary>
	/// Writes every label with its pre-result value. It also hides the add labels, the skill view,
	/// the skip button and right_, so the later phases can reveal them.
	/// </summary>
	IEnumerator startAnimaResult(Hashtable initHash)
	{
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
		MessageTableAccessor msgTA_ = Singleton<MessageTableAccessor>.Instance;


		// Must run before expBg_ values are written below, because it sets the 0–100 range and the
		// max callback.
		initGauge();
		HashAccessor initHashAccessor = new HashAccessor(initHash);
		dataHolder_ = new AnimaDataHolder(initHashAccessor, this);
		bgSetUp();

		// Element
		MonsterBaseStatusContainer.ElementDataNameContainer eContainer = MonsterBaseStatusContainer.getElementSpriteNameContainer(dataHolder_.element);
		if(eContainer != null)
		{
			element_.gameObject.SetActive(true);
			element_.AnimName = eContainer.elementIconSpriteAnimNamet_;
		}
		else
		{
			element_.gameObject.SetActive(false);
		}

		element_.transform.localScale = 0.74f * Vector3.one;

		transform.localPosition += Vector3.back * 100.0f;

		// The drawn value and the target value both get the pre-result rate, on the 0–100 scale
		// set by initGauge.
		expBg_.DrawValue = dataHolder_.gaugeRate;
		expBg_.Value = dataHolder_.gaugeRate;
		expBg_.changeableValue = dataHolder_.exp2LevelUp;

		name_.Text = dataHolder_.animaName.ToString();
		lv_.Text = StringUtil.format(msgTA_.getMessage("SystemMsg_AnimaLvColor"), dataHolder_.level);

		// A positive isLevelUp means levels were gained. lvNew_ shows level_n minus level, so
		// going from 12 to 15 shows 3.
		if(dataHolder_.isLevelUp > 0)
		{
			lvNew_.Text = StringUtil.format(msgTA_.getMessage("SystemMsg_AnimaLvNowText"), StringUtil.ToSeparatorString(dataHolder_.level_n - dataHolder_.level));
		}



		// When the anima is already at levelMax, the max text replaces the remaining-exp count.
		if(dataHolder_.levelMax == dataHolder_.level)
		{
			exp_.Text = msgTA_.getMessage("SystemMsg_AnimaLvMaxText");
		}
		else
		{
			exp_.Text = msgTA_.getMessage("SystemMsg_AnimaNextLvText") + StringUtil.ToSeparatorString(dataHolder_.exp2LevelUp);
		}
		expAdd_.Text = StringUtil.format(msgTA_.getMessage("SystemMsg_AnimaAddLv"), StringUtil.ToSeparatorString(dataHolder_.expAdded));
		expAdd_.gameObject.SetActive(false);

		hp_.Text = StringUtil.format(msgTA_.getMessage("SystemMsg_AnimaLvColor"), StringUtil.ToSeparatorString(dataHolder_.hp));
		hpAdd_.Text = StringUtil.format(msgTA_.getMessage("SystemMsg_AnimaLvPlus"), StringUtil.ToSeparatorString(dataHolder_.hpAdded));
		hpAdd_.gameObject.SetActive(false);

		atk_.Text = StringUtil.format(msgTA_.getMessage("SystemMsg_AnimaLvColor"), StringUtil.ToSeparatorString(dataHolder_.attack));
		atkAdd_.Text = StringUtil.format(msgTA_.getMessage("SystemMsg_AnimaLvPlus"), StringUtil.ToSeparatorString(dataHolder_.attackAdded));
		atkAdd_.gameObject.SetActive(false);

		// The caption labels are SpriteText components on the parents of the value labels. The
		// RGBA(0.30,0.24,0.24,1) prefix matches the brown that bgPopUp uses for name_.
		SpriteText tmpAttack = atk_.transform.parent.gameObject.GetComponent<SpriteText>();
		// healFlag swaps only the caption to the heal wording. The value shown is still the
		// attack.
		if(dataHolder_.healFlag == true)
		{
			tmpAttack.Text = "RGBA(0.30,0.24,0.24,1)" + msgTA_.getMessage("SystemMsg_Heal");
		}
		else
		{
			tmpAttack.Text = "RGBA(0.30,0.24,0.24,1)" + msgTA_.getMessage("SystemMsg_Sort_Att");
		}

		SpriteText tmpExp = exp_.transform.parent.gameObject.GetComponent<SpriteText>();
		tmpExp.Text = "RGBA(0.30,0.24,0.24,1)" + msgTA_.getMessage("SystemMsg_Exp");
			
		SpriteText tmpLevel = lv_.transform.parent.gameObject.GetComponent<SpriteText>();
		tmpLevel.Text = "RGBA(0.30,0.24,0.24,1)" + msgTA_.getMessage("SystemMsg_Level");

		SpriteText tmpHp = hp_.transform.parent.gameObject.GetComponent<SpriteText>();
		tmpHp.Text = "RGBA(0.30,0.24,0.24,1)" + msgTA_.getMessage("SystemMsg_Hp");

		skillView.gameObject.SetActive(false);

		// Stays hidden until wait() enables it at the end of the sequence.
		skip_.gameObject.SetActive(false);
		skipText.Text = msgTA_.getMessage("SystemMsg_NextTo");

		right_.SetActive(false);

		// After one frame, a German display language shifts the exp-added label 20 units along
		// local x.
		yield return null;
        string code = ServiceLocator<Configs>.Instance.DispLanguage;
        switch (code)
        {
            case "de":
                expAdd_.transform.AddLocalPosX(20);
                break;
        }
    }

	private void bgSetUp()
	{
		HudRoot root = ServiceLocator<HudRoot>.Instance;
		// Ratio of the actual HUD width to half the base width. For example, ScreenWidthHalf 480
		// with baseScreenWidth_g 960 gives 960/480 = 2, so a mask at x=10 moves to x=20.
		float baseScreenWidthRatio = root.ScreenWidthHalf * 2.0f / (Configs.baseScreenWidth_g * 0.5f);
		float baseScreenHeightRatio = root.ScreenHeightHalf * 2.0f / (Configs.baseScreenHeight_g * 0.5f);

		//-- Mask --//
		UIButton mask = mask_;
		mask.SetSize(root.ScreenWidthHalf * 2.0f, root.ScreenHeightHalf * 2.0f);
		mask.CalcSize();
		Vector3 orgMaskPos = mask.transform.localPosition;
		mask.transform.localPosition = new Vector3(orgMaskPos.x * baseScreenWidthRatio, orgMaskPos.y * baseScreenHeightRatio, orgMaskPos.z);

		//-- Bg --//		
		Vector3 orgBgPos = bg_.transform.localPosition;
		bg_.SetSize(root.ScreenWidthHalf * 2.0f, root.ScreenHeightHalf * 2.0f);
		bg_.CalcSize();
		bg_.transform.localPosition = new Vector3(orgBgPos.x * baseScreenWidthRatio, orgBgPos.y * baseScreenHeightRatio, orgBgPos.z);

		Vector3 orgPanelPos = panel_.transform.localPosition;
		panel_.SetSize(root.ScreenWidthHalf * 2.0f, root.ScreenHeightHalf * 2.0f);
		panel_.CalcSize();
		panel_.transform.localPosition = new Vector3(orgPanelPos.x * baseScreenWidthRatio, orgPanelPos.y * baseScreenHeightRatio, orgPanelPos.z);

		// Skip handler. Each object is detached before Destroy because Unity destroys at the end
		// of the frame, and detaching removes it from the hierarchy at once. The fields are nulled
		// so later checks see the objects as gone; onDelete then ends the window.
		HudUtil.setButtonDelegate(skip_, "nt_sys_000", delegate ()
		{
			if (animaLightInst != null)
			{
				animaLightInst.transform.parent = null;
				Destroy(animaLightInst.gameObject);
				animaLightInst = null;
			}

			if (animaInst != null)
			{
				animaInst.clear();
				animaInst.transform.parent = null;
				Destroy(animaInst.gameObject);
				animaInst = null;
			}

			onDelete();
		});

		// Tap handler. It sets the force-quit flag, plays the tap sound and hides the panel, so
		// the flag is raised once. The panel starts disabled and start() activates it, so taps
		// before the animation exists are ignored.
		HudUtil.setButtonDelegate( panel_, null, delegate ()
		{
			isStateForceQuit_ = true;
			soundPlayer_.sePlay("nt_sys_000");
			panel_.gameObject.SetActive(false);
		});

		panel_.SetControlState(UIButton.CONTROL_STATE.DISABLED);


	}

	protected override IEnumerator onStart(Hashtable initHash)
	{


		// Setup completes before the sequence starts. beginAnimaAnimation launches the sequence as
		// its own coroutine, so onStart does not wait for the whole sequence to finish.
		yield return StartCoroutine(startAnimaResult(initHash));
		beginAnimaAnimation();



	}

	private void beginAnimaAnimation()
	{
		StartCoroutine(beginAnimaAnimationCoro());
	}

	IEnumerator beginAnimaAnimationCoro()
	{
		// An early return in a phase only ends that phase, so after a tap the chain moves on to
		// state3, which snaps everything to the final screen.
		yield return StartCoroutine(start());
		yield return StartCoroutine(state1());
		yield return StartCoroutine(state2());
		yield return StartCoroutine(state3());
		yield return StartCoroutine(wait());

		yield break;
	}

	/**
	 * 開始
	 **/
	IEnumerator start()
	{
		// The animation sits 12 units along -z inside the window. The panel becomes tappable only
		// once it exists.
		animaInst = BattleAnimaLvUpAnimation.create(dataHolder_.animaId);
		animaInst.transform.parent = transform;
		animaInst.transform.localPosition = new Vector3(0, 0, -12);

		panel_.SetControlState(UIButton.CONTROL_STATE.ACTIVE);

		// Waits for the appearance animation. On a tap it sets the Animator's touch_flag and
		// returns without showing right_; state3 enables right_ later.
		while (animaInst == null || animaInst.isAppearanceFinish == false)
		{
			//押下イベントが実施された場合は処理を抜ける
			if (isStateForceQuit_)
			{
				if (animaInst != null)
				{
					animaInst.GetComponent<Animator>().SetBool("touch_flag", true);
				}
				yield break;
			}

			yield return null;
		}
		right_.SetActive(true);

		// right_ pops from 0.9 to 1.0 scale over 0.3 seconds while its parts fade in.
		yield return StartCoroutine(bgPopUp(0.3f, 0.9f, 1.0f));
	}

	/// <summary>
	/// Alpha grows by deltaTime/scaleTime per frame, so it tracks time/scaleTime. With 0.3 s that
	/// is about 3.33 per second, reaching about 1 once time passes 0.3. Scale is lerped linearly
	/// and snapped to end after the loop. Alpha is not snapped, and a tap returns before either is
	/// finalised; updateFinalScene in state3 writes full alpha and scale 1.
	/// </summary>
	IEnumerator bgPopUp(float scaleTime, float start, float end)
	{
		right_.transform.localScale = Vector3.one * start;

		float time = 0.0f;
		float fadePointAdd = 1.0f / scaleTime;
		float nowFadePoint = 0.0f;

		skillView.gameObject.SetActive(false);
		while (time < scaleTime)
		{
			//押下イベントが実施された場合は処理を抜ける
			if (isStateForceQuit_)
			{
				yield break;
			}

			time += Time.deltaTime;
			nowFadePoint += fadePointAdd * Time.deltaTime;

			Color adjustColor = new Color(1f, 1f, 1f, nowFadePoint);
			Color adjustColor2 = new Color(0.9f, 0.88f, 0.85f, nowFadePoint);

			heading_.Color = adjustColor;
			triangle_.Color = adjustColor;
			statusView_.Color = adjustColor;
			expBg_.GetComponent<BTButton>().Color = adjustColor2;
			lvBg_.Color = adjustColor2;
			hpBg_.Color = adjustColor2;
			atkBg_.Color = adjustColor2;

			lvText_.Color = adjustColor;
			expText_.Color = adjustColor;
			hpText_.Color = adjustColor;
			atkText_.Color = adjustColor;

			name_.Color = new Color(0.30f, 0.24f, 0.24f, nowFadePoint);
			exp_.Color = adjustColor;
			lv_.Color = new Color(0.30f, 0.24f, 0.24f, nowFadePoint);
			lvNew_.Color = adjustColor;
			hp_.Color = adjustColor;
			atk_.Color = adjustColor;

			bar_.Color = new Color(1f, 0.58f, 0.15f, nowFadePoint);
			barBg_.Color = adjustColor;
			element_.SpriteObject.GetComponent<PackedSprite>().Color = adjustColor;

			right_.transform.localScale = Mathf.Lerp(start, end, time / scaleTime) * Vector3.one; ;

			yield return null;
		}

		right_.transform.localScale = end * Vector3.one;
	}

	/// <summary>
	/// Completion flag that runNumberText sets at its end. state1 and state2 wait on it.
	/// </summary>
	protected bool runNumberFinish = false;

	IEnumerator state1()
	{
		//値に変更がない場合
		if (dataHolder_.expAdded <= 0)
		{
			yield break;
		}

		expAdd_.gameObject.SetActive(true);
		// Passing exp_ routes runNumberText into expRun, which steps the gauge through each level
		// entry; the two zero arguments are not read on that path.
		yield return StartCoroutine(runNumberText(0, 0, exp_));

		// Also waits for the gauge's own animation, because expRun can return while the last fill
		// is still drawing.
		while (expBg_.IsAnimating || !runNumberFinish)
		{
			//押下イベントが実施された場合は処理を抜ける
			if (isStateForceQuit_)
			{
				yield break;
			}

			yield return null;
		}
	}

	private void drawSound()
	{
		// The floored value picks one of the four voices in the switch. isDrawSound is set
		// afterwards regardless of which voice played.
		int drawRand = Mathf.FloorToInt(UnityEngine.Random.Range(1f, 5f));
		switch (drawRand)
		{
			case 1:
				soundPlayer_.voicePlay("VOICE_lvup_0002");
				break;
			case 2:
				soundPlayer_.voicePlay("VOICE_lvup_0003");
				break;
			case 3:
				soundPlayer_.voicePlay("VOICE_lvup_0004");
				break;
			case 4:
				soundPlayer_.voicePlay("VOICE_lvup_0005");
				break;
		}

		isDrawSound = true;
	}

	IEnumerator state2()
	{
		// Stats only change on a level-up; without one, this phase returns at once and state3 sets
		// ani_lvup to 1.
		if (dataHolder_.isLevelUp <= 0)
		{
			yield break;
		}

		hpAdd_.gameObject.SetActive(true);
		// The hp and attack counters start together and count at the same time; yielding each
		// handle waits until both have finished.
		Coroutine hpRun = StartCoroutine(runNumberText(dataHolder_.hp, dataHolder_.hp_n, hp_));

		atkAdd_.gameObject.SetActive(true);
		Coroutine atkRun = StartCoroutine(runNumberText(dataHolder_.attack, dataHolder_.attack_n, atk_));
		yield return hpRun;
		yield return atkRun;


		while (!runNumberFinish)
		{
			//押下イベントが実施された場合は処理を抜ける
			if (isStateForceQuit_)
			{
				yield break;
			}

			yield return null;
		}

		if (dataHolder_.isLevelUp > 0 && !isDrawSound)
		{
			// The value 2 is used when levels were gained, and state3 uses 1 when they were not.
			// isDrawSound keeps state3 from repeating this.
			animaInst.GetComponent<Animator>().SetInteger("ani_lvup", 2);

			drawSound();

		}

		// Waits for the level-up animation to report finish, unless a tap arrives first.
		while (!animaInst.finish)
		{
			//押下イベントが実施された場合は処理を抜ける
			if (isStateForceQuit_)
			{
				yield break;
			}

			yield return null;
		}


	}



	/**
	 * 終了
	 **/
	IEnumerator state3()
	{
		// Does not check isStateForceQuit_, so it also runs after a tap. It shows right_, snaps
		// the gauge to the final rate, rewrites every label, fires the animator if state2 did not,
		// waits for finish, and then plays the skill unlocks.
		right_.SetActive(true);

		expBg_.DrawValue = dataHolder_.gaugeRate_n;
		expBg_.Value = dataHolder_.gaugeRate_n;

		StopCoroutine(start());
		StopCoroutine(state1());
		StopCoroutine(state2());

		updateFinalScene();

		//ゲージ描画中にスピードアップしてきたとき
		if (dataHolder_.isLevelUp > 0)
		{

			if(!isDrawSound)
			{
				animaInst.GetComponent<Animator>().SetInteger("ani_lvup", 2);
				drawSound();
			}
		}
		else
		{
			animaInst.GetComponent<Animator>().SetInteger("ani_lvup", 1);
		}

		//アニメーション終了まで待つ
		while (!animaInst.finish)
		{
			yield return null;
		}

		yield return StartCoroutine(skillPlay());

		animaInst.finish = false;

		// skillPlay sets this flag at its end and is awaited above, so the loop normally passes on
		// the first check.
		while (!isSkillPlayFinished)
		{
			yield return null;
		}
	}

	IEnumerator wait()
	{
		// Last phase: taps are no longer accepted, and the skip button becomes the way to close
		// the window.
		panel_.gameObject.SetActive(false);
		skip_.gameObject.SetActive(true);


		yield break;
	}

	/// <summary>
	/// 最終画面更新
	/// </summary>
	private void updateFinalScene()
	{
		// ゲージ
		expBg_.changeableValue = dataHolder_.exp2LevelUp_n;

		// テキスト
		MessageTableAccessor mAcce = Singleton<MessageTableAccessor>.Instance;
		// レベル
		lv_.Text = StringUtil.format(mAcce.getMessage("SystemMsg_AnimaLvColor"), dataHolder_.level_n.ToString());
		// Without a level-up, lvNew_ is left as it is; with one, it gets the same level delta as
		// in setup.
		if (dataHolder_.isLevelUp > 0)
		{
			lvNew_.Text = StringUtil.format(mAcce.getMessage("SystemMsg_AnimaLvNowText"), StringUtil.ToSeparatorString(dataHolder_.level_n - dataHolder_.level));
		}
		// 次のレベルまで
		if (dataHolder_.levelMax == dataHolder_.level_n)
		{
			exp_.Text = mAcce.getMessage("SystemMsg_AnimaLvMaxText");
		}
		else
			exp_.Text = mAcce.getMessage("SystemMsg_AnimaNextLvText") + StringUtil.ToSeparatorString(dataHolder_.exp2LevelUp_n);

		// 現在の経験値
		expAdd_.Text = StringUtil.format(mAcce.getMessage("SystemMsg_AnimaAddLv"), StringUtil.ToSeparatorString(dataHolder_.expAdded));
		// The exp-added label is always shown on the final screen, while the hp and attack
		// additions are shown only on a level-up.
		expAdd_.gameObject.SetActive(true);
		//体力
		hp_.Text = StringUtil.format(mAcce.getMessage("SystemMsg_AnimaLvColor"), StringUtil.ToSeparatorString(dataHolder_.hp_n));
		hpAdd_.Text = StringUtil.format(mAcce.getMessage("SystemMsg_AnimaLvPlus"), StringUtil.ToSeparatorString(dataHolder_.hpAdded));
		//攻撃
		atk_.Text = StringUtil.format(mAcce.getMessage("SystemMsg_AnimaLvColor"), StringUtil.ToSeparatorString(dataHolder_.attack_n));
		// The .NET pattern "{0:#,0}" groups digits with the current culture's separator, for
		// example 12345 as "12,345".
		atkAdd_.Text = StringUtil.format(mAcce.getMessage("SystemMsg_AnimaLvPlus"), StringUtil.format("{0:#,0}", dataHolder_.attackAdded));

		if (dataHolder_.isLevelUp > 0)
		{
			hpAdd_.gameObject.SetActive(true);
			atkAdd_.gameObject.SetActive(true);
		}


		// These are the full-alpha versions of bgPopUp's colors, so a fade cut short by a tap
		// still ends fully visible. Here lv_ becomes white, while bgPopUp drew it brown.
		Color adjustColor = new Color(1f, 1f, 1f, 1f);
		Color adjustColor2 = new Color(0.9f, 0.88f, 0.85f, 1f);

		heading_.Color = adjustColor;
		triangle_.Color = adjustColor;
		statusView_.Color = adjustColor;
		expBg_.GetComponent<BTButton>().Color = adjustColor2;
		lvBg_.Color = adjustColor2;
		hpBg_.Color = adjustColor2;
		atkBg_.Color = adjustColor2;

		lvText_.Color = adjustColor;
		expText_.Color = adjustColor;
		hpText_.Color = adjustColor;
		atkText_.Color = adjustColor;

		name_.Color = new Color(0.30f, 0.24f, 0.24f, 1f);
		exp_.Color = adjustColor;
		lv_.Color = adjustColor;
		lvNew_.Color = adjustColor;
		hp_.Color = adjustColor;
		atk_.Color = adjustColor;

		bar_.Color = new Color(1f, 0.58f, 0.15f, 1f);
		barBg_.Color = adjustColor;
		element_.SpriteObject.GetComponent<PackedSprite>().Color = adjustColor;

		// Scale is set to 1 whether or not bgPopUp reached its end.
		right_.transform.localScale = 1f * Vector3.one;
	}


	#region	GaugeController
	private void initGauge()
	{
		// The gauge works as a percentage: 100 means the current level is full, which fires
		// MaxEvent.
		expBg_.Max = 100;
		expBg_.Min = 0;
		expBg_.MaxEvent = gaugeMaxEventAction;
	}

	private void gaugeMaxEventAction()
	{
		// Resetting to 0 makes the next level's fill start empty. Any old light is replaced by a
		// new one under animaInst.LightPos, so animaInst must already exist; start() creates it
		// before state1.
		expBg_.Value = 0;

		if (animaLightInst != null)
		{
			animaLightInst.transform.parent = null;
			Destroy(animaLightInst.gameObject);
			animaLightInst = null;
		}

		animaLightInst = BattleAnimaLightAnimation.create(dataHolder_.animaId);

		animaLightInst.transform.parent = animaInst.LightPos;
		animaLightInst.transform.localPosition = new Vector3(0, 0, -12);
	}

	/// <summary>
	/// Waits until the previous fill has stopped drawing, then sets Total to this step's entry.
	/// Every step but the last fills to 100, which fires the max event, and the last fills to
	/// gaugeRate_n. With 3 entries, steps 0 and 1 fill fully and step 2 stops at the final rate.
	/// </summary>
	IEnumerator runExpGauge(int time, int length)
	{
		//ゲージ変化中は処理を実施しない
		while (expBg_.IsAnimating)
		{
			//押下イベントが実施された場合は処理を抜ける
			if (isStateForceQuit_)
			{
				yield break;
			}

			yield return null;
		}

		expBg_.Total = dataHolder_.levelUpNewList[time];
		if (time + 1 >= length)
		{
			expBg_.Value = dataHolder_.gaugeRate_n;
		}
		else
		{
			expBg_.Value = 100;
		}
	}

	IEnumerator expRun(int length, SpriteText ratioText_)
	{
		// Runs one gauge step per level entry. After each step past the first, lv_ shows level + i
		// as a bare number; for example, level 10 with 3 entries shows 11 and then 12.
		// updateFinalScene later rewrites it with the color format.
		for (int i = 0; i < length; i++)
		{
			//押下イベントが実施された場合は処理を抜ける
			if (isStateForceQuit_)
			{
				yield break;
			}

			yield return StartCoroutine(runExpGauge(i, length));
			//ゲージの加算値 + レベルの現在値
			if (i != 0 && dataHolder_.isLevelUp > 0)
			{
				lv_.Text = StringUtil.ToSeparatorString(dataHolder_.level + i);
			}
		}
	}



	/// <summary>
	/// 経験値・数値表示を一括で行う
	/// </summary>
	/// <param name="fowardNumber">変動前</param>
	/// <param name="afterNumber">変動後</param>
	/// <param name="ratioText_">値を描画するテキスト</param>
	/// <returns></returns>
	IEnumerator runNumberText(float fowardNumber, float afterNumber, SpriteText ratioText_)
	{

		//押下イベントが実施された場合は処理を抜ける
		if (isStateForceQuit_)
		{
			yield break;
		}



		//経験値
		if (ratioText_ == exp_)
		{
			// The two number parameters are not used here. Each branch takes its start and end
			// values from dataHolder_, chosen by which label was passed.
			int length = dataHolder_.levelUpNewList.Count;
			yield return StartCoroutine(expRun(length, ratioText_));
		}
		//レベル
		if (ratioText_ == lvNew_)
		{
			yield return StartCoroutine(runNumber(dataHolder_.level, dataHolder_.level_n, ratioText_));
		}
		//体力
		if (ratioText_ == hp_)
		{
			yield return StartCoroutine(runNumber(dataHolder_.hp, dataHolder_.hp_n, hp_));
		}
		//攻撃
		if (ratioText_ == atk_)
		{
			yield return StartCoroutine(runNumber(dataHolder_.attack, dataHolder_.attack_n, atk_));
		}

		// The flag is set only when a branch has run to completion; a tap caught at the top
		// returns before reaching it.
		runNumberFinish = true;
		yield break;
	}

	/// <summary>
	/// Counts the displayed value toward afterNumber at (after − forward)/1.1 per second, so any
	/// change takes about 1.1 s. For hp going from 100 to 155 the rate is 50 per second, and after
	/// 0.5 s the label shows 125. Equal values return without writing anything.
	/// </summary>
	IEnumerator runNumber(float fowardNumber, float afterNumber, SpriteText ratioText_)
	{
		bool isFirstRun_ = true;

		//描画用の値を設定しておく
		float drawValue_ = fowardNumber;
		float ratioUpdateValue_ = 0.0f;

		//減少
		if (fowardNumber > afterNumber)
		{
			while (drawValue_ > afterNumber)
			{
				//押下イベントが実施された場合は処理を抜ける
				if (isStateForceQuit_)
				{
					yield break;
				}

				if (isFirstRun_)
				{
					ratioUpdateValue_ = (afterNumber - fowardNumber) / 1.1f;
					isFirstRun_ = false;
				}

				drawValue_ += ratioUpdateValue_ * Time.deltaTime;
				if (drawValue_ != 0)
				{
					//値の書き込み
					print(drawValue_, ratioText_);

					yield return null;
				}

			}
		}
		//増加
		else if (fowardNumber < afterNumber)
		{
			while (drawValue_ < afterNumber)
			{
				//押下イベントが実施された場合は処理を抜ける
				if (isStateForceQuit_)
				{
					yield break;
				}

				if (isFirstRun_)
				{
					ratioUpdateValue_ = (afterNumber - fowardNumber) / 1.1f;
					isFirstRun_ = false;
				}


				drawValue_ += ratioUpdateValue_ * Time.deltaTime;
				if (drawValue_ != 0)
				{
					//値の書き込み
					print(drawValue_, ratioText_, fowardNumber);

					yield return null;
				}
			}
		}
		//変更なし
		else
		{
			yield break;
		}

		//値を最終値にする
		if (fowardNumber - afterNumber != 0)
		{
			// The last frame can step past the target, so the exact final value is written at the
			// end.
			print(afterNumber, ratioText_);
		}

		yield return null;

	}

	private void print(float drawValue_, SpriteText ratioText_, float fowardValue_ = 0)
	{
		// Writes the floored value with the format that belongs to whichever label it was given.
		// The third parameter is not read.
		MessageTableAccessor msgTable_ = Singleton<MessageTableAccessor>.Instance;

		//レベル
		if (ratioText_ == lv_)
		{
			ratioText_.Text = StringUtil.format(msgTable_.getMessage("SystemMsg_AnimaLvColor"), StringUtil.ToSeparatorString(Mathf.FloorToInt(drawValue_)));
		}

		//経験値
		if (ratioText_ == exp_)
		{
			ratioText_.Text = msgTable_.getMessage("SystemMsg_AnimaNextLvText") + StringUtil.ToSeparatorString(Mathf.FloorToInt(drawValue_));
		}
		if (ratioText_ == expAdd_)
		{
			ratioText_.Text = StringUtil.format(msgTable_.getMessage("SystemMsg_AnimaAddLv"), StringUtil.ToSeparatorString(Mathf.FloorToInt(drawValue_)));
		}

		//体力、攻撃:増加値
		if (ratioText_ == hpAdd_ || ratioText_ == atkAdd_)
		{
			ratioText_.Text = StringUtil.format(msgTable_.getMessage("SystemMsg_AnimaLvPlus") + StringUtil.ToSeparatorString(Mathf.FloorToInt(drawValue_)));
		}

		//体力、攻撃:総数

		if (ratioText_ == hp_ || ratioText_ == atk_)
		{
			ratioText_.Text = StringUtil.format(msgTable_.getMessage("SystemMsg_AnimaLvColor"), StringUtil.ToSeparatorString(Mathf.FloorToInt(drawValue_)));
			// Each hp update plays the tick sound through sePlaySolo; attack updates are silent.
			if (ratioText_ == hp_)
			{
				SoundPlayer sound_ = ServiceLocator<SoundPlayer>.Instance;
				sound_.sePlaySolo("nt_sys_003");
			}
		}

	}
	#endregion


	#region	スキル

	/// <summary>
	/// The last icon sprite resized by setIconSprite.
	/// </summary>
	protected SpriteRoot iconSprite_;
	/// <summary>
	/// Set at the end of skillPlay; state3 waits on it.
	/// </summary>
	bool isSkillPlayFinished;

	IEnumerator skillPlay()
	{
		float translateLength = 6.0f;
		float waitTime = 0.1f;

		MessageTableAccessor msgTable_ = Singleton<MessageTableAccessor>.Instance;

		DragonSkillIcon dragonSkillIcon_ = null;
		foreach (string key in dataHolder_.skillData.Keys)
		{
			HashAccessor tmpSkillData = dataHolder_.skillData[key];

			// A skill counts only if its unlock level "u" lies in (level, level_n]. For a rise
			// from 10 to 13, u=12 and u=13 qualify but u=10 does not.
			if(dataHolder_.level < tmpSkillData.getInt("u") && tmpSkillData.getInt("u") <= dataHolder_.level_n)
			{
				skillView.gameObject.SetActive(true);

				Dragon_skillTableAccessor dragonSkillTable = Singleton<Dragon_skillTableAccessor>.Instance;
				SkillTableAccessor skillTable = Singleton<SkillTableAccessor>.Instance;

				// スキルIDを持ってくる
				string skillIdName = dragonSkillTable.getSkillId(key);

				string skillName = string.Empty;

                
				string messageIdName = skillTable.getNameId(skillIdName);
                // With no name message id, the skill name stays empty in the text below.
                if (!string.IsNullOrEmpty(messageIdName))
                {
                    skillName = msgTable_.getMessage(messageIdName);
                }

				GameObject iconPrefab = DragonSkillIcon.createPrefab();

				// Only the first qualifying skill creates an icon; later ones reuse it and
				// overwrite its skill data.
				if (dragonSkillIcon_ == null)
				{
					dragonSkillIcon_ = DragonSkillIcon.createInst(iconPrefab);
				}

				dragonSkillIcon_.transform.parent = skillView.transform;
				dragonSkillIcon_.transform.localPosition = new Vector3(-160, 2.5f, -10);
				dragonSkillIcon_.transform.localScale = Vector3.one;
				dragonSkillIcon_.attachSkillData = dataHolder_.currentData.aHaveSkillDataDict_[key];

				setIconSprite(dragonSkillIcon_.gameObject, dragonSkillIcon_.CurrentIconSprite);
				skillText.Text = StringUtil.format(msgTable_.getMessage("SystemMsg_AnimaSkill"), skillName);
				

				// iTween MoveAdd is relative, so each qualifying skill moves skillView another 6
				// units down over 0.1 s. Each skill then holds for 1.1 s.
				iTween.MoveAdd(skillView.gameObject, iTween.Hash("y", -translateLength, "time", waitTime, "easetype", iTween.EaseType.linear));

				yield return new WaitForSeconds(waitTime + 1.0f);
			}
		}

		isSkillPlayFinished = true;
	}

    protected void setIconSprite(GameObject go, SpriteRoot sprite)
    {
        // A null sprite leaves both the object and iconSprite_ unchanged.
        if (null == sprite)
        {
            return;
        }

		// The icon's transform is scaled to 0.6, and the sprite itself is sized to 50×50.
		go.transform.localScale = Vector3.one * 0.6f;
        iconSprite_ = sprite;
        iconSprite_.SetSize(cardIconWidth, cardIconHeight);
    }

	#endregion
}
