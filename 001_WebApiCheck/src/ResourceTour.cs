/*
 * Fills one resource-gathering list row. setup writes the fixed labels and the server-supplied
 * mana and gold amounts, then picks one of two table paths by difficulty to fill the title, level,
 * time limit, client and a recommended-monster icon. It also wires the challenge button so a tap
 * reports the row's index. The icon is borrowed from the shared MonsterIconPool in
 * summonMonsterCache and kept in monsterIconObject until free returns it, so free has to run
 * before the row is destroyed. Both fill paths leave crystalAmount_ empty.
 */
using UnityEngine;
using System;

public class ResourceTour : MonoBehaviour {

	#region SerializeField

	[SerializeField]
	private SpriteText title_;										/// <summary> タイトル用Widget </summary>
	[SerializeField]
	private SpriteText difficultyNum_;								/// <summary> 難易度Num用Widget </summary>
	[SerializeField]
	private UIButton ribbonText_;                                   /// <summary> 報酬Text用Widget </summary>
	[SerializeField]
	private SpriteText manaAmount_;									/// <summary> マナ報酬数用Widget </summary>
	[SerializeField]
	private SpriteText goldAmount_;									/// <summary> ゴールド報酬数用Widget </summary>
	[SerializeField]
	private SpriteText crystalAmount_;								/// <summary> クリスタル報酬数用Widget </summary>
	[SerializeField]
	private SpriteText limitTime_;									/// <summary> 制限時間用Widget </summary>
	[SerializeField]
	private SpriteText limitTimeLabel_;								/// <summary> 制限時間用ラベルWidget </summary>
	[SerializeField]
	private SpriteText client_;										/// <summary> 依頼者用Widget </summary>
	[SerializeField]
	private SpriteText clientLabel_;								/// <summary> 依頼者用ラベルWidget </summary>
	[SerializeField]
	private SpriteText recommendLabel_;                             /// <summary> おすすめキャラ用ラベルWidget </summary>
	[SerializeField]
	private SpriteText recommendText_;                              /// <summary> おすすめキャラ説明用Widget </summary>
	[SerializeField]
	private Transform monsterIconTransform_;                        /// <summary> おすすめキャラアイコン用Widget </summary>
	[SerializeField]
	private UIButton challengeBtn_;									/// <summary> 出撃ボタン用Widget </summary>

    #endregion

	/// <summary>
	/// Holds the icon borrowed from the pool between setup and free. free checks it for null, so
	/// calling free on a row that never allocated an icon does nothing.
	/// </summary>
	private monsterIcon monsterIconObject;							/// <summary> 最適キャラのモンスターアイコンオブジェクト保存用 </summary>

	/// <summary>
	/// 資源回収専用のリストを設定
	/// </summary>
	/// <param name="index">リストの要素番号</param>
	/// <param name="data">対応するリストの表示に必要なデータ</param>
	/// <param name="selectFunc">選択された時に呼ぶ処理</param>
	public void setup(int index, ResourceTourData data, Action<int> selectFunc)
	{
		MessageTableAccessor message = Singleton<MessageTableAccessor>.Instance;
		
		//ボタンの設定
		challengeBtn_.Text = message.getMessage("TourMsg_Btn_StartChara");
		// All labels come from the message table by fixed keys, so every row shows the same label
		// text in the current language.
		ribbonText_.Text = message.getMessage("TourMsg_Reward");
		limitTimeLabel_.Text = message.getMessage("TourMsg_Time");
		clientLabel_.Text = message.getMessage("TourMsg_OrderName");
		recommendText_.Text = message.getMessage("TourMsg_PickUpCharaInfo");
		recommendLabel_.Text = message.getMessage("TourMsg_PickUpChara");
		
		//クエストのIDを取得
		string key = data.missionId.ToString();
		
		//マナ、ゴールドをセット（クエストキーとは関係なくデータ取得が完了している）
		manaAmount_.Text = StringUtil.ToSeparatorString(data.manaAmount);
		goldAmount_.Text = StringUtil.ToSeparatorString(data.goldAmount);
		
		//残りのデータをセット
		setResourceTourFromTableData(key,data, data.IsResourceTourLater28());
		
		//選択された時に呼ぶファンクションを設定
		challengeBtn_.SetInputDelegate(
			(ref POINTER_INFO ptr) => {
				// Only a tap fires the callback; other pointer events reaching the button are
				// ignored. The captured index is the row position passed to setup, which the
				// window uses to look the data up again.
				if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
				{
					if(selectFunc != null)
					{
						// The sound plays only when a callback exists, so a row built with a null
						// selectFunc stays silent on tap.
						ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
						selectFunc(index);
					}
				}
			}
		);

		//必要に応じて文章を縮小
		var scales = new localizeTextScale.LangScale[]
		{
			new localizeTextScale.LangScale("es", 0.5f)
		};
		// Only a Spanish entry is listed for the recommendation text, at 0.5, against 0.8 for the
		// button text below. How the factor is applied is left to getScale.
		recommendText_.transform.localScale = localizeTextScale.Instance.getScale( scales, recommendText_.transform );
		
		var scales2 = new localizeTextScale.LangScale[]
		{
			new localizeTextScale.LangScale("es", 0.8f)
		};
		challengeBtn_.spriteText.transform.localScale = localizeTextScale.Instance.getScale( scales2, challengeBtn_.spriteText.transform );

		//依頼リボンや対象キャラリボンを縦揃えにする
		localizeTextScale.Instance.scalingTextToButton( ribbonText_, 24f );
		// The ribbon button is found as the parent of recommendLabel_, so that label must stay a
		// direct child of an object carrying a UIButton in the prefab; otherwise GetComponent
		// returns null.
		localizeTextScale.Instance.scalingTextToButton( recommendLabel_.transform.parent.GetComponent<UIButton>(), recommendLabel_,8f );
		
	}
	
	/// <summary>
	/// 資源回収専用のウィジェットの設定関数
	/// </summary>
	/// <param name="key">生成したいウィジェットのキー</param>
	/// <param name="data">加工していないサーバーデータ</param>
	/// <param name="isLater28">28章以降かどうか</param>
	private void setResourceTourFromTableData(string key, ResourceTourData data, bool isLater28){
		//28章以降
		if(isLater28){
			// Nonzero difficulty: the level comes from data.difficult, the time limit from the
			// difficulty table and the monster from the server's bestCharaIds. For example,
			// difficult 3 shows level "3" and looks up the time under key "3".
			setResourceTourFromTableData(key, data);
		}
		//28章以前
		else{
			// Zero difficulty: every value, including level and best monster, comes from the
			// dispatch table keyed by mission id. bestCharaIds, which the list data leaves null
			// for these entries, is therefore never read.
			setResourceTourFromTableData(key);
		}
	}
	/// <summary>
	/// 資源回収専用のウィジェットを設定(28章以前専用)
	/// </summary>
	/// <param name="key">生成したいクエストのキー</param>
	private void setResourceTourFromTableData( string key ){
		MessageTableAccessor message = Singleton<MessageTableAccessor>.Instance;
		Tour_list_dispatchTableAccessor localTable = Singleton<Tour_list_dispatchTableAccessor>.Instance;
		
		//テーブル参照 クエストタイトル、難易度、制限時間、依頼人、適正キャラはリストから取る
		title_.Text = message.getMessage(localTable.getTourName(key));
		// The cast to int drops any fraction of the table value before it is appended after the
		// localized level prefix and a space.
		int difficulty = (int)localTable.getLv( key );
		difficultyNum_.Text = message.getMessage("TourMsg_Lv") + " " + difficulty.ToString();
		crystalAmount_.Text = string.Empty;
		float timeLimit = localTable.getTourTime( key );
		limitTime_.Text = TimeFormatter.Instance.formatToRemainingTime(timeLimit);
		client_.Text = message.getMessage( localTable.getOrderName(key) );
		
		//最適モンスターのアイコンを生成しセット
		monsterIconObject = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
		// The icon is parented to the anchor first, so the local position and scale that follow
		// are relative to it. Vector3.back offsets it by z -1, and scale one resets whatever scale
		// the pooled icon carried.
		monsterIconObject.transform.parent = monsterIconTransform_.transform;
		monsterIconObject.transform.localPosition = Vector3.back;
		monsterIconObject.transform.localScale = Vector3.one;
		StringSaver ss = Singleton<StringSaver>.Instance;
		ParameterTable.Array parameterArray = localTable.getBestChara( key );
		// The array holds boxed numbers, so the value is unboxed as double before narrowing to
		// int. The boxed value must really be a double or the cast throws. Only the first entry is
		// used.
		int charaId = (int)(double)parameterArray[0];
		// StringSaver turns the numeric id into the string key that monsterIcon.setup takes.
		string charaKey = ss.find( charaId );
		monsterIconObject.setup( charaKey );
		// The icon is activated last, so it appears only after its parent, position and key are
		// set.
		monsterIconObject.gameObject.SetActive( true );
	}
	/// <summary>
	/// 資源回収専用のウィジェットを設定(28章以後専用)
	/// </summary>
	/// <param name="key">生成したいクエストのキー</param>
	/// <param name="data">加工していないサーバーデータ</param>
	private void setResourceTourFromTableData( string key, ResourceTourData data ){
		MessageTableAccessor message = Singleton<MessageTableAccessor>.Instance;
		Tour_list_difficultyTableAccessor localTable = Singleton<Tour_list_difficultyTableAccessor>.Instance;
		Tour_list_dispTableAccessor localDispTable = Singleton<Tour_list_dispTableAccessor>.Instance;
		
		//テーブル参照 クエストタイトル、難易度、制限時間、依頼人
		string difficultyString = data.difficult.ToString();
		title_.Text = message.getMessage(localDispTable.getTourName(key));
		difficultyNum_.Text = message.getMessage("TourMsg_Lv") + " " + difficultyString;
		crystalAmount_.Text = string.Empty;
		// The difficulty table is keyed by the difficulty value itself, not the mission id, so
		// missions with equal difficulty share a time limit.
		float timeLimit = localTable.getTourTime( difficultyString );
		limitTime_.Text = TimeFormatter.Instance.formatToRemainingTime(timeLimit);
		client_.Text = message.getMessage( localDispTable.getOrderName(key) );
		
		//最適モンスターのアイコンを生成しセット
		monsterIconObject = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
		monsterIconObject.transform.parent = monsterIconTransform_.transform;
		monsterIconObject.transform.localPosition = Vector3.back;
		monsterIconObject.transform.localScale = Vector3.one;
		StringSaver ss = Singleton<StringSaver>.Instance;
		// bestCharaIds needs at least one id; only the first is shown.
		int charaId = data.bestCharaIds[0];
		string charaKey = ss.find( charaId );
		monsterIconObject.setup( charaKey );
		monsterIconObject.gameObject.SetActive( true );
	}

	/// <summary>
	/// フリーのモンスターアイコンの破棄をする
	/// </summary>
	public void free() {
		//生成してあるかをコンディションにする
		if (monsterIconObject != null)
		{
			// The icon is detached before it is returned, so it no longer belongs to this row,
			// which the window destroys right after free.
			monsterIconObject.transform.parent = null;
			monsterIconObject.free();
			// The icon's own free runs before the pool takes it back. The field is then nulled, so
			// a second call to free does nothing.
			ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free(monsterIconObject);
			monsterIconObject = null;
		}
	}
}
