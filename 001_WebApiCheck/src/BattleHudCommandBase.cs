/*
 * Base for one battle HUD command slot, which holds its state, its use counts and its continue
 * flow. When a slot's command can no longer be used, callContinueInterval either disables it or
 * starts a timed interval. updateContinue drives that interval until the timer's callback puts the
 * slot into Continue and registers it with BattleHudContinueManager. From there callContinue,
 * after an optional gem confirmation window, runs doContinue, which refills uses, charges gems,
 * reports to the API and notifies SelectCB. Subclasses supply the virtual hooks, and start must
 * run first because it creates the counters and timer the rest relies on.
 */
using System;
using System.Collections;
using UnityEngine;

public class BattleHudCommandBase : MonoBehaviour
{
	/// <summary>
	/// Empty is 0, so it is the value state_ holds before any setup method assigns a state.
	/// </summary>
	public enum State
	{
		Empty = 0,
		Active = 1,
		Inactive = 2,
		Interval = 3,
		Continue = 4,
		Result = 5,
	}

	/// <summary>
	/// Converts seconds to integer gauge units, so a 2.5 s interval gives a gauge maximum of 250.
	/// </summary>
	private const float intervalGaugeFactor = 100f;

	protected const float cardIconWidth = 74f;

	protected const float cardIconHeight = 74f;

	protected const float replayCardIconWidth = 60f;

	protected const float replayCardIconHeight = 60f;

	protected const float replayUnitCountYOffset = 6f;

	protected const float defaultLegendSkillObjScale = 0.88095236f;

	protected const float replayLegendSkillObjScale = 0.71428573f;

	protected const float defaultButtomTextScale = 0.75f;

	protected const float replayBottomTextScale = 0.46f;

	protected const float replayBottomTextYOffset = 8f;

	protected const float iconSpan = 4f;

	[SerializeField]
	private SpriteText topText_;

	[SerializeField]
	private SpriteText bottomText_;

	[SerializeField]
	private utilityObject costIcon_;

	[SerializeField]
	private ResourceGaugeController intervalGauge_;

	[SerializeField]
	protected UIButton button_;

	[SerializeField]
	private PackedSprite cursor_;

	[SerializeField]
	private PackedSprite emptyIcon_;

	[SerializeField]
	private BTButton useCountPanel_;

	/// <summary>
	/// Counts down the wait between running out and being offered a continue; it advances only
	/// through updateContinue.
	/// </summary>
	protected ManualUpdateTimer intervalTimer_;

	protected SpriteRoot iconSprite_;

	private EntangledInt useNum_;

	private EntangledInt maxUseNum_;

	/// <summary>
	/// Number of continues already bought; cost and remaining-count math read it, and init resets
	/// it to 0.
	/// </summary>
	private int continueCount_;

	protected State state_;

	private Vector3 defaultCountPanelLocalPos_ = Vector3.zero;

	private Vector3 defaultBottomTextLocalPos_ = Vector3.zero;

	public BattleCmdData CommandData
	{
		get;
		set;
	}

	public Action<BattleHudCommandBase> SelectCB
	{
		get;
		set;
	}

	public bool isSelected
	{
		get;
		set;
	}

	public int UseNum
	{
		get
		{
			return useNum_.Value;
		}
		protected set
		{
			useNum_.Value = value;
		}
	}

	protected int MaxUseNum
	{
		get
		{
			return maxUseNum_.Value;
		}
		set
		{
			maxUseNum_.Value = value;
		}
	}

	public int ContinueCount
	{
		get
		{
			return continueCount_;
		}
	}

	public State State_
	{
		get
		{
			return state_;
		}
	}

	public virtual void selectAction(bool active)
	{
	}

	public virtual bool canUse()
	{
		return false;
	}

	public virtual void informUse()
	{
	}

	public virtual void freeObject()
	{
	}

	public bool IsEmpty
	{
		get
		{
			// Most continue helpers read CommandData.Type, so they need this to be false before
			// they run.
			return null == CommandData;
		}
	}

	public bool CanContinue
	{
		get
		{
			// An Inactive slot never offers a continue, even if gems and continues remain.
			if (IsEmpty || state_ == State.Inactive)
			{
				return false;
			}
			int continueCostGem = getContinueCostGem();
			int maxContinue = getMaxContinue();
			// Clamped at 0, so maxContinue 3 with 1 continue used gives 2, and an overspent count
			// gives 0 instead of a negative.
			int continuesLeft = Mathf.Max(maxContinue - continueCount_, 0);
			bool hasGemLeeway = BattleHudContinueManager.Instance.isHaveLeewayGem(continueCostGem);
			bool hasContinuesLeft = continuesLeft > 0;
			return hasGemLeeway && hasContinuesLeft;
		}
	}

	public virtual void start()
	{
		// The counters and timer are created here before init, because init writes UseNum and
		// MaxUseNum through them.
		useNum_ = new EntangledInt();
		maxUseNum_ = new EntangledInt();
		intervalTimer_ = new ManualUpdateTimer();
		init();
		// Base positions are captured after init, and setBottomText and setUseCountPanel apply
		// offsets from them, so repeated calls do not pile up offsets.
		if (null != useCountPanel_)
		{
			defaultCountPanelLocalPos_ = useCountPanel_.transform.localPosition;
		}
		if (null != bottomText_)
		{
			defaultBottomTextLocalPos_ = bottomText_.transform.localPosition;
		}
	}

	protected virtual void init()
	{
		UseNum = 0;
		MaxUseNum = 0;
		continueCount_ = 0;
		iconSprite_ = null;
		bottomText_.Color = Color.white;
		setTopText(null);
		setBottomText(null);
		setUseCountPanel(null);
		setButtonActive(active: true);
		setCursor(active: false);
		setIntervalGaugeActive(active: false);
		setEmptyIconActive(active: false);
		// Drops the command, its callback and the selection flag, which makes IsEmpty true again.
		clearCmd();
	}

	protected void clearCmd()
	{
		CommandData = null;
		SelectCB = null;
		isSelected = false;
	}

	public bool updateContinue(float deltaTime)
	{
		intervalTimer_.update(deltaTime);
		// Shows the remaining time in gauge units, for example 1.234 s left shows as 123.
		intervalGauge_.CurrentValue = (int)(intervalTimer_.RemainingTime * intervalGaugeFactor);
		// The timer's own callback has already moved the slot to Continue when this returns true.
		return intervalTimer_.IsFinish;
	}

	public virtual void update(float deltaTime)
	{
	}

	/// <summary>
	/// Entry point when a slot runs out: it either waits out an interval before offering a
	/// continue, or goes Inactive for good.
	/// </summary>
	public void callContinueInterval()
	{
		if (canSetupContinue())
		{
			startInterval();
		}
		else
		{
			setupInactive();
		}
	}

	/// <summary>
	/// Same check as callContinueInterval, but offers the continue at once with no interval.
	/// </summary>
	protected void setInitContinue()
	{
		if (canSetupContinue())
		{
			setupContinue();
			BattleHudContinueManager.Instance.addWaitContinueCmd(this);
		}
		else
		{
			setupInactive();
		}
	}

	/// <summary>
	/// Gems are not checked here; setupContinue greys the button instead when gems are short.
	/// </summary>
	private bool canSetupContinue()
	{
		int maxContinue = getMaxContinue();
		int continuesLeft = Mathf.Max(maxContinue - continueCount_, 0);
		bool isTutorialMode = Singleton<InsertEventParameter>.Instance.isTutorialMode;
		bool continueOption = UserDataHolder.Own.Setting.paymentOptions_.ContinueOption;
		HudBattle.BattleType battleType = HudMain.Instance.Battle.getBattleType();
		bool battleTypeAllows;
		switch (battleType)
		{
		default:
			// Every battle type except GuildPvp and MiniRanking reaches this branch and allows
			// continues.
			battleTypeAllows = (battleType != HudBattle.BattleType.GuildPvp && battleType != HudBattle.BattleType.MiniRanking);
			break;
		// Pvp and Mock never allow continues.
		case HudBattle.BattleType.Pvp:
		case HudBattle.BattleType.Mock:
			battleTypeAllows = false;
			break;
		}
		bool continueAllowed = battleTypeAllows;
		return continueOption && !isTutorialMode && continueAllowed && 0 < continuesLeft;
	}

	private void startInterval()
	{
		state_ = State.Interval;
		setIntervalGaugeActive(active: true);
		float continueInterval = getContinueInterval();
		// Runs when the interval finishes, putting the slot into Continue and adding it to the
		// manager's wait list.
		Action callback = delegate
		{
			setupContinue();
			BattleHudContinueManager.Instance.addWaitContinueCmd(this);
		};
		intervalTimer_.play(continueInterval, callback);
		// The gauge starts full, at max and current both equal to the interval in units, and
		// updateContinue drains it.
		intervalGauge_.init((int)(continueInterval * intervalGaugeFactor), (int)(continueInterval * intervalGaugeFactor));
		setButtonActive(active: false);
		setIconActive(active: false);
		BattleHudContinueManager.Instance.addIntervalCmd(this);
	}

	/// <summary>
	/// Hides both texts, greys the icon and disables the button; the slot stays like this until
	/// something sets it up again.
	/// </summary>
	protected virtual void setupInactive()
	{
		state_ = State.Inactive;
		setTopText(null);
		setBottomText(null);
		setIconActive(active: false);
		setButtonActive(active: false);
	}

	protected void setupActive()
	{
		state_ = State.Active;
		setIconActive(active: true);
		setButtonActive(active: true);
	}

	protected void setupResult()
	{
		state_ = State.Result;
		setIconActive(active: true);
		setButtonActive(active: false);
		setTopText(null);
		setBottomText(null);
		setCursor(active: false);
		setIntervalGaugeActive(active: false);
	}

	public void setupContinue()
	{
		// The icon is greyed while the cost and remaining count are shown.
		state_ = State.Continue;
		setIconActive(active: false);
		setIntervalGaugeActive(active: false);
		int continueCostGem = getContinueCostGem();
		setTopText(continueCostGem.ToString());
		int maxContinue = getMaxContinue();
		int continuesLeft = Mathf.Max(maxContinue - continueCount_, 0);
		// Shows remaining over max, for example "(2/3)" after one of three continues.
		setBottomText(StringUtil.format("({0}/{1})", continuesLeft, maxContinue));
		bool hasGemLeeway = BattleHudContinueManager.Instance.isHaveLeewayGem(continueCostGem);
		bool hasContinuesLeft = continuesLeft > 0;
		// The slot still shows when the player cannot pay or has no continues left, but greyed and
		// with its button disabled.
		if (hasGemLeeway && hasContinuesLeft)
		{
			topText_.Color = Color.white;
			bottomText_.Color = Color.white;
			setButtonActive(active: true);
		}
		else
		{
			topText_.Color = Color.gray;
			bottomText_.Color = Color.gray;
			setButtonActive(active: false);
		}
	}

	protected void callContinue(Action callback)
	{
		// With the gem option off the continue happens at once, with no confirmation.
		bool useGemOption = UserDataHolder.Own.Setting.paymentOptions_.UseGemOption;
		if (useGemOption)
		{
			MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
			int continueCostGem = getContinueCostGem();
			string body = string.Empty;
			string title = string.Empty;
			if (CommandData.Type == BattleCmdData.CommandType.Dragon)
			{
				body = StringUtil.format(messageTable.getMessage("WindowMsg_116_Body"), continueCostGem);
				title = messageTable.getMessage("WindowMsg_116_Title");
			}
			else
			{
				body = StringUtil.format(messageTable.getMessage("WindowMsg_115_Body"), continueCostGem);
				title = messageTable.getMessage("WindowMsg_115_Title");
			}
			// While another confirmation window is open this call does nothing, so the player must
			// press again.
			if (!BattleHudContinueManager.Instance.IsOpenWindow)
			{
				BattleHudContinueManager.Instance.IsOpenWindow = true;
				commonWindow.pushUseResourceWindow(title, body, DataModel.MoneyType.Gem, continueCostGem, null, delegate(Hashtable hash)
				{
					HashAccessor hashAccessor = new HashAccessor(hash);
					// Only a non-null result hash with a result of 0 or more continues; in every
					// case the open-window flag is cleared after the window answers.
					if (hash != null && 0 <= hashAccessor.getInt("result"))
					{
						doContinue(callback);
					}
					BattleHudContinueManager.Instance.IsOpenWindow = false;
				});
			}
		}
		else
		{
			doContinue(callback);
		}
	}

	/// <summary>
	/// Refills the slot to its maximum uses and returns it to Active.
	/// </summary>
	private void doContinue(Action callback)
	{
		state_ = State.Active;
		setTopText(null);
		setBottomText(null);
		setIconActive(active: true);
		UseNum = MaxUseNum;
		BattleHudContinueManager instance = BattleHudContinueManager.Instance;
		instance.removeWaitContinueCmd(this);
		// The cost is read before continueCount_ is incremented, so the charge matches the price
		// shown for this continue.
		instance.useGem(getContinueCostGem());
		continueCount_++;
		HudMain.Instance.HudCoroutines.startCoroutine(effRoutine());
		// Battle types are mapped to API codes: Quest 0, Coop 1, Raid 2 or 4 for a global raid,
		// Pvp 3; any other type sends no API call.
		int battleTypeForApi = -1;
		PoliticMap instanceOrNull = ServiceLocator<PoliticMap>.InstanceOrNull;
		switch (instanceOrNull.Battle.BattleHud.getBattleType())
		{
		case HudBattle.BattleType.Quest:
			battleTypeForApi = 0;
			break;
		case HudBattle.BattleType.Coop:
			battleTypeForApi = 1;
			break;
		case HudBattle.BattleType.Raid:
			battleTypeForApi = 2;
			if (Singleton<PoliticQuestSettings>.Instance.IsGlobalRaid)
			{
				battleTypeForApi = 4;
			}
			break;
		case HudBattle.BattleType.Pvp:
			battleTypeForApi = 3;
			break;
		default:
			battleTypeForApi = -1;
			break;
		}
		if (battleTypeForApi >= 0)
		{
			int slotNumForApi = CommandData.SlotId;
			// A slot id of 7 is sent to the API as -1.
			if (slotNumForApi == 7)
			{
				slotNumForApi = -1;
			}
			// The count passed here already includes this continue, so the first continue sends 1.
			instance.doContinueAPI(slotNumForApi, continueCount_, PoliticMap.Instance.Battle.BattleHud.SelectedDeckId, battleTypeForApi);
		}
		// The caller's callback runs before SelectCB, so the subclass can refresh state before the
		// selection handler sees it.
		callback();
		if (SelectCB != null)
		{
			SelectCB(this);
		}
	}

	private IEnumerator effRoutine()
	{
		GameObject go = UnityEngine.Object.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "continue_efc_01_001"));
		go.transform.parent = base.transform;
		// A z of -10 places the effect in front of the slot's icon, which sits at z -1.
		go.transform.localPosition = new Vector3(0f, 0f, -10f);
		float endTime = 2f;
		// The loop waits one frame before each subtraction, so the effect lives at least two
		// seconds of frame time and is then destroyed.
		while (endTime > 0f)
		{
			yield return null;
			endTime -= Time.deltaTime;
		}
		UnityEngine.Object.Destroy(go);
	}

	private int getContinueCostGem()
	{
		// Command types other than Monster and Dragon cost 0.
		int result = 0;
		switch (CommandData.Type)
		{
		case BattleCmdData.CommandType.Monster:
			// The count passed is the number of the upcoming continue, so with none used the
			// first-continue price is requested.
			result = BattleHudContinueManager.Instance.getMonsterContinueCost(CommandData.MonsterStatus.Rare, continueCount_ + 1);
			break;
		case BattleCmdData.CommandType.Dragon:
			result = BattleHudContinueManager.Instance.getDragonContinueCost(continueCount_ + 1);
			break;
		}
		return result;
	}

	private float getContinueInterval()
	{
		float result = 0f;
		switch (CommandData.Type)
		{
		case BattleCmdData.CommandType.Monster:
		{
			MonsterTableAccessor monsterTable = Singleton<MonsterTableAccessor>.Instance;
			result = monsterTable.getContinueInterval(CommandData.MonsterStatus.MonsterId);
			break;
		}
		case BattleCmdData.CommandType.Dragon:
		{
			DragonTableAccessor dragonTable = Singleton<DragonTableAccessor>.Instance;
			result = dragonTable.getContinueInterval(CommandData.MonsterStatus.MonsterId);
			break;
		}
		}
		return result;
	}

	public int getMaxContinue()
	{
		int result = 0;
		switch (CommandData.Type)
		{
		case BattleCmdData.CommandType.Monster:
		{
			MonsterTableAccessor monsterTable = Singleton<MonsterTableAccessor>.Instance;
			result = monsterTable.getMaxContinue(CommandData.MonsterStatus.MonsterId);
			break;
		}
		case BattleCmdData.CommandType.Dragon:
		{
			DragonTableAccessor dragonTable = Singleton<DragonTableAccessor>.Instance;
			// The dragon table value is truncated to int; types other than Monster and Dragon give
			// 0, which makes canSetupContinue fail.
			result = (int)dragonTable.getMaxContinue(CommandData.MonsterStatus.MonsterId);
			break;
		}
		}
		return result;
	}

	protected void setupUseNum(int num, int max)
	{
		UseNum = num;
		MaxUseNum = max;
	}

	protected void setTopText(string text)
	{
		// Text and cost icon are shown or hidden together, so both must be assigned or nothing
		// changes.
		if (null == topText_ || null == costIcon_)
		{
			return;
		}
		if (string.IsNullOrEmpty(text))
		{
			topText_.gameObject.SetActive(value: false);
			costIcon_.gameObject.SetActive(value: false);
			return;
		}
		topText_.gameObject.SetActive(value: true);
		costIcon_.gameObject.SetActive(value: true);
		Vector3 localPosition = topText_.transform.localPosition;
		float width = topText_.GetWidth(text);
		Vector2 imageSize = costIcon_.SpriteObject.GetComponent<PackedSprite>().ImageSize;
		float iconWidth = imageSize.x * costIcon_.transform.localScale.x;
		// Centres the text-and-icon pair; for a text width of 40 and an icon width of 20 the icon
		// sits at -25 and the text at 5.
		costIcon_.transform.localPosition = new Vector3((0f - width) / 2f + (0f - iconWidth) / 4f, localPosition.y, localPosition.z);
		localPosition.x = iconWidth / 4f;
		topText_.Text = text;
		topText_.transform.localPosition = localPosition;
	}

	/// <summary>
	/// The default scale equals defaultButtomTextScale, and the position is rebuilt from the
	/// captured default on each call.
	/// </summary>
	protected void setBottomText(string text, float yOffset = 0f, float scale = 0.75f)
	{
		if (null == bottomText_)
		{
			return;
		}
		if (string.IsNullOrEmpty(text))
		{
			bottomText_.gameObject.SetActive(value: false);
			return;
		}
		bottomText_.gameObject.SetActive(value: true);
		bottomText_.Text = text;
		Vector3 localPosition = defaultBottomTextLocalPos_;
		localPosition.y += yOffset;
		bottomText_.transform.localPosition = localPosition;
		bottomText_.transform.localScale = Vector3.one * scale;
	}

	protected void setUseCountPanel(string text, float yOffset = 0f)
	{
		if (null == useCountPanel_)
		{
			return;
		}
		if (string.IsNullOrEmpty(text))
		{
			useCountPanel_.gameObject.SetActive(value: false);
			return;
		}
		useCountPanel_.gameObject.SetActive(value: true);
		useCountPanel_.Text = text;
		Vector3 localPosition = defaultCountPanelLocalPos_;
		localPosition.y += yOffset;
		useCountPanel_.transform.localPosition = localPosition;
	}

	protected void setButtonActive(bool active)
	{
		// Without a Collider on the button object the control state is left unchanged.
		if (null != button_ && null != button_.gameObject.GetComponent<Collider>())
		{
			if (active)
			{
				button_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			}
			else
			{
				button_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			}
		}
	}

	protected void setButtonDelegate(Action action)
	{
		HudUtil.setButtonDelegate(button_, "nt_sys_000", action, is_it_used_when_skip: false);
	}

	protected void setCursor(bool active, bool changeAnimation = false)
	{
		if (null == cursor_)
		{
			return;
		}
		cursor_.gameObject.SetActive(active);
		// Animation 0 is used normally and 1 when changeAnimation is set; a cursor with only one
		// animation keeps whatever is playing.
		if (active && cursor_.animations.Length > 1)
		{
			int animIndex = changeAnimation ? 1 : 0;
			// Skipping the same index keeps the running animation from restarting on each call.
			if (cursor_.CurAnimIndex != animIndex)
			{
				cursor_.PlayAnim(animIndex);
			}
		}
	}

	protected void setIconSprite(GameObject go, SpriteRoot sprite)
	{
		setIconSprite(go, sprite, cardIconWidth, cardIconHeight);
	}

	protected void setIconSprite(GameObject go, SpriteRoot sprite, float width, float height)
	{
		// A null sprite leaves go untouched and keeps the previous iconSprite_.
		if (!(null == sprite))
		{
			go.SetActive(value: true);
			go.transform.parent = base.transform;
			// A z of -1 keeps the icon in front of the slot background.
			go.transform.localPosition = new Vector3(0f, 0f, -1f);
			go.transform.localScale = Vector3.one;
			iconSprite_ = sprite;
			iconSprite_.SetSize(width, height);
		}
	}

	protected void setIconActive(bool active)
	{
		if (null != iconSprite_)
		{
			// Active state is shown by tinting, white or gray, and the icon is never hidden.
			if (active)
			{
				iconSprite_.Color = ColorTmp.White;
			}
			else
			{
				iconSprite_.Color = ColorTmp.Gray;
			}
		}
	}

	private void setIntervalGaugeActive(bool active)
	{
		// A slot without a gauge still runs its timer; only the display is skipped.
		if (!(null == intervalGauge_))
		{
			intervalGauge_.gameObject.SetActive(active);
		}
	}

	protected void setEmptyIconActive(bool active)
	{
		if (null != emptyIcon_)
		{
			emptyIcon_.gameObject.SetActive(active);
		}
	}

	protected void setEmptyIconSize(float width, float height)
	{
		if (!(null == emptyIcon_))
		{
			emptyIcon_.SetSize(width, height);
		}
	}
}
