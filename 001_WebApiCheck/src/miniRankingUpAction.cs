/*
 * Plays a rank-up animation on two ranking items. setup creates one miniRankingItem under each
 * itemRoot_ entry, and startAction then runs a coroutine that needs at least two items. The
 * coroutine scales items_[1] up, swaps the y positions of items 0 and 1, scales items_[1] back,
 * and finally shows the OK and ranking buttons. It waits between phases by polling step_, which
 * advances through onComplite, the iTween oncomplete handler.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// ミニランキングUP演出
/// </summary>
public class miniRankingUpAction : MonoBehaviour
{
	private enum Step{
		Float,
		Move,
		Put
	}

	[SerializeField]
	private GameObject[] itemRoot_;

	[SerializeField]
	private GameObject bg_;

	[SerializeField]
	private UIButton okBtn_;

	[SerializeField]
	private UIButton rankingBtn_;

	[SerializeField]
	private SpriteText okBtnLabel_;

	[SerializeField]
	private SpriteText rankingBtnLabel_;

	/// <summary>
	/// ランキングリスト
	/// </summary>
	private List<miniRankingItem> items_ = new List<miniRankingItem>();
	/// <summary>
	/// 終了コールバック
	/// </summary>
	private Action endCallback_;
	/// <summary>
	/// ランキングコールバック
	/// </summary>
	private Action rankingCallback_;
	/// <summary>
	/// ステップ
	/// </summary>
	private Step step_ = Step.Float;

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start(){
		okBtnLabel_.Text = "hoge";
		rankingBtnLabel_.Text = "huga";

		okBtn_.gameObject.SetActive (false);
		rankingBtn_.gameObject.SetActive (false);
	}

	/// <summary>
	/// セットアップ
	/// </summary>
	public void setup(Hashtable hash, Action endCallback, Action rankingCallback){
		GameObject origine = SceneResources.load<GameObject>("globalAssets.unity3d", "miniRankingItem");

		for (int i = 0; i < itemRoot_.Length; i++) {
			GameObject itemObj = Instantiate(origine) as GameObject;
			itemObj.transform.parent = itemRoot_[i].transform;
			// The first item is placed at z -1 and every later item at z -5.
			itemObj.transform.localPosition = Vector3.back * (i == 0 ? 1.0f : 5.0f);
			miniRankingItem item = itemObj.GetComponent<miniRankingItem>();

			item.setup(null, null);
			items_.Add(item);

		}
		endCallback_ = endCallback;
		rankingCallback_ = rankingCallback;
	}

	/// <summary>
	/// アクションを開始
	/// </summary>
	public void startAction(){
		StartCoroutine(actionSequence());
	}
	
	/// <summary>
	/// アクションのシーケンス
	/// </summary>
	private IEnumerator actionSequence(){
		yield return new WaitForSeconds (0.5f);
		Hashtable tweenHash = iTween.Hash(
			"name", "scale",
			"x", 1.05f,
			"y", 1.05f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutElastic,
			"oncompletetarget", gameObject,
			"oncomplete", "onComplite"
		);
		
		iTween.ScaleTo(items_[1].gameObject, tweenHash);

		// Loops until the scale tween's completion moves step_ from Float to Move.
		while (step_ == Step.Float) {
			yield return null;
		}

		// Both target y values are read before either tween starts, so the two items swap world y
		// positions. Only the move1 tween reports completion, so step_ advances once for the pair.
		Hashtable tweenHash1 = iTween.Hash(
			"name", "move1",
			"y", items_[1].transform.position.y,
			"time", 0.5f,
			"easetype", iTween.EaseType.linear,
			"oncompletetarget", gameObject,
			"oncomplete", "onComplite"
		);
		iTween.MoveTo(items_[0].gameObject, tweenHash1);
		
		Hashtable tweenHash2 = iTween.Hash(
			"name", "move2",
			"y", items_[0].transform.position.y,
			"time", 0.5f,
			"easetype", iTween.EaseType.linear
		);
		iTween.MoveTo(items_[1].gameObject, tweenHash2);

		while (step_ == Step.Move) {
			yield return null;
		}

		// This tween has no completion handler, so step_ stays at Put.
		Hashtable tweenHash3 = iTween.Hash(
			"name", "scale",
			"x", 1.0f,
			"y", 1.0f,
			"time", 0.8f,
			"easetype", iTween.EaseType.easeOutElastic
		);
		iTween.ScaleTo(items_[1].gameObject, tweenHash3);

		okBtn_.gameObject.SetActive (true);
		rankingBtn_.gameObject.SetActive (true);
	}

	/// <summary>
	/// Relies on the enum order. Float (0) becomes Move (1), and Move (1) becomes Put (2).
	/// </summary>
	private void onComplite(){
		step_ = step_ + 1;
	}

	private void Update(){
	}

	/// <summary>
	/// ウインドウを閉じる プレイヤーメニューに戻る
	/// </summary>
	private void onOk(){
		if (endCallback_ != null) {
			endCallback_.Invoke();
		}
	}
	/// <summary>
	/// ウインドウを閉じる ランキングウインドウを表示
	/// </summary>
	private void onRanking(){
		if (rankingCallback_ != null) {
			rankingCallback_.Invoke();
		}
	}
}
