/*
 * Represents one row of the event-code history list. Setup fills the row from a server entry: the
 * event name, the serial code split into dashed groups, the received time both as a relative and
 * as an absolute time, and an icon for the first reward. That icon is either a pooled monster icon
 * or an instantiated item icon. A tap tells the owning EventCodeHistoryScreen which row was chosen
 * and switches the row to its chosen background; Unset and set switch the backgrounds back and
 * forth. CreatePrefab and CreateInst load and instantiate the row.
 */
using System;
using System.Collections;
using UnityEngine;

public class EventCodeListObject : MonoBehaviour
{
	[SerializeField]
	private SpriteText name_;

	[SerializeField]
	private SpriteText date_;

	[SerializeField]
	private SpriteText info_;

	[SerializeField]
	private SpriteText label_;

	[SerializeField]
	private GameObject iconRoot_;

	[SerializeField]
	private UIButton bg_;

	[SerializeField]
	private UIButton chosenBg_;

	[SerializeField]
	private GameObject data_;

	/// <summary>
	/// Owning history screen, which is told about taps on this row.
	/// </summary>
	private EventCodeHistoryScreen evh_;

	/// <summary>
	/// Received time formatted as month, day, hour and minute, and exposed as Date.
	/// </summary>
	private string enteredDate_;

	private string ID_;

	private string texId_;

	private DateTime recievedDateTime_;

	public string Name
	{
		get
		{
			return this.name_.Text;
		}
		set
		{
			this.name_.Text = value;
		}
	}

	public string Date
	{
		get
		{
			return this.enteredDate_;
		}
	}

	public string Info
	{
		get
		{
			return this.info_.Text;
		}
	}

	public string Label
	{
		set
		{
			this.label_.Text = value;
		}
	}

	public string ID
	{
		get
		{
			return this.ID_;
		}
	}

	public string TexID
	{
		get
		{
			return this.texId_;
		}
	}

	public DateTime RecievedDateTime
	{
		get
		{
			return this.recievedDateTime_;
		}
	}

	public void Setup(Hashtable hash, DateTime now, EventCodeHistoryScreen evh, bool chosen)
	{
		Nest_eventcodeTableAccessor nest_eventcodeTableAccessor = Singleton<Nest_eventcodeTableAccessor>.Instance;
		HashAccessor hashAccessor = new HashAccessor(hash);
		string eventId = hashAccessor.getString("event_id");
		this.name_.Text = nest_eventcodeTableAccessor.getNameId(eventId);
		string serialCode = hashAccessor.getString("serial_code");
		// Each insert position counts the dashes already added, so positions 4, 9 and 14 give
		// groups of four; for example ABCDEFGHIJKLMNOP becomes ABCD-EFGH-IJKL-MNOP.
		serialCode = serialCode.Insert(4, "-");
		serialCode = serialCode.Insert(9, "-");
		serialCode = serialCode.Insert(14, "-");
		this.info_.Text = serialCode;
		this.ID_ = hashAccessor.getString("event_id");
		string updateTime = hashAccessor.getString("update_time");
		// update_time must match yyyy-MM-dd HH:mm:ss exactly; otherwise ParseExact throws
		// FormatException.
		this.recievedDateTime_ = DateTime.ParseExact(updateTime, "yyyy-MM-dd HH:mm:ss", null);
		long unixTime = ClockTimer.getUnixTime(this.recievedDateTime_);
		this.date_.Text = TimeFormatter.Instance.formatTimeAgo(unixTime);
		this.enteredDate_ = TimeFormatter.Instance.formatDateTime_MDHM(this.recievedDateTime_, false);
		this.evh_ = evh;
		this.bg_.SetInputDelegate(delegate(ref POINTER_INFO ptr)
		{
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
				this.evh_.SetHistoryDataPanel(this);
				// Selecting the row fades the normal background out, shows the chosen one, and
				// moves the row's content under it at unit scale.
				this.bg_.Color = new Color(1f, 1f, 1f, 0f);
				this.chosenBg_.Color = new Color(1f, 1f, 1f, 1f);
				this.data_.transform.parent = this.chosenBg_.transform;
				this.data_.transform.localScale = Vector3.one;
			}
		});
		// Initial look: a chosen row hides its normal background, and any other row hides the
		// chosen one.
		if (chosen)
		{
			this.bg_.Color = new Color(1f, 1f, 1f, 0f);
		}
		else
		{
			this.chosenBg_.Color = new Color(1f, 1f, 1f, 0f);
		}
		string reward = nest_eventcodeTableAccessor.getReward(eventId);
		ParameterTable.Array rewards = Singleton<EventCodeRewardTableAccessor>.Instance.getRewards(reward);
		// Characters 4–5 of the first reward id choose the icon kind. With "01", the id is mapped
		// to a monster id and a pooled monster icon is used; any other id is used directly as an
		// item sprite.
		if (rewards[0].ToString().Substring(4, 2) == "01")
		{
			this.texId_ = Singleton<ItemTableAccessor>.Instance.getParameterId(rewards[0].ToString());
			monsterIcon monsterIcon = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			monsterIcon.gameObject.SetActive(true);
			summonMonsterStatus summonMonsterStatus = new summonMonsterStatus();
			summonMonsterStatus.MonsterId = this.texId_;
			monsterIcon.SetupOptionData optionData = new monsterIcon.SetupOptionData();
			optionData.unitSignageName = "X";
			monsterIcon.setup(summonMonsterStatus, optionData);
			monsterIcon.SetActiveStatusText(false);
			GameObject gameObject = monsterIcon.gameObject;
			gameObject.transform.parent = this.iconRoot_.transform;
			gameObject.transform.localPosition = Vector3.zero;
			gameObject.transform.localScale = Vector3.one;
		}
		else
		{
			this.texId_ = rewards[0].ToString();
			GameObject itemIconObject = UnityEngine.Object.Instantiate<GameObject>(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon"));
			itemIconObject.transform.parent = this.iconRoot_.transform;
			// The item icon sits one unit back along z from the icon root.
			itemIconObject.transform.localPosition = Vector3.back;
			itemIconObject.GetComponent<itemObject>().setSprite(this.texId_, -1, -1);
		}
	}

	public static GameObject CreatePrefab()
	{
		return SceneResources.load<GameObject>("globalAssets.unity3d", "EventCodeListObject");
	}

	public static EventCodeListObject CreateInst(GameObject inPrefab)
	{
		// Returns null when no prefab is given.
		if (inPrefab != null)
		{
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(inPrefab);
			EventCodeListObject component = gameObject.GetComponent<EventCodeListObject>();
			return component;
		}
		return null;
	}

	public void Unset()
	{
		// Restores the unselected look and moves the content back under the normal background.
		this.bg_.Color = new Color(1f, 1f, 1f, 1f);
		this.chosenBg_.Color = new Color(1f, 1f, 1f, 0f);
		this.data_.transform.parent = this.bg_.transform;
	}

	public void set()
	{
		// Shows the chosen background but keeps the content under the normal background.
		this.bg_.Color = new Color(1f, 1f, 1f, 0f);
		this.chosenBg_.Color = new Color(1f, 1f, 1f, 1f);
		this.data_.transform.parent = this.bg_.transform;
	}
}
