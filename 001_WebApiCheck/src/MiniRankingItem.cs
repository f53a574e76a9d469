/*
 * Fills one ranking row from RankingListData with the name, guild, score, rank badge, own-row
 * highlight and a pooled monster icon, and forwards taps on the row's panel to the caller. free is
 * what returns the icon to summonMonsterCache's pool when the row is dropped.
 */
using UnityEngine;

public class miniRankingItem : MonoBehaviour 
{	
	[SerializeField]
	private SpriteText name_;
	[SerializeField]
	private SpriteText guildLabel_;
	[SerializeField]
	private SpriteText guildName_;
	[SerializeField]
	private SpriteText rankText_;
	[SerializeField]
	private SpriteText trophyNum_;

	[SerializeField]
	private GameObject rankBgOwn_;
	[SerializeField]
	private GameObject rankBgOther_;

	[SerializeField]
	private UIButton bgPanel_;
	[SerializeField]
	private UIButton guildBg_;
	[SerializeField]
	private UIButton trophyNumBg_;
	[SerializeField]
	private Transform itemImageRoot_;

	[SerializeField]
	private PackedSprite awardBg_;
	[SerializeField]
	private GameObject rankUpArrow_;
	[SerializeField]
	private GameObject rankDownArrow_;

	private monsterIcon monsterIcon_;
	
	public void setup(RankingListData data, System.Action<GameObject, RankingListData> tapCallback)
	{
		rankUpArrow_.SetActive(false);
		rankDownArrow_.SetActive(false);
		
		var rank = data.Rank;
		var msgTa = MessageTableAccessor.Instance;
		
		guildLabel_.Text = msgTa.getMessage("SystemMsg_Guild");
		name_.Text = data.Name;
		guildName_.Text = data.SubName;
		trophyNum_.Text = data.Score.ToString();

		var userStatus = UserDataHolder.Own.Status;
		var userId = data.Id;
		// Rank 0 or below shows no rank; ranks 1 to 3 show a medal picked by rank - 1 (rank 2
		// plays silver) with both rank backgrounds hidden; higher ranks use the SystemMsg_Rank
		// format.
		if (rank <= 0) {
			rankText_.Text = string.Empty;
			awardBg_.gameObject.SetActive (false);
		} 
		else if(rank <= 3) {
			string[] rankBgName = new string[]{"gold", "silver", "bronze"};
			this.awardBg_.PlayAnim(rankBgName[rank - 1]);
			rankText_.Text = rank.ToString();

			this.rankBgOther_.SetActive(false);
			this.rankBgOwn_.SetActive(false);
		}
		else
		{
			awardBg_.gameObject.SetActive (false);
			rankText_.Text = string.Format(msgTa.getMessage("SystemMsg_Rank"), rank);
		}
		
		// The player's own row is found by parsing the status UserId as an int and comparing it
		// with data.Id; that row gets the tinted panel, and other rows keep rankBgOther_.
		if (userId == int.Parse(userStatus.UserId))
		{
			this.rankBgOther_.SetActive(false);
			this.bgPanel_.Color = new Color32(255, 229, 178, 255);
			this.guildBg_.Color = Color.white;
			this.trophyNumBg_.Color = Color.white;
		}
		else
		{
			this.rankBgOwn_.SetActive (false);
		}

		// 表示アイコンモンスターの取得
		var cache = ServiceLocator<summonMonsterCache>.Instance;
		var status = cache.getMonsterStatus(data.RentalMonsterId);
		// No icon is taken from the pool when the rental monster has no cached status.
		if (status != null) {
			this.monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc ();
			this.monsterIcon_.transform.parent = this.itemImageRoot_;
			this.monsterIcon_.transform.localPosition = Vector3.zero ;

			this.GetComponent<UIListItemContainer> ().AddChild (monsterIcon_.gameObject);
			this.monsterIcon_.gameObject.SetActive (true);
			this.monsterIcon_.setup (status.MonsterId);
			this.monsterIcon_.SetSize (72.0f, 72.0f);
		}
		
		// Only TAP events reach tapCallback, with this row's object and its data.
		this.bgPanel_.SetInputDelegate(delegate(ref POINTER_INFO ptr)
		{
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && tapCallback != null)
			{
				tapCallback(this.gameObject, data);
			}
		});

	}

	public void free()
	{
		// Detaches the icon from the list container, frees it and returns it to the pool; the null
		// reset makes a second call do nothing.
		if (null != this.monsterIcon_) {
			this.GetComponent<UIListItemContainer> ().RemoveChild (this.monsterIcon_.gameObject);
			this.monsterIcon_.free ();
			ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free (monsterIcon_);
			this.monsterIcon_ = null;
		}
	}
};
