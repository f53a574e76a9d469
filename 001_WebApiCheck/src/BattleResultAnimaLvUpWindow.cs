/*
 * Shows a dragon's stats before and after a battle, then animates the growth. onStart reads the
 * current data from DragonDataContainer and the growth record from initHash. It fills the labels
 * and gauge with the old values, computes the increments and the new gauge fill, writes the new
 * values back into the current data and starts change. change runs the count-ups in a fixed order:
 * EXP, the gauge once per level gained, then level, HP, ATK and DEF, then skills if a level was
 * gained. It then waits, closes the window and raises onChangeBattleScene, using runNumber for
 * every count-up and skillPlay for the skill banners.
 */
using UnityEngine;
using System.Collections;

public class BattleResultAnimaLvUpWindow : HudScenePrefab
{
	private const float windowWait_ = 10.0f;
	private const float windowChange_ = 0.5f;			// レベルアップ時のゲージ増加の待ち時間
	
	[SerializeField] private SpriteText lv_ = null;		// レベル
	[SerializeField] private SpriteText lvNew_ = null;	// レベルアップ時に増える数値
	[SerializeField] private SpriteText exp_ = null;	// 次のレベルまでの値
	[SerializeField] private SpriteText expNew_ = null;	// レベルアップ時に増える数値
	[SerializeField] private SpriteText atk_ = null;	// 攻撃力
	[SerializeField] private SpriteText atkNew_ = null;	// レベルアップ時に増える数値
	[SerializeField] private SpriteText def_ = null;	// 防御力
	[SerializeField] private SpriteText defNew_ = null;	// レベルアップ時に増える数値
	[SerializeField] private SpriteText hp_ = null;		// HP
	[SerializeField] private SpriteText hpNew_ = null;	// レベルアップ時に増える数値
	[SerializeField] private SpriteText name_ = null;	// 名前
	[SerializeField] private SpriteText move_ = null;	// 移動量
	[SerializeField] private SpriteText moveType_ = null;	// 移動型
	[SerializeField] private SpriteText atkType_ = null;	// 攻撃型
	[SerializeField] private SpriteText rangeType_ = null;	// 射程型
 	[SerializeField] private SpriteText range_ = null;	// 射程
 	[SerializeField] private BTProgressBar exProgressBar_ = null; // 経験値バー

	[SerializeField] private GaugeController expBg_ = null;	// GaugeController
	[SerializeField] private SimpleSprite heroImage_ = null;	// 画像
	[SerializeField] public UIButton mask_ = null;				// マスクボタン

	[SerializeField] public UIButton skillView	= null;	// スキル表示枠[本スクリプトから操作]
	[SerializeField] public SpriteText skillText	= null;	// スキル名[本スクリプトから操作]
	[SerializeField] private PackedSprite title_ = null;	// 獲得スキル[Unity上で操作]
				
	private int		lv_a;			// 成長後レベル
	private int		lvMax_a;		// 最大レベル
	private int		hp_a;			// 成長初期HP
	private int		atk_a;			// 成長初期OP
	private int		def_a;			// 成長初期DF
	private int		exp_a;			// 成長初期EXP
	private int		nowHp_a;		// 成長初期NowHP

	private float	lv_c;			// レベルの増分
	private float	hp_c;		// HPの増分
	private float	atk_c;		// ATKの増分
	private float	def_c;		// DEFの増分
	private float	exp_c;		// EXPの増分
	/// <summary>
	/// Gauge fill (0 to 1) for the post-growth level, computed in onStart and applied by change
	/// after the level-up loop.
	/// </summary>
	private float	rate;

	private string	animaId;		// 成長後のID

	/// <summary>
	/// Elapsed-time accumulator shared by the timed waits in change.
	/// </summary>
	private float		windowTime_;
	private HashAccessor		skill_a;			// 習得したスキル
	private int	nextExp;

	/// <summary>
	/// Number of levels gained; set in onStart only when the level rose, and counted down to zero
	/// by the gauge loop in change.
	/// </summary>
	private int  isLevelUp;

	/// <summary>
	/// Subscribers run after the window is closed, either from skip or at the end of change.
	/// </summary>
	private System.Action<BattleResultAnimaLvUpWindow> onChangeBattleScene_;
	
	// このウィンドウ終了時に送るデリゲートを登録するイベント(listに登録されているものに対して左から右に送られる)
	public event System.Action<BattleResultAnimaLvUpWindow> onChangeBattleScene {
		add    { onChangeBattleScene_ += value; }
		remove { onChangeBattleScene_ -= value; }
	}
	
	// 便宜的なプレハブの作成
	public static GameObject createPrefab()
	{
		return SceneResources.load<GameObject>("globalAssets.unity3d", "battleResultAnimaLvUpWindow");
	}

	// 前のシーン(ウィンドウ)へ戻る
	void skip()
	{
		// Closes the window via onDelete with a one-entry Hashtable, then notifies subscribers, so
		// they run after deletion has been requested.
		Hashtable hash = new Hashtable(){{ 1, 2 }};
		onDelete(hash);
		
		if(onChangeBattleScene_ != null) onChangeBattleScene_(this);
	}
	
	//---------------------------------------------------------------------------------
	// 測る
	//---------------------------------------------------------------------------------

	// 数値を数えあげて表示する
	IEnumerator runNumber(float fowardNumber, float afterNumber, SpriteText ratioText_)
	{
		// Counts the shown value from fowardNumber to afterNumber in about one second: the
		// per-second step is the whole difference, scaled by Time.deltaTime each frame. Example:
		// 10 to 40 adds 30 per second, about 0.5 per frame at 60 fps. Equal values end at once
		// without touching the text.
		SoundPlayer soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
		
		bool isFirstRun_ = true;
		
		// 前の数値のまま
		float drawValue_ = fowardNumber;
		
		// 後の数値まで(一秒間に何増えるか)
		float ratioUpdateValue_ = 0;
		
		// 減らす場合=====================
		if(fowardNumber > afterNumber)
		{
			while (drawValue_ > afterNumber)
			{
				if (isFirstRun_) {
					// The step is negative here because afterNumber is below fowardNumber.
					ratioUpdateValue_ = (afterNumber - fowardNumber) / 1.0f;										
					isFirstRun_ = false;
				}
				float oldValue = drawValue_;
				drawValue_ += ratioUpdateValue_ * Time.deltaTime;
				
				if (drawValue_ != 0)
				{
					// A target of 0 is used for the increment labels, which count their delta down
					// and show it with a plus sign.
					if(afterNumber == 0)
					{
						ratioText_.Text = "+ " + Mathf.FloorToInt(drawValue_).ToString();	
					}
					else
					{
						ratioText_.Text = Mathf.FloorToInt(drawValue_).ToString();
					}
					yield return null;
				}
				
				// The tick sound fires only when the floored value moves up to a new integer.
				if (Mathf.Floor(oldValue) < Mathf.Floor(drawValue_)) soundPlayer_.sePlaySolo("nt_sys_003");
			}
		}
		else if(fowardNumber < afterNumber)
		{
			while (drawValue_ < afterNumber)
			{
				if (isFirstRun_) {
					ratioUpdateValue_ = (afterNumber - fowardNumber) / 1.0f;										
					isFirstRun_ = false;
				}
				float oldValue = drawValue_;
				drawValue_ += ratioUpdateValue_ * Time.deltaTime;
				
				if (drawValue_ != 0)
				{
					if(afterNumber == 0)
					{
						ratioText_.Text = "+ " + Mathf.FloorToInt(drawValue_).ToString();	
					}
					else
					{
						ratioText_.Text = Mathf.FloorToInt(drawValue_).ToString();
					}
					yield return null;
				}
				
				if (Mathf.Floor(oldValue) < Mathf.Floor(drawValue_)) soundPlayer_.sePlaySolo("nt_sys_003");
			}
		}
		else
		{
			yield break;
		}
		// 値が近いために表示更新がスキップされることを防ぐ
		if(fowardNumber - afterNumber != 0) ratioText_.Text = afterNumber.ToString();
		yield return null;
	}
	

	// 数値を増やす処理
	IEnumerator change(string monsterIdName_)
	{
		// Waits about one second before any counting starts.
		windowTime_ = 0;
		Hashtable initHash = new Hashtable(){{ 1, 2 }};
			
		// 自動でこのシーンを終わらせるver======
		while(windowTime_ < 1.0f)
		{
			windowTime_+= Time.deltaTime;
			yield return null;
		}
		// THE後処理
		// 経験値
		expNew_.gameObject.SetActive(true);
		// Counts the EXP increment label down to zero before the EXP value itself moves.
		yield return StartCoroutine(runNumber(exp_c, 0, expNew_));
		// exp_a already holds EXP within the new level (set at the end of onStart), so after a
		// level-up the count starts from 0. Otherwise it starts from exp_a - exp_c. Example: 30
		// gained inside a level, ending at 50, counts 20 to 50.
		if (isLevelUp == 0) {
			yield return StartCoroutine(runNumber(exp_a - exp_c, exp_a, exp_));	// 経験値
		} else {
			yield return StartCoroutine(runNumber(0, exp_a, exp_));	// 経験値
		}
		
		// レベルアップ数へ
		int tmp= isLevelUp;
		while (isLevelUp > 0) {
			// ゲージを+1
			windowTime_ = 0;
			// Per level gained, the gauge fills nearly full and holds for at least windowChange_
			// and until it stops animating. It then empties and holds until windowTime_ reaches
			// one second; windowTime_ is not reset in between, so each level takes about one
			// second.
			expBg_.Value = 0.99f;
			while (expBg_.IsAnimating || windowTime_ < (windowChange_)) {
				windowTime_ += Time.deltaTime;
				yield return null;
			}
			
			// ゲージを0へ
			expBg_.Value = 0.00f;
			while (expBg_.IsAnimating || windowTime_ < 1.0f) 
			{
				windowTime_ += Time.deltaTime;
				yield return null;			
			}

			isLevelUp--;
		}
		
		// After the loop the gauge moves to the fill within the new level.
		expBg_.Value = rate;
		
		while (expBg_.IsAnimating)	yield return null;
		
		// レベルのアップ
		windowTime_ = 0;
		lvNew_.gameObject.SetActive(true);
		// Level, HP, ATK and DEF each count their increment label down and then their value from
		// old to new, with a one-second pause between stats.
		yield return StartCoroutine(runNumber(lv_c, 0, lvNew_));
		yield return StartCoroutine(runNumber(lv_a - lv_c, lv_a, lv_));
		
		yield return new WaitForSeconds(1.0f);
		
		// HPのアップ
		hpNew_.gameObject.SetActive(true);
		yield return StartCoroutine(runNumber(hp_c, 0, hpNew_));
		yield return StartCoroutine(runNumber(hp_a - hp_c, hp_a, hp_));
		
		yield return new WaitForSeconds(1.0f);
		
		// ATKのアップ
		atkNew_.gameObject.SetActive(true);
		yield return StartCoroutine(runNumber(atk_c, 0, atkNew_));
		yield return StartCoroutine(runNumber(atk_a - atk_c, atk_a, atk_));
				
		yield return new WaitForSeconds(1.0f);
		
		// DEFのアップ
		defNew_.gameObject.SetActive(true);
		yield return StartCoroutine(runNumber(def_c, 0, defNew_));
		yield return StartCoroutine(runNumber(def_a - def_c, def_a, def_));

		// スキルを表示する
		if (tmp > 0) {
			yield return StartCoroutine(skillPlay());
		}
		
		// 待機
		yield return new WaitForSeconds(3.0f);

		// ウィンドウを閉じる
		onDelete(initHash);
		
		// Subscribers are notified only after the final wait and onDelete.
		if(onChangeBattleScene_ != null) onChangeBattleScene_(this);
	}
	
	IEnumerator skillPlay() {
		// Each banner starts 800 units right of its rest position and slides back over waitTime
		// seconds.
		float translateLength = 800;
		float waitTime = 3.0f;
		Vector3 initPos = skillView.transform.localPosition;
		
		MessageTableAccessor	msgTable_	= Singleton<MessageTableAccessor>.Instance;
		
		title_.gameObject.SetActive(true);
		
		// Each key costs waitTime + 0.5 seconds, whether or not its banner is shown.
		foreach (string key in skill_a.Keys) {
			float skillTime_ = 0;
			HashAccessor skill = skill_a[key];
			
			
			// レベルと覚えるスキル時点が等しいものだけ出力する
			if (lv_a == skill.getInt("unlock_dragon_level")) {
				// 画面の初期位置へ戻す
				skillView.transform.localPosition = initPos;
				skillView.gameObject.SetActive(true);
				
				Dragon_skillTableAccessor dragonSkillTable = Singleton<Dragon_skillTableAccessor>.Instance;
				SkillTableAccessor        skillTable       = Singleton<SkillTableAccessor>.Instance;
				
				// スキル名
				string skillIdName	= dragonSkillTable.getSkillId(skill.getString("skill_id"));
				string skillName	= string.Empty;
				// With no name id, the banner shows an empty skill name.
				string messageIdName = skillTable.getNameId(skillIdName);
				if(!string.IsNullOrEmpty(messageIdName)) {
					skillName       = msgTable_.getMessage(messageIdName);
				}

				skillText.Text  = "スキル[" + skillName + "] をおぼえた！";
				
				// 徐々に動かす
				skillView.transform.localPosition += Vector3.right * translateLength;
				iTween.MoveAdd(skillView.gameObject, iTween.Hash(
					"x", (-translateLength), "time", waitTime, "easetype", iTween.EaseType.linear));			
			}
			
			// 待機
			yield return new WaitForSeconds(waitTime + 0.5f);
		}
	}
	
	protected override IEnumerator onStart(Hashtable initHash)
	{
		// The skill title stays hidden until skillPlay shows it.
		title_.gameObject.SetActive(false);
		
		//------------------------------------
		// 元々の値の設定
		DragonDataContainer		dragonData	= Singleton<DragonDataContainer>.Instance;
		DragonDataContainer.Data currentData= dragonData.getCurrentData();
	  
		// モンスターの名前だけ作成する
		MonsterBaseStatusContainer monsterStausTextContainer = MonsterBaseStatusContainer.createMonsterStatusTextContainer(currentData.monsterIdName_);
		int level = currentData.level_;
		string nextLvTableIdName = HeroStatusView.getDragonLvTableIdNaem(level + 1, currentData);
		int nextTotalExp = (int)Singleton<Dragon_levelupTableAccessor>.Instance.getTotal_exp(nextLvTableIdName);
		string curLvTableIdName = HeroStatusView.getDragonLvTableIdNaem(level, currentData);
		int curTotalExp = (int)Singleton<Dragon_levelupTableAccessor>.Instance.getTotal_exp(curLvTableIdName);
		// EXP within the current level is total EXP minus the level's threshold, floored at 0.
		int curExp = Mathf.Max(0, currentData.exp_ - curTotalExp);

		name_.Text =  monsterStausTextContainer.name_;
		exp_.Text = monsterStausTextContainer.getExpFormatText(curExp, level);
		lv_.Text = monsterStausTextContainer.getlvFormatText(level);
		
		DragonTableAccessor dataTable = Singleton<DragonTableAccessor>.Instance;
		if(currentData.bLock_)	// ドラゴン所持未所持によって、使用するTableを分ける
		{
			int hp =  ((int)dataTable.getHp(currentData.id_));			
			hp_.Text = hp.ToString();
			atk_.Text = dataTable.getAtk(currentData.id_).ToString();
			def_.Text = dataTable.getDef(currentData.id_).ToString();
			move_.Text = dataTable.getMov(currentData.id_).ToString();
		}
		else
		{
			hp_.Text = currentData.hp_.ToString();
			atk_.Text = currentData.atk_.ToString();
			def_.Text = currentData.def_.ToString(); 
			move_.Text = currentData.mov_.ToString();
		}
		range_.Text = monsterStausTextContainer.status_.Range.ToString();		
		
		// 属性取得
		MonsterBaseStatusContainer.ElementDataNameContainer elementDataNameContainer = MonsterBaseStatusContainer.getElementSpriteNameContainer(currentData.element_);
		if(elementDataNameContainer != null)
		{
		}
		
		// 初期位置を元々の値
		expBg_.Max = 1;
		expBg_.Min = 0;
		
		if (curLvTableIdName != null) {
			nextExp = nextTotalExp - curTotalExp;
			
			if (0<=curExp && 0 < nextExp) {
				// This local rate is only the starting fill; the field rate is set further down
				// for the post-growth level.
				float rate = Mathf.Min(1.0f, (float)curExp / (float)nextExp);
				expBg_.DrawValue = rate;
				expBg_.Value = rate;
			}
			else {
				expBg_.DrawValue = 0;
				expBg_.Value = 0;
			}
		}
				
		// 成長後の値(各変数へ代入)====
		HashAccessor animaData = new HashAccessor(initHash);
		
		// If initHash holds several records, the last one enumerated wins.
		foreach (string key in animaData.Keys)
		{
			HashAccessor rec = animaData[key];
			
			animaId	= rec.getString("id");
			lv_a	= rec.getInt	("level");
			lvMax_a	= rec.getInt	("max_level");
			hp_a	= rec.getInt	("hp");
			atk_a	= rec.getInt	("atk");
			def_a	= rec.getInt	("def");
			exp_a	= rec.getInt	("exp");
			skill_a	= rec.getHashAccessor("have_skills");
			nowHp_a	= rec.getInt	("now_hp");			
		}

		//===============
		// 増分の算出
		lv_c	= lv_a - level;
		hp_c	= hp_a - currentData.hp_;
		atk_c	= atk_a - currentData.atk_;
		def_c	= def_a - currentData.def_;
		exp_c	= exp_a - currentData.exp_;
		
		// 増分の表示
		lvNew_.Text	= lv_c  != 0 ? "(+" + lv_c.ToString()  + ")" : string.Empty;
		hpNew_.Text	= hp_c  != 0 ? "(+" + hp_c.ToString()  + ")" : string.Empty;
		atkNew_.Text= atk_c != 0 ? "(+" + atk_c.ToString() + ")" : string.Empty;
		defNew_.Text= def_c != 0 ? "(+" + def_c.ToString() + ")" : string.Empty;
		expNew_.Text= exp_c != 0 ? "(+" + exp_c.ToString() + ")" : string.Empty;
        // isLevelUp is left unchanged when the level did not rise.
        if (lv_c > 0)
        {
        	isLevelUp = (int)lv_c;
        }
        
        // レートの設定
		nextLvTableIdName = HeroStatusView.getDragonLvTableId(lv_a + 1, animaId);
		nextTotalExp = (int)Singleton<Dragon_levelupTableAccessor>.Instance.getTotal_exp(nextLvTableIdName);
		curLvTableIdName = HeroStatusView.getDragonLvTableId(lv_a, animaId);
		curTotalExp = (int)Singleton<Dragon_levelupTableAccessor>.Instance.getTotal_exp(curLvTableIdName);
		curExp = Mathf.Max(0, exp_a - curTotalExp);

        
		if (curLvTableIdName != null) {
			nextExp = nextTotalExp - curTotalExp;
			if (0<=curExp && 0 < nextExp) {
				rate = Mathf.Min(1.0f, (float)curExp / (float)nextExp);
			}
			else {
				rate = 0;
			}
		}
        
		// ドラゴンデータを更新
		currentData.level_ 	= lv_a;
		currentData.exp_ 	= exp_a;
		currentData.hp_ 	= hp_a;
		currentData.atk_ 	= atk_a;
		currentData.def_ 	= def_a;
		exp_a 				= curExp;		

		// ドラゴン画像の表示
		string name  = dataTable.getImageName(animaId);
		Texture2D tex  = SceneResources.load<Texture2D>("politicAssets.unity3d", name);
		Texture2D masktex  = SceneResources.load<Texture2D>("politicAssets.unity3d", name + "_mask");
		heroImage_.renderer.material.mainTexture	= tex;
		// The mask texture is set only when the material's shader has a _MaskTex property.
		if(heroImage_.renderer.material.HasProperty("_MaskTex"))heroImage_.renderer.material.SetTexture("_MaskTex", masktex);
		heroImage_.Color							= Color.white;
		heroImage_.SetUVsFromPixelCoords( new Rect(0, 0, heroImage_.width,heroImage_.height));
		
		// 数値を増やす処理
		StartCoroutine(change(currentData.monsterIdName_));
		
		// change is started without being awaited, so onStart finishes after one frame while the
		// animation keeps running.
		yield return null;
	}
}
