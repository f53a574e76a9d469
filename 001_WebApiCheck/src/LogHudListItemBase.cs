/*
 * Builds one row of the battle log list. setup stores the log entry and the two callbacks, places
 * a guild emblem under the flag anchor, fills the name, time-ago and resource texts, and sends
 * panel taps on as SUBMENU. Subclasses call InitCard to take monster icons from the shared
 * summonMonsterCache pool, and the item records each one so free() can return it. The nested
 * Button pairs a button with a text that is shown in its place when it is disabled.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class LogHudListItemBase : MonoBehaviour
{
	/// <summary>
	/// Fallback flag animation used when the profile has no guild flag name; the emblem level then
	/// stays 0.
	/// </summary>
	private const string defaultGuildFlagAnimName_g = "flag100_000";

	[SerializeField] private Transform			guildFlag_;
	[SerializeField] private TextMesh     	    nameText_;
	[SerializeField] private SpriteText    	    battleDateAgoText_;
	[SerializeField] private SpriteText    	    manaNumText_;
	[SerializeField] private SpriteText    	    goldNumText_;
	[SerializeField] private SpriteText    	    granNumText_;
	[SerializeField] private ScoreObject		scoreObject_;
	[SerializeField] protected UIButton	    	panel_;

	protected Action<LogHudScene.eListItemPushType, LogHudListItemBase>     buttonCallback_;
	protected Func< bool >                                                  isShareReplayFunc_;

					 private LogData										data_;
					 /// <summary>
					 /// Icons borrowed from the pool by InitCard; free() hands them back.
					 /// </summary>
					 private List<monsterIcon>                              monsterIconCache = new List<monsterIcon>();


	public LogData Data { get { return data_; } }



	public virtual void setup(LogData data, Action<LogHudScene.eListItemPushType, LogHudListItemBase> buttonCallback, Func< bool > isShareReplayFunc)
	{
		data_ = data;
		buttonCallback_ = buttonCallback;
		isShareReplayFunc_ = isShareReplayFunc;

		// ギルドフラグ
		string flagAnimName = defaultGuildFlagAnimName_g;
		int flagLevel = 0;
		// Both flag name and guild level come from the profile only when the name is non-empty; an
		// empty or null name keeps the default animation at level 0.
		if (!string.IsNullOrEmpty(data_.userProfile_.guildFlagIdName_)) {
			flagAnimName = data.userProfile_.guildFlagIdName_;
			flagLevel    = data.userProfile_.guildLevel_;
		}
		// Each setup call creates a new emblem; its position and scale are reset so it sits at the
		// anchor's origin at unit size.
		var exGo = (GameObject)Instantiate(SceneResources.load<GameObject>("guildLevelEmblem"));
		exGo.transform.parent        = this.guildFlag_;
		exGo.transform.localPosition = Vector3.zero;
		exGo.transform.localScale    = Vector3.one;
		exGo.GetComponent<GuildLevelEmblem>().setup(flagAnimName, flagLevel, false);
		
		nameText_.text = data_.userProfile_.name_;
		battleDateAgoText_.Text = TimeFormatter.Instance.formatTimeAgo(data.finishUnixTime_);
		manaNumText_.Text = StringUtil.ToSeparatorString(data.getManaNum_);
		goldNumText_.Text = StringUtil.ToSeparatorString(data.getGoldNum_);
		granNumText_.Text = StringUtil.ToSeparatorString(data.getGranNum_);
	
		scoreObject_.Setup(data_);

		panel_.SetInputDelegate(dop);
	}

	/// <summary>
	/// Takes entry listIndex of infoList_ (which must be in range), shows that monster on a pooled
	/// icon of the given size, and moves the icon onto baseGo's local position under parent before
	/// hiding baseGo, so the icon replaces the placeholder.
	/// </summary>
	protected void InitCard(int listIndex, Vector2 size, Transform parent, GameObject baseGo)
	{
		var data = data_.infoList_[listIndex];
		//-- thumb
		monsterIcon icon = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
		icon.gameObject.SetActive(true);
		// Recorded here so free() can return it to the pool.
		monsterIconCache.Add(icon);
		summonMonsterStatus s = new summonMonsterStatus();
		s.MonsterId = data.monsterIdText_;

		monsterIcon.SetupOptionData monsterIconOption = new monsterIcon.SetupOptionData();
		icon.setup(s, monsterIconOption);
		icon.SetSize(size.x, size.y);
		icon.SetActiveStatusText( false );
		
		var go = icon.gameObject;
		go.transform.parent = parent;
		go.transform.localPosition = baseGo.transform.localPosition;
		baseGo.SetActive(false);
	}

	/// <summary>
	/// Returns every recorded icon when the summonMonsterCache service exists; without it the list
	/// is left untouched.
	/// </summary>
	protected void free()
	{
		int count = monsterIconCache.Count;
		if (0 < count)
		{
			summonMonsterCache cache = ServiceLocator<summonMonsterCache>.InstanceOrNull;
			
			if (cache != null)
			{
				for (int i = 0; i < count; i++)
				{
					monsterIcon icon = monsterIconCache[i];
					// The icon's own free runs before the pool takes it back.
					icon.free();
					cache.MonsterIconPool.free(icon);
				}
				
				monsterIconCache.Clear();
			}
		}
	}

	/// 報酬受け取りの成功の通知 リスト再描画制御用
	public virtual void informReceivedReward() {}

	private void dop(ref POINTER_INFO ptr)
	{
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			// Only taps report; other pointer events are ignored.
			buttonCallback_(LogHudScene.eListItemPushType.SUBMENU, this);
		}
	}

	[System.Serializable]
	public class Button
	{
		public UIButton    button_;
		public SpriteText  unableText_;

		public void				setup( Action callback, string buttonText, string unableText )
		{
			HudUtil.setButtonDelegate( button_, "nt_sys_000", callback, false );
			button_.Text = buttonText;
			unableText_.Text = unableText;
		}

		/// <summary>
		/// Exactly one of the button and the unable text is visible at a time.
		/// </summary>
		public void				setEnable( bool enable )
		{
			button_.gameObject.SetActive( enable );
			unableText_.gameObject.SetActive( !enable );
		}
	}
	
}
