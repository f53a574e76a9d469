/*
 * Shows one day of the regular login stamp card with its reward icon and plays the stamping
 * animation on request. setup builds either a pooled monster icon or an item icon, chosen from the
 * item id, and marks special days. startAnim and stopAnim run itemGetAnim or cut it short, and
 * both paths end by invoking AnimEndCallback once, which the caller must have set. clear releases
 * whichever icon setup created.
 */
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// ログインスタンプ用
/// </summary>
public class LoginStampItem : MonoBehaviour 
{
	[SerializeField] SpriteText dayText_;
	[SerializeField] SpriteText amountText_;
	[SerializeField] GameObject iconRoot_;
	[SerializeField] GameObject sumiIcon_;
	[SerializeField] GameObject specialFrame_;
	[SerializeField] UIButton bg_;

	/// <summary>
	/// This is true only while itemGetAnim runs, so stopAnim acts, and fires the callback, only
	/// during an animation.
	/// </summary>
	private bool isPlayAnim;

	/// <summary>
	/// アニメーション終了時に実行するコールバック。
	/// </summary>
	public Action AnimEndCallback { get; set; }

	static Vector3 iconPos = new Vector3(0.0f, 20.0f, -1.0f);
	static Vector3 iconScale = new Vector3(0.95f, 0.95f, 1.0f);
	static Color specialColor = new Color(1.0f, 0.8980392f, 0.69803923f);
	private monsterIcon monsterIcon_;
	string texId_ = string.Empty;
	string itemId_ = string.Empty;
	private GameObject utilGo;

	/// <summary>
	/// Setup
	/// </summary>
	/// <param name="day">スタンプ日付</param>
	/// <param name="anniversary"></param>
	/// <param name="item">報酬品物</param>
	/// <param name="isGet">スタンプが押されているならtrue</param>
	public void setup(int day, string anniversary, RewardItem item, bool isGet)
	{
		sumiIcon_.SetActive(false);
		specialFrame_.SetActive(false);

		MessageTableAccessor msgAccessor = Singleton< MessageTableAccessor >.Instance;
		string message = msgAccessor.getMessage("SystemMsg_Daily");
		dayText_.Text = StringUtil.format(message, day);
		sumiIcon_.SetActive(isGet);

		this.itemId_ = item.ItemId;
		amountText_.Text = "x" + StringUtil.ToSeparatorString(item.Amount);
		
		// Reads the two characters at index 4 and 5 of ItemId, so the id must be at least six
		// characters long or Substring throws.
		if (/*Is Monster*/item.ItemId.Substring(4,2) == "01")
		{
			this.texId_ = item.ParameterId;
			this.monsterIcon_ = ServiceLocator< summonMonsterCache >.Instance.MonsterIconPool.alloc();
			this.monsterIcon_.gameObject.SetActive(true);
			var status = new summonMonsterStatus();
			status.MonsterId = this.texId_;
			var optionData = new monsterIcon.SetupOptionData();
			optionData.unitSignageName = "X";
			this.monsterIcon_.setup(status, optionData);
			this.monsterIcon_.SetActiveStatusText(false);
			
			var go2 = this.monsterIcon_.gameObject; 
			go2.transform.parent = this.iconRoot_.transform;
			go2.transform.localPosition = LoginStampItem.iconPos;
			go2.transform.localScale = LoginStampItem.iconScale;
		}
		else
		{
			this.texId_ = item.ItemId;
			this.utilGo = UnityEngine.Object.Instantiate( SceneResources.load<GameObject>( "globalAssets.unity3d","itemIcon" ) )as GameObject; 
			this.utilGo.transform.parent = this.iconRoot_.transform;
			this.utilGo.transform.localPosition = LoginStampItem.iconPos;
			this.utilGo.GetComponent<itemObject>().setSprite( this.texId_ ,-1,-1 );
		}

		// Only an anniversary value of exactly "gold" shows the special frame and tints the
		// background with specialColor.
		if(anniversary == "gold")
		{
			specialFrame_.SetActive(true);
			bg_.Color = specialColor;
		}
	}
	
	/// <summary>
	/// Start the anim for getting item.
	/// </summary>
	private IEnumerator itemGetAnim()
	{
		//scale animation
		float maxScale = 2.0f;
		float animSec = 0.5f;
		float nowScale = maxScale;
		this.isPlayAnim = true;
		sumiIcon_.SetActive(true);

		do
		{
			sumiIcon_.transform.localScale = new Vector3(nowScale, nowScale, 1.0f);
			// The scale drops by (2 - 1) / 0.5 = 2 per second from 2 toward 1, so the animation
			// takes roughly half a second at any frame rate.
			nowScale -= (maxScale - 1.0f) * Time.deltaTime / animSec;
			yield return null;
		}
		while(nowScale > 1.0f);

		sumiIcon_.transform.localScale = Vector3.one;
		SoundPlayer soundPlayer  = ServiceLocator<SoundPlayer>.Instance;
		soundPlayer.sePlay( "nt_map_000" );
		this.isPlayAnim = false;
		AnimEndCallback.Invoke();
	}

	/// <summary>
	/// スタンプアニメを開始する
	/// AnimEndCallback は正常でもアニメーション強制停止中でも呼び出される
	/// </summary>
	public void startAnim()
	{
		// The coroutine is started by name so that stopAnim can stop it with StopCoroutine using
		// the same name.
		base.StartCoroutine("itemGetAnim");
	}

	/// <summary>
	/// スタンプアニメを停止する
	/// </summary>
	public void stopAnim()
	{
		if (this.isPlayAnim)
		{
			base.StopCoroutine("itemGetAnim");
			this.isPlayAnim = false;
			// The callback is invoked here because the stopped coroutine never reaches its own
			// call, so callers get exactly one end signal per animation.
			AnimEndCallback.Invoke();
		}
	}

	public string TexId { 
		get { 
			return this.texId_; 
		} 
	}
	public string ItemId { 
		get { 
			return this.itemId_; 
		} 
	}

	public void clear()
	{
		if (this.monsterIcon_ != null)
		{
			var cache = ServiceLocator< summonMonsterCache >.InstanceOrNull;
			this.monsterIcon_.free();
			if (cache != null)
			{
				cache.MonsterIconPool.free(this.monsterIcon_);
			}
		}

		if (this.utilGo != null)
		{
			Destroy(this.utilGo);
		}
	}
}
