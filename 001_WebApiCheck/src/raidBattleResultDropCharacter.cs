/*
 * One slot in a raid drop list that first shows a crystal sprite and later reveals the reward's
 * monster or item icon. setup releases any earlier icons and instantiates the dropIcon prefab
 * loaded in Awake. It chooses the crystal animation from crystalId, builds a pooled monster icon
 * or an instantiated item icon, and then calls close so that only the crystal is visible. open and
 * endRareEff later swap the crystal for the icon. For monster rewards, the background button
 * toggles a selection mark and notifies a callback until setSold disables it.
 */
using UnityEngine;
using System;

/// <summary>
/// ドロップリストに表示するキャラクター
/// </summary>
public class raidBattleResultDropCharacter : MonoBehaviour
{
	/// <summary>
	/// 入手枚数
	/// </summary>
	[SerializeField]
	private SpriteText text_;
	
	/// <summary>
	/// Taken from the summonMonsterCache pool, so it is handed back through iconFree or freeObject
	/// rather than destroyed.
	/// </summary>
	private monsterIcon monsterIcon_;
	
	private itemObject itemCard;

	//spriteIcon
	private GameObject characterCard_;
	
	// モンスターアイコンをロードするのに使用↓
	// ２度生成しないように
	private PackedSprite dropIcon_;
	
	/// <summary>
	/// Assigned in setup. Every getter below reads it, so setup must run before any of them.
	/// </summary>
	private RewardItem reward_;
	
	[SerializeField]
	private simpleCrystalEff eff_;

	private int crystalId_;

	private int is_new;
	
	private GameObject go;
	private GameObject go_;

	// 選択状態をスプライトで見る用
	[SerializeField]
	private PackedSprite selectMark_;

	// モンスタータップのボタン
	[SerializeField]
	private UIButton bgBtn_;

	// モンスター選択している
	private bool isSelect_;

	// モンスター売却済み
	private bool isSold_;

	// callback
	private System.Action selectCallback_;

	public bool IsSelected {
		get {
			return isSelect_;
		}
	}

	public bool IsSold {
		get {
			return isSold_;
		}
	}

	private void Awake()
	{
		// The prefab is loaded once per component here, and setup instantiates a new copy of it on
		// every call.
		go_ = SceneResources.load<GameObject>( "globalAssets.unity3d", "dropIcon" );
		selectMark_.gameObject.SetActive(false);
	}

	/// <summary>
	/// ドロップリストの作成.
	/// </summary>
	public void setup(int crystalId, RewardItem reward)
	{
		// Releases the icons and the crystal from a previous setup, so that calling setup again on
		// the same slot does not stack objects.
		iconFree();
		if( dropIcon_ != null ){
			Destroy( dropIcon_.gameObject );
		}
		this.crystalId_ = crystalId;
		this.reward_ = reward;
		go = UnityEngine.Object.Instantiate(go_) as GameObject;
		go.transform.parent = transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = new Vector3(0.85f,0.85f,1.0f);
		this.dropIcon_ = go.GetComponent<PackedSprite>();
		// Animation index is crystalId minus one, clamped at zero. For example, crystalId 5 plays
		// animation 4, and crystalId 0 plays animation 0.
		this.dropIcon_.PlayAnim(Mathf.Max(crystalId-1, 0));
		// Every crystal except ids 6 and 2 is raised by 10 units.
		if(crystalId != 6 && crystalId != 2){
			go.transform.localPosition += Vector3.up * 10.0f;
		}

		//アイテムが正しく取得できなければ、以下の処理をせずreturn
		
		MessageTableAccessor msg = MessageTableAccessor.Instance;
		switch (reward.Category)
		{
		case "monster":
			// モンスターアイコンの生成
			monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			characterCard_ = monsterIcon_.gameObject;
			characterCard_.SetActive(true);
			characterCard_.transform.localScale = new Vector3(0.75f,0.75f,1.0f);
			monsterIcon_.setup(reward.ParameterId);
			// 所持数の設定
			if (reward.Amount > 1)
			{
				// The count label is set only when the amount is above 1. It is formatted with
				// separators through the SystemMsg_DotValue message.
				monsterIcon_.SetNumText(StringUtil.format(msg.getMessage("SystemMsg_DotValue"), StringUtil.ToSeparatorString(reward.Amount)));
			}
			// 新規モンスター入手のメッセージ
			if (string.Empty != reward_.InboxId) {
				selectMark_.gameObject.SetActive(true);
			}

			HudUtil.setButtonDelegate(bgBtn_,"nt_sys_000", () => tapAction(), false );
			break;
		case "ticket":
		case "param":
		case "material":
			// アイテムアイコンの生成
			characterCard_ = Instantiate( SceneResources.load<GameObject>( "globalAssets.unity3d", "itemIcon" ) ) as GameObject;
			itemCard = characterCard_.GetComponent<itemObject>();
			itemCard.setSprite(reward.ItemId);
			characterCard_.transform.localScale = new Vector3(0.8f,0.8f,1.0f);
			// 所持数の設定
			if (reward.Amount > 1)
			{
				itemCard.Num.Text = StringUtil.format(msg.getMessage("SystemMsg_DotValue"), StringUtil.ToSeparatorString(reward.Amount));
			}
			break;
		// Unknown categories return here, before the card is parented, is_new is stored and close
		// is called.
		default:
			return;
		}
		characterCard_.transform.parent = transform;
		characterCard_.transform.localPosition = new Vector3(0,0,-1);
		
		//new属性を見る用
		this.is_new = reward.Is_new;
		
		// Hides the card and the effect so the crystal alone stays visible until open is called.
		close();
		go = null;
	}

	public void setSelectCallback(System.Action callback)
	{
		selectCallback_ = callback;
	}

	/// <summary>
	/// 数だけ隠す.
	/// </summary>
	public void close()
	{
		// Requires characterCard_ to be set, which only the monster and item branches of setup do.
		characterCard_.SetActive (false);
		dropIcon_.gameObject.SetActive (true);
		characterCard_.SetActive (false);
		eff_.gameObject.SetActive (false);
	}

	public void setEffActive( bool flag )
	{
		eff_.gameObject.SetActive( flag );
	}

	
	//モンスターアイコンのfree
	public void freeObject()
	{
		if( null == monsterIcon_ ){
			return;
		}
		// Unparented first, so the icon is no longer in this object's hierarchy when it is handed
		// back to the pool.
		monsterIcon_.transform.parent=null;
		monsterIcon_.free();
		// If the cache is already gone, the icon is only freed and is not returned to any pool.
		var instance = ServiceLocator<summonMonsterCache>.InstanceOrNull;
		if( null != instance ){
			instance.MonsterIconPool.free( monsterIcon_ );
		}
	}

	public string getInboxId()
	{
		return reward_.InboxId;
	}
	
	public int getAmount()
	{
		return reward_.Amount;
	}

	//レアリティの取得
	public int getRarity()
	{
		if( "monster" != reward_.Category )
		{
			return 0;
		}
		// Rarity is read from a fresh status built from ParameterId. Non-monster rewards report 0.
		summonMonsterStatus status = new summonMonsterStatus();
		status.setupInitMonster(0, reward_.ParameterId);
		return status.Rare;
	}

	public int getIsNew()
	{
		if( "monster" != reward_.Category )
		{
			return 0;
		}
		
		return is_new;
	}
	public bool CanOpen()
	{
		// Placeholder rewards with an empty ItemId cannot be opened and keep showing their
		// crystal.
		return 0 < reward_.ItemId.Length;
	}
	public int getCrystalId()
	{
		return crystalId_;
	}

	public string getParameterId()
	{
		return reward_.ParameterId;
	}

	/// <summary>
	/// 効果が終わって、モンスターを出す.
	/// </summary>
	public void open(bool noEffect)
	{
		dropIcon_.gameObject.SetActive (false);
		if( characterCard_ != null ){
			characterCard_.SetActive (true);
		}
		// With noEffect set to true, the icons are swapped without the effect or the sound.
		if( !noEffect ){
			eff_.gameObject.SetActive (true);
			eff_.start();
			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_mov_002");
		}
	}

	public void endRareEff()
	{
		// The icon is revealed only for rewards that can be opened, but the effect is hidden in
		// every case.
		if( CanOpen() ){
			dropIcon_.gameObject.SetActive (false);
			if( characterCard_ != null ){
				characterCard_.SetActive (true);
			}
		}
		eff_.gameObject.SetActive (false);
	}

	private void iconFree()
	{
		summonMonsterCache instance = ServiceLocator<summonMonsterCache>.InstanceOrNull;
		// Item cards are destroyed, while monster icons go back to the pool. Both references are
		// cleared afterwards.
		if (instance != null && monsterIcon_ != null) {
			monsterIcon_.transform.parent=null;
			monsterIcon_.free();
			instance.MonsterIconPool.free( monsterIcon_ );
		}
		if( itemCard != null ){
			Destroy( characterCard_ );
		}
		monsterIcon_ = null;
		itemCard = null;
	}

	private void tapAction()
	{
		// Only unsold monster rewards react. Animation 1 marks the slot selected and animation 0
		// unselected, and the callback runs after the toggle.
		if (isSold_ != true && reward_.Category == "monster") {
			if(isSelect_){
				selectMark_.PlayAnim(0);
				isSelect_ = false;
			}
			else{
				selectMark_.PlayAnim(1);
				isSelect_ = true;
			}

			if (selectCallback_ != null)
				selectCallback_();
		}
	}

	/// <summary>
	/// Tints monsterIcon_, so it expects a monster reward. Selling also clears the selection, hides
	/// the mark and disables the button.
	/// </summary>
	public void setSold() {
		isSold_ = true;
		isSelect_ = false;
		selectMark_.gameObject.SetActive(false);
		HudUtil.setButtonControlState(bgBtn_, false, null);
		monsterIcon_.IconColor = ColorTmp.Gray;
	}

	/// <summary>
	/// Uses the same guard as tapAction but sets the state directly and does not run the select
	/// callback.
	/// </summary>
	public void setSelectiveState(bool selectiveState) {
		if(isSold_ != true && reward_.Category == "monster") {
			isSelect_ = selectiveState;
			if(isSelect_) {
				selectMark_.PlayAnim(1);
			}
			else {
				selectMark_.PlayAnim(0);
			}
		}
	}

	public bool IsSelectable() {
		return isSold_ != true && reward_.Category == "monster";
	}

}
